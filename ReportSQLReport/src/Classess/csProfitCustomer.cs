/*
 * Builds profit reports from sales invoices. Each public method widens the date range to whole
 * days and loads the average-fee history of products up to the end date. It then fills the class
 * fields with non-recycled customers and products, plus visitors in every method except
 * GetProfitProducts. It reads the matching invoice lines into flat tempFactorDetailClass rows,
 * groups them by visitor, customer or product, and passes each group to CalcProfit or
 * CalcProfit_Per_visitor. Those methods price every line against the average fee in effect at its
 * date. They read only the fields, so a public method must fill them before calling them.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Report.SQLReport.Classess
{
    public class csProfitCustomer
    {
        /// <summary>
        /// Average-fee history from usp_GetAll_AvgFee_Products, reloaded by each public method. The
        /// calc methods pick, per product, the record whose DateOp is the latest one not after the
        /// line's date.
        /// </summary>
        List<SharedDLL.usp_GetAll_AvgFee_ProductsResult> List_avgFee_Product;
        /// <summary>
        /// Lookup lists reloaded on each public call with non-recycled rows only. A line whose
        /// product, customer or visitor is recycled therefore falls back to the error labels or
        /// zero codes in the calc methods.
        /// </summary>
        List<Product> Products;
        List<Customer> customers;
        List<Visitor> visitors;

        /// <summary>
        /// Profit grouped by visitor: one row per distinct Factor_VisitorID among the matching
        /// lines, null included, optionally limited to visitorID. Each row holds CalcProfit's
        /// per-line records for that visitor's lines.
        /// </summary>
        public List<BaseProfitProductCustomerGrouped> GetProfitVisitorPerVisitor(DateTime? fromDate, DateTime? ToDate, int? visitorID = null)
        {
            // Widens the range to whole days: fromDate becomes midnight and ToDate becomes
            // 23:59:59 of its day, so a ToDate at 14:30 still takes in invoices from later that
            // afternoon. A null leaves that side of the range open.
            fromDate = fromDate == null ? (DateTime?)null : new DateTime(fromDate?.Year ?? 0, fromDate?.Month ?? 0, fromDate?.Day ?? 0, 0, 0, 0);
            ToDate = ToDate == null ? (DateTime?)null : new DateTime(ToDate?.Year ?? 0, ToDate?.Month ?? 0, ToDate?.Day ?? 0, 23, 59, 59);

            var bppcg = new List<BaseProfitProductCustomerGrouped>();

            // The average-fee history is fetched as of ToDate before the context opens, so a null
            // ToDate is passed to the procedure unchanged.
            List_avgFee_Product = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_GetAll_AvgFee_Products(ToDate).ToList();
            // The lookups and the query below share this context. The parallel grouping also runs
            // inside it but reads only lists that are already materialized.
            using (AccountingDataContext.AccountingDataContextDataContext ddb = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                customers = ddb.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList();
                Products = ddb.Products.Where(p => p.Product_Recycle == false || p.Product_Recycle == null).ToList();
                visitors = ddb.Visitors.Where(p => p.Visitor_Recycle == false || p.Visitor_Recycle == null).ToList();

                #region In Mojood
                // Joins invoice headers to their lines and keeps non-recycled headers with refer
                // 2, 32 or 40 and lines with detail refer 41, 55 or 56. totalAmount is the net
                // line value: fee 100 × count 3 − discounts 20 and 10 gives 270.
                var Enteries = (from f in ddb.Factors
                                join fd in ddb.FactorDetails on f.Factor_ID equals fd.FactorDetail_FactorID

                                where (f.Factor_ReferID == 2 || f.Factor_ReferID == 32 || f.Factor_ReferID == 40)
                               && (f.Factor_Recycle == null || f.Factor_Recycle == false) 
                               && (visitorID== null || f.Factor_VisitorID== visitorID)
                               && (fromDate == null || f.Factor_FactorDate >= fromDate) && (ToDate == null || f.Factor_FactorDate <= ToDate)
                                && (fd.FactorDetail_ReferFactoDetailID == 41 || fd.FactorDetail_ReferFactoDetailID == 55 || fd.FactorDetail_ReferFactoDetailID==56)
                                
                                select new tempFactorDetailClass
                                {
                                    // A missing customer, refer, count or fee becomes 0, and a
                                    // missing date becomes the current time, which then decides
                                    // which average-fee record applies.
                                    customerID = f.Factor_CustomerID ?? 0,
                                    visitorID = f.Factor_VisitorID,
                                    refer = f.Factor_ReferID ?? 0,
                                    factorDate = f.Factor_FactorDate ?? DateTime.Now,
                                    factorID = f.Factor_ID,
                                    productID = fd.FactorDetail_ProductID ?? 0,
                                    productFee = fd.FactorDetail_FeeAmount ?? 0,
                                    count = fd.FactorDetail_Count ?? 0,
                                    totalAmount = ((fd.FactorDetail_FeeAmount ?? 0) * (fd.FactorDetail_Count ?? 0)) - (fd.FactorDetail_DiscountAmount1 ?? 0) - (fd.FactorDetail_DiscountAmount12 ?? 0)
                                }).OrderBy(p=>p.customerID).ToList();

                #endregion


                var Sales = Enteries.ToList();

                int cnt = 1;
                // Each distinct visitor ID becomes one row, built in parallel. Rows therefore
                // arrive in any order, and Row comes from an interlocked counter starting at 1,
                // which yields the unique values 1, 2, 3 and so on.
                System.Threading.Tasks.Parallel.ForEach(Sales.GroupBy(p => p.visitorID).Select(p => p.Key).ToList(),
                    item =>
                {
                    // A null visitor gets a fixed label. A visitor missing from the loaded list
                    // yields a name of a single space, because both null parts concatenate to
                    // empty strings.
                    var row = new BaseProfitProductCustomerGrouped
                    {
                        Row = System.Threading.Interlocked.Increment(ref cnt) - 1,
                        visitorID = item,
                        CustomerName = item == null ? "خودمان " : visitors.Where(p=>p.Visitor_Id==item).FirstOrDefault()?.Visitor_Name +" "+ visitors.Where(p => p.Visitor_Id == item).FirstOrDefault()?.Visitor_Family,
                        ProfitProducts = CalcProfit(Sales.Where(p=>p.visitorID==item))
                    };
                    // List<T> is not thread-safe, so additions from the parallel workers are
                    // serialized by locking on the list itself.
                    lock (bppcg) bppcg.Add(row);
                });
            }

            // Sorting by Row gives a fixed order, but which visitor receives which number still
            // depends on thread scheduling.
            var oo = bppcg.OrderBy(p => p.Row).ToList();
            return oo;
        }
        /// <summary>
        /// Profit of the sales per customer: the same sales as GetProfitVisitorPerVisitor, limited
        /// to the customer whose code is customerCode when one is given, with one row per customer
        /// (name and family) holding the profit of that customer's lines.
        /// </summary>
        public List<BaseProfitProductCustomerGrouped> GetProfitCustomer(DateTime? fromDate, DateTime? ToDate, long? customerCode = null)
        {
            fromDate = fromDate == null ? (DateTime?)null : new DateTime(fromDate?.Year ?? 0, fromDate?.Month ?? 0, fromDate?.Day ?? 0, 0, 0, 0);
            ToDate = ToDate == null ? (DateTime?)null : new DateTime(ToDate?.Year ?? 0, ToDate?.Month ?? 0, ToDate?.Day ?? 0, 23, 59, 59);

            var bppcg = new List<BaseProfitProductCustomerGrouped>();

            List_avgFee_Product = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_GetAll_AvgFee_Products(ToDate).ToList();
            using (AccountingDataContext.AccountingDataContextDataContext ddb = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                customers = ddb.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList();
                Products = ddb.Products.Where(p => p.Product_Recycle == false || p.Product_Recycle == null).ToList();
                visitors = ddb.Visitors.Where(p => p.Visitor_Recycle == false || p.Visitor_Recycle == null).ToList();

                // The code is resolved through the loaded non-recycled customers. A code with no
                // match leaves customerID null while customerCode stays non-null, so the query
                // still applies the customer condition, now with a null ID.
                int? customerID = customerCode == null ? (int?)null : customers.Where(p => p.Customer_CustomerCode == customerCode).Select(p => (int?)p.Customer_ID).FirstOrDefault();

                // Same line selection and net-amount formula as the visitor report, but filtered
                // on the resolved customer instead of the visitor.
                var Sales = (from f in ddb.Factors
                             join fd in ddb.FactorDetails on f.Factor_ID equals fd.FactorDetail_FactorID
                             where (f.Factor_ReferID == 2 || f.Factor_ReferID == 32 || f.Factor_ReferID == 40)
                             && (f.Factor_Recycle == null || f.Factor_Recycle == false)
                             && (customerCode == null || f.Factor_CustomerID == customerID)
                             && (fromDate == null || f.Factor_FactorDate >= fromDate) && (ToDate == null || f.Factor_FactorDate <= ToDate)
                             && (fd.FactorDetail_ReferFactoDetailID == 41 || fd.FactorDetail_ReferFactoDetailID == 55 || fd.FactorDetail_ReferFactoDetailID == 56)
                             select new tempFactorDetailClass
                             {
                                 customerID = f.Factor_CustomerID ?? 0,
                                 visitorID = f.Factor_VisitorID,
                                 refer = f.Factor_ReferID ?? 0,
                                 factorDate = f.Factor_FactorDate ?? DateTime.Now,
                                 factorID = f.Factor_ID,
                                 productID = fd.FactorDetail_ProductID ?? 0,
                                 productFee = fd.FactorDetail_FeeAmount ?? 0,
                                 count = fd.FactorDetail_Count ?? 0,
                                 totalAmount = ((fd.FactorDetail_FeeAmount ?? 0) * (fd.FactorDetail_Count ?? 0)) - (fd.FactorDetail_DiscountAmount1 ?? 0) - (fd.FactorDetail_DiscountAmount12 ?? 0)
                             }).OrderBy(p => p.customerID).ToList();

                int cnt = 1;
                // Runs sequentially, so Row counts 1, 2, 3 in loop order. Invoices without a
                // customer all share customerID 0 and form a single row.
                foreach (int item in Sales.Select(p => p.customerID).Distinct().ToList())
                {
                    // A customer missing from the lookup gives code 0 and a name of a single
                    // space.
                    Customer cust = customers.FirstOrDefault(p => p.Customer_ID == item);
                    bppcg.Add(new BaseProfitProductCustomerGrouped
                    {
                        Row = cnt++,
                        CustomerID = item,
                        customerCode = cust?.Customer_CustomerCode ?? 0,
                        CustomerName = cust?.Customer_Name + " " + cust?.Customer_family,
                        ProfitProducts = CalcProfit(Sales.Where(p => p.customerID == item))
                    });
                }
            }
            return bppcg;
        }
        /// <summary>
        /// Profit per product: invoice lines, limited to productID when one is given, plus
        /// production-document lines with TypeContent 1 in the date range. They are grouped by
        /// product ID, with code and name taken from the product lookup.
        /// </summary>
        public List<BaseProfitProductGrouped> GetProfitProducts(DateTime? fromDate, DateTime? ToDate, int? productID = null)
        {
            fromDate = fromDate == null ? (DateTime?)null : new DateTime(fromDate?.Year ?? 0, fromDate?.Month ?? 0, fromDate?.Day ?? 0, 0, 0, 0);
            ToDate = ToDate == null ? (DateTime?)null : new DateTime(ToDate?.Year ?? 0, ToDate?.Month ?? 0, ToDate?.Day ?? 0, 23, 59, 59);

            var bppcg = new List<BaseProfitProductGrouped>();

            List_avgFee_Product = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_GetAll_AvgFee_Products(ToDate).ToList();

            using (AccountingDataContext.AccountingDataContextDataContext ddb = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                customers = ddb.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList();
                Products = ddb.Products.Where(p => p.Product_Recycle == false || p.Product_Recycle == null).ToList();

                #region In mojood
                // Same invoice selection as the other reports, filtered by product on the detail
                // line instead of on the header.
                var Enteries = (from f in ddb.Factors
                                join fd in ddb.FactorDetails on f.Factor_ID equals fd.FactorDetail_FactorID

                                where 
                              ( f.Factor_ReferID == 2 || f.Factor_ReferID == 32 || f.Factor_ReferID == 40 )
                               && (f.Factor_Recycle == null || f.Factor_Recycle == false)
                               && (productID == null || fd.FactorDetail_ProductID == productID)
                               && (fromDate == null || f.Factor_FactorDate >= fromDate) && (ToDate == null || f.Factor_FactorDate <= ToDate)
                                && (fd.FactorDetail_ReferFactoDetailID == 41 || fd.FactorDetail_ReferFactoDetailID == 55 || fd.FactorDetail_ReferFactoDetailID == 56)
                                select new tempFactorDetailClass
                                {
                                    customerID = f.Factor_CustomerID ?? 0,
                                    refer = f.Factor_ReferID ?? 0,
                                    factorDate = f.Factor_FactorDate ?? DateTime.Now,
                                    factorID = f.Factor_ID,
                                    productID = fd.FactorDetail_ProductID ?? 0,
                                    productFee = fd.FactorDetail_FeeAmount ?? 0,
                                    count = fd.FactorDetail_Count ?? 0,
                                    totalAmount = ((fd.FactorDetail_FeeAmount ?? 0) * (fd.FactorDetail_Count ?? 0)) - (fd.FactorDetail_DiscountAmount1 ?? 0) - (fd.FactorDetail_DiscountAmount12 ?? 0)
                                }).OrderBy(p => p.customerID).ToList();

                var Sales = Enteries.ToList();

                // Production-document lines are added as pseudo-sales. customerID -222 marks them
                // so that CalcProfit substitutes a placeholder customer, refer 222 leaves the sign
                // factor at 1, and factorID is 0. totalAmount is the stored line amount rather
                // than fee × count.
                var addEnteries = (from ph in ddb.ProduceDocHeaders
                                   join pd in ddb.ProduceDocDetails on ph.ProduceDocHeader_ID equals pd.ProduceDocDetail_DocHeaderId
                                   where (ph.ProduceDocHeader_Recycle == null || ph.ProduceDocHeader_Recycle == false)
                                  && (fromDate == null || ph.ProduceDocHeader_Date >= fromDate) && (ToDate == null || ph.ProduceDocHeader_Date <= ToDate)
                                  && pd.ProduceDocDetail_TypeContent == 1
                                   select new tempFactorDetailClass
                                   {
                                       customerID = -222,
                                       factorDate = ph.ProduceDocHeader_Date ?? DateTime.Now,
                                       factorID = 0,
                                       productID = pd.ProduceDocDetail_ProductOrCustomerID ?? 0,
                                       productFee = pd.ProduceDocDetail_Fee ?? 0,
                                       count = pd.ProduceDocDetail_QTY ?? 0,
                                       refer = 222,
                                       totalAmount = pd.ProduceDocDetail_Amount ?? 0,
                                   }).ToList();
                                   
                // Production lines join the sales before grouping, so they count toward their
                // product's row.
                Sales.AddRange(addEnteries);
                #endregion

                int cnt = 1;
                // One row per product ID, with lines that have no product sharing ID 0. An unknown
                // product gets code 0 and an empty name.
                System.Threading.Tasks.Parallel.ForEach(Sales.GroupBy(p => p.productID).Select(p => p.Key).ToList(),
                    item =>
                    {
                        var row = new BaseProfitProductGrouped
                        {
                            Row = System.Threading.Interlocked.Increment(ref cnt) - 1,
                            ProductID = item,
                            ProductCode = Products.Where(c => c.Product_ID == item).FirstOrDefault()?.Product_Code ?? 0,
                            ProductName = Products.Where(c => c.Product_ID == item).FirstOrDefault()?.Product_Name ?? "",
                            ProfitProducts = CalcProfit(Sales.Where(p => p.productID == item))
                        };
                        lock (bppcg) bppcg.Add(row);
                    });
            }

            var oo = bppcg.OrderBy(p => p.Row).ToList();
            return oo;
        }
        /// <summary>
        /// Profit per product broken down by visitor. It uses the same invoice selection as
        /// GetProfitProducts but without production documents. Each product's lines go to
        /// CalcProfit_Per_visitor, which collapses them into one record per visitor name.
        /// </summary>
        public List<BaseProfitProductGrouped> GetProfitVisitorPerProduct(DateTime? fromDate, DateTime? ToDate, int? productID = null)
        {
            fromDate = fromDate == null ? (DateTime?)null : new DateTime(fromDate?.Year ?? 0, fromDate?.Month ?? 0, fromDate?.Day ?? 0, 0, 0, 0);
            ToDate = ToDate == null ? (DateTime?)null : new DateTime(ToDate?.Year ?? 0, ToDate?.Month ?? 0, ToDate?.Day ?? 0, 23, 59, 59);

            var bppcg = new List<BaseProfitProductGrouped>();

            List_avgFee_Product = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_GetAll_AvgFee_Products(ToDate).ToList();
            using (AccountingDataContext.AccountingDataContextDataContext ddb = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                customers = ddb.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList();
                Products = ddb.Products.Where(p => p.Product_Recycle == false || p.Product_Recycle == null).ToList();
                visitors = ddb.Visitors.Where(p => p.Visitor_Recycle == false || p.Visitor_Recycle == null).ToList();

                #region In mojood
                var Enteries = (from f in ddb.Factors
                                join fd in ddb.FactorDetails on f.Factor_ID equals fd.FactorDetail_FactorID

                                where (f.Factor_ReferID == 2 || f.Factor_ReferID == 32 || f.Factor_ReferID == 40)
                               && (f.Factor_Recycle == null || f.Factor_Recycle == false)
                              && (productID == null || fd.FactorDetail_ProductID == productID)
                               && (fromDate == null || f.Factor_FactorDate >= fromDate) && (ToDate == null || f.Factor_FactorDate <= ToDate)

                                && (fd.FactorDetail_ReferFactoDetailID == 41 || fd.FactorDetail_ReferFactoDetailID == 55 || fd.FactorDetail_ReferFactoDetailID == 56)
                                select new tempFactorDetailClass
                                {
                                    visitorID = f.Factor_VisitorID,
                                    refer = f.Factor_ReferID ?? 0,
                                    customerID = f.Factor_CustomerID ?? 0,
                                    factorDate = f.Factor_FactorDate ?? DateTime.Now,
                                    factorID = f.Factor_ID,
                                    productID = fd.FactorDetail_ProductID ?? 0,
                                    productFee = fd.FactorDetail_FeeAmount ?? 0,
                                    count = fd.FactorDetail_Count ?? 0,
                                    totalAmount = ((fd.FactorDetail_FeeAmount ?? 0) * (fd.FactorDetail_Count ?? 0)) - (fd.FactorDetail_DiscountAmount1 ?? 0) - (fd.FactorDetail_DiscountAmount12 ?? 0)
                                }).OrderBy(p => p.customerID).ToList();

                #endregion

                var Sales = Enteries.ToList();


                int cnt = 1;
                System.Threading.Tasks.Parallel.ForEach(Sales.GroupBy(p => p.productID).Select(p => p.Key).ToList(),
                    item =>
                    {
                        var row = new BaseProfitProductGrouped
                        {
                            Row = System.Threading.Interlocked.Increment(ref cnt) - 1,
                            ProductID = item,
                            ProductCode = Products.Where(c => c.Product_ID == item).FirstOrDefault()?.Product_Code ?? 0,
                            ProductName = Products.Where(c => c.Product_ID == item).FirstOrDefault()?.Product_Name ?? "",
                            ProfitProducts = CalcProfit_Per_visitor(Sales.Where(p => p.productID == item))
                        };
                        lock (bppcg) bppcg.Add(row);
                    });
            }

            var oo = bppcg.OrderBy(p => p.Row).ToList();
            return oo;
        }

        /// <summary>
        /// Prices each line in parallel, then merges the records that share a visitor label and a
        /// product name. If anything throws, it reports the error on the UI thread and returns
        /// null.
        /// </summary>
        private List<ProfitProductCustomerClass> CalcProfit_Per_visitor(IEnumerable<tempFactorDetailClass> sales)
        {
            try
            {
                var result = new List<ProfitProductCustomerClass>();

                int mycnt = 1;
                System.Threading.Tasks.Parallel.ForEach(sales, item =>
                {
                    var ProductRecord = Products.Where(p => p.Product_ID == item.productID).FirstOrDefault();
                    var vis = visitors.Where(p => p.Visitor_Id == item.visitorID).FirstOrDefault();
                    int q = 1; int s = 1;
                    // Sign factor s: refer 32 lines count as negative, while refer 2 and any other
                    // refer (40 here) stay positive.
                    if (item.refer == 2) s = 1;
                    else if (item.refer == 32) s = -1;

                    // Products of type 42 flip the sign again, so a type-42 line under refer 32
                    // ends up positive.
                    if (ProductRecord?.Product_Type == 42)
                    {
                        q = -1;
                    }
                    var i = new ProfitProductCustomerClass();
                    // Takes the most recent average-fee record dated on or before the line's date.
                    // Unlike CalcProfit, it does not search forward when that record's Remain is
                    // negative.
                    var avgFeeRecord = List_avgFee_Product
                       .Where(p => p.ProductID == item.productID && p.DateOp <= item.factorDate)
                       .OrderByDescending(p => p.DateOp)
                       .FirstOrDefault();

                    // The interlocked counter gives each parallel line a unique Row. Those numbers
                    // are discarded when the records are merged below.
                    i.Row = System.Threading.Interlocked.Increment(ref mycnt) - 1;

                    // Profit = s × q × (net amount − avg fee × count): net 270, avg fee 80 and
                    // count 3 give 30, or −30 under refer 32. With no record the cost is 0, so the
                    // whole net amount counts as profit. A null AvgFee makes the result null,
                    // which ?? turns into 0.
                    i.benefit = s * q * (item.totalAmount - (avgFeeRecord == null ? 0 : avgFeeRecord.AvgFee * item.count)) ?? 0;

                    i.productID = item.productID;
                    i.count = item.count;
                    i.AvgFee = avgFeeRecord?.AvgFee ?? 0;
                    i.totalSell = s * q * item.totalAmount;
                    i.ProductCode = ProductRecord?.Product_Code ?? 0;
                    i.ProductName = ProductRecord?.Product_Name ?? "خطا در یافتن نام کالا";
                    i.ActionDate = item.factorDate;
                    // A null visitor ID gets the same fixed label as in the visitor report. A
                    // visitor missing from the lookup yields a space followed by the error label.
                    i.CustomerName = item.visitorID == null ? "خودمان" : vis?.Visitor_Name + " " + (vis?.Visitor_Family ?? "خطا در یافتن نام شخص");
                    // CustomerCode holds the visitor ID here, or 0 when the visitor is unknown.
                    i.CustomerCode = vis?.Visitor_Id ?? 0;

                    i.refer = item.refer;
                    i.factorID = item.factorID;
                    // result is shared across the parallel workers, so each addition locks on it.
                    lock (result) result.Add(i);

                });
                int cnt = 1;
                // Merges by visitor label and product name, summing count, benefit and totalSell;
                // AvgFee is the sum of the per-line fees, not their mean. totalSell is split by
                // refer but, with only refers 2, 32 and 40 as input, it equals the plain sum of
                // the signed amounts. Codes, IDs and dates are dropped, refer is fixed to 2, and
                // Row is renumbered in group order.
                result = result.GroupBy(r => new { r.CustomerName, r.ProductName }).Select(gj => new ProfitProductCustomerClass
                {
                    ProductName = gj.Key.ProductName,
                    CustomerName = gj.Key.CustomerName,
                    count = gj.Sum(p => p.count),
                    AvgFee = gj.Sum(p => p.AvgFee),
                    benefit = gj.Sum(p => p.benefit),
                    totalSell = gj.Where(p => p.refer == 2 || p.refer == 40).Sum(p => p.totalSell) +gj.Where(p => p.refer == 32).Sum(p => p.totalSell),
                    refer = 2,
                    Row = cnt++
                }).ToList();

                return result;
            }
            catch (Exception ex)
            {
                // The error is shown through the application dispatcher because this code may run
                // on a parallel worker thread. The caller then receives null as ProfitProducts.
                Application.Current.Dispatcher.Invoke(new Action(() => { SharedDLL.ClassExceptions.exeption(ex, ""); }));
            }
            return null;
        }

        /// <summary>
        /// Prices each line sequentially and returns one record per line, in input order with Row
        /// 1, 2, 3 and so on. If anything throws, it reports the error and returns null.
        /// </summary>
        private List<ProfitProductCustomerClass> CalcProfit(IEnumerable<tempFactorDetailClass> sales)
        {
            try
            {
                var result = new List<ProfitProductCustomerClass>();
                
                int mycnt = 1;
                foreach (var item in sales)
                {
                    var ProductRecord = Products.Where(p => p.Product_ID == item.productID).FirstOrDefault();
                    var cust = customers.Where(p => p.Customer_ID == item.customerID).FirstOrDefault();

                    // Production lines from GetProfitProducts carry customerID -222. They get an
                    // unsaved placeholder customer with a fixed family label and code 0.
                    if(cust==null && item.customerID==-222)
                    {
                        cust = new Customer() { Customer_family = "کارگاه تولید", Customer_CustomerCode = 0 };
                    }

                    int q = 1; int s = 1;
                    // Refers 2 and 40 are positive and 32 is negative. Production refer 222
                    // matches neither branch, so it stays positive.
                    if (item.refer == 2 || item.refer==40) s = 1;
                    else if (item.refer == 32) s = -1;

                    if (ProductRecord?.Product_Type == 42)
                    {
                        q = -1;
                    }
                    var i = new ProfitProductCustomerClass();
                    var avgFeeRecord = List_avgFee_Product
                        .Where(p => p.ProductID == item.productID && p.DateOp <= item.factorDate)
                        .OrderByDescending(p => p.DateOp)
                        .FirstOrDefault();

                    // When the record in effect shows a negative Remain, later records for the
                    // product are scanned in the order the procedure returned them, and the first
                    // one with Remain ≥ 0 is used. If none qualifies, the last later record is
                    // kept, and with no later records the original stays. A null record skips this
                    // step, because null < 0 is false.
                    if (avgFeeRecord?.Remain < 0)
                    {
                        var avgFeeRecord2 = List_avgFee_Product
                            .Where(p => p.ProductID == item.productID && p.DateOp > item.factorDate);
                        foreach (var item2 in avgFeeRecord2)
                        {
                            avgFeeRecord = item2;
                            if (avgFeeRecord?.Remain >= 0) break;
                        }
                        
                    }

                    i.Row = mycnt++;

                    // Same profit formula as the per-visitor version, with avgFeeRecord possibly
                    // replaced by the forward search above.
                    i.benefit = s * q * (item.totalAmount - (avgFeeRecord == null ? 0 : avgFeeRecord.AvgFee * item.count)) ?? 0;

                    i.customerID = item.customerID;
                    i.productID = item.productID;
                    i.count = item.count;
                    i.AvgFee = avgFeeRecord?.AvgFee ?? 0;
                    i.totalSell = s * q * item.totalAmount;
                    i.ProductCode = ProductRecord?.Product_Code ?? 0;
                    i.ProductName = ProductRecord?.Product_Name ?? "خطا در یافتن نام کالا";
                    i.ActionDate = item.factorDate;
                    // A missing customer yields a space followed by the error label. The
                    // placeholder production customer yields a space followed by its family label,
                    // since it has no first name.
                    i.CustomerName = cust?.Customer_Name + " " + (cust?.Customer_family ?? "خطا در یافتن نام شخص");
                    i.CustomerCode = cust?.Customer_CustomerCode ?? 0;
                 
                    i.refer = item.refer;
                    i.factorID = item.factorID;
                    result.Add(i);
                }

                return result;
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.Invoke(new Action(() => { SharedDLL.ClassExceptions.exeption(ex, ""); }));
            }
            return null;
        }

        /// <summary>
        /// Flat form of one invoice or production line, produced by the queries and consumed by
        /// both calc methods.
        /// </summary>
        private class tempFactorDetailClass
        {
            /// <summary>
            /// 0 for invoices without a customer, and -222 for production lines.
            /// </summary>
            public int customerID { get; set; }
            /// <summary>
            /// Left nullable because null is grouped and shown under the fixed label rather than
            /// folded into 0.
            /// </summary>
            public int? visitorID { get; set; }
            public int refer { get; set; }
            /// <summary>
            /// A null date is replaced by the time of the query, which then decides the average-fee
            /// record chosen.
            /// </summary>
            public DateTime factorDate { get; set; }
            public int factorID { get; set; }
            public int productID { get; set; }
            public decimal productFee { get; set; }
            public decimal count { get; set; }
            /// <summary>
            /// The net line value after both discounts for invoices, or the stored amount for
            /// production lines. The calc methods apply the sign factors to it.
            /// </summary>
            public decimal totalAmount { get; set; }
        }
    }
}
