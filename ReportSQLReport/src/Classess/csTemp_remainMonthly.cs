using System;

namespace Report.SQLReport.Classess
{
    /// <summary>
    /// One dated ledger movement of a customer while the monthly average remainder is worked out:
    /// the day, the two sides, their difference still open on that day, and the cost center filter
    /// it was read with (0 for all).
    /// </summary>
    public class csTemp_remainMonthly
    {
        public DateTime date { get; set; }
        public decimal sumbed { get; set; }
        public decimal sumbes { get; set; }
        public decimal PriceInDate { get; set; }
        public int costCenter { get; set; }
    }
}
