/*
 * Draws payroll totals from the payroll database as a 3D bar chart, showing either earnings or
 * deductions for one month or for each month of the year. Every event handler ends in LoadChart,
 * which rebuilds the chart from scratch on each call. Nothing is drawn until UserControl_Loaded
 * sets flag, selects the current Persian month in ComboBoxListMonth and makes the first call. From
 * there, radioButtonPayment picks earnings or deductions, ComboBoxTypePrintDay picks one month or
 * twelve, and each checked CheckBox adds a bar or a series. Exceptions in LoadChart and in each
 * handler go to SharedDLL.ClassExceptions.exeption instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using FarsiLibrary.WPF;
using DataBase;
using DevExpress.Xpf.Charts;
using Report.Class;
using System.Globalization;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportMoney.xaml
    /// </summary>
    public partial class ReportMoney : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// LoadChart reads this gate. It stays false until UserControl_Loaded runs, so a LoadChart
        /// call made before then only computes the date bounds and leaves the chart as it is.
        /// </summary>
        bool flag = false;
        /// <summary>
        /// The constructor never draws. The first chart comes from UserControl_Loaded, which runs
        /// after the controls exist.
        /// </summary>
        public ReportMoney()
        {

            // Each new panel resets these three shared static fields on ClassDataBaseGartevel7 to
            // empty strings before the controls are built.
            DataBase.ClassDataBaseGartevel7.AutoFamily = "";
            DataBase.ClassDataBaseGartevel7.AutoName = "";
            DataBase.ClassDataBaseGartevel7.AutoPersonal = "";
            // Builds the XAML controls after the static fields have been reset.
            InitializeComponent();
        }
       /// <summary>
       /// Replaces the control's merged resources with the single dictionary at Name. After two
       /// calls only the second dictionary is left, and a bad URI throws to the caller.
       /// </summary>
       public void Dictionary(string Name)
       { 
           // Clearing first keeps resources from an earlier dictionary from mixing with the new
           // one.
           this.Resources.MergedDictionaries.Clear();
           this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
       }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Set before LoadChart so that this first call, and every later one, passes the
                // flag check and draws.
                flag = true;
                System.Globalization.PersianCalendar p = new PersianCalendar();
                // PersianCalendar.GetMonth returns 1 to 12 for the current date.
                int calenda = p.GetMonth(DateTime.Now);
                // The combo is zero-based, so Persian month 7 selects index 6. LoadChart turns
                // SelectedIndex + 1 back into BILL_MONTHNUM, so the items must be in calendar
                // order.
                ComboBoxListMonth.SelectedIndex = calenda - 1;
                LoadChart();
            }
            catch (Exception ex)
            {
                // Any failure here is reported, and the control stays up with whatever chart it
                // had.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
           
        }

        void test()
        { }


        /// <summary>
        /// Rebuilds the whole chart from the database on every call. It computes the current year's
        /// bounds, then takes one of two branches: earnings if radioButtonPayment is checked,
        /// deductions otherwise. Within a branch, ComboBoxTypePrintDay selects one month or twelve.
        /// Only the RadioButtonCurrent path draws anything. Each query is materialized with ToList,
        /// so a call makes one database round trip and all later filtering and summing runs in
        /// memory.
        /// </summary>
        void LoadChart()
        {
            try
            {
                // The data context is disposed when the using block ends, so every query must
                // finish inside it. Each one does, because of ToList.
                using (Gartevel_dbGartevel7 dbPayRoll = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    DateTime years = new DateTime();
                    DateTime yeare = new DateTime();

                    ConvertorDateAndTime _ConvertorDateAndTime = new ConvertorDateAndTime();
                    // The year bounds below come from this converted value, not from DateTime.Now
                    // directly.
                    DateTime now = _ConvertorDateAndTime.ConvertDateTimeEnglishToPersian(DateTime.Now);

                    DateTime Thismonths = _ConvertorDateAndTime.GetfirstDateOfmonth(now);
                    DateTime ThismonthE = _ConvertorDateAndTime.GetLastDateOfmonth(now);

                    // years and yeare bound every query in both branches. BILL_MONTH is compared
                    // by .Date, so the time of day is ignored at both ends of the range.
                    years = _ConvertorDateAndTime.Getyearstarts(now); 
                    yeare = _ConvertorDateAndTime.GetyearEnd(now);

                    // Before UserControl_Loaded has run, the whole chart rebuild is skipped.
                    if (flag)
                    {
                        // Clears the diagram that is on screen now. If no path below assigns a new
                        // diagram, for example when RadioButtonCurrent is unchecked, the chart is
                        // left empty.
                        DevChartMain.Diagram.Series.Clear();
                        // A new diagram on each call keeps series from an earlier call from piling
                        // up. The distance and padding values give the bar spacing for every path.
                        XYDiagram3D diangram = new XYDiagram3D();
                        diangram.SeriesDistance = 2;
                        diangram.SeriesPadding = 1;
                        diangram.BarDistance = 5;


                        // IsChecked is a nullable bool, and .Value throws if it is null. That
                        // exception ends the call in the catch below.
                        if (radioButtonPayment.IsChecked.Value)
                        {
                            List<AccountingDataContext.PayRollBill> Lbills = new List<PayRollBill>();
                            // Supplies the text for the bar labels in the single-month chart.
                            SharedDLL.TranslateLanguage.Classes.csLanguageManage language = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                            // Any other radio choice leaves the chart cleared, as noted above.
                            if (RadioButtonCurrent.IsChecked.Value)
                            {
                                // Index 0 means one month, with one bar per checked amount. Any
                                // other index means the whole year, with one twelve-point series
                                // per checked amount.
                                if (ComboBoxTypePrintDay.SelectedIndex == 0)
                                {
                                    // The month number is SelectedIndex + 1, so index 2 selects
                                    // BILL_MONTHNUM 3. An index of -1 asks for month 0, which no
                                    // bill matches, so every sum is 0.
                                    Lbills = dbPayRoll.PayRollBills.Where(w => w.BILL_MONTHNUM.Value == ComboBoxListMonth.SelectedIndex + 1   && (w.BILL_Recycle == null || w.BILL_Recycle == false)
                                        && w.BILL_MONTH.Value.Date <= yeare.Date && w.BILL_MONTH.Value.Date >= years.Date).ToList();

                                    // The order of this array is tied to the checkboxes below:
                                    // p[0] goes with CheckBoxAllSalery, and so on through p[8]
                                    // with CheckBoxPay. Summing nullable values skips nulls and
                                    // gives 0 for an empty list, so .Value does not throw. For
                                    // example, amounts 100, null and 250 sum to 350.
                                    double[] p = new double[]{ Lbills.Sum(c1 => c1.BILL_NPAYMENT).Value,
                                                         Lbills.Sum(c1 => c1.BILL_PERSUADE).Value,
                                                         Lbills.Sum(c1 => c1.BILL_TTOVERTIME).Value,
                                                         Lbills.Sum(c1 => c1.BILL_REWARD).Value,
                                                         Lbills.Sum(c1 => c1.BILL_EFFICIENCY).Value,
                                                         Lbills.Sum(c1 => c1.BILL_OFRIDAY).Value,
                                                         Lbills.Sum(c1 => c1.BILL_MISSION).Value,
                                                         Lbills.Sum(c1 => c1.BILL_OTHERMAZAYA).Value,
                                                         Lbills.Sum(c1 => c1.BILL_NOMOUNTH).Value,};
                                    // One series holds every bar for this month. An unchecked box
                                    // drops its bar, and if no box is checked the series is empty.
                                    BarSeries3D Barcharts = new BarSeries3D();
                                    // Each label comes from ChangLanguage, given a resource key
                                    // and Persian text, and each value comes from the matching
                                    // slot of p.
                                    if (CheckBoxAllSalery.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.RightsOf", "حقوق کل"), p[0]));
                                    if (CheckBoxEncourage.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage("PayRoll.Hortatory", "تشویقی"), p[1]));
                                    if (CheckBoxOverTime.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.Overtime", "اضافه کاری"), p[2]));
                                    if (CheckBoxReward.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.Reward", "پاداش"), p[3]));
                                    if (CheckBoxJazb.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.Truth", "حق جذب"), p[4]));
                                    if (CheckBoxholydayOver.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.Overtime Holidays", "اضافه کاری تعطیلات "), p[5]));
                                    if (CheckBoxMission.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" General.Mission", "ماموریت"), p[6]));
                                    if (CheckBoxSayer.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.OtherBenefits", "سایر مزایا"), p[7]));
                                    if (CheckBoxPay.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(    language.ChangLanguage("General.Impure WagesBenefits", "حقوق و مزایای ناخالص"), p[8]));

                                    // Makes each bar show its amount.
                                    Barcharts.LabelsVisibility = true;
                                    // If SelectedItem is null or is not a ComboBoxItem, this
                                    // throws before the diagram is assigned, so the chart stays
                                    // cleared.
                                    Barcharts.DisplayName = "  ماه  " + (ComboBoxListMonth.SelectedItem as ComboBoxItem).Content.ToString();
                                    diangram.Series.Add(Barcharts);
                                    // Assigning the new diagram replaces the one cleared above and
                                    // puts this month's series on screen.
                                    DevChartMain.Diagram = diangram;

                                }

                                else
                                {
                                    // Rows are the nine amounts in checkbox order, and columns are
                                    // month index 0 to 11. Each cell holds one month's total for
                                    // one amount.
                                    double[,] per = new double[9, 12];
                                    // Only the year range and the recycle test go to the database.
                                    // The split by month happens in memory in each loop below.
                                    Lbills = dbPayRoll.PayRollBills.Where(w => w.BILL_MONTH.Value.Date <= yeare.Date && w.BILL_MONTH.Value.Date >= years.Date
                                        && (w.BILL_Recycle == null || w.BILL_Recycle == false)).ToList();

                                    // Each checked amount becomes its own series with twelve
                                    // points, one per month label from Month.
                                    if (CheckBoxAllSalery.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "حقوق کل";
                                        // Sum runs inside each pass of the loop, so the lambdas
                                        // that capture i see the current month and not the final
                                        // value of i.
                                        for (int i = 0; i < 12; i++)
                                        {
                                            // A month whose BILL_NPAYMENT total is zero is drawn
                                            // at 0.1 instead of 0. For example, a month with no
                                            // bills shows 0.1, and a month totalling 1200 shows
                                            // 1200. Only this series does this; the other series
                                            // show 0. The same filter and sum run twice for each
                                            // nonzero month.
                                            per[0, i] = (double)Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_NPAYMENT.Value) != 0 ? (double)Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_NPAYMENT.Value) : 0.1;
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[0, i]));
                                        }
                                        Barcharts.DisplayName = "حقوق کل";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }
                                    // Same pattern as above, summing BILL_PERSUADE. Here .Value on
                                    // a null month number or a null amount throws, which ends the
                                    // call in the catch without a new diagram.
                                    if (CheckBoxEncourage.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "تشویقی";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            // An empty month sums to 0 here, with no 0.1
                                            // substitute.
                                            per[1, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_PERSUADE.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[1, i]));
                                        }
                                        Barcharts.DisplayName = "تشویقی";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }


                                    // Fills row 2 of per from BILL_NOVERTIME, month by month.
                                    if (CheckBoxOverTime.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "اضافه کاری";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[2, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_NOVERTIME.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[2, i]));
                                        }
                                        Barcharts.DisplayName = "اضافه کاری";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }


                                    // Fills row 3 from BILL_REWARD.
                                    if (CheckBoxReward.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "پاداش";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[3, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_REWARD.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[3, i]));
                                        }
                                        Barcharts.DisplayName = "پاداش";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }

                                    // Fills row 4 from BILL_EFFICIENCY.
                                    if (CheckBoxJazb.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "حق جذب";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[4, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_EFFICIENCY.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[4, i]));
                                        }
                                        Barcharts.DisplayName = "حق جذب";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }
                                    // Fills row 5 from BILL_OFRIDAY.
                                    if (CheckBoxholydayOver.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "اضافه کاری تعطیلات";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[5, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_OFRIDAY.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[5, i]));
                                        }
                                        Barcharts.DisplayName = "اضافه کاری تعطیلات";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }
                                    // Fills row 6 from BILL_MISSION.
                                    if (CheckBoxMission.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "ماموریت";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[6, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_MISSION.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[6, i]));
                                        }
                                        Barcharts.DisplayName = "ماموریت";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }


                                    // Fills row 7 from BILL_OTHERMAZAYA.
                                    if (CheckBoxSayer.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "سایر مزایا";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[7, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_OTHERMAZAYA.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[7, i]));
                                        }
                                        Barcharts.DisplayName = "سایر مزایا";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }

                                    // Fills the last row, index 8, from BILL_NOMOUNTH.
                                    if (CheckBoxPay.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "حقوق و مزایای ناخالص";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[8, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_NOMOUNTH.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[8, i]));
                                        }
                                        Barcharts.DisplayName = "حقوق و مزایای ناخالص";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }
                                    // The diagram is assigned even when no box is checked, and in
                                    // that case the chart shows no series.
                                    DevChartMain.Diagram = diangram;
                                }
                            }

                        }
                        else
                        {
                            // Deduction branch. It uses CheckBoxAbsent, CheckBoxInsurance,
                            // CheckBoxTax, CheckBoxReprimand and CheckBoxAllDeduction instead of
                            // the earnings boxes.
                            SharedDLL.TranslateLanguage.Classes.csLanguageManage language = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

                            // Repeats the reset done before the branch split. The diagram built
                            // there is replaced by this one, which has the same settings.
                            DevChartMain.Diagram.Series.Clear();
                            diangram = new XYDiagram3D();
                            diangram.SeriesDistance = 2;
                            diangram.SeriesPadding = 1;
                            diangram.BarDistance = 5;

                            List<AccountingDataContext.PayRollBill> Lbills = new List<PayRollBill>();

                            // As in the earnings branch, nothing is drawn unless
                            // RadioButtonCurrent is checked.
                            if (RadioButtonCurrent.IsChecked.Value)
                            {
                                if (ComboBoxTypePrintDay.SelectedIndex == 0)
                                {
                                    // This monthly deduction query selects on the month number
                                    // within the current year, counting only bills with BILL_Recycle null or false.
                                    Lbills = dbPayRoll.PayRollBills.Where(w => w.BILL_MONTHNUM.Value == ComboBoxListMonth.SelectedIndex + 1 && (w.BILL_Recycle == null || w.BILL_Recycle == false)
                                        && w.BILL_MONTH.Value.Date <= yeare.Date && w.BILL_MONTH.Value.Date >= years.Date).ToList();

                                    // The order of this array is tied to the checkboxes below:
                                    // absence, insurance, tax, reprimand, then total deductions.
                                    // Sums over nullable values give 0 when nothing matches.
                                    double[] data = new double[]{ Lbills.Sum(c1 => c1.BILL_ABSENCE).Value,
                                                                  Lbills.Sum(c1 => c1.BILL_SPINSURNCE).Value,
                                                                  Lbills.Sum(c1 => c1.BILL_TAX).Value,
                                                                  Lbills.Sum(c1 => c1.BILL_REBUK).Value,
                                                                  Lbills.Sum(c1 => c1.BILL_DEDUCTIONS).Value};

                                    // One series for the selected month, with one bar per checked
                                    // deduction.
                                    BarSeries3D Barcharts = new BarSeries3D();
                                    if (CheckBoxAbsent.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.Absent", "غیبت"), data[0]));
                                    if (CheckBoxInsurance.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.Premium", "حق بیمه"), data[1]));
                                    if (CheckBoxTax.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" General.Tax", "مالیات"), data[2]));
                                    if (CheckBoxReprimand.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage(" PayRoll.Reproach", "توبیخی"), data[3]));
                                    if (CheckBoxAllDeduction.IsChecked.Value)
                                        Barcharts.Points.Add(new SeriesPoint(     language.ChangLanguage("General.total deficit", "کل کسری"), data[4]));
                                    Barcharts.LabelsVisibility = true;
                                    // Same month caption as the earnings chart, with the same
                                    // throw when the selected item is not a ComboBoxItem.
                                    Barcharts.DisplayName = "  ماه  " + (ComboBoxListMonth.SelectedItem as ComboBoxItem).Content.ToString();
                                    diangram.Series.Add(Barcharts);
                                    // Shows the new single-month diagram.
                                    DevChartMain.Diagram = diangram;
                                }

                                else
                                {
                                    // The yearly deduction range is between years and yeare, both
                                    // days included, and only bills with BILL_Recycle null or false are counted.
                                    // Within that range the bills are grouped by BILL_MONTHNUM, 1
                                    // to 12.
                                    Lbills = dbPayRoll.PayRollBills.Where(w => w.BILL_MONTH.Value.Date <= yeare.Date && w.BILL_MONTH.Value.Date >= years.Date
                                        && (w.BILL_Recycle == null || w.BILL_Recycle == false)).ToList();

                                    // Five rows, one per deduction in the order above, by twelve
                                    // month columns.
                                    double[,] per = new double[5, 12];

                                    // Each checked deduction adds a twelve-point series. An empty
                                    // month draws 0, because this branch has no 0.1 substitute.
                                    if (CheckBoxAbsent.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = " غیبت";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            // In-memory .Value calls throw on a null month number
                                            // or a null amount, and that ends the call in the
                                            // catch below.
                                            per[0, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_ABSENCE.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[0, i]));
                                        }
                                        Barcharts.DisplayName = " غیبت";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }

                                    if (CheckBoxInsurance.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "حق بیمه";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[1, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_SPINSURNCE.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[1, i]));
                                        }
                                        Barcharts.DisplayName = "حق بیمه";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }

                                    if (CheckBoxTax.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "مالیات";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[2, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_TAX.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[2, i]));
                                        }
                                        Barcharts.DisplayName = "مالیات";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }

                                    if (CheckBoxReprimand.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "توبیخی";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[3, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_REBUK.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[3, i]));
                                        }
                                        Barcharts.DisplayName = "توبیخی";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }

                                    if (CheckBoxAllDeduction.IsChecked.Value)
                                    {
                                        BarSeries3D Barcharts = new BarSeries3D();
                                        Barcharts.ToolTip = "کل کسری";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            per[4, i] = Lbills.Where(c0 => c0.BILL_MONTHNUM.Value == i + 1).Sum(c1 => c1.BILL_DEDUCTIONS.Value);
                                            Barcharts.Points.Add(new SeriesPoint(Month(i + 1), per[4, i]));
                                        }
                                        Barcharts.DisplayName = "کل کسری";
                                        Barcharts.LabelsVisibility = true;
                                        diangram.Series.Add(Barcharts);
                                    }

                                    // Assigned even if no deduction box is checked, which leaves
                                    // an empty chart.
                                    DevChartMain.Diagram = diangram;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the database, the date converter or any .Value call above all end
                // here. The chart keeps whatever state it had reached.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Turns a month number into the Persian month name used as the x-axis label, with 1 as the
        /// first month of the Persian year. LoadChart only passes 1 to 12.
        /// </summary>
        string Month(int p)
        {
            switch (p)
            {
                case 1: return "فروردین"; 
                case 2: return "اردیبهشت";
                case 3: return "خرداد";
                case 4: return "تیر";
                case 5: return "مرداد";
                case 6: return "شهریور";
                case 7: return "مهر"; 
                case 8: return "آبان";
                case 9: return "آذر";
                case 10: return "دی";
                case 11: return "بهمن"; 
                case 12: return"اسفند"; 
                // Any number outside 1 to 12 gets an empty label instead of an exception.
                default: return "";
                    
            }
        
        }


        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Redraws whenever the start date changes. Errors are reported and the control stays
        /// usable.
        /// </summary>
        private void DatePickerStart_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<Nullable<DateTime>> e)
        {
            try
            {
                LoadChart();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Choosing the current-year option redraws through LoadChart's RadioButtonCurrent path.
        /// </summary>
        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadChart();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Switching between one month and the whole year rebuilds the chart in the other layout.
        /// </summary>
        private void ComboBoxTypePrintDay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                LoadChart();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Checking this box adds its bar or series on the next rebuild.
        /// </summary>
        private void CheckBoxAllSalery_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadChart();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both pickers are set to today before the redraw. LoadChart itself never reads
                // them.
                DatePickerEnd.SelectedDateTime = DateTime.Now;
                DatePickerStart.SelectedDateTime = DateTime.Now;
                LoadChart();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }




        /// <summary>
        /// Redraws only when the end date is set and is not earlier than the start. For example, a
        /// start on the 10th and an end on the 5th give no redraw. If the start has no value,
        /// .Value throws and the catch reports it.
        /// </summary>
        private void DatePickerStart_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (DatePickerEnd.SelectedDateTime.HasValue)
                {
                    // Dates are compared with .Date, so a start and end on the same day pass
                    // regardless of time.
                    if (DatePickerEnd.SelectedDateTime.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date)
                    {
                        LoadChart();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mirror of the start-picker check. It needs a start value, and the end must be on or
        /// after the start. A missing end value throws into the catch.
        /// </summary>
        private void DatePickerEnd_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime.HasValue)
                {
                    if (DatePickerEnd.SelectedDateTime.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date)
                    {
                        LoadChart();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The month combo redraws only when its dropdown closes, and only once
        /// ComboBoxTypePrintDay has a selection. Index -1 means nothing is selected.
        /// </summary>
        private void ComboBoxListMonth_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ComboBoxTypePrintDay.SelectedIndex != -1)
                    LoadChart();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shared handler for the other checkboxes. Each change rebuilds the chart from the current
        /// check states.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadChart();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
