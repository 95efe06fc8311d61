/*
 * Validates a checkup record for an attraction that came from another inspectorate, adding its own
 * errors to whatever the base validation returned. It checks four required fields first. If any
 * are missing, it reports them all in one combined error and stops there. Otherwise it checks that
 * the issue year is in range. It then rejects a record that marks an admission ticket as issued
 * when the checkup did not pass.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Attraction
{
	/// <summary>
	/// BLL - Результат проверки аттракциона из других Госгортехнадзоров.
	/// </summary>
	public class AttractionCheckupOtherInspectorateBLL : BaseBLL<Core.Data.AttractionCheckupOtherInspectorate>
	{
		#region Конструкторы

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="userRights">Права пользователя</param>
		/// <param name="uow">UnitOfWork</param>
		public AttractionCheckupOtherInspectorateBLL(List<UserRights> userRights, UnitOfWorkBase uow) : base(userRights, uow)
		{
		}

		#endregion

		#region Методы

		/// <summary>
		/// Выполнить проверку на валидность.
		/// </summary>
		/// <param name="item">Параметр для валидации</param>
		/// <param name="baseParamValidate">Параметры валидации</param>
		/// <returns>Результат валидации</returns>
		public override Platform.BLL.Common.ValidateResult IsValidate(Core.Data.AttractionCheckupOtherInspectorate item, BaseParamValidate baseParamValidate)
		{
			// Base errors stay in this result, so the checks below add to them rather than replace
			// them.
			var result = base.IsValidate(item, baseParamValidate);
			var emptyRequiredFields = new List<string>();
			if (item.AttractionMark_Id == null)
			{
				emptyRequiredFields.Add("Марка аттракциона");
			}
			if (item.AttractionCheckupResult_Id == null)
			{
				emptyRequiredFields.Add("Результат ТО.");
			}
			if (item.AttractionInstallationPosition_Id == null)
			{
				emptyRequiredFields.Add("Место установки");
			}
			if (string.IsNullOrWhiteSpace(item.RegistrationCertificateNumber))
			{
				emptyRequiredFields.Add("Номер свидетельства о регистрации");
			}
			// With two missing fields, such as the mark and the certificate number, the single
			// error reads "Не заполнены следующие поля: Марка аттракциона, Номер свидетельства о
			// регистрации." The year and ticket checks are then skipped.
			if (emptyRequiredFields.Count > 0)
			{
				result.AddError("Не заполнены следующие поля: " + string.Join(", ", emptyRequiredFields) + ".", Platform.BLL.MessageType.Error);
				return result;
			}
			// Both bounds are inclusive, so 1930 and the current local year pass, while 1929
			// fails.
			if (item.IssueYear < 1930 || item.IssueYear > System.DateTime.Now.Year)
			{
				result.AddError("Год выпуска аттракциона не может быть меньше 1930-го года или больше текущего.", Platform.BLL.MessageType.Error);
			}

			// The early return above means the checkup result id is not null here. A null document
			// list skips this check. A ticket whose HasSpecialDocument is null or false does not
			// count as issued.
			if (item.AttractionCheckupResult_Id != AttractionCheckupResultConsts.Passed &&
				item.OperationSpecialDocument != null &&
				item.OperationSpecialDocument.Any(
					x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.AdmissionTicket && x.HasSpecialDocument == true)		
				)
            {
				result.AddError("Недопустима выдача талона при непрохождении ТО.", Platform.BLL.MessageType.Error);
			}
			return result;
		}

		#endregion
	}
}
