/*
 * Describes one cash row as plain properties. CashID, CashCoding and CashRemain are non-nullable
 * and default to zero, unlike the nullable row number.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_ListClass
{
    public class csCashRemain
    {
        public Int64? row { get; set; }
        public int CashID { get; set; }
        public Int64 CashCoding { get; set; }
        public string CashName { get; set; }
        public decimal CashRemain { get; set; }
        public string CurrencyName { get; set; }
        public bool selectrow1 { get; set; }
    }
}
