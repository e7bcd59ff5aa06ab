/*
 * Builds a paged stock report from voucher records. It reads products whose type has inventory and
 * active customers from the accounting context into memory, then sums voucher detail quantities in
 * the voucher context, once for incoming kinds and once for outgoing kinds. The balance per
 * product is incoming minus outgoing, optionally per customer and optionally limited to one store.
 * The method returns one page of the matches and reports the full match count through an out
 * parameter. Four near-identical branches differ only in the store filter and in whether the
 * customer joins the grouping key.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.Model;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetHavaleBongah
    {
        /// <summary>
        /// Returns the page given by pageNumber and PageRowCount and sets RowCountAll to the total
        /// count before paging. On any exception it logs the error and returns null instead of a
        /// list, so callers must check for null. StoreID 0 means all stores. isCheckCustomer true
        /// splits balances per customer, false gives one balance per product, and null follows the
        /// last branch.
        /// </summary>
        public List<csPersonDetailbongah> LoadStoreBongah(int StoreID, int pageNumber, int PageRowCount, bool? isCheckCustomer, out int RowCountAll)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // catch path that returns null.
            RowCountAll = 0;
            List<csPersonDetailbongah> finalresult = new List<csPersonDetailbongah>();
            try
            {
                List<Product> AllProducts = new List<Product>();
                List<Customer> AllCustomer = new List<Customer>();
                // Row numbering restarts at 1 for every call, so row numbers are positions within
                // the returned page, not within the whole result.
                long Row = 1;
                // If the returned context is not an AccountingDataContextDataContext, the as cast
                // yields null. The using block accepts that, but the first query then throws, and
                // the catch returns null.
                AccountingDataContextDataContext Di = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext;

                using (Di)
                {
                    // Only products of the inventory type that are not recycled are kept, with
                    // null treated as not recycled. The later join drops balances for any product
                    // missing from this list.
                    AllProducts = (from w in Di.Products where w.Product_Type == (int)Classproduct.typeProduct.haveInventory && (w.Product_Recycle == false || w.Product_Recycle == null) select w).ToList();

                    // Non-recycled customers are loaded once, so the per-customer branches can
                    // resolve names in memory without going back to the database.
                    AllCustomer = (from w in Di.Customers where (w.Customer_Recycle == false || w.Customer_Recycle == null) select w).ToList();
                }
                // The voucher data lives in a separate context from products and customers. Each
                // branch therefore materialises its sums with ToList and joins them to AllProducts
                // in memory.
                using (BongahDataContext db = new BongahDataContext())
                {
                    #region  بن گواه واریزی و جمع عدد ها
                    // A null isCheckCustomer matches neither the false nor the true comparisons.
                    // It always reaches the final else, which groups by customer and filters on
                    // StoreID even when StoreID is 0.
                    if (StoreID == 0 && isCheckCustomer == false)
                    {
                        #region  بن گواه واریزی

                        // Sums incoming quantities per product across all stores. Only the two
                        // incoming refer kinds count, and recycled vouchers are excluded, with
                        // null treated as not recycled.
                        var Query1 = db.Bongah
                            .Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null))
                            .Join(db.BongahDetail,
                                b => b.Bonghah_ID,
                                bd => bd.BongahDetail_BongahID,
                                (b, bd) => new { b, bd })
                            .Where(a => a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.Bongah || a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.TafviriBongah)
                            .GroupBy(h => h.bd.BonghahDetail_ProductID, h => h.bd)
                            .Select(nt => new
                            {
                                cnt = nt.Count(),
                                Productid = nt.Key,
                                sumVorodCount = nt.Sum(c => c.BonghahDetail_Count),
                                sumVorodTotal = nt.Sum(c => c.BonghahDetail_TotalAmount),
                            })
                            .ToList();
                        #endregion

                        #region  بن گواه خروجی

                        // Sums outgoing quantities per product with the same recycle rule. These
                        // are the two outgoing refer kinds that are subtracted from the incoming
                        // sums.
                        var Query2 = db.Bongah
                            .Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null))
                            .Join(db.BongahDetail,
                                b => b.Bonghah_ID,
                                bd => bd.BongahDetail_BongahID,
                                (b, bd) => new { b, bd })
                            .Where(a => a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.Khoroj || a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.TafviriKhoroj)
                            .GroupBy(h => h.bd.BonghahDetail_ProductID, h => h.bd)
                            .Select(nt => new
                            {
                                cnt = nt.Count(),
                                Productid = nt.Key,
                                sumKhorojCount = nt.Sum(c => c.BonghahDetail_Count),
                                sumKhorojTotal = nt.Sum(c => c.BonghahDetail_TotalAmount),
                            })
                            .ToList();
                        #endregion

                        // Query1 is left-joined to Query2, so a product with incoming but no
                        // outgoing rows keeps its full incoming count. A product with only
                        // outgoing rows never appears. For example, 10 in and 3 out gives 7, and
                        // 10 in with none out gives 10. The result is then inner-joined to
                        // AllProducts, and a null product code becomes 0.
                        var resultQuery = AllProducts.Join(
                            (Query1.GroupJoin(Query2, v => v.Productid, k => k.Productid, (v, joinedmm) => new { v, joinedmm })).SelectMany(a => a.joinedmm.DefaultIfEmpty(), (a, pm) => new { a, pm }),
                            pr => pr.Product_ID,
                            a => a.a.v.Productid,
                            (pr, a) => new csPersonDetailbongah { Count = a.a.v.sumVorodCount - (a.pm == null ? 0 : a.pm.sumKhorojCount), ProductName = pr.Product_Name, ProductCode = pr.Product_Code == null ? 0 : (long)pr.Product_Code, ProductID = pr.Product_ID, }
                            ).ToList();

                        // The total is taken before Skip and Take so the caller can compute the
                        // number of pages.
                        RowCountAll = resultQuery.Count;
                        // Skips (pageNumber - 1) * PageRowCount rows. For example, page 3 with 20
                        // rows per page skips 40 and takes up to 20. Date is never assigned in the
                        // projection above, so this sort key carries no value from the vouchers.
                        // The final Select copies each row and stamps row numbers 1, 2, 3 in page
                        // order.
                        finalresult = resultQuery.OrderBy(p => p.Date).Skip((pageNumber - 1) * PageRowCount).Take(PageRowCount).Select(v => new csPersonDetailbongah { row = Row++, Count = v.Count, ProductName = v.ProductName, ProductCode = v.ProductCode, ProductID = v.ProductID, }).ToList();

                        return finalresult;
                    }
                    else if (StoreID != 0 && isCheckCustomer == false)
                    {
                        #region  بن گواه واریزی

                        // Same as the all-store incoming sum, but only detail rows whose own store
                        // field equals StoreID are counted. The store filter is applied to the
                        // detail line, not to the voucher header.
                        var Query1 = db.Bongah
                            .Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null))
                            .Join(db.BongahDetail,
                                b => b.Bonghah_ID,
                                bd => bd.BongahDetail_BongahID,
                                (b, bd) => new { b, bd })
                            .Where(a => (a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.Bongah || a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.TafviriBongah) && a.bd.BonghahDetail_StoreID == StoreID)
                            .GroupBy(h => h.bd.BonghahDetail_ProductID, h => h.bd)
                            .Select(nt => new
                            {
                                cnt = nt.Count(),
                                Productid = nt.Key,
                                sumVorodCount = nt.Sum(c => c.BonghahDetail_Count),
                                sumVorodTotal = nt.Sum(c => c.BonghahDetail_TotalAmount),
                            })
                            .ToList();
                        #endregion

                        #region  بن گواه خروجی

                        // Outgoing sums restricted to the same store, so the balance compares
                        // movements inside that store only.
                        var Query2 = db.Bongah
                            .Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null))
                            .Join(db.BongahDetail,
                                b => b.Bonghah_ID,
                                bd => bd.BongahDetail_BongahID,
                                (b, bd) => new { b, bd })
                            .Where(a => (a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.Khoroj || a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.TafviriKhoroj) && a.bd.BonghahDetail_StoreID == StoreID)
                            .GroupBy(h => h.bd.BonghahDetail_ProductID, h => h.bd)
                            .Select(nt => new
                            {
                                cnt = nt.Count(),
                                Productid = nt.Key,
                                sumKhorojCount = nt.Sum(c => c.BonghahDetail_Count),
                                sumKhorojTotal = nt.Sum(c => c.BonghahDetail_TotalAmount),
                            })
                            .ToList();
                        #endregion

                        // Same left join and product join as the all-store case. The balances
                        // therefore reflect only the chosen store's detail rows.
                        var resultQuery = AllProducts.Join(
                            (Query1.GroupJoin(Query2, v => v.Productid, k => k.Productid, (v, joinedmm) => new { v, joinedmm })).SelectMany(a => a.joinedmm.DefaultIfEmpty(), (a, pm) => new { a, pm }),
                            pr => pr.Product_ID,
                            a => a.a.v.Productid,
                            (pr, a) => new csPersonDetailbongah { Count = a.a.v.sumVorodCount - (a.pm == null ? 0 : a.pm.sumKhorojCount), ProductName = pr.Product_Name, ProductCode = pr.Product_Code == null ? 0 : (long)pr.Product_Code, ProductID = pr.Product_ID, }
                            ).ToList();

                        // Counts all matching products in the store before paging.
                        RowCountAll = resultQuery.Count;
                        finalresult = resultQuery.OrderBy(p => p.Date).Skip((pageNumber - 1) * PageRowCount).Take(PageRowCount).Select(v => new csPersonDetailbongah { row = Row++, Count = v.Count, ProductName = v.ProductName, ProductCode = v.ProductCode, ProductID = v.ProductID, }).ToList();

                        return finalresult;
                    }
                    else if (StoreID == 0 && isCheckCustomer == true)
                    {
                        #region  بن گواه واریزی

                        // Groups incoming lines by product and by the customer on the voucher
                        // header. Each product and customer pair gets its own incoming total.
                        var Query1 = db.Bongah
                            .Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null))
                            .Join(db.BongahDetail,
                                b => b.Bonghah_ID,
                                bd => bd.BongahDetail_BongahID,
                                (b, bd) => new { b, bd })
                            .Where(a => a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.Bongah || a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.TafviriBongah)
                            .GroupBy(h => new { h.bd.BonghahDetail_ProductID, h.b.Bonghah_CustomerID }, h => h.bd)
                            .Select(nt => new
                            {
                                cnt = nt.Count(),
                                Productid = nt.Key.BonghahDetail_ProductID,
                                sumVorodCount = nt.Sum(c => c.BonghahDetail_Count),
                                customerid = nt.Key.Bonghah_CustomerID,
                                sumVorodTotal = nt.Sum(c => c.BonghahDetail_TotalAmount),
                            })
                            .ToList();
                        #endregion

                        #region  بن گواه خروجی

                        // Outgoing totals use the same product and customer key so they line up
                        // with the incoming groups.
                        var Query2 = db.Bongah
                            .Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null))
                            .Join(db.BongahDetail,
                                b => b.Bonghah_ID,
                                bd => bd.BongahDetail_BongahID,
                                (b, bd) => new { b, bd })
                            .Where(a => a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.Khoroj || a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.TafviriKhoroj)
                            .GroupBy(h => new { h.bd.BonghahDetail_ProductID, h.b.Bonghah_CustomerID }, h => h.bd)
                            .Select(nt => new
                            {
                                cnt = nt.Count(),
                                Productid = nt.Key.BonghahDetail_ProductID,
                                sumKhorojCount = nt.Sum(c => c.BonghahDetail_Count),
                                customerid = nt.Key.Bonghah_CustomerID,
                                sumKhorojTotal = nt.Sum(c => c.BonghahDetail_TotalAmount),
                            })
                            .ToList();
                        #endregion

                        // The left join matches on both product and customer. Outgoing quantities
                        // for one customer therefore never reduce another customer's balance. The
                        // customer ID and name are looked up in AllCustomer. A missing or recycled
                        // customer yields the default ID and a null name, and the name is the
                        // first name and family name joined by a space.
                        var resultQuery = AllProducts.Join(
                            (Query1.GroupJoin(Query2, v => new { v.Productid, v.customerid }, k => new { k.Productid, k.customerid }, (v, joinedmm) => new { v, joinedmm })).SelectMany(a => a.joinedmm.DefaultIfEmpty(), (a, pm) => new { a, pm }),
                            pr => pr.Product_ID,
                            a => a.a.v.Productid,
                            (pr, a) => new csPersonDetailbongah
                            {
                                Count = a.a.v.sumVorodCount - (a.pm == null ? 0 : a.pm.sumKhorojCount),
                                ProductName = pr.Product_Name,
                                ProductCode = pr.Product_Code == null ? 0 : (long)pr.Product_Code,
                                ProductID = pr.Product_ID,
                                CustomerID = AllCustomer.Where(w => w.Customer_ID == a.a.v.customerid).Select(w => w.Customer_ID).FirstOrDefault(),
                                CustomerName = AllCustomer.Where(w => w.Customer_ID == a.a.v.customerid).Select(w => w.Customer_Name + " " + w.Customer_family).FirstOrDefault(),
                            }
                            ).ToList();

                        // Each counted row is one product and customer pair, so one product can
                        // appear several times.
                        RowCountAll = resultQuery.Count;
                        // Paging works as in the other branches, and the copy also carries the
                        // customer fields into the page.
                        finalresult = resultQuery.OrderBy(p => p.Date).Skip((pageNumber - 1) * PageRowCount).Take(PageRowCount).Select(v => new csPersonDetailbongah { row = Row++, Count = v.Count, ProductName = v.ProductName, ProductCode = v.ProductCode, ProductID = v.ProductID, CustomerName = v.CustomerName, CustomerID = v.CustomerID }).ToList();

                        return finalresult;
                    }
                    else
                    {
                        #region  بن گواه واریزی

                        // Per-customer incoming totals limited to detail lines of StoreID. This
                        // branch also runs whenever isCheckCustomer is null.
                        var Query1 = db.Bongah
                            .Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null))
                            .Join(db.BongahDetail,
                                b => b.Bonghah_ID,
                                bd => bd.BongahDetail_BongahID,
                                (b, bd) => new { b, bd })
                            .Where(a => (a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.Bongah || a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.TafviriBongah) && a.bd.BonghahDetail_StoreID == StoreID)
                            .GroupBy(h => new { h.bd.BonghahDetail_ProductID, h.b.Bonghah_CustomerID }, h => h.bd)
                            .Select(nt => new
                            {
                                cnt = nt.Count(),
                                Productid = nt.Key.BonghahDetail_ProductID,
                                sumVorodCount = nt.Sum(c => c.BonghahDetail_Count),
                                customerid = nt.Key.Bonghah_CustomerID,
                                sumVorodTotal = nt.Sum(c => c.BonghahDetail_TotalAmount),
                            })
                            .ToList();
                        #endregion

                        #region  بن گواه خروجی

                        // Per-customer outgoing totals for the same store and the same grouping
                        // key as the incoming query.
                        var Query2 = db.Bongah
                            .Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null))
                            .Join(db.BongahDetail,
                                b => b.Bonghah_ID,
                                bd => bd.BongahDetail_BongahID,
                                (b, bd) => new { b, bd })
                            .Where(a => (a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.Khoroj || a.b.Bonghah_ReferID == (int)Class_Bongah_Rasid.enumBongah_Rasid.TafviriKhoroj) && a.bd.BonghahDetail_StoreID == StoreID)
                            .GroupBy(h => new { h.bd.BonghahDetail_ProductID, h.b.Bonghah_CustomerID }, h => h.bd)
                            .Select(nt => new
                            {
                                cnt = nt.Count(),
                                Productid = nt.Key.BonghahDetail_ProductID,
                                sumKhorojCount = nt.Sum(c => c.BonghahDetail_Count),
                                customerid = nt.Key.Bonghah_CustomerID,
                                sumKhorojTotal = nt.Sum(c => c.BonghahDetail_TotalAmount),
                            })
                            .ToList();
                        #endregion

                        // Combines the store filter with the per-customer split. The pair join and
                        // customer lookup work as in the all-store customer branch.
                        var resultQuery = AllProducts.Join(
                            (Query1.GroupJoin(Query2, v => new { v.Productid, v.customerid }, k => new { k.Productid, k.customerid }, (v, joinedmm) => new { v, joinedmm })).SelectMany(a => a.joinedmm.DefaultIfEmpty(), (a, pm) => new { a, pm }),
                            pr => pr.Product_ID,
                            a => a.a.v.Productid,
                            (pr, a) => new csPersonDetailbongah
                            {
                                Count = a.a.v.sumVorodCount - (a.pm == null ? 0 : a.pm.sumKhorojCount),
                                ProductName = pr.Product_Name,
                                ProductCode = pr.Product_Code == null ? 0 : (long)pr.Product_Code,
                                ProductID = pr.Product_ID,
                                CustomerID = AllCustomer.Where(w => w.Customer_ID == a.a.v.customerid).Select(w => w.Customer_ID).FirstOrDefault(),
                                CustomerName = AllCustomer.Where(w => w.Customer_ID == a.a.v.customerid).Select(w => w.Customer_Name + " " + w.Customer_family).FirstOrDefault(),
                            }
                            ).ToList();

                        // Pairs with no incoming rows in this store are absent, so they are not
                        // counted.
                        RowCountAll = resultQuery.Count;
                        // The returned rows include the customer name and ID alongside the product
                        // fields.
                        finalresult = resultQuery.OrderBy(p => p.Date).Skip((pageNumber - 1) * PageRowCount).Take(PageRowCount).Select(v => new csPersonDetailbongah { row = Row++, Count = v.Count, ProductName = v.ProductName, ProductCode = v.ProductCode, ProductID = v.ProductID, CustomerName = v.CustomerName, CustomerID = v.CustomerID }).ToList();

                        return finalresult;
                    }
                    #endregion بن گواه واریزی و جمع عدد ها
                }
            }
            catch (Exception ex)
            {
                // Logs the exception through the shared handler with an empty message. Returning
                // null tells the caller the load failed, whereas an empty list means no balances
                // matched.
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
    }
}
