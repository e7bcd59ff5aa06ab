/*
 * Draws a DevExpress chart of factor totals per day, or per Persian month in 3D mode, for the
 * factor type picked by the radio buttons and an optional customer. Each filter change sets
 * checktyperdo or a combo box and then calls SearchDiscount. SearchDiscount fetches one page of
 * grouped rows, rebuilds lstpointSeries, redraws through ClosedSetDateSearch and FillAndLoadChart,
 * and returns the total row count that becomes ucPaging.TotalCount. The paging control's command
 * re-enters the same path with its new page index. Drawing waits on flagisloaded, so nothing is
 * drawn until the constructor has wired paging, and the 3D mode ignores lstpointSeries and queries
 * the current Persian year itself.
 */
using DataBase;
using DevExpress.Xpf.Charts;
using FarsiLibrary.Utils;
using FarsiLibrary.WPF;
using FarsiLibrary.WPF.Controls;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PersianCalendar = System.Globalization.PersianCalendar;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart
{
    /// <summary>
    /// Interaction logic for UcReportSaleBuyChart.xaml
    /// </summary>
    public partial class UcReportSaleBuyChart : UserControl
    {
        #region ===>Variable
        /// <summary>
        /// Command handed to ucPaging in PagingInitial; its binding on this control runs
        /// OnChangeIndexCommandHandler whenever the pager executes it.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Fallback start used by ClosedSetDateSearch when dtpStart is empty; the constructor sets
        /// it to 100 years before now.
        /// </summary>
        DateTime Startd = new DateTime();
        /// <summary>
        /// Fallback end used by ClosedSetDateSearch when dtpEnd is empty; the constructor sets it
        /// to 100 years after now.
        /// </summary>
        DateTime EndDatet = new DateTime();
        /// <summary>
        /// Detail rows loaded by FillAndLoadChart3d for the current Persian year; ReturnListClass
        /// filters this same list, so it only has data after a 3D draw.
        /// </summary>
        List<FactorDetail> lstSaleBuy = new List<FactorDetail>();
       
        /// <summary>
        /// نمایش تاریخ فارسی
        /// </summary>
        PersianCalendar persinacalender = new PersianCalendar();
        /// <summary>
        /// Points of the 2D chart, replaced as a whole by SearchDiscount or FillPageContent before
        /// each redraw and read by FillAndLoadChart.
        /// </summary>
        List<DevExpress.Xpf.Charts.SeriesPoint> lstpointSeries = new List<DevExpress.Xpf.Charts.SeriesPoint>();
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Stays false while PagingInitial runs, so ClosedSetDateSearch returns without drawing
        /// until the constructor has finished wiring.
        /// </summary>
        bool flagisloaded = false;
        /// <summary>
        /// Refer ID used to filter factors; the radio handlers set it to 1, 2, 31 or 32, and it is
        /// 0 until one of them fires.
        /// </summary>
        int checktyperdo = 0;
        /// <summary>
        /// Used as the DisplayName of each 2D series.
        /// </summary>
        string SetDisplayName = "";
        /// <summary>
        /// Fallback end of range in FillPageContent when dtpEnd is empty.
        /// </summary>
        DateTime maxdate = new DateTime();
        /// <summary>
        /// Fallback start of range in FillPageContent when dtpStart is empty.
        /// </summary>
        DateTime mingdate = new DateTime();
        #endregion

        #region ===>Sub
        public UcReportSaleBuyChart()
        {
            InitializeComponent();
            // The command has to exist before PagingInitial assigns it to ucPaging and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSaleBuyChart));
            
            // Runs SearchDiscount for the first page while flagisloaded is still false, so data is
            // fetched and TotalCount set, but no chart is drawn yet.
            PagingInitial();
            flagisloaded = true;
            // Gives ClosedSetDateSearch a 200-year window for pickers left empty.
            Startd = DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(100);
            cmbOwnerCheck.IsDropDownOpen = true;
            cmbOwnerCheck.IsDropDownOpen = false;
            // If this changes the selection, cmbOwnerCheck_SelectionChanged clears the customer
            // and refreshes the page.
            cmbOwnerCheck.SelectedIndex = 0;
            // First actual draw, using the points fetched during PagingInitial.
            ClosedSetDateSearch();
        }
        
        /// <summary>
        /// Binds changedIndex on this control so pager clicks reach OnChangeIndexCommandHandler,
        /// then seeds TotalCount from a first SearchDiscount; failures go to ClassExceptions.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var ib = new CommandBinding { Command = changedIndex };
                ib.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(ib);
                ucPaging.TotalCount = SearchDiscount();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// SearchDiscount reads PageIndex and PageSize from ucPaging itself, so this handler only
        /// has to re-run it and store the new total.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var startIndex = ucPaging.PageIndex;
            var pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchDiscount();
        }     

        /// <summary>
        /// Fetches one page of grouped rows through ClassFillMyForm.GetChartFactorSaleBuy, turns
        /// them into lstpointSeries and redraws. Returns the total record count for the pager, or 0
        /// when the start date is after the end date.
        /// </summary>
        private int SearchDiscount()
        {
            var Records = 0;
            try
            {
                int? CustomerId = null;
                // An empty start picker becomes 1 January 1800 at midnight.
                DateTime dateFrom = (dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1));
                var startDate = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, 0, 0, 0);
                // An empty end picker becomes 100 years ahead; the time is set to 23:59:59, so a
                // pick of 5 March 10:00 becomes 5 March 23:59:59.
                DateTime dateTo = (dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100));
                var endDate = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, 23, 59, 59);
                // Only checked when both pickers are set, and only on the date part, so two times
                // on the same day pass.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null)
                    if (dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                double Setval = 0;
                // cmbValueType index 0 charts amounts; any other index charts counts.
                Setval = (double)cmbValueType.SelectedIndex;
                // A customer ID is passed only when the owner combo is past its first item and a
                // customer with nonzero ID is chosen; otherwise CustomerId stays null.
                var lstgrup = new ClassFillMyForm().GetChartFactorSaleBuy(cmbOwnerCheck.SelectedIndex > 0 && FrmcmbOwnerCheck.CustomerCode.ID != 0 ? (int?)FrmcmbOwnerCheck.CustomerCode.ID : CustomerId, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, checktyperdo, ucPaging.PageIndex, ucPaging.PageSize, out Records);
                lstpointSeries = new List<SeriesPoint>();
                // A row with no DateFactor is plotted at DateTime.Now; the value goes through its
                // string form to become a double.
                lstpointSeries = (lstgrup.Select(s => new DevExpress.Xpf.Charts.SeriesPoint(s.DateFactor ?? DateTime.Now, Convert.ToDouble((Setval == 0 ? s.TotalAmount : s.TotalCount).ToString())))).ToList();
                ClosedSetDateSearch();
            }
            catch (Exception ex)
            {

                // After an exception Records keeps its current value, 0 unless the call had
                // already set it.
                ClassExceptions.exeption(ex, "");
            }
            return Records;
        }

        /// <summary>
        /// Builds one page of daily totals straight from the Factors and FactorDetails tables and
        /// returns the number of distinct factor dates in range. Dates, newest first, are paged
        /// with startindex counted from 1.
        /// </summary>
        private int FillPageContent(int startindex, int pageitemcount)
        {
            try
            {
                DateTime dateStartMin = new DateTime();
                DateTime dateEndMax = new DateTime();
                // Each empty picker falls back to mingdate or maxdate, giving four combinations.
                if (dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null)
                {
                    dateStartMin = dtpStart.SelectedDateTime.Value;
                    dateEndMax = dtpEnd.SelectedDateTime.Value;
                }
                else if (dtpEnd.SelectedDateTime != null)
                {
                    dateStartMin = mingdate;
                    dateEndMax = dtpEnd.SelectedDateTime.Value;
                }
                else if (dtpStart.SelectedDateTime != null)
                {
                    dateStartMin = dtpStart.SelectedDateTime.Value;
                    dateEndMax = maxdate;
                }
                else
                {
                    dateStartMin = mingdate;
                    dateEndMax = maxdate;
                }
                double Setval = 0;
                Setval = (double)cmbValueType.SelectedIndex;
                var Records = 0;

                // Rows to skip before this page, e.g. page 3 with 10 items skips 20.
                int skipcount = (startindex - 1) * pageitemcount;
                // First estimate is the day span rounded, e.g. 1 to 11 March gives 10, but the
                // count below replaces it.
                Records = Convert.ToInt32(Math.Round((dateEndMax - dateStartMin).TotalDays, 0));

                DateTime date1 = maxdate;
                DateTime datemax = new DateTime();
                DateTime datemin = new DateTime();
                if (datemax.Date < dateStartMin.Date)
                {
                    datemax = datemin.AddDays(-(datemin - dateStartMin).TotalDays);
                }
                else
                {

                }

                // Counts distinct factor dates for the type in checktyperdo, skipping recycled
                // factors. With a customer chosen, any ID whose text starts with the chosen ID
                // matches, so 12 also matches 120 and 1234; otherwise any ID of 0 or more passes.
                Records = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ReferID == this.checktyperdo && (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? w.Factor_CustomerID.Value.ToString().StartsWith(FrmcmbOwnerCheck.CustomerCode.Customer_ID.ToString()) : w.Factor_CustomerID > 0 || w.Factor_CustomerID == 0) && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date <= dateEndMax.Date && w.Factor_FactorDate.Value.Date >= dateStartMin.Date).GroupBy(w => w.Factor_FactorDate.Value.Date).Distinct().Count();

                var endd1 = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails;
                // Same filter as the count above, ordered by date, to join against the details.
                var cusri1 = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ReferID == this.checktyperdo && (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? w.Factor_CustomerID.Value.ToString().StartsWith(FrmcmbOwnerCheck.CustomerCode.Customer_ID.ToString()) : w.Factor_CustomerID > 0 || w.Factor_CustomerID == 0) && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date <= dateEndMax.Date && w.Factor_FactorDate.Value.Date >= dateStartMin.Date).OrderBy(p => p.Factor_FactorDate.Value.Date);
                // Pairs each detail with its factor and groups the details by the factor's date.
                var join1 = endd1.Join(cusri1, post => post.FactorDetail_FactorID, meta => meta.Factor_ID, (post, meta) => new { Post = post }).GroupBy(p => p.Post.Factor.Factor_FactorDate.Value.Date);
                // Per-day sums of FactorDetail_TotalAmount and FactorDetail_Count, so count mode
                // here sums quantities rather than counting rows.
                var query3 = join1.Select(p => new
                {
                    Key = p.Key,
                    totalmoney = p.Where(w => w.Post.Factor.Factor_FactorDate.Value.Date == p.Key.Date).Sum(w => w.Post.FactorDetail_TotalAmount).Value,
                    totalcount = p.Where(w => w.Post.Factor.Factor_FactorDate.Value.Date == p.Key.Date).Sum(w => w.Post.FactorDetail_Count).Value
                });
                // Newest days first, then cut to this page.
                var query2 = query3.OrderByDescending(p => p.Key).Skip(skipcount).Take(pageitemcount);

                lstpointSeries = new List<SeriesPoint>();
                lstpointSeries = (query2.Select(s => new DevExpress.Xpf.Charts.SeriesPoint(s.Key.Date, Convert.ToDouble((Setval == 0 ? s.totalmoney : s.totalcount).ToString())))).ToList();
                ClosedSetDateSearch();
                // Number of distinct days, for the pager's total.
                return Records;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }

        /// <summary>
        /// The last item of cmbChartModel draws the 3D monthly chart; indices 0 to 3 draw bar,
        /// line, point or pie from lstpointSeries.
        /// </summary>
        private void FillAndLoadChart(DateTime? Startdate, DateTime? Enddate, int checktype)
        {
            if (cmbChartModel.SelectedIndex == cmbChartModel.Items.Count - 1)
            {
                FillAndLoadChart3d();
            }
            else
            {
                #region Get 2D XYWithYAxisxDiagram2D
                // The diagram is reset to an empty 2D one first, so an index with no branch below
                // leaves an empty chart.
                DevChartMain.Diagram = new XYDiagram2D();
                XYDiagram2D diagram1 = new XYDiagram2D();
                diagram1.BarDistance = 30;

                #region BarSideBySideSeriese
                if (cmbChartModel.SelectedIndex == 0)
                {
                    BarSideBySideSeries2D series1 = new BarSideBySideSeries2D();
                    // Bar crosshair shows the argument as year/month/day with a
                    // thousands-separated value; line and point show the raw argument.
                    series1.CrosshairLabelPattern = "{A:yyyy/MM/dd} {V:#,0} ";
                    series1.Points.AddRange(lstpointSeries);
                    series1.ColorEach = true;
                    diagram1.Series.Add(series1);
                    series1.ShowInLegend = false;
                    series1.DisplayName = SetDisplayName;
                    series1.LabelsVisibility = false;
                    DevChartMain.Diagram = diagram1;
                }
                #endregion

                #region LineSeries
                else if (cmbChartModel.SelectedIndex == 1)
                {
                    LineSeries2D series2 = new LineSeries2D();
                    series2.CrosshairLabelPattern = "{A} {V:#,0} ";
                    series2.Points.AddRange(lstpointSeries);
                    series2.ColorEach = true;
                    diagram1.Series.Add(series2);
                    series2.ShowInLegend = false;
                    series2.DisplayName = SetDisplayName;
                    series2.LabelsVisibility = false;
                    DevChartMain.Diagram = diagram1;
                }
                #endregion

                #region Point
                else if (cmbChartModel.SelectedIndex == 2)
                {
                    PointSeries2D series3 = new PointSeries2D();
                    series3.CrosshairLabelPattern = "{A} {V:#,0} ";
                    series3.Points.AddRange(lstpointSeries);
                    series3.ColorEach = true;
                    diagram1.Series.Add(series3);
                    series3.ShowInLegend = false;
                    series3.DisplayName = SetDisplayName;
                    series3.LabelsVisibility = false;
                    DevChartMain.Diagram = diagram1;

                }
                #endregion

                #region PieSeries
                else if (cmbChartModel.SelectedIndex == 3)
                {
                    // Pie uses SimpleDiagram2D, so the Y-axis step after the branches does not
                    // touch it.
                    PieSeries2D series4 = new PieSeries2D();
                    SimpleDiagram2D pieDiagram = new SimpleDiagram2D();
                    series4.Points.AddRange(lstpointSeries);
                    pieDiagram.Series.Add(series4);
                    series4.ShowInLegend = false;
                    series4.DisplayName = SetDisplayName;
                    series4.LabelsVisibility = false;
                    DevChartMain.Diagram = pieDiagram;
                }
                #endregion
                #endregion
            }
            // Only XY 2D diagrams get the axis pattern; the trailing comma before K divides by a
            // thousand, so 25000 is labelled 25K.
            var diagram2D = DevChartMain.Diagram as XYDiagram2D;
            if (diagram2D != null)
                diagram2D.ActualAxisY.ActualLabel.TextPattern = "{V:#,0,K}";
        }

        /// <summary>
        /// Charts lstSaleBuy per day between the two dates, inclusive on the date part. It matches
        /// the type on FactorDetail_ReferFactoDetailID, and in count mode it counts detail rows
        /// rather than summing quantities.
        /// </summary>
        private void ReturnListClass(DateTime Startdate, DateTime Enddate)
        {
            try
            {
                double Setval = 0;
                Setval = (double)cmbValueType.SelectedIndex;
                // The customer filter uses the same text-prefix match as FillPageContent, so 12
                // also matches 120.
                lstpointSeries = (lstSaleBuy.Where(d => (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? d.Factor.Factor_CustomerID.Value.ToString().StartsWith(FrmcmbOwnerCheck.CustomerCode.Customer_ID.ToString()) : d.Factor.Factor_CustomerID > 0 || d.Factor.Factor_CustomerID == 0) && d.FactorDetail_ReferFactoDetailID == checktyperdo).Where(w => w.Factor.Factor_FactorDate.Value.Date >= Startdate.Date && w.Factor.Factor_FactorDate.Value.Date <= Enddate.Date).GroupBy(p => p.Factor.Factor_FactorDate.Value.Date)
                .Select(s => new DevExpress.Xpf.Charts.SeriesPoint(s.Key.Date, double.Parse((Setval == 0 ? s.Sum(w => w.FactorDetail_TotalAmount).Value : s.Count()).ToString())))).ToList();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Picks a date range from the pickers, filling an empty side from Startd or EndDatet, and
        /// redraws; does nothing before flagisloaded is set.
        /// </summary>
        private void ClosedSetDateSearch()
        {
            try
            {
                if (!flagisloaded) return;
                if (dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null)
                {
                    FillAndLoadChart(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, checktyperdo);
                }
                else if (dtpEnd.SelectedDateTime != null)
                {
                    // Only the end is picked, so the start falls back to Startd, 100 years back.
                    FillAndLoadChart(Startd, dtpEnd.SelectedDateTime, checktyperdo);
                }
                else if (dtpStart.SelectedDateTime != null)
                {
                    FillAndLoadChart(dtpStart.SelectedDateTime, EndDatet, checktyperdo);
                }
                else
                {
                    FillAndLoadChart(Startd, EndDatet, checktyperdo);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps 1 to 12 to Persian calendar month names; any other number gives an empty string.
        /// </summary>
        private string GetmonthName(int _monthNum)
        {
            try
            {
                string monthName = "";
                switch (_monthNum)
                {
                    case 1: monthName = "فروردین"; break;
                    case 2: monthName = "اردیبهشت"; break;
                    case 3: monthName = "خرداد"; break;
                    case 4: monthName = "تیر"; break;
                    case 5: monthName = "مرداد"; break;
                    case 6: monthName = "شهریور"; break;
                    case 7: monthName = "مهر"; break;
                    case 8: monthName = "آبان"; break;
                    case 9: monthName = "آذر"; break;
                    case 10: monthName = "دی"; break;
                    case 11: monthName = "بهمن"; break;
                    case 12: monthName = "اسفند"; break;
                }
                return monthName;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return "";
            }
        }

        /// <summary>
        /// Draws one 3D bar per month of the current Persian year. Date pickers and paging are
        /// ignored, and lstSaleBuy is reloaded from the database on each call.
        /// </summary>
        private void FillAndLoadChart3d()
        {
            #region Get 3D XYWithYAxisxDiagram3D

            DevChartMain.Diagram = new XYDiagram3D();
            XYDiagram3D diagram2 = new XYDiagram3D();
            diagram2.BarDistance = 10;

            BarSeries3D series11 = new BarSeries3D();
            DateTime ed = new DateTime();
            // Today's year number in the Persian calendar, used to build its first and last days.
            int year = persinacalender.GetYear(DateTime.Now);
            DateTime stDate = new DateTime(year, 1, 1, 0, 0, 0, persinacalender);

            // The last month has 30 days in a leap year and 29 otherwise.
            if (persinacalender.IsLeapYear(year))
            {
                ed = new DateTime(year, 12, 30, 0, 0, 0, persinacalender);
            }
            else
            {
                ed = new DateTime(year, 12, 29, 0, 0, 0, persinacalender);
            }


            double Setval = 0;
            Setval = (double)cmbValueType.SelectedIndex;

            // Day after the last day, used as an exclusive upper bound.
            DateTime yearEnd = ed.AddDays(1);
            // Loads every non-recycled detail in the year, whatever its type or customer; those
            // filters run in memory per month below.
            lstSaleBuy = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.Factor.Factor_FactorDate >= stDate && w.Factor.Factor_FactorDate < yearEnd).ToList();
            DateTime stdd = stDate;
            DateTime endd = stDate;

            BarSeries3D series4 = new BarSeries3D();
            BarSeries3D series5 = new BarSeries3D();
            BarSeries3D series6 = new BarSeries3D();
            BarSeries3D series7 = new BarSeries3D();
            BarSeries3D series8 = new BarSeries3D();


            // The first six months take 31 days each and the next five 30, so month 7 starts 186
            // days after the first day; the last month runs to yearEnd.
            for (int i = 0; i < 12; i++)
            {
                string mm = GetmonthName(i + 1);
                if (i < 6)
                {
                    stdd = endd;
                    endd = endd.AddDays(31);
                }
                else
                {
                    if (i == 11)
                    {
                        stdd = endd;
                        // The last month ends at yearEnd, so it covers 29 or 30 days depending on
                        // the leap year.
                        endd = ed.AddDays(1);
                    }
                    else
                    {
                        stdd = endd;
                        endd = endd.AddDays(30);
                    }
                }
                // The start bound is inclusive and the end bound exclusive on the date part.
                var jkj = lstSaleBuy.Where(d => (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? d.Factor.Factor_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID : d.Factor.Factor_CustomerID > 0 || d.Factor.Factor_CustomerID == 0) && d.Factor.Factor_ReferID == checktyperdo)
                    .Where(w => w.Factor.Factor_FactorDate.Value.Date >= stdd.Date && w.Factor.Factor_FactorDate.Value.Date < endd.Date);
                // Here the customer must match exactly, not by prefix. An empty month sums to 0,
                // so every month still gets a bar; count mode counts detail rows.
                series4.Points.Add(new DevExpress.Xpf.Charts.SeriesPoint(GetmonthName(i + 1),
                    double.Parse(((Setval == 0 ? jkj.Sum(w => w.FactorDetail_TotalAmount).Value : jkj.Count()).ToString()))));

                series4.ShowInLegend = true;
                series4.LabelsVisibility = true;
                series4.ColorEach = false;

            }
            // Only series4 is added, after all twelve points are in place.
            diagram2.Series.Add(series4);
            DevChartMain.Diagram = diagram2;
            #endregion
        }
        #endregion

        #region ===>Events
        /// <summary>
        /// Closing this combo re-queries the current page and redraws.
        /// </summary>
        private void cmbTypeDate_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = SearchDiscount();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The chart type is read during the redraw that SearchDiscount triggers, so re-running it
        /// is enough.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = SearchDiscount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Re-queries with the new start date; an inverted range stops with an error message and a
        /// zero total.
        /// </summary>
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                ucPaging.TotalCount = SearchDiscount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Index 0 clears the chosen customer and refreshes. A later index refreshes only once a
        /// customer is chosen, forcing index 1; with no customer nothing happens.
        /// </summary>
        private void cmbOwnerCheck_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbOwnerCheck.SelectedIndex == 0)
                {
                    FrmcmbOwnerCheck.CustomerCode = new csCustomer();
                    // ucPaging can still be null if this fires while InitializeComponent is
                    // running.
                    if (ucPaging != null)
                        ucPaging.TotalCount = SearchDiscount();
                }
                else
                {
                    if (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0)
                    {
                        cmbOwnerCheck.SelectedIndex = 1;
                        if (ucPaging != null)
                            ucPaging.TotalCount = SearchDiscount();
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same rules as the selection handler, applied when the drop-down closes.
        /// </summary>
        private void cmbOwnerCheck_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbOwnerCheck.SelectedIndex == 0)
                {
                    FrmcmbOwnerCheck.CustomerCode = new csCustomer();
                    if (ucPaging != null)
                        ucPaging.TotalCount = SearchDiscount();
                }
                else
                {
                    if (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0)
                    {
                        cmbOwnerCheck.SelectedIndex = 1;
                        if (ucPaging != null)
                            ucPaging.TotalCount = SearchDiscount();
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void rdbbuy_Checked(object sender, RoutedEventArgs e)
        {
            // Sets the factor type to 1 and refreshes; the null check covers events raised during
            // InitializeComponent.
            checktyperdo = 1;
            if (ucPaging != null)
                ucPaging.TotalCount = SearchDiscount();
        }

        private void rdbsale_Checked(object sender, RoutedEventArgs e)
        {
            // Sets the factor type to 2 and refreshes.
            checktyperdo = 2;
            if (ucPaging != null)
                ucPaging.TotalCount = SearchDiscount();
        }

        private void rdbCreturnBuy_Checked(object sender, RoutedEventArgs e)
        {
            // Sets the factor type to 31 and refreshes.
            checktyperdo = 31;
            if (ucPaging != null)
                ucPaging.TotalCount = SearchDiscount();
        }

        private void rdbReturnSale_Checked(object sender, RoutedEventArgs e)
        {
            // Sets the factor type to 32 and refreshes.
            checktyperdo = 32;
            if (ucPaging != null)
                ucPaging.TotalCount = SearchDiscount();
        }

        private void chkIsShowzeroOperate_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkIsShowzeroOperate_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the chart with default print options, scaled with ProportionalZoom.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DevExpress.Xpf.Charts.ChartPrintOptions op = new DevExpress.Xpf.Charts.ChartPrintOptions();

            DevChartMain.PrintOptions = op;
            DevChartMain.Print(DevExpress.Xpf.Charts.PrintSizeMode.ProportionalZoom);
        }

        #endregion

        /// <summary>
        /// Space toggles the owner drop-down and Enter moves focus to the next control.
        /// </summary>
        private void cmbOwnerCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    // While open, Space closes the drop-down only if the search text is empty;
                    // otherwise the key is left unhandled so the space can be typed.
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
                // Enter is not marked handled, so the combo still receives it after focus moves.
                GoToNextTab();
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order; nothing happens if the focused
        /// element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
