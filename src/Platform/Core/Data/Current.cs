using System;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Текущие время сервера и код региона.
    /// </summary>
    public static class Current
    {
        public static DateTime ServerDateTime
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Код региона; задаёт вызывающая программа.
        /// </summary>
        public static int RegionCode { get; set; }
    }
}
