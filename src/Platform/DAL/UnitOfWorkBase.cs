using System.Collections.Generic;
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
        /// возвращаются к прочитанным значениям. Clear снимает записи без правки их навигаций, поэтому записи
        /// вызывающего и всё, что они держат, остаются как были.
        /// </summary>
        public void RejectChanges()
        {
            List<EntityEntry> kept = ChangeTracker.Entries().Where(x => x.State != EntityState.Added).ToList();
            foreach (EntityEntry entry in kept)
            {
                entry.CurrentValues.SetValues(entry.OriginalValues);
            }
            ChangeTracker.Clear();
            foreach (EntityEntry entry in kept)
            {
                Entry(entry.Entity).State = EntityState.Unchanged;
            }
        }
    }
}
