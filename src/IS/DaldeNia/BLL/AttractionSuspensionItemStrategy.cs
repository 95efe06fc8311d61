using System;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.Strategies;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.BLL
{

	/// <summary>
	/// Стратегия получения записи о приостановлении действия.
	/// </summary>
    public class AttractionSuspensionItemStrategy: DefaultItemStrategy<AttractionSuspension>
    {

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="uow">UnitOfWorkBase</param>
		/// <param name="createParam">Параметры создания записи о приостановлении действии</param>
		public AttractionSuspensionItemStrategy(UnitOfWorkBase uow, ICreateParam createParam) : base(uow, createParam) { }


		/// <summary>
		/// Метод выполняет получение записи о приостановлении действия.
		/// </summary>
		/// <returns>Запись о приостановлении действии</returns>
		public override AttractionSuspension Get()
        {
            // The base strategy builds the item first, so this method only adds the attraction
            // link on top of the defaults it sets.
            var item = base.Get();
            
            // A param of any other ICreateParam type is rejected instead of leaving the suspension
            // without an attraction.
            if (createParam is AttractionSuspensionCreateParam)
            {
                var param = (AttractionSuspensionCreateParam) createParam;

                // AttractionId is a plain long, so an unset param yields 0 here rather than
                // failing.
                item.Attraction_Id = param.AttractionId;
            }
            else
            {
                throw new Exception("createParam не является типом AttractionSuspensionCreateParam");
            }
            
            return item;
		}
    }

}
