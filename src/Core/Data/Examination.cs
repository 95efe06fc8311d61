/*
 * An examination record holding only its required date.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Экспертиза.
    /// </summary>
    public class Examination : Entity
    {
        public DateTime ExaminationDate { get; set; }
    }
}
