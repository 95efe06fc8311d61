namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Тип операции.
    /// </summary>
    public class OperationType : Entity
    {
    }
}
