using System;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// СВР аттракциона на дату операции.
    /// </summary>
    public class PsmSvr
    {
        public string SvrSerieNumber { get; set; }

        public DateTime OperationDate { get; set; }

        public long OperationId { get; set; }
    }
}
