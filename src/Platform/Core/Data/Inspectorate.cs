namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Инспекция; Code == 0 у главной.
    /// </summary>
    public class Inspectorate : Entity
    {
        public int Code { get; set; }
    }
}
