/*
 * Loads what the invoice copy and edit screens need: a currency order with its lines, its user and
 * a coding; a pre-invoice by number and refer or by id; single header lookups; and grid rows for
 * pre-invoice or invoice lines. Each method opens its own context, reads everything inside the
 * using block, and disposes the context before returning. Any exception is passed to
 * ClassExceptions.exeption and becomes false, null or an empty result. Both grid loaders build
 * each row through NewCopyRow for the product, unit and store fields, then copy the stored amounts
 * onto it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// The lookups the invoice copy and edit screens call. GetCurrencyOrder, GetPishFactor,
    /// GetPishFactorNumber and GetFactorNumber(int?) are moved here as written from
    /// GetFactorForLoad.6.cs (the rest of it stays out as another version); their read-only
    /// context is the view context 1. The two grid loaders fill one row per stored line the way the currency
    /// order loader (GetCurrencyorderLoad.GetCurrencyorder.cs) fills its rows.
    /// </summary>
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// Gives true only when a currency order is found and its user name is built. The order
        /// comes from orderId when given, else from FishID and ReferFactor. Its details and account
        /// coding come from the first order in the list.
        /// </summary>
        public bool GetCurrencyOrder(decimal? FishID, int? ReferFactor, int? orderId, out List<CurrencyOrder> CurrOrder, out List<CurrencyOrderDetail> _OrderDetailr,
                                       out string _UserName, out long? _PrimeryFloatCoding)
        {
            // The out values are set before the try, so every return path, failures included,
            // hands back empty lists, 0 and "". Values assigned before a throw stay as they were.
            CurrOrder = new List<CurrencyOrder>();
            _OrderDetailr = new List<CurrencyOrderDetail>();
            _PrimeryFloatCoding = 0;
            _UserName = "";

            bool IsOK = false;
            try
            {
                using (var dbContext = new SharedDLL.DatabaseContext.
                       GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Without an id, only live orders are searched, meaning a recycle flag of
                    // false or null, with a matching fish number and refer. With an id, the order
                    // is read whatever its recycle flag.
                    if (orderId == null)
                    {
                        CurrOrder = dbContext.CurrencyOrders.Where(w => w.CurrencyOrder_FishID == FishID && (w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null) && w.CurrencyOrder_ReferID == ReferFactor).ToList();
                        if (CurrOrder.Count > 0)
                        {
                            var docid = CurrOrder.FirstOrDefault();

                            // The detail lines are listed here, while the context is still open,
                            // because the context is disposed on return.
                            _OrderDetailr = CurrOrder.FirstOrDefault().CurrencyOrderDetails.ToList();

                            // Only a live accounting document counts. If it is missing,
                            // _PrimeryFloatCoding stays 0.
                            var ac = dbContext.AccountingDocuments.Where(w => (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null) && w.AccountingDocument_ID == docid.CurrencyOrder_AccountDocID).FirstOrDefault();

                            if (ac != null)
                            {
                                // Takes the coding of the first document line whose customer is
                                // the order's customer. For example, an order for customer 12
                                // takes the coding of the document's first line with customer 12,
                                // and stays 0 if there is none.
                                var acd = ac.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == docid.CurrencyOrder_CustomerID).FirstOrDefault();
                                if (acd != null)
                                    _PrimeryFloatCoding = acd.AccountingDocDetail_Coding;
                            }
                        }
                    }
                    else
                    {
                        // Same lookup as the branch above, keyed by the order id alone.
                        CurrOrder = dbContext.CurrencyOrders.Where(w => w.CurrencyOrder_ID == orderId).ToList();
                        if (CurrOrder.Count > 0)
                        {
                            var docid = CurrOrder.FirstOrDefault();
                            _OrderDetailr = CurrOrder.FirstOrDefault().CurrencyOrderDetails.ToList();

                            var ac = dbContext.AccountingDocuments.Where(w => (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null) && w.AccountingDocument_ID == docid.CurrencyOrder_AccountDocID).FirstOrDefault();

                            if (ac != null)
                            {
                                var acd = ac.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == docid.CurrencyOrder_CustomerID).FirstOrDefault();
                                if (acd != null)
                                    _PrimeryFloatCoding = acd.AccountingDocDetail_Coding;
                            }
                        }
                    }
                    if (CurrOrder.Count > 0)
                    {
                        // Builds "Name Family (UserName) ", with a trailing space, from the first
                        // order's customer user, and "" when that customer has no user.
                        _UserName = (CurrOrder.FirstOrDefault()).Customer.User != null ? (CurrOrder.FirstOrDefault()).Customer.User.Users_Name + " " +
                            (CurrOrder.FirstOrDefault()).Customer.User.Users_Family +
                                  " (" + (CurrOrder.FirstOrDefault()).Customer.User.Users_UserName + ") " : "";

                        // Reached only when an order was found. An empty result leaves IsOK false,
                        // even though nothing failed.
                        IsOK = true;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return IsOK;

        }

        /// <summary>
        /// Loads a pre-invoice and its lines. visitorcustomer is filled only on the id path.
        /// </summary>
        public bool GetPishFactor(decimal? FactorNum, int? ReferFactor,
                                        int? pishFactorId, out List<PishFactor> _pishfactor,
                                        out List<PishFactorDeatail> _pishfactorDetailr, out int visitorcustomer)
        {
            _pishfactor = new List<PishFactor>();
            _pishfactorDetailr = new List<PishFactorDeatail>();
            visitorcustomer = 0;
            bool IsOK = false;
            try
            {
                using (var dbContext = new SharedDLL.DatabaseContext.
                       GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (pishFactorId == null)
                    {
                        _pishfactor = dbContext.PishFactors.Where(w => w.PishFactor_FactorNum == FactorNum &&
                                                                      w.PishFactor_Recycle != true && w.PishFactor_ReferID == ReferFactor).ToList();

                        // With no match, the detail output is null rather than an empty list, and
                        // the method still returns true.
                        _pishfactorDetailr = _pishfactor.Count > 0 ? _pishfactor.FirstOrDefault().PishFactorDeatails.ToList() : null;
                    }
                    else
                    {
                        _pishfactor = dbContext.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).ToList();

                        // An id with no row makes FirstOrDefault give null, so this line throws
                        // inside the try and the method returns false. A pre-invoice without a
                        // visitor gives id 0.
                        int customerid = _pishfactor.FirstOrDefault().PishFactor_VisitorID ?? 0;
                        // Maps the visitor to its customer id, which is 0 when no visitor matches
                        // or its customer id is null.
                        visitorcustomer = dbContext.Visitors.Where(w => w.Visitor_Id == customerid).Select(w => w.Visitor_CustomerID).FirstOrDefault() ?? 0;

                        _pishfactorDetailr = _pishfactor.FirstOrDefault().PishFactorDeatails.ToList();
                    }
                    // True means the queries ran, not that a pre-invoice was found.
                    IsOK = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return IsOK;
        }

        public PishFactor GetPishFactorNumber(int? pishFactorId)
        {
            PishFactor pishfactor = new PishFactor();
            try
            {
                using (var dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Null when no row has this id. The blank PishFactor created above is returned
                    // only when the query throws.
                    pishfactor = dbContext.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return pishfactor;
        }
        public decimal? GetFactorNumber(int? FactorID)
        {
            decimal? factor = null;
            try
            {
                using (var dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Null when no invoice has this id, when its number is null, or when the
                    // lookup fails.
                    factor = dbContext.Factors.Where(w => w.Factor_ID == FactorID).Select(s => s.Factor_FactorNum).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return factor;
        }

        /// <summary>
        /// The grid rows of a pre-invoice: one row per stored line of the pre-invoice (read again
        /// by its id), with product, unit, store, count, fee, discounts, tax, dues and visitor
        /// share. False (and an empty list) when loading fails.
        /// </summary>
        public bool GetLoadPishFactorToItemSource(PishFactor factor, List<PishFactorDeatail> _FactorDetail, List<Visitor> lstVisitor,
           List<Unit> lstUnitq, List<Storage> lstStore, out List<ClassFactorDetail> lstfactor)
        {
            lstfactor = new List<ClassFactorDetail>();
            try
            {
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A null store list from the caller is replaced by every store read from the
                    // database.
                    List<Storage> storages = lstStore ?? dbCon.Storages.ToList();
                    // Only factor's id is used, so the lines are re-read in id order. The ToList
                    // before Select runs the rest in memory, because each row needs NewCopyRow's
                    // own queries.
                    lstfactor = dbCon.PishFactorDeatails.Where(w => w.PishFactorDetail_FactorID == factor.PishFactor_ID).OrderBy(o => o.PishFactorDetail_ID).ToList()
                        .Select(d =>
                        {
                            // One product query per line. A missing product still gives a row,
                            // with only store, unit and amount fields.
                            Product p = dbCon.Products.FirstOrDefault(w => w.Product_ID == d.PishFactorDetail_ProductID);
                            ClassFactorDetail row = NewCopyRow(dbCon, p, lstUnitq, storages, d.PishFactorDetail_ProductUnit, d.PishFactorDetail_StoreID);
                            row.FactorDetail_ID = d.PishFactorDetail_ID;
                            row.FactorDetail_FactorID = d.PishFactorDetail_FactorID;
                            row.FactorDetail_Count = d.PishFactorDetail_Count ?? 0;
                            // An empty display count falls back to the stored count.
                            row.DisplayCount = d.PishFactorDetail_DisplayCount ?? row.FactorDetail_Count;
                            row.FactorDetail_Fee = d.PishFactorDetail_FeeAmount ?? 0;
                            row.FactorDetail_DiscountPercent = d.PishFactorDetail_DiscountPercent1 ?? 0d;
                            row.FactorDetail_DiscountAmount = d.PishFactorDetail_DiscountAmount1 ?? 0;
                            row.FactorDetail_DiscountPercent2 = d.PishFactorDetail_DiscountPercent12 ?? 0d;
                            row.FactorDetail_DiscountAmount2 = d.PishFactorDetail_DiscountAmount12 ?? 0;
                            row.FactorDetail_TaxPercent = d.PishFactorDetail_TaxPercent ?? 0;
                            row.FactorDetail_TaxAmount = d.PishFactorDetail_TaxAmount ?? 0;
                            row.FactorDetail_DuesPercent = d.PishFactorDetail_DuesPercent ?? 0d;
                            row.FactorDetail_DuesAmount = d.PishFactorDetail_DuesAmount ?? 0;
                            row.FactorDetail_VisitorPercent = d.PishFactorDetail_VisitorPercent ?? 0d;
                            row.FactorDetail_VisitorAmount = d.PishFactorDetail_VisitorAmount ?? 0;
                            row.FactorDetail_ClearingDuration = d.PishFactorDetail_ClearingDuration ?? 0;
                            row.FactorDetail_TotalAmount = d.PishFactorDetail_TotalAmount ?? 0;
                            row.FactorDetail_Description = d.PishFactorDetail_Description;
                            row.ExpireDate = d.PishFactorDetail_ExpireDate;
                            // Null fee or count makes the product null, which becomes 0. A fee of
                            // 1500 and a count of 3 give 4500.
                            row.GrossAmount = (d.PishFactorDetail_FeeAmount * d.PishFactorDetail_Count) ?? 0;
                            return row;
                        }).ToList();
                    // Returning inside the using disposes the context before the caller gets the
                    // rows.
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Resets the out list so a failure never hands back a partly built list.
                lstfactor = new List<ClassFactorDetail>();
                return false;
            }
        }

        /// <summary>
        /// The grid rows of an invoice: one row per line in lstDetail (the invoice's stored
        /// lines), filled as for a pre-invoice. The copy screen passes flag false; no caller
        /// passes true, and the rows are the same either way. False when loading fails.
        /// </summary>
        public bool GetLoadFactorToItemSource(Factor factor, List<FactorDetail> lstDetail, List<Visitor> lstVisitor, List<Unit> lstUnit,
            ref List<ClassFactorDetail> lstfactor, bool flag)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Store names always come from the database here, with no caller list.
                    List<Storage> storages = dbCon.Storages.ToList();
                    List<ClassFactorDetail> rows = new List<ClassFactorDetail>();
                    // A null lstDetail gives no rows and still returns true.
                    foreach (FactorDetail d in lstDetail ?? new List<FactorDetail>())
                    {
                        Product p = dbCon.Products.FirstOrDefault(w => w.Product_ID == d.FactorDetail_ProductID);
                        ClassFactorDetail row = NewCopyRow(dbCon, p, lstUnit, storages, d.FactorDetail_ProductUnit, d.FactorDetail_StoreID);
                        row.FactorDetail_ID = d.FactorDetail_ID;
                        row.FactorDetail_FactorID = d.FactorDetail_FactorID;
                        // Unlike pre-invoice rows, these rows also keep the referred detail id
                        // and, below, the havale detail id.
                        row.FactorDetail_ReferFactoDetailID = d.FactorDetail_ReferFactoDetailID;
                        row.FactorDetail_Count = d.FactorDetail_Count ?? 0;
                        row.DisplayCount = d.FactorDetail_DisplayCount ?? row.FactorDetail_Count;
                        row.FactorDetail_Fee = d.FactorDetail_FeeAmount ?? 0;
                        row.FactorDetail_DiscountPercent = d.FactorDetail_DiscountPercent1 ?? 0d;
                        row.FactorDetail_DiscountAmount = d.FactorDetail_DiscountAmount1 ?? 0;
                        row.FactorDetail_DiscountPercent2 = d.FactorDetail_DiscountPercent12 ?? 0d;
                        row.FactorDetail_DiscountAmount2 = d.FactorDetail_DiscountAmount12 ?? 0;
                        row.FactorDetail_TaxPercent = d.FactorDetail_TaxPercent ?? 0;
                        row.FactorDetail_TaxAmount = d.FactorDetail_TaxAmount ?? 0;
                        row.FactorDetail_DuesPercent = d.FactorDetail_DuesPercent ?? 0d;
                        row.FactorDetail_DuesAmount = d.FactorDetail_DuesAmount ?? 0;
                        row.FactorDetail_ClearingDuration = d.FactorDetail_ClearingDuration ?? 0;
                        row.FactorDetail_TotalAmount = d.FactorDetail_TotalAmount ?? 0;
                        row.FactorDetail_Description = d.FactorDetail_Description;
                        row.FactorDetail_HavaleDetailID = d.FactorDetail_HavaleDetailID;
                        row.ExpireDate = d.FactorDetail_ExpireDate;
                        row.GrossAmount = (d.FactorDetail_FeeAmount * d.FactorDetail_Count) ?? 0;
                        rows.Add(row);
                    }
                    // The caller's list is replaced only after every row is built. On failure it
                    // is left as passed in.
                    lstfactor = rows;
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// A hidden grid row of the product: code, name, its units and ratios, the chosen unit,
        /// the store and the stock of the product in every live store.
        /// </summary>
        private ClassFactorDetail NewCopyRow(AccountingDataContextDataContext dbCon, Product p, List<Unit> lstUnit, List<Storage> storages, int? unitId, int? storeId)
        {
            // The store name is "" when no store is given, and null when the id matches no store
            // in storages. Every row starts collapsed.
            ClassFactorDetail row = new ClassFactorDetail
            {
                FactorDetail_StoreID = storeId,
                FactorDetail_StoreName = storeId == null ? "" : storages.Where(w => w.Storage_ID == storeId).Select(s => s.Storage_Name).FirstOrDefault(),
                visible = Visibility.Collapsed
            };
            // Without a product, the row keeps only the store fields.
            if (p == null)
                return row;
            row.FactorDetail_ProductID = p.Product_ID;
            row.FactorDetail_ProductCode = p.Product_Code;
            row.FactorDetail_ProductName = p.Product_Name;
            // A missing ratio reads as 1, so a product with one unit converts counts unchanged.
            row.RatioSecondTofirst = p.Product_RatioSecondTofirst == null ? 1 : Convert.ToDouble(p.Product_RatioSecondTofirst);
            row.RatioThirdToSecond = p.Product_RatioThirdToSecond == null ? 1 : Convert.ToDouble(p.Product_RatioThirdToSecond);
            // A null or 0 unit id reads as 0.
            row.unit1 = p.Product_UnitFirst_ID == null || p.Product_UnitFirst_ID == 0 ? 0 : Convert.ToInt32(p.Product_UnitFirst_ID);
            row.unit2 = p.Product_UnitSecond == null || p.Product_UnitSecond == 0 ? 0 : Convert.ToInt32(p.Product_UnitSecond);
            row.unit3 = p.Product_UnitThird == null || p.Product_UnitThird == 0 ? 0 : Convert.ToInt32(p.Product_UnitThird);
            row.lstUnit = SetUnitList(p, lstUnit);
            // The chosen unit's title is looked up in lstUnit. It is null when unitId is null or
            // not in that list.
            row.selectUnit = new ClassFactorDetail.csSelectUnit
            {
                idUnit = unitId ?? 0,
                unitTitle = lstUnit.Where(q => q.Unit_ID == unitId).Select(s => s.Unit_Unit).FirstOrDefault()
            };
            // A left join lists every live store, even one with no stock row for this product. For
            // example, store A holding 5 and store B with no row give A 5 and B 0. A store with
            // several rows for the product appears once per row.
            row.StroePr = dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).GroupJoin(dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == p.Product_ID),
                s => s.Storage_ID, sp => sp.StoreProduct_StorageID, (s, dd) => new { s, dd })
                .SelectMany(h => h.dd.DefaultIfEmpty(), (h, z) => new ClassFactorDetail.StoreProduct
                {
                    Count = z != null ? (z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count)) : 0,
                    StoreID = h.s.Storage_ID,
                    StoreName = h.s.Storage_Name
                }).ToList();
            // Callers fill the stored amounts onto this row after it returns.
            return row;
        }
    }
}
