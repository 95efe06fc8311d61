namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// Вид сохранения записи.
    /// </summary>
    public enum ExecuteType
    {
        Add,
        Edit,
        Delete
    }
}
