/*
 * Inspection result for an attraction from another inspectorate, with its mark, result,
 * installation position, certificate number, issue year and special documents.
 */
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Результат ТО аттракциона из другой инспекции.
    /// </summary>
    public class AttractionCheckupOtherInspectorate : Entity
    {
        public long? AttractionMark_Id { get; set; }

        public long? AttractionCheckupResult_Id { get; set; }

        public long? AttractionInstallationPosition_Id { get; set; }

        public string RegistrationCertificateNumber { get; set; }

        public int? IssueYear { get; set; }

        /// <summary>
        /// Starts as an empty list, so documents can be added without a null check.
        /// </summary>
        public List<OperationSpecialDocument> OperationSpecialDocument { get; set; } = new List<OperationSpecialDocument>();
    }
}
