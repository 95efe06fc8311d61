/*
 * Adds to the registration-operation DAO a query over all operations of an attraction, whatever
 * their subclass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using Microsoft.EntityFrameworkCore;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO операций регистрации и изменения аттракциона.
    /// </summary>
    public class AttractionOperationDAO : AbstractDAO<AttractionOperation>, IAttractionOperationDAO
    {
        public AttractionOperationDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        public List<Operation> GetAttractionOperations(long attraction_Id, DateTime? beginDate, DateTime? endDate)
        {
            // Queries the Operation set rather than AttractionOperation, so every subclass comes
            // back, with OperationType loaded. A null bound is dropped and both bounds are
            // inclusive: an end of 31 March keeps an operation at 31 March 00:00 but not one later
            // that day.
            return uow.Set<Operation>()
                .Include(x => x.OperationType)
                .Where(x => x.Attraction_Id == attraction_Id &&
                            (beginDate == null || x.OperationDate >= beginDate) &&
                            (endDate == null || x.OperationDate <= endDate))
                .ToList();
        }
    }
}
