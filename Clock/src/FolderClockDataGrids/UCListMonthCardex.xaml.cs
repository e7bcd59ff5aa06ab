/*
 * Builds and shows one person's attendance for a date range in a WPF DataGrid, with rows for
 * stored entry/exit records, missions, leaves, holidays and empty working days. On load,
 * UserControl_Loaded_1 fetches the missions and leaves that touch the range, uses the private or
 * public shift to decide whether the second-shift columns stay, and then calls ReadFromExitEnter.
 * ReadFromExitEnter walks the range day by day, calling dayofweekcal to refresh the shared shift
 * fields and bj before each row, and binds listm to the grid. Rows are coloured by TypeIO and
 * inline edits are cancelled. Enter or double-click opens a TimePickerManual dialog at the cell
 * and then moves the current cell; checkheader, set by those handlers, tells
 * InsertTimeEntryAndExit which time to copy into a new record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DataBase;
using Clock.Class;
using System.Windows.Input;
using System.Windows.Media;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for UCListMonthCardex.xaml
    /// </summary>
    public partial class UCListMonthCardex : UserControl
    {
        /// <summary>
        /// Parent control handed unchanged to every TimePickerManual dialog opened from the key and
        /// double-click handlers.
        /// </summary>
        UCCardexMonth uccardexmonth;
        /// <summary>
        /// Personnel id that filters every query here; it is also copied into each row's
        /// personalId, which InsertTimeEntryAndExit later uses as its key.
        /// </summary>
        int pid = 0;
        /// <summary>
        /// Inclusive bounds of the listed range. Only their Date parts are compared or counted, so
        /// a time of day on either bound changes nothing.
        /// </summary>
        DateTime startmionth;
        DateTime endMonth;
        /// <summary>
        /// Set to true by PrivateShift or PUblicShift when no weekday has a second-shift entry
        /// time, and read once on load to remove the second pair of time columns. No code here sets
        /// it back to false.
        /// </summary>
        bool flagShift2 = false;
        ConvertorDateAndTime DTconver = new ConvertorDateAndTime();
        /// <summary>
        /// Passed as given to each TimePickerManual dialog.
        /// </summary>
        string namfamily = "";
        /// <summary>
        /// When true, the load handler collapses the two regular in/out columns.
        /// </summary>
        bool WorkingHourly = false;
        /// <summary>
        /// The four shift times for the date last passed to dayofweekcal; a missing value becomes
        /// the zero span s. These are shared state, so each row must copy them right after its own
        /// dayofweekcal call.
        /// </summary>
        TimeSpan shin1;
        TimeSpan shout1;
        TimeSpan shin2;
        TimeSpan shout2;
        /// <summary>
        /// Rows bound to the grid; ReadFromExitEnter clears and rebuilds this list on every call.
        /// </summary>
        public List<ListEnterExitMonth> listm = new List<ListEnterExitMonth>();
        /// <summary>
        /// Leave and mission lists are filled by UserControl_Loaded_1 and only filtered in memory
        /// by ReadFromExitEnter, so a call to ReadFromExitEnter before load produces no leave or
        /// mission rows.
        /// </summary>
        List<PayRollLeave> leave = new List<PayRollLeave>();
        List<PayRollMission> mission = new List<PayRollMission>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Translated weekday name written by dayofweekcal and copied into each row's DayOfWeek.
        /// </summary>
        string bj = "";
        
        /// <summary>
        /// Zero span used as the fallback for every missing shift time; the key and double-click
        /// handlers also treat a ShiftExitTimeM2 equal to it as "no second shift".
        /// </summary>
        TimeSpan s = new TimeSpan(0, 0, 0);
        /// <summary>
        /// Starts as an empty object, but ReadFromExitEnter replaces it with the database lookup
        /// for pid, which can be null; dayofweekcal reads the public shift only when it is null.
        /// </summary>
        PayRollSetShiftPrivate shiftPrivate = new PayRollSetShiftPrivate();
        PayRollSetShiftPublic shiftPublic = new PayRollSetShiftPublic();

        /// <summary>
        /// Column code chosen by the key and double-click handlers: 1 entry 1, 2 exit 1, 3 entry 2,
        /// 4 exit 2. It is 0 until one of them runs and keeps its last value between dialogs.
        /// </summary>
        int checkheader = 0;
        public UCListMonthCardex()
        {
            InitializeComponent();
            // Switches the current thread's culture and UI culture to PersianCulture, which
            // affects how dates and numbers are formatted and parsed on that thread, including the
            // TimeSpan.Parse round trips in InsertTimeEntryAndExit. The parameterised constructor
            // does not do this.
            System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
            System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();
        }
        public UCListMonthCardex(UCCardexMonth _uccardexmonth, int _pid, DateTime _startmionth, DateTime _endMonth, string _namfamily,bool _WorkingHourly)
        {
            try
            {
                // Arguments are stored before InitializeComponent; no data is read here, and
                // loading waits for the Loaded event.
                WorkingHourly = _WorkingHourly;
                pid= _pid;
                startmionth = _startmionth;
                endMonth = _endMonth;
                uccardexmonth = _uccardexmonth;
                namfamily = _namfamily;
                InitializeComponent();
                // Writes a log entry with code 1604, the person id and the range. A failure here
                // or in InitializeComponent goes to the shared exception handler, and the control
                // is still created.
                DataBase.ClassSettings sett = new ClassSettings();
                sett.SaveLog(1604, pid, null, 0, startmionth, endMonth);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

       

        /// <summary>
        /// Sets bj and shin1, shout1, shin2 and shout2 for the weekday of _dtt, reading the private
        /// shift columns when a private shift exists and the public ones otherwise. All seven
        /// DayOfWeek values have a branch, so every call sets all five fields. For example, a
        /// Monday with a private INMON1 of 08:00 and a null INMON2 gives shin1 = 08:00 and shin2 =
        /// s, the zero span.
        /// </summary>
        private void dayofweekcal(DateTime _dtt)
        {
            if (_dtt.DayOfWeek == DayOfWeek.Saturday)
            {
                //  پیدا کردن روز هفته.
                bj = Lang.ChangLanguage("General.Saturday", "شنبه");
                // A null test is enough to choose the source because ReadFromExitEnter assigns
                // shiftPrivate straight from the lookup. When a private shift exists, a missing
                // private value falls back to zero and never to the public value.
                if (shiftPrivate!=null )
                {
                    shin1 = shiftPrivate.SETSHIFTPRIVATE_INSAT1 != null ? shiftPrivate.SETSHIFTPRIVATE_INSAT1.Value : s;
                    shout1 = shiftPrivate.SETSHIFTPRIVATE_OUTSAT1 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTSAT1.Value : s;
                    shin2 = shiftPrivate.SETSHIFTPRIVATE_INSAT2 != null ? shiftPrivate.SETSHIFTPRIVATE_INSAT2.Value : s;
                    shout2 = shiftPrivate.SETSHIFTPRIVATE_OUTSAT2 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTSAT2.Value : s;
                }
                else
                {
                    // The public fallback object is never null here, because ReadFromExitEnter
                    // substitutes an empty PayRollSetShiftPublic when the table has no rows.
                    shin1 = shiftPublic.SETSHIFTPUBLIC_INSAT1 != null ? shiftPublic.SETSHIFTPUBLIC_INSAT1.Value : s;
                    shout1 = shiftPublic.SETSHIFTPUBLIC_OUTSAT1 != null ? shiftPublic.SETSHIFTPUBLIC_OUTSAT1.Value : s;
                    shin2 = shiftPublic.SETSHIFTPUBLIC_INSAT2 != null ? shiftPublic.SETSHIFTPUBLIC_INSAT2.Value : s;
                    shout2 = shiftPublic.SETSHIFTPUBLIC_OUTSAT2 != null ? shiftPublic.SETSHIFTPUBLIC_OUTSAT2.Value : s;
                }

            }
            else if (_dtt.DayOfWeek == DayOfWeek.Sunday)
            {
                //  پیدا کردن روز هفته.
                bj = Lang.ChangLanguage("General.Sunday", "یکشنبه");
                // Each remaining weekday repeats the Saturday pattern with its own column suffix
                // (SUN, MON, TUE, WEN, THUR, FRI) and the same zero fallback.
                if (shiftPrivate != null)
                {
                    shin1 = shiftPrivate.SETSHIFTPRIVATE_INSUN1 != null ? shiftPrivate.SETSHIFTPRIVATE_INSUN1.Value : s;
                    shout1 = shiftPrivate.SETSHIFTPRIVATE_OUTSUN1 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTSUN1.Value : s;
                    shin2 = shiftPrivate.SETSHIFTPRIVATE_INSUN2 != null ? shiftPrivate.SETSHIFTPRIVATE_INSUN2.Value : s;
                    shout2 = shiftPrivate.SETSHIFTPRIVATE_OUTSUN2 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTSUN2.Value : s;
                }
                else  
                {
                    shin1 = shiftPublic.SETSHIFTPUBLIC_INSUN1 != null ? shiftPublic.SETSHIFTPUBLIC_INSUN1.Value : s;
                    shout1 = shiftPublic.SETSHIFTPUBLIC_OUTSUN1 != null ? shiftPublic.SETSHIFTPUBLIC_OUTSUN1.Value : s;
                    shin2 = shiftPublic.SETSHIFTPUBLIC_INSUN2 != null ? shiftPublic.SETSHIFTPUBLIC_INSUN2.Value : s;
                    shout2 = shiftPublic.SETSHIFTPUBLIC_OUTSUN2 != null ? shiftPublic.SETSHIFTPUBLIC_OUTSUN2.Value : s;
                }
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Monday)
            {
                //  پیدا کردن روز هفته.
                bj = Lang.ChangLanguage("General.Monday", "دوشنبه");
                if (shiftPrivate != null)
                {
                    shin1 = shiftPrivate.SETSHIFTPRIVATE_INMON1 != null ? shiftPrivate.SETSHIFTPRIVATE_INMON1.Value : s;
                    shout1 = shiftPrivate.SETSHIFTPRIVATE_OUTMON1 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTMON1.Value : s;
                    shin2 = shiftPrivate.SETSHIFTPRIVATE_INMON2 != null ? shiftPrivate.SETSHIFTPRIVATE_INMON2.Value : s;
                    shout2 = shiftPrivate.SETSHIFTPRIVATE_OUTMON2 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTMON2.Value : s;

                }
                else
                {
                    shin1 = shiftPublic.SETSHIFTPUBLIC_INMON1 != null ? shiftPublic.SETSHIFTPUBLIC_INMON1.Value : s;
                    shout1 = shiftPublic.SETSHIFTPUBLIC_OUTMON1 != null ? shiftPublic.SETSHIFTPUBLIC_OUTMON1.Value : s;
                    shin2 = shiftPublic.SETSHIFTPUBLIC_INMON2 != null ? shiftPublic.SETSHIFTPUBLIC_INMON2.Value : s;
                    shout2 = shiftPublic.SETSHIFTPUBLIC_OUTMON2 != null ? shiftPublic.SETSHIFTPUBLIC_OUTMON2.Value : s;
                }
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Tuesday)
            {
                //  پیدا کردن روز هفته.
                bj = Lang.ChangLanguage("General.Tuesday", "سه شنبه");
                if (shiftPrivate != null)
                {
                    shin1 = shiftPrivate.SETSHIFTPRIVATE_INTUE1 != null ? shiftPrivate.SETSHIFTPRIVATE_INTUE1.Value : s;
                    shout1 = shiftPrivate.SETSHIFTPRIVATE_OUTTUE1 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTTUE1.Value : s;
                    shin2 = shiftPrivate.SETSHIFTPRIVATE_INTUE2 != null ? shiftPrivate.SETSHIFTPRIVATE_INTUE2.Value : s;
                    shout2 = shiftPrivate.SETSHIFTPRIVATE_OUTTUE2 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTTUE2.Value : s;
                }
                else
                {
                    shin1 = shiftPublic.SETSHIFTPUBLIC_INTUE1 != null ? shiftPublic.SETSHIFTPUBLIC_INTUE1.Value : s;
                    shout1 = shiftPublic.SETSHIFTPUBLIC_OUTTUE1 != null ? shiftPublic.SETSHIFTPUBLIC_OUTTUE1.Value : s;
                    shin2 = shiftPublic.SETSHIFTPUBLIC_INTUE2 != null ? shiftPublic.SETSHIFTPUBLIC_INTUE2.Value : s;
                    shout2 = shiftPublic.SETSHIFTPUBLIC_OUTTUE2 != null ? shiftPublic.SETSHIFTPUBLIC_OUTTUE2.Value : s;
                }
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Wednesday)
            {
                //  پیدا کردن روز هفته.
                bj = Lang.ChangLanguage("General.Wednesday", "چهارشنبه");
                if (shiftPrivate != null)
                {
                    shin1 = shiftPrivate.SETSHIFTPRIVATE_INWEN1 != null ? shiftPrivate.SETSHIFTPRIVATE_INWEN1.Value : s;
                    shout1 = shiftPrivate.SETSHIFTPRIVATE_OUTWEN1 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTWEN1.Value : s;
                    shin2 = shiftPrivate.SETSHIFTPRIVATE_INWEN2 != null ? shiftPrivate.SETSHIFTPRIVATE_INWEN2.Value : s;
                    shout2 = shiftPrivate.SETSHIFTPRIVATE_OUTWEN2 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTWEN2.Value : s;
                }
                else
                {
                    shin1 = shiftPublic.SETSHIFTPUBLIC_INWEN1 != null ? shiftPublic.SETSHIFTPUBLIC_INWEN1.Value : s;
                    shout1 = shiftPublic.SETSHIFTPUBLIC_OUTWEN1 != null ? shiftPublic.SETSHIFTPUBLIC_OUTWEN1.Value : s;
                    shin2 = shiftPublic.SETSHIFTPUBLIC_INWEN2 != null ? shiftPublic.SETSHIFTPUBLIC_INWEN2.Value : s;
                    shout2 = shiftPublic.SETSHIFTPUBLIC_OUTWEN2 != null ? shiftPublic.SETSHIFTPUBLIC_OUTWEN2.Value : s;
                }

            }
            else if (_dtt.DayOfWeek == DayOfWeek.Thursday)
            {
                //  پیدا کردن روز هفته.
                bj = Lang.ChangLanguage("General.Thursday", "پنجشنبه");
                if (shiftPrivate != null)
                {
                    shin1 = shiftPrivate.SETSHIFTPRIVATE_INTHUR1 != null ? shiftPrivate.SETSHIFTPRIVATE_INTHUR1.Value : s;
                    shout1 = shiftPrivate.SETSHIFTPRIVATE_OUTTHUR1 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTTHUR1.Value : s;
                    shin2 = shiftPrivate.SETSHIFTPRIVATE_INTHUR2 != null ? shiftPrivate.SETSHIFTPRIVATE_INTHUR2.Value : s;
                    shout2 = shiftPrivate.SETSHIFTPRIVATE_OUTTHUR2 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTTHUR2.Value : s;
                }
                else
                {
                    shin1 = shiftPublic.SETSHIFTPUBLIC_INTHUR1 != null ? shiftPublic.SETSHIFTPUBLIC_INTHUR1.Value : s;
                    shout1 = shiftPublic.SETSHIFTPUBLIC_OUTTHUR1 != null ? shiftPublic.SETSHIFTPUBLIC_OUTTHUR1.Value : s;
                    shin2 = shiftPublic.SETSHIFTPUBLIC_INTHUR2 != null ? shiftPublic.SETSHIFTPUBLIC_INTHUR2.Value : s;
                    shout2 = shiftPublic.SETSHIFTPUBLIC_OUTTHUR2 != null ? shiftPublic.SETSHIFTPUBLIC_OUTTHUR2.Value : s;
                }
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Friday)
            {
                //  پیدا کردن روز هفته.
                bj = Lang.ChangLanguage("General.Friday", "جمعه");
                if (shiftPrivate != null)
                {
                    shin1 = shiftPrivate.SETSHIFTPRIVATE_INFRI1 != null ? shiftPrivate.SETSHIFTPRIVATE_INFRI1.Value : s;
                    shout1 = shiftPrivate.SETSHIFTPRIVATE_OUTFRI1 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTFRI1.Value : s;
                    shin2 = shiftPrivate.SETSHIFTPRIVATE_INFRI2 != null ? shiftPrivate.SETSHIFTPRIVATE_INFRI2.Value : s;
                    shout2 = shiftPrivate.SETSHIFTPRIVATE_OUTFRI2 != null ? shiftPrivate.SETSHIFTPRIVATE_OUTFRI2.Value : s;
                }
                else
                {
                    shin1 = shiftPublic.SETSHIFTPUBLIC_INFRI1 != null ? shiftPublic.SETSHIFTPUBLIC_INFRI1.Value : s;
                    shout1 = shiftPublic.SETSHIFTPUBLIC_OUTFRI1 != null ? shiftPublic.SETSHIFTPUBLIC_OUTFRI1.Value : s;
                    shin2 = shiftPublic.SETSHIFTPUBLIC_INFRI2 != null ? shiftPublic.SETSHIFTPUBLIC_INFRI2.Value : s;
                    shout2 = shiftPublic.SETSHIFTPUBLIC_OUTFRI2 != null ? shiftPublic.SETSHIFTPUBLIC_OUTFRI2.Value : s;
                }
            }
        }
        /// <summary>
        /// Rebuilds listm for every day from startmionth to endMonth. For each day it adds a row
        /// per stored record, then mission and leave rows from the lists loaded on Loaded, and a
        /// placeholder when the day has nothing else. It then binds the list. Each row is built
        /// right after dayofweekcal so that it picks up that day's bj and shift times.
        /// </summary>
        public void ReadFromExitEnter()
        {
            // Cleared before the try block, so a failed read leaves listm empty rather than
            // holding the previous rows.
            listm.Clear();
            try
            {
                using (Gartevel_dbGartevel7 dbasan1 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Visible row number. It advances once per day and once more for each hourly
                    // mission or hourly leave, so numbers can skip, and several records on one day
                    // share a number.
                    int row = 1;
                    // Inclusive day count: a range from the 1st to the 30th gives 29 + 1 = 30
                    // passes. Both operands are Dates, so TotalDays is whole and its text parses
                    // as an int. An end date before the start gives zero or fewer passes, and the
                    // loop does not run.
                    int total = int.Parse((endMonth.Date - startmionth.Date).TotalDays.ToString()) + 1;
                    DateTime start = startmionth;
                    // Looked up again here, although Loaded already read it to set flagShift2,
                    // because dayofweekcal reads these fields.
                    shiftPrivate = dbasan1.PayRollSetShiftPrivates.Where(w => w.PERSONALID ==pid).FirstOrDefault();
                    if (shiftPrivate == null)
                    { 
                        // Falls back to an empty object when the public shift table has no rows,
                        // so dayofweekcal yields zero spans instead of dereferencing null.
                        shiftPublic = dbasan1.PayRollSetShiftPublics.FirstOrDefault() ?? new PayRollSetShiftPublic();
                    }
                    // One pass per calendar day; start advances by one day at the end of each
                    // pass.
                    for (int i = 0; i < total; i++)
                    {
                        //بررسی روز تعطیل
                        PayRollVacationsPublic pvp = dbasan1.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == start.Date).FirstOrDefault();
                        //جلوگیری از ورودی های چند گانه
                        List<PayRollTimeEntryAndExit> pte = dbasan1.PayRollTimeEntryAndExits.Where(w => w.PERSONALID == pid && w.TIMEENTRYANDEXIT_DATE.Value.Date == start.Date).ToList();

                        // Each stored record for the day becomes its own row. CountEnterExit
                        // carries how many records the day has, which LoadingRow uses to shade
                        // days with more than one record.
                        if (pte.Count > 0)
                        {
                            foreach (PayRollTimeEntryAndExit v in pte)
                            {
                                // On a holiday the record is shown as a holiday row (TypeIO 5,
                                // TypeSubIO 2) with its times but no shift times. On other days it
                                // becomes a work row (TypeIO 1, TypeSubIO 1) carrying all four
                                // shift times.
                                if (pvp != null)
                                {
                                    // Called here only to refresh bj for this record's date; the
                                    // shift fields it sets are not copied into holiday rows.
                                    dayofweekcal(v.TIMEENTRYANDEXIT_DATE.Value);

                                    ListEnterExitMonth a = new ListEnterExitMonth();
                                    a.RowM = row;
                                    a.DateTimeM = v.TIMEENTRYANDEXIT_DATE.Value;
                                    a.EnterTimeM1 = v.TIMEENTRYANDEXIT_ENTRYTIME_1;
                                    a.EnterTimeM2 = v.TIMEENTRYANDEXIT_ENTRYTIME_2;
                                    a.ExitTimeM1 = v.TIMEENTRYANDEXIT_EXTIME_1;
                                    a.ExitTimeM2 = v.TIMEENTRYANDEXIT_EXTIME_2;
                                    a.Sharh = Lang.ChangLanguage("Fixed.Holiday", "روز تعطیل");
                                    a.ID = v.ID;
                                    a.TypeIO = 5;// روز تعطیل
                                    a.TypeSubIO = 2;
                                    a.personalId = pid;
                                    a.DayOfWeek = bj;
                                    // Inside this block pte.Count is at least 1, so the row takes
                                    // the real record count.
                                    if (pte.Count > 0)
                                    {
                                        a.CountEnterExit = pte.Count;
                                    }
                                    else
                                    {
                                        a.CountEnterExit = 0;
                                    }

                                    listm.Add(a);

                                   
                                }
                                else
                                {
                                    ListEnterExitMonth a = new ListEnterExitMonth();
                                    a.RowM = row;
                                    // This must run before the shift fields are copied below;
                                    // otherwise the row would get whatever day dayofweekcal
                                    // computed last.
                                    dayofweekcal(v.TIMEENTRYANDEXIT_DATE.Value);

                                    a.DateTimeM = v.TIMEENTRYANDEXIT_DATE.Value;
                                    a.EnterTimeM1 = v.TIMEENTRYANDEXIT_ENTRYTIME_1;
                                    a.ShiftEnterTimeM1 = shin1;
                                    a.ShiftExitTimeM1 = shout1;
                                    a.ShiftEnterTimeM2 = shin2;
                                    a.ShiftExitTimeM2 = shout2;

                                    a.EnterTimeM2 = v.TIMEENTRYANDEXIT_ENTRYTIME_2;
                                    a.ExitTimeM1 = v.TIMEENTRYANDEXIT_EXTIME_1;
                                    a.ExitTimeM2 = v.TIMEENTRYANDEXIT_EXTIME_2;
                                    a.ID = v.ID;
                                    // TypeIO 1 with a non-zero ID marks a real workday record.
                                    // LoadingRow and the key and double-click handlers rely on
                                    // this pair of values.
                                    a.TypeIO = 1;
                                    a.TypeSubIO = 1;
                                    a.DayOfWeek = bj;
                                    a.personalId = pid;
                                    if (pte.Count > 0)
                                    {
                                        a.CountEnterExit = pte.Count;
                                    }
                                    else
                                    {
                                        a.CountEnterExit = 0;
                                    }

                                    listm.Add(a);

                                }

                                
                            }
                            
                        }
                        //بررسی ماموریت در یک روز
                        PayRollMission mi = mission.Where(w => w.MISSION_SDATE.Value.Date <= start.Date && w.MISSION_EDATE.Value.Date >= start.Date).FirstOrDefault();

                        // Only the first mission covering this day is used, even if several
                        // overlap it.
                        if (mi != null)
                        {
                            ListEnterExitMonth b = new ListEnterExitMonth();
                            // Type 0 missions get their own number (row + 1) and advance row;
                            // other types share the day's number and carry no times. For example,
                            // a day at row 5 with one record and one type 0 mission gives the
                            // record 5 and the mission 6; row becomes 6, and the end-of-day
                            // increment starts the next day at 7.
                            if (mi.MISSION_TYPE == 0)//ساعتی
                            {
                                dayofweekcal(start);

                                b.RowM = row + 1;
                                b.DateTimeM = start;
                                b.EnterTimeM1 = mi.MISSION_TENTRY;
                                b.ExitTimeM1 = mi.MISSION_TEXIT;
                                b.ID = mi.ID;
                                b.TypeIO = 2;
                                b.Sharh = Lang.ChangLanguage("Fixed.MissionTime", "ماموریت ساعتی");
                                b.TypeSubIO = 0;
                                b.personalId = pid;
                                b.CountEnterExit = 0;
                                listm.Add(b);
                                b.DayOfWeek = bj;

                                row++;
                            }
                            else
                            {
                                // A non-zero mission type produces a time-less row under the day's
                                // own number, so it does not shift later numbering.
                                dayofweekcal(start);
                                b.RowM = row;
                                b.DateTimeM = start;
                                b.ID = mi.ID;
                                b.Sharh = Lang.ChangLanguage("Fixed.DailyMission", "ماموریت روزانه");
                                b.TypeIO = 2;
                                b.TypeSubIO = 1;
                                b.CountEnterExit = 0;
                                b.personalId = pid;
                                b.DayOfWeek = bj;
                                listm.Add(b);
                            }
                        }
                        //بررسی مرخصی در یک روز
                        PayRollLeave le = leave.Where(w => w.LEAVE_DATESTART.Value.Date <= start.Date && w.LEAVE_DATEEND.Value.Date >= start.Date && w.LEAVE_FULLTIME == true).FirstOrDefault();
                        // Only a full-day leave (LEAVE_FULLTIME true) covering this day produces
                        // this row, and only the first match is used.
                        if (le != null)
                        {
                            ListEnterExitMonth c = new ListEnterExitMonth();
                            dayofweekcal(start);
                            c.RowM = row;
                            c.ID = le.ID;
                            c.DateTimeM = start;
                            c.Sharh = Lang.ChangLanguage("Fixed.LeaveDaily", "مرخصی روزانه");
                            c.TypeIO = 3;
                            c.TypeSubIO = 1;
                            c.CountEnterExit = 0;
                            c.personalId = pid;
                            c.DayOfWeek = bj;
                            listm.Add(c);

                        }
                        // Hourly leaves count only when they start and end on this very day. Each
                        // one is numbered like an hourly mission: two of them on a day at row 8
                        // get 9 and 10, and the next day starts at 11.
                        List<PayRollLeave> le2 = leave.Where(w => w.LEAVE_DATESTART.Value.Date == start.Date && w.LEAVE_DATEEND.Value.Date == start.Date && w.LEAVE_FULLTIME == false).ToList();
                        if (le2.Count > 0)
                        {
                            foreach (PayRollLeave lb in le2)
                            {
                                ListEnterExitMonth d = new ListEnterExitMonth();
                                dayofweekcal(start);
                                d.RowM = row + 1;
                                d.ID = lb.ID;
                                d.Sharh = Lang.ChangLanguage("Fixed.VacationTimeIs", "مرخصی ساعتی");
                                d.DateTimeM = start;
                                d.TypeIO = 3;
                                d.TypeSubIO = 0;
                                d.CountEnterExit = 0;
                                d.personalId = pid;
                                d.DayOfWeek = bj;
                                listm.Add(d);
                                row++;
                            }
                        }
                        // A placeholder appears only when the day has no record, no full-day leave
                        // and no mission; an hourly leave does not suppress it. Its ID of 0 shows
                        // that no database record stands behind it, which LoadingRow uses to shade
                        // empty workdays.
                        if (pte.Count == 0 && le == null && mi == null)
                        {
                            if (pvp != null)
                            {
                                ListEnterExitMonth a = new ListEnterExitMonth();
                                a.RowM = row;
                                a.DateTimeM = start.Date;
                                dayofweekcal(start);
                                // A holiday placeholder has ID 0 but TypeIO 5, so LoadingRow gives
                                // it the holiday shade rather than the empty-workday shade.
                                a.ID = 0;
                                a.Sharh = Lang.ChangLanguage("Fixed.Holiday", "روز تعطیل");
                                a.TypeIO = 5;
                                a.TypeSubIO = 2;
                                a.CountEnterExit = 0;
                                a.personalId = pid;
                                a.DayOfWeek = bj;
                                listm.Add(a);
                            }
                            else
                            {
                                // The workday placeholder shows only the first shift pair.
                                dayofweekcal(start);
                                ListEnterExitMonth a = new ListEnterExitMonth();
                                a.RowM = row;
                                a.DateTimeM = start;
                                a.ShiftEnterTimeM1 =shin1 ;
                                a.ShiftExitTimeM1 = shout1;
                                a.ID = 0;
                                a.TypeIO = 1;
                                a.TypeSubIO = 1;
                                a.CountEnterExit = 0;
                                a.personalId = pid;
                                a.DayOfWeek = bj;
                                listm.Add(a);
                            }
                
                        }
                        // Advances once per day after all of that day's rows, so the next day
                        // always gets a fresh number.
                        start = start.AddDays(1);
                        row++;
                    }
                    // Bound only after every day is built. An exception anywhere above skips this
                    // and is passed to the shared handler.
                    grdListmonth.ItemsSource = listm;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Order matters: missions and leaves are loaded first, then the shift check that may
        /// remove columns, and ReadFromExitEnter runs last because it filters the lists loaded
        /// here.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbasan1 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // A mission matches if it lies inside the range with a non-zero type, starts
                    // by the end and ends after the start, or starts before the start and ends on
                    // or after it. For a range from the 1st to the 30th, a mission from the 28th
                    // of the previous month to the 2nd matches the third clause, and one from the
                    // 28th to the 3rd of the next month matches the second.
                    mission = dbasan1.PayRollMissions.Where(m => m.PERSONALID == pid && ((m.MISSION_SDATE.Value.Date >= startmionth.Date && m.MISSION_EDATE.Value.Date <= endMonth.Date && m.MISSION_TYPE != 0) || (m.MISSION_SDATE.Value.Date <= endMonth.Date && m.MISSION_EDATE.Value.Date > startmionth.Date) || (m.MISSION_SDATE.Value.Date < startmionth.Date && m.MISSION_EDATE.Value.Date >= startmionth.Date))).ToList();
                    // A leave matches if it lies inside the range, starts by the end and runs past
                    // it, or starts before the start and ends on or after it. For a range from the
                    // 1st to the 30th, leaves from the 29th to the 2nd of the next month, or from
                    // the 27th of the previous month to the 1st, are both included.
                    leave = dbasan1.PayRollLeaves.Where(w => w.PERSONALID == pid && ((w.LEAVE_DATESTART.Value.Date >= startmionth.Date && w.LEAVE_DATEEND.Value.Date <= endMonth.Date) || (w.LEAVE_DATESTART.Value.Date <= endMonth.Date && w.LEAVE_DATEEND.Value.Date > endMonth.Date) || (w.LEAVE_DATESTART.Value.Date < startmionth.Date && w.LEAVE_DATEEND.Value.Date >= startmionth.Date))).ToList();
                    // A private shift for pid takes precedence. Otherwise the first public shift
                    // row is used, or an empty one whose all-null second-shift times set
                    // flagShift2.
                    PayRollSetShiftPrivate pts = dbasan1.PayRollSetShiftPrivates.Where(w => w.PERSONALID == pid).FirstOrDefault();
                    if (pts != null)
                    {
                        PrivateShift(pts);
                    }
                    else
                    {
                        PayRollSetShiftPublic pte = dbasan1.PayRollSetShiftPublics.FirstOrDefault();
                        PUblicShift(pte ?? new PayRollSetShiftPublic());
                    }
                    // Removing the second pair of time columns changes the column count and the
                    // display indexes that the navigation arithmetic in the key and double-click
                    // handlers works with.
                    if (flagShift2)
                    {
                        grdListmonth.Columns.Remove(EnterTimeM2);
                        grdListmonth.Columns.Remove(ExitTimeM2);
                    }
                    if (WorkingHourly)
                    {
                        colInRegular.Visibility = Visibility.Collapsed;
                        colOutRegular.Visibility = Visibility.Collapsed;
                    }
                    ReadFromExitEnter();

                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sets each row's background by the first rule that matches: mission, holiday (TypeIO 5
        /// with TypeSubIO 2), leave, empty workday placeholder (TypeIO 1 with ID 0), an open pair,
        /// then the rest. An hourly leave row therefore gets the leave shade whatever times it
        /// holds.
        /// </summary>
        private void grdListmonth_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                ListEnterExitMonth item = e.Row.DataContext as ListEnterExitMonth;
                // Rows whose DataContext is not a ListEnterExitMonth keep their default
                // background.
                if (item != null)
                {
                    ListEnterExitMonth row = (e.Row.Item as ListEnterExitMonth);
                    if (row.TypeIO == 2)//ماموریت
                    {
                        e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFB8EAE8");
                    }
                    else if (row.TypeIO == 5 && row.TypeSubIO == 2)//روز تعطیل 
                    {
                        e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFF99C9C");
                    }
                    else if (row.TypeIO == 3)//مرخصی
                    { 
                        e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFB1E4C1");
                    }
                    else if(row.TypeIO == 1 && row.ID==0)
                    {
                        e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFF5C7CA");
                    }
                    else if ((row.EnterTimeM1 != null && row.ExitTimeM1 == null) || (row.EnterTimeM2 != null && row.ExitTimeM2 == null))//تعداد ورود و خروج ها زوج نباشد رنگ خاکستری باشد
                    {
                        // An open pair is an entry with no matching exit in either pair. A day
                        // with more than one record gets the multi-record shade either way;
                        // otherwise a lone record such as entry 1 at 08:00 with no exit 1 gets its
                        // own open-pair shade.
                        if (row.CountEnterExit.Value>1)
                        {
                            e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFF0F3CB"); ;
                        }
                        else
                        {
                            e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFB7B5B8"); ;
                        }

                    }
                    else// اگر ورود و خروج ها ثبت شده باشد رنگ سفید باشد
                    {
                        // The multi-record shade also wins here. White is used only for a lone
                        // record whose pairs are closed or empty.
                        if (row.CountEnterExit.Value > 1)
                        {
                            e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFF0F3CB"); ;
                        }
                        else
                        {
                            e.Row.Background =new  SolidColorBrush(Colors.White);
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
        /// Sets flagShift2 only when all seven weekday second-shift entry times are null;
        /// second-shift exit times are not checked. A single weekday with a second entry time keeps
        /// the columns.
        /// </summary>
        public void PrivateShift(PayRollSetShiftPrivate PT)
        {
            if (PT.SETSHIFTPRIVATE_INSAT2 == null && PT.SETSHIFTPRIVATE_INSUN2 == null && PT.SETSHIFTPRIVATE_INMON2 == null
                && PT.SETSHIFTPRIVATE_INTUE2 == null && PT.SETSHIFTPRIVATE_INWEN2 == null && PT.SETSHIFTPRIVATE_INTHUR2 == null && PT.SETSHIFTPRIVATE_INFRI2 == null)
            {
                flagShift2 = true;
            }
        }
        /// <summary>
        /// The same test as PrivateShift, applied to the public shift's seven second-shift entry
        /// times.
        /// </summary>
        public void PUblicShift(PayRollSetShiftPublic PT)
        {
            if (PT.SETSHIFTPUBLIC_INSAT2 == null && PT.SETSHIFTPUBLIC_INSUN2 == null && PT.SETSHIFTPUBLIC_INMON2 == null
                && PT.SETSHIFTPUBLIC_INTUE2 == null && PT.SETSHIFTPUBLIC_INWEN2 == null && PT.SETSHIFTPUBLIC_INTHUR2 == null && PT.SETSHIFTPUBLIC_INFRI2 == null)
            {
                flagShift2 = true;
            }
        }

        /// <summary>
        /// Both branches cancel, so no cell enters inline edit mode; times are entered through the
        /// TimePickerManual dialog opened from the Enter and double-click handlers.
        /// </summary>
        private void grdListmonth_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {

            try
            {
                ListEnterExitMonth row = (e.Row.Item as ListEnterExitMonth);
                if (row.TypeIO == 1 )//شیفت کاری
                {
                    e.Cancel = true;
                }
                else  //ماموریت - مرخصی - تعطیل   
                {
                    // Mission, leave and holiday rows also get an explicit CancelEdit on the grid
                    // as well as the cancelled event.
                    e.Cancel = true;
                    grdListmonth.CancelEdit();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdListmonth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Columns are identified by their translated header text, so a header whose text differs
        /// from the translated string matches no branch and nothing is saved. Each save goes
        /// through InsertTimeEntryAndExit.
        /// </summary>
        private void grdListmonth_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // This first test is a separate if, so the Exit1, Entry2 and Exit2 chain below is
                // checked as well; distinct header texts keep more than one branch from matching.
                if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.Entry1", "ورود1"))
                {
                    DataGridCellInfo ce = grdListmonth.CurrentCell;
                    if (((ListEnterExitMonth)ce.Item).EnterTimeM1 != null)
                    {
                        InsertTimeEntryAndExit((ListEnterExitMonth)grdListmonth.CurrentItem);
                    }
                }
                if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.Exit1", "خروج1"))
                {
                    if (((ListEnterExitMonth)grdListmonth.CurrentItem).EnterTimeM1 != null)
                    {
                        if (((ListEnterExitMonth)grdListmonth.CurrentItem).ExitTimeM1 != null)
                        {
                            // An exit 1 later than entry 1 is saved, for example 08:00 in and
                            // 16:30 out. Otherwise, for example 16:00 out for 17:00 in, the row is
                            // saved as it stands first, and only then is ExitTimeM1 cleared in
                            // memory.
                            if (((ListEnterExitMonth)grdListmonth.CurrentItem).ExitTimeM1.Value
                                > ((ListEnterExitMonth)grdListmonth.CurrentItem).EnterTimeM1.Value)
                                InsertTimeEntryAndExit((ListEnterExitMonth)grdListmonth.CurrentItem);
                            else
                            {
                                InsertTimeEntryAndExit((ListEnterExitMonth)grdListmonth.CurrentItem);
                                ((ListEnterExitMonth)grdListmonth.CurrentItem).ExitTimeM1 = null;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // An exit 1 without an entry 1 shows a prompt and clears the exit in
                        // memory; nothing is written.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterHourEntry", "لطفا ساعت ورود 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                        ((ListEnterExitMonth)grdListmonth.CurrentItem).ExitTimeM1 = null;
                        return;
                    }
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.Entry2", "ورود2"))
                {
                    // Entry 2 is saved only when entry 1 is present; otherwise the handler does
                    // nothing.
                    if (((ListEnterExitMonth)grdListmonth.CurrentItem).EnterTimeM1 != null)
                    {
                        InsertTimeEntryAndExit((ListEnterExitMonth)grdListmonth.CurrentItem);
                    }
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.Exit2", "خروج2"))
                {
                    // When ExitTimeM2 is set, the selected item, not the current item, is saved;
                    // otherwise a prompt is shown and nothing is written.
                    if (((ListEnterExitMonth)grdListmonth.CurrentItem).ExitTimeM2 != null)
                    {
                        InsertTimeEntryAndExit((ListEnterExitMonth)grdListmonth.SelectedItem);
                    }
                    else
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAHourEntry2", "لطفا ساعت ورود 2 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Matches on person and calendar date rather than row ID, so on a day with several records
        /// only the first one the query returns is touched. There are three cases: no entry 1
        /// deletes that record if one exists; no record inserts one with the single time chosen by
        /// checkheader; otherwise all four times are overwritten.
        /// </summary>
        public void InsertTimeEntryAndExit(ListEnterExitMonth pt)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbasan1 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // This query is deferred, so each Count() and First() call below runs it
                    // against the database again.
                    var ptet = dbasan1.PayRollTimeEntryAndExits.Where(n => n.PERSONALID == pt.personalId && n.TIMEENTRYANDEXIT_DATE.Value.Date == pt.DateTimeM.Date);
                    if (pt.EnterTimeM1 == null)
                    {
                        // Clearing entry 1 on a row removes the day's first stored record
                        // entirely, not just that one time.
                        if (ptet.Count() != 0)
                        {
                            //حذف رکورد
                            dbasan1.PayRollTimeEntryAndExits.DeleteOnSubmit(ptet.First());
                            dbasan1.SubmitChanges();
                        }
                    }
                    else
                    {
                        if (ptet.Count() == 0)
                        {
                            // These round-trip parses discard their results. A value whose text
                            // form does not parse under the current culture throws, the catch
                            // runs, and nothing is inserted.
                            if (pt.EnterTimeM1 != null)
                            {
                                TimeSpan.Parse((pt.EnterTimeM1.Value).ToString());
                            }
                            if (pt.ExitTimeM1 != null)
                            {
                                TimeSpan.Parse((pt.ExitTimeM1.Value).ToString());
                            }
                            if (pt.EnterTimeM2 != null)
                            {
                                TimeSpan.Parse((pt.EnterTimeM2.Value).ToString());
                            }
                            if (pt.ExitTimeM2 != null)
                            {
                                TimeSpan.Parse((pt.ExitTimeM2.Value).ToString());
                            }

                            PayRollTimeEntryAndExit ptinsert = new PayRollTimeEntryAndExit();
                            ptinsert.PERSONALID = pt.personalId;
                            ptinsert.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                            ptinsert.USID = ClassDataBaseGartevel7.USID.ToString();
                            // Only the column chosen by checkheader is copied into the new record;
                            // the other times stay null. If checkheader is still 0, the record is
                            // inserted with no times at all.
                            if (checkheader == 1) ptinsert.TIMEENTRYANDEXIT_ENTRYTIME_1 = pt.EnterTimeM1;
                            if (checkheader == 2) ptinsert.TIMEENTRYANDEXIT_EXTIME_1 = pt.ExitTimeM1;
                            if (checkheader == 3) ptinsert.TIMEENTRYANDEXIT_ENTRYTIME_2 = pt.EnterTimeM2;
                            if (checkheader == 4) ptinsert.TIMEENTRYANDEXIT_EXTIME_2 = pt.ExitTimeM2;
                            // For example, with checkheader 2 and ExitTimeM1 at 09:00, both
                            // ENTRYTIME_1 and the row's EnterTimeM1 become 09:00, so a new record
                            // is never written with exit 1 but no entry 1.
                            if (ptinsert.TIMEENTRYANDEXIT_ENTRYTIME_1 == null && ptinsert.TIMEENTRYANDEXIT_EXTIME_1 != null)
                            {
                                pt.EnterTimeM1 = ptinsert.TIMEENTRYANDEXIT_ENTRYTIME_1 = ptinsert.TIMEENTRYANDEXIT_EXTIME_1;
                            }
                            ptinsert.TIMEENTRYANDEXIT_DATE = pt.DateTimeM;

                            dbasan1.PayRollTimeEntryAndExits.InsertOnSubmit(ptinsert);
                            dbasan1.SubmitChanges();
                        }
                        else
                        {
                            // Same discarded round-trip parses as the insert path; a throw here
                            // leaves the stored record unchanged.
                            if (pt.EnterTimeM1 != null)
                            {
                                TimeSpan.Parse((pt.EnterTimeM1.Value).ToString());
                            }
                            if (pt.ExitTimeM1 != null)
                            {
                                TimeSpan.Parse((pt.ExitTimeM1.Value).ToString());
                            }
                            if (pt.EnterTimeM2 != null)
                            {
                                TimeSpan.Parse((pt.EnterTimeM2.Value).ToString());
                            }
                            if (pt.ExitTimeM2 != null)
                            {
                                TimeSpan.Parse((pt.ExitTimeM2.Value).ToString());
                            }

                            // LINQ to SQL identity tracking returns the same entity from each
                            // First() call, so all these assignments land on one tracked object
                            // before SubmitChanges. Unlike the insert path, all four times are
                            // copied, including nulls.
                            ptet.First().PERSONALID = pt.personalId;
                            ptet.First().TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                            ptet.First().USID = ClassDataBaseGartevel7.USID.ToString();
                            ptet.First().TIMEENTRYANDEXIT_ENTRYTIME_1 = pt.EnterTimeM1;
                            ptet.First().TIMEENTRYANDEXIT_EXTIME_1 = pt.ExitTimeM1;
                            ptet.First().TIMEENTRYANDEXIT_ENTRYTIME_2 = pt.EnterTimeM2;
                            ptet.First().TIMEENTRYANDEXIT_EXTIME_2 = pt.ExitTimeM2;
                            ptet.First().TIMEENTRYANDEXIT_DATE = pt.DateTimeM;
                            dbasan1.SubmitChanges();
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
        /// Depth-first search that tests each child before descending into it, so it returns the
        /// first element of type TRet in visual-tree order. A null target, or no match anywhere,
        /// returns default, which is null for these reference types.
        /// </summary>
        public static TRet GetVisualChild<TRet>(DependencyObject Target) where TRet : DependencyObject
        {
            if (Target == null)
                return default(TRet);

            for (int I = 0; I < VisualTreeHelper.GetChildrenCount(Target); I++)
            {
                DependencyObject Child = VisualTreeHelper.GetChild(Target, I);
                if (Child != null && Child is TRet)
                    return (TRet)Child;

                TRet Res = GetVisualChild<TRet>(Child);
                if (Res != null)
                    return Res;
            }

            return default(TRet);
        }
        /// <summary>
        /// Only the Enter key is handled; other keys pass through untouched.
        /// </summary>
        private void grdListmonth_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Return)//Enter
                {

                    // Locates the current cell's container to place the dialog. If the cell is not
                    // realized, for example because it is scrolled out of view, the grid scrolls
                    // to it and the lookup is retried. PointToScreen then gives the cell's
                    // top-left corner in screen coordinates for TimePickerManual.
                    DependencyObject prowObject = (e.Source as DataGrid).ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                    DataGridCellsPresenter presenter =  GetVisualChild<DataGridCellsPresenter>(prowObject);
                    DependencyObject o = presenter.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                    DataGridCell A_cell = o as DataGridCell;
                    if (A_cell == null)
                    {
                        (e.Source as DataGrid).ScrollIntoView(prowObject, (e.Source as DataGrid).CurrentCell.Column);
                        o = presenter.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                        A_cell = o as DataGridCell;
                    }
                    Point pos = A_cell.PointToScreen(new Point(0, 0));



                    if (grdListmonth.SelectedIndex != -1)
                    {
                        int ind = grdListmonth.SelectedIndex;
                        // Only work rows (1) and holiday rows (5) open the dialog; mission and
                        // leave rows cancel the edit and stop here.
                        if (((ListEnterExitMonth)grdListmonth.SelectedItem).TypeIO == 1 || ((ListEnterExitMonth)grdListmonth.SelectedItem).TypeIO == 5)//شیفت کاری
                        {

                        }
                        else
                        {
                            grdListmonth.CancelEdit();
                            return;
                        }

                        if (e.Source != null)
                        {
                            // The entry 1 column is matched against the literal header text here,
                            // while the other columns are matched against translated text.
                            if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == "ورود")
                            {
                                // checkheader is set before the dialog opens, so a save triggered
                                // for this column copies entry 1 when a new record is created.
                                checkheader = 1;
                                TimePickerManual p = new TimePickerManual(uccardexmonth, checkheader,namfamily,pos.X,pos.Y) ;
                                p.FontFamily = this.FontFamily;
                                p.FontSize = this.FontSize;
                                // ShowDialog blocks until the picker closes. Items.Refresh then
                                // redraws the rows so changed values appear, and reselecting ind
                                // keeps the same row selected.
                                p.ShowDialog();
                                grdListmonth.Items.Refresh();
                                grdListmonth.Focus();

                                grdListmonth.SelectedIndex = ind;
                                DataGridCellInfo cell = grdListmonth.CurrentCell;
                                // Moves two display positions to the right, for example from index
                                // 3 to 5, if the grid has that many columns.
                                int displayIndex = cell.Column.DisplayIndex + 2;
                                if (displayIndex < grdListmonth.Columns.Count)
                                { 
                                    DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                    // The key is marked handled only when the current cell moves,
                                    // which keeps the grid's own Enter handling from moving the
                                    // selection again.
                                    e.Handled = true;
                                    //آن را مشخص کنیم DataGridCellInfo حال باید شی تابع آن را را در سطری که هستیم و ستون بعدی
                                    grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                                }
                            }
                            else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("General.Exit", "خروج"))
                            {
                                if (((ListEnterExitMonth)grdListmonth.CurrentItem).EnterTimeM1 != null)
                                {
                                    // flag is true when the row shows a non-zero second-shift
                                    // exit, meaning a second shift is scheduled that day.
                                    bool flag = false;
                                    if (((ListEnterExitMonth)grdListmonth.CurrentItem).ShiftExitTimeM2 !=null )
                                    {
                                        if (((ListEnterExitMonth)grdListmonth.CurrentItem).ShiftExitTimeM2 != s)
                                        {
                                            flag = true;
                                        }
                                    }
                                    checkheader = 2;
                                    TimePickerManual p = new TimePickerManual(uccardexmonth, checkheader, namfamily, pos.X, pos.Y);
                                    p.FontFamily = this.FontFamily;
                                    p.FontSize = this.FontSize;
                                    p.ShowDialog();
                                    grdListmonth.Items.Refresh();
                                    grdListmonth.Focus();

                                    // With a second shift, the cursor stays on this row and moves
                                    // two columns right; without one, it goes to the next row and
                                    // two columns left.
                                    if (flag)//خروج 1 زیر خط شیفت انتخاب خروج 1 
                                    {
                                        grdListmonth.SelectedIndex = ind;
                                    }
                                    else
                                    {
                                        grdListmonth.SelectedIndex = ind + 1;
                                    }
                                    DataGridCellInfo cell = grdListmonth.CurrentCell;
                                    if (flag)
                                    {
                                        int displayIndex = cell.Column.DisplayIndex + 2;
                                        if (displayIndex < grdListmonth.Columns.Count)
                                        {
                                            DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                            e.Handled = true;
                                            // make the target cell current
                                            grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                                        }
                                    }
                                    else
                                    {
                                        int displayIndex = cell.Column.DisplayIndex - 2;
                                        if (displayIndex < grdListmonth.Columns.Count)
                                        {
                                            DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                            e.Handled = true;
                                            // make the target cell current
                                            grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                                        }
                                    }
                                    
                                }
                                else
                                {
                                    // Exit 1 cannot be picked before entry 1; the prompt shows and
                                    // no dialog opens.
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterHourEntry", "لطفا ساعت ورود 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                            else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.Entry2", "ورود2"))
                            {
                                // checkheader becomes 3 before the check below, so it stays 3 even
                                // when the prompt makes the handler return early.
                                checkheader = 3;
                                if (((ListEnterExitMonth)grdListmonth.CurrentItem).ExitTimeM1 == null)
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAtExit1", "لطفا ساعت خروج 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                                TimePickerManual p = new TimePickerManual(uccardexmonth, checkheader, namfamily, pos.X, pos.Y) ;
                                p.FontFamily = this.FontFamily;
                                p.FontSize = this.FontSize;
                                p.ShowDialog();
                                grdListmonth.Items.Refresh();
                                grdListmonth.Focus();
                               
                                grdListmonth.SelectedIndex = ind;
                                DataGridCellInfo cell = grdListmonth.CurrentCell;
                                // Moves one column to the right; unlike the other branches, there
                                // is no column-count check here.
                                int displayIndex = cell.Column.DisplayIndex + 1;
                                DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                e.Handled = true;
                                // make the target cell current
                                grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                            }
                            else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.Exit2", "خروج2"))
                            {
                                // Exit 2 needs entry 2 first; otherwise the entry 2 prompt is
                                // shown.
                                checkheader = 4;
                                if (((ListEnterExitMonth)grdListmonth.CurrentItem).EnterTimeM2 != null)
                                {
                                    TimePickerManual p = new TimePickerManual(uccardexmonth, checkheader, namfamily, pos.X, pos.Y);
                                    p.FontFamily = this.FontFamily;
                                    p.FontSize = this.FontSize;
                                    p.ShowDialog();
                                    grdListmonth.Items.Refresh();
                                    grdListmonth.Focus();
                                    // After exit 2 the cursor goes to the next row and five
                                    // display positions left, for example from index 8 to 3.
                                    grdListmonth.SelectedIndex = ind + 1;
                                    DataGridCellInfo cell = grdListmonth.CurrentCell;
                                    int displayIndex = cell.Column.DisplayIndex - 5;
                                    if(displayIndex< grdListmonth.Columns.Count)
                                    { 
                                    DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                    e.Handled = true;

                                    grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                                    }
                                }
                                else
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAHourEntry2", "لطفا ساعت ورود 2 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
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
        /// Follows the same flow as the Enter handler for any double click while a row is selected.
        /// The entry 1 column is matched by translated header text here, and the same checkheader
        /// codes, prompts and cursor moves apply.
        /// </summary>
        private void grdListmonth_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {


              
                if (grdListmonth.SelectedIndex != -1)
                {
                    // Finds the realized cell for positioning exactly as the Enter handler does,
                    // scrolling and retrying when no container exists yet.
                    DependencyObject prowObject = (e.Source as DataGrid).ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                    DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(prowObject);
                    DependencyObject o = presenter.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                    DataGridCell A_cell = o as DataGridCell;
                    if (A_cell == null)
                    {
                        (e.Source as DataGrid).ScrollIntoView(prowObject, (e.Source as DataGrid).CurrentCell.Column);
                        o = presenter.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                        A_cell = o as DataGridCell;
                    }
                    Point pos = A_cell.PointToScreen(new Point(0, 0));



                    if (grdListmonth.SelectedIndex != -1)
                    {
                        int ind = grdListmonth.SelectedIndex;
                        // As with Enter, only work and holiday rows continue; other rows cancel
                        // the edit and return.
                        if (((ListEnterExitMonth)grdListmonth.SelectedItem).TypeIO == 1 || ((ListEnterExitMonth)grdListmonth.SelectedItem).TypeIO == 5)//شیفت کاری
                        {

                        }
                        else
                        {
                            grdListmonth.CancelEdit();
                            return;
                        }
                        if (e.Source != null)
                        {
                            if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.SignIn", "ورود"))
                            {
                                // checkheader 1: entry 1 is picked, then the cursor moves two
                                // columns right on the same row.
                                checkheader = 1;
                                TimePickerManual p = new TimePickerManual(uccardexmonth, checkheader, namfamily, pos.X, pos.Y);
                                p.FontFamily = this.FontFamily;
                                p.FontSize = this.FontSize;
                                p.ShowDialog();
                                grdListmonth.Items.Refresh();
                                grdListmonth.Focus();

                                grdListmonth.SelectedIndex = ind;
                                DataGridCellInfo cell = grdListmonth.CurrentCell;
                                int displayIndex = cell.Column.DisplayIndex + 2;
                                if (displayIndex < grdListmonth.Columns.Count)
                                {
                                    DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                    e.Handled = true;
                                    // make the target cell current
                                    grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                                }
                            }
                            else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("General.Exit", "خروج"))
                            {
                                if (((ListEnterExitMonth)grdListmonth.CurrentItem).EnterTimeM1 != null)
                                {
                                    // A non-zero second-shift exit keeps the cursor on this row
                                    // after exit 1; otherwise it moves to the next row.
                                    bool flag = false;
                                    if (((ListEnterExitMonth)grdListmonth.CurrentItem).ShiftExitTimeM2 != null)
                                    {
                                        if (((ListEnterExitMonth)grdListmonth.CurrentItem).ShiftExitTimeM2 != s)
                                        {
                                            flag = true;
                                        }
                                    }
                                    checkheader = 2;
                                    TimePickerManual p = new TimePickerManual(uccardexmonth, checkheader, namfamily, pos.X, pos.Y);
                                    p.FontFamily = this.FontFamily;
                                    p.FontSize = this.FontSize;
                                    p.ShowDialog();
                                    grdListmonth.Items.Refresh();
                                    grdListmonth.Focus();
                                    if (flag)
                                    {
                                        grdListmonth.SelectedIndex = ind;
                                    }
                                    else 
                                    {
                                        grdListmonth.SelectedIndex = ind + 1;
                                    }
                                    
                                    DataGridCellInfo cell = grdListmonth.CurrentCell;
                                    if (flag)
                                    {
                                        int displayIndex = cell.Column.DisplayIndex + 2;
                                        if (displayIndex < grdListmonth.Columns.Count)
                                        {
                                            DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                            e.Handled = true;
                                            // make the target cell current
                                            grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                                        }
                                    }
                                    else
                                    {
                                        // Without a second shift, the cursor moves two display
                                        // positions left on the next row, mirroring the Enter
                                        // handler.
                                        int displayIndex = cell.Column.DisplayIndex -2;
                                        if (displayIndex < grdListmonth.Columns.Count)
                                        {
                                            DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                            e.Handled = true;
                                            // make the target cell current
                                            grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                                        }
                                    }
                                }
                                else
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterHourEntry", "لطفا ساعت ورود 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                            else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.Entry2", "ورود2"))
                            {
                                // Entry 2 requires exit 1 first; checkheader is already 3 if the
                                // prompt returns early.
                                checkheader = 3;
                                if (((ListEnterExitMonth)grdListmonth.CurrentItem).ExitTimeM1 == null)
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAtExit1", "لطفا ساعت خروج 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                                TimePickerManual p = new TimePickerManual(uccardexmonth, checkheader, namfamily, pos.X, pos.Y);
                                p.FontFamily = this.FontFamily;
                                p.FontSize = this.FontSize;
                                p.ShowDialog();
                                grdListmonth.Items.Refresh();
                                grdListmonth.Focus();
                                grdListmonth.SelectedIndex = ind;
                                DataGridCellInfo cell = grdListmonth.CurrentCell;
                                // One column right, again without a column-count check.
                                int displayIndex = cell.Column.DisplayIndex + 1;
                                DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                e.Handled = true;
                                // make the target cell current
                                grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                            }
                            else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.Exit2", "خروج2"))
                            {
                                // checkheader 4: exit 2 is picked only when entry 2 exists, and
                                // the cursor then moves to the next row, five positions left.
                                checkheader = 4;
                                if (((ListEnterExitMonth)grdListmonth.CurrentItem).EnterTimeM2 != null)
                                {
                                    TimePickerManual p = new TimePickerManual(uccardexmonth, checkheader, namfamily, pos.X, pos.Y);
                                    p.FontFamily = this.FontFamily;
                                    p.FontSize = this.FontSize;
                                    p.ShowDialog();
                                    grdListmonth.Items.Refresh();
                                    grdListmonth.Focus();
                                    grdListmonth.SelectedIndex = ind + 1;
                                    DataGridCellInfo cell = grdListmonth.CurrentCell;
                                    int displayIndex = cell.Column.DisplayIndex - 5;
                                    if (displayIndex < grdListmonth.Columns.Count)
                                    {
                                        DataGridColumn col = grdListmonth.ColumnFromDisplayIndex(displayIndex);
                                        e.Handled = true;
                                        // make the target cell current
                                        grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, col);
                                    }
                                }
                                else
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAHourEntry2", "لطفا ساعت ورود 2 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in locating the cell, casting the selected item or opening the
                // dialog is passed to the shared exception handler, and the grid stays as it was.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
