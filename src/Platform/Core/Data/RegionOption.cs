namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Значение настройки региона; Id - номер настройки.
    /// </summary>
    public class RegionOption : Entity
    {
        public bool Value { get; set; }
    }
}
