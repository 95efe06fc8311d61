/*
 * Query parameter carrying the attraction whose operations AttractionAllOperationsViewDAO selects;
 * the id is 0 when left unset.
 */
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.PersonOperation.Registration
{
    /// <summary>
    /// Параметр запроса операций аттракциона.
    /// </summary>
    public class AttractionOperationQueryParam : BaseQueryParam
    {
        public long Attraction_Id { get; set; }
    }
}
