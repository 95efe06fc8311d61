using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction
{
    /// <summary>
    /// БЛЛ для операции "Выдача справки".
    /// </summary>
    public class AttractionIssueReferenceOperationBLL : AbstractCRUDBLL<AttractionIssueReferenceOperation>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="userRights">Права</param>
        /// <param name="uow">UnitOfWork</param>
        public AttractionIssueReferenceOperationBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }

        /// <summary>
        /// GetAllDAO.
        /// </summary>
        /// <returns> DAO</returns>
        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<AttractionIssueReferenceOperationDAO, IAbstractGetAllDAO>();
        }

        /// <summary>
        /// Метод полчения DAO с реализацией интерфейса <see cref="IAbstractDAO{T}"/> для текущего BLL.
        /// </summary>
        /// <returns>DAO</returns>
        public override IAbstractDAO<AttractionIssueReferenceOperation> GetCRUDDAO()
        {
            return GetDAOFactory().GetDAO<AttractionIssueReferenceOperationDAO, IAbstractDAO<AttractionIssueReferenceOperation>>();
        }

        /// <summary>
        /// Закешированный AttractionIssueReferenceOperationDAO.
        /// </summary>
        protected IAttractionIssueReferenceOperationDAO attractionIssueReferenceOperationDAO;

        /// <summary>
        /// ДАО для работы с операциями выдачи справок.
        /// </summary>
        private IAttractionIssueReferenceOperationDAO AttractionIssueReferenceOperationDAO
        {
            get
            {
                // Cast once and kept for this BLL instance. The cast throws if the factory's
                // AttractionIssueReferenceOperationDAO does not implement
                // IAttractionIssueReferenceOperationDAO.
                return attractionIssueReferenceOperationDAO ?? (attractionIssueReferenceOperationDAO = (IAttractionIssueReferenceOperationDAO)GetCRUDDAO());
            }
        }

        /// <summary>
        /// Получить аттракцион для операции "Выдача справки" по идентификатору съседующего заявления.
        /// </summary>
        /// <param name="EPGUStatement_Id">Идентификатор заявления</param>
        /// <returns>Аттракцион для операции "Выдача справки"</returns>
        public Core.Data.Attraction GetAttractionByEPGUStatementId(string EPGUStatement_Id)
        {
            // The identifier is the statement's string id, the same kind of value the
            // deregistration operation copies from PguId into EPGUStatement_Id.
            return AttractionIssueReferenceOperationDAO.GetAttractionByEPGUStatementId(EPGUStatement_Id);
        }
    }        
}
