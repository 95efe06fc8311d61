/*
 * A suspension reason whose only own field is the reason text.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Причина приостановления.
    /// </summary>
    public class AttractionSuspensionReason : Entity
    {
        public string Reason { get; set; }
    }
}
