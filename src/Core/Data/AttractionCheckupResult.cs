using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Результат ТО.
    /// </summary>
    public class AttractionCheckupResult : Entity
    {
    }
}
