/*
 * Validates attraction personnel records: after the base validation, an error is added when the
 * birth year falls outside the range from 1900 to the current server year.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction
{
    public class AttractionPersonalBLL : BaseBLL<AttractionPersonal>
    {
        public AttractionPersonalBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {

        }

        public override ValidateResult IsValidate(AttractionPersonal item, BaseParamValidate baseParamValidate)
        {
            ValidateResult result = base.IsValidate(item, baseParamValidate);
            // Both ends are inclusive: 1900 and the server's current year pass, 1899 fails. The
            // error is added to the base result, so earlier messages are kept.
            if (item.BirthYear < 1900 || 
                item.BirthYear > Current.ServerDateTime.Year)
            {
                result.AddError("Год рождения не может быть меньше 1900-го года или больше текущего.", MessageType.Error);
            }

            return result;
        }

    }
}
