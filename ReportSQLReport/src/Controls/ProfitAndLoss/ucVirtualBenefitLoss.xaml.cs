/*
 * Shows a grid of invoice lines together with a "virtual" profit for each line, worked out against
 * a per-product buy fee and a currency rate. The search button saves the picked dates and starts a
 * worker thread running FillGrid. FillGrid calls Search and then binds the result on the UI
 * thread. Search reads rows from stored procedures and the accounting context, moving the progress
 * bar once per row. The product filter in myProduct is set by the product dialog's Closing
 * handler, and the dates are written on the UI thread before the worker reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using SharedDLL;

namespace Report.SQLReport.Controls.ProfitAndLoss
{
    /// <summary>
    /// Interaction logic for ucVirtualBenefitLoss.xaml
    /// </summary>
    public partial class ucVirtualBenefitLoss : System.Windows.Controls.UserControl
    {
         /// <summary>
         /// Null means no product filter. When it is set, its Product_Code is passed to
         /// sp_SaleBuyDetail as a string.
         /// </summary>
         fld_ControlClass.csProduct myProduct = null;
         /// <summary>
         /// Only the date part of each picker is kept, and an empty picker leaves the value null.
         /// Both fields are set before the thread starts, so the worker reads the values from that
         /// click.
         /// </summary>
         System.DateTime? StartDate;
         System.DateTime? EndDate;
         /// <summary>
         /// The most recently started worker, which mnuEndJob aborts. It stays null until the first
         /// search.
         /// </summary>
         Thread myThread;
         fld_ControlClass.fld_Product.winSearchProduct wproduct;
        public ucVirtualBenefitLoss()
        {
            this.InitializeComponent();

            // Headers are set in code so that Environment.NewLine can split each one over two
            // lines.
            colArziLastfee.Header = "معادل ریالی آخرین خریدارزی" + Environment.NewLine + "براساس نرخ روز خودش";
            colArziVirtualFee.Header = "قیمت خرید مجازی" + Environment.NewLine + " ریالی ";
            colVirtualBenefit_PerUnit.Header = "سود مجازی " + Environment.NewLine + "به ازای یک واحد";
            colLastSaleFee_1.Header = "آخرین فی فروش " + Environment.NewLine + " ماقبل آخر";
            colLastSaleFee_2.Header = "آخرین فی فروش " + Environment.NewLine + " دو تا مانده به آخر";

        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {

            // Turning the button off stops a second search from overlapping the running one.
            // FillGrid or mnuEndJob_Click turns it back on.
            this.btnSearch.IsEnabled = false;
            this.StartDate =
                dtpStart.SelectedDateTime.HasValue ? dtpStart.SelectedDateTime.Value.Date : (DateTime?)null;

            this.EndDate =
                dtpEnd.SelectedDateTime.HasValue ? dtpEnd.SelectedDateTime.Value.Date : (DateTime?)null;

            myThread = new Thread(FillGrid);
            myThread.Start();
        }
        void FillGrid()
        {
            // Runs off the UI thread. Search catches its own exceptions, so dd is always a list:
            // empty, or holding the rows built before a failure.
            var dd = Search(StartDate, EndDate);
            // The grid and button belong to the UI thread, so they are changed only through its
            // dispatcher.
            this.grdBenefit.Dispatcher.Invoke((Action)(() =>
            {
                this.grdBenefit.ItemsSource = null;
                this.grdBenefit.ItemsSource = dd;
                this.btnSearch.IsEnabled = true;
            }));

        }
        /// <summary>
        /// Joins each detail row with its last three fees from the factors and with the grouped buy
        /// data, then derives the virtual profit fields.
        /// </summary>
        public List<fld_ControlClass.Product.csVirtualProfitLoss> Search(DateTime? start, DateTime? end)
        {

            List<fld_ControlClass.Product.csVirtualProfitLoss> List = new List<fld_ControlClass.Product.csVirtualProfitLoss>();

            try
            {
                // When myProduct is null, no product code is passed and the procedure's other
                // arguments are fixed.
                List<sp_SaleBuyDetailResult> result = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_SaleBuyDetail(
                    SharedDLL.SharedClassStatic.USID,
                    null,
                    null,
                    start, 
                    end, null,
                    null, null, null, null, 2, null, null,
                    myProduct != null ? myProduct.Product_Code.ToString() : null,
                    null, null, null,
                    1, 100000).ToList();


                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Rates are sorted newest first, so the FirstOrDefault lookup in the grouping
                    // below picks the latest rate for each currency.
                    List<FluctuationsCommodityPrice> CurrencyRate =
                        db.FluctuationsCommodityPrices.OrderByDescending(a => a.FluctuationsCommodityPrices_Date).ToList();
                    // A null recycle flag counts as not recycled.
                    List<CurrencyUnit> CurrencyTitles =
                  db.CurrencyUnits.Where(p => p.CurrencyUnit_Receyle == false ||p.CurrencyUnit_Receyle==null).ToList();

                    // For each pid only the last row returned is kept. feeBase is the latest rate
                    // of that row's currency, or 0 when no rate exists. The title is null when the
                    // currency unit is missing or recycled.
                    List<sp_CurrencyOrderBuycalcResult> unit_price =
                    SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_CurrencyOrderBuycalc(DateTime.Now, null).ToList()
                    .GroupBy(p => p.pid)
                    .Select(gj => new sp_CurrencyOrderBuycalcResult
                    {
                        pid = gj.Key,
                        feeorder = gj.Last().feeorder,
                        lastfee = gj.Last().lastfee,
                        feeBase = CurrencyRate.FirstOrDefault(q => q.FluctuationsCommodityPrices_CuurencyUnitID1 == gj.Last().CurrencyID)?.FluctuationsCommodityPrices_CuurencyUnitPrice ?? decimal.Zero,
                        CurrencyUnit_Title = CurrencyTitles.FirstOrDefault(p => p.CurrencyUnit_ID == gj.Last().CurrencyID)?.CurrencyUnit_Title
                    }).ToList();
                    // Used as the progress divisor. The loop body runs only when Allcount is above
                    // zero, so that division cannot divide by zero.
                    int Allcount = result.Count();
                    long cnt = 0;
                    foreach (var item in result)
                    {
                        cnt++;
                        // Invoke waits for the UI thread, so each row pauses until the bar is
                        // updated. For example, with 250 rows, row 50 sets (50*100)/250 = 20.
                        pb1.Dispatcher.Invoke((Action)(() =>
                        {

                            int value = (int)((cnt * 100) / Allcount);
                            this.pb1.Value = value;

                        }));
                        fld_ControlClass.Product.csVirtualProfitLoss pr = new fld_ControlClass.Product.csVirtualProfitLoss();
                        pr.ProductID = item.Product_ID;
                        pr.ProductCode = item.Product_Code == null ? "" : item.Product_Code.ToString();
                        pr.ProductName = item.Product_Name;
                        pr.Product_ShortName = item.Product_ShortName;
                        pr.Customer_CustomerCode = item.Customer_CustomerCode == null ? null : item.Customer_CustomerCode.ToString();
                        pr.Customer_Coding = item.Customer_Coding == null ? "" : item.Customer_Coding.ToString();
                        // The two names are joined with no separator, and a null part adds
                        // nothing.
                        pr.Customer_Name = item.Customer_Name + item.Customer_family;
                        pr.FactorDetail_Count = item.FactorDetail_Count;
                        pr.FactorDetail_CurrencyID = item.FactorDetail_CurrencyID;
                        pr.FactorDetail_CurrencyPrice = item.FactorDetail_CurrencyPrice;
                        pr.FactorDetail_DiscountAmount1 = item.FactorDetail_DiscountAmount1;
                        pr.FactorDetail_DiscountAmount2 = item.FactorDetail_DiscountAmount12;
                        pr.FactorDetail_DuesAmount = item.FactorDetail_DuesAmount;
                        pr.FactorDetail_TaxAmount = item.FactorDetail_TaxAmount;
                        pr.FactorDetail_TotalAmount = item.FactorDetail_TotalAmount;
                        pr.FactorDetail_FeeAmount = item.FactorDetail_FeeAmount;
                        pr.FactorDetail_TotalCurrencyAmount = item.FactorDetail_TotalCurrencyAmount;
                        pr.FactorDate = item.Factor_FactorDate;
                        pr.FactorNum = item.Factor_FactorNum;
                        // The query is deferred, so each of the three reads below sends its own
                        // database query for every row. It takes factors with refer ID 2 that are
                        // not recycled, with a null flag counting as not recycled, newest factor
                        // date first.
                        var lastSaleFee = db.FactorDetails
                            .Where(p => p.Factor.Factor_ReferID == 2
                                        &&
                                        p.FactorDetail_ProductID == item.Product_ID
                                        &&
                                        (p.Factor.Factor_Recycle == false || p.Factor.Factor_Recycle == null))
                            .OrderByDescending(p => p.Factor.Factor_FactorDate);

                        pr.LastSalefee =
                            lastSaleFee.FirstOrDefault()?.FactorDetail_FeeAmount ?? decimal.Zero;

                        // Skip(1) gives the second newest fee and Skip(2) the third. Either is 0
                        // when the product has fewer factors than that.
                        pr.lastfee1 = lastSaleFee.Skip(1).FirstOrDefault()?.FactorDetail_FeeAmount ?? decimal.Zero;

                        pr.lastfee2 = lastSaleFee.Skip(2).FirstOrDefault()?.FactorDetail_FeeAmount ?? decimal.Zero;

                        var buy = unit_price.FirstOrDefault(p => p.pid == item.Product_ID);

                        pr.VirtualfeeBuy_Arzi = buy?.feeorder ?? decimal.Zero;
                        // The ?? applies to the whole difference. When buy is null, or any operand
                        // is null, the result is 0, not the fee. For example, a fee of 1,000,000
                        // minus 20 × 40,000 gives 200,000.
                        pr.VirtualProfit_per_Unit = item.FactorDetail_FeeAmount - (buy?.feeorder * buy?.feeBase) ?? decimal.Zero;
                        // With the example above and a count of 3, this gives 600,000.
                        pr.VirtualProfit_totalAmount = pr.VirtualProfit_per_Unit * (item.FactorDetail_Count);
                        pr.lastfee_ProductArzi_temp = buy?.lastfee;
                        pr.CurrenyPrice = buy?.feeBase;
                        pr.CurrenyName = buy?.CurrencyUnit_Title;
                        // Here each missing part becomes 0 separately, so a product with no buy
                        // data gets 0.
                        pr.VirtualfeeBuy_Riali = (buy?.feeorder ?? decimal.Zero) * (buy?.feeBase ?? decimal.Zero);

                        List.Add(pr);
                    }
                }
            }
            catch (Exception ec)
            {
                // The error goes to the shared handler, and the rows built so far are still
                // returned.
                SharedDLL.ClassExceptions.exeption(ec);
            }
            return List;
        }
        private void btnProduct_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is modal. Product_Closing reads its selection when it closes.
            wproduct = new fld_ControlClass.fld_Product.winSearchProduct(true);
            wproduct.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
            wproduct.ShowInTaskbar = true;
            wproduct.FontFamily = this.FontFamily;
            wproduct.FontSize = this.FontSize;
            wproduct.ShowDialog();

        }

        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing without a selection resets the caption and clears any earlier myProduct, so
            // no product filter stays in effect.
            if (wproduct.selectedProduct == null)
            {
                btnProduct.Content = "انتخاب کنید";
                myProduct = null;
            }
            else
            {
                btnProduct.Content = wproduct.selectedProduct.Product_Name;
                myProduct = wproduct.selectedProduct;
            }

        }

        private void mnuEndJob_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If the thread is stopped, FillGrid never reaches the line that turns the search
                // button back on, so it is turned on below, also when Abort throws, including when
                // no search has been started yet.
                myThread.Abort();
            }
            catch (Exception ex)
            {
                
            }
            btnSearch.IsEnabled = true;
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the current grid through the shared settings operation. Any error goes to
                // the shared handler instead of escaping the click.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdBenefit, viewdev, 1034);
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
                // Exports the grid as shown, under a fixed title, reporting any error the same way
                // as printing does.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdBenefit,
                    "آمار سوددهی مجازی کالا", 1034);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }


}
