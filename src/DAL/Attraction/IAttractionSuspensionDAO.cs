/*
 * Contract, implemented by AttractionSuspensionDAO, for fetching one suspension of an attraction.
 */
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO приостановлений.
    /// </summary>
    public interface IAttractionSuspensionDAO
    {
        AttractionSuspension GetByAttractionId(long attraction_Id);
    }
}
