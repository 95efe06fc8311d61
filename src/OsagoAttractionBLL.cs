/*
 * Validates attraction insurance policies on top of the base platform checks. The required number
 * fields depend on a flag carried by a policy-specific parameter type, which is also declared here
 * next to a second operation parameter type. The end date must not precede the start date when
 * both are present.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Common;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.BLL.Param;

namespace IS.DaldeNia.BLL.Attraction
{
    public class OsagoAttractionBLL : Platform.BLL.BaseBLL<OsagoAttraction>
    {
        public OsagoAttractionBLL(List<UserRights> userRights, Platform.DAL.Common.UnitOfWorkBase uow)
            : base(userRights, uow)
        { }

        public override ValidateResult IsValidate(Core.Data.OsagoAttraction item, Platform.BLL.Param.BaseParamValidate baseParamValidate)
        {
            var v = base.IsValidate(item, baseParamValidate);

            // A default parameter object is used when the caller passes some other parameter type,
            // so its false flag selects the standard policy rules.
            OsagoAttractionParamValidate osagoAttractionParamValidate = new OsagoAttractionParamValidate();
            if(baseParamValidate is OsagoAttractionParamValidate)
            {
                osagoAttractionParamValidate = baseParamValidate as OsagoAttractionParamValidate;
            }

            // A non-standard policy needs only its free-form number, and the series and standard
            // number are not checked.
            if (osagoAttractionParamValidate.IsNotStandardPolicy)
            {
                if (item.NotStandardNumber == null)
                {
                    v.AddError("Не заполнено поле номер ОСАГО.");
                }
            }
            else
            {
                // A standard policy checks series and number independently, so both errors are
                // added when both are missing.
                if (item.Serie == null)
                {
                    v.AddError("Не заполнено поле серия ОСАГО.");
                }
                if (item.Number == null)
                {
                    v.AddError("Не заполнено поле номер ОСАГО.");
                }
            }
            // The date order is checked only when both dates are filled, so an open-ended policy
            // with no end date passes this rule.
            if (item.EndDate != null && item.StartDate != null && item.EndDate < item.StartDate)
            {
                v.AddError("Дата окончания ОСАГО не может быть меньше даты начала.");
            }

            return v;
        }
    }

    /// <summary>
    /// Validation parameter type that adds a flag about a custom service to the base parameters.
    /// </summary>
    public class AttractionOperationParamValidate : BaseParamValidate
    {
        public bool IsCustomSvrActive { get; set; }
    }
    /// <summary>
    /// Passing this type with the flag set switches the policy validation above to the non-standard
    /// number rules.
    /// </summary>
    public class OsagoAttractionParamValidate : BaseParamValidate
    {
        public bool IsNotStandardPolicy { get; set; }
    }
}
