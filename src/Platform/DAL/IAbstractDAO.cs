using System.Collections.Generic;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// DAO чтения и изменения записей типа T.
    /// </summary>
    public interface IAbstractDAO<T>
    {
        T GetById(long id);

        List<T> GetAll();

        void Add(T item);

        void Update(T item);

        void Delete(T item);
    }
}
