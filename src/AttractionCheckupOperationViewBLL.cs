/*
 * Provides read access to attraction checkup operation views through the platform CRUD base class.
 * It obtains its DAO from the DAO factory and caches it as the view-specific DAO interface. The
 * period search is passed straight to that DAO, and the date bounds are forwarded unchanged,
 * including nulls.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.DAL.DAO;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.DaldeNia.BLL.Attraction
{
    public class AttractionCheckupOperationViewBLL : AbstractCRUDBLL<AttractionCheckupOperationView>
    {
        /// <summary>
        /// Holds the view-specific DAO once the property below has resolved it, so the factory
        /// lookup runs only on first use.
        /// </summary>
        protected IAttractionCheckupOperationViewDAO attractionCheckupOperationViewDAO;
        protected IAttractionCheckupOperationViewDAO AttractionCheckupOperationViewDAO
        {
            get
            {
                if (attractionCheckupOperationViewDAO == null)
                {
                    // The `as` cast gives the same factory DAO typed through the view interface,
                    // which exposes the period search that the generic CRUD interface lacks.
                    attractionCheckupOperationViewDAO = GetCRUDDAO() as IAttractionCheckupOperationViewDAO;
                }
                return attractionCheckupOperationViewDAO;
            }
        }

        public AttractionCheckupOperationViewBLL(List<UserRights> userRights, UnitOfWorkBase uow, IGetOption igetOption)
           : base(userRights, uow)
        { }

        #region Base

        public override IAbstractDAO<AttractionCheckupOperationView> GetCRUDDAO()
        {
            // The concrete view DAO type selects the implementation, and it is returned through
            // the generic CRUD interface that the base class works with.
            return GetDAOFactory().GetDAO<AttractionCheckupOperationViewDAO, IAbstractDAO<AttractionCheckupOperationView>>();
        }

        #endregion

        /// <summary>
        /// Получить операции ТО со специальными документами по номеру персонала
        /// </summary>
        /// <param name="personNumber">Номер персонала</param>
        /// <param name="startDate">Дата начала периода</param>
        /// <param name="endDate">Дата окончания периода</param>
        public List<AttractionCheckupOperationView> GetAllSpecialDocumentByPersonNumber(long personNumber, DateTime? startDate, DateTime? endDate)
        {
            // Both date bounds are nullable and reach the DAO as they are, so any open-ended
            // period handling happens there.
            return AttractionCheckupOperationViewDAO.GetAllSpecialDocumentByPersonNumber(personNumber, startDate, endDate);
        }
    }
}
