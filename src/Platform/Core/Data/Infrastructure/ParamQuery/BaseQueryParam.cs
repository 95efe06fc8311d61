using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery
{
    /// <summary>
    /// Параметр запроса списка.
    /// </summary>
    public class BaseQueryParam
    {
        public SortingValue Sorting { get; set; }
    }
}
