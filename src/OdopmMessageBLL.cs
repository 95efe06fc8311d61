/*
 * Lists logged message records through the platform base class, reading them through the message
 * DAO type from the factory and sorting by name ascending by default.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Common;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL.DAL.DAO;
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;

namespace IS.DaldeNia.BLL.Attraction
{
    /// <summary>
    /// BLL Логгирование Сообщений в OIDM
    /// </summary>
    public class OdopmMessageBLL : Platform.BLL.BaseBLL<OdopmMessage>
    {

        public OdopmMessageBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
        }

        /// <summary>
        /// The concrete message DAO type decides where the list query reads from.
        /// </summary>
        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<OdopmMessageDAO, IAbstractGetAllDAO>();
        }

        /// <summary>
        /// "Name" is the sort key used when the caller of the list query supplies no sorting.
        /// </summary>
        protected override SortingValue DefaultSortGetAll()
        {
            return new SortingValue("Name", OrderType.Asc);
        }
    }
}
