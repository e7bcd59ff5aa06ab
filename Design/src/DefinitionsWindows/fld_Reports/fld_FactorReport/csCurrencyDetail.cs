/*
 * Plain storage for one detail line of a report: row number, amounts, counts, an expiry date, a
 * discount held both as a percentage (double) and as an amount (decimal), product name,
 * description, reference and factor number. Every member except row is nullable, so unset values
 * stay null rather than zero.
 */
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    public class csCurrencyDetail
    {
        public int row { get; set; }
        public decimal? totalAmount { get; set; }
        public decimal? totalCount { get; set; }
        public decimal? Amont { get; set; }
        public DateTime? ExpireDate { get; set; }
        public decimal? Count { get; set; }
        public decimal? AmountFi { get; set; }
        public double? DiscountPersent { get; set; }
        public decimal? DiscountAmount { get; set; }
        public string ProductName { get; set; }
        public string Description { get; set; }
        public int? Refer { get; set; }
        public decimal? FactorNumer { get; set; }
    }
}
