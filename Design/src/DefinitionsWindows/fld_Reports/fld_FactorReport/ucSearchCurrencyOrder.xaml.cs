/*
 * Shows a paged, filterable list of currency orders, and what happens to a chosen row depends on
 * the Status passed to the constructor. The constructor loads access limits and the user list,
 * wires the pager's command and runs the first search. SearchOrders builds a where text from the
 * filter controls, asks GetCurrencyorderLoad for one page plus the total count, and always ends in
 * LoadMark, which ticks rows saved as marked for the current user. Enter or double-click on a row
 * opens a tab in tbcMain, or closes the host window in Expense mode, chosen by Status. The same
 * Status picks the access code for printing and export. Ticked rows drive the sum row and can be
 * saved back through GetReportLoad.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using AsanControls;
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale;
using DevExpress.Xpf.Grid;
using FarsiLibrary.WPF.Controls;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using Key = System.Windows.Input.Key;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucSearchCurrencyOrder.xaml
    /// </summary>
    public partial class ucSearchCurrencyOrder
    {
        #region Classes

        /// <summary>
        /// Command the pager raises when the user changes page; its binding routes it to
        /// OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Read once in LoadPage and passed with lstNoAccessCustomerID to every
        /// Search_CurrencyOrder call.
        /// </summary>
        private bool ShowNoAccessOption = false;
        
        private RepositoryService reposit = new RepositoryService();
        GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();
        /// <summary>
        /// Used only to read and save row marks, in LoadMark and MenuSaveMark_Click.
        /// </summary>
        private GetReportLoad LoadOperationSelect = new GetReportLoad();
        /// <summary>
        /// Customer IDs returned by Check_LimitAccess in LoadPage; each search receives them
        /// unchanged.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        
        /// <summary>
        /// Operation mode set by the constructor. It selects the action for Enter and double-click,
        /// the access code for print and export, the Excel title, and whether stpFactorDeleted is
        /// shown.
        /// </summary>
        private int Status = 1;
        /// <summary>
        /// Passed as the last argument to ucEditFactor when ShowOrder opens an order.
        /// </summary>
        public object frmPass;

        private int CurrncyOrderId;
        /// <summary>
        /// Set by GotoEditOrder to the chosen row's Factor_ID just before the host window is
        /// closed; it stays null if that never happens.
        /// </summary>
        public int? idEditCurrOrder { get; set; }

        /// <summary>
        /// Mark category for LoadMarks and SaveMarks. The constructor sets it to 38 before the
        /// first search, so marks are always read and saved with 38.
        /// </summary>
        int TypeMark = 1;
        /// <summary>
        /// Set by LoadMark to the number of loaded marks plus one, or to 1 when LoadMarks returns
        /// null.
        /// </summary>
        private int IsSelect = 0;
        #endregion

        #region Constructor

        /// <summary>
        /// Order matters here. Status must be set before LoadPage, which reads it to hide
        /// stpFactorDeleted, and TypeMark must be 38 before PagingInitial triggers the first search
        /// and LoadMark.
        /// </summary>
        public ucSearchCurrencyOrder(int _Status)
        {
            InitializeComponent();

            new csLanguageManage().ConvertLanguage(this, 2);
            Status = _Status;
            // The time pickers stay hidden unless this user option is on; their LoadPage defaults
            // still feed the search times either way.
            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)EnumDefaultUserOption.IsVisibleSelectTime))
            {
                stpTime.Visibility = Visibility.Visible;
            }
            TypeMark = 38;
            LoadPage();

            // Created before PagingInitial, which hands this command to ucPaging and binds it;
            // reversing the two would give the pager a null command.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchCurrencyOrder));
            // PagingInitial runs the first search and fills the grid; the search then runs
            // LoadMark, which reads the grid's ItemsSource to tick the marked rows.
            PagingInitial();
        }

        /// <summary>
        /// Prepares the filters before the first search: access limits, the user list, all three
        /// delivery states ticked and default times.
        /// </summary>
        private void LoadPage()
        {
            try
            {

                lstNoAccessCustomerID = LoadOperation.Check_LimitAccess();
                ShowNoAccessOption = DataBase.ClassGetOptions.OptionShowNoAccessCustomerInReport();

                // راه اندازی کمبو باکس کاربران
                LoadUser();

                // With all three boxes ticked, SearchOrders adds no CurrencyOrder_Status
                // condition, so orders of every status are listed.
                chkDeliverd.IsChecked = true;
                chkDelivering.IsChecked = true;
                chkNoDeliver.IsChecked = true;
                //جستجوی سفارشات تحویل داده شده
                if (Status == 1)
                {
                    chkDeliverd.IsChecked = true;
                }

                // In these modes the option panel for deleted orders is hidden.
                if (Status == (int)EnumOrderOperation.Expense
                    || Status == (int)EnumOrderOperation.Deliver
                    || Status == (int)EnumOrderOperation.Report_CostCurrency)
                {
                    stpFactorDeleted.Visibility = Visibility.Collapsed;
                }

                // SearchOrders reads only the hour and minute of these values, so the day used
                // here has no effect; the defaults give a 00:00 start and a 23:59 end.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
           
            }
            catch (Exception ex)
            {

                // Errors are logged and the control still opens with whatever filters were set
                // before the failure.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadUser()
        {
            try
            {

                List<ComboBoxItem> lstUsers = new LoadComboBoxes().LoadUsers();
                // The placeholder at index 0 has Tag 0. SearchOrders filters by user only when
                // SelectedIndex is above 0, so leaving the placeholder selected means all users.
                lstUsers.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });

                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstUsers;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        #region Paging
        /// <summary>
        /// Connects the pager to this control and runs page 1.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmdUserDefault = new CommandBinding
                {
                    Command = changedIndex
                };
                cmdUserDefault.Executed += OnChangeIndexCommandHandler;
                // The binding sits on this control, so the pager's command reaches
                // OnChangeIndexCommandHandler as it routes up through it.
                CommandBindings.Add(cmdUserDefault);

                // TotalCount receives the total match count, or 0 when the first search stops on a
                // validation message.
                ucPaging.TotalCount = SearchOrders(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reruns the search with the current filters for the page the pager now shows, and
        /// refreshes the total because the data can change between pages.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var pageIndex = ucPaging.PageIndex;
            var pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchOrders(pageIndex, pageSize);
        }
        #endregion
        #endregion

        #region SearchOrders

        /// <summary>
        /// Fetches page StartIndex (1-based) of RowCount rows and returns the total match count
        /// from Search_CurrencyOrder. It returns 0 after a validation message and also when
        /// Search_CurrencyOrder throws.
        /// </summary>
        public int SearchOrders(int StartIndex, int RowCount)
        {
            int cnt = 0;
            try
            {
                new csLanguageManage().ConvertLanguage(this, 2);
                // Zero-based row offset. For example, page 3 with 50 rows per page skips (3 - 1) *
                // 50 = 100 rows.
                var rowcount = (StartIndex - 1) * RowCount;
                List<ClassFactor> lspFactor = new List<ClassFactor>();
                // Each condition below adds " and " only when the text is already non-empty, so
                // the result is a plain conjunction with no leading "and".
                var WhereClause = "";

                if (txtFactorNum.Text != "")
                {
                    if (WhereClause != "")
                        WhereClause += " and ";
                    // The clause names the @2 placeholder and does not embed the text.
                    // string.Format leaves it unchanged because it has no {0}, and
                    // txtFactorNum.Text is passed separately to Search_CurrencyOrder.
                    WhereClause += string.Format("(CurrencyOrder_Number = @2)", txtFactorNum.Text);
                }
                // A customer filter needs both a picked customer ID and a combo selection past the
                // first entry; either one alone adds nothing.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
                {
                    if (WhereClause != "")
                        WhereClause += " and ";
                    WhereClause += " (CurrencyOrder_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + ")";
                }

                decimal Start;
                decimal End;
                // The number range applies only when both boxes parse as decimals; with one empty
                // or invalid, no range is added. For example, 10 and 20 give (CurrencyOrder_FishID
                // >= 10 and CurrencyOrder_FishID <= 20).
                if (decimal.TryParse(txtStartNum.Text, out Start) && decimal.TryParse(txtEndNum.Text, out End))
                {
                    if (Start > End)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"),
                                                             Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        // Returning here leaves the grid's previous rows in place, and the finally
                        // block still runs LoadMark on them.
                        return 0;
                    }
                    if (WhereClause != "")
                        WhereClause += " and ";
                    WhereClause += " (CurrencyOrder_FishID >= " + Start + " and CurrencyOrder_FishID <= " + End + ")";
                }

                if (cmbUsers.SelectedIndex > 0)
                {

                    if (WhereClause != "")
                        WhereClause += " and ";
                    // The user ID comes from the selected item's Tag, as filled by LoadUser.
                    WhereClause += string.Format("(CurrencyOrder_USID = {0})", int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()));
                }

                // Each unticked box excludes one status value: chkDeliverd removes 2,
                // chkDelivering removes 1 and chkNoDeliver removes 0. Unticking all three adds all
                // three exclusions.
                if (chkDeliverd.IsChecked == false)
                {
                    if (WhereClause != "")
                        WhereClause += " and ";
                    WhereClause += "(CurrencyOrder_Status <> 2)";
                }
                if (chkDelivering.IsChecked == false)
                {
                    if (WhereClause != "")
                        WhereClause += " and ";
                    WhereClause += "(CurrencyOrder_Status <> 1)";
                }
                if (chkNoDeliver.IsChecked == false)
                {

                    if (WhereClause != "")
                        WhereClause += " and ";
                    WhereClause += "(CurrencyOrder_Status <> 0 and CurrencyOrder_Status <> null)";
                }
                // One picked date is enough to add the date condition; the missing side gets a
                // wide default when StartDate and EndDate are built below.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Only the date parts are compared, so a start time later than the end time on
                    // the same day passes this check.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                                                             Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (WhereClause != "")
                        WhereClause += " and ";
                    // @0 and @1 are placeholders rather than values; StartDate and EndDate are
                    // passed separately to Search_CurrencyOrder below.
                    WhereClause += "(CurrencyOrder_Date >= @0 and CurrencyOrder_Date <= @1)";
                }

                // Combines the picked day with the start picker's hour and minute, with seconds 0.
                // With no start date this becomes 1 January 1800 at the start time, for example
                // 00:00:00 with the LoadPage default.
                var StartDate = new DateTime(dtpStart.SelectedDateTime.HasValue ? dtpStart.SelectedDateTime.Value.Year : 1800,
                                             dtpStart.SelectedDateTime.HasValue ? dtpStart.SelectedDateTime.Value.Month : 1,
                                             dtpStart.SelectedDateTime.HasValue ? dtpStart.SelectedDateTime.Value.Day : 1,
                                             tpkStart.Value.HasValue ? tpkStart.Value.Value.Hour : 0,
                                             tpkStart.Value.HasValue ? tpkStart.Value.Value.Minute : 0,
                                             0);
                // With no end date the year is 100 years ahead, on today's month and day. Hour and
                // minute default to 23:59 when tpkEnd is empty, and seconds are always 59, so the
                // whole end minute is included.
                var EndDate = new DateTime(dtpEnd.SelectedDateTime.HasValue ? dtpEnd.SelectedDateTime.Value.Year : DateTime.Now.AddYears(100).Year,
                                           dtpEnd.SelectedDateTime.HasValue ? dtpEnd.SelectedDateTime.Value.Month : DateTime.Now.Month,
                                           dtpEnd.SelectedDateTime.HasValue ? dtpEnd.SelectedDateTime.Value.Day : DateTime.Now.Day,
                                           tpkEnd.Value.HasValue ? tpkEnd.Value.Value.Hour : 23,
                                           tpkEnd.Value.HasValue ? tpkEnd.Value.Value.Minute : 59,
                                           59);

                // cnt is the total number of matches, not the page size, and it becomes the return
                // value used for ucPaging.TotalCount.
                lspFactor = LoadOperation.Search_CurrencyOrder(lstNoAccessCustomerID, ShowNoAccessOption,
                    WhereClause, rowcount,RowCount,StartDate,EndDate, txtFactorNum.Text,
                    chkShowDeleted.IsChecked, out cnt );
                lsvFactor.ItemsSource = null;
                lsvFactor.ItemsSource = lspFactor;
                // The currency column gets width 100 only when some row has a currency name other
                // than "..."; an empty page hides it.
                if (lspFactor.Any(ww => ww.CurrencyName != "..."))
                    colCurrency.Width = 100;
                else
                    colCurrency.Width = 0;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            finally
            {
                // Every search, including the early returns above, ticks the saved marks on the
                // rows now in the grid.
                LoadMark();
            }

            return cnt;
        }
        #endregion

        #region btnSearch_Click

        /// <summary>
        /// Searches from page 1 so that a changed filter is not applied to an old page index.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchOrders(1, ucPaging.PageSize);
        }
        #endregion

        #region Go to ShowOrder
        /// <summary>
        /// Opens the selected order in a new closable tab after checking access code 550; with no
        /// row selected it does nothing.
        /// </summary>
        private void ShowOrder()
        {
            try
            {

                if (lsvFactor.SelectedItem != null)
                {
                    int AccessCode = 550;
                    if (!ClassSettings.CheckAccessUser(AccessCode))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // FactorNum is used only for the tab caption. "#,##" groups digits, so 1234
                    // shows as 1,234 and 0 shows as an empty string.
                    decimal FactorNum = Convert.ToDecimal((lsvFactor.SelectedItem as ClassFactor).Factor_FactorNum);
                    // A null Factor_ID is passed as 0.
                    ucEditFactor frm = new ucEditFactor((lsvFactor.SelectedItem as ClassFactor).Factor_ID ?? 0, 51, true, true, false, false, frmPass);
                    TabItem tbcItem = new TabItem();
                    ucClosableTab UCheader = new ucClosableTab(tbcMain, tbcItem);
                    UCheader.lblName.Content = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + FactorNum.ToString("#,##");
                    tbcItem.Header = UCheader;
                    tbcItem.Content = frm;
                    tbcItem.IsSelected = true;
                    tbcMain.Items.Add(tbcItem);
                    // Focus is queued on the dispatcher so that it runs after this handler
                    // returns, when the tab is already in tbcMain.
                    Dispatcher.BeginInvoke((Action)(() => { tbcItem.Focus(); }));
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Go to CostCurrency

        /// <summary>
        /// Same tab pattern as ShowOrder, gated by the ConstingMoneyFactor access code; Factor_ID
        /// is passed without a 0 fallback.
        /// </summary>
        private void GotoCostCurrency()
        {
            try
            {

                if (lsvFactor.SelectedItem != null)
                {
                    int AccessCode = (int)EnumAccess_Users.ConstingMoneyFactor;
                    if (ClassSettings.CheckAccessUser(AccessCode))
                    {
                        ucCostCurrency ucCost = new ucCostCurrency((lsvFactor.SelectedItem as ClassFactor).Factor_ID);

                        decimal FactorNum = Convert.ToDecimal((lsvFactor.SelectedItem as ClassFactor).Factor_FactorNum);
                        TabItem tbcItem = new TabItem();
                        ucClosableTab UCheader = new ucClosableTab(tbcMain, tbcItem);
                        // Unlike ShowOrder, "#.##" does not group digits: 1234 shows as 1234 and
                        // 12.5 shows as 12.5.
                        UCheader.lblName.Content = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + FactorNum.ToString("#.##");
                        tbcItem.Header = UCheader;
                        tbcItem.Content = ucCost;
                        tbcItem.IsSelected = true;
                        tbcMain.Items.Add(tbcItem);
                        Dispatcher.BeginInvoke((Action)(() => { tbcItem.Focus(); }));
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Go to Edit Order
        /// <summary>
        /// Used in Expense mode. Instead of opening a tab, it records the chosen order in
        /// idEditCurrOrder and closes the window hosting this control.
        /// </summary>
        public void GotoEditOrder()
        {
            try
            {
                if (lsvFactor.SelectedItem != null)
                {
                    // The ID is stored before Close, so it is already set when the window closes.
                    // If Parent is not a Window, the cast gives null and ClassExceptions logs the
                    // resulting exception.
                    this.idEditCurrOrder = (lsvFactor.SelectedItem as ClassFactor).Factor_ID;
                    (this.Parent as System.Windows.Window).Close();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Go to Deliver Order

        /// <summary>
        /// Opens the delivery tab for the selected order and passes this control to it. No access
        /// check is made here.
        /// </summary>
        private void GotoDeliverOrder()
        {
            try
            {

                if (lsvFactor.SelectedItem != null)
                {
                    decimal FactorNum = Convert.ToDecimal((lsvFactor.SelectedItem as ClassFactor).Factor_FactorNum);

                    ucDeliverCurrencyOrders ucDeliver =
                        new ucDeliverCurrencyOrders(this, (lsvFactor.SelectedItem as ClassFactor).Factor_ID);
                    TabItem tbcItem = new TabItem();
                    ucClosableTab UCheader = new ucClosableTab(tbcMain, tbcItem);
                    UCheader.lblName.Content = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + FactorNum.ToString("#.##");
                    tbcItem.Header = UCheader;
                    tbcItem.Content = ucDeliver;
                    tbcItem.IsSelected = true;
                    tbcMain.Items.Add(tbcItem);
                    Dispatcher.BeginInvoke((Action)(() => { tbcItem.Focus(); }));

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Go to AddFileAttach

        /// <summary>
        /// Opens the attachment tab for the selected order, with a null Factor_ID passed as 0; no
        /// access check is made.
        /// </summary>
        private void GotoAddFileAttach()
        {
            try
            {
                if (lsvFactor.SelectedItem != null)
                {
                    ucAttachCurrency ucAttach = new ucAttachCurrency((lsvFactor.SelectedItem as ClassFactor).Factor_ID ?? 0);
                    decimal FactorNum = Convert.ToDecimal((lsvFactor.SelectedItem as ClassFactor).Factor_FactorNum);
                    TabItem tbcItem = new TabItem();
                    ucClosableTab UCheader = new ucClosableTab(tbcMain, tbcItem);
                    UCheader.lblName.Content = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + FactorNum.ToString("#,##");
                    tbcItem.Header = UCheader;
                    tbcItem.Content = ucAttach;
                    tbcItem.IsSelected = true;
                    tbcMain.Items.Add(tbcItem);
                    Dispatcher.BeginInvoke((Action)(() => { tbcItem.Focus(); }));
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Search Button
        /// <summary>
        /// Rebuilds the print drop-down from the print files for atf and wires each button to
        /// ucSearchFactor_Click. Clearing first stops a repeated Loaded event from adding the
        /// buttons twice.
        /// </summary>
        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear(); ;
                List<csReportFilePrint> Lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var v in Lst)
                {
                    stpPrint.Children.Add(v.pButton);
                }
                foreach (var control in stpPrint.Children)
                {
                    (control as Button).Click += new RoutedEventHandler(ucSearchFactor_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// A click on the main part runs the first drop-down entry. The null event args are
        /// harmless because ucSearchFactor_Click reads only the sender.
        /// </summary>
        private void splbtnPrint_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchFactor_Click(btn, null);
            }
        }

        private int referId = 0;
        /// <summary>
        /// Passed to GetPrintFile in splbtnPrint_Loaded to select the print buttons.
        /// </summary>
        private int atf = 24;
        /// <summary>
        /// Print handler for every drop-down button. The sender must be a Button whose Tag holds
        /// the print type.
        /// </summary>
        private void ucSearchFactor_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Maps Status to an access code, falling back to Report_Facture for any other
                // mode. MenuPrintTable_Click_1 and MenuExcelExport_Click repeat this chain, so all
                // three must change together to keep print, table print and export under the same
                // permission.
                int AccessCode =
                  Status == (int)EnumOrderOperation.Charge ? (int)EnumAccess_Users.Report_CostCurrency :
                  Status == (int)EnumOrderOperation.Deliver ? (int)EnumAccess_Users.Report_DeliverOrder :
                  Status == (int)EnumOrderOperation.Report_CostCurrency ? (int)EnumAccess_Users.ReportMony_CostCurrencyGroupBy :
                  Status == (int)EnumOrderOperation.Show ? (int)EnumAccess_Users.Report_ListOrder :
                  Status == (int)EnumOrderOperation.Expand ? (int)EnumAccess_Users.Report_AttachCurrency :
                  Status == (int)EnumOrderOperation.TaxAndDues ? (int)EnumAccess_Users.OrderTaxAndComplication :
                  (int)EnumAccess_Users.Report_Facture;

                if (ClassSettings.CheckAccessUser(AccessCode))
                {
                    // When no rows are bound yet, the access check passes but nothing is printed
                    // or logged.
                    if (lsvFactor.ItemsSource != null)
                    {

                        // Empty date pickers are passed as null, not as the wide defaults that
                        // SearchOrders builds.
                        DateTime? sdate = null;
                        DateTime? edate = null;
                        if (dtpStart.SelectedDateTime != null)
                        {
                            sdate = dtpStart.SelectedDateTime.Value;
                        }
                        if (dtpEnd.SelectedDateTime != null)
                        {
                            edate = dtpEnd.SelectedDateTime.Value;
                        }
                        string ptype = (sender as Button).Tag.ToString();

                        // The rows come from the grid, which holds only the current page from
                        // SearchOrders.
                        List<ClassFactor> res = GridManager<ClassFactor>.GetFilteredSortData(lsvFactor);
                        new csPrintPrepare().SearchFactorPrintArzi(ptype, Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), sdate, edate, res);
                        // Logs use of the access code together with the raw picker values.
                        new ClassSettings().SaveLog(AccessCode, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);

                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the grid through the viewdev view under the access code chosen as in
        /// ucSearchFactor_Click; this method makes no access check of its own.
        /// </summary>
        private void MenuPrintTable_Click_1(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                int AccessCode =
                  Status == (int)EnumOrderOperation.Charge ? (int)EnumAccess_Users.Report_CostCurrency :
                  Status == (int)EnumOrderOperation.Deliver ? (int)EnumAccess_Users.Report_DeliverOrder :
                  Status == (int)EnumOrderOperation.Report_CostCurrency ? (int)EnumAccess_Users.ReportMony_CostCurrencyGroupBy :
                  Status == (int)EnumOrderOperation.Show ? (int)EnumAccess_Users.Report_ListOrder :
                  Status == (int)EnumOrderOperation.Expand ? (int)EnumAccess_Users.Report_AttachCurrency :
                  Status == (int)EnumOrderOperation.TaxAndDues ? (int)EnumAccess_Users.OrderTaxAndComplication :
                  (int)EnumAccess_Users.Report_Facture;

                new csGeneralSettingControlOperation().PrintDev(lsvFactor, viewdev, AccessCode);

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");

            }
        }

        private void MenuExcelExport_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                int AccessCode =
                   Status == (int)EnumOrderOperation.Charge ? (int)EnumAccess_Users.Report_CostCurrency :
                   Status == (int)EnumOrderOperation.Deliver ? (int)EnumAccess_Users.Report_DeliverOrder :
                   Status == (int)EnumOrderOperation.Report_CostCurrency ? (int)EnumAccess_Users.ReportMony_CostCurrencyGroupBy :
                   Status == (int)EnumOrderOperation.Show ? (int)EnumAccess_Users.Report_ListOrder :
                   Status == (int)EnumOrderOperation.Expand ? (int)EnumAccess_Users.Report_AttachCurrency :
                   Status == (int)EnumOrderOperation.TaxAndDues ? (int)EnumAccess_Users.OrderTaxAndComplication :
                   (int)EnumAccess_Users.Report_Facture;

                // The sheet title follows the same Status order as the access code, and the last
                // text is the fallback.
                new csGeneralSettingControlOperation().ExcelExport(lsvFactor,
                    Status == (int)EnumOrderOperation.Charge ? "هزینه های ارزی" :
                    Status == (int)EnumOrderOperation.Deliver ? "تحویل سفارشات ارزی" :
                    Status == (int)EnumOrderOperation.Report_CostCurrency ? "ليست هزينه هاي ارزي" :
                    Status == (int)EnumOrderOperation.Show ? "ليست سفارش ارزي" :
                    Status == (int)EnumOrderOperation.Expand ? "ضمائم ارزي" :
                    Status == (int)EnumOrderOperation.TaxAndDues ? "مالیات و عوارض" :
                    "گزارشات هزينه هاي ارزي"
                    , AccessCode);

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter in the number box searches from page 1, like btnSearch_Click.
        /// </summary>
        private void txtFactorNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchOrders(1, ucPaging.PageSize);
            }
        }

        /// <summary>
        /// Opens the summary-import tab for the selected order, passing its Factor_ID and customer
        /// name; no access check is made.
        /// </summary>
        public void GoToSummaryImport()
        {
            try
            {
                if (lsvFactor.SelectedItem != null)
                {
                    decimal FactorNum = Convert.ToDecimal((lsvFactor.SelectedItem as ClassFactor).Factor_FactorNum);
                    ucSummaryImport ucDeliver =
                        new ucSummaryImport((lsvFactor.SelectedItem as ClassFactor).Factor_ID, (lsvFactor.SelectedItem as ClassFactor).CustomerName);
                    TabItem tbcItem = new TabItem();
                    ucClosableTab UCheader = new ucClosableTab(tbcMain, tbcItem);
                    UCheader.lblName.Content = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + FactorNum.ToString("#.##");
                    tbcItem.Header = UCheader;
                    tbcItem.Content = ucDeliver;
                    tbcItem.IsSelected = true;
                    tbcMain.Items.Add(tbcItem);
                    Dispatcher.BeginInvoke((Action)(() => { tbcItem.Focus(); }));
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clearing the user list leaves SelectedIndex at -1, so SearchOrders stops adding a user
        /// condition. The removed colSumCostRial is also missing from the columns that
        /// Expander_Collapsed_1 saves afterwards.
        /// </summary>
        internal void HideData_for_summaryImport()
        {
            cmbUsers.ItemsSource = null;
            lsvFactor.Columns.Remove(colSumCostRial);
        }

        /// <summary>
        /// Opens the tax and dues tab for the selected order; no access check is made.
        /// </summary>
        public void GoToTaxAndComplication()
        {
            try
            {
                if (lsvFactor.SelectedItem != null)
                {
                    decimal FactorNum = Convert.ToDecimal((lsvFactor.SelectedItem as ClassFactor).Factor_FactorNum);
                    ucTaxAndComplication ucTax =
                        new ucTaxAndComplication((lsvFactor.SelectedItem as ClassFactor).Factor_ID);
                    TabItem tbcItem = new TabItem();
                    ucClosableTab UCheader = new ucClosableTab(tbcMain, tbcItem);
                    UCheader.lblName.Content = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + FactorNum.ToString("#.##");
                    tbcItem.Header = UCheader;
                    tbcItem.Content = ucTax;
                    tbcItem.IsSelected = true;
                    tbcMain.Items.Add(tbcItem);
                    Dispatcher.BeginInvoke((Action)(() => { tbcItem.Focus(); }));
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Double Click

        /// <summary>
        /// Enter on the grid runs the same Status-based action as a double-click. The two switches
        /// match, so a new mode needs a case in both.
        /// </summary>
        private void lsvFactor_KeyUp_1(System.Object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    switch (Status)
                    {
                        case (int)EnumOrderOperation.Show:
                            ShowOrder();
                            break;
                        case (int)EnumOrderOperation.Expense:
                            GotoEditOrder();
                            break;
                        case (int)EnumOrderOperation.Charge:
                            GotoCostCurrency();
                            break;
                        case (int)EnumOrderOperation.Deliver:
                            GotoDeliverOrder();
                            break;
                        case (int)EnumOrderOperation.Expand:
                            GotoAddFileAttach();
                            break;
                        case (int)EnumOrderOperation.Report_CostCurrency:
                            // Report_CostCurrency opens the grouped cost report without customer
                            // grouping; Report_CostCurrent below opens it with customer grouping.
                            GotoReportCostCurrencyGroupd(false);
                            break;
                        case (int)EnumOrderOperation.Report_CostCurrent:
                            GotoReportCostCurrencyGroupd(true);
                            break;
                        case (int)EnumOrderOperation.Report_SummaryImport:
                            GoToSummaryImport();
                            break;
                        case (int)EnumOrderOperation.TaxAndDues:
                            GoToTaxAndComplication();
                            break;
                        // Any other Status ignores the key.
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Opens the cost report for the selected order. It passes the order's ID (0 when null),
        /// customer name, currency name and the grouping flag chosen by the caller.
        /// </summary>
        private void GotoReportCostCurrencyGroupd(bool GroupByCustomer)
        {
            try
            {

                if (lsvFactor.SelectedItem != null)
                {
                    decimal FactorNum = Convert.ToDecimal((lsvFactor.SelectedItem as ClassFactor).Factor_FactorNum);
                    ucCostCurrencyGroupedReport ucCost = new ucCostCurrencyGroupedReport((lsvFactor.SelectedItem as ClassFactor).Factor_ID ?? 0,
                                      (lsvFactor.SelectedItem as ClassFactor).CustomerName,
                                      (lsvFactor.SelectedItem as ClassFactor).CurrencyName,
                                      GroupByCustomer
                                      );
                    TabItem tbcItem = new TabItem();
                    ucClosableTab UCheader = new ucClosableTab(tbcMain, tbcItem);
                    UCheader.lblName.Content = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + FactorNum.ToString("#.##");
                    tbcItem.Header = UCheader;
                    tbcItem.Content = ucCost;
                    tbcItem.IsSelected = true;
                    tbcMain.Items.Add(tbcItem);
                    Dispatcher.BeginInvoke((Action)(() => { tbcItem.Focus(); }));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Acts on the row selected at the time of the double-click; every action does nothing when
        /// no row is selected.
        /// </summary>
        private void lsvFactor_MouseDoubleClick_1(System.Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                switch (Status)
                {
                    case (int)EnumOrderOperation.Show:
                        ShowOrder();
                        break;
                    case (int)EnumOrderOperation.Expense:
                        GotoEditOrder();
                        break;
                    case (int)EnumOrderOperation.Charge:
                        GotoCostCurrency();
                        break;
                    case (int)EnumOrderOperation.Deliver:
                        GotoDeliverOrder();
                        break;
                    case (int)EnumOrderOperation.Expand:
                        GotoAddFileAttach();
                        break;
                    case (int)EnumOrderOperation.Report_CostCurrency:
                        GotoReportCostCurrencyGroupd(false);
                        break;
                    case (int)EnumOrderOperation.Report_CostCurrent:
                        GotoReportCostCurrencyGroupd(true);
                        break;
                    case (int)EnumOrderOperation.Report_SummaryImport:
                        GoToSummaryImport();
                        break;
                    case (int)EnumOrderOperation.TaxAndDues:
                        GoToTaxAndComplication();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region IsvFactor

        /// <summary>
        /// Saves the current column layout under the PardakhatFactor grid setting, the same key
        /// lsvFactor_Loaded reads back.
        /// </summary>
        private void Expander_Collapsed_1(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(lsvFactor.Columns.ToList(), (int)EnumGridSetting.PardakhatFactor);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Restores that layout and fills txbMabKol with the sum of Factor_TotalAmount over ticked
        /// rows. For example, ticked totals of 1200 and 300 show as 1,500, and with no rows ticked
        /// the zero sum shows as an empty string.
        /// </summary>
        private void lsvFactor_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                new csSettDevGrid().LoadGridSetting(lsvFactor.Columns.ToList(), (int)EnumGridSetting.PardakhatFactor);
                // If ItemsSource is not yet a List<ClassFactor>, the query throws, the error is
                // logged and txbMabKol keeps its old text.
                txbMabKol.Text = ((lsvFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1)).Sum(w => w.Factor_TotalAmount)?.ToString("#,##");
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Sum
        /// <summary>
        /// Ticks selectrow1 on each row whose Factor_ID matches a document ID among the marks saved
        /// for TypeMark and the current user; ticks already set are never cleared here. It then
        /// rebinds the grid and shows grdSumRow1 only when some row is ticked, without recomputing
        /// txbMabKol.
        /// </summary>
        private void LoadMark()
        {
            try
            {
                // ToList copies the list but shares the ClassFactor objects, so the flags set
                // below change the same rows. If ItemsSource is null, the call throws and the
                // error is logged.
                var lstClasses = (lsvFactor.ItemsSource as List<ClassFactor>).ToList();
                var lstOfMarkDetail = LoadOperationSelect.LoadMarks(0, TypeMark, SharedClassStatic.USID);
                foreach (var item in lstClasses)
                {
                    if (lstOfMarkDetail.Any(w => w.MarkDetail_DocumentCodeID == item.Factor_ID))
                        item.selectrow1 = true;
                }

                // The grid is rebound to the copied list so the updated flags are displayed.
                lsvFactor.ItemsSource = null;
                lsvFactor.ItemsSource = lstClasses;
                // For example, three saved marks make IsSelect 4.
                IsSelect = (lstOfMarkDetail != null) ? lstOfMarkDetail.Count + 1 : 1;
                if (lsvFactor.ItemsSource != null)
                {
                    if ((lsvFactor.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                    {
                        grdSumRow1.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        grdSumRow1.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }
        #region MenuExcelItem
        /// <summary>
        /// Sends SaveMarks the IDs of the ticked rows and of all rows, for TypeMark and the current
        /// user. Only rows now in the grid, meaning the current page, are included.
        /// </summary>
        private void MenuSaveMark_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null Factor_ID converts to 0 in both lists.
                var lstOFSrc = (lsvFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1).Select(w => Convert.ToInt64(w.Factor_ID)).ToList();
                var listOfAllPesonel = (lsvFactor.ItemsSource as List<ClassFactor>).Select(w => Convert.ToInt64(w.Factor_ID)).ToList();



                var restasn = LoadOperationSelect.SaveMarks(lstOFSrc, 0, TypeMark, SharedClassStatic.USID, listOfAllPesonel);
                // A false result shows no message.
                if (restasn == true)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد")
                                                        , Lang.ChangLanguage("Message.Warning", "پیام")
                                                        , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Flips selectrow1 on the selected row instead of reading the new cell value, then updates
        /// the sum row; with no row selected nothing changes.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (lsvFactor.SelectedItem == null)
                return;

            if (!(lsvFactor.SelectedItem as ClassFactor).selectrow1)
                (lsvFactor.SelectedItem as ClassFactor).selectrow1 = true;
            else
                (lsvFactor.SelectedItem as ClassFactor).selectrow1 = false;

            if (lsvFactor.ItemsSource != null)
            {
                // When the last tick is removed the sum row is hidden, but txbMabKol keeps its
                // previous total.
                if (!(lsvFactor.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;

                    // Recomputed from every ticked row on the page and formatted with "#,##"
                    // grouping.
                    txbMabKol.Text = ((lsvFactor.ItemsSource as List<ClassFactor>).Where
                        (w => w.selectrow1)).Sum(w => w.Factor_TotalAmount)?.ToString("#,##");

                }

            }
        }
        #endregion
        #endregion

    }
}
