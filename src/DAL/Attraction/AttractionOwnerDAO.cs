/*
 * Owner access whose behaviour all comes from ReferenceDAO for AttractionOwner, bound to the given
 * unit of work.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO владельцев аттракционов.
    /// </summary>
    public class AttractionOwnerDAO : ReferenceDAO<AttractionOwner>
    {
        public AttractionOwnerDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
