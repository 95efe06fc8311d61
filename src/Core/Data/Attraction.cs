/*
 * An attraction record holding its registration number, issue year, designated life with its time
 * unit, and its owning inspectorate through IInspectorateItem; any of them may be left unset.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Аттракцион.
    /// </summary>
    public class Attraction : Entity, IInspectorateItem
    {
        public int? IssueYear { get; set; }

        public string RegistrationNumber { get; set; }

        public int? DesignatedLifeInDays { get; set; }

        public long? DesignatedLifeTimeUnitType_Id { get; set; }

        public long? Inspectorate_Id { get; set; }
    }
}
