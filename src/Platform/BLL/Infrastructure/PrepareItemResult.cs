namespace IS.DaldeNia.Platform.BLL.Infrastructure
{
    /// <summary>
    /// Запись, подготовленная стратегией к сохранению, или причина отказа.
    /// </summary>
    public class PrepareItemResult<T>
    {
        public PrepareItemResult(T item, string message = null)
        {
            Item = item;
            Message = message;
        }

        public T Item { get; }

        public string Message { get; }

        public bool IsSuccessPrepare
        {
            get { return Message == null; }
        }
    }
}
