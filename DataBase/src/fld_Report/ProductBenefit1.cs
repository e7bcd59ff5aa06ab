/*
 * Plain data holder for one invoice row of a product, used as an entry of
 * GeneralProductBenefit.Children.
 */
using System;
using DataBase;
using System.Data.Common;
using System.Data.Linq;
using SharedDLL;
using DataVirtualization;

namespace DataBase.fld_Report
{
    public class ProductBenefit1
    {
        public int Row { get; set; }
        public DateTime FactorDate { get; set; }
        public Decimal FactorNumber { get; set; }
        public Int64 ProductID { get; set; }
        /// <summary>
        /// GeneralProductBenefit may overwrite a value of zero or less on export rows with a later
        /// import row's price.
        /// </summary>
        public Decimal StockPrice { get; set; }

        public decimal StockCount { get; set; }

        public decimal Benefit { get; set; }

        public int factorID { get; set; }

        /// <summary>
        /// Matched against GeneralProductBenefit's import and export code lists.
        /// </summary>
        public int FactorReffer { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal Count { get; set; }
        public long ProductCode { get; set; }
        public int Customerid { get; set; }
        public long CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public int VisitorID { get; set; }
        public string VisitorName { get; set; }
    }
}
