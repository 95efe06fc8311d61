/*
 * Serves read operations over attraction views through the platform CRUD base class, with list and
 * CRUD access both backed by one view DAO type from the factory. A lazily cast view DAO exposes
 * two extra searches: attractions linked to a person number up to a date, and a lookup of one
 * attraction by identifiers. The lookup searches first by registration plate or else by work
 * number, optionally limited to an inspectorate. It then falls back to a service search when
 * nothing was found, and it wraps any failure in an exception that names the method.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.BLL.Attraction.Validate;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.DAL.DAO;
using IS.DaldeNia.Platform.BLL.GetItemStrategy;
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Data.Services;

namespace IS.DaldeNia.BLL.Attraction
{
    public class AttractionViewBLL : AbstractCRUDBLL<AttractionView>
    {
        /// <summary>
        /// Caches the CRUD DAO cast to the view interface, so the factory is asked only on the
        /// first access.
        /// </summary>
        private IAttractionViewDAO attractionViewDAO;
        private IAttractionViewDAO AttractionViewDAO
        {
            get
            {
                if (attractionViewDAO == null)
                {
                    // This is a direct cast, so a factory DAO that does not implement the view
                    // interface throws here instead of yielding null.
                    attractionViewDAO = (IAttractionViewDAO)GetCRUDDAO();
                }
                return attractionViewDAO;
            }
        }

        public AttractionViewBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<AttractionViewDAO, IAbstractGetAllDAO>();
        }

        public override IAbstractDAO<AttractionView> GetCRUDDAO()
        {
            return GetDAOFactory().GetDAO<AttractionViewDAO, IAbstractDAO<AttractionView>>();
        }

        /// <summary>
        /// Получение всех зарегистрированных и снятых с учета аттракционов по номеру персонала
        /// </summary>
        /// <param name="personNumber">Номер персонала</param>
        /// <param name="dateTimeTo">Дата, по которую выполняется выборка</param>
        public List<AttractionView> GetRegistredAndDeregistAttrByPerson(long personNumber, DateTime? dateTimeTo)
        {
            // The first argument is passed as null, and the person number and upper date bound go
            // to the DAO unchanged.
            return AttractionViewDAO.GetByPersonNumber(null, personNumber, dateTimeTo);
        }

        /// <summary>
        /// Поиск AttractionView последней записи об аттракционе по грз или заводскому номеру или службе УК
        /// </summary>
        /// <param name="grz">ГРЗ аттракциона</param>
        /// <param name="workNumber">Заводской номер аттракциона</param>
        /// <param name="svr">Служба УК аттракциона</param>
        /// <param name="inspectorate_Id">Идентификатор инспекции</param>
        /// <returns>Найденный аттракцион</returns>
        public AttractionView GetAttractionByGrzOrWorkNumberOrSvr(string grz, string workNumber, string svr, long? inspectorate_Id = null)
        {
            try
            {
                AttractionView result = null;

                // One parameter object is reused for both queries, so the inspectorate filter set
                // below also applies to the fallback search.
                ParamsForQueryFindAttraction paramsForQueryFindAttraction = new ParamsForQueryFindAttraction();
                // The plate takes priority, so when both plate and work number are given, only the
                // plate is put into the query.
                if (!string.IsNullOrEmpty(grz))
                {
                    paramsForQueryFindAttraction.Grz = grz;
                }
                else if (!string.IsNullOrEmpty(workNumber))
                {
                    paramsForQueryFindAttraction.WorkNumber = workNumber;
                }
                // The inspectorate filter is optional and stays unset when the caller passes null.
                if (inspectorate_Id != null)
                {
                    paramsForQueryFindAttraction.Inspectorate_Id = inspectorate_Id;
                }

                // The first query runs only when a plate or a work number was supplied, so a call
                // with just a service value goes straight to the fallback.
                if (!string.IsNullOrEmpty(grz) || !string.IsNullOrEmpty(workNumber))
                {
                    result = AttractionViewDAO.GetAttractionByGrzOrWorkNumberOrSvr(paramsForQueryFindAttraction);
                }

                // Fallback example: an empty plate, work number "A1" and service "S" first query
                // by "A1", and only if that returns null, query again by "S" alone.
                if (result == null && !string.IsNullOrEmpty(svr))
                {
                    // The plate and work number are cleared so that the second query matches on
                    // the service value and the inspectorate filter only.
                    paramsForQueryFindAttraction.Grz = null;
                    paramsForQueryFindAttraction.WorkNumber = null;
                    paramsForQueryFindAttraction.Svr = svr;
                    result = AttractionViewDAO.GetAttractionByGrzOrWorkNumberOrSvr(paramsForQueryFindAttraction);
                }
                return result;
            }
            catch (Exception e)
            {
                // Every exception, including those raised by the DAO, is rethrown with the method
                // name in the message and the original as the inner exception.
                throw new Exception("Ошибка в методе GetAttractionByGrzOrWorkNumberOrSvr; ", e);
            }
        }
    }
}
