/*
 * Property bag for one factor line with its date, refer, number and customer and visitor identity,
 * plus decimal count, fee, total, stock price and benefit. It computes none of these, so Benefit
 * holds only what the filler stored.
 */
using System;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_TarazClass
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
