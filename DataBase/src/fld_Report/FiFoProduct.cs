/*
 * Computes FIFO profit for each sale line and the FIFO value of remaining stock from the invoice
 * line table. The three Get_Benefit methods share one replay. They load all non-recycled lines up
 * to the end date, split them by Factor_ReferID into inbound lines (import) and sale lines
 * (export), and sort each set by date and group it by product. For each product, every sale line
 * then takes units from the oldest end of that product's inbound queue, and earns its unit sale
 * price minus the cost of the units taken. The three methods differ only in how the per-line
 * results are filtered and grouped: by product, by customer or by visitor.
 * Calc_FiFo_AllStockProduct values current store quantities against the newest inbound lines,
 * while CheckOptionCalcTaxDues decides whether tax and dues enter sale totals and inbound costs in
 * the profit replay.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SharedDLL;


namespace DataBase.fld_Report
{
    /// <summary>
    /// Holds no state besides the two ReferID sets, and each call reloads its data from
    /// ClassDataBaseAsan7.asan_dbAsan7.
    /// </summary>
    public class FiFoProduct
    {
        /// <summary>
        /// Factor_ReferID values whose lines count as inbound stock: they form the FIFO cost queue
        /// and, in Calc_FiFo_AllStockProduct, price the remaining stock. A null ReferID is read as
        /// 0, which is in neither set, so such lines take part in no report.
        /// </summary>
        public int[] import = { 1, 32, 34, 37 };

        /// <summary>
        /// Factor_ReferID values whose lines count as sales that draw down the inbound queue. Every
        /// method here tests membership with Contains, so editing either array changes all reports
        /// at once.
        /// </summary>
        public int[] export = { 2, 31, 35, 36, 40 };
        /// <summary>
        /// محاسبه سود و زیان برای همه محصولات 
        /// </summary>
        public List<csAllProduct_FiFoBenefit> Get_Benefit_FiFo_AllProduct(DateTime? StartDate, DateTime? EndDate, int ProductID = 0, int CustomerID = 0) {

            // Returns one entry per product that has sale lines, each with one child per sale line
            // carrying its FIFO Benefit. StartDate is only copied onto the parent, and children
            // are not filtered by it here. On an exception the error is logged and the entries
            // built so far are returned, so the list can be partial.
            List<csAllProduct_FiFoBenefit> benefitAll = new List<csAllProduct_FiFoBenefit>();
            try {
                // Loads everything up to EndDate with no lower bound, because sales before
                // StartDate still have to use up the older inbound units; without them, later
                // sales would be costed against stock already sold. A null EndDate becomes now
                // plus 100 years, which sets no end bound. ToList pulls the rows into memory, and
                // all later work runs on that list.
                List<FactorDetail> lstDetails = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => ((ProductID != 0 ? (w.FactorDetail_ProductID == ProductID) : true)) && (w.Factor.Factor_FactorDate.Value.Date <= (EndDate ?? DateTime.Now.AddYears(100)).Date) && ((w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))).ToList();

                // Sorting before grouping keeps each product's inbound lines in date order inside
                // its group, since in-memory grouping keeps source order; the list copied from a
                // group therefore starts at its oldest line.
                List<IGrouping<int?, FactorDetail>> lstImport = lstDetails.Where(w => import.Contains(w.Factor.Factor_ReferID ?? 0)).OrderBy(o => o.Factor.Factor_FactorDate).GroupBy(g => g.FactorDetail_ProductID).ToList(); //import factor
                // Sale-type lines of all customers, sorted by date the same way. The customer
                // filter, when CustomerID is not 0, is applied to the results only.
                List<IGrouping<int?, FactorDetail>> lstExport = lstDetails.Where(w => export.Contains((w.Factor.Factor_ReferID ?? 0))).OrderBy(o => o.Factor.Factor_FactorDate).GroupBy(g => g.FactorDetail_ProductID).ToList(); //export factor


                // Read once per call, and the same flag is applied to sale totals and to inbound
                // costs, so both sides of each Benefit use one basis.
                bool IsTaxAndDues =CheckOptionCalcTaxDues();


                // Only products that have sales are iterated; a product with inbound lines only
                // gets no entry.
                foreach (IGrouping<int?, FactorDetail> item in lstExport) {

                    // Name and code come from the first sale line's Product. A null StartDate is
                    // replaced by the far-past default used throughout this class.
                    csAllProduct_FiFoBenefit _csAllProduct_FiFoBenefit = new csAllProduct_FiFoBenefit {
                        ProductID = item.Key ?? 0,
                        ProductName = item.First().Product.Product_Name,
                        ProductCode = item.First().Product.Product_Code ?? 0,
                        lstChild = new List<csProduct_FiFoBenefit>(),
                        StartDate = StartDate ?? new DateTime(1800, 1, 1)
                    };
                     


                    // The sale lines of this product, in date order; they are matched one after
                    // another against the same queue.
                    List<FactorDetail> lst = item.ToList();// خروج
                    IGrouping<int?, FactorDetail> factordetal = null;
                    factordetal = lstImport.Where(w => w.Key == item.Key).FirstOrDefault(); // ورود
                    // When the product has no inbound lines, no children are built, but the parent
                    // is still added below if the customer test passes, with an empty lstChild.
                    if (factordetal != null) {

                    // A working copy of the group that is consumed and edited as sales are
                    // matched. All sale lines of this product share it, so each sale starts where
                    // the previous one stopped.
                    List<FactorDetail> ihods = factordetal.ToList();
                    
                    foreach (FactorDetail ext in lst) {
                        // Line total in the sale's own terms: fee times count, less both discount
                        // amounts. For example, fee 150, count 12 and no discounts give 1800.
                        decimal feat = ((ext.FactorDetail_FeeAmount ?? (decimal)0) * (ext.FactorDetail_Count ?? (decimal)0));
                        decimal total = (feat) - (ext.FactorDetail_DiscountAmount1 ?? (decimal)0) - (ext.FactorDetail_DiscountAmount12 ?? (decimal)0);                   
                        if (IsTaxAndDues)
                            total = total + (ext.FactorDetail_TaxAmount ?? (decimal)0) + (ext.FactorDetail_DuesAmount ?? (decimal)0);
                        // Only currency ids above 1 are converted; 0, null and 1 keep the stored
                        // amount, and a missing rate multiplies by 1.
                        if ((ext.FactorDetail_CurrencyID ?? 0) > 1)
                            total = total * (ext.FactorDetail_CurrencyPrice ?? (decimal)1); //  تبدیل به ریال
                        // The quantity still to be matched for this sale. A zero or negative count
                        // skips the loop below, so Benefit keeps its initial value.
                        decimal stockVCount = (ext.FactorDetail_Count ?? 0);
                         // Unit sale price after discounts, tax and conversion; a zero count
                         // divides by 1 instead of failing. With 1800 over 12 units, balance is
                         // 150.
                         var balance = (total / (stockVCount != 0 ? stockVCount : 1));
                        csProduct_FiFoBenefit _csAllProduct_FiFoBenefit_child = new csProduct_FiFoBenefit() {
                            FactorID = ext.FactorDetail_FactorID ?? 0,
                            FactorDate = ext.Factor.Factor_FactorDate ?? DateTime.Now,
                            CustomerID = ext.Factor.Factor_CustomerID ?? 0,
                            CustomerCode = ext.Factor.Customer.Customer_CustomerCode ?? 0,
                            CustomerName = ext.Factor.Customer.Customer_Name + " " + ext.Factor.Customer.Customer_family,
                            FactorRefer = ext.Factor.Factor_ReferID ?? 0,
                            FactorNumber = ext.Factor.Factor_FactorNum ?? 0,
                            TotalAmount = total,
                        };

                        // Each pass prices the head inbound line and takes from it as many units
                        // as the sale still needs. The loop ends when the sale is covered or the
                        // queue is empty, and in the latter case the unmatched units add nothing
                        // to Benefit. Example: queue A holds 10 units costing 1000 and B 5 units
                        // costing 600, and a 12-unit sale at 150 arrives. It takes all of A (1500
                        // − 1000 = 500), then 2 of B (300 − 240 = 60), giving Benefit 560, and
                        // leaves 3 units of B at 120 each at the head.
                        while (stockVCount > 0 && ihods.Any()) {
                                    // The head's cost is built the same way as the sale total, so
                                    // cost and revenue follow the same discount, tax and currency
                                    // rules.
                                    decimal feat2 = ((ihods[0].FactorDetail_FeeAmount ?? (decimal)0) * (ihods[0].FactorDetail_Count ?? (decimal)0));
                                    decimal fact2_Bedehi = (feat2) - (ihods[0].FactorDetail_DiscountAmount1 ?? (decimal)0) - (ihods[0].FactorDetail_DiscountAmount12 ?? (decimal)0);
                            if (IsTaxAndDues) {
                                        fact2_Bedehi = fact2_Bedehi + (ihods[0].FactorDetail_TaxAmount ?? (decimal)0) + (ihods[0].FactorDetail_DuesAmount ?? (decimal)0);
                            }
                            if ((ihods[0].FactorDetail_CurrencyID ?? 0) > 1)
                                        fact2_Bedehi = fact2_Bedehi * (ihods[0].FactorDetail_CurrencyPrice ?? (decimal)1); //  تبدیل به ریال


                                    // Unit cost of the head line; a zero or null count divides by
                                    // 1. StockPrice ends up holding the unit cost of the last
                                    // inbound line touched for this sale.
                                    _csAllProduct_FiFoBenefit_child.StockPrice = fact2_Bedehi / ((ihods[0].FactorDetail_Count ?? (decimal)0) == 0 ? 1 : (ihods[0].FactorDetail_Count ?? (decimal)0));
                                    // On an exact match the whole head line is used up, so its
                                    // full cost is charged and it leaves the queue.
                                    if ((ihods[0].FactorDetail_Count ?? (decimal)0) == stockVCount) {
                                        _csAllProduct_FiFoBenefit_child.Benefit = _csAllProduct_FiFoBenefit_child.Benefit + ((stockVCount * balance) - fact2_Bedehi);
                                        ihods.Remove(ihods[0]);
                                        stockVCount = 0;
                                        break;
                                    }
                                    else if ((ihods[0].FactorDetail_Count ?? 0) > stockVCount) {
                                        // When the head holds more than needed, only the units
                                        // taken are charged, at the head's unit cost.
                                        decimal im = (_csAllProduct_FiFoBenefit_child.StockPrice * stockVCount);
                                        _csAllProduct_FiFoBenefit_child.Benefit = _csAllProduct_FiFoBenefit_child.Benefit + ((balance * stockVCount) - im);
                                        // The untaken units go back right behind the head as a
                                        // bare line whose fee is the already converted unit cost.
                                        // With no currency, discount or tax set on it, the next
                                        // pass recomputes its cost as exactly count times that
                                        // unit cost.
                                        ihods.Insert(1, new FactorDetail {
                                            FactorDetail_Count = (ihods[0].FactorDetail_Count ?? 0) - stockVCount,
                                            FactorDetail_FeeAmount = _csAllProduct_FiFoBenefit_child.StockPrice,
                                        });
                                        // Dropping the head makes the remainder the new head, so
                                        // the next sale line of this product starts from it.
                                        ihods.Remove(ihods[0]);
                                        stockVCount = 0;
                                        break;
                                    }
                                    else if ((ihods[0].FactorDetail_Count ?? 0) < stockVCount) {
                                        // When the head holds fewer units than needed, its whole
                                        // cost is charged against that many units at the sale
                                        // price, it is removed, and the loop continues with the
                                        // rest. A head with a zero or null count also lands here
                                        // and is removed without reducing the quantity.
                                        if (stockVCount > 0) {
                                            decimal im2 = (balance * (ihods[0].FactorDetail_Count ?? 0));//مبلغی که کالا برای همین فاکتور فروخته شده
                                            _csAllProduct_FiFoBenefit_child.Benefit = _csAllProduct_FiFoBenefit_child.Benefit + (im2 - fact2_Bedehi);
                                            stockVCount = stockVCount - (ihods[0].FactorDetail_Count ?? 0);
                                            ihods.Remove(ihods[0]);
                                        }
                                    }
                                }
                        if (CustomerID == 0 || _csAllProduct_FiFoBenefit_child.CustomerID == CustomerID)
                            _csAllProduct_FiFoBenefit.lstChild.Add(_csAllProduct_FiFoBenefit_child);
                    }
                        }
                        // The parent is kept when no customer is given, or when any of this
                        // product's sale lines belongs to that customer; its children then hold
                        // only that customer's lines.
                        if (CustomerID == 0 || lst.Any(w => w.Factor.Factor_CustomerID == CustomerID))
                            benefitAll.Add(_csAllProduct_FiFoBenefit);

                    
                }
               
            }
            catch (Exception ex) {
                // The error is logged and swallowed, and the caller gets whatever had been added
                // before the failure.
                ClassExceptions.exeption(ex, "");
            }

            return benefitAll;

        }
        /// <summary>
        /// محاسبه سود و زیان برای تمام مشتریان به صورت تجمیعی
        /// </summary>
        public List<csAllCustomer_FiFoBenefit> Get_Benefit_FiFo_AllCustomer(DateTime? StartDate, DateTime? EndDate, int ProductID = 0, int CustomerID = 0) {

            // Runs the same replay as Get_Benefit_FiFo_AllProduct, but gathers the per-line
            // results into one flat list and then sums them per customer. benefitAll is assigned
            // only after the replay, so an exception leaves it empty.
            List<csAllCustomer_FiFoBenefit> benefitAll = new List<csAllCustomer_FiFoBenefit>();
            try {
                // Same load as in the product report: there is no lower date bound, so earlier
                // sales consume stock before StartDate is applied in the grouping below.
                List<FactorDetail> lstDetails = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => ((ProductID != 0 ? (w.FactorDetail_ProductID == ProductID) : true)) && (w.Factor.Factor_FactorDate.Value.Date <= (EndDate ?? DateTime.Now.AddYears(100)).Date) && ((w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))).ToList();

                List<IGrouping<int?, FactorDetail>> lstImport = lstDetails.Where(w => import.Contains(w.Factor.Factor_ReferID ?? 0)).OrderBy(o => o.Factor.Factor_FactorDate).GroupBy(g => g.FactorDetail_ProductID).ToList(); //import factor
                List<IGrouping<int?, FactorDetail>> lstExport = lstDetails.Where(w => export.Contains((w.Factor.Factor_ReferID ?? 0))).OrderBy(o => o.Factor.Factor_FactorDate).GroupBy(g => g.FactorDetail_ProductID).ToList(); //export factor

                bool IsTaxAndDues = CheckOptionCalcTaxDues();
                // Collects the kept sale-line results of all products. Customer filtering happens
                // when a result is added, after its line has already consumed stock.
                List<csProduct_FiFoBenefit> _csAllProduct_FiFoBenefits0 = new List<csProduct_FiFoBenefit>();
                foreach (IGrouping<int?, FactorDetail> item in lstExport) {
                     var lst = (item).ToList();
                    IGrouping<int?, FactorDetail> factordetal = null;
                    factordetal = lstImport.Where(w => w.Key == item.Key).FirstOrDefault(); // ورود
                    // Products with sales but no inbound lines contribute nothing to this report.
                    if (factordetal != null) {

                    List<FactorDetail> ihods = factordetal.ToList(); // ورود

                    foreach (FactorDetail ext in lst) {
                        decimal feat = ((ext.FactorDetail_FeeAmount ?? (decimal)0) * (ext.FactorDetail_Count ?? (decimal)0));
                        decimal  total = (feat) - (ext.FactorDetail_DiscountAmount1 ?? (decimal)0) - (ext.FactorDetail_DiscountAmount12 ?? (decimal)0);
                        if (IsTaxAndDues) {
                            total = total + (ext.FactorDetail_TaxAmount ?? (decimal)0) + (ext.FactorDetail_DuesAmount ?? (decimal)0);
                        }
                        if ((ext.FactorDetail_CurrencyID ?? 0) > 1)
                           total = total * (ext.FactorDetail_CurrencyPrice ?? (decimal)1); //  تبدیل به ریال
                        decimal stockVCount = (ext.FactorDetail_Count ?? (decimal)0);
                        var balance = (total / (stockVCount != 0 ? stockVCount : 1));
                        csProduct_FiFoBenefit _csAllProduct_FiFoBenefit = new csProduct_FiFoBenefit {
                            FactorID = ext.FactorDetail_FactorID ?? 0,
                            FactorDate = ext.Factor.Factor_FactorDate ?? DateTime.Now,
                            CustomerID = ext.Factor.Factor_CustomerID ?? 0,
                            CustomerCode = ext.Factor.Customer.Customer_CustomerCode ?? 0,
                            CustomerName = ext.Factor.Customer.Customer_Name + " " + ext.Factor.Customer.Customer_family,
                            FactorRefer = ext.Factor.Factor_ReferID ?? 0,
                            FactorNumber = ext.Factor.Factor_FactorNum ?? 0,
                            TotalAmount = total,
                        };

                        // Matching is identical to the product report: one shared queue per
                        // product, the head priced first, and any surplus on the head pushed back
                        // as a bare line at unit cost.
                        while (stockVCount > 0 && ihods.Any()) {
                            decimal feat2 = ((ihods[0].FactorDetail_FeeAmount ?? (decimal)0) * (ihods[0].FactorDetail_Count ?? (decimal)0));
                            decimal fact2_Bedehi = (feat2) - (ihods[0].FactorDetail_DiscountAmount1 ?? (decimal)0) - (ihods[0].FactorDetail_DiscountAmount12 ?? (decimal)0);
                            if (IsTaxAndDues)
                                        fact2_Bedehi = fact2_Bedehi + (ihods[0].FactorDetail_TaxAmount ?? (decimal)0) + (ihods[0].FactorDetail_DuesAmount ?? (decimal)0);
                            if ((ihods[0].FactorDetail_CurrencyID ?? 0) > 1)
                                        fact2_Bedehi = fact2_Bedehi * (ihods[0].FactorDetail_CurrencyPrice ?? (decimal)1); //  تبدیل به ریال


                            _csAllProduct_FiFoBenefit.StockPrice = fact2_Bedehi / ((ihods[0].FactorDetail_Count ?? (decimal)0) == 0 ? 1 : (ihods[0].FactorDetail_Count ?? (decimal)0));
                            if ((ihods[0].FactorDetail_Count ?? (decimal)0) == stockVCount) {
                                _csAllProduct_FiFoBenefit.Benefit = _csAllProduct_FiFoBenefit.Benefit + ((stockVCount * balance) - fact2_Bedehi);
                                ihods.Remove(ihods[0]);
                                stockVCount = 0;
                                break;
                            }
                            else if ((ihods[0].FactorDetail_Count ?? 0) > stockVCount) {
                                decimal im = (_csAllProduct_FiFoBenefit.StockPrice * stockVCount);
                                _csAllProduct_FiFoBenefit.Benefit = _csAllProduct_FiFoBenefit.Benefit + ((balance * stockVCount) - im);
                                ihods.Insert(1, new FactorDetail {
                                    FactorDetail_Count = (ihods[0].FactorDetail_Count ?? 0) - stockVCount,
                                    FactorDetail_FeeAmount = _csAllProduct_FiFoBenefit.StockPrice,
                                });
                                ihods.Remove(ihods[0]);
                                stockVCount = 0;
                                break;
                            }
                            else if ((ihods[0].FactorDetail_Count ?? 0) < stockVCount) {
                                if (stockVCount > 0) {
                                    decimal im2 = (balance * (ihods[0].FactorDetail_Count ?? 0));//مبلغی که کالا برای همین فاکتور فروخته شده
                                    _csAllProduct_FiFoBenefit.Benefit = _csAllProduct_FiFoBenefit.Benefit + (im2 - fact2_Bedehi);
                                    stockVCount = stockVCount - (ihods[0].FactorDetail_Count ?? 0);
                                    ihods.Remove(ihods[0]);
                                }
                            }
                        }
                        // Every customer's lines are kept when CustomerID is 0; otherwise only
                        // that customer's.
                        if (CustomerID == 0 || _csAllProduct_FiFoBenefit.CustomerID == CustomerID)
                            _csAllProduct_FiFoBenefits0.Add(_csAllProduct_FiFoBenefit);
                    }
                        }

                }

                // Groups the results per customer. Lines dated before StartDate (a null StartDate
                // sets no lower limit) are left out of the sums and lstChilds, though they already
                // consumed stock. Benefit sums only positive line results and Loss only negative
                // ones, so Benefit plus Loss equals NetAmount: lines of 500, −40 and 60 give
                // Benefit 560, Loss −40 and NetAmount 520. A customer whose lines all predate
                // StartDate still gets an entry with zero sums.
                benefitAll = _csAllProduct_FiFoBenefits0.GroupBy(g => g.CustomerID).Select(b => new csAllCustomer_FiFoBenefit {
                    Customerid = b.Key,
                    CustomerName = b.First().CustomerName,
                    CustomerCode = b.First().CustomerCode,
                    Benefit = b.Where(w => w.FactorDate.Date >= (StartDate ?? new DateTime(1800, 1, 1)).Date && w.Benefit > 0).Sum(s => s.Benefit),
                    Loss = b.Where(w => w.FactorDate.Date >= (StartDate ?? new DateTime(1800, 1, 1)).Date && w.Benefit < 0).Sum(s => s.Benefit),
                    NetAmount = b.Where(w => w.FactorDate.Date >= (StartDate ?? new DateTime(1800, 1, 1)).Date).Sum(s => s.Benefit),
                    lstChilds = b.Where(w => w.FactorDate.Date >= (StartDate ?? new DateTime(1800, 1, 1)).Date).ToList()
                }).ToList();
            }
            catch (Exception ex) {
                // The error is logged, and the empty list created at the top is returned.
                ClassExceptions.exeption(ex, "");
            }

            return benefitAll;

        }
        /// <summary>
        /// محاسبه سود و زبان برای تمام ویزیتور ها به صورت تجمیعی
        /// </summary>
        public List<csAllCustomer_FiFoBenefit> Get_Benefit_FiFo_AllVisitor(DateTime? StartDate, DateTime? EndDate, int ProductID = 0, int VisitorID = 0) {

            // Runs the same replay a third time, with results summed per visitor of each sale's
            // factor.
            List<csAllCustomer_FiFoBenefit> benefitAll = new List<csAllCustomer_FiFoBenefit>();
            try {
                List<FactorDetail> lstDetails = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => ((ProductID != 0 ? (w.FactorDetail_ProductID == ProductID) : true)) && (w.Factor.Factor_FactorDate.Value.Date <= (EndDate ?? DateTime.Now.AddYears(100)).Date) && ((w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))).ToList();
                
                List<IGrouping<int?, FactorDetail>> lstImport = lstDetails.Where(w =>import.Contains( w.Factor.Factor_ReferID ?? 0)).OrderBy(o => o.Factor.Factor_FactorDate).GroupBy(g => g.FactorDetail_ProductID).ToList(); //import factor
                // All sales are replayed. Lines with no visitor are left out of the results, even when VisitorID is 0.
                List<IGrouping<int?, FactorDetail>> lstExport = lstDetails.Where(w =>
                    export.Contains((w.Factor.Factor_ReferID ?? 0))
                ).OrderBy(o => o.Factor.Factor_FactorDate).GroupBy(g => g.FactorDetail_ProductID).ToList(); //export factor



                bool IsTaxAndDues = CheckOptionCalcTaxDues();
          
                // Holds the kept results of all products before they are grouped by visitor.
                List<csProduct_FiFoBenefit> _csAllProduct_FiFoBenefits = new List<csProduct_FiFoBenefit>();
                foreach (IGrouping<int?, FactorDetail> item in lstExport) {
                    List<FactorDetail> lst = item.ToList();
                    IGrouping<int?, FactorDetail> factordetal = null;
                    factordetal = lstImport.Where(w => w.Key == item.Key).FirstOrDefault(); // ورود
                    // Products with no inbound lines add nothing to this report.
                    if (factordetal != null) {

                    List<FactorDetail> ihods = factordetal.ToList(); 

                    foreach (FactorDetail ext in lst) {
                        decimal feat = ((ext.FactorDetail_FeeAmount ?? (decimal)0) * (ext.FactorDetail_Count ?? (decimal)0));
                        decimal  total = (feat) - (ext.FactorDetail_DiscountAmount1 ?? (decimal)0) - (ext.FactorDetail_DiscountAmount12 ?? (decimal)0);
                        if (IsTaxAndDues) {
                            total = total + (ext.FactorDetail_TaxAmount ?? (decimal)0) + (ext.FactorDetail_DuesAmount ?? (decimal)0);
                        }
                        if ((ext.FactorDetail_CurrencyID ?? 0) > 1)
                          total = total * (ext.FactorDetail_CurrencyPrice ?? (decimal)1); //  تبدیل به ریال
                        // Unlike the other two reports, a null count gives a quantity of 1 here,
                        // so such a line takes one unit from the queue, while the total above
                        // counted it as 0.
                        decimal stockVCount = (ext.FactorDetail_Count ?? (decimal)1);
                        var balance = (total / ((stockVCount == 0) ? 1 : stockVCount));
                        // VisitorName is empty when the factor has no Visitor.
                        csProduct_FiFoBenefit _csAllProduct_FiFoBenefit = new csProduct_FiFoBenefit {
                            FactorID = ext.FactorDetail_FactorID ?? 0,
                            FactorDate = ext.Factor.Factor_FactorDate ?? DateTime.Now,
                            CustomerID = ext.Factor.Factor_CustomerID ?? 0,
                            CustomerCode = ext.Factor.Customer.Customer_CustomerCode ?? 0,
                            CustomerName = ext.Factor.Customer.Customer_Name + " " + ext.Factor.Customer.Customer_family,
                            FactorRefer = ext.Factor.Factor_ReferID ?? 0,
                            FactorNumber = ext.Factor.Factor_FactorNum ?? 0,
                            VisitorID = ext.Factor.Factor_VisitorID ?? 0,
                            VisitorName = ext.Factor.Visitor != null ? ext.Factor.Visitor.Visitor_Name + " " + ext.Factor.Visitor.Visitor_Family : "",
                            TotalAmount = total,
                        };

                        // Same FIFO matching as in the product report.
                        while (stockVCount > 0 && ihods.Any()) {
                            decimal feat2 = ((ihods[0].FactorDetail_FeeAmount ?? (decimal)0) * (ihods[0].FactorDetail_Count ?? (decimal)0));
                            decimal fact2_Bedehi = (feat2) - (ihods[0].FactorDetail_DiscountAmount1 ?? (decimal)0) - (ihods[0].FactorDetail_DiscountAmount12 ?? (decimal)0);
                            if (IsTaxAndDues)
                                        fact2_Bedehi = fact2_Bedehi + (ihods[0].FactorDetail_TaxAmount ?? (decimal)0) + (ihods[0].FactorDetail_DuesAmount ?? (decimal)0);
                            if ((ihods[0].FactorDetail_CurrencyID ?? 0) > 1)
                                        fact2_Bedehi = fact2_Bedehi * (ihods[0].FactorDetail_CurrencyPrice ?? (decimal)1); //  تبدیل به ریال


                                    _csAllProduct_FiFoBenefit.StockPrice = fact2_Bedehi / ((ihods[0].FactorDetail_Count ?? (decimal)0) == 0 ? 1 : (ihods[0].FactorDetail_Count ?? (decimal)0));
                                    if ((ihods[0].FactorDetail_Count ?? (decimal)0) == stockVCount) {
                                        _csAllProduct_FiFoBenefit.Benefit = _csAllProduct_FiFoBenefit.Benefit + ((stockVCount * balance) - fact2_Bedehi);
                                        ihods.Remove(ihods[0]);
                                        stockVCount = 0;
                                        break;
                                    }
                                    else if ((ihods[0].FactorDetail_Count ?? 0) > stockVCount) {
                                        decimal im = (_csAllProduct_FiFoBenefit.StockPrice * stockVCount);
                                        _csAllProduct_FiFoBenefit.Benefit = _csAllProduct_FiFoBenefit.Benefit + ((balance * stockVCount) - im);
                                        ihods.Insert(1, new FactorDetail {
                                            FactorDetail_Count = (ihods[0].FactorDetail_Count ?? 0) - stockVCount,
                                            FactorDetail_FeeAmount = _csAllProduct_FiFoBenefit.StockPrice,
                                        });
                                        ihods.Remove(ihods[0]);
                                        stockVCount = 0;
                                        break;
                                    }
                                    else if ((ihods[0].FactorDetail_Count ?? 0) < stockVCount) {
                                        if (stockVCount > 0) {
                                            decimal im2 = (balance * (ihods[0].FactorDetail_Count ?? 0));//مبلغی که کالا برای همین فاکتور فروخته شده
                                            _csAllProduct_FiFoBenefit.Benefit = _csAllProduct_FiFoBenefit.Benefit + (im2 - fact2_Bedehi);
                                            stockVCount = stockVCount - (ihods[0].FactorDetail_Count ?? 0);
                                            ihods.Remove(ihods[0]);
                                        }
                                    }
                                }
                        // The test reads the factor's own VisitorID, not the 0 default stored on
                        // the result record.
                        if (ext.Factor.Factor_VisitorID != null && (VisitorID == 0 || ext.Factor.Factor_VisitorID == VisitorID))
                            _csAllProduct_FiFoBenefits.Add(_csAllProduct_FiFoBenefit);
                    }
                        }

                }

                // Groups per visitor, and Customerid receives the visitor id. CustomerName and
                // CustomerCode are those of the first line's customer in each group. Sums and the
                // StartDate cut work as in the customer report.
                benefitAll = _csAllProduct_FiFoBenefits.GroupBy(g => g.VisitorID).Select(b => new csAllCustomer_FiFoBenefit {
                    Customerid = b.Key,
                    CustomerName = b.First().CustomerName,
                    CustomerCode = b.First().CustomerCode,
                    Benefit = b.Where(w => w.FactorDate.Date >= (StartDate ?? new DateTime(1800, 1, 1)).Date && w.Benefit > 0).Sum(s => s.Benefit),
                    Loss = b.Where(w => w.FactorDate.Date >= (StartDate ?? new DateTime(1800, 1, 1)).Date && w.Benefit < 0).Sum(s => s.Benefit),
                    NetAmount = b.Where(w => w.FactorDate.Date >= (StartDate ?? new DateTime(1800, 1, 1)).Date).Sum(s => s.Benefit),
                    VisitorID = b.First().VisitorID,
                    VisitorName = b.First().VisitorName,
                    lstChilds = b.Where(w => w.FactorDate.Date >= (StartDate ?? new DateTime(1800, 1, 1)).Date).ToList()
                }).ToList();
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex, "");
            }
            return benefitAll;
        }
        /// <summary>
        /// موجودی کالا به صورت  کلی
        /// </summary>
        public List<csMojudiKala> Calc_FiFo_AllStockProduct() {

            // Values current stock per product by pricing its store quantity against the most
            // recent inbound lines, and stores that value, not the quantity, in Mojudi. Tax, dues
            // and discounts are not applied here, and the fee is multiplied by CurrencyPrice (null
            // read as 1) whatever the currency id.
            List<csMojudiKala> allStockProduct = new List<csMojudiKala>();
            try {
                // Kept as a query rather than a list, so each product below runs its own filtered
                // query against it.
                var lstexport = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null));
                // Total store quantity per product, summed across all store rows, with a null
                // count read as 0.
                var lstmojodi = from g in ClassDataBaseAsan7.asan_dbAsan7.StoreProducts
                                group g by g.StoreProduct_ProductID into c
                                select new {
                                    Remain = c.Sum(s => (s.StoreProduct_Count ?? 0)),
                                    productid = c.Key
                                };
                // Products whose total is 0 are skipped. Negative totals pass this test but skip
                // the loop, so they are stored with value 0.
                foreach (var item in lstmojodi.Where(w => w.Remain != 0).ToList()) {

                     // Newest inbound lines come first: under FIFO the oldest units leave first,
                     // so what remains is valued at the latest purchases.
                     var lstt = lstexport.Where(w => w.FactorDetail_ProductID == item.productid && import.Contains( (w.Factor.Factor_ReferID ?? 0))).OrderByDescending(o => o.Factor.Factor_FactorDate).ToList();
                    int i = 0;
                    decimal price = 0;
                    decimal mojodi = item.Remain;
                    while (mojodi > 0 && i < lstt.Count) {
                        // A null line count makes this test false, so the else branch adds 0 and
                        // moves on without reducing the remainder.
                        if ((mojodi <= lstt[i].FactorDetail_Count)) {
                            price = price + ((mojodi) * (lstt[i].FactorDetail_FeeAmount ?? (decimal)0) * (lstt[i].FactorDetail_CurrencyPrice ?? (decimal)1));
                            mojodi = 0;
                        }
                        else {
                            price = price + ((lstt[i].FactorDetail_Count ?? (decimal)0) * (lstt[i].FactorDetail_FeeAmount ?? (decimal)0) * (lstt[i].FactorDetail_CurrencyPrice ?? (decimal)1));
                            mojodi = mojodi - (lstt[i].FactorDetail_Count ?? (decimal)0);
                            i++;
                        }
                    }
                    // A null product id is stored as 0.
                    allStockProduct.Add(new csMojudiKala() { ProductID = item.productid ?? 0, Mojudi = price });

                }
            }
            catch (Exception ex) {
                // The error is logged, and the products valued so far are returned.
                ClassExceptions.exeption(ex, "");
            }
             return allStockProduct;

        }

        /// <summary>
        /// بررسی گزینه مالیات و عوارض در محاسبات
        /// </summary>
        bool CheckOptionCalcTaxDues() {
            bool IsTaxAndDues = false;
            try {
                // Reads the general setting with code 407 for the current ClassDataBaseAsan7.USID.
                // A missing row or a null value gives false, and so does any exception, which is
                // logged.
                var sett = ClassDataBaseAsan7.asan_dbAsan7.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 407 && w.SettingsGeneral_USID == ClassDataBaseAsan7.USID).FirstOrDefault();
                IsTaxAndDues = ((sett != null ? sett.SettingsGeneral_boolValue : false) ?? false);
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex, "");
            }
            return IsTaxAndDues;
        }
    }
}
