/*
 * A WPF user control that searches cash journal entries through
 * ClassFillMyForm.GetDocumentCashJournal and shows them one page at a time in a DevExpress grid
 * with debit and credit totals. referId sets the report kind: the mark category, the cash-box list
 * and the access/log code (273, 274 or 267) that gate and record printing and export. The
 * parameterised constructor fills the filter combos, wires the paging command and runs a first
 * search; paging, the Search button and the search shortcut all rerun SearchFactorDetail, which
 * also re-applies saved marks. Ticked rows feed CalculateRas, which fills a separate summary row,
 * and menu items save or restore those ticks, print, export or re-sort the loaded page.
 */
namespace Report.SQLReport.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using AccountingDataContext;
    using DevExpress.Xpf.Grid;
    using FarsiLibrary.WPF.Controls;
    using Microsoft.Windows.Controls;
    using Report.fld_Report;
    using Report.SQLReport.Classess;
    using SharedDLL;
    using SharedDLL.GartevelMessageBox;
    using SharedDLL.DocumentEngine.OperationLoad;
    using SharedDLL.fld_Control;
    using SharedDLL.fld_Control.fld_OnDemandControl;
    using SharedDLL.fld_Control.fld_SearchControl;
    using SharedDLL.fld_ControlClass;
    using SharedDLL.fld_ControlClass.ChequAvrage;
    using SharedDLL.fld_ControlClass.classes;
    using SharedDLL.fld_ControlClass.fld_AccountDocument;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using SharedDLL.fld_ControlClass.onDemandClass;
    using SharedDLL.GetFromSharedDLL;
    using SharedDLL.TranslateLanguage.Classes;

    /// <summary>
    /// Interaction logic for UcReportAllCashPay.xaml
    /// </summary>
    public partial class UcReportAllCashPay : UserControl
    {
        /// <summary>
        /// Paging command handed to ucPaging; PagingInitial binds it to
        /// OnChangeIndexCommandHandler. Being readonly, it can only be set in a constructor, and
        /// the parameterless constructor leaves it null.
        /// </summary>
        private readonly RoutedUICommand changedIndex;

        /// <summary>
        /// Report kind: 0 sends no refer filter to the search, 1 switches the cash-box list to
        /// LoadCashArzi, and 3 and 4 pick access and log codes 273 and 274; any other value uses
        /// 267.
        /// </summary>
        private int referId = 0;
        /// <summary>
        /// Mark category used to save and load ticked rows; loadForm sets it from referId, and
        /// other referId values such as 2 keep the default of 1.
        /// </summary>
        private int TypeMark = 1;
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Rows of the current page as returned by the last search.
        /// </summary>
        private List<ClassCash> lstFactorResult = new List<ClassCash>();
        /// <summary>
        /// Key passed to csReportFilePrint.GetPrintFile to get the print buttons for this report.
        /// </summary>
        private int atf = 9;
        /// <summary>
        /// Set to the number of loaded marks plus one whenever marks are applied.
        /// </summary>
        private int IsSelect = 0;
        /// <summary>
        /// Shared by LoadMark and MenuSaveMark_Click_1 to read and write marks.
        /// </summary>
        private GetReportLoad LoadOperationSelect = new GetReportLoad();

        /// <summary>
        /// Only builds the XAML: no combos are filled, no paging command is created and no search
        /// runs.
        /// </summary>
        public UcReportAllCashPay()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Order matters here: changedIndex must exist before loadForm, because PagingInitial hands
        /// it to ucPaging and binds its handler.
        /// </summary>
        public UcReportAllCashPay(int _referId = 0)
        {
            this.referId = _referId;
            this.InitializeComponent();
            // Index 0 of cmbSortGrid keeps the server order; cmbSortGrid_DropDownClosed reorders
            // only for indexes 1 to 6.
            this.cmbSortGrid.SelectedIndex = 0;
            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcJReportSaleBuy1));
            // Fills the filters and runs the first search, so the grid already holds page one when
            // the control is shown.
            this.loadForm();
        }

        private void loadForm()
        {
            var clsGridManager = new csSettDevGrid();
            // Restores saved column layout under key 120, the same key Expander_Collapsed_1 saves
            // to.
            clsGridManager.LoadGridSetting(this.grdCashPay.Columns.ToList(), 120);

            // User option 452 shows the time pickers, and their visibility is what makes
            // SearchFactorDetail send time-of-day limits.
            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                this.stpTime.Visibility = Visibility.Visible;
            }

            try
            {
                // referId 0 gives 15, 1 gives 32, 3 gives 16, 4 gives 17; the first if is
                // separate, but 0 matches none of the later branches, so it keeps 15.
                if (this.referId == 0)
                {
                    this.TypeMark = 15;
                }
                if (this.referId == 1)
                {
                    this.TypeMark = 32;
                }
                else if (this.referId == 3)
                {
                    this.TypeMark = 16;
                }
                else if (this.referId == 4)
                {
                    this.TypeMark = 17;
                }
                // The combos are filled before PagingInitial runs the first search, so that search
                // sees each filter at its placeholder (index 0) and sends no filter for it.
                this.LoadCash();
                this.LoadUser();
                this.SetFloatlist();
                // Only Hour and Minute of these pickers are read later, so the day part is never
                // used; the defaults mean 00:00 to 23:59.
                this.tpkStart.Value = new DateTime(
                    DateTime.Now.Year,
                    DateTime.Now.Month,
                    2,
                    0,
                    0,
                    0);
                this.tpkEnd.Value = new DateTime(
                    DateTime.Now.Year,
                    DateTime.Now.Month,
                    2,
                    23,
                    59,
                    59);

                // Binds the paging command and runs the first search, storing the returned row
                // count in ucPaging.TotalCount.
                this.PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills cmbFloatCode with a placeholder at index 0 followed by every float code;
        /// SearchFactorDetail sends a code only when the index is above 0.
        /// </summary>
        public void SetFloatlist()
        {
            try
            {
                List<csFloatCode> lstfloatctacode = new List<csFloatCode>();
                lstfloatctacode.Add(new csFloatCode() { floatCodeID = 0, floatCodeTitle = "انتخاب کنید..." });
                LoadfloatCodeAndReferfloat lstfloat = new LoadfloatCodeAndReferfloat();
                lstfloatctacode.AddRange(lstfloat.GetListOffloatCode().ToList());
                this.cmbFloatCode.ItemsSource = lstfloatctacode;
                this.cmbFloatCode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// متدی که برای تغییر اندیس در صورت چند صفحه ای شدن گزارش استفاده می گردد.
        /// </summary>
        /// <param name="sender">شیء ارسال کننده داده</param>
        /// <param name="e">مقدار دهنده رویداد روتینگ دستورات</param>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Paging already holds the new PageIndex and PageSize here; SearchFactorDetail reads
            // them directly from ucPaging.
            var firstItem = this.ucPaging.PageIndex;
            var pageSize = this.ucPaging.PageSize;

            // به ازای تغییر در مقدار شاخص و سایز باید تعداد مجموع رکورد ها بازیابی شوند
            this.ucPaging.TotalCount = this.SearchFactorDetail();
        }

        /// <summary>
        /// Wires the paging command to this control's CommandBindings so that page changes in
        /// ucPaging reach OnChangeIndexCommandHandler.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                //===Paging
                this.ucPaging.ChangedIndexCommand = this.changedIndex;
                var commandBinding = new CommandBinding
                {
                    Command = this.changedIndex
                };
                commandBinding.Executed += this.OnChangeIndexCommandHandler;
                this.CommandBindings.Add(commandBinding);
                //===Paging
                this.ucPaging.TotalCount = this.SearchFactorDetail();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads every filter, checks the ranges, loads one page of cash journal rows and fills the
        /// grid, the marks and the debit/credit totals. It returns the total row count for paging.
        /// It returns 0 when a range check fails or an exception is caught before the query sets
        /// rowcount.
        /// </summary>
        private int SearchFactorDetail()
        {
            // Stays 0 unless GetDocumentCashJournal sets it through its out parameter.
            int rowcount = 0;
            try
            {
                // Always null; it is the value sent as the customer filter when no customer is
                // chosen.
                int? Factor_Code = null;
                decimal? SumCredit = 0,
                    SumDebit = 0;
                int? intStartnum = null;
                int? intEndNum = null;

                // Empty number boxes mean no bound; non-numeric text makes Convert.ToInt32 throw,
                // and the catch below then returns 0.
                if (this.txtStartNum.Text != "")
                {
                    intStartnum = Convert.ToInt32(this.txtStartNum.Text);
                }

                if (this.txtEndNum.Text != "")
                {
                    intEndNum = Convert.ToInt32(this.txtEndNum.Text);
                }

                // The date comes from the date picker and the hour and minute from the time
                // picker; start seconds are 0 and end seconds 59, so start 08:30 and end 17:45
                // cover 08:30:00 to 17:45:59 of the chosen days.
                DateTime? startTime =
                    (DateTime?)this.dtpStart.SelectedDateTime;
                // The 1800-01-01 fallback only gives a valid DateTime when no start date is
                // chosen; the date itself is then not sent, but its TimeOfDay still is when the
                // time pickers are visible.
                var StartDate = new DateTime(
                    (startTime ?? new DateTime(1800, 1, 1)).Year,
                    (startTime ?? new DateTime(1800, 1, 1)).Month,
                    (startTime ?? new DateTime(1800, 1, 1)).Day,
                    this.tpkStart.Value?.Hour ?? 0,
                    this.tpkStart.Value?.Minute ?? 0,
                    0);
                DateTime? endtime = (DateTime?)this.dtpEnd.SelectedDateTime;
                // Without a chosen end date, this uses today's day plus 100 years with 23:59:59 by
                // default; only the time part can reach the query.
                var EndDate = new DateTime(
                    (endtime ?? DateTime.Now.AddYears(100)).Year,
                    (endtime ?? DateTime.Now.AddYears(100)).Month,
                    (endtime ?? DateTime.Now.AddYears(100)).Day,
                    this.tpkEnd.Value?.Hour ?? 23,
                    this.tpkEnd.Value?.Minute ?? 59,
                    59);

                // A lifted comparison with a null side is false, so this fires only when both
                // bounds are given, for example start 50 and end 10.
                if (intStartnum > intEndNum && intStartnum != null && intEndNum != null)
                {
                    csGartevelMessageBox.Show(
                                        this.Lang.ChangLanguage(
                                            "Message.TheNumberIsLargerThanTheNumber",
                                            "شماره شروع بزرگتر از شماره پایان می باشد"),
                                        this.Lang.ChangLanguage("Message.Error", "خطا"),
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Hand);
                    return 0;
                }

                // Compares dates only; on the same day a start time later than the end time passes
                // this check.
                if (this.dtpStart.SelectedDateTime != null && this.dtpEnd.SelectedDateTime != null && this.dtpStart.SelectedDateTime.Value.Date > this.dtpEnd.SelectedDateTime.Value.Date)
                {
                    csGartevelMessageBox.Show(
                                        this.Lang.ChangLanguage(
                                            "Message.TheDateIsLargerThanTheDate",
                                            "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                                        this.Lang.ChangLanguage("Message.Error", "خطا"),
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Hand);
                    return 0;
                }

                // Always null and used as the "no value" for the coding, cash-box and project
                // arguments.
                int? projectId = null;
                var clsFillClasses = new ClassFillMyForm();
                // Each filter is sent only when its combo is past the placeholder at index 0. The
                // coding argument uses the chosen float coding's ParentCoding_Coding. If the
                // coding combo holds only its empty entry and a customer is chosen, it uses the
                // customer's own Customer_Coding; in all other cases it is null. Page index and
                // size come from ucPaging, and the call returns the row count and both sums
                // through out parameters.
                this.lstFactorResult = clsFillClasses.GetDocumentCashJournal(
                    SharedClassStatic.USID,
                    this.cmbUsers.SelectedIndex > 0
                        ? (int?)Convert.ToInt32(((ComboBoxItem)this.cmbUsers.SelectedItem).Tag.ToString())
                        : null,
                    this.ucCustomer.CustomerCode.Customer_ID != 0 && this.cmbCustomer.SelectedIndex > 0
                        ? (int?)this.ucCustomer.CustomerCode.Customer_ID
                        : Factor_Code,
                    this.cmbPrimeryfloatCoding.SelectedIndex > 0
                        ? (this.cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ??
                          (long?)projectId
                        : (this.cmbPrimeryfloatCoding.Items.Count <= 1
                              ? this.cmbCustomer.SelectedIndex > 0
                                    ? this.ucCustomer.CustomerCode.Customer_Coding ??
                                      (long?)projectId
                                    : null
                              : null),
                    this.cmbCash.SelectedIndex > 0
                        ? (int?)Convert.ToInt32(((ComboBoxItem)this.cmbCash.SelectedItem).Tag.ToString())
                        : projectId,
                    projectId,
                    startTime != null ? (DateTime?)StartDate : null,
                    endtime != null ? (DateTime?)EndDate : null,
                    intStartnum,
                    intEndNum,
                    this.referId == 0 ? null : (int?)this.referId,
                    this.stpTime.Visibility == Visibility.Visible ? StartDate.TimeOfDay : (TimeSpan?)null,
                    this.stpTime.Visibility == Visibility.Visible ? EndDate.TimeOfDay : (TimeSpan?)null,
                    this.cmbFloatCode.SelectedIndex > 0 ? (int?)((csFloatCode)this.cmbFloatCode.SelectedItem).floatCodeID : null,
                    this.ucPaging.PageIndex,
                    this.ucPaging.PageSize,
                    out rowcount,
                    out SumDebit,
                    out SumCredit);

                // Clearing ItemsSource before assigning makes the grid rebind even when the same
                // list instance is set again.
                this.grdCashPay.ItemsSource = null;
                this.grdCashPay.ItemsSource = this.lstFactorResult;
                // Re-ticks rows saved as marks for this TypeMark and refreshes the selection
                // summary.
                this.LoadMark();
                // The "#,##" format groups thousands, so 1234567 shows as 1,234,567, while 0 shows
                // as an empty string.
                this.txbBedehkar.Text = ((decimal)SumDebit).ToString("#,##");
                this.txbBestankar.Text = ((decimal)SumCredit).ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            // Becomes ucPaging.TotalCount for every caller, so failed checks leave the pager with
            // zero rows.
            return rowcount;
        }

        #region Events

        /// <summary>
        /// New filters can give fewer pages, so the pager returns to page 1 before searching.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ucPaging.PageIndex = 1;
                this.ucPaging.TotalCount = this.SearchFactorDetail();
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
                // Placeholder with Tag 0 at index 0; SearchFactorDetail parses Tag only for
                // indexes above 0.
                lstUsers.Insert(0, new ComboBoxItem { Content = "انتخاب کنید", Tag = 0 });
                this.cmbUsers.ItemsSource = null;
                this.cmbUsers.ItemsSource = lstUsers;
                this.cmbUsers.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadCash()
        {
            try
            {
                // referId 1 lists cash boxes from LoadCashArzi, other kinds list cash boxes for
                // the current user; both get the same placeholder at index 0.
                if (this.referId == 1)
                {
                    var lstCash = new LoadComboBoxes().LoadCashArzi();
                    lstCash.Insert(0, new ComboBoxItem { Content = "انتخاب کنید", Tag = 0 });
                    this.cmbCash.ItemsSource = null;
                    this.cmbCash.ItemsSource = lstCash;
                    this.cmbCash.SelectedIndex = 0;
                }
                else
                {
                    var lstCash = new LoadComboBoxes().LoadCash(SharedClassStatic.USID);
                    lstCash.Insert(0, new ComboBoxItem { Content = "انتخاب کنید", Tag = 0 });
                    this.cmbCash.ItemsSource = null;
                    this.cmbCash.ItemsSource = lstCash;
                    this.cmbCash.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// After the customer dropdown closes, index 1 is selected when ucCustomer holds a customer
        /// with ID above 0. The coding list is then rebuilt for that ID, which resets the coding
        /// choice to its empty entry.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (this.cmbCustomer.SelectedIndex == 0)
            {
                this.cmbCustomer.SelectedIndex = 0;
            }
            else if (this.ucCustomer.CustomerCode.ID > 0)
            {
                this.cmbCustomer.SelectedIndex = 1;
            }

            this.SetPrimeryFloatcodinglist(this.ucCustomer.CustomerCode.ID);
        }

        /// <summary>
        /// Fills cmbPrimeryfloatCoding with an empty first entry (read as "nothing chosen")
        /// followed by the floating codings of the given customer; a customer without any leaves
        /// the combo with one item, and the search then uses the customer's own coding.
        /// </summary>
        private void SetPrimeryFloatcodinglist(int? customerID)
        {
            List<csPrimeryFloatCodingDetail> lst = new List<csPrimeryFloatCodingDetail>();
            lst.Add(new csPrimeryFloatCodingDetail() { Customer_ID = customerID, ParentCoding_Title = "" });
            if (customerID != null && customerID > 0)
            {
                lst.AddRange(new GetContentToFillCommon().GetPrimeryFloatCoding(customerID.Value));
            }
            this.cmbPrimeryfloatCoding.DisplayMemberPath = "ParentCoding_Title";
            this.cmbPrimeryfloatCoding.ItemsSource = lst;
            this.cmbPrimeryfloatCoding.SelectedIndex = 0;
        }

        /// <summary>
        /// Opening the dropdown clears the selection and moves focus to the customer search box in
        /// ucCustomer.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            this.cmbCustomer.SelectedItem = null;
            this.ucCustomer.txtSearchCuName.Focus();
        }

        /// <summary>
        /// Asks the host to open the selected row's accounting document: the request travels as the
        /// source of an Unloaded event raised on the parent DockPanel, with formType 1000 and the
        /// row's Accountid. With no row selected, the exception from the null row is caught and
        /// passed to ClassExceptions.
        /// </summary>
        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedItem = this.grdCashPay.SelectedItem as ClassCash;
                int? documentAccountID = selectedItem.Accountid;
                var param = new ClassCallForm { formType = 1000, idforCall = Convert.ToInt32(documentAccountID), NumForcall = 0, fishId = 0 };
                var parent = this.Parent as DockPanel;
                parent.RaiseEvent(new RoutedEventArgs(UnloadedEvent, param));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the print menu each time it loads: one button per print layout for key atf,
        /// each wired to UcReportAllCashPay_Click, which reads the button's Tag as the print mode.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                this.stpPrint.Children.Clear();

                var clsReport = new csReportFilePrint();
                var lstReport = clsReport.GetPrintFile(this.atf);

                foreach (var item in lstReport)
                {
                    this.stpPrint.Children.Add(item.pButton);
                }

                foreach (var w in this.stpPrint.Children)
                {
                    (w as Button).Click += this.UcReportAllCashPay_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button runs the first print layout, if any, with
        /// null event args.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((this.splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var x = (this.splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                this.UcReportAllCashPay_Click(x, null);
            }
        }

        /// <summary>
        /// Prints the grid rows as currently filtered and sorted, with a header naming the chosen
        /// customer, cash box and float code. It first checks access code 273, 274 or 267 by
        /// referId, and nothing is printed unless a row is selected and access is granted. A print
        /// is then written to the log under the same code.
        /// </summary>
        private void UcReportAllCashPay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var searchheader = new csSearchHeader();
                searchheader.CustomerName = this.cmbCustomer.SelectedIndex > 0
                                               ? this.ucCustomer.CustomerCode.NameFamily.ToString()
                                               : null;
                searchheader.SandoghName = this.cmbCash.SelectedIndex > 0
                                               ? ((ComboBoxItem)this.cmbCash.SelectedItem).Content.ToString()
                                               : null;
                searchheader.MarkazHazineh = this.cmbFloatCode.SelectedIndex > 0
                                               ? ((csFloatCode)this.cmbFloatCode.SelectedItem).floatCodeTitle
                                               : null;

                var myAccess = false;

                if (this.referId == 3)
                {
                    if (!csForSetting.CheckAccessUser(273))
                    {
                        csGartevelMessageBox.Show(
                            this.Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                            this.Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                        myAccess = false;
                    }
                    else
                    {
                        myAccess = true;
                    }
                }
                else if (this.referId == 4)
                {
                    if (!csForSetting.CheckAccessUser(274))
                    {
                        csGartevelMessageBox.Show(
                            this.Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                            this.Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                        myAccess = false;
                    }
                    else
                    {
                        myAccess = true;
                    }
                }
                else
                {
                    if (!csForSetting.CheckAccessUser(267))
                    {
                        csGartevelMessageBox.Show(
                            this.Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                            this.Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                        myAccess = false;
                    }
                    else
                    {
                        myAccess = true;
                    }
                }

                if (this.grdCashPay.SelectedItem != null && myAccess == true)
                {
                    string mode = (sender as Button).Tag.ToString();
                    // Takes every row the grid shows after its filters and sort, not only the
                    // ticked or selected ones.
                    List<ClassCash> lstDocument = GridManager<ClassCash>.GetFilteredSortData(this.grdCashPay);
                    var clsprint = new csPrintPrepare();
                    clsprint.AllCashPayPrint(mode,
                        SharedClassStatic.USID,
                        this.dtpStart.SelectedDateTime,
                        this.dtpEnd.SelectedDateTime,
                        this.ToolTip?.ToString(),
                        lstDocument,
                        searchheader);
                    var clssetting = new csForSetting();
                    clssetting.SaveLog(
                        this.referId == 3
                            ? 273
                            : (this.referId == 4 ? 274 : 267),
                        0,
                        null,
                        null,
                        this.dtpStart.SelectedDateTime,
                        this.dtpEnd.SelectedDateTime);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the Accountid of each ticked row under TypeMark for the current user, passing the
        /// ids of all rows on the page alongside them.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cast assumes ItemsSource is still the List<ClassCash> set by the search or
                // sorting.
                var ListAc = (List<ClassCash>)this.grdCashPay.ItemsSource;

                List<long> lstIdDocumentAC = ListAc.Where(w => w.selectrow1 == true).Select(w => Convert.ToInt64(w.Accountid)).ToList();
                List<long> lstAllDocument = ListAc.Select(w => Convert.ToInt64(w.Accountid)).ToList();
                bool success = this.LoadOperationSelect.SaveMarks(lstIdDocumentAC, 0, this.TypeMark, SharedClassStatic.USID, lstAllDocument);

                if (success)
                {
                    csGartevelMessageBox.Show(
                      this.Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"),
                    this.Lang.ChangLanguage("Message.Warning", "پیام"),
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Ticks each row on the page whose Accountid has a saved mark; unlike LoadMark, it leaves
        /// the summary row unchanged.
        /// </summary>
        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // ToList copies the list but not the rows, so setting selectrow1 changes the same
                // ClassCash objects.
                var lstdocument = (this.grdCashPay.ItemsSource as List<ClassCash>).ToList();
                var lstMark = new GetReportLoad().LoadMarks(0, this.TypeMark, SharedClassStatic.USID);

                foreach (var item in lstdocument)
                {
                    if (lstMark.Any(w => w.MarkDetail_DocumentCodeID == item.Accountid))
                        item.selectrow1 = true;
                }

                this.grdCashPay.ItemsSource = null;
                this.grdCashPay.ItemsSource = lstdocument;
                this.IsSelect = lstMark != null ? lstMark.Count + 1 : 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Called after every search. It ticks rows with saved marks, rebinds the grid, then shows
        /// the summary row only when at least one row is ticked and recalculates it. It has no
        /// catch of its own, so its exceptions reach SearchFactorDetail's handler.
        /// </summary>
        private void LoadMark()
        {
            List<ClassCash> lstdocument = (this.grdCashPay.ItemsSource as List<ClassCash>).ToList();
            List<MarkDetail> lstMark = this.LoadOperationSelect.LoadMarks(0, this.TypeMark, SharedClassStatic.USID);

            foreach (var item in lstdocument)
            {
                if (lstMark.Any(w => w.MarkDetail_DocumentCodeID == item.Accountid))
                    item.selectrow1 = true;
            }

            this.grdCashPay.ItemsSource = null;
            this.grdCashPay.ItemsSource = lstdocument;
            this.IsSelect = lstMark != null ? lstMark.Count + 1 : 1;

            if (this.grdCashPay.ItemsSource != null)
            {
                if (!(this.grdCashPay.ItemsSource as List<ClassCash>).Any(a => a.selectrow1))
                {
                    this.grdSumRow1.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.grdSumRow1.Visibility = Visibility.Visible;
                    this.CalculateRas();
                }
            }
        }

        /// <summary>
        /// Prints the grid through viewdev with the same code used for the access check.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var grdgenuralSetting = new csGeneralSettingControlOperation();
                grdgenuralSetting.PrintDev(this.grdCashPay, this.viewdev, this.referId == 3 ? 273 : (this.referId == 4 ? 274 : 267));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Exports the grid to Excel with a sheet title and code chosen by referId: 3, 4 or any
        /// other value.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var grdgenuralSetting = new csGeneralSettingControlOperation();
                grdgenuralSetting.ExcelExport(
                    this.grdCashPay,
                    this.referId == 3 ? "دفتر دریافتی صندوق" : (this.referId == 4 ? "دفتر پرداختی صندوق" : "دفتر صندوق"),
                    this.referId == 3 ? 273 : (this.referId == 4 ? 274 : 267));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the column layout under key 120 when the expander collapses, so loadForm restores
        /// it next time.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var clsdevmanageThree = new csSettDevGrid();
                clsdevmanageThree.SaveGridSetting(this.grdCashPay.Columns.ToList(), 120);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region clsFunctions

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyboardShortcut maps the pressed key to an operation; only Search is handled,
                // and only while the Search button is enabled.
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM key = KeyboardShortcut.KeyOperation;
                switch (key)
                {
                    case KeyOperationM.Search:
                        if (this.btnSearch.IsEnabled == true)
                            this.btnSearch_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sorts only the rows of the current page in memory: indexes 1/2 sort by Debtor
        /// ascending/descending, 3/4 by Creditor and 5/6 by Date. Index 0 leaves the order
        /// unchanged, and the next search or page change brings back the server order.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbSortGrid.SelectedIndex == 1)
                {
                    List<ClassCash> lstDocuments = (this.grdCashPay.ItemsSource as List<ClassCash>).ToList();
                    this.grdCashPay.ItemsSource = null;
                    this.grdCashPay.ItemsSource = lstDocuments.OrderBy(s => s.Debtor).ToList();
                }
                else if (this.cmbSortGrid.SelectedIndex == 2)
                {
                    List<ClassCash> lstDocuments = (this.grdCashPay.ItemsSource as List<ClassCash>).ToList();
                    this.grdCashPay.ItemsSource = null;
                    this.grdCashPay.ItemsSource = lstDocuments.OrderByDescending(s => s.Debtor).ToList();
                }
                else if (this.cmbSortGrid.SelectedIndex == 3)
                {
                    List<ClassCash> lstDocuments = (this.grdCashPay.ItemsSource as List<ClassCash>).ToList();
                    this.grdCashPay.ItemsSource = null;
                    this.grdCashPay.ItemsSource = lstDocuments.OrderBy(s => s.Creditor).ToList();
                }
                else if (this.cmbSortGrid.SelectedIndex == 4)
                {
                    List<ClassCash> lstDocuments = (this.grdCashPay.ItemsSource as List<ClassCash>).ToList();
                    this.grdCashPay.ItemsSource = null;
                    this.grdCashPay.ItemsSource = lstDocuments.OrderByDescending(s => s.Creditor).ToList();
                }
                else if (this.cmbSortGrid.SelectedIndex == 5)
                {
                    List<ClassCash> lstDocuments = (this.grdCashPay.ItemsSource as List<ClassCash>).ToList();
                    this.grdCashPay.ItemsSource = null;
                    this.grdCashPay.ItemsSource = lstDocuments.OrderBy(s => s.Date).ToList();
                }
                else if (this.cmbSortGrid.SelectedIndex == 6)
                {
                    List<ClassCash> lstDocuments = (this.grdCashPay.ItemsSource as List<ClassCash>).ToList();
                    this.grdCashPay.ItemsSource = null;
                    this.grdCashPay.ItemsSource = lstDocuments.OrderByDescending(s => s.Date).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Flips selectrow1 on the selected row for a change in any column. The summary row is
        /// refreshed only when the change is in colSelect: hidden when no row is ticked,
        /// recalculated otherwise.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (this.grdCashPay.SelectedItem == null)
            {
                return;
            }

            if (!(this.grdCashPay.SelectedItem as ClassCash).selectrow1)
                (this.grdCashPay.SelectedItem as ClassCash).selectrow1 = true;
            else
                (this.grdCashPay.SelectedItem as ClassCash).selectrow1 = false;

            if (e.Column == this.colSelect && this.grdCashPay.ItemsSource != null)
            {
                if (!(this.grdCashPay.ItemsSource as List<ClassCash>).Any(a => a.selectrow1))
                {
                    this.grdSumRow1.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.grdSumRow1.Visibility = Visibility.Visible;
                    this.CalculateRas();
                }
            }
        }

        /// <summary>
        /// Builds three lists from the ticked rows: all of them with their dates, those with Debtor
        /// above 0 with the debit amount, and those with Creditor above 0 with the credit amount.
        /// GetAverageChequ.CalculateRasReport returns the results as display strings.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                string Bed_Date = "";
                string Bed_Price = "";
                string Bed_Remain = "";
                string Bes_Date = "";
                string Bes_Price = "";
                string Bes_Remain = "";

                List<csRasCheque> LstAll = new List<csRasCheque>();
                List<csRasCheque> LstBed = new List<csRasCheque>();
                List<csRasCheque> LstBes = new List<csRasCheque>();

                // A ticked row with Debtor 1000 and Creditor 0 lands in LstAll and LstBed but not
                // in LstBes.
                LstAll = (from c in ((List<ClassCash>)this.grdCashPay.ItemsSource).Where(w => w.selectrow1 == true).ToList()
                             select new csRasCheque
                             {
                                 Ras_Date = c.Date,
                                 Ras_Date_Effected = c.Date
                             }).ToList();

                LstBed = (from c in ((List<ClassCash>)this.grdCashPay.ItemsSource).Where(w => w.selectrow1 == true && w.Debtor > 0).ToList()
                             select new csRasCheque
                             {
                                 Ras_Date = c.Date,
                                 Ras_Date_Effected = c.Date,
                                 Ras_Bedehkar = c.Debtor
                             }).ToList();

                LstBes = (from c in ((List<ClassCash>)this.grdCashPay.ItemsSource).Where(w => w.selectrow1 == true && w.Creditor > 0).ToList()
                             select new csRasCheque
                             {
                                 Ras_Date = c.Date,
                                 Ras_Date_Effected = c.Date,
                                 Ras_Bestankar = c.Creditor
                             }).ToList(); new GetAverageChequ().CalculateRasReport(LstAll, 
                             LstBed, 
                             LstBes,
                             out Bed_Date, 
                             out Bed_Price, 
                             out Bes_Date, 
                             out Bes_Price, 
                             out Bed_Remain, 
                             out Bes_Remain);

                // The shared remaining field shows the total remaining.
                this.txbBedDate.Text = Bed_Date;
                this.txbBedPrice.Text = Bed_Price;
                this.txbBesDate.Text = Bes_Date;
                this.txbBesPrice.Text = Bes_Price;
                this.txbBedBesRemain.Text = Bes_Remain;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion


    }
}
