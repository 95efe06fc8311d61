using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL
{
    /// <summary>
    /// Настройки региона; отсутствующая настройка читается как false.
    /// </summary>
    public class RegionOptionDAO : AbstractDAO<RegionOption>, IGetOption
    {
        public RegionOptionDAO(UnitOfWorkBase uow)
            : base(uow)
        { }

        public bool GetOptionBoolean(long id)
        {
            return GetById(id)?.Value == true;
        }
    }
}
