/*
 * Displays a paged chart of the profit of each invoice record (Factor rows with Factor_ReferID 2
 * that are not recycled), optionally narrowed by a date range and an invoice-number range. The
 * paging control raises a routed command bound in PagingInitial, and the button and drop-downs
 * call FillPageContent directly. FillPageContent queries one page of rows, turns each into a
 * SeriesPoint held in lstpointSeries, and hands that list to FillAndLoadChart. It returns the
 * total row count, which every caller writes back into the paging control's TotalCount.
 */
using AsanControls;
using DevExpress.Xpf.Charts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.Class;
using DataBase.fld_Report;
using System.Globalization;
using System.ComponentModel;
using SharedDLL;
using Design.DefinitionsWindows.fld_Reports.fld_General;
namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductprofitChart
{
    public partial class UcFactorsProfit : UserControl
    {
        /// <summary>
        /// Created once in the constructor, it is shared by the paging control and this control's
        /// CommandBinding so the page control's command reaches OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private DateTime Startd = new DateTime();
        private PersianCalendar persinacalender = new PersianCalendar();
        private DateTime EndDatet = new DateTime();
        private List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();
        private bool flagisloaded = false;
        private int checktyperdo = 0;
        private string SetDisplayName = "";
        /// <summary>
        /// These are the fallback bounds, now minus and plus 100 years, used when a date picker has
        /// no selection.
        /// </summary>
        private DateTime maxdate = new DateTime();
        private DateTime mingdate = new DateTime();
        /// <summary>
        /// The command and the fallback dates are set before PagingInitial, because PagingInitial
        /// runs the first query and needs both.
        /// </summary>
        public UcFactorsProfit()
        {
            InitializeComponent();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcFactorsProfit));
            flagisloaded = true;
            Startd = DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(100);
            maxdate = EndDatet;
            mingdate = Startd;
            PagingInitial();
        }

        #region Paging
        /// <summary>
        /// The binding is added before the first fill, so page changes made afterwards reach the
        /// handler. If anything here throws, the error is logged and the chart stays empty.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var b = new CommandBinding { Command = changedIndex };
                b.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(b);
                ucPaging.TotalCount = this.FillPageContent(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Reloads the page that the paging control now points to, keeping the current filters, and
        /// refreshes the total in case the data changed.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int _Index = ucPaging.PageIndex; int _Count = ucPaging.PageSize;
            ucPaging.TotalCount = FillPageContent(_Index, _Count);
        }


        #endregion
        /// <summary>
        /// Builds a new diagram with a single series of the chosen type from lstpointSeries and
        /// replaces the old one. Index 3 (pie) is placed on a simple diagram.
        /// </summary>
        private void FillAndLoadChart()
        {
            // The chart is cleared first, so a chart-type index outside 0–3 leaves an empty
            // diagram instead of the previous one.
            DevChartMain.Diagram = new XYDiagram2D();

            XYDiagram2D diagram3d = new XYDiagram2D();
            diagram3d.BarDistance = 30;
            diagram3d.BarDistanceFixed = 20;
            if (cmbChartModel.SelectedIndex==0)
            {

                var bar = new BarSideBySideSeries2D();
                bar.Points.AddRange(lstpointSeries);

                bar.ColorEach = true;
                diagram3d.Series.Add(bar);
                bar.ShowInLegend = false;
                bar.DisplayName = SetDisplayName;
                bar.LabelsVisibility = false;
                DevChartMain.Diagram = diagram3d;



            }
            else if (cmbChartModel.SelectedIndex ==1)
            {

                var linser = new LineSeries2D();
                linser.Points.AddRange(lstpointSeries);
                linser.ColorEach = true;
                diagram3d.Series.Add(linser);
                linser.ShowInLegend = false;
                linser.DisplayName =SetDisplayName;
                linser.LabelsVisibility = false;
                DevChartMain.Diagram = diagram3d;
            }
            else if (cmbChartModel.SelectedIndex==2)
            {

                var pointser = new PointSeries2D();
                pointser.Points.AddRange(lstpointSeries);
                pointser.ColorEach = true;
                diagram3d.Series.Add(pointser);
                pointser.ShowInLegend = false;
                pointser.DisplayName =SetDisplayName;
                pointser.LabelsVisibility = false;
                DevChartMain.Diagram = diagram3d;
            }
            else if (cmbChartModel.SelectedIndex==3)
            {
                var pieser = new PieSeries2D();
                pieser.Points.AddRange(lstpointSeries);
                SimpleDiagram2D pieDiagram = new SimpleDiagram2D();
                pieDiagram.Series.Add(pieser);
                pieser.ShowInLegend = false;
                pieser.DisplayName =SetDisplayName;
                pieser.LabelsVisibility = false;
                DevChartMain.Diagram = pieDiagram;
            }


        }
        /// <summary>
        /// startindex is 1-based. The method returns the filtered row count, or 0 after logging an
        /// error, and it replaces lstpointSeries and redraws the chart as a side effect.
        /// </summary>
        private int FillPageContent(int startindex, int pageitemcount)
        {



            try
            {
                AVGProduct avgpor = new AVGProduct();

                DateTime dateStartMin = new DateTime();
                DateTime dateEndchoices = new DateTime();
                // An empty picker is widened to the fallback bound. For example, with only the end
                // date set, the range runs from 100 years ago to that end date.
                if (dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null)
                {
                    dateStartMin = (DateTime)dtpStart.SelectedDateTime;
                    dateEndchoices = (DateTime)dtpEnd.SelectedDateTime;
                }
                else if (dtpEnd.SelectedDateTime != null)
                {
                    dateStartMin = mingdate;
                    dateEndchoices = (DateTime)dtpEnd.SelectedDateTime;
                }
                else if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime == null)
                {
                    dateStartMin = (DateTime)dtpStart.SelectedDateTime;
                    dateEndchoices = maxdate;
                }
                else
                {
                    dateStartMin = mingdate;
                    dateEndchoices = maxdate;
                }
                int cnt = 0;


                // This is the number of rows to skip. For example, page 3 with 10 rows per page
                // gives (3-1)*10 = 20, so rows 21–30 are shown.
                int acout = (startindex - 1) * pageitemcount;
                cnt = Convert.ToInt32((Math.Round((dateEndchoices - dateStartMin).TotalDays, 0)));

                string filterprms = "";
                // A string predicate is built from the number boxes. From 100 and To 200 give
                // "(Factor.Factor_FactorNum >=100) and (Factor.Factor_FactorNum <=200)". Text that
                // is not a number makes decimal.Parse throw, which lands in the catch and returns
                // 0.
                if (txtFromNum.Text != "")
                {



                    filterprms += string.Format("(Factor.Factor_FactorNum >=" + decimal.Parse(txtFromNum.Text) + ")");




                }
                if (txtToNum.Text != "")
                {
                    if (filterprms != "") filterprms += " and ";
                    filterprms += string.Format("(Factor.Factor_FactorNum <=" + decimal.Parse(txtToNum.Text) + ")");
                }

                // The list is rebuilt on every call, so points from the previous page never carry
                // over into the new chart.
                lstpointSeries = new List<SeriesPoint>();
                if (filterprms != "")
                {
                    // The count uses the same date, type, recycle and number conditions as the
                    // page query, so TotalCount matches what paging can reach. Dates are compared
                    // by their Date part, so both end days are included in full.
                    cnt = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_FactorDate.Value.Date >= dateStartMin.Date && w.Factor_FactorDate.Value.Date
                       <= dateEndchoices.Date && w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null)).AsQueryable().Where(filterprms).Count();

                    List<AccountingDataContext.Factor> lst = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_FactorDate.Value.Date >= dateStartMin.Date && w.Factor_FactorDate.Value.Date
                       <= dateEndchoices.Date && w.Factor_ReferID == 2 & (w.Factor_Recycle == false || w.Factor_Recycle == null)).AsQueryable().
                                                    Where(filterprms).Skip(acout).Take(pageitemcount).ToList();
                    foreach (AccountingDataContext.Factor goods in lst)
                    {


                        // With a number filter the profit is also looked up by Factor_ID.
                        decimal? price = avgpor.Get_FactorBenefit(goods.Factor_ID);
                        lstpointSeries.Add(new SeriesPoint(goods.Factor_FactorNum.Value.ToString("N0") + " فاکتور ", Math.Round(Convert.ToDouble(price.ToString()), 0)));
                    }
                }
                else
                {
                    // This branch has no number filter and otherwise uses the same conditions and
                    // paging as the filtered branch.
                    cnt = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_FactorDate.Value.Date >= dateStartMin.Date && w.Factor_FactorDate.Value.Date
                       <= dateEndchoices.Date && w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null)).AsQueryable().Count();
                    List<AccountingDataContext.Factor> lst = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_FactorDate.Value.Date >= dateStartMin.Date && w.Factor_FactorDate.Value.Date
                      <= dateEndchoices.Date && w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null)).
                        AsQueryable().Skip(acout).Take(pageitemcount).ToList();
                    foreach (AccountingDataContext.Factor goods in lst)
                    {


                        decimal? price = avgpor.Get_FactorBenefit(goods.Factor_ID);
                        lstpointSeries.Add(new SeriesPoint(goods.Factor_FactorNum.Value.ToString("N0") + " فاکتور ", Math.Round(Convert.ToDouble(price.ToString()), 0)));
                    }
                }

                // The chart is drawn only after the list is complete. If an exception happens
                // earlier, the chart keeps its previous diagram.
                FillAndLoadChart();


                return cnt;
            }
            catch (Exception es)
            {
                // The error is logged and 0 is returned, so the paging control shows no pages
                // rather than a stale total.
                ClassExceptions.exeption(es, "");
                return 0;
            }
        }

        private void btnShowset_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Show starts again from page 1, so a narrower filter never lands on a page past
                // the end.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = this.FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// This keeps the current page index, unlike Show. If a narrower start date leaves fewer
        /// pages, the skip can go past the end and produce an empty chart.
        /// </summary>
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            ucPaging.TotalCount = this.FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
        }




        /// <summary>
        /// Changing the chart type runs the full query again through FillPageContent, not just
        /// FillAndLoadChart, so the points are re-read for the current page before the new diagram
        /// is built.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            ucPaging.TotalCount = this.FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
        }

        
    }
}
