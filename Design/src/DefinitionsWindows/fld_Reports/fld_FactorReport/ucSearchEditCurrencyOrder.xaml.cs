/*
 * Searches currency orders page by page, shows them in a grid, and lets the user print them or
 * open one in a detail tab. The constructor loads access limits, the user list and default times,
 * wires a routed command into the paging control, and runs a first search for page 1. SearchOrders
 * builds a filter text from the number, customer, number range, user and date inputs and passes
 * it, with a time window, to Search_Currency. It binds the rows to the grid and returns the total
 * count, which the pager stores. Printing and opening a row each check a user access code first.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using Stimulsoft.Report;
using SharedDLL.Classes;
using SharedDLL.TranslateLanguage.Classes;
using AsanControls;
using System.Windows.Media.Animation;
using SharedDLL.GartevelMessageBox;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Windows.Controls.Primitives;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using System.Windows.Threading;
using SharedDLL.fld_ControlClass.classes;
using System.Data.Linq;
using DataBase;
using SharedDLL.fld_Control;
using DataBase.fld_Report;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using DataBase.GetFromDatabase;
using Design.Classes;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucSearchEditCurrencyOrder.xaml
    /// </summary>
    public partial class ucSearchEditCurrencyOrder : UserControl
    {

        #region [=====Definitions=====]
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Supplies the access-limited customer ids and runs the paged search that fills the grid.
        /// </summary>
        GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();
        /// <summary>
        /// Raised by the paging control when its page index changes; PagingInitial binds it to
        /// OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Filled once in LoadPage and passed, together with ShowNoAccessOption, to every search.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        bool ShowNoAccessOption = false;

        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Used as the Report_Referid value that picks which report files become print buttons.
        /// </summary>
        private int atf = 24;
        #endregion

        #region [=====New & Load=====]

        public ucSearchEditCurrencyOrder()
        {
            try
            {
                // LoadPage must run before PagingInitial, because the first search reads
                // lstNoAccessCustomerID and the time pickers. changedIndex must exist before
                // PagingInitial hands it to the pager, or the pager would get null.
                this.InitializeComponent();
                this.LoadPage();
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditCurrencyOrder));
                PagingInitial();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Kept in its own try, so a failed first search still lets the saved column layout
            // load.
            try
            {
                csSettDevGrid csSett = new csSettDevGrid();
                // Uses the same key that Expander_Collapsed_1 uses when it saves the layout.
                csSett.LoadGridSetting(this.lsvFactor.Columns.ToList<DevExpress.Xpf.Grid.GridColumn>(), 155);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadPage()
        {
            try
            {
                lstNoAccessCustomerID = LoadOperation.Check_LimitAccess();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
                LoadUser();
                // Only Hour and Minute of these pickers are read in SearchOrders, so the date part
                // has no effect; the defaults give a 00:00 to 23:59 window.
                this.tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0, 0);
                this.tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59, 0);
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
                List<ComboBoxItem> usersList = new LoadComboBoxes().LoadUsers();
                // The placeholder sits at index 0 with Tag 0; SearchOrders adds a user filter only
                // when SelectedIndex is above 0, so the placeholder means no user filter.
                usersList.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = usersList;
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
                csSettDevGrid csSett = new csSettDevGrid();
                // Saves the current column layout under the key that the constructor loads from.
                csSett.SaveGridSetting(this.lsvFactor.Columns.ToList<DevExpress.Xpf.Grid.GridColumn>(), 155);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion


        #region [=====Paging=====]
        private void PagingInitial()
        {
            try
            {
                // The pager raises this command, and the binding added below on this control runs
                // the handler when the command routes up.
                ucPaging.ChangedIndexCommand = changedIndex;

                CommandBinding commandBinding = new CommandBinding
                {
                    Command = changedIndex,
                };

                commandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(commandBinding);

                // The first search asks for page 1 and stores the returned total so the pager can
                // size its page list.
                this.ucPaging.TotalCount = SearchOrders(1, this.ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// PageIndex is 1-based here, since SearchOrders subtracts 1 from it before computing the
        /// row offset.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int StartIndex = this.ucPaging.PageIndex;
            int RowCount = this.ucPaging.PageSize;
            this.ucPaging.TotalCount = SearchOrders(StartIndex, RowCount);
        }

        private int SearchOrders(int StartIndex, int RowCount)
        {
            int OutTotalCount = 0;
            try
            {
                // Converts the page to a row offset: page 3 with 20 rows per page skips 40 rows;
                // page 1 skips none.
                int fromRowIndex = (StartIndex - 1) * RowCount;

                List<ClassFactor> lst = new List<ClassFactor>();

                string whereClause = "";
                // The exact-number filter is added only when the text parses as a decimal; text
                // that does not parse is ignored without a message.
                if (txtFactorNum.Text.Trim() != "" && decimal.TryParse(this.txtFactorNum.Text.Trim(), out decimal LngSearchNum))
                    whereClause = "(CurrencyOrder_FishID = " + LngSearchNum + ")";

                // Needs both a positive customer id and a combo choice past index 0, so a leftover
                // id with the first combo entry selected adds no filter.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex > 0)
                {
                    // Each clause is prefixed with " and " only when text already exists, so the
                    // filter never starts with a joiner.
                    if (whereClause != "") whereClause += " and ";
                    whereClause += " (CurrencyOrder_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + ")";
                }

                // The range applies only when both boxes parse. If start is above end, a message
                // shows and 0 is returned, which sets the pager total to 0 and leaves the grid
                // untouched.
                if (decimal.TryParse(txtStartNum.Text, out decimal num1) && decimal.TryParse(txtEndNum.Text, out decimal num2))
                {
                    if (num1 > num2)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (whereClause != "") whereClause += " and ";
                    whereClause += " (CurrencyOrder_FishID >= " + num1 + " and CurrencyOrder_FishID <= " + num2 + ")";
                }

                if (cmbUsers.SelectedIndex > 0)
                {
                    if (whereClause != "") whereClause += " and ";
                    // The user id comes from the Tag of the selected item, set by LoadUsers.
                    whereClause += "(CurrencyOrder_USID = " + int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) + ")";
                }

                // The clause is added when either date is chosen and uses the placeholders @0 and
                // @1, which receive startDateTime and endDateTime below; a missing side gets a far
                // past or far future default.
                if (this.dtpStart.SelectedDateTime != null || this.dtpEnd.SelectedDateTime != null)
                {
                    if (this.dtpStart.SelectedDateTime != null && this.dtpEnd.SelectedDateTime != null
                        && this.dtpStart.SelectedDateTime.Value.Date > this.dtpEnd.SelectedDateTime.Value.Date)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (whereClause != "") whereClause += " and ";
                    whereClause += "(CurrencyOrder_Date >= @0 and CurrencyOrder_Date <= @1)";
                }

                DateTime startDate = (DateTime)(this.dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1));
                // Joins the chosen day with the picker time, with seconds at 0. An empty time
                // picker gives 00:00:00 for the start.
                DateTime startDateTime = new DateTime(startDate.Year, startDate.Month, startDate.Day, this.tpkStart.Value == null ? 0 : this.tpkStart.Value.Value.Hour, this.tpkStart.Value == null ? 0 : this.tpkStart.Value.Value.Minute, 0);
                DateTime endDate = (DateTime)(this.dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100));
                // An empty end time picker gives 23:59:59, with seconds at 59, so the whole last
                // minute of the end day is included.
                DateTime endDateTime = new DateTime(endDate.Year, endDate.Month, endDate.Day, this.tpkEnd.Value == null ? 23 : this.tpkEnd.Value.Value.Hour, this.tpkEnd.Value == null ? 59 : this.tpkEnd.Value.Value.Minute, 59);

                // The grid is cleared before the call, so if the search throws, the grid stays
                // empty.
                this.lsvFactor.ItemsSource = null;
                lst = LoadOperation.Search_Currency(lstNoAccessCustomerID, this.ShowNoAccessOption, whereClause, fromRowIndex, RowCount, startDateTime, endDateTime, out OutTotalCount);
                this.lsvFactor.ItemsSource = lst;
                // The currency column shows at width 100 only when some row has a name other than
                // "..."; otherwise width 0 hides it.
                if (lst.Any(a => a.CurrencyName != "..."))
                    colCurrency.Width = 100;
                else
                    colCurrency.Width = 0;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Callers store this value as the pager's TotalCount; any error path returns 0.
            return OutTotalCount;
        }


        #endregion

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Resets to the first page so a new filter does not keep an old page index.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = this.SearchOrders(1, this.ucPaging.PageSize);
        }
        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared on every Loaded event, so a control that loads again does not get
                // duplicate buttons or handlers.
                stpPrint.Children.Clear();
                // Takes only active report records for this form's atf value, in Report_Pri order;
                // the first of them is the default print.
                List<ReportFile> lstFiles = ClassDataBaseGartevel7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
                foreach (ReportFile item in lstFiles)
                {
                    // Tag holds the file name up to its first dot, plus the report id and ".mrt";
                    // for example, "Sales.mrt" with id 7 gives "Sales7.mrt".
                    this.stpPrint.Children.Add(new Button
                    {
                        Content = item.Report_Title,
                        Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null
                    });
                    // ucSearchFactor_Click later loads the Tag name from the RepFile folder under
                    // the current directory.
                    csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
                }
                // Click handlers are attached in a second pass over every child of the panel.
                foreach (var btnItem in this.stpPrint.Children)
                {
                    (btnItem as Button).Click += ucSearchFactor_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first report in the list;
            // with no report files, nothing happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var selectedButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchFactor_Click(selectedButton, null);
            }
        }

        private void ucSearchFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region [عدم اجازه چاپ با دسترسی نداشتن داک]
                // This access code is checked before printing and is passed to SaveLog after the
                // report is shown.
                int AidAccessDoc = 881;
                string AstrAccessMessage = Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید");
                if (ClassSettings.CheckAccessUser(AidAccessDoc))
                {
                    if (this.lsvFactor.ItemsSource != null)
                    {
                        List<ClassFactor> lstFactor = new List<ClassFactor>();
                        // Prints the rows that GetFilteredSortData returns for the grid, not the
                        // raw ItemsSource list.
                        lstFactor = GridManager<ClassFactor>.GetFilteredSortData(this.lsvFactor);

                        StiReport report = new StiReport();
                        csCompanyReport objCompanyReport = new csCompanyReport();
                        DateTime? StartDate = null;
                        DateTime? EndDate = null;

                        if (this.dtpStart.SelectedDateTime != null)
                            StartDate = (DateTime)this.dtpStart.SelectedDateTime;
                        if (this.dtpEnd.SelectedDateTime != null)
                            EndDate = (DateTime)this.dtpEnd.SelectedDateTime;

                        // The header receives the open form's title, the picked dates (null when
                        // unset) and the current user name, or an empty string when it is null.
                        csHeaderReport objHeaderReport = new csHeaderReport("", "", 0, Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text, StartDate, EndDate, null, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
                        string rptName = (sender as Button).Tag.ToString();
                        report.Load(Environment.CurrentDirectory + "\\RepFile\\" + rptName);
                        // These names must match the business object names used inside the report
                        // template for the data to bind.
                        report.RegBusinessObject("Factor", lstFactor);
                        report.RegBusinessObject("Header", objHeaderReport);
                        report.RegBusinessObject("Company", objCompanyReport);
                        report.Render();
                        report.Show();
                        // The log records the same access code and the raw date picks, including
                        // nulls.
                        new ClassSettings().SaveLog(AidAccessDoc, 0, null, null,
                               this.dtpStart.SelectedDateTime,
                               this.dtpEnd.SelectedDateTime);
                    }
                }
                else
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(AstrAccessMessage, "", MessageBoxButton.OK); return;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ShowReport()
        {
            try
            {
                #region [عدم اجازه نمایش فاکتور مورد نظر با دسترسی نداشتن داک]
                // Without a selected row, Enter or double-click does nothing.
                if (this.lsvFactor.SelectedItem != null)
                {
                    // Opening a single order is checked against a different access code than
                    // printing.
                    int AidAccessDoc = 284;
                    if (!ClassSettings.CheckAccessUser(AidAccessDoc))
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    TabItem newTabItem = new TabItem();
                    ucClosableTab close = new ucClosableTab(tbcMain, newTabItem);
                    // The tab label joins description, a localized word and the number. "#.##"
                    // drops trailing zeros, so 125.50 shows as "125.5" and 0 shows as an empty
                    // string.
                    close.lblName.Content = (this.lsvFactor.SelectedItem as ClassFactor).Factor_Description + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + Convert.ToDecimal((lsvFactor.SelectedItem as ClassFactor).Factor_FactorNum).ToString("#.##");
                    // A null Factor_ID is passed as 0.
                    ucReportEditCurrencyOrder UcRep = new ucReportEditCurrencyOrder((this.lsvFactor.SelectedItem as ClassFactor).Factor_ID ?? 0);
                    newTabItem.Content = UcRep;

                    newTabItem.Header = close;
                    newTabItem.IsSelected = true;
                    // Each call adds a new tab and selects it, even when the same order is already
                    // open in another tab.
                    tbcMain.Items.Add(newTabItem);
                }
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvFactor_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on the grid opens the selected order, the same as a double-click.
            if (e.Key == Key.Return)
            {
                ShowReport();
            }
        }

        private void lsvFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowReport();
        }
        private void txtFactorNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in the number box runs a fresh search from page 1, the same as the search
                // button.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = this.SearchOrders(1, this.ucPaging.PageSize);
            }
        }
        private void colHeadfactorDate_Click(object sender, RoutedEventArgs e)
        {
        }

        private void colHeadfactorNumber_Click(object sender, RoutedEventArgs e)
        {
        }

        private void colHeadCustomerName_Click(object sender, RoutedEventArgs e)
        {
        }

        private void colHeadTotalAmount_Click(object sender, RoutedEventArgs e)
        {
        }

        private void colHeadDateSabt_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed drop-down. When the drop-down is open, it closes it only if the
            // customer search text is empty; otherwise the space reaches the search box as typed
            // text.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;

                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;

                    e.Handled = true;
                    return;
                }
            }
            else if (e.Key == Key.Return)
            {
                // Enter moves focus to the next control instead of choosing an item.
                GoToNextTab();
            }
        }

        /// <summary>
        /// Provides keyboard navigation to the next focusable object
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                // Moves focus onward in tab order from whatever element holds keyboard focus; when
                // no element has focus, nothing happens.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }

}
