namespace IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.Reference
{
    /// <summary>
    /// Параметр запроса списка учреждений.
    /// </summary>
    public class InstitutionQueryParam : ReferenceQueryParam
    {
    }
}
