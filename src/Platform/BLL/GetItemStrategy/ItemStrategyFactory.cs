/*
 * Maps each ExecuteType to one strategy instance built over the same DAO and UnitOfWork; the
 * instances are reused for every save through this factory.
 */
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL.GetItemStrategy
{
    /// <summary>
    /// Стратегии подготовки записи по виду сохранения.
    /// </summary>
    public class ItemStrategyFactory<T> where T : Entity
    {
        private readonly Dictionary<ExecuteType, ItemStrategy<T>> strategies;

        public ItemStrategyFactory(IAbstractDAO<T> dao, UnitOfWorkBase uow)
        {
            strategies = new Dictionary<ExecuteType, ItemStrategy<T>>
            {
                { ExecuteType.Add, new AddItemStrategy<T>(dao, uow) },
                { ExecuteType.Edit, new EditItemStrategy<T>(dao, uow) },
                { ExecuteType.Delete, new DeleteItemStrategy<T>(dao, uow) }
            };
        }

        /// <summary>
        /// Replaces or adds the strategy for a type. AbstractCRUDBLL caches its factory, so the
        /// change holds for all later saves of that BLL.
        /// </summary>
        public void ReplaceStrategy(ExecuteType executeType, ItemStrategy<T> strategy)
        {
            strategies[executeType] = strategy;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an ExecuteType with no strategy; the constructor
        /// registers all three current values.
        /// </summary>
        public ItemStrategy<T> GetStrategy(ExecuteType executeType)
        {
            return strategies[executeType];
        }
    }
}
