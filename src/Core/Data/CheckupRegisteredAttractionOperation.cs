/*
 * Inspection operation for a registered attraction that adds a result, linked by
 * AttractionCheckupResult_Id, to the common Operation fields.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Операция ТО зарегистрированного аттракциона.
    /// </summary>
    public class CheckupRegisteredAttractionOperation : Operation
    {
        public long? AttractionCheckupResult_Id { get; set; }

        [ForeignKey("AttractionCheckupResult_Id")]
        public AttractionCheckupResult AttractionCheckupResult { get; set; }
    }
}
