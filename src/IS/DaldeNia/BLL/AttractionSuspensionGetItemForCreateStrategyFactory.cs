using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.Strategies;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.BLL
{

	/// <summary>
	/// Фабрика стратегий для записи записи о приостановлении действии
	/// </summary>
    public class AttractionSuspensionGetItemForCreateStrategyFactory: GetItemForCreateStrategyFactory<AttractionSuspension>
    {

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="uow">UnitOfWork</param>
		/// <param name="param">Параметры создания записи о приостановлении действии</param>
		/// <param name="inspector">Устанавливается ли инспектор для возвращаемой записи</param>
		/// <param name="inspectorate">Устанавливается ли инспекция для возвращаемой записи</param>
		public AttractionSuspensionGetItemForCreateStrategyFactory(
		    UnitOfWorkBase  uow, 
		    ICreateParam    param, 
		    Inspector       inspector,
		    Inspectorate    inspectorate
		) : base(uow, param, inspector, inspectorate) { }


		/// <summary>
		/// Возвращает стратегию получения записи о приостановлении действия.
		/// </summary>
		/// <returns>Стратегия получения записи о приостановлении действия</returns>
		protected override IGetItemForCreateStrategy<AttractionSuspension> GetStrategy()
		{
			// Only the item strategy is replaced here; the base factory's constructor receives the
			// inspector and inspectorate. The param passed here must be an
			// AttractionSuspensionCreateParam, or Get on the returned strategy throws.
			return new AttractionSuspensionItemStrategy(uow, param);
		}
    }
}
