/*
 * An attraction mark with its document number and risk group, owned by an inspectorate; the risk
 * group navigation is bound to AttractionRiskGroup_Id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Марка аттракциона.
    /// </summary>
    public class AttractionMark : Entity, IInspectorateItem
    {
        public string DocumentNumber { get; set; }

        public long? AttractionRiskGroup_Id { get; set; }

        [ForeignKey("AttractionRiskGroup_Id")]
        public AttractionRiskGroup AttractionRiskGroup { get; set; }

        public long? Inspectorate_Id { get; set; }
    }
}
