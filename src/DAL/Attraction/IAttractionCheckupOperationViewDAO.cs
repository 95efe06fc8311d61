/*
 * Contract for listing special documents of inspection operations by an inspector's personnel
 * number over an optional, inclusive date range.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO спецпродукции операций ТО.
    /// </summary>
    public interface IAttractionCheckupOperationViewDAO
    {
        List<AttractionCheckupOperationView> GetAllSpecialDocumentByPersonNumber(long personNumber, DateTime? startDate, DateTime? endDate);
    }
}
