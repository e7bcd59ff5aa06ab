/*
 * Searches invoices of one kind, chosen by the refer ID given to a constructor, and shows them one
 * page at a time in a DevExpress grid inside a WPF user control. Each constructor path ends in a
 * first search through PagingInitial. PagingInitial also wires the pager's command, so a page
 * change reruns the same search with the current filters and the pager's index and size. The refer
 * ID also picks the mark category used to load and save row selections, and the print right
 * checked before printing. Opening, editing or settling a row goes through methods looked up by
 * name on frmPass. In dashboard mode, every search not driven by the pager sends the pager back to
 * its first page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using System.Drawing;
using SharedDLL;
using DevExpress.Xpf.Grid;
using Report.SQLReport.Classess;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.GetFromSharedDLL;
using Stimulsoft.Report;
using Report.fld_Report;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System.Windows.Threading;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using Microsoft.AspNet.SignalR.Client;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcReportSearchFactor.xaml
    /// </summary>
    public partial class UcReportSearchFactor : System.Windows.Controls.UserControl
    {
        #region Property And Filed

        /// <summary>
        /// Command shared between the pager and this control. PagingInitial hands it to ucPaging
        /// and binds it here, so executing it from the pager reaches OnChangeIndexCommandHandler.
        /// </summary>
        RoutedUICommand changedIndex;
        /// <summary>
        /// Invoice kind this list shows. It is sent to the search as the refer filter and decides
        /// the print right, the print title and whether settlement is offered.
        /// </summary>
        private int? ReferID;
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print drop-down is filled, so it
        /// selects which print layouts appear there.
        /// </summary>
        private int atf = 24;
        GetReportLoad LoadOperationSelect = new GetReportLoad();
        private DockPanel dkp;
        /// <summary>
        /// When true, picking a row records its ID in idEditFactor instead of opening the invoice
        /// in a tab.
        /// </summary>
        private bool isEditFactor = false;
        /// <summary>
        /// Three-state filter sent to the search. SearchBuyFactor rewrites it from the radio
        /// buttons on every search, so the value LoadForm stores here never reaches the query.
        /// </summary>
        private Nullable<bool> HavaleFactor = false;
        /// <summary>
        /// Guards the visitor combo so its items are added once, not on every Loaded event.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Mark category used when saving and loading row selections. It stays at the purchase
        /// category unless a constructor switch picks another one from the refer ID.
        /// </summary>
        private int TypeMark = (int)EnumMark.F_ListOfPurchaseDocument;
        private csLanguageManage Lang = new csLanguageManage();
        public object objMainPass;
        /// <summary>
        /// Set by LoadMark to the loaded mark count plus one.
        /// </summary>
        private int IsSelect = 0;
        /// <summary>
        /// True only while a pager-driven search runs, so a dashboard search keeps the page the
        /// user moved to instead of returning to the first.
        /// </summary>
        private bool isPageChanging = false;
        /// <summary>
        /// Host object whose public methods are found by name through reflection to open, settle or
        /// load an invoice; while it is null those actions do nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// ID of the row picked in edit mode, or 0 when that row has no ID.
        /// </summary>
        public int idEditFactor { get; set; }
        /*-------------------------- [Start] Variable Hub Proxy For DashBoard ---------------------------------*/
        public HubConnection DashBoardConnection = null;
        /// <summary>
        /// Dashboard state set only by the hub-aware constructor. IsDashBoard changes how searches
        /// reset the pager and how a picked row is opened in edit mode.
        /// </summary>
        public IHubProxy DashBoardProxy = null;
        public Boolean IsDashBoard = false;
        /*-------------------------- [End] Variable Hub Proxy For DashBoard ---------------------------------*/

        public int DashBoardFactorRowCount = 0;
        /// <summary>
        /// Rows returned by the last search; the grid is bound to a copy of them made by LoadMark.
        /// </summary>
        List<ClassFactor> lstAllFactor = new List<ClassFactor>();
        csReportDetail lstHeader = new csReportDetail();

        #endregion
        #region Initial Constructor

        /// <summary>
        /// A call with exactly three arguments binds here rather than to the overload with an
        /// optional havale parameter, because C# prefers the candidate that needs no default value.
        /// This path leaves TypeMark at its purchase default. It passes the third flag on as
        /// LoadForm's havale value, which the first search then overwrites from the radio buttons.
        /// </summary>
        public UcReportSearchFactor(int _Refer, bool _isEditFactor, bool _HavaleFactor)
        {
            InitializeComponent();
            // Index 0 leaves the grid in the order the search returns; cmbSortGrid_DropDownClosed
            // sorts only for indexes 1 to 4.
            cmbSortGrid.SelectedIndex = 0;
            // Must exist before LoadForm, because LoadForm calls PagingInitial, which hands this
            // command to the pager and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchFactor));
            LoadForm(_Refer, _isEditFactor, _HavaleFactor);
        }

        /// <summary>
        /// Shared body of the installment constructors. It preselects rdbSabtNashode when _Ishavale
        /// is 1, which makes the first search send false as the havale filter. It then maps the
        /// refer ID to a mark category, loads the panel and runs the first search.
        /// </summary>
        private void InitialConstructor(int _Refer, bool _isEditFactor, bool is_installment, int _Ishavale = 0)
        {
            if (_Ishavale == 1)
                rdbSabtNashode.IsChecked = true;
            cmbSortGrid.SelectedIndex = 0;

            // Refers not listed here keep the current TypeMark, which starts as the purchase
            // category. Sale and other-customer invoices share one category.
            switch (_Refer)
            {
                case (int)AccessToForms.PurchaseFactor:
                    TypeMark = (int)EnumMark.F_ListOfPurchaseDocument;
                    break;
                case (int)AccessToForms.SaleFactor:
                case (int)AccessToForms.OtherCustomerFactor:
                    TypeMark = (int)EnumMark.F_ListOfSaleDocument;
                    break;
                case (int)AccessToForms.BackPurchaseFactoy:
                    TypeMark = (int)EnumMark.F_ListOfReturnFromPurchaseDocument;
                    break;
                case (int)AccessToForms.BackSaleFactoy:
                    TypeMark = (int)EnumMark.F_ListOfReturnFromSaleDocument;
                    break;
                case (int)AccessToForms.RequestFactor:
                    TypeMark = (int)EnumMark.F_ListOfRequestDocument;
                    break;
            }

            // Created before LoadForm for the same reason as in the first constructor:
            // PagingInitial inside LoadForm binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchFactor));
            LoadForm(_Refer, _isEditFactor, false, is_installment);
            // Runs after the first search, whose last step focused the grid, so the start-number
            // box ends up holding focus.
            txtStartNum.Focus();
        }

        public UcReportSearchFactor(int _Refer, bool _isEditFactor, bool is_installment, int _Ishavale = 0)
        {
            InitializeComponent();
            InitialConstructor(_Refer, _isEditFactor, is_installment, _Ishavale);
        }

        /// <summary>
        /// Stores the hub objects and the dashboard flag before InitialConstructor, so the search
        /// that PagingInitial runs already takes the dashboard branch and resets the pager. The
        /// extra search afterwards runs the query a second time and leaves the pager total at its
        /// row count.
        /// </summary>
        public UcReportSearchFactor(int _Refer, bool _isEditFactor, bool is_installment, IHubProxy hubProxy, HubConnection hubConnection, Boolean _isDashBoard, int _Ishavale = 0)
        {
            InitializeComponent();
            this.DashBoardConnection = hubConnection;
            this.DashBoardProxy = hubProxy;
            this.IsDashBoard = _isDashBoard;

            InitialConstructor(_Refer, _isEditFactor, is_installment, _Ishavale);
            SearchBuyFactor(true);
        }

        /// <summary>
        /// Counts dashboard invoices and loads that count into the pager of the control stored in
        /// SharedClassStatic.DashboardFactors, not into this instance's pager. A user holding all
        /// four dashboard rights gets the count over all users, because null is passed as the user.
        /// Otherwise the count is limited to SharedClassStatic.USID. The return value is the row
        /// count kept from the last SearchBuyFactor, not the count fetched here.
        /// </summary>
        public int GetDashBoardFactorRowCount()
        {
            usp_DashBoardTabsCountResult resultTabCount = new usp_DashBoardTabsCountResult();
            int accessNum = (int)AccessToForms.DashBoardShowFactor;

            if (SharedDLL.classes.ClassSettings.CheckAccessUser(accessNum) &&
                SharedDLL.classes.ClassSettings.CheckAccessUser((int)AccessToForms.DashBoardShowFactorBuy) &&
                SharedDLL.classes.ClassSettings.CheckAccessUser((int)AccessToForms.DashBoardShowFactorSale) &&
                SharedDLL.classes.ClassSettings.CheckAccessUser((int)AccessToForms.DashBoardShowFactorForChance))
            {
                resultTabCount = SharedClassStatic.asan_dbAsan7_Shared.usp_DashBoardTabsCount((int)EnumMark.F_ListOfDashBoardFactor, null).FirstOrDefault();
            }
            else
            {
                resultTabCount = SharedClassStatic.asan_dbAsan7_Shared.usp_DashBoardTabsCount((int)EnumMark.F_ListOfDashBoardFactor, SharedClassStatic.USID).FirstOrDefault();
            }

            UcReportSearchFactor tempForm = SharedClassStatic.DashboardFactors as UcReportSearchFactor;
            // The page index is reset before TotalCount is set, so the new count applies starting
            // from the first page.
            tempForm.ucPaging.ResetPageIndex();
            // A missing factorCount counts as 0, so the pager shows no pages.
            tempForm.ucPaging.TotalCount = resultTabCount.factorCount ?? 0;

            return DashBoardFactorRowCount;
        }

        /// <summary>
        /// Non-installment overload. It repeats the steps of InitialConstructor with is_installment
        /// fixed at false.
        /// </summary>
        public UcReportSearchFactor(int _Refer, bool _isEditFactor, int _Ishavale = 0)
        {
            InitializeComponent();
            bool is_installment = false;

            if (_Ishavale == 1)
                rdbSabtNashode.IsChecked = true;
            cmbSortGrid.SelectedIndex = 0;

            switch (_Refer)
            {
                case (int)AccessToForms.PurchaseFactor:
                    TypeMark = (int)EnumMark.F_ListOfPurchaseDocument;
                    break;
                case (int)AccessToForms.SaleFactor:
                case (int)AccessToForms.OtherCustomerFactor:
                    TypeMark = (int)EnumMark.F_ListOfSaleDocument;
                    break;
                case (int)AccessToForms.BackPurchaseFactoy:
                    TypeMark = (int)EnumMark.F_ListOfReturnFromPurchaseDocument;
                    break;
                case (int)AccessToForms.BackSaleFactoy:
                    TypeMark = (int)EnumMark.F_ListOfReturnFromSaleDocument;
                    break;
                case (int)AccessToForms.RequestFactor:
                    TypeMark = (int)EnumMark.F_ListOfRequestDocument;
                    break;
            }

            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchFactor));
            LoadForm(_Refer, _isEditFactor, false, is_installment);
            txtStartNum.Focus();
        }

        /// <summary>
        /// Stores the constructor arguments, restores the saved grid columns, fills the user combo
        /// and default times, then runs the first search through PagingInitial. The hiding by refer
        /// and the edit-mode hiding run after that search, so the first results are already bound
        /// when the visitor and remain columns are hidden.
        /// </summary>
        private void LoadForm(int _Refer, bool _isEditFactor, bool _HavaleFactor = false, bool IsInstallment = false)
        {
            ReferID = _Refer;
            this.isEditFactor = _isEditFactor;
            this.HavaleFactor = _HavaleFactor;

            // Column layout is stored per table type; Expander_Collapsed_1 saves it back under the
            // same type.
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), (int)fa.Language.TableType.ListOfFactors);
            var _objSettGeneral = new ClassUserOptions();
            // The time pickers are shown only when this user option is true. SearchBuyFactor sends
            // time filters only while stpTime is visible.
            if (_objSettGeneral.CheckOption_BooleanValue((int)fa.Options.UserOption.Langauge_RTF_LTF_Search))
                stpTime.Visibility = Visibility.Visible;

            LoadPage();
            PagingInitial(IsInstallment);

            // از فاکتورهای حسابداری ریفر 53 در نظر گرفته شده
            if (_Refer == 53 || _Refer == 51)
            {
                // For refers 53 and 51 the visitor filter is hidden along with its columns. With
                // cmbVisitor left unselected, the search sends null for the visitor.
                cmbVisitor.Visibility = Visibility.Collapsed;
                txbVisitor.Visibility = Visibility.Collapsed;

                colVisitor.Visible = false;
                colRemain.Visible = false;

                colVisitor.Width = 0;
                colRemain.Width = 0;
            }

            // In edit mode the deleted-invoice option is hidden, so the user cannot change
            // chkShowDeleted.
            if (this.isEditFactor)
            {
                stpFactorDeleted.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Panel-hosted constructor: sets ReferID and dkp, then searches. It skips LoadForm, so
        /// TypeMark stays the purchase category and isEditFactor stays false. The hiding for refers
        /// 53 and 51 does not apply here.
        /// </summary>
        public UcReportSearchFactor(int _Refer, DockPanel _dkp)
        {
            ReferID = _Refer;
            dkp = _dkp;
            InitializeComponent();
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), (int)fa.Language.TableType.ListOfFactors);
            var _objSettGeneral = new ClassUserOptions();
            if (_objSettGeneral.CheckOption_BooleanValue((int)fa.Options.UserOption.Langauge_RTF_LTF_Search))
                stpTime.Visibility = Visibility.Visible;

            LoadPage();

            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchFactor));
            PagingInitial();

        }

        #endregion
        #region Load FormMethod & Load Operation

        /// <summary>
        /// Errors here are logged through ClassExceptions and do not stop construction; the first
        /// search still runs afterwards.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                LoadUser();
                ColumnVisibility();
                // Only the time of day from these pickers reaches the search, so the default
                // window covers a whole day: start 00:00:00 and end 23:59, widened to 23:59:59.
                // The date part, day 2 of the current month, is never sent.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void ColumnVisibility()
        {
            try
            {
                // UserOption_boolValue is three-state. Only an explicit false removes the price
                // columns and hides txbRasPrice; null keeps them.
                var value = new ClassUserOptions().UserOption_boolValue((int)fa.Options.UserOption.Delete_Visibility_PriceOperation_Search);
                if (value != null && value == false)
                {
                    grdFactor.Columns.Remove(colAmountAllInvoice);
                    grdFactor.Columns.Remove(colTax);
                    grdFactor.Columns.Remove(colDues);
                    grdFactor.Columns.Remove(colTaxDues);
                    grdFactor.Columns.Remove(colNetAmount);
                    txbRasPrice.Visibility = Visibility.Collapsed;
                }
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
                // A placeholder with Tag 0 goes in at index 0. SearchBuyFactor reads a user only
                // when SelectedIndex is above 0, so the placeholder means no user filter.
                List<ComboBoxItem> lstUser = new LoadComboBoxes().LoadUsers();

                ComboBoxItem cmbItem = new ComboBoxItem();
                cmbItem.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbItem.Tag = 0;

                lstUser.Insert(0, cmbItem);
                // Cleared first so the combo rebinds to the new list.
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstUser;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each call adds another CommandBinding for the same command; every constructor path calls
        /// this once.
        /// </summary>
        private void PagingInitial(bool IsInstallment = false)
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmdBinding = new CommandBinding();
                cmdBinding.Command = changedIndex;
                cmdBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(cmdBinding);
                // The first search's row count sizes the pager. An exception in the binding steps
                // above skips this search.
                ucPaging.TotalCount = SearchBuyFactor(IsInstallment);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles pager page changes by rerunning the search with the pager's current index and
        /// size. isPageChanging stops the dashboard branch of SearchBuyFactor from resetting the
        /// index the user just chose. The finally block clears the flag even if the search throws.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int currentPageIndex = ucPaging.PageIndex;
            int currentPageSize = ucPaging.PageSize;
            isPageChanging = true;
            try
            {
                ucPaging.TotalCount = SearchBuyFactor(false);
            }
            finally
            {
                isPageChanging = false;
            }
        }

        #endregion
        #region Faktor Operation

        /// <summary>
        /// Reads every filter from the panel, checks the ranges, runs the query for one page, binds
        /// the rows, then reapplies saved marks and column access. Returns the total row count for
        /// the pager, or 0 when a check fails or the query throws. An empty text box means no
        /// bound. Text that is not an integer throws in int.Parse and ends in the catch block with
        /// 0.
        /// </summary>
        public int SearchBuyFactor(bool IsInstallment = false)
        {
            int rowcount = 0;
            try
            {
                int? FactorStartNumber = null;
                int? FactorEndNumber = null;
                decimal? RequestStartNumber = null;
                decimal? RequestEndNumber = null;

                if (txtStartNum.Text != "")
                    FactorStartNumber = int.Parse(txtStartNum.Text);
                if (txtEndNum.Text != "")
                    FactorEndNumber = int.Parse(txtEndNum.Text);
                // Request numbers are parsed as int and widened to decimal, so a fractional entry
                // such as 12.5 fails to parse.
                if (txtRequestStartNumber.Text != "")
                    RequestStartNumber = int.Parse(txtRequestStartNumber.Text);
                if (txtRequestEndNumber.Text != "")
                    RequestEndNumber = int.Parse(txtRequestEndNumber.Text);

                // pageNumber stays null. It only supplies the null passed for each filter the user
                // left unset; the page itself comes from ucPaging below.
                int? pageNumber;

                // rdbAll sends null, meaning no havale filter. rdbSabtNashode sends false, and the
                // remaining choice sends true.
                if (rdbAll.IsChecked == true)
                    HavaleFactor = null;
                else if (rdbSabtNashode.IsChecked == true)
                    HavaleFactor = false;
                else
                    HavaleFactor = true;

                pageNumber = null;

                // A range is checked only when both ends are given: 10 to 5 is refused, while 10
                // with an empty end passes. Returning here skips the count update after the catch,
                // so DashBoardFactorRowCount keeps its old value. Callers that assign the return
                // value still set the pager total to 0.
                if ((FactorStartNumber > FactorEndNumber && FactorStartNumber != null && FactorEndNumber != null) ||
                    (RequestStartNumber > RequestEndNumber && RequestStartNumber != null && RequestEndNumber != null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }

                // Dates are compared by day only, so a start and an end on the same day pass
                // whatever their times.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }

                // Each optional filter falls back to null. The user and visitor filters do so when
                // the placeholder is selected or nothing is. The customer filter does so when no
                // customer ID is set or the combo is at index 0 or empty. The deleted flag is null
                // when chkShowDeleted is checked or indeterminate, and false when unchecked. The
                // end time keeps the picker's hour and minute and forces 59 seconds, so 14:30
                // becomes 14:30:59 and the whole end minute is included.
                lstAllFactor = new ClassFillMyForm().GetShowBuyFactor(SharedClassStatic.USID,
                                                                      ((cmbUsers.SelectedIndex > 0) ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : pageNumber),
                                                                      (CustomerFrm.CustomerCode.ID == 0 || cmbCustomer.SelectedIndex <= 0) ? pageNumber : CustomerFrm.CustomerCode.ID,
                                                                      ((cmbVisitor.SelectedIndex > 0) ? int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : pageNumber),
                                                                      pageNumber,
                                                                      dtpStart.SelectedDateTime,
                                                                      dtpEnd.SelectedDateTime,
                                                                      stpTime.Visibility != Visibility.Visible || tpkStart.Value == null ? (TimeSpan?)null : tpkStart.Value.Value.TimeOfDay,
                                                                      stpTime.Visibility != Visibility.Visible || tpkEnd.Value == null ? (TimeSpan?)null : new TimeSpan(tpkEnd.Value.Value.Hour, tpkEnd.Value.Value.Minute, 59),
                                                                      FactorStartNumber,
                                                                      FactorEndNumber,
                                                                      ReferID,
                                                                      (chkShowDeleted.IsChecked != false) ? null : chkShowDeleted.IsChecked, RequestStartNumber, RequestEndNumber, HavaleFactor,
                                                                      (int?)ucPaging.PageIndex,
                                                                      (int?)ucPaging.PageSize, out rowcount, false);
                // Setting null first makes the grid rebind even when a list instance is
                // reassigned.
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = lstAllFactor;

                // LoadMark replaces the grid source with a copy carrying the saved marks, so it
                // must run after the binding above.
                LoadMark();
                CheckAccssUser();
                grdFactor.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            // Runs even after a failed search, so in that case the stored count and the dashboard
            // pager become 0. On the dashboard, the pager goes back to the first page after every
            // search, except page changes.
            this.DashBoardFactorRowCount = rowcount;
            if (IsDashBoard == true)
            {
                if (!isPageChanging)
                    ucPaging.ResetPageIndex();
                ucPaging.TotalCount = rowcount;
            }

            return rowcount;
        }

        /// <summary>
        /// Runs after every search. colRemain is removed only when the option is explicitly false;
        /// a null option keeps the column.
        /// </summary>
        private void CheckAccssUser()
        {
            bool Access = true;
            var value = new ClassUserOptions().UserOption_boolValue((int)fa.Options.UserOption.Balance_Column_Visibility_In_SimpleSearch);
            if (value != null)
            {
                Access = value.Value;
            }
            if (!Access)
            {
                grdFactor.Columns.Remove(colRemain);
            }
        }

        /// <summary>
        /// New filters start from the first page, and the search's row count then becomes the
        /// pager's total.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchBuyFactor(false);
        }

        #endregion
        #region Print

        /// <summary>
        /// Rebuilds the print drop-down on each Loaded event. It clears the panel, adds one button
        /// per print file for atf, and hooks each button to ucSearchFactor_Click. Clearing first
        /// keeps repeated Loaded events from piling up buttons.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> filePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in filePrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (Button btn in stpPrint.Children)
                {
                    btn.Click += new RoutedEventHandler(ucSearchFactor_Click);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the rows as filtered and sorted in the grid with the layout whose file name the
        /// clicked button carries in Tag. Print rights are per invoice kind: 502 to 505 for refer
        /// 1, 2, 31 and 32; any other kind is refused.
        /// </summary>
        private void ucSearchFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int accessId = FactorListAccessId();
                if (!SharedDLL.classes.ClassSettings.CheckAccessUser(accessId))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
                if (grdFactor.ItemsSource != null)
                {
                    string repName = (sender as Button).Tag.ToString();
                    var records = GridManager<ClassFactor>.GetFilteredSortData(grdFactor);
                    new csPrintPrepare().SearchFactorPrintArzi(repName, ToolTip?.ToString(), dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, records);
                    // The print is logged under the same right that was checked, with the printed
                    // date range.
                    new SharedDLL.classes.ClassSettings().SaveLog(accessId, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Print right of the invoice list for the open invoice kind (0 for kinds without one).
        /// </summary>
        private int FactorListAccessId()
        {
            return ReferID == 1 ? 502 : ReferID == 2 ? 503 : ReferID == 31 ? 504 : ReferID == 32 ? 505 : 0;
        }

        /// <summary>
        /// Unlike ucSearchFactor_Click, no right is checked in this method; the right's ID is only
        /// handed to PrintDev. The Excel export below works the same way.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdFactor, viewdev, FactorListAccessId());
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
                new csGeneralSettingControlOperation().ExcelExport(grdFactor, "لیست فاکتورها", FactorListAccessId());
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first layout in the
        /// drop-down; with no layouts nothing happens. ucSearchFactor_Click never reads the null
        /// event args.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchFactor_Click(btn, null);
            }
        }

        #endregion

        #region Search Factor

        /// <summary>
        /// isLoaded is set inside the loop, so when LoadVisitor returns no items the load is tried
        /// again on the next Loaded event.
        /// </summary>
        private void cmbVisitor_Loaded(object sender, RoutedEventArgs e)
        {
            if (!isLoaded)
            {
                foreach (ComboBoxItem item in new LoadComboBoxes().LoadVisitor())
                {
                    cmbVisitor.Items.Add(item);
                    isLoaded = true;
                }
            }
        }

        /// <summary>
        /// Space toggles the customer drop-down, except while it is open and the customer search
        /// box holds text. In that case the space is left unhandled and can reach that box. Enter
        /// moves focus to the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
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
        /// Moves focus on from whatever element holds keyboard focus, not from the event sender.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement UIElementobject = System.Windows.Input.Keyboard.FocusedElement as UIElement;
                if (UIElementobject != null)
                {
                    UIElementobject.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Index 0 stays as it is. Otherwise, when a customer was picked in CustomerFrm, index 1 is
        /// selected, so SearchBuyFactor, which needs an index above 0 and a nonzero ID, applies
        /// that customer. With no customer picked, the combo keeps the empty selection from
        /// DropDownOpened and the search sends no customer filter.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if(CustomerFrm.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Clears the selection to index -1 on every open, so a customer applies only if
        /// DropDownClosed reselects index 1.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        #endregion
        #region Grid

        /// <summary>
        /// Double-click opens the row in a tab, or in edit mode records it; grdFactor_KeyUp does
        /// the same for Enter.
        /// </summary>
        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (!isEditFactor)
                    ShowFactor();
                else if (isEditFactor)
                    GoToEditFactor();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Records the selected row's ID in idEditFactor, or 0 when the row has none. On the
        /// dashboard it loads a control through frmPass.LoadDashBoardHavale and shows it in a modal
        /// 980 by 700 window. Otherwise it closes the hosting window, and idEditFactor remains
        /// readable after the close.
        /// </summary>
        private void GoToEditFactor()
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {

                    idEditFactor = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;

                    if (IsDashBoard)
                    {
                        if (frmPass != null)
                        {
                            var method = frmPass.GetType().GetMethod("LoadDashBoardHavale");
                            if (method != null)
                            {
                                var _UserControl = method.Invoke(frmPass, new object[] { idEditFactor }) as System.Windows.Controls.UserControl;
                                if (_UserControl != null)
                                {
                                    _UserControl.Width = 980;
                                    _UserControl.Height = 700;

                                    var window = new System.Windows.Window();
                                    // SizeToContent sizes the window to the fixed control size set
                                    // above.
                                    window.SizeToContent = SizeToContent.WidthAndHeight;
                                    window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                    window.Content = _UserControl;
                                    window.Title = "حواله خروج";
                                    window.Name = "WinHavale";
                                    window.FontFamily = this.FontFamily;
                                    window.FontSize = this.FontSize;

                                    window.ShowDialog();
                                }
                            }
                        }
                    }
                    else
                    {
                        (this.Parent as System.Windows.Window).Close();
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the selected invoice in a new closeable tab in tbcMain, built by
        /// frmPass.loadFactorConfirm found through reflection. Nothing happens when no row is
        /// selected, frmPass is null or the method is missing.
        /// </summary>
        private void ShowFactor()
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    if (frmPass != null)
                    {
                        var method = frmPass.GetType().GetMethod("loadFactorConfirm");
                        if (method != null)
                        {
                            bool Val = false;

                            object invoice = method.Invoke(frmPass, new object[] { ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_ID, Val, true, true,false }
                            );

                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = invoice;
                            TI.Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID;
                            // The tab title uses the format "#.##": 1250 shows as 1250, 12.5 as
                            // 12.5, and 0 as an empty string, because "#" prints no digit for a
                            // zero.
                            TI.Title = Lang.ChangLanguage("General.Factor", "فاکتور") + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##");
                            tbcMain.Items.Add(TI);
                            // Focus is queued on the dispatcher, so it runs after the new tab has
                            // been added to tbcMain.
                            this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdFactor_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && !isEditFactor)
                    ShowFactor();
                else if (e.Key == Key.Return && isEditFactor)
                    GoToEditFactor();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Show And Hide Search Panel

        /// <summary>
        /// Grid column settings are saved only here, when the search panel collapses.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(this.grdFactor.Columns.ToList(), (int)fa.Language.TableType.ListOfFactors);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Main Menu

        private void MenuPrintFactor_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Adds one menu item per invoice print layout, each carrying the layout tag that
        /// PrintFactor reads from the clicked item. Items are appended without clearing the menu
        /// first.
        /// </summary>
        private void ContextMenu_Loaded(object sender, RoutedEventArgs e)
        {
            List<csReportFilePrint> filePrint = new csReportFilePrint().GetPrintFile((int)EnumTableReportRow.Factor, "", 0);
            foreach (var item in filePrint)
            {
                MenuItem Mi = new MenuItem();
                Mi.Header = item.FileTitle;
                Mi.Tag = item.Tag;
                Mi.Click += new RoutedEventHandler(PrintFactor);
                MenuPrintFactor.Items.Add(Mi);
            }
        }

        /// <summary>
        /// getKey is called before KeyOperation is read. Only the search operation is handled, and
        /// only while the search button is enabled.
        /// </summary>
        private void ucSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch ((int)KeyboardShortcut.KeyOperation)
                {
                    case (int)KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints every marked row (selectrow1) with the layout tag of the clicked menu item, one
        /// factorPrint call per invoice. Refers other than the four listed get an empty title. A
        /// Yes answer sets showPriview to true for every row in this run.
        /// </summary>
        private void PrintFactor(object sender, RoutedEventArgs e)
        {
            var List = (grdFactor.ItemsSource as List<ClassFactor>).Where(p => p.selectrow1);
            if (List.Count() > 0)
            {
                csPrintPrepare kasasPrint = new csPrintPrepare();
                string title = "";
                switch (ReferID)
                {
                    case (int)AccessToForms.PurchaseFactor:
                        title = "فاکتور خرید";
                        break;
                    case (int)AccessToForms.SaleFactor:
                        title = "فاکتور فروش";
                        break;
                    case (int)AccessToForms.BackPurchaseFactoy:
                        title = "برگشت از خرید";
                        break;
                    case (int)AccessToForms.BackSaleFactoy:
                        title = "برگشت از فروش";
                        break;
                }

                bool showPriview = false;
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantSeePreviewFactor", "آیا فاکتور ها مستقیم چاپ شوند؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    showPriview = true;

                foreach (var item in List)
                {
                    kasasPrint.factorPrint(
                    item.Factor_ID.Value,
                    item.Factor_ReferID.Value,
                    (e.Source as MenuItem).Tag.ToString(),
                    SharedClassStatic.USID,
                    title, null, showPriview);
                }
            }
        }

        /// <summary>
        /// Sorts a copy of the bound rows: 1 by total ascending, 2 by total descending, 3 by date
        /// ascending, 4 by date descending; 0 leaves the order alone. The new source is again a
        /// List&lt;ClassFactor&gt;, the type other handlers cast ItemsSource to. The order lasts
        /// until the next search rebinds unsorted rows.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    var GrdItem = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = GrdItem.OrderBy(s => s.Factor_TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    var GrdItem = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = GrdItem.OrderByDescending(s => s.Factor_TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    var GrdItem = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = GrdItem.OrderBy(s => s.Factor_FactorDate).ToList();
                }

                if (cmbSortGrid.SelectedIndex == 4)
                {
                    var GrdItem = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = GrdItem.OrderByDescending(s => s.Factor_FactorDate).ToList();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the marked rows' invoice IDs under TypeMark and this user. It also sends the
        /// account-document IDs of every row on the page, marked or not. Convert.ToInt64 turns a
        /// null ID into 0. A false result shows no message.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<long> lstSelectFactor = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Select(w => Convert.ToInt64(w.Factor_ID)).ToList();
                List<long> lst2 = (grdFactor.ItemsSource as List<ClassFactor>).Select(w => Convert.ToInt64(w.Factor_AccountDocID)).ToList();

                bool save = LoadOperationSelect.SaveMarks(lstSelectFactor,0, TypeMark, SharedClassStatic.USID, lst2);
                if (save)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reapplies saved marks to the rows just searched: a row whose Factor_ID matches a mark's
        /// document ID gets selectrow1 set. Flags already true are never cleared here. The sum row
        /// is shown, and CalculateRas run, only when at least one row ends up marked.
        /// </summary>
        private void LoadMark()
        {
            var list = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
            var lstmark = LoadOperationSelect.LoadMarks(0, TypeMark, SharedClassStatic.USID);
            foreach (var item in list)
            {
                if (lstmark.Any(w => w.MarkDetail_DocumentCodeID == item.Factor_ID))
                    item.selectrow1 = true;
            }

            grdFactor.ItemsSource = null;
            grdFactor.ItemsSource = list;

            // With 3 saved marks IsSelect becomes 4; with a null list it becomes 1.
            IsSelect = ((lstmark != null) ? lstmark.Count + 1 : 1);

            if (grdFactor.ItemsSource != null)
            {
                if (!(grdFactor.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }
        }

        /// <summary>
        /// Builds one csRasCheque per marked row from its count, date, total and effective date,
        /// then lets CalculateRasReport2 produce the text for txbRasPrice. The effective date falls
        /// back to the invoice date when the clearing date is null. The day-count output is not
        /// shown.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                string numberDay = "";
                string ras = "";
                List<csRasCheque> AllRas = new List<csRasCheque>();

                AllRas = (from p in
                              (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).ToList()
                          select
                          (new csRasCheque() { Ras_Count = p.TotalCount, Ras_Date = p.Factor_FactorDate, Ras_Date_Effected = p.Factor_ClearingDate ?? p.Factor_FactorDate, Ras_Price = p.Factor_TotalAmount })).ToList<csRasCheque>();

                new GetAverageChequ().CalculateRasReport2(AllRas, out numberDay, out ras);
                txbRasPrice.Text = ras;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }

        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Enter copies the start number into the end box only when that box is empty, then moves
        /// there with its text selected. Typing 120 and pressing Enter twice searches invoice 120
        /// alone.
        /// </summary>
        private void txtStartNum_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtEndNum.Text == "")
                        txtEndNum.Text = txtStartNum.Text;
                    txtEndNum.Focus();
                    txtEndNum.SelectAll();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtEndNum_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Like the search button, resets the page index and updates the pager count.
                    btnSearch_Click(sender, e);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Offered only for sale invoices and returns from purchase; other refers do nothing. A
        /// fully settled invoice shows a message and stops. Otherwise
        /// frmPass.loadReceiveTasviehConfirm builds a view from the row's ID, customer, total and
        /// date, and it is shown in a modal window.
        /// </summary>
        private void MenuTasvieh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ReferID == (int)AccessToForms.SaleFactor || ReferID == (int)AccessToForms.BackPurchaseFactoy)
                {
                    int res = LoadOperationSelect.CheckTasvieh((grdFactor.SelectedItem as ClassFactor).Factor_ID);
                    if (res == (int)CheckTasvieh.Complite)

                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "این فاکتور به صورت کامل تسویه شده است"), Lang.ChangLanguage("Message.Error", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadReceiveTasviehConfirm");
                    if (method != null)
                    {
                        ClassFactor Cf = (grdFactor.SelectedItem as ClassFactor);
                        object invioce = method.Invoke(frmPass, new object[] { null, Cf.Factor_ID, Cf.Factor_CustomerID, Cf.Factor_TotalAmount, Cf.Factor_FactorDate }
                            );
                        Window datatosend = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invioce
                        };
                        datatosend.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same behaviour as txtStartNum_KeyUp for the request range, but on PreviewKeyDown, so it
        /// runs before the text box handles Enter.
        /// </summary>
        private void txtRequestStartNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    txtRequestEndNumber.Text = txtRequestEndNumber.Text == "" ? txtRequestStartNumber.Text : txtRequestEndNumber.Text;
                    txtRequestEndNumber.Focus();
                    txtRequestEndNumber.SelectAll();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtRequestEndNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    btnSearch_Click(sender, e);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Flips selectrow1 on the selected row for an edit in any column, since the flip does not
        /// check e.Column. Only an edit in colSelect then refreshes the sum row and the text in
        /// txbRasPrice. With no row selected nothing changes.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (grdFactor.SelectedItem == null)
                return;
            if (!(grdFactor.SelectedItem as ClassFactor).selectrow1)
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = true;
            else
                (grdFactor.SelectedItem as ClassFactor).selectrow1 = false;


            if (e.Column == colSelect && grdFactor.ItemsSource != null)
            {
                if (!(grdFactor.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }
        }

        #endregion
    }
}
