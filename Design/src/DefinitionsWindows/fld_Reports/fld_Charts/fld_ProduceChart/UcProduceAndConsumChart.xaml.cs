/*
 * Charts, per product, the summed amount or quantity of production-document detail rows of one
 * kind (produce or consume) in a date range, one page of products at a time. The constructor
 * caches non-recycled products, creates the paging command and sets wide default date bounds, then
 * PagingInitial wires the pager and runs the first search. SEarchSumProduct resolves the dates,
 * counts the matching product groups for the pager, loads one page of groups into lstpointSeries
 * and calls FillAndLoadChart, which rebuilds the diagram from those points. Filter handlers
 * restart at page one; the chart-type handler only redraws the points already held.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using SharedDLL;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Xpf.Charts;
using System.Linq;
using FarsiLibrary.WPF.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProduceChart
{
    public partial class UcProduceAndConsumChart
    {
        #region ----------  Constructor --------
        private DateTime Startd = new DateTime();
        private DateTime EndDatet = new DateTime();
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        private List<FactorDetail> lstSaleBuy = new List<FactorDetail>();
        private PersianCalendar persinacalender = new PersianCalendar();
        /// <summary>
        /// Name lookup for chart labels, filled once in the constructor from products whose recycle
        /// flag is false or null.
        /// </summary>
        private List<Product> lstProduct = new List<Product>();
        /// <summary>
        /// Shared by SEarchSumProduct, which refills it, and FillAndLoadChart, which draws it; a
        /// chart-type change redraws these same points without querying again.
        /// </summary>
        private List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();

        /// <summary>
        /// Stays false until the constructor sets it after InitializeComponent, so radio and combo
        /// handlers raised while the XAML loads skip the search.
        /// </summary>
        private bool flagisloaded = false;
        private int checktyperdo = 0;
        private String SetDisplayName = "";
        private bool FlagIsLoad = false;
        /// <summary>
        /// Open bounds of now ±100 years, used by SEarchSumProduct when a date picker is empty.
        /// </summary>
        DateTime maxdate = new DateTime();
        DateTime mingdate = new DateTime();

        public UcProduceAndConsumChart()
        {
            InitializeComponent();
            this.lstProduct = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null).ToList();
            // Must be created before PagingInitial, which hands it to the pager and binds its
            // handler.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcProduceAndConsumChart));
            flagisloaded = true;


            Startd = DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(100);

            maxdate = EndDatet;
            mingdate = Startd;
            PagingInitial();
        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding changedindexcommandBinding = new CommandBinding() { Command = changedIndex };
                changedindexcommandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                CommandBindings.Add(changedindexcommandBinding);
                // The first search also draws the chart; its group count becomes the pager's
                // total.
                ucPaging.TotalCount = SEarchSumProduct(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the pager raises changedIndex and keeps the current page, unlike the filter
        /// handlers, which reset to page one.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageindex = ucPaging.PageIndex;
            int pagesize = ucPaging.PageSize;
            ucPaging.TotalCount = SEarchSumProduct(pageindex, pagesize);
        }

        /// <summary>
        /// _StartRow is a 1-based page number and _CountRow the page size; returns the total number
        /// of product groups, not the number shown, or 0 on error.
        /// </summary>
        private int SEarchSumProduct(int _StartRow, int _CountRow)
        {
            try
            {
                DateTime dateStartMin;
                DateTime dateEndMax;


                // Each empty picker falls back to mingdate or maxdate, so one picker alone gives a
                // half-open range and none gives all dates.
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

                int intReturnValue = 0;
                int intStart = 0;
                // Converts the page number to a row offset: page 3 with size 10 skips 20 groups.
                intStart = (_StartRow - 1) * _CountRow;


                int intCount = 0;


                intCount = 0;

                int TypeContent = 0;
                // The consume radio selects detail rows whose TypeBedBes is 3; anything else,
                // including produce, selects 1.
                if (rdbConsume.IsChecked == true)
                {
                    TypeContent = 3;
                }
                else
                {
                    TypeContent = 1;
                }


                // Counts distinct product codes among non-recycled detail rows of that type whose
                // date, compared by day and inclusive at both ends, is in range and whose code
                // matches a Products row; this is the pager total.
                intCount = (from p in ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.Where(w => w.ProduceDocDetail_Recycle == false && w.ProduceDocDetail_TypeBedBes == TypeContent && w.ProduceDocDetail_Date.Value.Date >= dateStartMin.Date && w.ProduceDocDetail_Date.Value.Date <= dateEndMax.Date).AsQueryable()
                            join s in ClassDataBaseAsan7.asan_dbAsan7.Products on p.ProduceDocDetail_Code equals s.Product_Code
                            select p).GroupBy(p => p.ProduceDocDetail_Code).Count();


                // The same query, but it returns only the current page of groups, each keyed by
                // product code and holding its detail rows.
                var ListDt = (from p in ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.Where(w => w.ProduceDocDetail_Recycle == false && w.ProduceDocDetail_TypeBedBes == TypeContent && w.ProduceDocDetail_Date.Value.Date >= dateStartMin.Date && w.ProduceDocDetail_Date.Value.Date <= dateEndMax.Date).AsQueryable()
                              join s in ClassDataBaseAsan7.asan_dbAsan7.Products on p.ProduceDocDetail_Code equals s.Product_Code
                              select p).GroupBy(p => p.ProduceDocDetail_Code).Skip(intStart).Take(_CountRow).ToList();

                lstpointSeries.Clear();

                // Value-type index 0 sums ProduceDocDetail_Amount per group; any other index sums
                // ProduceDocDetail_QTY. Each point's argument is the product name from lstProduct.
                if (cmbValueType.SelectedIndex == 0)
                {
                    for (int i = 0; i < ListDt.Count; i++)
                    {
                        lstpointSeries.Add(new SeriesPoint(lstProduct.Where(w => w.Product_Code == ListDt[i].Key.Value).FirstOrDefault().Product_Name, Convert.ToDouble(ListDt[i].Where(s => s.ProduceDocDetail_Code == ListDt[i].Key.Value).Sum(w => w.ProduceDocDetail_Amount.Value).ToString() ?? "0")));


                    }
                }
                else
                {
                    for (int i = 0; i < ListDt.Count; i++)
                    {
                        lstpointSeries.Add(new SeriesPoint(lstProduct.Where(w => w.Product_Code == ListDt[i].Key.Value).FirstOrDefault().Product_Name, Convert.ToDouble(ListDt[i].Where(s => s.ProduceDocDetail_Code == ListDt[i].Key.Value).Sum(w => w.ProduceDocDetail_QTY.Value).ToString() ?? "0")));

                    }
                }
               

               

                // Redrawing here means every search path, paging included, refreshes the chart.
                FillAndLoadChart();
                intReturnValue = intCount;
                return intReturnValue;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Returning 0 sets the pager total to zero after a failed search.
                return 0;
            }
        }

        /// <summary>
        /// Picks the series type from cmbChartModel: 0 bar, 1 line, 2 point, 3 pie.
        /// </summary>
        private void FillAndLoadChart()
        {
            // Clears the chart first, so an index outside 0–3 leaves an empty diagram.
            DevChartMain.Diagram = new XYDiagram2D();
            XYDiagram2D xyDiagram = new XYDiagram2D();
            xyDiagram.BarDistance = 30;
            if (cmbChartModel.SelectedIndex == 0)
            {
                var series = new BarSideBySideSeries2D();
                series.Points.AddRange(lstpointSeries);
                series.ColorEach = true;
                xyDiagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = xyDiagram;
            }
            else if (cmbChartModel.SelectedIndex == 1)
            {
                var series = new LineSeries2D();
                series.Points.AddRange(lstpointSeries);
                series.ColorEach = true;
                xyDiagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = xyDiagram;
            }
            else if (cmbChartModel.SelectedIndex == 2)
            {
                var series = new PointSeries2D();
                series.Points.AddRange(lstpointSeries);
                series.ColorEach = true;
                xyDiagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = xyDiagram;
            }
            else if (cmbChartModel.SelectedIndex == 3)
            {
                // Pie series cannot sit on an XY diagram, so this branch uses a SimpleDiagram2D
                // and leaves xyDiagram unused.
                var series = new PieSeries2D();
                series.Points.AddRange(lstpointSeries);
                SimpleDiagram2D pieDiagram = new SimpleDiagram2D();
                pieDiagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = pieDiagram;
            }
        }


        /// <summary>
        /// A new start date changes the result set, so the pager returns to page one before
        /// searching again.
        /// </summary>
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SEarchSumProduct(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Redraws the existing points in the newly chosen chart type without querying the
        /// database.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            FillAndLoadChart();
        }

        #endregion

        /// <summary>
        /// Switching to produce changes TypeContent, so paging restarts and the search runs again.
        /// </summary>
        private void rdbProduce_Checked(object sender, RoutedEventArgs e)
        {
            if (flagisloaded)
            {
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SEarchSumProduct(1, ucPaging.PageSize);
            }
        }

        /// <summary>
        /// Switching to consume changes TypeContent, so paging restarts and the search runs again.
        /// </summary>
        private void rdbConsume_Checked(object sender, RoutedEventArgs e)
        {
            if (flagisloaded)
            {
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SEarchSumProduct(1, ucPaging.PageSize);
            }
        }

        private readonly RoutedUICommand changedIndex;

        /// <summary>
        /// Restarts at page one and runs the search again with the current pickers, radios and
        /// value type.
        /// </summary>
        private void cmbTypeDate_DropDownClosed(object sender, EventArgs e)
        {
            if (flagisloaded)
            {
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SEarchSumProduct(1, ucPaging.PageSize);
            }
        }
    }
}
