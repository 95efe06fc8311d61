/*
 * Data access for attractions that adds nothing to AbstractDAO beyond binding it to the unit of
 * work.
 */
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO аттракционов.
    /// </summary>
    public class AttractionDAO : AbstractDAO<Core.Data.Attraction>
    {
        public AttractionDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
