/*
 * Validates registered attraction checkup operations on top of the base platform checks by
 * forbidding an admission ticket among the operation's special documents unless the checkup result
 * is Passed.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Common;

using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction
{
    public class CheckupRegisteredAttractionOperationBLL : Platform.BLL.BaseBLL<CheckupRegisteredAttractionOperation>
    {
        public CheckupRegisteredAttractionOperationBLL(List<Platform.Core.Data.UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        public override ValidateResult IsValidate(Core.Data.CheckupRegisteredAttractionOperation item, Platform.BLL.Param.BaseParamValidate baseParamValidate)
        {
            var v = base.IsValidate(item, baseParamValidate);
            // The checkup result must be set because its Id is read without a null check, and a
            // null document list counts as having no ticket.
            if (item.AttractionCheckupResult.Id != Core.Data.Consts.AttractionCheckupResultConsts.Passed && item.OperationSpecialDocument != null && item.OperationSpecialDocument.Any(x => x.SpecialDocumentType_Id == Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.AdmissionTicket))
            {
                // A failed checkup that includes an admission ticket document produces this error,
                // while a failed checkup without one passes.
                v.AddError("Недопустима выдача талона при непрохождении ТО.");
            }
            return v;
        }
    }
}
