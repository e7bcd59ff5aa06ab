/*
 * Shows a paged, filterable list of cheque journal rows in a grid. Filters are owner customer,
 * receiving customer or bank, date range, optional time of day and cheque number. SearchDocument
 * is the single query path: the constructor, the View button, the pager's command and the Enter
 * shortcut all call it. It rebinds the grid, re-applies the user's saved marks and returns the
 * total row count that the pager needs. Row checkboxes keep running debit and credit totals of the
 * marked rows. Marks can be saved or reloaded, and the filtered, sorted grid data can be printed,
 * printed as a table or exported to Excel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using AccountingDataContext;
using AsanControls;
using DevExpress.Xpf.Grid;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Input;

namespace Report.SQLReport.Controls
{
    /// <summary>
    /// Interaction logic for UcReportDocument.xaml
    /// </summary>
    public partial class UcReportDocument : UserControl
    {
        /// <summary>
        /// Holds the rows of the current page as returned by the last search.
        /// </summary>
        List<ClassCash> lstFactorResult = new List<ClassCash>();
        
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts become buttons in the print
        /// drop-down.
        /// </summary>
        int atf = 13;
        private GetReportLoad LoadOperationSelect = new GetReportLoad();
        /// <summary>
        /// Counts how many Checked events updateTotal1 should still ignore after LoadMark rebinds
        /// the grid; set to the mark count plus one.
        /// </summary>
        private int IsSelect = 0;

        public UcReportDocument()
        {
            InitializeComponent();
            
            // Restores saved grid column settings under key 121; Expander_Collapsed_1 saves them
            // under the same key.
            csSettDevGrid grids = new csSettDevGrid();
            grids.LoadGridSetting(grdDocument.Columns.ToList(), 121);
            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }
            LoadBank();
            // Only the time part of these two values is used later; the fixed day 2 of the current
            // month just gives a valid date, so the defaults are 00:00 and 23:59:59.
            tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
            tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            // Must come after LoadBank, because the first search reads
            // cmbReciveBank.SelectedIndex.
            PagingInitial();
        }
        /// <summary>
        /// بارگزاری بانک ها
        /// </summary>
        private void LoadBank()
        {
            try
            {
                // Index 0 becomes the "select" placeholder with Tag 0, so any SelectedIndex above
                // 0 is a real bank whose Tag is its id.
                List<ComboBoxItem> ls = new LoadComboBoxes().LoadBankPayment();
                ls.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbReciveBank.ItemsSource = null;
                cmbReciveBank.ItemsSource = ls;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The pager raises this command when the page changes; PagingInitial binds it to
        /// OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex =
            new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportDocument));
        private void OnChangeIndexCommandHandler(Object sender, ExecutedRoutedEventArgs e)
        {
            int ind = ucPaging.PageIndex;
            int count = ucPaging.PageSize;
            // Re-runs the query with the pager's current PageIndex and PageSize and feeds the new
            // total back to the pager.
            ucPaging.TotalCount = SearchDocument();
        }
        private void PagingInitial()
        {
            try
            {
                // The command is handed to the pager and bound on this control before the first
                // search, so later page changes reach SearchDocument.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmdbind = new CommandBinding
                {
                    Command = changedIndex
                };
                cmdbind.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(cmdbind);
                ucPaging.TotalCount = SearchDocument();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads every filter control, runs one page of the query, binds it, re-applies saved marks
        /// and fills the overall totals. Returns the total row count for the pager, or 0 when the
        /// start date is after the end date.
        /// </summary>
        private int SearchDocument()
        {
            int AllCount = 0;
            try
            {
                decimal? SumBes = 00;
                decimal? SumBed = 00;
                // Stays null, so every filter that is not chosen is passed to the query as null.
                int? MainAcid = null;

                // Empty date pickers fall back to 1800-01-01 and to a hundred years from now, so
                // the range stays open on that side. The query gets the raw picker dates; while the
                // time row is shown, the times of sTime and eTime go in as its time-of-day filter.
                DateTime StartDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime sTime = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, tpkStart.Value?.Hour ?? 00, tpkStart.Value?.Minute ?? 00, 00);
                DateTime EndDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime eTime = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59
                    , 59);
                // Only compares dates when both pickers are set, so a one-sided range is always
                // accepted.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // A customer filter applies only when a customer code is loaded and its combo
                // shows a real item (index above 0). The bank id is parsed from the selected
                // item's Tag. An empty cheque-number box becomes null, and the time filters are
                // passed only while the time row is visible and that picker has a value.
                lstFactorResult = new ClassFillMyForm().GetCheckJournal(null,
                    (OwnerCustomer.CustomerCode.ID != 0 && cmbOwner.SelectedIndex > 0) ? OwnerCustomer.CustomerCode.ID : MainAcid,
                    (ReciveCustomer.CustomerCode.ID != 0 && cmbReciveCustomer.SelectedIndex > 0) ? ReciveCustomer.CustomerCode.ID : MainAcid, (cmbReciveBank.SelectedIndex > 0 ? int.Parse((cmbReciveBank.SelectedItem as ComboBoxItem).Tag.ToString()) : MainAcid), MainAcid,
                    dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, txtCheqNumber.Text == "" ? null : txtCheqNumber.Text,
                    null,
                    stpTime.Visibility != Visibility.Visible || tpkStart.Value == null ? (TimeSpan?)null : sTime.TimeOfDay,
                    stpTime.Visibility != Visibility.Visible || tpkEnd.Value == null ? (TimeSpan?)null : eTime.TimeOfDay, ucPaging.PageIndex, ucPaging.PageSize, out AllCount, out SumBes, out SumBed);


                grdDocument.ItemsSource = null;
                grdDocument.ItemsSource = lstFactorResult;

                // Re-flags rows the user marked earlier and resets IsSelect, so marks survive
                // paging and new searches.
                LoadMark();

                // SumBed and SumBes come back from the query as totals, so they describe the whole
                // result and not just the rows on this page.
                txtSumBed.Text = SumBed.Value.ToString("#,##");
                txtSumBes.Text = SumBes.Value.ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return AllCount;
        }
        /// <summary>
        /// جستجوی سند
        /// </summary>
        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new search always starts on page 1, so a higher page index from an earlier
                // search does not carry over.
                ucPaging.PageIndex = 1;
                ucPaging.TotalCount = SearchDocument();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void rdbReciveCustomer_Checked(object sender, RoutedEventArgs e)
        {
            // Guards against Checked firing before cmbReciveCustomer is assigned; the Unchecked
            // handler has no such guard.
            if (cmbReciveCustomer != null)
            {
                cmbReciveCustomer.IsEnabled = true;
                // Receiver by customer and receiver by bank exclude each other. The disabled combo
                // is reset to its placeholder so it adds no filter to the next search.
                cmbReciveBank.IsEnabled = false;
                cmbReciveBank.SelectedIndex = 0;
            }
        }
        private void rdbReciveCustomer_Unchecked(object sender, RoutedEventArgs e)
        {
            cmbReciveCustomer.IsEnabled = false;
            cmbReciveBank.IsEnabled = true;
            cmbReciveCustomer.SelectedIndex = 0;
        }

        /// <summary>
        /// فوکس کردن باکس جستجو دربازشدن کومبوباکس گیرنده
        /// </summary>
        private void cmbReciveCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // While the drop-down is open, Space closes it only if the search box is empty;
                // otherwise the key is left to be typed into the customer search text.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ReciveCustomer.txtSearchCuName.Text == "")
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
                // Enter moves focus to the next control in tab order instead of selecting.
                GoToNextTab();
            }
        }
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    // Moves focus to the next element in tab order, starting from the element that
                    // has keyboard focus. Nothing happens when no UIElement has focus.
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// فوکس کردن باکس جستجو دربازشدن کومبوباکس صاحب سند
        /// </summary>
        private void cmbOwner_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (OwnerCustomer.txtSearchCuName.Text == "")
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
                GoToNextTab();
            }
        }

        /// <summary>
        /// Handles a row checkbox being checked. The first Checked events after LoadMark are
        /// counted off instead of flagging the selected row. With 3 saved marks IsSelect is 4, so
        /// three events take it to 1, and the fourth takes it to 0 and flags the row. Later events
        /// flag the selected row directly.
        /// </summary>
        private void updateTotal1()
        {
            try
            {
                if (IsSelect != 0) IsSelect = IsSelect - 1;
                if (IsSelect == 0) (grdDocument.SelectedItem as ClassCash).selectrow1 = true;
                grdDocument.UpdateLayout();
                grdSumRow1.Visibility = Visibility.Visible;
                // Totals are taken over every flagged row in the bound list, not only the one just
                // checked. A missing sum counts as 0.
                decimal sumbed = (grdDocument.ItemsSource as List<ClassCash>).Where(w => w.selectrow1 == true).Sum(s => s.Debtor) ?? 0;
                txbBed.Text = sumbed.ToString("0,##");
                decimal sumbes = (grdDocument.ItemsSource as List<ClassCash>).Where(w => w.selectrow1 == true).Sum(s => s.Creditor) ?? 0;
                txbBes.Text = sumbes.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }
        /// <summary>
        /// Clears the flag on the selected row, hides the totals row once nothing is flagged, and
        /// recomputes both totals over the flagged rows that remain.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdDocument.SelectedItem as ClassCash).selectrow1 = false;

                if (!(grdDocument.ItemsSource as List<ClassCash>).Any(a => a.selectrow1 == true))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }

                decimal sumbed = (grdDocument.ItemsSource as List<ClassCash>).Where(w => w.selectrow1 == true).Sum(s => s.Debtor) ?? 0;
                txbBed.Text = sumbed.ToString("0,##");
                decimal sumbes = (grdDocument.ItemsSource as List<ClassCash>).Where(w => w.selectrow1 == true).Sum(s => s.Creditor) ?? 0;
                txbBes.Text = sumbes.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// بارگزاری فرم چاپ
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first means repeated Loaded events rebuild the buttons instead of
                // adding duplicates, each with one Click handler.
                stpPrint.Children.Clear();
                List<csReportFilePrint> LS_reportFilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in LS_reportFilePrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button btn in stpPrint.Children)
                {
                    btn.Click += UcReportDocument_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// کلیک روی دکمه چاپ
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first layout in the drop-down and
            // does nothing when there is none.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                UcReportDocument_Click((Button)(splbtnPrint.DropDownContent as StackPanel).Children[0], null);
        }
        /// <summary>
        /// چاپ
        /// </summary>
        private void UcReportDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader headr = new csSearchHeader();
                // The print header names the owner and the receiver. The receiver is the customer
                // or the bank, depending on which radio button is checked, and is null when only
                // the placeholder is selected.
                headr.SahebCheck = cmbOwner.SelectedIndex > 0 ? OwnerCustomer.CustomerCode.NameFamily.ToString() : null;
                if (rdbReciveCustomer.IsChecked == true)
                {
                    headr.GirandeCheck = cmbReciveCustomer.SelectedIndex > 0 ? ReciveCustomer.CustomerCode.NameFamily.ToString() : null;
                }
                if (rdbBank.IsChecked == true)
                {
                    headr.GirandeCheck = cmbReciveBank.SelectedIndex > 0 ? (cmbReciveBank.SelectedItem as ComboBoxItem).Content.ToString() : null;
                }
                // Permission 278 is checked before printing; the same id is used for the log
                // entry, table print and Excel export.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(278))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // Prints only when a grid row is selected. The data is the grid's filtered and
                // sorted rows, not the raw page list, and the clicked button's Tag chooses the
                // layout.
                if (grdDocument.SelectedItem != null)
                {
                    List<ClassCash> ls = GridManager<ClassCash>.GetFilteredSortData(grdDocument);
                    string btnval = (sender as Button).Tag.ToString();
                    csPrintPrepare PrintPrepare = new csPrintPrepare();

                    PrintPrepare.DocumentPrint(btnval, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ToolTip?.ToString(), ls, headr);
                    new csSaveLog().SaveLog(278, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbOwner_DropDownClosed(object sender, EventArgs e)
        {
            // Index 0 (placeholder) is kept. Otherwise, if the embedded search control has a
            // customer loaded, item 1 is selected so the combo shows a chosen customer. With no
            // customer it stays unselected, and SearchDocument adds no owner filter.
            if (cmbOwner.SelectedIndex == 0)
            {
                cmbOwner.SelectedIndex = 0;
            }
            else if (OwnerCustomer.CustomerCode.ID > 0)
            {
                cmbOwner.SelectedIndex = 1;
            }
        }

        private void cmbOwner_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection and focusing the search box lets the user type a customer
            // name as soon as the list opens.
            cmbOwner.SelectedItem = null;
            OwnerCustomer.txtSearchCuName.Focus();
        }
        /// <summary>
        /// Same rule as cmbOwner_DropDownClosed, for the receiving customer.
        /// </summary>
        private void cmbReciveCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbReciveCustomer.SelectedIndex == 0)
            {
                cmbReciveCustomer.SelectedIndex = 0;
            }
            else if (ReciveCustomer.CustomerCode.ID > 0)
            {
                cmbReciveCustomer.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// Same as cmbOwner_DropDownOpened, for the receiving customer.
        /// </summary>
        private void cmbReciveCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbReciveCustomer.SelectedItem = null;
            ReciveCustomer.txtSearchCuName.Focus();
        }

        /// <summary>
        /// ذخیره مارک ها
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // ListSh1 holds the ids of flagged rows and ListSh2 the ids of every row on the
                // page. Both are sent so that marks can be stored for the page as a whole.
                List<long> ListSh1 = (grdDocument.ItemsSource as List<ClassCash>)
                        .Where(w => w.selectrow1 == true)
                        .Select(w => Convert.ToInt64(w.Accountid)).ToList();
                List<long> ListSh2 = (grdDocument.ItemsSource as List<ClassCash>)
                        .Select(w => Convert.ToInt64(w.Accountid)).ToList();

                // 0 and 25 are the same arguments LoadMarks is called with, so saved marks are
                // read back under the same key for this user.
                var IsSave = LoadOperationSelect.SaveMarks(ListSh1, 0, 25, SharedClassStatic.USID, ListSh2, null, null);

                if (IsSave)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Flags each row whose Accountid matches a stored mark for this user, then rebinds so the
        /// checkboxes show the flags. IsSelect then lets updateTotal1 ignore the Checked events the
        /// rebind can raise.
        /// </summary>
        private void LoadMark()
        {
            var lisAccounts = (grdDocument.ItemsSource as List<ClassCash>).ToList();
            List<MarkDetail> ls_MarkDetail = LoadOperationSelect.LoadMarks(0, 25, SharedClassStatic.USID);
            foreach (var item in lisAccounts)
            {
                if (ls_MarkDetail.Any(w => w.MarkDetail_DocumentCodeID == item.Accountid))
                    item.selectrow1 = true;
            }
            grdDocument.ItemsSource = null;
            grdDocument.ItemsSource = lisAccounts;
            
            // A null mark list gives 1, so only the first Checked event after the rebind is
            // ignored.
            IsSelect = ls_MarkDetail != null ? ls_MarkDetail.Count + 1 : 1;
        }
        /// <summary>
        /// Same steps as LoadMark, run from the menu inside a try block with its own GetReportLoad
        /// instance.
        /// </summary>
        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var lisAccounts = (grdDocument.ItemsSource as List<ClassCash>).ToList();
                List<MarkDetail> ls_MarkDetail = new GetReportLoad().LoadMarks(0, 25, SharedClassStatic.USID);
                foreach (var item in lisAccounts)
                {
                    if (ls_MarkDetail.Any(w => w.MarkDetail_DocumentCodeID == item.Accountid))
                        item.selectrow1 = true;
                }
                grdDocument.ItemsSource = null;
                grdDocument.ItemsSource = lisAccounts;

                IsSelect = ls_MarkDetail != null ? ls_MarkDetail.Count + 1 : 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid as a table through the shared helper, passing viewdev and
                // permission 278.
                new csGeneralSettingControlOperation().PrintDev(grdDocument, viewdev, 278);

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
                // Exports the grid to Excel; the Persian text is the title passed to the export.
                new csGeneralSettingControlOperation().ExcelExport(grdDocument, "دفتر اسناد", 278);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csSettDevGrid grids = new csSettDevGrid();
                // Saves the current column layout under key 121, which the constructor loads on
                // the next start.
                grids.SaveGridSetting(grdDocument.Columns.ToList(), 121);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// فعال کردن کلید های میانبر
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key to an operation. Only the Enter operation is handled
                // here: it runs the same search as the View button, and only while that button is
                // enabled.
                KeyboardShortcut.getKey((int)e.Key);
                var mm = KeyboardShortcut.KeyOperation;
                {
                    switch (KeyboardShortcut.KeyOperation)
                    {
                        case KeyOperationM.Enter:
                            {
                                if (btnView.IsEnabled)
                                {
                                    btnView_Click_1(sender, e);
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
