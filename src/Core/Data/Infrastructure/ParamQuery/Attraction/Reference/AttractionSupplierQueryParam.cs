namespace IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.Reference
{
    /// <summary>
    /// Параметр запроса списка поставщиков.
    /// </summary>
    public class AttractionSupplierQueryParam : ReferenceQueryParam
    {
    }
}
