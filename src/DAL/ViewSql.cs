/*
 * Holds the CREATE VIEW statements that UnitOfWork runs one by one, in array order, right after it
 * creates a new database.
 */
namespace IS.DaldeNia.DAL
{
    /// <summary>
    /// SQL представлений, создаваемых вместе со схемой.
    /// </summary>
    public static class ViewSql
    {
        /// <summary>
        /// AttractionView takes Svr from AttractionSvr unless it is null or empty; for example ''
        /// with a custom number 'X1' gives 'X1'. The LEFT JOINs keep operations without an
        /// inspector, with a null PersonNumber. The checkup view keeps only documents with
        /// HasSpecialDocument = 1 on CheckupRegisteredAttractionOperation rows.
        /// </summary>
        public static readonly string[] CreateViews =
        {
            @"CREATE VIEW AttractionView AS
SELECT o.Id, o.Attraction_Id, o.OperationDate, o.OperationType_Id,
       o.AttractionGrz AS Grz, o.WorkNumber,
       COALESCE(NULLIF(o.AttractionSvr, ''), o.CustomSvrSerieNumber) AS Svr,
       a.Inspectorate_Id, i.PersonNumber
FROM Operation o
JOIN Attraction a ON a.Id = o.Attraction_Id
LEFT JOIN Inspector i ON i.Id = o.Inspector_Id",

            @"CREATE VIEW OperationView AS
SELECT o.Id, o.Attraction_Id, o.OperationDate, o.OperationType_Id
FROM Operation o",

            @"CREATE VIEW AttractionCheckupOperationView AS
SELECT d.Id, o.Id AS Operation_Id, o.Attraction_Id, o.OperationDate, d.SpecialDocumentType_Id, i.PersonNumber
FROM Operation o
JOIN OperationSpecialDocument d ON d.Operation_Id = o.Id AND d.HasSpecialDocument = 1
LEFT JOIN Inspector i ON i.Id = o.Inspector_Id
WHERE o.Discriminator = 'CheckupRegisteredAttractionOperation'"
        };
    }
}
