/*
 * Draws a chart of benefit per customer for visitors, filtered by a date range, product, customer
 * and visitor chosen in the form's controls. The constructor sets wide default date bounds, fills
 * the visitor combo, registers the paging command and does a first load through FillPageContent.
 * FillPageContent resolves the filters, queries AVGProduct.Get_Benefit_AllVisitor, caches the rows
 * as chart points in lstpointSeries, and calls FillAndLoadChart to build a diagram of the type
 * picked in cmbChartModel. Closing any filter drop-down reloads data, while changing only the
 * chart model redraws from the cached points without a new query.
 */
using DataBase;
using DataBase.fld_Report;
using DevExpress.Xpf.Charts;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ProfitAndLoss;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_VisitorsChart
{
    public partial class UcVisitorsChart : UserControl
    {
        #region Initials
        /// <summary>
        /// Default bounds, set in the constructor to 100 years either side of now; they are copied
        /// into mingdate and maxdate.
        /// </summary>
        private DateTime Startd = new DateTime();
        private DateTime EndDatet = new DateTime();
        System.Globalization.PersianCalendar persinacalender = new System.Globalization.PersianCalendar();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Points from the last query; FillAndLoadChart draws from this list, so a chart-model
        /// change can redraw without querying again.
        /// </summary>
        List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();
        List<Product> customerBedBes = new List<Product>();
        bool flagisloaded = false;
        int checktyperdo = 0;
        /// <summary>
        /// Display name given to every series; it stays empty unless set elsewhere.
        /// </summary>
        string SetDisplayName = "";
        /// <summary>
        /// Stand in for an empty end or start picker, so a missing bound becomes an open-ended
        /// range.
        /// </summary>
        DateTime maxdate = new DateTime();
        DateTime mingdate = new DateTime();
        List<Visitor> visitorlst = new List<Visitor>();
        private readonly RoutedUICommand changedIndex;
        public UcVisitorsChart()
        {

            InitializeComponent();
            // Setting the bounds before PagingInitial matters, because PagingInitial triggers the
            // first FillPageContent, which reads mingdate and maxdate.
            Startd = DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(100);
            maxdate = EndDatet;
            mingdate = Startd;

            visitorlst = ClassDataBaseAsan7.asan_dbAsan7.Visitors.ToList();
            cmbFillVisitors();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcVisitorsChart));
            // PagingInitial needs changedIndex to exist already, since it hands that command to
            // ucPaging and binds it here.
            PagingInitial();
            flagisloaded = true;
        }

        #endregion Initials
        #region Method

        #region PageInitial
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding commandBinding = new CommandBinding(changedIndex);
                commandBinding.Executed += OnChangeIndexCommandHandler;
                // Adding the binding to this control lets the command that ucPaging raises reach
                // OnChangeIndexCommandHandler.
                this.CommandBindings.Add(commandBinding);
                // Loads page 1 at startup; FillPageContent returns 0 in every path, so TotalCount
                // becomes 0.
                ucPaging.TotalCount = FillPageContent(1, ucPaging.PageSize);

                // The product drop-down is opened and then closed at once, with no other step
                // between.
                cmbProduct.IsDropDownOpen = true;
                cmbProduct.IsDropDownOpen = false;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void cmbFillVisitors()
        {
            try
            {
                List<ComboBoxItem> lstvisitor = new LoadComboBoxes().LoadVisitor();
                // The placeholder sits at index 0 with Tag 0; FillPageContent treats SelectedIndex
                // 0 as "all visitors" and sends 0 as the visitor code.
                lstvisitor.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // ItemsSource is cleared first so that the new list is always applied, even when
                // this method runs more than once.
                cmbVisitor.ItemsSource = null;
                cmbVisitor.ItemsSource = lstvisitor;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Runs when ucPaging raises the command and reloads using the page index and size that
        /// ucPaging holds at that moment.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int index = ucPaging.PageIndex;
            int myitemcount = ucPaging.PageSize;
            ucPaging.TotalCount = FillPageContent(index, myitemcount);
        }
        /// <summary>
        /// Reads the current filters, runs the benefit query, rebuilds lstpointSeries and redraws.
        /// Any exception is passed to ClassExceptions.exeption and the method returns 0; in that
        /// case the chart keeps what it showed before.
        /// </summary>
        private int FillPageContent(int startindex, int pageitemcount)
        {
            try
            {
                AVGProduct avgProducts = new AVGProduct();

                DateTime dateStart = new DateTime();
                DateTime dateEnd = new DateTime();

                // Picks the range from whichever pickers have a value. For example, with only the
                // end picker set to a date D, the range runs from mingdate (100 years before the
                // control was built) to D.
                if (dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null)
                {
                    dateStart = (DateTime)dtpStart.SelectedDateTime;
                    dateEnd = (DateTime)dtpEnd.SelectedDateTime;
                }
                else if (dtpEnd.SelectedDateTime != null)
                {
                    dateStart = mingdate;
                    dateEnd = (DateTime)dtpEnd.SelectedDateTime;
                }
                else if (dtpStart.SelectedDateTime != null)
                {
                    dateStart = (DateTime)dtpStart.SelectedDateTime;
                    dateEnd = maxdate;
                }
                else
                {
                    dateStart = mingdate;
                    dateEnd = maxdate;
                }

                var diffDate = 0; var skieddid = (startindex - 1) * pageitemcount;

                diffDate = Convert.ToInt32(Math.Round((dateEnd - dateStart).TotalDays, 0));
                var datemax = maxdate;
                // Index 0 of the customer and product combos means "no filter" and sends code 0;
                // any other index reads the code from the customer form or the product search
                // control, so those must already hold a selection.
                var custcode = cmbCustomer.SelectedIndex == 0 ? 0 : FrmCustomer.CustomerCode.Customer_Coding.Value;
                var prdctcode = cmbProduct.SelectedIndex == 0 ? 0 : ucProduct.SelectedProduct.Product_Code.Value;
                if (cmbProduct.SelectedIndex == 0)//همه کالا ها مد نظر باشند
                {
                    if (cmbVisitor.SelectedIndex == 0)//همه ویزیتور ها مد نظر باشند
                    {
                        // Only the Date parts are passed, so any time of day on the pickers is
                        // dropped.
                        var tt = avgProducts.Get_Benefit_AllVisitor(dateStart.Date, dateEnd.Date, prdctcode, 0, custcode);
                        // Each row becomes a point with the customer name as argument and
                        // BenefitPrice rounded to a whole number. Math.Round rounds halves to
                        // even, so 1234.6 gives 1235 but 1234.5 gives 1234.
                        lstpointSeries = tt.Select(p => new SeriesPoint(p.CustomerName, Math.Round(Convert.ToDouble(p.BenefitPrice.ToString()), 0))).ToList();
                        FillAndLoadChart();
                    }
                    else//ویزیتور مد نظر قرار باشد
                    {
                        // The visitor code is parsed from the Tag of the chosen ComboBoxItem, so
                        // each item from LoadVisitor needs a Tag that converts to an int.
                        var tt = avgProducts.Get_Benefit_AllVisitor(dateStart.Date, dateEnd.Date, prdctcode, Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()), custcode);
                        lstpointSeries = tt.Select(p => new SeriesPoint(p.CustomerName, Math.Round(Convert.ToDouble(p.BenefitPrice.ToString()), 0))).ToList();
                        FillAndLoadChart();
                    }
                }
                else//کالای مشخصی مد نظر باشد
                {
                    if (cmbVisitor.SelectedIndex == 0)//همه ویزیتور مد نظر باشند
                    {
                        var result = avgProducts.Get_Benefit_AllVisitor(dateStart.Date, dateEnd.Date, prdctcode, 0, custcode);
                        lstpointSeries = result.Select(p => new SeriesPoint(p.CustomerName, Math.Round(Convert.ToDouble(p.BenefitPrice.ToString()), 0))).ToList();
                        FillAndLoadChart();
                    }
                    else//ویزیتور مد نظر قرار باشد
                    {
                        var result = avgProducts.Get_Benefit_AllVisitor(dateStart.Date, dateEnd.Date, prdctcode, Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()), custcode);
                        lstpointSeries = result.Select(p => new SeriesPoint(p.CustomerName, Math.Round(Convert.ToDouble(p.BenefitPrice.ToString()), 0))).ToList();
                        FillAndLoadChart();
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return 0;
            }
        }
        /// <summary>
        /// Rebuilds the diagram from lstpointSeries. Indexes 0 to 2 draw bar, line and point series
        /// on an XY diagram, and index 3 draws a pie on a SimpleDiagram2D, because pie series do
        /// not use XY axes.
        /// </summary>
        private void FillAndLoadChart()
        {
            // The current diagram is replaced first, so any other chart-model index leaves the
            // chart empty.
            DevChartMain.Diagram = new XYDiagram2D();
            XYDiagram2D diagram = new XYDiagram2D();
            diagram.BarDistance = 30;
            if (cmbChartModel.SelectedIndex == 0)
            {
                BarSideBySideSeries2D series = new BarSideBySideSeries2D();
                series.Points.AddRange(lstpointSeries);
                // ColorEach gives every customer's point its own color, since the legend is
                // hidden.
                series.ColorEach = true;
                diagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 1)
            {
                LineSeries2D series = new LineSeries2D();
                series.Points.AddRange(lstpointSeries);
                series.ColorEach = true;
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
                diagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = diagram;
            }
            else if (cmbChartModel.SelectedIndex == 3)
            {
                PieSeries2D series = new PieSeries2D();
                series.Points.AddRange(lstpointSeries);
                // The pie has no BarDistance or ColorEach setup; it gets a fresh SimpleDiagram2D
                // instead of the prepared XY diagram.
                SimpleDiagram2D pieDiagram = new SimpleDiagram2D();
                pieDiagram.Series.Add(series);
                series.ShowInLegend = false;
                series.DisplayName = SetDisplayName;
                series.LabelsVisibility = false;
                DevChartMain.Diagram = pieDiagram;
            }
        }

        #endregion PageInitial
        #endregion Method

        #region CmbChartModelDropDownClose
        /// <summary>
        /// Only redraws the cached points, so changing the chart type sends no new query.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            FillAndLoadChart();
        }

        #endregion CmbChartModelDropDownClose
        #region cmbStartDropDownClose
        /// <summary>
        /// Requeries with the current page index, so a new start date keeps the page that ucPaging
        /// is on.
        /// </summary>
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion cmbStartDropDownClose
        #region cmbProductDropDownClose
        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion cmbProductDropDownClose
        #region cmbValueDropDownClose
        /// <summary>
        /// Reloads like the other filter handlers; the value type it is named for is not read by
        /// FillPageContent.
        /// </summary>
        private void cmbValueType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        #endregion cmbValueDropDownClose
        #region cmbVisitorDropDownClose
        private void cmbVisitor_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        #endregion cmbVisitorDropDownClose
        #region cmbCustomerDropDownClose
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ucPaging.TotalCount = FillPageContent(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        #endregion cmbCustomerDropDownClose
        #region cmbPreviewKeyDown
        /// <summary>
        /// Space toggles the drop-down, but while it is open it closes only if the product search
        /// box is empty. This way spaces typed into the search text are not taken as a close
        /// request. Enter moves focus to the next control.
        /// </summary>
        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    // When the search text is not empty, the key is left unhandled so the search
                    // box receives the space.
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
                GoToNextTab();
            }
        }
        #endregion cmbPreviewKeyDown
        #region NextTab
        /// <summary>
        /// Moves keyboard focus to the next element in tab order. Nothing happens if the focused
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
                ClassExceptions.exeption(ex);
            }

        }
        #endregion NextTab
        #region cmbCustomerPreviewKeyDown
        /// <summary>
        /// Same Space and Enter handling as the product combo, using the customer name search box
        /// to decide whether Space may close the list.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (FrmCustomer.txtSearchCuName.Text == "")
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
                GoToNextTab();
            }
        }

        #endregion cmbCustomerPreviewKeyDown
    }
}
