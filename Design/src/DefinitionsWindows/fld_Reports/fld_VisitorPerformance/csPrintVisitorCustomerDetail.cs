/*
 * Flat row type pairing customer-level summary values with the values of a single factor, so one
 * record carries both; it holds no logic.
 */
using System;

namespace Design.DefinitionsWindows.fld_Reports.fld_VisitorPerformance
{
    public class csPrintVisitorCustomerDetail
    {
        public int Row { get; set; }
        public int FactorCount { get; set; }
        public string CustomerName { get; set; }
        public decimal AmountFactor { get; set; }
        public decimal VisitAmount { get; set; }
        public int CustomerId { get; set; }
        public int RowDetail { get; set; }
        public DateTime FactorDate { get; set; }
        public decimal FactorNumber { get; set; }
        public string VisitorName { get; set; }
        public decimal FactorAmount { get; set; }
        /// <summary>
        /// DarsadVisit and VisitAmountDetail are stored as given; this class computes nothing from
        /// FactorAmount.
        /// </summary>
        public decimal DarsadVisit { get; set; }
        public decimal VisitAmountDetail { get; set; }
    }
}
