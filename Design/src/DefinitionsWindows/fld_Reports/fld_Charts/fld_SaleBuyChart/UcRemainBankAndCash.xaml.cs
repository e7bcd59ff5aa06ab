/*
 * Charts cash-box or bank balances built from non-recycled accounting document detail rows, either
 * per day with paging or per month of the current Persian year. The constructor caches the bank
 * and cash lists, fills the selector combo, wires the pager's routed command and draws the first
 * page. The radio buttons, the start-date picker and the type and bank/cash combos all go through
 * setChoosenMonthlyOrDayly, which asks FillPageContent for one page of daily values or
 * FillAndLoadChart3d for twelve monthly values. Both fill the shared lstpointSeries, which
 * FillAndLoadChart turns into a bar, line or point series. Chart model 3 is a stacked view that
 * FillPageContent draws itself, and flagSetUpMode makes the next switch to another model reload
 * data because that path leaves lstpointSeries empty.
 */
using AsanControls;
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq.Expressions;
using System.Globalization;
using DevExpress.Xpf.Charts;
using static DataBase.ClassDataBaseAsan7;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart
{
    /// <summary>
    /// Interaction logic for UcRemainBankAndCash.xaml
    /// </summary>
    public partial class UcRemainBankAndCash : UserControl
    {
        #region varibales
        /// <summary>
        /// Routed command handed to the pager; the pager executes it when the page changes, and the
        /// CommandBinding added in PagingInitial routes it to OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Read once in the constructor; FillBankCmb and FillCashCmb rebuild the combo from these
        /// lists, so rows added to the database later appear only in a newly created control.
        /// </summary>
        List<Bank> lstBank= new List<Bank>();
        List<Cash> lstCash = new List<Cash>();
        /// <summary>
        /// Set to now minus and plus 100 years at construction and copied into mingdate and
        /// maxdate.
        /// </summary>
        DateTime Startd = new DateTime();
        DateTime EndDatet = new DateTime();
        PersianCalendar persinacalender = new PersianCalendar();
        /// <summary>
        /// Points shared between producers and consumer: FillPageContent (models 0 to 2) and
        /// FillAndLoadChart3d refill it, and FillAndLoadChart draws it. Each fill starts from a new
        /// empty list.
        /// </summary>
        List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();
        List<CustomAxisLabel> lstCustomAxisLabel = new List<CustomAxisLabel>();
        /// <summary>
        /// Stays false until InitializeComponent has returned, so rdoCashSelect_Checked exits early
        /// for any Checked event raised while the XAML loads.
        /// </summary>
        bool flagisloaded = false;
        int checktyperdo = 0;
        string SetDisplayName = "";
        /// <summary>
        /// Range ends used by FillPageContent when a date picker has no value, giving an
        /// effectively open range.
        /// </summary>
        DateTime maxdate = new DateTime();
        DateTime mingdate = new DateTime();
        #endregion variable
        public UcRemainBankAndCash()
        {
            InitializeComponent();
            flagisloaded = true;
            // ToList runs the query now, so the combos work from this snapshot.
            lstBank = asan_dbAsan7.Banks.ToList();
            lstCash = asan_dbAsan7.Cashes.ToList();
            // The combo must hold items before the first page is drawn, because FillPageContent
            // reads its selection.
            FillCashCmb();
            #region initial Date time
            Startd = DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(+100);
            maxdate = EndDatet;
            mingdate = Startd;

            #endregion initial 

            // Created before PagingInitial, which hands it to the pager and binds it; a null
            // command at that point would leave paging unconnected.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcRemainBankAndCash));
            PagingInitial();
            flagisloaded = true;
        }

        #region Paging
        /// <summary>
        /// Runs when the pager's page changes. It reloads that page and resets TotalCount to the
        /// count of distinct days that FillPageContent returns.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int startindex = ucPaging.PageIndex;
            int pageitemcount = ucPaging.PageSize;
            ucPaging.TotalCount = FillPageContent(startindex, pageitemcount);
        }

        /// <summary>
        /// Connects the pager to this control and draws page 1. Failures are passed to the shared
        /// exception handler, so the control still opens.
        /// </summary>
        private void PagingInitial()
        {
            try
            {

                ucPaging.ChangedIndexCommand = changedIndex;

                // The binding is added to this control's CommandBindings, so execution of the
                // command from the pager inside it reaches the handler here.
                CommandBinding _changedindexCommand = new CommandBinding() { Command = changedIndex };
                _changedindexCommand.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(_changedindexCommand);


                // Page numbers are 1-based here, matching the (startindex - 1) offset in
                // FillPageContent.
                ucPaging.TotalCount = FillPageContent(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Draws one page of daily values for the selected cash box or bank and returns the total
        /// number of distinct document days in the date range, which becomes the pager's
        /// TotalCount. Models 0 to 2 store running balances in lstpointSeries for FillAndLoadChart;
        /// model 3 builds a stacked chart directly. Returns 0 if anything throws.
        /// </summary>
        private int FillPageContent(int startindex, int pageitemcount)
        {
            try
            {
                #region get
                lstpointSeries = new List<SeriesPoint>();
                int count = 0;
                // Anonymous type so each branch can reassign a range with the same shape.
                // Whichever picker is empty falls back to mingdate or maxdate, so with only an end
                // date the range runs from 100 years before construction up to that date.
                var fd = new { dateStartMin = new DateTime(), dateEndMax = new DateTime() };
                if (dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null)
                {
                    fd = new { dateStartMin = dtpStart.SelectedDateTime.Value, dateEndMax = dtpEnd.SelectedDateTime.Value };
                }
                else if (dtpEnd.SelectedDateTime != null)
                {
                    fd = new { dateStartMin = mingdate ,dateEndMax = dtpEnd.SelectedDateTime.Value };

                }
                else if (dtpStart.SelectedDateTime != null)
                {
                    fd = new { dateStartMin = dtpStart.SelectedDateTime.Value,dateEndMax = maxdate };

                }
                else
                {
                    fd = new { dateStartMin = mingdate, dateEndMax = maxdate };
                }



                // Converts the 1-based page to a row offset: page 3 with 10 items per page skips
                // 20 days.
                int startindex1 = (startindex - 1) * pageitemcount;
                #endregion get
                var cmSelectrdIndex = new { cmSelectrdIndex = Int64.Parse("0") };
                // Index 0 is the placeholder item and maps to 0, meaning every cash box or bank
                // with a coding above zero. Any other item's Tag holds a coding, which is parsed
                // to Int64 and matched exactly.
                cmSelectrdIndex = new { cmSelectrdIndex = cmbBankAndCash.SelectedIndex == 0 ? 0 : Int64.Parse((cmbBankAndCash.SelectedItem as ComboBoxItem).Tag.ToString()) };
                // Only an explicitly checked cash radio selects cash; false or null falls through
                // to the bank branch.
                if (rdoCashSelect.IsChecked == true && rdoCashSelect.IsChecked != null)
                {

                    #region get unjoind Data remind Data for Cash
                    // Detail rows whose document is not recycled (false or null) and dated inside
                    // the inclusive range, joined to cash boxes where the detail coding equals the
                    // cash coding, so only rows posted to a selected cash box remain.
                    var query = from ac in asan_dbAsan7.AccountingDocDetails
                                where (ac.AccountingDocument.AccountingDocument_Recycle == false || ac.AccountingDocument.AccountingDocument_Recycle == null) &&
                                    (ac.AccountingDocument.AccountingDocument_DateDoc >= fd.dateStartMin && ac.AccountingDocument.AccountingDocument_DateDoc <= fd.dateEndMax)
                                join c in asan_dbAsan7.Cashes.Where(s => cmSelectrdIndex.cmSelectrdIndex == 0 ? s.Cash_Coding.Value > 0 : s.Cash_Coding == cmSelectrdIndex.cmSelectrdIndex) on ac.AccountingDocDetail_Coding equals c.Cash_Coding
                                select new { ac = ac, c = c };


                    // Balance carried into the rows being charted.
                    decimal Remin = 0;
                    // Model 3 is the stacked view: one bar is the balance before each day and the
                    // other is that day's net movement.
                    if (cmbChartModel.SelectedIndex == 3)
                    {
                        // Opening balance: every matching row dated before the range start. With
                        // no start picker this is before mingdate.
                        var queryPrevRemin = from ac in asan_dbAsan7.AccountingDocDetails
                                         where ac.AccountingDocument.AccountingDocument_DateDoc < fd.dateStartMin &&
                                         (ac.AccountingDocument.AccountingDocument_Recycle == false || ac.AccountingDocument.AccountingDocument_Recycle == null)
                                         join c in asan_dbAsan7.Cashes.Where(s => cmSelectrdIndex.cmSelectrdIndex == 0 ? s.Cash_Coding.Value > 0 : s.Cash_Coding == cmSelectrdIndex.cmSelectrdIndex) on ac.AccountingDocDetail_Coding equals c.Cash_Coding
                                         select ac;
                        // ?? 0 turns a null sum, for example over no rows, into zero.
                        var Sumcredit = queryPrevRemin.Sum(s => s.AccountingDocDetail_CreditorAmount) ?? 0;
                        var Sumdebit = queryPrevRemin.Sum(s => s.AccountingDocDetail_DebtorAmount) ?? 0;
                        // Balance is credit minus debit; the same sign is used for each day's net
                        // below.
                        Remin = Sumcredit - Sumdebit;
                        // One page item per distinct calendar day, so the count is of days, not
                        // rows.
                        count = query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).Count();
                        // Per-day net movement ordered by date ascending, so Skip and Take return
                        // pages in chronological order.
                        var queryfinal = from s in query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).OrderBy(s => s.Key)
                                         select new
                                         {
                                             
                                             Key = s.Key,
                                             Rem = ((s.Select(w => w.ac.AccountingDocDetail_CreditorAmount).Sum() ?? 0) - (s.Select(w => w.ac.AccountingDocDetail_DebtorAmount).Sum() ?? 0))
                                         };
                        // Only the current page is fetched; days on earlier pages are not added to
                        // Remin.
                        var final = queryfinal.Skip(startindex1).Take(pageitemcount).ToList();
                        DevChartMain.Diagram = new XYDiagram2D();
                        XYDiagram2D diagram = new XYDiagram2D();
                        // Two stacked series share each date argument, so their bars sit on top of
                        // each other.
                        var PointsSeriesUp = new BarStackedSeries2D();
                        var PointsSeriesdown = new BarStackedSeries2D();
                        
                        for (int i = 0; i < final.Count; i++)
                        {
                            // The down bar is this day's net.
                            var daraaghol = final[i].Rem;
                            // Worked example: opening 100, day nets 30 and -20 give upper bars 100
                            // and 130 with lower bars 30 and -20, and Remin ends at 110.
                            PointsSeriesUp.Points.Add(new SeriesPoint(final[i].Key, Convert.ToDouble(Remin.ToString() ?? "0")));
                            PointsSeriesdown.Points.Add(new SeriesPoint(final[i].Key, Convert.ToDouble(daraaghol.ToString() ?? "0")));
                            PointsSeriesUp.LabelsVisibility = false;
                            PointsSeriesdown.LabelsVisibility = false;
                            PointsSeriesdown.ShowInLegend = true;
                            PointsSeriesdown.DisplayName = "موجودی";
                            PointsSeriesUp.ShowInLegend = true;
                            PointsSeriesUp.DisplayName = "مانده";
                            // Advanced after both points are added, so the upper bar shows the
                            // balance before this day, not after it.
                            Remin += final[i].Rem;
                        }
                        // The lower series is added first, so it sits at the base of each stack.
                        diagram.Series.Add(PointsSeriesdown);
                        diagram.Series.Add(PointsSeriesUp);
                        DevChartMain.Diagram = diagram;
                    }
                    else
                    {
                        // Count is taken before the opening balance, and it is the same whichever
                        // branch follows.
                        count = query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).Count();
                        // An opening balance is computed only when the start picker has a value;
                        // otherwise Remin starts at 0 and the line shows movement from the first
                        // day in range.
                        if (dtpStart.SelectedDateTime != null)
                        {
                            // Cut-off is the start date's midnight, while the main query starts at
                            // the picker's full date and time.
                            var queryPrevRemin = from ac in asan_dbAsan7.AccountingDocDetails
                                                 where ac.AccountingDocument.AccountingDocument_DateDoc < dtpStart.SelectedDateTime.Value.Date &&
                                                 (ac.AccountingDocument.AccountingDocument_Recycle == false || ac.AccountingDocument.AccountingDocument_Recycle == null)
                                                 join c in asan_dbAsan7.Cashes.Where(s => cmSelectrdIndex.cmSelectrdIndex == 0 ? s.Cash_Coding.Value > 0 : s.Cash_Coding == cmSelectrdIndex.cmSelectrdIndex) on ac.AccountingDocDetail_Coding equals c.Cash_Coding
                                                 select ac;
                            var Sumcredit = queryPrevRemin.Sum(s => s.AccountingDocDetail_CreditorAmount) ?? 0;
                            var Sumdebit = queryPrevRemin.Sum(s => s.AccountingDocDetail_DebtorAmount) ?? 0;
                            Remin = Sumcredit - Sumdebit;

                            var queryfinal = from s in query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).OrderBy(s => s.Key)
                                             select new
                                             {
                                                 Key = s.Key,
                                                 Rem = ((s.Select(w => w.ac.AccountingDocDetail_CreditorAmount).Sum() ?? 0) - (s.Select(w => w.ac.AccountingDocDetail_DebtorAmount).Sum() ?? 0))
                                             };
                            var final = queryfinal.Skip(startindex1).Take(pageitemcount).ToList();
                            for (int i = 0; i < final.Count; i++)
                            {
                                // The point value is the running balance after this day; Remin is
                                // advanced in this loop.
                                var daraaghol = Remin += final[i].Rem;
                                // The decimal balance is converted to double through its string
                                // form for the chart point.
                                lstpointSeries.Add(new SeriesPoint(final[i].Key, Convert.ToDouble(daraaghol.ToString() ?? "0")));

                            }
                        }
                        else
                        {
                            // No start picker: the range begins at mingdate, and the running
                            // balance starts from zero.
                            var queryfinal = from s in query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).OrderBy(s => s.Key)
                                             select new
                                             {
                                                 Key = s.Key,
                                                 Rem = ((s.Select(w => w.ac.AccountingDocDetail_CreditorAmount).Sum() ?? 0) - (s.Select(w => w.ac.AccountingDocDetail_DebtorAmount).Sum() ?? 0))
                                             };
                            var final = queryfinal.Skip(startindex1).Take(pageitemcount).ToList();
                            for (int i = 0; i < final.Count; i++)
                            {
                                var daraaghol = Remin += final[i].Rem;
                                lstpointSeries.Add(new SeriesPoint(final[i].Key, Convert.ToDouble(daraaghol.ToString() ?? "0")));

                            }
                        }
                        #region loading Chart
                        // Draws lstpointSeries in the chosen bar, line or point style.
                        FillAndLoadChart();
                        #endregion loading Chart
                    }
                    #endregion get unjoind Data remind Data for Cash

                }
                else
                {
                    #region get unjoind Data remind Data for bank
                    // Same steps as the cash branch, with rows joined to banks on the bank coding
                    // instead.
                    var query = from ac in asan_dbAsan7.AccountingDocDetails
                                where (ac.AccountingDocument.AccountingDocument_Recycle == false || ac.AccountingDocument.AccountingDocument_Recycle == null) &&
                                    (ac.AccountingDocument.AccountingDocument_DateDoc >= fd.dateStartMin && ac.AccountingDocument.AccountingDocument_DateDoc <= fd.dateEndMax)
                                join c in asan_dbAsan7.Banks.Where(s => cmSelectrdIndex.cmSelectrdIndex == 0 ? s.Bank_Coding.Value > 0 : s.Bank_Coding == cmSelectrdIndex.cmSelectrdIndex) on ac.AccountingDocDetail_Coding equals c.Bank_Coding
                                select new { ac = ac, c = c };

                    decimal Remin = 0;
                    // Same stacked view as the cash branch: the balance before each day and the
                    // day's net.
                    if (cmbChartModel.SelectedIndex == 3)
                    {
                        var queryPrevRemin = from ac in asan_dbAsan7.AccountingDocDetails
                                             where ac.AccountingDocument.AccountingDocument_DateDoc < fd.dateStartMin &&
                                             (ac.AccountingDocument.AccountingDocument_Recycle == false || ac.AccountingDocument.AccountingDocument_Recycle == null)
                                             join c in asan_dbAsan7.Banks.Where(s => cmSelectrdIndex.cmSelectrdIndex == 0 ? s.Bank_Coding.Value > 0 : s.Bank_Coding == cmSelectrdIndex.cmSelectrdIndex) on ac.AccountingDocDetail_Coding equals c.Bank_Coding
                                             select ac;
                        var Sumcredit = queryPrevRemin.Sum(s => s.AccountingDocDetail_CreditorAmount) ?? 0;
                        var Sumdebit = queryPrevRemin.Sum(s => s.AccountingDocDetail_DebtorAmount) ?? 0;
                        Remin = Sumcredit - Sumdebit;
                        // Distinct days in range, returned as the pager's total.
                        count = query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).Count();
                        var queryfinal = from s in query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).OrderBy(s => s.Key)
                                         select new
                                         {
                                             Key = s.Key,
                                             Rem = ((s.Select(w => w.ac.AccountingDocDetail_CreditorAmount).Sum() ?? 0) - (s.Select(w => w.ac.AccountingDocDetail_DebtorAmount).Sum() ?? 0))
                                         };
                        var final = queryfinal.Skip(startindex1).Take(pageitemcount).ToList();
                        DevChartMain.Diagram = new XYDiagram2D();
                        XYDiagram2D diagram = new XYDiagram2D();
                        var PointsSeriesUp = new BarStackedSeries2D();
                        var PointsSeriesdown = new BarStackedSeries2D();

                        for (int i = 0; i < final.Count; i++)
                        {
                            var daraaghol = final[i].Rem;
                            PointsSeriesUp.Points.Add(new SeriesPoint(final[i].Key, Convert.ToDouble(Remin.ToString() ?? "0")));
                            PointsSeriesdown.Points.Add(new SeriesPoint(final[i].Key, Convert.ToDouble(daraaghol.ToString() ?? "0")));
                            PointsSeriesUp.LabelsVisibility = false;
                            PointsSeriesdown.LabelsVisibility = false;
                            PointsSeriesdown.ShowInLegend = true;
                            PointsSeriesdown.DisplayName = "موجودی";
                            PointsSeriesUp.ShowInLegend = true;
                            PointsSeriesUp.DisplayName = "مانده";
                            // Advanced after adding, so each upper bar is the balance before that
                            // day.
                            Remin += final[i].Rem;
                        }
                        diagram.Series.Add(PointsSeriesdown);
                        diagram.Series.Add(PointsSeriesUp);
                        DevChartMain.Diagram = diagram;
                    }
                    else
                    {
                        // Count of distinct days, returned to the pager.
                        count = query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).Count();
                        if (dtpStart.SelectedDateTime != null)
                        {
                            // Opening balance for the bank line, cut off at the start date's
                            // midnight.
                            var queryPrevRemin = from ac in asan_dbAsan7.AccountingDocDetails
                                                 where ac.AccountingDocument.AccountingDocument_DateDoc < dtpStart.SelectedDateTime.Value.Date && 
                                                 (ac.AccountingDocument.AccountingDocument_Recycle == false || ac.AccountingDocument.AccountingDocument_Recycle == null)
                                                 join c in asan_dbAsan7.Banks.Where(s => cmSelectrdIndex.cmSelectrdIndex == 0 ? s.Bank_Coding.Value > 0 : s.Bank_Coding == cmSelectrdIndex.cmSelectrdIndex) on ac.AccountingDocDetail_Coding equals c.Bank_Coding
                                                 select ac;
                            var Sumcredit = queryPrevRemin.Sum(s => s.AccountingDocDetail_CreditorAmount) ?? 0;
                            var Sumdebit = queryPrevRemin.Sum(s => s.AccountingDocDetail_DebtorAmount) ?? 0;
                            Remin = Sumcredit - Sumdebit;

                            var queryfinal = from s in query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).OrderBy(s => s.Key)
                                             select new
                                             {
                                                 Key = s.Key,
                                                 Rem = ((s.Select(w => w.ac.AccountingDocDetail_CreditorAmount).Sum() ?? 0) - (s.Select(w => w.ac.AccountingDocDetail_DebtorAmount).Sum() ?? 0))
                                             };
                            var final = queryfinal.Skip(startindex1).Take(pageitemcount).ToList();
                            for (int i = 0; i < final.Count; i++)
                            {
                                var daraaghol = Remin += final[i].Rem;
                                lstpointSeries.Add(new SeriesPoint(final[i].Key, Convert.ToDouble(daraaghol.ToString() ?? "0")));

                            }
                        }
                        else
                        {
                            // Without a start date the bank balance starts at zero.
                            var queryfinal = from s in query.GroupBy(p => p.ac.AccountingDocument.AccountingDocument_DateDoc.Value.Date).OrderBy(s => s.Key)
                                             select new
                                             {
                                                 Key = s.Key,
                                                 Rem = ((s.Select(w => w.ac.AccountingDocDetail_CreditorAmount).Sum() ?? 0) - (s.Select(w => w.ac.AccountingDocDetail_DebtorAmount).Sum() ?? 0))
                                             };
                            var final = queryfinal.Skip(startindex1).Take(pageitemcount).ToList();
                            for (int i = 0; i < final.Count; i++)
                            {
                                var daraaghol = Remin += final[i].Rem;
                                lstpointSeries.Add(new SeriesPoint(final[i].Key, Convert.ToDouble(daraaghol.ToString() ?? "0")));

                            }
                        }

                        #region loading Chart
                        // Draws the bank running balances stored in lstpointSeries.
                        FillAndLoadChart();
                        #endregion loading Chart
                    }
                    #endregion get unjoind Data remind Data for bank
                }


                // The caller stores this in ucPaging.TotalCount.
                return count;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // On failure the pager gets 0 and the chart keeps whatever was drawn before.
                return 0;
            }

        }

        /// <summary>
        /// Renders lstpointSeries on a fresh diagram in the style picked by cmbChartModel: 0 bars,
        /// 1 line with markers, 2 points. Model 3 instead sets flagSetUpMode and reloads through
        /// setChoosenMonthlyOrDayly, because the stacked chart is built by the data methods
        /// themselves.
        /// </summary>
        private void FillAndLoadChart()
        {

            // Assigning a fresh diagram first removes the previous series before the new one is
            // built.
            DevChartMain.Diagram = new XYDiagram2D();
            XYDiagram2D diagram = new XYDiagram2D();
            diagram.BarDistance = 30;
            if (cmbChartModel.SelectedIndex == 0)
            {
                // After model 3, lstpointSeries is empty, so the data is reloaded first. The flag
                // is cleared before the call because the reload calls back into this method; the
                // nested call then draws and returns. This outer call then draws again from the
                // same refilled list.
                if (flagSetUpMode)
                {
                    flagSetUpMode = false;
                    setChoosenMonthlyOrDayly();
                }
                var PointsSeries = new BarSideBySideSeries2D();
                PointsSeries.Points.AddRange(lstpointSeries);
                // ColorEach gives every point its own color; the legend is hidden, so the dates or
                // months on the axis identify the points.
                PointsSeries.ColorEach = true;
                diagram.Series.Add(PointsSeries);
                PointsSeries.ShowInLegend = false;
                PointsSeries.DisplayName = SetDisplayName;
                PointsSeries.LabelsVisibility = false;

                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 1)
            {
                if (flagSetUpMode)
                {
                    flagSetUpMode = false;
                    setChoosenMonthlyOrDayly();
                }
                // Same data as the bar model, drawn as a connected line; markers keep single
                // points visible.
                var PointsSeries = new LineSeries2D();
                PointsSeries.Points.AddRange(lstpointSeries);

                PointsSeries.MarkerVisible = true;
                PointsSeries.ColorEach = true;
                diagram.Series.Add(PointsSeries);
                PointsSeries.ShowInLegend = false;
                PointsSeries.DisplayName = SetDisplayName;
                PointsSeries.LabelsVisibility = false;

                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 2)
            {
                if (flagSetUpMode)
                {
                    flagSetUpMode = false;
                    setChoosenMonthlyOrDayly();
                }
                // Same data drawn as unconnected points.
                var PointsSeries = new PointSeries2D();
                PointsSeries.Points.AddRange(lstpointSeries);
                PointsSeries.ColorEach = true;
                diagram.Series.Add(PointsSeries);
                PointsSeries.ShowInLegend = false;
                PointsSeries.DisplayName = SetDisplayName;
                PointsSeries.LabelsVisibility = false;

                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 3)
            {
                // Leaving flagSetUpMode set makes the next switch to model 0, 1 or 2 reload data,
                // since this path leaves lstpointSeries empty.
                flagSetUpMode = true;
                setChoosenMonthlyOrDayly();

            }
        }
        /// <summary>
        /// Returns the month name for 1 to 12, as used for the monthly axis labels in
        /// FillAndLoadChart3d. Any other number leaves YEAR empty and returns "".
        /// </summary>
        private string GetmonthName(int _monthNum)
        {
            try
            {
                string YEAR = "";
                switch (_monthNum)
                {
                    case 1:
                        YEAR = "فروردین";
                        break;
                    case 2:
                        YEAR = "اردیبهشت";
                        break;
                    case 3:
                        YEAR = "خرداد";
                        break;
                    case 4:
                        YEAR = "تیر";

                        break;
                    case 5:
                        YEAR = "مرداد";

                        break;
                    case 6:
                        YEAR = "شهریور";

                        break;
                    case 7:
                        YEAR = "مهر";

                        break;
                    case 8:
                        YEAR = "آبان";

                        break;
                    case 9:
                        YEAR = "آذر";

                        break;
                    case 10:
                        YEAR = "دی";

                        break;
                    case 11:
                        YEAR = "بهمن";


                        break;
                    case 12:
                        YEAR = "اسفند";

                        break;
                }
                return YEAR;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
                return "";
            }
        }
        /// <summary>
        /// Builds one point per month of the current Persian year, each holding that month's net
        /// credit minus debit for the selected cash box or bank, not a running balance. The months
        /// are walked as consecutive half-open date windows. In model 3 no points are made and the
        /// chart is cleared. Paging is not used.
        /// </summary>
        private void FillAndLoadChart3d()
        {
            var fd = new { st = new DateTime(), en = new DateTime() };
            DateTime lastdayofyear = new DateTime();

            // Year and month numbers below are Persian calendar values; the DateTime constructor
            // taking the calendar converts them to Gregorian dates.
            int yearNumber = persinacalender.GetYear(DateTime.Now);
            DateTime día1DelMes = new DateTime(yearNumber, 1, 1, 0, 0, 0, persinacalender);
            // The last month has 30 days in a leap year and 29 otherwise.
            if (persinacalender.IsLeapYear(yearNumber))
            {
                lastdayofyear = new DateTime(yearNumber, 12, 30, 0, 0, 0, persinacalender);
            }
            else
            {
                lastdayofyear = new DateTime(yearNumber, 12, 29, 0, 0, 0, persinacalender);
            }
            // Both ends start at the year's first day, so the first window begins there.
            fd = new { st = día1DelMes, en = día1DelMes };
            lstpointSeries = new List<SeriesPoint>();

            // Each window starts where the previous one ended: months 1 to 6 span 31 days and
            // months 7 to 11 span 30, so month 1 runs from day 1 up to, but not including, the
            // first day of month 2.
            for (int i = 1; i <= 12; i++)
            {
                string monthname = GetmonthName(i);
                if (i <= 6)
                {
                    fd = new { st = fd.en, en = fd.en.AddDays(31) };

                }
                else
                {
                    if (i == 12)
                    {
                        // The last window ends the day after the year's last day, so that whole
                        // day falls inside the exclusive bound.
                        fd = new { st = fd.en, en = lastdayofyear.AddDays(1) };
                    }
                    else
                    {
                        fd = new { st = fd.en, en = fd.en.AddDays(30) };
                    }
                }
                // The selection is read again each month with the same rule as FillPageContent:
                // index 0 means all codings above zero.
                var cmSelectrdIndex = new { cmSelectrdIndex = Int64.Parse("0") };
                cmSelectrdIndex = new { cmSelectrdIndex = cmbBankAndCash.SelectedIndex == 0 ? 0 : Int64.Parse((cmbBankAndCash.SelectedItem as ComboBoxItem).Tag.ToString()) };
                if (rdoCashSelect.IsChecked == true && rdoCashSelect.IsChecked != null)
                {

                    #region get unjoind Data remind Data for Cash
                    // The lower bound is inclusive and the upper bound exclusive, so a document
                    // dated exactly on a month boundary is counted only once.
                    var query = from ac in asan_dbAsan7.AccountingDocDetails
                                where (ac.AccountingDocument.AccountingDocument_Recycle == false || ac.AccountingDocument.AccountingDocument_Recycle == null) &&
                                    (ac.AccountingDocument.AccountingDocument_DateDoc >= fd.st && ac.AccountingDocument.AccountingDocument_DateDoc < fd.en)
                                join c in asan_dbAsan7.Cashes.Where(s => cmSelectrdIndex.cmSelectrdIndex == 0 ? s.Cash_Coding.Value > 0 : s.Cash_Coding == cmSelectrdIndex.cmSelectrdIndex) on ac.AccountingDocDetail_Coding equals c.Cash_Coding
                                select new { ac = ac };


                    decimal Remin = 0;
                    // Summed per month only; the total does not carry over to the next month.
                    decimal Sumcredit = query.Sum(s => s.ac.AccountingDocDetail_CreditorAmount) ?? 0;
                    decimal Sumdebit = query.Sum(s => s.ac.AccountingDocDetail_DebtorAmount) ?? 0;
                    Remin = Sumcredit - Sumdebit;
                    // The stacked model has no monthly form, so no point is added.
                    if (cmbChartModel.SelectedIndex == 3)
                    {
                    }
                    else
                    {
                        // The month name is the point argument, so the axis shows names instead of
                        // dates.
                        lstpointSeries.Add(new SeriesPoint(GetmonthName(i), Convert.ToDouble(Remin.ToString() ?? "0")));
                    }


                    #endregion get unjoind Data remind Data for Cash

                }
                else
                {
                    #region get unjoind Data remind Data for bank
                    // Same as the cash query, joined to banks on the bank coding.
                    var query = from ac in asan_dbAsan7.AccountingDocDetails
                                where (ac.AccountingDocument.AccountingDocument_Recycle == false || ac.AccountingDocument.AccountingDocument_Recycle == null) &&
                                    (ac.AccountingDocument.AccountingDocument_DateDoc >= fd.st && ac.AccountingDocument.AccountingDocument_DateDoc < fd.en)
                                join c in asan_dbAsan7.Banks.Where(s => cmSelectrdIndex.cmSelectrdIndex == 0 ? s.Bank_Coding.Value > 0 : s.Bank_Coding == cmSelectrdIndex.cmSelectrdIndex) on ac.AccountingDocDetail_Coding equals c.Bank_Coding
                                select new { ac = ac };

                    decimal Remin = 0;                  
                        decimal Sumcredit = query.Sum(s => s.ac.AccountingDocDetail_CreditorAmount) ?? 0;
                        decimal Sumdebit = query.Sum(s => s.ac.AccountingDocDetail_DebtorAmount) ?? 0;
                        // Net movement of the bank rows within this month only.
                        Remin = Sumcredit - Sumdebit;
                        if (cmbChartModel.SelectedIndex == 3)
                        {
                        }
                        else
                        {
                            // Adds the month's bank net as a point labeled with the month name.
                            lstpointSeries.Add(new SeriesPoint(GetmonthName(i), Convert.ToDouble(Remin.ToString() ?? "0")));
                        }
                   
                    #endregion get unjoind Data remind Data for bank
                }

            }
            // No paging in the monthly view.
            ucPaging.TotalCount = 0;
            // Model 3 shows an empty diagram here and keeps flagSetUpMode set, so a later switch
            // to another model reloads data.
            if (cmbChartModel.SelectedIndex == 3)
            {
                DevChartMain.Diagram = new XYDiagram2D();
                flagSetUpMode = true;
            }
            else
                FillAndLoadChart();
           
        }
        /// <summary>
        /// Routes a refresh to the daily view when cmbTypeShow is at index 0, or to the
        /// current-year monthly view for any other index. Exceptions from either path go to the
        /// shared handler.
        /// </summary>
        private void setChoosenMonthlyOrDayly()
        {
            try {
            if (cmbTypeShow.SelectedIndex == 0)
            { //monthly

                    // Reloads the pager's current page instead of resetting to page 1.
                    ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
                
            }
            else
            { //yearly
                    FillAndLoadChart3d();
            }
        }
        catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        #endregion Paging


        /// <summary>
        /// Redraws from the points already loaded without querying, unless flagSetUpMode asks
        /// FillAndLoadChart to reload first.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            FillAndLoadChart();
        }

        private void rdoCashSelect_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Ignores Checked events raised before the constructor has finished
                // InitializeComponent.
                if (!flagisloaded)
                    return;
                // Refilling resets the selection to index 0, so switching to cash shows all cash
                // boxes.
                FillCashCmb();
                txbBank.Visibility = Visibility.Collapsed;
                txbCash.Visibility = Visibility.Visible;
                setChoosenMonthlyOrDayly();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the selector with a placeholder at index 0 followed by one item per bank, then
        /// selects the placeholder.
        /// </summary>
        private void FillBankCmb()
        {
            try
            {
               
                cmbBankAndCash.Items.Clear();
                // Its non-numeric tag is never parsed, because index 0 maps to 0 before any Tag is
                // read.
                ComboBoxItem cmi = new ComboBoxItem() { Content = "انتخاب کنید", Tag = "General.Select" };
                cmbBankAndCash.Items.Add(cmi);
                foreach (var item in lstBank)
                {
                    // The Tag holds the bank coding; the data methods parse its string form back
                    // to Int64.
                    ComboBoxItem cmi1 = new ComboBoxItem() { Content = item.Bank_Name, Tag = item.Bank_Coding };
                    cmbBankAndCash.Items.Add(cmi1);
                }
                // Index 0 means all banks in the next query.
                cmbBankAndCash.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
      
        
        /// <summary>
        /// Same layout as FillBankCmb, built from cash boxes, so index 0 is always the placeholder
        /// the data methods rely on.
        /// </summary>
        private void FillCashCmb()
        {
            try
            {

                cmbBankAndCash.Items.Clear();
                ComboBoxItem cmi = new ComboBoxItem() { Content = "انتخاب کنید", Tag = "General.Select" };
                cmbBankAndCash.Items.Add(cmi);
                foreach (var item in lstCash)
                {
                    ComboBoxItem cmi1 = new ComboBoxItem() { Content = item.Cash_Name, Tag = item.Cash_Coding };
                    cmbBankAndCash.Items.Add(cmi1);
                }
                cmbBankAndCash.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Switches the labels and selector to banks and reloads. There is no loaded-flag check
        /// here.
        /// </summary>
        private void rdoBankSelect_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                txbBank.Visibility = Visibility.Visible;
                txbCash.Visibility = Visibility.Collapsed;
                FillBankCmb();
                setChoosenMonthlyOrDayly();
               
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only the start picker triggers a refresh here; an end date is read at the next reload.
        /// </summary>
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                setChoosenMonthlyOrDayly();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Switching between the daily and monthly views reloads through the shared router.
        /// </summary>
        private void cmbTypeShow_DropDownClosed(object sender, EventArgs e)
        {
            setChoosenMonthlyOrDayly();
        }

        /// <summary>
        /// A new cash box or bank selection reloads the current view.
        /// </summary>
        private void cmbBankAndCash_DropDownClosed(object sender, EventArgs e)
        {
            setChoosenMonthlyOrDayly();
        }
        /// <summary>
        /// Set by model 3 and by the monthly view's empty stacked chart; cleared by
        /// FillAndLoadChart just before it reloads for models 0 to 2.
        /// </summary>
        bool flagSetUpMode = false;


    }
}
