using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Запись справочника инспекции, которую можно деактивировать.
    /// </summary>
    public abstract class ReferenceItem : Entity, IInspectorateItem
    {
        public string Name { get; set; }

        public bool IsActive { get; set; }

        public long? Inspectorate_Id { get; set; }
    }
}
