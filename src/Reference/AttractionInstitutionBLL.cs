/*
 * Business layer for institutions, built on the generic CRUD base with an institution query
 * parameter. Reads go through InstitutionDAO via the DAO factory and are narrowed to the current
 * user's inspectorate before the base defaults are applied. New items come from the institution
 * create-strategy factory, which starts them active. DeactivateItem switches an active record to
 * inactive and saves it as an edit, reporting any failure in the returned ResultSave instead of
 * throwing.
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
    public class AttractionInstitutionBLL : AbstractCRUDBLL<Institution, InstitutionQueryParam>
    {
        public AttractionInstitutionBLL(List<UserRights> userRights, UnitOfWorkBase uow) :
            base(userRights, uow)
        { }

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            //Получает класс для получения списка объектов
            return GetDAOFactory().GetDAO<InstitutionDAO, IAbstractGetAllDAO>();
        }

        public override IAbstractDAO<Institution> GetCRUDDAO()
        {
            return GetDAOFactory().GetDAO<InstitutionDAO, IAbstractDAO<Institution>>();
        }

        protected override SortingValue DefaultSortGetAll()
        {
            //Поле, по которому сортируются данные по умолчанию
            return new SortingValue("Name", OrderType.ASC);
        }

        protected override IGetItemForCreateStrategyFactory<Institution> GetCreateItemStrategyFactory(ICreateParam param)
        {
            // The current user's inspector and inspectorate go to the factory together with this
            // BLL's unit of work, so the create strategy gets the same uow.
            return new InstitutionGetItemForCreateStrategyFactory(uow, param, CurrentUserInspector, CurrentUserInspectorate);
        }

        protected override BaseQueryParam SetDefaultValuesBaseQueryParamForGetAll(BaseQueryParam param)
        {
            // Any other parameter type throws here instead of being passed on, because the fields
            // set below exist only on InstitutionQueryParam. A null param also throws, since null
            // fails the is test.
            if (!(param is InstitutionQueryParam))
            {
                throw new Exception("param не является типом InstitutionQueryParam.");
            }

            InstitutionQueryParam qp = (param as InstitutionQueryParam);
            // IsMain is true only when the user's inspectorate has Code 0: Code 0 gives true and
            // Code 3 gives false. Both IsMain and inspectorate_Id overwrite whatever the caller
            // supplied.
            qp.IsMain = CurrentUserInspectorate.Code == 0;
            qp.inspectorate_Id = CurrentUserInspectorate.Id;

            return base.SetDefaultValuesBaseQueryParamForGetAll(qp);
        }

        public ResultSave DeactivateItem(long id)
        {
            var result = new ResultSave();

            try
            {
                // Failures while loading are not thrown to the caller. If GetById throws, or
                // returns null so that reading IsActive throws, the catch below turns it into an
                // error result.
                var item = GetById(id);
                // Deactivating a record that is already inactive is rejected, so a repeated call
                // reports an error and saves nothing.
                if (item.IsActive == false)
                {
                    throw new Exception("Нельзя деактивировать неактивного поставщика.");
                }
                item.IsActive = false;
                // The change is saved through the normal edit path with an empty deserialized
                // query parameter and a default validate parameter. That ResultSave is returned
                // directly, and any exception it throws is caught below.
                return SaveWithPrepareItem(
                    item: item,
                    executeType: IS.DaldeNia.Platform.Core.Data.Enum.ExecuteType.Edit,
                    queryParam: new QueryParamDeserialize(string.Empty),
                    baseParamValidate: new BaseParamValidate());
            }
            catch (Exception ex)
            {
                // The full exception message goes into a new ResultSave, so callers must check the
                // result instead of catching an exception.
                result.SetError(ExceptionHelper.GetFullMessage(ex));
                return result;
            }
        }
    }
}
