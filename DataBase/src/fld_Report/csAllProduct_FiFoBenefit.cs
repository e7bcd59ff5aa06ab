/*
 * Holds one product's row in a profit report. Benefit, Loss and NetAmount are computed on each
 * read from lstChild, using only children whose FactorDate falls on or after StartDate (compared
 * by date only). Each total returns 0 for an empty list, and a null lstChild throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace DataBase.fld_Report
{
    public class csAllProduct_FiFoBenefit
    {
        public List<csProduct_FiFoBenefit> lstChild { get; set; }

        public int Row { get; set; }

        public int ProductID { get; set; }

        public string ProductName { get; set; }

        public long ProductCode { get; set; }

        public DateTime StartDate { get; set; }

        public decimal StockPrice { get; set; }

        public decimal StockCount { get; set; }

        public decimal Benefit
        {
            get
            {
                // Benefit sums positive child values, Loss sums negative ones and NetAmount sums
                // all. For example, children of +50 and -20 on or after StartDate plus +30 before
                // it give Benefit 50, Loss -20 and NetAmount 30.
                return lstChild.Any()
                           ? lstChild.Where(w => w.FactorDate.Date >= StartDate.Date && w.Benefit > 0)
                                     .Sum(s => s.Benefit)
                           : 0;
            }
        }

        public decimal Loss
        {
            get
            {
                return lstChild.Any() ? lstChild.Where(w => w.FactorDate.Date >= StartDate.Date && w.Benefit < 0)
                                                .Sum(s => s.Benefit) : 0;
            }
        }

        public decimal NetAmount
        {
            get
            {
                return lstChild.Any()
                           ? lstChild.Where(w => w.FactorDate.Date >= StartDate.Date)
                                     .Sum(s => s.Benefit)
                           : 0;
            }
        }
    }
}
