/*
 * Generic data access for one entity type over a shared unit of work. Every method reaches the
 * rows through uow.Set<T>(), and Add, Update and Delete only mark changes, which stay pending
 * until the caller saves the context. The list query lets a subclass narrow rows in Filter, then
 * sorts by a property name when the parameter carries a sorting value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using Microsoft.EntityFrameworkCore;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// DAO записей типа T в UnitOfWork.
    /// </summary>
    public class AbstractDAO<T> : IAbstractDAO<T>, IAbstractGetAllDAO where T : class
    {
        protected readonly UnitOfWorkBase uow;

        public AbstractDAO(UnitOfWorkBase uow)
        {
            this.uow = uow;
        }

        public virtual T GetById(long id)
        {
            // Find checks tracked entries before it queries, and returns null when no row has this
            // key.
            return uow.Set<T>().Find(id);
        }

        public List<T> GetAll()
        {
            return uow.Set<T>().ToList();
        }

        public IList GetAll(BaseQueryParam queryParam)
        {
            IQueryable<T> query = Filter(uow.Set<T>(), queryParam);
            SortingValue sorting = queryParam.Sorting;
            if (sorting != null)
            {
                // EF resolves the field name when the query runs. For example, Field "Id" with
                // Desc sorts by Id descending.
                query = sorting.OrderType == OrderType.Desc
                    ? query.OrderByDescending(x => EF.Property<object>(x, sorting.Field))
                    : query.OrderBy(x => EF.Property<object>(x, sorting.Field));
            }
            return query.ToList();
        }

        /// <summary>
        /// Отбор списка по параметру запроса; по умолчанию все записи.
        /// </summary>
        protected virtual IQueryable<T> Filter(IQueryable<T> query, BaseQueryParam queryParam)
        {
            return query;
        }

        public void Add(T item)
        {
            uow.Set<T>().Add(item);
        }

        public void Update(T item)
        {
            uow.Set<T>().Update(item);
        }

        public void Delete(T item)
        {
            uow.Set<T>().Remove(item);
        }
    }
}
