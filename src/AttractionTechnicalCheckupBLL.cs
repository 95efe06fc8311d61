/*
 * Validates technical checkups on top of the base platform checks by rejecting a checkup date that
 * falls after today's server date.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Common;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.DAL.Common;
using System;

namespace IS.DaldeNia.BLL.Attraction
{
    public class AttractionTechnicalCheckupBLL : Platform.BLL.BaseBLL<AttractionTechnicalCheckup>
    {
        public AttractionTechnicalCheckupBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        public override ValidateResult IsValidate(Core.Data.AttractionTechnicalCheckup item, Platform.BLL.Param.BaseParamValidate baseParamValidate)
        {
            var v = base.IsValidate(item, baseParamValidate);
            // A missing checkup date skips the date rule entirely and adds no error.
            if (item.CheckupDate != null)
            {
                // Only calendar dates are compared, so a checkup at 23:00 today passes when the
                // server time is 10:00 today, while any time tomorrow fails.
                if (((DateTime)item.CheckupDate).Date > Current.ServerDateTime.Date)
                {
                    v.AddError("Дата проведения ТО не может быть больше текущей даты");
                }
            }
            return v;
        }
    }
}
