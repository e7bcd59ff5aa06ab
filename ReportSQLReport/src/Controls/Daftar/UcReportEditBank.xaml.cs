/*
 * Shows a paged grid of bank operations filtered by operation type, customer, date range and
 * operation-number range, and lets the user open, print or export them. Every search runs through
 * SearchBankOp, which checks the filters, loads one page into grdBankOperation and returns the
 * total row count that the ucPaging control uses to size its pages. The paging control raises the
 * changedIndex command, and the search button, a key-up handler and the search shortcut reset the
 * page and search again. Opening a row adds a closable tab to tbcMain, and the print buttons are
 * rebuilt each time the print split button loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FarsiLibrary.WPF;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Windows.Controls;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using AsanControls;
using System.Reflection;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Bank;
using DevExpress.Xpf.Grid;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Report.fld_Report;
using SharedDLL.AsanMessageBox;
using Report.SQLReport.Classess;

namespace Report.SQLReport.Controls.Daftar
{
    /// <summary>
    /// Interaction logic for UcReportEditBank.xaml
    /// </summary>
    public partial class UcReportEditBank : UserControl
    {
        /// <summary>
        /// Routed command that ucPaging raises when the page changes. It is created in the
        /// constructor and bound to OnChangeIndexCommandHandler in PagingInitial.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Host object that ShowReport reaches through reflection. While it is null, pressing Enter
        /// on a row opens nothing.
        /// </summary>
        public object frmPass = null;
        private readonly SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Fixed value passed as the first argument to GetPrintFile when building the print
        /// buttons.
        /// </summary>
        readonly int atf = 15;
        public UcReportEditBank()
        {
            // InitializeComponent must run first so that ucPaging exists. The command must be
            // created before PagingInitial hands it to the paging control.
            try
            {
                InitializeComponent();
                this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportEditBank));
                this.PagingInitial();
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }

        private void PagingInitial()
        {
            try
            {
                // Binds the command on this control, so ucPaging's page changes reach
                // OnChangeIndexCommandHandler. It then runs a first search at construction to fill
                // the grid and set the total count.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cb = new CommandBinding(changedIndex);
                cb.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(cb);
                ucPaging.TotalCount = SearchBankOp(1, 20);
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Reads the current page index and size from the paging control and writes the returned
        /// total back. This keeps the page count in step with the filters.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {


            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;
            ucPaging.TotalCount = SearchBankOp(StartIndex, RowCount);

        }
        /// <summary>
        /// Returns the total number of matching rows from the data call's out parameter. It returns
        /// 0 when a validation message is shown, and in that case the grid is left as it was. If
        /// any step throws, the exception goes to ClassExceptions and the result is whatever
        /// TotalRows held by then, usually 0.
        /// </summary>
        private int SearchBankOp(int StartIndex, int RowCount)
        {
            int TotalRows = 0;
            try
            {
                int? StartOperationNumber = null;
                int? endOperationNumber = null;
                int? Operationtypeid = null;
                string strOperationTypeID = "";
                // Index 0 sends every listed type id as one comma-separated string. Indexes 1 to 9
                // send a single id. Any other index, such as -1 with nothing selected, leaves the
                // string empty.
                if (cmbOperation.SelectedIndex == 0)
                    strOperationTypeID = "15,5,19,25,24,11,12,13,28";
                else if (cmbOperation.SelectedIndex == 1)
                    strOperationTypeID = "15";
                else if (cmbOperation.SelectedIndex == 2)
                    strOperationTypeID = "5";
                else if (cmbOperation.SelectedIndex == 3)
                    strOperationTypeID = "19";
                else if (cmbOperation.SelectedIndex == 4)
                    strOperationTypeID = "25";
                else if (cmbOperation.SelectedIndex == 5)
                    strOperationTypeID = "24";
                else if (cmbOperation.SelectedIndex == 6)
                    strOperationTypeID = "11";
                else if (cmbOperation.SelectedIndex == 7)
                    strOperationTypeID = "12";
                else if (cmbOperation.SelectedIndex == 8)
                    strOperationTypeID = "13";
                else if (cmbOperation.SelectedIndex == 9)
                    strOperationTypeID = "28";
                // Empty boxes leave the number bounds null, meaning no bound. Non-numeric text
                // makes int.Parse throw, and the catch below handles it.
                if (txtStartNum.Text != "")
                    StartOperationNumber = int.Parse(txtStartNum.Text);
                if (txtEndNum.Text != "")
                    endOperationNumber = int.Parse(txtEndNum.Text);

                // In today mode the start picker is set to today before it is read, so both the
                // check and the query use today as the start.
                if (ucPaging.IsToday)
                {
                    dtpStart.SelectedDateTime = DateTime.Today;
                }
                DateTime StartShamsiDate = this.dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime dtstart = new DateTime(StartShamsiDate.Year, StartShamsiDate.Month, StartShamsiDate.Day, 0, 0, 0);
                DateTime StopShamsiDate = this.dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime dtstop = new DateTime(StopShamsiDate.Year, StopShamsiDate.Month, StopShamsiDate.Day, 23, 59, 59);

                // Only runs when both numbers are given. A lifted comparison with a null side is
                // false anyway; for example, start 50 and end 10 shows the error.
                if (StartOperationNumber > endOperationNumber && StartOperationNumber != null && endOperationNumber != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // Compares only the date parts, so a later time on the same day does not count as
                // an inverted range.
                if (this.dtpStart.SelectedDateTime != null && this.dtpEnd.SelectedDateTime != null && this.dtpStart.SelectedDateTime.Value.Date > this.dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // The customer id is sent only when a customer code is set and the combo is past
                // its first item, otherwise null. The raw picker values are passed, so an empty
                // picker sends null, and the page comes from ucPaging.
                List<csBankOperationReport> bankOperationReport = new ClassFillMyForm().GetReportEditBank(SharedClassStatic.USID, Operationtypeid, this.CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? this.CustomerFrm.CustomerCode.ID : (int?)null, strOperationTypeID, this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime, null, null, StartOperationNumber, endOperationNumber, ucPaging.PageIndex, ucPaging.PageSize, out TotalRows);
                // The source is cleared first and then assigned the new list.
                grdBankOperation.ItemsSource = null;
                grdBankOperation.ItemsSource = bankOperationReport;
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
            return TotalRows;
        }
        /// <summary>
        /// Needs a selected row and access right 284. It calls the host's
        /// loadShowEditReportConfirmBank with the row's ID and shows the returned content in a new
        /// tab tagged with that ID and titled with the operation.
        /// </summary>
        private void ShowReport()
        {
            try
            {
                if (grdBankOperation.SelectedItem != null)
                {
                    if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(284))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    if (grdBankOperation.SelectedItem != null && frmPass != null)
                    {
                        // If the host has no such public method, mi is null and nothing is opened.
                        MethodInfo mi = frmPass.GetType().GetMethod("loadShowEditReportConfirmBank");
                        if (mi != null)
                        {
                            var o = mi.Invoke(frmPass, new object[] { (this.grdBankOperation.SelectedItem as csBankOperationReport).ID });
                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = o;
                            TI.Tag = (grdBankOperation.SelectedItem as csBankOperationReport).ID;
                            TI.Title = (grdBankOperation.SelectedItem as csBankOperationReport).Operation;
                            tbcMain.Items.Add(TI);
                            // Focus is queued on the dispatcher so it runs after the current input
                            // handling, once the new tab has been added.
                            this.Dispatcher.BeginInvoke(
                                new Action(delegate
                                {
                                    TI.Focus();
                                }), null);
                        }
                    }
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Resets to the first page before searching, so a new filter never opens on a page beyond
        /// the new result count.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchBankOp(1, 20);
        }

        /// <summary>
        /// Re-runs the search on every key release, so results follow the typed text.
        /// </summary>
        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchBankOp(1, 20);
        }

        /// <summary>
        /// The stack panel is cleared first, so a repeated Loaded event rebuilds the buttons
        /// instead of adding duplicates. Each button gets the same click handler, and its Tag names
        /// the print layout.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                this.stpPrint.Children.Clear();
                List<csReportFilePrint> ReportFiles = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint ReportFile in ReportFiles)
                {
                    this.stpPrint.Children.Add(ReportFile.pButton);
                }
                foreach (Button B in this.stpPrint.Children)
                {
                    B.Click += ucSearchEditBank_Click;
                }


            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// The header shows the customer name and operation text only when a real item is chosen,
        /// meaning index greater than 0. The access check for right 512 runs after the header is
        /// built and before anything is printed.
        /// </summary>
        private void ucSearchEditBank_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader csSearchHeader = new csSearchHeader();
                csSearchHeader.CustomerName = this.cmbCustomer.SelectedIndex > 0 ? this.CustomerFrm.CustomerCode.NameFamily.ToString() : null;
                csSearchHeader.NoeAmaliat = this.cmbOperation.SelectedIndex > 0 ? (cmbOperation.SelectedItem as ComboBoxItem).Content.ToString() : null;
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(512))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                string PrintName = (sender as Button).Tag.ToString();
                DateTime? dtStart = null;
                DateTime? dtEnd = null;
                if (this.dtpStart.SelectedDateTime.HasValue)
                    dtStart = this.dtpStart.SelectedDateTime.Value;
                if (this.dtpEnd.SelectedDateTime.HasValue)
                    dtEnd = this.dtpEnd.SelectedDateTime.Value;
                // Prints the rows that GetFilteredSortData returns for the grid, not the raw page
                // list. A log entry with the same right number and dates is saved only after
                // printing returns without an exception.
                List<csBankOperationReport> source = GridManager<csBankOperationReport>.GetFilteredSortData(this.grdBankOperation).ToList<csBankOperationReport>();
                new csPrintPrepare().PrintEditBankOperationReport(PrintName, this.ToolTip?.ToString(), dtStart, dtEnd, SharedClassStatic.USID, source, csSearchHeader);
                new csSaveLog().SaveLog(512, 0, null, null, this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime, null);
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Pressing the main part of the split button prints with the first layout button. Null
        /// event args are passed because the click handler does not read them, and with no buttons
        /// nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((this.splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {

                Button A = (this.splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchEditBank_Click(A, null);
            }
        }

        /// <summary>
        /// Space toggles the dropdown. While it is open, Space closes it only if the customer
        /// search box is empty, so a space can still be typed into a search. Handled stops the
        /// combo from acting on the key itself.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == System.Windows.Input.Key.Space)
            {

                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (this.CustomerFrm.txtSearchCuName.Text == "")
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
            else
            {
                // Enter moves focus to the next element instead of acting on the combo.
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    GoToNextTab();
                }

            }


        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order. If the focused element is not a
        /// UIElement, nothing moves.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                    keyboardFocus.MoveFocus(tRequest);
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Enter on the grid opens the selected row through ShowReport, with the same access and
        /// host checks.
        /// </summary>
        private void grdBankOperation_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    ShowReport();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }

        }

        /// <summary>
        /// Opens the selected row in a UcReportBank_Check_Sandogh view inside a new tab, with a
        /// UcClosableTab header.
        /// </summary>
        private void grdBankOperation_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdBankOperation != null)
                {
                    csBankOperationReport bankOperationReport = grdBankOperation.SelectedItem as csBankOperationReport;
                    if (bankOperationReport != null)
                    {
                        UcReportBank_Check_Sandogh bankOp = new UcReportBank_Check_Sandogh(bankOperationReport);
                        TabItem tbcitem = new TabItem() { Content = bankOp };
                        UcClosableTab closableTab = new UcClosableTab(tbcMain, tbcitem);
                        // "#.#" drops trailing zeros; for example, 125 gives "125" and 0 gives an
                        // empty string.
                        closableTab.lblName.Content = bankOperationReport.Description + " شماره " + bankOperationReport.DocumentNum.ToString("#.#");
                        tbcitem.Header = closableTab;
                        tbcMain.Items.Add(tbcitem);
                        // After the close button is clicked, focus goes back to the tab control.
                        closableTab.btnClose.Click += (send11, e11) =>
                        {
                            tbcMain.Focus();
                        };
                        this.Dispatcher.BeginInvoke(new Action(delegate
                        {
                            tbcitem.Focus();
                        }), null);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the grid through its view, using the fixed setting number 1039 that the Excel
        /// export also uses.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdBankOperation, this.viewdev, 1039);
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdBankOperation, "عملیات بانکی", 1039);
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {


                // getKey must run before KeyOperation is read, because the switch uses the
                // operation it sets from the pressed key.
                KeyboardShortcut.getKey((int)(e.Key));

                // The search shortcut runs a search only while btnSearch is enabled.
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnSearch.IsEnabled) btnSearch_Click_1(sender, e);
                        break;
                }

            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
