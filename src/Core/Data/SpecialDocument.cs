using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Бланк спецпродукции.
    /// </summary>
    public class SpecialDocument : Entity
    {
    }
}
