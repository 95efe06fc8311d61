/*
 * Produces a new record for creation. GetStrategy supplies the blank item, and GetItem then writes
 * the current user's inspector and inspectorate ids onto it when it implements IInspectorItem or
 * IInspectorateItem. Subclasses change how the item is built by overriding GetStrategy.
 */
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.Strategies;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL.CreateItemStrategy
{
    /// <summary>
    /// Новая запись стратегии с инспектором и инспекцией пользователя, где запись их имеет.
    /// </summary>
    public class GetItemForCreateStrategyFactory<T> : IGetItemForCreateStrategyFactory<T> where T : new()
    {
        protected UnitOfWorkBase uow;
        protected ICreateParam param;
        private readonly Inspector inspector;
        private readonly Inspectorate inspectorate;

        public GetItemForCreateStrategyFactory(UnitOfWorkBase uow, ICreateParam param, Inspector inspector, Inspectorate inspectorate)
        {
            this.uow = uow;
            this.param = param;
            this.inspector = inspector;
            this.inspectorate = inspectorate;
        }

        /// <summary>
        /// The default yields new T(); uow and param are passed on for overriding strategies to
        /// use.
        /// </summary>
        protected virtual IGetItemForCreateStrategy<T> GetStrategy()
        {
            return new DefaultItemStrategy<T>(uow, param);
        }

        public T GetItem()
        {
            T item = GetStrategy().Get();
            if (item is IInspectorItem inspectorItem)
            {
                // A null inspector or inspectorate leaves the id null rather than throwing.
                inspectorItem.Inspector_Id = inspector?.Id;
            }
            if (item is IInspectorateItem inspectorateItem)
            {
                inspectorateItem.Inspectorate_Id = inspectorate?.Id;
            }
            return item;
        }
    }
}
