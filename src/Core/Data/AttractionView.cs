using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Запись об аттракционе на операции (представление AttractionView).
    /// </summary>
    public class AttractionView : Entity
    {
        public long? Attraction_Id { get; set; }

        public DateTime OperationDate { get; set; }

        public long? OperationType_Id { get; set; }

        public string Grz { get; set; }

        public string WorkNumber { get; set; }

        public string Svr { get; set; }

        public long? Inspectorate_Id { get; set; }

        /// <summary>
        /// Табельный номер инспектора операции.
        /// </summary>
        public long? PersonNumber { get; set; }
    }
}
