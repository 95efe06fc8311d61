using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO операций регистрации и изменения аттракциона.
    /// </summary>
    public interface IAttractionOperationDAO : IAbstractDAO<AttractionOperation>
    {
        /// <summary>
        /// Операции аттракциона любого вида с их типом; незаданная граница периода не ограничивает.
        /// </summary>
        List<Operation> GetAttractionOperations(long attraction_Id, DateTime? beginDate, DateTime? endDate);
    }
}
