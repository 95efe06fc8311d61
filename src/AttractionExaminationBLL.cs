/*
 * Validates examination records on top of the base platform checks by rejecting examination dates
 * later than the current server time.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Common;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.BLL.DAL.DAO;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction
{
    public class AttractionExaminationBLL : Platform.BLL.BaseBLL<Examination>
    {

        public AttractionExaminationBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        public override ValidateResult IsValidate(Examination item, BaseParamValidate baseParamValidate)
        {
            ValidateResult v = base.IsValidate(item, baseParamValidate);
            // This compares full timestamps, not dates only, so an examination dated today at
            // 15:00 fails when the server clock reads 14:00 on the same day.
            if (item.ExaminationDate > Current.ServerDateTime)
            {
                v.AddError("Нельзя добавить экспертизу с датой создания более текущей даты");
            }

            return v;
        }
    }
}
