/*
 * Default creation strategy: Get returns a newly constructed T, and the stored UnitOfWork and
 * create parameters are kept for subclasses that override Get.
 */
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL.CreateItemStrategy.Strategies
{
    /// <summary>
    /// Новая пустая запись.
    /// </summary>
    public class DefaultItemStrategy<T> : IGetItemForCreateStrategy<T> where T : new()
    {
        protected UnitOfWorkBase uow;
        protected ICreateParam createParam;

        public DefaultItemStrategy(UnitOfWorkBase uow, ICreateParam createParam)
        {
            this.uow = uow;
            this.createParam = createParam;
        }

        /// <summary>
        /// Nothing is added to the UnitOfWork here.
        /// </summary>
        public virtual T Get()
        {
            return new T();
        }
    }
}
