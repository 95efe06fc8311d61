namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Запись, принадлежащая инспекции.
    /// </summary>
    public interface IInspectorateItem
    {
        long? Inspectorate_Id { get; set; }
    }
}
