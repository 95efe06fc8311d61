/*
 * A training record of attraction staff, linked to one AttractionPersonal through the
 * AttractionPersonal_Id foreign key; a null id leaves it unlinked.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Обучение персонала аттракциона.
    /// </summary>
    public class AttractionEducation : Entity
    {
        public long? AttractionPersonal_Id { get; set; }

        [ForeignKey("AttractionPersonal_Id")]
        public AttractionPersonal AttractionPersonal { get; set; }
    }
}
