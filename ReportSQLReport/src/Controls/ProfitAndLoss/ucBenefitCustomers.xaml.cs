/*
 * A WPF user control that shows one of four profit reports, picked by the type passed to its
 * constructor: type 1 is per customer, type 2 per product, type 3 per visitor, and type 4 visitors
 * per product. The search button starts a worker thread. That thread reads the date pickers
 * through the dispatcher, asks csProfitCustomer for grouped rows and binds them to
 * grdCustomerBenefit. Double-clicking a row or pressing the group button opens a modal window with
 * ucBenefitProductsPerCustomer in mode 1 to 4. The grid's ItemsSource list is shared state that
 * the sort combo, print buttons, table print and Excel export all read back.
 */
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;



namespace Report.SQLReport.Controls.ProfitAndLoss
{
    /// <summary>
    /// Interaction logic for ucBenefitCustomers.xaml
    /// </summary>
    public partial class ucBenefitCustomers : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// The report mode, fixed at construction. It picks the query, which columns show, the row
        /// class the grid holds, the print layout and the log command, so each branch below is
        /// keyed on it.
        /// </summary>
        int type = 1;
        /// <summary>
        /// Handed unchanged to every ucBenefitProductsPerCustomer this control opens.
        /// </summary>
        public object frmPassShow;
        /// <summary>
        /// Print-file identifier passed to GetPrintFile. It keeps this value unless the mode is 2,
        /// when the print-button loader replaces it.
        /// </summary>
        int atf = 44;
        /// <summary>
        /// The default argument of 1 opens the per-customer report. The end date starts at now and
        /// the start picker is left as it is.
        /// </summary>
        public ucBenefitCustomers(int _type = 1)
        {
            InitializeComponent();

            dtpEnd.SelectedDateTime = DateTime.Now;

            type = _type;
            // Only the per-customer report filters by one customer, so the combo is hidden in
            // every other mode.
            if (_type == 1)
            {
                cmbSelectCustomer.Visibility = Visibility.Visible;
            }
            else
            {
                cmbSelectCustomer.Visibility = Visibility.Hidden;
            }
            

            // Index 0 of the sort combo leaves the grid in query order. The sort handler reorders
            // only for indexes 1 and 2.
            cmbSortGrid.SelectedIndex = 0;
        }
        /// <summary>
        /// Holds the most recently started search thread. Each click replaces it with a new one.
        /// </summary>
        Thread t;
        /// <summary>
        /// Runs on the worker thread that btnSearch_Click starts. Every control read or write is
        /// wrapped in Dispatcher.Invoke, and the database call itself runs off the UI thread. The
        /// search button is disabled while it runs and re-enabled on both the success path and the
        /// error path.
        /// </summary>
        private void Search()
        {
            try
            {
                DateTime? startdate = null;
                DateTime? enddate = null;

                // Dates are read from the pickers on the UI thread. Leaving a picker empty leaves
                // its bound null.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // The start is cut to midnight and the end below is pushed to 23:59:59, so the
                    // whole of both chosen days is covered. For example, picking the 5th to the
                    // 7th queries from the 5th at 00:00:00 to the 7th at 23:59:59.
                    if (dtpStart.SelectedDateTime != null)
                        startdate = new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month, dtpStart.SelectedDateTime.Value.Day, 0, 0, 0);
                    if (dtpEnd.SelectedDateTime != null)
                        enddate = new DateTime(dtpEnd.SelectedDateTime.Value.Year, dtpEnd.SelectedDateTime.Value.Month, dtpEnd.SelectedDateTime.Value.Day, 23, 59, 59);


                    btnSearch.IsEnabled = false;

                    // Each search first hides these three columns. Only modes 1, 2 and 4 turn the
                    // action column back on, and only mode 2 shows the two sale-count columns.
                    colAction.Visible = false;
                    colSumSaleCount.Visible = false;
                    colSumReturnSaleCount.Visible = false;
                }));

                progress1.Dispatcher.Invoke(new Action(() =>
                {
                    txbProgress.Visibility = Visibility.Visible;
                    progress1.Visibility = Visibility.Visible;
                }));

                csProfitCustomer ConInv = new csProfitCustomer();


                if (type == 1)
                {
                    long? Customer = null;

                    // Combo index 0 leaves Customer null, and that null is passed as the customer
                    // argument. A higher index reads the code from selectedCustomer, and the
                    // null-conditional gives null when CustomerCode is missing.
                    cmbSelectCustomer.Dispatcher.Invoke(new Action(() =>
                    {
                        if (cmbSelectCustomer.SelectedIndex > 0)
                            Customer = selectedCustomer.CustomerCode?.Code;

                    }));

                    var dd = ConInv.GetProfitCustomer(startdate, enddate, Customer);

                    grdCustomerBenefit.Dispatcher.Invoke(new Action(() =>
                    {
                        colProductCode.Visible = false;
                        colProductName.Visible = false;
                        colAction.Visible = true;

                        // Setting ItemsSource to null first makes the grid drop its old rows
                        // before the new list is bound.
                        grdCustomerBenefit.ItemsSource = null;
                        grdCustomerBenefit.ItemsSource = dd;
                    }));
                }
                else if (type == 2)
                {
                    // The product report takes no customer filter. Its rows are
                    // BaseProfitProductGrouped, which later decides which detail view a
                    // double-click opens.
                    var dd = ConInv.GetProfitProducts(startdate, enddate);
                    grdCustomerBenefit.Dispatcher.Invoke(new Action(() =>
                    {
                        colCustomerCode.Visible = false;
                        colCustomerName.Visible = false;
                        colAction.Visible = true;
                        colSumSaleCount.Visible = true;
                        colSumReturnSaleCount.Visible = true;

                        grdCustomerBenefit.ItemsSource = null;
                        grdCustomerBenefit.ItemsSource = dd;
                    }));
                }
                else if (type == 3)
                {
                    // Both visitor queries get null as their third argument.
                    var dd = ConInv.GetProfitVisitorPerVisitor(startdate, enddate, null);

                    grdCustomerBenefit.Dispatcher.Invoke(new Action(() =>
                    {
                        colCustomerCode.Visible = false;
                        colProductCode.Visible = false;
                        colProductName.Visible = false;

                        grdCustomerBenefit.ItemsSource = null;
                        grdCustomerBenefit.ItemsSource = dd;
                    }));
                }
                else if (type == 4)
                {
                    var dd = ConInv.GetProfitVisitorPerProduct(startdate, enddate, null);

                    grdCustomerBenefit.Dispatcher.Invoke(new Action(() =>
                    {
                        colCustomerCode.Visible = false;
                        colCustomerName.Visible = false;
                        colReturnSale.Visible = false;

                        grdCustomerBenefit.ItemsSource = null;
                        grdCustomerBenefit.ItemsSource = dd;
                    }));
                }

                // The success path hides the progress display and restores the button. The catch
                // below repeats this so a failed query does not leave the search disabled.
                progress1.Dispatcher.Invoke(new Action(() =>
                {
                    btnSearch.IsEnabled = true;
                    txbProgress.Visibility = Visibility.Hidden;
                    progress1.Visibility = Visibility.Hidden;
                }));
            }
            catch (Exception ex)
            {
                // Errors are logged and then reported in a message box on the UI thread, because
                // this code runs on the worker thread.
                progress1.Dispatcher.Invoke(new Action(() =>
                {
                    btnSearch.IsEnabled = true;
                    txbProgress.Visibility = Visibility.Hidden;
                    progress1.Visibility = Visibility.Hidden;
                   ClassExceptions.exeption(ex,"");
                    csAsanMessageBox.Show("ساخت گزارش با خطا مواجه شد ، دوباره تلاش نمایید .", "Error", MessageBoxButton.OK);
                }));
            }
        }

        /// <summary>
        /// Starts a new thread for every click, so the UI stays responsive while Search queries.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                t = new Thread(Search);
                t.Start();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }

        }

        /// <summary>
        /// Opens the lines of the selected customer-grouped row, uncombined, in mode 1. It is
        /// reached by double-clicking a row whose item is a BaseProfitProductCustomerGrouped.
        /// </summary>
        void ShowFactorList()
        {
            try
            {
                if (grdCustomerBenefit.SelectedItem != null)
                {
                    List<ProfitProductCustomerClass> dd = (grdCustomerBenefit.SelectedItem as BaseProfitProductCustomerGrouped).ProfitProducts;


                    // The detail window takes its font from this control and its width from the
                    // detail control. ShowDialog blocks until the user closes it.
                    ucBenefitProductsPerCustomer uc = new ucBenefitProductsPerCustomer(dd, frmPassShow, 1);
                    Window cs = new Window();
                    cs.FontSize = this.FontSize;
                    cs.FontFamily = this.FontFamily;
                    cs.Width = uc.Width;
                    cs.Content = uc;

                    cs.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex,"");
            }

        }
        /// <summary>
        /// Runs from the group button in modes 2, 3 and 4. It merges the selected row's lines by
        /// customer and shows the result in mode 3.
        /// </summary>
        void ShowFactorsGrouped()
        {
            try
            {
                if (grdCustomerBenefit.SelectedItem != null)
                {
                    int i = 1;
                    // A row's lines are merged into one line per customer. The product
                    // fields are taken from the group's first line. For example, two lines for one
                    // customer with benefit 10 and 5 and count 2 and 1 become one line with
                    // benefit 15 and count 3.
                    List<ProfitProductCustomerClass> dd = grdCustomerBenefit.SelectedItem is BaseProfitProductCustomerGrouped
                        ? (grdCustomerBenefit.SelectedItem as BaseProfitProductCustomerGrouped).ProfitProducts
                        : (grdCustomerBenefit.SelectedItem as BaseProfitProductGrouped).ProfitProducts;

                    List<ProfitProductCustomerClass> List = dd.GroupBy(p => p.customerID).Select(gj => new ProfitProductCustomerClass()
                    {
                        benefit = gj.Sum(q => q.benefit),
                        customerID = gj.Key,
                        count = gj.Sum(q => q.count),
                        CustomerCode = gj.Select(q => q.CustomerCode).FirstOrDefault(),
                        CustomerName = gj.Select(q => q.CustomerName).FirstOrDefault(),
                        totalSell = gj.Sum(q => q.totalSell),
                        ProductCode = gj.Select(q => q.ProductCode).FirstOrDefault(),
                        productID = gj.Select(q => q.productID).FirstOrDefault(),
                        ProductName = gj.Select(q => q.ProductName).FirstOrDefault(),

                        Row = i++,
                    }).ToList();

                    ucBenefitProductsPerCustomer uc = new ucBenefitProductsPerCustomer(List, frmPassShow, 3);
                    Window cs = new Window();
                    cs.FontSize = this.FontSize;
                    cs.FontFamily = this.FontFamily;
                    cs.Width = uc.Width;
                    cs.Content = uc;


                    cs.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex,"");
            }

        }
        /// <summary>
        /// Used for product-grouped rows, so it is reached in modes 2 and 4. It shows the row's
        /// lines in mode 2.
        /// </summary>
        void ShowCustomerList()
        {
            try
            {
                if (grdCustomerBenefit.SelectedItem != null)
                {
                    List<ProfitProductCustomerClass> dd = (grdCustomerBenefit.SelectedItem as BaseProfitProductGrouped).ProfitProducts;


                    ucBenefitProductsPerCustomer uc = new ucBenefitProductsPerCustomer(dd, frmPassShow, 2);
                    Window cs = new Window();
                    cs.FontSize = this.FontSize;
                    cs.FontFamily = this.FontFamily;
                    cs.Width = uc.Width;
                    cs.Content = uc;

                    // In the visitors-per-product report the detail control hides its
                    // visitor-specific columns before it is shown.
                    if (type == 4)
                    {
                        uc.Hide_columns_for_VisitorShow();
                    }

                    cs.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex,"");
            }

        }

        /// <summary>
        /// Builds the print drop-down when the split button loads. The panel is cleared first, so a
        /// repeated Loaded rebuilds the list instead of appending a second copy.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                // The per-product report uses a different print-file identifier from the other
                // three modes.
                if (type == 2)
                    atf = 145;

                var AccessPrint = new csReportFilePrint().GetPrintFile(atf, referID: 0);

                foreach (var item in AccessPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every button in the panel gets the same handler. It reads the button's Tag to
                // know which print layout was chosen.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucBenefitCustomrt_Click);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex,"");
            }

        }
        /// <summary>
        /// Modes 1 and 3 print the customer-grouped list and modes 2 and 4 print the
        /// product-grouped list. The title and the log command follow the mode. The grid list is
        /// cast back with as, so a grid that has never been searched passes null.
        /// </summary>
        private void ucBenefitCustomrt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (type == 3 || type == 1)
                {
                    // The Tag of the clicked print button is the identifier of the layout passed
                    // to the print preparer.
                    string uniquePId = (sender as System.Windows.Controls.Button).Tag.ToString();
                    string subject = type == 1 ? "آمار سوددهی اشخاص" : "آمار سوددهی ویزیتور";

                    new csPrintPrepare().BenefitCustomerPrint(uniquePId, SharedClassStatic.USID, subject,
                         dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, grdCustomerBenefit.ItemsSource as List<BaseProfitProductCustomerGrouped>);

                    // After printing, a log entry is saved with the command matching the report
                    // mode.
                    int log = type == 1 ? (int)enCommand.BenefitCustomerShow : (int)enCommand.BenefitVisitorShow;
                    new csSaveLog().SaveLog(log);
                }
                else if (type == 2 || type == 4)
                {
                    string uniquePId = (sender as System.Windows.Controls.Button).Tag.ToString();
                    string subject = type == 4 ? "سود ویزیتورها به نسبت یک کالا" : "آمار سوددهی کالا به تفکیک اشخاص";

                    new csPrintPrepare().BenefitProductPrint(uniquePId, SharedClassStatic.USID, subject,
                        dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, grdCustomerBenefit.ItemsSource as List<BaseProfitProductGrouped>);

                    int log = type == 4 ? (int)enCommand.BenefitVisitorPerProductShow : (int)enCommand.BenefitProductsPerCustomerShow;
                    new csSaveLog().SaveLog(log);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button acts like choosing the first button in its
        /// drop-down. Nothing happens when the list is empty.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                // The event arguments are passed as null. The print handler reads only the sender.
                Button z = (object)(splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucBenefitCustomrt_Click(z, null);
            }
        }

        /// <summary>
        /// Space opens or closes the customer combo and Return moves focus to the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // While the drop-down is open, Space closes it only when the search box is empty.
                // Otherwise the key is left unhandled so it reaches the search text.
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
            else if (e.Key == Key.Return)
            {
                GoToNextTab();

            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order. It does nothing when no UIElement
        /// has focus.
        /// </summary>
        void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// The class of the selected row picks the detail view: customer-grouped rows open the line
        /// list, product-grouped rows open the customer list.
        /// </summary>
        private void grdCustomerBenefit_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (grdCustomerBenefit.SelectedItem is BaseProfitProductCustomerGrouped && grdCustomerBenefit.SelectedItem != null)
            {
                ShowFactorList();
            }
            else if (grdCustomerBenefit.SelectedItem is BaseProfitProductGrouped && grdCustomerBenefit.SelectedItem != null)
            {
                ShowCustomerList();
            }
        }
        /// <summary>
        /// Prints the grid with the command matching the mode. Any type other than 1, 2 or 3 maps
        /// to the visitors-per-product command.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (new csGeneralSettingControlOperation()).PrintDev(grdCustomerBenefit, viewdev, type == 1 ? (int)enCommand.BenefitCustomerShow :
                                                                                            type == 2 ? (int)enCommand.BenefitProductsPerCustomerShow :
                                                                                                type == 3 ? (int)enCommand.BenefitVisitorShow :
                                                                                                 (int)enCommand.BenefitVisitorPerProductShow);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Exports the grid to Excel with a title and command chosen by mode. As in table print,
        /// any type other than 1 to 3 gets the visitors-per-product title and command.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                (new csGeneralSettingControlOperation()).ExcelExport(grdCustomerBenefit, type == 1 ? "آمار سوددهی اشخاص" :
                                                                                         type == 2 ? "آمار سوددهي کالا به تفکيک اشخاص" :
                                                                                             type == 3 ? "آمارسوددهي ويزيتورها" : "آمارسوددهي ويزيتورها به نسبت کالا",
                                                                                            type == 1 ? (int)enCommand.BenefitCustomerShow :
                                                                                            type == 2 ? (int)enCommand.BenefitProductsPerCustomerShow :
                                                                                                type == 3 ? (int)enCommand.BenefitVisitorShow :
                                                                                                 (int)enCommand.BenefitVisitorPerProductShow);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Re-sorts the bound list by Profit when the sort combo closes: index 1 is ascending and
        /// index 2 is descending. Index 0 leaves the current order, even if an earlier sort changed
        /// it.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (grdCustomerBenefit.ItemsSource != null)
                {
                    // Modes 1 and 3 bind BaseProfitProductCustomerGrouped lists, and modes 2 and 4
                    // bind BaseProfitProductGrouped lists, so each branch casts to its own list
                    // type.
                    if (type == 3 || type == 1)
                    {
                        if (cmbSortGrid.SelectedIndex == 1)
                        {
                            // The sorted result is a new List, so later print calls can still cast
                            // ItemsSource back to a List.
                            var kk = (grdCustomerBenefit.ItemsSource as List<BaseProfitProductCustomerGrouped>).ToList();
                            grdCustomerBenefit.ItemsSource = null;
                            grdCustomerBenefit.ItemsSource = kk.OrderBy(s => s.Profit).ToList();
                        }
                        else if (cmbSortGrid.SelectedIndex == 2)
                        {
                            var kk = (grdCustomerBenefit.ItemsSource as List<BaseProfitProductCustomerGrouped>).ToList();
                            grdCustomerBenefit.ItemsSource = null;
                            grdCustomerBenefit.ItemsSource = kk.OrderByDescending(s => s.Profit).ToList();
                        }
                    }
                    else if (type == 2 || type == 4)
                    {
                        if (cmbSortGrid.SelectedIndex == 1)
                        {
                            var kk = (grdCustomerBenefit.ItemsSource as List<BaseProfitProductGrouped>).ToList();
                            grdCustomerBenefit.ItemsSource = null;
                            grdCustomerBenefit.ItemsSource = kk.OrderBy(s => s.Profit).ToList();
                        }
                        else if (cmbSortGrid.SelectedIndex == 2)
                        {
                            var kk = (grdCustomerBenefit.ItemsSource as List<BaseProfitProductGrouped>).ToList();
                            grdCustomerBenefit.ItemsSource = null;
                            grdCustomerBenefit.ItemsSource = kk.OrderByDescending(s => s.Profit).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// The group button in mode 1 groups a customer's lines by product. In every other mode it
        /// groups the selected row's lines by customer.
        /// </summary>
        private void btnGroup1_Click(object sender, RoutedEventArgs e)
        {
            if (grdCustomerBenefit.SelectedItem != null)
            {
                if (type == 1) { AmarSoodAshkhas_Groupd(); }
                else { ShowFactorsGrouped(); }
            }
        }

        /// <summary>
        /// Merges the selected customer row's lines by product and shows them in mode 4. The factor
        /// ID of each merged line is set to 0, and Row restarts at 1 on every call.
        /// </summary>
        void AmarSoodAshkhas_Groupd()
        {
            int i = 1;
            List<ProfitProductCustomerClass> ProfitProducts = (grdCustomerBenefit.SelectedItem as BaseProfitProductCustomerGrouped).ProfitProducts;

            // The key is an anonymous type, which compares all three fields. So lines with the
            // same productID but a different name or code form separate groups. For example, two
            // lines for one product with count 2 and 3 and benefit 10 and 4 become one line with
            // count 5 and benefit 14. The customer fields come from each group's first line.
            List<ProfitProductCustomerClass> List = ProfitProducts.GroupBy(p =>

                new
                {
                    productID = p.productID,
                    ProductName = p.ProductName,
                    ProductCode = p.ProductCode,
                }).Select(gj => new ProfitProductCustomerClass()
                {
                    productID = gj.Key.productID,
                    ProductName = gj.Key.ProductName,
                    ProductCode = gj.Key.ProductCode,

                    count = gj.Sum(q => q.count),
                    totalSell = gj.Sum(q => q.totalSell),
                    Row = i++,
                    factorID = 0,
                    benefit = gj.Sum(q => q.benefit),

                    CustomerCode = gj.Select(q => q.CustomerCode).First(),
                    customerID = gj.Select(q => q.customerID).First(),
                    CustomerName = gj.Select(q => q.CustomerName).First(),

                }).ToList();

            // Shown in the same kind of modal window as the other detail views, with this
            // control's font and the detail control's width.
            ucBenefitProductsPerCustomer uc = new ucBenefitProductsPerCustomer(List, frmPassShow, 4);
            Window cs = new Window();
            cs.FontSize = this.FontSize;
            cs.FontFamily = this.FontFamily;
            cs.Width = uc.Width;
            cs.Content = uc;

            cs.ShowDialog();
        }
    }
}
