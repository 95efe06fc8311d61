/*
 * Gives data access to Qualification records through ReferenceDAO, so list queries get its
 * inspectorate and active-record filters.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO квалификаций.
    /// </summary>
    public class QualificationDAO : ReferenceDAO<Qualification>
    {
        public QualificationDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
