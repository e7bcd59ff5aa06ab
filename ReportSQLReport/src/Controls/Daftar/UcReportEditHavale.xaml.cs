/*
 * Shows havale records in a paged grid, filtered by a number range and a date range, and lets the
 * user open a record for editing or print the listed rows. The constructor creates the paging
 * command, and PagingInitial binds it and runs the first search. From then on the paging control's
 * command, the search button, the Enter key and the Search shortcut all go through SearchHavale.
 * SearchHavale reads its page position from ucPaging and returns the total row count, which is
 * written back into ucPaging.TotalCount. Opening a record depends on the host object in frmPass,
 * which is called by reflection to build the editor placed in a new tab.
 */
using Microsoft.Windows.Controls;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Report.SQLReport.Controls.Daftar
{
    public partial class UcReportEditHavale : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Routed command that ucPaging raises when its page changes; the CommandBinding made in
        /// PagingInitial routes it to OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private List<int> lstNoAccessCustomerID;
        /// <summary>
        /// Host object set from outside; ShowEditHavale looks up and calls its public
        /// loadShowEditReportConfirmHavale method, and does nothing when it is null or lacks that
        /// method.
        /// </summary>
        public object frmPass;
        private bool ShowNoAccessOption = false;
        /// <summary>
        /// Translates each message key, falling back to the Persian text given with it.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts appear in the print drop-down.
        /// </summary>
        private int atf = 19;
        string lastHeader = "";
        bool AscendingSort = true;

        public UcReportEditHavale()
        {
            try
            {
                InitializeComponent();

                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    bool isFindCustCode =
                       SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                       SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true;

                    bool isNotFindCustCode =
                       SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                       SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false;

                    if (isFindCustCode)
                        lstNoAccessCustomerID = db.Customers.ToList().
                                                         Where(w => !SharedClassStatic.lstLimitUser
                                               .Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
                                               .Select(s => s.Customer_ID).ToList();
                    else if (isNotFindCustCode)
                        lstNoAccessCustomerID = db.Customers.ToList().
                                               Where(w => SharedClassStatic.lstLimitUser
                                             .Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
                                               .Select(s => s.Customer_ID).ToList();

                    // Must exist before PagingInitial runs, because PagingInitial hands it to
                    // ucPaging and binds it on this control.
                    changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportEditHavale));

                    PagingInitial();
                }
            }
            catch (Exception ex)
            {
                // Any failure during construction, including the first search, is reported here
                // and not rethrown, so the control is still created.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                // Binding the command on this control lets the command raised inside the child
                // ucPaging bubble up and reach the handler.
                CommandBinding ExecuteChangedIndex = new CommandBinding() { Command = changedIndex };
                ExecuteChangedIndex.Executed += OnChangeIndexCommandHandler;

                this.CommandBindings.Add(ExecuteChangedIndex);

                // The first search fills the grid and gives ucPaging its total, so it can lay out
                // its page buttons.
                ucPaging.TotalCount = SearchHavale(1, 20);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // The new page position comes from ucPaging itself; the total returned by the search
            // is stored back so the page count stays current.
            var StartIndex = ucPaging.PageIndex;
            var RowCount = ucPaging.PageSize;

            ucPaging.TotalCount = SearchHavale(StartIndex, RowCount);
        }

        /// <summary>
        /// Validates the filters, fetches one page through GetReportEditHavale and binds it to
        /// grdHavale; returns the total row count, or 0 when validation fails or an exception is
        /// caught. The page fetched is taken from ucPaging.PageIndex and PageSize.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            int Count = 0;

            try
            {
                int? HavaleFrom = null;
                int? HavaleTo = null;
                int? HavaleNo = null;

                // An empty box leaves its bound null (no limit); non-numeric text makes int.Parse
                // throw, which the catch below turns into a return of 0.
                if (txtStartNum.Text != "")
                {
                    HavaleFrom = int.Parse(txtStartNum.Text);
                }

                if (txtEndNum.Text != "")
                {
                    HavaleTo = int.Parse(txtEndNum.Text);
                }

                // With a start of 50 and an end of 10 the error is shown and 0 rows are reported;
                // if either box is empty the lifted comparison is false and the search goes ahead.
                if ((HavaleFrom > HavaleTo) && (HavaleFrom != null) && (HavaleTo != null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                var Start = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime SDate = new DateTime(Start.Year, Start.Month, Start.Day, 0, 0, 0);

                var end = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime EDate = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);

                // Only the calendar dates are compared, so the same day with different times
                // passes; a missing date on either side skips the check.
                if ((dtpStart.SelectedDateTime != null) && (dtpEnd.SelectedDateTime != null) &&
                    (dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // The picker values are passed as they are, null meaning no date limit; Count
                // receives the total across all pages, not just this page.
                var lst = new Classess.ClassFillMyForm().GetReportEditHavale(SharedClassStatic.USID, HavaleNo, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null, null, HavaleFrom, HavaleTo, ucPaging.PageIndex, ucPaging.PageSize, out Count);

                // Clearing first forces the grid to rebind even if the same list instance comes
                // back.
                this.grdHavale.ItemsSource = null;
                this.grdHavale.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            // Reached after success and after a caught exception; Count keeps whatever it held at
            // that point.
            return Count;
        }

        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The page is reset first because SearchHavale reads the page index from ucPaging,
                // so a new filter always starts on the first page.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchHavale(1, 20);
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, 20);
        }

        /// <summary>
        /// Opens the selected grid row in a new closeable tab, after checking access right 288.
        /// </summary>
        private void ShowEditHavale()
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    if (!csForSetting.CheckAccessUser(288))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                                   Lang.ChangLanguage("Header.Message", "پیام"),
                                                   MessageBoxButton.OK, MessageBoxImage.Information);

                        return;
                    }

                    Window MyParent = frmPass as Window;

                    if ((grdHavale.SelectedItem != null) && (frmPass != null))
                    {
                        // The editor control is built by the host through reflection and receives
                        // the row's HavaleID.
                        var METHOD = frmPass.GetType().GetMethod("loadShowEditReportConfirmHavale");
                        if (METHOD != null)
                        {
                            var myUserControl = METHOD.Invoke(frmPass, new object[] {
                        (grdHavale.SelectedItem as csAllHavale).HavaleID });

                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = myUserControl;
                            TI.Tag = (grdHavale.SelectedItem as csAllHavale).HavaleID;
                            // The title is the row description, the translated word for number,
                            // and HavaleNum in the format "#.##", so 125 becomes "125"; a null
                            // HavaleNum throws and is caught below.
                            TI.Title = (grdHavale.SelectedItem as csAllHavale).Desc + " "
                                + Lang.ChangLanguage("General.Number", "شماره")
                                + " " + (grdHavale.SelectedItem as csAllHavale).HavaleNum.Value.ToString("#.##");

                            tbcMain.Items.Add(TI);


                            // Focus is deferred through the dispatcher so the tab is in the visual
                            // tree by the time it is focused.
                            this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                TI.Focus();
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once, so the panel is cleared before the print buttons
                // are added again.
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> lst = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (Report.fld_Report.csReportFilePrint rptPrint in lst)
                {
                    stpPrint.Children.Add(rptPrint.pButton);
                }

                // Each print button runs the same handler, which finds its report through the
                // button's Tag.
                foreach (Button btn in stpPrint.Children)
                {
                    btn.Click += ucSearchEditStorage_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the rows currently shown in the grid with the chosen report, after checking
        /// access right 514, then writes a log entry under the same code.
        /// </summary>
        private void ucSearchEditStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Report.fld_Report.csSearchHeader SearchHeader = new Report.fld_Report.csSearchHeader();

                // Index 0 of cmbCustomer counts as no customer, so the header name stays null.
                SearchHeader.CustomerName = cmbCustomer.SelectedIndex > 0 ? ucCustomer.CustomerCode.NameFamily.ToString() : null;

                if (!csForSetting.CheckAccessUser(514))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                                                              Lang.ChangLanguage("Header.Message", "پيام"),
                                                              MessageBoxButton.OK, MessageBoxImage.Information);

                    return;
                }

                string ReportID = (sender as Button).Tag.ToString();
                DateTime? dt1 = null, dt2 = null;

                if (dtpStart.SelectedDateTime != null)
                    dt1 = dtpStart.SelectedDateTime.Value;

                if (dtpEnd.SelectedDateTime != null)
                    dt2 = dtpEnd.SelectedDateTime.Value;

                // Takes the grid's filtered and sorted rows, so the printout follows what the user
                // sees.
                var lstFiltered = GridManager<csAllHavale>.GetFilteredSortData(grdHavale);

                new Report.fld_Report.csPrintPrepare().SearchEditStoragePrint(ReportID, this.ToolTip?.ToString(), dt1, dt2, lstFiltered, SearchHeader);

                new csSaveLog().SaveLog(514, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button runs the first report in its drop-down; with
        /// an empty list nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchEditStorage_Click(btn, null);
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Space)
            {
                // While the list is open, Space toggles it only when the customer search box is
                // empty, so a space can still be typed into a search.
                if ((sender as ComboBox).IsDropDownOpen)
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
            else if (e.Key == System.Windows.Input.Key.Return)
            {
                // Enter moves focus to the next control in tab order.
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                TraversalRequest req = new TraversalRequest(FocusNavigationDirection.Next);
                // If nothing has keyboard focus there is nothing to move from, so the request is
                // skipped.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(req);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdHavale_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ShowEditHavale();
            }
        }

        private void grdHavale_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowEditHavale();
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {

        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key to an operation in KeyboardShortcut.KeyOperation;
                // only Search is handled, and only when the search button is enabled.
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        {
                            if (btnSearch.IsEnabled)
                                btnSearch_Click_1(sender, e);
                        }; break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
