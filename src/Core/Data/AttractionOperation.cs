/*
 * Registration or change operation that extends Operation with the previous operation, paid
 * actions, risk, work number, certificate series, plate reissue, a temporary-registration flag,
 * the presented plate and certificate, and coordinates.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Операция регистрации или изменения аттракциона.
    /// </summary>
    public class AttractionOperation : Operation
    {
        public long? Parent_Id { get; set; }

        /// <summary>
        /// Предыдущая операция.
        /// </summary>
        [ForeignKey("Parent_Id")]
        public Operation Parent { get; set; }

        /// <summary>
        /// Paid actions are joined on their Operation_Id; the list starts empty so actions can be
        /// added before saving.
        /// </summary>
        [ForeignKey("Operation_Id")]
        public List<PaidAction> PaidAction { get; set; } = new List<PaidAction>();

        public long? PotentialBiomechanicalRisk_Id { get; set; }

        public string WorkNumber { get; set; }

        public string CustomSvrSerieNumber { get; set; }

        public string ReissueGRZ { get; set; }

        public bool IsTempRegistration { get; set; }

        /// <summary>
        /// Предъявленный ГРЗ.
        /// </summary>
        public string AttractionGrz { get; set; }

        /// <summary>
        /// Предъявленный СВР.
        /// </summary>
        public string AttractionSvr { get; set; }

        /// <summary>
        /// Coordinates are kept as text, so no numeric range is checked here.
        /// </summary>
        public string Longitude { get; set; }

        public string Latitude { get; set; }
    }
}
