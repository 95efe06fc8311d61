/*
 * Link row between an attraction mark and a manufacturing factory: each side is a nullable id
 * paired with a navigation bound to it by ForeignKey, so a mark can appear in several factory rows
 * and a factory in several mark rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Связка марки аттракциона и завода-изготовителя.
    /// </summary>
    public class AttractionMarkOriginFactory : Entity
    {
        public long? AttractionMark_Id { get; set; }

        [ForeignKey("AttractionMark_Id")]
        public AttractionMark AttractionMark { get; set; }

        public long? AttractionOriginFactory_Id { get; set; }

        [ForeignKey("AttractionOriginFactory_Id")]
        public AttractionOriginFactory AttractionOriginFactory { get; set; }
    }
}
