namespace IS.DaldeNia.Core.Data.Services
{
    /// <summary>
    /// Параметры поиска аттракциона; незаполненное поле не отбирает.
    /// </summary>
    public class ParamsForQueryFindAttraction
    {
        public string Grz { get; set; }

        public string WorkNumber { get; set; }

        public string Svr { get; set; }

        public long? Inspectorate_Id { get; set; }
    }
}
