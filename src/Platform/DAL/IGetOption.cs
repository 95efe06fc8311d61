namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Доступ к настройкам региона.
    /// </summary>
    public interface IGetOption
    {
        bool GetOptionBoolean(long id);
    }
}
