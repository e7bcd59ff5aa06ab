/*
 * Searches havale records with a filter built from the form's inputs, shows one page of results at
 * a time in grdHavale, opens a selected row in a new closable tab, and prints the grid's rows. The
 * constructor loads the customer access list and its option, restores the grid layout, creates the
 * paging command, and runs the first search through PagingInitial. When ucPaging raises that
 * command, OnChangeIndexCommandHandler calls SearchHavale with the pager's page index and size.
 * The total count SearchHavale returns is written back to ucPaging.TotalCount. Every search
 * receives lstNoAccessCustomerID and ShowNoAccessOption.
 */
#region Imports

using System;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using System.Linq;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using Design.DefinitionsWindows.fld_Reports.fld_Store;
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using System.Collections.Generic;

#endregion

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for ucSearchEditstorageStore.xaml
    /// </summary>
    public partial class UcSearchEditstorageStore : UserControl
    {
        #region عملگر های مورد نظر
        /// <summary>
        /// Data access object that supplies both the customer access list and the paged search
        /// results.
        /// </summary>
        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Assigned only in the constructor, and it must exist before PagingInitial gives it to
        /// ucPaging and binds it to OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Filled once in the constructor and passed unchanged to every search together with
        /// ShowNoAccessOption.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        private bool ShowNoAccessOption = false;
        /// <summary>
        /// Passed to GetPrintFile to choose which print files appear in the splbtnPrint drop-down.
        /// </summary>
        private int reportPrintID = 19;
        #endregion
        #region Form Load
        public UcSearchEditstorageStore()
        {
            try
            {
                InitializeComponent();
                // The shown code sets these two fields only here, so later searches keep reusing
                // the values loaded when the control was created.
                lstNoAccessCustomerID = LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
                // The column layout is loaded under key 143, the same key Expander_Collapsed_1
                // uses to save it, so the two calls must keep matching keys.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdHavale.Columns.ToList(), 143);
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditstorage));
                // Runs the first search at once, so the grid already has rows when the control
                // appears.
                PagingInitial();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        #endregion
        #region paging
        private void PagingInitial()
        {
            try
            {
                // The binding is added to this control's CommandBindings, so the routed command
                // raised inside the child ucPaging bubbles up to the handler.
                ucPaging.ChangedIndexCommand = changedIndex;
                var changedIndexCommand = new CommandBinding { Command = changedIndex };
                changedIndexCommand.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(changedIndexCommand);
                // The page size comes from the selected combo item's text, so an item reading "50"
                // gives 50 rows. A non-numeric item or no selection throws, and the catch below
                // handles it.
                ucPaging.TotalCount = SearchHavale(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // The page index is 1-based; SearchHavale turns it into a skip count.
            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;
            ucPaging.TotalCount = SearchHavale(StartIndex, RowCount);
        }
        #endregion
        #region Search

        /// <summary>
        /// Builds a filter string whose clauses are joined by " and ", loads one page into the
        /// grid, and returns the total number of matching rows. It returns 0 when validation fails
        /// or an exception occurs.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            int count = 0;
            try
            {
                // For example, page 3 with 20 rows skips 40 rows.
                int SkipValue = (StartIndex - 1) * RowCount;
                // An empty string means no filter. Each later clause adds " and " only when text
                // is already present, so the string never starts with a connector.
                string HavaleQurey = "";

                decimal FishNum;
                // شماره حواله
                if (decimal.TryParse(txtHavaleNum.Text, out FishNum))
                    HavaleQurey = "(Havale_FishID = " + FishNum + ")";

                // مشتری
                if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex == 1)
                {
                    if (HavaleQurey != "")
                        HavaleQurey += " and ";
                    HavaleQurey += " (Havale_CustomerID = " + ucCustomer.CustomerCode.Customer_ID + ")";
                }
                //محدوده شماره حواله
                decimal Start_Num, End_Num;
                // The range is applied only when both bounds parse, so one bound alone is ignored.
                // Equal bounds are allowed, so 5..5 matches number 5 only.
                if (decimal.TryParse(txtStartNum.Text, out Start_Num) && decimal.TryParse(txtEndNum.Text, out End_Num))
                {
                    if (Start_Num > End_Num)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        // Returns before the grid is touched, so the previous rows stay visible
                        // while the pager's total becomes 0.
                        return 0;
                    }
                    if (HavaleQurey != "")
                        HavaleQurey += " and ";
                    HavaleQurey += " (Havale_FishID >= " + Start_Num + " and " + " Havale_FishID <= " + End_Num + ")";
                }

                //نوع حواله
                if (chkEnterHavale.IsChecked == false)
                {
                    if (HavaleQurey != "")
                        HavaleQurey += " and ";
                    HavaleQurey += " (Havale_ReferID <> " + (int)Havale.HavaleRefer.HavaleEnter + ") ";
                }

                if (chkExitHavale.IsChecked == false)
                {
                    if (HavaleQurey != "")
                        HavaleQurey += " and ";
                    HavaleQurey += " (Havale_ReferID <> " + (int)Havale.HavaleRefer.HavaleExit + ") ";
                }

                // An unchecked factor box keeps only rows whose Havale_FactorID is null. An
                // unchecked manual box keeps only rows that have one.
                if (chkFactorHavale.IsChecked == false)
                {
                    if (HavaleQurey != "")
                        HavaleQurey += " and ";
                    HavaleQurey += " (Havale_FactorID = null) ";
                }

                if (chkManualHavale.IsChecked == false)
                {
                    if (HavaleQurey != "")
                        HavaleQurey += " and ";
                    HavaleQurey += " (Havale_FactorID <> null) ";
                }

                // The date clause is added when at least one picker has a value. Its @0 and @1
                // placeholders match the two date values passed to the search call below.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Compares only the date parts, so a start later in the day than the end is
                    // still accepted when both fall on the same day.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
                        dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (HavaleQurey != "")
                        HavaleQurey += " and ";
                    HavaleQurey += "(Havale_Date >= @0 and Havale_Date <= @1)";
                }

                // A missing bound is replaced by a wide default so the two-placeholder clause
                // still works. With only an end date set, the start becomes 1800-01-01; with only
                // a start set, the end becomes now plus 100 years.
                DateTime? stratDateValue = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime? endDateValue = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);

                count = 0;

                // Clearing the source first makes the grid drop its old rows before the new page
                // is assigned.
                grdHavale.ItemsSource = null;
                // The count output is the total number of matching rows, not the page size, and
                // the pager uses it to work out the page count.
                grdHavale.ItemsSource = LoadOperation.Search_Search_Edit_storage(lstNoAccessCustomerID, ShowNoAccessOption, HavaleQurey, SkipValue, RowCount, stratDateValue, endDateValue, out count);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
            // Stays 0 if the search threw.
            return count;
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // Resets the pager to the first page so its index matches the page the search loads.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            ucPaging.TotalCount = SearchHavale(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        private void grdHavale_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the grid opens the selected row, the same as a double-click.
            if (e.Key == Key.Return)
            {
                ShowReport();
            }
        }
        private void grdHavale_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ShowReport();

        }

        /// <summary>
        /// Chooses a setting ID from the row's refer type and factor number, checks access for it,
        /// opens an edit view in a new closable tab, and logs the opening.
        /// </summary>
        private void ShowReport()
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    var itemHavale = grdHavale.SelectedItem as csAllHavale;
                    int setID;

                    // For example, an exit row with FactorNum 0 gives scrSearchExitHavaleEdit, and
                    // an enter row with a nonzero FactorNum gives scrSearchEnterFactorEdit. Any
                    // other ReferID gives 0.
                    if (itemHavale.ReferID == (int)Havale.HavaleRefer.HavaleEnter &&
                        itemHavale.FactorNum == 0)
                        setID = (int)SettingNameShared.SettingName.scrSearchEnterHavaleEdit;

                    else if (itemHavale.ReferID == (int)Havale.HavaleRefer.HavaleEnter &&
                        itemHavale.FactorNum != 0)
                        setID = (int)SettingNameShared.SettingName.scrSearchEnterFactorEdit;

                    else if (itemHavale.ReferID == (int)Havale.HavaleRefer.HavaleExit &&
                        itemHavale.FactorNum == 0)
                        setID = (int)SettingNameShared.SettingName.scrSearchExitHavaleEdit;

                    else if (itemHavale.ReferID == (int)Havale.HavaleRefer.HavaleExit &&
                        itemHavale.FactorNum != 0)
                        setID = (int)SettingNameShared.SettingName.scrSearchExitFactorEdit;

                    else
                        setID = 0;

                    if (ClassSettings.CheckAccessUser(setID) == false)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    TabItem tbcItem = new TabItem();

                    // isTransfer chooses between the two edit views. Both receive HavaleID, or 0
                    // when it is null.
                    if (itemHavale.isTransfer == false)
                    {
                        ucShowEditReport ucReport = new ucShowEditReport(itemHavale.HavaleID ?? 0);
                        tbcItem.Content = ucReport;
                    }
                    else
                    {
                        ucShowEditTransfer ucTransfer = new ucShowEditTransfer(itemHavale.HavaleID ?? 0);
                        tbcItem.Content = ucTransfer;
                    }



                    ucClosableTab tabClosable = new ucClosableTab(tbcMain, tbcItem);
                    // The tab title is Desc, the localized word for "number", and HavaleNum
                    // formatted with "#.##". For example, 125 shows as "125" and 12.5 as "12.5".
                    tabClosable.lblName.Content = itemHavale.Desc + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + itemHavale.HavaleNum.Value.ToString("#.##");
                    tbcItem.Header = tabClosable;
                    tbcItem.IsSelected = true;
                    tbcMain.Items.Add(tbcItem);
                    // The focus call is queued on the Dispatcher so it runs after the new tab has
                    // been added to tbcMain.
                    this.Dispatcher.BeginInvoke(new Action(() => tbcItem.Focus()));


                    // A log entry is written only when one of the four refer/factor cases matched.
                    if (setID != 0)
                    {
                        new DataBase.ClassSettings().SaveLog(setID, itemHavale.HavaleID ?? 0, itemHavale.HavaleNum);
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The drop-down is rebuilt each time Loaded fires, and clearing it first keeps the
                // buttons from being duplicated. Every button then gets the same print handler.
                stpPrint.Children.Clear();
                var reports = new csReportFilePrint().GetPrintFile(reportPrintID, "", 0);
                foreach (var item in reports)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchEditstorage_Click;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Checks print access, reads the report name from the clicked button's Tag, prints the
        /// grid's current rows, and logs the print.
        /// </summary>
        private void ucSearchEditstorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser((int)SettingNameShared.SettingName.rptEnterExitSearchEdit) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // Empty pickers are passed to printing as null, unlike the wide defaults that
                // SearchHavale uses.
                DateTime? stratDateValue = null, endDateValue = null;
                if (dtpStart.SelectedDateTime != null)
                    stratDateValue = dtpStart.SelectedDateTime.Value;
                if (dtpEnd.SelectedDateTime != null)
                    endDateValue = dtpEnd.SelectedDateTime.Value;

                string reportName;
                reportName = (sender as Button).Tag.ToString();
                // Prints only the rows currently bound to the grid, which is the current page.
                new csPrintPrepare().PrintEnterExitProduct(reportName, Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text, stratDateValue, endDateValue, SharedClassStatic.USID, grdHavale.ItemsSource as List<csAllHavale>);

                new ClassSettings().SaveLog((int)SettingNameShared.SettingName.rptEnterExitSearchEdit);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first report in the drop-down and
            // does nothing when the drop-down is empty. The handler does not read the null event
            // args.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button bt = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchEditstorage_Click(bt, null);
            }
        }
        #endregion
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed drop-down. An open drop-down closes only while the customer
            // search text is empty, so a space can still be typed into a non-empty search box.
            // Enter moves focus to the next control.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen == true)
                {
                    if (ucCustomer.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
                GoToNextTab();
        }

        private void GoToNextTab()
        {
            try
            {
                // Moves focus to the next element in tab order, and does nothing when the focused
                // element is not a UIElement.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                if (Keyboard.FocusedElement as UIElement != null)
                {
                    (Keyboard.FocusedElement as UIElement).MoveFocus(tRequest);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in the number box starts a fresh search from page 1.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchHavale(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
                ucPaging.TotalCount = SearchHavale(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
        }



        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Collects the records found by GetAllEditFactor. It is never cleared, so results from
        /// repeated calls accumulate.
        /// </summary>
        private List<AccountingDataContext.Havale> lstALlHavale = new List<AccountingDataContext.Havale>();
        /// <summary>
        /// Follows an edit chain: it takes the first record whose Havale_EditID equals the given
        /// ID, adds it, and recurses with that record's Havale_ID. Starting from 10, it finds
        /// record 11 (EditID 10), then record 12 (EditID 11), and stops when no record points back.
        /// </summary>
        private void GetAllEditFactor(int idHavale)
        {
            try
            {
                var havale = ClassDataBaseAsan7.asan_dbAsan7.Havales.Where(w => w.Havale_EditID == idHavale).FirstOrDefault();
                if (havale != null)
                {
                    lstALlHavale.Add(havale);
                    GetAllEditFactor(havale.Havale_ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }


        }
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under key 143 when the expander collapses, which is the
                // key the constructor loads from.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdHavale.Columns.ToList(), 143);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
