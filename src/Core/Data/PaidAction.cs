/*
 * A paid action of an operation: Operation_Id binds it to AttractionOperation.PaidAction, and
 * PaidActionType_Id loads its type.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Оплаченное действие операции.
    /// </summary>
    public class PaidAction : Entity
    {
        public long? Operation_Id { get; set; }

        public long? PaidActionType_Id { get; set; }

        [ForeignKey("PaidActionType_Id")]
        public PaidActionType PaidActionType { get; set; }
    }
}
