/*
 * Data access for suspension reasons; all behaviour comes from AbstractDAO, bound to the given
 * unit of work.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO причин приостановления.
    /// </summary>
    public class AttractionSuspensionReasonDAO : AbstractDAO<AttractionSuspensionReason>
    {
        public AttractionSuspensionReasonDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
