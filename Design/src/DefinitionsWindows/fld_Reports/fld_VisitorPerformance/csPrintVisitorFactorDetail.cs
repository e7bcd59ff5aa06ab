/*
 * Holds one flat print row that pairs factor-level values (row, date, nullable factor number,
 * visitor and customer names, factor and visit amounts) with the values of a single detail line
 * (detail row, product, count, price, discount and amount fields, description). It has no logic;
 * callers fill every property.
 */
using System;

namespace Design.DefinitionsWindows.fld_Reports.fld_VisitorPerformance
{
    public class csPrintVisitorFactorDetail
    {
        public int Row { get; set; }
        public DateTime Date { get; set; }
        public decimal? FactorNumber { get; set; }
        public string VisitorName { get; set; }
        public string CustomerName { get; set; }
        public decimal AmountFactor { get; set; }
        public decimal VisitAmount { get; set; }
        public decimal CountDarsadVisit { get; set; }
        public int RowDetail { get; set; }
        public string  ProductName { get; set; }
        public decimal CountDetail { get; set; }
        public decimal FiDetail { get; set; }
        public decimal DarsadTakhDetail { get; set; }
        public decimal AmountTakhfifDetail { get; set; }
        public decimal AmountDetail { get; set; }
        public string DescriptionDetail { get; set; }
    }
}
