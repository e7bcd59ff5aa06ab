/*
 * Models profit report rows per product and customer, plus two wrappers that group those rows by
 * customer or by product. Each wrapper recomputes its totals from its ProfitProducts list on every
 * read, so the totals follow any change to the list. Sales totals take rows whose refer is 2 or
 * 40, and return totals take rows whose refer is 32. Rows with any other refer value count only
 * toward Profit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
   public class BaseProfitProductCustomerGrouped
    {
        public int CustomerID { get; set; }
        public int? visitorID { get; set; }
        public long customerCode { get; set; }
        public string CustomerName { get; set; }
        public List<ProfitProductCustomerClass> ProfitProducts { get; set; }

        /// <summary>
        /// Sums benefit over every row, whatever its refer. A null list gives null through the
        /// null-conditional operator, and that null becomes 0.
        /// </summary>
        public decimal Profit
        {
            get
            {
               var query = ProfitProducts?.Sum(p => p.benefit);
               return query == null ? 0 : query.Value;
            }
        }

        public decimal sumSale
        {
            get
            {
                // An empty filtered set already sums to 0, so only a null list reaches the 0
                // fallback.
                var query = ProfitProducts?.Where(p => p.refer == 2 || p.refer == 40).Sum(p => p.totalSell);
                return query == null ? 0 : query.Value;
            }
        }

        public decimal sumReturnSale
        {
            get
            {
                var query = ProfitProducts?.Where(p => p.refer == 32).Sum(p => p.totalSell);
                return query == null ? 0 : query.Value;
            }
        }
        public int Row { get; set; }

    }

   public class BaseProfitProductGrouped
    {

        public int ProductID { get; set; }
        public long ProductCode { get; set; }
        public string ProductName { get; set; }
        public List<ProfitProductCustomerClass> ProfitProducts { get; set; }

        /// <summary>
        /// Unlike the customer wrapper, these totals read ProfitProducts directly, so it must be
        /// assigned before any total is read.
        /// </summary>
        public decimal Profit
        {
            get
            {
                var query = ProfitProducts.Sum(p => p.benefit);
                return query;
            }
        }

        public decimal sumSale
        {
            get
            {
                var query = ProfitProducts.Where(p => p.refer == 2 || p.refer == 40).Sum(p => p.totalSell);
                return query;
            }
        }

        public decimal sumReturnSale
        {
            get
            {
                var query = ProfitProducts.Where(p => (p.refer == 32)).Sum(p => p.totalSell);
                return query;
            }
        }
        public int Row { get; set; }


        public decimal SumSaleCount
        {
            get
            {
                // Rows outside the filter add 0. For example, counts 3 at refer 2, 1 at refer 32
                // and 5 at refer 7 give 3 here and 1 in SumReturnSaleCount.
                var query = ProfitProducts.Sum(p => (p.refer == 2 || p.refer == 40) ? p.count : 0);
                return query;
            }
        }
        public decimal SumReturnSaleCount
        {
            get
            {
                var query = ProfitProducts.Sum(p => (p.refer == 32) ? p.count : 0);
                return query;
            }
        }


    }

   public class ProfitProductCustomerClass
    {

        public int Row { get; set; }

        public int productID { get; set; }
        public long ProductCode { get; set; }
        public DateTime ActionDate { get; set; }
        public string ProductName { get; set; }
        public string CustomerName { get; set; }
        public long CustomerCode { get; set; }
        public int refer { get; set; }
        public int customerID { get; set; }
        public decimal benefit { get; set; }
        public decimal totalSell { get; set; }
        public decimal AvgFee { get; set; }
        public decimal count { get; set; }

        /// <summary>
        /// Worked out on each read and never stored; AvgFee 2.5 with count 4 gives 10.
        /// </summary>
        public decimal totalAvgFee { get { return AvgFee*count; } }

        public int factorID { get; set; }
    }
}
