namespace IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.Reference
{
    /// <summary>
    /// Параметр запроса списка квалификаций.
    /// </summary>
    public class AttractionQualificationQueryParam : ReferenceQueryParam
    {
    }
}
