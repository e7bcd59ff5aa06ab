/*
 * Holds one entry tied to a person for printing: an optional entry id, a reason, a type, an amount
 * and a date. Every field except PERSONALID is nullable.
 */
using System;

namespace Report.Class
{
   public class ClassRebukPersuadePrintcs
    {
        /// <summary>
        /// PERSONALID is the only non-nullable value and defaults to 0 under the empty constructor.
        /// </summary>
        public int PERSONALID { set; get; }

        /// <summary>
        /// IDRebAndPers
        /// </summary>
        public int? IDRebAndPers { set; get; }
        /// <summary>
        /// دلیل
        /// </summary>
        public string Sharh { set; get; }
        /// <summary>
        /// نوع
        /// </summary>
        public string TypeR { set; get; }

        /// <summary>
        /// مبلغ
        /// </summary>
        public double? Amount { set; get; }
        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime? Datetrandp { set; get; }

        /// <summary>
        /// مقدار پیش فرض
        /// </summary>
        public ClassRebukPersuadePrintcs() { }

        /// <summary>
        /// Copies the six arguments as given. Passing null for the id, amount or date keeps that
        /// property null, and strings are stored unchanged.
        /// </summary>
        public ClassRebukPersuadePrintcs(int _PERSONALID, int? _IDRebAndPers, string _Sharh, string _TypeR,
            double? _Amount, DateTime? _Datetrandp)
        {
            PERSONALID = _PERSONALID;
            IDRebAndPers = _IDRebAndPers;
            Sharh = _Sharh;
            TypeR = _TypeR;
            Amount = _Amount;
            Datetrandp = _Datetrandp;
        }
    }
}
