/*
 * Reads attraction suspensions, adding a lookup by attraction.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO приостановлений.
    /// </summary>
    public class AttractionSuspensionDAO : AbstractDAO<AttractionSuspension>, IAttractionSuspensionDAO
    {
        public AttractionSuspensionDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        public AttractionSuspension GetByAttractionId(long attraction_Id)
        {
            // Returns the first suspension the query yields for the attraction, or null if it has
            // none; with several suspensions only one comes back.
            return uow.Set<AttractionSuspension>().FirstOrDefault(x => x.Attraction_Id == attraction_Id);
        }
    }
}
