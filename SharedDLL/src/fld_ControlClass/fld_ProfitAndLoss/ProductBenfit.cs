/*
 * Product profit figures come from per-invoice child rows grouped under one product. Each child's
 * FactorReffer code puts it on the import side, the export side, or neither. ProductType selects
 * the formula: 41 uses stock-price costing, 42 subtracts export totals from import totals, and any
 * other type subtracts import from export. Reading StockPrice or Benefit for type 41 writes
 * StockPrice values back into the child rows, so the children change as a side effect of reading
 * them.
 */
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System;
using System.Linq;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_ProfitAndLoss
{

    public class GeneralProductBenefit
    {
        public int Row { set; get; }
        public long productID
        {
            // Taken from the first child, assuming every child shares one product; 0 when there
            // are no children.
            get { return Children.Any() ? Children.FirstOrDefault().ProductID : 0; }
        }
        public decimal? BeneBenefitProductfit { get; set; }
        public decimal? RemainProduct { get; set; }
        public double? LastFeeProduct { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public DateTime StartDate { get; set; }
        public decimal? SumPriceBuy { get; set; }
        public decimal? SumPriceSell { get; set; }
        public decimal? SumPriceReturnBuy { get; set; }
        public decimal? SumPriceReturnSell { get; set; }
        public decimal? SumProduce { get; set; }
        public decimal? SumConsumption { get; set; }
        public int ProductType { get; set; }

        /// <summary>
        /// Children are read in list order, and the backfill below relies on that order, scanning
        /// only rows placed after the export row.
        /// </summary>
        public List<ProductBenefit1> Children = new List<ProductBenefit1>();

        /// <summary>
        /// FactorReffer codes counted as incoming; any code in neither array adds to the remaining
        /// count in the backfill loops instead of reducing it.
        /// </summary>
        int[] import = new int[] { 1, 32, 34, 37 };
        int[] export = new int[] { 2, 31, 35, 36, 40 };

        /// <summary>
        /// For type 41, each export child with StockPrice at or below zero first gets a price from
        /// a later import row. After that the last child's StockPrice is returned; other types
        /// return 0.
        /// </summary>
        public decimal StockPrice
        {
            get
            {
                if (ProductType == 41 )
                {
                    if (Children.Any(w => w.StockPrice <= 0))
                    {
                        foreach (var item in Children.Where(w => export.Contains(w.FactorReffer) && w.StockPrice <= 0))
                        {
                            // Remaining quantity to cover. For an export of 5 followed by an
                            // import of 3, 5 becomes 2; a second import of 4 is at least 2, so its
                            // StockPrice is copied and the scan stops.
                            decimal _count = item.Count;
                            for (int i = Children.IndexOf(item) + 1; i < Children.Count; i++)
                            {
                                if (import.Contains(Children[i].FactorReffer))
                                {
                                    if (Children[i].Count >= _count)
                                    {
                                        // This writes into the shared child object, so later reads
                                        // of Benefit or StockPrice see the filled price.
                                        item.StockPrice = Children[i].StockPrice;
                                        break;
                                    }
                                    else
                                        _count -= Children[i].Count;
                                }
                                else
                                    _count += Children[i].Count;
                            }
                        }
                    }
                    // The final child's running values stand for the product's current stock.
                    return Children.Any() ? Children.LastOrDefault().StockPrice : 0;
                }
                else
                    return 0;
            }
        }
        public decimal StockCount
        {
            get
            {
                if (ProductType == 41)
                    return Children.Any() ? Children.LastOrDefault().StockCount : 0;
                else
                    return 0;

            }
        }
        /// <summary>
        /// Sign depends on the type. For type 42 it is imports minus exports; for other types
        /// except 41 it is exports minus imports, so exports of 1000 against imports of 700 give
        /// 300. Type 41 is handled separately below.
        /// </summary>
        public decimal Benefit
        {
            get
            {
                if (ProductType == 42 && Children.Any())
                {
                    return Children.Where(w => import.Contains(w.FactorReffer)).Sum(s => s.TotalAmount) - Children.Where(w => export.Contains(w.FactorReffer)).Sum(s => s.TotalAmount);
                }
                else if (ProductType != 41 && Children.Any())
                {
                    return Children.Where(w => export.Contains(w.FactorReffer)).Sum(s => s.TotalAmount) - Children.Where(w => import.Contains(w.FactorReffer)).Sum(s => s.TotalAmount);
                }
                else if (ProductType == 41)
                {
                    // Same forward backfill as StockPrice, repeated here so Benefit is correct
                    // even if StockPrice was never read.
                    if (Children.Any(w => w.StockPrice <= 0))
                    {
                        foreach (var item in Children.Where(w => export.Contains(w.FactorReffer) && w.StockPrice <= 0))
                        {
                            decimal _count = item.Count;
                            for (int i = Children.IndexOf(item) + 1; i < Children.Count; i++)
                            {
                                if (import.Contains(Children[i].FactorReffer))
                                {
                                    if (Children[i].Count >= _count)
                                    {
                                        item.StockPrice = Children[i].StockPrice;
                                        break;
                                    }
                                    else
                                        _count -= Children[i].Count;
                                }
                                else
                                    _count += Children[i].Count;
                            }
                        }
                    }
                    // Only export rows dated on or after StartDate count. Each adds its sale total
                    // minus its cost, for example 1000 − 4 × 200 = 200.
                    return Children.Any() ? Children.Where(w => export.Contains(w.FactorReffer) && w.FactorDate.Date >= StartDate.Date).Sum(s => s.TotalAmount - (s.Count * s.StockPrice)) : 0;
                }
                else
                    return 0;
            }
        }
    }
}
namespace SharedDLL.fld_ControlClass.fld_ProfitAndLoss
{
    /// <summary>
    /// One invoice line for a product, with its running stock values and the customer and visitor
    /// attached to it.
    /// </summary>
    public class ProductBenefit1
    {
        public int Row { set; get; }
        public DateTime FactorDate { set; get; }
        public decimal FactorNumber { set; get; }
        public long ProductID { set; get; }
        public decimal StockPrice { set; get; }
        public decimal StockCount { set; get; }
        public decimal Benefit { set; get; }
        public int factorID { set; get; }
        public int FactorReffer { set; get; }
        public decimal TotalAmount { set; get; }
        public decimal Count { set; get; }
        public long ProductCode { set; get; }

        public int Customerid { set; get; }
        public long CustomerCode { set; get; }
        public string CustomerName { set; get; }

        public int VisitorID { set; get; }
        public string VisitorName { set; get; }
    }
}
