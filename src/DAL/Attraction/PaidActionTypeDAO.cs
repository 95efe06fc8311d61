/*
 * Reads PaidActionType records through AbstractDAO and exposes them via IPaidActionTypeDAO.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO типов оплачиваемых действий.
    /// </summary>
    public class PaidActionTypeDAO : AbstractDAO<PaidActionType>, IPaidActionTypeDAO
    {
        public PaidActionTypeDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        /// <summary>
        /// Adds no filter or sorting of its own and returns the base GetAll result unchanged.
        /// </summary>
        public List<PaidActionType> ReturnPaidActionTypes()
        {
            return GetAll();
        }
    }
}
