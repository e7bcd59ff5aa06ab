/*
 * Shows a paged, filterable grid of bank operations, either for one bank given at construction or
 * for all banks, with a separate currency variant of the query. The constructor fills the filter
 * combos through Load, wires the pager's routed command and runs the first search. Later searches
 * come from the search button, the shortcut key, F2 or a page change, and all of them go through
 * SearchBankOperation, which reads every filter control and returns the total count for the pager.
 * Rows can be marked with a checkbox flag; marks are saved per user and reloaded by LoadMark,
 * which also drives the debit and credit totals. In search mode a chosen row's document ID is
 * stored and the host window closed; otherwise rows open their source through methods looked up by
 * name on frmPass.
 */
using AccountingDataContext;
using Microsoft.Win32;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.GetFromSharedDLL;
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
namespace Report.SQLReport.Controls.Bank
{
    /// <summary>
    /// Interaction logic for UcReportBankOperationDetail.xaml
    /// </summary>
    public partial class UcReportBankOperationDetail : UserControl
    {
        /// <summary>
        /// Builds the control with its own new DockPanel, in normal rather than search mode, with
        /// no host object for opening documents and with currency mode off.
        /// </summary>
        public UcReportBankOperationDetail(int id)
            : this(new DockPanel(), id, false)
        {
        }
        DockPanel dkp;
        /// <summary>
        /// -1 until the constructor runs; afterwards either a positive bank ID or null, where null
        /// means the query is not limited to one bank.
        /// </summary>
        private int? BankID = -1;
        /// <summary>
        /// The chosen bank's coding, passed to the query next to BankID; 0 when the bank row has
        /// none, null when no bank was given.
        /// </summary>
        private long? BankCoding;
        /// <summary>
        /// The bank's currency ID, kept at 1 when the bank has none or no bank was given.
        /// </summary>
        private int CurrencyId = 1;
        /// <summary>
        /// When true the control acts as a picker: double-click or Enter on a row stores its
        /// DocumentID in idEditDocument and closes the parent window.
        /// </summary>
        private bool IsSearch = false;
        private RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Set only in search mode, from the picked row's DocumentID, so code holding this control
        /// can read it after the window closes.
        /// </summary>
        public int idEditDocument { get; set; }
        /// <summary>
        /// Routed command raised by the pager; created in the constructor before PagingInitial
        /// binds it.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Mark type passed to LoadMarks and SaveMarks; the constructor overwrites this 1 with 31.
        /// </summary>
        private int TypeMark = 1;
        /// <summary>
        /// Host object whose methods loadReceiveConfirm, loadPayConfirm,
        /// loadAccountingDocumentConfirm and loadBankOperationConfirm are found by reflection in
        /// MenuEdit_Click; when it is null, editing a row opens nothing.
        /// </summary>
        object frmPass;
        /// <summary>
        /// Chooses between the plain and the currency query, and shows or hides the three currency
        /// columns.
        /// </summary>
        private bool CurrencyMode = false;

