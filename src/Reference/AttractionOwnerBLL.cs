/*
 * Business layer for attraction owners, built on the generic CRUD base with an owner query
 * parameter. Reads go through AttractionOwnerDAO via the DAO factory and are narrowed to the
 * current user's inspectorate, with IsSelect defaulted, before the base defaults are applied. New
 * items come from the owner create-strategy factory, which starts them active. DeactivateItem
 * switches an active owner to inactive and saves it as an edit, reporting failures in the returned
 * ResultSave instead of throwing.
 */
using IS.DaldeNia.BLL.Attraction.CreateStrategy;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Infrastructure.ParamQuery.Attraction.Reference;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;
using System;
using System.Collections.Generic;

namespace IS.DaldeNia.BLL.Attraction.Reference
{
    public class AttractionOwnerBLL : AbstractCRUDBLL<AttractionOwner, AttractionOwnerQueryParam>
    {
        public AttractionOwnerBLL(List<UserRights> userRights, UnitOfWorkBase uow) :
            base(userRights, uow)
        { }

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            //Получает класс для получения списка объектов
            return GetDAOFactory().GetDAO<AttractionOwnerDAO, IAbstractGetAllDAO>();
        }

        public override IAbstractDAO<AttractionOwner> GetCRUDDAO()
        {
            return GetDAOFactory().GetDAO<AttractionOwnerDAO, IAbstractDAO<AttractionOwner>>();
        }

        protected override SortingValue DefaultSortGetAll()
        {
            //Поле, по которому сортируются данные по умолчанию
            return new SortingValue("Name", OrderType.ASC);
        }

        protected override IGetItemForCreateStrategyFactory<AttractionOwner> GetCreateItemStrategyFactory(ICreateParam param)
        {
            // The current user's inspector and inspectorate go to the factory together with this
            // BLL's unit of work, so the create strategy gets the same uow.
            return new AttractionOwnerGetItemForCreateStrategyFactory(uow, param, CurrentUserInspector, CurrentUserInspectorate);
        }

        protected override BaseQueryParam SetDefaultValuesBaseQueryParamForGetAll(BaseQueryParam param)
        {
            // Any other parameter type throws instead of being passed on, because the fields set
            // below exist only on AttractionOwnerQueryParam. A null param also throws, since null
            // fails the is test.
            if (!(param is AttractionOwnerQueryParam))
            {
                throw new Exception("param не является типом AttractionOwnerQueryParam.");
            }

            AttractionOwnerQueryParam qp = (param as AttractionOwnerQueryParam);
            // IsMain is true only for an inspectorate with Code 0: Code 0 gives true and Code 7
            // gives false. Both IsMain and inspectorate_Id overwrite what the caller supplied.
            qp.IsMain = CurrentUserInspectorate.Code == 0;
            qp.inspectorate_Id = CurrentUserInspectorate.Id;
            // IsSelect is the only field here that keeps a caller's value. True or false stays as
            // given, and only null becomes false.
            if(!qp.IsSelect.HasValue)
            {
                qp.IsSelect = false;
            }

            return base.SetDefaultValuesBaseQueryParamForGetAll(qp);
        }

        public ResultSave DeactivateItem(long id)
        {
            var result = new ResultSave();

            try
            {
                // If GetById throws, or returns null so that reading IsActive throws, the catch
                // below turns it into an error result instead of letting it reach the caller.
                var item = GetById(id);
                // An owner that is already inactive is rejected, so a second deactivation reports
                // an error and saves nothing.
                if (item.IsActive == false)
                {
                    throw new Exception("Нельзя деактивировать неактивного поставщика.");
                }
                item.IsActive = false;
                // The change is saved through the normal edit path with an empty deserialized
                // query parameter and a default validate parameter. That ResultSave is returned as
                // is, and any exception it throws is caught below.
                return SaveWithPrepareItem(
                    item: item,
                    executeType: IS.DaldeNia.Platform.Core.Data.Enum.ExecuteType.Edit,
                    queryParam: new QueryParamDeserialize(string.Empty),
                    baseParamValidate: new BaseParamValidate());
            }
            catch (Exception ex)
            {
                // The full exception message is stored on a new ResultSave, so callers learn about
                // failure from the result, not from an exception.
                result.SetError(ExceptionHelper.GetFullMessage(ex));
                return result;
            }
        }
    }
}
