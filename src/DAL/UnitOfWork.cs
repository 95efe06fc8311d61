/*
 * Configures an Entity Framework Core context over SQLite. The constructor stores the connection
 * string, which OnConfiguring later passes to UseSqlite, and on a freshly created database it runs
 * the CREATE VIEW scripts from ViewSql. OnModelCreating registers every concrete Entity subclass
 * in Entity's assembly and maps three view types onto those SQL views.
 */
using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using Microsoft.EntityFrameworkCore;

namespace IS.DaldeNia.DAL
{
    /// <summary>
    /// UnitOfWork на базе SQLite; при первом открытии базы создаёт схему и представления.
    /// </summary>
    public class UnitOfWork : UnitOfWorkBase
    {
        private readonly string connectionString;

        public UnitOfWork(string connectionString)
        {
            this.connectionString = connectionString;
            // The connection string must already be set, because touching Database triggers
            // OnConfiguring. EnsureCreated returns true only when it created the database, so the
            // views are created once and an existing database is left as is.
            if (Database.EnsureCreated())
            {
                foreach (string sql in ViewSql.CreateViews)
                {
                    Database.ExecuteSqlRaw(sql);
                }
            }
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(connectionString);
        }

        /// <summary>
        /// OrderBy on a bool puts false first, so types whose BaseType is Entity are registered
        /// before deeper subclasses; deeper levels are not sorted among themselves.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Базовые типы записей регистрируются раньше наследников, чтобы операции легли в одну иерархию.
            foreach (Type type in typeof(Entity).Assembly.GetTypes()
                .Where(x => x.IsSubclassOf(typeof(Entity)) && !x.IsAbstract)
                .OrderBy(x => x.BaseType != typeof(Entity)))
            {
                modelBuilder.Entity(type);
            }
            // The view names passed to ToView must match the names in the ViewSql statements.
            modelBuilder.Entity<AttractionView>().ToView("AttractionView");
            modelBuilder.Entity<OperationView>().ToView("OperationView");
            modelBuilder.Entity<AttractionCheckupOperationView>().ToView("AttractionCheckupOperationView");
        }
    }
}
