/*
 * A certificate that carries only its owning inspectorate, as IInspectorateItem requires.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Сертификат аттракциона.
    /// </summary>
    public class AttractionCertificate : Entity, IInspectorateItem
    {
        public long? Inspectorate_Id { get; set; }
    }
}
