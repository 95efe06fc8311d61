/*
 * Inspector entity: a personnel number plus an optional link to one inspectorate.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Инспектор.
    /// </summary>
    public class Inspector : Entity
    {
        /// <summary>
        /// Табельный номер.
        /// </summary>
        public long PersonNumber { get; set; }

        /// <summary>
        /// Nullable key, so an inspector may belong to no inspectorate at all.
        /// </summary>
        public long? Inspectorate_Id { get; set; }

        [ForeignKey("Inspectorate_Id")]
        public Inspectorate Inspectorate { get; set; }
    }
}
