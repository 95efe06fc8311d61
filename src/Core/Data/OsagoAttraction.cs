/*
 * Insurance policy of an attraction with series, number, a separate non-standard number and a
 * validity period whose ends may each be unset.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Полис ОСАГО аттракциона.
    /// </summary>
    public class OsagoAttraction : Entity
    {
        public string Serie { get; set; }

        public string Number { get; set; }

        public string NotStandardNumber { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
