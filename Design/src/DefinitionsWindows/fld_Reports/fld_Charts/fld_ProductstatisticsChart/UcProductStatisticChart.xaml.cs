/*
 * Shows a paged chart of product stock totals, built from store-product rows that are loaded once
 * in the constructor. The rows can be filtered by a checkbox list of storages, are grouped per
 * product and sorted by the chosen field and direction. FillPageContent does this work and then
 * redraws the chart. The paging control's command, the storage list and every combo box drop-down
 * funnel into FillPageContent with the current page index and size, and each call writes the
 * distinct-product count back as the pager's TotalCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using System.Globalization;
using DevExpress.Xpf.Charts;
using System.Windows.Input;
using DataBase;
using System.Windows.Controls;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductstatisticsChart
{
    /// <summary>
    /// Interaction logic for UcProductStatisticChart.xaml
    /// </summary>
    public partial class UcProductStatisticChart
    {
        /// <summary>
        /// Command handed to ucPaging in PagingInitial; its Executed binding routes page changes to
        /// OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Set to a wide range in the constructor and passed through ClosedSetDateSearch to
        /// FillAndLoadChart.
        /// </summary>
        DateTime Startd = new DateTime();
        DateTime EndDatet = new DateTime();
        PersianCalendar persinacalender = new PersianCalendar();
        /// <summary>
        /// Points for the current page only, rebuilt by FillPageContent and read by
        /// FillAndLoadChart.
        /// </summary>
        List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();
        /// <summary>
        /// Snapshot of all store-product rows taken once in the constructor; later paging and
        /// filtering work only on this in-memory list.
        /// </summary>
        List<StoreProduct> lstStoreProduct = new List<StoreProduct>();
        List<Product> lstProduct = new List<Product>();
        /// <summary>
        /// FillPageContent returns 0 without doing anything while this is false, so it must be set
        /// before PagingInitial runs.
        /// </summary>
        bool flagisloaded = false;
        int checktyperdo = 0;
        string SetDisplayName = "";
        /// <summary>
        /// Storage ids of the checked entries, rebuilt from the check boxes on every
        /// FillPageContent call.
        /// </summary>
        List<int> lstIdStorage = new List<int>();

        /// <summary>
        /// Order matters here: the storage list is filled before its ids are read, the store rows
        /// are loaded and the command is created before PagingInitial uses both, and PagingInitial
        /// already fetches page 1 and draws it.
        /// </summary>
        public UcProductStatisticChart()
        {
            InitializeComponent();
            flagisloaded = true;
            fillCmbStorage();
            lstStoreProduct = DataBase.ClassDataBaseAsan7.asan_dbAsan7.StoreProducts.ToList();
            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcProductStatisticChart));
            PagingInitial();
            flagisloaded = true;
            Startd = DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(100);
            // Redraws the chart from whatever points PagingInitial left in lstpointSeries.
            ClosedSetDateSearch();
        }

        private void SetCombSearch()
        {
            try
            {
                // Index 0 is the select-all row with tag 0, so the loop starts at 1 and collects
                // only real storage ids from each check box Tag.
                lstIdStorage = new List<int>();
                for (int i = 1; i < cmbStorage.Items.Count; i++)
                {
                    if (((cmbStorage.Items[i] as StackPanel).Children[0] as CheckBox).IsChecked == true)
                    {
                        lstIdStorage.Add(int.Parse(((cmbStorage.Items[i] as StackPanel).Children[0] as CheckBox).Tag.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        void fillCmbStorage()
        {
            try
            {
                // Builds the storage list as StackPanels, each holding a CheckBox at Children[0]
                // whose Tag carries the storage id, followed by a TextBlock label; SetCombSearch
                // and both check handlers rely on that layout.
                List<AccountingDataContext.Storage> lstStorage = new SharedDLL.DocumentEngine.OperationLoad.csGetChart().GetListStorage();

                StackPanel myStackPanel1 = new StackPanel();
                myStackPanel1.Orientation = System.Windows.Controls.Orientation.Horizontal;
                CheckBox checkbox1 = new CheckBox();
                // First row acts as select-all: checking it checks every storage, and it has only
                // a Checked handler, so unchecking it leaves the storages as they are.
                checkbox1.Tag = 0;
                checkbox1.Checked += new RoutedEventHandler(ch1_Checked);
                checkbox1.FlowDirection = FlowDirection.LeftToRight;
                myStackPanel1.Children.Add(checkbox1);
                TextBlock mytxtblock1 = new TextBlock();
                mytxtblock1.Text = "همه";
                myStackPanel1.Children.Add(mytxtblock1);
                cmbStorage.Items.Add(myStackPanel1);

                foreach (var item in lstStorage)
                {
                    StackPanel myStackPanel = new StackPanel();

                    myStackPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
                    CheckBox checkbox = new CheckBox();
                    checkbox.Tag = item.Storage_ID;
                    checkbox.IsChecked = true;
                    // Every storage starts checked, and unchecking any one clears the select-all
                    // box so it no longer claims all are selected.
                    checkbox.Unchecked += new RoutedEventHandler(ch_Unchecked);
                    checkbox.FlowDirection = FlowDirection.LeftToRight;
                    myStackPanel.Children.Add(checkbox);
                    TextBlock mytxtblock = new TextBlock();
                    mytxtblock.Text = item.Storage_Name;
                    myStackPanel.Children.Add(mytxtblock);
                    cmbStorage.Items.Add(myStackPanel);
                }
                // Set only after all storage rows exist, so the Checked handler runs over the full
                // list; the rows are already checked, so this mainly shows the select-all box as
                // ticked.
                checkbox1.IsChecked = true;
                cmbStorage.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void ch_Unchecked(object sender, RoutedEventArgs e)
        {
            ((cmbStorage.Items[0] as StackPanel).Children[0] as CheckBox).IsChecked = false;
        }

        private void ch1_Checked(object sender, RoutedEventArgs e)
        {
            // Skips index 0, which is the select-all box itself.
            for (int i = 1; i < cmbStorage.Items.Count; i++)
            {
                ((cmbStorage.Items[i] as StackPanel).Children[0] as CheckBox).IsChecked = true;
            }
        }
        private void PagingInitial()
        {
            try
            {
                // The pager invokes this command when its page changes; the CommandBinding on this
                // control turns that into a refill of the shown page.
                this.ucPaging.ChangedIndexCommand = this.changedIndex;
                var cmdbinding = new CommandBinding { Command = this.changedIndex };
                cmdbinding.Executed += this.OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cmdbinding);
                // First load requests page 1 and stores the number of distinct products as the
                // pager's total.
                this.ucPaging.TotalCount = this.FillPageContent(1, this.ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // The pager's index is 1-based, as FillPageContent subtracts one before computing how
            // many rows to skip.
            var startindex = this.ucPaging.PageIndex;
            var pageitemcount = this.ucPaging.PageSize;
            this.ucPaging.TotalCount = this.FillPageContent(startindex, pageitemcount);
        }
        private int FillPageContent(int startindex, int pageitemcount)
        {
            try
            {
                if (flagisloaded == false)
                    return 0;

                double start = cmbValueType.SelectedIndex;
                double end = cmbValueType.SelectedIndex;
                int count = 0;
                // For example, page 3 with 10 items per page skips 20 grouped products.
                int skip = (startindex - 1) * pageitemcount;

                lstpointSeries = new List<SeriesPoint>();
                SetCombSearch();
                // With storages checked, rows are kept when their storage id is in the list and
                // the stocked count is nonzero. The inner FirstOrDefault yields the matching id,
                // or 0 when there is none. With no storage checked, all rows are used, including
                // zero counts.
                var res = (lstIdStorage.Count > 0
                    ? lstStoreProduct.Where(w => w.StoreProduct_StorageID == lstIdStorage.Where(p => p == w.StoreProduct_StorageID).FirstOrDefault()
                        && w.StoreProduct_Count != 0).ToList()
                    : lstStoreProduct.ToList()).GroupBy(p => p.StoreProduct_ProductID).Select(w =>
                  new
                  {
                      SumProduct = w.Sum(o => o.StoreProduct_Count),
                      ProductCode = w.Select(o => o.Product.Product_Code).FirstOrDefault(),
                      ProductId = w.Key,
                      ProductName = w.Select(o => o.Product.Product_Name).FirstOrDefault(),
                      TotalAmount = w.Select(o => o.Product.Product_StockPrice).FirstOrDefault() * w.Sum(o => o.StoreProduct_Count)

                  }).ToList();

                // Counted before paging, so the pager total is the number of distinct products
                // rather than the rows on this page.
                count = res.Count;
                // Value-type index 0 sorts ascending, and any other index sorts descending.
                // Sort-field indices 0 to 3 pick quantity, total value, name or code, and any
                // other index keeps the grouping order.
                if (cmbValueType.SelectedIndex == 0)
                {
                    if (cmbOrderFild.SelectedIndex == 0)
                    {
                        res = res.OrderBy(p => p.SumProduct).ToList();
                    }
                    else
                        if (cmbOrderFild.SelectedIndex == 1)
                    {
                        res = res.OrderBy(p => p.TotalAmount).ToList();
                    }
                    else
                            if (cmbOrderFild.SelectedIndex == 2)
                    {
                        res = res.OrderBy(p => p.ProductName).ToList();
                    }
                    else
                                if (cmbOrderFild.SelectedIndex == 3)
                    {
                        res = res.OrderBy(p => p.ProductCode).ToList();
                    }
                }
                else
                {
                    if (cmbOrderFild.SelectedIndex == 0)
                    {
                        res = res.OrderByDescending(p => p.SumProduct).ToList();
                    }
                    else
                        if (cmbOrderFild.SelectedIndex == 1)
                    {
                        res = res.OrderByDescending(p => p.TotalAmount).ToList();
                    }
                    else
                            if (cmbOrderFild.SelectedIndex == 2)
                    {
                        res = res.OrderByDescending(p => p.ProductName).ToList();
                    }
                    else
                                if (cmbOrderFild.SelectedIndex == 3)
                    {
                        res = res.OrderByDescending(p => p.ProductCode).ToList();
                    }
                }

                // Each point uses the product name as its argument and the summed quantity as its
                // value; only the current page's slice becomes chart points.
                lstpointSeries = res.Skip(skip).Take(pageitemcount).Select(w => new SeriesPoint(w.ProductName.ToString(), Convert.ToDouble(w.SumProduct))).ToList();

                // Each refill also redraws the chart, so any filter, sort or page change updates
                // the display immediately.
                ClosedSetDateSearch();
                return count;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // Any failure logs the exception and reports a total of zero to the caller.
                return 0;
            }
        }

        private void FillAndLoadChart(DateTime? Startdate, DateTime? Enddate, int checktype)
        {
            // The diagram is first replaced with an empty XY diagram, so a chart-model index
            // outside 0 to 3 leaves the chart blank instead of showing stale series.
            DevChartMain.Diagram = new DevExpress.Xpf.Charts.XYDiagram2D();
            DevExpress.Xpf.Charts.XYDiagram2D diag = new DevExpress.Xpf.Charts.XYDiagram2D();
            // Every chart type except the pie is built on the same XY diagram with the same bar spacing.
            diag.BarDistance = 30;
            // Indices 0 to 2 draw a bar, line or point series on the XY diagram, each colored per
            // point with legend and labels hidden. Index 3 needs a SimpleDiagram2D, because a pie
            // series is not placed on XY axes.
            if (cmbChartModel.SelectedIndex == 0)
            {
                DevExpress.Xpf.Charts.BarSideBySideSeries2D barSeriesDevChartBarSideBySideSeries = new BarSideBySideSeries2D();
                barSeriesDevChartBarSideBySideSeries.Points.AddRange(lstpointSeries);
                barSeriesDevChartBarSideBySideSeries.ColorEach = true;
                diag.Series.Add(barSeriesDevChartBarSideBySideSeries);
                barSeriesDevChartBarSideBySideSeries.ShowInLegend = false;
                barSeriesDevChartBarSideBySideSeries.DisplayName = this.SetDisplayName;
                barSeriesDevChartBarSideBySideSeries.LabelsVisibility = false;

                DevChartMain.Diagram = diag;
            }
            else
                if (cmbChartModel.SelectedIndex == 1)
            {
                DevExpress.Xpf.Charts.LineSeries2D lineSeriesDevChartlineSeri = new LineSeries2D();
                lineSeriesDevChartlineSeri.Points.AddRange(lstpointSeries);
                lineSeriesDevChartlineSeri.ColorEach = true;
                diag.Series.Add(lineSeriesDevChartlineSeri);
                lineSeriesDevChartlineSeri.ShowInLegend = false;
                lineSeriesDevChartlineSeri.DisplayName = this.SetDisplayName;
                lineSeriesDevChartlineSeri.LabelsVisibility = false;

                DevChartMain.Diagram = diag;
            }
            else    
                if (cmbChartModel.SelectedIndex == 2)
            {
                PointSeries2D pointSeries2D1 = new PointSeries2D();
                pointSeries2D1.Points.AddRange(lstpointSeries);
                pointSeries2D1.ColorEach = true;
                diag.Series.Add(pointSeries2D1);
                pointSeries2D1.ShowInLegend = false;
                pointSeries2D1.DisplayName = this.SetDisplayName;
                pointSeries2D1.LabelsVisibility = false;

                DevChartMain.Diagram = diag;
            }

            else if (cmbChartModel.SelectedIndex == 3)
            {
                PieSeries2D SeriesDevChartpie = new PieSeries2D();
                SeriesDevChartpie.Points.AddRange(lstpointSeries);
                DevExpress.Xpf.Charts.SimpleDiagram2D pieDiag = new DevExpress.Xpf.Charts.SimpleDiagram2D();
                pieDiag.Series.Add(SeriesDevChartpie);
                SeriesDevChartpie.ShowInLegend = false;
                SeriesDevChartpie.DisplayName = this.SetDisplayName;
                SeriesDevChartpie.LabelsVisibility = false;

                DevChartMain.Diagram = pieDiag;
            }
        }

        /// <summary>
        /// Wraps FillAndLoadChart, which has no exception handling of its own, so charting errors
        /// are logged instead of escaping into event handlers.
        /// </summary>
        private void ClosedSetDateSearch()
        {
            try
            {
                FillAndLoadChart(Startd, EndDatet, checktyperdo);
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Refills the page at the pager's current index and size. FillPageContent catches its own
        /// errors, so no extra handling is needed here.
        /// </summary>
        private void cmbOwnerCheck_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ucPaging.TotalCount = this.FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
        }

        /// <summary>
        /// Closing the storage list applies the current check box choices, because SetCombSearch
        /// reads them again during the refill.
        /// </summary>
        private void cmbOwnerCheck_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = this.FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Switching between ascending and descending keeps the current page index, so the same
        /// page position is shown in the new order.
        /// </summary>
        private void cmbValueType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = this.FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbOrderFild_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = this.FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Changing the chart type also reruns the full query; only the drawing step actually
        /// depends on this combo box.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = this.FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
