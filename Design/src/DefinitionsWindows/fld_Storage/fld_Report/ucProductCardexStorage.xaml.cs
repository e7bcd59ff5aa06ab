/*
 * Shows one page at a time of havale detail rows for a product over a date range, with optional
 * customer, store and reference filters, and prints them. The constructor stores the filters,
 * loads the saved column layout, creates the ChangedIndex command and calls PagingInitial.
 * PagingInitial binds that command to the pager and runs the first Search. Every page change runs
 * Search again with the pager's current PageIndex and PageSize. Search writes the unpaged row
 * count into RowAllCount, which is then copied into ucPaging.TotalCount.
 */
using Design.Classes;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using Report.SQLReport.Classess;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Design.DefinitionsWindows.fld_Storage.fld_Report
{
    public partial class ucProductCardexStorage
    {
        /// <summary>
        /// Date bounds handed unchanged to GetListHavaleDetail on every search; null is passed
        /// through as null.
        /// </summary>
        DateTime? stdate = null, endDate = null;
        /// <summary>
        /// Only Product_Code is read from this, in Search; the default instance is replaced by the
        /// constructor argument.
        /// </summary>
        AccountingDataContext.Product product = new AccountingDataContext.Product();
        int productID = 0;
        int? customerID = 0;
        /// <summary>
        /// When true, Search sends no product ID, so only the product code and the other filters
        /// apply.
        /// </summary>
        bool ShowSubGroupAction = false;
        string refer = "";
        int? StoreID = null;
        /// <summary>
        /// Filled by Search through its out argument; it holds the total count of all pages, not
        /// just the page shown.
        /// </summary>
        int RowAllCount = 0;
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 37;
        csLanguageManage Lang = new csLanguageManage();
        public ucProductCardexStorage(AccountingDataContext.Product _product, int _productID, DateTime? _startdate, DateTime? _endDate, int? _customerID, bool _ShowSubGroupAction, string _refer, int? _StoreID)
        {
            InitializeComponent();
            stdate = _startdate;
            endDate = _endDate;
            product = _product;
            customerID = _customerID;
            productID = _productID;
            StoreID = _StoreID;
            ShowSubGroupAction = _ShowSubGroupAction;
            refer = _refer;
            // Must follow InitializeComponent so grdHavale exists; Expander_Collapsed_1 saves with
            // the same 150, so loading and saving match.
            new csSettDevGrid().LoadGridSetting(grdHavale.Columns.ToList(), 150);

            // Created before PagingInitial, which hands this instance to the pager and binds it
            // here.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucProductCardexStorage));
            PagingInitial();

        }
        private readonly RoutedUICommand changedIndex;
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            // Search reads PageIndex and PageSize from the pager itself, so the new page is
            // fetched from the pager's current state.
            Search(product, productID, customerID, ShowSubGroupAction, refer);
            // Set only after Search, because RowAllCount is refreshed by that call.
            ucPaging.TotalCount = RowAllCount;
        }
        private void PagingInitial()
        {
            try
            {
                // The pager raises the command, and the binding on this control routes it to
                // OnChangeIndexCommandHandler; the binding is added before the first search.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cb = new CommandBinding { Command = changedIndex };
                cb.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cb);
                Search(product, productID, customerID, ShowSubGroupAction, refer);
                ucPaging.TotalCount = RowAllCount;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        void Search(AccountingDataContext.Product product, int _productID, int? customerID, bool ShowSubGroupAction, string refer)
        {
            int? pro = null;
            // For example, _productID 12 with ShowSubGroupAction false gives pro = 12; with true,
            // pro stays null.
            if (ShowSubGroupAction == false)
                pro = _productID;
                
            // Only the current page is returned, while RowAllCount receives the total across all
            // pages.
            List<csHavaleDetail> lstall = new ClassFillMyForm().GetListHavaleDetail(stdate, endDate, customerID, pro, product.Product_Code, null, null, refer, null, StoreID, null, ucPaging.PageIndex, ucPaging.PageSize,out RowAllCount);
            grdHavale.ItemsSource = null;
            grdHavale.ItemsSource = lstall;
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button runs the first print button's handler and passes
            // that button as sender, so its Tag chooses the report; with no buttons, nothing
            // happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button sb = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucReportDetailEnterExit_Click(sb, null);
            }
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared on each Loaded so that loading again does not duplicate the buttons.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Each button's Tag later tells ucReportDetailEnterExit_Click which report to
                // print.
                foreach (var but in stpPrint.Children)
                {
                    (but as Button).Click += ucReportDetailEnterExit_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void ucReportDetailEnterExit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A selected row is required, yet the print uses every row the grid currently
                // holds, not just the selected one.
                if (grdHavale.SelectedItem != null)
                {
                    // The same number is checked for access here and written to the log after a
                    // print.
                    if (ClassSettings.CheckAccessUser(359) == false)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    string tag = (sender as Button).Tag.ToString(); 
                    List<csHavaleDetail> lst = GridManager<csHavaleDetail>.GetFilteredSortData(grdHavale); 
                    new csPrintPrepare().PrintReportDetailEnterExit(tag, Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text, stdate, endDate, SharedClassStatic.USID, lst);
                    new ClassSettings().SaveLog(359, 0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {

        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdHavale.Columns.ToList(), 150);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
} 
