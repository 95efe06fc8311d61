using Microsoft.EntityFrameworkCore;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Базовый UnitOfWork: контекст EF, через который DAO читают и сохраняют записи.
    /// </summary>
    public abstract class UnitOfWorkBase : DbContext
    {
    }
}
