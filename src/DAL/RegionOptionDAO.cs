using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL
{
    /// <summary>
    /// Настройки региона; значение читается из базы при каждом вызове, отсутствующая настройка читается как false.
    /// </summary>
    public class RegionOptionDAO : AbstractDAO<RegionOption>, IGetOption
    {
        public RegionOptionDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        public bool GetOptionBoolean(long id)
        {
            return uow.Set<RegionOption>().Any(x => x.Id == id && x.Value);
        }
    }
}
