using System.Collections.Generic;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;

using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction
{
    /// <summary>
    /// БЛЛ для аттракциона.
    /// </summary>
    public class AttractionBLL : AbstractCRUDBLL<Core.Data.Attraction>
    {
        #region Конструкторы

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="userRights">Права</param>
        /// <param name="uow">UnitOfWork</param>
        public AttractionBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }

        #endregion Конструкторы

        #region IRead

        /// <summary>
        /// GetAllDAO.
        /// </summary>
        /// <returns> DAO</returns>
        protected override IAbstractGetAllDAO GetAllDAO()
        {
            // The same AttractionDAO serves both the list reads and the CRUD operations; the
            // generic's second argument only selects which interface the factory returns it as.
            return GetDAOFactory().GetDAO<AttractionDAO, IAbstractGetAllDAO>();
        }

        /// <summary>
        /// Метод полчения DAO с реализацией интерфейса <see cref="IAbstractDAO{T}"/> для текущего BLL.
        /// </summary>
        /// <returns>DAO</returns>
        public override IAbstractDAO<Core.Data.Attraction> GetCRUDDAO()
        {
            // Typed as the CRUD interface so the base CRUD BLL can create, update and delete
            // attractions through it.
            return GetDAOFactory().GetDAO<AttractionDAO, IAbstractDAO<Core.Data.Attraction>>();
        }

        #endregion ICRUD
    }
}
