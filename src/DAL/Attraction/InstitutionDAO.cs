/*
 * Gives data access to Institution records through ReferenceDAO, so list queries get its
 * inspectorate and active-record filters.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO учреждений.
    /// </summary>
    public class InstitutionDAO : ReferenceDAO<Institution>
    {
        public InstitutionDAO(UnitOfWorkBase uow)
            : base(uow)
        { }
    }
}
