namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    /// <summary>
    /// Идентификаторы типов спецпродукции.
    /// </summary>
    public static class PlatformSpecialDocumentTypeConsts
    {
        /// <summary>
        /// СВР АТ.
        /// </summary>
        public const long Drat = 1;
        public const long GrzAttraction = 2;
        public const long AdmissionTicket = 3;
    }
}
