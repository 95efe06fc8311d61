/*
 * An attraction staff member with an optional birth year, owned by an inspectorate through
 * IInspectorateItem.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Персонал аттракциона.
    /// </summary>
    public class AttractionPersonal : Entity, IInspectorateItem
    {
        public int? BirthYear { get; set; }

        public long? Inspectorate_Id { get; set; }
    }
}
