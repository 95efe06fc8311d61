/*
 * Checks an inspector's right to change a link between a mark-factory pair and an attraction
 * certificate. It runs the centralized dictionary check on the certificate and then the
 * mark-factory validator on the linked pair. Each check receives the same option source and option
 * type given to the constructor. The result is true only when both checks pass, and a wrong item
 * type throws.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Validate;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using System;


namespace IS.DaldeNia.BLL.Attraction.Validate
{
    public class AttractionMarkOriginFactoryCertificateValidateRightItem : ICheckRightItem
    {
        /// <summary>
        /// The option source and option type are stored only to be passed into each nested rights
        /// check.
        /// </summary>
        private readonly IGetOption _iGetOption;
        private readonly long _optionType_Id;
        private string _errorMessage = "Редактирование, удаление записей и операций других инспекций запрещено.";

        /// <summary>
        /// Нельзя создать без параметров
        /// </summary>
        private AttractionMarkOriginFactoryCertificateValidateRightItem()
        { }

        public AttractionMarkOriginFactoryCertificateValidateRightItem(IGetOption iGetOption, long optionTYpe_Id)
        {
            _iGetOption = iGetOption;
            _optionType_Id = optionTYpe_Id;
        }
        public bool CheckInspectorateCRUDRights<T>(Inspector inspector, T item, out long? itemInspectorate_Id)
        {
            bool result = false;

            // The out value starts as null, so it stays null if the type check below throws.
            itemInspectorate_Id = null;
            if (!(item is AttractionMarkOriginFactoryCertificate))
            {
                throw new Exception("Объект для проверки прав не является связкой завода и марки аттракциона");
            }


            // The certificate is checked with the centralized dictionary rules, using the stored
            // option source and option type.
            result = new CentralizationDictionaryValidateRightItem(_iGetOption, _optionType_Id).CheckInspectorateCRUDRights<AttractionCertificate>(inspector, (item as AttractionMarkOriginFactoryCertificate).AttractionCertificate, out itemInspectorate_Id);

            // Short-circuit: when the certificate check fails, the pair is not checked, and the
            // out Id remains whatever the certificate check set.
            if (result)
            {
                AttractionMarkOriginFactoryValidateRightItem aNewmrk = new AttractionMarkOriginFactoryValidateRightItem(_iGetOption, _optionType_Id);
                // A successful certificate check has its out Id overwritten here, so after a full
                // pass the Id comes from the mark-factory check, which itself checks the mark and
                // then the factory.
                result = aNewmrk.CheckInspectorateCRUDRights<AttractionMarkOriginFactory>(inspector, (item as AttractionMarkOriginFactoryCertificate).AttractionMarkOriginFactory, out itemInspectorate_Id);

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

        public string GetErrorMessage()
        {
            return _errorMessage;
        }
    }
}
