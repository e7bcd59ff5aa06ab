/*
 * Loads customer account rows and can filter them by a customer-code prefix. Each row becomes a
 * chart point of its name and absolute remaining amount, sorted largest first. The points are
 * drawn as a bar, line, point or pie chart chosen in cmbChartModel. The constructor and
 * BtnShow_Click both call FillPageContent, which refills lstpointSeries and then reaches
 * FillAndLoadChart through ClosedSetDateSearch, so the chart always reads a freshly built list.
 * Radio buttons rbBed and rbBes set both the query arguments and the crosshair text, and errors go
 * to ClassExceptions.exeption instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Charts;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_payAndReciveChart
{
    public partial class UcPayAndReciveChart
    {
        private DateTime Startd = new DateTime();
        private DateTime EndDatet = new DateTime();
        private PersianCalendar persinacalender = new PersianCalendar();
        /// <summary>
        /// Replaced on every FillPageContent run; FillAndLoadChart copies these points into
        /// whichever series it builds.
        /// </summary>
        private List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();
        private readonly RoutedUICommand changedIndex;
        bool flagisloaded = false;
        private int checktyperdo = 0;
        /// <summary>
        /// Given to each series as its DisplayName; the code shown only ever sets it to an empty
        /// string.
        /// </summary>
        private string SetDisplayName = "";
        public bool CurrencyPerson { get; set; }

        #region constructor

        public UcPayAndReciveChart()
        {
            InitializeComponent();
            flagisloaded = true;

            cmbCustomer.IsDropDownOpen = true;
            cmbCustomer.IsDropDownOpen = false;
            cmbCustomer.SelectedIndex = 0;

            // Draws the first chart from the starting radio-button and chart-type states.
            FillPageContent();
        }

        #endregion

        #region Events Method

        private void FillPageContent()
        {
            try
            {

                lstpointSeries = new List<SeriesPoint>();
                // Starts as null so that when neither radio button is checked, both side arguments
                // are passed as null; the call also writes its row count back into it.
                int? logrowcount = null;

                ClassFillMyForm classq = new ClassFillMyForm();
                // With rbBed checked the two side arguments are (0, 1), with rbBes checked they
                // are (1, 0), and with neither checked they are (null, null).
                var cusromerlist = classq.GetCusromerAccountList(null, null, null, null, null, null, null,(rbBed.IsChecked == true ? 0 : (rbBes.IsChecked == true? 1:  logrowcount)), (rbBes.IsChecked == true ? 0 : (rbBed.IsChecked == true ? 1 : logrowcount)),null, 1, 99999999, out logrowcount);

                // Filters by string prefix, so a selected code of 12 keeps customers 12, 120 and
                // 1245; a null CustomerCode makes the comparison false and skips the filter.
                if (FrmcmbOwnerCheck.CustomerCode?.Code > 0)
                    cusromerlist = cusromerlist.Where(csu => csu.CustomerCode.ToString().StartsWith(FrmcmbOwnerCheck.CustomerCode?.Code.ToString() ?? "")).ToList();

                // A Remained of -1500 plots as 1500 and a null plots as 0, so every bar has a
                // non-negative height; the descending sort puts the largest balance first on the
                // axis.
                lstpointSeries = cusromerlist.Select((w => new SeriesPoint((w.Name), (double)Math.Abs(w.Remained ?? 0)))).OrderByDescending(p => p.Value).ToList();
                ClosedSetDateSearch();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion

        #region Methods

        private void FillAndLoadChart()
        {
            // If cmbChartModel has no index from 0 to 3, for example -1, this empty XY diagram
            // stays in place and still gets the axis formatting below.
            DevChartMain.Diagram = new XYDiagram2D();
            XYDiagram2D diagractive = new XYDiagram2D();
            diagractive.BarDistance = 30;
            if (cmbChartModel.SelectedIndex == 0)
            {
                BarSideBySideSeries2D series = new BarSideBySideSeries2D();
                series.Points.AddRange(lstpointSeries);

                series.ColorEach = true;
                // Shows the point name and its value with thousands separators, followed by a word
                // chosen only by rbBed; whenever rbBed is unchecked the other word appears, even
                // if rbBes is unchecked too.
                series.CrosshairLabelPattern = "{A} {V:#,0} " + ((rbBed.IsChecked == true) ? "بدهکار" : "بستانکار");
                diagractive.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = diagractive;
            }
            else if (cmbChartModel.SelectedIndex == 1)
            {
                LineSeries2D series = new LineSeries2D();
                series.Points.AddRange(lstpointSeries);

                series.ColorEach = true;
                series.CrosshairLabelPattern = "{A} {V:#,0} " + ((rbBed.IsChecked == true) ? "بدهکار" : "بستانکار");
                diagractive.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = diagractive;
            }
            else if (cmbChartModel.SelectedIndex == 2)
            {
                PointSeries2D series = new PointSeries2D();
                series.Points.AddRange(lstpointSeries);

                series.ColorEach = true;
                series.CrosshairLabelPattern = "{A} {V:#,0} " + ((rbBed.IsChecked == true) ? "بدهکار" : "بستانکار");
                diagractive.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = diagractive;
            }
            else if (cmbChartModel.SelectedIndex == 3)
            {
                // Pie points go onto a SimpleDiagram2D, with no ColorEach setting and no crosshair
                // pattern.
                PieSeries2D series = new PieSeries2D();
                series.Points.AddRange(lstpointSeries);
                SimpleDiagram2D pieDiagram = new SimpleDiagram2D();
                pieDiagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = pieDiagram;
            }

            // A pie diagram has no axes, so formatting stops here. The Y pattern's trailing comma
            // divides by 1000, so 1,500,000 shows as 1,500K, and X labels are turned 45 degrees.
            if (!(DevChartMain.Diagram is XYDiagram2D)) return;
            ((DevChartMain.Diagram as XYDiagram2D).ActualAxisY).ActualLabel.TextPattern = "{V:#,0,K}";
            (DevChartMain.Diagram as XYDiagram2D).ActualAxisX.ActualLabel.Angle = 45;
        }
        /// <summary>
        /// Keeps chart-building errors inside their own catch, so a failure there is reported
        /// without passing through FillPageContent's handler.
        /// </summary>
        private void ClosedSetDateSearch()
        {
            try
            {
                FillAndLoadChart();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion

        /// <summary>
        /// Choosing the first customer entry replaces FrmcmbOwnerCheck.CustomerCode with a new
        /// csCustomer; FillPageContent applies its prefix filter only when that Code is above zero.
        /// </summary>
        private void cmbOwnerCheck_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 0)
                {
                    FrmcmbOwnerCheck.CustomerCode = new csCustomer();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbOwnerCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            // Space opens a closed drop-down, but closes an open one only while the search box is
            // empty, so spaces can still be typed into a search.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (FrmcmbOwnerCheck.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }

                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                // Enter moves focus on instead of choosing anything else.
                GoToNextTab();
            }
        }
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                // If the focused element is not a UIElement, nothing moves.
                UIElement pressedElement = Keyboard.FocusedElement as UIElement;
                if (pressedElement != null)
                {
                    pressedElement.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnShow_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds both the data and the chart from the current radio, customer and chart-type
            // choices.
            FillPageContent();
        }
    }
}
