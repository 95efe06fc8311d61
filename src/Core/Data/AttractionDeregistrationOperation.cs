/*
 * Deregistration operation that adds a reason to the common Operation fields, loaded through the
 * AttractionDeregistrationReason_Id foreign key.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Операция снятия аттракциона с учета.
    /// </summary>
    public class AttractionDeregistrationOperation : Operation
    {
        public long? AttractionDeregistrationReason_Id { get; set; }

        [ForeignKey("AttractionDeregistrationReason_Id")]
        public AttractionDeregistrationReason AttractionDeregistrationReason { get; set; }
    }
}
