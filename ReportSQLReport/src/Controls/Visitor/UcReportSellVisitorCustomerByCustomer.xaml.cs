/*
 * Shows a sales report that groups invoices by visitor and customer, filtered by user, customer,
 * visitor, date and time, and prints or exports the result. The constructor fills the user and
 * visitor combo boxes, each with a leading index 0 entry that Search reads as "no filter", then
 * runs a first search. Search builds the date and time bounds and the optional IDs, calls
 * GetVisitorCustomerByCustomer and binds the rows to grdSellVisitor. Printing, Excel export and
 * grid printing all read that same grid, so they act on the last search result. The trailing
 * classes are row shapes with customer summary fields and per-invoice detail fields.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using AsanControls;
using SharedDLL.AsanMessageBox;

namespace Report.SQLReport.Controls.Visitor
{
    /// <summary>
    /// Interaction logic for UcReportSellVisitorCustomerByCustomer.xaml
    /// </summary>
    public partial class UcReportSellVisitorCustomerByCustomer : UserControl
    {
        #region Constructor
        List<CurrencyUnit> lstCurrencyUnit = new List<CurrencyUnit>();
        /// <summary>
        /// Supplies localized text by key, falling back to the given default text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print template buttons are built.
        /// </summary>
        int atf = 30;
        public UcReportSellVisitorCustomerByCustomer()
        {
            try
            {
                InitializeComponent();
                LoadVisitor();
                LoadUser();
                cmbItemCustomer.Content = new UCSearchPeopel();
                // The first search runs before the time pickers get their defaults below, so it
                // uses whatever values the pickers already hold.
                Search();
                // Only Hour and Minute of these values are read by Search, so the date part has no
                // effect; the defaults give a start time of 00:00 and an end time of 23:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Function

        private void LoadVisitor()
        {
            try
            {
                var lstVisitors = new LoadComboBoxes().LoadVisitor();
                // Tag 0 at index 0 is the "all" choice; Search checks SelectedIndex > 0, so this
                // entry sends a null visitor ID.
                lstVisitors.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "کلیه ویزیتورها"), Tag = 0 });
                cmbVisitor.ItemsSource = null;
                cmbVisitor.ItemsSource = lstVisitors;
                cmbVisitor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void LoadUser()
        {
            try
            {
                var lstUsers = new LoadComboBoxes().LoadUsers();
                // Index 0 again means no user filter, because Search passes null when
                // SelectedIndex is 0.
                lstUsers.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstUsers;
                cmbUsers.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Always returns 0; its callers ignore the result.
        /// </summary>
        private int Search()
        {
            int ret = 0;
            try
            {
                int? ID = null;
                // An empty start date widens the range to a far-past day, and an empty end date
                // (next line but one) to a hundred years ahead, so an unset picker never narrows
                // the results.
                var dtpStart = this.dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1, 0, 0, 0);
                // The day comes from the date picker and the hour and minute from the time picker,
                // with seconds set to 0; for example a chosen day with the time picker at 08:30
                // gives that day at 08:30:00.
                var dt = (new DateTime(dtpStart.Year, dtpStart.Month, dtpStart.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0));
                var dtpEnd = this.dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                // The end bound always ends at second 59, and an empty time picker gives 23:59:59,
                // so the whole last minute of the range is included.
                var dt2 = (new DateTime(dtpEnd.Year, dtpEnd.Month, dtpEnd.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59));

                // Only the calendar dates are compared, so a single day whose start time is later
                // than its end time passes this check.
                if (this.dtpStart.SelectedDateTime != null && this.dtpEnd.SelectedDateTime != null && this.dtpStart.SelectedDateTime.Value.Date > this.dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // A customer ID is sent only when the search control holds a nonzero ID and the
                // customer combo is past index 0; for every filter, null means unfiltered. The
                // TimeSpan arguments are null when the matching time picker is empty, so the time
                // of day is then not filtered separately.
                List<csFactor> lstornew = new ClassFillMyForm().GetVisitorCustomerByCustomer((cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : ID), ((ucParentCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0) ? ucParentCustomer.CustomerCode.ID : ID),
                    (cmbVisitor.SelectedIndex > 0 ? int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : ID), null, null,
                    dt,
                    dt2, tpkStart.Value == null ? (TimeSpan?)null : dt.TimeOfDay, tpkEnd.Value == null ? (TimeSpan?)null : dt2.TimeOfDay, 2
                    );
                grdSellVisitor.ItemsSource = null;
                grdSellVisitor.ItemsSource = lstornew;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }
        #endregion

        #region Event

        private void btnSearch_Click_2(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void grdChild_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if ((sender as DataGrid).SelectedIndex > -1)
                {
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear(); 
                // Rebuilds the template buttons on every Loaded event; Clear comes first so the
                // panel does not collect duplicates.
                List<csReportFilePrint> lstprint = new csReportFilePrint().GetPrintFile(atf, "",0);

                foreach (csReportFilePrint item in lstprint)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every child is cast to Button; any other kind of element would throw here and be
                // handled by the catch below.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += ucSellVisitorCustomerByCustomer_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSellVisitorCustomerByCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader searchHeader = new csSearchHeader();
                // The access check comes before any printing, so a denied user gets only the
                // message and no log entry.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(498, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The clicked button's Tag holds the template number handed to the print call.
                var templateNumber = (sender as Button).Tag.ToString();
                // Takes the grid's rows after its filtering and sorting, so the printout matches
                // what the user sees.
                var curLstFactor = GridManager<csFactor>.GetFilteredSortData(grdSellVisitor);

                new csPrintPrepare().VisitorFactorByFactor(templateNumber, SharedClassStatic.USID, this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime, ToolTip?.ToString(), curLstFactor, searchHeader);

                // Logs the print with the same date range that was printed, and only after the
                // print call has returned without an exception.
                new csForSetting().SaveLog(498, 0, null, null, this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime, null);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Clicking the main part of the split button prints with the first template in the
        /// drop-down, if there is one.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button click = (object)(splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucSellVisitorCustomerByCustomer_Click(click, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // When the list is already open, Space closes it only if the search text is empty;
                // otherwise the key passes through so a space can be typed into the customer
                // search.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucParentCustomer.txtSearchCuName.Text == "")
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
            {
                // Enter moves focus to the next control and is not marked handled.
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                // Move to Next TAB
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                // Nothing happens when no element has keyboard focus.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {

        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation gs = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // Prints the grid through its view viewdev, with the same number 498 used for the
                // access check and the log.
                gs.PrintDev(grdSellVisitor, viewdev, 498);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation gs = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                gs.ExcelExport(grdSellVisitor, "امور ویزیتور - شخص به شخص", 498);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int KeyValue = (int)e.Key;
                // getKey stores its result in KeyboardShortcut.KeyOperation, so that property must
                // be read only after this call.
                KeyboardShortcut.getKey(KeyValue);
                KeyOperationM keyOperation = KeyboardShortcut.KeyOperation;
                switch (keyOperation)
                {
                    case KeyOperationM.Search:
                        // Respects the search button's enabled state, so the shortcut cannot run a
                        // search the button would block.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_2(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }

    /// <summary>
    /// One customer's totals over its invoices, with those invoices kept in lstChildren for a
    /// nested view.
    /// </summary>
    public class csFactor_Customer
    {
        public int row { get; set; }
        public int factorCount { get; set; }
        public string CustomerName { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal TotalAmountVisit { get; set; }
        public int CustomerId { get; set; }
        public List<ClassFactor> lstChildren { get; set; }
    }

    /// <summary>
    /// A flat print row: the first group of fields repeats the customer summary and the second
    /// holds one invoice's details, so each row carries both levels.
    /// </summary>
    public class csPrintVisitorCustomerDetail
    {
        public int Row { get; set; }
        public int FactorCount { get; set; }
        public string CustomerName { get; set; }
        public decimal AmountFactor { get; set; }
        public decimal VisitAmount { get; set; }
        public int CustomerId { get; set; }

        public int RowDetail { get; set; }
        public DateTime FactorDate { get; set; }
        public decimal FactorNumber { get; set; }
        public string VisitorName { get; set; }
        public decimal FactorAmount { get; set; }
        public decimal DarsadVisit { get; set; }
        public decimal VisitAmountDetail { get; set; }

    }
}
