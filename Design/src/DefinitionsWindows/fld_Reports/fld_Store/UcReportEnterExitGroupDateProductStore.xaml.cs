/*
 * Shows a paged report of enter and exit documents per product over an optional date range, and
 * prints it. Search text, two checkboxes and two date pickers build a text filter that goes with
 * skip and page size to HavaleAndStoreLoad, which fills the grid and returns the unpaged total for
 * the pager. A new search, typing or the search button resets the pager to page 1, and the pager's
 * command reruns the same search for the page it selects. Print buttons are built when the split
 * button loads, and the grid's column layout is saved when the expander collapses.
 */
using DataBase;
using FarsiLibrary.Utils;
using FarsiLibrary.WPF.Controls;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase.Class;
using AsanControls;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for UcReportEnterExitGroupDateProductStore.xaml
    /// </summary>
    public partial class UcReportEnterExitGroupDateProductStore : System.Windows.Controls.UserControl
    {
        #region DefineVariable
        csLanguageManage Lang = new csLanguageManage();
        bool ShowNoAccessOption = false;
        /// <summary>
        /// One loader instance serves the customer access list and every page search.
        /// </summary>
        DataBase.GetFromDatabase.HavaleAndStoreLoad LoadOperation = new DataBase.GetFromDatabase.HavaleAndStoreLoad();
        /// <summary>
        /// Filled once in the constructor and passed unchanged to every search, together with
        /// ShowNoAccessOption.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts appear in the drop-down.
        /// </summary>
        int atf = 37;
        #endregion
        #region EventFunctions

        public UcReportEnterExitGroupDateProductStore()
        {
            try
            {
                InitializeComponent();
                // Both access values are read before PagingInitial, because the first search there
                // already passes them to the loader.
                lstNoAccessCustomerID = LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();
                ShowNoAccessOption = DataBase.ClassGetOptions.OptionShowNoAccessCustomerInReport();
                Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture(); Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
                // Column settings use key 139, the same key Expander_Collapsed_1 saves under.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdHavale.Columns.ToList(), 139);
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportEnterExitGroupDateProduct));
                PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void PagingInitial()
        {
            try
            {
                // The pager raises this command when its page changes, and the binding on this
                // control routes it to OnChangeIndexCommandHandler. The first page is then loaded
                // with the page size parsed from the combo box text.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cb = new CommandBinding(changedIndex);
                cb.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(cb);
                ucPaging.TotalCount = SearchHavale(1, int.Parse(((ComboBoxItem)(ucPaging.cbPageSize.SelectedItem)).Content.ToString()));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // PageIndex is passed as the 1-based StartIndex that SearchHavale expects.
            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;
            ucPaging.TotalCount = SearchHavale(StartIndex, RowCount);
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, int.Parse(((ComboBoxItem)(ucPaging.cbPageSize.SelectedItem)).Content.ToString()));
        }

        /// <summary>
        /// Runs one page of the report and binds it to the grid. StartIndex is 1-based: page 3 with
        /// 20 rows skips 40. The returned total is the number of rows before paging, for the
        /// pager.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            int ToTalRowCount = 0;
            try
            {
                // For example, StartIndex 3 with RowCount 20 gives skip 40. StartIndex 1 gives 0.
                int skip = (StartIndex - 1) * RowCount;
                string strWhere = "";

                // The same text goes to the loader with the query, so placeholder @0 matches it
                // against name, Latin name, short name or code.
                if (txtProductSearch.Text.Trim() != "")
                    strWhere += @"(Product.Product_Name.Contains(@0) or Product.Product_LatinName.Contains(@0) or Product.Product_ShortName.Contains(@0) or Product.Product_Code.value.ToString().Contains(@0))";

                // Unchecking a box excludes rows with that box's Havale_ReferID. If both are
                // unchecked, both conditions are joined with "and".
                if (chkEnterHavale.IsChecked == false)
                {
                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += " (Havale.Havale_ReferID <> 34) ";
                }
                if (chkExitHavale.IsChecked == false)
                {
                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += " (Havale.Havale_ReferID <> 35) ";
                }

                // The date condition is added only when at least one picker has a value.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // When both are set and start is after end, an error is shown and 0 is
                    // returned without touching the grid, so the pager total becomes 0.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                                             Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }

                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += "(Havale.Havale_Date >= @1 and Havale.Havale_Date <= @2)";
                }
                // An unset end gets a wide default so @1 and @2 always have values. Start only on
                // 2024-01-10 gives the range 2024-01-10 to now plus 100 years.
                DateTime? fromDate = dtpStart.SelectedDateTime == null ? new DateTime(1800, 1, 1) : dtpStart.SelectedDateTime;
                DateTime? toDate = dtpEnd.SelectedDateTime == null ? DateTime.Now.AddYears(100) : dtpEnd.SelectedDateTime;
                // Setting null first forces the grid to rebind even if the loader returns the same
                // list object.
                grdHavale.ItemsSource = null;
                // The where string is empty when no filter applies. ToTalRowCount comes back
                // through the out parameter and is returned for the pager.
                grdHavale.ItemsSource = LoadOperation.Search_Report_Enter_Exit_Group_Date_Product(lstNoAccessCustomerID,ShowNoAccessOption, strWhere, skip, RowCount, fromDate, toDate, txtProductSearch.Text, out ToTalRowCount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return ToTalRowCount;
        }

        private void txtProductSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Each key release reruns the search from page 1.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, int.Parse(((ComboBoxItem)(ucPaging.cbPageSize.SelectedItem)).Content.ToString()));
        }


        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps repeated Loaded events from stacking duplicate buttons.
                stpPrint.Children.Clear();
                System.Collections.Generic.List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every button gets the same handler, and its Tag selects the layout.
                foreach (var item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += ucReportEnterExitGroupDateProduct_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ucReportEnterExitGroupDateProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
                // Without access 360, a message is shown and nothing is printed or logged.
                if (ClassSettings.CheckAccessUser(360, null) == false)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                               Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                string winName = (sender as System.Windows.Controls.Button).Tag.ToString();

                // Unlike the search, unset dates stay null here instead of taking default bounds.
                DateTime? FromDate = null;
                DateTime? TodDate = null;
                if (dtpStart.SelectedDateTime != null)
                {
                    FromDate = dtpStart.SelectedDateTime.Value;
                }
                if (dtpEnd.SelectedDateTime != null)
                {
                    TodDate = dtpEnd.SelectedDateTime.Value;
                }

                // The grid's ItemsSource holds only the current page, so only those rows are
                // printed, cast as csHavaleDetail.
                new csPrintPrepare().PrintReportDetailEnterExit(winName, Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text,
                    FromDate, TodDate, SharedClassStatic.USID, (grdHavale.ItemsSource as List<csHavaleDetail>));
                // The log entry is written only after the print call returns without throwing.
                new ClassSettings().SaveLog(360, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main button runs the first drop-down layout and does nothing when the list is
            // empty. The null event arguments are never read by the handler.
            if ((splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children.Count > 0)
            {
                System.Windows.Controls.Button bt = (splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children[0] as System.Windows.Controls.Button;
                ucReportEnterExitGroupDateProduct_Click(bt, null);
            }
        }
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
        }
        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saving the current column layout under key 139 lets the constructor restore it
                // next time.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdHavale.Columns.ToList(), 139);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
