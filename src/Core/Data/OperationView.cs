using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Операция над аттракционом любого вида (представление OperationView).
    /// </summary>
    public class OperationView : Entity
    {
        public long? Attraction_Id { get; set; }

        public DateTime OperationDate { get; set; }

        public long? OperationType_Id { get; set; }
    }
}
