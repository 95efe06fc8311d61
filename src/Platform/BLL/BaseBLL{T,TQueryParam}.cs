/*
 * Holds the user's rights list, the shared UnitOfWork and the rights checker used by every derived
 * business class. Lists are read through a DAO that DAOFactory builds for AbstractDAO<T>, after a
 * default Id-ascending sort is filled in when the caller gave none. IsValidate accepts every
 * record unless overridden.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.BLL.DAL.DAO;
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.BLL.Validate;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL
{
    /// <summary>
    /// Базовый BLL: права пользователя, UnitOfWork, список и проверка записи.
    /// </summary>
    public class BaseBLL<T, TQueryParam> where T : Entity where TQueryParam : BaseQueryParam
    {
        /// <summary>
        /// The first entry's Inspector is taken as the current user, so the list must be non-empty
        /// before CurrentUserInspector is read.
        /// </summary>
        protected List<UserRights> _userRights;
        protected UnitOfWorkBase uow;
        protected ICheckRightItem checkRightItem;

        /// <summary>
        /// Defaults the rights checker to BaseValidateRightItem, which refuses changes to records
        /// of another inspectorate.
        /// </summary>
        public BaseBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : this(userRights, uow, new BaseValidateRightItem())
        { }

        public BaseBLL(List<UserRights> userRights, UnitOfWorkBase uow, ICheckRightItem checkRightItem)
        {
            _userRights = userRights;
            this.uow = uow;
            this.checkRightItem = checkRightItem;
        }

        protected Inspector CurrentUserInspector
        {
            get { return _userRights.First().Inspector; }
        }

        /// <summary>
        /// Goes through CurrentUserInspector, so it needs the same non-empty rights list and a
        /// loaded Inspectorate.
        /// </summary>
        protected Inspectorate CurrentUserInspectorate
        {
            get { return CurrentUserInspector.Inspectorate; }
        }

        /// <summary>
        /// Builds a new factory on each call; every DAO it creates shares this BLL's UnitOfWork.
        /// </summary>
        protected DAOFactory GetDAOFactory()
        {
            return new DAOFactory(uow);
        }

        /// <summary>
        /// Override to list through a specific DAO; the default asks DAOFactory for
        /// AbstractDAO&lt;T&gt; and casts it to IAbstractGetAllDAO.
        /// </summary>
        protected virtual IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<AbstractDAO<T>, IAbstractGetAllDAO>();
        }

        /// <summary>
        /// Сортировка списка, когда вызывающий её не задал.
        /// </summary>
        protected virtual SortingValue DefaultSortGetAll()
        {
            return new SortingValue("Id", OrderType.Asc);
        }

        /// <summary>
        /// Changes and returns the same param object, so the caller's parameter keeps the default
        /// sort afterwards.
        /// </summary>
        protected virtual BaseQueryParam SetDefaultValuesBaseQueryParamForGetAll(BaseQueryParam param)
        {
            if (param.Sorting == null)
            {
                param.Sorting = DefaultSortGetAll();
            }
            return param;
        }

        /// <summary>
        /// Results are cast one by one to T, so the DAO must return T instances.
        /// </summary>
        public List<T> GetAll(TQueryParam queryParam)
        {
            return GetAllDAO().GetAll(SetDefaultValuesBaseQueryParamForGetAll(queryParam)).Cast<T>().ToList();
        }

        /// <summary>
        /// Override to add record checks; SaveWithPrepareItem saves only when IsValidate is true.
        /// </summary>
        public virtual ValidateResult IsValidate(T item, BaseParamValidate baseParamValidate)
        {
            return new ValidateResult { IsValidate = true };
        }
    }
}
