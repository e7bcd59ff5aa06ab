/*
 * Builds currency-order statistic rows from the accounting database for two screens, a full
 * listing and a list of lines still awaiting delivery. Both public methods hand their filters to
 * CurrencyOrderAmarRows, and the notify flag is the only thing that changes its output. The shared
 * method reads the matching order lines with their order and product in one query. It then loads
 * delivery sums, live sale notices and name lookups into dictionaries and joins them to each line
 * in memory. No exception is caught here, so query failures reach the caller.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_ListClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Currency-order statistics (the currency goods screen): one row per line of every live
        /// currency order dated up to date, with the ordered count, the count delivered by live
        /// deliveries (the DeliverDetail_Fee sums the delivery loader reads as counts) and the
        /// rest. FeeRial is the currency fee at the line's rate; PrimeryFeeSale is the product's
        /// base sale fee, which the screen raises by its sale percent. StorageId,
        /// Product_Group_ID and Product_Code narrow the lines when given.
        /// </summary>
        public List<csCurrencyOrderAmar> CurrencyAmarProduct(int? USID, DateTime date, int? StorageId = null, int? Product_Group_ID = null, long? Product_Code = null)
        {
            // With notify false, every line is kept, including fully delivered or over-delivered
            // ones. NotifyID is always null and IsSaleOrNotdeliver and Status stay null.
            return CurrencyOrderAmarRows(date, StorageId, Product_Group_ID, false, Product_Code);
        }

        /// <summary>
        /// Order lines still waiting for delivery (remaining count above 0) for the sale-notice
        /// screen, each with the id of its live sale notice (NotifyID; null when none), which
        /// the screen's button recycles, or adds a notice for when there is none; Status reads
        /// "اعلام شده" for a line with a live notice.
        /// </summary>
        public List<csCurrencyOrderAmar> CurrencyAmarProductNotify(int? USID, DateTime date, int? StorageId = null, int? Product_Group_ID = null)
        {
            // Product_Code is not passed, so this list can only be narrowed by storage and product
            // group.
            return CurrencyOrderAmarRows(date, StorageId, Product_Group_ID, true);
        }

        /// <summary>
        /// Every query result is turned into a list inside the using block, so nothing is
        /// enumerated after the context is disposed.
        /// </summary>
        private List<csCurrencyOrderAmar> CurrencyOrderAmarRows(DateTime date, int? StorageId, int? Product_Group_ID, bool notify, long? Product_Code = null)
        {
            List<csCurrencyOrderAmar> rows = new List<csCurrencyOrderAmar>();
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // An order counts as live when CurrencyOrder_Recycle is false or null, and the
                // date bound is inclusive. Each null filter argument drops its condition. The sort
                // order fixes the Row numbers given later.
                var lines = (from d in db.CurrencyOrderDetails
                             join o in db.CurrencyOrders on d.CurrencyOrderDetail_OrderID equals o.CurrencyOrder_ID
                             join p in db.Products on d.CurrencyOrderDetail_ProductID equals p.Product_ID
                             where (o.CurrencyOrder_Recycle == false || o.CurrencyOrder_Recycle == null)
                                   && o.CurrencyOrder_Date <= date
                                   && (StorageId == null || d.CurrencyOrderDetail_StoreID == StorageId)
                                   && (Product_Group_ID == null || p.Product_GroupID == Product_Group_ID)
                                   && (Product_Code == null || p.Product_Code == Product_Code)
                             orderby o.CurrencyOrder_Date, o.CurrencyOrder_ID, d.CurrencyOrderDetail_ID
                             select new { d, o, p }).ToList();

                // These ids narrow the delivery rows after they have been loaded, because the
                // Contains check runs in memory, not in SQL.
                List<int> detailIds = lines.Select(s => s.d.CurrencyOrderDetail_ID).ToList();
                // Details of live delivery headers are summed per order-detail id, and a null fee
                // counts as 0. For example, fees 3 and 2 against detail 10 give delivered[10] = 5.
                // A line with no delivery has no key here.
                Dictionary<int, decimal> delivered = (from dd in db.DeliverDetails
                                                      join h in db.DeliverCurrencyOrders on dd.DeliverDetail_HeaderID equals h.DeliverCurrencyOrder_ID
                                                      where (h.DeliverCurrencyOrder_Recycle == false || h.DeliverCurrencyOrder_Recycle == null)
                                                            && dd.DeliverDetail_OrderDetailID != null
                                                      select new { dd.DeliverDetail_OrderDetailID, dd.DeliverDetail_Fee }).ToList()
                                                     .Where(w => detailIds.Contains(w.DeliverDetail_OrderDetailID.Value))
                                                     .GroupBy(g => g.DeliverDetail_OrderDetailID.Value)
                                                     .ToDictionary(g => g.Key, g => (decimal)g.Sum(s => s.DeliverDetail_Fee ?? 0));
                // Notices are read only in notify mode. Among the live notices of one detail, the
                // highest id is kept, so ids 4 and 9 give 9.
                Dictionary<int, int> notices = notify
                    ? db.CurrencyNotifySells.Where(w => (w.Recycled == false || w.Recycled == null) && w.CurrencyNotifySell_OrderDetail_ID != null).ToList()
                        .GroupBy(g => g.CurrencyNotifySell_OrderDetail_ID.Value)
                        .ToDictionary(g => g.Key, g => g.Max(m => m.CurrencyNotifySell_ID))
                    : new Dictionary<int, int>();
                // Each lookup table is loaded whole, once, so the loop below makes no further
                // database calls.
                Dictionary<int, string> customers = db.Customers.Select(s => new { s.Customer_ID, s.Customer_Name }).ToList().ToDictionary(k => k.Customer_ID, k => k.Customer_Name);
                Dictionary<int, long?> customerCodes = db.Customers.Select(s => new { s.Customer_ID, s.Customer_Coding }).ToList().ToDictionary(k => k.Customer_ID, k => k.Customer_Coding);
                Dictionary<int, string> groups = db.ProductGroups.Select(s => new { s.ProductGroup_ID, s.ProductGroup_Group }).ToList().ToDictionary(k => k.ProductGroup_ID, k => k.ProductGroup_Group);
                Dictionary<int, string> units = db.Units.Select(s => new { s.Unit_ID, s.Unit_Name }).ToList().ToDictionary(k => k.Unit_ID, k => k.Unit_Name);
                Dictionary<int, string> currencies = db.CurrencyUnits.Select(s => new { s.CurrencyUnit_ID, s.CurrencyUnit_Title }).ToList().ToDictionary(k => k.CurrencyUnit_ID, k => k.CurrencyUnit_Title);

                // Row rises only when a row is added, so lines skipped in notify mode leave no
                // gaps in the numbering.
                int row = 0;
                foreach (var l in lines)
                {
                    decimal countAll = l.d.CurrencyOrderDetail_Count ?? 0;
                    decimal deliverCount;
                    // When the detail has no delivery, TryGetValue leaves deliverCount at 0, so
                    // remain equals countAll.
                    delivered.TryGetValue(l.d.CurrencyOrderDetail_ID, out deliverCount);
                    // Remain can go negative. For example, 10 ordered and 12 delivered gives -2,
                    // which notify mode skips and the full listing shows.
                    decimal remain = countAll - deliverCount;
                    if (notify && remain <= 0)
                        continue;

                    int noticeId;
                    // A missing notice leaves noticeId at 0, which is why the noticed flag, not
                    // the id, decides whether NotifyID is set.
                    bool noticed = notices.TryGetValue(l.d.CurrencyOrderDetail_ID, out noticeId);
                    string customerName = null, groupName = null, unitName = null, currencyName = null;
                    long? customerCode = null;
                    // A null customer id, or one missing from the lookup, leaves both the name and
                    // the code null.
                    if (l.o.CurrencyOrder_CustomerID != null)
                    {
                        customers.TryGetValue(l.o.CurrencyOrder_CustomerID.Value, out customerName);
                        customerCodes.TryGetValue(l.o.CurrencyOrder_CustomerID.Value, out customerCode);
                    }
                    // The same null-or-unknown rule applies to the group, the unit and the
                    // currency names.
                    if (l.p.Product_GroupID != null) groups.TryGetValue(l.p.Product_GroupID.Value, out groupName);
                    if (l.p.Product_UnitFirst_ID != null) units.TryGetValue(l.p.Product_UnitFirst_ID.Value, out unitName);
                    if (l.d.CurrencyOrderDetail_CurrencyID != null) currencies.TryGetValue(l.d.CurrencyOrderDetail_CurrencyID.Value, out currencyName);

                    decimal? feeCurrency = l.d.CurrencyOrderDetail_FeeAmount;
                    decimal? currencyPrice = l.d.CurrencyOrderDetail_CurrencyPrice;
                    // Lifted multiplication gives null if either value is null. Otherwise 2.5 at a
                    // rate of 400000 gives a FeeRial of 1000000.
                    decimal? feeRial = feeCurrency * currencyPrice;
                    // CurrencyName and CurrencyUnit both carry the same looked-up title. The two
                    // totals multiply the fees by the ordered count, not the remaining count, and
                    // stay null when the fee is null.
                    rows.Add(new csCurrencyOrderAmar
                    {
                        OrderID = l.o.CurrencyOrder_ID,
                        OrderDetail_ID = l.d.CurrencyOrderDetail_ID,
                        OrderNumber = l.o.CurrencyOrder_FishID,
                        Row = ++row,
                        CustomerCode = customerCode,
                        CustomerName = customerName,
                        ProductCode = l.p.Product_Code,
                        Product_ID = l.p.Product_ID,
                        ProductName = l.p.Product_Name,
                        ProductUnit = unitName,
                        ProductGroup = groupName,
                        ProductSerial = l.p.Product_PrimerySerial,
                        PrimeryFeeSale = l.p.Product_PrimeryFiSale,
                        FeeSale = l.p.Product_PrimeryFiSale,
                        FeeRial = feeRial,
                        FeeCurrency = feeCurrency,
                        CurrencyName = currencyName,
                        CurrencyPrice = currencyPrice,
                        CurrencyUnit = currencyName,
                        CurrencyUnit_ID = l.d.CurrencyOrderDetail_CurrencyID,
                        OrderDate = l.o.CurrencyOrder_Date,
                        Description = l.d.CurrencyOrderDetail_Description,
                        CountAll = countAll,
                        DeliverCount = deliverCount,
                        RemainCount = remain,
                        NotifyID = noticed ? noticeId : (int?)null,
                        IsSaleOrNotdeliver = notify ? noticed : (bool?)null,
                        Status = notify ? (noticed ? "اعلام شده" : "") : null,
                        TotalAmountArzi = (double?)(feeCurrency * countAll),
                        TotalAmountRiali = (double?)(feeRial * countAll)
                    });
                }
            }
            // An empty list means no line matched the filters, or, in notify mode, none had a
            // remaining count above 0.
            return rows;
        }
    }
}
