/*
 * Queries AttractionView rows in two ways: one inspector's registration and deregistration
 * operations over a period, and the newest row matching a given plate, work number, certificate
 * and inspectorate. Each builds one query on the unit of work's set, and a null filter value drops
 * that condition instead of comparing against null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Services;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO записей об аттракционах.
    /// </summary>
    public class AttractionViewDAO : AbstractDAO<AttractionView>, IAttractionViewDAO
    {
        /// <summary>
        /// Element type long? lets Contains compare directly with the nullable OperationType_Id; a
        /// row with a null type never matches.
        /// </summary>
        private static readonly long?[] RegistrationAndDeregistrationTypes =
        {
            PlatformOperationTypeConsts.AttractionRegistrationOperation,
            PlatformOperationTypeConsts.AttractionTemporaryRegistrationOperation,
            PlatformOperationTypeConsts.AttractionDeregistrationOperation
        };

        public AttractionViewDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        /// <summary>
        /// Регистрации и снятия с учета инспектора с табельным номером за период; незаданная граница не ограничивает.
        /// </summary>
        public List<AttractionView> GetByPersonNumber(DateTime? dateTimeFrom, long personNumber, DateTime? dateTimeTo)
        {
            // Both bounds are inclusive; with both null, every registration or deregistration of
            // that inspector is returned.
            return uow.Set<AttractionView>()
                .Where(x => x.PersonNumber == personNumber &&
                            RegistrationAndDeregistrationTypes.Contains(x.OperationType_Id) &&
                            (dateTimeFrom == null || x.OperationDate >= dateTimeFrom) &&
                            (dateTimeTo == null || x.OperationDate <= dateTimeTo))
                .ToList();
        }

        /// <summary>
        /// Последняя запись, совпадающая по заполненным полям параметра.
        /// </summary>
        public AttractionView GetAttractionByGrzOrWorkNumberOrSvr(ParamsForQueryFindAttraction paramsForQueryFindAttraction)
        {
            ParamsForQueryFindAttraction p = paramsForQueryFindAttraction;
            // An all-null parameter matches every row and returns the newest overall. Example: Grz
            // set and the rest null returns the latest row with that plate in any inspectorate;
            // rows with equal OperationDate fall to whichever the query yields first.
            return uow.Set<AttractionView>()
                .Where(x => (p.Grz == null || x.Grz == p.Grz) &&
                            (p.WorkNumber == null || x.WorkNumber == p.WorkNumber) &&
                            (p.Svr == null || x.Svr == p.Svr) &&
                            (p.Inspectorate_Id == null || x.Inspectorate_Id == p.Inspectorate_Id))
                .OrderByDescending(x => x.OperationDate)
                .FirstOrDefault();
        }
    }
}
