/*
 * Manages attraction suspensions through the platform CRUD base class with a suspension query
 * parameter type. The constructor replaces the add and edit strategies with suspension-specific
 * ones. Those strategies receive the CRUD DAO, the unit of work and one shared attraction business
 * object built lazily on the same rights and unit of work. Deletion is blocked when a renewal
 * operation is already linked to the suspension, and a helper reports whether an attraction
 * currently has a suspension.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Common;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.BLL.Infrastructure;
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;
using System;
using IS.DaldeNia.BLL.Attraction.CreateStrategy;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.DAL.Common;


namespace IS.DaldeNia.BLL.Attraction.Registration
{
    public class AttractionSuspensionBLL : AbstractCRUDBLL<AttractionSuspension, AttractionSuspensionQueryParam>
    {
        #region Поля и свойства

        /// <summary>
        /// Caches the CRUD DAO cast to the suspension interface, and the property below fills it on
        /// first access.
        /// </summary>
        protected IAttractionSuspensionDAO attractionSuspensionDAO;
        private IAttractionSuspensionDAO AttractionSuspensionDAO
        {
            get
            {
                if (attractionSuspensionDAO == null)
                {
                    attractionSuspensionDAO = (IAttractionSuspensionDAO)GetCRUDDAO();
                }
                return attractionSuspensionDAO;
            }
        }

        /// <summary>
        /// Created on first access from the same rights and unit of work, so changes made through
        /// it share this object's unit of work.
        /// </summary>
        private IAbstractCRUDBLL<Core.Data.Attraction> attractionBLL;
        /// <summary>
        /// Virtual so that a derived class can supply a different attraction business object to the
        /// strategies.
        /// </summary>
        protected virtual IAbstractCRUDBLL<Core.Data.Attraction> AttractionBLL
        {
            get
            {
                if (attractionBLL == null)
                {
                    attractionBLL = new AttractionBLL(_userRights, uow);
                }
                return attractionBLL;
            }
        }
        #endregion

        #region Конструктор

        public AttractionSuspensionBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
            // Both strategies get the same cached attraction business object, but each gets its
            // own result from the CRUD DAO factory call.
            GetItemStrategyFactory().ReplaceStrategy(ExecuteType.Add, new AttractionSuspensionAddItemStrategy(GetCRUDDAO(), uow, AttractionBLL));
            GetItemStrategyFactory().ReplaceStrategy(ExecuteType.Edit, new AttractionSuspensionEditItemStrategy(GetCRUDDAO(), uow, AttractionBLL));
        }

        #endregion

        #region Base

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<AttractionSuspensionDAO, IAbstractGetAllDAO>();
        }

        public override IAbstractDAO<AttractionSuspension> GetCRUDDAO()
        {
            return GetDAOFactory().GetDAO<AttractionSuspensionDAO, IAbstractDAO<AttractionSuspension>>();
        }

        /// <summary>
        /// "DateSuspension" ascending is the list order used when the caller gives no sorting.
        /// </summary>
        protected override SortingValue DefaultSortGetAll()
        {
            return new SortingValue("DateSuspension", OrderType.Asc);
        }

        /// <summary>
        /// The create-item factory receives the current inspector and inspectorate, so new
        /// suspensions can be built in the current user's context.
        /// </summary>
        protected override IGetItemForCreateStrategyFactory<AttractionSuspension> GetCreateItemStrategyFactory(ICreateParam param)
        {
            return new AttractionSuspensionGetItemForCreateStrategyFactory(uow, param, CurrentUserInspector, CurrentUserInspectorate);
        }

        /// <summary>
        /// Adds an error to the caller's result instead of throwing, so the delete path can decide
        /// what to do with it.
        /// </summary>
        private void CheckItemOnDelete(Core.Data.AttractionSuspension item, ValidateResult validateResult)
        {
            // Проверяем, что аттракцион не возобновлен по этой приостановке
            if (item.AttractionRenewalOperation_Id != null)
            {
                // The message is built by concatenation; string.Format here has no arguments to
                // insert.
                validateResult.AddError(string.Format("Невозможно удалить приостановку." + Environment.NewLine +
                                "Регистрация аттракциона по данной приостановке возобновлена."), MessageType.Error);
            }
        }

        protected override ResultSave DeleteSaveContext(PrepareItemResult<Core.Data.AttractionSuspension> prepareItemResult, Platform.BLL.Param.BaseParamValidate baseParamValidate, ResultSave resultSave)
        {
            // A fresh result starts valid, so only the renewal check can make it invalid.
            ValidateResult validateResult = new ValidateResult();
            validateResult.IsValidate = true;

            // Проверяем приостановку
            CheckItemOnDelete(prepareItemResult.Item, validateResult);

            // For example, a successfully prepared suspension with a renewal operation Id of 5
            // records the error, and the base delete is not called; in every other case the base
            // delete runs.
            if (prepareItemResult.IsSuccessPrepare && !validateResult.IsValidate)
            {
                resultSave.SetError(validateResult.Message);
            }
            else
            {
                base.DeleteSaveContext(prepareItemResult, baseParamValidate, resultSave);
            }
            return resultSave;
        }

        #endregion

        /// <summary>
        /// Returns true when the DAO finds a suspension for the attraction Id and false when it
        /// returns null.
        /// </summary>
        public bool IsSuspensedAttraction(long id)
        {
            return AttractionSuspensionDAO.GetByAttractionId(id) != null;
        }
    }
}
