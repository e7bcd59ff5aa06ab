/*
 * Shows six leverage ratios and prints them through templates the user picks. Load calls one
 * GetFinancialRatio method per ratio, each returning a numerator, a denominator and a result, and
 * writes each formatted string both to a text box and to the matching property of activity. The
 * print buttons are built when the split button loads. A click on a drop-down button or on the
 * split button itself ends in ucReportSaleBuy1_Click, which prints from activity, so a printout
 * shows whatever the last Load stored.
 */
using System;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_FinancialRatio;

namespace Report.SQLReport.Controls.FinancialRatio
{
    /// <summary>
    /// Interaction logic for UcReportLeverageRatio.xaml
    /// </summary>
    public partial class UcReportLeverageRatio
    {
        /// <summary>
        /// Source of every ratio triple read in Load.
        /// </summary>
        private GetFinancialRatio LoadRatio = new GetFinancialRatio();
        /// <summary>
        /// Set by the parent before each Load; nothing in this class reads it.
        /// </summary>
        public bool IsSave = false;

        /// <summary>
        /// Print model: holds the formatted strings from the latest Load and is handed to
        /// LeverageRatioPrint.
        /// </summary>
        private csLeverageRatio activity = new csLeverageRatio();
        /// <summary>
        /// First argument to GetPrintFile when the print buttons are listed.
        /// </summary>
        private int atf = 109;

        public UcReportLeverageRatio()
        {
            InitializeComponent();
        }

        public void Load()
        {
            try
            {

                decimal? UpDebtRatio, DownDebtRatio, ResultDebtRatio;
                // Each ratio reads three nullable values. Calling .Value on a null one throws
                // InvalidOperationException, which the catch sends to ClassExceptions, so the
                // later text boxes and activity properties keep their previous contents.
                LoadRatio.Load_DebtRatio(out UpDebtRatio, out DownDebtRatio, out ResultDebtRatio);
                // The #,## format groups thousands and drops decimals, so 1234567.4 shows as
                // 1,234,567; a zero shows as an empty box because every digit placeholder is
                // optional.
                txtUpDebtRatio.Text = activity.UpDebtRatio = UpDebtRatio.Value.ToString("#,##");
                txtDownDebtRatio.Text = activity.DownDebtRatio = DownDebtRatio.Value.ToString("#,##");
                txtResultDebtRatio.Text = activity.ResultDebtRatio = ResultDebtRatio.Value.ToString("0.#,##");

                decimal? UpEquityRatio, DownEquityRatio, ResultEquityRatio;
                LoadRatio.Load_EquityRatio(out UpEquityRatio, out DownEquityRatio, out ResultEquityRatio);
                txtUpEquityRatio.Text = activity.UpEquityRatio = UpEquityRatio.Value.ToString("#,##");
                txtDownEquityRatio.Text = activity.DownEquityRatio = DownEquityRatio.Value.ToString("#,##");
                txtResultEquityRatio.Text = activity.ResultEquityRatio = ResultEquityRatio.Value.ToString("0.#,##");

                decimal? UpRatioOfEquityToAssets, DownRatioOfEquityToAssets, ResultRatioOfEquityToAssets;
                LoadRatio.Load_RatioOfEquityToAssets(out UpRatioOfEquityToAssets, out DownRatioOfEquityToAssets, out ResultRatioOfEquityToAssets);
                txtUpRatioOfEquityToAssets.Text = activity.UpRatioOfEquityToAssets = UpRatioOfEquityToAssets.Value.ToString("#,##");
                txtDownRatioOfEquityToAssets.Text = activity.DownRatioOfEquityToAssets = DownRatioOfEquityToAssets.Value.ToString("#,##");
                txtResultRatioOfEquityToAssets.Text = activity.ResultRatioOfEquityToAssets = ResultRatioOfEquityToAssets.Value.ToString("0.#,##");

                decimal? UpRatioOfEquityToFixAssets, DownRatioOfEquityToFixAssets, ResultRatioOfEquityToFixAssets;
                LoadRatio.Load_RatioOfEquityToFixAssets(out UpRatioOfEquityToFixAssets, out DownRatioOfEquityToFixAssets, out ResultRatioOfEquityToFixAssets);
                txtUpRatioOfEquityToFixAssets.Text = activity.UpRatioOfEquityToFixAssets = UpRatioOfEquityToFixAssets.Value.ToString("#,##");
                txtDownRatioOfEquityToFixAssets.Text = activity.DownRatioOfEquityToFixAssets = DownRatioOfEquityToFixAssets.Value.ToString("#,##");
                txtResultRatioOfEquityToFixAssets.Text = activity.ResultRatioOfEquityToFixAssets = ResultRatioOfEquityToFixAssets.Value.ToString("0.#,##");

                decimal? UpDebtCoverageRatio, DownDebtCoverageRatio, ResultDebtCoverageRatio;
                LoadRatio.Load_DebtCoverageRatio(out UpDebtCoverageRatio, out DownDebtCoverageRatio, out ResultDebtCoverageRatio);
                txtUpDebtCoverageRatio.Text = activity.UpDebtCoverageRatio = UpDebtCoverageRatio.Value.ToString("#,##");
                txtDownDebtCoverageRatio.Text = activity.DownDebtCoverageRatio = DownDebtCoverageRatio.Value.ToString("#,##");
                txtResultDebtCoverageRatio.Text = activity.ResultDebtCoverageRatio = ResultDebtCoverageRatio.Value.ToString("0.#,##");


                decimal? UpDebtToEquity, DownDebtToEquity, ResultDebtToEquity;
                LoadRatio.Load_DebtToEquity(out UpDebtToEquity, out DownDebtToEquity, out ResultDebtToEquity);
                txtUpDebtToEquity.Text = activity.UpDebtToEquity = UpDebtToEquity.Value.ToString("#,##");
                txtDownDebtToEquity.Text = activity.DownDebtToEquity = DownDebtToEquity.Value.ToString("#,##");
                txtResultDebtToEquity.Text = activity.ResultDebtToEquity = ResultDebtToEquity.Value.ToString("0.#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Cleared first so a repeated Loaded event does not append a second copy of the
                // buttons.
                stpPrint.Children.Clear();
                var RecordsReportFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint item in RecordsReportFile)
                {
                    // Each record supplies a ready-made button; its Tag and Content are read later
                    // as the template path and the display name.
                    stpPrint.Children.Add(item.pButton);
                }
                // Wired after all buttons are added, so each one prints through
                // ucReportSaleBuy1_Click.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new System.Windows.RoutedEventHandler(ucReportSaleBuy1_Click);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucReportSaleBuy1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Tag holds the template path and Content the report name; if either is null,
                // ToString throws and the error goes to ClassExceptions.
                var TemplatePath = (sender as Button).Tag.ToString();
                var Name = (sender as Button).Content.ToString();
                // Passes activity, so the printed figures are those of the latest Load, not
                // freshly queried values.
                new Report.fld_Report.csPrintPrepare().LeverageRatioPrint(TemplatePath, SharedClassStatic.USID, null, null, Name, activity);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first drop-down
                // entry; with no entries nothing happens.
                if ((splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children.Count > 0)
                {
                    var Rep = (splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children[0] as Button;
                    // Null event args are passed because the handler reads only the sender.
                    ucReportSaleBuy1_Click(Rep, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
