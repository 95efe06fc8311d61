/*
 * Business layer for the attraction document type reference list, built on the generic CRUD base.
 * The list DAO and the CRUD DAO are the same AttractionDocumentTypeDAO, obtained from the DAO
 * factory under two interfaces. Lists are sorted by Name in ascending order by default.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Infrastructure.Enum;
using IS.DaldeNia.Platform.BLL.Interface;
using IS.DaldeNia.Platform.BLL.Validate;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using System.Collections.Generic;

namespace IS.DaldeNia.BLL.Attraction.Reference
{
    public class AttractionDocumentTypeBLL : AbstractCRUDBLL<AttractionDocumentType>
    {
        /// <summary>
        /// Unlike the other reference BLLs here, this one hands an extra right-validation item to
        /// the base constructor along with the user rights and unit of work. It sets no
        /// create-strategy factory and no query defaults of its own.
        /// </summary>
        public AttractionDocumentTypeBLL(List<UserRights> userRights, UnitOfWorkBase uow) :
            base(userRights, uow, 
            new OnlyMainInspectorateValidateRightItem())
        { }

        protected override IAbstractGetAllDAO GetAllDAO()
        {
            return GetDAOFactory().GetDAO<AttractionDocumentTypeDAO, IAbstractGetAllDAO>();
        }

        public override IAbstractDAO<Core.Data.AttractionDocumentType> GetCRUDDAO()
        {
            return GetDAOFactory().GetDAO<AttractionDocumentTypeDAO, IAbstractDAO<Core.Data.AttractionDocumentType>>();
        }

        protected override SortingValue DefaultSortGetAll()
        {
            //Поле, по которому сортируются данные по умолчанию
            return new SortingValue("Name", OrderType.ASC);
        }
    }
}
