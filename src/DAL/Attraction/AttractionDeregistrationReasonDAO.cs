/*
 * Reads deregistration reasons, adding a lookup by exact name.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO причин снятия с учета.
    /// </summary>
    public class AttractionDeregistrationReasonDAO : AbstractDAO<AttractionDeregistrationReason>
    {
        public AttractionDeregistrationReasonDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        public AttractionDeregistrationReason GetByName(string name)
        {
            // With duplicate names the first row the query yields is returned; no match gives
            // null.
            return uow.Set<AttractionDeregistrationReason>().FirstOrDefault(x => x.Name == name);
        }
    }
}
