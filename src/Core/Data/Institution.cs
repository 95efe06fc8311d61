namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Учреждение.
    /// </summary>
    public class Institution : ReferenceItem
    {
    }
}
