/*
 * Adds single-record reading, new-record creation and the save pipeline to BaseBLL. Subclasses
 * supply the DAO through GetCRUDDAO. A save picks an ItemStrategy for the ExecuteType and checks
 * inspectorate rights through checkRightItem. It then either deletes the record or validates it
 * with IsValidate before calling uow.SaveChanges, and rolls the UnitOfWork back with RejectChanges
 * on any failure. New records come from a GetItemForCreateStrategyFactory that subclasses can
 * replace.
 */
using System.Collections.Generic;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.GetItemStrategy;
using IS.DaldeNia.Platform.BLL.Infrastructure;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL
{
    /// <summary>
    /// BLL чтения, создания, изменения и удаления записей.
    /// </summary>
    public abstract class AbstractCRUDBLL<T, TQueryParam> : BaseBLL<T, TQueryParam>, IAbstractCRUDBLL<T>
        where T : Entity, new()
        where TQueryParam : BaseQueryParam
    {
        /// <summary>
        /// Created on first use and then reused, so a strategy swapped through ReplaceStrategy
        /// stays in effect for later saves of this BLL.
        /// </summary>
        private ItemStrategyFactory<T> itemStrategyFactory;

        protected AbstractCRUDBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        protected AbstractCRUDBLL(List<UserRights> userRights, UnitOfWorkBase uow, ICheckRightItem checkRightItem)
            : base(userRights, uow, checkRightItem)
        { }

        /// <summary>
        /// Every CRUD call resolves its DAO here; the cached strategy factory keeps the instance
        /// returned on its first call.
        /// </summary>
        public abstract IAbstractDAO<T> GetCRUDDAO();

        public T GetById(long id)
        {
            return GetCRUDDAO().GetById(id);
        }

        /// <summary>
        /// Override to supply a different creation strategy. The default reads CurrentUserInspector
        /// and CurrentUserInspectorate at once, so the user's rights list must be non-empty.
        /// </summary>
        protected virtual IGetItemForCreateStrategyFactory<T> GetCreateItemStrategyFactory(ICreateParam param)
        {
            return new GetItemForCreateStrategyFactory<T>(uow, param, CurrentUserInspector, CurrentUserInspectorate);
        }

        /// <summary>
        /// Новая запись для создания.
        /// </summary>
        public T GetItemForCreate(ICreateParam param)
        {
            return GetCreateItemStrategyFactory(param).GetItem();
        }

        protected ItemStrategyFactory<T> GetItemStrategyFactory()
        {
            return itemStrategyFactory ?? (itemStrategyFactory = new ItemStrategyFactory<T>(GetCRUDDAO(), uow));
        }

        /// <summary>
        /// Готовит запись стратегией вида сохранения, проверяет права (при добавлении, изменении и удалении)
        /// и запись и сохраняет UnitOfWork; удалению не найденной записи отказывает DeleteSaveContext.
        /// При отказе ничего не сохраняется, а изменения UnitOfWork отменяются.
        /// </summary>
        public ResultSave SaveWithPrepareItem(T item, ExecuteType executeType, BaseQueryParam queryParam, BaseParamValidate baseParamValidate)
        {
            ResultSave resultSave = new ResultSave();
            // An ExecuteType with no registered strategy makes the dictionary lookup throw
            // KeyNotFoundException. For Delete the prepared Item is the stored record, not the one
            // passed in.
            PrepareItemResult<T> prepareItemResult = GetItemStrategyFactory().GetStrategy(executeType).PrepareItem(item);
            // Rights are checked only after preparation succeeds. A Delete of a missing record
            // skips the check and reaches DeleteSaveContext, which reports the strategy's message;
            // the default Add and Edit strategies always succeed.
            if (prepareItemResult.IsSuccessPrepare &&
                !checkRightItem.CheckInspectorateCRUDRights(CurrentUserInspector, prepareItemResult.Item, out _))
            {
                resultSave.SetError(checkRightItem.GetErrorMessage());
            }
            else if (executeType == ExecuteType.Delete)
            {
                DeleteSaveContext(prepareItemResult, baseParamValidate, resultSave);
            }
            else
            {
                // Validation runs after the strategy has already added or marked the record in the
                // UnitOfWork, so a failed validation must reach RejectChanges below.
                ValidateResult validateResult = IsValidate(prepareItemResult.Item, baseParamValidate);
                if (validateResult.IsValidate)
                {
                    // Only this branch sets resultSave.Item; a successful delete returns success
                    // with a null Item.
                    uow.SaveChanges();
                    resultSave.Item = prepareItemResult.Item;
                }
                else
                {
                    resultSave.SetError(validateResult.Message);
                }
            }

            // Covers every failure branch, including a rights refusal after AddItemStrategy has
            // already called dao.Add, so nothing prepared stays pending in the shared UnitOfWork.
            if (!resultSave.IsSuccess)
            {
                uow.RejectChanges();
            }
            return resultSave;
        }

        /// <summary>
        /// Fills the resultSave it receives and returns that same object; SaveWithPrepareItem
        /// ignores the return value and reads its own reference.
        /// </summary>
        protected virtual ResultSave DeleteSaveContext(PrepareItemResult<T> prepareItemResult, BaseParamValidate baseParamValidate, ResultSave resultSave)
        {
            // A Delete whose record was not found arrives here with IsSuccessPrepare false and the
            // message "Запись не найдена.".
            if (!prepareItemResult.IsSuccessPrepare)
            {
                resultSave.SetError(prepareItemResult.Message);
                return resultSave;
            }
            // Item here is the tracked record loaded by DeleteItemStrategy, not the caller's copy.
            GetCRUDDAO().Delete(prepareItemResult.Item);
            uow.SaveChanges();
            return resultSave;
        }
    }
}
