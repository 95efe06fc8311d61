namespace IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery
{
    /// <summary>
    /// Параметр запроса, полученный из строки.
    /// </summary>
    public class QueryParamDeserialize : BaseQueryParam
    {
        public QueryParamDeserialize(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
