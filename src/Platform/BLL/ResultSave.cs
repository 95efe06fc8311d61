/*
 * Save outcome that starts as a success; SetError turns it into a failure with a message, and Item
 * holds the saved record.
 */
namespace IS.DaldeNia.Platform.BLL
{
    /// <summary>
    /// Результат сохранения: сохранённая запись или ошибка.
    /// </summary>
    public class ResultSave
    {
        public bool IsSuccess { get; private set; } = true;

        public string Message { get; private set; }

        /// <summary>
        /// Typed as object, so callers must cast it back to the entity type.
        /// </summary>
        public object Item { get; set; }

        public void SetError(string message)
        {
            IsSuccess = false;
            Message = message;
        }
    }
}
