/*
 * Add strategy: hands the record to dao.Add and returns the same instance, so preparation always
 * succeeds with the caller's own object.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL.GetItemStrategy
{
    /// <summary>
    /// Добавляет запись в UnitOfWork.
    /// </summary>
    public class AddItemStrategy<T> : ItemStrategy<T> where T : Entity
    {
        public AddItemStrategy(IAbstractDAO<T> dao, UnitOfWorkBase uow)
            : base(dao, uow)
        { }

        protected override T CreateItem(T item)
        {
            dao.Add(item);
            return item;
        }
    }
}
