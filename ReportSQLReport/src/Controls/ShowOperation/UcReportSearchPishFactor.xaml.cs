/*
 * A WPF user control that lists ClassFactor rows in a DevExpress grid, one page at a time,
 * filtered by user, customer, visitor, number ranges, dates, optional times and status. Each
 * constructor sets the mode fields (ReferID, type, IsReport, isEditFactor and the dashboard hub
 * pair), and LoadForm or LoadPage sets the checkbox defaults and the starting referStatus.
 * PagingInitial binds the changedIndex command to the pager and runs the first SearchPishFactor,
 * so changedIndex must exist before it is called. SearchPishFactor turns the controls into query
 * arguments, fills the grid, and then LoadMark restores saved row marks and the selection totals.
 * The static Refresh methods reach the dashboard instances stored in SharedClassStatic and set
 * their pager totals on the UI thread.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.Properties;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_PishFactor;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;

#endregion

namespace Report.SQLReport.Controls.ShowOperation
{
    public partial class UcReportSearchPishFactor : UserControl
    {
        #region Definition

        /// <summary>
        /// Looks up display text by key, falling back to the given default string; every message
        /// and placeholder in this control goes through it.
        /// </summary>
        private readonly csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Chooses the status checkbox defaults in LoadPage and the starting referStatus in
        /// LoadForm, and is passed on unchanged to the form opened from a double-click.
        /// </summary>
        public int type = 0;
        /// <summary>
        /// In report mode each search rebuilds referStatus from the three status checkboxes, and a
        /// double-click opens the row with the last argument true instead of opening it for
        /// editing.
        /// </summary>
        public bool IsReport = false;
        /// <summary>
        /// GoToEditPishFactor checks this together with hubProxy: when both are non-null it calls
        /// the dashboard variant of the host method and passes both along.
        /// </summary>
        public HubConnection DashBoardConnection = null;
        public IHubProxy hubProxy = null;
        /// <summary>
        /// SearchPishFactor uses GetDashBoardPishFactor only when both this flag and
        /// DashBoardFilter are true; in every other case it uses GetShowPishFactor.
        /// </summary>
        private bool IsDashBoard = false;
        private bool DashBoardFilter = false;
        /// <summary>
        /// Holds the total row count from the last search, or 0 after a failed or rejected one;
        /// GetDashBoardRowCount returns it.
        /// </summary>
        public int DashBoardRowCount = 0;
        /// <summary>
        /// Routed command the pager raises on a page change; PagingInitial assigns it to the pager
        /// and binds it to OnChangeIndexCommandHandler, so it must be created first.
        /// </summary>
        private RoutedUICommand changedIndex;
        /// <summary>
        /// Picker mode: searches are forced to statuses "0,1" with the status checkboxes disabled,
        /// and a double-click stores the row's ID in idEditPishFactor and closes the parent window.
        /// </summary>
        private bool isEditFactor = false;
        /// <summary>
        /// Result list of the last query, also used as the grid's items source.
        /// </summary>
        List<ClassFactor> lstSearch = new List<ClassFactor>();
        /// <summary>
        /// Passed to both queries and to the host form; the value 33 or 46 selects the access code,
        /// the log code, the export title and the tab title elsewhere in this control.
        /// </summary>
        private int ReferID;
        /// <summary>
        /// Comma-separated status codes sent to GetShowPishFactor. For example, with only NoConfirm
        /// and Definite checked in report mode it becomes "0,2". Outside report mode it is not
        /// cleared at the start of a search, so a value from LoadForm or from an earlier search
        /// carries over.
        /// </summary>
        private string referStatus = String.Empty;
        /// <summary>
        /// Host object, reached only through reflection: GoToEditPishFactor and ShowPishFactor look
        /// up loadPishFactorConfirm or loadDashBoardPishFactorConfirm on its runtime type and put
        /// the returned object into a new tab.
        /// </summary>
        public object frmPass;

        /// <summary>
        /// Passed to GetPrintFile to get the print layouts shown in the print drop-down.
        /// </summary>
        private int atf = 28;


        #endregion

        /// <summary>
        /// Loads and saves row marks, always with the arguments 0 and 29 and the current user's
        /// USID.
        /// </summary>
        private GetReportLoad LoadOperationSelect = new GetReportLoad();

        /// <summary>
        /// Set by LoadMark to the number of loaded marks plus one.
        /// </summary>
        private int IsSelect = 0;

        /// <summary>
        /// In picker mode, the Factor_ID of the row that was double-clicked (0 when the ID is
        /// null); the caller reads it after the parent window has closed.
        /// </summary>
        public int idEditPishFactor { get; set; }

        /// <summary>
        /// This constructor runs no search. The grid's items source stays null, so
        /// cmbVisitor_Loaded creates changedIndex and calls PagingInitial once the control loads.
        /// </summary>
        public UcReportSearchPishFactor()
        {
            InitializeComponent();
            cmbSortGrid.SelectedIndex = 0;
            loadForm();
        }

        private void loadForm()
        {
            // Restores the grid column layout saved under key 116; Expander_Collapsed_1 saves
            // under the same key.
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 116);

            // Option 452 reveals the time pickers. Without it they stay collapsed, and the search
            // sends no time range.
            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// With type left at 0, LoadPage keeps all three status checkboxes checked, and since
        /// IsReport is false the first search turns the empty referStatus into "100", or into null
        /// with deleted rows shown.
        /// </summary>
        public UcReportSearchPishFactor(int _Refer)
        {
            ReferID = _Refer;
            InitializeComponent();

            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 116);

            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }

            // LoadPage fills the user combo and the time pickers before PagingInitial runs the
            // first search, which reads them.
            this.LoadPage();
            // The command is created before PagingInitial, which hands it to the pager and binds
            // it.
            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof (UcReportSearchPishFactor));
            PagingInitial();
        }

        /// <summary>
        /// Differs from the next constructor only in the order of its parameters. In report mode
        /// LoadForm skips LoadPage, so the status checkboxes keep the state they have in the XAML.
        /// </summary>
        public UcReportSearchPishFactor(int _Refer, bool _IsReport, int _type)
        {
            this.InitializeComponent();
            LoadForm(_Refer, _type, _IsReport);

            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof (UcReportSearchPishFactor));
            this.PagingInitial();
        }

        /// <summary>
        /// باز کردن کارتابل سفارش
        /// </summary>
        /// <param name="_Refer"></param>
        /// <param name="_type"></param>
        /// <param name="_IsReport"></param>
        public UcReportSearchPishFactor(int _Refer, int _type, bool _IsReport)
        {
            this.InitializeComponent();
            LoadForm(_Refer, _type, _IsReport);

            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof (UcReportSearchPishFactor));
            this.PagingInitial();
        }

        /// <summary>
        /// باز کردن کارتابل سفارش از داشبورد
        /// </summary>
        /// <param name="_Refer"></param>
        /// <param name="_type"></param>
        /// <param name="_IsReport"></param>
        /// <param name="_hubConnection"></param>
        /// <param name="_hubProxy"></param>
        public UcReportSearchPishFactor(int _Refer, int _type, bool _IsReport, IHubProxy _hubProxy,
            HubConnection _hubConnection, bool _IsDashBoard, bool _dashBoardFilter)
        {
            InitializeComponent();
            DashBoardConnection = _hubConnection;
            hubProxy = _hubProxy;
            IsDashBoard = _IsDashBoard;
            DashBoardFilter = _dashBoardFilter;
            LoadForm(_Refer, _type, _IsReport);
            ColumnVisibility();
        }

        /// <summary>
        /// Stores the mode fields and, outside report mode, hides the report-only status controls
        /// and sets referStatus by type: 4 or 7 give "0", 5 or 8 give "1" or "0,1" depending on
        /// option 467, and any other type leaves it empty. LoadPage runs only in this non-report
        /// branch.
        /// </summary>
        private void LoadForm(int _Refer, int _type, bool _IsReport)
        {
            ReferID = _Refer;
            type = _type;
            IsReport = _IsReport;
            ColumnVisibility();

            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 116);

            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }

            if (!IsReport)
            {
                stpFactorDeleted.Visibility = Visibility.Collapsed;
                lblStatus.Visibility = Visibility.Collapsed;
                stpStatus.Visibility = Visibility.Collapsed;

                if (type == 4 || type == 7)
                    referStatus = "0";
                if (type == 5 || type == 8)
                {
                    // Option 467 narrows types 5 and 8 to status 1 alone; without it they show
                    // statuses 0 and 1.
                    if (new ClassUserOptions().CheckOption_BooleanValue(467))
                    {
                        referStatus = "1";
                    }
                    else
                    {
                        referStatus = "0,1";
                    }
                }

                this.LoadPage();
            }
        }

        /// <summary>
        /// باز کردن پیش فاکتورها در حالت فراخوانی از فرم
        /// </summary>
        /// <param name="_Refer"></param>
        public UcReportSearchPishFactor(int _Refer, bool _isEditFactor)
        {
            ReferID = _Refer;
            isEditFactor = _isEditFactor;

            InitializeComponent();

            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 116);

            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }

            this.LoadPage();
            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof (UcReportSearchPishFactor));
            PagingInitial();
        }

        /// <summary>
        /// Starts with all three status checkboxes checked and clears some by type: 4 and 7 keep
        /// only NoConfirm, 5 and 8 drop Definite, and 10 keeps only Confirm and also hides the
        /// deleted and definite panels. Types 6, 9 and all others keep all three.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                expSearch.Focus();
                CheckAccssUser();
                chkNoConfirm.IsChecked = true;
                chkConfirm.IsChecked = true;
                chkDefinite.IsChecked = true;

                if (type == 4)
                {
                    chkConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                }
                else if (type == 5)
                {
                    chkDefinite.IsChecked = false;
                }
                else if (type == 6)
                {
                }
                else if (type == 7)
                {
                    chkConfirm.IsChecked = false;
                    chkDefinite.IsChecked = false;
                }
                else if (type == 8)
                {
                    chkDefinite.IsChecked = false;
                }
                else if (type == 9)
                {
                }
                else if (type == 10)
                {
                    stpFactorDeleted.Visibility = Visibility.Collapsed;
                    chkDefinite.IsChecked = false;
                    stpDefinite.Visibility = Visibility.Collapsed;
                    chkConfirm.IsChecked = true;
                    chkNoConfirm.IsChecked = false;
                }

                this.LoadUser();
                this.ColumnVisibility();

                // SearchPishFactor reads only the hour and minute of these pickers, so the
                // defaults give a full-day range from 00:00 to 23:59; the date part is not used.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When option 22 is false, the total-amount and remain columns are removed and the two
        /// total text blocks are hidden. A null option value keeps them, because the test is ==
        /// false.
        /// </summary>
        private void ColumnVisibility()
        {
            try
            {
                if (new ClassUserOptions().UserOption_boolValue(22) == false)
                {
                    this.grdFactor.Columns.Remove(this.colAmountAllInvoice);
                    this.grdFactor.Columns.Remove(this.colRemain);
                    txbTotalRow1.Visibility = Visibility.Collapsed;
                    txbRasPrice.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Option 21 decides whether the remain column is kept; a null value counts as true, so the
        /// column stays.
        /// </summary>
        private void CheckAccssUser()
        {
            bool status;
            status = new ClassUserOptions().UserOption_boolValue(21) ?? true;

            if (status == false)
            {
                this.grdFactor.Columns.Remove(this.colRemain);
            }
        }

        /// <summary>
        /// Puts a "select" item with Tag 0 at index 0. Searches filter by user only when
        /// SelectedIndex &gt; 0, and the chosen item's Tag is parsed as the user ID.
        /// </summary>
        private void LoadUser()
        {
            try
            {
                List<ComboBoxItem> cmbItemsource = new LoadComboBoxes().LoadUsers();
                cmbItemsource.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });

                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = cmbItemsource;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Gives the pager the command, binds it to OnChangeIndexCommandHandler, runs the first
        /// search, and copies the returned total into both the pager and DashBoardRowCount. A
        /// failure is reported and leaves the pager total unset.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;


                var ccDeleteTreeDeatilId =
                    new CommandBinding
                    {
                        Command = changedIndex
                    };
                ccDeleteTreeDeatilId.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(ccDeleteTreeDeatilId);

                int rowCount = this.SearchPishFactor();
                ucPaging.TotalCount = rowCount;
                DashBoardRowCount = rowCount;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The pager has already moved to the new page, so the search reads its PageIndex and
        /// PageSize and only the total has to be written back.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int ss = ucPaging.PageIndex;
            int vv = ucPaging.PageSize;

            ucPaging.TotalCount = this.SearchPishFactor();
        }

        /// <summary>
        /// Turns the filter controls into query arguments, runs either the dashboard or the normal
        /// query for the pager's current page, binds the result, then calls LoadMark. It returns
        /// the total row count reported by the query through out rowcount, or 0 when validation
        /// stops it or any step throws; the same value goes into DashBoardRowCount.
        /// </summary>
        public int SearchPishFactor()
        {
            int rowcount = 0;

            try
            {
                // The request numbers are parsed as Int32 and widened to decimal here.
                decimal? requestStart = null;
                decimal? requestEnd = null;

                bool? confirm = null;


                if (IsReport)
                {
                    // Clearing it here means the checkbox branch below builds the report-mode
                    // status list fresh on each search.
                    referStatus = "";
                }

                if (isEditFactor)
                {
                    referStatus = "0,1";
                    chkNoConfirm.IsEnabled = false;
                    chkConfirm.IsEnabled = false;
                    chkDefinite.IsEnabled = false;
                    chkShowDeleted.IsEnabled = false;
                }
                else if (IsReport)
                {
                    // Each checked box appends its code with a comma, in the order 0, 1, 2.
                    // Example: NoConfirm off, Confirm on and Definite on give "1,2".
                    if (chkNoConfirm.IsChecked == true)
                    {
                        referStatus = "0";
                    }
                    if (chkConfirm.IsChecked == true)
                    {
                        referStatus = (referStatus != "" ? referStatus + "," : "") + "1";
                    }
                    if (chkDefinite.IsChecked == true)
                    {
                        referStatus = (referStatus != "" ? referStatus + "," : "") + "2";
                    }
                }



                // confirm is true only when show-deleted is checked; otherwise it is null.
                confirm = chkShowDeleted.IsChecked == true ? chkShowDeleted.IsChecked : null;

                // An empty status list is never sent. With show-deleted checked, confirm is true
                // and referStatus becomes null; without it, "100" is sent. Example: report mode
                // with all three status boxes and show-deleted unchecked sends "100".
                if (referStatus == "")
                {
                    if (chkShowDeleted.IsChecked == true)
                    {
                        confirm = true;
                        referStatus = null;
                    }
                    else
                    {
                        referStatus = "100";
                    }
                }

                int? StartCodeVisitorMarkaz = null;
                int? EndCodeVisitorMarkaz = null;

                // Non-numeric text makes Int32.Parse throw; the catch at the end reports it and
                // the method returns 0 without changing the grid.
                if (txtStartNum.Text != "")
                {
                    StartCodeVisitorMarkaz = Int32.Parse(txtStartNum.Text);
                }

                if (txtEndNum.Text != "")
                {
                    EndCodeVisitorMarkaz = Int32.Parse(txtEndNum.Text);
                }

                if (txtRequestStartNumber.Text != "")
                {
                    requestStart = Int32.Parse(txtRequestStartNumber.Text);
                }

                if (txtRequestEndNumber.Text != "")
                {
                    requestEnd = Int32.Parse(txtRequestEndNumber.Text);
                }

                // Stays null throughout: it stands for "no filter" in the user, customer and
                // visitor arguments and is passed as is for the number argument.
                int? FactorNum = null;

                // StartDate and EndDate serve only to build fromTime and toTime; the queries
                // receive the raw picker dates. The fallback dates just give these constructors a
                // valid day.
                DateTime StDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);

                DateTime StartDate = new DateTime(StDate.Year, StDate.Month, StDate.Day,
                    tpkStart.Value?.Hour ?? 0,
                    tpkStart.Value?.Minute ?? 0,
                    0);

                DateTime EnDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                
                // The seconds are fixed at 59 so that the end time covers its whole last minute.
                // Example: a start of 08:30 and an end of 17:15 give fromTime 08:30:00 and toTime
                // 17:15:59.
                DateTime EndDate = new DateTime(EnDate.Year, EnDate.Month, EnDate.Day,
                    tpkEnd.Value?.Hour ?? 23,
                    tpkEnd.Value?.Minute ?? 59,
                    59);

                // The time range applies only while the time pickers are shown (option 452).
                TimeSpan? fromTime = stpTime.Visibility == Visibility.Visible ? StartDate.TimeOfDay : (TimeSpan?)null;
                TimeSpan? toTime = stpTime.Visibility == Visibility.Visible ? EndDate.TimeOfDay : (TimeSpan?)null;

                // Checked only when both bounds are filled. Example: a start of 50 and an end of
                // 20 show the error and return 0 before any query, so the grid keeps its old rows.
                if ((StartCodeVisitorMarkaz ?? 0) > (EndCodeVisitorMarkaz ?? 0) && StartCodeVisitorMarkaz != null &&
                    EndCodeVisitorMarkaz != null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber",
                            "شماره شروع بزرگتر از شماره پایان می باشد"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                    return 0;
                }

                // Only the date parts are compared, so the same day with a later start time passes
                // this check.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
                    dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate",
                            "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // The dashboard query is given the current user's USID as its first argument and
                // the fixed status "0" instead of referStatus.
                if (IsDashBoard && DashBoardFilter)
                {
                    // The customer filter is applied only when the search form holds a non-zero
                    // customer ID and the combo is past its placeholder item; the user and visitor
                    // filters use the selected item's Tag.
                    lstSearch = new ClassFillMyForm().GetDashBoardPishFactor(SharedClassStatic.USID,
                        cmbUsers.SelectedIndex > 0
                            ? (int?) Int32.Parse(((ComboBoxItem) cmbUsers.SelectedItem).Tag.ToString())
                            : FactorNum, (CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0)
                            ? (int?) CustomerFrm.CustomerCode.ID
                            : FactorNum,
                        cmbVisitor.SelectedIndex > 0
                            ? (int?) Int32.Parse(((ComboBoxItem) cmbVisitor.SelectedItem).Tag.ToString())
                            : FactorNum, FactorNum,
                        dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, fromTime, toTime, StartCodeVisitorMarkaz,
                        EndCodeVisitorMarkaz, ReferID, confirm, "0", requestStart, requestEnd,
                        ucPaging.PageIndex, ucPaging.PageSize, out rowcount);

                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = lstSearch;
                }
                else
                {
                    this.lstSearch = new ClassFillMyForm().GetShowPishFactor(null,
                        cmbUsers.SelectedIndex > 0
                            ? (int?) Int32.Parse(((ComboBoxItem) cmbUsers.SelectedItem).Tag.ToString())
                            : FactorNum, (CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0)
                            ? (int?) CustomerFrm.CustomerCode.ID
                            : FactorNum,
                        cmbVisitor.SelectedIndex > 0
                            ? (int?) Int32.Parse(((ComboBoxItem) cmbVisitor.SelectedItem).Tag.ToString())
                            : FactorNum, FactorNum,
                        dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, fromTime, toTime, StartCodeVisitorMarkaz,
                        EndCodeVisitorMarkaz, ReferID, confirm, referStatus, requestStart, requestEnd,
                        ucPaging.PageIndex, ucPaging.PageSize, out rowcount);

                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = lstSearch.Where(w => w.StatusID == 0 || w.StatusID == 1);
                    grdFactor.ItemsSource = lstSearch;
                }

                // Runs after each successful query so that saved marks are checked again on the
                // fresh rows and the totals row matches.
                LoadMark();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            // This runs after the catch as well, so a failed search leaves DashBoardRowCount at 0.
            DashBoardRowCount = rowcount;

            return rowcount;
        }

        /// <summary>
        /// Runs on the UI thread through Dispatcher.Invoke, so it can be called from any thread and
        /// returns after the work is done. It reads the tab counts once for ReferID 46 and the
        /// current user, then sends each dashboard order list back to its first page with a new
        /// total: the list gets RegisterdePishFactors, the verify list gets NotVerified and the
        /// confirm list gets VerifiedCount, with null counts becoming 0.
        /// </summary>
        public static void RefreshOrderPageCount()
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                usp_DashBoardTabsCountResult DashboardCounts = SharedClassStatic.asan_dbAsan7_Shared
                    .usp_DashBoardTabsCount(46, SharedClassStatic.USID)
                    .FirstOrDefault();

                // Each instance is read from SharedClassStatic, updated, and stored back in the
                // same slot.
                UcReportSearchPishFactor ZoneOrderList = SharedClassStatic.DashboardOrderList as UcReportSearchPishFactor;
                ZoneOrderList.ucPaging.ResetPageIndex();
                ZoneOrderList.ucPaging.TotalCount = DashboardCounts.RegisterdePishFactors ?? 0;
                SharedClassStatic.DashboardOrderList = ZoneOrderList;


                UcReportSearchPishFactor ZoneVeryfiOrderList =
                    SharedClassStatic.DashboardVerifyOrder as UcReportSearchPishFactor;
                ZoneVeryfiOrderList.ucPaging.ResetPageIndex();
                ZoneVeryfiOrderList.ucPaging.TotalCount = DashboardCounts.NotVerified ?? 0;
                SharedClassStatic.DashboardVerifyOrder = ZoneVeryfiOrderList;

                UcReportSearchPishFactor ZoneConfirmOrderList =
                    SharedClassStatic.DashboardConfirmOrder as UcReportSearchPishFactor;
                ZoneConfirmOrderList.ucPaging.ResetPageIndex();
                ZoneConfirmOrderList.ucPaging.TotalCount = DashboardCounts.VerifiedCount ?? 0;
                SharedClassStatic.DashboardConfirmOrder = ZoneConfirmOrderList;
            }));
        }


        public static void RefreshSalePishFactorPageCount(SaleTabsCount Counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
            }));
        }


        public static void RefreshOrderPishFactorPageCount(SaleTabsCount Counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
            }));
        }

        //نمایش پیش فاکتور
        public static void RefreshSaleConfirmPageCount(SaleTabsCount counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                UcReportSearchPishFactor ZoneConfirmPishfactorList =
                    SharedClassStatic.DashboardConfirmPishfactor as UcReportSearchPishFactor;
                ZoneConfirmPishfactorList.ucPaging.ResetPageIndex();
                ZoneConfirmPishfactorList.ucPaging.TotalCount = counts.VerifiedPishFactorCount ?? 0;
                SharedClassStatic.DashboardConfirmPishfactor = ZoneConfirmPishfactorList;
            }));
        }

        //نمایش پیش فاکتور در حالت ثبت و تایید
        public static void RefreshSaleVerifyAndConfirmPageCount(SaleTabsCount counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                UcReportSearchPishFactor ZoneVeryfiPishfactorList =
                    SharedClassStatic.DashboardVerifyPishfactor as UcReportSearchPishFactor;
                ZoneVeryfiPishfactorList.ucPaging.ResetPageIndex();
                ZoneVeryfiPishfactorList.ucPaging.TotalCount = counts.NotVerifiedPishFactorCount ?? 0;
                SharedClassStatic.DashboardVerifyPishfactor = ZoneVeryfiPishfactorList;

                UcReportSearchPishFactor ZoneConfirmPishfactorList =
                    SharedClassStatic.DashboardConfirmPishfactor as UcReportSearchPishFactor;
                ZoneConfirmPishfactorList.ucPaging.ResetPageIndex();
                ZoneConfirmPishfactorList.ucPaging.TotalCount = counts.VerifiedPishFactorCount ?? 0;
                SharedClassStatic.DashboardConfirmPishfactor = ZoneConfirmPishfactorList;
            }));
        }

        //نمایش سفارش در حالت ثبت و تایید
        public static void RefreshOrderVerifyAndConfirmPageCount(SaleTabsCount counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                UcReportSearchPishFactor ZoneVeryfiOrderList =
                    SharedClassStatic.DashboardVerifyOrder as UcReportSearchPishFactor;
                ZoneVeryfiOrderList.ucPaging.ResetPageIndex();
                ZoneVeryfiOrderList.ucPaging.TotalCount = counts.NotVerifiedPishFactorCount ?? 0;
                SharedClassStatic.DashboardVerifyOrder = ZoneVeryfiOrderList;

                UcReportSearchPishFactor ZoneConfirmOrderList =
                    SharedClassStatic.DashboardConfirmOrder as UcReportSearchPishFactor;
                ZoneConfirmOrderList.ucPaging.ResetPageIndex();
                ZoneConfirmOrderList.ucPaging.TotalCount = counts.VerifiedPishFactorCount ?? 0;
                SharedClassStatic.DashboardConfirmOrder = ZoneConfirmOrderList;
            }));
        }

        //نمایش پیش فاکتور در حالت ثبت
        public static void RefreshSaleVerifyPageCount(SaleTabsCount counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                if (SharedClassStatic.DashboardVerifyPishfactor != null)
                {
                    UcReportSearchPishFactor ZoneVeryfiPishfactorList =
                        SharedClassStatic.DashboardVerifyPishfactor as UcReportSearchPishFactor;
                    ZoneVeryfiPishfactorList.ucPaging.ResetPageIndex();
                    ZoneVeryfiPishfactorList.ucPaging.TotalCount = counts.NotVerifiedPishFactorCount ?? 0;
                    SharedClassStatic.DashboardVerifyPishfactor = ZoneVeryfiPishfactorList;
                }
            }));
        }

        //نمایش سفارش در حالت ثبت
        public static void RefreshOrderVerifyPageCount(SaleTabsCount counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                if (SharedClassStatic.DashboardVerifyOrder != null)
                {
                    UcReportSearchPishFactor ZoneVeryfiOrderList =
                        SharedClassStatic.DashboardVerifyOrder as UcReportSearchPishFactor;
                    ZoneVeryfiOrderList.ucPaging.ResetPageIndex();
                    ZoneVeryfiOrderList.ucPaging.TotalCount = counts.NotVerifiedPishFactorCount ?? 0;
                    SharedClassStatic.DashboardVerifyOrder = ZoneVeryfiOrderList;
                }
            }));
        }

        //نمایش پیش فاکتور و فاکتور در حالت تأیید
        public static void RefreshSaleConfirmAndFactorsPageCount(SaleTabsCount counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                if (SharedClassStatic.DashboardConfirmPishfactor != null)
                {
                    UcReportSearchPishFactor ZoneConfirmPishfactorList =
                        SharedClassStatic.DashboardConfirmPishfactor as UcReportSearchPishFactor;
                    ZoneConfirmPishfactorList.ucPaging.ResetPageIndex();
                    ZoneConfirmPishfactorList.ucPaging.TotalCount = counts.VerifiedPishFactorCount ?? 0;
                    SharedClassStatic.DashboardConfirmPishfactor = ZoneConfirmPishfactorList;

                    UcReportSearchFactor ZoneConfirmFactorList = SharedClassStatic.DashboardFactors as UcReportSearchFactor;
                    ZoneConfirmFactorList.ucPaging.ResetPageIndex();
                    ZoneConfirmFactorList.ucPaging.TotalCount = counts.FactorCount ?? 0;
                    SharedClassStatic.DashboardFactors = ZoneConfirmFactorList;
                }
            }));
        }

        //نمایش سفارش و فاکتور در حالت تأیید
        public static void RefreshOrderConfirmAndFactorsPageCount(SaleTabsCount counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                if (SharedClassStatic.DashboardConfirmOrder != null)
                {
                    UcReportSearchPishFactor ZoneConfirmOrderList =
                        SharedClassStatic.DashboardConfirmOrder as UcReportSearchPishFactor;
                    ZoneConfirmOrderList.ucPaging.ResetPageIndex();
                    ZoneConfirmOrderList.ucPaging.TotalCount = counts.VerifiedPishFactorCount ?? 0;
                    SharedClassStatic.DashboardConfirmOrder = ZoneConfirmOrderList;

                    UcReportSearchFactor ZoneConfirmFactorList = SharedClassStatic.DashboardFactors as UcReportSearchFactor;
                    ZoneConfirmFactorList.ucPaging.ResetPageIndex();
                    ZoneConfirmFactorList.ucPaging.TotalCount = counts.FactorCount ?? 0;
                    SharedClassStatic.DashboardFactors = ZoneConfirmFactorList;
                }
            }));
        }

        //نمایش فاکتور در حالت تأیید
        public static void RefreshSaleFactorPageCount(SaleTabsCount counts)
        {
            Application.Current.Dispatcher.Invoke((Action) (() =>
            {
                if (SharedClassStatic.DashboardFactors != null)
                {
                    UcReportSearchFactor ZoneConfirmFactorList = SharedClassStatic.DashboardFactors as UcReportSearchFactor;
                    ZoneConfirmFactorList.ucPaging.ResetPageIndex();
                    ZoneConfirmFactorList.ucPaging.TotalCount = counts.FactorCount ?? 0;
                    SharedClassStatic.DashboardFactors = ZoneConfirmFactorList;
                }
            }));
        }

        public int GetDashBoardRowCount()
        {
            return DashBoardRowCount;
        }

        /// <summary>
        /// Returns to the first page before searching, so a new filter never starts on a page
        /// beyond the new result.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = this.SearchPishFactor();
        }

        /// <summary>
        /// Loaded can fire more than once, so the items are cleared and rebuilt each time, with a
        /// placeholder at index 0 whose Tag is 0. The first search happens here only when no
        /// earlier search has bound the grid.
        /// </summary>
        private void cmbVisitor_Loaded(object sender, RoutedEventArgs e)
        {
            cmbVisitor.Items.Clear();
            cmbVisitor.Items.Add(new ComboBoxItem()
            {
                Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                Tag = 0
            });
            foreach (var item in new LoadComboBoxes().LoadVisitor())
            {
                cmbVisitor.Items.Add(item);
            }

            if (grdFactor.ItemsSource == null)
            {
                this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof (UcReportSearchPishFactor));
                this.PagingInitial();
            }
        }

        /// <summary>
        /// Space toggles the customer drop-down. While it is open it closes only if the customer
        /// search box is empty, so a space can still be typed into a name being searched.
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
        }
        
        /// <summary>
        /// Moves keyboard focus to the next element in tab order; nothing happens when the focused
        /// element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);

                // Change keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clearing the selection and focusing the search box inside the drop-down lets typing go
        /// straight to the customer search.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        /// <summary>
        /// When a customer was picked in the search form (ID &gt; 0) and the placeholder is not
        /// selected, index 1 is selected so that the search sees the customer filter as active
        /// (SelectedIndex &gt; 0).
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (CustomerFrm.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Rebuilds the print buttons from the layouts returned for atf and hooks each one to
        /// ucSearchPishFactor_Click, which reads the layout ID from the button's Tag.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                List<csReportFilePrint> _List = new csReportFilePrint().GetPrintFile(atf, "");
                foreach (csReportFilePrint Item in _List)
                {
                    stpPrint.Children.Add(Item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchPishFactor_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Fills a header with the chosen customer, visitor and user names (null when a combo is on
        /// its placeholder), checks access, and prints the grid's filtered and sorted rows with the
        /// layout from the clicked button.
        /// </summary>
        private void ucSearchPishFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader serachHeader = new csSearchHeader();
                serachHeader.CustomerName = cmbCustomer.SelectedIndex > 0
                    ? CustomerFrm.CustomerCode.NameFamily.ToString()
                    : null;
                serachHeader.VisitorName = cmbVisitor.SelectedIndex > 0
                    ? (cmbVisitor.SelectedItem as ComboBoxItem).Content.ToString()
                    : null;
                serachHeader.UserName = cmbUsers.SelectedIndex > 0
                    ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString()
                    : null;

                // ReferID 33 needs access code 506 and 46 needs 507; any other ReferID always gets
                // the access-denied message.
                if (ReferID == 33 ?
                    !csForSetting.CheckAccessUser(506, null) :
                    ReferID == 46 ?
                        !csForSetting.CheckAccessUser(507, null) :
                        true)
                {
                    AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                        Lang.ChangLanguage("Header.Message", "پيام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if (grdFactor.ItemsSource != null)
                {
                    string ID = (sender as Button).Tag.ToString();

                    var records = GridManager<ClassFactor>.GetFilteredSortData(grdFactor);
                    // When option 21 is explicitly false, the remain amounts are zeroed on the
                    // rows before printing, matching the removed remain column.
                    if (new ClassUserOptions().UserOption_boolValue(21) == false)
                    {
                        foreach (ClassFactor item in records)
                        {
                            item.Remain = 0;
                            item.RemainCustomer = 0;
                        }
                    }

                    new csPrintPrepare().ShowOperation_PishFactorPrint(ID, SharedClassStatic.USID, ToolTip?.ToString(),
                        dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, records);
                    // The log entry uses code 506 for ReferID 33 and 507 otherwise, together with
                    // the selected date range.
                    new csForSetting().SaveLog(ReferID == 33 ? 506 : 507, 0, null, null,
                        dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The main part of the split button prints with the first layout in the drop-down; nothing
        /// happens when no layouts were loaded.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button bt = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchPishFactor_Click(bt, null);
            }
        }

        /// <summary>
        /// Picker mode takes precedence; otherwise non-report mode opens the row for editing and
        /// report mode opens it with the last argument true.
        /// </summary>
        private void pishfactorDoubleClick()
        {
            if (isEditFactor)
                EditPishFactor();
            else if (!IsReport)
                GoToEditPishFactor();
            else if (IsReport)
                ShowPishFactor();
        }

        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.pishfactorDoubleClick();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بردن به پیش فاکتور برای ویرایش
        /// </summary>
        private void GoToEditPishFactor()
        {
            try
            {
                Window cWindow = frmPass as Window;

                //اگر کاربر باشد زمانی آیتمی انتخاب کرده باشد
                if (grdFactor.SelectedItem != null && frmPass != null &&
                    (grdFactor.ItemsSource as List<ClassFactor>).Count > 0)
                {
                    var method = ((hubProxy != null && DashBoardConnection != null)
                        ? frmPass.GetType().GetMethod("loadDashBoardPishFactorConfirm")
                        : frmPass.GetType().GetMethod("loadPishFactorConfirm"));

                    if (method != null)
                    {
                        object chi = null;
                        if ((hubProxy != null && DashBoardConnection != null))
                        {
                            chi = method.Invoke(frmPass,
                                new object[]
                                {
                                    hubProxy, DashBoardConnection, ReferID,
                                    (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum, type, false
                                });
                        }
                        else
                        {
                            chi = method.Invoke(frmPass,
                                new object[]
                                {
                                    ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum, type, false
                                });
                        }

                        // The tab title is the label for ReferID 33 or the orders label, then the
                        // number formatted with "#.##". For example, 125 gives "125" and 12.5
                        // gives "12.5", while 0 gives an empty string; a null number throws and is
                        // reported by the catch.
                        CloseableTabItem TI = new CloseableTabItem
                        {
                            Content = chi,
                            Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID,
                            Title = ((grdFactor.SelectedItem as ClassFactor).Factor_ReferID == 33
                                        ? Lang.ChangLanguage("General.PishFactor", "پیش فاکتور")
                                        : Lang.ChangLanguage("Message.Orders", "سفارش")) + " " +
                                    (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##")
                        };
                        // When the tab unloads, the list is searched again so that changes made in
                        // the tab show up; any other removal of the tab from the visual tree also
                        // triggers it.
                        TI.Unloaded += TI_Unloaded;

                        tbcMain.Items.Add(TI);
                        // Focus is deferred through the dispatcher so that it is set after the new
                        // tab has been added and loaded.
                        this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void TI_Unloaded(object sender, RoutedEventArgs e)
        {
            SearchPishFactor();
        }

        /// <summary>
        /// ویرایش پیش فاکتور
        /// </summary>
        private void EditPishFactor()
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    idEditPishFactor = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        ///نمایش پیش فاکتور
        /// </summary>
        private void ShowPishFactor()
        {
            try
            {
                Window cWindow = frmPass as Window;

                //اگر کاربر باشد زمانی آیتمی انتخاب کرده باشد
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    var method = frmPass.GetType().GetMethod("loadPishFactorConfirm");

                    if (method != null)
                    {
                        object chi = method.Invoke(frmPass,
                            new object[] {ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum, type, true});

                        CloseableTabItem TI = new CloseableTabItem
                        {
                            Content = chi,
                            Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID,
                            Title = ((grdFactor.SelectedItem as ClassFactor).Factor_ReferID == 33
                                ? Lang.ChangLanguage("General.PishFactor", "پیش فاکتور")
                                : Lang.ChangLanguage("Message.Orders", "سفارش")) + " " +
                                    (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##")
                        };

                        tbcMain.Items.Add(TI);
                        this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps each checked row (selectrow1) of the current List&lt;ClassFactor&gt; items source
        /// to a csRasCheque with its count, date and total amount; the effective date falls back to
        /// the factor date when there is no clearing date. GetAverageChequ returns two strings that
        /// go into the totals row.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                string Ras_Date = "";
                string Ras_Price = "";
                List<csRasCheque> _lt = new List<csRasCheque>();
                _lt = (grdFactor.ItemsSource as List<ClassFactor>)
                    .Where((Func<ClassFactor, bool>) (w => w.selectrow1))
                    .ToList()
                    .Select(c => new csRasCheque
                    {
                        Ras_Count = c.TotalCount,
                        Ras_Date = c.Factor_FactorDate,
                        Ras_Price = c.Factor_TotalAmount,
                        Ras_Date_Effected = c.Factor_ClearingDate ?? c.Factor_FactorDate
                    })
                    .ToList();

                new GetAverageChequ().CalculateRasReport2(_lt, out Ras_Date, out Ras_Price);

                txbRasPrice.Text = Ras_Price;
                txbRasDate.Text = Ras_Date;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSearch_Loaded(object sender, RoutedEventArgs e)
        {
            grdFactor.Focus();
            grdFactor.SelectedItem = 0;
        }

        /// <summary>
        /// Prints the grid through the view, logging with code 506 for ReferID 33 and 507
        /// otherwise.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdFactor, viewdev
                    , ReferID == 33 ? 506 : 507);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The sheet title depends on ReferID 33 versus any other value, and the log code follows
        /// the same rule as printing.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdFactor,
                    ReferID == 33 ? "ليست پيش فاکتورها" : "ليست سفارشات"
                    , ReferID == 33 ? 506 : 507);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Collapsing the expander saves the current column layout under key 116, the key
        /// LoadGridSetting reads.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdFactor.Columns.ToList(), 116);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// KeyboardShortcut maps the pressed key to an operation; only F7 is handled here, and it
        /// searches from the first page when the search button is enabled.
        /// </summary>
        private void ucSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int) e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.F7:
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
        /// Sorts only the rows already bound, the current page, in memory: 1 by amount ascending, 2
        /// descending, 3 by date ascending, 4 descending; 0 leaves the order unchanged. Each branch
        /// rebinds a new List so later casts to List&lt;ClassFactor&gt; still work.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    List<ClassFactor> Factors = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = Factors.OrderBy(s => s.Factor_TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    List<ClassFactor> Factors = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = Factors.OrderByDescending(s => s.Factor_TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    List<ClassFactor> Factors = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = Factors.OrderBy(s => s.Factor_FactorDate).ToList();
                }

                if (cmbSortGrid.SelectedIndex == 4)
                {
                    List<ClassFactor> Factors = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = Factors.OrderByDescending(s => s.Factor_FactorDate).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sends the IDs of the checked rows as marks and the IDs of every row on the current page
        /// as the removal set, under the same 0, 29 and USID arguments that LoadMark reads, so
        /// unchecking a row and saving drops its mark.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<long> Transaction =
                    (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1)
                    .Select(w => Convert.ToInt64(w.Factor_ID))
                    .ToList();

                List<long> Remove =
                    (grdFactor.ItemsSource as List<ClassFactor>)
                    .Select(w => Convert.ToInt64(w.Factor_ID))
                    .ToList();

                bool _Result = LoadOperationSelect.SaveMarks(Transaction, 0, 29, SharedClassStatic.USID, Remove);

                if (_Result)
                {
                    AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"),
                        Lang.ChangLanguage("Message.Warning", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks each row whose Factor_ID matches a saved mark, rebinds the list, and shows the
        /// totals row only when at least one row is checked, in which case CalculateRas fills it.
        /// It expects the grid to hold a List&lt;ClassFactor&gt;.
        /// </summary>
        private void LoadMark()
        {
            List<ClassFactor> Transactions = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
            List<MarkDetail> Marks = LoadOperationSelect.LoadMarks(0, 29, SharedClassStatic.USID);

            foreach (var item in Transactions)
            {
                if (Marks.Any(w => w.MarkDetail_DocumentCodeID == item.Factor_ID))
                    item.selectrow1 = true;
            }

            grdFactor.ItemsSource = null;
            grdFactor.ItemsSource = Transactions;

            IsSelect = Marks != null ? Marks.Count + 1 : 1;

            if (grdFactor.ItemsSource != null)
            {
                if (!(grdFactor.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    this.CalculateRas();
                }
            }
        }

        /// <summary>
        /// Enter in the start field copies it into an empty end field and moves there. Example: a
        /// start of 120 with an empty end makes the end 120, which limits the search to that one
        /// number.
        /// </summary>
        private void txtStartNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    txtEndNum.Text = txtEndNum.Text == "" ? txtStartNum.Text : txtEndNum.Text;
                    txtEndNum.Focus();
                    txtEndNum.SelectAll();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtEndNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Like the search button, starts again from the first page.
                    btnSearch_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same behaviour as the start number field, applied to the request number range.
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
                    // Like the other end field, this searches from the first page.
                    btnSearch_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Flips the selected row's mark flag, then, if the edited column is the select column,
        /// hides or shows the totals row and recomputes it from all checked rows.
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
                    this.CalculateRas();
                }
            }
        }

        /// <summary>
        /// After confirmation, passes every row currently bound (the current page) to
        /// AggregationPishFactor, then searches again to show the result.
        /// </summary>
        private void menuTajmie_Click(object sender, RoutedEventArgs e)
        {
            if (AsanMessageBox.csAsanMessageBox.Show("تمام پیش فاکتورهای هر شخص در لیست زیر که مبلغ ویزیت ندارند، تجمیع شوند؟",
                "",
                MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                var records = grdFactor.ItemsSource as List<ClassFactor>;
                PishFactor_Helper ff = new PishFactor_Helper();
                ff.AggregationPishFactor(records);
                this.SearchPishFactor();
            }
        }

        /// <summary>
        /// Reads the first distribution record for the selected row and parses its latitude and
        /// longitude after replacing both '.' and '/' with the current culture's decimal separator.
        /// For example, "35/70" becomes 35.7 in a culture that uses '.'. A latitude of 0, or no
        /// record at all, shows the not-found message instead of the map.
        /// </summary>
        private void menuLocation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int fid = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;

                double latitude = 0;
                double longitude = 0;

                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    List<DistributionPishFactor> location = db.DistributionPishFactors.Where(p => p.PishFactorID == fid).ToList();

                    string cultureInfo = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                    if (location.Any())
                    {
                        string latitudeStr = location.First().Latitude.Replace(".", cultureInfo).Replace("/", cultureInfo);
                        string longitudeStr = location.First().Longitude.Replace(".", cultureInfo).Replace("/", cultureInfo);

                        latitude = double.Parse(latitudeStr);
                        longitude = double.Parse(longitudeStr);
                    }
                }

                if (latitude != 0)
                {
                    Report.SQLReport.Controls.Map.winMap window = new Report.SQLReport.Controls.Map.winMap(latitude, longitude);
                    window.ShowDialog();
                }
                else
                {
                    AsanMessageBox.csAsanMessageBox.Show("موقعیتی برای این عملکرد یافت نشد.", "",
                MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void grdFactor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
            }
        }

        /// <summary>
        /// Like menuTajmie_Click, but the selected row's customer ID (0 when null) is passed as
        /// well, and the prompt names that customer.
        /// </summary>
        private void menuTajmieForeachPerson_Click(object sender, RoutedEventArgs e)
        {
            if (grdFactor.SelectedItem == null)
                return;

            string msg = $"تمام پیش فاکتورهای {(grdFactor.SelectedItem as ClassFactor).CustomerName} در لیست زیر که مبلغ ویزیت ندارند، تجمیع شوند؟";

            if (AsanMessageBox.csAsanMessageBox.Show(msg, "",MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                var records = grdFactor.ItemsSource as List<ClassFactor>;
                int? CustomerId = (grdFactor.SelectedItem as ClassFactor).Factor_CustomerID;
                PishFactor_Helper ff = new PishFactor_Helper();
                ff.AggregationPishFactor(records, CustomerId ?? 0);
                this.SearchPishFactor();
            }
        }

        /// <summary>
        /// انتقال به بایگانی گردش
        /// </summary>
        private void menuArchive_Click(object sender, RoutedEventArgs e)
        {
            if (grdFactor.SelectedItem == null)
                return;

            int? ID = (grdFactor.SelectedItem as ClassFactor).Factor_ID;

            ChangeStatusPishfactor(ID, 10);

            this.SearchPishFactor();
        }

        /// <summary>
        /// تغییر دادن وضعیت پیشفاکتور
        /// </summary>
        /// <param name="PishFactorID"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public bool ChangeStatusPishfactor(int? PishFactorID, int Status)
        {
            try
            {
                using (AccountingDataContextDataContext db =
                    new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    PishFactor p = db.PishFactors.Where(X => X.PishFactor_ID == PishFactorID).FirstOrDefault();
                    p.PishFactor_Status = Status;
                    db.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return false;
            }
        }
    }

    /// <summary>
    /// Value converter for the status column: 0 and 1 have their own labels, and every other
    /// integer gets the third label. A value that is not a boxed int throws InvalidCastException.
    /// </summary>
    public class convertStatus : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((int) value == 0) return "تأیید نشده";
            if ((int) value == 1) return "تأیید شده";

            return "قطعی شده";
        }

        /// <summary>
        /// One-way only: converting back always throws NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
