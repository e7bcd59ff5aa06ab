/*
 * Copies foreign-currency order data from dbCon into dbConNew. Transfer stores the caller's
 * per-currency customer list and reads code configurations 26 and 29 from dbCon. It then runs
 * three steps in a fixed order. CostCurrency_Save copies the live cost rows of each source order
 * detail onto the matching new detail. Tahvil_save rebuilds the deliveries: for each new order it
 * creates a purchase invoice (refer 51) from the delivered invoice lines and links those lines to
 * the order details. Finally it puts every created line into one sale invoice (refer 2). The two
 * data contexts, DateSet and the customer list are shared by all the steps.
 */
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    // درج فاکتور های تنخواه ارزی 
    internal partial class BastanHesab_Arzi
    {
        /// <summary>
        /// Source context: in this class it is only read, for deliveries, invoice lines, cost rows
        /// and code configurations.
        /// </summary>
        private AccountingDataContextDataContext dbCon;
        /// <summary>
        /// Target context: every invoice, delivery link and cost row is written here, and the new
        /// orders, details and products are read from it.
        /// </summary>
        private AccountingDataContextDataContext dbConNew;
        /// <summary>
        /// Used as the invoice date, the cost date and the delivery date of everything created.
        /// Each record's entry time is taken separately from DateTime.Now.
        /// </summary>
        private DateTime DateSet;
        /// <summary>
        /// One entry per currency, each holding a customer. Entries are looked up by currencyid,
        /// and currency 1 supplies the customer for both invoices.
        /// </summary>
        List<ucControlAccount.TempClassCurrency> list_eftetahieArzi;

        /// <summary>
        /// Only stores its arguments; nothing is read until Transfer is called.
        /// </summary>
        public BastanHesab_Arzi(AccountingDataContextDataContext _dbCon, AccountingDataContextDataContext _dbConNew, DateTime date)
        {
            dbCon = _dbCon;
            dbConNew = _dbConNew;
            this.DateSet = date;

        }

        /// <summary>
        /// The list is stored before any step runs because every step looks customers up in it.
        /// Transfer has no catch of its own. If configuration 26 is missing, reading its coding
        /// throws before CostCurrency_Save starts. If a currency has no entry, CostCurrency_Save
        /// throws and Tahvil_save never runs.
        /// </summary>
        internal void Transfer(List<ucControlAccount.TempClassCurrency> _list_eftetahieArzi)
        {
            list_eftetahieArzi = _list_eftetahieArzi;

            var SefareshArzi = dbCon.CodeConfigs.Where(p => p.CodeConfig_ID == 26).FirstOrDefault();
            var FactorArzi = dbCon.CodeConfigs.Where(p => p.CodeConfig_ID == 29).FirstOrDefault();

            CurrencyOrder_save(FactorArzi);
            // Configuration 29 goes into the parameter named SefareshArzi. The coding of
            // configuration 26, or 0, goes into customerID_eftetahie.
            CostCurrency_Save(FactorArzi, SefareshArzi.CodeConfig_Coding ?? 0);
            Tahvil_save();
        }

        /// <summary>
        /// Any exception here goes to ClassExceptions.exeption. If it is raised before
        /// SubmitChanges, the status changes made to orders are not submitted by this method.
        /// </summary>
        void Tahvil_save()
        {
            try
            {
                var allDelivers = new List<FactorDetail>();

                // Holds one row per header and detail pair, so a delivery with three lines gives
                // three entries for the same order. Headers whose recycle flag is true are
                // excluded; false and null both count as live.
                var deliverCurrencyOrders =
                (from d in dbCon.DeliverCurrencyOrders
                 join dd in dbCon.DeliverDetails on d.DeliverCurrencyOrder_ID equals dd.DeliverDetail_HeaderID
                 where d.DeliverCurrencyOrder_Recycle == false || d.DeliverCurrencyOrder_Recycle == null
                 select new { d, dd }).ToList();


                var currencyOrders = dbConNew.CurrencyOrders.ToList();
                // Sequence value passed to each SaveDeliverCurrencyOrders call: the first saved
                // delivery gets 1, the next 2, and so on across all orders.
                var tl = 1;

                bool insert = false;
                foreach (var item in currencyOrders)
                {
                    // A new order is matched to source deliveries through its
                    // CurrencyOrder_EditID, which is compared with the source order ID.
                    var dlivery = deliverCurrencyOrders.Where(p => p.d.DeliverCurrencyOrder_OrderID == item.CurrencyOrder_EditID).ToList();
                    if (dlivery != null && dlivery.Any())
                    {

                        InsertEditDeleteCurrency insertEditDeleteCurrency = new InsertEditDeleteCurrency();

                        // Each delivered line is resolved to its source invoice line. That line's
                        // product, store, fee and count become the lines of the new purchase
                        // invoice.
                        var Storeproducts =
                            (from d4 in dlivery.Select(p => new DeliverDetail { DeliverDetail_FactorDetailID = p.dd.DeliverDetail_FactorDetailID })
                             join fd in dbCon.FactorDetails on d4.DeliverDetail_FactorDetailID equals fd.FactorDetail_ID
                             select new StoreProductTemp
                             {
                                 StoreProduct_ProductID = fd.FactorDetail_ProductID,
                                 StoreProduct_StorageID = fd.FactorDetail_StoreID,
                                 FeeAmount = fd.FactorDetail_FeeAmount,
                                 StoreProduct_Count = fd.FactorDetail_Count,
                             }).ToList();

                        var tempStoreproducts = Storeproducts.Select(q => q.StoreProduct_ProductID).Distinct().ToList();

                        // All live target products are loaded and then filtered in memory to the
                        // delivered product IDs. A product that is missing or recycled in dbConNew
                        // simply drops out of the invoice.
                        var products = dbConNew.Products.Where(q => q.Product_Recycle == null || q.Product_Recycle == false).ToList()
                            .Join(tempStoreproducts, p => p.Product_ID, pl => pl.Value, (p, pl) => p).ToList();

                        decimal factorNumber = 0;
                        // First throws if the list has no currency 1 entry, and the outer catch
                        // then stops the whole step.
                        int idFactor = BuyFactor_Arzi_save(Storeproducts,
                            products,
                            list_eftetahieArzi.Where(p => p.currencyid == 1).First().customer.Customer_ID,
                            out factorNumber);

                        // An order without a purchase invoice is skipped and adds nothing to the
                        // sale invoice.
                        if (idFactor == 0) continue;

                        // These lines are collected for the sale invoice whether or not the
                        // delivery link below is saved.
                        allDelivers.AddRange(dbConNew.FactorDetails.Where(p => p.FactorDetail_FactorID == idFactor).ToList());

                        var allDeliverDetail = dlivery.Select(p => new DeliverDetail
                        {
                            DeliverDetail_FactorDetailID = p.dd.DeliverDetail_FactorDetailID,
                            DeliverDetail_OrderDetailID = p.dd.DeliverDetail_OrderDetailID,
                        }).ToList();

                        var factors = dbConNew.FactorDetails.Where(p => p.FactorDetail_FactorID == idFactor).ToList();
                        var FdDlOD = dbConNew.CurrencyOrderDetails.Where(p => p.CurrencyOrderDetail_OrderID == item.CurrencyOrder_ID).ToList();

                        var lst = new List<InsertEditDeleteCurrency.csDeliverDetail>();
                        foreach (var ie in allDeliverDetail)
                        {

                            // For each delivered line, its source invoice is found so the line's
                            // product can be read. Matching is by product, so two delivered lines
                            // with the same product map to the same order detail and the same
                            // invoice line.
                            var fID = dbCon.FactorDetails.Where(q => q.FactorDetail_ID == ie.DeliverDetail_FactorDetailID).First().FactorDetail_FactorID;
                            var allmcFactor = dbCon.FactorDetails.Where(p => p.FactorDetail_FactorID == fID).ToList();

                            var c = new InsertEditDeleteCurrency.csDeliverDetail();


                            var pid = allmcFactor.Where(p => p.FactorDetail_ID == ie.DeliverDetail_FactorDetailID).FirstOrDefault()?.FactorDetail_ProductID;

                            // FirstOrDefault followed by a member access throws when the order, or
                            // the new invoice, has no line for that product. The outer catch then
                            // ends the loop.
                            c.OrderDetailID = item.CurrencyOrderDetails.Where(p => p.CurrencyOrderDetail_ProductID == pid).FirstOrDefault().CurrencyOrderDetail_ID;
                            c.FactorDetailID = factors.Where(p => p.FactorDetail_ProductID == pid).FirstOrDefault().FactorDetail_ID;
                            lst.Add(c);
                        }

                        // A result above 0 marks the order with status 1 and enables the single
                        // SubmitChanges after the loop.
                        int x = insertEditDeleteCurrency.SaveDeliverCurrencyOrders(dbConNew, idFactor, item.CurrencyOrder_ID, factorNumber, DateSet, tl++, lst, null);

                        if (x > 0)
                        {
                            item.CurrencyOrder_Status = 1;
                            insert = true;
                        }
                    }
                }
                if (insert) dbConNew.SubmitChanges();


                // One sale invoice is built from the lines of every purchase invoice created in
                // this run, for the currency 1 customer.
                if (allDelivers.Any())
                    Save_delivers_as_sale(allDelivers, list_eftetahieArzi.Where(p => p.currencyid == 1).First().customer.Customer_ID);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the new invoice ID, or 0 when no line survives the joins.
        /// </summary>
        int Save_delivers_as_sale(List<FactorDetail> allDelivers, int eftetahie_customerID)
        {
            // Each line's unit is the product's third unit if it is above 0, else the second if it
            // is above 0, else the first. Lines whose product is not live in dbConNew, has no
            // matching unit row, or is not of type 41 are dropped.
            List<ClassFactorDetail> details =
               (from a in allDelivers.Join(dbConNew.Products.Where(p => p.Product_Recycle == null || p.Product_Recycle == false),
               st => st.FactorDetail_ProductID, d => d.Product_ID, (st, d) => new { st, d })
                .Join(dbConNew.Units, a => (a.d.Product_UnitThird != null && a.d.Product_UnitThird > 0) ? a.d.Product_UnitThird :
                ((a.d.Product_UnitSecond != null && a.d.Product_UnitSecond > 0) ? a.d.Product_UnitSecond : a.d.Product_UnitFirst_ID), u => u.Unit_ID, (a, u) => new { a, u })
                .Where(a => a.a.d.Product_Type == 41)
                select new ClassFactorDetail
                {
                    FactorDetail_ProductName = a.a.d.Product_Name,
                    FactorDetail_ProductCode = a.a.d.Product_Code,
                    FactorDetail_ReferFactoDetailID = 41,
                    FactorDetail_ProductID = a.a.d.Product_ID,
                    FactorDetail_Count = a.a.st.FactorDetail_Count ?? 0,
                    DisplayCount = a.a.st.FactorDetail_DisplayCount ?? 0,
                    FactorDetail_Fee = a.a.st.FactorDetail_FeeAmount ?? 0,
                    FactorDetail_TotalAmount = (a.a.st.FactorDetail_FeeAmount ?? 0) * (a.a.st.FactorDetail_Count ?? 0),
                    FactorDetail_StoreID = a.a.st.FactorDetail_StoreID,
                    FactorDetail_ProductUnit = a.u.Unit_ID,
                    selectUnit = dbConNew.Units.Where(p => p.Unit_ID == a.u.Unit_ID).Select(s => new ClassFactorDetail.csSelectUnit
                    {
                        idUnit = s.Unit_ID,
                        unitTitle = s.Unit_Unit
                    }).FirstOrDefault(),
                    lstAttributeDynamic = null,
                }).ToList();

            if (details != null && details.Count > 0)
            {
                // The copy of the list is the one handed to SaveFactor.
                var details_remove = details.ToList();

                // The next number for invoice kind 2 is taken from dbConNew.
                decimal? newFactorNumbers = new GetFactorForLoad().GetFactorNumber(2, 0, dbConNew);
                int fi = 0;
                decimal td = 0;
                int nd = 0;


                // Every line built above carries refer 41, so none is excluded and the sum covers
                // all lines. It uses DisplayCount, not Count. Example: fee 10 × 3 plus fee 5 × 2
                // gives 40.
                decimal sumFee = details.Where(w =>
                w.FactorDetail_ReferFactoDetailID != 42 &&
                w.FactorDetail_ReferFactoDetailID != 43 &&
                 w.FactorDetail_ReferFactoDetailID != 44 &&
                 w.FactorDetail_ReferFactoDetailID != 45).Sum(s => s.FactorDetail_Fee * s.DisplayCount);

                var factor = new Factor
                {
                    Factor_VisitorID = null,
                    Factor_ReferID = 2,
                    Factor_CustomerID = eftetahie_customerID,
                    Factor_HavaleID = null,
                    Factor_USID = SharedClassStatic.USID,
                    Factor_VisitorPercent = 0,
                    Factor_VisitorAmount = 0,
                    Factor_FactorDate = DateSet,
                    Factor_Description = "",
                    Factor_DateSet = DateTime.Now,
                    Factor_RequestNumber = null,
                    Factor_FactorNum = newFactorNumbers,

                    Factor_Recycle = false,
                    Factor_RecycleUSID = null,
                    Factor_EditID = null,

                    Factor_TotalDiscount = null,
                    Factor_TotalDues = null,
                    Factor_TotalTax = null,
                    Factor_TotalAmount = sumFee,

                    Factor_ClearingDate = null,
                    Factor_CompanyID = SharedClassStatic.CompanyID,
                };

                int id_factor = new InsertEditFactor().SaveFactor(factor,
                    0, 0,
                    details_remove,
                     null,
                    2, null, sumFee,
                    1,
                    1, out fi, out td, out nd, null, 1, 0, 0, false, null, 0, dbConNew);

                return id_factor;
            }
            else
                return 0;
        }

        /// <summary>
        /// Builds and saves the purchase invoice for one order's delivered lines. It returns the
        /// invoice ID, or 0 when nothing is saved. factorNumber is the invoice number used, and it
        /// stays 0 on the empty path.
        /// </summary>
        int BuyFactor_Arzi_save(List<StoreProductTemp> Storeproducts, List<Product> products, int eftetahie_customerID, out decimal factorNumber)
        {
            factorNumber = 0;
            // The unit is chosen as in Save_delivers_as_sale. A null comparison counts as not
            // above 0, and a null final choice gives a null key that matches no unit, so that line
            // is dropped. Only products of type 41 are kept.
            List<ClassFactorDetail> details =
                (from a in Storeproducts.Join(products, st => st.StoreProduct_ProductID, d => d.Product_ID,
               (st, d) => new { st, d }).Join(dbConNew.Units, a => (a.d.Product_UnitThird > 0 ? a.d.Product_UnitThird :
               (a.d.Product_UnitSecond > 0 ? a.d.Product_UnitSecond : a.d.Product_UnitFirst_ID)) == null ? (int?)null :
               (a.d.Product_UnitThird > 0 ? a.d.Product_UnitThird :
               ((a.d.Product_UnitSecond > 0 ? a.d.Product_UnitSecond : a.d.Product_UnitFirst_ID) == null ? null :
               (a.d.Product_UnitSecond > 0 ? a.d.Product_UnitSecond : a.d.Product_UnitFirst_ID))), u => u.Unit_ID, (a, u) => new { a, u })
                .Where(a => a.a.d.Product_Type == 41)
                select new ClassFactorDetail
                {
                    FactorDetail_ProductName = a.a.d.Product_Name,
                    FactorDetail_ProductCode = a.a.d.Product_Code,
                    FactorDetail_ReferFactoDetailID = 41,
                    FactorDetail_ProductID = a.a.d.Product_ID,
                    FactorDetail_Count = a.a.st.StoreProduct_Count ?? 0,
                    DisplayCount = a.a.st.StoreProduct_Count ?? 0,
                    FactorDetail_Fee = a.a.st.FeeAmount ?? 0,
                    FactorDetail_TotalAmount = (a.a.st.FeeAmount ?? 0) * (a.a.st.StoreProduct_Count ?? 0),
                    FactorDetail_StoreID = a.a.st.StoreProduct_StorageID,
                    FactorDetail_ProductUnit = a.u.Unit_ID,
                    selectUnit = dbConNew.Units.Where(p => p.Unit_ID == a.u.Unit_ID).Select(s => new ClassFactorDetail.csSelectUnit
                    {
                        idUnit = s.Unit_ID,
                        unitTitle = s.Unit_Unit
                    }).FirstOrDefault(),
                    lstAttributeDynamic = null,
                }).ToList();

            if (details != null && details.Count > 0)
            {
                var details_remove = details.ToList();

                // The next number for invoice kind 1 is taken from dbConNew. The same value is
                // returned through factorNumber for the delivery record.
                decimal? newFactorNumbers = new GetFactorForLoad().GetFactorNumber(1, 0, dbConNew);
                int fi = 0;
                decimal td = 0;
                int nd = 0;


                // All lines carry refer 41, so the total is the sum of fee × count over every
                // line. For example, 2 × 50 plus 1 × 30 gives 130.
                decimal sumFee = details.Where(w =>
                w.FactorDetail_ReferFactoDetailID != 42 &&
                w.FactorDetail_ReferFactoDetailID != 43 &&
                 w.FactorDetail_ReferFactoDetailID != 44 &&
                 w.FactorDetail_ReferFactoDetailID != 45).Sum(s => s.FactorDetail_Fee * s.DisplayCount);

                var factor = new Factor
                {
                    Factor_VisitorID = null,
                    Factor_ReferID = 51,
                    Factor_CustomerID = eftetahie_customerID,
                    Factor_HavaleID = null,
                    Factor_USID = SharedClassStatic.USID,
                    Factor_VisitorPercent = 0,
                    Factor_VisitorAmount = 0,
                    Factor_FactorDate = DateSet,
                    Factor_Description = "",
                    Factor_DateSet = DateTime.Now,
                    Factor_RequestNumber = null,
                    Factor_FactorNum = newFactorNumbers,

                    Factor_Recycle = false,
                    Factor_RecycleUSID = null,
                    Factor_EditID = null,

                    Factor_TotalDiscount = null,
                    Factor_TotalDues = null,
                    Factor_TotalTax = null,
                    Factor_TotalAmount = sumFee,

                    Factor_ClearingDate = null,
                    Factor_CompanyID = SharedClassStatic.CompanyID,
                };

                int id_factor = new InsertEditFactor().SaveFactor(factor,
                    0, 0,
                    details_remove,
                     null,
                    51, null, sumFee,
                    1,
                    1, out fi, out td, out nd, null, 1, 0, 0, false, null, 0, dbConNew);

                // A null invoice number is reported as 0.
                factorNumber = newFactorNumbers ?? 0;

                return id_factor;
            }
            else
                return 0;
        }

        /// <summary>
        /// Carries one delivered source line's product, store, count and fee into the
        /// purchase-invoice join.
        /// </summary>
        class StoreProductTemp
        {
            public int? StoreProduct_ProductID { get; set; }
            public int? StoreProduct_StorageID { get; set; }
            public decimal? StoreProduct_Count { get; set; }
            public decimal? FeeAmount { get; internal set; }
        }

        /// <summary>
        /// Runs before Tahvil_save, and no exception is caught here. If a currency has no entry in
        /// the list, FirstOrDefault returns null and reading its customer throws.
        /// </summary>
        void CostCurrency_Save(CodeConfig SefareshArzi, long customerID_eftetahie)
        {

            var allCurrencyOrderDetails = dbConNew.CurrencyOrderDetails.ToList();
            InsertEditDeleteCurrency insertEditCurrency = new InsertEditDeleteCurrency();

            foreach (var item in allCurrencyOrderDetails)
            {
                // A source cost row belongs to a new detail when its order-detail ID, as text,
                // equals that detail's CurrencyOrderDetail_Description. Recycled rows are skipped.
                var oldcostcurrencys =
                    dbCon.CostCurrencies.Where(p => p.CostCurrency_OrderDetailID.ToString() == item.CurrencyOrderDetail_Description && (p.CostCurrency_Recycle == false || p.CostCurrency_Recycle == null)).ToList();

                foreach (var old_cc in oldcostcurrencys)
                {
                    if (old_cc == null) continue;

                    CostCurrency cc = new CostCurrency();

                    cc.CostCurrency_CurrencyID = old_cc.CostCurrency_CurrencyID;
                    cc.CostCurrency_CurrencyPrice = old_cc.CostCurrency_CurrencyPrice;
                    cc.CostCurrency_Price = old_cc.CostCurrency_Price;
                    cc.CostCurrency_Recycle = false;
                    // The new row is marked live, yet its RecycleUSID is set to the current user.
                    cc.CostCurrency_RecycleUSID = SharedClassStatic.USID;
                    cc.CostCurrency_OrderID = item.CurrencyOrderDetail_OrderID;
                    cc.CostCurrency_Date = DateSet;
                    cc.CostCurrency_CustomerID = list_eftetahieArzi.Where(p => p.currencyid == cc.CostCurrency_CurrencyID).FirstOrDefault().customer.Customer_ID;
                    cc.CostCurrency_OrderDetailID = item.CurrencyOrderDetail_ID;
                    cc.CostCurrency_Dateset = DateTime.Now;

                    decimal price = 0;
                    // The account coding comes from the customer listed for the row's currency.
                    // Currency 1 instead uses the value passed in, which Transfer takes from
                    // configuration 26. The price output is not used afterwards.
                    long? cID = list_eftetahieArzi.Where(p => p.currencyid == cc.CostCurrency_CurrencyID).FirstOrDefault().customer?.Customer_Coding;
                    if (cc.CostCurrency_CurrencyID == 1)
                    {
                        cID = customerID_eftetahie;
                    }
                    insertEditCurrency.SaveCostCurrecy(cc, SefareshArzi.CodeConfig_Coding ?? 0, cID, null, cc.CostCurrency_CurrencyID ?? 0, out price, dbConNew);
                }
            }
        }
    }
}
