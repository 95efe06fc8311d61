using System.Collections;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// DAO получения списка по параметру запроса.
    /// </summary>
    public interface IAbstractGetAllDAO
    {
        IList GetAll(BaseQueryParam queryParam);
    }
}
