namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Операция выдачи справки.
    /// </summary>
    public class AttractionIssueReferenceOperation : Operation
    {
    }
}
