/*
 * Shows per-warehouse product counts for the warehouses ticked in a tree, and prints or exports
 * them. LoadStorage fills the tree with one checkbox per non-recycled storage and keeps that list
 * in _stores. SearchProduct reads the ticked boxes and asks ClassFillMyForm for grid rows plus a
 * detail list. It then shows up to ten warehouse columns and keeps the nonzero detail rows in
 * lstFactorSaleAggregate. Three split print buttons fill their drop-downs from report files on
 * Loaded: one prints the grid with that list, one prints a fresh all-warehouse set, and one prints
 * the unticked warehouses and overwrites the shared list. Every print, table print and export
 * passes access code 682, and caught errors go to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using System.Windows.Controls.Primitives;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;
using System.Data.Linq.SqlClient;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.AsanMessageBox;
using Report.SQLReport.Classess;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.onDemandClass;
using DevExpress.Xpf.Grid;

namespace Report.SQLReport.Controls.List
{
    using Storage = AccountingDataContext.Storage;
    public partial class UcReportProductStorage : UserControl
    {
        /// <summary>
        /// Source of the storage list; only LoadStorage calls it, once, from the constructor.
        /// </summary>
        RepositoryService reposit = new RepositoryService();

        /// <summary>
        /// Report-type key handed to GetPrintFile for the selected-warehouse drop-down; atfAll
        /// below is the key for the other two drop-downs.
        /// </summary>
        int atf = 121;
        #region Language
        /// <summary>
        /// Used only to build the access-denied message box text, looked up by key with the Persian
        /// text supplied alongside each key.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        #endregion Language
        #region propertyThread
        #endregion propertyThread
        #region Declaration

        /// <summary>
        /// Shared between searching and printing. SearchProduct clears and refills it, and the
        /// all-except print replaces it with its own result. The selected-warehouse print reads
        /// whichever of these was written last.
        /// </summary>
        List<ClassAmarProduct> lstFactorSaleAggregate = new List<ClassAmarProduct>();
        /// <summary>
        /// Holds the storages shown in the tree; SearchProduct passes it to AmarProductStorage so
        /// the query works from the same filtered set the user picked from.
        /// </summary>
        List<AccountingDataContext.Storage> _stores = new List<Storage>();
        int atfAll=133;
        #endregion Declaration

        #region Constructor

        public UcReportProductStorage()
        {
            // Named controls such as trvUsers and the grid columns exist only after this call, so
            // LoadStorage and SearchProduct must follow it.
            InitializeComponent();
            // Storages must be loaded before the first search, because the search reads the ticked
            // boxes; on first load none are ticked, so that search returns without querying.
            LoadStorage();
            SearchProduct();
        }
        #endregion Constructor

        #region Method
        #region Print

        /// <summary>
        /// Fills the selected-warehouse drop-down with one button per report file returned for atf
        /// and wires each one to ucAmarProductStorage_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again when the control is re-shown, so the list is cleared first
                // to avoid duplicate buttons; report type atf selects the file set for this print.
                stpPrint.Children.Clear();
                // A new csReportFilePrint is made just to call GetPrintFile; each returned item
                // brings its own ready-made button in pButton.
                csReportFilePrint rp = new csReportFilePrint();
                List<csReportFilePrint> lstFile = rp.GetPrintFile(atf, "");
                foreach (csReportFilePrint item in lstFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    // Handlers are attached after all buttons are added; the cast assumes every
                    // child is a Button.
                    item.Click += new RoutedEventHandler(ucAmarProductStorage_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Lets a click on the main part of the split button act like choosing the first file in
        /// its drop-down.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A plain click on the split button uses the first report file in its drop-down;
                // with no files loaded it does nothing.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button item = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    // Null event args are fine here because the handler reads only the sender.
                    ucAmarProductStorage_Click(item, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the warehouses from the last search, using the report file whose button was
        /// clicked. The grid's rows go as the main data and lstFactorSaleAggregate as the
        /// per-warehouse detail.
        /// </summary>
        private void ucAmarProductStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Every print path checks access code 682 before doing anything, and the same code
                // is used for logging, table printing and Excel export.
                if (!csForSetting.CheckAccessUser(682))
                {
                    // On denial the message is shown and the method returns before any data is
                    // read or any log entry is written.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // The report file path travels in the button's Tag and its title in Content, both
                // set by csReportFilePrint.
                string path = (sender as Button).Tag.ToString();
                string title = (sender as Button).Content.ToString();
                // ItemsSource is null when no search with ticked warehouses has run yet, or when
                // the last one returned no rows, since SearchProduct sets it to null before its
                // count check.
                if (grdAmareProduct.ItemsSource != null)
                {
                    var data = GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);
                    // The filtered and sorted rows as shown in the grid are passed along with the
                    // per-warehouse list from the last search, so the print matches what is on
                    // screen, not a fresh query.
                    new csPrintPrepare().AmarProductStoragePrint(path, SharedClassStatic.USID, null, null, this.ToolTip?.ToString(), data, lstFactorSaleAggregate);
                    // The log entry is written only when a print was attempted; with no grid data
                    // nothing is printed and nothing is logged.
                    new csForSetting().SaveLog(682, 0, null, null, DateTime.Now, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles clicks from the all-warehouses drop-down, reached either directly or through
        /// splbtnPrintAll_Click_1 with the first button.
        /// </summary>
        private void ucAmarProductStorageAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser(682))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // Printing all warehouses ignores the tree selection and the grid, fetching a
                // fresh data set; it runs even if no search has been done.
                var lstFactorSaleAggregateAll = new ClassFillMyForm().AmarProductStorageAll();
                string path = (sender as Button).Tag.ToString();
                string title = (sender as Button).Content.ToString();
                // The grid-data argument is null here, so only the freshly fetched list reaches
                // the print; lstFactorSaleAggregate is left untouched.
                new csPrintPrepare().AmarProductStoragePrint(path, SharedClassStatic.USID, null, null, this.ToolTip?.ToString(), null, lstFactorSaleAggregateAll);
                new csForSetting().SaveLog(682, 0, null, null, DateTime.Now, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion Print

        #region Search
        /// <summary>
        /// SearchProduct catches its own errors, and its return value is ignored here.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs one search from the ticked warehouses and the product filter, filling the grid, the
        /// warehouse column headers and lstFactorSaleAggregate. It is called from the constructor,
        /// the Search button and, through btnSearch_Click_1, the Search shortcut key.
        /// </summary>
        int SearchProduct()
        {
            int? viewItem = 0;
            try
            {
                // The out argument below replaces this list before it is read; its rows carry
                // ProductStoreID and Count, which the branches filter on.
                List<ClassAmarProduct> lstFactorSaleAggregateTemp = new List<ClassAmarProduct>();
                // lstFactorSaleAggregate feeds the selected-warehouse print, so it is emptied
                // first; if the search finds nothing or throws, printing works from an empty list
                // rather than a stale one.
                lstFactorSaleAggregate.Clear();
                // Stays null, so ProductCode starts null and no product filter applies unless the
                // branch below sets one.
                int? Cat_Id = null;
                // Replaced by the out argument of the next call; its Count picks which branch
                // below runs.
                List<int> lstSelectStorageID = new List<int>();
                // Builds a comma-separated list of bracketed storage IDs, for example "[3],[7]"
                // for two ticked warehouses, and fills lstSelectStorageID with 3 and 7 in tree
                // order. An empty string means nothing was ticked, and then the grid and print
                // list are left as they were.
                string getAllSelectStorage = GetAllSelectStorage(out lstSelectStorageID);
                if (getAllSelectStorage != "")
                {
                    long? ProductCode = Cat_Id;
                    // A null SelectedProduct also passes the first test, and the ?. below then
                    // leaves ProductCode null.
                    if ((ucParentProduct.SelectedProduct == null || ucParentProduct.SelectedProduct.Product_Code != 0) && cmbProduct.SelectedIndex > 0)
                    {
                        ProductCode = ucParentProduct.SelectedProduct?.Product_Code;
                    }
                    // The scope is the product chosen in ucParentProduct, applied only when the
                    // combo has something past its first entry selected and that product's code is
                    // not zero; otherwise ProductCode stays null.
                    ClassFillMyForm myClass = new ClassFillMyForm();
                    // The storages go in twice, as the bracketed string and as the ID list,
                    // together with _stores. The returned list feeds the grid and the out list
                    // feeds the print.
                    List<ClassAmarProduct> lst = myClass.AmarProductStorage(SharedClassStatic.USID, ProductCode, getAllSelectStorage, lstSelectStorageID, _stores, out lstFactorSaleAggregateTemp);
                    // The grid is cleared before the count check, so an empty result shows an
                    // empty table instead of the previous search.
                    grdAmareProduct.ItemsSource = null;
                    // An empty result leaves the columns' visibility and headers as the previous
                    // search set them, but with no rows to show.
                    if (lst.Count > 0)
                    {
                        grdAmareProduct.ItemsSource = lst;
                        // All ten warehouse columns are hidden first, and the branch below turns
                        // on only as many as there are ticked warehouses. More than ten ticked
                        // warehouses matches no branch, leaving every per-warehouse column hidden
                        // and the print list empty.
                        colCountPr1.Visible = false;
                        colCountPr2.Visible = false;
                        colCountPr3.Visible = false;
                        colCountPr4.Visible = false;
                        colCountPr5.Visible = false;
                        colCountPr6.Visible = false;
                        colCountPr7.Visible = false;
                        colCountPr8.Visible = false;
                        colCountPr9.Visible = false;
                        colCountPr10.Visible = false;
                        // For three ticked warehouses, the Count == 3 branch shows colCountPr1..3
                        // and labels them ProductStoreName1..3 from the first row, leaving
                        // colCountPr4..10 hidden.
                        if (lstSelectStorageID.Count == 1)
                        {
                            // Column headers come from the first row only; ProductStoreName1..N
                            // are assumed to be the same on every row and in the same order as
                            // lstSelectStorageID.
                            colCountPr1.Visible = true; ; colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1;
                            // The print list is built warehouse by warehouse in tick order,
                            // dropping rows whose Count is zero. For storages 3 and 7 with rows
                            // (3,5), (3,0), (7,2), it holds (3,5) then (7,2).
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 2)
                        {
                            colCountPr1.Visible = true; colCountPr2.Visible = true;
                            // FirstOrDefault cannot yield null in these branches because lst.Count
                            // > 0 was checked above.
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1; colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            // The two AddRange calls keep tick order: every kept row of the first
                            // ticked warehouse comes before any row of the second.
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 3)
                        {
                            // Each branch up to ten repeats the same pattern with one more column,
                            // header and AddRange, so a change to the pattern means editing each
                            // branch alike.
                            colCountPr1.Visible = true; colCountPr2.Visible = true; colCountPr3.Visible = true;
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1;
                            colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            colCountPr3.Header = lst.FirstOrDefault().ProductStoreName3;
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[2] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 4)
                        {
                            colCountPr1.Visible = true; colCountPr2.Visible = true; colCountPr3.Visible = true; colCountPr4.Visible = true;
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1;
                            colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            colCountPr3.Header = lst.FirstOrDefault().ProductStoreName3;
                            colCountPr4.Header = lst.FirstOrDefault().ProductStoreName4;
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[2] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[3] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 5)
                        {
                            colCountPr1.Visible = true; colCountPr2.Visible = true; colCountPr3.Visible = true; colCountPr4.Visible = true; colCountPr5.Visible = true;
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1;
                            colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            colCountPr3.Header = lst.FirstOrDefault().ProductStoreName3;
                            colCountPr4.Header = lst.FirstOrDefault().ProductStoreName4;
                            colCountPr5.Header = lst.FirstOrDefault().ProductStoreName5;
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[2] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[3] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[4] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 6)
                        {
                            colCountPr1.Visible = true; colCountPr2.Visible = true; colCountPr3.Visible = true; colCountPr4.Visible = true; colCountPr5.Visible = true; colCountPr6.Visible = true;
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1;
                            colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            colCountPr3.Header = lst.FirstOrDefault().ProductStoreName3;
                            colCountPr4.Header = lst.FirstOrDefault().ProductStoreName4;
                            colCountPr5.Header = lst.FirstOrDefault().ProductStoreName5;
                            colCountPr6.Header = lst.FirstOrDefault().ProductStoreName6;
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[2] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[3] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[4] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[5] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 7)
                        {
                            colCountPr1.Visible = true; colCountPr2.Visible = true; colCountPr3.Visible = true; colCountPr4.Visible = true; colCountPr5.Visible = true; colCountPr6.Visible = true; colCountPr7.Visible = true;
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1;
                            colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            colCountPr3.Header = lst.FirstOrDefault().ProductStoreName3;
                            colCountPr4.Header = lst.FirstOrDefault().ProductStoreName4;
                            colCountPr5.Header = lst.FirstOrDefault().ProductStoreName5;
                            colCountPr6.Header = lst.FirstOrDefault().ProductStoreName6;
                            colCountPr7.Header = lst.FirstOrDefault().ProductStoreName7;
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[2] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[3] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[4] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[5] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[6] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 8)
                        {
                            colCountPr1.Visible = true; colCountPr2.Visible = true; colCountPr3.Visible = true; colCountPr4.Visible = true; colCountPr5.Visible = true; colCountPr6.Visible = true; colCountPr7.Visible = true; colCountPr8.Visible = true;
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1;
                            colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            colCountPr3.Header = lst.FirstOrDefault().ProductStoreName3;
                            colCountPr4.Header = lst.FirstOrDefault().ProductStoreName4;
                            colCountPr5.Header = lst.FirstOrDefault().ProductStoreName5;
                            colCountPr6.Header = lst.FirstOrDefault().ProductStoreName6;
                            colCountPr7.Header = lst.FirstOrDefault().ProductStoreName7;
                            colCountPr8.Header = lst.FirstOrDefault().ProductStoreName8;
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[2] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[3] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[4] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[5] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[6] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[7] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 9)
                        {
                            colCountPr1.Visible = true; colCountPr2.Visible = true; colCountPr3.Visible = true; colCountPr4.Visible = true; colCountPr5.Visible = true; colCountPr6.Visible = true;
                            colCountPr7.Visible = true; colCountPr8.Visible = true; colCountPr9.Visible = true;
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1;
                            colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            colCountPr3.Header = lst.FirstOrDefault().ProductStoreName3;
                            colCountPr4.Header = lst.FirstOrDefault().ProductStoreName4;
                            colCountPr5.Header = lst.FirstOrDefault().ProductStoreName5;
                            colCountPr6.Header = lst.FirstOrDefault().ProductStoreName6;
                            colCountPr7.Header = lst.FirstOrDefault().ProductStoreName7;
                            colCountPr8.Header = lst.FirstOrDefault().ProductStoreName8;
                            colCountPr9.Header = lst.FirstOrDefault().ProductStoreName9;
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[2] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[3] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[4] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[5] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[6] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[7] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[8] && w.Count != 0));
                        }
                        else if (lstSelectStorageID.Count == 10)
                        {
                            colCountPr1.Visible = true; colCountPr2.Visible = true; colCountPr3.Visible = true; colCountPr4.Visible = true; colCountPr5.Visible = true; colCountPr6.Visible = true;
                            colCountPr7.Visible = true; colCountPr8.Visible = true; colCountPr9.Visible = true; colCountPr10.Visible = true;
                            colCountPr1.Header = lst.FirstOrDefault().ProductStoreName1; colCountPr2.Header = lst.FirstOrDefault().ProductStoreName2;
                            colCountPr3.Header = lst.FirstOrDefault().ProductStoreName3; colCountPr4.Header = lst.FirstOrDefault().ProductStoreName4;
                            colCountPr5.Header = lst.FirstOrDefault().ProductStoreName5; colCountPr6.Header = lst.FirstOrDefault().ProductStoreName6;
                            colCountPr7.Header = lst.FirstOrDefault().ProductStoreName7; colCountPr8.Header = lst.FirstOrDefault().ProductStoreName8;
                            colCountPr9.Header = lst.FirstOrDefault().ProductStoreName9; colCountPr10.Header = lst.FirstOrDefault().ProductStoreName10;
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[0] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[1] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[2] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[3] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[4] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[5] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[6] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[7] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[8] && w.Count != 0));
                            lstFactorSaleAggregate.AddRange(lstFactorSaleAggregateTemp.Where(w => w.ProductStoreID == lstSelectStorageID[9] && w.Count != 0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error after the grid was cleared leaves it empty, and lstFactorSaleAggregate
                // keeps whatever rows were added before the throw.
                ClassExceptions.exeption(ex, "");
            }
            // Always returns 0; viewItem is never changed.
            return viewItem.Value;
        }
        #endregion Search

        #region Products

        #endregion Products
        #endregion Method

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // viewdev is the grid's view and is handed over together with the grid itself.
                csGeneralSettingControlOperation document = new csGeneralSettingControlOperation();
                // Prints the grid as it is currently shown, including hidden columns state and
                // filters, under access code 682.
                document.PrintDev(grdAmareProduct, viewdev, 682);
            }
            catch (Exception ex)                
            {
                ClassExceptions.exeption(ex, "");                
            }

        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports the grid's current contents through the same helper class used for table
            // printing.
            csGeneralSettingControlOperation document = new csGeneralSettingControlOperation();
            // The sheet is titled with the report's fixed Persian name, under the same access code
            // as printing.
            document.ExcelExport(grdAmareProduct, "آمارکالا بر اساس انبار", 682);
        }
        /// <summary>
        /// Scans the top-level tree items in display order and collects those whose box is ticked.
        /// If a cast or parse throws, the error is logged and whatever was collected before it is
        /// returned, so the string and list may cover only the earlier warehouses.
        /// </summary>
        private string GetAllSelectStorage(out List<int> lstSelectStorageID)
        {
            // The empty string is the nothing-ticked signal that SearchProduct tests for.
            string getAllSelectStorage = "";
            lstSelectStorageID = new List<int>();
            try
            {
                foreach (var item in trvUsers.Items)
                {
                    // Each tree item's header is the StackPanel made in LoadStorage with the
                    // CheckBox at index 0; a different header layout would make this throw and
                    // stop the scan.
                    System.Windows.Controls.CheckBox chk = ((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox));
                    // Comparing with true leaves out both unticked (false) and indeterminate
                    // (null) boxes.
                    if (chk.IsChecked == true)
                    {
                        // The ternary avoids a leading comma: the first hit gives "[3]", and the
                        // next turns it into "[3],[7]".
                        getAllSelectStorage = (getAllSelectStorage != "") ? getAllSelectStorage + ",[" + (item as TreeViewItem).Tag.ToString() + "]" : "[" + (item as TreeViewItem).Tag.ToString() + "]";
                        // The Tag holds Storage_ID, set in LoadStorage, so parsing it back as int
                        // is expected to succeed.
                        lstSelectStorageID.Add(int.Parse((item as TreeViewItem).Tag.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
            return getAllSelectStorage;
        }

        private void LoadStorage()
        {
            // The items are collected first and handed to the tree in one assignment at the end,
            // so an error part way through leaves the tree as it was.
            List<TreeViewItem> lstData = new List<TreeViewItem>();
            try
            {
                // Only storages not marked as recycled are shown; a null Storage_Receyle counts as
                // not recycled. _stores is kept for the search, which needs the same list.
                _stores = reposit.GetStorage().Where(w => w.Storage_Receyle == null || (bool)w.Storage_Receyle == false).ToList();
                foreach (var item in _stores)
                {
                    TreeViewItem tvi = new TreeViewItem();
                    StackPanel _headerPanel1 = new StackPanel { Orientation = Orientation.Horizontal };
                    // Sets the checkbox's own flow direction explicitly, independent of the
                    // surrounding layout's direction.
                    CheckBox chk = new CheckBox { FlowDirection = FlowDirection.LeftToRight };
                    // The Checked handler only reads IsChecked, while the Unchecked handler
                    // expands the item and unticks its children.
                    chk.Checked += new RoutedEventHandler(chkStorage_Checked);
                    chk.Unchecked += new RoutedEventHandler(chkStorage_Unchecked);
                    _headerPanel1.Children.Add(chk);
                    // The name is added after the checkbox, so the CheckBox stays at Children[0],
                    // which both scan methods and chkStorage_Unchecked rely on.
                    _headerPanel1.Children.Add(new TextBlock { Text = item.Storage_Name });
                    tvi.Header = _headerPanel1;
                    // Storage_ID goes into Tag, and the scan methods read it back with ToString
                    // and int.Parse.
                    tvi.Tag = item.Storage_ID;
                    lstData.Add(tvi);
                }
                trvUsers.ItemsSource = null;
                // The items are built TreeViewItems, so the tree shows them directly; resetting to
                // null first forces the tree to rebuild.
                trvUsers.ItemsSource = lstData;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkStorage_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Walks up from the checkbox through its header StackPanel to the TreeViewItem,
                // which is the panel's Parent because LoadStorage set the panel as the item's
                // Header.
                StackPanel pnl = (sender as CheckBox).Parent as StackPanel;
                TreeViewItem par = pnl.Parent as TreeViewItem;
                // Unticking a warehouse expands it and unticks any child items. The items built in
                // LoadStorage have no children, so here only the expansion has an effect.
                par.IsExpanded = true;
                foreach (var item in par.Items)
                {
                    // Only children whose header is a StackPanel are expected to have a CheckBox.
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        CheckBox chk = ((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox));
                        // Setting IsChecked to false raises Unchecked on that child's box when it
                        // was not already false, so unticking passes down a nested tree level by
                        // level.
                        chk.IsChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkStorage_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox chk = (sender as CheckBox);
                bool? isCheck = chk.IsChecked;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }





        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// PreviewKeyDown tunnels, so the shortcut is seen here before any child control inside
        /// this control handles the key.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // The key goes in as its integer enum value; KeyboardShortcut.KeyOperation is
                // checked straight after this call.
                KeyboardShortcut.getKey((int)(e.Key));

                // The shortcut key mapped to KeyOperationM.Search runs the search, but only while
                // the search button is enabled.
                if (KeyboardShortcut.KeyOperation == KeyOperationM.Search && btnSearch.IsEnabled)
                    btnSearch_Click_1(sender, e);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the all-warehouses drop-down the same way as splbtnPrint_Loaded_1, but from
        /// atfAll and wired to ucAmarProductStorageAll_Click.
        /// </summary>
        private void splbtnPrintAll_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintAll.Children.Clear();
                csReportFilePrint rp = new csReportFilePrint();
                // The "all" and "all except" menus share report type atfAll, so they offer the
                // same files and differ only in which data is printed.
                List<csReportFilePrint> lstFile = rp.GetPrintFile(atfAll, "");
                foreach (csReportFilePrint item in lstFile)
                {
                    stpPrintAll.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrintAll.Children)
                {
                    item.Click += new RoutedEventHandler(ucAmarProductStorageAll_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A click on the main part prints all warehouses with the first listed file; with an empty
        /// drop-down nothing happens.
        /// </summary>
        private void splbtnPrintAll_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrintAll.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button item = (splbtnPrintAll.DropDownContent as StackPanel).Children[0] as Button;
                    ucAmarProductStorageAll_Click(item, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern for the all-except button, handing the first file's button to
        /// ucAmarProductStorageAllExcept_Click.
        /// </summary>
        private void splbtnPrintAllExcept_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrintAllExcept.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button item = (splbtnPrintAllExcept.DropDownContent as StackPanel).Children[0] as Button;
                    ucAmarProductStorageAllExcept_Click(item, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the all-except drop-down from atfAll like the all-warehouses one, but each button
        /// goes to ucAmarProductStorageAllExcept_Click.
        /// </summary>
        private void splbtnPrintAllExcept_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintAllExcept.Children.Clear();
                csReportFilePrint rp = new csReportFilePrint();
                List<csReportFilePrint> lstFile = rp.GetPrintFile(atfAll, "");
                foreach (csReportFilePrint item in lstFile)
                {
                    stpPrintAllExcept.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrintAllExcept.Children)
                {
                    item.Click += new RoutedEventHandler(ucAmarProductStorageAllExcept_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the warehouses that are not ticked in the tree, with data fetched for just those
        /// IDs rather than taken from the grid.
        /// </summary>
        private void ucAmarProductStorageAllExcept_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser(682))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                string path = (sender as Button).Tag.ToString();
                string title = (sender as Button).Content.ToString();
                // This replaces the list the selected-warehouse print uses, so after printing the
                // unchosen warehouses, the plain print button prints this set until the next
                // search.
                lstFactorSaleAggregate.Clear();
                // Replaced by the out argument of the next call.
                List<int> lstSelectStorageID = new List<int>();
                // Collects the warehouses whose box is unticked. If every box is ticked the string
                // is empty and nothing is printed or logged.
                string getAllSelectStorage = GetAllNotSelectStorage(out lstSelectStorageID);
                if (getAllSelectStorage != "")
                {
                    // Only the ID list is passed on; the bracketed string serves just as the empty
                    // check.
                    lstFactorSaleAggregate = new ClassFillMyForm().AmarProductStorageAllNotChose(lstSelectStorageID);
                    string pathNot = (sender as Button).Tag.ToString();
                    string titleNot = (sender as Button).Content.ToString();
                    // The grid-data argument is null, so the print gets only the freshly fetched
                    // not-chosen list.
                    new csPrintPrepare().AmarProductStoragePrint(pathNot, SharedClassStatic.USID, null, null, this.ToolTip?.ToString(), null, lstFactorSaleAggregate);
                    // Logged under 682 like the other prints, and only when a not-chosen list was
                    // fetched and printed.
                    new csForSetting().SaveLog(682, 0, null, null, DateTime.Now, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mirrors GetAllSelectStorage but collects the boxes whose IsChecked is false. With
        /// storages 3, 5 and 7 shown and only 5 ticked, it returns "[3],[7]" and fills the list
        /// with 3 and 7.
        /// </summary>
        private string GetAllNotSelectStorage(out List<int> lstSelectStorageID)
        {
            string getAllSelectStorage = "";
            lstSelectStorageID = new List<int>();
            try
            {
                // A new CheckBox starts with IsChecked false, so before any box is ticked every
                // shown warehouse is collected here.
                foreach (var item in trvUsers.Items)
                {
                    System.Windows.Controls.CheckBox chk = ((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox));
                    // Only an explicit false counts here; a null IsChecked is in neither the
                    // chosen nor the unchosen list.
                    if (chk.IsChecked == false)
                    {
                        getAllSelectStorage = (getAllSelectStorage != "") ? getAllSelectStorage + ",[" + (item as TreeViewItem).Tag.ToString() + "]" : "[" + (item as TreeViewItem).Tag.ToString() + "]";
                        lstSelectStorageID.Add(int.Parse((item as TreeViewItem).Tag.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return getAllSelectStorage;
        }
    }
}
