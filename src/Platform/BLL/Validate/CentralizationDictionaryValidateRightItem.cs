/*
 * Rights check for dictionaries under an optional centralization setting. When the option for
 * optionType_Id reads false, the base inspectorate-ownership rule applies. When it reads true,
 * only an inspector whose inspectorate Code is 0 may change entries.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL.Validate
{
    /// <summary>
    /// При включённой настройке централизованного ведения справочник меняет только главная инспекция.
    /// </summary>
    public class CentralizationDictionaryValidateRightItem : BaseValidateRightItem
    {
        private readonly IGetOption iGetOption;
        private readonly long optionType_Id;

        public CentralizationDictionaryValidateRightItem(IGetOption iGetOption, long optionType_Id)
        {
            this.iGetOption = iGetOption;
            this.optionType_Id = optionType_Id;
        }

        public override bool CheckInspectorateCRUDRights<T>(Inspector inspector, T item, out long? itemInspectorate_Id)
        {
            // The option is read anew on every check.
            if (!iGetOption.GetOptionBoolean(optionType_Id))
            {
                return base.CheckInspectorateCRUDRights(inspector, item, out itemInspectorate_Id);
            }
            itemInspectorate_Id = (item as IInspectorateItem)?.Inspectorate_Id;
            // Sets the text GetErrorMessage returns for this refusal; the field keeps this text
            // for later calls on the same instance.
            errorMessage = "Управление данными в справочнике запрещено! Включен режим централизованного ведения справочника!";
            // The inspector's Inspectorate must be loaded; the item's own inspectorate plays no
            // part in this branch.
            return inspector.Inspectorate.Code == 0;
        }
    }
}
