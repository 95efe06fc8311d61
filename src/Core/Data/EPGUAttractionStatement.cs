using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Заявление об аттракционе, полученное через ЕПГУ.
    /// </summary>
    public class EPGUAttractionStatement : Entity
    {
        public string PguId { get; set; }

        /// <summary>
        /// Наименование причины снятия с учета.
        /// </summary>
        public string DeregistrationReason { get; set; }
    }
}
