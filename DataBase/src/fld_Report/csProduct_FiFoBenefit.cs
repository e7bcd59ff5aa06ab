/*
 * Carries one factor entry for the profit reports: factor identity and date, customer and visitor,
 * count, amounts and its Benefit. csAllProduct_FiFoBenefit filters these entries by FactorDate and
 * sums Benefit, with negative values counting as loss.
 */
using System;

namespace DataBase.fld_Report
{
    public class csProduct_FiFoBenefit
    {
        public int FactorID { get; set; }

        public DateTime FactorDate { get; set; }

        public int FactorRefer { get; set; }

        public decimal FactorNumber { get; set; }

        public int CustomerID { get; set; }

        public string CustomerName { get; set; }

        public long CustomerCode { get; set; }

        public int VisitorID { get; set; }

        public string VisitorName { get; set; }

        public decimal Benefit { get; set; }

        public decimal StockPrice { get; set; }

        public decimal TotalAmount { get; set; }

        public decimal FeeAmount { get; set; }

        public decimal Count { get; set; }
    }
}
