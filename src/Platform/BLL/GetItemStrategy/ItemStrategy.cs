/*
 * Base of the Add, Edit and Delete strategies: it holds the DAO and UnitOfWork, and PrepareItem
 * wraps CreateItem's result in a PrepareItemResult.
 */
using IS.DaldeNia.Platform.BLL.Infrastructure;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL.GetItemStrategy
{
    /// <summary>
    /// Стратегия подготовки записи к сохранению в UnitOfWork.
    /// </summary>
    public abstract class ItemStrategy<T> where T : Entity
    {
        protected IAbstractDAO<T> dao;
        protected UnitOfWorkBase uow;

        protected ItemStrategy(IAbstractDAO<T> dao, UnitOfWorkBase uow)
        {
            this.dao = dao;
            this.uow = uow;
        }

        /// <summary>
        /// The default never sets a message, so it always reports success; override it, as
        /// DeleteItemStrategy does, when preparation can fail.
        /// </summary>
        public virtual PrepareItemResult<T> PrepareItem(T item)
        {
            return new PrepareItemResult<T>(CreateItem(item));
        }

        protected abstract T CreateItem(T item);
    }
}
