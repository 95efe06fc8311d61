/*
 * Attaches a certificate to a mark-factory link, joining AttractionCertificate and
 * AttractionMarkOriginFactory through nullable foreign keys with matching navigations; together
 * with AttractionMarkOriginFactory it forms a chain from mark to factory to certificate.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Сертификат связки марки аттракциона и завода-изготовителя.
    /// </summary>
    public class AttractionMarkOriginFactoryCertificate : Entity
    {
        public long? AttractionCertificate_Id { get; set; }

        [ForeignKey("AttractionCertificate_Id")]
        public AttractionCertificate AttractionCertificate { get; set; }

        public long? AttractionMarkOriginFactory_Id { get; set; }

        [ForeignKey("AttractionMarkOriginFactory_Id")]
        public AttractionMarkOriginFactory AttractionMarkOriginFactory { get; set; }
    }
}
