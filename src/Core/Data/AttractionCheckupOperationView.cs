/*
 * One special document issued on an inspection operation, with its operation, attraction, date,
 * document type and the inspector's personnel number; AttractionCheckupOperationViewDAO filters
 * these rows by that number and a date range.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Спецпродукция, выданная на операции ТО (представление AttractionCheckupOperationView).
    /// </summary>
    public class AttractionCheckupOperationView : Entity
    {
        public long? Operation_Id { get; set; }

        public long? Attraction_Id { get; set; }

        public DateTime OperationDate { get; set; }

        public long? SpecialDocumentType_Id { get; set; }

        public long? PersonNumber { get; set; }
    }
}
