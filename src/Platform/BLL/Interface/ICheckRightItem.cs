using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.BLL.Interface
{
    /// <summary>
    /// Проверка прав инспектора на изменение записи.
    /// </summary>
    public interface ICheckRightItem
    {
        bool CheckInspectorateCRUDRights<T>(Inspector inspector, T item, out long? itemInspectorate_Id);

        string GetErrorMessage();
    }
}
