/*
 * Draws cheque charts in this user control, either per day over a date range or per Persian month
 * of the current year. The constructor loads the cheques once into lstChecqu. After that, each
 * filter change goes through ClosedSetDateSearch, which fills in any missing date and calls
 * FillAndLoadChart. FillAndLoadChart picks the chart shape: it calls ReturnListClass, which
 * filters and groups the in-memory cheques into daily points, or it hands off to
 * FillAndLoadChart3d for the yearly view. Every query reads the same shared state: checktyperdo
 * for the cheque side, FrmcmbOwnerCheck.CustomerCode for the customer, cmbTypeDate for the date
 * field and cmbValueType for sum or count. The index checks on cmbTypeDate depend on the item
 * order that fillConboTypeDate sets.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Globalization;
using Point = System.Windows.Point;
using System.ComponentModel;
using AccountingDataContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL;
using DevExpress.Xpf.Charts;
namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_DocomentsChart
{
    /// <summary>
    /// Interaction logic for ReportChartsMaker.xaml
    /// </summary>
    public partial class ReportChartsMaker : UserControl
    {
        #region ClassMemberDeclaration
        /// <summary>
        /// Guards ClosedSetDateSearch and both radio handlers. While it is false they return at
        /// once without touching the chart or the combo boxes.
        /// </summary>
        bool flagisloaded = false;
        /// <summary>
        /// Chooses the cheque side for every filter and legend name: 1 for received, 0 for issued.
        /// It starts at 1 and the radio handlers set it. The filters treat any nonzero value as
        /// received, but the transfer date type tests for exactly 1.
        /// </summary>
        int checktyperdo = 1;
        /// <summary>
        /// Given as DisplayName to the single series built in FillAndLoadChart, whose legend is
        /// hidden.
        /// </summary>
        String SetDisplayName = "";
        /// <summary>
        /// Lower bound that ClosedSetDateSearch uses when the start picker is empty. The
        /// constructor sets it once, so it is measured from the time the control was built.
        /// </summary>
        DateTime Startd = new DateTime();
        /// <summary>
        /// Upper bound that ClosedSetDateSearch uses when the end picker is empty. The constructor
        /// sets it alongside Startd.
        /// </summary>
        DateTime EndDatet = new DateTime();
        /// <summary>
        /// Source list for every chart query. Each query reads Check_ReferID, Check_CustomerID,
        /// Check_Amount and one of four date fields (calendar, delivery, transfer, recovery or
        /// returns, depending on the type) from these items.
        /// </summary>
        List<Check> lstChecqu = new List<Check>();
        List<CheckPerformance> lstChequPerformance = new List<CheckPerformance>();
        List<CsChartMain> lstChartItem = new List<CsChartMain>();
        /// <summary>
        /// Handoff between ReturnListClass and FillAndLoadChart. ReturnListClass returns nothing
        /// and writes its daily points here, and FillAndLoadChart reads them right after the call.
        /// </summary>
        List<SeriesPoint> lstpointSeries = new List<SeriesPoint>();
        /// <summary>
        /// Used by FillAndLoadChart3d to find the current Persian year, build its first and last
        /// day, and test it for a leap year.
        /// </summary>
        PersianCalendar persinacalender = new PersianCalendar();
        #endregion

        #region ClassMemberMethod
        /// <summary>
        /// Replaces lstChecqu with the list from csGetChart. Any list held before is dropped, so
        /// charts drawn afterwards see only the new one.
        /// </summary>
        private void FillList()
        {
            lstChecqu = new csGetChart().GetListCheque();
        }
        /// <summary>
        /// Both dates must have values, because ReturnListClass is called with .Value and no null
        /// check. ClosedSetDateSearch always supplies both, falling back to Startd and EndDatet.
        /// The side filter comes from the checktyperdo field that the queries read.
        /// </summary>
        private void FillAndLoadChart(DateTime? Startdate, DateTime? Enddate, int checktype)
        {
            // The last chart model is the yearly 3D chart. It ignores the chosen date range and
            // always shows the current Persian year, month by month.
            if (cmbChartModel.SelectedIndex == (cmbChartModel.Items.Count - 1))
            {
                FillAndLoadChart3d();
                return;
            }
            // Series are cleared from the diagram currently shown. A fresh diagram is then built
            // and assigned, so old series never stay on screen.
            DevChartMain.Diagram.Series.Clear();
            // A new XY diagram is made on each call for the bar, line and point models. The pie
            // branch makes its own SimpleDiagram2D, and the "all" case shows a different diagram,
            // so in those two cases this one is dropped.
            XYDiagram2D diagram= new XYDiagram2D();
            // Bar spacing for the daily 2D diagram. The yearly 3D diagram uses 10 instead.
            diagram.BarDistance = 30;
            // The last date type is "all". ReturnListClass then builds several series on the XAML
            // diagram and shows that diagram itself, so none of the single-series branches below
            // run. The last index is 5 for received cheques and 4 for issued ones, so it is
            // compared by count, not by a fixed number.
            if ((cmbTypeDate.SelectedIndex + 1) == cmbTypeDate.Items.Count)
            {
                ReturnListClass(Startdate.Value, Enddate.Value);
            }
            else
            {
                // Chart model indices are 0 bar, 1 line, 2 point and 3 pie, with the yearly view
                // caught above. An index that matches no branch, such as -1 with nothing selected,
                // assigns no diagram. The chart then keeps the diagram whose series were cleared
                // above, and so shows nothing.
                if (cmbChartModel.SelectedIndex == 0)
                {
                    // Bar, line and point differ only in the series class. Each one gets one point
                    // per day and one color per point, with the legend and labels hidden.
                    BarSideBySideSeries2D serize = new BarSideBySideSeries2D();
                    // The list is reset before filling. If ReturnListClass logs an exception or
                    // matches no branch, the chart gets an empty series instead of the previous
                    // points.
                    lstpointSeries = new List<SeriesPoint>();
                    
                    // Must run after the reset above and before AddRange below, because it writes
                    // lstpointSeries instead of returning the points.
                    ReturnListClass(Startdate.Value, Enddate.Value);
                    // Adds the points the list holds now. If a later call assigns a new list to
                    // lstpointSeries, this series is not affected.
                    serize.Points.AddRange(lstpointSeries);
                    // ColorEach gives each daily bar its own color instead of one color for the
                    // whole series. That is also why the legend is hidden, since it would show
                    // only one entry.
                    serize.ColorEach = true;
                    diagram.Series.Add(serize);
                    serize.ShowInLegend = false;
                    serize.DisplayName = SetDisplayName;
                    serize.LabelsVisibility = false;
                    // Assigning the diagram last replaces whatever was shown before, whether an
                    // earlier 2D diagram, the pie, the yearly 3D diagram or the "all" diagram.
                    this.DevChartMain.Diagram = diagram;
                }
                else if (cmbChartModel.SelectedIndex == 1)
                {
                    // Same steps and order as the bar branch, with a line series joining the daily
                    // points.
                    LineSeries2D serize = new LineSeries2D();
                    lstpointSeries = new List<SeriesPoint>();

                    ReturnListClass(Startdate.Value, Enddate.Value);
                    serize.Points.AddRange(lstpointSeries);
                    serize.ColorEach = true;
                    diagram.Series.Add(serize);
                    serize.ShowInLegend = false;
                    serize.DisplayName = SetDisplayName;
                    serize.LabelsVisibility = false;
                    this.DevChartMain.Diagram = diagram;
                }
                else if (cmbChartModel.SelectedIndex == 2)
                {
                    // Same steps and order as the bar branch, with unconnected markers, one per
                    // day that has cheques.
                    PointSeries2D serize = new PointSeries2D();
                    lstpointSeries = new List<SeriesPoint>();

                    ReturnListClass(Startdate.Value, Enddate.Value);
                    serize.Points.AddRange(lstpointSeries);
                    serize.ColorEach = true;
                    diagram.Series.Add(serize);
                    serize.ShowInLegend = false;
                    serize.DisplayName = SetDisplayName;
                    serize.LabelsVisibility = false;
                    this.DevChartMain.Diagram = diagram;
                }
                else if (cmbChartModel.SelectedIndex == 3)
                {
                    // Pie shares the same daily points but does not set ColorEach.
                    PieSeries2D serize = new PieSeries2D();
                    // Pie series are drawn in a simple diagram rather than an XY diagram, so the
                    // XYDiagram2D prepared above is not used here. Each daily point becomes one
                    // slice sized by its sum or count.
                    SimpleDiagram2D pieDiagram = new SimpleDiagram2D();
                    lstpointSeries = new List<SeriesPoint>();

                    ReturnListClass(Startdate.Value, Enddate.Value);
                    serize.Points.AddRange(lstpointSeries);
                    pieDiagram.Series.Add(serize);
                    serize.ShowInLegend = false;
                    serize.DisplayName = SetDisplayName;
                    serize.LabelsVisibility = false;
                    // The pie diagram replaces the shown diagram just as the XY branches do.
                    this.DevChartMain.Diagram = pieDiagram;
                }
            }
                
        }
        /// <summary>
        /// Maps Persian month numbers 1 to 12 to their names. Any other number gives an empty
        /// string.
        /// </summary>
        private string GetmonthName(int _monthNum)
        {
            try
            {
                String monthname = "";
                // Example: 7 gives مهر, the first of the 30-day months, and 0 or 13 leave
                // monthname empty. FillAndLoadChart3d passes i + 1, so its points always get the
                // names for 1 to 12.
                switch (_monthNum)
                {
                    case 1:
                        monthname = "فروردین";
                        break;
                    case 2:
                        monthname = "اردیبهشت";
                        break;
                    case 3:
                        monthname = "خرداد";
                        break;
                    case 4:
                        monthname = "تیر";
                        break;
                    case 5:
                        monthname = "مرداد";
                        break;
                    case 6:
                        monthname = "شهریور";
                        break;
                    case 7:
                        monthname = "مهر";
                        break;
                    case 8:
                        monthname = "آبان";
                        break;
                    case 9:
                        monthname = "آذر";
                        break;
                    case 10:
                        monthname = "دی";
                        break;
                    case 11:
                        monthname = "بهمن";
                        break;
                    case 12:
                        monthname = "اسفند";
                        break;
                }
                return monthname;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return "";
            }
        }
        /// <summary>
        /// Builds the yearly chart for the Persian year containing today. It has one 3D bar series
        /// per date type, with twelve month points each. The point value is either the summed
        /// amount or the count of cheques, depending on cmbValueType.
        /// </summary>
        private void FillAndLoadChart3d()
        {
            // Clears the diagram that is currently shown. A new 3D diagram built below replaces it
            // at the end.
            DevChartMain.Diagram.Series.Clear();
            XYDiagram3D diagram = new XYDiagram3D();
            // Bars inside one month group sit closer together here than in the daily 2D chart.
            diagram.BarDistance = 10;
            BarSeries3D serize = new BarSeries3D();
            DateTime firstdateofmonth;
            firstdateofmonth = new DateTime();
            // The year comes from today's date, so the chart always covers the current Persian
            // year whatever the date pickers show.
            int currentpersiannumberyear = persinacalender.GetYear(DateTime.Now);
            // Built through the Persian calendar, so this DateTime holds the Gregorian midnight of
            // 1 Farvardin of the current Persian year. Every month range below is counted from it.
            DateTime persiandatehourbegining = new DateTime(currentpersiannumberyear, 1, 1, 0, 0, 0, persinacalender);
            // Esfand, the twelfth month, has 30 days in a leap year and 29 otherwise. This value
            // is the last day of the year and closes the twelfth month.
            if (persinacalender.IsLeapYear(currentpersiannumberyear))
            {
                firstdateofmonth = new DateTime(currentpersiannumberyear, 12, 30, 0, 0, 0, persinacalender);
            }
            else
            {
                firstdateofmonth = new DateTime(currentpersiannumberyear, 12, 29, 0, 0, 0, persinacalender);
            }
            // Setval takes the selected index of cmbValueType: 0 means sum of amounts, 1 means
            // count of cheques.
            double Setval = 0;

            // Any index other than 0 gives counts, including -1 when nothing is selected.
            Setval = cmbValueType.SelectedIndex;
            DateTime start = persiandatehourbegining;
            // Both start at the year's first day, so the first pass of the loop makes month 1
            // begin there.
            DateTime end = persiandatehourbegining;
            // Each of these five series gets one point per month in the loop, but only when its
            // date type is selected or "all" is. Otherwise it stays empty and is not added to the
            // diagram.
            BarSeries3D barseresiecheqsandid = new BarSeries3D();
            BarSeries3D barseresiecheqsandpardakht2 = new BarSeries3D();
            BarSeries3D barseresiecheqsandvosol3 = new BarSeries3D();
            BarSeries3D barseresiecheqsandbargashti4 = new BarSeries3D();
            BarSeries3D barseresiecheqsandVagogzari5 = new BarSeries3D();
            // Months 1 to 6 have 31 days and months 7 to 11 have 30 days. Month 12 runs up to the
            // last day set above. Each month starts where the previous one ended. For example,
            // month 1 runs from day 0 to day 31 of the year, and month 7 from day 186 to day 216.
            for (int i = 0; i < 12; i++)
            {
                GetmonthName(i);
                if (i < 6)
                {
                   start = end;
                   end = end.AddDays(31);
                }
                else if (i == 11)
                {
                        start = end;
                        // The end is set to the day after the year's last day, because the range
                        // tests below keep only dates strictly before end. For example, in a
                        // non-leap year month 12 starts 336 days after 1 Farvardin (6×31 + 5×30).
                        // Its end is the next year's 1 Farvardin, so 29 days count, or 30 in a
                        // leap year.
                        end = firstdateofmonth.AddDays(1);
                }
                else
                {
                    start = end;
                    end = end.AddDays(30);
                }
                // For received cheques the date types are 0 due, 1 received, 2 cleared, 3
                // returned, 4 transferred and 5 all. For issued cheques they are 0 due, 1 paid, 2
                // passed, 3 returned and 4 all.
                if (cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 0)
                {
                    // The query is deferred and reads start and end only when Sum or Count
                    // enumerates it. That happens in this same iteration, before the loop moves
                    // them to the next month. A query kept and enumerated later would use the
                    // wrong month. Unlike the daily charts, the end of each range is excluded
                    // here.
                    var ferst = lstChecqu.Where(d =>{
                        // A cheque counts only if it has the date being grouped and matches the
                        // customer filter. With a customer chosen (ID above 0) only that
                        // customer's cheques pass. Otherwise any customer ID of zero or above
                        // passes.
                        if ( d.Check_CalendarDate != null &&
                            (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                            (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                        {
                            // checktyperdo is 1 for received cheques and 0 for issued cheques.
                            // Received cheques are those whose refer ID is none of the three
                            // payment refer kinds. Issued cheques are those whose refer ID is one
                            // of them.
                            if (checktyperdo != 0)
                            {
                                return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                    (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                    (int)EnumCheck.Check_ReferID_Mojodi ) ;
                            }
                            else
                            {
                                return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                    (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                    (int)EnumCheck.Check_ReferID_Mojodi);
                            }
                           
                        }
                        // Reached when the due date is null or the customer filter fails, so such
                        // a cheque counts in no month.
                        return false;
                    }).Where(w => w.Check_CalendarDate.Value.Date >= start.Date && w.Check_CalendarDate.Value.Date < end.Date);
                    // One point is added per month even when no cheque matches, so every series
                    // has exactly twelve points. With amounts, an empty month sums to zero.
                    barseresiecheqsandid.Points
                      .Add(new SeriesPoint(
                        GetmonthName(i + 1)
                        , double.Parse((Setval == 0 ? ferst.Sum(w => w.Check_Amount).Value.ToString() : (ferst.Count()).ToString()))));
                }
                // Same as the due-date block but grouped by Check_DeliveryDate, which is the
                // receipt date for received cheques and the payment date for issued ones.
                if (cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 1)
                {
                    var ferst = lstChecqu.Where(d => {
                        if ( d.Check_DeliveryDate != null &&
                            (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                            (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                        {
                            if (checktyperdo != 0)
                            {
                                return(d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                    (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                    (int)EnumCheck.Check_ReferID_Mojodi);
                            }
                            else
                            {
                                return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                    (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                    (int)EnumCheck.Check_ReferID_Mojodi);
                            }

                        }
                        return false;
                        }).Where(w => w.Check_DeliveryDate.Value.Date >= start.Date && w.Check_DeliveryDate.Value.Date < end.Date);
                    // The sum or count is turned into text and parsed back into a double under the
                    // current culture, then becomes the point value. The point's argument is the
                    // month name text, so each series has twelve named bars.
                    barseresiecheqsandpardakht2.Points
                     .Add(new SeriesPoint(GetmonthName(i + 1)
                      , double.Parse((Setval == 0 ? ferst.Sum(w => w.Check_Amount).Value.ToString() : (ferst.Count()).ToString()))));
                }
                // Transfer dates exist only for received cheques. For issued cheques, index 4
                // means "all", so checktyperdo is checked as well.
                if ((cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 4) &&
                    checktyperdo==1)
                {
                  // The null test is a separate Where here, but the result matches the combined
                  // test in the due and delivery blocks.
                  var ferst =   lstChecqu.Where(d => d.Check_TransferDate != null);
                    if (ferst != null)
                    {
                        // The enclosing condition already requires checktyperdo to be 1, so the
                        // received-side branch of this test is the one that applies.
                        ferst = ferst.Where(d =>
                        {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_TransferDate.Value.Date >= start.Date && w.Check_TransferDate.Value.Date < end.Date);
                        // When this block is skipped for issued cheques, the transfer series gets
                        // no points, and the condition below keeps it off the diagram.
                        barseresiecheqsandvosol3.Points
                  .Add(new SeriesPoint(GetmonthName(i + 1)
                  , double.Parse((Setval == 0 ? ferst.Sum(w => w.Check_Amount).Value.ToString() : (ferst.Count()).ToString()))));
                        
                    }
                }
                // Index 2 is the cleared date, kept in Check_RecoveryDate. The variable names of
                // these series do not follow the date types they hold.
                if (cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 2)
                {
                    // Same pattern as the transfer block but with no side restriction, so both
                    // received and issued cheques get this series.
                    var ferst = lstChecqu.Where(d => d.Check_RecoveryDate != null );
                    if (ferst != null)
                    {
                        ferst = ferst.Where(d => {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_RecoveryDate.Value.Date >= start.Date && w.Check_RecoveryDate.Value.Date < end.Date);
                        barseresiecheqsandbargashti4.Points
                  .Add(new SeriesPoint(GetmonthName(i + 1)
                  , double.Parse((Setval == 0 ? ferst.Sum(w => w.Check_Amount).Value.ToString() : (ferst.Count()).ToString()))));
                    }
                    
                }
                // Index 3 is the returned date, kept in Check_ReturnsDate.
                if (cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 3)
                {
                    // Same pattern, grouped by the returned date. It applies to both sides.
                    var ferst = lstChecqu.Where(d => d.Check_ReturnsDate != null);
                    if (ferst != null)
                    {
                        ferst = ferst.Where(d =>
                        {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_ReturnsDate.Value.Date >= start.Date && w.Check_ReturnsDate.Value.Date < end.Date);
                        barseresiecheqsandVagogzari5.Points
                  .Add(new SeriesPoint(GetmonthName(i + 1)
                  , double.Parse((Setval == 0 ? ferst.Sum(w => w.Check_Amount).Value.ToString() : (ferst.Count()).ToString()))));
                    }
                }
            }
            // A series is added only for the selected date type, or every series for "all". The
            // legend names follow checktyperdo, because the same date means receipt or payment
            // depending on the cheque side.
            if (cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) ||  cmbTypeDate.SelectedIndex == 0)
            {
                // Series are added in the order due, receipt or payment, transfer, cleared or
                // passed, returned. With "all", each month's bars follow that order.
                diagram.Series.Add(barseresiecheqsandid);
                barseresiecheqsandid.ShowInLegend = true;
                barseresiecheqsandid.DisplayName = " سر رسید";
                barseresiecheqsandid.LabelsVisibility = true;
                // ColorEach is off, so the whole due series takes one color, which its legend
                // entry shows.
                barseresiecheqsandid.ColorEach = false;
            }
            if (cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 1)
            {
                diagram.Series.Add(barseresiecheqsandpardakht2);
                barseresiecheqsandpardakht2.ShowInLegend = true;
                // For issued cheques the delivery date is the payment date, so the legend names it
                // that way.
                barseresiecheqsandpardakht2.DisplayName = this.checktyperdo == 0 ?"پرداختی" : " دریافت";
                barseresiecheqsandpardakht2.LabelsVisibility = true;
            }
            if ((cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 4) && checktyperdo == 1)
            {
                diagram.Series.Add(barseresiecheqsandvosol3);
                barseresiecheqsandvosol3.ShowInLegend = true;
                // Its legend name differs from the one the "all" daily chart gives to the same
                // transfer date.
                barseresiecheqsandvosol3.DisplayName = " واگذاری";
                barseresiecheqsandvosol3.LabelsVisibility = true;

            }
            if (cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 2)
            {
                diagram.Series.Add(barseresiecheqsandbargashti4);
                barseresiecheqsandbargashti4.ShowInLegend = true;
                // The recovery date is "passed" for issued cheques and "collected" for received
                // ones.
                barseresiecheqsandbargashti4.DisplayName = this.checktyperdo == 0? "پاس شده" : " وصول";
                barseresiecheqsandbargashti4.LabelsVisibility = true;
            }
            if (cmbTypeDate.SelectedIndex == (cmbTypeDate.Items.Count - 1) || cmbTypeDate.SelectedIndex == 3)
            {
                diagram.Series.Add(barseresiecheqsandVagogzari5);
                barseresiecheqsandVagogzari5.ShowInLegend = true;
                // The returned series keeps one legend name for both sides.
                barseresiecheqsandVagogzari5.DisplayName = " برگشتی";
                barseresiecheqsandVagogzari5.LabelsVisibility = true;
            }
            // The new diagram replaces whatever was shown, including the 2D diagrams built by
            // FillAndLoadChart.
            DevChartMain.Diagram = diagram;
        }
        #endregion
        #region Constructor
        /// <summary>
        /// The load flag is set right after InitializeComponent. The radio button that is checked
        /// in XAML raises Checked during InitializeComponent, before the flag is true, so that
        /// early event is ignored.
        /// </summary>
        public ReportChartsMaker()
        {
            InitializeComponent();
            flagisloaded = true;
            // This default range of 100 years back and 100 years forward stands in for a missing
            // start or end date, so an empty picker shows everything.
            Startd = DateTime.Now.AddYears(-100);
            EndDatet = DateTime.Now.AddYears(100);
            // All cheques are loaded once here. Later changes to the filters only re-filter this
            // list in memory and never reload it.
            FillList();
            // First draw. It uses whatever date type, chart model and value type are selected once
            // InitializeComponent has run, with the full default date range unless a picker
            // already holds a date.
            ClosedSetDateSearch();
            cmbOwnerCheck.IsDropDownOpen = true;
            cmbOwnerCheck.IsDropDownOpen = false;
            // Selecting "all" raises SelectionChanged, which resets the customer filter and
            // redraws the chart.
            cmbOwnerCheck.SelectedIndex = 0;
        }
        #endregion
        #region ClassEvent
        /// <summary>
        /// Closing the picker's drop-down redraws with the picked range. Errors from the redraw are
        /// logged, not rethrown.
        /// </summary>
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                ClosedSetDateSearch();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Every filter change leads here. Each missing picker date is replaced by its default
        /// bound, so the chart always gets both ends of the range. Before loading has finished it
        /// does nothing.
        /// </summary>
        private void ClosedSetDateSearch()
        {
            try
            {
                if (flagisloaded == false)
                    return;
                // When both dates are picked they are used as given. For the daily charts, a start
                // later than the end matches no cheque and draws an empty chart. The yearly chart
                // ignores both.
                if (dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null)
                {
                    FillAndLoadChart(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, checktyperdo);
                }
                else if (dtpEnd.SelectedDateTime != null)
                {
                    // Example: with only an end date picked, the range runs from 100 years before
                    // the control was built up to that end date, and both days are included.
                    FillAndLoadChart(Startd, dtpEnd.SelectedDateTime, checktyperdo);
                }
                else if (dtpStart.SelectedDateTime != null)
                {
                    // With only a start date picked, the range runs from it to 100 years after the
                    // control was built.
                    FillAndLoadChart(dtpStart.SelectedDateTime, EndDatet, checktyperdo);
                }
                else
                {
                    FillAndLoadChart(Startd, EndDatet, checktyperdo);
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// A new date type only changes which date field the queries group by. The cheques are not
        /// reloaded.
        /// </summary>
        private void cmbTypeDate_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ClosedSetDateSearch();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds the daily points for the selected date type into lstpointSeries, with one point
        /// per calendar day. The point's argument is the day and its value is the sum or the count.
        /// The range is inclusive on both ends and compares dates only, so the time of day is
        /// ignored.
        /// </summary>
        private void ReturnListClass(DateTime Startdate, DateTime Enddate)
        {
            try
            {

                // 0 means sum of amounts, 1 means count of cheques, taken from cmbValueType.
                Double Setval = 0;
                // Any index other than 0 gives counts, as in the yearly chart.
                Setval = cmbValueType.SelectedIndex;
                // Each single-type branch keeps cheques that have the chosen date within the range
                // and pass the customer and side filters. It groups them by calendar day, makes
                // one point per day, and writes the list to lstpointSeries. Days without cheques
                // get no point at all, unlike the yearly chart, which adds a zero for an empty
                // month.
                if (cmbTypeDate.SelectedIndex == 0)
                {
                    // ToList runs the query at once, so the stored points do not change when the
                    // combo boxes or the chosen customer change later.
                    lstpointSeries = lstChecqu.Where(d =>{
                        if (d.Check_CalendarDate != null &&
                            (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                            (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                        {
                            if (checktyperdo != 0)
                            {
                                return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                    (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                    (int)EnumCheck.Check_ReferID_Mojodi);
                            }
                            else
                            {
                                return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                    (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                    (int)EnumCheck.Check_ReferID_Mojodi);
                            }
                        }
                        return false;
                    }).Where(w => w.Check_CalendarDate.Value.Date >= Startdate.Date && w.Check_CalendarDate.Value.Date <= Enddate.Date)
                      .GroupBy(p => p.Check_CalendarDate.Value.Date).Select(s=> new SeriesPoint(s.Key.Date
                      , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();
                }
                else if (cmbTypeDate.SelectedIndex == 1)
                {
                    // Same as the due-date branch but grouped by Check_DeliveryDate. Example: two
                    // cheques delivered on the same day for 1,000 and 2,500 make one point on that
                    // day, with value 3,500 in sum mode or 2 in count mode.
                    lstpointSeries = lstChecqu.Where(d =>
                    {
                        if (d.Check_DeliveryDate != null &&
                            (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                            (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                        {
                            if (checktyperdo != 0)
                            {
                                return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                    (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                    (int)EnumCheck.Check_ReferID_Mojodi);
                            }
                            else
                            {
                                return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                    (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                    (int)EnumCheck.Check_ReferID_Mojodi);
                            }
                        }
                        return false;
                     }).Where(w => w.Check_DeliveryDate.Value.Date >= Startdate.Date && w.Check_DeliveryDate.Value.Date <= Enddate.Date)
                      .GroupBy(p => p.Check_DeliveryDate.Value.Date).Select(s=>new SeriesPoint(s.Key.Date
                      , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();
                }
                else if ((cmbTypeDate.SelectedIndex == 4 && this.checktyperdo == 1))
                {
                    var ferst = lstChecqu.Where(d => d.Check_TransferDate != null);
                    if (ferst != null)
                    {
                        lstpointSeries = ferst.Where(d =>
                        {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_TransferDate.Value.Date >= Startdate.Date && w.Check_TransferDate.Value.Date <= Enddate.Date)
                      .GroupBy(p => p.Check_TransferDate.Value.Date).Select(s => new SeriesPoint(s.Key.Date
                         , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();
                    }
                }
                else if (cmbTypeDate.SelectedIndex == 2)
                {
                    // Grouped by Check_RecoveryDate, the cleared date for received cheques or the
                    // passed date for issued ones.
                    var ferst = lstChecqu.Where(d => d.Check_RecoveryDate != null);
                    if (ferst != null)
                    {
                        lstpointSeries = ferst.Where(d => {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_RecoveryDate.Value.Date >= Startdate.Date && w.Check_RecoveryDate.Value.Date <= Enddate.Date)
                      .GroupBy(p => p.Check_RecoveryDate.Value.Date).Select(s => new SeriesPoint(s.Key.Date
                        , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();
                    }
                }
                else if (cmbTypeDate.SelectedIndex == 3)
                {
                    // Grouped by Check_ReturnsDate.
                    var ferst = lstChecqu.Where(d => d.Check_ReturnsDate != null);
                    if (ferst != null)
                    {
                        lstpointSeries = ferst.Where(d =>
                        {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_ReturnsDate.Value.Date >= Startdate.Date && w.Check_ReturnsDate.Value.Date <= Enddate.Date)
                      .GroupBy(p => p.Check_ReturnsDate.Value.Date).Select(s => new SeriesPoint(s.Key.Date
                        , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();
                    }
                    
                }
                else
                {
                    // Reached for "all" and for any index that matches no branch above, such as
                    // -1. The customer test runs before the date null test here, the reverse of
                    // the single-type branches, with the same outcome. Points go straight into
                    // series on the xydiagram3d diagram instead of being left only in
                    // lstpointSeries for the caller.
                    lstpointSeries = lstChecqu.Where(d => {
                        if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                               (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                        {
                            if (d.Check_CalendarDate != null)
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                        }
                        return false;
                    }).Where(w => w.Check_CalendarDate.Value.Date >= Startdate.Date && w.Check_CalendarDate.Value.Date <= Enddate.Date)
                     .GroupBy(p => p.Check_CalendarDate.Value.Date).Select(s => new SeriesPoint(s.Key.Date
                     , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();

                    // Due-date series, the first of up to five side-by-side bar series. Its legend
                    // is shown so the series can be told apart.
                    BarSideBySideSeries2D serize = new BarSideBySideSeries2D();
                    serize.Points.AddRange(lstpointSeries);
                    xydiagram3d.Series.Add(serize);
                    serize.ShowInLegend = true;
                    serize.DisplayName = " سر رسید";
                    // lstpointSeries is reused for the second series. After this branch it holds
                    // the receipt or payment points, not the due points.
                    lstpointSeries = lstChecqu.Where(d => {
                        if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                               (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                        {
                            if (d.Check_DeliveryDate != null)
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                        }
                        return false;
                    }).Where(w => w.Check_DeliveryDate.Value.Date >= Startdate.Date && w.Check_DeliveryDate.Value.Date <= Enddate.Date)
                     .GroupBy(p => p.Check_DeliveryDate.Value.Date).Select(s => new SeriesPoint(s.Key.Date
                     , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();

                    BarSideBySideSeries2D serize2 = new BarSideBySideSeries2D();
                    serize2.Points.AddRange(lstpointSeries);
                    xydiagram3d.Series.Add(serize2);
                    serize2.ShowInLegend = true;
                    // The legend name follows the cheque side, as in the yearly chart.
                    serize2.DisplayName = checktyperdo == 1 ? " دریافتی" : "پرداختی";

                    var ferst = lstChecqu.Where(d => d.Check_TransferDate != null);
                    // The transfer series is added only for received cheques, matching the shorter
                    // date list for issued cheques.
                    if (ferst != null &&  this.checktyperdo == 1 )
                    {
                        // This is a local list, so the shared field keeps the delivery points. The
                        // same name is declared again in each later block, because each block has
                        // its own scope.
                        var lstpointSeries2 = ferst.Where(d =>
                        {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? 
                            (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID):
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_TransferDate.Value.Date >= Startdate.Date && w.Check_TransferDate.Value.Date <= Enddate.Date)
                      .GroupBy(p => p.Check_TransferDate.Value.Date).Select(s => new SeriesPoint(s.Key.Date
                      , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();
                        BarSideBySideSeries2D serize3 = new BarSideBySideSeries2D();
                        serize3.Points.AddRange(lstpointSeries2);
                        xydiagram3d.Series.Add(serize3);
                        serize3.ShowInLegend = true;
                        serize3.DisplayName = " واگذار شده";
                    }
                    // The cleared or passed series is added for both sides. Only its legend name
                    // changes with checktyperdo.
                    var ferst2 = lstChecqu.Where(d => d.Check_RecoveryDate != null);
                    if (ferst2 != null)
                    {
                        var lstpointSeries2 = ferst2.Where(d =>
                        {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ?(d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_RecoveryDate.Value.Date >= Startdate.Date && w.Check_RecoveryDate.Value.Date <= Enddate.Date)
                      .GroupBy(p => p.Check_RecoveryDate.Value.Date).Select(s => new SeriesPoint(s.Key.Date
                      , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();
                        BarSideBySideSeries2D serize3 =new BarSideBySideSeries2D();
                        serize3.Points.AddRange(lstpointSeries2);
                        xydiagram3d.Series.Add(serize3);
                        serize3.ShowInLegend = true;
                        // The same recovery date is named for collection on received cheques and
                        // for passing on issued ones.
                        serize3.DisplayName = checktyperdo == 1 ? " وصول" : "پاس شده";
                    }
                    // The returned series is added for both sides under one legend name.
                    var ferst3 = lstChecqu.Where(d => d.Check_ReturnsDate != null);
                    if (ferst3 != null)
                    {
                        var lstpointSeries2 = ferst3.Where(d => {
                            if ((FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 ? (d.Check_CustomerID == FrmcmbOwnerCheck.CustomerCode.Customer_ID) :
                                   (d.Check_CustomerID > 0 || d.Check_CustomerID == 0)))
                            {
                                if (checktyperdo != 0)
                                {
                                    return (d.Check_ReferID != (int)EnumCheck.CheckRecievePayment && d.Check_ReferID !=
                                        (int)EnumCheck.checkPayment && d.Check_ReferID !=
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                                else
                                {
                                    return (d.Check_ReferID == (int)EnumCheck.CheckRecievePayment || d.Check_ReferID ==
                                        (int)EnumCheck.checkPayment || d.Check_ReferID ==
                                        (int)EnumCheck.Check_ReferID_Mojodi);
                                }
                            }
                            return false;
                        }).Where(w => w.Check_ReturnsDate.Value.Date >= Startdate.Date && w.Check_ReturnsDate.Value.Date <= Enddate.Date)
                      .GroupBy(p => p.Check_ReturnsDate.Value.Date).Select(s => new SeriesPoint(s.Key.Date
                      , double.Parse((Setval == 0 ? s.Sum(w => w.Check_Amount).Value.ToString() : (s.Count()).ToString())))).ToList();
                        BarSideBySideSeries2D serize3 = new BarSideBySideSeries2D();
                        serize3.Points.AddRange(lstpointSeries2);
                        xydiagram3d.Series.Add(serize3);
                        serize3.ShowInLegend = true;
                        serize3.DisplayName = " برگشت";
                    }
                    // Shows the diagram holding every series built here. The caller adds nothing
                    // more in this case.
                    DevChartMain.Diagram = xydiagram3d;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A new chart model can switch between the daily views and the yearly view. The redraw
        /// goes through ClosedSetDateSearch like every other filter.
        /// </summary>
        private void cmbChartModel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ClosedSetDateSearch();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Switching to received cheques rebuilds the date-type list with the transfer entry and
        /// "all" at index 5. It then redraws the chart.
        /// </summary>
        private void rdbCustomerCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagisloaded == false)
                    return;
                // Set before fillConboTypeDate and the redraw, because the filters and legend
                // names both read it.
                checktyperdo = 1;
                // The list is rebuilt with the transfer entry, and index 0, the due date, is
                // selected again.
                fillConboTypeDate(1);
                ClosedSetDateSearch();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Switching to issued cheques rebuilds the date-type list without a transfer entry, so
        /// "all" moves to index 4.
        /// </summary>
        private void rdbOwnCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagisloaded == false)
                    return;
                // Set first for the same reason as in the received handler. The issued-side list
                // is then rebuilt, and the chart is redrawn with the due date selected.
                checktyperdo = 0;
                fillConboTypeDate(0);
                ClosedSetDateSearch();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// The item order is what the index checks elsewhere depend on: 0 due, 1 receipt or
        /// payment, 2 cleared or passed, 3 returned, then transfer (received only), then "all"
        /// last. Each rebuild selects the first item again.
        /// </summary>
        private void fillConboTypeDate(int _CustomerOrOwnCkeck)
        {
            if(_CustomerOrOwnCkeck == 0)
            {
                // The list is cleared first, so switching sides back and forth never stacks
                // duplicate entries.
                cmbTypeDate.Items.Clear();
                cmbTypeDate.Items.Add(" تاریخ سررسید");
                cmbTypeDate.Items.Add("تاریخ پرداخت");
                cmbTypeDate.Items.Add("تاریخ پاس شده");
                cmbTypeDate.Items.Add("تاریخ برگشتی");
                cmbTypeDate.Items.Add("همه");
                // Clearing the items leaves nothing selected. Selecting 0 again means the queries
                // do not see -1 or an index from the longer received list, such as 5, after a
                // switch.
                cmbTypeDate.SelectedIndex = 0;
            }
            else
            {
                cmbTypeDate.Items.Clear();
                cmbTypeDate.Items.Add("تاریخ سررسید");
                cmbTypeDate.Items.Add("تاریخ دریافت");
                cmbTypeDate.Items.Add("تاریخ وصولی");
                cmbTypeDate.Items.Add("تاریخ برگشتی");
                cmbTypeDate.Items.Add("تاریخ واگذاری");
                cmbTypeDate.Items.Add("همه");
                // Same reset for the received list. It has six entries, so "all" sits at index 5.
                cmbTypeDate.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Item 0 means all customers, so the customer filter is reset to an empty customer. Item 1
        /// holds the search control, and the chart is redrawn only once a customer with an ID above
        /// 0 has been picked.
        /// </summary>
        private void cmbOwnerCheck_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.cmbOwnerCheck.SelectedIndex == 0)
                {
                    // The filters treat any Customer_ID of 0 or below as no customer chosen. They
                    // then accept every cheque whose customer ID is not negative.
                    FrmcmbOwnerCheck.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                    ClosedSetDateSearch();
                }
                else
                {
                    // If no customer has been picked yet, nothing is redrawn and the chart keeps
                    // its last state.
                    if (this.FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0)
                    {
                        // Keeps the search item selected once a customer has been chosen, then
                        // redraws for that customer only.
                        cmbOwnerCheck.SelectedIndex = 1;
                        ClosedSetDateSearch();
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Repeats the SelectionChanged checks when the drop-down closes, so a customer picked in
        /// the search control takes effect even if the selected item did not change.
        /// </summary>
        private void cmbOwnerCheck_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbOwnerCheck.SelectedIndex == 0)
                {
                    FrmcmbOwnerCheck.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                    ClosedSetDateSearch();
                }
                else
                {
                    if (this.FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0)
                    {
                        cmbOwnerCheck.SelectedIndex = 1;
                        ClosedSetDateSearch();
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Handled in the preview phase, so it runs before the ComboBox handles the key itself.
        /// </summary>
        private void cmbOwnerCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens or closes the drop-down. While it is open, Space closes it only when the
            // search box is empty, so spaces can still be typed in a name.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (FrmcmbOwnerCheck.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        // Marking the key as handled stops the ComboBox from also acting on the
                        // Space.
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    // With the drop-down closed, Space always opens it and the key goes no
                    // further.
                    e.Handled = true;

                }
            }
            else if (e.Key == Key.Return)
            {
                // Enter moves focus to the next control, the same as Tab.
                GoToNextTab();
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order. It does nothing when no UI
        /// element has focus.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                // Asks for the next element in tab order, the same move the Tab key makes.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    // The move starts from whatever element has keyboard focus, which may be
                    // inside the drop-down, not from the combo box itself.
                    elementWithFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
