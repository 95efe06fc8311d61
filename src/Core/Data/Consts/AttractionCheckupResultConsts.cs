namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Идентификаторы результатов ТО.
    /// </summary>
    public static class AttractionCheckupResultConsts
    {
        public const long Passed = 1;
    }
}
