namespace IS.DaldeNia.Platform.BLL.CreateItemStrategy
{
    /// <summary>
    /// Стратегия получения новой записи.
    /// </summary>
    public interface IGetItemForCreateStrategy<T>
    {
        T Get();
    }
}
