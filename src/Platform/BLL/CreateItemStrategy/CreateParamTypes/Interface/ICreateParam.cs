namespace IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface
{
    /// <summary>
    /// Параметры создания записи.
    /// </summary>
    public interface ICreateParam
    {
    }
}
