/*
 * Checks an inspector's right to change a link between an attraction mark and an origin factory.
 * It requires the rights on both linked records: the centralized dictionary check runs on the mark
 * and, only if that passes, on the factory. Both checks use the option source and option type
 * given to the constructor. A wrong item type throws before any check runs.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Validate;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using System;


namespace IS.DaldeNia.BLL.Attraction.Validate
{
    /// <summary>
    /// Валидация прав доступа к записи связка марки аттракциона и завод производитель
    /// Копируруем саи права, что у AttractionMark AND AttractionOriginFactory
    /// </summary>
    public class AttractionMarkOriginFactoryValidateRightItem : ICheckRightItem
    {
        /// <summary>
        /// The option source and option type are stored only to be passed into each centralized
        /// dictionary check.
        /// </summary>
        private readonly IGetOption _iGetOption;
        private readonly long _optionType_Id;
        private string _errorMessage = "Редактирование, удаление записей и операций других инспекций запрещено.";

        /// <summary>
        /// Нельзя создать без параметров
        /// </summary>
        private AttractionMarkOriginFactoryValidateRightItem()
        { }

        public AttractionMarkOriginFactoryValidateRightItem(IGetOption iGetOption, long optionTYpe_Id)
        {
            _iGetOption = iGetOption;
            _optionType_Id = optionTYpe_Id;
        }
        public bool CheckInspectorateCRUDRights<T>(Inspector inspector, T item, out long? itemInspectorate_Id)
        {
            bool result = false;

            // The out value starts as null, so it stays null if the type check below throws.
            itemInspectorate_Id = null;
            if (!(item is AttractionMarkOriginFactory))
            {
                throw new Exception("Объект для проверки прав не является связкой завода и марки аттракциона");
            }

            // The mark is checked first, with a new centralized dictionary validator built from
            // the stored option values.
            result = new CentralizationDictionaryValidateRightItem(_iGetOption, _optionType_Id).CheckInspectorateCRUDRights<AttractionMark>(inspector, (item as AttractionMarkOriginFactory).AttractionMark, out itemInspectorate_Id);

            // Short-circuit: when the mark check fails, the factory is not checked, and the out Id
            // is what the mark check set.
            if (result)
            {
                // This overwrites the out Id from the mark check, so when both pass, the caller
                // sees the factory's inspectorate Id; for example, if the mark check returns true,
                // the result equals the factory check.
                result = new CentralizationDictionaryValidateRightItem(_iGetOption, _optionType_Id).CheckInspectorateCRUDRights<AttractionOriginFactory>(inspector, (item as AttractionMarkOriginFactory).AttractionOriginFactory, out itemInspectorate_Id);

            }

            return result;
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

        /// <summary>
        /// Returns the message held in the field, which starts as the inspectorate denial text.
        /// </summary>
        public string GetErrorMessage()
        {
            return _errorMessage;
        }
    }
}
