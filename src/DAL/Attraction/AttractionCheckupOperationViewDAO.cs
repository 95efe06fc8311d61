using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO спецпродукции операций ТО.
    /// </summary>
    public class AttractionCheckupOperationViewDAO : AbstractDAO<AttractionCheckupOperationView>, IAttractionCheckupOperationViewDAO
    {
        public AttractionCheckupOperationViewDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        /// <summary>
        /// Спецпродукция операций ТО инспектора с табельным номером за период; незаданная граница не ограничивает.
        /// </summary>
        public List<AttractionCheckupOperationView> GetAllSpecialDocumentByPersonNumber(long personNumber, DateTime? startDate, DateTime? endDate)
        {
            return uow.Set<AttractionCheckupOperationView>()
                .Where(x => x.PersonNumber == personNumber &&
                            (startDate == null || x.OperationDate >= startDate) &&
                            (endDate == null || x.OperationDate <= endDate))
                .ToList();
        }
    }
}
