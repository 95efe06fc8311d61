namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Запись, внесённая инспектором.
    /// </summary>
    public interface IInspectorItem
    {
        long? Inspector_Id { get; set; }
    }
}
