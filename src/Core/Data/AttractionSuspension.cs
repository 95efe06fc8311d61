using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Приостановление регистрации аттракциона.
    /// </summary>
    public class AttractionSuspension : Entity
    {
        public long? Attraction_Id { get; set; }

        [ForeignKey("Attraction_Id")]
        public Attraction Attraction { get; set; }

        public DateTime DateSuspension { get; set; }

        /// <summary>
        /// Операция возобновления регистрации по этой приостановке.
        /// </summary>
        public long? AttractionRenewalOperation_Id { get; set; }
    }
}
