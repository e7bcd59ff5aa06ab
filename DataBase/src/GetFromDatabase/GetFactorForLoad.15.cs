/*
 * Reads PishFactor and Factor rows from the accounting data context and turns them into csFactor
 * rows for lists, or, for a single PishFactor, into ClassFactorDetail line rows that carry unit
 * lists and stock per storage. Every method opens its own context through GetContaxt().GetContaxta
 * and disposes it when its using block ends, so each per-row lookup (Codings remainders, currency
 * titles, store stock, request references) has to run before that block closes. Connection 1 is
 * the default; LoadFactorFromPishFactorBackupDatabase uses connection 2, and SetFactor uses it
 * when its backup flag is set. In most filters a parameter value of 0 (or null) removes that
 * filter, and most methods pass their date bounds through Persian.GetH and GetDateTimeDate before
 * comparing. Every method except LoadFactorFromPishFactoroned catches exceptions, passes them to
 * ClassExceptions.exeption and returns null, so for these callers null can mean no rows, no
 * context or an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using SharedDLL.TranslateLanguage.Classes;
using Visitor = AccountingDataContext.Visitor;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        #region GiveFactorDetailBaseOnPishFactorID

        ///// <summary>
        ///// تابع لود نمودن محصولات لیست انتخاب شده از پیش فاکتور به فاکتور
        ///// </summary>
        public object LoadFactorDetailFromPishFactord(int PishFactorId)
        {
            // Any exception from the queries or the projection is caught below and becomes a null
            // result. This includes a Product_DefaultUnitShow index past the end of the list that
            // SetUnitList returns.
            try
            {
                // The as-cast gives null when GetContaxta does not return an
                // AccountingDataContextDataContext, and the next check turns that into a null
                // return before any query runs.
                using (var dbCon = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    // Returning inside the using block still disposes the context.
                    if (dbCon == null)
                        return null;
                    // The join to the header only limits detail rows to PishFactorId. The query is
                    // deferred and runs once, at all.ToList() in the projection below.
                    var all = from dd in ((AccountingDataContextDataContext)dbCon).PishFactors
                              join s in ((AccountingDataContextDataContext)dbCon).PishFactorDeatails on
                                   dd.PishFactor_ID equals s.PishFactorDetail_PishFactorID
                              where dd.PishFactor_ID == PishFactorId
                              select s;

                    // Units and storages whose recycle flag is false or null are each loaded once
                    // into memory. The store-name lookups and the SetUnitList calls below then
                    // work on these lists instead of querying once per detail row.
                    List<Unit> lstUnitq = dbCon.Units.Where(w => w.Unit_Recycle == false || w.Unit_Recycle == null).ToList();
                    // Only the two store-name lookups use lstStore; StroePr below queries Storages
                    // again for each row.
                    List<Storage> lstStore = dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
                    // The projection runs in memory over the materialized detail rows. Missing
                    // amounts, percents and counts become 0, missing store IDs become 0 in
                    // SelectedStore, and missing unit ratios become 1 rather than 0. A store ID
                    // with no matching non-recycled storage leaves both store names null.
                    List<ClassFactorDetail> lst = (from d in all.ToList()
                                                   select new ClassFactorDetail
                                                   {
                                                       // selectUnit indexes a second SetUnitList result at
                                                       // Product_DefaultUnitShow, with negative and null
                                                       // values treated as 0. Example: -1 gives index 0;
                                                       // null gives index 0, because a lifted null < 0 is
                                                       // false and ?? 0 then applies; 2 gives index 2.
                                                       FactorDetail_ProductCode = d.Product.Product_Code,
                                                       FactorDetail_ProductID = d.Product.Product_ID,
                                                       FactorDetail_ProductName = d.Product.Product_Name,
                                                       FactorDetail_ReferFactoDetailID = d.PishFactorDetail_ReferFactoDetailID,

                                                       FactorDetail_Fee = d.PishFactorDetail_FeeAmount ?? 0,
                                                       SelectedStore = new ClassFactorDetail.StoreProduct
                                                       {
                                                           StoreID = d.PishFactorDetail_StoreID ?? 0,
                                                           StoreName = (from m in lstStore.Where(m => m.Storage_ID == d.PishFactorDetail_StoreID)
                                                                        select m.Storage_Name).FirstOrDefault()
                                                       },
                                                       RatioSecondTofirst = d.Product.Product_RatioSecondTofirst != null ? Convert.ToDouble(d.Product.Product_RatioSecondTofirst) : 1,
                                                       RatioThirdToSecond = d.Product.Product_RatioThirdToSecond != null ? Convert.ToDouble(d.Product.Product_RatioThirdToSecond) : 1,
                                                       FactorDetail_StoreID = d.PishFactorDetail_StoreID,
                                                       FactorDetail_StoreName = (from s in lstStore.Where(W => W.Storage_ID == (d.PishFactorDetail_StoreID))
                                                                                 select s.Storage_Name).FirstOrDefault(),
                                                       FactorDetail_VisitorAmount = d.PishFactorDetail_VisitorAmount != null ? Convert.ToDecimal(d.PishFactorDetail_VisitorAmount) : 0,
                                                       FactorDetail_VisitorPercent = d.PishFactorDetail_VisitorPercent != null ? Convert.ToDouble(d.PishFactorDetail_VisitorPercent) : 0,
                                                       FactorDetail_Count = d.PishFactorDetail_Count != null ? Convert.ToDecimal(d.PishFactorDetail_Count) : 0,
                                                       FactorDetail_TotalCurrencyAmount = d.PishFactorDetail_TotalCurrencyAmount != null ? Convert.ToDecimal(d.PishFactorDetail_TotalCurrencyAmount) : 0,
                                                       FactorDetail_DiscountPercent = d.PishFactorDetail_DiscountPercent1 ?? 0,
                                                       FactorDetail_DiscountAmount = d.PishFactorDetail_DiscountAmount1 ?? 0,
                                                       FactorDetail_DiscountAmount2 = d.PishFactorDetail_DiscountAmount12 ?? 0,
                                                       FactorDetail_DiscountPercent2 = d.PishFactorDetail_DiscountPercent12 ?? 0,
                                                       FactorDetail_ClearingDuration = d.PishFactorDetail_ClearingDuration ?? 0,
                                                       FactorDetail_TotalAmount = d.PishFactorDetail_TotalAmount ?? 0,
                                                       FactorDetail_Description = d.PishFactorDetail_Description,
                                                       FactorDetail_RowStore = d.PishFactorDetail_RowStore,
                                                       FactorDetail_HavaleStore = d.PishFactorDetail_HavaleStore,

                                                       FactorDetail_TaxAmount = d.PishFactorDetail_TaxAmount ?? 0,
                                                       FactorDetail_TaxPercent = d.PishFactorDetail_TaxPercent ?? 0,
                                                       FactorDetail_DuesPercent = d.PishFactorDetail_DuesPercent ?? 0,
                                                       FactorDetail_DuesAmount = d.PishFactorDetail_DuesAmount ?? 0,
                                                       unit1 = d.Product.Product_UnitFirst_ID != null ? Convert.ToInt32(d.Product.Product_UnitFirst_ID) : 0,
                                                       unit2 = d.Product.Product_UnitSecond != null ? Convert.ToInt32(d.Product.Product_UnitSecond) : 0,
                                                       unit3 = d.Product.Product_UnitThird != null ? Convert.ToInt32(d.Product.Product_UnitThird) : 0,
                                                       lstUnit = SetUnitList(d.Product, lstUnitq),
                                                       selectUnit = SetUnitList(d.Product, lstUnitq)[((d.Product.Product_DefaultUnitShow < 0) ? 0 : (d.Product.Product_DefaultUnitShow ?? 0))],
                                                       ExpireDate = d.PishFactorDetail_ExpireDate,

                                                       visible = Visibility.Collapsed,
                                                       StroePr = (from s in dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                                                  join p in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == d.PishFactorDetail_ProductID) on
                                                                               s.Storage_ID equals p.StoreProduct_StorageID into dd
                                                                  from z in dd.DefaultIfEmpty()
                                                                  select new ClassFactorDetail.StoreProduct
                                                                  {
                                                                      // StroePr issues its own database query for each
                                                                      // detail row. It left-joins every non-recycled
                                                                      // storage with this product's StoreProducts rows, so
                                                                      // a storage with no stock row still appears, with
                                                                      // Count 0. A null StoreProduct_Count also gives 0.
                                                                      // Example: storages A and B, with a stock row of 5
                                                                      // only in A, gives A:5 and B:0.
                                                                      Count = z != null ? (z.StoreProduct_Count == null
                                                     ? new decimal(0)
                                                     : Convert.ToDecimal(z.StoreProduct_Count)) : new decimal(0),
                                                                      StoreID = s.Storage_ID,
                                                                      StoreName = s.Storage_Name
                                                                  }).ToList()
                                                   }).ToList();
                    // No lines gives null rather than an empty list, so callers cannot tell an
                    // empty PishFactor from a missing context or an error.
                    if (lst.Count == 0)
                        return null;

                    // The return type is object; the value is a List<ClassFactorDetail>, so
                    // callers must cast it.
                    return lst;
                }
            }
            catch (Exception ex)
            {

                // The exception goes to the shared handler with an empty second argument, then the
                // method falls back to null.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }

        }
        #endregion

        #region GetFactorBaseOnPishFactor

        /// <summary>
        /// Lists PishFactor headers whose PishFactor_ReferID is 0 or null as csFactor rows, newest
        /// PishFactor_ID first. It picks one of three queries: product search (searchForKala),
        /// date-button search, or the default search. The first matching branch returns, so
        /// IsSearchWithDateButton is only read when searchForKala is false.
        /// </summary>
        public List<csFactor> LoadFactorFromPishFactor(int customerID, int storageID, int factorStatus, bool isrecyle, DateTime? dateTimeFrom, DateTime? dateTimeTo, DateTime? fromH, DateTime? toH, decimal? FactorNumber, bool searchForKala, bool IsSearchWithDateButton, int? visitorID, List<int> lstProductID)
        {
            try
            {
                // Persian provides the date helpers that the two lines below chain together.
                Persian persian = new Persian();
                List<csFactor> lst;
                // A missing bound defaults to the current moment before the Persian conversion.
                // The converted values bound PishFactor_FactorDate. fromH and toH are compared as
                // given against each detail row's PishFactorDetail_FactorHDate, and a null detail
                // date passes both of those tests.
                var dateFromH = persian.GetDateTimeDate(persian.GetH(dateTimeFrom ?? DateTime.Now));
                var dateToH = persian.GetDateTimeDate(persian.GetH(dateTimeTo ?? DateTime.Now));
                // Only connection 1 is queried here; LoadFactorFromPishFactorBackupDatabase runs
                // similar searches on connection 2.
                using (var dbCon = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    // The customer coding and product list are prepared after this check, so they
                    // are never computed when no context is available.
                    if (dbCon == null)
                        return null;
                    //set customer
                    string customerCoding = SetCustomerCoding(customerID);
                    //set Product ids
                    lstProductID = SetProductIDList(lstProductID);

                    #region set factors
                    {
                        #region searchForKala

                        // Product search starts from Products and keeps a row only if its
                        // Product_ID is in lstProductID as returned by SetProductIDList. That list
                        // is read only in this branch, and customerCoding only in the date-button
                        // branch.
                        if (searchForKala)
                        {
                            // When isrecyle is false, rows whose Recycle is false or null are
                            // kept; when it is true, only rows whose Recycle is true are kept. The
                            // headers are reached through their detail rows and nothing removes
                            // repeats, so a PishFactor with three matching lines yields three
                            // csFactor rows.
                            lst =
                            (from p in dbCon.Products
                             join pf in ((AccountingDataContextDataContext)dbCon).PishFactorDeatails on
                         p.Product_ID equals pf.PishFactorDetail_ProductID
                             join s in ((AccountingDataContextDataContext)dbCon).PishFactors on
                         pf.PishFactorDetail_PishFactorID equals s.PishFactor_ID

                             where
                (s.PishFactor_ReferID == 0 || s.PishFactor_ReferID == null) &&
                (s.PishFactor_FactorDate >= dateFromH) &&
                (s.PishFactor_FactorDate <= dateToH || s.PishFactor_FactorDate == null) &&
                (pf.PishFactorDetail_FactorHDate >= fromH || pf.PishFactorDetail_FactorHDate == null) &&
                (pf.PishFactorDetail_FactorHDate <= toH || pf.PishFactorDetail_FactorHDate == null) &&
                (((s.PishFactor_Recycle == false || s.PishFactor_Recycle == null) && isrecyle == false) || (s.PishFactor_Recycle == true && isrecyle == true)) &&
                (s.PishFactor_CustomerID == customerID || customerID == 0) &&
                (s.PishFactor_Status == factorStatus || factorStatus == 0) && (s.PishFactor_FactorNum == FactorNumber || FactorNumber == 0) &&
                (s.PishFactor_VisitorID == visitorID || visitorID == null || visitorID == 0) &&
                (lstProductID.Contains((int)p.Product_ID)) &&
                (pf.PishFactorDetail_StoreID == null || storageID == 0 || pf.PishFactorDetail_StoreID == storageID)

                             select new csFactor
                             {
                                 // CurrencyName reads the first detail row: a currency ID above 1
                                 // is looked up in CurrencyUnits, and otherwise the "..."
                                 // placeholder is shown. Remain is Coding_Remained from the first
                                 // Codings row whose Coding_Coding equals the customer's coding.
                                 // StatusID maps a null status to 0, and Vaziyat holds a fixed
                                 // label only for recycled headers.
                                 CustomerName = s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                                 factorDate = s.PishFactor_FactorDate.Value.Date,
                                 factorID = s.PishFactor_ID,
                                 ReferID = s.PishFactor_ReferID != null ? (int)s.PishFactor_ReferID : 0,
                                 factorNumber = s.PishFactor_FactorNum,
                                 VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                                 CurrencyName = s.PishFactorDeatails[0].PishFactorDetail_CurrencyID > 1 ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == s.PishFactorDeatails[0].PishFactorDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                                 TotalAmount = s.PishFactor_TotalAmount,
                                 Vaziyat = (s.PishFactor_Recycle == true) ? "حذف شده" : "",
                                 DateSabt = s.PishFactor_DateSet,
                                 Remain = dbCon.Codings.Where(w => w.Coding_Coding == s.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                                 StatusID = s.PishFactor_Status != null ? Convert.ToInt32(s.PishFactor_Status) : 0
                             }
                                ).OrderByDescending(o => o.factorID).ToList();
                            // The branch returns here; ordering is by factorID descending, which
                            // is PishFactor_ID.
                            return lst;
                        }

                        #endregion

                        #region search Not For Kala
                        ///اول سعی شد جستجو بر روی تاریخ قرار فاکتور پیش فرض که باطن قضیه تاریخ ثبت فاکتور می باشد صورت گیرد
                        ///ولی متاسفانه به دلیل تبدیل تاریخ شمسی تاریخ های ثبت در دیتابیس از نوع دیت تابع عصو قضیه جواب می داد و دیتایی خارج نمی داد
                        ///بنابراین تصمیم بر همین شد تا نوع تاریخ واقعا تاریخ باشد و از تاریخ فاکتور هم استفاده شود

                        if (IsSearchWithDateButton)
                        {
                            // Date-button search: the customer is matched only by comparing
                            // Customer_Coding with customerCoding, and this branch has no
                            // customerID == 0 escape. Headers are joined to detail rows here as
                            // well, so one header can appear several times.
                            lst =
                                (from s in ((AccountingDataContextDataContext)dbCon).PishFactors

                                 join pf in ((AccountingDataContextDataContext)dbCon).PishFactorDeatails on
                                 s.PishFactor_ID equals pf.PishFactorDetail_PishFactorID
                                 where (s.PishFactor_ReferID == 0 || s.PishFactor_ReferID == null) &&
                                       (s.PishFactor_FactorDate >= dateFromH) &&
                                       (s.PishFactor_FactorDate <= dateToH || s.PishFactor_FactorDate == null) &&
                                        (pf.PishFactorDetail_FactorHDate >= fromH || pf.PishFactorDetail_FactorHDate == null) &&
                                        (pf.PishFactorDetail_FactorHDate <= toH || pf.PishFactorDetail_FactorHDate == null) &&

                                        (((s.PishFactor_Recycle == false || s.PishFactor_Recycle == null) && isrecyle == false) || (s.PishFactor_Recycle == true && isrecyle == true || isrecyle == false)) &&
                                        (s.Customer.Customer_Coding == customerCoding) &&
                                        (s.PishFactor_Status == factorStatus || factorStatus == 0) && (s.PishFactor_FactorNum == FactorNumber || FactorNumber == 0) &&
                                        (s.PishFactor_VisitorID == visitorID || visitorID == null || visitorID == 0) &&
                                        (pf.PishFactorDetail_StoreID == null || storageID == 0 || pf.PishFactorDetail_StoreID == storageID)

                                 select new csFactor
                                 {
                                     // This projection is the same as in the product search; keep
                                     // all three branches in step when adding or changing fields.
                                     CustomerName = s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                                     factorDate = s.PishFactor_FactorDate.Value.Date,
                                     factorID = s.PishFactor_ID,
                                     ReferID = s.PishFactor_ReferID != null ? (int)s.PishFactor_ReferID : 0,
                                     factorNumber = s.PishFactor_FactorNum,
                                     VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                                     CurrencyName = s.PishFactorDeatails[0].PishFactorDetail_CurrencyID > 1 ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == s.PishFactorDeatails[0].PishFactorDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                                     TotalAmount = s.PishFactor_TotalAmount,
                                     Vaziyat = (s.PishFactor_Recycle == true) ? "حذف شده" : "",
                                     DateSabt = s.PishFactor_DateSet,
                                     Remain = dbCon.Codings.Where(w => w.Coding_Coding == s.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                                     StatusID = s.PishFactor_Status != null ? Convert.ToInt32(s.PishFactor_Status) : 0
                                 }).OrderByDescending(O => O.factorID).ToList();
                            // Rows in this list are ordered by factorID descending, like the other
                            // branches.
                            return lst;
                        }
                        else
                        {
                            // Default search: PishFactor_CustomerID must equal customerID (0 means
                            // any), and headers whose customer ID is 10, 11, 12 or 13 are always
                            // left out. Example: customerID 11 asks for customer 11 while the
                            // exclusion forbids it, so the list is empty.
                            lst =
                                 (from s in ((AccountingDataContextDataContext)dbCon).PishFactors

                                  join pf in ((AccountingDataContextDataContext)dbCon).PishFactorDeatails on
                                  s.PishFactor_ID equals pf.PishFactorDetail_PishFactorID
                                  where (s.PishFactor_ReferID == 0 || s.PishFactor_ReferID == null) &&
                                        (s.PishFactor_FactorDate >= dateFromH) &&
                                        (s.PishFactor_FactorDate <= dateToH || s.PishFactor_FactorDate == null) &&
                                         (pf.PishFactorDetail_FactorHDate >= fromH || pf.PishFactorDetail_FactorHDate == null) &&
                                         (pf.PishFactorDetail_FactorHDate <= toH || pf.PishFactorDetail_FactorHDate == null) &&

                                         (((s.PishFactor_Recycle == false || s.PishFactor_Recycle == null) && isrecyle == false) || (s.PishFactor_Recycle == true && isrecyle == true || isrecyle == false)) &&
                                         (s.PishFactor_CustomerID == customerID || customerID == 0) &&
                                         (s.PishFactor_CustomerID != 10 && storageID != 10) && (s.PishFactor_CustomerID != 11 && storageID != 11) &&
                                         (s.PishFactor_CustomerID != 12 && storageID != 12) && (s.PishFactor_CustomerID != 13 && storageID != 13) &&
                                         (s.PishFactor_Status == factorStatus || factorStatus == 0) && (s.PishFactor_FactorNum == FactorNumber || FactorNumber == 0) &&
                                         (s.PishFactor_VisitorID == visitorID || visitorID == null || visitorID == 0) &&
                                         (pf.PishFactorDetail_StoreID == null || storageID == 0 || pf.PishFactorDetail_StoreID == storageID)

                                  select new csFactor
                                  {
                                      // This projection is the same as in the other two branches.
                                      CustomerName = s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                                      factorDate = s.PishFactor_FactorDate.Value.Date,
                                      factorID = s.PishFactor_ID,
                                      ReferID = s.PishFactor_ReferID != null ? (int)s.PishFactor_ReferID : 0,
                                      factorNumber = s.PishFactor_FactorNum,
                                      VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                                      CurrencyName = s.PishFactorDeatails[0].PishFactorDetail_CurrencyID > 1 ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == s.PishFactorDeatails[0].PishFactorDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                                      TotalAmount = s.PishFactor_TotalAmount,
                                      Vaziyat = (s.PishFactor_Recycle == true) ? "حذف شده" : "",
                                      DateSabt = s.PishFactor_DateSet,
                                      Remain = dbCon.Codings.Where(w => w.Coding_Coding == s.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                                      StatusID = s.PishFactor_Status != null ? Convert.ToInt32(s.PishFactor_Status) : 0
                                  }).OrderByDescending(O => O.factorID).ToList();
                            // The else branch always returns, so control never reaches the end of
                            // the using block.
                            return lst;
                        }
                        #endregion

                    }

                    #endregion


                }
            }
            catch (Exception ex)
            {
                // Errors from the Persian conversion, the helper calls and all three queries end
                // up here.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        /// <summary>
        /// This is a shorter PishFactor search on connection 2. Only the ReferID, date, customer
        /// and FactorNumber filters apply, with 0 meaning any customer or number. Status, visitor,
        /// storage and recycle state are not checked, so recycled headers are listed too, with
        /// their Vaziyat label.
        /// </summary>
        public List<csFactor> LoadFactorFromPishFactorBackupDatabase(int customerID,decimal FactorNumber, DateTime dateTimeFrom, DateTime? dateTimeTo, bool IsSearchWithDateButton)
        {
            try
            {
                Persian persian = new Persian();
                List<csFactor> lst;
                // dateTimeFrom cannot be null here; only the upper bound falls back to now.
                var dateFromH = persian.GetDateTimeDate(persian.GetH(dateTimeFrom));
                var dateToH = persian.GetDateTimeDate(persian.GetH(dateTimeTo ?? DateTime.Now));
                // Connection 2 is the one SetFactor opens when its backup argument is true.
                using (var dbCon = new GetContaxt().GetContaxta(2,"") as AccountingDataContextDataContext)
                {
                    // A missing context returns null before either query is built.
                    if (dbCon == null)
                        return null;
                    #region set factors
                    {
                        #region searchForKala
                        // Date-button branch: no customer IDs are excluded, unlike the default
                        // query below.
                        if (IsSearchWithDateButton)
                        {
                            // The join to detail rows is the same as in LoadFactorFromPishFactor,
                            // so a header is listed once per detail row.
                            lst =
                                (from s in ((AccountingDataContextDataContext)dbCon).PishFactors
                                 join pf in ((AccountingDataContextDataContext)dbCon).PishFactorDeatails on
                             s.PishFactor_ID equals pf.PishFactorDetail_PishFactorID
                                 where (s.PishFactor_ReferID == 0 || s.PishFactor_ReferID == null) &&
                (s.PishFactor_FactorDate >= dateFromH) &&
                (s.PishFactor_FactorDate <= dateToH || s.PishFactor_FactorDate == null) &&
                (s.PishFactor_CustomerID == customerID || customerID == 0) &&
                (s.PishFactor_FactorNum == FactorNumber || FactorNumber == 0)

                                 select new csFactor
                                 {
                                     // The projection fields match those of
                                     // LoadFactorFromPishFactor, including the first-detail
                                     // currency lookup.
                                     CustomerName = s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                                     factorDate = s.PishFactor_FactorDate.Value.Date,
                                     factorID = s.PishFactor_ID,
                                     ReferID = s.PishFactor_ReferID != null ? (int)s.PishFactor_ReferID : 0,
                                     factorNumber = s.PishFactor_FactorNum,
                                     VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                                     CurrencyName = s.PishFactorDeatails[0].PishFactorDetail_CurrencyID > 1 ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == s.PishFactorDeatails[0].PishFactorDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                                     TotalAmount = s.PishFactor_TotalAmount,
                                     Vaziyat = (s.PishFactor_Recycle == true) ? "حذف شده" : "",
                                     DateSabt = s.PishFactor_DateSet,
                                     Remain = dbCon.Codings.Where(w => w.Coding_Coding == s.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                                     StatusID = s.PishFactor_Status != null ? Convert.ToInt32(s.PishFactor_Status) : 0
                                 }
                                    ).OrderByDescending(o => o.factorID).ToList();
                            // This branch returns directly; otherwise the default query below
                            // runs.
                            return lst;
                        }

                        #endregion

                        #region search Not For Kala
                        ///اول سعی شد جستجو بر روی تاریخ قرار فاکتور پیش فرض که باطن قضیه تاریخ ثبت فاکتور می باشد صورت گیرد
                        ///ولی متاسفانه به دلیل تبدیل تاریخ شمسی تاریخ های ثبت در دیتابیس از نوع دیت تابع عصو قضیه جواب می داد و دیتایی خارج نمی داد
                        ///بنابراین تصمیم بر همین شد تا نوع تاریخ واقعا تاریخ باشد و از تاریخ فاکتور هم استفاده شود

                        lst = (from s in ((AccountingDataContextDataContext)dbCon).PishFactors
                               join pf in ((AccountingDataContextDataContext)dbCon).PishFactorDeatails on
                                s.PishFactor_ID equals pf.PishFactorDetail_PishFactorID
                               where (s.PishFactor_ReferID == 0 || s.PishFactor_ReferID == null) &&
                                     (s.PishFactor_FactorDate >= dateFromH) &&
                                     (s.PishFactor_FactorDate <= dateToH || s.PishFactor_FactorDate == null) &&
                                     (s.PishFactor_CustomerID == customerID || customerID == 0) &&
                                     (s.PishFactor_CustomerID != 10  ) && (s.PishFactor_CustomerID != 11 ) &&
                                     (s.PishFactor_CustomerID != 12 ) && (s.PishFactor_CustomerID != 13) &&
                                    (s.PishFactor_FactorNum == FactorNumber || FactorNumber == 0)

                               select new csFactor
                               {
                                   // Default query: this is the same projection, but headers whose
                                   // customer ID is 10, 11, 12 or 13 have been filtered out above,
                                   // whatever customerID is.
                                   CustomerName = s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                                   factorDate = s.PishFactor_FactorDate.Value.Date,
                                   factorID = s.PishFactor_ID,
                                   ReferID = s.PishFactor_ReferID != null ? (int)s.PishFactor_ReferID : 0,
                                   factorNumber = s.PishFactor_FactorNum,
                                   VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                                   CurrencyName = s.PishFactorDeatails[ 0 ].PishFactorDetail_CurrencyID > 1 ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == s.PishFactorDeatails[ 0 ].PishFactorDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                                   TotalAmount = s.PishFactor_TotalAmount,
                                   Vaziyat = (s.PishFactor_Recycle == true) ? "حذف شده" : "",
                                   DateSabt = s.PishFactor_DateSet,
                                   Remain = dbCon.Codings.Where(w => w.Coding_Coding == s.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                                   StatusID = s.PishFactor_Status != null ? Convert.ToInt32(s.PishFactor_Status) : 0
                               }).OrderByDescending(O => O.factorID).ToList();
                        // The list is ordered by factorID descending, as in the date-button
                        // branch.
                        return lst;
                        #endregion

                    }

                    #endregion


                }
            }
            catch (Exception ex)
            {
                // The same null-on-error contract applies as for the other methods.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        #endregion

        #region load tblFactor ba pfactorone

        /// <summary>
        /// Lists PishFactor headers whose status equals status exactly (there is no 0 wildcard),
        /// read straight from PishFactors with no detail join, so each header appears once. This
        /// method has no try/catch, so a database or conversion exception reaches the caller.
        /// PfactorID is compared with PishFactor_FactorNum, and StorageID with the related
        /// measurement's Measurement_ID.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> LoadFactorFromPishFactoroned<T>(DateTime? dateTimeFrom, DateTime? dateTimeTo, int status, int? PfactorID = null, int CustomerID = 0, int StorageID = 0, int isRecycle = 0, bool searchForKala = false, int VisitorID = 0, T Item = default(T), bool backup = false)
        {
            // Only connection 1 is opened, whatever value backup has.
            using (var dbCon = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
            {
                List<csFactor> lst;
                Persian persian = new Persian();

                // Missing bounds default to now; both bounds go through the Persian helpers, as in
                // the other searches.
                var dateFromH = persian.GetDateTimeDate(persian.GetH(dateTimeFrom ?? DateTime.Now));
                var dateToH = persian.GetDateTimeDate(persian.GetH(dateTimeTo ?? DateTime.Now));

                // A reversed range calls ErrorDate on a new clsFactorClear but does not return.
                // The query still runs, and because no date can be both at or after the later
                // start and at or before the earlier end, the list comes back empty.
                if (dateToH < dateFromH)
                {
                    clsFactorClear clsFactorClears = new clsFactorClear();
                    clsFactorClears.ErrorDate();
                }

                // The context check comes after the date handling, so ErrorDate can fire even when
                // no context is available.
                if (dbCon == null)
                    return null;

                // isRecycle 0 selects headers whose Recycle is null or false; any other value,
                // such as 1 or -1, selects only headers whose Recycle is true.
                if (isRecycle == 0)
                {
                    // PfactorID null or 0 means any number; CustomerID, VisitorID and StorageID
                    // use 0 for any. Both date bounds are inclusive.
                    lst = (from pf in dbCon.PishFactors
                           where (pf.PishFactor_ReferID == 0 || pf.PishFactor_ReferID == null) &&
                                 pf.PishFactor_Status == status &&
                                 (pf.PishFactor_Recycle == null || pf.PishFactor_Recycle == false) &&
                                 (CustomerID == 0 || pf.PishFactor_CustomerID == CustomerID) &&
                                 (PfactorID == null || PfactorID == 0 || pf.PishFactor_FactorNum == PfactorID) &&
                                 (VisitorID == 0 || pf.PishFactor_VisitorID == VisitorID) &&
                                 (pf.PishFactor_FactorDate >= dateFromH) && (pf.PishFactor_FactorDate <= dateToH) &&
                                 ((StorageID == 0 || pf.measurement.Measurement_ID == StorageID))
                           select new csFactor
                           {

                               // CurrencyName is fixed to the placeholder here. StatusID is
                               // converted directly, since the status filter only admits rows
                               // equal to status.
                               CustomerName = pf.Customer.Customer_Name + " " + pf.Customer.Customer_family,
                               factorDate = pf.PishFactor_FactorDate.Value.Date,
                               factorID = pf.PishFactor_ID,
                               ReferID = pf.PishFactor_ReferID != null ? Convert.ToInt32(pf.PishFactor_ReferID) : 0,
                               factorNumber = pf.PishFactor_FactorNum,
                               VisitorName = pf.Visitor != null ? pf.Visitor.Visitor_Name + " " + pf.Visitor.Visitor_Family : "",
                               CurrencyName = "...",
                               TotalAmount = pf.PishFactor_TotalAmount,
                               Vaziyat = (pf.PishFactor_Recycle == true) ? "حذف شده" : "",
                               DateSabt = pf.PishFactor_DateSet,
                               Remain = dbCon.Codings.Where(w => w.Coding_Coding == pf.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                               StatusID = Convert.ToInt32(pf.PishFactor_Status)
                           }).OrderByDescending(O => O.factorID).ToList();
                }
                else
                {
                    // This query is the same as the one above except for the recycle test.
                    lst = (from pf in dbCon.PishFactors
                           where (pf.PishFactor_ReferID == 0 || pf.PishFactor_ReferID == null) &&
                                 pf.PishFactor_Status == status &&
                                 pf.PishFactor_Recycle == true &&
                                 (CustomerID == 0 || pf.PishFactor_CustomerID == CustomerID) &&
                                 (PfactorID == null || PfactorID == 0 || pf.PishFactor_FactorNum == PfactorID) &&
                                 (VisitorID == 0 || pf.PishFactor_VisitorID == VisitorID) &&
                                 (pf.PishFactor_FactorDate >= dateFromH) && (pf.PishFactor_FactorDate <= dateToH) &&
                                 ((StorageID == 0 || pf.measurement.Measurement_ID == StorageID))

                           select new csFactor
                           {
                               CustomerName = pf.Customer.Customer_Name + " " + pf.Customer.Customer_family,
                               factorDate = pf.PishFactor_FactorDate.Value.Date,
                               factorID = pf.PishFactor_ID,
                               ReferID = pf.PishFactor_ReferID != null ? Convert.ToInt32(pf.PishFactor_ReferID) : 0,
                               factorNumber = pf.PishFactor_FactorNum,
                               VisitorName = pf.Visitor != null ? pf.Visitor.Visitor_Name + " " + pf.Visitor.Visitor_Family : "",
                               CurrencyName = "...",
                               TotalAmount = pf.PishFactor_TotalAmount,
                               Vaziyat = (pf.PishFactor_Recycle == true) ? "حذف شده" : "",
                               DateSabt = pf.PishFactor_DateSet,
                               Remain = dbCon.Codings.Where(w => w.Coding_Coding == pf.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                               StatusID = Convert.ToInt32(pf.PishFactor_Status)
                           }).OrderByDescending(O => O.factorID).ToList();
                }


                // One of the two branches always assigns lst, so no matches gives an empty list
                // rather than null, unlike most methods here.
                return lst;

            }

        }


        #endregion

        /// <summary>
        ///لود نمودن فاکتور های مربوط به فاکتور پیش فاکتور
        /// </summary>
        public object LoadPfactorid(DateTime dateFactorPishFromShamsi, DateTime dateFactorPishToShamsi, int factorStatus, int factorNum)
        {
            // Collects the IDs of PishFactor headers whose status is null and whose ReferID is 0
            // or null, as PishFactorIdForLoadFactor items with the highest ID first.
            try
            {
                // Connection 1 only.
                using (var dbCon = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    if (dbCon == null)
                        return null;
                    ;

                    // This deferred query runs only in the else branch. It compares dates
                    // directly, with no Persian conversion, keeps rows whose status equals
                    // factorStatus or is null, sorts by ID ascending and takes the first
                    // SharedClass.FactorChargeRecord * 2 rows.
                    var all = dbCon.PishFactors.Where(w => w.PishFactor_FactorDate >= dateFactorPishFromShamsi && w.PishFactor_FactorDate <= dateFactorPishToShamsi && (w.PishFactor_Status == factorStatus || w.PishFactor_Status == null)).OrderBy(O => O.PishFactor_ID).Take(SharedClass.FactorChargeRecord * 2);

                    List<csFactor.PishFactorIdForLoadFactor> lst;

                    // A nonzero factorNum skips the date window and the row cap and searches every
                    // PishFactor with that number.
                    if (factorNum != 0)
                    {
                        // This filter runs in SQL over all PishFactors with this number; several
                        // headers can share a number, and each contributes its ID.
                        lst = (from s in dbCon.PishFactors.Where(w => w.PishFactor_FactorNum == factorNum)
                               where (s.PishFactor_ReferID == 0 || s.PishFactor_ReferID == null) && s.PishFactor_Status == null
                               select new csFactor.PishFactorIdForLoadFactor
                               {
                                   PishFactorID = s.PishFactor_ID
                               }).OrderByDescending(O => O.PishFactorID).ToList();
                    }
                    else
                    {
                        // The null-status test runs in memory after Take, so rows that matched
                        // factorStatus still use up cap slots and are then dropped. Example: a cap
                        // of 20 holding 8 rows with status factorStatus and 12 with null status
                        // and ReferID 0 returns those 12 IDs, highest first.
                        lst = (from s in all.ToList()
                               where (s.PishFactor_ReferID == 0 || s.PishFactor_ReferID == null) && s.PishFactor_Status == null
                               select new csFactor.PishFactorIdForLoadFactor
                               {
                                   PishFactorID = s.PishFactor_ID
                               }).OrderByDescending(O => O.PishFactorID).ToList();
                    }
                    // The return type is object; the value is a
                    // List<csFactor.PishFactorIdForLoadFactor>.
                    return lst;
                }
            }
            catch (Exception ex)
            {

                // An exception from either query is logged, and the method returns null.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }

        }

        #region setFactorFromPF

        /// <summary>
        /// Lists Factor rows that belong to one PishFactor through Factor_PishFactorID (pFactorID 0
        /// means any) within the converted date range, newest Factor_ID first. Rows pass only when
        /// isrecyle is exactly false, and then only non-recycled factors are kept; true or null
        /// yields an empty list. factorStatus and factorNum use 0 for any.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> SetFactor(
            int pFactorID
            , DateTime factorFromDate
            , DateTime factorToDate
            , string factorMode
            , int factorStatus
            , int factorNum
            , bool? isrecyle
            , bool ColorRef
            , bool backup = false)
        {
            try
            {

                // Both bounds are converted with the Persian helpers; there is no end-of-day
                // widening as in the other SetFactor overload.
                Persian persian = new Persian();
                var dateFromH = persian.GetDateTimeDate(persian.GetH(factorFromDate));
                var dateToH = persian.GetDateTimeDate(persian.GetH(factorToDate));


                // backup picks connection 2 instead of 1; the same query runs against either.
                using (var dbCon = new GetContaxt().GetContaxta(backup ? 2 : 1,"") as AccountingDataContextDataContext)
                {
                    if (dbCon == null)
                        return null;
                    // A factor is kept only if its Factor_CustomerCode equals the Customer_Coding
                    // of some customer whose recycle flag is false or null. This test runs in SQL
                    // as a subquery, and ToList then brings the rows into memory before grouping
                    // by Factor_Mode.
                    var all = (from s in dbCon.Factors
                               where (s.Factor_PishFactorID == pFactorID || pFactorID == 0) &&
                                     (s.Factor_FactorDate >= dateFromH) && (s.Factor_FactorDate <= dateToH) &&
                                     ((s.Factor_Recycle == false || s.Factor_Recycle == null) && isrecyle == false) &&
                                     (s.Factor_Status == factorStatus || factorStatus == 0) && (factorNum == 0 || s.Factor_FactorNum == factorNum) &&
                                     dbCon.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).Select(s => s).Any(A => A.Customer_Coding == s.Factor_CustomerCode)
                               select s)
                        .ToList().GroupBy(G => G.Factor_Mode);
                    // Flattening the mode groups gives back the same rows, and the final
                    // OrderByDescending decides the order. The Customer and Visitor navigations
                    // and the Codings lookup for each row use dbCon, so this must finish inside
                    // the using block. Vaziyat is the csVaziyatNBS.vaziyat text for Factor_Vaziyat
                    // cast to FactorVaziyat, and VaziyatID maps null to 0.
                    List<csFactor> lst =
                        all.SelectMany(dd => dd.Select(s => new csFactor
                        {
                            CustomerName = s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                            factorDate = s.Factor_FactorDate.Value.Date,
                            factorID = s.Factor_ID,
                            factorNumber = s.Factor_FactorNum != null ? Convert.ToDecimal(s.Factor_FactorNum) : 0,
                            VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                            TotalAmount = s.Factor_TotalAmount,
                            CurrencyName = "...",
                            Factor_IsCurrency = s.Factor_IsCurrency,
                            Vaziyat = csVaziyatNBS.vaziyat((csVaziyatNBS.FactorVaziyat)s.Factor_Vaziyat),
                            DateSabt = s.Factor_DateSabt,
                            Remain = dbCon.Codings.Where(w => w.Coding_Coding == s.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                            VaziyatID = s.Factor_Vaziyat != null ? Convert.ToInt32(s.Factor_Vaziyat) : 0,
                            Factor_Mode = s.Factor_Mode,
                            Factor_Sandogh = s.Factor_Sandogh != null ? Convert.ToInt32(s.Factor_Sandogh) : 0,
                        })).OrderByDescending(O => O.factorID).ToList();
                    // An empty match gives an empty list; null comes only from a missing context
                    // or an error.
                    return lst;
                }
            }
            catch (Exception ex)
            {
                // Errors from the query or from the per-row lookups in the projection are logged
                // here.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        #endregion

        #region loadfactor from factor
        /// <summary>
        /// Lists Factor rows in a date range for a given set of Factor_Mode values. The request is
        /// allowed only if SharedClass.access contains every requested mode, and customer names can
        /// be hidden for customers missing from that same list.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> SetFactor(DateTime factorFromDate, DateTime factorToDate, List<int> FactorMode,
            int factorStatus, int factorNum, int customerID, bool isrecyle, bool ColorRef, bool ShowNoAccessOption, decimal? FactorNumberFrom, decimal? FactorNumberTo)
        {

            try
            {
                // Unlike LoadFactorFromPishFactor, these bounds have no null default; both are
                // required.
                Persian persian = new Persian();
                var dateFromH = persian.GetDateTimeDate(persian.GetH(factorFromDate));
                // Adding 23 hours widens the upper bound into its own day. Example: if the
                // converted bound is 00:00 on the end date, factors dated up to 23:00 that day
                // pass; later times on that day do not.
                var dateToH = persian.GetDateTimeDate(persian.GetH(factorToDate)).AddHours(23);

                // The gate compares counts. Example: FactorMode [1, 2] with access containing only
                // 1 filters down to [1]; the counts 1 and 2 differ, so the method returns null
                // before opening a context.
                var lstFactorMode = FactorMode.Where(w => SharedClass.access.Contains(w)).ToList();
                if (lstFactorMode.Count != FactorMode.Count)
                    return null;

                // Connection 1 only; this overload has no backup option.
                using (var dbCon = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    if (dbCon == null)
                        return null;


                    // Factor rows refer to customers by Factor_CustomerCode, so the ID is first
                    // turned into a Customer_Coding. customerID 0 skips this filter.
                    string customerCoding = dbCon.Customers.Where(w => w.Customer_ID == customerID).Select(S => S.Customer_Coding).FirstOrDefault();
                    // FactorNumberFrom and FactorNumberTo of 0 or null leave that end open; for
                    // example, From 100 and To null keeps numbers 100 and up. The
                    // customer-existence subquery runs in SQL. The FactorMode membership test is
                    // applied in memory after ToList, and the rows are then grouped by
                    // Factor_Mode.
                    var all = (from s in dbCon.Factors
                               where (s.Factor_FactorDate >= dateFromH) && (s.Factor_FactorDate <= dateToH) &&
                                     ((s.Factor_Recycle == false || s.Factor_Recycle == null) && isrecyle == false) &&
                                     (s.Factor_Status == factorStatus || factorStatus == 0) && (factorNum == 0 || s.Factor_FactorNum == factorNum) &&
                                      (s.Factor_CustomerCode == customerCoding || customerID == 0) &&
                                      (s.Factor_FactorNum >= FactorNumberFrom || FactorNumberFrom == 0 || FactorNumberFrom == null) &&
                                      (s.Factor_FactorNum <= FactorNumberTo || FactorNumberTo == 0 || FactorNumberTo == null) &&
                                     dbCon.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).Select(s => s).Any(A => A.Customer_Coding == s.Factor_CustomerCode)

                               select s).ToList().Where(w => FactorMode.Contains((int)w.Factor_Mode)).GroupBy(G => G.Factor_Mode);


                    // The predicate does not depend on the group. It keeps every group when access
                    // contains the E_FactorMode.Sell value and drops all of them otherwise, which
                    // leaves an empty list.
                    if (ShowNoAccessOption && SharedClass.access != null && SharedClass.access.Count > 0)
                        all = all.Where(w => SharedClass.access.Contains((int)E_FactorMode.Sell)).ToList();

                    // When ShowNoAccessOption is set and access is not empty, a customer whose ID
                    // is not in access is shown with the text csLanguageManage returns for the
                    // "Message.AccessRestrictions" key, with a Persian default. Other fields are
                    // mapped as in the first SetFactor overload.
                    List<csFactor> lst =
                        all.SelectMany(dd => dd.Select(s => new csFactor
                        {
                            CustomerName = ShowNoAccessOption && SharedClass.access.Count > 0 && (!SharedClass.access.Contains((int)s.Customer.Customer_ID))
                                ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی")
                                : s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                            factorDate = s.Factor_FactorDate.Value.Date,
                            factorID = s.Factor_ID,
                            factorNumber = s.Factor_FactorNum != null ? (decimal)s.Factor_FactorNum : 0,
                            VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                            TotalAmount = s.Factor_TotalAmount,
                            CurrencyName = "...",
                            Factor_IsCurrency = s.Factor_IsCurrency,
                            Vaziyat = csVaziyatNBS.vaziyat((csVaziyatNBS.FactorVaziyat)s.Factor_Vaziyat),
                            DateSabt = s.Factor_DateSabt,
                            Remain = dbCon.Codings.Where(w => w.Coding_Coding == s.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                            VaziyatID = s.Factor_Vaziyat != null ? Convert.ToInt32(s.Factor_Vaziyat) : 0,
                            Factor_Mode = s.Factor_Mode,
                            Factor_Sandogh = s.Factor_Sandogh != null ? Convert.ToInt32(s.Factor_Sandogh) : 0,
                        })).OrderByDescending(O => O.factorID).ToList();
                    // The result is ordered by factorID descending after flattening the groups.
                    return lst;

                }


            }
            catch (Exception ex)
            {
                // This also catches errors from the access checks, which run before the context is
                // opened.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }


        /// <summary>
        /// Returns one page of Factor rows, filtered as in the pFactorID SetFactor overload. In SQL
        /// the rows are ordered by Factor_ID descending, then the first from rows are skipped and
        /// the next take rows kept. Example: from 50 and take 25 gives the 51st to 75th newest IDs,
        /// which are then re-sorted by factor number, highest first.
        /// </summary>
        public List<csFactor> LoadFactor(int pFactorID, DateTime factorFromDate, DateTime factorToDate, string factorMode, int factorStatus, int factorNum, bool isrecyle, int from, int take, bool ColorRef)
        {
            try
            {
                Persian persian = new Persian();
                var dateFromH = persian.GetDateTimeDate(persian.GetH(factorFromDate));
                // There is no end-of-day widening here, so the upper bound is the converted value
                // as is.
                var dateToH = persian.GetDateTimeDate(persian.GetH(factorToDate));
                using (var dbCon = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    if (dbCon == null)
                        return null;
                    // Paging happens in the database before grouping, so the grouping and the
                    // final sort only reorder rows within the page.
                    var all = (from s in dbCon.Factors
                               where (s.Factor_PishFactorID == pFactorID || pFactorID == 0) &&
                                     (s.Factor_FactorDate >= dateFromH) && (s.Factor_FactorDate <= dateToH) &&
                                     ((s.Factor_Recycle == false || s.Factor_Recycle == null) && isrecyle == false) && (s.Factor_Status == factorStatus || factorStatus == 0) && (factorNum == 0 || s.Factor_FactorNum == factorNum) &&
                                     dbCon.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).Select(s => s).Any(A => A.Customer_Coding == s.Factor_CustomerCode)
                               select s).OrderByDescending(O => O.Factor_ID).Skip(from).Take(take).ToList().GroupBy(G => G.Factor_Mode);
                    // ColorRef is true when any RequestDetail has RequestDetail_FactorReferID
                    // equal to this Factor_ID, which costs one query per row. The final order is
                    // by factorNumber, where a null number counts as 0.
                    List<csFactor> lst = all.SelectMany(dd => dd.Select(s => new csFactor
                    {
                        CustomerName = s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                        factorDate = s.Factor_FactorDate.Value.Date,
                        factorID = s.Factor_ID,
                        factorNumber = s.Factor_FactorNum != null ? (decimal)s.Factor_FactorNum : 0,
                        VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                        TotalAmount = s.Factor_TotalAmount,
                        CurrencyName = "...",
                        Factor_IsCurrency = s.Factor_IsCurrency,
                        Vaziyat = csVaziyatNBS.vaziyat((csVaziyatNBS.FactorVaziyat)s.Factor_Vaziyat),
                        DateSabt = s.Factor_DateSabt,
                        Remain = dbCon.Codings.Where(w => w.Coding_Coding == s.Customer.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault(),
                        VaziyatID = s.Factor_Vaziyat != null ? Convert.ToInt32(s.Factor_Vaziyat) : 0,
                        Factor_Mode = s.Factor_Mode,
                        Factor_Sandogh = s.Factor_Sandogh != null ? Convert.ToInt32(s.Factor_Sandogh) : 0,
                        ColorRef = dbCon.RequestDetails.Where(w => w.RequestDetail_FactorReferID == s.Factor_ID).Any()
                    })).OrderByDescending(O => O.factorNumber).ToList();
                    // An empty page gives an empty list.
                    return lst;

                }


            }
            catch (Exception ex)
            {
                // Errors from paging or from the per-row lookups end up here.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        #endregion

        #region تابع مربوط به گرفتن فاکتر های از دست رفته
        /// <summary>
        /// Reads the mode-1 Factor rows whose IDs lie in a fixed window below the newest mode-1
        /// Factor_ID and maps them to csFactor rows.
        /// </summary>
        public List<csFactor> GetLostFactor()
        {
            try
            {

                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A missing context returns null before any query.
                    if (dbCon == null)
                    {
                        return null;
                    }
                    else
                    {
                        // This finds the highest Factor_ID among mode-1 invoices, or 0 when there
                        // are none.
                        int referid = (from s in dbCon.Factors
                                       where s.Factor_Mode == 1
                                       orderby s.Factor_ID descending
                                       select s.Factor_ID).Take(1).FirstOrDefault();

                        // The window is referid-1000 up to but not including referid-30. Example:
                        // a highest ID of 5000 gives 4000 ≤ ID < 4970, so the 30 newest IDs are
                        // left out and at most 970 rows are read. With no mode-1 rows referid is 0
                        // and the window lies below zero, so no rows are read.
                        int from = referid - 1000;
                        int to = referid - 30;
                        decimal i = 1;
                        // The rows are sorted by Factor_ID descending in SQL and not re-sorted
                        // afterwards.
                        var all = from s in dbCon.Factors
                                  where (@from <= s.Factor_ID && s.Factor_ID < to) && s.Factor_Mode == 1
                                  orderby s.Factor_ID descending
                                  select s;
                        // The rows are materialized first and then projected in memory. RefID and
                        // factorNumber map null to 0, and customer and visitor names come through
                        // navigation properties while the context is still open.
                        List<csFactor> lst = (from s in all.ToList()
                                              select new csFactor
                                              {
                                                  CustomerName = s.Customer.Customer_Name + " " + s.Customer.Customer_family,
                                                  factorDate = s.Factor_FactorDate.Value.Date,
                                                  factorID = s.Factor_ID,
                                                  RefID = s.Factor_ReferID != null ? Convert.ToInt32(s.Factor_ReferID) : 0,
                                                  factorNumber = s.Factor_FactorNum != null ? (decimal)s.Factor_FactorNum : 0,
                                                  VisitorName = s.Visitor != null ? s.Visitor.Visitor_Name + " " + s.Visitor.Visitor_Family : "",
                                                  TotalAmount = s.Factor_TotalAmount,
                                              }).ToList();

                        decimal FactorNumber = 0;
                        return lst.Where(where => where.factorNumber > FactorNumber && i == (where.factorNumber - (FactorNumber = where.factorNumber))).ToList();
                    }

                }


            }
            catch (Exception ex)
            {
                // Errors from either query or from the projection are logged, and the method
                // returns null.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        #endregion

    }
}
