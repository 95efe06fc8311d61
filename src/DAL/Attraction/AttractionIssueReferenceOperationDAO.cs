/*
 * Finds the attraction behind an ЕПГУ statement by searching reference-issue operations.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO операций выдачи справки.
    /// </summary>
    public class AttractionIssueReferenceOperationDAO : AbstractDAO<AttractionIssueReferenceOperation>, IAttractionIssueReferenceOperationDAO
    {
        public AttractionIssueReferenceOperationDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        public Core.Data.Attraction GetAttractionByEPGUStatementId(string EPGUStatement_Id)
        {
            // Matches the statement id exactly and projects to the operation's Attraction; no
            // match, or an operation without an attraction, gives null, and with several matches
            // the first one yielded is used.
            return uow.Set<AttractionIssueReferenceOperation>()
                .Where(x => x.EPGUStatement_Id == EPGUStatement_Id)
                .Select(x => x.Attraction)
                .FirstOrDefault();
        }
    }
}
