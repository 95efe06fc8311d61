/*
 * Fixed Id values of operation type records, for comparing with OperationType_Id in code without a
 * lookup by name.
 */
namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    /// <summary>
    /// Идентификаторы типов операций.
    /// </summary>
    public static class PlatformOperationTypeConsts
    {
        public const long AttractionRegistrationOperation = 1;
        public const long AttractionChangeOperation = 2;
        public const long AttractionDeregistrationOperation = 3;
        public const long IssueCertificateActionsOnAttraction = 4;
        public const long AttractionTemporaryRegistrationOperation = 94;
    }
}
