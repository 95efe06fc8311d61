namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Поставщик аттракциона.
    /// </summary>
    public class AttractionSupplier : ReferenceItem
    {
    }
}
