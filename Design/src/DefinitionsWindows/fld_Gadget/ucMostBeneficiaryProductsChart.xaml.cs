/*
 * Draws the top ten products by profit as a bar chart, one bar per product labeled with its name.
 * The numeric constructor picks FIFO with 2 or average cost with 1 and builds the chart at once on
 * the calling thread. The parameterless constructor, or any other value, leaves the chart as the
 * XAML defines it.
 */
using DataBase.fld_Report;
using DevExpress.Xpf.Charts;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Gadget
{
    /// <summary>
    /// Interaction logic for ucMostBeneficiaryProductsChart.xaml
    /// </summary>
    public partial class ucMostBeneficiaryProductsChart : UserControl
    {
        int RowCount = 10;
        private int MainAvg_1_Fifo_2 = 0;

        public ucMostBeneficiaryProductsChart(int Avg_1_Fifo_2)
        {
            InitializeComponent();
            MainAvg_1_Fifo_2 = Avg_1_Fifo_2;
            DoIt();
        }

        public ucMostBeneficiaryProductsChart()
        {
            InitializeComponent();
        }

        private void DoIt()
        {
            var temp = new csGagdetsController();

            List<SeriesPoint> Result = new List<SeriesPoint>();
            if (MainAvg_1_Fifo_2 == 2)
            {
                Name = "ucMostBeneficiaryProductsChart2";
                GrpBox1.Header = "نمودار کالاهاي پر سود به روش فايفو";
                GrpBox1.Tag = "General.TopBeneficiaryProductsFIFOChart";
                // Benefit is cast to double because SeriesPoint takes a double value.
                Result = temp.Get_Product_Price_and_BenefitFiFO(RowCount).Select(x => new SeriesPoint(x.ProductName, (double)x.Benefit)).ToList();
            }
            else if (MainAvg_1_Fifo_2 == 1)
            {
                Name = "ucMostBeneficiaryProductsChart1";
                Result = temp.Get_Product_Price_and_Benefit(RowCount).Select(x => new SeriesPoint(x.ProductName, (double)x.Benefit)).ToList();
            }
            else return;

            BarSideBySideSeries2D series = new BarSideBySideSeries2D();
            series.Points.AddRange(Result);
            // ColorEach gives each bar its own color; with the legend and labels hidden, the
            // product name on the axis is the only label.
            series.ColorEach = true;
            xydiagram3d.Series.Add(series);
            series.ShowInLegend = false;
            series.LabelsVisibility = false;

            // The diagram receives the series before it is set on the chart.
            DevChartMain.Diagram = xydiagram3d;

        }


    }
}
