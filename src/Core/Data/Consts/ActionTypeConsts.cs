namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Идентификаторы типов действий.
    /// </summary>
    public static class ActionTypeConsts
    {
        public const long ReIssueAttractionGrz = 1;
    }
}
