using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;

namespace IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes
{
    /// <summary>
    /// Параметры создания записи без полей.
    /// </summary>
    public class CreateParam : ICreateParam
    {
    }
}
