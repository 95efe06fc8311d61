using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Причина снятия с учета.
    /// </summary>
    public class AttractionDeregistrationReason : Entity
    {
        public string Name { get; set; }
    }
}
