/*
 * Manages attraction suspension reasons through the platform CRUD base class and passes a rights
 * checker to the base constructor. Both the list query and the CRUD operations use the same
 * suspension reason DAO type from the factory. Validation requires a non-blank reason, list
 * results sort by reason ascending by default, and an extra method returns every reason through a
 * directly built DAO.
 */
using System.Collections.Generic;
using IS.DaldeNia.BLL.Attraction.Validate;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.CreateItemStrategy.CreateParamTypes.Interface;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.BLL.DAL.DAO;
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;
using IS.DaldeNia.Platform.BLL.Validate;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction
{
    public class AttractionSuspensionReasonBLL : AbstractCRUDBLL<Core.Data.AttractionSuspensionReason>
    {
     

        public AttractionSuspensionReasonBLL(List<Platform.Core.Data.UserRights> userRights, UnitOfWorkBase uow, ICheckRightItem checkRightItem)
           : base(userRights, uow, checkRightItem)
        { }

        /// <summary>
        /// The list DAO is built from the same DAO type as the CRUD DAO, so list and edit
        /// operations read one source.
        /// </summary>
        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<AttractionSuspensionReasonDAO, IAbstractGetAllDAO>();
        }

        public override IAbstractDAO<Core.Data.AttractionSuspensionReason> GetCRUDDAO()
        {
            return GetDAOFactory().GetDAO<AttractionSuspensionReasonDAO, IAbstractDAO<Core.Data.AttractionSuspensionReason>>();
        }

        public override Platform.BLL.Common.ValidateResult IsValidate(Core.Data.AttractionSuspensionReason item, Platform.BLL.Param.BaseParamValidate baseParamValidate)
        {
            var v = base.IsValidate(item, baseParamValidate);
            // Whitespace-only values count as missing, so a reason of "   " is rejected like null
            // or "".
            if (string.IsNullOrWhiteSpace(item.Reason))
            {
                v.AddError("Отсутствует причина");
            }

            return v;
        }

        /// <summary>
        /// "Reason" is the sort key that the base list query applies when the caller gives no
        /// sorting.
        /// </summary>
        protected override SortingValue DefaultSortGetAll()
        {
            return new SortingValue("Reason", OrderType.Asc);
        }

        public List<Core.Data.AttractionSuspensionReason> GetAll()
        {
            // The DAO here is constructed directly on the current unit of work rather than taken
            // from the DAO factory that the overrides above use.
            AbstractDAO<Core.Data.AttractionSuspensionReason> attrSuspReasonDao = new AttractionSuspensionReasonDAO(uow);
            return attrSuspReasonDao.GetAll();
        }
    }
}
