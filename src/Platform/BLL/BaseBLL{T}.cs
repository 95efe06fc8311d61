/*
 * Shortens BaseBLL<T, BaseQueryParam> to one type argument for business classes whose lists use
 * the base query parameter.
 */
using System.Collections.Generic;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL
{
    /// <summary>
    /// Базовый BLL со списком по базовому параметру запроса.
    /// </summary>
    public class BaseBLL<T> : BaseBLL<T, BaseQueryParam> where T : Entity
    {
        public BaseBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        /// <summary>
        /// Takes an explicit rights checker; the two-argument constructor uses
        /// BaseValidateRightItem.
        /// </summary>
        public BaseBLL(List<UserRights> userRights, UnitOfWorkBase uow, ICheckRightItem checkRightItem)
            : base(userRights, uow, checkRightItem)
        { }
    }
}
