/*
 * A technical examination record with an optional date; null means no date is set.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Техническое освидетельствование.
    /// </summary>
    public class AttractionTechnicalCheckup : Entity
    {
        public DateTime? CheckupDate { get; set; }
    }
}
