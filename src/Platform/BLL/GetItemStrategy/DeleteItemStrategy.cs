/*
 * Delete strategy: looks the record up by the caller's Id and swaps in the stored instance, or
 * fails preparation when nothing matches.
 */
using IS.DaldeNia.Platform.BLL.Infrastructure;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL.GetItemStrategy
{
    /// <summary>
    /// Находит сохранённую запись для удаления.
    /// </summary>
    public class DeleteItemStrategy<T> : ItemStrategy<T> where T : Entity
    {
        public DeleteItemStrategy(IAbstractDAO<T> dao, UnitOfWorkBase uow)
            : base(dao, uow)
        { }

        public override PrepareItemResult<T> PrepareItem(T item)
        {
            T stored = CreateItem(item);
            // On a miss the passed item is kept together with the message, which makes
            // IsSuccessPrepare false.
            return stored == null ? new PrepareItemResult<T>(item, "Запись не найдена.") : new PrepareItemResult<T>(stored);
        }

        protected override T CreateItem(T item)
        {
            // Only Id is read; the other fields of the passed item are ignored.
            return dao.GetById(item.Id);
        }
    }
}
