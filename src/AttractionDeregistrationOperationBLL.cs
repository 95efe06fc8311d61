using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using System.Collections.Generic;

namespace IS.DaldeNia.BLL.Attraction
{
    /// <summary>
    /// БЛЛ для операции "Снятие с учета".
    /// </summary>
    public class AttractionDeregistrationOperationBLL : BaseBLL<AttractionDeregistrationOperation>
    {
        protected IGetOption regionOptionDAO;
        protected IPaidActionTypeDAO paidActionTypeDAO;

        /// <summary>
        /// Конструктор AttractionDeregistrationOperationBLL.
        /// </summary>
        /// <param name="userRights">Права</param>
        /// <param name="uow"> UnitOfWork</param>
        /// <param name="igetOption">объект для доступа к настройкам</param>
        public AttractionDeregistrationOperationBLL(List<UserRights> userRights, UnitOfWorkBase uow, IGetOption igetOption)
            : base(userRights, uow)
        {
            this.regionOptionDAO = igetOption;
            // Unlike the option source, this DAO is created here from the same unit of work rather
            // than passed in.
            this.paidActionTypeDAO = new PaidActionTypeDAO(uow);
        }


        /// <summary>
        /// Заполнение операции снятия с учета из полученного заявления через ЕПГУ
        /// </summary>
        /// <param name="statementId">Id заявления</param>
        /// <param name="item">Операция снятия с учета</param>
        /// <returns>Операция снятия с учета, заполненная данными из полученного заявления через ЕПГУ</returns>
        public AttractionDeregistrationOperation FillByEPGUStatement(long statementId, AttractionDeregistrationOperation item)
        {
            // The record is read through the generic CRUD DAO and cast to EPGUAttractionStatement;
            // the cast throws if the id belongs to another statement type.
            EPGUAttractionStatement epguAttractionStatement = (EPGUAttractionStatement)GetDAOFactory().GetDAO<EPGUAttractionStatementDAO, IAbstractDAO<EPGUAttractionStatement>>().GetById(statementId);
            // The stored link is the statement's PguId, not the statementId passed in.
            item.EPGUStatement_Id = epguAttractionStatement.PguId;

            var deregistrationReasonDAO = GetDAOFactory().GetDAO<AttractionDeregistrationReasonDAO>();
            // The reason is matched by its display name as it came in the statement, so a name
            // with no matching reason row leaves whatever GetByName returns for it.
            item.AttractionDeregistrationReason = deregistrationReasonDAO.GetByName(epguAttractionStatement.DeregistrationReason);

            // The same instance passed in is filled and returned; only these two fields are
            // changed.
            return item;
        }

    }
}
