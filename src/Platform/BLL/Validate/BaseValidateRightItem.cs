/*
 * Default rights check: a record may be changed when it has no inspectorate or belongs to the
 * inspector's own inspectorate.
 */
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.BLL.Validate
{
    /// <summary>
    /// Запрещает изменять записи другой инспекции.
    /// </summary>
    public class BaseValidateRightItem : ICheckRightItem
    {
        /// <summary>
        /// Protected and writable so subclasses can change the text GetErrorMessage returns.
        /// </summary>
        protected string errorMessage = "Редактирование, удаление записей и операций других инспекций запрещено.";

        public virtual bool CheckInspectorateCRUDRights<T>(Inspector inspector, T item, out long? itemInspectorate_Id)
        {
            itemInspectorate_Id = (item as IInspectorateItem)?.Inspectorate_Id;
            // Example: item inspectorate 5 and inspector inspectorate 5 passes, 7 against 5 fails;
            // a record without IInspectorateItem or with a null Inspectorate_Id always passes.
            return itemInspectorate_Id == null || itemInspectorate_Id == inspector.Inspectorate_Id;
        }

        public string GetErrorMessage()
        {
            return errorMessage;
        }
    }
}
