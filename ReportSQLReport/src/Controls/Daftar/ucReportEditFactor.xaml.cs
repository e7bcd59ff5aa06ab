/*
 * A WPF search screen that lists csFactor records in a paged grid, filtered by customer, visitor,
 * product, date range and number range. The constructor fills the visitor combo and wires the
 * paging command, and wiring it runs the first search. The search button, key-up in the number
 * box, the search shortcut and page changes all run SearchFactor. SearchFactor reads the filters
 * and ucPaging's page settings, binds one page of rows to the grid and returns the total count,
 * which is written back to ucPaging.TotalCount. Enter or a double-click opens the selected row in
 * a new tab through the host object, and the print drop-down exports the rows shown in the grid.
 */
using System;
using System.Collections.Generic;
using AccountingDataContext;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using System.Windows.Input;
using AsanControls;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.SQLReport.Controls.Daftar
{
    /// <summary>
    /// Interaction logic for ucReportEditFactor.xaml
    /// </summary>
    public partial class UcReportEditFactor : UserControl
    {
        /// <summary>
        /// Routed command shared with ucPaging; the CommandBinding added in PagingInitial routes
        /// its execution to OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        List<int> lstNoAccessCustomerID;
        private bool ShowNoAccessOption = false;

        /// <summary>
        /// Host object that ShowReport calls by reflection to build a tab's content; while it is
        /// null, rows cannot be opened.
        /// </summary>
        public object frmPass;
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Report code passed to GetPrintFile when the print buttons are loaded.
        /// </summary>
        private int atf = 23;
        private string lastHeader = "";
        private bool AscendingSort = true;

        public UcReportEditFactor()
        {
            try
            {
                InitializeComponent();
                foreach (ComboBoxItem it in new SharedDLL.LoadComboBoxes().LoadVisitor())
                {
                    cmbVisitor.Items.Add(it);
                }

                // Must be created before PagingInitial, which hands this instance to ucPaging and
                // binds it; otherwise both would get null.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportEditFactor));

                PagingInitial();

                columnVisibility();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void columnVisibility()
        {
            try
            {
                // The option is nullable, and only an explicit false removes the total-amount
                // column; true or null keeps it.
                bool? mablageKol = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().UserOption_boolValue(22);

                if (mablageKol == false)
                {
                    this.grdFactor.Columns.Remove(colTotalAmount);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cb = new CommandBinding { Command = changedIndex };
                cb.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cb);

                // Runs the first search here, so the grid is filled as soon as the control is
                // built and the pager gets its initial total.
                ucPaging.TotalCount = SearchFactor();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// SearchFactor reads ucPaging.PageIndex and PageSize itself, so re-running it fetches the
        /// newly chosen page and refreshes the total.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchFactor();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Returns the total row count reported by GetReportEditFactor through its out parameter,
        /// and 0 when validation fails. Validation failures show a message and leave the grid as it
        /// was.
        /// </summary>
        private int SearchFactor()
        {
            int count = 0;
            try
            {
                int? numStart = null,
                    numEnd = null;
                int? productID = null,
                    visitorID = null,
                    customerID = null;

                // An empty box means no bound. Non-numeric text makes int.Parse throw, the catch
                // reports it, and the method returns 0 without touching the grid.
                if (txtStartNum.Text != "")
                    numStart = int.Parse(txtStartNum.Text);

                if (txtEndNum.Text != "")
                    numEnd = int.Parse(txtEndNum.Text);

                DateTime startDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                var start = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);

                DateTime endDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                var end = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);

                // For example, start 50 and end 10 shows the error and returns 0, so the pager
                // shows no rows while the grid keeps its old contents.
                if (numStart > numEnd && numStart != null && numEnd != null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber",
                        "شماره شروع بزرگتر از شماره پایان می باشد"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return 0;
                }

                // Only the date parts are compared, so a start later in the day than an end on the
                // same date is accepted.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
                        dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate",
                        "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return 0;
                }

                // Each ID filter is passed only when its combo index is above 0 (and, for customer
                // and product, the ID is non-zero); otherwise the null locals are sent. The
                // visitor ID is parsed from the selected ComboBoxItem's Tag, and the dates go
                // through as the pickers hold them.
                List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> Factors =
                    new Classess.ClassFillMyForm().GetReportEditFactor(SharedClassStatic.USID,
                    null,
                    (CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0) ? CustomerFrm.CustomerCode.ID : customerID,
                    (cmbVisitor.SelectedIndex > 0) ? int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : visitorID,
                    (ucProduct.SelectedProduct != null && ucProduct.SelectedProduct.Product_ID != 0 && cmbProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct.Product_ID : productID,
                    dtpStart.SelectedDateTime,
                    dtpEnd.SelectedDateTime,
                    null,
                    null,
                    numStart,
                    numEnd,
                    ucPaging.PageIndex,
                    ucPaging.PageSize,
                    out count);

                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = Factors;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return count;
        }

        private void ShowReport()
        {
            try
            {
                // Does nothing without a selected row; permission 284 is checked before anything
                // is opened.
                if (grdFactor.SelectedItem != null)
                {
                    if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(284))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                           Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                           Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                           MessageBoxImage.Asterisk);
                        return;
                    }

                    Window owner = (frmPass as Window);
                    if (grdFactor.SelectedItem != null && (frmPass != null))
                    {
                        // Looked up by name on the host, so the host must expose a public method
                        // with this name that takes the factor ID. If the method is not found,
                        // nothing happens and no message is shown.
                        System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadShowEditReportConfirmFactor");

                        if (method != null)
                        {
                            // Whatever the host returns becomes the content of a new tab, and the
                            // tab's Tag holds the factor ID.
                            object factor = method.Invoke(frmPass, new object[] { (grdFactor.SelectedItem as csFactor).factorID });

                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = factor;
                            TI.Tag = (grdFactor.SelectedItem as csFactor).factorID;
                            // The "#.##" format drops trailing zeros: 1234 shows as "1234", 12.5
                            // as "12.5", and 0 produces an empty string.
                            TI.Title = ((grdFactor.SelectedItem as csFactor).Desc + " " +
                                Lang.ChangLanguage("General.Number", "شماره") + " " +
                                Convert.ToDecimal((grdFactor.SelectedItem as csFactor).factorNumber).ToString("#.##"));
                            tbcMain.Items.Add(TI);

                            // Focus is queued on the dispatcher, so it runs after this handler
                            // returns and the new tab is already in tbcMain.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                TI.Focus();
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // The page index is reset before a new filter is applied, so the query starts from the
            // pager's initial page.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchFactor();
        }

        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Every key release in the number box starts a new query from the reset page.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchFactor();
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once; clearing first keeps the print buttons from
                // being added twice.
                this.stpPrint.Children.Clear();

                List<csReportFilePrint> buttons = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var it in buttons)
                    this.stpPrint.Children.Add(it.pButton);

                // Every child is cast to Button; a non-button child would throw, and the catch
                // below would report it.
                foreach (Button it in this.stpPrint.Children)
                    it.Click += ucSearchEditFactors_Click;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSearchEditFactors_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader searchHeader = new csSearchHeader();

                // The display names of the active filters go into the printed header; a filter
                // whose combo is at index 0 leaves its name null.
                searchHeader.CustomerName = (cmbCustomer.SelectedIndex > 0) ? CustomerFrm.CustomerCode.NameFamily.ToString() : null;
                searchHeader.VisitorName = (cmbVisitor.SelectedIndex > 0) ? (cmbVisitor.SelectedItem as ComboBoxItem).Content.ToString() : null;
                searchHeader.ProductName = (cmbProduct.SelectedIndex > 0) ? (ucProduct.SelectedProduct?.Product_Name?.ToString()) : null;

                // Export needs permission 510, which is checked after the header is built but
                // before any data is read.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(510))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                           Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                           Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK,
                           MessageBoxImage.Asterisk);
                    return;
                }

                // Each print button carries the member name in its Tag and the export format in
                // its Content, as GetPrintFile built them.
                string internalMemeberName = (sender as Button).Tag.ToString();
                string exportFormat = (sender as Button).Content.ToString();

                // Takes the grid's rows through GridManager.GetFilteredSortData rather than
                // re-querying, so only the rows loaded in the grid (the current page) are sent.
                List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> Factors = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor>.GetFilteredSortData(grdFactor);

                new csPrintPrepare().EslahatFactor(
                    internalMemeberName,
                    SharedClassStatic.USID,
                    dtpStart.SelectedDateTime,
                    dtpEnd.SelectedDateTime,
                    this.ToolTip?.ToString(),
                    Factors,
                    exportFormat,
                    searchHeader);

                // The export is logged under the same code, 510, with the search's date range.
                new SharedDLL.csSaveLog().SaveLog(510, 0,
                   (decimal?)null,
                   (int?)null,
                   dtpStart.SelectedDateTime,
                   dtpEnd.SelectedDateTime,
                   (AccountingDataContextDataContext)null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button runs the first drop-down entry. The null
            // event args are safe because the handler does not use them.
            if ((this.splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var d = (this.splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchEditFactors_Click(d, null);
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the drop-down. When it is open, Space closes it only if the customer
            // search box is empty, so a space can still be typed into a search.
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
            else if (e.Key == System.Windows.Input.Key.Return)
            {
                // Enter moves to the next control instead of confirming inside the combo.
                this.GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                // Moves keyboard focus from the focused element to the next one in tab order; if
                // nothing focused is a UIElement, focus stays where it is.
                TraversalRequest tRequest = new TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                var pElement = (System.Windows.Input.Keyboard.FocusedElement as UIElement);

                if (pElement != null)
                    pElement.MoveFocus(tRequest);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdFactor_Click(object sender, RoutedEventArgs e)
        {
        }

        private void grdFactor_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Enter on the grid opens the selected row, the same as a double-click.
            if (e.Key == Key.Return)
            {
                ShowReport();
            }
        }

        private void grdFactor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowReport();
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdFactor, viewdev, 1038);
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
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdFactor,
                    "فاکتورهای خرید و فروش", 1038);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores the mapped operation in the static KeyboardShortcut.KeyOperation,
                // which the switch then reads. Only Search is handled, and it runs only while the
                // search button is enabled.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);

                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);

                        break;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            // The combo has two meaningful states: 0 means no product filter and 1 means use
            // ucProduct.SelectedProduct. Any other index is forced to 1, including -1 after the
            // drop-down was opened (which cleared the selection) and closed without a choice.
            if (cmbProduct.SelectedIndex == 0)
            {
                cmbProduct.SelectedIndex = 0;
            }
            else
            {
                cmbProduct.SelectedIndex = 1;
            }
        }

        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Opening clears the selection and moves focus to the product search box, so typing
            // goes straight into the search.
            cmbProduct.SelectedItem = null;
            this.ucProduct.txtSearchAll.Focus();
        }
    }
}
