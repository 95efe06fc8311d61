using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Тип документа аттракциона.
    /// </summary>
    public class AttractionDocumentType : Entity
    {
        public string Name { get; set; }
    }
}
