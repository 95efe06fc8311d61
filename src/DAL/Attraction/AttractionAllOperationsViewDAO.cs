/*
 * Lists every operation of one attraction from OperationView by overriding the base DAO's Filter
 * step.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.PersonOperation.Registration;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO всех операций аттракциона.
    /// </summary>
    public class AttractionAllOperationsViewDAO : AbstractDAO<OperationView>
    {
        public AttractionAllOperationsViewDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        protected override IQueryable<OperationView> Filter(IQueryable<OperationView> query, BaseQueryParam queryParam)
        {
            // Requires an AttractionOperationQueryParam: another BaseQueryParam type throws
            // InvalidCastException, and null throws NullReferenceException. The id goes into a
            // local, so the query captures a plain value.
            long attraction_Id = ((AttractionOperationQueryParam)queryParam).Attraction_Id;
            return query.Where(x => x.Attraction_Id == attraction_Id);
        }
    }
}
