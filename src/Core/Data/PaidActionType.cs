using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Тип оплачиваемого действия.
    /// </summary>
    public class PaidActionType : Entity
    {
        public long? ActionType_Id { get; set; }
    }
}
