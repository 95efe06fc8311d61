/*
 * Base operation on an attraction: date, type, attraction, inspector and ЕПГУ statement id, plus
 * its special documents. Subclasses such as AttractionOperation and
 * CheckupRegisteredAttractionOperation add their own fields on top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Операция над аттракционом; все виды операций хранятся в одной таблице.
    /// </summary>
    public class Operation : Entity, IInspectorItem
    {
        public DateTime OperationDate { get; set; }

        public long? OperationType_Id { get; set; }

        [ForeignKey("OperationType_Id")]
        public OperationType OperationType { get; set; }

        public long? Attraction_Id { get; set; }

        [ForeignKey("Attraction_Id")]
        public Attraction Attraction { get; set; }

        public long? Inspector_Id { get; set; }

        /// <summary>
        /// Идентификатор заявления ЕПГУ.
        /// </summary>
        public string EPGUStatement_Id { get; set; }

        /// <summary>
        /// Special documents are joined on their Operation_Id; the list starts empty so rows can be
        /// added directly.
        /// </summary>
        [ForeignKey("Operation_Id")]
        public List<OperationSpecialDocument> OperationSpecialDocument { get; set; } = new List<OperationSpecialDocument>();
    }
}
