/*
 * Rights check that ignores record ownership: only an inspector whose inspectorate Code is 0
 * passes.
 */
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.BLL.Validate
{
    /// <summary>
    /// Записи меняет только главная инспекция.
    /// </summary>
    public class OnlyMainInspectorateValidateRightItem : ICheckRightItem
    {
        public bool CheckInspectorateCRUDRights<T>(Inspector inspector, T item, out long? itemInspectorate_Id)
        {
            // The item's Inspectorate_Id is still reported through the out parameter.
            itemInspectorate_Id = (item as IInspectorateItem)?.Inspectorate_Id;
            return inspector.Inspectorate.Code == 0;
        }

        public string GetErrorMessage()
        {
            return "Управление данными в справочнике разрешено только главной инспекции.";
        }
    }
}
