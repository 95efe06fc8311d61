/*
 * A manufacturing factory that records only its owning inspectorate for IInspectorateItem.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Завод-изготовитель аттракциона.
    /// </summary>
    public class AttractionOriginFactory : Entity, IInspectorateItem
    {
        public long? Inspectorate_Id { get; set; }
    }
}
