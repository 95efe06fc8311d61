/*
 * Extends the edit strategy for suspensions so that the item it returns carries its attraction
 * object: the base builds the result first, and then the attraction id is resolved through the
 * attraction business layer supplied at construction.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.GetItemStrategy;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction.CreateStrategy
{
    public class AttractionSuspensionEditItemStrategy : EditItemStrategy<AttractionSuspension>
    {
        protected IAbstractCRUDBLL<IS.DaldeNia.Core.Data.Attraction> attractionBLL;

        public AttractionSuspensionEditItemStrategy(IAbstractDAO<AttractionSuspension> dao, UnitOfWorkBase uow, IAbstractCRUDBLL<IS.DaldeNia.Core.Data.Attraction> attractionBLL) :
            base(dao, uow)
        {
            this.attractionBLL = attractionBLL;
        }

        protected override AttractionSuspension CreateItem(AttractionSuspension item)
        {
            var result = base.CreateItem(item);
            // When Attraction_Id is null the lookup is skipped and result.Attraction keeps
            // whatever the base set. The id is read from the incoming item, not from the result.
            if (item.Attraction_Id.HasValue)
            {
                result.Attraction = attractionBLL.GetById(item.Attraction_Id.Value);
            }
            return result;
        }
    }
}
