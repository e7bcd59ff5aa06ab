/*
 * A report row for one customer, holding the sales total, the returned-sales total and their
 * ratio; the ratio is stored as given and not computed here.
 */
using SharedDLL;
using System;

namespace Report.SQLReport.Classess
{
    public class csRateSaleToReturnSale
    {
        public long Row { get; set; }
        public long? CustomerCode { get; set; }
        public int CustomerID { get; set; }
        public long CustomerCoding { get; set; }
        public string CustomerName { get; set; }
        public Decimal? SumSale { get; set; }
        public Decimal? SumReturnSale { get; set; }
        public Decimal? RateSaleToReturnSale { get; set; }
    }
}
