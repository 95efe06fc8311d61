/*
 * Plugs the qualification item strategy into the shared create-strategy factory: the constructor
 * passes the unit of work, create parameter, inspector and inspectorate to the base, and
 * GetStrategy builds the strategy from the inherited uow and param fields.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction.CreateStrategy
{
    public class AttractionQualificationGetItemForCreateStrategyFactory : GetItemForCreateStrategyFactory<Qualification>
    {
        public AttractionQualificationGetItemForCreateStrategyFactory(UnitOfWorkBase uow, ICreateParam param, Inspector inspector, Inspectorate inspectorate) :
            base(uow, param, inspector, inspectorate)
        { }

        protected override IGetItemForCreateStrategy<Qualification> GetStrategy()
        {
            return new AttractionQualificationItemStrategy(uow, param);
        }
    }
}
