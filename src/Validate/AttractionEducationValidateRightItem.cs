/*
 * Checks an inspector's right to change an attraction education record by checking the attraction
 * personal record it belongs to. The item is validated before the check: the wrong type and a
 * missing personal reference both throw. The actual inspectorate check is delegated to the
 * platform base validator, which applies to the personal record.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Validate;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using System;


namespace IS.DaldeNia.BLL.Attraction.Validate
{
    public class AttractionEducationValidateRightItem : ICheckRightItem

    {

        /// <summary>
        /// Default denial text returned by GetErrorMessage, and it changes only through the setter
        /// below.
        /// </summary>
        private string _errorMessage = "Редактирование, удаление записей и операций других инспекций запрещено.";
        public bool CheckInspectorateCRUDRights<T>(Inspector inspector, T item, out long? itemInspectorate_Id)
        {
            // The out value is cleared first, so it is null whenever an exception is thrown below.
            itemInspectorate_Id = null;
            if (!(item is AttractionEducation))
            {
                throw new Exception("Объект для проверки прав не является связкой завода и марки аттракциона");
            }
            if ((item as AttractionEducation).AttractionPersonal == null)
            {
                throw new Exception("В объекте для проверки отсутствует ссылка на персонал аттракциона");
            }

            // The education record takes its rights from its personal record: the answer and the
            // out inspectorate Id both come from the base check on that record.
            return new BaseValidateRightItem().CheckInspectorateCRUDRights<AttractionPersonal>(inspector, (item as AttractionEducation).AttractionPersonal, out itemInspectorate_Id);
        }

        /// <summary>
        /// Passing true selects the centralized dictionary message, and passing false restores the
        /// default inspectorate message.
        /// </summary>
        private void SetErrorMesage(bool isMain)
        {
            if (isMain)
            {
                _errorMessage = string.Format("Управление данными в справочнике запрещено! Включен режим централизованного ведения справочника!");
            }
            else
            {
                _errorMessage = "Редактирование, удаление записей и операций других инспекций запрещено.";
            }
        }

        public string GetErrorMessage()
        {
            return _errorMessage;
        }
    }
}
