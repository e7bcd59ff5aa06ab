/*
 * A WPF control that charts each product's profit over a date range as DevExpress chart points,
 * one page at a time. The constructor creates a routed command and PagingInitial binds it to the
 * paging control, caps the date pickers at the earliest and latest receive/payment dates, and
 * loads page 1. Every filter change and paging command goes through FillPageContent. It resolves
 * the dates, picks a profit source from cmbValueType, stores the points in lstpointSeries and
 * calls FillAndLoadChart to redraw from that list. Its returned row count is written back to
 * ucPaging.TotalCount.
 */
using DataBase;
using DataBase.fld_Report;
using DevExpress.Xpf.Charts;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_Productprofit
{
    /// <summary>
    /// Interaction logic for ucProductProfitChart.xaml
    /// </summary>
    public partial class UcProductprofitChart
    {
        /// <summary>
        /// Shared by ucPaging, which raises it, and by the CommandBinding that routes it to
        /// OnChangeIndexCommandHandler, so it must exist before PagingInitial runs.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private DateTime Startd = new DateTime();
        private DateTime EndDatet = new DateTime();
        PersianCalendar persinacalender = new PersianCalendar();
        /// <summary>
        /// Set by FillPageContent and read by FillAndLoadChart, so the chart always redraws from
        /// the last loaded page.
        /// </summary>
        List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();
        List<Product> customerBedBes = new List<Product>();
        bool flagisloaded = false;
        int checktyperdo = 0;
        string SetDisplayName = "";

        /// <summary>
        /// These bounds start as the constructor's ±100-year span. PagingInitial replaces them with
        /// the real data range, and FillPageContent uses them to fill an unset picker.
        /// </summary>
        DateTime maxdate = new DateTime();
        DateTime mingdate = new DateTime();

        public UcProductprofitChart()
        {
            InitializeComponent();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcProductprofitChart));
            flagisloaded = true;
            // These defaults are set before PagingInitial so the bounds still hold values if its
            // database queries throw.
            Startd = System.DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(100);
            maxdate = EndDatet;
            mingdate = Startd;
            PagingInitial();
        }

        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var cb = new CommandBinding { Command = changedIndex };
                cb.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(cb);


                // If either query throws, the empty catch below keeps the wide defaults, leaves
                // the pickers unbounded and skips the first page load.
                maxdate = DataBase.ClassDataBaseAsan7.asan_dbAsan7.RecivePaymentDetails.Max(w => w.RecivePayment.RecivePayment_Date.Value.Date);
                mingdate = DataBase.ClassDataBaseAsan7.asan_dbAsan7.RecivePaymentDetails.Min(w => w.RecivePayment.RecivePayment_Date.Value.Date);

                dtpEnd.MaxDate = maxdate.Date;
                dtpStart.MinDate = mingdate.Date;
                dtpStart.MaxDate = maxdate.Date;
                dtpEnd.MinDate = mingdate.Date;

                // Page 1 is loaded here so the chart has data and the pager knows its total before
                // any user action.
                ucPaging.TotalCount = FillPageContent(1, ucPaging.PageSize);

                cmbProduct.IsDropDownOpen = true;
                cmbProduct.IsDropDownOpen = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reloads using whatever page index and size the pager holds after the user moves pages.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var pageIndex = ucPaging.PageIndex;
            var pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = FillPageContent(pageIndex, pageSize);
        }

        void FillAndLoadChart()
        {
            // The diagram is cleared first, so a cmbChartModel index outside 0–3 (for example -1)
            // leaves an empty chart instead of the previous one.
            DevChartMain.Diagram = new XYDiagram2D();
            XYDiagram2D tmpdia = new XYDiagram2D();
            tmpdia.BarDistance = 30;

            // Indexes 0–2 draw bar, line and point series on the XY diagram.
            if (cmbChartModel.SelectedIndex == 0)
            {
                BarSideBySideSeries2D devSeries = new BarSideBySideSeries2D();
                devSeries.Points.AddRange(lstpointSeries);
                devSeries.ColorEach = true;
                tmpdia.Series.Add(devSeries);
                devSeries.ShowInLegend = false;
                devSeries.DisplayName = SetDisplayName;
                devSeries.LabelsVisibility = false;
                DevChartMain.Diagram = tmpdia;
            }
            else if (cmbChartModel.SelectedIndex == 1)
            {
                LineSeries2D devSeries = new LineSeries2D();
                devSeries.Points.AddRange(lstpointSeries);
                devSeries.ColorEach = true;
                tmpdia.Series.Add(devSeries);
                devSeries.ShowInLegend = false;
                devSeries.DisplayName = SetDisplayName;
                devSeries.LabelsVisibility = false;
                DevChartMain.Diagram = tmpdia;
            }
            else if (cmbChartModel.SelectedIndex == 2)
            {
                PointSeries2D devSeries = new PointSeries2D();
                devSeries.Points.AddRange(lstpointSeries);
                devSeries.ColorEach = true;
                tmpdia.Series.Add(devSeries);
                devSeries.ShowInLegend = false;
                devSeries.DisplayName = SetDisplayName;
                devSeries.LabelsVisibility = false;
                DevChartMain.Diagram = tmpdia;
            }
            else if (cmbChartModel.SelectedIndex == 3)
            {
                // A pie series needs a SimpleDiagram2D rather than an XY diagram, so index 3 swaps
                // the diagram type and does not use tmpdia or ColorEach.
                SimpleDiagram2D piedia = new SimpleDiagram2D();
                PieSeries2D devSeries = new PieSeries2D();
                devSeries.Points.AddRange(lstpointSeries);
                piedia.Series.Add(devSeries);
                devSeries.ShowInLegend = false;
                devSeries.DisplayName = SetDisplayName;
                devSeries.LabelsVisibility = false;
                DevChartMain.Diagram = piedia;
            }
        }

        /// <summary>
        /// این تابع لیست چارت گردان را پر می کند
        /// </summary>
        int FillPageContent(int startindex, int pageitemcount)
        {
            try
            {
                DateTime starttime = new DateTime();
                DateTime endtime = new DateTime();
                // An unset picker takes the stored data bound at midnight. For example, with only
                // the end set to 10 May and mingdate of 3 March 14:20, the range becomes 3 March
                // 00:00 to 10 May.
                if (dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null)
                {
                    starttime = (DateTime)dtpStart.SelectedDateTime;
                    endtime = (DateTime)dtpEnd.SelectedDateTime;
                }
                else if (dtpEnd.SelectedDateTime != null)
                {
                    starttime = new DateTime(mingdate.Year, mingdate.Month, mingdate.Day, 0, 0, 0);
                    endtime = (DateTime)dtpEnd.SelectedDateTime;
                }
                else if (dtpStart.SelectedDateTime != null)
                {
                    starttime = (DateTime)dtpStart.SelectedDateTime;
                    endtime = new DateTime(maxdate.Year, maxdate.Month, maxdate.Day, 0, 0, 0);
                }
                else
                {
                    starttime = new DateTime(mingdate.Year, mingdate.Month, mingdate.Day, 0, 0, 0);
                    endtime = new DateTime(maxdate.Year, maxdate.Month, maxdate.Day, 0, 0, 0);
                }
                double benefit = 0;
                benefit = cmbValueType.SelectedIndex; //سود به چه صورت محاسبه شود 0 بر اساس قیمت خرید و 1 بر اساس بچ ، قیمت خرید

                int runcount = 0;
                long productCode = 0;
                int skipcounter = 0;
                // Number of rows before the requested page. For example, page 3 with 10 items per
                // page skips 20, which the FIFO branch uses for in-memory paging.
                skipcounter = (startindex - 1) * pageitemcount;
                runcount = Convert.ToInt32(Math.Round((endtime - starttime).TotalDays, 0));
                DateTime maxTimeSearh = maxdate;


                DateTime starttimerun = new DateTime();
                DateTime endtimerun = new DateTime();
                // Index 0 is treated as all products, so productCode stays 0.
                if (cmbProduct.SelectedIndex > 0)
                    productCode = ucProduct.SelectedProduct?.Product_Code ?? 0;

                // Each page also selects a window of days as long as the page size. For example,
                // start 1 Jan, page 2 and size 10 gives 11 Jan to 21 Jan. The end is then clamped
                // to maxdate, and after that to the resolved end date.
                starttimerun = starttime.AddDays(pageitemcount * (startindex - 1));
                endtimerun = starttimerun.AddDays(pageitemcount);
                if (endtimerun.Date > maxdate.Date)
                {
                    endtimerun = new DateTime(maxdate.Year, maxdate.Month, maxdate.Day, 0, 0, 0);
                }
                if (endtimerun > endtime)
                {
                    endtimerun = endtime;
                }
                if (cmbValueType.SelectedIndex == 0)
                {
                    var generalproduct = new DataBase.fld_Report.AVGProduct();
                    int toalrow = 0;
                    // This source pages in the query itself, using the pager's own index and size
                    // rather than the method parameters. Through toalrow it returns the total row
                    // count that becomes the pager's TotalCount.
                    List<GeneralProductBenefit> totalList = generalproduct.Get_Product_Price_and_Benefit(out toalrow, ucPaging.PageIndex, ucPaging.PageSize, starttimerun.Date, endtimerun.Date, 0, 0, productCode);

                    lstpointSeries = totalList.Select(p => new SeriesPoint(p.ProductName, Convert.ToDouble(p.Benefit.ToString()))).ToList();
                    FillAndLoadChart();
                    return toalrow;
                }
                else
                {
                    var generalproduct = new DataBase.fld_Report.FiFoProduct();
                    int toalrow = 0;
                    // The FIFO source gets no product code and returns every product in the
                    // window. Paging happens below in memory, and the full list count is returned.
                    List<DataBase.fld_Report.csAllProduct_FiFoBenefit> totalList = generalproduct.Get_Benefit_FiFo_AllProduct(starttimerun.Date, endtimerun.Date, 0, 0);

                    lstpointSeries = totalList.Skip(skipcounter).Take(ucPaging.PageSize)
                       .Select(p => new SeriesPoint(p.ProductName, Convert.ToDouble(p.Benefit.ToString()))).ToList();
                    FillAndLoadChart();
                    return totalList.Count;
                }
            }
            catch (Exception ex)
            {
                // The error is reported and 0 is returned, which sets the pager's TotalCount to 0.
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }


        /// <summary>
        /// Changing the profit method reloads the current page rather than going back to page 1.
        /// </summary>
        private void cmbValueType_DropDownClosed(object sender, EventArgs e)
        {
            ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
        }

        /// <summary>
        /// Only the chart type changes here, but the page is still queried again before redrawing.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only the start picker's close event is handled in this code, and it reloads the current
        /// page with the new start date.
        /// </summary>
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
        }

        /// <summary>
        /// Space opens a closed product drop-down. On an open one, Space closes it only when the
        /// search box is empty, so a space can still be typed into a search.
        /// </summary>
        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucProduct.txtSearchAll.Text == "")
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
                // Return moves focus onward, the same as Tab.
                GoToNextTab();
            }
        }

        /// <summary>
        /// Sends a request to move focus to the next element in tab order from whichever element
        /// has keyboard focus. Nothing happens when no UIElement has focus.
        /// </summary>
        void GoToNextTab()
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
