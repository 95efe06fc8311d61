using System.Collections.Generic;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO типов оплачиваемых действий.
    /// </summary>
    public interface IPaidActionTypeDAO
    {
        /// <summary>
        /// Загружает все типы в UnitOfWork, так что оплаты в нём получают свой тип.
        /// </summary>
        List<PaidActionType> ReturnPaidActionTypes();
    }
}
