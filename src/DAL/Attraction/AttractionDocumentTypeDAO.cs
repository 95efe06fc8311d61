/*
 * Data access for attraction document types; all behaviour comes from AbstractDAO, bound to the
 * given unit of work.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO типов документов аттракциона.
    /// </summary>
    public class AttractionDocumentTypeDAO : AbstractDAO<AttractionDocumentType>
    {
        public AttractionDocumentTypeDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