        csLanguageManage Lang = new csLanguageManage();
        public UcReportBankOperationDetail(DockPanel _dkp, int _BankID, bool _IsSearch = false, object _frmPass = null, bool _CurrencyMode = false)
        {
            try
            {
                // The controls must exist before the language conversion, grid settings and column
                // visibility below touch them.
                InitializeComponent();
                CurrencyMode = _CurrencyMode;
                new csLanguageManage().ConvertLanguage(this, 2);
                // Grid layout key 112 is the same key Expander_Collapsed saves to.
                new csSettDevGrid().LoadGridSetting(grdReportBank.Columns.ToList(), 112);
                colCurrencyTitle.Visible = colCurrencyPriceUnit.Visible = colCurrencyAmount.Visible = CurrencyMode;
                this.dkp = _dkp;
                BankID = _BankID;
                IsSearch = _IsSearch;
                frmPass = _frmPass;
                TypeMark = 31;
                // A zero or negative ID skips the bank lookup and sets both bank filters to null,
                // so the search covers every bank.
                if (BankID > 0)
                {
                    AccountingDataContext.Bank Bank_ = reposit.GetBank().Where(w => w.Bank_ID == _BankID).FirstOrDefault();
                    BankCoding = Bank_.Bank_Coding ?? 0;
                    CurrencyId = Bank_.Bank_CurrencyID ?? 1;
                }
                else
                {
                    BankID = null;
                    BankCoding = null;
                }
                // Load must run before PagingInitial, because the first search reads the combos
                // and time pickers that Load fills and sets.
                Load();

                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportBankOperationDetail));
                // Runs the first search, so the grid is filled as soon as the control is built.
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        void PagingInitial()
        {
            try
            {
                // The pager raises this command on page changes; binding it on this control lets
                // the routed command reach OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;

                CommandBinding commandBinding = new CommandBinding(changedIndex) { Command = changedIndex };
                commandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                CommandBindings.Add(commandBinding);

                // The search uses the pager's current PageIndex and PageSize and returns the total
                // row count, which the pager needs to size its page list.
                ucPaging.TotalCount = SearchBankOperation();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reruns the search for the pager's new page without resetting PageIndex, unlike
        /// btnSave_Click_1.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            ucPaging.TotalCount = SearchBankOperation();
        }

        void Load()
        {
            try
            {
                LoadBanks();
                LoadCash();
                // Each Tag is parsed and sent as the operation filter; cmbOperation gets no
                // placeholder item, so index 0 is a real operation and any index above -1 filters.
                ComboBoxItem cbCash = new ComboBoxItem { Tag = 15, Content = Lang.ChangLanguage("General.CashReceipt", "فیش نقدی") };
                ComboBoxItem cbBardasht = new ComboBoxItem { Tag = 19, Content = Lang.ChangLanguage("Message.Removal", "برداشت") };
                ComboBoxItem cbVosooli = new ComboBoxItem { Tag = 25, Content = Lang.ChangLanguage("General.Proceeds", "وصولی") };
                ComboBoxItem cbCheck = new ComboBoxItem { Tag = 24, Content = Lang.ChangLanguage("General.Cheque", "چک") };
                ComboBoxItem cbHavaleh = new ComboBoxItem { Tag = 11, Content = Lang.ChangLanguage("General.Draft", "حواله") };
                ComboBoxItem cbHazine = new ComboBoxItem { Tag = 12, Content = Lang.ChangLanguage("General.Cost", "هزینه") };
                ComboBoxItem cbMotefareghe = new ComboBoxItem { Tag = 13, Content = Lang.ChangLanguage("General.Miscellaneous", "متفرقه") };
                ComboBoxItem cbEntighali = new ComboBoxItem { Tag = 28, Content = Lang.ChangLanguage("General.Trans", "انتقالی") };
                ComboBoxItem cbHazineArzi = new ComboBoxItem { Tag = 52, Content = Lang.ChangLanguage("General.Trans", "هزینه ارزی") };
                cmbOperation.Items.Add(cbCash);
                cmbOperation.Items.Add(cbBardasht);
                cmbOperation.Items.Add(cbVosooli);
                cmbOperation.Items.Add(cbCheck);
                cmbOperation.Items.Add(cbHavaleh);
                cmbOperation.Items.Add(cbHazine);
                cmbOperation.Items.Add(cbMotefareghe);
                cmbOperation.Items.Add(cbEntighali);
                cmbOperation.Items.Add(cbHazineArzi);
                // The end date stays disabled until a start date is picked (see
                // dtpStart_SelectedDateTimeChanged_1), and the operation combo until
                // rdoDetailOperation is checked.
                dtpEnd.IsEnabled = false;
                cmbPersonName.SelectedIndex = 0;
                cmbOperation.IsEnabled = false;
                LoadUser();
                // SearchBankOperation reads only the hour and minute of these pickers, so the
                // default time filter is 00:00 to 23:59 and the day set here has no effect on
                // results.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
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
                // Index 0 becomes a placeholder with Tag 0, so SelectedIndex > 0 in
                // SearchBankOperation means a real user was picked; clearing ItemsSource first
                // forces a fresh bind.
                List<ComboBoxItem> lstComboBoxItem = new LoadComboBoxes().LoadUsers();
                lstComboBoxItem.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstComboBoxItem;
            }
            catch (Exception ex)
            {
                // Unlike the other loaders, a failure here is shown to the user as a message box.
                MessageBox.Show(ex.Message);
            }
        }
        private void LoadCash()
        {
            try
            {
                // Same placeholder pattern as LoadUser; a failure here is swallowed and leaves the
                // combo as it was.
                List<ComboBoxItem> lstComboBoxItem = new LoadComboBoxes().LoadCash(1);
                lstComboBoxItem.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbCash.ItemsSource = null;
                cmbCash.ItemsSource = lstComboBoxItem;
            }
            catch (Exception)
            {

            }
        }
        private void LoadBanks()
        {
            try
            {
                // Same placeholder pattern, with the bank list from LoadBankPayment; failures are
                // swallowed as in LoadCash.
                List<ComboBoxItem> lstComboBoxItem = new LoadComboBoxes().LoadBankPayment();
                lstComboBoxItem.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbOwnerBank.ItemsSource = null;
                cmbOwnerBank.ItemsSource = lstComboBoxItem;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rows of the current page, replaced by each search.
        /// </summary>
        List<BankReport> lstBankOperation = new List<BankReport>();
        /// <summary>
        /// Report group passed to GetPrintFile to list this report's print templates.
        /// </summary>
        int atf = 5;
        /// <summary>
        /// Countdown of checkbox Checked events to skip after LoadMark; see updateTotal1.
        /// </summary>
        int IsSelect = 0;
        /// <summary>
        /// Loads and saves row marks for LoadMark and MenuSaveMark_Click_1.
        /// </summary>
        GetReportLoad LoadOperationSelect = new GetReportLoad();
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new search starts from page 1, so a narrower filter cannot land on a page
                // beyond its last one.
                ucPaging.PageIndex = 1;

                ucPaging.TotalCount = SearchBankOperation();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private int SearchBankOperation()
        {
            // Stays 0 when validation stops the search or the query throws before setting it, and
            // the pager then gets a total of 0.
            int count = 0;
            try
            {
                int? PeopléID = null;
                // A person filter applies only when the person combo is past its no-person item at
                // index 0 and the customer picker holds a non-zero ID.
                PeopléID = ucCustomer.CustomerCode.ID != 0 && cmbPersonName.SelectedIndex > 0 ? ucCustomer.CustomerCode.ID : (int?)null;



                int? Start = null;
                int? End = null;
                // An empty box means no bound on that side; a parse failure throws into the catch
                // below and the method returns a count of 0.
                if (txtTransact1.Text != "")
                {
                    Start = int.Parse(txtTransact1.Text);
                }
                if (txtTransact2.Text != "")
                {
                    End = int.Parse(txtTransact2.Text);
                }



                // Missing start date falls back to 1800-01-01 and missing time to 00:00. Seconds
                // are always 0, so a start of 08:30 becomes 08:30:00. The query below receives
                // dtpStart.SelectedDateTime as the date and this value's time of day as the time filter.
                DateTime dateStart = new DateTime(dtpStart.SelectedDateTime.HasValue ? dtpStart.SelectedDateTime.Value.Year : 1800, dtpStart.SelectedDateTime.HasValue ? dtpStart.SelectedDateTime.Value.Month : 1, dtpStart.SelectedDateTime.HasValue ? dtpStart.SelectedDateTime.Value.Day : 1, tpkStart.Value.HasValue ? tpkStart.Value.Value.Hour : 0, tpkStart.Value.HasValue ? tpkStart.Value.Value.Minute : 0, 0);
                // Missing end date falls back to today's date a hundred years on, and missing time
                // to 23:59, with seconds always 59. For example, no end picked on 2024-03-10 gives
                // 2124-03-10 23:59:59. As with dateStart, the query is given
                // dtpEnd.SelectedDateTime as the date and this value's time of day as the time filter.
                DateTime dateEnd = new DateTime(dtpEnd.SelectedDateTime.HasValue ? dtpEnd.SelectedDateTime.Value.Year : DateTime.Now.AddYears(100).Year, dtpEnd.SelectedDateTime.HasValue ? dtpEnd.SelectedDateTime.Value.Month : DateTime.Now.AddYears(100).Month, dtpEnd.SelectedDateTime.HasValue ? dtpEnd.SelectedDateTime.Value.Day : DateTime.Now.AddYears(100).Day, tpkEnd.Value.HasValue ? tpkEnd.Value.Value.Hour : 23, tpkEnd.Value.HasValue ? tpkEnd.Value.Value.Minute : 59, 59);

                // Lifted comparison on nullable ints: when either bound is null the result is
                // false, so one bound alone never triggers this error. For example 50 and 20 fail,
                // while 20 and an empty end pass.
                if (Start > End)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }
                // Compares calendar dates only, and only when both are picked; times of day are
                // not part of this check.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }

                AccountingDataContext.Bank _bank = new RepositoryService().GetBank(BankID ?? 0);

                // Both branches are single statements, so the grid rebinding after them runs in
                // either mode. The two calls take the same arguments: user Tag when past the
                // placeholder, bank coding and ID, person, dates, optional times, transaction
                // range, operation Tag, page and page size, with the total returned through count.
                if (!CurrencyMode)

                lstBankOperation = new ClassFillMyForm().GetBankOperation
                    (SharedClassStatic.USID, cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null, BankCoding, BankID, PeopléID, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, tpkStart.Value.HasValue ? dateStart.TimeOfDay : (TimeSpan?)null, tpkEnd.Value.HasValue ? dateEnd.TimeOfDay : (TimeSpan?)null, Start, End, cmbOperation.SelectedIndex > -1 ? int.Parse((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null, null, null, ucPaging.PageIndex, ucPaging.PageSize, out count);

                else
                    lstBankOperation = new ClassFillMyForm().GetBankOperation_Currency
                    (SharedClassStatic.USID, cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null, BankCoding, BankID, PeopléID, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, tpkStart.Value.HasValue ? dateStart.TimeOfDay : (TimeSpan?)null, tpkEnd.Value.HasValue ? dateEnd.TimeOfDay : (TimeSpan?)null, Start, End, cmbOperation.SelectedIndex > -1 ? int.Parse((cmbOperation.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null, null, null, ucPaging.PageIndex, ucPaging.PageSize, out count);

                    // Clearing first makes the grid drop the old page before binding the new list.
                    grdReportBank.ItemsSource = null;
                grdReportBank.ItemsSource = lstBankOperation;

                // Marks are restored only when a specific bank is shown, using the logged-in
                // user's marks.
                if (BankID > 0)
                    LoadMark(SharedClassStatic.USID);
                grdReportBank.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return count;
        }
        /// <summary>
        /// Enables the end date once a start date exists; clearing the start later does not disable
        /// it again.
        /// </summary>
        private void dtpStart_SelectedDateTimeChanged_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dtpStart.SelectedDateTime.HasValue)
                {
                    dtpEnd.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void rdoDetailOperation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Detail mode enables the operation combo but keeps whatever it had selected.
                if (rdoDetailOperation.IsChecked == true) cmbOperation.IsEnabled = true;
                else cmbOperation.IsEnabled = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void rdoAllOperate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rdoAllOperate.IsChecked == true)
                {
                    cmbOperation.IsEnabled = false;
                    // Resetting to -1 makes SearchBankOperation send a null operation filter, so
                    // all operations are listed.
                    cmbOperation.SelectedIndex = -1;
                }
                else cmbOperation.IsEnabled = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Blocks any typed text that Convert.ToInt32 cannot parse: a digit such as 7 passes, while
        /// a letter or a lone minus sign is rejected.
        /// </summary>
        private void txtTransact1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    Convert.ToInt32(e.Text);
                }
                catch
                {
                    e.Handled = true;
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
                // Cleared first because Loaded can fire more than once, and each pass would
                // otherwise add another set of template buttons.
                stpPrint.Children.Clear();
                List<csReportFilePrint> ReportFile = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in ReportFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every template button prints through the same handler, which reads the template
                // file name from the button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new System.Windows.RoutedEventHandler(ucReportBankOperationDetail_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first template; with no
            // templates it does nothing. Passing null event args works because the handler never
            // reads them.
            if (((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0))
            {
                Button btn = (((splbtnPrint).DropDownContent as StackPanel).Children[0] as Button);
                ucReportBankOperationDetail_Click(btn, null);
            }
        }

        /// <summary>
        /// Prints the bank operations the grid shows, filtered and in the grid's order, with the
        /// template of the clicked button (its Tag holds the template file name). The picked
        /// dates and person go into the report header.
        /// </summary>
        private void ucReportBankOperationDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fileName = (sender as Button).Tag.ToString();
                // Takes the rows as the grid currently filters and sorts them, not the raw page
                // list.
                List<BankReport> lst = GridManager<BankReport>.GetFilteredSortData(grdReportBank);
                csSearchHeader searchHeader = new csSearchHeader()
                {
                    StartDate = dtpStart.SelectedDateTime,
                    EndDate = dtpEnd.SelectedDateTime
                };
                // Same person condition as SearchBankOperation, so the header names a customer
                // only when the search also filtered by one.
                if (cmbPersonName.SelectedIndex > 0 && ucCustomer.CustomerCode.ID != 0)
                    searchHeader.CustomerName = ucCustomer.CustomerCode.Name;
                new csPrintPrepare().BankOperationDetailPrint(fileName, SharedClassStatic.USID, "گزارش عملیات بانک", dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, lst, searchHeader);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Item 0 means no person and item 1 stands for the customer chosen in ucCustomer. After
        /// DropDownOpened cleared the selection, a chosen customer puts it back on 1; with neither
        /// it stays unselected, which the search treats as no person.
        /// </summary>
        private void cmbPersonName_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbPersonName.SelectedIndex == 0)
            {
                cmbPersonName.SelectedIndex = 0;
            }
            else if (ucCustomer.CustomerCode?.ID > 0)
            {
                cmbPersonName.SelectedIndex = 1;
            }
        }

        private void cmbPersonName_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection and focusing the customer search box lets typing go straight
            // into the customer search.
            cmbPersonName.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

        private void cmbPersonName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed drop-down; when it is open, Space closes it only if the search
            // box is empty, so a space can still be typed into a non-empty search.
            if (e.Key == Key.Space)
            {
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
        }

        /// <summary>
        /// Totals only rows whose mark flag is set. Sum over nullable decimals gives a nullable
        /// result, hence the fallback to 0. With the '#,#' format 1500000 shows as 1,500,000 and 0
        /// shows as an empty string; the remainder is debit minus credit, so 200 and 500 give -300.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                decimal SumBed = (grdReportBank.ItemsSource as List<BankReport>).Where(w => w.selectrow1 && w.Bedehkar > 0).Sum(p => p.Bedehkar) ?? 0;
                txbBedPrice.Text = SumBed.ToString("#,#");
                decimal SumBes = (grdReportBank.ItemsSource as List<BankReport>).Where(w => w.selectrow1 && w.Bestenkar > 0).Sum(p => p.Bestenkar) ?? 0;
                txbBesPrice.Text = SumBes.ToString("#,#");

                txbBedBesRemain.Text = (SumBed - SumBes).ToString("#,#");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region event 
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printing the grid requires a selected row; without one the access message is
                // shown instead. PrintDev gets the grid, its view and 282.
                if (grdReportBank.SelectedItem != null)
                {
                    new csGeneralSettingControlOperation().PrintDev(grdReportBank, viewdev, 282);
                }
                else
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under the same key 112 the constructor loads it from.
                new csSettDevGrid().SaveGridSetting(grdReportBank.Columns.ToList(), 112);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Select Operation
        private void grdReportBank_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Outside search mode a double-click does nothing here; in search mode the parent
                // must be a Window for the close to happen.
                if (grdReportBank.SelectedItem != null)
                    if (IsSearch == true)
                    {
                        idEditDocument = (grdReportBank.SelectedItem as BankReport).DocumentID;
                        (this.Parent as Window).Close();
                    }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdReportBank_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter picks the row exactly as a double-click does.
                if (e.Key == Key.Enter)
                {
                    if (grdReportBank.SelectedItem != null)
                        if (IsSearch == true)
                        {
                            idEditDocument = (grdReportBank.SelectedItem as BankReport).DocumentID;
                            (this.Parent as Window).Close();
                        }
                }
                else if (e.Key == Key.F2)
                {
                    // F2 reruns the search on the current page but does not update the pager's
                    // total count.
                    SearchBankOperation();
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void ucReportBankOperations_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                System.Windows.Input.Key key = e.Key;
                // getKey maps the key to a shortcut and leaves the result in the static
                // KeyboardShortcut.KeyOperation, which is read on the next line.
                KeyboardShortcut.getKey((int)key);
                KeyOperationM currentKeyOperation = KeyboardShortcut.KeyOperation;
                switch (currentKeyOperation)
                {

                    case KeyOperationM.Search:
                        // Runs the search only while the search button is enabled, so a disabled
                        // button also disables this shortcut; this path resets to page 1.
                        if (btnSave.IsEnabled)
                            btnSave_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region calculate
        /// <summary>
        /// Checking a box goes through updateTotal1, which may skip the event while marks are being
        /// restored.
        /// </summary>
        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            // Acts on the grid's selected row rather than on the checkbox that raised the event.
            try
            {
                (grdReportBank.SelectedItem as BankReport).selectrow1 = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void updateTotal1()
        {
            try
            {
                // After LoadMark sets IsSelect to the mark count + 1, Checked events only count
                // down, and the row flag is set only at 0. With 3 marks IsSelect is 4: three
                // events take it to 1 and change nothing, the fourth reaches 0 and flags the
                // selected row, and later events flag directly.
                if (IsSelect != 0)
                {
                    IsSelect = IsSelect - 1;
                }
                if (IsSelect == 0)
                    (grdReportBank.SelectedItem as BankReport).selectrow1 = true;
                // Refreshes the grid so the flag change shows.
                grdReportBank.UpdateLayout();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Mark
        void LoadMark(int _USIDMARK)
        {
            // ToList gives a new list over the same row objects, so flags set below are also seen
            // through the old list.
            List<BankReport> lst = (grdReportBank.ItemsSource as List<BankReport>).ToList();
            // Loads the given user's stored marks for this control's mark type.
            List<MarkDetail> lstMark = LoadOperationSelect.LoadMarks(0, TypeMark, _USIDMARK);
            foreach (BankReport item in lst)
            {
                // A row is marked when a mark matches its DocumentID or its non-null MarkID2.
                // Flags are only ever set here, never cleared, so switching users needs the flags
                // cleared first, as menuListRestore_Click does.
                if (lstMark.Any(w => (w.MarkDetail_DocumentCodeID == item.DocumentID) || (w.MarKDetail_uniqeID == item.MarkID2 && item.MarkID2 != null)))
                    item.selectrow1 = true;
            }


            grdReportBank.ItemsSource = null;
            grdReportBank.ItemsSource = lst;
            // Arms the Checked-event countdown in updateTotal1; with no mark list it is 1.
            IsSelect = lstMark != null ? lstMark.Count + 1 : 1;




            // The totals row is shown and filled only when at least one row is marked.
            if (grdReportBank.ItemsSource != null)
            {
                if (!(grdReportBank.ItemsSource as List<BankReport>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Hidden;

                }
                else
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Visible;

                    CalculateRas();
                }



            }
        }


        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selected document IDs and all document IDs on the page are sent together, so
                // SaveMarks receives both the marked rows and every row shown; the two MarkID2
                // lists do the same for the unique mark IDs.
                List<long> DocIDList = (grdReportBank.ItemsSource as List<BankReport>).Where(w => w.selectrow1 == true).Select(w => Convert.ToInt64(w.DocumentID)).ToList();
                List<long> uniqIDList = (grdReportBank.ItemsSource as List<BankReport>).Select(w => Convert.ToInt64(w.DocumentID)).ToList();

                List<string> uniqeIDMarkSelectList = (grdReportBank.ItemsSource as List<BankReport>).Where(w => w.selectrow1 == true).Select(w => w.MarkID2).ToList();
                List<string> uniqeIDAllList = (grdReportBank.ItemsSource as List<BankReport>).Select(w => w.MarkID2).ToList();


                bool result = LoadOperationSelect.SaveMarks(DocIDList, 0, TypeMark, SharedClassStatic.USID, uniqIDList, uniqeIDMarkSelectList, uniqeIDAllList);
                if (result)
                {
                    // Only success gets a message; a false result is silent.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk); ;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion



        #region grdReportBank
        private void MenuEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Refer decides which host method opens the row; SetEvent runs first so the last
                // branch has EventEdit and EventDelete for this Refer.
                int Refer = (grdReportBank.SelectedItem as BankReport).Refer;
                int? Selectitem = (grdReportBank.SelectedItem as BankReport).BankID;
                decimal? BankNo = null;
                SetEvent(Refer);

                // For Refer 8 and 11 the linked receive/payment ID is read from the bank operation
                // whose ID is the row's BankID; a null or 0 result sends these rows to the last
                // branch instead.
                if (Refer == 11 || Refer == 8)
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        BankNo = db.BankOperations.Where(w => w.BankOperation_ID == Selectitem).Select(w => w.BankOperation_RecivePaymentID).FirstOrDefault();
                    }
                }


                // Each branch needs frmPass and a method of the given name on it, or nothing
                // opens. The returned object becomes the content of a centred modal window that
                // uses this control's font.
                if (frmPass != null && Refer == 11 && BankNo > 0)
                {
                    MethodInfo mi1 = frmPass.GetType().GetMethod("loadReceiveConfirm");
                    if (mi1 != null)
                    {
                        decimal? CaseNo;
                        using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            // Same query as the one above, so CaseNo equals BankNo here.
                            CaseNo = db.BankOperations.Where(w => w.BankOperation_ID == Convert.ToInt32((grdReportBank.SelectedItem as BankReport).BankID)).Select(w => w.BankOperation_RecivePaymentID).FirstOrDefault();
                        }
                        object o1 = mi1.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(CaseNo), false });
                        Window wind1 = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = FontSize, FontFamily = FontFamily, Content = o1 };
                        wind1.ShowDialog();
                    }
                }
                else if (frmPass != null && Refer == 8 && BankNo > 0)
                {
                    MethodInfo mi2 = frmPass.GetType().GetMethod("loadPayConfirm");
                    if (mi2 != null)
                    {
                        decimal? CaseNo;
                        using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            CaseNo = db.BankOperations.Where(w => w.BankOperation_ID == Convert.ToInt32((grdReportBank.SelectedItem as BankReport).BankID)).Select(w => w.BankOperation_RecivePaymentID).FirstOrDefault();
                        }
                        object o2 = mi2.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(CaseNo), false });
                        Window wind2 = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = FontSize, FontFamily = FontFamily, Content = o2 };
                        wind2.ShowDialog();
                    }
                }
                else if (Refer == 0)
                {
                    // Refer 0 opens the accounting document by the row's DocumentID rather than a
                    // bank operation.
                    if (grdReportBank.SelectedItem != null && frmPass != null)
                    {
                        MethodInfo mi3 = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                        if (mi3 != null)
                        {
                            object o3 = mi3.Invoke(frmPass, new object[] { Convert.ToInt32((grdReportBank.SelectedItem as BankReport).DocumentID), false, true });
                            Window wind3 = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = FontSize, FontFamily = FontFamily, Content = o3 };
                            wind3.ShowDialog();
                        }
                    }
                }
                else if (frmPass != null && (Refer == 8 || Refer == 11 || Refer == 12 || Refer == 13 || Refer == 14 || Refer == 15 ||
                    Refer == 19 || Refer == 24 || Refer == 25 || Refer == 30))
                {

                    // Opens the bank operation itself by the row's BankID, passing the edit and
                    // delete event numbers.
                    MethodInfo mi1 = frmPass.GetType().GetMethod("loadBankOperationConfirm");
                    if (mi1 != null)
                    {
                        // EventEdit and EventDelete come from SetEvent for this Refer. For a Refer
                        // that SetEvent does not list, both are 0.
                        object o1 = mi1.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(Selectitem), false, true, EventEdit, EventDelete });
                        Window wind1 = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = FontSize, FontFamily = FontFamily, Content = o1 };
                        wind1.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Event numbers set by SetEvent and passed to loadBankOperationConfirm.
        /// </summary>
        int EventEdit = 0;
        int EventDelete = 0;

        void SetEvent(int Refer)
        {
            // Reset first, so an unlisted Refer leaves both at 0. For example Refer 25 gives 222
            // and 230, and Refer 13 or 14 gives 226 and 234.
            EventEdit = 0; EventDelete = 0;
            if (Refer == 8) { EventEdit = 220; EventDelete = 228; }
            else if (Refer == 11) { EventEdit = 221; EventDelete = 229; }
            else if (Refer == 25) { EventEdit = 222; EventDelete = 230; }
            else if (Refer == 24) { EventEdit = 223; EventDelete = 231; }
            else if (Refer == 11) { EventEdit = 224; EventDelete = 232; }
            else if (Refer == 12) { EventEdit = 225; EventDelete = 233; }
            else if (Refer == 13 || Refer == 14) { EventEdit = 226; EventDelete = 234; }
            else if (Refer == 18) { EventEdit = 227; EventDelete = 235; }

        }

        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            // Edits in the date column are cancelled without touching the row's mark.
            if (viewdev.DataControl.CurrentColumn == colDate)
            {
                e.Handled = true;
                return;
            }
            if (grdReportBank.SelectedItem == null)
            {
                e.Handled = true;
                return;
            }
            // Any other cell change on the selected row flips its mark flag.
            if (!(grdReportBank.SelectedItem as BankReport).selectrow1)
                (grdReportBank.SelectedItem as BankReport).selectrow1 = true;
            else (grdReportBank.SelectedItem as BankReport).selectrow1 = false;



            // Only the select column updates the totals row; it is hidden when nothing is marked
            // or live totals are switched off in menuCalcRas_Click.
            if (e.Column == colSelect && grdReportBank.ItemsSource != null)
            {
                if (!(grdReportBank.ItemsSource as List<BankReport>).Any(a => a.selectrow1) || !ISCalcRas)
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Hidden;

                }
                else
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Visible;
                    if (ISCalcRas)
                        CalculateRas();
                }

            }
        }
        /// <summary>
        /// Owner of the marks last restored, starting as the logged-in user.
        /// </summary>
        int MarkUSID = SharedClassStatic.USID;
        private void menuListRestore_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilt on each Loaded, so items are not duplicated; each menu item's Tag holds
                // a user ID that menuListRestore_Click reads back.
                List<ComboBoxItem> lstUsers = new LoadComboBoxes().LoadUsers();
                menuListRestore.Items.Clear();
                foreach (var item in lstUsers)
                {
                    MenuItem mnu = new MenuItem();
                    mnu.Header = item.Content;
                    mnu.Tag = item.Tag;

                    mnu.Click += menuListRestore_Click;
                    menuListRestore.Items.Add(mnu);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void menuListRestore_Click(object sender, RoutedEventArgs e)
        {
            // Clears every flag first because LoadMark only sets flags; the rows are shared with
            // the grid's list, so this clears them there too.
            List<BankReport> lst = (grdReportBank.ItemsSource as List<BankReport>).ToList();
            foreach (var item in lst)
            {
                item.selectrow1 = false;
            }

            MarkUSID = int.Parse((sender as MenuItem).Tag.ToString());
            LoadMark(MarkUSID);

        }
        #endregion

        bool ISCalcRas = true;
        private void menuCalcRas_Click(object sender, RoutedEventArgs e)
        {
            // Turns live totals on or off for viewdev_CellValueChanging; the menu header switches
            // between two labels to match the state.
            ISCalcRas = !ISCalcRas;
            if (ISCalcRas)
            {
                menuCalcRas.Header = "عدم محاسبه لحظه ای ";
            }
            else
            {
                menuCalcRas.Header = " محاسبه لحظه ای ";
            }
        }

        private void btnChequesSummaries_Click(object sender, RoutedEventArgs e)
        {
            Window pw = new Window();
            pw.FontFamily = this.FontFamily;
            pw.FontSize = this.FontSize;
            // With no bank, the cheque summaries are opened for ID 0.
            pw.Content = new Document.ucChequeSummaries(BankID ?? 0);
            pw.Width = 600;
            pw.Height = 400;
            pw.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            pw.ShowDialog();
        }
    }


}
