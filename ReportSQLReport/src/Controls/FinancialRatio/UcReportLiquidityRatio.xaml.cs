/*
 * Shows the current ratio and the current-asset ratio and prints them. Load pulls a numerator, a
 * denominator and a result for each from GetFinancialRatio and stores each formatted string in
 * both a text box and the activity object used for printing. Print buttons are created when the
 * split button loads. Every print path ends in ucReportSaleBuy1_Click, which prints from activity
 * and then writes a log entry.
 */
using System;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_FinancialRatio;

namespace Report.SQLReport.Controls.FinancialRatio
{
    /// <summary>
    /// Interaction logic for UcReportLiquidityRatio.xaml
    /// </summary>
    public partial class UcReportLiquidityRatio
    {

        private GetFinancialRatio LoadRatio = new GetFinancialRatio();
        public bool IsSave = false;

        private csLiquidityRatio activity = new csLiquidityRatio();
        /// <summary>
        /// Passed to GetPrintFile to list the print buttons for this view.
        /// </summary>
        private int atf = 107;

        public UcReportLiquidityRatio()
        {
            InitializeComponent();

        }

        public void Load()
        {
            try
            {
                // All six values are declared together, but the second triple is filled only by
                // the later call, so a failure in the first ratio leaves the second ratio's boxes
                // untouched.
                decimal? UpCurrentRatio, DownCurrentRatio, ResultCurrentRatio, UpRatioOfCurrentAssets, DownRatioOfCurrentAssets, ResultRatioOfCurrentAssets;
                LoadRatio.Load_CurrentRatio(out UpCurrentRatio, out DownCurrentRatio, out ResultCurrentRatio);

                txtUpCurrentRatio.Text = this.activity.UpCurrentRatio = UpCurrentRatio.Value.ToString("#,##");
                txtDownCurrentRatio.Text = activity.DownCurrentRatio = DownCurrentRatio.Value.ToString("#,##");
                // A null value makes .Value throw; the catch reports it and the remaining boxes
                // keep their old text.
                txtResultCurrentRatio.Text = activity.ResultCurrentRatio = ResultCurrentRatio.Value.ToString("0.#,##");

                LoadRatio.Load_RatioOfCurrentAssets(out UpRatioOfCurrentAssets, out DownRatioOfCurrentAssets, out ResultRatioOfCurrentAssets);
                txtUpRatioOfCurrentAssets.Text = activity.UpRatioOfCurrentAssets = UpRatioOfCurrentAssets.Value.ToString("#,##");
                txtDownRatioOfCurrentAssets.Text = activity.DownRatioOfCurrentAssets = DownRatioOfCurrentAssets.Value.ToString("#,##");
                txtResultRatioOfCurrentAssets.Text = activity.ResultRatioOfCurrentAssets = ResultRatioOfCurrentAssets.Value.ToString("0.#,##");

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
                // Clearing keeps a repeated Loaded event from duplicating the buttons.
                stpPrint.Children.Clear();
                var RecordsReportFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint item in RecordsReportFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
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
                var TemplatePath = (sender as Button).Tag.ToString();
                var Name = (sender as Button).Content.ToString();
                // Prints the strings stored by the latest Load, using the button's Tag as the
                // template path and its Content as the name.
                new Report.fld_Report.csPrintPrepare().LiquidityRatioPrint(TemplatePath, SharedClassStatic.USID, null, null, Name, activity);
                var Log = new csSaveLog();
                // Runs only after the print call returns, so a print that throws is not logged.
                Log.SaveLog(868, 0, null, null, null, null, null);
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
                // With no drop-down entries the click does nothing; otherwise it prints with the
                // first entry, passing null args because only the sender is read.
                if ((splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children.Count > 0)
                {
                    var Rep = (splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children[0] as Button;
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
