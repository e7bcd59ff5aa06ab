/*
 * Summarizes one product's invoice rows for a report. Children holds the per-invoice rows, and the
 * read-only properties derive the product ID, the last stock price and stock count, and a benefit
 * figure from them. For product type 41, reading StockPrice or Benefit first writes a stock price
 * into export rows that lack one, taken from later import rows. These reads therefore change the
 * child objects themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBase.fld_Report
{
    public class GeneralProductBenefit
    {
        /// <summary>
        /// FactorReffer codes counted as import rows; export lists the codes counted as export
        /// rows. A code in neither list is left out of the Benefit sums, and in the backfill it
        /// adds to the pending count.
        /// </summary>
        private int[] import = new int[] { 1,32,34,37 };
        private int[] export = new int[] { 2, 31, 35, 36, 40 };
        public int Row { get; set; }
        /// <summary>
        /// ID of the first child row, or 0 when there are none.
        /// </summary>
        public long productID
        {
            get
            {
                return Children.Any() ? Children.FirstOrDefault().ProductID : 0;
            }
        }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public DateTime StartDate { get; set; }

        public int ProductType { get; set; }
        /// <summary>
        /// The backfill looks only at entries after each export row, so the order in which rows are
        /// added changes the prices it finds.
        /// </summary>
        public List<ProductBenefit1> Children = new List<ProductBenefit1>();

        public Decimal StockPrice
        {
            get
            {
                // Products of any type other than 41 report a stock price of 0, and their rows are
                // not backfilled here.
                if (ProductType != 41)
                    return 0;
                if (Children.Where(w => w.StockPrice <= 0).Any())
                {
                    // For each export row priced at zero or less, scan the later rows until an
                    // import covers its pending quantity. For example, an export of 5 followed by
                    // an import of 3 leaves 2; a following export of 4 raises that to 6; a
                    // following import of 7 covers 6, so its price is copied.
                    foreach (var i in Children.Where(w => export.Contains(w.FactorReffer) && w.StockPrice <= 0))
                   {

                       decimal count = i.Count;
                       for (int j = Children.IndexOf(i) + 1; j < Children.Count; j++)
                        {
                            if (import.Contains(Children[j].FactorReffer))
                            {
                                if (Children[j].Count >= count)
                                {
                                    i.StockPrice = Children[j].StockPrice;
                                    break;
                                }
                                else
                                    count -= Children[j].Count;
                            }
                            else
                            {
                                // Rows not in import, including further exports, raise the
                                // quantity that an import must cover.
                                count += Children[j].Count;
                            }
                        }
                    }
                }
                // Value comes from the last child, after the backfill above may have updated it.
                return Children.Any() ? Children.LastOrDefault().StockPrice : 0;
            }
        }

        public decimal StockCount
        {
            get
            {
                if (ProductType != 41)
                    return  0;
                // Last child's stock count; 0 when there are no rows or the type is not 41.
                return Children.Any() ? Children.LastOrDefault().StockCount : 0;

            }
        }

        public decimal Benefit
        {
            get
            {
                // Type 42: import totals minus export totals.
                if (ProductType == 42 && Children.Any())
                {
                    var i = Children.Where(w=>import.Contains(w.FactorReffer)).Sum(s => s.TotalAmount) - Children.Where(w => export.Contains(w.FactorReffer)).Sum(s => s.TotalAmount);
                    return i;
                }
                else if (ProductType != 41 && Children.Any())
                {
                    // Every other type except 41: export totals minus import totals, the reverse
                    // sign.
                    decimal j = Children.Where(w => export.Contains(w.FactorReffer)).Sum(s => s.TotalAmount) - Children.Where(w=>import.Contains(w.FactorReffer)).Sum(s => s.TotalAmount);
                    return j;
                }
                else
                {
                    // Same backfill as in StockPrice, so Benefit does not depend on StockPrice
                    // having been read first.
                    if (ProductType == 41&&Children.Where(w => w.StockPrice <= 0).Any())
                    {
                        foreach (var i in Children.Where(w => export.Contains(w.FactorReffer) && w.StockPrice <= 0))
                        {

                            decimal count = i.Count;
                            for (int j = Children.IndexOf(i) + 1; j < Children.Count; j++)
                            {
                                if (import.Contains(Children[j].FactorReffer))
                                {
                                    if (Children[j].Count >= count)
                                    {
                                        i.StockPrice = Children[j].StockPrice;
                                        break;
                                    }
                                    else
                                        count -= Children[j].Count;
                                }
                                else
                                {
                                    count += Children[j].Count;
                                }
                            }
                        }
                    }
                    // Only export rows dated on or after StartDate count. For example, a
                    // TotalAmount of 100 with Count 2 at StockPrice 30 adds 100 - 60 = 40.
                    return Children.Any() ? Children.Where(w => export.Contains(w.FactorReffer) && w.FactorDate.Date >= StartDate.Date).Sum(s => (s.TotalAmount - (s.Count * s.StockPrice))) : 0; ;
                }
            }
        }
        
    }
}
