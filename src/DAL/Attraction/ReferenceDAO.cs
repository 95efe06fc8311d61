/*
 * Overrides the Filter hook of AbstractDAO to narrow reference-item queries by inspectorate and by
 * the active flag.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.Reference;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO справочника инспекции: главной инспекции все записи, другой - свои; IsSelect - только активные.
    /// </summary>
    public class ReferenceDAO<T> : AbstractDAO<T> where T : ReferenceItem
    {
        public ReferenceDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        protected override IQueryable<T> Filter(IQueryable<T> query, BaseQueryParam queryParam)
        {
            // The parameter must be a ReferenceQueryParam; any other BaseQueryParam subtype makes
            // this cast throw InvalidCastException.
            ReferenceQueryParam param = (ReferenceQueryParam)queryParam;
            if (!param.IsMain)
            {
                // The filters are chained, so a non-main caller with IsSelect set sees only the
                // active records of its own inspectorate.
                query = query.Where(x => x.Inspectorate_Id == param.inspectorate_Id);
            }
            // Only an explicit true adds the active filter.
            if (param.IsSelect == true)
            {
                query = query.Where(x => x.IsActive);
            }
            return query;
        }
    }
}
