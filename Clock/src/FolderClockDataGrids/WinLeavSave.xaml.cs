/*
 * Lists one employee's recorded time for a chosen day or date range and records new leaves for
 * that employee in a WPF window. The constructor and each change of date or mode rebuild CLM, the
 * list the grid shows. It is built from one of two sources, selected by flagCycle: cyclic in/out
 * rows, or plain entry/exit rows. Leaves and missions that overlap the range are added in both
 * cases. Shift lookups supply the moments stored with full-day leaves: a cyclic shift first, else
 * a private or public weekday schedule. The typed mask times flow into tin/texit and then into
 * inSet/OutSet, which the save handler refreshes itself before it checks overlaps and inserts one
 * row per day. Right-click delete marks a leave as recycled, or removes an entry/exit or cyclic
 * row, depending on the label of the selected grid line.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using DataBase;
using Clock.Class;
using SharedDLL.TranslateLanguage.Classes;
using FarsiLibrary.WPF.Controls;

namespace Clock.FolderClockDataGrids {
    public partial class WinLeavSave : Window {
        ClockLeaveDay clocleav = null;
        /// <summary>
        /// Every query in this window filters on this employee ID, and every new leave is stored
        /// under it.
        /// </summary>
        int personalID = 0;
        /// <summary>
        /// Start day for both pickers when the window opens. The RoutedEventArgs handler for
        /// dtpFrom updates it, and the delete handlers pass it to SaveLog.
        /// </summary>
        DateTime dateTimeAll = new DateTime();
        /// <summary>
        /// Becomes the window title on load.
        /// </summary>
        string namefamilyp = "";
        string formnaame = "";
        /// <summary>
        /// Typed entry and exit times of an hourly leave. They are parsed from the masks on focus
        /// loss and again on save, and stored as LEAVE_STIME and LEAVE_ETIME.
        /// </summary>
        TimeSpan tin;
        TimeSpan texit;
        /// <summary>
        /// Selects the listing and the shift lookup used everywhere in the window. When true,
        /// CycleMissLeavInOut and StCycleShift are used; when false, MissionDaycalc and
        /// setInOutshift are used. The constructor, the picker handlers, the mode buttons and the
        /// save handler all branch on it.
        /// </summary>
        bool flagCycle = true;
        /// <summary>
        /// Planned first and second entry and exit times for the weekday of dtpFrom's day, filled
        /// by the setInOutshift wrapper. A time the schedule leaves empty stays zero.
        /// </summary>
        TimeSpan SETSHIFT_IN1a = new TimeSpan(0, 0, 0);
        TimeSpan SETSHIFT_IN2a = new TimeSpan(0, 0, 0);
        TimeSpan SETSHIFT_OUT1a = new TimeSpan(0, 0, 0);
        TimeSpan SETSHIFT_OUT2a = new TimeSpan(0, 0, 0);
        /// <summary>
        /// Start and end of the cyclic shift on dtpFrom's day, filled by the StCycleShift wrapper.
        /// When that day has no cyclic row, both keep whatever they held before.
        /// </summary>
        DateTime inShift = new DateTime();
        DateTime OutShift = new DateTime();
        /// <summary>
        /// Typed entry and exit as full moments on dtpFrom's day, set by txtmask_LostFocus. OutSet
        /// moves to the next day when it would fall before inSet. Saving uses both for the hourly
        /// clash test and as LEAVE_DATEIN and LEAVE_DATEOUT of an hourly leave.
        /// </summary>
        DateTime inSet = new DateTime();
        DateTime OutSet = new DateTime();
        /// <summary>
        /// Set by the StCycleShift wrapper to whether dtpFrom's day has a cyclic shift row.
        /// </summary>
        Boolean haveCycleshift = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Rows bound to dtgLeavesave. Each rebuild starts with a new list, and the delete handlers
        /// remove the deleted line from it.
        /// </summary>
        List<ClassCheckMissionLeave> CLM = new List<ClassCheckMissionLeave>();
        public void Dictionary(string Name) {
        }
        /// <summary>
        /// Stores the caller's employee, name and start day, then shows the listing for that one
        /// day.
        /// </summary>
        public WinLeavSave(ClockLeaveDay _clocleav, int _Personalid, string _namefamilyp, string _formname, DateTime _dateTimeAll) {
            clocleav = _clocleav;
            personalID = _Personalid;
            namefamilyp = _namefamilyp;
            formnaame = _formname;
            dateTimeAll = _dateTimeAll;
            // Must run before any control is touched, because dtpFrom, dtpto and the grid are
            // created here.
            InitializeComponent();
            csLanguageManage Language = new csLanguageManage();
            Language.ConvertLanguage(this, 2);
            dtpto.SelectedDateTime = DateTime.Now;
            dtpFrom.SelectedDateTime = DateTime.Now;
            // These replace the DateTime.Now values set just above, so both pickers end on
            // dateTimeAll and the first listing covers that single day.
            dtpFrom.SelectedDateTime = dateTimeAll;
            dtpto.SelectedDateTime = dateTimeAll;
            // With flagCycle true, the cyclic in/out listing is built; otherwise the plain
            // entry/exit listing is built.
            if (flagCycle)
            {
                CycleMissLeavInOut();
            }
            else
            {
                MissionDaycalc();
            }
        }
        /// <summary>
        /// Looks up the cyclic shift for the day in dtpFrom. Reading .Value on an empty picker
        /// throws InvalidOperationException, which the calling handlers catch.
        /// </summary>
        void StCycleShift() {
            StCycleShift(personalID, dtpFrom.SelectedDateTime.Value, ref haveCycleshift, ref inShift, ref OutShift);
        }
        /// <summary>
        /// Looks up the employee's cyclic shift for the given day and records whether one exists
        /// in haveCycleshift, along with its start and end in inShift and OutShift. Rows with
        /// RECYCLED set to true are ignored, and a null RECYCLED counts the same as false.
        /// </summary>
        static void StCycleShift(int personalID, DateTime day, ref bool haveCycleshift, ref DateTime inShift, ref DateTime OutShift) {
            using (var Gartevel_dbGartevel7 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString)) {
                // Looks for any non-recycled cyclic row of this employee, regardless of date.
                // Finding one decides that the employee's own rows are searched instead of the
                // shared rows.
                var dd = Gartevel_dbGartevel7.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalID && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault();
                if (dd != null)
                {
                    // The employee has their own cyclic rows, so only their row that starts on the
                    // given day is used. If that day has no row, dd becomes null and
                    // haveCycleshift ends up false, even though other days have rows.
                    dd = Gartevel_dbGartevel7.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalID && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == day.Date && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault();
                }
                else {
                    // Shared cyclic rows are stored under PERSONALID 0. They are matched by the
                    // day their entry moment falls on.
                    dd = Gartevel_dbGartevel7.PayRollSetShiftCyclics.Where(w => w.PERSONALID == 0 && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == day.Date && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault();
                }
                // On a miss only the flag is cleared; inShift and OutShift keep their previous
                // values, so callers must check the flag before reading them.
                if (dd != null)
                {
                    haveCycleshift = true;
                    inShift = dd.SETSHIFTCICLIC_DATETIMEIN.Value;
                    OutShift = dd.SETSHIFTCICLIC_DATETIMEOUT.Value;
                }
                else
                {
                    haveCycleshift = false;
                }
            }
        }
        /// <summary>
        /// Fills the four SETSHIFT_*a fields for the weekday of the day in dtpFrom.
        /// </summary>
        void setInOutshift()
        {
            setInOutshift(personalID, dtpFrom.SelectedDateTime.Value, ref SETSHIFT_IN1a, ref SETSHIFT_IN2a, ref SETSHIFT_OUT1a, ref SETSHIFT_OUT2a);
        }
        /// <summary>
        /// Fills the four SETSHIFT_*a fields with the planned first and second entry and exit times
        /// for the weekday of the given day. A per-employee private schedule is used in
        /// preference to the single public schedule.
        /// </summary>
        static void setInOutshift(int personalID, DateTime day, ref TimeSpan SETSHIFT_IN1a, ref TimeSpan SETSHIFT_IN2a, ref TimeSpan SETSHIFT_OUT1a, ref TimeSpan SETSHIFT_OUT2a)
        {
            try
            {
                using (var Gartevel_dbGartevel7 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Zeroing all four first means a weekday whose schedule has no value reports
                    // zero rather than the previous day's time.
                    SETSHIFT_IN1a = new TimeSpan(0, 0, 0);
                    SETSHIFT_IN2a = new TimeSpan(0, 0, 0);
                    SETSHIFT_OUT1a = new TimeSpan(0, 0, 0);
                    SETSHIFT_OUT2a = new TimeSpan(0, 0, 0);
                    // Only the first private row of the employee and the first public row are
                    // read. Any further rows in either table have no effect here.
                    var dd = Gartevel_dbGartevel7.PayRollSetShiftPrivates.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    var Publicd = Gartevel_dbGartevel7.PayRollSetShiftPublics.FirstOrDefault() ?? new PayRollSetShiftPublic();
                    if (dd != null)
                    {
                        // The seven weekday blocks are separate ifs, but a day has exactly one
                        // DayOfWeek, so exactly one block assigns. Each nullable column falls back
                        // to zero.
                        if (day.DayOfWeek == DayOfWeek.Saturday)
                        {
                            SETSHIFT_IN1a = dd.SETSHIFTPRIVATE_INSAT1.HasValue ? dd.SETSHIFTPRIVATE_INSAT1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = dd.SETSHIFTPRIVATE_INSAT2.HasValue ? dd.SETSHIFTPRIVATE_INSAT2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = dd.SETSHIFTPRIVATE_OUTSAT1.HasValue ? dd.SETSHIFTPRIVATE_OUTSAT1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = dd.SETSHIFTPRIVATE_OUTSAT2.HasValue ? dd.SETSHIFTPRIVATE_OUTSAT2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Sunday)
                        {
                            SETSHIFT_IN1a = dd.SETSHIFTPRIVATE_INSUN1.HasValue ? dd.SETSHIFTPRIVATE_INSUN1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = dd.SETSHIFTPRIVATE_INSUN2.HasValue ? dd.SETSHIFTPRIVATE_INSUN2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = dd.SETSHIFTPRIVATE_OUTSUN1.HasValue ? dd.SETSHIFTPRIVATE_OUTSUN1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = dd.SETSHIFTPRIVATE_OUTSUN2.HasValue ? dd.SETSHIFTPRIVATE_OUTSUN2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Monday)
                        {
                            SETSHIFT_IN1a = dd.SETSHIFTPRIVATE_INMON1.HasValue ? dd.SETSHIFTPRIVATE_INMON1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = dd.SETSHIFTPRIVATE_INMON2.HasValue ? dd.SETSHIFTPRIVATE_INMON2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = dd.SETSHIFTPRIVATE_OUTMON1.HasValue ? dd.SETSHIFTPRIVATE_OUTMON1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = dd.SETSHIFTPRIVATE_OUTMON2.HasValue ? dd.SETSHIFTPRIVATE_OUTMON2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Tuesday)
                        {
                            SETSHIFT_IN1a = dd.SETSHIFTPRIVATE_INTUE1.HasValue ? dd.SETSHIFTPRIVATE_INTUE1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = dd.SETSHIFTPRIVATE_INTUE2.HasValue ? dd.SETSHIFTPRIVATE_INTUE2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = dd.SETSHIFTPRIVATE_OUTTUE1.HasValue ? dd.SETSHIFTPRIVATE_OUTTUE1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = dd.SETSHIFTPRIVATE_OUTTUE2.HasValue ? dd.SETSHIFTPRIVATE_OUTTUE2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Wednesday)
                        {
                            SETSHIFT_IN1a = dd.SETSHIFTPRIVATE_INWEN1.HasValue ? dd.SETSHIFTPRIVATE_INWEN1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = dd.SETSHIFTPRIVATE_INWEN2.HasValue ? dd.SETSHIFTPRIVATE_INWEN2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = dd.SETSHIFTPRIVATE_OUTWEN1.HasValue ? dd.SETSHIFTPRIVATE_OUTWEN1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = dd.SETSHIFTPRIVATE_OUTWEN2.HasValue ? dd.SETSHIFTPRIVATE_OUTWEN2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Thursday)
                        {
                            SETSHIFT_IN1a = dd.SETSHIFTPRIVATE_INTHUR1.HasValue ? dd.SETSHIFTPRIVATE_INTHUR1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = dd.SETSHIFTPRIVATE_INTHUR2.HasValue ? dd.SETSHIFTPRIVATE_INTHUR2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = dd.SETSHIFTPRIVATE_OUTTHUR1.HasValue ? dd.SETSHIFTPRIVATE_OUTTHUR1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = dd.SETSHIFTPRIVATE_OUTTHUR2.HasValue ? dd.SETSHIFTPRIVATE_OUTTHUR2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Friday)
                        {
                            SETSHIFT_IN1a = dd.SETSHIFTPRIVATE_INFRI1.HasValue ? dd.SETSHIFTPRIVATE_INFRI1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = dd.SETSHIFTPRIVATE_INFRI2.HasValue ? dd.SETSHIFTPRIVATE_INFRI2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = dd.SETSHIFTPRIVATE_OUTFRI1.HasValue ? dd.SETSHIFTPRIVATE_OUTFRI1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = dd.SETSHIFTPRIVATE_OUTFRI2.HasValue ? dd.SETSHIFTPRIVATE_OUTFRI2.Value : new TimeSpan(0, 0, 0);
                        }
                    }
                    else
                    {
                        // No private schedule exists for this employee, so the same weekday
                        // mapping is applied to the public schedule. If the public table is empty,
                        // Publicd is an empty schedule and every time stays zero.
                        if (day.DayOfWeek == DayOfWeek.Saturday)
                        {
                            SETSHIFT_IN1a = Publicd.SETSHIFTPUBLIC_INSAT1.HasValue ? Publicd.SETSHIFTPUBLIC_INSAT1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = Publicd.SETSHIFTPUBLIC_INSAT2.HasValue ? Publicd.SETSHIFTPUBLIC_INSAT2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = Publicd.SETSHIFTPUBLIC_OUTSAT1.HasValue ? Publicd.SETSHIFTPUBLIC_OUTSAT1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = Publicd.SETSHIFTPUBLIC_OUTSAT2.HasValue ? Publicd.SETSHIFTPUBLIC_OUTSAT2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Sunday)
                        {
                            SETSHIFT_IN1a = Publicd.SETSHIFTPUBLIC_INSUN1.HasValue ? Publicd.SETSHIFTPUBLIC_INSUN1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = Publicd.SETSHIFTPUBLIC_INSUN2.HasValue ? Publicd.SETSHIFTPUBLIC_INSUN2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = Publicd.SETSHIFTPUBLIC_OUTSUN1.HasValue ? Publicd.SETSHIFTPUBLIC_OUTSUN1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = Publicd.SETSHIFTPUBLIC_OUTSUN2.HasValue ? Publicd.SETSHIFTPUBLIC_OUTSUN2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Monday)
                        {
                            SETSHIFT_IN1a = Publicd.SETSHIFTPUBLIC_INMON1.HasValue ? Publicd.SETSHIFTPUBLIC_INMON1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = Publicd.SETSHIFTPUBLIC_INMON2.HasValue ? Publicd.SETSHIFTPUBLIC_INMON2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = Publicd.SETSHIFTPUBLIC_OUTMON1.HasValue ? Publicd.SETSHIFTPUBLIC_OUTMON1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = Publicd.SETSHIFTPUBLIC_OUTMON2.HasValue ? Publicd.SETSHIFTPUBLIC_OUTMON2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Tuesday)
                        {
                            SETSHIFT_IN1a = Publicd.SETSHIFTPUBLIC_INTUE1.HasValue ? Publicd.SETSHIFTPUBLIC_INTUE1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = Publicd.SETSHIFTPUBLIC_INTUE2.HasValue ? Publicd.SETSHIFTPUBLIC_INTUE2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = Publicd.SETSHIFTPUBLIC_OUTTUE1.HasValue ? Publicd.SETSHIFTPUBLIC_OUTTUE1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = Publicd.SETSHIFTPUBLIC_OUTTUE2.HasValue ? Publicd.SETSHIFTPUBLIC_OUTTUE2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Wednesday)
                        {
                            SETSHIFT_IN1a = Publicd.SETSHIFTPUBLIC_INWEN1.HasValue ? Publicd.SETSHIFTPUBLIC_INWEN1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = Publicd.SETSHIFTPUBLIC_INWEN2.HasValue ? Publicd.SETSHIFTPUBLIC_INWEN2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = Publicd.SETSHIFTPUBLIC_OUTWEN1.HasValue ? Publicd.SETSHIFTPUBLIC_OUTWEN1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = Publicd.SETSHIFTPUBLIC_OUTWEN2.HasValue ? Publicd.SETSHIFTPUBLIC_OUTWEN2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Thursday)
                        {
                            SETSHIFT_IN1a = Publicd.SETSHIFTPUBLIC_INTHUR1.HasValue ? Publicd.SETSHIFTPUBLIC_INTHUR1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = Publicd.SETSHIFTPUBLIC_INTHUR2.HasValue ? Publicd.SETSHIFTPUBLIC_INTHUR2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = Publicd.SETSHIFTPUBLIC_OUTTHUR1.HasValue ? Publicd.SETSHIFTPUBLIC_OUTTHUR1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = Publicd.SETSHIFTPUBLIC_OUTTHUR2.HasValue ? Publicd.SETSHIFTPUBLIC_OUTTHUR2.Value : new TimeSpan(0, 0, 0);
                        }
                        if (day.DayOfWeek == DayOfWeek.Friday)
                        {
                            SETSHIFT_IN1a = Publicd.SETSHIFTPUBLIC_INFRI1.HasValue ? Publicd.SETSHIFTPUBLIC_INFRI1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_IN2a = Publicd.SETSHIFTPUBLIC_INFRI2.HasValue ? Publicd.SETSHIFTPUBLIC_INFRI2.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT1a = Publicd.SETSHIFTPUBLIC_OUTFRI1.HasValue ? Publicd.SETSHIFTPUBLIC_OUTFRI1.Value : new TimeSpan(0, 0, 0);
                            SETSHIFT_OUT2a = Publicd.SETSHIFTPUBLIC_OUTFRI2.HasValue ? Publicd.SETSHIFTPUBLIC_OUTFRI2.Value : new TimeSpan(0, 0, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared exception handler. The four times may then be only
                // partly assigned.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The moments of one covered day of a full-day leave or a daily shift mission: the day's
        /// cyclic shift (StCycleShift), else its weekday schedule (setInOutshift) from the first
        /// entry to the last exit, an exit earlier than the entry falling on the next day. A day
        /// with no shift keeps the day bounds.
        /// </summary>
        internal static void DayShift(int personalID, DateTime day, out DateTime dayIn, out DateTime dayOut) {
            bool cyclic = false;
            dayIn = day;
            dayOut = day;
            // Tries the cyclic table first. On a miss, cyclic stays false and dayIn and dayOut
            // still equal day.
            StCycleShift(personalID, day, ref cyclic, ref dayIn, ref dayOut);
            if (!cyclic) {
                TimeSpan in1 = TimeSpan.Zero, in2 = TimeSpan.Zero, out1 = TimeSpan.Zero, out2 = TimeSpan.Zero;
                setInOutshift(personalID, day, ref in1, ref in2, ref out1, ref out2);
                // The first entry of the weekday schedule gives the start. For example, a 08:00
                // entry gives day 08:00.
                dayIn = day + in1;
                // The second exit is used when set, otherwise the first. With 08:00–12:00 and
                // 13:00–17:00 the result is day 08:00 to day 17:00; with only 08:00–14:00 it ends
                // at day 14:00.
                dayOut = day + (out2 != TimeSpan.Zero ? out2 : out1);
                // An overnight schedule of 22:00 to 06:00 first gives day 06:00, which is before
                // day 22:00, so the exit moves to 06:00 of the next day.
                if (dayOut < dayIn) {
                    dayOut = dayOut.AddDays(1);
                }
            }
            // A day whose schedule is all zero gives equal moments (day 00:00 both), so the whole
            // day is used instead: from 00:00:00 to 23:59:59.
            if (dayIn == dayOut) {
                dayIn = day;
                dayOut = day.AddDays(1).AddSeconds(-1);
            }
        }
        void setTimeCycle() {
            try {
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds the grid from plain entry/exit rows, leaves and missions of the employee that
        /// touch the range from dtpFrom to dtpto. Each source adds one grid line per database row.
        /// </summary>
        public void MissionDaycalc() {
            CLM = new List<ClassCheckMissionLeave>();
            // Returns only when both pickers are empty; the queries below read .Value of both.
            if ((dtpFrom.SelectedDateTime == null) && (dtpto.SelectedDateTime == null))
                return;
            try
            {
                using (var Gartevel_dbGartevel7 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Row dates are compared by calendar date on both ends, so the range is
                    // inclusive. Both picker days are included.
                    List<PayRollTimeEntryAndExit> dtPayRollTimeEntryAndExit = Gartevel_dbGartevel7.PayRollTimeEntryAndExits.Where(w => w.PERSONALID == personalID && w.TIMEENTRYANDEXIT_DATE.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && w.TIMEENTRYANDEXIT_DATE.Value.Date <= dtpto.SelectedDateTime.Value.Date).ToList();
                    if (dtPayRollTimeEntryAndExit.Count > 0)
                    {
                        // Each row gives one line, whose description depends on which of the four
                        // times are present. A row with none of them is not listed.
                        foreach (PayRollTimeEntryAndExit Drtea in dtPayRollTimeEntryAndExit)
                        {
                            // The first exit exists, so the first pair is complete.
                            if (Drtea.TIMEENTRYANDEXIT_EXTIME_1.HasValue)
                            {
                                ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                                clm.personalid = personalID;
                                clm.RowDeleteID = Drtea.ID;
                                clm.Typelm = Lang.ChangLanguage("Fixed.NormalEntryAndExit", "ورود و خروج عادی");
                                if (Drtea.TIMEENTRYANDEXIT_EXTIME_2.HasValue)
                                {
                                    // Both pairs are complete, so both are written.
                                    clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_EXTIME_1.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_EXTIME_1.Value.Minutes + " -- و --   " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_EXTIME_2.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_EXTIME_2.Value.Minutes;
                                }
                                else if (Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.HasValue)
                                {
                                    // The second entry has no exit, so the second pair is written
                                    // open-ended with dashes.
                                    clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_EXTIME_1.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_EXTIME_1.Value.Minutes + " -- و --   " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  -----";
                                }
                                else
                                {
                                    // Only the first pair exists. Hours and minutes are not
                                    // zero-padded, so 08:05 prints as 8:5.
                                    clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_EXTIME_1.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_EXTIME_1.Value.Minutes;
                                }
                                clm.datefrom = Drtea.TIMEENTRYANDEXIT_DATE.Value;
                                CLM.Add(clm);
                            }
                            else if (Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.HasValue)
                            {
                                // No first exit but a first entry: one open-ended pair.
                                ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                                clm.personalid = personalID;
                                clm.RowDeleteID = Drtea.ID;
                                clm.Typelm = Lang.ChangLanguage("Fixed.NormalEntryAndExit", "ورود و خروج عادی");
                                clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  -----";
                                clm.datefrom = Drtea.TIMEENTRYANDEXIT_DATE.Value;
                                CLM.Add(clm);
                            }
                            else if (Drtea.TIMEENTRYANDEXIT_EXTIME_2.HasValue)
                            {
                                // Neither first time is set, but the second pair has an exit, so
                                // the second pair is written from its entry to its exit.
                                ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                                clm.personalid = personalID;
                                clm.RowDeleteID = Drtea.ID;
                                clm.Typelm = Lang.ChangLanguage("Fixed.NormalEntryAndExit", "ورود و خروج عادی");
                                clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_EXTIME_2.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_EXTIME_2.Value.Minutes;
                                clm.datefrom = Drtea.TIMEENTRYANDEXIT_DATE.Value;
                                CLM.Add(clm);
                            }
                            else if (Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.HasValue)
                            {
                                // Only a second entry exists, written open-ended.
                                ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                                clm.personalid = personalID;
                                clm.RowDeleteID = Drtea.ID;
                                clm.Typelm = Lang.ChangLanguage("Fixed.NormalEntryAndExit", "ورود و خروج عادی");
                                clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Hours + ":" + Drtea.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  -----";
                                clm.datefrom = Drtea.TIMEENTRYANDEXIT_DATE.Value;
                                CLM.Add(clm);
                            }
                        }
                    }
                    
                    var dt = DataBase.ClassDataBaseGartevel7.dateTime.Date;
                    // A leave is listed when its date span overlaps the picked range, that is,
                    // when it starts on or before the "to" day and ends on or after the "from"
                    // day. For example, a leave from day 3 to day 5 with a range from day 5 to day
                    // 7 passes both tests. Recycled leaves are left out.
                    List<PayRollLeave> dtPayRollLeave = Gartevel_dbGartevel7.PayRollLeaves.Where(w => w.PERSONALID == personalID && w.LEAVE_DATESTART.Value.Date <= dtpto.SelectedDateTime.Value.Date && w.LEAVE_DATEEND.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                    if (dtPayRollLeave.Count > 0)
                    {
                        foreach (AccountingDataContext.PayRollLeave p in dtPayRollLeave)
                        {
                            ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                            clm.personalid = personalID;
                            clm.RowDeleteID = p.ID;
                            // A full-day leave gets the daily label with no time text. Any other
                            // leave gets the hourly label and its start and end times.
                            if (p.LEAVE_FULLTIME == true)
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.LeaveDaily", "مرخصی روزانه");
                            }
                            else
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.VacationTime", "مرخصی ساعتی");
                                clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + p.LEAVE_STIME.Value.Hours + ":" + p.LEAVE_STIME.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + p.LEAVE_ETIME.Value.Hours + ":" + p.LEAVE_ETIME.Value.Minutes;
                            }

                            // Type codes 0 to 3 get a type label. Any other code leaves Typeleavem
                            // unset.
                            if (p.LEAVE_TYPELEAVE == 0)
                            {
                                clm.Typeleavem = Lang.ChangLanguage("Fixed.LeaveIncentive", "مرخصی تشویقی");
                            }
                            else if (p.LEAVE_TYPELEAVE == 1)
                            {
                                clm.Typeleavem = Lang.ChangLanguage("Fixed.PaidLeave", "مرخصی استحقاقی");
                            }
                            else if (p.LEAVE_TYPELEAVE == 2)
                            {
                                clm.Typeleavem = Lang.ChangLanguage("Fixed.SickLeave", "مرخصی استعلاجی");
                            }
                            else if (p.LEAVE_TYPELEAVE == 3)
                            {
                                clm.Typeleavem = Lang.ChangLanguage("Fixed.UnpaidLeave", "مرخصی بدون حقوق");
                            }
                            // Leave lines carry both dates; entry/exit lines above set only
                            // datefrom.
                            clm.datefrom = p.LEAVE_DATESTART.Value;
                            clm.dateto = p.LEAVE_DATEEND.Value;
                            CLM.Add(clm);
                        }
                    }
                    // Missions use the same overlap test on their start and end dates, with
                    // recycled missions left out.
                    List<PayRollMission> dtPayRollMissions = Gartevel_dbGartevel7.PayRollMissions.Where(n1 => n1.PERSONALID == personalID && n1.MISSION_EDATE.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && n1.MISSION_SDATE.Value.Date <= dtpto.SelectedDateTime.Value.Date && (n1.MISSION_Recycle == false || n1.MISSION_Recycle == null)).ToList();
                    if (dtPayRollMissions.Count > 0)
                    {
                        foreach (AccountingDataContext.PayRollMission p in dtPayRollMissions)
                        {                           
                            ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                            clm.personalid = personalID;
                            clm.RowDeleteID = p.ID;
                            // Type 0 is hourly and shows its entry and exit times. Types 1 and 2
                            // get only a label. Any other type leaves Typelm unset.
                            if (p.MISSION_TYPE == 0)
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.MissionTime", "ماموریت ساعتی");
                                clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + p.MISSION_TENTRY.Value.Hours + ":" + p.MISSION_TENTRY.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + p.MISSION_TEXIT.Value.Hours + ":" + p.MISSION_TEXIT.Value.Minutes;
                            }
                            else if (p.MISSION_TYPE == 1)
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.MissionDailyShifts", "ماموریت شیفتی روزانه");
                            }
                            else if (p.MISSION_TYPE == 2)
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.Mission24", "ماموریت 24 ساعته");
                            }
                            clm.datefrom = p.MISSION_SDATE.Value;
                            clm.dateto = p.MISSION_EDATE.Value;
                            CLM.Add(clm);
                        }
                    }
                    // Binds the freshly built list as the grid's new source.
                    dtgLeavesave.ItemsSource = CLM;
                }
            }
            catch (Exception ex) {
                // Errors here are shown directly in a message box, not sent to the shared handler.
                MessageBox.Show(ex.Message + "خطا در بررسی تداخل مرخصی ساعتی در ماموریت روزانه ");
            }
        }
        /// <summary>
        /// Same listing as MissionDaycalc, except that cyclic in/out rows replace plain entry/exit
        /// rows.
        /// </summary>
        void CycleMissLeavInOut() {
            try {
                using (var Gartevel_dbGartevel7 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString)) {
                    CLM = new List<ClassCheckMissionLeave>();
                    // This return happens after CLM is replaced, so the grid keeps its old source
                    // while CLM is an empty new list.
                    if ((dtpFrom.SelectedDateTime == null) && (dtpto.SelectedDateTime == null))
                        return;
                    // Only cyclic rows with a recorded exit are read. A row is listed when it ends
                    // on or after the "from" day and starts on or before the "to" day, so a
                    // 22:00-to-06:00 row shows on both days it touches.
                    List<PayRollInOutCycle> dtPayRollLeave = Gartevel_dbGartevel7.PayRollInOutCycles.Where(w => w.INOUTCTCLE_OUT != null).Where(w => w.PERSONALID == personalID && w.INOUTCTCLE_OUT.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && w.INOUTCTCLE_IN.Value.Date <= dtpto.SelectedDateTime.Value.Date && (w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null)).ToList();
                    if (dtPayRollLeave.Count > 0)
                    {
                        foreach (AccountingDataContext.PayRollInOutCycle p in dtPayRollLeave)
                        {
                            ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                            clm.personalid = personalID;
                            clm.RowDeleteID = p.INOUTCTCLE_ID;
                            clm.Typelm = Lang.ChangLanguage("Fixed.EntryAndExitFlow", "ورود و خروج گردشی");
                            // Hour and minute come from the full in and out moments, without zero
                            // padding. datefrom keeps the in moment including its time.
                            clm.definetion = "  " + Lang.ChangLanguage("General.As", "از") + "   " + p.INOUTCTCLE_IN.Value.Hour + ":" + p.INOUTCTCLE_IN.Value.Minute + "  تا   " + p.INOUTCTCLE_OUT.Value.Hour + ":" + p.INOUTCTCLE_OUT.Value.Minute;
                            clm.datefrom = p.INOUTCTCLE_IN.Value;
                            CLM.Add(clm);
                        }
                    }
                    var inset = DataBase.ClassDataBaseGartevel7.dateTime.Date;
                    // Leaves are read with the same overlap and recycle filter as MissionDaycalc.
                    List<PayRollLeave> dtPayRollDaily = Gartevel_dbGartevel7.PayRollLeaves.Where(w => w.PERSONALID == personalID && w.LEAVE_DATESTART.Value.Date <= dtpto.SelectedDateTime.Value.Date && w.LEAVE_DATEEND.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                    if (dtPayRollDaily.Count > 0)
                    {
                        foreach (AccountingDataContext.PayRollLeave p in dtPayRollDaily)
                        {
                            ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                            clm.personalid = personalID;
                            clm.RowDeleteID = p.ID;
                            if (p.LEAVE_FULLTIME == true)
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.LeaveDaily", "مرخصی روزانه");
                            }
                            else
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.VacationTime", "مرخصی ساعتی");
                                clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + p.LEAVE_STIME.Value.Hours + ":" + p.LEAVE_STIME.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + p.LEAVE_ETIME.Value.Hours + ":" + p.LEAVE_ETIME.Value.Minutes;
                            }

                            if (p.LEAVE_TYPELEAVE == 0)
                            {
                                clm.Typeleavem = Lang.ChangLanguage("Fixed.LeaveIncentive", "مرخصی تشویقی");
                            }
                            else if (p.LEAVE_TYPELEAVE == 1)
                            {
                                clm.Typeleavem = Lang.ChangLanguage("Fixed.PaidLeave", "مرخصی استحقاقی");
                            }
                            else if (p.LEAVE_TYPELEAVE == 2)
                            {
                                clm.Typeleavem = Lang.ChangLanguage("Fixed.SickLeave", "مرخصی استعلاجی");
                            }
                            else if (p.LEAVE_TYPELEAVE == 3)
                            {
                                clm.Typeleavem = Lang.ChangLanguage("Fixed.UnpaidLeave", "مرخصی بدون حقوق");
                            }
                            clm.datefrom = p.LEAVE_DATESTART.Value;
                            clm.dateto = p.LEAVE_DATEEND.Value;
                            CLM.Add(clm);
                        }
                    }
                    // Missions are read with the same overlap and recycle filter as
                    // MissionDaycalc.
                    List<PayRollMission> dtPayRollMissions = Gartevel_dbGartevel7.PayRollMissions.Where(n1 => n1.PERSONALID == personalID && n1.MISSION_EDATE.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && n1.MISSION_SDATE.Value.Date <= dtpto.SelectedDateTime.Value.Date && (n1.MISSION_Recycle == false || n1.MISSION_Recycle == null)).ToList();
                    if (dtPayRollMissions.Count > 0)
                    {
                        foreach (AccountingDataContext.PayRollMission p in dtPayRollMissions)
                        {
                            ClassCheckMissionLeave clm = new ClassCheckMissionLeave();
                            clm.personalid = personalID;
                            clm.RowDeleteID = p.ID;
                            if (p.MISSION_TYPE == 0)
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.MissionTime", "ماموریت ساعتی");
                                clm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + p.MISSION_TENTRY.Value.Hours + ":" + p.MISSION_TENTRY.Value.Minutes + "  " + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") + "  " + p.MISSION_TEXIT.Value.Hours + ":" + p.MISSION_TEXIT.Value.Minutes;
                            }
                            else if (p.MISSION_TYPE == 1)
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.MissionDailyShifts", "ماموریت شیفتی روزانه");
                            }
                            else if (p.MISSION_TYPE == 2)
                            {
                                clm.Typelm = Lang.ChangLanguage("Fixed.Mission24", "ماموریت 24 ساعته");
                            }
                            clm.datefrom = p.MISSION_SDATE.Value;
                            clm.dateto = p.MISSION_EDATE.Value;
                            CLM.Add(clm);
                        }
                    }
                    // The rebuilt list becomes the grid source.
                    dtgLeavesave.ItemsSource = CLM;
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void Window_Loaded_1(object sender, RoutedEventArgs e) {
            try {
                // The window title shows the name passed to the constructor.
                Title = namefamilyp;
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }        
        /// <summary>
        /// In many-day mode, only the shift lookup and the listing are refreshed. In the other
        /// modes, "to" is first pulled to the "from" day, so the range stays one day.
        /// </summary>
        private void dtpFrom_DropDownClosed(object sender, EventArgs e) {
            try {
                if (rdoManyday.IsChecked == true) {
                    if (flagCycle) {
                        StCycleShift();
                        CycleMissLeavInOut();
                    }
                    else {
                        setInOutshift();
                        MissionDaycalc();
                    }
                }
                else {
                    // Uses Date, so the "to" picker gets midnight of the chosen day.
                    dtpto.SelectedDateTime = dtpFrom.SelectedDateTime.Value.Date;
                    if (flagCycle)
                    {
                        CycleMissLeavInOut();
                    }
                    else
                    {
                        MissionDaycalc();
                    }
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebuilds the listing for the new range without repeating the shift lookup.
        /// </summary>
        private void dtpto_DropDownClosed(object sender, EventArgs e) {
            try {
                if (flagCycle) {
                    CycleMissLeavInOut();
                }
                else {
                    MissionDaycalc();
                }             
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Stores one leave for the employee. Hourly mode takes the two masked times on the "from"
        /// day, an exit earlier than the entry on the next day; one-day mode a full day, many-day
        /// mode the full days from "from" to "to", one row a day holding that day's shift. The type
        /// is the index picked in cmbtypeleave (0 incentive, 1 paid, 2 sick, 3 unpaid, as the grid
        /// shows them); with nothing picked it is a paid leave. A leave that overlaps a stored one
        /// is refused. After saving the grid is rebuilt.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e) {
            try {
                // Every mode needs a "from" day; without one the user is told and nothing is
                // saved.
                if (dtpFrom.SelectedDateTime == null) {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.SelectDate", "تاریخ را انتخاب کنید"), "", MessageBoxButton.OK);
                    return;
                }
                DateTime start = dtpFrom.SelectedDateTime.Value.Date;
                DateTime end = start;
                bool fullTime = true;
                if (rdoManyday.IsChecked == true) {
                    // Many-day mode also needs a "to" day that is not earlier than "from".
                    if (dtpto.SelectedDateTime == null || dtpto.SelectedDateTime.Value.Date < start) {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.ToDateMustNotBeBeforeFromDate", "تا تاریخ نباید قبل از از تاریخ باشد"), "", MessageBoxButton.OK);
                        return;
                    }
                    end = dtpto.SelectedDateTime.Value.Date;
                }
                else if (rdotime.IsChecked == true) {
                    // validin and validout mirror the last IsTextValid result of each mask, set in
                    // the TextChanged handlers.
                    if (!validin || !validout) {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.EnterTheTimeCorrectly", "ساعت را درست وارد کنید"), "", MessageBoxButton.OK);
                        return;
                    }
                    // The times are parsed here and txtmask_LostFocus is called, so inSet and
                    // OutSet match the current text even if no focus-loss handler ran after the
                    // last edit.
                    tin = TimeSpan.Parse(txtmaskin.Text);
                    texit = TimeSpan.Parse(txtmaskout.Text);
                    txtmask_LostFocus();
                    // Equal times such as 09:00 to 09:00 would give a leave of zero length, so
                    // they are refused.
                    if (tin == texit) {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.EnterTheTimeCorrectly", "ساعت را درست وارد کنید"), "", MessageBoxButton.OK);
                        return;
                    }
                    fullTime = false;
                }
                int typeLeave = cmbtypeleave.SelectedIndex >= 0 ? cmbtypeleave.SelectedIndex : 1;
                using (var Gartevel_dbGartevel7 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString)) {
                    // Reads every stored, non-recycled leave of the employee whose date span
                    // touches start to end, inclusive by date.
                    var stored = Gartevel_dbGartevel7.PayRollLeaves.Where(w => w.PERSONALID == personalID && w.LEAVE_DATESTART.Value.Date <= end && w.LEAVE_DATEEND.Value.Date >= start && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                    // Two hourly leaves on one day clash only when their times overlap.
                    bool clash = stored.Any(w => fullTime || w.LEAVE_FULLTIME == true || (w.LEAVE_DATEIN < OutSet && w.LEAVE_DATEOUT > inSet));
                    // For example, a stored hourly leave from 09:00 to 11:00 clashes with a new
                    // one from 10:00 to 12:00, since 09:00 < 12:00 and 11:00 > 10:00. A new one
                    // from 11:00 to 12:00 does not clash, because the ends only meet. A full-day
                    // leave on either side always clashes.
                    if (clash) {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.ThisLeaveOverlapsAStoredLeave", "این مرخصی با مرخصی ثبت شده تداخل دارد"), "", MessageBoxButton.OK);
                        return;
                    }
                    // The loop is inclusive on both ends: start day 1 and end day 3 insert three
                    // rows, each with equal start and end dates. Hourly and one-day modes insert
                    // one row.
                    for (DateTime day = start; day <= end; day = day.AddDays(1)) {
                        PayRollLeave leave = new PayRollLeave();
                        leave.PERSONALID = personalID;
                        leave.LEAVE_DATESTART = day;
                        leave.LEAVE_DATEEND = day;
                        leave.LEAVE_FULLTIME = fullTime;
                        // The moments the cyclic cardex, state, slip and leave reports read, one row a
                        // day since they match by its date: the typed times (inSet/OutSet) or the day's shift.
                        DateTime dayIn = inSet, dayOut = OutSet;
                        if (fullTime) {
                            DayShift(personalID, day, out dayIn, out dayOut);
                        }
                        leave.LEAVE_DATEIN = dayIn;
                        leave.LEAVE_DATEOUT = dayOut;
                        // Only hourly leaves carry times of day; full-day rows leave LEAVE_STIME
                        // and LEAVE_ETIME unset.
                        if (!fullTime) {
                            leave.LEAVE_STIME = tin;
                            leave.LEAVE_ETIME = texit;
                        }
                        leave.LEAVE_TYPELEAVE = typeLeave;
                        // Records the save moment and the current user ID held by the database
                        // class.
                        leave.LEAVE_DATESET = DateTime.Now;
                        leave.LEAVE_Recycle = false;
                        leave.USID = DataBase.ClassDataBaseGartevel7.USID.ToString();
                        Gartevel_dbGartevel7.PayRollLeaves.InsertOnSubmit(leave);
                    }
                    // One SubmitChanges covers all rows of the loop, so the days are sent
                    // together.
                    Gartevel_dbGartevel7.SubmitChanges();
                }
                // Rebuilds the grid so the new leave lines appear.
                if (flagCycle) {
                    CycleMissLeavInOut();
                }
                else {
                    MissionDaycalc();
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Shows the "to" picker and hides the time panel. The listing is not rebuilt until a date
        /// is picked.
        /// </summary>
        private void rdoManyday_Checked(object sender, RoutedEventArgs e) {
            try {
                dtpto.Visibility = Visibility.Visible;
                lblTo.Visibility = Visibility.Visible;
                stptime.Visibility = Visibility.Collapsed;
                lblfrom.Content = Lang.ChangLanguage("General.AsDate", "از تاریخ");
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Hides the "to" picker and the time panel, then pulls "to" to "from" so the rebuilt
        /// listing covers one day.
        /// </summary>
        private void rdoOneday_Checked(object sender, RoutedEventArgs e) {
            dtpto.Visibility = Visibility.Collapsed;
            lblTo.Visibility = Visibility.Collapsed;
            stptime.Visibility = Visibility.Collapsed;
            lblfrom.Content = Lang.ChangLanguage("General.Date", "تاریخ");
            dtpto.SelectedDateTime = dtpFrom.SelectedDateTime;
            if (flagCycle)
            {
                CycleMissLeavInOut();
            }
            else
            {
                MissionDaycalc();
            }
        }
        /// <summary>
        /// Builds inSet and OutSet from the masks on dtpFrom's day. OutSet is set only when the
        /// entry mask is complete too.
        /// </summary>
        void txtmask_LostFocus() {
            try {
                if (!(txtmaskin.Text.Contains("_"))) {
                    // An underscore means the mask is not fully typed. The text is read as
                    // two-digit hours at positions 0–1 and minutes at 3–4, so "07:30" gives 07:30
                    // on the chosen day.
                    inSet = new DateTime(dtpFrom.SelectedDateTime.Value.Date.Year, dtpFrom.SelectedDateTime.Value.Date.Month, dtpFrom.SelectedDateTime.Value.Date.Day, int.Parse(txtmaskin.Text.Substring(0, 2)), int.Parse(txtmaskin.Text.Substring(3, 2)), 0);
                    if (!(txtmaskout.Text.Contains("_"))) {
                        OutSet = new DateTime(dtpFrom.SelectedDateTime.Value.Date.Year, dtpFrom.SelectedDateTime.Value.Date.Month, dtpFrom.SelectedDateTime.Value.Date.Day, int.Parse(txtmaskout.Text.Substring(0, 2)), int.Parse(txtmaskout.Text.Substring(3, 2)), 0);
                        // For example, entry 22:30 and exit 06:15 give an exit of 06:15 the next
                        // day, so the leave spans midnight.
                        if (inSet > OutSet) {
                            OutSet = OutSet.AddDays(1);
                        }
                    }
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Both stay false until a mask edit after load passes IsTextValid. The save handler
        /// refuses hourly mode while either is false.
        /// </summary>
        bool validin = false;
        bool validout = false;         
        /// <summary>
        /// A single menu instance is reused for every right-click on the grid.
        /// </summary>
        ContextMenu m = new ContextMenu();
        private void dtgLeavesave_MouseRightButtonUp(object sender, MouseButtonEventArgs e) {
            try {
                if (dtgLeavesave.SelectedIndex != -1)
                {
                    // The menu is filled only while a row is selected. Clearing first keeps
                    // repeated right-clicks from stacking several Delete items.
                    m.Items.Clear(); MenuItem mu2 = new MenuItem(); mu2.Header = Lang.ChangLanguage("General.Delete", "حذف"); mu2.Click += M_item_delete_Click; m.Items.Add(mu2); dtgLeavesave.ContextMenu = m;
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Deletes the grid's selected line from the table its label points to. Leave lines are
        /// only marked as recycled; entry/exit and cyclic lines are removed.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e) {
            try {
                using (var Gartevel_dbGartevel7 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString)) {
                    ClassCheckMissionLeave DCM = dtgLeavesave.SelectedItem as ClassCheckMissionLeave;

                    // The label tests run in this order and the first match wins. A line matching
                    // none of the three texts is left untouched.
                    if (DCM.Typelm.Contains(Lang.ChangLanguage("General.Leave", "مرخصی"))) {
                        var lap = Gartevel_dbGartevel7.PayRollLeaves.Where(w => w.ID == DCM.RowDeleteID).FirstOrDefault();
                        if (lap != null)
                        {
                            // Marking the leave as recycled, instead of deleting it, hides it from
                            // every listing query, because they skip rows whose recycle flag is
                            // true.
                            lap.LEAVE_Recycle = true;
                            lap.LEAVE_RecycleDateSet = System.DateTime.Now;
                            lap.LEAVE_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                            Gartevel_dbGartevel7.SubmitChanges();
                            // Logs code 1561 with the leave ID and dateTimeAll.
                            new DataBase.ClassSettings().SaveLog(1561, lap.ID, null, 0, dateTimeAll);
                            CLM.Remove(DCM);
                            dtgLeavesave.ItemsSource = CLM;
                            dtgLeavesave.Items.Refresh();
                            // After a leave is deleted, the window closes. The other two branches
                            // keep it open.
                            this.Close();
                        }
                    }
                    else if (DCM.Typelm.Contains(Lang.ChangLanguage("Fixed.Normal", "عادی")))
                    {
                        var tf = Gartevel_dbGartevel7.PayRollTimeEntryAndExits.Where(w => w.ID == DCM.RowDeleteID).FirstOrDefault();
                        if (tf != null)
                        {
                            // Plain entry/exit rows are removed from the table and logged with
                            // code 1617.
                            Gartevel_dbGartevel7.PayRollTimeEntryAndExits.DeleteOnSubmit(tf);
                            Gartevel_dbGartevel7.SubmitChanges();
                            new DataBase.ClassSettings().SaveLog(1617, tf.ID, null, 0,dateTimeAll);
                            CLM.Remove(DCM);
                            dtgLeavesave.ItemsSource = CLM;
                            dtgLeavesave.Items.Refresh();
                        }
                    }
                    else if (DCM.Typelm.Contains(Lang.ChangLanguage("Fixed.Ambulatory", "گردشی")))
                    {
                        // Cyclic rows are found by INOUTCTCLE_ID, the ID the listing stored in
                        // RowDeleteID. They are removed and logged with the same code 1617.
                        var tf = Gartevel_dbGartevel7.PayRollInOutCycles.Where(w => w.INOUTCTCLE_ID == DCM.RowDeleteID).FirstOrDefault();
                        if (tf != null)
                        {
                            Gartevel_dbGartevel7.PayRollInOutCycles.DeleteOnSubmit(tf);
                            Gartevel_dbGartevel7.SubmitChanges();
                            new DataBase.ClassSettings().SaveLog(1617, tf.INOUTCTCLE_ID, null, 0, dateTimeAll);
                            CLM.Remove(DCM);
                            dtgLeavesave.ItemsSource = CLM;
                            dtgLeavesave.Items.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void dtgLeavesave_LoadingRow(object sender, DataGridRowEventArgs e) {
            try {
                // Rows alternate by index: index 0, 2, 4 are light sky blue and odd rows are
                // white.
                if (e.Row.GetIndex() % 2 == 0) {
                    e.Row.Background = new SolidColorBrush(Colors.LightSkyBlue);
                }
                else {
                    e.Row.Background = new SolidColorBrush(Colors.White);
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }  
        private void txtmaskout_TextChanged(object sender, TextChangedEventArgs e) {
            // Edits made before the window is loaded are ignored. The mask turns green when valid
            // and red when not.
            if (!IsLoaded) return;
            validout = txtmaskout.IsTextValid();
            txtmaskout.Foreground = validout ? Brushes.Green : Brushes.Red;
        }
        /// <summary>
        /// Switches to hourly mode: one day, with the time panel shown. It refreshes the shift
        /// lookup and the listing for that day.
        /// </summary>
        private void rdotime_Checked(object sender, RoutedEventArgs e) {
            try {
                dtpto.Visibility = Visibility.Collapsed;
                lblTo.Visibility = Visibility.Collapsed;
                stptime.Visibility = Visibility.Visible;
                lblfrom.Content = Lang.ChangLanguage("General.Date", "تاریخ");
                dtpto.SelectedDateTime = dtpFrom.SelectedDateTime;
                if (flagCycle) {
                    StCycleShift();
                    CycleMissLeavInOut();
                }
                else {
                    setInOutshift();
                    MissionDaycalc();
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Updates validin and the colour of the entry mask after each edit once loaded.
        /// </summary>
        private void txtmaskin_TextChanged(object sender, TextChangedEventArgs e) {
            if (!IsLoaded) return;
            validin = txtmaskin.IsTextValid();
            txtmaskin.Foreground = validin ? Brushes.Green : Brushes.Red;
        }
        /// <summary>
        /// Parses the entry time only when the mask was last valid, then refreshes inSet and
        /// OutSet.
        /// </summary>
        private void txtmaskin_LostFocus(object sender, RoutedEventArgs e) {
            try {
                if (validin)
                {
                    tin = TimeSpan.Parse(txtmaskin.Text);
                    txtmask_LostFocus();
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Parses the exit time only when the mask was last valid, then refreshes inSet and OutSet.
        /// </summary>
        private void txtmaskout_LostFocus(object sender, RoutedEventArgs e) {
            try {
                if (validout)
                {
                    texit = TimeSpan.Parse(txtmaskout.Text);
                    txtmask_LostFocus();
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Unlike the EventArgs overload, this one always pulls "to" to "from" and refreshes the
        /// shift lookup, even in many-day mode.
        /// </summary>
        private void dtpFrom_DropDownClosed(object sender, RoutedEventArgs e) {
            try
            {
                if (dtpFrom.SelectedDateTime != null)
                {
                    // Keeps dateTimeAll on the chosen day, so later delete log entries use it.
                    dateTimeAll = dtpFrom.SelectedDateTime.Value;
                    dtpto.SelectedDateTime = dtpFrom.SelectedDateTime;
                }
                if (flagCycle) {
                    StCycleShift();
                    CycleMissLeavInOut();
                }
                else {                    
                    setInOutshift();
                    MissionDaycalc();
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Refreshes the shift lookup, which still reads dtpFrom's day, and then rebuilds the
        /// listing for the new range.
        /// </summary>
        private void dtpto_DropDownClosed(object sender, RoutedEventArgs e) {
            try {
                if (flagCycle) {
                    StCycleShift();
                    CycleMissLeavInOut();
                }
                else {
                    setInOutshift();
                    MissionDaycalc();
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
