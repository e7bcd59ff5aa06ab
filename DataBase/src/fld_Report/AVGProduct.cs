/*
 * Computes a running weighted-average cost for each product from its invoice lines, and uses it to
 * report stock value and sale benefit per product, invoice, customer and visitor. The averaging
 * methods read non-recycled lines (Factor_Recycle false or null) in invoice-date order, one
 * product at a time, through four running totals. Lines of invoices whose refer ID is in import
 * add to the buy totals and those in export add to the sell totals; the average is buy price
 * divided by buy count. CalcFunc1 holds that update for most callers, while Get_AVG_Product and
 * Get_AVG_ProductAll repeat it inline using TotalAmount as the line cost. CheckOptionCalcTaxDues
 * decides whether tax and dues enter line prices, and most public methods log exceptions through
 * SharedDLL.ClassExceptions.exeption and return 0, null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data.Linq.SqlClient;
using System.Linq.Expressions;
using SharedDLL.fld_ControlClass.fld_ProfitAndLoss;
using System.Collections;
using System.Data.Linq;
using AutoMapper;
using AutoMapper.Mappers;
using SharedDLL.fld_ControlClass;
using DataBase.Class;

namespace DataBase.fld_Report
{
    public partial class AVGProduct
    {


        /// <summary>
        /// Refer IDs of invoices that add stock: their lines raise the buy count and buy cost in
        /// every averaging loop. A null refer ID is read as 0, which is in neither list, so such
        /// lines never change the running totals.
        /// </summary>
        public static int[] import = { 1, 32, 34, 37 };
        /// <summary>
        /// Refer IDs of invoices that remove stock: their lines raise the sell count and sell
        /// price, and the report methods use this list to decide which invoices count as sales in
        /// their sums.
        /// </summary>
        public static int[] export = { 2, 31, 35, 36, 40 };

        
        private List<FactorDetail> lstRozname;

        /// <summary>
        /// Returns the current weighted-average unit cost of one product over its whole
        /// non-recycled history. The loop repeats the CalcFunc1 rules inline but prices each line
        /// as TotalAmount times CurrencyPrice (1 when null), so discount, tax and dues are whatever
        /// TotalAmount already holds. Any exception is logged and 0 is returned.
        /// </summary>
        public decimal Get_AVG_Product(long ProductID)
        {
            try
            {

                // Buy totals hold the quantity and cost of the current stock pool; sell totals
                // hold the quantity sold since a purchase last folded them into that pool.
                decimal AllBuyCount = 0;
                decimal AllBuyPrice = 0;
                decimal AllSellCount = 0;
                decimal AllSellPrice = 0;


                // Joined and ordered by invoice date in the database; the averaging below depends
                // on seeing purchases and sales in that order.
                var fac = from p in ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                          join f in ClassDataBaseAsan7.asan_dbAsan7.Factors on p.FactorDetail_FactorID equals f.Factor_ID
                          where p.FactorDetail_ProductID == ProductID && (f.Factor_Recycle == false || f.Factor_Recycle == null)
                          orderby f.Factor_FactorDate
                          select new { p, f };

                foreach (var w in fac)
                {
                    // A line whose refer ID is in neither import nor export falls through both
                    // branches and leaves the totals as they are.
                    if (import.Contains(w.f.Factor_ReferID ?? 0))
                    {
                        // Equal counts mean stock has sold out, or nothing has been seen yet, so
                        // the history is dropped and the next purchase starts a fresh average.
                        // Example: buy 5, sell 5, then buy 3 for 330 gives count 3, price 330,
                        // average 110, with no trace of the earlier cost.
                        if ((AllSellCount - AllBuyCount) == 0)
                        {
                            AllBuyCount = 0;
                            AllBuyPrice = 0;
                            AllSellCount = 0;
                            AllSellPrice = 0;
                        }

                        // Folds pending sells into the pool at the current average before the
                        // purchase is added. Example: buy 10 for 1000, sell 4, then buy 5 for 600:
                        // the price becomes 1000 - 100 * 4 = 600, count 6, sells 0; after the add,
                        // count 11, price 1200, average about 109.09. When sells exceed buys this
                        // step is skipped and the sells stay pending.
                        if (AllBuyCount > AllSellCount && AllBuyCount > 0)
                        {
                            AllBuyPrice = AllBuyPrice - ((AllBuyPrice / AllBuyCount) * AllSellCount);
                            AllBuyCount = AllBuyCount - AllSellCount;
                            AllSellCount = 0;
                            AllSellPrice = 0;
                        }

                        // A null count adds nothing to the quantity; a null currency price counts
                        // as 1.
                        AllBuyCount += (w.p.FactorDetail_Count ?? 0);
                        AllBuyPrice += (w.p.FactorDetail_TotalAmount ?? 0) * (w.p.FactorDetail_CurrencyPrice ?? 1); ;

                    }
                    else if (export.Contains(w.f.Factor_ReferID ?? 0))
                    {
                        // Same sold-out reset as in the import branch. After buy 5 and sell 5, a
                        // further sale of 2 leaves sell count 2 and buy totals 0, so the average
                        // is 0 until a purchase arrives.
                        if ((AllSellCount - AllBuyCount) == 0)
                        {
                            AllBuyCount = 0;
                            AllBuyPrice = 0;
                            AllSellCount = 0;
                            AllSellPrice = 0;
                        }

                        AllSellCount += (w.p.FactorDetail_Count ?? 0);
                        AllSellPrice += (w.p.FactorDetail_TotalAmount ?? 0) * (w.p.FactorDetail_CurrencyPrice ?? 1); ;
                    }
                }

                // When no buy count is left the divisor is 1, so AllBuyPrice itself is returned
                // instead of a division by zero.
                decimal Result = AllBuyPrice / (AllBuyCount != 0 ? AllBuyCount : 1);
                string Result1 = Result.ToString("N0");
                return Result;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return 0;
            }
        }



        /// <summary>
        /// Loads every non-recycled invoice line and invoice into memory, then calls
        /// sp_AmarProductFromFacror with the shared USID and keeps the rows with a non-zero
        /// CountProduct. It runs the same averaging loop for each listed product in turn. d2 is
        /// overwritten for each product, so the value returned is the average of the last product
        /// listed. It returns 0 when the list is empty or when an exception is logged.
        /// </summary>
        public decimal Get_AVG_ProductAll()
        {
            
            try
            {
                decimal AllBuyCount = 0;
                decimal AllBuyPrice = 0;
                decimal AllSellCount = 0;
                decimal AllSellPrice = 0;


                // Both lists are materialized once, so the per-product join below runs in memory
                // rather than querying again for each product.
                var LstFactorDetails = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(f=>f.Factor.Factor_Recycle == false ||f.Factor.Factor_Recycle == null).ToList();



              var LstFactors= ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(f=>f.Factor_Recycle==false||f.Factor_Recycle==null).ToList();
                decimal d2 = 0;
                var list_factor = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AmarProductFromFacror(SharedDLL.SharedClassStatic.USID, null, null, null, null, 1, 100000).Where(w => w.CountProduct!=0).ToList();




                foreach (var pin in list_factor)
                {
                    // The totals restart for every product, so one product's history never leaks
                    // into the next.
                    AllBuyCount = 0;
                    AllBuyPrice = 0;
                    AllSellCount = 0;
                    AllSellPrice = 0;

                 // The in-memory join keeps only this product's lines and orders them by invoice
                 // date, as the averaging rules require.
                 var fac = from df in LstFactorDetails.Where(w=> w.FactorDetail_ProductID == pin.Product_ID)
                                join f in LstFactors on df.FactorDetail_FactorID equals f.Factor_ID
                                orderby f.Factor_FactorDate
                                select new { p=df, f };

                    foreach (var w in fac)
                    {
                        if (import.Contains(w.f.Factor_ReferID ?? 0))
                        {
                            if ((AllSellCount - AllBuyCount) == 0)
                            {
                                AllBuyCount = 0;
                                AllBuyPrice = 0;
                                AllSellCount = 0;
                                AllSellPrice = 0;
                            }

                            if (AllBuyCount > AllSellCount && AllBuyCount > 0)
                            {
                                AllBuyPrice = AllBuyPrice - ((AllBuyPrice / AllBuyCount) * AllSellCount);
                                AllBuyCount = AllBuyCount - AllSellCount;
                                AllSellCount = 0;
                                AllSellPrice = 0;
                            }

                            AllBuyCount += (w.p.FactorDetail_Count ?? 0);
                            AllBuyPrice += (w.p.FactorDetail_TotalAmount ?? 0) * (w.p.FactorDetail_CurrencyPrice ?? 1); ;

                        }
                        else if (export.Contains(w.f.Factor_ReferID ?? 0))
                        {
                            if ((AllSellCount - AllBuyCount) == 0)
                            {
                                AllBuyCount = 0;
                                AllBuyPrice = 0;
                                AllSellCount = 0;
                                AllSellPrice = 0;
                            }

                            AllSellCount += (w.p.FactorDetail_Count ?? 0);
                            AllSellPrice += (w.p.FactorDetail_TotalAmount ?? 0) * (w.p.FactorDetail_CurrencyPrice ?? 1); ;
                        }
                    }

                    d2 = AllBuyPrice / (AllBuyCount != 0 ? AllBuyCount : 1);

                }
                decimal Result2 = d2;
                return Result2;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return 0;
            }
        }


        //آخرین میانگین هر محصول تا تاریخ مشخص


        public decimal Get_AVG_Product_at_Specifiec_Date(long ProductID, DateTime EndDate)
        {
            // Returns the weighted-average unit cost as of EndDate. Each line is priced through
            // CalcFunc1 as fee times count less discounts, plus tax and dues when the setting is
            // on, scaled by a currency price above 1. There is no exception handler, so query
            // errors reach the caller.
            decimal AllBuyCount = 0;
            decimal AllBuyPrice = 0;
            decimal AllSellCount = 0;
            decimal AllSellPrice = 0;
            // Read once before the loop so every line uses the same tax-and-dues setting.
            bool checkOptionCalcTaxDues = CheckOptionCalcTaxDues();

            var fac = from p in ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                      join f in ClassDataBaseAsan7.asan_dbAsan7.Factors on p.FactorDetail_FactorID equals f.Factor_ID
                      where p.FactorDetail_ProductID == ProductID && (f.Factor_Recycle == false || f.Factor_Recycle == null)
                      orderby f.Factor_FactorDate
                      select new { p, f };

            foreach (var w in fac)
            {
                // Lines arrive in date order, so the first one after EndDate ends the loop. The
                // full DateTime is compared, so a same-day invoice timed later than EndDate is
                // excluded. A null date compares false and never stops the loop.
                if (w.f.Factor_FactorDate > EndDate)
                    break;
                // Nulls become 0 for amounts and 1 for the currency price before CalcFunc1 sees
                // them.
                var referFactor = w.f.Factor_ReferID ?? 0;
                var count = w.p.FactorDetail_Count ?? 0;
                var FeeAmount = w.p.FactorDetail_FeeAmount ?? 0;
                var DiscountAmount = (w.p.FactorDetail_DiscountAmount1 ?? 0) +
                    (w.p.FactorDetail_DiscountAmount12 ?? 0);
                var Tax = w.p.FactorDetail_TaxAmount ?? 0;
                var Dues = w.p.FactorDetail_DuesAmount ?? 0;
                var CalcTaxDues = checkOptionCalcTaxDues;
                var CurrencyPrice = w.p.FactorDetail_CurrencyPrice ?? 1;
                CalcFunc1(referFactor, count, FeeAmount, DiscountAmount, Tax, Dues,
                CalcTaxDues, CurrencyPrice, ref AllBuyCount, ref AllBuyPrice,
                ref AllSellCount, ref AllSellPrice);
            }
            decimal Result = AllBuyPrice / (AllBuyCount != 0 ? AllBuyCount : 1);
            var r2 = Result.ToString("N0");
            return Result;
        }

        /// <summary>
        /// Replays one product's history up to the end of EndDate's day and returns one snapshot
        /// per invoice line, in date order, taken after that line has been applied.
        /// Get_FactorBenefit takes its cost price from these snapshots. There is no exception
        /// handler here.
        /// </summary>
        public List<ProductBenefit1> Get_AVG_ProductList(long ProductID, DateTime EndDate) 
        {
            List<ProductBenefit1> Result = new List<ProductBenefit1>();

            decimal AllBuyCount = 0;
            decimal AllBuyPrice = 0;
            decimal AllSellCount = 0;
            decimal AllSellPrice = 0;
            bool checkOptionCalcTaxDues = CheckOptionCalcTaxDues();

            // Calendar dates are compared, so every invoice on EndDate's day is included whatever
            // its time. Filtering and ordering run in the database before rows are enumerated.
            var fac =ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                .Where(w => w.FactorDetail_ProductID == ProductID && w.Factor.Factor_FactorDate.Value.Date <= EndDate.Date &&
                (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))
                        .OrderBy(o => o.Factor.Factor_FactorDate);

            foreach (var w in fac)
            {
                var referFactor = w.Factor.Factor_ReferID ?? 0;
                var count = w.FactorDetail_Count ?? 0;
                var FeeAmount = w.FactorDetail_FeeAmount ?? 0;
                var DiscountAmount = (w.FactorDetail_DiscountAmount1 ?? 0) +
                    (w.FactorDetail_DiscountAmount12 ?? 0);
                var Tax = w.FactorDetail_TaxAmount ?? 0;
                var Dues = w.FactorDetail_DuesAmount ?? 0;
                var CalcTaxDues = checkOptionCalcTaxDues;
                var CurrencyPrice = w.FactorDetail_CurrencyPrice ?? 1;
                CalcFunc1(referFactor, count, FeeAmount, DiscountAmount, Tax, Dues,
                CalcTaxDues, CurrencyPrice, ref AllBuyCount, ref AllBuyPrice,
                ref AllSellCount, ref AllSellPrice);
                // Each snapshot is a new object, so later lines do not alter earlier entries in
                // Result.
                var newPBen = new ProductBenefit1();
                newPBen.ProductID = w.FactorDetail_ProductID ?? 0;
                // A null invoice date is reported as the current time.
                newPBen.FactorDate = w.Factor.Factor_FactorDate ?? DateTime.Now;
                newPBen.FactorReffer = w.Factor.Factor_ReferID ?? 0;
                // Right after a purchase this is the remaining stock. Between purchases it is the
                // pooled purchases less the sales since the last fold.
                newPBen.StockCount = AllBuyCount - AllSellCount;
                newPBen.StockPrice = AllBuyPrice / (AllBuyCount != 0 ? AllBuyCount : 1);
                var newList = newPBen;
                Result.Add(newList);
            }


            return Result;
        }

        /// <summary>
        /// Applies one invoice line to the four running totals passed by ref, so the caller's
        /// totals change in place. Callers must carry them across calls in invoice-date order for a
        /// single product. The line price is built first; then the import or export branch updates
        /// the totals with the same reset and fold rules as Get_AVG_Product. Other refer IDs change
        /// nothing, and an exception is logged with the totals left as they were when it was
        /// thrown.
        /// </summary>
        private void CalcFunc1(int referFactor,decimal count,
            decimal FeeAmount, decimal DiscountAmount,
            decimal Tax, decimal Dues, bool CalcTaxDues,decimal CurrencyPrice ,ref decimal AllBuyCount, ref decimal AllBuyPrice,
            ref decimal AllSellCount, ref decimal AllSellPrice)
        {
            try
            {
                // Example: fee 100, count 3, discounts 20, tax 9, dues 3: Price is 300 - 20 + 12 =
                // 292 with the setting on and 280 with it off; a currency price of 2 then doubles
                // it.
                decimal Price = (FeeAmount * count);
                if (CalcTaxDues)
                {
                    Price = Price - DiscountAmount + (Tax + Dues);
                }
                else { Price -= DiscountAmount; }
                // Only values above 1 scale the price, so a currency price of 1, 0 or a fraction
                // leaves Price in the line's own amounts.
                if (CurrencyPrice > 1)
                {
                    Price *= CurrencyPrice;
                }
                if (import.Contains(referFactor))
                {
                    // Same sold-out reset and fold as traced in Get_AVG_Product, applied to the
                    // caller's totals.
                    if ((AllSellCount - AllBuyCount) == 0)
                    {
                        AllBuyCount = 0;
                        AllBuyPrice = 0;
                        AllSellCount = 0;
                        AllSellPrice = 0;
                    }

                    if (AllBuyCount > AllSellCount && AllBuyCount > 0)
                    {
                        AllBuyPrice = AllBuyPrice - ((AllBuyPrice / AllBuyCount) * AllSellCount);
                        AllBuyCount = AllBuyCount - AllSellCount;
                        AllSellCount = 0;
                        AllSellPrice = 0;
                    }

                    AllBuyCount += (count);
                    AllBuyPrice += (Price); 

                }
                else if (export.Contains(referFactor))
                {
                    // On a sale the pool is not reduced yet; the sold count waits until the next
                    // purchase folds it in at the average current at that moment.
                    if ((AllSellCount - AllBuyCount) == 0)
                    {
                        AllBuyCount = 0;
                        AllBuyPrice = 0;
                        AllSellCount = 0;
                        AllSellPrice = 0;
                    }
                    AllSellCount += (count);
                    AllSellPrice +=(Price); 
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        /// <summary>
        /// Returns the benefit of one invoice from its lines, using a rule chosen by product type.
        /// Type 41 lines earn their sale amount less the product's average cost as of the invoice
        /// date; type 42 lines subtract their absolute total; types 43 and 44 are skipped; all
        /// other types count their whole discounted sale amount. The result is 0 for id 0 and for
        /// an invoice whose first row's refer ID is in import. It is also 0, through the handler,
        /// when no rows match (First throws) or the refer ID is null (.Value throws).
        /// </summary>
        public decimal Get_FactorBenefit(decimal FactorID)
        {
            try
            {
                if (FactorID == 0)
                    return 0;
                var q = from df in ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                     join f in ClassDataBaseAsan7.asan_dbAsan7.Factors on df.FactorDetail_FactorID equals f.Factor_ID
                     where (f.Factor_ID == FactorID) && (f.Factor_Recycle==false || f.Factor_Recycle == null) 
                     orderby f.Factor_FactorDate
                     select new { p = df, f };
                // Every row belongs to the same invoice, so the first row's refer ID decides for
                // all of them.
                if (import.Contains(q.First().f.Factor_ReferID.Value))
                    return 0;


                decimal Result = 0;
                bool CalcTaxDues = CheckOptionCalcTaxDues();



                foreach (var factorList in q)
                {
                    // Each line's type is read through the Product navigation of that line.
                    if (factorList.p.Product.Product_Type == 41)
                    {
                        var productID = factorList.p.FactorDetail_ProductID.Value;
                        var factDate = factorList.f.Factor_FactorDate ?? DateTime.Now;
                        // Runs a fresh history query for every type-41 line, covering the product
                        // up to the invoice date, including this invoice and others on the same
                        // day.
                        var lstProductBenefit = Get_AVG_ProductList(productID,
                         factDate);


                        // Takes the last positive average in that history; if none is positive,
                        // StockPrice is 0 and the whole sale amount counts as benefit.
                        var StockPrice = lstProductBenefit.Where(w => w.StockPrice > 0).Select(s => s.StockPrice).LastOrDefault();

                        // Example: fee 150, currency price null (1), StockPrice 100, count 4,
                        // discounts 20 and 0: (150 - 100) * 4 - 20 = 180. If fee or count is null,
                        // the lifted product is null and ?? 1 puts 1 in its place before the
                        // discounts are subtracted.
                        decimal BenefitPrice = ((((factorList.p.FactorDetail_FeeAmount * (factorList.p.FactorDetail_CurrencyPrice ?? 1) -
                                (StockPrice)) * factorList.p.FactorDetail_Count) ?? 1) - ((factorList.p.FactorDetail_DiscountAmount1 ?? 0) * (factorList.p.FactorDetail_CurrencyPrice ?? 1)) - ((factorList.p.FactorDetail_DiscountAmount12 ?? 0) * (factorList.p.FactorDetail_CurrencyPrice ?? 1)));

                        // Tax and dues are scaled by the currency price and added only when the
                        // setting is on; with tax 10 and dues 5, the example above becomes 195.
                        decimal TaxDues = (CalcTaxDues ? ((factorList.p.FactorDetail_TaxAmount ?? 0) + (factorList.p.FactorDetail_DuesAmount ?? 0)) * (factorList.p.FactorDetail_CurrencyPrice ?? 1) : 0);

                        
                        Result +=  BenefitPrice + TaxDues;
                    }
                    else if (factorList.p.Product.Product_Type == 42)
                    {
                        // Math.Abs makes these lines always lower the result, whatever sign
                        // TotalAmount carries.
                        Result =  Result - Math.Abs(factorList.p.FactorDetail_TotalAmount ?? 0);
                    }
                    else if (factorList.p.Product.Product_Type == 43 || factorList.p.Product.Product_Type == 44)
                        continue;
                    else
                    {
                        var Result1 = Result;
                        // Same formula as type 41 without the cost term, so the full discounted
                        // sale amount counts as benefit.
                        var BenefitPrice = ((factorList.p.FactorDetail_FeeAmount * (factorList.p.FactorDetail_CurrencyPrice ?? 1) * factorList.p.FactorDetail_Count) ?? 1) - ((factorList.p.FactorDetail_DiscountAmount1 ?? 0) * (factorList.p.FactorDetail_CurrencyPrice ?? 1)) - (factorList.p.FactorDetail_DiscountAmount12 ?? 0) * (factorList.p.FactorDetail_CurrencyPrice ?? 1);

                        decimal TaxDues = (CalcTaxDues ? ((factorList.p.FactorDetail_TaxAmount ?? 0) + (factorList.p.FactorDetail_DuesAmount ?? 0)) * (factorList.p.FactorDetail_CurrencyPrice ?? 1) : 0);

                        Result = Result1 + BenefitPrice + TaxDues;
                    }







                }


                return Result;


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return 0;
            }

        }
       
        /// <summary>
        /// Builds a paged list of products, each carrying one child per invoice line with the
        /// running stock count, average cost and line total. Product, product code, customer and
        /// end date filter the lines through a string-based Where. dtpStart does not filter
        /// anything and is only copied into StartDate. totalRowCount is the number of product
        /// groups before paging; on an exception it is 0 and null is returned.
        /// </summary>
        public List<GeneralProductBenefit> Get_Product_Price_and_Benefit(out int totalRowCount,
           int StartIndex, int RowCount, DateTime? dtpStart, DateTime? dtpEnd, int Customerid = 0,
           int ProductID = 0, long ProductCode = 0)
        {

                    try
                    {
                        // StartIndex is 1-based: StartIndex 3 with RowCount 20 skips 40 product
                        // groups.
                        int pageIndex = (StartIndex - 1) * RowCount;
                        string sWhere = "";
                        if (ProductID != 0)
                        {
                            sWhere += string.Format("(FactorDetail_ProductID = {0})", ProductID);
                        }
                        // Example: ProductID 7 and ProductCode 12 give (FactorDetail_ProductID =
                        // 7) and ((Product.Product_Code.ToString().StartsWith( "12")) or
                        // (Product.Product_Code = 12)). The code therefore matches by prefix or
                        // exactly, and the or stays inside its own parentheses because sWhere is
                        // never empty when the or is appended.
                        if (ProductCode != 0)
                        {
                            if (sWhere != "") sWhere += " and ";
                            sWhere += string.Format("((Product.Product_Code.ToString().StartsWith( \"{0}\"))",
                                ProductCode.ToString());
                            if (sWhere != "") sWhere += " or ";
                            sWhere += string.Format("(Product.Product_Code = {0}))", ProductCode);
                        }
                        if (Customerid != 0)
                        {
                            if (sWhere != "") sWhere += " and ";
                            sWhere += string.Format("(Factor.Factor_CustomerID = {0})", Customerid);

                        }
                        // The end date is the only placeholder (@0). It is bound below to dtpEnd's
                        // date, or to a date a hundred years ahead when dtpEnd is null; in that
                        // case the filter string holds no @0 to use it.
                        if (dtpEnd != null)
                        {
                            if (sWhere != "") sWhere += " and ";
                            sWhere += "(Factor.Factor_FactorDate.Value.Date <= @0)";
                        }
                        IEnumerable<FactorDetail> lstQ;
                        // Recycled invoices are removed before the string filter applies. lstQ is
                        // typed IEnumerable, so the ordering and grouping below run in memory over
                        // every row the query returns.
                        if (sWhere != "")
                            lstQ = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w=>w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)
                                .AsQueryable().Where(sWhere,
                             (dtpEnd.HasValue ? dtpEnd.Value.Date : DateTime.Now.AddYears(100).Date));
                        else lstQ = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null);




                        // Ordering before an in-memory grouping keeps each product's lines in date
                        // order inside its group, which the running average needs.
                        var Result4 = from q1 in lstQ.OrderBy(o => o.Factor.Factor_FactorDate)
                                      group q1 by q1.FactorDetail_ProductID
                                          into g
                                          select g;

                        // Counting enumerates lstQ and runs the database query; taking the page
                        // enumerates it a second time.
                        totalRowCount = Result4.Count();


                        List<GeneralProductBenefit> Result5 = new List<GeneralProductBenefit>();

                        // A RowCount of 0 or less returns every product group unpaged.
                        if (RowCount > 0)
                            Result4 = Result4.Skip(pageIndex).Take(RowCount).ToList();


                            bool CalcTaxDues1 = CheckOptionCalcTaxDues();
                            // Totals are declared inside the loop, so each product is averaged
                            // from zero.
                            foreach (var item in Result4)
                            {
                                decimal AllBuyCount = 0;
                                decimal AllBuyPrice = 0;
                                decimal AllSellCount = 0;
                                decimal AllSellPrice = 0;

                                GeneralProductBenefit NewGeneral = new GeneralProductBenefit();
                                // Product fields come from the group's first line, since all lines
                                // in a group share a product ID.
                                NewGeneral.ProductCode = item.First().Product.Product_Code.ToString();
                                NewGeneral.ProductName = item.First().Product.Product_Name;
                                NewGeneral.StartDate = dtpStart ?? new DateTime(1800, 1, 1);
                                // A null product type is reported as 41 here, but the check below
                                // compares the stored type, so such a product is not averaged.
                                NewGeneral.ProductType = item.First().Product.Product_Type ?? 41;
                                // بدست اوردن کل میانگین محصول برای تعیین تعداد سهام (با در نظر گرفتن فاکتورهای خارج از تاریخ)
                                foreach (var item1 in item)
                                {
                                    // Only type-41 products update the running totals; for other
                                    // types every child shows StockCount 0 and StockPrice 0.
                                    if (item.First().Product.Product_Type == 41)
                                    {
                                        var referFactor = item1.Factor.Factor_ReferID ?? 0;
                                        var count = item1.FactorDetail_Count ?? 0;
                                        var FeeAmount = item1.FactorDetail_FeeAmount ?? 0;
                                        var DiscountAmount = (item1.FactorDetail_DiscountAmount1 ?? 0) +
                                            (item1.FactorDetail_DiscountAmount12 ?? 0);
                                        var Tax = item1.FactorDetail_TaxAmount ?? 0;
                                        var Dues = item1.FactorDetail_DuesAmount ?? 0;
                                        var CalcTaxDues = CalcTaxDues1;
                                        var CurrencyPrice = item1.FactorDetail_CurrencyPrice ?? 1;
                                        CalcFunc1(referFactor, count, FeeAmount, DiscountAmount,
                                        Tax, Dues, CalcTaxDues, CurrencyPrice, ref AllBuyCount,
                                        ref AllBuyPrice, ref AllSellCount, ref AllSellPrice);
                                    }

                                    ProductBenefit1 newBen = new ProductBenefit1()
                                    {
                                        factorID = item1.Factor.Factor_ID
                                    };
                                    newBen.FactorNumber = item1.Factor.Factor_FactorNum ?? 0;
                                    // Invoices with no customer get an empty name and code 0.
                                    newBen.CustomerName = item1.Factor.Customer != null ? item1.Factor.Customer.Customer_Name + " " + item1.Factor.Customer.Customer_family : "";
                                    newBen.CustomerCode = item1.Factor.Customer?.Customer_CustomerCode ?? 0;

                                    newBen.FactorReffer = item1.Factor.Factor_ReferID??0;
                                    newBen.ProductID = item1.FactorDetail_ProductID ?? 0;
                                    newBen.FactorDate = item1.Factor.Factor_FactorDate ?? DateTime.Now;
                                newBen.StockCount = AllBuyCount - AllSellCount;
                                    newBen.StockPrice = AllBuyPrice / (AllBuyCount != 0 ? AllBuyCount : 1);
                                    newBen.Count = item1.FactorDetail_Count ?? 0;
                                    // CalcTotalAmount reads the tax-and-dues setting again for
                                    // each line rather than using CalcTaxDues1.
                                    newBen.TotalAmount = CalcTotalAmount((item1.FactorDetail_FeeAmount ?? 0),
                                        (item1.FactorDetail_Count ?? 0), (item1.FactorDetail_DiscountAmount1 ?? 0) + (item1.FactorDetail_DiscountAmount12 ?? 0),
                                        item1.FactorDetail_TaxAmount ?? 0, item1.FactorDetail_DuesAmount ?? 0, item1.FactorDetail_CurrencyPrice ?? 1);

                                    var Newchild = newBen;
                                    NewGeneral.Children.Add(Newchild);
                                }

                                Result5.Add(NewGeneral);
                            }
                        return Result5;
                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex, "");
                        totalRowCount = 0;
                        return null;
                    }
        }

        /// <summary>
        /// Computes a line amount with the currency price applied to the fee only; discount, tax
        /// and dues are used as passed. Example: fee 10, currency price 2, count 3, discount 5, tax
        /// 4, dues 1 give 60 - 5 + 5 = 60 with the setting on and 55 with it off. It queries the
        /// setting on every call and returns 0 if anything throws.
        /// </summary>
        private decimal CalcTotalAmount(decimal fee, decimal count, decimal discount, decimal tax, decimal dues, decimal CurrencyPrice)
        {
            decimal result = 0;
            try
            {
                bool CalcTaxDues = CheckOptionCalcTaxDues();
                if (CalcTaxDues)
                {
                    result = fee * CurrencyPrice * count - discount + (tax + dues);
                }
                else { result = fee * CurrencyPrice * count - discount; }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Lists each customer with their sale invoices (refer ID in export, not recycled, customer
        /// present) and each invoice's benefit from Get_FactorBenefit. On an exception, the empty
        /// list created at the start is returned.
        /// </summary>
        public List<csBenefitCustomers> Get_Benefit_AllCustomers()
        {
            List<csBenefitCustomers> lstResult = new List<csBenefitCustomers>();
            try
            {

                // ToList materializes the grouping, so the Select below runs in memory and calls
                // Get_FactorBenefit, with its own queries, once per invoice.
                var Result = ClassDataBaseAsan7.asan_dbAsan7.Factors
                    .Where(w => w.Customer != null && (w.Factor_Recycle == false || w.Factor_Recycle == null) &&
                    export.Contains(w.Factor_ReferID ?? 0))
                    .GroupBy(g=>g.Customer).ToList();

                lstResult = Result.Select(f => new csBenefitCustomers()
                 {
                     CustomerCode = f.Key.Customer_CustomerCode ?? 0,
                     CustomerID = f.Key.Customer_ID,
                     CustomerName = f.Key.Customer_Name + " " + f.Key.Customer_family,
                     lstFactorBenefit = f.Select(d => new csFactorCustomerBenefit()
                      {
                          FactorID = d.Factor_ID,
                          FactorNumber = d.Factor_FactorNum ?? 0,
                          SumCount = d.FactorDetails.Sum(s=>s.FactorDetail_Count) ?? 0,
                          TotalAmount = d.Factor_TotalAmount ?? 0,
                          TotalBenefit = Get_FactorBenefit(d.Factor_ID)
                      }).ToList()
                 }).ToList();


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return lstResult;
        }



        /// <summary>
        /// Computes per-customer sale benefit. Every product's history is replayed across all
        /// customers before rows are kept for Customerid and from dtpStart, so averages include
        /// other customers' invoices and those before dtpStart. A line's benefit is its total less
        /// its count times the average at that line. totalCount is the number of product groups; on
        /// an exception it is 0 and an empty list is returned.
        /// </summary>
        public List<csBenefitCustomers> Get_Benefit_AllCustomers2(out int totalCount,
           int StartIndex, int RowCount,
            DateTime? dtpStart, DateTime? dtpEnd, int productid = 0, int Customerid = 0)
        {
            List<csBenefitCustomers> lstResult = new List<csBenefitCustomers>();

            try
            {
                int pageIndex = (StartIndex - 1) * RowCount;
                string sWhere = "";
                if (productid != 0)
                {
                    sWhere += string.Format("(FactorDetail_ProductID = {0})", productid);
                }
                if (dtpEnd != null)
                {
                    if (sWhere != "") sWhere += " and ";
                    sWhere += "(Factor.Factor_FactorDate.Value.Date <= @0)";
                }


                IEnumerable<FactorDetail> lstQ;
                // Invoices without a customer ID are excluded in both branches; the string filter
                // adds only product and end date.
                if (sWhere != "")
                    lstQ = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))
                        .Where(w=>w.Factor.Factor_CustomerID != null )
                        .AsQueryable().Where(sWhere,
                     (dtpEnd.HasValue ? dtpEnd.Value.Date : DateTime.Now.AddYears(100).Date));
                else lstQ = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))
                                        .Where(w => w.Factor.Factor_CustomerID != null);



                // Lines are ordered in memory before grouping, so each product group keeps date
                // order for CalcFunc1.
                var Result4 = from q1 in lstQ.OrderBy(o => o.Factor.Factor_FactorDate)
                              group q1 by q1.FactorDetail_ProductID
                              into g
                              select g;

                totalCount = Result4.Count();


                List<GeneralProductBenefit> Result5 = new List<GeneralProductBenefit>();
                List<ProductBenefit1> lst1 = new List<ProductBenefit1>();

                bool CalcTaxDues1 = CheckOptionCalcTaxDues();
                var lst = Result4;

                // Each product keeps its own totals and its own list lstP, which the backfill pass
                // below walks by position.
                foreach (var item in lst)
                {
                    decimal AllBuyCount = 0;
                    decimal AllBuyPrice = 0;
                    decimal AllSellCount = 0;
                    decimal AllSellPrice = 0;

                    List<ProductBenefit1> lstP = new List<ProductBenefit1>();

                    foreach (var item1 in item)
                    {
                        var referFactor = item1.Factor.Factor_ReferID ?? 0;
                        var count = item1.FactorDetail_Count ?? 0;
                        var FeeAmount = item1.FactorDetail_FeeAmount ?? 0;
                        var DiscountAmount = (item1.FactorDetail_DiscountAmount1 ?? 0) +
                            (item1.FactorDetail_DiscountAmount12 ?? 0);
                        var Tax = item1.FactorDetail_TaxAmount ?? 0;
                        var Dues = item1.FactorDetail_DuesAmount ?? 0;
                        var CalcTaxDues = CalcTaxDues1;
                        var CurrencyPrice = item1.FactorDetail_CurrencyPrice ?? 1;
                        CalcFunc1(referFactor, count, FeeAmount, DiscountAmount, Tax, Dues,
                        CalcTaxDues, CurrencyPrice, ref AllBuyCount, ref AllBuyPrice,
                        ref AllSellCount, ref AllSellPrice);

                        ProductBenefit1 newBen = new ProductBenefit1()
                        {
                            factorID = item1.Factor.Factor_ID
                        };
                        newBen.FactorReffer = item1.Factor.Factor_ReferID ?? 0;
                        newBen.FactorNumber = item1.Factor.Factor_FactorNum ?? 0;
                        newBen.ProductID = item1.FactorDetail_ProductID ?? 0;
                        newBen.FactorDate = item1.Factor.Factor_FactorDate ?? DateTime.Now;
                        // Snapshots are taken after CalcFunc1, so a sale line's average already
                        // reflects its own effect on the totals.
                        newBen.StockCount = AllBuyCount - AllSellCount;
                        newBen.StockPrice = AllBuyPrice / (AllBuyCount != 0 ? AllBuyCount : 1);
                        newBen.Count = item1.FactorDetail_Count ?? 0;
                        newBen.TotalAmount = CalcTotalAmount(item1.FactorDetail_FeeAmount ?? 0, item1.FactorDetail_Count ?? 0,
                            (item1.FactorDetail_DiscountAmount1 ?? 0) + (item1.FactorDetail_DiscountAmount12 ?? 0),
                            (item1.FactorDetail_TaxAmount ?? 0), (item1.FactorDetail_DuesAmount ?? 0),
                            item1.FactorDetail_CurrencyPrice ?? 1);
                        // Customer fields are read through the Customer navigation on every line.
                        newBen.Customerid = item1.Factor.Factor_CustomerID ?? 0;
                        newBen.CustomerCode = item1.Factor.Customer.Customer_CustomerCode ?? 0;
                        newBen.CustomerName = item1.Factor.Customer.Customer_Name + " " + item1.Factor.Customer.Customer_family; 
                        // A line with no positive average gets benefit 0 here; the pass below may
                        // fill it in from a later purchase.
                        newBen.Benefit = newBen.StockPrice > 0 ?newBen.TotalAmount - newBen.Count * newBen.StockPrice:0;


                        lstP.Add(newBen);
                    }

                    // Each export line with no positive average walks forward through the
                    // product's later lines to find the purchase that covers it. Countt starts at
                    // the sale's count, grows with each later non-import line and shrinks by each
                    // import smaller than it; the first import at least as large supplies its
                    // average. Example: a sale of 5 at average 0, then sale 2 (Countt 7), purchase
                    // 3 (Countt 4), purchase 6: 6 >= 4, so the sale takes that purchase's average.
                    // If no import covers it, the benefit stays 0.
                    if (lstP != null && lstP.Any(w => w.StockPrice <= 0 )) 
                    {
                        foreach (var item2 in lstP.Where(w=> export.Contains(w.FactorReffer) && w.StockPrice<=0))
                        {
                            var Countt = item2.Count;
                            for (int v = lstP.IndexOf(item2)+1; v < lstP.Count; v++)
                            {
                                if (import.Contains(lstP[v].FactorReffer))
                                {
                                    if (lstP[v].Count >= Countt)
                                    {
                                        item2.StockPrice = lstP[v].StockPrice;
                                        item2.Benefit = item2.TotalAmount - item2.Count * item2.StockPrice;
                                        break;
                                    }
                                    else Countt -= lstP[v].Count;
                                }
                                else
                                    Countt += lstP[v].Count;
                                
                                

                            }
                        }
                    }

                    // Adjusted lines from every product are pooled before grouping by customer.
                    lst1.AddRange(lstP);
                }

                // Customer and start-date filters apply here, after averages have been computed.
                // SumSale adds the totals of export lines dated on or after dtpStart, or after the
                // code's fallback date when dtpStart is null. The lines of each invoice are summed
                // into one entry.
                var Result6 = lst1
                    .Where(w => Customerid != 0 ? w.Customerid == Customerid : true)
                    .GroupBy(g=>g.Customerid)
                    .Select(c=> new csBenefitCustomers()
                {
                    CustomerCode=c.First().CustomerCode,
                    CustomerID = c.Key,
                    CustomerName=c.First().CustomerName,
                    SumSale= c.Where(w=>w.FactorDate >= (dtpStart ?? new DateTime(1800,1,1)).Date  &&
                    export.Contains(w.FactorReffer)).Sum(s=>s.TotalAmount),
                    lstFactorBenefit=  c.Where(w=>export.Contains(w.FactorReffer) 
                        && w.FactorDate >= (dtpStart ?? new DateTime(1800, 1, 1)).Date).GroupBy(e=>e.factorID).Select(f=>new csFactorCustomerBenefit()
                    {
                        FactorID=f.Key,
                        FactorNumber = f.First().FactorNumber,
                        FactorDate=f.First().FactorDate,
                        FactorRefer=f.First().FactorReffer,
                        SumCount=f.Sum(s=>s.Count),
                        TotalAmount=f.Sum(s=>s.TotalAmount),
                        TotalBenefit=f.Sum(s=>s.Benefit)
                    }).ToList()
                }).ToList();

                return Result6;


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                totalCount = 0;
                return lstResult;
            }

        }

        /// <summary>
        /// Same replay as Get_Benefit_AllCustomers2, but over invoices with a visitor and grouped
        /// by VisitorID; each result carries the visitor's ID and name in CustomerID and
        /// CustomerName. productid and CustomerIdb match by prefix of the product code and the
        /// customer code; when productid is 0 or less, any line with a positive product ID is kept.
        /// These filters run in the query, so averages cover only matching rows. Exceptions return
        /// the empty list.
        /// </summary>
        public List<csBenefitCustomers> Get_Benefit_AllVisitor(DateTime? dtpStart, DateTime? dtpEnd,
            long productid, int Visitorid, long CustomerIdb)
        {
            List<csBenefitCustomers> lstResult = new List<csBenefitCustomers>();

            try
            {
                string sWhere = "";
                if (Visitorid != 0)
                {
                    if (sWhere != "") sWhere += " and ";
                    sWhere += string.Format("(Factor.Factor_VisitorID = {0})", Visitorid);
                }
                if (dtpEnd != null)
                {
                    if (sWhere != "") sWhere += " and ";
                    sWhere += "(Factor.Factor_FactorDate.Value.Date <= @0)";
                }


                IEnumerable <FactorDetail> lstQ;
                // Both branches apply the same visitor, recycle, product and customer conditions;
                // the string filter adds only visitor ID and end date.
                if (sWhere != "")
                    lstQ = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                        .Where(w => w.Factor.Factor_VisitorID != null && (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))
                    .Where(w => (productid > 0 ? w.Product.Product_Code.ToString().StartsWith(productid.ToString()) :
                     (w.FactorDetail_ProductID) > 0) && (CustomerIdb > 0 ? w.Factor.Customer.Customer_CustomerCode.ToString().StartsWith(CustomerIdb.ToString()):true) )
                    .AsQueryable().Where(sWhere,
                     (dtpEnd.HasValue ? dtpEnd.Value.Date : DateTime.Now.AddYears(100).Date));
                else lstQ = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                .Where(w => w.Factor.Factor_VisitorID != null && (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))
                       .Where(w => (productid > 0 ? w.Product.Product_Code.ToString().StartsWith(productid.ToString()) :
                            (w.FactorDetail_ProductID) > 0) && (CustomerIdb > 0 ? w.Factor.Customer.Customer_CustomerCode.ToString().StartsWith(CustomerIdb.ToString()) : true));




                // lstQ is IEnumerable, so ordering and grouping run in memory and keep each
                // product's lines in date order.
                var Result4 = from q1 in lstQ.OrderBy(o => o.Factor.Factor_FactorDate)
                              group q1 by q1.FactorDetail_ProductID
                              into g
                              select g;



                List<GeneralProductBenefit> Result5 = new List<GeneralProductBenefit>();
                List<ProductBenefit1> lst1 = new List<ProductBenefit1>();

                bool CalcTaxDues1 = CheckOptionCalcTaxDues();
                var lst = Result4;

                foreach (var item in lst)
                {
                    decimal AllBuyCount = 0;
                    decimal AllBuyPrice = 0;
                    decimal AllSellCount = 0;
                    decimal AllSellPrice = 0;

                    List<ProductBenefit1> lstP = new List<ProductBenefit1>();

                    foreach (var item1 in item)
                    {
                        var referFactor = item1.Factor.Factor_ReferID ?? 0;
                        var count = item1.FactorDetail_Count ?? 0;
                        var FeeAmount = item1.FactorDetail_FeeAmount ?? 0;
                        var DiscountAmount = (item1.FactorDetail_DiscountAmount1 ?? 0) +
                            (item1.FactorDetail_DiscountAmount12 ?? 0);
                        var Tax = item1.FactorDetail_TaxAmount ?? 0;
                        var Dues = item1.FactorDetail_DuesAmount ?? 0;
                        var CalcTaxDues = CalcTaxDues1;
                        var CurrencyPrice = item1.FactorDetail_CurrencyPrice ?? 1;
                        CalcFunc1(referFactor, count, FeeAmount, DiscountAmount, Tax, Dues,
                        CalcTaxDues, CurrencyPrice, ref AllBuyCount, ref AllBuyPrice,
                        ref AllSellCount, ref AllSellPrice);

                        ProductBenefit1 newBen = new ProductBenefit1()
                        {
                            factorID = item1.Factor.Factor_ID
                        };
                        newBen.FactorReffer = item1.Factor.Factor_ReferID ?? 0;
                        newBen.FactorNumber = item1.Factor.Factor_FactorNum ?? 0;
                        newBen.ProductID = item1.FactorDetail_ProductID ?? 0;
                        newBen.FactorDate = item1.Factor.Factor_FactorDate ?? DateTime.Now;
                        newBen.StockCount = AllBuyCount - AllSellCount;
                        newBen.StockPrice = AllBuyPrice / (AllBuyCount != 0 ? AllBuyCount : 1);
                        newBen.Count = item1.FactorDetail_Count ?? 0;
                        // Math.Abs keeps every line total non-negative.
                        newBen.TotalAmount = Math.Abs(CalcTotalAmount(item1.FactorDetail_FeeAmount ?? 0, item1.FactorDetail_Count ?? 0,
                            (item1.FactorDetail_DiscountAmount1 ?? 0) + (item1.FactorDetail_DiscountAmount12 ?? 0),
                            (item1.FactorDetail_TaxAmount ?? 0), (item1.FactorDetail_DuesAmount ?? 0),
                            item1.FactorDetail_CurrencyPrice ?? 1));
                        newBen.VisitorID = item1.Factor.Factor_VisitorID??0;
                        newBen.VisitorName = item1.Factor.Visitor != null ?item1.Factor.Visitor.Visitor_Name + " " + item1.Factor.Visitor.Visitor_Family:"";
                        // Benefit is computed whatever the average; at average 0 the full total
                        // counts as benefit until it is adjusted below.
                        newBen.Benefit = newBen.TotalAmount- newBen.Count * newBen.StockPrice;

                        lstP.Add(newBen);
                    }
                    // Export lines with no positive average take the first positive average
                    // anywhere in the product's list, earlier or later, and their benefit drops by
                    // count times that value. Example: total 500, count 4, average 0 gives benefit
                    // 500; with a first positive average of 100, it becomes 500 - 400 = 100. If no
                    // average is positive, the value is 0 and the benefit is unchanged.
                    if (lstP != null && lstP.Any(w => w.StockPrice <= 0))
                    {
                        foreach (var item2 in lstP)
                        {
                            if (export.Contains(item2.FactorReffer) && item2.StockPrice <=0)
                            {
                                item2.StockPrice = lstP.Where(w => w.StockPrice > 0).Select(s => s.StockPrice).FirstOrDefault();
                                item2.Benefit -= item2.Count * item2.StockPrice;
                            }
                        }
                    }
                    lst1.AddRange(lstP);
                }


                // Start-date filtering happens here, after averaging, in the same way as in
                // Get_Benefit_AllCustomers2.
                lstResult = lst1.GroupBy(g=>g.VisitorID)
                    .Select(c=>new csBenefitCustomers()
                    {
                        CustomerID = c.Key,
                        CustomerName = c.First().VisitorName,
                        SumSale = c.Where(w => w.FactorDate >= (dtpStart ?? new DateTime(1800, 1, 1)).Date 
                            && export.Contains(w.FactorReffer)).Sum(s => s.TotalAmount),
                        lstFactorBenefit = c.Where
                        (w => export.Contains(w.FactorReffer) 
                        && w.FactorDate >= (dtpStart ?? new DateTime(1800, 1, 1)).Date).GroupBy(e => e.factorID).Select(f => new csFactorCustomerBenefit()
                        {
                            FactorID = f.Key,
                            FactorNumber = f.First().FactorNumber,
                            FactorDate = f.First().FactorDate,
                            FactorRefer = f.First().FactorReffer,
                            SumCount = f.Sum(s => s.Count),
                            TotalAmount = f.Sum(s => s.TotalAmount),
                            TotalBenefit = f.Sum(s => s.Benefit)
                        }).ToList()
                    }).ToList();

                return lstResult;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
              return lstResult;
            }

        }

        /// <summary>
        /// Reads the boolean of general setting 407 for ClassDataBaseAsan7.USID. A missing row, a
        /// null value or any exception yields false. Each call runs a query; the report methods
        /// call it once before their loops, while CalcTotalAmount calls it for every line.
        /// </summary>
        private bool CheckOptionCalcTaxDues()
        {
            bool CalcTaxDues1 = false;
            try
            {
                var Q2 = ClassDataBaseAsan7.asan_dbAsan7.SettingsGenerals.
                            Where(w => w.SettingsGeneral_Code == 407 && w.SettingsGeneral_USID == ClassDataBaseAsan7.USID).FirstOrDefault();
                CalcTaxDues1 = Q2 != null ? Q2.SettingsGeneral_boolValue ?? false : false;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return CalcTaxDues1;
        }


        /// <summary>
        /// Sums benefit over all products for invoices dated between StartDate and EndDate. The
        /// date range limits the history itself, so each product's average starts at StartDate and
        /// ignores earlier purchases. The value returned is the sum of each GeneralProductBenefit's
        /// Benefit over the children built here; on an exception, 0 is returned.
        /// </summary>
        public decimal CalcuteTotalBenefit(DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                

                // A null StartDate falls back to a far-past date and a null EndDate to a thousand
                // years ahead, so either bound can stay open; rows with a null invoice date fail
                // both comparisons and are left out.
                var Result4 = from q1 in ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                    .Where(w=>w.Factor.Factor_FactorDate >= ( StartDate ?? new DateTime(1800,1,1)) && w.Factor.Factor_FactorDate <= (EndDate ?? (DateTime.Now.AddYears(1000)) ) && 
                    (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) ).OrderBy(o => o.Factor.Factor_FactorDate)
                              group q1 by q1.FactorDetail_ProductID
                                  into g
                                  select g;



                List<GeneralProductBenefit> Result5 = new List<GeneralProductBenefit>();


                bool CalcTaxDues1 = CheckOptionCalcTaxDues();
                foreach (var item in Result4)
                {
                    decimal AllBuyCount = 0;
                    decimal AllBuyPrice = 0;
                    decimal AllSellCount = 0;
                    decimal AllSellPrice = 0;

                    GeneralProductBenefit NewGeneral = new GeneralProductBenefit();

                    foreach (var item1 in item)
                    {
                        var referFactor = item1.Factor.Factor_ReferID ?? 0;
                        var count = item1.FactorDetail_Count ?? 0;
                        var FeeAmount = item1.FactorDetail_FeeAmount ?? 0;
                        var DiscountAmount = (item1.FactorDetail_DiscountAmount1 ?? 0) +
                            (item1.FactorDetail_DiscountAmount12 ?? 0);
                        var Tax = item1.FactorDetail_TaxAmount ?? 0;
                        var Dues = item1.FactorDetail_DuesAmount ?? 0;
                        var CalcTaxDues = CalcTaxDues1;
                        var CurrencyPrice = item1.FactorDetail_CurrencyPrice ?? 1;

                        CalcFunc1(referFactor, count, FeeAmount, DiscountAmount, Tax, Dues,
                        CalcTaxDues, CurrencyPrice, ref AllBuyCount, ref AllBuyPrice,
                        ref AllSellCount, ref AllSellPrice);

                        ProductBenefit1 newBen = new ProductBenefit1()
                        {
                            factorID = item1.Factor.Factor_ID
                        };
                        newBen.FactorReffer = item1.Factor.Factor_ReferID ?? 0;
                        // Children here carry only refer ID, stock figures, count and total; no
                        // date, product or benefit is set on them.
                        newBen.StockCount = AllBuyCount - AllSellCount;
                        newBen.StockPrice = AllBuyPrice / (AllBuyCount != 0 ? AllBuyCount : 1);
                        newBen.Count = item1.FactorDetail_Count ?? 0;
                        newBen.TotalAmount = CalcTotalAmount(item1.FactorDetail_FeeAmount ?? 0, item1.FactorDetail_Count ?? 0,
                            (item1.FactorDetail_DiscountAmount1 ?? 0) + (item1.FactorDetail_DiscountAmount12 ?? 0),
                            item1.FactorDetail_TaxAmount ?? 0, item1.FactorDetail_DuesAmount ?? 0, item1.FactorDetail_CurrencyPrice ?? 1);

                        var Newchild = newBen;
                        NewGeneral.Children.Add(Newchild);
                    }

                    Result5.Add(NewGeneral);
                }

                decimal result = Result5.Sum(s => s.Benefit);
                return result;


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return 0;
            }
        }


    }
}
