/*
 * Fixes the query parameter of AbstractCRUDBLL to BaseQueryParam, so CRUD business classes without
 * special list parameters declare only the entity type.
 */
using System.Collections.Generic;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL
{
    /// <summary>
    /// BLL записей со списком по базовому параметру запроса.
    /// </summary>
    public abstract class AbstractCRUDBLL<T> : AbstractCRUDBLL<T, BaseQueryParam> where T : Entity, new()
    {
        protected AbstractCRUDBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        /// <summary>
        /// Lets a subclass pass its own rights rule; the other constructor ends up with
        /// BaseValidateRightItem.
        /// </summary>
        protected AbstractCRUDBLL(List<UserRights> userRights, UnitOfWorkBase uow, ICheckRightItem checkRightItem)
            : base(userRights, uow, checkRightItem)
        { }
    }
}
