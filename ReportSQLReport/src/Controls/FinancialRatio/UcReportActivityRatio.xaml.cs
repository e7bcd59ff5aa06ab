/*
 * Fills a panel of four activity ratios and prints them on demand; each ratio has a numerator, a
 * denominator and a result text box. Load builds a fresh csProfitLossTaraz and reads figures from
 * its taraz, and asks GetFinancialRatio for the asset turnover and working capital totals. Each
 * formatted string goes both into its text box and into the shared csActivityRatio, so the print
 * handler later sends exactly what was displayed. The print drop-down is rebuilt from the report
 * files listed for atf whenever the split button loads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_FinancialRatio;

namespace Report.SQLReport.Controls.FinancialRatio
{
    /// <summary>
    /// Interaction logic for UcReportActivityRatio.xaml
    /// </summary>
    public partial class UcReportActivityRatio : UserControl
    {
        #region Declare

        /// <summary>
        /// Supplies the asset turnover and working capital totals through out parameters on every
        /// Load call.
        /// </summary>
        private readonly GetFinancialRatio LoadRatio = new GetFinancialRatio();

        /// <summary>
        /// Replaced by a new instance on every Load, so each load reads current figures rather than
        /// those from construction time.
        /// </summary>
        private csProfitLossTaraz profitLoss =
            new csProfitLossTaraz(null, null, null);

        public bool IsSave = false;

        /// <summary>
        /// Receives every string written to the text boxes in Load and is passed whole to
        /// ActivityRatioPrint, so Load must run before printing or the report gets whatever these
        /// fields held before.
        /// </summary>
        private readonly csActivityRatio activity = new csActivityRatio();
        #endregion
        /// <summary>
        /// Passed to GetPrintFile to choose which report files appear in the print drop-down.
        /// </summary>
        private int atf = 108;

        #region Load
        public UcReportActivityRatio()
        {
            InitializeComponent();
        }
        public void Load()
        {
             // Fallback divisor for the nullable working capital quotients below.
             int One = 1;
            try
            {
                profitLoss =
                  new csProfitLossTaraz(null, null, null);

                #region (سرعت گردش موجودی کالا) نسبت گردش موجودی کالا

                // The "#,##" format groups thousands and prints no digits for zero, so a zero
                // figure shows as an empty box.
                txtUpInventoryTurnoverRatio.Text = activity.UpInventoryTurnoverRatio = profitLoss.taraz.BahayeTamamShode_kalaye_forosh_rafte.ToString("#,##");
                txtDownInventoryTurnoverRatio.Text = activity.DownInventoryTurnoverRatio = profitLoss.taraz.KHadamatBahavalue.ToString("#,##");
                // A zero denominator is replaced by 1, so the result equals the numerator instead
                // of throwing; the ratio keeps its fractional part, as in the rows below.
                txtResultInventoryTurnoverRatio.Text = activity.ResultInventoryTurnoverRatio =
                    (profitLoss.taraz.BahayeTamamShode_kalaye_forosh_rafte / (profitLoss.taraz.KHadamatBahavalue == 0 ? 1 : profitLoss.taraz.KHadamatBahavalue)).ToString("0.#,##");
                #endregion

                #region (سرعت گردش دارایی کل) نسبت گردش دارایی کل

                decimal? amountTotalTurnover, initialPeriodAmountTotalTurnover, sumTotalAssetsTotalTurnover;

                // The loader returns this row's result ready-made in sumTotalAssetsTotalTurnover,
                // so no division is done here, unlike the other rows; a null out value makes
                // .Value throw and skips the remaining rows.
                LoadRatio.Load_AssetTurnoverRatio(out amountTotalTurnover, out initialPeriodAmountTotalTurnover, out sumTotalAssetsTotalTurnover);

                txtUpAssetTurnoverRatio.Text = activity.UpAssetTurnoverRatio = amountTotalTurnover.Value.ToString("#,##");
                txtDownAssetTurnoverRatio.Text = activity.DownAssetTurnoverRatio = initialPeriodAmountTotalTurnover.Value.ToString("#,##");
                txtResultAssetTurnoverRatio.Text = activity.ResultAssetTurnoverRatio = sumTotalAssetsTotalTurnover.Value.ToString("0.#,##");
            
                #endregion
                #region (موجودی مواد و کالا) خالص موجودی مازاد مواد و کالا

                decimal? sumTotalWorkingCapital;
                // The same working capital total is the denominator for this row and for the funds
                // turnover row.
                LoadRatio.Load_WorkingCapital(out sumTotalWorkingCapital);
                txtUpProductRatioOfWorkingCapital.Text = activity.UpProductRatioOfWorkingCapital = profitLoss.taraz.BahayeTamamShode_kalaye_forosh_rafte.ToString("#,##");
                txtDownProductRatioOfWorkingCapital.Text = activity.DownProductRatioOfWorkingCapital = sumTotalWorkingCapital.Value.ToString("#,##");
                // If sumTotalWorkingCapital is null, the zero test is false, the quotient is null
                // and .Value throws into the catch. Example: 500,000 / 200,000 gives 2.5, while a
                // zero total gives 500,000 / 1 = 500,000.
                txtResultProductRatioOfWorkingCapital.Text = activity.ResultProductRatioOfWorkingCapital = (profitLoss.taraz.BahayeTamamShode_kalaye_forosh_rafte / (sumTotalWorkingCapital == 0 ? One : sumTotalWorkingCapital)).Value.ToString("0.#,##");
                #endregion
                #region (سرعت گردش دارایی جاری) نسبت گردش وجوه

                txtUpTurnoverRatioOfFunds.Text = activity.UpTurnoverRatioOfFunds = profitLoss.taraz.NetSale.ToString("#,##");
                txtDownTurnoverRatioOfFunds.Text = activity.DownTurnoverRatioOfFunds = sumTotalWorkingCapital.Value.ToString("#,##");
                txtResultTurnoverRatioOfFunds.Text = activity.ResultTurnoverRatioOfFunds = (profitLoss.taraz.NetSale / (sumTotalWorkingCapital == 0 ? One : sumTotalWorkingCapital)).Value.ToString("0.#,##");
                #endregion
            }

            catch (Exception exception)
            {
                // Text boxes filled before a failure keep their new values, and the later ones
                // keep their previous values.
                ClassExceptions.exeption(exception, "");
            }

        }



        #endregion

        #region Print
        /// <summary>
        /// Clearing first keeps repeated Loaded events from stacking duplicate buttons.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstReportFilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in lstReportFilePrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var child in stpPrint.Children)
                {
                    (child as Button).Click += ucReportSaleBuy1_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The report file comes from the clicked button's Tag and the title from its Content, so a
        /// sender without them throws into the catch.
        /// </summary>
        private void ucReportSaleBuy1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string URLFile = (sender as Button).Tag.ToString();
                string reportTitel = (sender as Button).Content.ToString();

                new csPrintPrepare().ActivityRatioPrint(URLFile, SharedClassStatic.USID, null, null, reportTitel, activity);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first listed report file;
        /// with an empty list nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button tb = (object)(splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportSaleBuy1_Click(tb, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
