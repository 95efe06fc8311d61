/*
 * Validates attraction marks on top of the base validation. A boolean regional option, fetched by
 * id 331 through the settings object passed to the constructor, decides whether two required
 * checks run: the document number and the risk group. When the option is true, only the base
 * result is returned.
 */
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using System.Collections.Generic;

namespace IS.DaldeNia.BLL.Attraction
{
    /// <summary>
    /// БЛЛ для марки аттракциона.
    /// </summary>
    public class AttractionMarkBLL : BaseBLL<Core.Data.AttractionMark>
    {
        /// <summary>
        /// The settings source is held from construction and queried on every IsValidate call.
        /// </summary>
        protected IGetOption regionOptionDAO;

        /// <summary>
        /// Конструктор AttractionMarkBLL.
        /// </summary>
        /// <param name="userRights">Права</param>
        /// <param name="uow">UnitOfWork</param>
        /// <param name="checkRightItem">checkRightItem </param>
        /// <param name="igetOption">объект для доступа к настройкам</param>
        public AttractionMarkBLL(List<UserRights> userRights, UnitOfWorkBase uow, ICheckRightItem checkRightItem, IGetOption igetOption)
            : base(userRights, uow, checkRightItem)
        {
            this.regionOptionDAO = igetOption;
        }

        /// <summary>
        /// Проверка на валидность.
        /// </summary>
        /// <param name="item">Параметр для валидации</param>
        /// <param name="attractionMarkParamValidate">Параметры валидации</param>
        /// <returns>Результат валидации</returns>
        public override Platform.BLL.Common.ValidateResult IsValidate(Core.Data.AttractionMark item, BaseParamValidate attractionMarkParamValidate)
        {
            var result = base.IsValidate(item, attractionMarkParamValidate);
            // The option is fetched on each validation rather than once in the constructor.
            bool forceAttractionMarkEditSvobodnyy = regionOptionDAO.GetOptionBoolean(331L);

            if (!forceAttractionMarkEditSvobodnyy)
            {
                if (string.IsNullOrWhiteSpace(item.DocumentNumber))
                {
                    // The error text is only the field's name, with no surrounding sentence.
                    result.AddError("Номер документа-основания", Platform.BLL.MessageType.Error);
                }

                // A risk group counts as missing when the reference is null or when its Id is
                // still 0, for example an object that was attached but never saved.
                if (item.AttractionRiskGroup == null || item.AttractionRiskGroup.Id == default(long))
                {
                    result.AddError("Группа опасности", Platform.BLL.MessageType.Error);
                }
            }

            return result;
        }
    }
}
