/*
 * A special document slot of an operation: its type, whether a document was issued, and the
 * optional blank used, linked through SpecialDocument_Id; Operation_Id ties the row to the
 * Operation that lists it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Спецпродукция операции.
    /// </summary>
    public class OperationSpecialDocument : Entity
    {
        public long? Operation_Id { get; set; }

        public long? SpecialDocumentType_Id { get; set; }

        public bool HasSpecialDocument { get; set; }

        public long? SpecialDocument_Id { get; set; }

        /// <summary>
        /// Бланк спецпродукции.
        /// </summary>
        [ForeignKey("SpecialDocument_Id")]
        public SpecialDocument SpecialDocument { get; set; }
    }
}
