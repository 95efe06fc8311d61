using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.EPGU
{
    /// <summary>
    /// DAO заявлений об аттракционах, полученных через ЕПГУ.
    /// </summary>
    public class EPGUAttractionStatementDAO : AbstractDAO<EPGUAttractionStatement>
    {
        public EPGUAttractionStatementDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
