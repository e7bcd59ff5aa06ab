/*
 * Part of a WPF window that shows one person's entry and exit records for the range StartDayy to
 * EndDayy and prints them. On load it reads the legal-status settings to fill the Thursday and
 * other time spans. It then sets the title and the date-range caption and calls searchExitDay.
 * Each filter handler reruns searchExitDay over the same range. All_Checked does so only once
 * Flagload has been set by the load handler. ButtonPrint_Click maps Source into print rows plus a
 * header object and passes them to a Stimulsoft report template. ShowDayOfWeek and Device1Enter
 * are helpers for weekday shift times and for collecting unmatched device punches into deviceo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using SharedDLL.TranslateLanguage;
using Stimulsoft.Report;
using System.Data;
using System.IO;
using Report.Class;

namespace Report.FolderReportUserControls
{
    public partial class WinPrintExitEnter : Window
    {
        /// <summary>
        /// Picks the person's private shift times for the weekday of dateTimeSelection. Each
        /// weekday has its own branch, and each branch fills the same four slots from that day's
        /// nullable columns and returns at once.
        /// </summary>
        public TimeSpan[] ShowDayOfWeek(DateTime dateTimeSelection, PersonalTableNew PT)
        {
            // Slot layout is [0] first entry, [1] second entry, [2] first exit, [3] second exit. A
            // slot whose column is null keeps its default of TimeSpan.Zero. For example, a
            // Saturday with INSAT1 = 08:00, OUTSAT1 = 16:00 and no second shift gives [08:00,
            // 00:00, 16:00, 00:00].
            TimeSpan[] AMV = new TimeSpan[4];
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Saturday)
            {
                if (PT.SETSHIFTPRIVATE_INSAT1.HasValue)
                    AMV[0] = PT.SETSHIFTPRIVATE_INSAT1.Value;
                if (PT.SETSHIFTPRIVATE_INSAT2.HasValue)
                    AMV[1] = PT.SETSHIFTPRIVATE_INSAT2.Value;
                if (PT.SETSHIFTPRIVATE_OUTSAT1.HasValue)
                    AMV[2] = PT.SETSHIFTPRIVATE_OUTSAT1.Value;
                if (PT.SETSHIFTPRIVATE_OUTSAT2.HasValue)
                    AMV[3] = PT.SETSHIFTPRIVATE_OUTSAT2.Value;
                return AMV;
            }

            if (dateTimeSelection.DayOfWeek == DayOfWeek.Sunday)
            {
                if (PT.SETSHIFTPRIVATE_INSUN1.HasValue)
                    AMV[0] = PT.SETSHIFTPRIVATE_INSUN1.Value;
                if (PT.SETSHIFTPRIVATE_INSUN2.HasValue)
                    AMV[1] = PT.SETSHIFTPRIVATE_INSUN2.Value;
                if (PT.SETSHIFTPRIVATE_OUTSUN1.HasValue)
                    AMV[2] = PT.SETSHIFTPRIVATE_OUTSUN1.Value;
                if (PT.SETSHIFTPRIVATE_OUTSUN2.HasValue)
                    AMV[3] = PT.SETSHIFTPRIVATE_OUTSUN2.Value;
                return AMV;
            }

            if (dateTimeSelection.DayOfWeek == DayOfWeek.Monday)
            {
                if (PT.SETSHIFTPRIVATE_INMON1.HasValue)
                    AMV[0] = PT.SETSHIFTPRIVATE_INMON1.Value;
                if (PT.SETSHIFTPRIVATE_INMON2.HasValue)
                    AMV[1] = PT.SETSHIFTPRIVATE_INMON2.Value;
                if (PT.SETSHIFTPRIVATE_OUTMON1.HasValue)
                    AMV[2] = PT.SETSHIFTPRIVATE_OUTMON1.Value;
                if (PT.SETSHIFTPRIVATE_OUTMON2.HasValue)
                    AMV[3] = PT.SETSHIFTPRIVATE_OUTMON2.Value;
                return AMV;
            }

            if (dateTimeSelection.DayOfWeek == DayOfWeek.Tuesday)
            {
                if (PT.SETSHIFTPRIVATE_INTUE1.HasValue)
                    AMV[0] = PT.SETSHIFTPRIVATE_INTUE1.Value;
                if (PT.SETSHIFTPRIVATE_INTUE2.HasValue)
                    AMV[1] = PT.SETSHIFTPRIVATE_INTUE2.Value;
                if (PT.SETSHIFTPRIVATE_OUTTUE1.HasValue)
                    AMV[2] = PT.SETSHIFTPRIVATE_OUTTUE1.Value;
                if (PT.SETSHIFTPRIVATE_OUTTUE2.HasValue)
                    AMV[3] = PT.SETSHIFTPRIVATE_OUTTUE2.Value;
                return AMV;
            }

            if (dateTimeSelection.DayOfWeek == DayOfWeek.Wednesday)
            {
                if (PT.SETSHIFTPRIVATE_INWEN1.HasValue)
                    AMV[0] = PT.SETSHIFTPRIVATE_INWEN1.Value;
                if (PT.SETSHIFTPRIVATE_INWEN2.HasValue)
                    AMV[1] = PT.SETSHIFTPRIVATE_INWEN2.Value;
                if (PT.SETSHIFTPRIVATE_OUTWEN1.HasValue)
                    AMV[2] = PT.SETSHIFTPRIVATE_OUTWEN1.Value;
                if (PT.SETSHIFTPRIVATE_OUTWEN2.HasValue)
                    AMV[3] = PT.SETSHIFTPRIVATE_OUTWEN2.Value;
                return AMV;
            }

            if (dateTimeSelection.DayOfWeek == DayOfWeek.Thursday)
            {
                if (PT.SETSHIFTPRIVATE_INTHUR1.HasValue)
                    AMV[0] = PT.SETSHIFTPRIVATE_INTHUR1.Value;
                if (PT.SETSHIFTPRIVATE_INTHUR2.HasValue)
                    AMV[1] = PT.SETSHIFTPRIVATE_INTHUR2.Value;
                if (PT.SETSHIFTPRIVATE_OUTTHUR1.HasValue)
                    AMV[2] = PT.SETSHIFTPRIVATE_OUTTHUR1.Value;
                if (PT.SETSHIFTPRIVATE_OUTTHUR2.HasValue)
                    AMV[3] = PT.SETSHIFTPRIVATE_OUTTHUR2.Value;
                return AMV;
            }

            if (dateTimeSelection.DayOfWeek == DayOfWeek.Friday)
            {
                if (PT.SETSHIFTPRIVATE_INFRI1.HasValue)
                    AMV[0] = PT.SETSHIFTPRIVATE_INFRI1.Value;
                if (PT.SETSHIFTPRIVATE_INFRI2.HasValue)
                    AMV[1] = PT.SETSHIFTPRIVATE_INFRI2.Value;
                if (PT.SETSHIFTPRIVATE_OUTFRI1.HasValue)
                    AMV[2] = PT.SETSHIFTPRIVATE_OUTFRI1.Value;
                if (PT.SETSHIFTPRIVATE_OUTFRI2.HasValue)
                    AMV[3] = PT.SETSHIFTPRIVATE_OUTFRI2.Value;
                return AMV;
            }

            return AMV;
        }
        /// <summary>
        /// Loads the legal-status times this window uses, fills the title and caption, and runs the
        /// first search. All of this uses one context that is disposed when the using block ends.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

           
            using (var entities = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                // Set first, so All_Checked runs searchExitDay only after this point. A Checked
                // event raised before the window has loaded therefore does nothing.
                Flagload = true;
                // The private legal-status row is looked up per person. The public one is simply
                // the first row of its table.
                leagalprivate = entities.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                leagalpublic = entities.PayRollLegalStatusPublics.FirstOrDefault();

                // The system setting is matched by its English name. flagThisdeffrent is only ever
                // set to true here and is never cleared in this method, so a missing row or a
                // false flag leaves it at its previous value.
                var Settingg = entities.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayEffecencyOvertimeFlag").FirstOrDefault();
                if (Settingg != null)
                {
                    if (Settingg.SETTINGSYSTEM_FLAG == true)
                    {
                        flagThisdeffrent = true;
                    }
                }

                // With no private row, the Thursday start and end come from the public row.
                // Otherwise they come from the person's private row. TESTh and TEETH come from the
                // public row in both branches. Seconds are dropped by rebuilding each value from
                // hours and minutes, so 07:30:45 becomes 07:30:00. A null column throws on .Value,
                // and the catch below then reports it, so searchExitDay is not reached.
                if (leagalprivate == null)
                {
                    TES = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_TBTHURSDAY.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_TBTHURSDAY.Value.Minutes, 0);
                    TEE = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_TETHURSDAY.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_TETHURSDAY.Value.Minutes, 0);

                    TESTh = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_NSWHOURS.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_NSWHOURS.Value.Minutes, 0);
                    TEETH = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_NEWHOURS.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_NEWHOURS.Value.Minutes, 0);
                }
                else
                {
                    TES = new TimeSpan(leagalprivate.LEGALSTATUSPRIVATE_TBTHURSDAY.Value.Hours, leagalprivate.LEGALSTATUSPRIVATE_TBTHURSDAY.Value.Minutes, 0);
                    TEE = new TimeSpan(leagalprivate.LEGALSTATUSPRIVATE_TETHURSDAY.Value.Hours, leagalprivate.LEGALSTATUSPRIVATE_TETHURSDAY.Value.Minutes, 0);

                    TESTh = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_NSWHOURS.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_NSWHOURS.Value.Minutes, 0);
                    TEETH = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_NEWHOURS.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_NEWHOURS.Value.Minutes, 0);
                }

                this.Title = namefamily;
                // The caption shows "from date … to date" with localized labels and the Persian
                // text as fallback. Dates are formatted with the current culture's short date
                // pattern.
                txb.Text = "  " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + "  " + StartDayy.Date.ToShortDateString() +
                    "  " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + "  " + EndDayy.Date.ToShortDateString();

                // Runs after all the time spans above are set, because the search works from the
                // state this method fills in.
                searchExitDay(StartDayy, EndDayy);

            }
            }
            catch(Exception ex)
            {
                // Any failure during loading goes to the shared exception handler, and the window
                // stays open.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtgexenlist_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Stripes the grid, but only for rows bound to PersonalTableNew. The one-based row number
        /// decides the colour: grid index 0 gives 1 (odd, white), and index 1 gives 2 (even, light
        /// sky blue).
        /// </summary>
        private void dtgexenlist_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                var sh = e.Row.DataContext as PersonalTableNew;
                if (sh != null)
                {
                    var student = e.Row.Item as PersonalTableNew;

                    int i = e.Row.GetIndex() + 1;
                    if ((i) % 2 == 0)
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
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Early_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                searchExitDay(StartDayy, EndDayy);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Later_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                searchExitDay(StartDayy, EndDayy);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void EzafeKari_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                searchExitDay(StartDayy, EndDayy);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void All_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike the other filter handlers, this one is gated by Flagload, so it has no
                // effect before Window_Loaded_1 has started.
                if (Flagload)
                    searchExitDay(StartDayy, EndDayy);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the printable report from the rows currently in Source. The template is chosen by
        /// whether any row has a second entry time.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Becomes true as soon as any row has a second entry time. It then selects the
                // two-shift template EnterExitPeintSingle2.mrt instead of the single one.
                bool flag22 = false;

                // Reassigns the Source field itself, so the list stays sorted by PERSONALID after
                // printing.
                Source = Source.OrderBy(p => p.PERSONALID).ToList();

                List<ClassPrintExitEnter> prntprnt = new List<ClassPrintExitEnter>();
                foreach (var item in Source)
                {
                    ClassPrintExitEnter cp = new ClassPrintExitEnter();

                    cp.PERSONALID = item.PERSONALID;
                    cp.dateEnEx = item.TIMEENTRYANDEXIT_DATE;
                    cp.enter1 = item.TIMEENTRYANDEXIT_ENTRYTIME_1;
                    cp.enter2 = item.TIMEENTRYANDEXIT_ENTRYTIME_2;
                    cp.exit1 = item.TIMEENTRYANDEXIT_EXTIME_1;
                    cp.exit2 = item.TIMEENTRYANDEXIT_EXTIME_2;
                    cp.absent1 = item.ABSENT_VALUETIME_1;
                    cp.absent2 = item.ABSENT_VALUETIME_2;
                    cp.overtime1 = item.OVERTIME_VALUETIME_1;
                    cp.overtime2 = item.OVERTIME_VALUETIME_2;
                    cp.HolydayOver = item.Tools_ColorPersent;
                    cp.Npersonal = item.PERSONAL_NPERSSONAL;
                    cp.shiftenter1 = item.SETSHIFT_IN1;
                    cp.shiftenter2 = item.SETSHIFT_IN2;

                    cp.shiftexit1 = item.SETSHIFT_OUT1;
                    cp.shifexit2 = item.SETSHIFT_OUT2;

                    cp.dscript = item.ADVANCED_DESCRIPTION;
                    cp.gheybatpr = item.ABSENT_ETIME;

                    cp.LeaveSum = item.SumLeave;
                    cp.MissionSum = item.SumMission;
                    cp.WorkingInDay = item.SumWorkingTime;
                    // The same combo index is copied into every row, so the template applies one
                    // colour choice to the whole report.
                    cp.colorRow = cmbColor.SelectedIndex;

                    prntprnt.Add(cp);
                    if (item.TIMEENTRYANDEXIT_ENTRYTIME_2.HasValue)
                    {
                        flag22 = true;
                    }
                }


                PersonProfileClassPrint PersonDef = new PersonProfileClassPrint();
                PersonDef.PersonFamily = namefamily;
                PersonDef.PrintDate = DateTime.Now;
                PersonDef.FromDate = StartDayy;
                PersonDef.Todate = EndDayy;

                // Total of the first overtime column in whole minutes, written as hours:minutes
                // without zero padding. For example, 135 minutes gives "2:15" and 65 minutes gives
                // "1:5". Since sums is rounded to zero decimals, its text parses as an int. A
                // total of zero leaves string1 unset.
                var sums = Math.Round(Source.Sum(p => p.OVERTIME_VALUETIME_1.HasValue ? p.OVERTIME_VALUETIME_1.Value.TotalMinutes : 0), 0);
                if (sums != 0)
                {
                    int h11 = int.Parse(sums.ToString()) / 60;
                    double m11 = sums % 60;

                    PersonDef.string1 = h11 + ":" + m11;
                }

                // Both totals are taken as displayed text from the window's text blocks rather
                // than recomputed here.
                PersonDef.string2 = txbholydayover.Text;
                PersonDef.string4 = txbSumWorkinmg.Text;


                // Same formatting as string1, applied to the ABSENT_ETIME column.
                var sums2 = Math.Round(Source.Sum(p => p.ABSENT_ETIME.HasValue ? p.ABSENT_ETIME.Value.TotalMinutes : 0), 0);
                if (sums2 != 0)
                {
                    int h12 = int.Parse(sums2.ToString()) / 60;
                    double m12 = sums2 % 60;

                    PersonDef.string3 = h12 + ":" + m12;
                }

                // The templates are looked up in a PrintPayRoll folder under the current working
                // directory. If that folder is missing, nothing is printed and no message is
                // shown.
                if (System.IO.Directory.Exists(System.Environment.CurrentDirectory + "\\PrintPayRoll"))
                {
                    if (flag22 == false)
                    {
                        StiReport Report = new StiReport();
                        Report.Load(System.Environment.CurrentDirectory + "\\PrintPayRoll" + "\\EnterExitPeintSingle.mrt");
                        Report.RegBusinessObject("PersonDef", PersonDef);
                        // Rows go to the report ordered by date. A row with a null date throws on
                        // .Value, and the catch reports it.
                        Report.RegBusinessObject("EnterExitPrint", prntprnt.OrderBy(p => p.dateEnEx.Value.Date));
                        // The template is compiled after the business objects are registered and
                        // then opened in the report viewer.
                        Report.Compile();
                        Report.Show();
                    }
                    else
                    {
                        StiReport Report = new StiReport();
                        Report.Load(System.Environment.CurrentDirectory + "\\PrintPayRoll" + "\\EnterExitPeintSingle2.mrt");
                        Report.RegBusinessObject("PersonDef", PersonDef);
                        Report.RegBusinessObject("EnterExitPrint", prntprnt.OrderBy(p => p.dateEnEx.Value.Date));
                        Report.Compile();
                        Report.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reruns the search for this filter. On failure it shows the exception message in a
        /// message box instead of calling the shared handler.
        /// </summary>
        private void EzafeKaripermission_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                searchExitDay(StartDayy, EndDayy);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

     


        /// <summary>
        /// Reruns the search for the unknown entry/exit filter.
        /// </summary>
        private void UnknownInOut_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                searchExitDay(StartDayy, EndDayy);
            }
            catch (Exception izi)
            {
                SharedDLL.ClassExceptions.exeption(izi, "");
            }
        }

        /// <summary>
        /// Collects the person's unsaved device punches on days with an odd number of punches into
        /// deviceo. An odd count means at least one entry or exit on that day has no partner. Each
        /// collected punch has its DEVICE_RawData overwritten with the localized weekday name. No
        /// save is called in this method.
        /// </summary>
        private void Device1Enter()
        {

            try
            {
                using (var entities = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Only punches with DEVICE_ISSAVE false, for this personalid, and whose
                    // calendar date lies in StartDayy..EndDayy inclusive are loaded into memory.
                    var device = entities.PayRollDeviceEOCs.Where(w => w.DEVICE_ISSAVE == false && w.DEVICE_DATETIME.Value.Date >= StartDayy.Date && w.DEVICE_DATETIME.Value.Date <= EndDayy.Date && w.DEVICE_PersonalId == personalid).ToList();

                    // Groups by calendar date. The loop then takes each day's punches again from
                    // the full list by that key, which yields the same rows as the group.
                    var pphp = device.GroupBy(p => p.DEVICE_DATETIME.Value.Date).ToList();
                    foreach (var item in pphp)
                    {
                        var pro = device.Where(w => w.DEVICE_DATETIME.Value.Date == item.Key.Date).ToList();
                        // Three punches on one day (for example in 08:00, out 12:00, in 13:00)
                        // give an odd count, so all three are added. A day with two or four
                        // punches is skipped entirely.
                        if (int.Parse(pro.Count.ToString()) % 2 != 0)
                        {
                            foreach (var item2 in pro)
                            {
                                PayRollDeviceEOC dt = new PayRollDeviceEOC();
                                // dt ends up referring to the same object as item2, so the weekday
                                // name written into item2 below is what gets added to deviceo.
                                dt = item2;

                                // Exactly one of these seven checks matches, because each tests a
                                // different DayOfWeek value.
                                if (item.Key.Date.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    item2.DEVICE_RawData = Lang.ChangLanguage("General.Saturday", "شنبه");
                                }
                                if (item.Key.Date.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    item2.DEVICE_RawData = Lang.ChangLanguage("General.Sunday", "یکشنبه");
                                }
                                if (item.Key.Date.DayOfWeek == DayOfWeek.Monday)
                                {
                                    item2.DEVICE_RawData = Lang.ChangLanguage("General.Monday", "دوشنبه");
                                }
                                if (item.Key.Date.DayOfWeek == DayOfWeek.Tuesday)
                                {
                                    item2.DEVICE_RawData = Lang.ChangLanguage("General.Tuesday", "سه شنبه");
                                }
                                if (item.Key.Date.DayOfWeek == DayOfWeek.Wednesday)
                                {
                                    item2.DEVICE_RawData = Lang.ChangLanguage("General.Wednesday", "چهارشنبه");
                                }
                                if (item.Key.Date.DayOfWeek == DayOfWeek.Thursday)
                                {
                                    item2.DEVICE_RawData = Lang.ChangLanguage("General.Thursday", "پنجشنبه");
                                }
                                if (item.Key.Date.DayOfWeek == DayOfWeek.Friday)
                                {
                                    item2.DEVICE_RawData = Lang.ChangLanguage("General.Friday", "جمعه");
                                }

                                // deviceo is not cleared here, so calling this method again
                                // appends the same days a second time.
                                deviceo.Add(dt);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Reruns the search when the leave filter is chosen.
        /// </summary>
        private void rdoLeave_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                searchExitDay(StartDayy, EndDayy);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reruns the search when the mission filter is chosen.
        /// </summary>
        private void RdoMission_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                searchExitDay(StartDayy, EndDayy);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
