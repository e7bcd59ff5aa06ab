/*
 * Builds stock-movement summaries from two databases: product and customer records come from the
 * accounting context, and movement headers (Bongah) with their detail lines come from
 * BongahDataContext. Each method first loads the reference rows and disposes that context. It then
 * reads the movement rows into memory, joins headers to details, groups them and sums detail
 * counts by refer ID. Finally it joins the groups back to the reference rows to fill
 * csPersonDetailbongah items. LoadPersonDetail groups one customer's lines by product,
 * LoadProductDetail groups one product's lines by customer, and either returns null after an
 * exception.
 */
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using SharedDLL.DatabaseContext;
using AccountingDataContext;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetHavaleBongah
    {
        /// <summary>
        /// Totals one customer's movement lines per product within an optional date range and
        /// returns one page of them, with RowCountAll receiving the number of product groups before
        /// paging.
        /// </summary>
        public List<csPersonDetailbongah> LoadPersonDetail(int CustomerID, decimal? _remain, string _Mobile, string _Address, DateTime? startdate, DateTime? enddate, int pageNumber, int PageRowCount, out int RowCountAll)
        {
            // The out value must be set before the try so the catch path can return; a failure
            // after the count is assigned leaves that count in place.
            RowCountAll = 0;
            List<Product> AllProducts = new List<Product>();
            try
            {
                List<csPersonDetailbongah> DynamicList = new List<csPersonDetailbongah>();
                Customer AllCustomer = new Customer();
                int Row = 1;
                using (AccountingDataContextDataContext _DBContext = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1))
                {
                    // Only non-recycled products of type 41 can reach the result, because the
                    // final inner join drops groups for any other product.
                    AllProducts = _DBContext.Products.Where(w => w.Product_Type == 41 && ((w.Product_Recycle == false) || (w.Product_Recycle == null))).ToList();
                    // If no live customer matches, AllCustomer becomes null and filling any result
                    // row throws, which the catch turns into a null return.
                    AllCustomer = _DBContext.Customers.Where(w => ((w.Customer_Recycle == false) || (w.Customer_Recycle == null)) && w.Customer_ID == CustomerID).FirstOrDefault();
                }
                using (SharedDLL.Model.Bongah.BongahDataContext db = new SharedDLL.Model.Bongah.BongahDataContext())
                {
                    // Header rows are filtered in SQL, but the whole BongahDetail table is read
                    // with ToList and joined in memory. A null startdate or enddate skips that
                    // bound, yet rows with a null Date stay excluded. Lines with refer ID 34 or 39
                    // sum into sumv and lines with 35 or 38 into sumk. sumCount is sumv minus
                    // sumk, with 0 for a side that has no lines, and lines with any other refer ID
                    // count toward neither.
                    var Items = (from b in db.Bongah.Where(w =>
                                    w.Bonghah_CustomerID == CustomerID &&
                                    (w.Bonghah_Recycle == null || w.Bonghah_Recycle == false) &&
                                    ((startdate != null) ? w.Date >= startdate : w.Date != null) &&
                                    ((enddate != null) ? w.Date <= enddate : w.Date != null)).ToList()
                                 join bd in db.BongahDetail.ToList() on b.Bonghah_ID equals bd.BongahDetail_BongahID
                                 select new
                                 {
                                     b,
                                     bd
                                 }).GroupBy(a => a.bd.BonghahDetail_ProductID, a => a.bd).Select(nt => new
                                 {
                                     productid = nt.Key,
                                     sumv = nt.Where(w => w.Bonghah.Bonghah_ReferID == 34 || w.Bonghah.Bonghah_ReferID == 39).Sum(c => c.BonghahDetail_Count),
                                     sumk = nt.Where(w => w.Bonghah.Bonghah_ReferID == 35 || w.Bonghah.Bonghah_ReferID == 38).Sum(c => c.BonghahDetail_Count),
                                     sumCount = (nt.Where(w => w.Bonghah.Bonghah_ReferID == 34 || w.Bonghah.Bonghah_ReferID == 39).Count() > 0 ? nt.Where(w => w.Bonghah.Bonghah_ReferID == 34 || w.Bonghah.Bonghah_ReferID == 39).Sum(c => c.BonghahDetail_Count) : 0) - (nt.Where(w => w.Bonghah.Bonghah_ReferID == 35 || w.Bonghah.Bonghah_ReferID == 38).Count() > 0 ? nt.Where(w => w.Bonghah.Bonghah_ReferID == 35 || w.Bonghah.Bonghah_ReferID == 38).Sum(c => c.BonghahDetail_Count) : 0)
                                 }).ToList();
                    // Counted before the join with AllProducts, so groups whose product is
                    // filtered out still add to the total and a page may hold fewer than
                    // PageRowCount rows.
                    RowCountAll = Items.Count;
                    // Paging is 1-based: pageNumber 2 with PageRowCount 10 skips 10 groups and
                    // takes the next 10. Row numbers restart at 1 on each call. Only one of the
                    // entry and exit fields takes sumCount: sumv 10 and sumk 4 give Count 6, entry
                    // 6, exit 0; sumv 3 and sumk 5 give Count -2, entry 0, exit -2; equal sums
                    // give 0 in both. A null product code becomes 0.
                    DynamicList = Items.Skip((pageNumber - 1) * PageRowCount).Take(PageRowCount).Join(AllProducts, v => v.productid, pr => pr.Product_ID, (v, pr) => new csPersonDetailbongah()
                    {
                        row = Row++,
                        Count = v.sumCount,
                        ProductCode = (long)(pr.Product_Code == null ? 0 : pr.Product_Code),
                        ProductID = pr.Product_ID,
                        ProductName = pr.Product_Name,
                        StorageEntryCount = (v.sumv > v.sumk ? v.sumCount : 0),
                        StorageExitCount = (v.sumk > v.sumv ? v.sumCount : 0),
                        CustomerName = AllCustomer.Customer_Name + " " + AllCustomer.Customer_family,
                        CustomerID = AllCustomer.Customer_ID,
                        Mobile = _Mobile,
                        Address = _Address,
                    }).ToList();
                }
                return DynamicList;
            }
            catch (Exception ex)
            {
                // Passes the exception to ClassExceptions.exeption with an empty message, so
                // callers must treat a null list as failure.
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        /// <summary>
        /// Totals one product's movement lines per customer over an optional date range, using the
        /// same date filter and refer-ID sums as LoadPersonDetail; the name and code passed in are
        /// copied into every row.
        /// </summary>
        public List<csPersonDetailbongah> LoadProductDetail(int ProductID, string _productName, long? _ProductCode, DateTime? startdate, DateTime? enddate, int pageNumber, int PageRowCount, out int RowCountAll)
        {
            RowCountAll = 0;
            List<Customer> AllProducts = new List<Customer>();
            try
            {
                List<csPersonDetailbongah> DynamicList = new List<csPersonDetailbongah>();
                int Row = 1;
                using (AccountingDataContextDataContext _DBContext = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1))
                {
                    // AllProducts holds the non-recycled customers here, and the final inner join
                    // drops groups whose customer is recycled or absent.
                    AllProducts = _DBContext.Customers.Where(w => (w.Customer_Recycle == false) || (w.Customer_Recycle == null)).ToList();
                }
                using (SharedDLL.Model.Bongah.BongahDataContext db = new SharedDLL.Model.Bongah.BongahDataContext())
                {
                    var Items = (from b in db.Bongah.Where(w =>
                                    ((w.Bonghah_Recycle == null || w.Bonghah_Recycle == false)) &&
                                    ((startdate != null) ? w.Date >= startdate : w.Date != null) &&
                                    ((enddate != null) ? w.Date <= enddate : w.Date != null)).ToList()
                                 join bd in db.BongahDetail.ToList() on b.Bonghah_ID equals bd.BongahDetail_BongahID
                                 where bd.BonghahDetail_ProductID == ProductID
                                 select new
                                 {
                                     b,
                                     bd
                                 }).GroupBy(a => a.b.Bonghah_CustomerID, a => a.bd).Select(nt => new
                                 {
                                     customerid = nt.Key,
                                     sumv = nt.Where(w => w.Bonghah.Bonghah_ReferID == 34 || w.Bonghah.Bonghah_ReferID == 39).Sum(c => c.BonghahDetail_Count),
                                     sumk = nt.Where(w => w.Bonghah.Bonghah_ReferID == 35 || w.Bonghah.Bonghah_ReferID == 38).Sum(c => c.BonghahDetail_Count),
                                     sumCount = (nt.Where(w => w.Bonghah.Bonghah_ReferID == 34 || w.Bonghah.Bonghah_ReferID == 39).Count() > 0 ? nt.Where(w => w.Bonghah.Bonghah_ReferID == 34 || w.Bonghah.Bonghah_ReferID == 39).Sum(c => c.BonghahDetail_Count) : 0) - (nt.Where(w => w.Bonghah.Bonghah_ReferID == 35 || w.Bonghah.Bonghah_ReferID == 38).Count() > 0 ? nt.Where(w => w.Bonghah.Bonghah_ReferID == 35 || w.Bonghah.Bonghah_ReferID == 38).Sum(c => c.BonghahDetail_Count) : 0)
                                 }).ToList();
                    // Each customer group that has a live customer record becomes one row,
                    // numbered from 1. A null customer code or a null _ProductCode becomes 0.
                    DynamicList = Items.Join(AllProducts, v => v.customerid, pr => pr.Customer_ID, (v, pr) => new csPersonDetailbongah()
                    {
                        row = Row++,
                        Count = v.sumCount,
                        CustomerCode = (long)(pr.Customer_CustomerCode == null ? 0 : pr.Customer_CustomerCode),
                        CustomerID = pr.Customer_ID,
                        CustomerName = pr.Customer_Name + " " + pr.Customer_family,
                        ProductName = _productName,
                        ProductCode = (long)(_ProductCode == null ? 0 : _ProductCode),
                        StorageEntryCount = (v.sumv > v.sumk ? v.sumCount : 0),
                        StorageExitCount = (v.sumk > v.sumv ? v.sumCount : 0),
                    }).ToList();
                }
                return DynamicList;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
    }
}
