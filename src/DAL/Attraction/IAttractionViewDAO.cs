/*
 * Contract, implemented by AttractionViewDAO, for an inspector's registration and deregistration
 * rows over a period and for the newest row matching plate, work number or certificate.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Services;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO записей об аттракционах.
    /// </summary>
    public interface IAttractionViewDAO
    {
        List<AttractionView> GetByPersonNumber(DateTime? dateTimeFrom, long personNumber, DateTime? dateTimeTo);

        AttractionView GetAttractionByGrzOrWorkNumberOrSvr(ParamsForQueryFindAttraction paramsForQueryFindAttraction);
    }
}
