/*
 * A WPF user control that searches installment records, shows them one page at a time in a grid,
 * opens a selected record in a new closable tab, and prints the list. SearchInstalment turns the
 * factor-number boxes, customer picker, type check boxes and date pickers into a where-string and
 * passes it, with the date range and a row offset, to GetInstallment.GetShowAghsat. The total
 * count it returns is written back to the paging control. The paging control raises a routed
 * command that re-runs the search for its current page, while the search button and Enter in the
 * factor box go back to page one first.
 */
using AccountingDataContext;
using DataBase;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Design.DefinitionsWindows.fld_Edits.fld_Installment;
using SharedDLL.fld_ControlClass.fld_Installment;
using AsanControls;
using Report.fld_Report;
using System.Windows.Input;
using DataBase.GetFromDatabase;
using DataBase.fld_Report;
using csCompanyReport = DataBase.fld_Report.csCompanyReport;
using csHeaderReport = DataBase.fld_Report.csHeaderReport;
using Stimulsoft.Report;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using DataBase.Class;
using SharedDLL.fld_Control;

namespace Design.DefinitionsWindows.fld_Reports.fld_Installment
{
    public partial class ucSearchInstallment : UserControl
    {
        /// <summary>
        /// Routed command given to the paging control; PagingInitial binds it so that a page change
        /// runs OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        GetInstallment LoadOperation = new GetInstallment();
        /// <summary>
        /// Passed to ucEditInstallment when a record is opened from the grid.
        /// </summary>
        bool IsReport = false;
        /// <summary>
        /// Loaded once in the constructor and passed, with ShowNoAccessOption, to every
        /// GetShowAghsat call, so changes to it show only after the control is recreated.
        /// </summary>
        List<int> lstNoAccessCustomerID;
        bool ShowNoAccessOption = false;
        csLanguageManage Lang = new csLanguageManage(); 
        /// <summary>
        /// Value passed to GetPrintFile when the print drop-down entries are built.
        /// </summary>
        const int atf = 25;
        public ucSearchInstallment(bool _IsReport = false)
        {
            InitializeComponent();
            IsReport = _IsReport;
            // These two values must be set before PagingInitial, because PagingInitial already
            // runs the first search.
            lstNoAccessCustomerID = LoadOperation.GetLimitAccess();
            ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
            // The command must exist before PagingInitial hands it to ucPaging and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchInstallment));
            PagingInitial();
        }
        private void PagingInitial()
        {
            try
            {
                // The paging control raises this command; the binding added to this control's
                // CommandBindings routes it to OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding ChangedeIndexCommandBinding = new CommandBinding(changedIndex);
                ChangedeIndexCommandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(ChangedeIndexCommandBinding);
                // The first search fills page one when the control is built; an exception is
                // reported and the control is still created.
                ucPaging.TotalCount = SearchInstalment(1, ucPaging.PageSize);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // PageIndex is used as 1-based, which matches the offset worked out in
            // SearchInstalment.
            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;
            ucPaging.TotalCount = SearchInstalment(StartIndex, RowCount);
        }
        /// <summary>
        /// Returns the total number of matching rows for the pager, or 0 when the number range is
        /// rejected or an exception is caught.
        /// </summary>
        private int SearchInstalment(int StartIndex, int RowCount)
        {
            int TotalCount = 0;
            try
            {
                // Converts a 1-based page into a row offset, e.g. page 3 with 25 rows per page
                // gives (3-1)*25 = 50.
                int start = (StartIndex - 1) * RowCount;

                string strWhere = "";
                decimal num;
                // Text that does not parse as a number is skipped silently, so no factor filter is
                // added.
                if (this.txtFactorNum.Text.Trim() != "" && decimal.TryParse(this.txtFactorNum.Text.Trim(), out num))
                    strWhere = "(Installment_FishID = " + num + ")";
                // The customer clause is added only when the combo box shows its second item and a
                // customer with a positive ID is chosen.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbCustomer.SelectedIndex == 1)
                {
                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += " (Installment_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + ")";
                }
                decimal num2, num3;
                // The range is used only when both boxes parse; if either is empty or invalid, no
                // range clause is added. It is ANDed with any exact factor number.
                if (decimal.TryParse(txtStartNum.Text, out num2) && decimal.TryParse(txtEndNum.Text, out num3))
                {
                    // E.g. start 10 and end 5 shows the error and returns 0, so the pager gets 0
                    // while the grid keeps its old rows.
                    if (num2 > num3)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                        return 0;
                    }
                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += " (Installment_FishID >= " + num2 + " and Installment_FishID <= " + num3 + ")";
                }
                // Each unchecked type box ANDs one more clause, so unchecking several boxes
                // narrows the result step by step; a checked box adds nothing.
                if (chkClearingInstalment.IsChecked == false)
                {
                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += " (Installment_FactorID = 0 or Installment_FactorID = null) ";
                }
                if (chkFactorInstalment.IsChecked == false)
                {
                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += " (Installment_FactorID > 0) ";
                }

                if (chkManualInstalment.IsChecked == false)
                {
                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += " (Installment_ClearingType <> 0 and Installment_FactorID <> null) ";
                }
                if (chkNoClearingInstalment.IsChecked == false)
                {
                    if (strWhere != "")
                        strWhere += " and ";
                    strWhere += " (Installment_ClearingType = 0) ";
                }
                // A missing start date becomes 1 Jan 1800 and a missing end date becomes 100 years
                // from now, so an open end does not limit the range.
                DateTime StartDate = dtpStart.SelectedDateTime != null ? dtpStart.SelectedDateTime.GetValueOrDefault() : new DateTime(1800, 1, 1);
                DateTime EndDate = dtpEnd.SelectedDateTime != null ? dtpEnd.SelectedDateTime.GetValueOrDefault() : DateTime.Now.AddYears(100);
                // Clearing ItemsSource first makes the grid drop the previous page before the new
                // list is bound.
                grdInstallment.ItemsSource = null;
                // Only RowCount rows starting at the offset come back for the grid; TotalCount
                // gets the full match count through the out parameter.
                grdInstallment.ItemsSource = LoadOperation.GetShowAghsat(lstNoAccessCustomerID, ShowNoAccessOption, strWhere, StartDate, EndDate, start, RowCount, out TotalCount);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return TotalCount;
        }
        /// <summary>
        /// Builds a localized description ending in the number, e.g. 12.50 gives "12.5", and null
        /// gives "0".
        /// </summary>
        string createDesc(decimal? factornum)
        {
            return Lang.ChangLanguage("Message.NumberOfInstallmentSales", "فروش اقساطی شماره") + " " + (factornum ?? 0).ToString("0.##");
        }
        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // New filters can change the number of pages, so the pager goes back to page one
                // before searching.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchInstalment(1, ucPaging.PageSize);
            }

        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchInstalment(1, ucPaging.PageSize);
        }
        void ShowInstalment()
        {
            try
            {

                if (grdInstallment.SelectedItems != null)
                {

                    // Access code 377 controls viewing a single installment; without it the user
                    // only gets a message.
                    if (ClassSettings.CheckAccessUser(377))
                    {
                        TabItem tbBase = new TabItem();
                        // The closable tab gets the tab control and its own TabItem.
                        fld_Definitions.fld_StoreProduct.ucClosableTab ucTab = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbBase);
                        ucTab.lblName.Content = (grdInstallment.SelectedItem as csInstalment).CustomerName;
                        tbBase.Header = ucTab;
                        // Opens the selected record by its Id, with a new ucReceive instance and
                        // this control's IsReport flag.
                        ucEditInstallment ucEInstal = new ucEditInstallment((grdInstallment.SelectedItem as csInstalment).Id, true, new DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(), IsReport);
                        // Hides the editing buttons and the customer picker and shows print, so
                        // the tab is only for viewing.
                        ucEInstal.btnSave.Visibility = Visibility.Collapsed;
                        ucEInstal.btnShowDetail.Visibility = Visibility.Collapsed;
                        ucEInstal.splbtnPrint.Visibility = Visibility.Visible;
                        ucEInstal.btnEditFactir.Visibility = Visibility.Collapsed;
                        ucEInstal.btnPrePayment.Visibility = Visibility.Collapsed;
                        ucEInstal.colEditRecive.Visibility = Visibility.Collapsed;
                        ucEInstal.cmbCustomer.Visibility = Visibility.Collapsed;

                        ucEInstal.txbCustomerName.Text = (grdInstallment.SelectedItem as csInstalment).CustomerName + " " + (grdInstallment.SelectedItem as csInstalment).CustomerCode;
                        ucEInstal.txbHeader.Text = Lang.ChangLanguage("Message.FindInstallment", "مشاهده قسط");
                        tbBase.Content = ucEInstal;
                        // Adding and then selecting the tab brings the opened record to the front.
                        tbcMain.Items.Add(tbBase);
                        tbBase.IsSelected = true;
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void lsvInstallment_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowInstalment();
            // Marks the double-click as handled once the tab is opened, so it does not bubble
            // further.
            e.Handled = true;
        }

        private void lsvInstallment_KeyUp_1(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return)
            {
                ShowInstalment();
            }
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                // Sets Persian culture on the current UI thread before rendering; it stays set
                // after printing.
                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();

                DateTime? startDate = null, endDate = null;
                if (dtpStart.SelectedDateTime != null)
                    startDate = dtpStart.SelectedDateTime.Value;
                if (dtpEnd.SelectedDateTime != null)
                    endDate = dtpEnd.SelectedDateTime.Value;
                // ItemsSource holds only the current page, so only that page is printed.
                List<csInstalment> lstInstallment = grdInstallment.ItemsSource as List<csInstalment>;
                csCompanyReport rpcompany = new csCompanyReport();
                // The header carries the title from txbHeader, the chosen dates, and the user
                // name, or an empty string if there is none.
                csHeaderReport rpHeader = new csHeaderReport("", "", null, txbHeader.Text, startDate, endDate, null, "", ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName);
                StiReport rp = new StiReport();
                rp.Load(Environment.CurrentDirectory + @"\RepFile\");
                // The report reads these objects by the names registered here.
                rp.RegBusinessObject("Installment", "Installment", "Installment", lstInstallment);
                rp.RegBusinessObject("Header", "Header", "Header", rpHeader);
                rp.RegBusinessObject("Company", "Company", "Company", rpcompany);
                rp.Render();
                rp.Show();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first means reloading the split button does not leave duplicate
                // entries.
                this.stpPrint.Children.Clear();
                csReportFilePrint ReportFilePrint = new csReportFilePrint();
                List<csReportFilePrint> lstPrint = ReportFilePrint.GetPrintFile(atf);
                foreach (csReportFilePrint item in lstPrint)
                {
                    this.stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in this.stpPrint.Children)
                {
                    // Every entry shares one handler, which tells the entries apart by each
                    // button's Tag.
                    item.Click += ucSearchInstallment_Click;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void ucSearchInstallment_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Code 523 is checked here and used again in the log entry written after printing.
                if (!csForSetting.CheckAccessUser(523))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                string tag = (sender as Button).Tag.ToString();
                string printHeader = (sender as Button).Content.ToString();
                csPrintPrepare PP = new csPrintPrepare();
                // Passes the button's Tag, the current page's list, the date range and this
                // control's tooltip text to the print helper.
                PP.PrintListInstallment(tag, SharedDLL.SharedClassStatic.USID, this.ToolTip?.ToString(), dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, grdInstallment.ItemsSource as List<csInstalment>);
                new csSaveLog().SaveLog(523, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The split button's main click prints with the first drop-down entry and does nothing
            // when there are no entries.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);
                // Null event args are passed; the handler reads only the sender.
                ucSearchInstallment_Click(btn, null);
            }
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 stays selected; any other choice becomes index 1 when a customer is
                // chosen, which is what turns on the customer clause in SearchInstalment.
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else if (CustomerFrm.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Opening the drop-down clears the selection and puts focus in the embedded customer
            // search box.
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens or closes the drop-down. While it is open, Space closes it only when
                // the search box is empty, so spaces can still be typed into a customer name.
                if (e.Key == System.Windows.Input.Key.Space)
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
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
