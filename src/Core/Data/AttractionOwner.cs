namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Владелец аттракциона.
    /// </summary>
    public class AttractionOwner : ReferenceItem
    {
    }
}
