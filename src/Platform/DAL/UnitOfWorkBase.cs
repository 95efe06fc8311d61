using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Базовый UnitOfWork: контекст EF, через который DAO читают и сохраняют записи.
    /// </summary>
    public abstract class UnitOfWorkBase : DbContext
    {
        /// <summary>
        /// Отменяет несохранённые изменения: добавленные записи перестают отслеживаться, изменённые и удалённые
        /// возвращаются к прочитанным значениям.
        /// </summary>
        public void RejectChanges()
        {
            foreach (EntityEntry entry in ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList())
            {
                if (entry.State == EntityState.Added)
                {
                    entry.State = EntityState.Detached;
                }
                else
                {
                    entry.CurrentValues.SetValues(entry.OriginalValues);
                    entry.State = EntityState.Unchanged;
                }
            }
        }
    }
}
