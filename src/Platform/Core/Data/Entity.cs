namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Запись с ключом Id.
    /// </summary>
    public abstract class Entity
    {
        public long Id { get; set; }
    }
}
