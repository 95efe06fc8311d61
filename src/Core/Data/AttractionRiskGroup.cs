using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Группа опасности.
    /// </summary>
    public class AttractionRiskGroup : Entity
    {
    }
}
