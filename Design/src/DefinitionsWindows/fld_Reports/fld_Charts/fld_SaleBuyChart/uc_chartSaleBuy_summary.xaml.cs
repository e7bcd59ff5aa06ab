/*
 * Queries sale and buy summary rows from the shared database using the control's filters, turns
 * each row into a chart point, and draws the points as a bar, line, point or pie chart. Search
 * runs once in the constructor and again on each show click. It stores the rows in LsvSellBuy and
 * the points in lstpointSeries, which FillAndLoadChart then reads. The report button opens
 * WinReportSellBuySummary as a dialog on those same stored rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Controls;

using DevExpress.Xpf.Charts;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart
{
    /// <summary>
    /// Interaction logic for uc_chartSaleBuy_summary.xaml
    /// </summary>
    public partial class uc_chartSaleBuy_summary : UserControl
    {
        List<SeriesPoint> lstpointSeries;
        private List<SharedDLL.usp_ChartSaleBuy_summaryResult> LsvSellBuy;

        public uc_chartSaleBuy_summary()
        {
            InitializeComponent();

            Search();

        }

        private void Search()
        {
            try
            {
                // The customer and product filters apply only when their combo boxes are on index
                // 1. Otherwise, or when nothing is picked, a null code is passed.
                long? customerCode = null;
                if (cmbCustomer.SelectedIndex ==1)
                {
                    customerCode = ucCustomer.CustomerCode?.Code  ;
                }
                long? productcode = null;
                if (cmbOwnerProduct.SelectedIndex == 1) 
                {
                    productcode = SearchProduct.SelectedProduct?.Product_Code ;      
                }

                // The level is the selected ComboBoxItem's Tag parsed as an int. If nothing is
                // selected, the cast gives null and the resulting exception is caught below.
                int level = int.Parse((cmbLevel.SelectedItem as ComboBoxItem).Tag.ToString());
                var refer = GetRefer ();

                // Only the date parts of the start and end picks are sent, and an empty picker
                // sends null.
                LsvSellBuy = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_ChartSaleBuy_summary(SharedDLL.SharedClassStatic.USID,
                    customerCode, productcode, level, dtpStart.SelectedDateTime?.Date, dtpEnd.SelectedDateTime?.Date, refer).ToList();


                lstpointSeries = new List<SeriesPoint>();
                // Index 0 of cmbValueType plots sumAmount and any other index plots sumCount. Each
                // point uses Product_Name as its argument.
                lstpointSeries = LsvSellBuy.Select(s => new SeriesPoint(s.Product_Name, Convert.ToDouble((cmbValueType.SelectedIndex==0?s.sumAmount:s.sumCount).ToString()))).ToList();

                FillAndLoadChart();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps the checked radio button to the refer code: rdbbuy 1, rdbsale 2, rdbCreturnBuy 31,
        /// rdbReturnSale 32, and null when none is checked.
        /// </summary>
        private int? GetRefer()
        {
            if (rdbbuy.IsChecked == true)
                return 1;
            else if (rdbsale.IsChecked == true)
                return 2;
            else if (rdbCreturnBuy.IsChecked == true)
                return 31;
            else if (rdbReturnSale.IsChecked == true)
                return 32;
            else
                return null;

        }

        void FillAndLoadChart()
        {
            // Set first so that an unmatched chart model index leaves an empty diagram rather than
            // the previous chart.
            DevChartMain.Diagram = new XYDiagram2D();
            var xYDiagram = new XYDiagram2D();

            // Applies to the bar, line and point charts, which are placed on this XY diagram.
            xYDiagram.BarDistance = 30;

            if (cmbChartModel.SelectedIndex == 0) // نمودار میله ای 
            {
                BarSideBySideSeries2D barSeries = new BarSideBySideSeries2D();
                // The crosshair shows the argument and the value with group separators, so 1234567
                // appears as 1,234,567.
                barSeries.CrosshairLabelPattern = "{A} {V:#,0} ";
                barSeries.Points.AddRange(lstpointSeries);
                // ColorEach gives every point its own color. The legend and point labels are
                // hidden, so values appear only in the crosshair.
                barSeries.ColorEach = true;
                xYDiagram.Series.Add(barSeries);
                xYDiagram.Series[0].ShowInLegend = false;
                xYDiagram.Series[0].LabelsVisibility = false;

                DevChartMain.Diagram = xYDiagram;

            }
            else if (cmbChartModel.SelectedIndex == 1) // نمودار خطی 
            {
                LineSeries2D lineSeries = new LineSeries2D();
                lineSeries.CrosshairLabelPattern = "{A} {V:#,0} ";
                lineSeries.Points.AddRange(lstpointSeries);
                lineSeries.ColorEach = true;
                xYDiagram.Series.Add(lineSeries);
                xYDiagram.Series[0].ShowInLegend = false;
                xYDiagram.Series[0].LabelsVisibility = false;

                DevChartMain.Diagram = xYDiagram;

            }
            else if (cmbChartModel.SelectedIndex == 2) // نمودار نقطه ای 
            {
                PointSeries2D pointSeries = new PointSeries2D();
                pointSeries.CrosshairLabelPattern = "{A} {V:#,0} ";
                pointSeries.Points.AddRange(lstpointSeries);
                pointSeries.ColorEach = true;
                xYDiagram.Series.Add(pointSeries);
                xYDiagram.Series[0].ShowInLegend = false;
                xYDiagram.Series[0].LabelsVisibility = false;

                DevChartMain.Diagram = xYDiagram;

            }
            else if (cmbChartModel.SelectedIndex == 3) // نمودار دایره ای 
            {
                PieSeries2D pieSeries = new PieSeries2D();
                pieSeries.Points.AddRange(lstpointSeries);
                // Pie series are drawn on a SimpleDiagram2D instead of the XY diagram, so the bar
                // distance and crosshair pattern are not used here.
                var simpleDiagram = new SimpleDiagram2D();
                simpleDiagram.Series.Add(pieSeries);
                simpleDiagram.Series[0].ShowInLegend = false;
                simpleDiagram.Series[0].LabelsVisibility = false;

                DevChartMain.Diagram = simpleDiagram;
            }


            // The as cast yields null for the pie diagram, so only XY charts get the axis pattern.
            // The pattern divides by a thousand and appends K, so 2500000 shows as 2,500K.
            var currentXYDiagram = DevChartMain.Diagram as XYDiagram2D;
            if (currentXYDiagram != null)
                currentXYDiagram.ActualAxisY.ActualLabel.TextPattern = "{V:#,0,K}";
        }

        private void btnShow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Search();
        }

        private void btnReportSellBuy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Passes the rows kept by the last Search, so the dialog lists the same data the
                // chart shows.
                Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.WinReportSellBuySummary frm = new Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.WinReportSellBuySummary(LsvSellBuy);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                 SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
