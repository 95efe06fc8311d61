/*
 * Lists all operations on attractions as operation views filtered by an attraction operation query
 * parameter type. The base class does the listing, and this class supplies only the DAO type used
 * for the list query.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.PersonOperation.Registration;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.DAL.Common;
using System.Collections.Generic;

namespace IS.DaldeNia.BLL.Attraction.Registration
{
    /// <summary>
    /// Все операции, над аттракционными
    /// </summary>
    public class AttractionAllOperationsViewBLL : BaseBLL<OperationView, AttractionOperationQueryParam>
    {
        /// <summary>
        /// см базовый класс
        /// </summary>
        public AttractionAllOperationsViewBLL(List<Platform.Core.Data.UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        /// <summary>
        /// см базовый класс
        /// </summary>
        protected override IAbstractGetAllDAO GetAllDAO()
        {
            // The list query reads through the all-operations view DAO type taken from the
            // factory.
            return GetDAOFactory().GetDAO<AttractionAllOperationsViewDAO, IAbstractGetAllDAO>();
        }
    }
}
