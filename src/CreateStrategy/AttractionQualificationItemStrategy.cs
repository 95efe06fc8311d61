/*
 * Builds the qualification item used when a new record is created: the default strategy produces
 * the item, and this override then forces IsActive on.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.Strategies;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction.CreateStrategy
{
    public class AttractionQualificationItemStrategy : DefaultItemStrategy<Qualification>
    {
        public AttractionQualificationItemStrategy(UnitOfWorkBase uow, ICreateParam createParam) :
            base(uow, createParam)
        { }

        public override Qualification Get()
        {
            // All other starting values come from DefaultItemStrategy unchanged, and only IsActive
            // is overwritten after it.
            var item = base.Get();

            // выставление значений по умолчанию
            item.IsActive = true;

            return item;
        }
    }
}
