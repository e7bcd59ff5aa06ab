/*
 * Builds ranked product lists for reports from the sales data. Two methods query invoice detail
 * rows through a shared static data context and keep only some of them: rows whose invoice is not
 * recycled, whose product is not a service or sample product, and whose invoice has Factor_ReferID
 * equal to 2. They then group those rows by product and rank the groups. The other two methods
 * take benefit lists from the average-cost and FIFO calculators and keep the highest entries. No
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBase.fld_Report
{
    public class csGagdetsController
    {
        #region 10 کالای پر فروش
        /// <summary>
        /// Ranks products by quantity sold. It sums FactorDetail_Count for each product, counts
        /// that product's detail rows, sorts by the sum in descending order and keeps RowCount
        /// products. For example, rows of 3 and 5 units give Sum 8 and Count 2.
        /// </summary>
        public List<csDataReporter> GetTopSalesByTotalAmount(int RowCount)
        {
            List<csDataReporter> result = new List<csDataReporter>();

            // A null Factor_Recycle counts as not recycled, so older rows without the flag are
            // still included.
            result = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                        .Where(x => (x.Factor.Factor_Recycle == false || x.Factor.Factor_Recycle == null) &&
                                    x.Product.Product_Type != (int)ClsEnums.enmProductType.enmService_ProductParent &&
                                    x.Product.Product_Type != (int)ClsEnums.enmProductType.enmService_ProductChild &&
                                    x.Product.Product_Type != (int)ClsEnums.enmProductType.enmSampleProduct &&
                                    x.Factor.Factor_ReferID == 2
                              )
                        .GroupBy(f => f.FactorDetail_ProductID)
                        .Select(s => new
                        {
                            Amount = s.Sum(t => t.FactorDetail_Count),
                            Name = s.First().Product.Product_Name,
                            Count = s.Count()
                        })
                        .OrderByDescending(o => o.Amount)
                        .Take(RowCount)
                        .Select(x => new csDataReporter
                        {
                            Sum = x.Amount ?? 0,
                            Count = x.Count,
                            Name = x.Name
                        })
                        .ToList();
            
            return result;
        }

        /// <summary>
        /// Uses the same filter and grouping as the quantity ranking, but ranks by summed
        /// FactorDetail_TotalAmount. It also returns the product code in ID, or 0 when the code is
        /// null.
        /// </summary>
        public List<csDataReporter> GetTopSalesByTotalSale(int RowCount)
        {
            List<csDataReporter> result = new List<csDataReporter>();

            result = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                        .Where(x => (x.Factor.Factor_Recycle == false || x.Factor.Factor_Recycle == null) &&
                                    x.Product.Product_Type != (int)ClsEnums.enmProductType.enmService_ProductParent &&
                                    x.Product.Product_Type != (int)ClsEnums.enmProductType.enmService_ProductChild &&
                                    x.Product.Product_Type != (int)ClsEnums.enmProductType.enmSampleProduct &&
                                    x.Factor.Factor_ReferID == 2
                                    )
                        .GroupBy(fd => fd.FactorDetail_ProductID)
                        .Select(s => new
                        {
                            Code = s.First().Product.Product_Code,
                            Amount = s.Sum(t => t.FactorDetail_TotalAmount),
                            Name = s.First().Product.Product_Name,
                            Count = s.Count()
                        })
                        .OrderByDescending(o => o.Amount)
                        .Take(RowCount)
                        .Select(x => new csDataReporter
                        {
                            ID = x.Code ?? 0,
                            Sum = x.Amount ?? 0,
                            Count = x.Count,
                            Name = x.Name
                        })
                        .ToList();

            return result;
        }
        #endregion

        #region برترین سود

        /// <summary>
        /// Sorts the average-cost benefit rows in descending order of Benefit and keeps the first
        /// RowCount. If RowCount is larger than the list, every row is returned.
        /// </summary>
        public List<GeneralProductBenefit> Get_Product_Price_and_Benefit(int RowCount)
        {
            AVGProduct agp = new AVGProduct();
            int cnt;

            // Asks the average-cost report for all products with both arguments 0 and no date range; the total it
            // returns in cnt is not used.
            List<GeneralProductBenefit> result = agp.Get_Product_Price_and_Benefit(out cnt, 0, 0, null, null);
            result = result.OrderByDescending(x => x.Benefit).Take(RowCount).OrderByDescending(y => y.Benefit).Take(RowCount).ToList();

            return result;
        }
        /// <summary>
        /// The FIFO version of the benefit ranking: it passes null for both calculator arguments,
        /// then sorts and trims in the same way.
        /// </summary>
        public List<csAllProduct_FiFoBenefit> Get_Product_Price_and_BenefitFiFO(int RowCount)
        {
            FiFoProduct fgp = new FiFoProduct();

            List<csAllProduct_FiFoBenefit> result = fgp.Get_Benefit_FiFo_AllProduct(null, null);
            result = result.OrderByDescending(x => x.Benefit).Take(RowCount).OrderByDescending(y => y.Benefit).Take(RowCount).ToList();

            return result;
        }
        #endregion
        
    }
    
    /// <summary>
    /// Holds one row of a sales ranking. ID is set only by the total-sale ranking, Sum holds either
    /// summed quantity or summed amount, and Count is the number of detail rows.
    /// </summary>
    public class csDataReporter
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public int Count { get; set; }
        public decimal Sum { get; set; }
    }
}
