namespace IS.DaldeNia.Platform.BLL
{
    /// <summary>
    /// Вид сообщения.
    /// </summary>
    public enum MessageType
    {
        Error
    }
}
