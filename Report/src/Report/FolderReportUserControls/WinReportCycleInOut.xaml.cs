/*
 * Shows one person's attendance rows for a date range in a DevExpress grid and prints them through
 * a Stimulsoft report. The constructor stores the person and range, then picks one of two loaders
 * by flagSatti. FirstLoadFrm takes per-day rows from getMonthlyState, fills the total text boxes
 * and adds unmatched device punches. SetHourlyWorkingCalc builds rows straight from stored in/out
 * cycles and missions. Both loaders replace the shared lstAll list and bind it to dtgexenlisttest,
 * and PrintInoutp later reads that list and the total text boxes, so a printout shows what the
 * last load produced.
 */
using DataBase;
using Report.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Grid;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.FolderReportUserControls
{
    public partial class WinReportCycleInOut : Window
    {
        int personalid = 0;
        /// <summary>
        /// Chooses the cycle-based loader in the constructor and the Sati print template in
        /// PrintInoutp; only the constructor sets it.
        /// </summary>
        bool flagSatti = false;
        DateTime StartDate = DateTime.Now;
        DateTime EndDate = DateTime.Now;
        /// <summary>
        /// Rows shown in the grid and copied into the printout; each loader replaces it, and
        /// PrintInoutp reorders it.
        /// </summary>
        List<ClassCalculatepersonimOut> lstAll = new List<ClassCalculatepersonimOut>();
        List<PayRollDeviceEOC> lstDeviceNaghesInOut = new List<PayRollDeviceEOC>();
        /// <summary>
        /// The constructor fills this with the first personnel record for personalid, or null when
        /// none matches; PrintInoutp reads the name and personnel number from it.
        /// </summary>
        PayRollPersonal personinfo = new PayRollPersonal();
        /// <summary>
        /// When true, the constructor and PrintInoutp skip their SaveLog calls.
        /// </summary>
        bool flagisForlag = false;
        int OverTimeEfficency = 0;
        TimeSpan EffIn = new TimeSpan();
        TimeSpan EffOut = new TimeSpan();
        TimeSpan HolydayOverTimeAll = new TimeSpan(0, 0, 0);
        TimeSpan OverTimeAll = new TimeSpan(0, 0, 0);
        TimeSpan? AbsentTimeAll = new TimeSpan(0, 0, 0);
        TimeSpan karKardAll = new TimeSpan(0, 0, 0);
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Fields are assigned before InitializeComponent and the loader runs after it, so the
        /// loader sees the person and range and can reach the grid, columns and text boxes. With
        /// the default arguments a plain call runs FirstLoadFrm and writes the log entry.
        /// </summary>
        public WinReportCycleInOut(int _personalid, DateTime _StartDate, DateTime _EndDate, bool _flagisForlag = false, bool _flagSatti = false)
        {
            using (Gartevel_dbGartevel7 dcn = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                flagSatti = _flagSatti;
                flagisForlag = _flagisForlag;
                personalid = _personalid;
                StartDate = _StartDate;
                EndDate = _EndDate;
                InitializeComponent();
                // Translates the window's UI text through csLanguageManage before any data is
                // loaded.
                new csLanguageManage().ConvertLanguage(this, 2);
                personinfo = dcn.PayRollPersonals.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                if (flagSatti) { SetHourlyWorkingCalc(); }
                else { FirstLoadFrm(); }

                // The log entry is written even when a loader returned early or handled an error
                // in its own catch, because neither loader lets an exception out.
                if (!flagisForlag)
                    new ClassSettings().SaveLog(1675, personalid, null, null, StartDate, EndDate, null);
            }

        }

        /// <summary>
        /// Loader for the default mode. It fills lstAll with the calculated per-day state and
        /// checks the person's start date. It sums the manual overtime and absence entries and the
        /// computed columns into the total text boxes, appends unmatched device punches, then binds
        /// the sorted list to the grid.
        /// </summary>
        void FirstLoadFrm()
        {
            try
            {
                using (Gartevel_dbGartevel7 dcn = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {

                    getMonthlyState gms = new getMonthlyState();
                    // Every boolean option passed is true; the returned list becomes the grid
                    // source.
                    lstAll = gms.GetListWorkingState(personalid, StartDate, EndDate, true, true, true, true, true, true, true, true, true, true, true);

                    var perosninfo = dcn.PayRollPersonals.Where(a => a.PERSONALID == personalid && a.PERSONAL_WBDATE <= StartDate).FirstOrDefault();
                    // When no record has PERSONAL_WBDATE on or before StartDate, a warning is
                    // shown and the method returns without binding the grid or setting any total,
                    // though lstAll already holds the new rows.
                    if (perosninfo == null)
                    {
                        var datePrsonalwork = dcn.PayRollPersonals.Where(a => a.PERSONALID == personalid).Select(a => a.PERSONAL_WBDATE).FirstOrDefault();
                        // The message embeds the start date formatted as yyyy/MM/dd, or nothing
                        // when the date is null.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PercentVisitorEnteredIncorrect", "  تاریخ شروع گزارش  باید از تاریخ شروع به کار این شخص" + (datePrsonalwork.HasValue ? datePrsonalwork.Value.ToString("yyyy/MM/dd") : null) + " بزرگتر باشد  "), Lang.ChangLanguage("Message.Error", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        return;
                    }
                    // Manual entries are split by TypeOverTimeOrAbsent, 0 here for overtime and 1
                    // below for absence. Recycled entries are left out, and both ends of the range
                    // are inclusive by date.
                    List<PayRollovertimeManual> lsovertimeManual = dcn.PayRollovertimeManuals.Where(w => w.PERSONALID == personalid && w.OVERTIME_DATE.Value.Date >= StartDate.Date && w.OVERTIME_DATE.Value.Date <= EndDate.Date && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null) && w.TypeOverTimeOrAbsent == 0).ToList();
                    List<PayRollovertimeManual> lsAbsentManual = dcn.PayRollovertimeManuals.Where(w => w.PERSONALID == personalid && w.OVERTIME_DATE.Value.Date >= StartDate.Date && w.OVERTIME_DATE.Value.Date <= EndDate.Date && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null) && w.TypeOverTimeOrAbsent == 1).ToList();
                    TimeSpan timemanual = new TimeSpan(0, 0, 0);
                    TimeSpan timeAbsentmanual = new TimeSpan(0, 0, 0);
                    // Each entry's OVERTIME_TIME must have a value; a null one throws, the catch
                    // below hands it to ClassExceptions.exeption, and no total is written.
                    foreach (var item in lsovertimeManual)
                    {
                        timemanual += item.OVERTIME_TIME.Value;
                    }
                    foreach (var item in lsAbsentManual)
                    {
                        timeAbsentmanual += item.OVERTIME_TIME.Value;
                    }


                    double absenttime = 0;
                    double overtimeall = 0;
                    double holydayOver = 0;
                    double karkard = 0;
                    // These sums cover only the calculated rows, because the incomplete-punch rows
                    // are appended further down; a null in any summed field throws into the catch.
                    absenttime = lstAll.Sum(p => p.AbsenteffIn.Value.TotalMinutes);
                    overtimeall = lstAll.Sum(p => p.RegularOvertime.Value.TotalMinutes);
                    holydayOver = lstAll.Sum(p => p.HolydayOverTime.Value.TotalMinutes);
                    karkard = lstAll.Sum(p => p.katrKard.Value.TotalMinutes);


                    // Each total is rounded to whole minutes and shown as hours:minutes without
                    // zero padding, e.g. 125.4 minutes rounds to 125 and shows as 2:5. Math.Round
                    // rounds halves to even, so 90.5 becomes 90 and shows as 1:30.
                    int hoursovertimeall = (int.Parse(Math.Round(overtimeall).ToString()) / 60);
                    int minsovertlmeall = (int.Parse(Math.Round(overtimeall).ToString()) % 60);
                    txbezafekari.Text = hoursovertimeall + ":" + minsovertlmeall;

                    int hoursovertimeallholyday = (int.Parse(Math.Round(holydayOver).ToString()) / 60);
                    int minsovertlmeallholydayOver = (int.Parse(Math.Round(holydayOver).ToString()) % 60);
                    txbholydayover.Text = hoursovertimeallholyday + ":" + minsovertlmeallholydayOver;

                    int hours = (int.Parse(Math.Round(karkard).ToString()) / 60);
                    int mins = (int.Parse(Math.Round(karkard).ToString()) % 60);
                    txbSumWorkinmg.Text = hours + ":" + mins;

                    int hoursGheybat = (int.Parse(Math.Round(absenttime).ToString()) / 60);
                    int minsGheybat = (int.Parse(Math.Round(absenttime).ToString()) % 60);
                    txbGhaybat.Text = hoursGheybat + ":" + minsGheybat;

                    // Manual totals use the same format; no entries gives 0:0.
                    int hours1 = (int.Parse(Math.Round(timemanual.TotalMinutes).ToString()) / 60);
                    int mins1 = (int.Parse(Math.Round(timemanual.TotalMinutes).ToString()) % 60);
                    txbezafekariManuall.Text = hours1 + ":" + mins1;

                    int hoursAbsenmanual = (int.Parse(Math.Round(timeAbsentmanual.TotalMinutes).ToString()) / 60);
                    int minsAbsenmanual = (int.Parse(Math.Round(timeAbsentmanual.TotalMinutes).ToString()) % 60);
                    txbSumAbsentManual.Text = hoursAbsenmanual + ":" + minsAbsenmanual;

                    TimeSpan wringime = new TimeSpan(0, 0, 0);
                    // Raw device punches not yet saved are grouped by calendar day; a day with an
                    // odd number of punches has an unmatched entry or exit.
                    var lsdvs = dcn.PayRollDeviceEOCs.Where(w => w.DEVICE_PersonalId == personalid && w.DEVICE_ISSAVE == false && w.DEVICE_DATETIME.Value.Date >= StartDate.Date && w.DEVICE_DATETIME.Value.Date <= EndDate.Date).GroupBy(p => p.DEVICE_DATETIME.Value.Date);
                    foreach (var item in lsdvs)
                    {
                        // For an odd day, every punch of that day is added, not only the unmatched
                        // one. A day with 3 punches yields 3 rows, each with the punch as both in
                        // and out time, all spans zero and the incomplete in/out description.
                        int cou = int.Parse(item.Count().ToString()) % 2;
                        if (cou > 0)
                        {
                            foreach (var it in item)
                            {
                                lstAll.Add(new ClassCalculatepersonimOut(DayName(it.DEVICE_DATETIME.Value), it.DEVICE_DATETIME.Value,
                             it.DEVICE_DATETIME.Value, null, null, null,
                            personalid, true, wringime, wringime, wringime, wringime, wringime, wringime, wringime, wringime, wringime, wringime, wringime, wringime,
                            wringime, wringime, wringime, wringime, wringime, wringime, "ورود و خروج ناقص", wringime, wringime, wringime, wringime, 0, "ورود و خروج ناقص دستگاه", 0));

                            }

                        }

                    }

                    // Sorting by day and then by in time places the added punch rows among the
                    // calculated rows of the same day.
                    lstAll = lstAll.OrderBy(p => p.datetimeDay).ThenBy(w => w.Indatetime).ToList();
                    dtgexenlisttest.ItemsSource = lstAll;

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Colors alternate rows by their 1-based index: rows 2, 4, 6 get LightSkyBlue and rows 1,
        /// 3, 5 get white. Rows whose DataContext is not a ClassCalculatepersonimOut keep their
        /// background.
        /// </summary>
        private void dtgexenlist_LoadingRow1(object sender, DataGridRowEventArgs e)
        {
            try
            {
                ClassCalculatepersonimOut exenlist = e.Row.DataContext as ClassCalculatepersonimOut;
                if (exenlist != null)
                {
                    ClassCalculatepersonimOut class1 = e.Row.Item as ClassCalculatepersonimOut;
                    int rowIndex = e.Row.GetIndex() + 1;
                    if (rowIndex % 2 == 0)
                    {
                        e.Row.Background = new SolidColorBrush(Colors.LightSkyBlue);
                    }
                    else
                    {
                        e.Row.Background = new SolidColorBrush(Colors.White);
                    }

                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Turns lstAll into one print row per entry. It also builds a header object holding the
        /// person and the totals read back from the text boxes, so a loader must have run first.
        /// </summary>
        public void PrintInoutp()
        {
            try
            {

                // Every row from either loader carries the same personalid, and OrderBy is stable,
                // so this sort keeps the loader's order; the date order is applied to the print
                // rows below.
                lstAll = lstAll.OrderBy(p => p.PERSONALID).ToList();
                List<ClassPrintExitEnter> lsepr = new List<ClassPrintExitEnter>();
                foreach (var item in lstAll)
                {
                    ClassPrintExitEnter epnewe = new ClassPrintExitEnter();
                    epnewe.PERSONALID = item.PERSONALID;
                    epnewe.DateTimeIn = item.Indatetime;
                    epnewe.DateTimeOut = item.Outdatetime;
                    epnewe.DateTimeInShift = item.InShiftdatetime;
                    epnewe.DateTimeOutShift = item.OutShiftdatetime;
                    epnewe.overtime1 = item.RegularOvertime;
                    epnewe.absent1 = item.AbsenteffIn;
                    // personinfo is read for every row; when it is null this throws, the catch
                    // reports it, and no report opens.
                    epnewe.Npersonal = personinfo.PERSONAL_NPERSSONAL;
                    epnewe.dscript = item.DayNameofweek;
                    epnewe.gheybatpr = item.AbsentAll;
                    epnewe.TotalabsentAll = epnewe.TotalabsentAll + item.AbsentAll;
                    epnewe.LeaveSum = item.SumLeave;
                    epnewe.MissionSum = item.mission;
                    epnewe.WorkingInDay = item.katrKard;
                    // The current cmbColor choice is copied onto every row as its index.
                    epnewe.colorRow = cmbColor.SelectedIndex;
                    epnewe.DateTimeDay = item.datetimeDay;
                    epnewe.DescriptionDay = item.DescriptionDay;
                    // Holiday overtime is passed as text, empty when the value is null.
                    epnewe.HolydayOver = item.HolydayOverTime == null ? "" : item.HolydayOverTime.Value.ToString();
                    lsepr.Add(epnewe);
                }

                PersonProfileClassPrint epr = new PersonProfileClassPrint();
                epr.PersonFamily = personinfo.PERSONAL_NAME + " " + personinfo.PERSONAL_FAMILY;
                epr.PrintDate = DateTime.Now;
                epr.FromDate = StartDate;
                epr.Todate = EndDate;
                // The header takes the totals exactly as displayed, in the h:m format; in the
                // cycle mode the loader sets only txbSumWorkinmg, so the others keep whatever the
                // window shows.
                epr.string1 = txbezafekari.Text;
                // Both string5 and GheybatDasti take the manual absence total.
                epr.string5 = txbSumAbsentManual.Text;
                epr.string2 = txbholydayover.Text;
                epr.string4 = txbSumWorkinmg.Text;
                epr.string3 = txbGhaybat.Text;
                epr.EzafekariDasti = txbezafekariManuall.Text;
                epr.GheybatDasti = txbSumAbsentManual.Text;
                var report = new Stimulsoft.Report.StiReport();
                // Print rows are ordered by day; a row with no DateTimeDay throws here.
                var lsrprintent = lsepr.OrderBy(p => p.DateTimeDay.Value.Date).ToList();
                // The template is read from the PrintPayRoll folder under the current working
                // directory, with the Sati variant for the cycle mode.
                if (flagSatti) { report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\EnterExitPeintSingleCyclicSati.mrt"); }
                else { report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\EnterExitPeintSingleCyclic.mrt"); }
                // The header and rows are registered under the names PersonDef and EnterExitPrint,
                // which have to match the business object names used in the loaded .mrt template.
                report.RegBusinessObject("PersonDef", epr);
                report.RegBusinessObject("EnterExitPrint", lsrprintent);
                if (!flagisForlag)
                {
                    new ClassSettings().SaveLog(1615, personalid, null, null, StartDate, EndDate, null);
                }
                // Compiling comes after registration so the template's compiled code can see the
                // registered objects; Show then opens the viewer.
                report.Compile();
                report.Show();

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }


        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintInoutp();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loader for the cycle mode. It hides the columns this mode leaves at zero and walks the
        /// range one day at a time. Each stored in/out cycle gets a row, a day without cycles gets
        /// one empty row, and the worked time is totalled into txbSumWorkinmg.
        /// </summary>
        public void SetHourlyWorkingCalc()
        {
            try
            {
                using (Gartevel_dbGartevel7 dcn = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    col4.Visible = false; col5.Visible = false; col6.Visible = false; col7.Visible = false; col8.Visible = false;
                    col9.Visible = false; col10.Visible = false; col13.Visible = false; col14.Visible = false; col15.Visible = false;
                    col16.Visible = false; col17.Visible = false; col18.Visible = false; col19.Visible = false;
                    // The list is rebuilt from scratch, so no rows from an earlier load remain.
                    lstAll = new List<ClassCalculatepersonimOut>();
                    // Cycles and missions are matched by the date of their in time, so a cycle
                    // that ends after midnight counts fully on its start day.
                    List<PayRollInOutCycle> lscycle = dcn.PayRollInOutCycles.Where(w => w.PERSONALID == personalid && w.INOUTCTCLE_IN.Value.Date >= StartDate.Date && w.INOUTCTCLE_IN.Value.Date <= EndDate.Date && (w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null)).ToList();
                    List<PayRollMission> lsMission = dcn.PayRollMissions.Where(w => w.PERSONALID == personalid && (w.MISSION_Recycle == false || w.MISSION_Recycle == null) && w.MISSION_INDATETIME.Value.Date <= EndDate.Date && w.MISSION_INDATETIME.Value.Date >= StartDate.Date).ToList();
                    // Inclusive day count: StartDate on the 1st and EndDate on the 3rd gives 2 + 1
                    // = 3 passes; an EndDate before StartDate gives zero or less, and no rows are
                    // built.
                    int dayentekhab = int.Parse((EndDate.Date - StartDate.Date).TotalDays.ToString()) + 1;
                    // dttake starts at midnight of StartDate and moves one day at the end of each
                    // pass.
                    DateTime dttake = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, 0, 0, 0);
                    for (int i = 0; i < dayentekhab; i++)
                    {
                        TimeSpan missiontime = new TimeSpan(0, 0, 0);
                        // The recycled check repeats the filter already applied when lscycle was
                        // loaded.
                        List<PayRollInOutCycle> lscycletake = lscycle.Where(w => w.INOUTCTCLE_IN.Value.Date == dttake.Date &&
                            (w.INOUTCTCLE_Recycle==false||w.INOUTCTCLE_Recycle==null)).ToList();
                        List<PayRollMission> lsmissiontake = lsMission.Where(w => w.MISSION_INDATETIME.Value.Date == dttake.Date).ToList();
                        // Mission time is the sum of out minus in for the day's missions, e.g.
                        // 09:00 to 11:30 plus 14:00 to 15:00 gives 3:30.
                        foreach (var item in lsmissiontake)
                        {
                            // A mission with no out time yet adds nothing to the day's mission
                            // time.
                            if (item.MISSION_OUTDATETIME.HasValue)
                                missiontime = missiontime + (item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value);
                        }
                        TimeSpan wringhuors = new TimeSpan(0, 0, 0);
                        if (lscycletake.Count > 0)
                        {
                            TimeSpan karkard = new TimeSpan(0, 0, 0);
                            // Worked time builds up across the day's cycles in list order; a cycle
                            // with no out time adds nothing but still gets its own row.
                            for (int o = 0; o < lscycletake.Count; o++)
                            {

                                if (lscycletake[o].INOUTCTCLE_OUT.HasValue)
                                    karkard = karkard + (lscycletake[o].INOUTCTCLE_OUT.Value - lscycletake[o].INOUTCTCLE_IN.Value);
                                // Only the day's last row carries the accumulated worked time and
                                // the mission time, so each day's amounts appear once; earlier
                                // rows pass zero spans. With cycles 08:00 to 12:00 and 13:00 to
                                // 17:00, the first row carries zero and the second carries 8:00.
                                // The last row's label puts the day name first, the others put the
                                // date first.
                                if (o == lscycletake.Count - 1)
                                {

                                    lstAll.Add(new ClassCalculatepersonimOut(DayName(dttake) + " " + dttake.ToShortDateString(), dttake,
                                        lscycletake[o].INOUTCTCLE_IN, lscycletake[o].INOUTCTCLE_OUT, null, null,
                                       personalid, true, wringhuors, wringhuors, wringhuors, wringhuors, karkard, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, missiontime,
                                       wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, "", wringhuors, wringhuors, wringhuors, wringhuors, 0, "", 0));


                                }
                                else
                                {
                                    lstAll.Add(new ClassCalculatepersonimOut(dttake.ToShortDateString() + " " + DayName(dttake), dttake,
                                    lscycletake[o].INOUTCTCLE_IN, lscycletake[o].INOUTCTCLE_OUT, null, null,
                                       personalid, true, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors,
                                       wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, "", wringhuors, wringhuors, wringhuors, wringhuors, 0, "", 0));


                                }

                            }

                        }
                        else
                        {

                            // A day with no cycles still gets one row with no in or out times,
                            // carrying that day's mission time, so mission-only days stay visible.
                            lstAll.Add(new ClassCalculatepersonimOut(dttake.ToShortDateString() + " " + DayName(dttake), dttake,
                             null, null, null, null,
                           personalid, true, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, missiontime,
                            wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, wringhuors, "", wringhuors, wringhuors, wringhuors, wringhuors, 0, "", 0));

                        }
                        dttake = dttake.AddDays(1);

                    }

                    // Total worked time uses the same unpadded h:m format as FirstLoadFrm; a null
                    // katrKard on any row throws into the catch, and the grid is not bound.
                    double wokrintoday = lstAll.Sum(p => p.katrKard.Value.TotalMinutes);

                    int hourskatrkard = (int.Parse(Math.Round(wokrintoday).ToString()) / 60);
                    int minshourskatrkard = (int.Parse(Math.Round(wokrintoday).ToString()) % 60);
                    txbSumWorkinmg.Text = hourskatrkard + ":" + minshourskatrkard;

                    dtgexenlisttest.ItemsSource = lstAll;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps the date's weekday to a translated name, passing the Persian name as
        /// ChangLanguage's fallback text; all seven weekdays have a branch, so the empty start
        /// value is never returned.
        /// </summary>
        public string DayName(DateTime _datetimein)
        {
            csLanguageManage lngmng = new csLanguageManage();
            string  dayname = "";
            if (_datetimein.Date.DayOfWeek == DayOfWeek.Friday)
                dayname = lngmng.ChangLanguage(" General.Friday", "جمعه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Saturday)
                dayname = lngmng.ChangLanguage(" General.Saturday", "شنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Sunday)
                dayname = lngmng.ChangLanguage(" General.Sunday", "یکشنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Monday)
                dayname = lngmng.ChangLanguage(" General.Monday", "دوشنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Tuesday)
                dayname = lngmng.ChangLanguage(" General.Tuesday", "سه شنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Wednesday)
                dayname = lngmng.ChangLanguage(" General.Wednesday", "چهار شنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Thursday)
                dayname = lngmng.ChangLanguage(" General.Thursday", "پنج شنبه");

            return dayname;

        }

        private void dtgexenlisttest_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void dtgexenlist_LoadingRow1(object sender, RoutedEventArgs e)
        {


        }

        /// <summary>
        /// Replaces all of the grid's format conditions with a single one that fills the whole row
        /// green where fieldName equals a zero TimeSpan, so only one highlight is active at a time.
        /// </summary>
        private void SetColorize(string fieldName, string expression)
        {
            FormatConditionCollection FCconditionColection = (dtgexenlisttest.View as TableView).FormatConditions;
            FCconditionColection.Clear();
            FormatCondition FCconditionIndividual = new FormatCondition();
            FCconditionIndividual.ApplyToRow = true;
            FCconditionIndividual.FieldName = fieldName;
            FCconditionIndividual.ValueRule = DevExpress.Xpf.Core.ConditionalFormatting.ConditionRule.Equal;
            FCconditionIndividual.Value1 = new TimeSpan(0, 0, 0);
            FCconditionIndividual.PredefinedFormatName = "GreenFillWithDarkGreenText";
            FCconditionColection.Add(FCconditionIndividual);
            this.dtgexenlisttest.UpdateDefaultStyle();
            this.dtgexenlisttest.UpdateLayout();
        }

        /// <summary>
        /// Highlights rows whose AbsenteffIn is zero.
        /// </summary>
        private void StackPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string exp = "[AbsenteffIn] == '00:00:00'";
            this.SetColorize("AbsenteffIn", exp);
        }

        /// <summary>
        /// Highlights rows whose RegularOvertime is zero.
        /// </summary>
        private void StackPanel_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            string exp = "[RegularOvertime] == '00:00:00'";
            this.SetColorize("RegularOvertime", exp);
        }

        /// <summary>
        /// This handler and the next one both highlight rows whose HolydayOverTime is zero.
        /// </summary>
        private void StackPanel_MouseLeftButtonUp_2(object sender, MouseButtonEventArgs e)
        {
            string exp = "[HolydayOverTime] == '00:00:00' ";
            this.SetColorize("HolydayOverTime", exp);
        }

        private void StackPanel_MouseLeftButtonUp_3(object sender, MouseButtonEventArgs e)
        {
            string exp = "[HolydayOverTime] == '00:00:00'";
            this.SetColorize("HolydayOverTime", exp);
        }

        private void StackPanel_MouseLeftButtonUp_4(object sender, MouseButtonEventArgs e)
        {
            // Highlights rows whose katrKard is zero.
            string exp = "[katrKard] == '00:00:00'";
            this.SetColorize("katrKard", exp);
        }
    

        private void StackPanel_MouseLeftButtonUp_5(object sender, MouseButtonEventArgs e)
        {

        }

      
    }

   
}
