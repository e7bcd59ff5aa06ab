/*
 * Holds one instalment invoice header with its detail lines: the customer, optional visitor and
 * dealer links with their percents and amounts, totals for discount, tax and dues, a net amount,
 * and a list of ClassFactorDetail lines.
 */
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_Installment
{
    public class csInstalmentFactor
    {
        public int FactorID { get; set; }
        public int CustomerID { get; set; }
        public int? VisitorID { get; set; }
        public decimal FishID { get; set; }
        public DateTime FactorDate { get; set; }
        public string Description { get; set; }
        public decimal TotalAmount { get; set; }
        public int? DealerCustomerID { get; set; }
        public decimal DealerPercent { get; set; }
        public decimal DealerAmount { get; set; }
        public string CustomerName { get; set; }
        public decimal? VisitorPercent { get; set; }
        public decimal? VisitorAmount { get; set; }
        /// <summary>
        /// TotoalDiscount, TotalTax and TotalDues are separate fields from Factor_TotalDiscount,
        /// Factor_TotalTax and Factor_TotalDues; nothing here keeps the two sets equal.
        /// </summary>
        public decimal TotoalDiscount { get; set; }
        public decimal TotalTax { get; set; }
        public decimal TotalDues { get; set; }
        public decimal NetAmount { get; set; }
        public decimal Factor_TotalDiscount { get; set; }
        public decimal Factor_TotalDues { get; set; }
        public decimal Factor_TotalTax { get; set; }
        /// <summary>
        /// Starts null; nothing here creates the list.
        /// </summary>
        public List<ClassFactorDetail> FactorDetail { get; set; }
    }
}
