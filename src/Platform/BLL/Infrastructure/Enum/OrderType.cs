namespace IS.DaldeNia.Platform.BLL.Infrastructure.Enum
{
    /// <summary>
    /// Направление сортировки.
    /// </summary>
    public enum OrderType
    {
        Asc,
        ASC = Asc,
        Desc
    }
}
