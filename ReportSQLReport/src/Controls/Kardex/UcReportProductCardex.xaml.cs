/*
 * A user control that shows a product's cardex: a paged grid of its stock movements, with a
 * header, sums for marked rows and print and export actions. The constructor stores the filter
 * arguments, loads the product and the saved grid layout, and fills the header. It then wires the
 * pager's command, and that wiring runs the first query. SearchProductCardex loads one page for
 * those filters and binds it to the grid, then LoadMark ticks rows from the saved marks and
 * refreshes the sum panel. Ticking a row with an edit updates the same panel. Context menu items
 * open related product or customer windows as modal dialogs.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
using Report.SQLReport.Controls.CardIndex;
using Report.SQLReport.Controls.Product;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CheckBox = System.Windows.Controls.CheckBox;
using MenuItem = System.Windows.Controls.MenuItem;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;
using System.Linq;
using System.Windows.Media;

namespace Report.SQLReport.Controls.Kardex
{
    using Customer = AccountingDataContext.Customer;
    public partial class UcReportProductCardex : UserControl
    {
        
        /// <summary>
        /// Supplies localized texts, falling back to the given default strings, for the messages
        /// this control shows.
        /// </summary>
        readonly csLanguageManage Lang = new csLanguageManage();
        readonly GetReportLoad LoadOperation = new GetReportLoad();
        /// <summary>
        /// Rows of the current page only, replaced on each search; the running balance in
        /// grdCardex_Loaded_1 is computed over this list.
        /// </summary>
        private List<csProductCardex> lsvCardex = new List<csProductCardex>();
        /// <summary>
        /// Command created in the constructor and handed to the pager, which runs it to request
        /// another page.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        int ProductID = 0;
        DateTime? startdate;
        /// <summary>
        /// Never null after the full constructor runs, because a null end date is stored as
        /// DateTime.MaxValue.
        /// </summary>
        DateTime? enddate;
        TimeSpan? fromtime;
        TimeSpan? totime;
        int? Storeid = null;
        private bool ShowChildOp = false;
        string lstSearchAttribute = "";
        int? CustomerID = 0;
        private bool Isremove = false;
        /// <summary>
        /// Key passed to GetPrintFile to select the print layouts listed under the print button.
        /// </summary>
        private int atf = 27;
        #region ...

        /// <summary>
        /// Kept apart from LoadOperation and used for saving and loading marks.
        /// </summary>
        readonly GetReportLoad LoadOperationSelect = new GetReportLoad();
        bool NotRelocation = false;
        private int Unitid;
        AccountingDataContext.Product productSelect;
        /// <summary>
        /// Set by SearchProductCardex and read when the grid loads; the constructor's first search
        /// runs before Loaded fires.
        /// </summary>
        private bool AccessForm = false;

        #endregion ...

        #region ControlSetting

        /// <summary>
        /// Parameterless constructor: only builds the XAML, with no product, filters or paging set
        /// up.
        /// </summary>
        public UcReportProductCardex()
        {
            InitializeComponent();
        }
          
        /// <summary>
        /// The arguments become the filters for every later search. Unit values above zero are
        /// passed on as the unit; otherwise null is passed. Null dates, times and store leave those
        /// filters open.
        /// </summary>
        public UcReportProductCardex(int _ProductID , DateTime? _startdate = null, DateTime? _enddate = null, int Unit = 1, int? _StoreID = null, bool NotShowRelocation = false, bool _ShowChildOp = false, string _lstSearchAttribute = null, int? _CustomerID = null, bool _Isremove = false, TimeSpan? _fromtime = null, TimeSpan? _totime = null)
        {
            try
            {
                startdate = _startdate;
                fromtime = _fromtime;
                totime = _totime;
                // A null end date is widened to DateTime.MaxValue for queries and the average
                // price, while the header below still reads the original argument to show its
                // open-end text.
                enddate = _enddate == null ? DateTime.MaxValue : _enddate;
                ProductID = _ProductID;
                Storeid = _StoreID;
                Unitid = Unit;
                CustomerID = _CustomerID;
                NotRelocation = NotShowRelocation;
                ShowChildOp = _ShowChildOp;
                lstSearchAttribute = _lstSearchAttribute;
                Isremove = _Isremove;
                InitializeComponent();
                // productSelect is used right away for the header; the control has to be built
                // first, because the grid columns are read next.
                productSelect = LoadOperation.Load_Product_ID(ProductID);
                var sett = new csSettDevGrid();
                // Layout key 96 is the same key Expander_Collapsed_1 saves under, so a saved
                // column layout comes back here.
                sett.LoadGridSetting(grdCardex.Columns.ToList(), 96);

                var AccessShowMozun = false;
                // User 1 skips the option check and keeps AccessShowMozun false; every other user
                // reads option 420.
                if (SharedClassStatic.USID != 1)
                    AccessShowMozun = new ClassUserOptions().CheckOption_BooleanValue(420);

                if (!AccessShowMozun)
                {
                    // Average fee at the end date, formatted with "#,##", so a zero average shows
                    // as an empty string.
                    txbAvrageMozun.Text = new ProductAveragePrice().SingleProductAvgFee(enddate, productSelect.Product_ID).ToString("#,##");
                }
                else
                {
                    // Fixed localized text shown in place of the figure.
                    txbAvrageMozun.Text = "محدودیت دسترسی";
                }
                txbName.Text = productSelect.Product_Name;
                txbCode.Text = productSelect.Product_Code.ToString();
                txbDate.Text = DateTime.Now.ToShortDateString();
                txbStartDate.Text = startdate == null ? "ابتدا" : startdate.Value.Date.ToShortDateString();
                // Reads _enddate rather than enddate, since enddate is never null here.
                txbEndDate.Text = _enddate == null ? "انتها" : _enddate.Value.Date.ToShortDateString();
                // Must exist before PagingInitial, which hands it to the pager and binds it.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportProductCardex));
                PagingInitial();
                var CheckUserOptionAccessPrint = new ClassUserOptions().UserOption_boolValue(22);
                // Without option 22 the seven price, tax, discount and amount columns are removed
                // from the grid. This happens after the layout is loaded and the first page is
                // bound.
                if (CheckUserOptionAccessPrint == false)
                {
                    grdCardex.Columns.Remove(colFeeProduct);
                    grdCardex.Columns.Remove(colTax);
                    grdCardex.Columns.Remove(colMaliat);
                    grdCardex.Columns.Remove(colTotalAmount);
                    grdCardex.Columns.Remove(colDiscount1);
                    grdCardex.Columns.Remove(coldiscount2);
                    grdCardex.Columns.Remove(colNetTotalAmount);
                }
               
            }
            catch (Exception ex)
            {
                // An exception here skips all later setup steps, for example the header texts or
                // the paging wiring.
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region ...

        /// <summary>
        /// Runs when the pager raises changedIndex. SearchProductCardex reads PageIndex and
        /// PageSize from the pager itself, so the two locals are not passed on. The returned total
        /// goes back to the pager so it can size its page count.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var currentIndex = ucPaging.PageIndex;
            var pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchProductCardex();
        }

        /// <summary>
        /// Binds changedIndex to OnChangeIndexCommandHandler through the control's CommandBindings,
        /// then runs the first search. The pager needs that first total before it can page.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var isHandled = new CommandBinding(changedIndex);
                isHandled.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                CommandBindings.Add(isHandled);
                ucPaging.TotalCount = SearchProductCardex();
            }
            catch (Exception ex)
            {
                // Errors here go to a plain message box, unlike the other handlers, which use
                // ClassExceptions.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the total row count from GetProductCardex's out parameter. It returns 0 when
        /// access 92 is denied or the query throws; in those cases the grid keeps its previous
        /// rows.
        /// </summary>
        private int SearchProductCardex()
        {
            int count = 0;
            try
            {
                decimal? AveragePrice = 0;
                decimal? TotalLeastFee = 0;
                decimal? TotalHighestFee;
                int? Cat_ID = null;
                AccessForm = csForSetting.CheckAccessUser(92, null);
                if (AccessForm)
                {
                    // Unitid > 0 picks the stored unit; otherwise Cat_ID, which is always null
                    // here, is sent. For example, Unit = 1 passes 1 and Unit = 0 passes null. The
                    // pager's PageIndex and PageSize limit the result to one page.
                    lsvCardex = (new ClassFillMyForm().GetProductCardex(SharedClassStatic.USID, null, ProductID, Storeid, Unitid > 0 ? Unitid : Cat_ID, ShowChildOp, NotRelocation,
                                                                       startdate, enddate, fromtime, totime, null, lstSearchAttribute, CustomerID, Isremove, ucPaging.PageIndex, ucPaging.PageSize, out count,
                                                                       out AveragePrice, out TotalLeastFee));

                    // Clearing ItemsSource first makes the grid rebind even when the same list
                    // instance is assigned again.
                    grdCardex.ItemsSource = null;
                    grdCardex.ItemsSource = lsvCardex;
                    // Must follow the binding, since LoadMark reads the rows back from
                    // grdCardex.ItemsSource.
                    LoadMark();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return count;
        }

        /// <summary>
        /// Rebuilds the print dropdown each time it loads: one button per layout for key atf. Each
        /// button is routed to ucProductCardex_Click, which reads the layout path from the button's
        /// Tag.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps repeated Loaded events from stacking duplicate buttons and
                // duplicate Click handlers.
                stpPrint.Children.Clear();
                List<csReportFilePrint> l = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var it in l)
                {
                        stpPrint.Children.Add(it.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += new RoutedEventHandler(ucProductCardex_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints with the layout whose path is in the clicked button's Tag, after access check
        /// 258, and then writes a log entry under the same code.
        /// </summary>
        private void ucProductCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser(258, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                        Lang.ChangLanguage("Header.Message", "پیام")
                        , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                string path = (sender as Button).Tag.ToString();
                // Uses the grid's filtered and sorted rows, so the printout follows what the user
                // currently sees and not the raw page list.
                List<csProductCardex> GridInfo = GridManager<csProductCardex>.GetFilteredSortData(grdCardex);
                csPrintPrepare p = new csPrintPrepare();
                // The remain and average texts are passed exactly as displayed, including any
                // localized text in place of the average.
                p.ProductCardexPrint(path, SharedClassStatic.USID , ProductID , lblHeader.Content.ToString(), txbRemain.Text , txbAvrageMozun.Text , startdate , enddate , GridInfo , Storeid);
                new csForSetting().SaveLog(258, ProductID, null, null, startdate, enddate, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The split button's main part prints with the first dropdown layout and does nothing when
        /// the list is empty. A null event argument is enough, because ucProductCardex_Click never
        /// reads it.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var pButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucProductCardex_Click(pButton, null);
            }
        }

        #endregion

        /// <summary>
        /// Saves ticks for the current page only. Ticked factor IDs are sent together with every
        /// factor ID on the page, under the same keys (0, 40, current user) that LoadMark reads. A
        /// confirmation appears only on success; a false result shows nothing.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<long> lstIDSelect = (grdCardex.ItemsSource as List<csProductCardex>).Where(w => w.selectrow1).Select(w =>Convert.ToInt64(w.factorID)).ToList();
                List<long> lstID = (grdCardex.ItemsSource as List<csProductCardex>).Select(w => Convert.ToInt64(w.factorID)).ToList();
                bool IsValid = LoadOperationSelect.SaveMarks(lstIDSelect, 0, 40, SharedClassStatic.USID,lstID);
                if (IsValid == true)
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
        /// Ticks each row whose factorID matches a saved mark's document code for keys 0 and 40 of
        /// the current user. It then rebinds the grid and shows the sum panel only when at least
        /// one row is ticked.
        /// </summary>
        private void LoadMark()
        {
            // Assumes ItemsSource holds a List<csProductCardex>, which SearchProductCardex sets
            // just before calling this.
            List<csProductCardex> lstProductCardex = (grdCardex.ItemsSource as List<csProductCardex>).ToList();
            List<MarkDetail> lstMark = LoadOperationSelect.LoadMarks(0, 40, SharedClassStatic.USID);
            foreach (var item in lstProductCardex)
            {
                if (lstMark.Any(w=>w.MarkDetail_DocumentCodeID == item.factorID))
                    item.selectrow1 = true;
            }
            // Rebinding makes the grid show the selectrow1 flags set above.
            grdCardex.ItemsSource = null;
            grdCardex.ItemsSource = lstProductCardex;
            if (grdCardex.ItemsSource != null)
            {
                if (!(grdCardex.ItemsSource as List<csProductCardex>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalcSumSelectedRow();
                }
            }

        }

        /// <summary>
        /// Edits on the date column are cancelled through e.Handled. Any other edit toggles the
        /// selected row's selectrow1 flag rather than storing the edited value, then updates the
        /// sum panel the same way LoadMark does.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (viewdev.DataControl.CurrentColumn == colDate)
            {
                e.Handled = true;
                return;
            }
            if (grdCardex.SelectedItem == null)
                return;
            if (!(grdCardex.SelectedItem as csProductCardex).selectrow1)
                (grdCardex.SelectedItem as csProductCardex).selectrow1 = true;
            else
                (grdCardex.SelectedItem as csProductCardex).selectrow1 = false;
            if (grdCardex.ItemsSource != null)
            {
                if (!(grdCardex.ItemsSource as List<csProductCardex>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalcSumSelectedRow();
                }
            }
        }

        /// <summary>
        /// Fills the sum panel from ticked rows only. Quantities are summed as they are; fees and
        /// net amounts are split by direction, so a row counts as entry when EnterNumber &gt; 0 and
        /// as exit when ExitNumber &gt; 0. Example: ticked rows (enter 5, fee 100) and (exit 2, fee
        /// 120) give enter 5, exit 2, entry fee 100 and exit fee 120.
        /// </summary>
        private void CalcSumSelectedRow()
        {
            try
            {
                var mmm = (grdCardex.ItemsSource as List<csProductCardex>).Where(w => w.selectrow1).Sum(s => s.EnterNumber);
                // Null sums become 0 before formatting with "0.##".
                decimal Amount = mmm != null ? (decimal)mmm : 0;
                txbEnter.Text = Amount.ToString("0.##");
                mmm = (grdCardex.ItemsSource as List<csProductCardex>).Where(w => w.selectrow1).Sum(s => s.ExitNumber);
                Amount = mmm != null ? (decimal)mmm : 0;
                txbExit.Text = Amount.ToString("0.##");
                decimal FeeEnter = (grdCardex.ItemsSource as List<csProductCardex>).Where(w => w.selectrow1 && w.EnterNumber > 0).Sum(s => s.Fee);
                txbFeeEnter.Text = FeeEnter.ToString("0,##");
                decimal FeeExit = (grdCardex.ItemsSource as List<csProductCardex>).Where(w => w.selectrow1 && w.ExitNumber > 0).Sum(s => s.Fee);
                txbFeeExit.Text = FeeExit.ToString("0,##");
                decimal FeeKolEnter = (grdCardex.ItemsSource as List<csProductCardex>).Where(w => w.selectrow1 && w.EnterNumber > 0).Sum(s => s.NetFeeAmount);
                txbFeeKolEnter.Text = FeeKolEnter.ToString("0,##");
                decimal FeeKolExit = (grdCardex.ItemsSource as List<csProductCardex>).Where(w => w.selectrow1 && w.ExitNumber > 0).Sum(s => s.NetFeeAmount);
                txbFeeKolExit.Text = FeeKolExit.ToString("0,##");

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Closes the host window when access was denied by the earlier search. It then writes a
        /// running balance into each row of the loaded page and shows the product's total stock.
        /// </summary>
        private void grdCardex_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!AccessForm)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                        Lang.ChangLanguage("Header.Message", "پیام")
                        , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    SharedClassStatic.closeWin(this);
                }
                decimal SumRemain, SumInEnter, SumInExit;
                if (lsvCardex.Count > 0)
                {
                    SumRemain = 0; SumInEnter = 0; SumInExit = 0;
                    // Balance starts at zero and follows list order. A row with a nonzero
                    // EnterNumber adds to it; otherwise a nonzero ExitNumber subtracts. Rows with
                    // neither keep their Remain. Example: enter 10, exit 3, enter 5 gives 10, 7
                    // and 12.
                    foreach (var item in lsvCardex)
                    {
                        if (item.EnterNumber != null & item.EnterNumber != 0)
                        {
                            SumInEnter = SumInEnter + (Convert.ToDecimal(item.EnterNumber));
                            SumRemain = SumRemain + (Convert.ToDecimal(item.EnterNumber));
                            item.Remain = SumRemain;
                        }
                        else if (item.ExitNumber != null & item.ExitNumber != 0)
                        {
                            SumInExit = SumInExit + (Convert.ToDecimal(item.ExitNumber));
                            SumRemain = SumRemain - (Convert.ToDecimal(item.ExitNumber));
                            item.Remain = SumRemain;
                        }
                    }
                }

                // The remain text is the sum of StoreProduct_Count over the product's store rows,
                // independent of the date and store filters. With "#.##", a zero total shows as an
                // empty string.
                var query = LoadOperation.Load_Store_Product_ID(ProductID);
                if (query.Count > 0)
                {
                    decimal? count = query.Sum(s => s.StoreProduct_Count);
                    decimal TotalCount = count != null ? Convert.ToDecimal(query.Sum(s => s.StoreProduct_Count)) : 0;
                    txbRemain.Text = TotalCount.ToString("#.##");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the grid as displayed through the shared print helper under code 258.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation prn = new csGeneralSettingControlOperation();
                prn.PrintDev(grdCardex, viewdev, 258);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Exports the grid to Excel under code 258, using a fixed localized title.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation prn = new csGeneralSettingControlOperation();
                prn.ExcelExport(grdCardex, "کاردکس کالا", 258);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the current column layout under key 96, which the constructor loads on the next
        /// opening.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var sett = new csSettDevGrid();
                sett.SaveGridSetting(grdCardex.Columns.ToList(), 96);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Opens the monitoring view for this product in a modal 920×670 window that takes this
        /// control's font.
        /// </summary>
        private void btnProductMonitoring_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UcMonitoringProduct uc = new UcMonitoringProduct(ProductID, null);
                Window win = new Window();
                win.Content = uc;
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.Height = 670;
                win.Width = 920;
                win.ShowDialog();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// F2 searches the current page again with the stored filters; unlike the paging handler,
        /// it leaves ucPaging.TotalCount as it is.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.F2)
                {
                    SearchProductCardex();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Looks up the selected row's Customer_Id in a context that is disposed on return.
        /// Customers whose Customer_Recycle is true are skipped. It returns null when no customer
        /// matches.
        /// </summary>
        private Customer CustomerSelect()
        {
            using (var cont = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                return cont.Customers.FirstOrDefault(p => p.Customer_ID == (grdCardex.SelectedItem as csProductCardex).Customer_Id &&
                                                    (p.Customer_Recycle == null || p.Customer_Recycle == false));
            }
        }
        /// <summary>
        /// Opens the customer cardex for the selected row's customer in a modal window titled with
        /// the customer's name and family name. Any failure, including a missing customer, is
        /// passed to ClassExceptions.
        /// </summary>
        private void MenuShowKardexPerson_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Customer customer1 = CustomerSelect();
                UcReportCustomerCardex uc = new UcReportCustomerCardex(4, customer1.Customer_Coding, customer1.Customer_ID, null, null, false, false, true , null , 0, "", 1);
                Window win = new Window();
                win.Title = "کاردکس  " + customer1.Customer_Name + " " + customer1.Customer_family;
                win.Content = uc;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow as MenuShowKardexPerson_Click, but opens the customer's detailed operations
        /// view.
        /// </summary>
        private void MenuShowSubOperationPerson_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Customer customer1 = CustomerSelect();
                UcReportCustomerDetailCardex uc = new UcReportCustomerDetailCardex(customer1.Customer_ID, customer1.Customer_Coding, null, null, false, false, 0 , "" , "" , 1);
                Window win = new Window();
                win.Title = "ریز عملکردهای   " + customer1.Customer_Name + " " + customer1.Customer_family;
                win.Content = uc;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enables both customer menu items only when the selected row has a positive Customer_Id.
        /// With no selected row, both keep their previous state.
        /// </summary>
        private void MenuShowKardexPerson_Loaded(object sender, RoutedEventArgs e)
        {
            if (grdCardex.SelectedItem != null)
            {
                if ((grdCardex.SelectedItem as csProductCardex).Customer_Id <= 0 || (grdCardex.SelectedItem as csProductCardex).Customer_Id == null)
                {
                    MenuShowKardexPerson.IsEnabled = false;
                    MenuShowSubOperationPerson.IsEnabled = false;
                }
                else
                {
                    MenuShowKardexPerson.IsEnabled = true;
                    MenuShowSubOperationPerson.IsEnabled = true;
                }
            }
        }

    }
}
