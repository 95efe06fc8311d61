using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.Reference
{
    /// <summary>
    /// Параметр запроса справочника инспекции.
    /// </summary>
    public class ReferenceQueryParam : BaseQueryParam
    {
        /// <summary>
        /// Пользователь главной инспекции видит записи всех инспекций.
        /// </summary>
        public bool IsMain { get; set; }

        public long inspectorate_Id { get; set; }

        /// <summary>
        /// Только активные записи.
        /// </summary>
        public bool? IsSelect { get; set; }
    }
}
