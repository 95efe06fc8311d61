/*
 * Edit strategy: returns the caller's record and calls dao.Update only when that instance is
 * detached.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using Microsoft.EntityFrameworkCore;

namespace IS.DaldeNia.Platform.BLL.GetItemStrategy
{
    /// <summary>
    /// Отмечает изменённой запись, не отслеживаемую UnitOfWork.
    /// </summary>
    public class EditItemStrategy<T> : ItemStrategy<T> where T : Entity
    {
        public EditItemStrategy(IAbstractDAO<T> dao, UnitOfWorkBase uow)
            : base(dao, uow)
        { }

        protected override T CreateItem(T item)
        {
            // A record already tracked by this UnitOfWork has its changes tracked already, so
            // Update is skipped for it.
            if (uow.Entry(item).State == EntityState.Detached)
            {
                dao.Update(item);
            }
            return item;
        }
    }
}
