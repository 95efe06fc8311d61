namespace IS.DaldeNia.Platform.BLL.CreateItemStrategy
{
    /// <summary>
    /// Фабрика новой записи.
    /// </summary>
    public interface IGetItemForCreateStrategyFactory<T>
    {
        T GetItem();
    }
}
