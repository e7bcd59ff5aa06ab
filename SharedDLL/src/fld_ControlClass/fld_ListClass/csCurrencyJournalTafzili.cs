/*
 * Holds one row of Debtor and Creditor figures with their Remain counterparts beside a
 * description. Only Row is non-nullable, so unset amounts stay null.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_ListClass
{
    public class csCurrencyJournalTafzili
    {
        public Int64 Row { get; set; }
        public string Description { get; set; }
        public decimal? Debtor { get; set; }
        public decimal? Creditor { get; set; }
        public decimal? RemainDebtor { get; set; }
        public decimal? RemainCreditor { get; set; }
    }
}
