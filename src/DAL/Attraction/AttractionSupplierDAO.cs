/*
 * Supplier access whose behaviour all comes from ReferenceDAO for AttractionSupplier, bound to the
 * given unit of work.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO поставщиков аттракционов.
    /// </summary>
    public class AttractionSupplierDAO : ReferenceDAO<AttractionSupplier>
    {
        public AttractionSupplierDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
