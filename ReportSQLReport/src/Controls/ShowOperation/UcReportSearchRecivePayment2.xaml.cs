/*
 * Lists receive and payment operations in a paged grid, lets the user filter, mark, sort and print
 * them, and then either hands a chosen row back to the host window or opens it in a tab. The
 * constructors that take a refer value run loadForm, which fills the combos and calls
 * PagingInitial; that binds the paging control's command and runs the first Search. Search reads
 * every filter control, queries one page, refills the grid and restores stored marks through
 * LoadMark. Referid and IsReport, set at construction, decide which operation types are queried
 * and what double-click or Enter does. Marks, sorting and totals all work on the list currently
 * bound to the grid.
 */
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_RecivePay;
using SharedDLL.fld_ControlClass.fld_User;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using FarsiLibrary.WPF;
using DevExpress.Xpf.Printing;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcReportSearchRecivePayment2.xaml
    /// </summary>
    public partial class UcReportSearchRecivePayment2 : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// Turns message keys into display text, falling back to the Persian text given with each
        /// key.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Host object searched by reflection for loadReceiveConfirm or loadPayConfirm when a row
        /// is opened in report mode; if it is null nothing opens.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// False means pick mode (a chosen row closes the host window); true means report mode
        /// (rows open in tabs and the deleted and all filters are enabled).
        /// </summary>
        private bool IsReport = false;
        /// <summary>
        /// Set to the chosen row's RecivePayID just before the parent window is closed, so the
        /// caller can read it afterwards.
        /// </summary>
        public int idEditRecivePay { get; set; }
        /// <summary>
        /// Current page of query results, which is also bound to the grid after each search.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_RecivePay.ClassRecivePay> lstSearch = new List<ClassRecivePay>();
        /// <summary>
        /// Command handed to the paging control; it is created only in the constructors that take a
        /// refer value.
        /// </summary>
        private readonly RoutedUICommand changedIndex;


        /// <summary>
        /// Passed to GetPrintFile to pick which print layouts are listed under the print button.
        /// </summary>
        readonly int atf = 38;
        /// <summary>
        /// Saves and loads the user's row marks.
        /// </summary>
        SharedDLL.GetFromSharedDLL.GetReportLoad LoadOperationSelect = new SharedDLL.GetFromSharedDLL.GetReportLoad();
        #region initial
        /// <summary>
        /// Operation type filter sent to the query: 3 or 4 keeps the list to one type, null queries
        /// both; Search recomputes it whenever the type combo is visible.
        /// </summary>
        private int? Referid = null;
        /// <summary>
        /// Loads the column layout and time-picker option only; it does not fill the combos, bind
        /// paging or run a search.
        /// </summary>
        public UcReportSearchRecivePayment2()
        {
            this.InitializeComponent();
            SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid csset = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
            // Column layout is stored under key 117; Expander_Collapsed_1 saves under the same
            // key.
            csset.LoadGridSetting(grdRecivePay.Columns.ToList(), 117);
            SharedDLL.fld_ControlClass.classes.ClassUserOptions ClU = new SharedDLL.fld_ControlClass.classes.ClassUserOptions();
            // When user option 452 is on, the time pickers are shown, and Search then sends
            // time-of-day limits to the query.
            if (ClU.CheckOption_BooleanValue(452, null))
            {
                stpTime.Visibility = Visibility.Visible;
            }
            cmbTypeOperation.SelectedIndex = 0;
        }
        /// <summary>
        /// Set by LoadMark to the stored mark count plus one.
        /// </summary>
        int IsSelect = 0;
        public UcReportSearchRecivePayment2(int? Refer)
        {
            try
            {
                this.InitializeComponent();

                Referid = Refer;
                IsReport = false;
                // Must exist before loadForm, because PagingInitial binds this command to the
                // paging control.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchRecivePayment2));
                loadForm(Refer, IsReport);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        public UcReportSearchRecivePayment2(int? Refer, bool _IsReport)
        {
            try
            {
                this.InitializeComponent();
                Referid = Refer;
                IsReport = _IsReport;
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchRecivePayment2));
                loadForm(Refer, IsReport);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Sets up filters and visibility, then runs the first search through PagingInitial, so
        /// every control Search reads must already be set before the last step.
        /// </summary>
        void loadForm(int? Refer, bool _IsReport)
        {
            try
            {
                SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid csset = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
                csset.LoadGridSetting(grdRecivePay.Columns.ToList(), 117);
                SharedDLL.fld_ControlClass.classes.ClassUserOptions ClU = new SharedDLL.fld_ControlClass.classes.ClassUserOptions();
                if (ClU.CheckOption_BooleanValue(452, null))
                {
                    stpTime.Visibility = Visibility.Visible;
                }
                // Visitor items come prefilled; Search treats index 0 as no visitor filter.
                System.Collections.Generic.List<System.Windows.Controls.ComboBoxItem> Lstc = new SharedDLL.LoadComboBoxes().LoadVisitor();
                foreach (var item in Lstc)
                {
                    cmbVisitor.Items.Add(item);
                }
                Referid = Refer;
                IsReport = _IsReport;
                cmbTypeOperation.SelectedIndex = 0;
                cmbSortGrid.SelectedIndex = 0;
                // A fixed type of 3 or 4 hides the type combo, so Search leaves Referid unchanged
                // and only that type is listed.
                if (Refer == 3)
                {
                    colOperation.Visible = false;
                    cmbTypeOperation.Visibility = Visibility.Collapsed;
                    txbTypeOperation.Visibility = Visibility.Collapsed;
                }
                else if (Refer == 4)
                {
                    colOperation.Visible = false;
                    cmbTypeOperation.Visibility = Visibility.Collapsed;
                    txbTypeOperation.Visibility = Visibility.Collapsed;
                }
                // In pick mode only non-deleted rows can be listed, because the deleted and all
                // options stay disabled.
                if (IsReport == false)
                {
                    rbDelete.IsEnabled = false;
                    rbAll.IsEnabled = false;
                }
                LoadUser();
                // Only the hour and minute of these values are used: the start defaults to 00:00
                // and the end to 23:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
                PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Index 0 is an added "select" item with Tag 0, and Search treats it as no user filter.
        /// </summary>
        void LoadUser()
        {
            try
            {
                List<ComboBoxItem> items = new SharedDLL.LoadComboBoxes().LoadUsers();
                items.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = items;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion initial
        #region Search
        //فهرست رکوردهای موجود در پایگاه داده

        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding _ChangeIndexBinding = new CommandBinding() { Command = changedIndex };
                _ChangeIndexBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(_ChangeIndexBinding);
                // Search returns the total row count from the query, or 0 when the input is
                // rejected.
                ucPaging.TotalCount = Search(); //محاسبه تعداد کل رکوردها
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Runs again when the paging control changes page; Search reads PageIndex and PageSize
        /// from ucPaging itself.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;

            ucPaging.TotalCount = Search();
        }
        /// <summary>
        /// Builds the query from the filter controls, binds one page of results, restores marks and
        /// returns the total row count for the pager.
        /// </summary>
        int Search()
        {
            int totalCount = 0;
            try
            {

                // false lists only non-deleted rows, true only deleted ones, and null lists both.
                bool? IsDelete = false;
                if (rbDelete.IsChecked == true)
                {
                    IsDelete = true;
                }
                else if (rbAll.IsChecked == true)
                {
                    IsDelete = null;
                }
                int? StartNum = null;
                int? EndNum = null;
                // A non-numeric entry makes int.Parse throw; the catch logs it and 0 goes back to
                // the pager.
                if (txtStartNum.Text != "")
                {
                    StartNum = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    EndNum = int.Parse(txtEndNum.Text);
                }
                // Type combo index 1 queries refer 3, index 2 refer 4, and index 0 sends null so
                // both types are listed.
                if (cmbTypeOperation.Visibility == Visibility.Visible)
                {
                    if (cmbTypeOperation.SelectedIndex == 1)//دریافت
                    {
                        Referid = 3;
                    }
                    else if (cmbTypeOperation.SelectedIndex == 2)//تسویه اسناد دریافتنی
                    {
                        Referid = 4;
                    }
                    else
                    {
                        Referid = null;
                    }
                }
                int? Refer = null;
                DateTime StartDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                // A missing start time gives 00:00:00 and a missing end time gives 23:59:59, so an
                // unset picker does not narrow the day.
                TimeSpan ts1 = new TimeSpan(tpkStart.Value.HasValue ? tpkStart.Value.Value.Hour : 0, tpkStart.Value.HasValue ? tpkStart.Value.Value.Minute : 0, 0);
                StartDate = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, ts1.Hours, ts1.Minutes, ts1.Seconds);
                DateTime EndDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                TimeSpan ts2 = new TimeSpan(tpkEnd.Value.HasValue ? tpkEnd.Value.Value.Hour : 23, tpkEnd.Value.HasValue ? tpkEnd.Value.Value.Minute : 59, 59);
                EndDate = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day, ts2.Hours, ts2.Minutes, ts2.Seconds);
                // Both numbers must be set to compare: start 10 with end 5 shows the error and
                // returns 0, while start 10 with no end goes ahead.
                if ((StartNum ?? 0) > (EndNum ?? 0) && StartNum != null && EndNum != null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                else if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                else
                {
                    // The query gets the raw picker dates, and the times built above only while the
                    // time pickers are shown (option 452). Each filter slot takes the chosen id only when a
                    // real entry (index above 0) is selected, and otherwise gets Refer, which is
                    // always null here, so that filter is left off. The customer also needs a
                    // non-zero id from the search control.
                    lstSearch = new ClassFillMyForm().GetShowRecivePaymentOperation(null, cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : Refer, (CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0) ? CustomerFrm.CustomerCode.ID : Refer, cmbVisitor.SelectedIndex > 0 ? int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : Refer, Refer, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, stpTime.Visibility == Visibility.Visible ? ts1 : (TimeSpan?)null, stpTime.Visibility == Visibility.Visible ? ts2 : (TimeSpan?)null, StartNum, EndNum, Referid, IsDelete, null, null, ucPaging.PageIndex, ucPaging.PageSize, out totalCount);
                    grdRecivePay.ItemsSource = null;
                    grdRecivePay.ItemsSource = lstSearch;
                    // Runs after every search so marks saved for this user show again on each new
                    // page.
                    LoadMark();
                    grdRecivePay.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return totalCount;
            }
            return totalCount;
        }
        //جستجو
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // Going back to the first page first keeps a new filter from asking for a page that no
            // longer exists.
            ucPaging.ResetPageIndex(); //بازنشانی فهرست در صفحه بندی به صفحه اول
            ucPaging.TotalCount = Search(); //محاسبه تعداد کل رکوردها

        }
        #endregion Search
        #region Change Customer
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed dropdown, but on an open one it only closes it when the name
            // search box is empty, so spaces can still be typed into a name.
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
                // Enter moves focus to the next control, as Tab would.
                GoToNextTab();
            }
        }
        private void GoToNextTab()
        {
            try
            {
                // Moves focus onward from the element that holds keyboard focus; nothing happens
                // if that is not a UIElement.
                var request = new TraversalRequest(FocusNavigationDirection.Next);
                if (Keyboard.FocusedElement is UIElement keyboardFocus)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            // Index 0 means no customer filter; otherwise index 1 is selected once a customer ID
            // above 0 is chosen, and Search needs that index above 0 as well.
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (CustomerFrm.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection and focusing the name box lets the user start a customer
            // search as soon as the list opens.
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }
        #endregion  Change Customer
        #region Mark
        //update marks
        void updateTotal1()
        {
            try
            {
                ClassRecivePay objSel = grdRecivePay.SelectedItem as ClassRecivePay;
                objSel.selectrow1 = true;
                grdRecivePay.UpdateLayout();
                grdSumRow1.Visibility = Visibility.Visible;
                // Sum over nullable values skips nulls and gives 0 for no rows, so ?? 0 only
                // converts the type.
                decimal totalAmount = (grdRecivePay.ItemsSource as List<ClassRecivePay>).Where(w => w.selectrow1).Sum(s => s.TotalAmount) ?? 0;
                decimal Remain = (grdRecivePay.ItemsSource as List<ClassRecivePay>).Where(w => w.selectrow1).Sum(s => s.Remain) ?? 0;
                // With "0,##", 1234567 shows as 1,234,567 and 0 shows as 0.
                txbtotalSum.Text = totalAmount.ToString("0,##");
                txbtotalRemain1.Text = Remain.ToString("0,##");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        //update marks
        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }
        //update marks
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassRecivePay objunSel = grdRecivePay.SelectedItem as ClassRecivePay;
                objunSel.selectrow1 = false;
                if (!(grdRecivePay.ItemsSource as List<ClassRecivePay>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                decimal totalAmount = (grdRecivePay.ItemsSource as List<ClassRecivePay>).Where(w => w.selectrow1).Sum(s => s.TotalAmount) ?? 0;
                decimal Remain = (grdRecivePay.ItemsSource as List<ClassRecivePay>).Where(w => w.selectrow1).Sum(s => s.Remain) ?? 0;
                txbtotalSum.Text = totalAmount.ToString("0,##");
                txbtotalRemain1.Text = Remain.ToString("0,##");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region grdInvoiceDoubleClick
        /// <summary>
        /// Enter on a row acts like a double-click: it returns the row in pick mode or opens it in
        /// a tab in report mode.
        /// </summary>
        private void grdRecivePay_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (!IsReport)
                        GoToEditReceive();
                    else if (IsReport)
                        ShowReceive();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void grdRecivePay_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (!IsReport)
                    GoToEditReceive();
                else if (IsReport)
                    ShowReceive();


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Opens the selected row in a new tab: rows with ReferID 3 use the host's
        /// loadReceiveConfirm and all other rows use loadPayConfirm.
        /// </summary>
        void ShowReceive()
        {
            try
            {

                if (grdRecivePay.SelectedItem == null)
                    return;

                // Picks the host method by the row's own ReferID, but Referid from this control's
                // filter is what gets passed to it.
                if ((grdRecivePay.SelectedItem as ClassRecivePay).ReferID == 3)
                {
                    Window sss = frmPass as Window;
                    if (grdRecivePay.SelectedItem != null && frmPass != null)
                    {
                        MethodInfo loadMetod1 = frmPass.GetType().GetMethod("loadReceiveConfirm");

                        if (loadMetod1 != null)
                        {
                            // Calls the host method with the control's Referid, the row's
                            // RecivePayID and true; whatever it returns becomes the tab content.
                            object b = loadMetod1.Invoke(frmPass, new object[] { Referid, (grdRecivePay.SelectedItem as ClassRecivePay).RecivePayID, true });
                            CloseableTabItem TI = new CloseableTabItem() { Content = b, Tag = (grdRecivePay.SelectedItem as ClassRecivePay).RecivePayID };
                            // This branch always uses the receive prefix; with "#.##" a number of
                            // 125 shows as 125, and a missing or zero number shows as nothing.
                            TI.Title = ((grdRecivePay.SelectedItem as ClassRecivePay).ReferID == 3 ? Lang.ChangLanguage("Message.ReciveNumber", "دریافت شماره ") : Lang.ChangLanguage("Message.PaymentNumber", "پرداخت شماره") + " ") + ((grdRecivePay.SelectedItem as ClassRecivePay).RecivePayNumber ?? 0).ToString("#.##");
                            tbcMain.Items.Add(TI);
                            // Focus is set later through the dispatcher so it runs once the new
                            // tab has been added to the tab control.
                            this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                TI.Focus();
                            }));
                        }
                    }
                }

                else
                {
                    Window sss = frmPass as Window;
                    if (grdRecivePay.SelectedItem != null && frmPass != null)
                    {
                        // Same as the receive branch, but uses the host's loadPayConfirm method.
                        MethodInfo loadMetod = frmPass.GetType().GetMethod("loadPayConfirm");

                        if (loadMetod != null)
                        {
                            object b = loadMetod.Invoke(frmPass, new object[] { Referid, (grdRecivePay.SelectedItem as ClassRecivePay).RecivePayID, true });
                            var TI = new CloseableTabItem() { Content = b, Tag = (grdRecivePay.SelectedItem as ClassRecivePay).RecivePayID };
                            // Here the row's ReferID is not 3, so the title always gets the
                            // payment prefix followed by a space.
                            TI.Title = ((grdRecivePay.SelectedItem as ClassRecivePay).ReferID == 3 ? Lang.ChangLanguage("Message.ReciveNumber", "دریافت شماره ") : Lang.ChangLanguage("Message.PaymentNumber", "پرداخت شماره") + " ") + ((grdRecivePay.SelectedItem as ClassRecivePay).RecivePayNumber ?? 0).ToString("#.##");

                            tbcMain.Items.Add(TI);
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
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Stores the selected row's ID and closes the window holding this control; the control
        /// must be the window's direct content for Parent to be that window.
        /// </summary>
        void GoToEditReceive()
        {
            try
            {
                if (grdRecivePay.SelectedItem != null)
                {
                    idEditRecivePay = (grdRecivePay.SelectedItem as ClassRecivePay).RecivePayID;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion grdInvoiceDoubleClick
        #region PrintAndExportPrint_Collapsed
        /// <summary>
        /// Clears the panel before adding buttons, so repeated Loaded events do not add the print
        /// layouts twice.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> Lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in Lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every layout button goes to the same print handler, which reads the layout file
                // name from the button's Tag.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += new System.Windows.RoutedEventHandler(UcReportSearchRecivePayment2_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first listed layout; the
        /// handler does not use the null event args.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button dd = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                UcReportSearchRecivePayment2_Click(dd, null);
            }
        }

        /// <summary>
        /// Prints the rows as filtered and sorted in the grid with the layout whose file name the
        /// clicked button carries in Tag, under the list's print right (1036, as the table print).
        /// </summary>
        private void UcReportSearchRecivePayment2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both print paths and the Excel export check access 1036 before doing anything.
                if (!SharedDLL.classes.ClassSettings.CheckAccessUser(1036))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (grdRecivePay.ItemsSource == null)
                    return;

                // Each header field stays null when its filter is at index 0, so the printout only
                // names filters that were used.
                csSearchHeader searchHeader = new csSearchHeader();
                searchHeader.CustomerName = cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.NameFamily : null;
                searchHeader.VisitorName = cmbVisitor.SelectedIndex > 0 ? (cmbVisitor.SelectedItem as ComboBoxItem).Content.ToString() : null;
                searchHeader.UserName = cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null;

                string fileName = (sender as Button).Tag.ToString();
                // Takes the rows as currently filtered and sorted in the grid, not the raw search
                // list.
                var records = GridManager<ClassRecivePay>.GetFilteredSortData(grdRecivePay);
                // The dates passed are the raw picker values, which can be null when no date is
                // chosen; this control's ToolTip text, if any, goes in as well.
                new csPrintPrepare().RecivePaymentPrint(fileName, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ToolTip?.ToString(), records, searchHeader);
                // The print is logged under the same access code with the date range.
                new SharedDLL.classes.ClassSettings().SaveLog(1036, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Prints the grid as shown in the viewdev view, under access code 1036.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation csGeneral = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                csGeneral.PrintDev(grdRecivePay, viewdev, 1036);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation csGeneral = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                csGeneral.ExcelExport(grdRecivePay, "لیست دریافت و پرداخت", 1036);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion PrintAndExportPrint_Collapsed
        #region Orther
        /// <summary>
        /// Saves the current column layout under key 117, the key the constructors load from.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid csset = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
                csset.SaveGridSetting(grdRecivePay.Columns.ToList(), 117);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }
        #endregion Orther
        #region KeyUp
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key to an operation, which is then read back from
                // KeyboardShortcut.KeyOperation.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM Key = KeyboardShortcut.KeyOperation;
                switch (Key)
                {
                    case KeyOperationM.Search:
                        // The shortcut only searches while the button is enabled, so it cannot run
                        // a search the button would block.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        #endregion keyUp
        #region Sort
        /// <summary>
        /// Reorders only the rows on the current page: 1 and 2 by amount, 3 and 4 by date, while 0
        /// leaves the order as is.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbSortGrid.SelectedIndex == 1)//مبلغ صعودی
                {
                    // A new sorted list is bound because the grid's source is a plain List;
                    // unbinding first makes the grid take the new list.
                    List<ClassRecivePay> lst = (grdRecivePay.ItemsSource as List<ClassRecivePay>).ToList();
                    grdRecivePay.ItemsSource = null;
                    // Nullable values sort with nulls first when ascending and last when
                    // descending.
                    grdRecivePay.ItemsSource = lst.OrderBy(s => s.TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)//مبلغ نزولی
                {
                    List<ClassRecivePay> lst = (grdRecivePay.ItemsSource as List<ClassRecivePay>).ToList();
                    grdRecivePay.ItemsSource = null;
                    grdRecivePay.ItemsSource = lst.OrderByDescending(s => s.TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)//تاریخ صعودی
                {
                    List<ClassRecivePay> lst = (grdRecivePay.ItemsSource as List<ClassRecivePay>).ToList();
                    grdRecivePay.ItemsSource = null;
                    grdRecivePay.ItemsSource = lst.OrderBy(s => s.Date).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 4)//تاریخ نزولی
                {
                    List<ClassRecivePay> lst = (grdRecivePay.ItemsSource as List<ClassRecivePay>).ToList();
                    grdRecivePay.ItemsSource = null;
                    grdRecivePay.ItemsSource = lst.OrderByDescending(s => s.Date).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Saves the marked row IDs along with every ID on the page, so marks cleared on this page
        /// can be replaced by the current set.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<Int64> SaveMark = (grdRecivePay.ItemsSource as List<ClassRecivePay>).Where(w => w.selectrow1).Select(w => Convert.ToInt64(w.RecivePayID)).ToList();
                List<Int64> AllRefresh = (grdRecivePay.ItemsSource as List<ClassRecivePay>).Select(w => Convert.ToInt64(w.RecivePayID)).ToList();
                // The marks go under the same 0 and 30 values and user ID that LoadMark reads
                // back.
                bool Result = LoadOperationSelect.SaveMarks(SaveMark, 0, 30, SharedDLL.SharedClassStatic.USID, AllRefresh, null, null);
                if (Result == true)
                {
                    // A message appears only when the save returns true; a false result is silent.
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Sets the mark flag on every bound row whose ID is among the user's stored marks; flags
        /// already set are kept, and the totals row is not updated here.
        /// </summary>
        void LoadMark()
        {
            List<ClassRecivePay> list = (grdRecivePay.ItemsSource as List<ClassRecivePay>).ToList();
            List<MarkDetail> other = LoadOperationSelect.LoadMarks(0, 30, SharedDLL.SharedClassStatic.USID);
            foreach (ClassRecivePay item in list)
            {
                if (other.Any(w => w.MarkDetail_DocumentCodeID == item.RecivePayID))
                    item.selectrow1 = true;
            }
            // Rebinding makes the grid show the changed flags.
            grdRecivePay.ItemsSource = null;
            grdRecivePay.ItemsSource = list;
            IsSelect = other != null ? other.Count + 1 : 1;
        }
        #endregion Sort
    }
}
