/*
 * Validates attraction registry operations and reads their history through the operation DAO.
 * IsValidate runs the base validation, then reads region options to decide which fields are
 * required, collects every missing field into one error and returns early if any are missing.
 * Otherwise it adds cross-field errors and merges in the coordinate check (ValidCoordinate, which
 * uses CheckGpsCoordinate) and the date check (CheckDateOperation). The query methods use the
 * lazily cached AttractionOperationDAO, which GetCRUDDAO supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction
{
    public class AttractionOperationBLL : AbstractCRUDBLL<AttractionOperation>
    {
        /// <summary>
        /// Source of the boolean region options read in IsValidate; the three-argument constructor
        /// lets a caller supply its own IGetOption instead of a RegionOptionDAO.
        /// </summary>
        protected IGetOption regionOptionDAO = null;
        /// <summary>
        /// Used only to load the paid action types when a paid action has a type id but no loaded
        /// type.
        /// </summary>
        protected IPaidActionTypeDAO paidActionTypeDAO = null;

        public AttractionOperationBLL(List<UserRights> userRights, UnitOfWorkBase uow)
            : base(userRights, uow)
        {
            regionOptionDAO = new RegionOptionDAO(uow);
            paidActionTypeDAO = new PaidActionTypeDAO(uow);
        }

        public AttractionOperationBLL(List<UserRights> userRights, UnitOfWorkBase uow, IGetOption igetOption)
            : base(userRights, uow)
        {
            this.regionOptionDAO = igetOption;
            paidActionTypeDAO = new PaidActionTypeDAO(uow);
        }

        protected IAttractionOperationDAO attractionOperationDAO;
        /// <summary>
        /// Built on first use by casting the result of GetCRUDDAO to IAttractionOperationDAO. If
        /// the cast gives null, nothing is cached and the next access tries again.
        /// </summary>
        protected IAttractionOperationDAO AttractionOperationDAO
        {
            get
            {
                if (attractionOperationDAO == null)
                {
                    attractionOperationDAO = GetCRUDDAO() as IAttractionOperationDAO;
                }
                return this.attractionOperationDAO;
            }
        }

        public override ValidateResult IsValidate(AttractionOperation item, BaseParamValidate attractionOperationParamValidate)
        {
            // Paid actions that carry a type id but no loaded type take it from the loaded types,
            // because the reissue check below reads PaidActionType.ActionType_Id.
            List<PaidActionType> paidActionTypes = new List<PaidActionType>();
            if (item.PaidAction.Any(x => x.PaidActionType_Id.HasValue && x.PaidActionType == null))
            {
                paidActionTypes = paidActionTypeDAO.ReturnPaidActionTypes();
            }

            // Base validation runs first, so its messages come before the ones added here, and the
            // early return below keeps them.
            ValidateResult result = base.IsValidate(item, attractionOperationParamValidate);

            // When the parameter is not an AttractionOperationParamValidate, a default-constructed
            // instance supplies IsCustomSvrActive.
            AttractionOperationParamValidate parOperation = new AttractionOperationParamValidate();
            if (attractionOperationParamValidate is AttractionOperationParamValidate)
            {
                parOperation = (attractionOperationParamValidate as AttractionOperationParamValidate);
            }

            bool usesNotRequiredUnorganizedFullCatalogDataValidation = regionOptionDAO.GetOptionBoolean(253L);
            bool usesNotRequiredWorkNumberValidation = regionOptionDAO.GetOptionBoolean(328L);
            bool usesNotRequiredIssueYearValidation = regionOptionDAO.GetOptionBoolean(329L);
            // Negated: the registration number is required only while option 322 reads false.
            bool usesRequiredAttractionRegNumber = !regionOptionDAO.GetOptionBoolean(322L);
            bool usesGrzValidation = regionOptionDAO.GetOptionBoolean(321L);

            List<string> empty_fields = new List<string>();
            if (item.PotentialBiomechanicalRisk_Id == null)
                empty_fields.Add("Cтепень потенциального биомеханического риска");
            if (usesNotRequiredUnorganizedFullCatalogDataValidation)
            {
                // The SVR is missing only when no Drat special document is marked as present and
                // the custom SVR number is blank; either one satisfies it.
                if (item.OperationSpecialDocument.Where(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Drat && x.HasSpecialDocument).Count() == 0 &&
                    string.IsNullOrWhiteSpace(item.CustomSvrSerieNumber))
                    empty_fields.Add("СВР АТ");
            }

            if (usesGrzValidation)
            {
                // The GRZ is required only for operations of type 1. It is satisfied by a
                // GrzAttraction document marked as present or by a non-blank ReissueGRZ.
                if (!item.OperationSpecialDocument.Any(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.GrzAttraction && x.HasSpecialDocument) &&
                     item.OperationType_Id == 1L && string.IsNullOrWhiteSpace(item.ReissueGRZ))
                    empty_fields.Add("ГРЗ");
            }

            if(parOperation.IsCustomSvrActive && string.IsNullOrWhiteSpace(item.CustomSvrSerieNumber))
            {
                empty_fields.Add("Серия и номер СВР");
            }

            if (String.IsNullOrWhiteSpace(item.WorkNumber) && !usesNotRequiredWorkNumberValidation)
                empty_fields.Add("Заводской номер");
            if (!item.Attraction.IssueYear.HasValue && !usesNotRequiredIssueYearValidation)
                empty_fields.Add("Год выпуска.");

            // The registration number is required only when the current region code is 48 and the
            // option read into usesRequiredAttractionRegNumber allows it. IsNullOrEmpty is used
            // here, so a whitespace-only number passes.
            if ((String.IsNullOrEmpty(item.Attraction.RegistrationNumber) && Current.RegionCode == 48) && usesRequiredAttractionRegNumber)
                empty_fields.Add("Регистрационный номер ");

            // All missing fields are joined into one message, and the method returns before the
            // later checks. For example, a missing work number and issue year give a single error
            // listing both, and no coordinate or date errors are reported.
            if (empty_fields.Count > 0)
            {
                result.AddError(string.Format("Не заполнены следующие поля: {0}.", String.Join(", ", empty_fields)), MessageType.Error);
                return result;
            }

            // Applies only to temporary registrations with operation type 94. Both the presented
            // GRZ and the presented SVR must be non-blank.
            if (item.IsTempRegistration && item.OperationType_Id == 94L)
            {
                if (String.IsNullOrWhiteSpace(item.AttractionGrz) || String.IsNullOrWhiteSpace(item.AttractionSvr))
                {
                    result.AddError(String.Format("Не заполнены обязательные поля временной регистрации аттракциона: {0} {1}", item.AttractionGrz == null ? System.Environment.NewLine + "предъявленный ГРЗ" : "", item.AttractionSvr == null ? System.Environment.NewLine + "предъявленный СВР" : ""), MessageType.Error);
                }
            }

            // A standard SVR document and a custom SVR number exclude each other. This runs after
            // the missing-field check, so an operation with neither has already returned.
            if (item.OperationSpecialDocument.Any(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Drat && x.HasSpecialDocument) &&
                !string.IsNullOrEmpty(item.CustomSvrSerieNumber))
            {
                result.AddError("Стандартный и нестандартный СВР не могут быть указаны одновременно!", MessageType.Error);
            }

            // In the same way, a GRZ document marked as present and a ReissueGRZ value exclude
            // each other.
            if (item.OperationSpecialDocument.Any(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.GrzAttraction && x.HasSpecialDocument) &&
                !string.IsNullOrEmpty(item.ReissueGRZ))
            {
                result.AddError("Поля \"ГРЗ\" и \"Повторная выдача ГРЗ \" не могут быть указаны одновременно!", MessageType.Error);
            }

            // Each paid action's type is taken from the action itself, or else looked up by id in
            // paidActionTypes. That list is filled above only when some action needs the lookup. A
            // paid GRZ reissue then requires ReissueGRZ to be filled.
            if (item.PaidAction.Select(x => x.PaidActionType ?? paidActionTypes.FirstOrDefault(t => t.Id == x.PaidActionType_Id))
                    .Any(x => x != null && x.ActionType_Id == ActionTypeConsts.ReIssueAttractionGrz) &&
                string.IsNullOrWhiteSpace(item.ReissueGRZ))
            {
                result.AddError("Не заполнено поле \"Повторная выдача ГРЗ \", необходимо ввести данные либо отменить оплату.", MessageType.Error);
            }

            // A special document flagged as present must also have a blank chosen.
            if (item.OperationSpecialDocument.Any(x => x.SpecialDocument == null && x.HasSpecialDocument))
            {
                result.AddError("Не выбран бланк спецпродукции!", MessageType.Error);
            }

            // A designated lifetime without a time unit cannot be read, so the unit becomes
            // required once the lifetime is set.
            if (item.Attraction.DesignatedLifeInDays != null && item.Attraction.DesignatedLifeTimeUnitType_Id == null)
            {
                result.AddError("Не выбрана единица исчисления срока эксплуатации!", MessageType.Error);
            }

            // The coordinate and date checks are merged last, so their messages follow the ones
            // above.
            result.Merge(ValidCoordinate(item.Longitude, item.Latitude));

            result.Merge(CheckDateOperation(item));

            return result;
        }

        /// <summary>
        /// Проверяет корректность координаты
        /// </summary>
        /// <param name="coord">Строка, которая должна содержать координату</param>
        /// <param name="isLongitude">Если true - то координата может иметь до трех цифр в целой части, если false - то до двух.</param>
        /// <returns>Возвращает результат</returns>
        public ValidateResult CheckGpsCoordinate(string coord, bool isLongitude)
        {
            // A blank coordinate fails with no message text. ValidCoordinate handles blank values
            // before calling this method.
            if (String.IsNullOrWhiteSpace(coord))
                return new ValidateResult
                {
                    IsValidate = false,
                    MessageType = MessageType.Error
                };

            // The code limits the absolute value (90 for latitude, 180 for longitude) but does not
            // count the digits before the point.
            double MAX_COORD_VALUE = 90;
            if (isLongitude)
                MAX_COORD_VALUE = 180;

            double temp;
            // Parsing follows the current culture. If it fails, the dot is replaced by a comma and
            // parsing is tried again, so cultures with a comma decimal separator still read a
            // dotted value.
            bool success = Double.TryParse(coord, out temp);
            if (!success)
                success = Double.TryParse(coord.Replace('.', ','), out temp);

            // Validity also needs a dot that is not the first character, followed by 4 to 6
            // characters. Example: "12.345678" parses, has 6 digits after the dot and 12.345678 ≤
            // 90, so it passes as latitude; "12.34" has only 2 and fails.
            if (success && coord.IndexOf('.') > 0 &&
                coord.Substring(coord.IndexOf('.') + 1).Length <= 6 &&
                coord.Substring(coord.IndexOf('.') + 1).Length >= 4 &&
                Math.Abs(temp) <= MAX_COORD_VALUE)
            {
                return new ValidateResult { IsValidate = true };
            }

            string mess = "";
            // Only one extra reason is added: a parse failure, or an out-of-range value such as
            // 200.1234 for longitude. A wrong format alone gives just the format hint.
            if(!success) {
                mess = "должна быть числом и ";
            } else if(Math.Abs(temp) > MAX_COORD_VALUE) {
                mess = string.Format("может принимать значение от -{0} до {0} и ", MAX_COORD_VALUE);
            }
            string message;
            if (isLongitude)
            {
                message = string.Format("Введена некорректная GPS-координата долготы. {1}Долгота {0}должна быть введена в формате: {1}1-3 цифры, точка, 4-6 цифр {1}Например, 12.345678", mess, System.Environment.NewLine);
            }
            else
            {
                message = string.Format("Введена некорректная GPS-координата широты. {1}Широта {0}должна быть введена в формате: {1}1-2 цифры, точка, 4-6 цифр {1}Например, 12.345678", mess, System.Environment.NewLine);
            }

            return new ValidateResult
            {
                IsValidate = false,
                MessageType = MessageType.Error,
                Message = message
            };
        }

        public ValidateResult ValidCoordinate(string longitude, string latitude)
        {
            // Both coordinates blank is accepted, so coordinates are optional as a pair.
            if (String.IsNullOrWhiteSpace(longitude) &&
                String.IsNullOrWhiteSpace(latitude))
                return new ValidateResult { IsValidate = true };
            // Exactly one blank coordinate is an error, because a single coordinate gives no
            // location.
            if (String.IsNullOrWhiteSpace(longitude) && !String.IsNullOrWhiteSpace(latitude) ||
                !String.IsNullOrWhiteSpace(longitude) && String.IsNullOrWhiteSpace(latitude))
                return new ValidateResult { IsValidate = false, MessageType = MessageType.Error, Message = "Заполнена только одна географическая координата" };

            // Longitude is checked first, and latitude only if it passes, so at most one
            // coordinate message is returned.
            ValidateResult res = CheckGpsCoordinate(longitude, true);

            if (!res.IsValidate)
                return res;

            return CheckGpsCoordinate(latitude, false);
        }

        public ValidateResult CheckDateOperation(AttractionOperation item)
        {
            // Only an operation with a parent is checked. An equal date also fails because of <=,
            // so the new operation must be strictly later.
            if (item.Parent != null &&
                item.OperationDate <= item.Parent.OperationDate)
            {
                string message;
                // If the parent has operation type 1 or 94, the message names the parent's date as
                // the registration date; for other types it names it as the previous operation's
                // date.
                if (item.Parent.OperationType_Id == 1L ||
                    item.Parent.OperationType_Id == 94L)
                    message = String.Format("Дата внесения изменений должна быть больше даты регистрации!{1}Дата Регистрации:{0: dd.MM.yyyy HH:mm}", item.Parent.OperationDate, System.Environment.NewLine);
                else
                    message = String.Format("Дата операции должна быть больше даты предыдущей операции!{1}Дата предыдущей операции:{0: dd.MM.yyyy HH:mm}", item.Parent.OperationDate, System.Environment.NewLine);
                return new ValidateResult { IsValidate = false, MessageType = MessageType.Error, Message = message };
            }

            return new ValidateResult { IsValidate = true };
        }

        public List<PsmSvr> GetAttractionPsmSvr(long attrId)
        {
            // Operations are sorted by date, oldest first. The SVR comes from AttractionSvr when
            // it is non-blank, and from CustomSvrSerieNumber otherwise.
            return AttractionOperationDAO.GetAll().Where(e => e.Attraction_Id.Value == attrId).OrderBy(e => e.OperationDate).Select(e => new PsmSvr
            {
                SvrSerieNumber = !String.IsNullOrWhiteSpace(e.AttractionSvr) ? e.AttractionSvr : e.CustomSvrSerieNumber,
                OperationDate = e.OperationDate,
                OperationId = e.Id
            }).ToList();
        }

        public PsmSvr GetLastAttractionPsmSvr(long attrId)
        {
            // Because the list is sorted by date, this returns the latest operation that has a
            // non-blank SVR, or null if none has one.
            return GetAttractionPsmSvr(attrId).LastOrDefault(e => !String.IsNullOrWhiteSpace(e.SvrSerieNumber));
        }

        public override IAbstractDAO<AttractionOperation> GetCRUDDAO()
        {
            return this.GetDAOFactory().GetDAO<AttractionOperationDAO, IAbstractDAO<AttractionOperation>>();
        }

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<AttractionOperationDAO, IAbstractGetAllDAO>();
        }

        /// <summary>
        /// Получить операции без операции снятия заданного аттракциона
        /// </summary>
        /// <param name="attraction_Id"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        public List<Operation> GetAttractionOperationsWithoutDeregByAttraction(long attraction_Id, DateTime beginDate, DateTime endDate)
        {
            // Operations of the attraction deregistration type are dropped from the DAO result for
            // the date range.
            return AttractionOperationDAO.GetAttractionOperations(attraction_Id, beginDate, endDate)
                .Where(x => x.OperationType_Id != PlatformOperationTypeConsts.AttractionDeregistrationOperation)
                .ToList();
        }

        /// <summary>
        /// Получить активный тип операции для печати заданного аттракциона
        /// </summary>
        /// <param name="attraction_Id"></param>        
        public OperationType GetActiveTypeForPrintByAttraction(long attraction_Id)
        {
            // Returns the type of the earliest operation by date whose type is neither a change
            // operation nor certificate issuing; null if no operation qualifies.
            return AttractionOperationDAO.GetAttractionOperations(attraction_Id, null, null)
                .OrderBy(x => x.OperationDate)
                .Select(x => x.OperationType)
                .Where(x => x.Id != PlatformOperationTypeConsts.AttractionChangeOperation && x.Id != PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction)
                .FirstOrDefault();
        }
    }
}
