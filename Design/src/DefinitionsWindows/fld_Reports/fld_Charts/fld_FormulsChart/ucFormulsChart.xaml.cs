/*
 * Charts a chosen formula's calculated amounts day by day over a date range, one pager page of
 * days at a time. The constructor loads the formulas whose recycle flag is false or null and the
 * earliest and latest accounting document dates, fills the formula combo, and then wires the pager
 * command. Each page request runs FillPageContent, which works out the day window, asks
 * csAccountingCalcute for the values, stores them in lstpointSeries and draws them through
 * FillAndLoadChart. Changing the chart type only redraws the stored points, while changing the
 * formula queries them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AsanControls;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Charts;


namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_FormulsChart
{
    /// <summary>
    /// Interaction logic for ucFormulsChart.xaml
    /// </summary>
    public partial class UcFormulsChart : UserControl
    {
        DateTime Startd = new DateTime();
        DateTime EndDatet = new DateTime();

        List<AccountingDataContext.FactorDetail> lstSaleBuy = new List<AccountingDataContext.FactorDetail>();
        System.Globalization.PersianCalendar persinacalender = new System.Globalization.PersianCalendar();
        List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();
        List<AccountingDataContext.Customer> customerBedBes = new List<AccountingDataContext.Customer>();
        List<AccountingDataContext.Coding> lstCustomer = new List<AccountingDataContext.Coding>();
        List<AccountingDataContext.Formul> formulList = new List<AccountingDataContext.Formul>();
        bool flagisloaded = false;
        int checktyperdo = 0;
        string SetDisplayName = "";
        DateTime? maxdate = new DateTime();
        DateTime? mingdate = new DateTime();


        public UcFormulsChart()
        {
            InitializeComponent();

            formulList = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Formuls.Where(w => w.Formul_Recycle == false || w.Formul_Recycle == null).ToList();

            // These bounds are the fallback range whenever a date picker is empty, and they also
            // limit the end picker.
            mingdate = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Min(w => w.AccountingDocument_DateDoc);
            maxdate = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Max(w => w.AccountingDocument_DateDoc);
            if (mingdate.HasValue)
            {
                dtpEnd.MaxDate = maxdate.Value;
                dtpEnd.MinDate = mingdate.Value;
            }

            FillComboboxFoemul();


            // The command must exist before PagingInitial runs, because PagingInitial hands it to
            // the pager and binds it on this control.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcFormulsChart));
            flagisloaded = true;
            Startd = DateTime.Now.AddDays(-20);
            EndDatet = DateTime.Now;
            PagingInitial();
        }

        private void FillComboboxFoemul()
        {
            for (int i = 0; i < formulList.Count; i++)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = formulList[i].Formul_Title;
                // Tag keeps the formula ID, which FillPageContent parses back out of the selected
                // item.
                item.Tag = formulList[i].Formul_ID;
                cmbFormulslist.Items.Add(item);
            }
            // Selecting the first item guarantees a formula is selected before the first page is
            // loaded.
            cmbFormulslist.SelectedIndex = 0;
        }


        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cbind = new CommandBinding();
                cbind.Command = changedIndex;
                cbind.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(cbind);
                // The first page is loaded here, and its day count becomes the pager total.
                ucPaging.TotalCount = FillPageContent(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs when the pager raises changedIndex, and reloads the page it now shows.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = FillPageContent(pageIndex, pageSize);
        }
        /// <summary>
        /// Each pager item is one day, so page startindex covers pageitemcount days counted from
        /// the start date. Example: range 1 to 10 Jan with pageitemcount 3 gives page 2 the window
        /// 4 to 7 Jan and a total of 10. Page 4 starts on 10 Jan, and its end of 13 Jan is clamped
        /// back to 10 Jan. With no documents, mingdate or maxdate has no value, so reading .Value
        /// throws and the catch returns 0.
        /// </summary>
        private int FillPageContent(int startindex, int pageitemcount)
        {
            try
            {
                DateTime dtps = new DateTime(), dtpe = new DateTime();

                // Any picker left empty falls back to the first or last document date, so the
                // range is never open-ended.
                if (dtpEnd.SelectedDateTime.HasValue && dtpStart.SelectedDateTime.HasValue)
                {
                    dtps = dtpStart.SelectedDateTime.Value;
                    dtpe = dtpEnd.SelectedDateTime.Value;
                }
                else if (dtpStart.SelectedDateTime.HasValue)
                {
                    dtps = dtpStart.SelectedDateTime.Value;
                    dtpe = new DateTime(maxdate.Value.Year, maxdate.Value.Month, maxdate.Value.Day, 0, 0, 0);
                }
                else if (dtpEnd.SelectedDateTime.HasValue)
                {
                    dtpe = dtpEnd.SelectedDateTime.Value;
                    dtps = new DateTime(mingdate.Value.Year, mingdate.Value.Month, mingdate.Value.Day);
                }
                else
                {
                    dtps = new DateTime(mingdate.Value.Year, mingdate.Value.Month, mingdate.Value.Day);

                    dtpe = new DateTime(maxdate.Value.Year, maxdate.Value.Month, maxdate.Value.Day);
                }

                int totalcount = 0;
                int ItemstartIndex = (startindex - 1) * pageitemcount;

                DateTime dtpsBack = new DateTime(mingdate.Value.Year, mingdate.Value.Month, mingdate.Value.Day, 0, 0, 0);
                DateTime dtpeBack = new DateTime(maxdate.Value.Year, maxdate.Value.Month, maxdate.Value.Day, 0, 0, 0);
                // The page window starts at the start date's midnight plus one block of
                // pageitemcount days for each earlier page.
                dtpsBack = new DateTime(dtps.Year, dtps.Month, dtps.Day, 0, 0, 0).AddDays(pageitemcount * (startindex - 1));


                dtpeBack = new DateTime(dtpsBack.Year, dtpsBack.Month, dtpsBack.Day, 0, 0, 0).AddDays(pageitemcount);
                // The window end is clamped to the range end, so the last page is shorter instead
                // of running past the range.
                if (dtpeBack.Date > dtpe)
                {
                    dtpeBack = new DateTime(dtpe.Year, dtpe.Month, dtpe.Day, 0, 0, 0);
                }



                // Counts calendar days inclusive of both ends; rounding absorbs leftover
                // time-of-day parts, for example 1 to 10 Jan gives 9 + 1 = 10.
                totalcount = Convert.ToInt32(Math.Round((dtpe - dtps).TotalDays + 1, 0));

                // A second clamp keeps the window from running past the latest document date even
                // when the picked end is later.
                if (dtpeBack.Date > maxdate.Value.Date)
                {
                    dtpeBack = new DateTime(maxdate.Value.Year, maxdate.Value.Month, maxdate.Value.Day, 0, 0, 0);
                }
                lstpointSeries = new List<SeriesPoint>();



                int FormulsID = 0;
                // If the list is empty, FormulsID stays 0.
                if (cmbFormulslist.Items.Count > 0)
                    FormulsID = int.Parse((cmbFormulslist.SelectedItem as ComboBoxItem).Tag.ToString());

                DataBase.fld_Report.csAccountingCalcute cscal = new DataBase.fld_Report.csAccountingCalcute();
                   var TotalItemn = cscal.CalcuteFormul(FormulsID, dtpsBack, dtpeBack, 0);
                              

                // Each result becomes one point: the X value is its date with the time stripped,
                // and the Y value is CalcAmount converted to double through its string form.
                lstpointSeries = TotalItemn
                    .Select(w => new SeriesPoint(w.Date.Date, Convert.ToDouble(w.CalcAmount.ToString()))).ToList();

                FillAndLoadChart();

                // The total day count, not the number of points returned, drives the pager's page
                // count.
                return totalcount;
            }
            catch (Exception ex)
            {
                // Errors are logged and 0 is returned, so the pager total drops to zero instead of
                // the control failing.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return 0;
            }


        }

        /// <summary>
        /// Rebuilds the chart from lstpointSeries without querying again; cmbChartModel index 0 is
        /// bar, 1 line, 2 point and 3 pie. For any other index, the empty XYDiagram2D set first
        /// stays shown.
        /// </summary>
        private void FillAndLoadChart()
        {

            DevChartMain.Diagram = new XYDiagram2D();
            XYDiagram2D diagram = new XYDiagram2D();
            diagram.BarDistance = 30;
            if (cmbChartModel.SelectedIndex == 0)
            {
                BarSideBySideSeries2D currentSeries2 = new BarSideBySideSeries2D();
                currentSeries2.Points.AddRange(lstpointSeries);
                currentSeries2.ColorEach = true;

                diagram.Series.Add(currentSeries2);
                currentSeries2.ShowInLegend = false;
                currentSeries2.DisplayName = SetDisplayName;
                currentSeries2.LabelsVisibility = false;
                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 1)
            {
                LineSeries2D currentSeries2 = new LineSeries2D();
                currentSeries2.Points.AddRange(lstpointSeries);
                currentSeries2.ColorEach = true;
                currentSeries2.MarkerVisible = true;
                diagram.Series.Add(currentSeries2);
                currentSeries2.ShowInLegend = false;
                currentSeries2.DisplayName = SetDisplayName;
                currentSeries2.LabelsVisibility = false;
                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 2)
            {
                PointSeries2D currentSeries2 = new PointSeries2D();
                currentSeries2.Points.AddRange(lstpointSeries);
                currentSeries2.ColorEach = true;
                diagram.Series.Add(currentSeries2);
                currentSeries2.ShowInLegend = false;
                currentSeries2.DisplayName = SetDisplayName;
                currentSeries2.LabelsVisibility = false;
                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 3)
            {
                PieSeries2D currentSeries2 = new PieSeries2D();
                currentSeries2.Points.AddRange(lstpointSeries);
                // Pie series get a SimpleDiagram2D, since pies have no X or Y axes.
                SimpleDiagram2D pieDiagram = new SimpleDiagram2D();
                pieDiagram.Series.Add(currentSeries2);
                currentSeries2.ShowInLegend = false;
                currentSeries2.DisplayName = SetDisplayName;
                currentSeries2.LabelsVisibility = false;
                DevChartMain.Diagram = pieDiagram;
            }
        }





        /// <summary>
        /// Assigned only in the constructor, and shared by the pager and the CommandBinding that
        /// PagingInitial adds.
        /// </summary>
        readonly RoutedUICommand changedIndex;





        /// <summary>
        /// Changing the chart type redraws the points already loaded, without going back to the
        /// database.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                FillAndLoadChart();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        private void cmbFormulslist_DropDownClosed(object sender, EventArgs e)
        {

            try
            {

                // A new formula reloads the current page with that formula's values, so the page
                // and its day window stay the same.
                ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {

        }
    }
}
