/*
 * Computes five profitability ratios from a profit-and-loss balance and from asset totals. For
 * each ratio it shows a numerator, a denominator and their quotient. The same strings are stored
 * in a csProfitabilityRatio that printing later uses. Load must be called by the host and rebuilds
 * the profit-and-loss object each time. The print split button fills its drop-down with buttons
 * from csReportFilePrint. Each of those buttons prints the stored ratios, and the main part of the
 * split button uses the first drop-down entry.
 */
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_FinancialRatio;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_SearchControl;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.FinancialRatio
{
    public partial class UcReportProfitabilityRatio : UserControl
    {
        public bool IsSave = false;
        /// <summary>
        /// Replaced on every Load, so this first instance only gives the field a starting value.
        /// </summary>
        csProfitLossTaraz profitLoss = new csProfitLossTaraz(null, null, null);
        GetFinancialRatio LoadRatio = new GetFinancialRatio();
        /// <summary>
        /// Holds the displayed strings; the print handler passes this object as it stood after the
        /// last Load.
        /// </summary>
        csProfitabilityRatio activity = new csProfitabilityRatio();
        /// <summary>
        /// Report number passed to GetPrintFile to get the print buttons for this report.
        /// </summary>
        int atf = 110;

        public UcReportProfitabilityRatio()
        {
            InitializeComponent();
        }

        public void Load()
        {
            try
            {
                decimal SumAsset = 0;
                // GetSumAsset returns one total and outputs another through SumAsset: the returned
                // amount is the denominator of Randeman, and SumAsset is the denominator of
                // RandemanSaham.
                var amount = LoadRatio.GetSumAsset(out SumAsset);
                profitLoss = new csProfitLossTaraz(null, null, null);
                // Each chained assignment puts one string into both the text box and the activity
                // property, so screen and printout match.
                txtUpRandemanSale.Text = activity.UpRandemanSale = profitLoss.taraz.netProfit.ToString("#,##.###");
                txtDownRandemanSale.Text = activity.DownRandemanSale = profitLoss.taraz.NetSale.ToString("#,##.###");
                // A zero denominator is replaced by 1, so the ratio then equals the numerator:
                // netProfit 500 with NetSale 0 shows 500.
                txtResultRandemanSale.Text = activity.ResultRandemanSale = (profitLoss.taraz.netProfit / (profitLoss.taraz.NetSale == 0 ? 1 : profitLoss.taraz.NetSale)).ToString("0.#,##");

                // The "#,##.###" format adds group separators and up to three decimals, and
                // because no digit is required a value of zero comes out as an empty string.
                txtUpOperationBenefit.Text = activity.UpOperationBenefit = profitLoss.taraz.benefit.ToString("#,##.###");
                txtDownOperationBenefit.Text = activity.DownOperationBenefit = profitLoss.taraz.NetSale.ToString("#,##.###");
                txtResultOperationBenefit.Text = activity.ResultOperationBenefit = (profitLoss.taraz.benefit / (profitLoss.taraz.NetSale == 0 ? 1 : profitLoss.taraz.NetSale)).ToString("0.#,##");

                txtUpRandeman.Text = activity.UpRandeman = profitLoss.taraz.netProfit.ToString("#,##.###");
                // Same zero guard as above, with the returned asset amount as the divisor.
                txtDownRandeman.Text = activity.DownRandeman = amount.ToString("#,##.###");
                txtResultRandeman.Text = activity.ResultRandeman = (profitLoss.taraz.netProfit / (amount == 0 ? 1 : amount)).ToString("0.#,##");

                txtUpVIPBenefitSale.Text = activity.UpVIPBenefitSale = profitLoss.taraz.BenefitAfterTax.ToString("#,##.###");
                txtDownVIPBenefitSale.Text = activity.DownVIPBenefitSale = profitLoss.taraz.NetSale.ToString("#,##.###");
                txtResultVIPBenefitSale.Text = activity.ResultVIPBenefitSale = (profitLoss.taraz.BenefitAfterTax / (profitLoss.taraz.NetSale == 0 ? 1 : profitLoss.taraz.NetSale)).ToString("0.#,##");

                txtUpRandemanSaham.Text = activity.UpRandemanSaham = profitLoss.taraz.netProfit.ToString("#,##.###");
                // Uses the out value from GetSumAsset, with the same substitution of 1 when it is
                // zero.
                txtDownRandemanSaham.Text = activity.DownRandemanSaham = SumAsset.ToString("#,##.###");
                txtResultRandemanSaham.Text = activity.ResultRandemanSaham = (profitLoss.taraz.netProfit / (SumAsset == 0 ? 1 : SumAsset)).ToString("0.#,##");
            }
            catch (Exception ex)
            {
                // Text boxes and properties already assigned before a failure keep their new
                // values; the error goes to the shared exception handler.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps repeated Loaded events from stacking duplicate print
                // buttons.
                stpPrint.Children.Clear();
                var lstFilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstFilePrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child is cast to Button, which holds because only the pButton items were
                // added just above.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucReportSaleBuy1_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ucReportSaleBuy1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag and Content, as set up by GetPrintFile, are passed to
                // ProfitabilityRatioPrint along with the current user ID and the ratio snapshot.
                string tag = (sender as Button).Tag.ToString();
                string LangName = (sender as Button).Content.ToString();
                new csPrintPrepare().ProfitabilityRatioPrint(tag, SharedClassStatic.USID, null, null, LangName, activity);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first drop-down
                // entry; with no entries nothing happens, and the null event args are fine because
                // the handler only reads sender.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var btnName = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportSaleBuy1_Click(btnName, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
