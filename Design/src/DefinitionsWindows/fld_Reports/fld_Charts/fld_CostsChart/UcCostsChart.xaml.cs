/*
 * Charts grouped remaining balances for accounting codings under a chosen coding. The constructor
 * loads customers and the date range of document details whose coding starts with "8", then calls
 * FillPage. FillPage runs the usp_Remain_coding_grouped procedure for the chosen level, dates and
 * coding, and sorts the rows by remain, largest first. It keeps the rows in LsvCost and turns them
 * into chart points, and FillAndLoadChart draws those points as a bar, line or point series. The
 * refresh button reruns FillPage, and the report button passes the last LsvCost rows to a summary
 * window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;
using System.Data;
using System.Globalization;
using DevExpress.Xpf.Charts;
using System.ComponentModel;
using SharedDLL;
using AccountingDataContext;
namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_CostsChart
{
    /// <summary>
    /// Interaction logic for UcCostsChart.xaml
    /// </summary>
    public partial class UcCostsChart : UserControl
    {
        DateTime Startd = new DateTime();
        DateTime EndDatet = new DateTime();
        /// <summary>
        /// List of factor details, created empty here.
        /// </summary>
        List<FactorDetail> lstSaleBuy = new List<FactorDetail>();
        System.Globalization.PersianCalendar persinacalender = new System.Globalization.PersianCalendar();
        /// <summary>
        /// Chart points rebuilt by each FillPage call and read by FillAndLoadChart, one point per
        /// grouped row.
        /// </summary>
        System.Collections.Generic.List<DevExpress.Xpf.Charts.SeriesPoint> lstpointSeries = new System.Collections.Generic.List<DevExpress.Xpf.Charts.SeriesPoint>();
        Boolean flagisloaded = false;
        /// <summary>
        /// Last rows returned by the grouped-remain procedure; the report button hands this list to
        /// the summary window.
        /// </summary>
        private List<SharedDLL.usp_Remain_coding_groupedResult> LsvCost;
        int checktyperdo = 0;
        string SetDisplayName = "";
        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Date bounds start one hundred years either side of now and are narrowed by PagingInitial
        /// only when matching document details exist.
        /// </summary>
        DateTime maxdate = new DateTime();
        DateTime mingdate = new DateTime();
        List<Customer> lstcustomer = new List<Customer>();
        /// <summary>
        /// Builds the control and draws the first chart at once, so the combo boxes and date
        /// pickers must hold usable selections by the time PagingInitial runs.
        /// </summary>
        public UcCostsChart()
        {
            InitializeComponent();
            cmbCustomer.SelectedIndex = 0;
            // A hundred years back and forward stands in as "no limit" until real document dates
            // are found.
            Startd = DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(100);
            maxdate = EndDatet;
            mingdate = Startd;
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcCostsChart));
            PagingInitial();
            flagisloaded = true;
            cmbCustomer.IsDropDownOpen = true;
            cmbCustomer.IsDropDownOpen = false;
        }

        /// <summary>
        /// Reads reference data in one short-lived data context, then draws the chart; any
        /// exception in loading or drawing goes to the shared exception handler instead of escaping
        /// the constructor.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                using (AccountingDataContextDataContext GartevelDataContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Keeps customers whose recycle flag is false or null and whose coding starts
                    // with "8".
                    lstcustomer = GartevelDataContext.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_Coding.ToString().StartsWith("8")).ToList();
                    var accDocDetail = GartevelDataContext.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding.ToString().StartsWith("8"));
                    // With no matching rows, Min and Max would fail, so the hundred-year bounds
                    // are kept instead.
                    if (accDocDetail.Count() > 0)
                    {
                        mingdate = accDocDetail.Min(w => w.AccountingDocument.AccountingDocument_DateDoc.Value.Date);
                        maxdate = accDocDetail.Max(w => w.AccountingDocument.AccountingDocument_DateDoc.Value.Date);
                    }
                }
                FillPage();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Fetches grouped remains and redraws the chart; it runs at construction and on every
        /// refresh click.
        /// </summary>
        private void FillPage()
        {
            // The level comes from the Tag of the selected level item, so each item's Tag must
            // hold an integer or int.Parse throws.
            int level = int.Parse((cmbLevel.SelectedItem as ComboBoxItem).Tag.ToString());
            string coding = "8";
            // A coding from FrmCosts is used only when the second customer option is chosen and a
            // non-zero coding is selected; in every other case the root coding "8" is queried.
            if (cmbCustomer.SelectedIndex == 1 && FrmCosts.SelectCoding != null && FrmCosts.SelectCoding.Coding != null && FrmCosts.SelectCoding.Coding != 0)
                coding = FrmCosts.SelectCoding?.Coding.ToString();
            else coding = "8";
            // Rows are sorted descending by remain, so remains of 500, 1200 and 300 plot as 1200,
            // 500, 300, largest first.
            var data = SharedDLL.SharedClassStatic.gartevel_dbGartevel7_Shared.usp_Remain_coding_grouped(level, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, coding).OrderByDescending(p => p.remain).ToList();
            LsvCost = data;
            lstpointSeries = new List<SeriesPoint>();

            foreach (var sales in data)
            {
                // Each point takes the coding title as its argument and the remain, converted to
                // double, as its value.
                lstpointSeries.Add(new SeriesPoint(sales.Coding_Title, Convert.ToDouble(sales.remain)));
            }
            // The Y-axis label pattern is set after this call because FillAndLoadChart replaces
            // the diagram, and a pattern set earlier would stay on the discarded one.
            FillAndLoadChart();

            (DevChartMain.Diagram as DevExpress.Xpf.Charts.XYDiagram2D).ActualAxisY.ActualLabel.TextPattern = "{V:#,0,K}";
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {

        }
        /// <summary>
        /// Builds a new diagram each time, with one series whose type follows the chart model
        /// selection: 0 gives bars, 1 gives lines with markers, 2 gives points.
        /// </summary>
        private void FillAndLoadChart()
        {
            // The chart first gets an empty diagram, so a model index other than 0, 1 or 2 leaves
            // an empty XY chart rather than the previous series.
            DevChartMain.Diagram = new XYDiagram2D();
            XYDiagram2D diagram = new XYDiagram2D();
            diagram.BarDistance = 30;

            if (cmbChartModel.SelectedIndex == 0)
            {
                BarSideBySideSeries2D series = new BarSideBySideSeries2D();
                series.Points.AddRange(lstpointSeries);
                // ColorEach gives every coding its own color, because the legend is hidden and one
                // color would not tell the groups apart.
                series.ColorEach = true;
                series.CrosshairLabelPattern = "{A} {V:#,0} ";
                diagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = diagram;

            }
            else if (cmbChartModel.SelectedIndex == 1)
            {
                LineSeries2D series = new LineSeries2D();
                series.MarkerVisible = true;
                series.Points.AddRange(lstpointSeries);
                series.ColorEach = true;
                series.CrosshairLabelPattern = "{A} {V:#,0} ";
                diagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 2)
            {
                PointSeries2D series = new PointSeries2D();
                series.Points.AddRange(lstpointSeries);
                series.ColorEach = true;
                series.CrosshairLabelPattern = "{A} {V:#,0} ";
                diagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = diagram;
            }
        }
        /// <summary>
        /// Maps 1 to 12 to the Persian month names; any other number returns an empty string.
        /// </summary>
        private string GetmonthName(int _monthNum)
        {
            try
            {
                string monthName = "";
                switch (_monthNum)
                {
                    case 1:
                        monthName = "فروردین";
                        break;
                    case 2:
                        monthName = "اردیبهشت";
                        break;
                    case 3:
                        monthName = "خرداد";
                        break;
                    case 4:
                        monthName = "تیر";
                        break;
                    case 5:
                        monthName = "مرداد";
                        break;
                    case 6:
                        monthName = "شهریور";
                        break;
                    case 7:
                        monthName = "مهر";
                        break;
                    case 8:
                        monthName = "آبان";
                        break;
                    case 9:
                        monthName = "آذر";
                        break;
                    case 10:
                        monthName = "دی";
                        break;
                    case 11:
                        monthName = "بهمن";
                        break;
                    case 12:
                        monthName = "اسفند";
                        break;
                    default:
                        break;
                }
                return monthName;
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); return ""; }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order; it does nothing when no UIElement
        /// holds focus.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                // Creating a FocusNavigationDirection object and setting it to a  
                // local field that contains the direction selected. 
                FocusNavigationDirection focusDirection = FocusNavigationDirection.Next;

                // MoveFocus takes a TraversalRequest as its argument. 
                TraversalRequest request = new TraversalRequest(focusDirection);
                // Gets the element with keyboard focus. 
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                // Change keyboard focus.  
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            FillPage();
        }


        /// <summary>
        /// Opens the summary window modally on the rows from the last FillPage call.
        /// </summary>
        private void btnReportCost_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.WinReportSellBuySummary fa = new Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.WinReportSellBuySummary(LsvCost);
                fa.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
