/*
 * Shows production document headers in a paged grid and opens a dialog with a document's detail
 * lines when a row is double-clicked. The constructor first loads customers, products, all detail
 * rows, units, storages and stock rows into memory, then fills the first page.
 * FillClasscsProduceDetail depends on those caches, so they must be loaded before the first
 * fillList call. A routed command links the pager to the control, so each page change re-runs
 * fillList with the pager's index and size. fillList reads one page of headers and builds each
 * header's detail lines from the caches through FillClasscsProduceDetail.
 */
using DataBase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Produce.fld_ReportProduce;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data;

namespace Design.DefinitionsWindows.fld_Produce.fld_ReportProduce
{
    /// <summary>
    /// Interaction logic for UcReportProduceDoc.xaml
    /// </summary>
    public partial class UcReportProduceDoc : UserControl
    {
        /// <summary>
        /// Customers whose recycle flag is false or null. FillClasscsProduceDetail matches detail
        /// rows to these by Customer_ID, and setlistItem matches them by customer code.
        /// </summary>
        private List<Customer> lstCus;
        /// <summary>
        /// Products whose recycle flag is false or null. FillClasscsProduceDetail looks these up by
        /// Product_ID, and setlistItem looks them up by Product_Code.
        /// </summary>
        private List<Product> lstProduct;
        /// <summary>
        /// Every production detail row of every document, loaded once. FillClasscsProduceDetail
        /// filters it in memory by header ID, so rows added after construction are not seen.
        /// </summary>
        private List<ProduceDocDetail> ListDt1;
        private List<Unit> unitlst;
        private List<Storage> storlist;
        /// <summary>
        /// Stock rows per product and storage. FillClasscsProduceDetail left-joins them with
        /// storlist to get per-storage counts.
        /// </summary>
        private List<StoreProduct> StoreProductlist;
        /// <summary>
        /// Set to true by the grid's first Loaded event and never reset in this control.
        /// </summary>
        public bool flagload = false;
        /// <summary>
        /// The pager raises this command when its page changes. A CommandBinding on this control
        /// routes it to OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// The rows of the current page, replaced on every fillList call and used as the grid's
        /// ItemsSource.
        /// </summary>
        List<csProduceList> listProduce = new List<csProduceList>();
        public UcReportProduceDoc()
        {
            csLanguageManage manage = new csLanguageManage();
            //تبدیل به کالاهایی که حذف نشده اند
            lstCus = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
            // Products use the same deletion rule as customers, treating a null recycle flag as
            // not deleted. The lists below are loaded in full with no filter.
            lstProduct = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null).ToList();
            // All detail rows are read here, not per document, so building a page's detail lists
            // needs no further database query.
            ListDt1 = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.ToList();
            unitlst = ClassDataBaseAsan7.asan_dbAsan7.Units.ToList();
            storlist = ClassDataBaseAsan7.asan_dbAsan7.Storages.ToList();
            StoreProductlist = ClassDataBaseAsan7.asan_dbAsan7.StoreProducts.ToList();
            // gridPaging1 and dtgListProduceDoc come from the XAML and exist only after
            // InitializeComponent, so the pager wiring and the first fill must come after it.
            InitializeComponent();
            this.ToolTip = "گزارش تولید";
            this.changedIndex = new RoutedUICommand(
      "ChangedIndex",
      "ChangedIndex",
       typeof(UcReportProduceDoc)
      );
            // The pager holds a reference to the command and raises it. The binding added below on
            // this control catches it as it routes up.
            this.gridPaging1.ChangedIndexCommand = this.changedIndex;
            CommandBinding cb = new CommandBinding();
            cb.Command = this.changedIndex;
            cb.Executed += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);
            this.CommandBindings.Add(cb);
            // Loads page 1 with the page size shown in the combo box. The selected item's content
            // text is parsed as an int, so a selection must exist and be numeric. The returned
            // total count sizes the pager.
            gridPaging1.TotalCount = fillList(1, int.Parse((gridPaging1.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // The pager supplies a 1-based page index, which matches what fillList expects as
            // _StartRow.
            int pageIndex = this.gridPaging1.PageIndex;
            int pageSize = this.gridPaging1.PageSize;
            // TotalCount is reset on every page change, so documents added or recycled since the
            // last page are reflected in the page count.
            this.gridPaging1.TotalCount = fillList(pageIndex, pageSize);
        }
        /// <summary>
        /// Fills the grid with one page of headers and returns the number of non-recycled headers
        /// for the pager. _StartRow is the 1-based page number, not a row offset.
        /// </summary>
        private int fillList(int _StartRow, int _CountRow)
        {
            try
            {
                // Rows to skip before this page. For example, page 3 with 20 rows per page gives
                // (3 - 1) * 20 = 40, so rows 41 to 60 are shown.
                int index = (_StartRow - 1) * _CountRow;
                int i = 0;
                // Counts every non-recycled header, not just the current page. Both this filter
                // and the page query test for false only, so headers with a null recycle flag are
                // neither counted nor listed.
                int output = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders
                    .Where(w => w.ProduceDocHeader_Recycle == false).Count();
                // Only the requested page is read. Each header gets a title made of a fixed label
                // and its ID, plus its description when that is not blank. A missing manual code
                // becomes 0, and the detail list is built from the caches.
                listProduce = ClassDataBaseAsan7.asan_dbAsan7.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false)
                    .Skip(index)
                    .Take(_CountRow)
                    .Select(p => new csProduceList
                    {
                        DateCreate = p.ProduceDocHeader_Date.Value.Date,
                        Title = string.IsNullOrWhiteSpace(p.ProduceDocHeader_Description) ? "سند تولید  " + p.ProduceDocHeader_ID : "سند تولید  " + p.ProduceDocHeader_ID + " " + "به شرح" + " " + p.ProduceDocHeader_Description,
                        id = p.ProduceDocHeader_ID,
                        CodeDocManually = p.ProduceDocHeader_CodeDocManually != null ? p.ProduceDocHeader_CodeDocManually.Value : 0,
                        Amount = 0,
                        ObjectList=FillClasscsProduceDetail(p.ProduceDocHeader_ID),
                        }).ToList();
                // Row numbers start again at 1 on every page, so the first row of page 2 is also
                // numbered 1.
                foreach (csProduceList item in listProduce)
                {
                    item.row = ++i;
                }
                // The grid source is replaced only when the query succeeds.
                dtgListProduceDoc.ItemsSource = listProduce;
                return output;
            }
            catch (Exception ex)
            {
                // On any error the exception is passed to the shared handler and 0 is returned, so
                // the pager shows no rows while the grid keeps its previous source.
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }
        /// <summary>
        /// Turns the cached detail rows of one document into display lines. Each row becomes a
        /// customer line, a product line or nothing, depending on which lookup finds a match.
        /// </summary>
        private List<csProduceDetail> FillClasscsProduceDetail(int idDoc)
        {
            List<csProduceDetail> lst = new List<csProduceDetail>();
            // Keeps the original order of the cached detail rows for this document.
            var ListDt = ListDt1.Where(w => w.ProduceDocDetail_DocHeaderId == idDoc).ToList();
            for (int i = 0; i < ListDt.Count; i++)
            {
                // A null quantity becomes 0 through GetValueOrDefault. It then reaches decimal
                // through its string form.
                decimal qty = decimal.Parse(ListDt[i].ProduceDocDetail_QTY.GetValueOrDefault().ToString());
                // A content type of 2 marks a customer row, and any other value marks a product
                // row. Each lookup compares against ID 0 when the type does not fit, so it finds
                // nothing unless a record has ID 0.
                var prod = lstProduct.Where(w => w.Product_ID == (2 != ListDt[i].ProduceDocDetail_TypeContent ? ListDt[i].ProduceDocDetail_ProductOrCustomerID : 0) ? true : false).FirstOrDefault();
                var cus = lstCus.Where(w => w.Customer_ID == (2 == ListDt[i].ProduceDocDetail_TypeContent ? ListDt[i].ProduceDocDetail_ProductOrCustomerID : 0) ? true : false).FirstOrDefault();
                if (cus != null)//اگر مشتری یا سرمایه گذار بوده
                {
                    // Customer lines always carry type 2 and no unit, stock or storage data.
                    csProduceDetail vr = new csProduceDetail();
                    //نوع مشتری یا سرمایه گذار
                    vr.ProduceDetail_ProductAndCustomerType = 2;
                    //کالا یا مشتری  نام شخص
                    vr.ProduceDetail_ProductAndCustomerCode = cus.Customer_CustomerCode != null ? cus.Customer_CustomerCode.Value : 0;
                    //نام مشتری  یا سرمایه گذار
                    vr.ProduceDetail_ProductAndCustomerName = cus.Customer_Name + " " + cus.Customer_family;
                    // For customers, a debit/credit type of 2 puts the amount in Bes, and any
                    // other value puts it in Bed. Amount is read with .Value, so it must not be
                    // null.
                    if (ListDt[i].ProduceDocDetail_TypeBedBes == 2)
                    {
                        //بابت
                        vr.ProduceDetail_TotalAmountBes = ListDt[i].ProduceDocDetail_Amount.Value;
                    }
                    else
                    {
                        //بابت
                        vr.ProduceDetail_TotalAmountBed = ListDt[i].ProduceDocDetail_Amount.Value;
                    }
                    vr.ProduceDetail_Count = qty;
                    vr.ProduceDetail_CountOld = qty;
                    // The fee is the unit price, amount divided by quantity. For example, 1200
                    // over a quantity of 4 gives 300. A zero or missing quantity gives a fee
                    // of 0.
                    vr.ProduceDetail_Fee = qty == 0 ? 0 : ListDt[i].ProduceDocDetail_Amount.Value / qty;
                    lst.Add(vr);
                }

                // A product line also carries unit, conversion ratio and per-storage stock data.
                if (prod != null)
                {
                    csProduceDetail dt = new csProduceDetail();
                    // The product line keeps the row's own content type instead of a fixed value.
                    dt.ProduceDetail_ProductAndCustomerType = ListDt[i].ProduceDocDetail_TypeContent.Value;
                    dt.ProduceDetail_ProductAndCustomerCode = prod.Product_Code != null ? prod.Product_Code.Value : 0;
                    dt.ProduceDetail_ProductAndCustomerName = prod.Product_Name;
                    dt.ProduceDetail_CountOld = qty;
                    dt.ProduceDetail_Count = qty;
                    // Shows the highest defined unit level: third if set, else second, else first.
                    // If none is set, the unit stays unset. The chosen unit ID must exist in
                    // unitlst, because FirstOrDefault would otherwise give null.
                    if (prod.Product_UnitThird != null)
                        dt.ProduceDetail_Unit = unitlst.Where(w => w.Unit_ID == prod.Product_UnitThird).FirstOrDefault().Unit_Unit;
                    else
                       if (prod.Product_UnitSecond != null)
                        dt.ProduceDetail_Unit = unitlst.Where(w => w.Unit_ID == prod.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                    else
                       if (prod.Product_UnitFirst_ID != null)
                        dt.ProduceDetail_Unit = unitlst.Where(w => w.Unit_ID == prod.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                    // Left join of all cached storages with this product's stock rows, so every
                    // storage appears. For example, with storages A and B and stock of 5 only in
                    // A, the result is A 5 and B 0.
                    dt.StroePr = (from s in storlist
                              join sr in StoreProductlist.Where(w => w.StoreProduct_ProductID == prod.Product_ID).ToList()
                                 on s.Storage_ID equals sr.StoreProduct_StorageID into sr1
                              from sr in sr1.DefaultIfEmpty()
                              select new csProduceDetail.StoreProduct
                              {
                                  Count = sr == null ? 0 : Convert.ToDecimal(sr.StoreProduct_Count),
                                  StoreID = s.Storage_ID,
                                  StoreName=s.Storage_Name,
                              }).ToList();

                    // Missing unit IDs and conversion ratios become 0.
                    dt.unit1 = prod.Product_UnitFirst_ID != null ? prod.Product_UnitFirst_ID.Value : 0;
                    dt.unit2 = prod.Product_UnitSecond != null ? prod.Product_UnitSecond.Value : 0;
                    dt.unit3 = prod.Product_UnitThird != null ? prod.Product_UnitThird.Value : 0;
                    dt.RatioSecondTofirst = prod.Product_RatioSecondTofirst != null ? prod.Product_RatioSecondTofirst.Value : 0;
                    dt.RatioThirdToSecond = prod.Product_RatioThirdToSecond != null ? prod.Product_RatioThirdToSecond.Value : 0;
                    // For products the test is reversed: type 1 puts the amount in Bed, and any
                    // other value, including 2 or null, puts it in Bes.
                    if (ListDt[i].ProduceDocDetail_TypeBedBes == 1)
                    {
                        dt.ProduceDetail_TotalAmountBed = ListDt[i].ProduceDocDetail_Amount.Value;
                    }
                    else
                    {
                        dt.ProduceDetail_TotalAmountBes = ListDt[i].ProduceDocDetail_Amount.Value;
                    }
                    // Same fee rule as the customer line: amount divided by quantity, or 0 when
                    // the quantity is 0.
                    dt.ProduceDetail_Fee = qty == 0 ? 0 : ListDt[i].ProduceDocDetail_Amount.Value / qty;
                    //anbar id
                    dt.ProduceDetail_StoreID = ListDt[i].ProduceDocDetail_StoreId != null ? ListDt[i].ProduceDocDetail_StoreId : 0;
                    //نام انبار
                    if (ListDt[i].ProduceDocDetail_StoreId != null)
                    {
                        // The storage name comes from StroePr. Because StroePr lists every cached
                        // storage, the lookup finds a match only when the row's storage ID exists
                        // in storlist.
                        dt.SelectedStore = new csProduceDetail .StoreProduct ();
                        dt.SelectedStore.StoreName = dt.StroePr.Where(w => w.StoreID == ListDt[i].ProduceDocDetail_StoreId.Value).FirstOrDefault().StoreName;
                        dt.SelectedStore.StoreID = ListDt[i].ProduceDocDetail_StoreId.Value;
                    }
                    lst.Add(dt);
                }
            }
            // An empty list is returned when the document has no detail rows or none of them match
            // a customer or product.
            return lst;
        }
        /// <summary>
        /// Builds the same kind of display lines as FillClasscsProduceDetail, but from the
        /// ProduceDetails table for one header. It matches by code instead of ID and reads units,
        /// storages and stock directly from the database.
        /// </summary>
        private void setlistItem(int idProducel)
        {
            try
            {
                // Queries the database on every call instead of using the cached detail rows.
                var ListDt = ClassDataBaseAsan7.asan_dbAsan7.ProduceDetails.Where(w => w.ProduceDetail_HeaderID == idProducel).ToList();
                for (int i = 0; i < ListDt.Count; i++)
                {
                    // Here a type of 1 means product, matched by Product_Code, and 2 means
                    // customer, matched by Customer_CustomerCode. For any other type both lookups
                    // compare against code 0.
                    var prod = lstProduct.Where(w => w.Product_Code == (1 == ListDt[i].ProduceDetail_Type ? ListDt[i].ProduceDetail_Code : 0) ? true : false).FirstOrDefault();
                    var cus = lstCus.Where(w => w.Customer_CustomerCode == (2 == ListDt[i].ProduceDetail_Type ? ListDt[i].ProduceDetail_Code : 0) ? true : false).FirstOrDefault();
                    if (cus != null)
                    {
                        csProduceDetail vr = new csProduceDetail();
                        vr.ProduceDetail_ProductAndCustomerType = 2;
                        vr.ProduceDetail_ProductAndCustomerCode = ListDt[i].ProduceDetail_Code.Value;
                        vr.ProduceDetail_ProductAndCustomerName = cus.Customer_Name + " " + cus.Customer_family;
                        // The fee is the debtor amount over the quantity when the debtor amount is
                        // positive, otherwise the creditor amount over the quantity. For example,
                        // a debtor of 900 and a quantity of 3 give 300.
                        if (ListDt[i].ProduceDetail_Debtor > 0)
                            vr.ProduceDetail_Fee = ListDt[i].ProduceDetail_Debtor.Value / decimal.Parse(ListDt[i].ProduceDetail_QTY.ToString());
                        else vr.ProduceDetail_Fee = ListDt[i].ProduceDetail_Creditor.Value / decimal.Parse(ListDt[i].ProduceDetail_QTY.ToString());
                        vr.ProduceDetail_Count = decimal.Parse(ListDt[i].ProduceDetail_QTY.Value.ToString());
                        vr.ProduceDetail_CountOld = decimal.Parse(ListDt[i].ProduceDetail_QTY.Value.ToString());
                        vr.ProduceDetail_TotalAmountBes = ListDt[i].ProduceDetail_Creditor.Value;
                        vr.ProduceDetail_TotalAmountBed = ListDt[i].ProduceDetail_Debtor.Value;
                    }
                    if (prod != null)
                    {
                        csProduceDetail dt = new csProduceDetail();
                        dt.ProduceDetail_ProductAndCustomerType = ListDt[i].ProduceDetail_Type.Value;
                        dt.ProduceDetail_ProductAndCustomerCode = ListDt[i].ProduceDetail_Code.Value;
                        dt.ProduceDetail_ProductAndCustomerName = prod.Product_Name;
                        dt.ProduceDetail_CountOld = decimal.Parse(ListDt[i].ProduceDetail_QTY.Value.ToString());
                        dt.ProduceDetail_Count = decimal.Parse(ListDt[i].ProduceDetail_QTY.Value.ToString());
                        // Same unit priority as the cached version (third, then second, then
                        // first), but each lookup is a database query.
                        if (prod.Product_UnitThird != null)
                            dt.ProduceDetail_Unit = ClassDataBaseAsan7.asan_dbAsan7.Units.Where(w => w.Unit_ID == prod.Product_UnitThird).FirstOrDefault().Unit_Unit;
                        else
                           if (prod.Product_UnitSecond != null)
                            dt.ProduceDetail_Unit = ClassDataBaseAsan7.asan_dbAsan7.Units.Where(w => w.Unit_ID == prod.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                        else
                           if (prod.Product_UnitFirst_ID != null)
                            dt.ProduceDetail_Unit = ClassDataBaseAsan7.asan_dbAsan7.Units.Where(w => w.Unit_ID == prod.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                        // Same left join of all storages with this product's stock as in
                        // FillClasscsProduceDetail, run against the database tables.
                        dt.StroePr = (from s in ClassDataBaseAsan7.asan_dbAsan7.Storages
                                  join sr in ClassDataBaseAsan7.asan_dbAsan7.StoreProducts.Where(w => w.StoreProduct_ProductID == prod.Product_ID)
                                   on s.Storage_ID equals sr.StoreProduct_StorageID into sr1
                                  from sr in sr1.DefaultIfEmpty()
                                  select new csProduceDetail.StoreProduct
                                  {
                                      Count = sr == null ? 0 : Convert.ToDecimal(sr.StoreProduct_Count),
                                      StoreID = s.Storage_ID,
                                      StoreName = s.Storage_Name,
                                  }).ToList();

                        dt.unit1 = prod.Product_UnitFirst_ID != null ? prod.Product_UnitFirst_ID.Value : 0;
                        dt.unit2 = prod.Product_UnitSecond != null ? prod.Product_UnitSecond.Value : 0;
                        dt.unit3 = prod.Product_UnitThird != null ? prod.Product_UnitThird.Value : 0;
                        dt.RatioSecondTofirst = prod.Product_RatioSecondTofirst != null ? prod.Product_RatioSecondTofirst.Value : 0;
                        dt.RatioThirdToSecond = prod.Product_RatioThirdToSecond != null ? prod.Product_RatioThirdToSecond.Value : 0;
                        // Same debtor-first fee rule as the customer branch above.
                        if (ListDt[i].ProduceDetail_Debtor > 0)
                            dt.ProduceDetail_Fee = ListDt[i].ProduceDetail_Debtor.Value / decimal.Parse(ListDt[i].ProduceDetail_QTY.ToString());
                        else dt.ProduceDetail_Fee = ListDt[i].ProduceDetail_Creditor.Value / decimal.Parse(ListDt[i].ProduceDetail_QTY.ToString());
                        dt.ProduceDetail_TotalAmountBed = ListDt[i].ProduceDetail_Debtor.Value;
                        dt.ProduceDetail_TotalAmountBes = ListDt[i].ProduceDetail_Creditor.Value;

                        //anbar id
                        dt.ProduceDetail_StoreID = ListDt[i].ProduceDetail_StoreID != null ? ListDt[i].ProduceDetail_StoreID : 0;
                        //نام انبار
                        if (ListDt[i].ProduceDetail_StoreID != null)
                        {
                            dt.SelectedStore = new csProduceDetail.StoreProduct();
                            dt.SelectedStore.StoreName = dt.StroePr.Where(w => w.StoreID == ListDt[i].ProduceDetail_StoreID.Value).FirstOrDefault().StoreName;
                            dt.SelectedStore.StoreID = ListDt[i].ProduceDetail_StoreID.Value;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Any error inside the loop stops the remaining rows and is passed to the shared
                // exception handler.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtgListProduceDoc_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first Loaded event changes the flag. Later loads leave it true.
                if (flagload == false)
                {
                    flagload = true;
                }
            }
            catch (Exception ee)
            {
                ClassExceptions.exeption(ee, "");
            }
        }


        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes this control through the main window's closeWin.
            StaticVariable.mainWindows.closeWin(this, true);
        }

        private void dtgListProduceDoc_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double-click with no selected row does nothing.
                if (dtgListProduceDoc.SelectedIndex != -1)
                {
                    var csP = dtgListProduceDoc.SelectedItem as csProduceList;
                    if (csP != null)
                    {
                        // Passes the detail list already built by fillList and the row title, so
                        // the dialog needs no database query. ShowDialog blocks until it closes.
                        WinShowProduceDtRep winRh = new WinShowProduceDtRep(csP.ObjectList, csP.Title);
                        winRh.ShowDialog();
                    }
                }
            }
            catch (Exception ee)
            {
                ClassExceptions.exeption(ee, "");
            }
        }
    }
}
