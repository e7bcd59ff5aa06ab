/*
 * Builds a bar chart of the ten top-selling products from the gadgets controller, ranked by total
 * amount or by total sale depending on the constructor argument. The parameterless constructor
 * only loads the layout and leaves the chart empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Gadget
{
    /// <summary>
    /// Interaction logic for ucTopSellingsChart.xaml
    /// </summary>
    public partial class ucTopSellingsChart : System.Windows.Controls.UserControl
    {
        int NumberOfRows = 0;
        /// <summary>
        /// 1 selects the total-amount query and 2 selects the total-sale query with its own header
        /// and tag. Any other value returns before a series is built, so the chart stays empty.
        /// </summary>
        int ThePriceOrAmount = 0;
        public ucTopSellingsChart(int PriceOrAmount)
            : this()
        {
            NumberOfRows = 10;
            ThePriceOrAmount = PriceOrAmount;
            DoIt();
        }

        public ucTopSellingsChart()
        {
            InitializeComponent();
        }

        private void DoIt()
        {
            DataBase.fld_Report.csGagdetsController TopSales = new DataBase.fld_Report.csGagdetsController();

            List<DevExpress.Xpf.Charts.SeriesPoint> SeriesPoints = new List<DevExpress.Xpf.Charts.SeriesPoint>();

            if (ThePriceOrAmount == 1)
            {
                this.Name = "ucTopSellingsChart1";

                // Each item becomes one bar labelled with the product name, and its Sum is
                // converted to double for the chart.
                SeriesPoints = (from item in  TopSales.GetTopSalesByTotalAmount(NumberOfRows)
                              select new DevExpress.Xpf.Charts.SeriesPoint(item.Name, (double)item.Sum) ).ToList();
            }
            else if (ThePriceOrAmount == 2)
            {
                this.Name = "ucTopSellingsChart2";

                GrpBox1.Header = "نمودار کالاهای پر فروش بر حسب قیمت فروش";
                GrpBox1.Tag = "General.TopSellingProductsBySalePriceChart";

                SeriesPoints = (from item in TopSales.GetTopSalesByTotalSale(NumberOfRows)
                                select new DevExpress.Xpf.Charts.SeriesPoint(item.Name, (double)item.Sum)).ToList();
            }
            else
                return;


            DevExpress.Xpf.Charts.BarSideBySideSeries2D series3d = new DevExpress.Xpf.Charts.BarSideBySideSeries2D();
            series3d.Points.AddRange(SeriesPoints);
            // Gives each bar its own colour; the legend and point labels are turned off just
            // below.
            series3d.ColorEach = true;
            xydiagram3d.Series.Add(series3d);

            series3d.ShowInLegend = false;
            series3d.LabelsVisibility = false;

            DevChartMain.Diagram = xydiagram3d;
        }
    }
}
