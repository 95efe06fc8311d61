namespace IS.DaldeNia.Platform.BLL.Interface
{
    /// <summary>
    /// BLL чтения записей по Id.
    /// </summary>
    public interface IAbstractCRUDBLL<T>
    {
        T GetById(long id);
    }
}
