namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Квалификация.
    /// </summary>
    public class Qualification : ReferenceItem
    {
    }
}
