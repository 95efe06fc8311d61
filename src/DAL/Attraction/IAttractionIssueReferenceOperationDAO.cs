namespace IS.DaldeNia.DAL.Attraction
{
    /// <summary>
    /// DAO операций выдачи справки.
    /// </summary>
    public interface IAttractionIssueReferenceOperationDAO
    {
        Core.Data.Attraction GetAttractionByEPGUStatementId(string EPGUStatement_Id);
    }
}
