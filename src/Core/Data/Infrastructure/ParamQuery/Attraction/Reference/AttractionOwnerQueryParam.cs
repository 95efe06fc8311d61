namespace IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.Reference
{
    /// <summary>
    /// Параметр запроса списка владельцев.
    /// </summary>
    public class AttractionOwnerQueryParam : ReferenceQueryParam
    {
    }
}
