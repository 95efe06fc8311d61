using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction
{
    /// <summary>
    /// Параметр запроса списка приостановлений.
    /// </summary>
    public class AttractionSuspensionQueryParam : BaseQueryParam
    {
    }
}
