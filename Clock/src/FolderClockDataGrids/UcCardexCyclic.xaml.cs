/*
 * Builds a day-by-day attendance grid for one person over an inclusive date range and lets the
 * user edit and save arrival and departure times in it. The constructor fills a leave list and
 * then picks one of two builders: ReadFromExitEnter merges in/out records, shift records, public
 * holidays, leaves and missions into typed rows, while SetKarkardSatiCalc lists only in/out
 * records and empty day rows. Both builders append to the shared listm field, which is the grid's
 * ItemsSource, and both set the row's day name through the shared DayName field, so dayofweekcal
 * must run before each row takes DayName. Double-click or Enter on the arrival or departure column
 * opens a time dialog, and each accepted time is written to the database at once through SetTime
 * and InsertTimeEntryAndExit. The context menu adds blank rows or soft-deletes a record and
 * rebuilds the list, and the print button passes the current rows to a Stimulsoft report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DataBase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for UcCardexCyclic.xaml
    /// </summary>
    public partial class UcCardexCyclic : UserControl
    {
        /// <summary>
        /// Person whose records every query filters on; each built row also copies it into
        /// personalId, and new records are inserted under that value.
        /// </summary>
        private int pid = 0;
        private UCCardexMonth uccardexmonth;
        /// <summary>
        /// Start of the inclusive range; queries compare only the date part, but the builders step
        /// a DateTime from this value, so its time of day is carried into each row's DateTimeM.
        /// </summary>
        private DateTime startmionth;
        /// <summary>
        /// Inclusive end of the range; a record dated on this day is still loaded, because every
        /// query uses &lt;= on the date part.
        /// </summary>
        private DateTime endMonth;
        private string namfamily = "";
        /// <summary>
        /// Loaded once in the constructor, and only in the non-hourly branch, then reused by each
        /// call to ReadFromExitEnter; a rebuild after delete does not re-read leaves.
        /// </summary>
        private List<PayRollLeave> leave = new List<PayRollLeave>();
        /// <summary>
        /// Reloaded on each call to ReadFromExitEnter, unlike leave.
        /// </summary>
        private List<PayRollMission> mission = new List<PayRollMission>();
        /// <summary>
        /// When this is true together with flagTypeShow, ReadFromExitEnter shows the single in/out
        /// record idEdite instead of the whole range; when it is true, the constructor also skips
        /// its SaveLog call.
        /// </summary>
        bool flagisForlag = false;
        /// <summary>
        /// Has an effect only with flagisForlag; the pair picks single-record mode in
        /// ReadFromExitEnter.
        /// </summary>
        bool flagTypeShow = false;
        /// <summary>
        /// In/out record id that single-record mode looks up; it is not filtered by person or
        /// recycle state.
        /// </summary>
        public int idEdite = 0;
        /// <summary>
        /// Set from the constructor's _WorkingHourly argument; it picks SetKarkardSatiCalc over
        /// ReadFromExitEnter, both at build time and again when a row is deleted.
        /// </summary>
        bool KarkatdSati = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Shift records for the range, filled only by ReadFromExitEnter; SetKarkardSatiCalc reads
        /// this field but does not load it.
        /// </summary>
        List<PayRollSetShiftCyclic> shiftCycle = new List<PayRollSetShiftCyclic>();
        /// <summary>
        /// Backing list of the grid. List&lt;T&gt; raises no change notifications, so every change
        /// is followed by Items.Refresh, and M_item_Insert_Click swaps in a new sorted list.
        /// </summary>
        List<ListEnterExitMonthCyclic> listm = new List<ListEnterExitMonthCyclic>();
        List<ListEnterExitMonthCyclic> listmNot = new List<ListEnterExitMonthCyclic>();
        /// <summary>
        /// Scratch value written by dayofweekcal and read right after it by each row builder; it is
        /// only valid for the date passed in the latest call.
        /// </summary>
        string DayName = "";
        /// <summary>
        /// One menu instance reused on each right-click; its items are cleared and rebuilt each
        /// time so click handlers do not pile up.
        /// </summary>
        ContextMenu m = new ContextMenu();
        public UcCardexCyclic(UCCardexMonth _uccardexmonth,int _pid, DateTime _startmionth, DateTime _endMonth, string _namfamily,bool _WorkingHourly, bool _flagisForlag = false,int _idEdite = 0 , bool _flagTypeShow = false)
        {
            try
            {
                idEdite = _idEdite;
                flagisForlag = _flagisForlag;
                pid = _pid;
                startmionth = _startmionth;
                endMonth = _endMonth;
                uccardexmonth = _uccardexmonth;
                 namfamily = _namfamily;
                 flagTypeShow = _flagTypeShow;
                KarkatdSati = _WorkingHourly;
                // Controls must exist before ConvertLanguage walks this control to translate it,
                // and before the builders below bind grdListmonth.
                InitializeComponent();
                csLanguageManage _Lng = new csLanguageManage();
                _Lng.ConvertLanguage(this, 2);
                // Hourly mode does not load leave, so leave stays empty in that mode; the other
                // path loads leaves first because ReadFromExitEnter reads the leave field without
                // loading it.
                if (_WorkingHourly)
                {
                    SetKarkardSatiCalc();
                }
                else
                {
                    using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {
                        // Loads non-recycled leaves (flag false or null) whose LEAVE_DATEIN date
                        // falls in the range. ReadFromExitEnter later matches full-day leaves by
                        // LEAVE_DATESTART/LEAVE_DATEEND and hourly ones by shift window, but only
                        // among the rows loaded here.
                        leave = (
                               from w in db.PayRollLeaves
                               where w.PERSONALID == pid && ((w.LEAVE_Recycle == false || w.LEAVE_Recycle == null) && (( w.LEAVE_DATEIN.Value.Date >= startmionth.Date && w.LEAVE_DATEIN.Value.Date <= endMonth.Date)))
                               select w).ToList<PayRollLeave>();
                    }
                    ReadFromExitEnter();
                }
                // The view is logged only when the control is not opened with flagisForlag.
                if(!_flagisForlag)
                    new ClassSettings().SaveLog(1604, pid, null, 0, startmionth, endMonth);
            }
            catch (Exception ex)
            {
                // Any failure in loading is passed to ClassExceptions and the control is still
                // created, possibly with an empty grid.
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Rebuilds listm from the database. In range mode it walks each day from startmionth to
        /// endMonth and, per day, adds rows in a fixed order: in/out records, full-day leave,
        /// hourly leaves, full-day mission, hourly missions, then an empty row if the day has no
        /// in/out record and no full-day leave. TypeIO marks the kind (1 in/out, 2 mission, 3
        /// leave, 5 holiday), and grdListmonth_LoadingRow and the edit handlers rely on these
        /// values.
        /// </summary>
        public void ReadFromExitEnter()
        {
            // Clears first so that a repeat call (after delete) does not duplicate rows;
            // SetKarkardSatiCalc has no such step, and its caller clears listm instead.
            listm.Clear();
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    int RowNew = 1;
                    int daysdiff = 0;
                    // Range mode runs unless both flagisForlag and flagTypeShow are true; only
                    // that pair leads to single-record mode in the else branch.
                    if (!flagisForlag || !flagTypeShow) // از تقویم ماهانه انتخاب نشده
                    {
                        // Both ends are reduced to dates, so TotalDays is whole and parses as an
                        // int. Example: 1 March 10:00 to 31 March gives 30 days, plus 1 = 31 loop
                        // passes. If endMonth is earlier than startmionth, daysdiff is zero or
                        // negative and no rows are built.
                        daysdiff = int.Parse((endMonth.Date - startmionth.Date).TotalDays.ToString()) + 1;
                        DateTime start = startmionth;
                        
                        // Tests whether the person has any shift record at all, of any date or
                        // recycle state. If so, their shifts in the range are used; otherwise rows
                        // stored with PERSONALID 0 are used, so a person with no rows still gets
                        // shift times.
                        if (
                            (from w in db.PayRollSetShiftCyclics
                             where w.PERSONALID == pid
                             select w).FirstOrDefault() !=
                            null)
                        {
                            shiftCycle =
                                (from w in db.PayRollSetShiftCyclics
                                 where w.PERSONALID == pid &&
                                       ((w.RECYCLED == false || w.RECYCLED == null) && (w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= endMonth.Date && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= startmionth.Date))
                                 select w).ToList();
                        }
                        else
                        {
                            shiftCycle =
                                (from w in db.PayRollSetShiftCyclics
                                 where w.PERSONALID == 0 &&
                                       ((w.RECYCLED == false || w.RECYCLED == null) && (w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= endMonth.Date && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= startmionth.Date))
                                 select w).ToList();
                        }

                        // Missions are kept only if MISSION_INDATETIME is set, non-recycled and
                        // dated between start and endMonth; start still equals startmionth here.
                        mission = (
                                   from w in db.PayRollMissions
                                   where w.PERSONALID == pid &&
                                   (w.MISSION_INDATETIME.Value.Date >= start.Date && w.MISSION_INDATETIME.Value.Date <= endMonth.Date && (w.MISSION_Recycle == false || w.MISSION_Recycle == null)) && w.MISSION_INDATETIME != null
                                   select w).ToList<PayRollMission>();

                        // Every non-recycled in/out record whose arrival date is in the range;
                        // records are grouped per day below by arrival date, so a departure after
                        // midnight stays on the arrival day.
                        List<PayRollInOutCycle> inout =
                            (from w in db.PayRollInOutCycles
                             where w.PERSONALID == pid &&
                                   ((w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null) && (w.INOUTCTCLE_IN.Value.Date <= endMonth.Date && w.INOUTCTCLE_IN.Value.Date >= startmionth.Date))
                             select w).ToList<PayRollInOutCycle>();

                        // Public holidays in the range are not filtered by person; any holiday on
                        // a day turns that day's in/out rows into holiday rows.
                        List<PayRollVacationsPublic> holidays =
                            (from w in db.PayRollVacationsPublics
                             where ((w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startmionth.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= endMonth.Date))
                             select w).ToList<PayRollVacationsPublic>();

                        // start advances one day per pass and RowNew one row number per pass; both
                        // change at the bottom of the loop.
                        for (int i = 0; i < daysdiff; i++)
                        {
                            // At most one holiday entry is used per day; duplicates on the same
                            // date are ignored after the first.
                            PayRollVacationsPublic hd = holidays.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == start.Date).FirstOrDefault();
                            // work with exit
                            List<PayRollInOutCycle> inout1 =
                                inout.Where(w => (w.INOUTCTCLE_IN.Value.Date == start.Date)).ToList();

                            // Matches the shift by the date of its start time and takes the first
                            // when several start that day; it stays null when there is none, and
                            // the ?. reads below then leave shift times empty.
                            PayRollSetShiftCyclic shinout = shiftCycle.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == start.Date).FirstOrDefault();
                            // Each in/out record of the day becomes its own row, all sharing the
                            // same RowM. On a holiday the rows are typed 5/2 and carry no shift
                            // times; otherwise they are 1/1 with the day's shift start and end.
                            if (inout1.Count > 0)
                            {
                                foreach (PayRollInOutCycle pr in inout1)
                                {
                                    if (hd != null)
                                    {
                                        dayofweekcal(start.Date);
                                        ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic
                                        {
                                            RowM = RowNew,
                                            DateTimeM = start,
                                            DateTimeIn = pr.INOUTCTCLE_IN,
                                            DateTimout = pr.INOUTCTCLE_OUT,
                                            Sharh = Lang.ChangLanguage("Fixed.Holiday", "روز تعطیل"),
                                            ID = pr.INOUTCTCLE_ID,
                                            TypeIO = 5,
                                            TypeSubIO = 2,
                                            personalId = pid,
                                            DayOfWeek = DayName
                                        };

                                        // CountEnterExit holds how many in/out records the day
                                        // has. grdListmonth_LoadingRow gives rows with more than
                                        // one their own background, so two records on a day mark
                                        // both rows.
                                        if (inout1.Count > 0)
                                        {
                                            newlist.CountEnterExit = inout1.Count;
                                        }
                                        else
                                        {
                                            newlist.CountEnterExit = 0;
                                        }

                                        listm.Add(newlist);
                                    }
                                    else
                                    {
                                        dayofweekcal(start.Date);
                                        ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic
                                        {
                                            RowM = RowNew,
                                            DateTimeM = start,
                                            DateTimeIn = pr.INOUTCTCLE_IN,
                                            DateTimout = pr.INOUTCTCLE_OUT,
                                            DateTimeShiftIn = shinout?.SETSHIFTCICLIC_DATETIMEIN,
                                            DateTimShiftout = shinout?.SETSHIFTCICLIC_DATETIMEOUT,
                                            ID = pr.INOUTCTCLE_ID,
                                            TypeIO = 1,
                                            TypeSubIO = 1,
                                            personalId = pid,
                                            DayOfWeek = DayName
                                        };

                                        if (inout1.Count > 0)
                                        {
                                            newlist.CountEnterExit = inout1.Count;
                                        }
                                        else
                                        {
                                            newlist.CountEnterExit = 0;
                                        }

                                        listm.Add(newlist);
                                    }

                                }
                            }
                            // Matches full-day leave whose day range (LEAVE_DATESTART to
                            // LEAVE_DATEEND) covers this day; only the first match adds a row.
                            PayRollLeave leav1 = leave.Where(w => w.LEAVE_DATESTART.Value.Date <= start.Date && w.LEAVE_DATEEND.Value.Date >= start.Date && w.LEAVE_FULLTIME == true).FirstOrDefault();
                            // A full-day leave adds one row with no times (TypeIO 3, TypeSubIO 1)
                            // and keeps the empty row at the bottom from being added for this day.
                            // It does not stop in/out rows, missions or hourly leaves from being
                            // listed as well.
                            if (leav1 != null)
                            {
                                ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic();
                                dayofweekcal(start);
                                 newlist.RowM = RowNew;
                               newlist.ID = leav1.ID;
                                newlist.DateTimeM = start;
                                newlist.Sharh = Lang.ChangLanguage("Fixed.LeaveDaily", "مرخصی روزانه");
                                newlist.TypeIO = 3;
                                newlist.TypeSubIO = 1;
                                newlist.CountEnterExit = 0;
                                newlist.personalId = pid;
                                newlist.DayOfWeek = DayName;
                                listm.Add(newlist);
                            }

                            // Hourly leaves (LEAVE_FULLTIME false) are matched by time, not by
                            // date: the leave must lie wholly inside this day's shift window. With
                            // no shift for the day (shinout null), no hourly leave is shown.
                            List<PayRollLeave> gg = leave.Where(w =>
                            {
                                return shinout != null && w.LEAVE_DATEOUT.Value <= shinout.SETSHIFTCICLIC_DATETIMEOUT.Value && w.LEAVE_DATEIN.Value >= shinout.SETSHIFTCICLIC_DATETIMEIN.Value && w.LEAVE_FULLTIME == false;
                            }).ToList();

                            if (gg.Count > 0)
                            {
                                foreach (PayRollLeave vv in gg)
                                {

                                    ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic();
                                    dayofweekcal(start);
                                    // Each hourly row takes RowNew+1 and then bumps RowNew, so
                                    // later rows shift down. Example: day 1 starts at RowNew 1, an
                                    // hourly leave gets RowM 2 and RowNew becomes 2, the loop end
                                    // makes it 3, and day 2's rows get 3.
                                    newlist.RowM = RowNew+1;
                                    newlist.ID = vv.ID;
                                    newlist.Sharh = Lang.ChangLanguage("Fixed.VacationTimeIs", "مرخصی ساعتی");
                                    newlist.DateTimeIn = vv.LEAVE_DATEIN;
                                    newlist.DateTimout = vv.LEAVE_DATEOUT;
                                    newlist.DateTimeM = start;
                                    newlist.TypeIO = 3;
                                    newlist.TypeSubIO = 0;
                                    newlist.CountEnterExit = 0;
                                    newlist.personalId = pid;
                                    newlist.DayOfWeek = DayName;
                                    listm.Add(newlist);
                                    RowNew=RowNew+1;
                                }
                            }

                            // A mission covers the day when its MISSION_SDATE..MISSION_EDATE dates
                            // include it; only types above 0 count here, and only the first match
                            // adds a row.
                            PayRollMission mis1 = mission.Where(w => w.MISSION_SDATE.Value.Date <= start.Date
                                && w.MISSION_EDATE.Value.Date >= start.Date && w.MISSION_TYPE>0).FirstOrDefault();
                            if (mis1 != null)
                            {
                                // Type 1 gives TypeSubIO 1; any other positive type gives
                                // TypeSubIO 2. Both rows carry the mission's in and out times and
                                // a CountEnterExit of 1.
                                if (mis1.MISSION_TYPE == 1)
                                {
                                    ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic();
                                    dayofweekcal(start);
                                    newlist.RowM = RowNew;
                                    newlist.ID = mis1.ID;
                                    newlist.DateTimeM = start;
                                    newlist.DateTimeIn = mis1.MISSION_INDATETIME;
                                    newlist.DateTimout = mis1.MISSION_OUTDATETIME;
                                    newlist.Sharh = Lang.ChangLanguage("Fixed.LeaveDaily", "ماموریت روزانه");
                                    newlist.TypeIO = 2;
                                    newlist.TypeSubIO = 1;
                                    newlist.CountEnterExit = 1;
                                    newlist.personalId = pid;
                                    newlist.DayOfWeek = DayName;
                                    listm.Add(newlist);
                                }
                                else
                                {
                                    ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic();
                                    dayofweekcal(start);
                                    newlist.RowM = RowNew;
                                    newlist.ID = mis1.ID;
                                    newlist.DateTimeM = start;
                                    newlist.DateTimeIn = mis1.MISSION_INDATETIME;
                                    newlist.DateTimout = mis1.MISSION_OUTDATETIME;
                                    newlist.Sharh = Lang.ChangLanguage("Fixed.LeaveDaily", "ماموریت 24 ساعته");
                                    newlist.TypeIO = 2;
                                    newlist.TypeSubIO = 2;
                                    newlist.CountEnterExit = 1;
                                    newlist.personalId = pid;
                                    newlist.DayOfWeek = DayName;
                                    listm.Add(newlist);

                                }
                            }

                            // Missions of type 0 are matched like hourly leaves: they must fit
                            // inside this day's shift window, so none appear on a day without a
                            // shift.
                            List<PayRollMission> mis2 = mission.Where(w =>
                            {
                                return (shinout != null && w.MISSION_OUTDATETIME.Value <= shinout.SETSHIFTCICLIC_DATETIMEOUT.Value && w.MISSION_INDATETIME.Value >= shinout.SETSHIFTCICLIC_DATETIMEIN.Value && w.MISSION_TYPE == 0);
                            }).ToList();
                            
                            if (mis2.Count > 0)
                            {
                                foreach (PayRollMission vv in mis2)
                                {
                                    ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic();
                                    dayofweekcal(start);
                                    newlist.RowM = RowNew+1;
                                    newlist.ID = vv.ID;
                                    newlist.Sharh = Lang.ChangLanguage("Fixed.VacationTimeIs", "ماموریت ساعتی");
                                    newlist.DateTimeIn = vv.MISSION_INDATETIME;
                                    newlist.DateTimout = vv.MISSION_OUTDATETIME;
                                    newlist.DateTimeM = start;
                                    newlist.TypeIO = 2;
                                    newlist.TypeSubIO = 0;
                                    newlist.CountEnterExit = 0;
                                    newlist.personalId = pid;
                                    newlist.DayOfWeek = DayName;
                                    listm.Add(newlist);
                                    RowNew = RowNew + 1;
                                }
                            }

                            // The empty row is added only when the day has neither an in/out
                            // record nor a full-day leave. Missions and hourly leaves do not
                            // suppress it. With ID 0 and TypeIO 1 it can be edited, and the first
                            // saved time inserts a new record.
                            if (inout1.Count == 0 && leav1 == null)
                            {
                                if (hd != null)
                                {
                                    ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic
                                    {
                                        RowM = RowNew,
                                        DateTimeM = start,
                                    };
                                    dayofweekcal(start);
                                    newlist.ID = 0;
                                    newlist.Sharh = Lang.ChangLanguage("Fixed.Holiday", "روز تعطیل");
                                    newlist.TypeIO = 5;
                                    newlist.TypeSubIO = 2;
                                    newlist.CountEnterExit = 0;
                                    newlist.personalId = pid;
                                    newlist.DayOfWeek = DayName;
                                    listm.Add(newlist);
                                }
                                else
                                {
                                    dayofweekcal(start);
                                        ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic
                                        {
                                            RowM = RowNew,
                                            DateTimeM = start,
                                            DateTimeShiftIn =shinout?.SETSHIFTCICLIC_DATETIMEIN,
                                            DateTimShiftout = shinout?.SETSHIFTCICLIC_DATETIMEOUT
                                        };
                                        newlist.ID = 0;
                                        newlist.TypeIO = 1;
                                    newlist.TypeSubIO = 1;
                                    newlist.CountEnterExit = 0;
                                    newlist.personalId = pid;
                                    newlist.DayOfWeek = DayName;
                                    listm.Add(newlist);
                                    
                                }

                            }
                            // Moving to the next day here, after all lookups, keeps every lookup
                            // in this pass on the same date.
                            start = start.AddDays(1);
                            RowNew++;
                        }

                        // The same list instance is reassigned, so Items.Refresh is what makes the
                        // grid show the new contents.
                        grdListmonth.ItemsSource = listm;
                        grdListmonth.Items.Refresh();
                    }
                    else
                    {
                            // Single-record mode: if no record has this id, nothing is bound, and
                            // after the Clear above listm stays empty.
                            PayRollInOutCycle qeInout = (from w in db.PayRollInOutCycles
                            where w.INOUTCTCLE_ID == idEdite
                            select w).FirstOrDefault();
                        if (qeInout != null)
                        {
                            // The shift is looked up by the person and the date of the record's
                            // arrival; it is used only for the shift columns.
                            PayRollSetShiftCyclic shinout =
                                (from w in db.PayRollSetShiftCyclics
                                 where w.PERSONALID == pid &&
                                       ((w.RECYCLED == false || w.RECYCLED == null) && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == qeInout.INOUTCTCLE_IN.Value.Date)
                                 select w).FirstOrDefault();

                            ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic
                            {
                                RowM = RowNew,
                                DateTimeM = qeInout.INOUTCTCLE_IN.Value.Date
                            };
                            dayofweekcal(qeInout.INOUTCTCLE_IN.Value.Date);
                            // Unlike range mode, DateTimeM here becomes the full arrival time,
                            // replacing the date-only value set just above.
                            newlist.DateTimeM=qeInout.INOUTCTCLE_IN.Value;
                            newlist.DateTimeIn = qeInout.INOUTCTCLE_IN;
                            newlist.DateTimout = qeInout.INOUTCTCLE_OUT;
                            newlist.ID = qeInout.INOUTCTCLE_ID;
                            newlist.DateTimeShiftIn =shinout?.SETSHIFTCICLIC_DATETIMEIN;
                            newlist.DateTimShiftout =shinout?.SETSHIFTCICLIC_DATETIMEOUT;
                            newlist.TypeIO = 1;
                            newlist.TypeSubIO = 1;
                            newlist.personalId = pid;
                            newlist.DayOfWeek = DayName;
                            newlist.CountEnterExit = 0;
                            listm.Add(newlist);
                            grdListmonth.ItemsSource = listm;
                            grdListmonth.Items.Refresh();
                        }

                    }
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            
        }

        /// <summary>
        /// Hourly-mode builder: one row per in/out record of each day (TypeIO 1/1) and one empty
        /// row for days without any. It appends to listm without clearing it, so callers must clear
        /// listm first, as M_item_delete_Click does; the constructor calls it while listm is still
        /// new.
        /// </summary>
        public void SetKarkardSatiCalc()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    int RowNew = 1;
                    DateTime start = startmionth;


                    // Same in/out query as ReadFromExitEnter; holidays, leaves and missions are
                    // not loaded in this mode.
                    List<PayRollInOutCycle> inout =
                        (from w in db.PayRollInOutCycles
                         where w.PERSONALID == pid &&
                               ((w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null) && (w.INOUTCTCLE_IN.Value.Date <= endMonth.Date && w.INOUTCTCLE_IN.Value.Date >= startmionth.Date))
                         select w).ToList<PayRollInOutCycle>();
                    // Same inclusive day count as in ReadFromExitEnter, e.g. the 1st to the 30th
                    // gives 30 passes.
                    int daysdiff = int.Parse((endMonth.Date - startmionth.Date).TotalDays.ToString()) + 1;
                    for (int i = 0; i < daysdiff; i++)
                    {

                        // work with exit
                        List<PayRollInOutCycle> inout1 =
                            inout.Where(w => (w.INOUTCTCLE_IN.Value.Date == start.Date)).ToList();

                        // shiftCycle is not loaded in this method; it holds whatever
                        // ReadFromExitEnter last put there, so shift times are empty unless that
                        // method ran earlier in this control's life.
                        PayRollSetShiftCyclic shinout = shiftCycle.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == start.Date).FirstOrDefault();
                        // In this mode in/out rows never carry shift times; only the empty rows in
                        // the else branch get them.
                        if (inout1.Count > 0)
                        {
                            foreach (PayRollInOutCycle pr in inout1)
                            {

                                {
                                    dayofweekcal(start.Date);
                                    ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic
                                    {
                                        RowM = RowNew,
                                        DateTimeM = start,
                                        DateTimeIn = pr.INOUTCTCLE_IN,
                                        DateTimout = pr.INOUTCTCLE_OUT,
                                        ID = pr.INOUTCTCLE_ID,
                                        TypeIO = 1,
                                        TypeSubIO =1,
                                        personalId = pid,
                                        DayOfWeek = DayName
                                    };

                                    if (inout1.Count > 0)
                                    {
                                        newlist.CountEnterExit = inout1.Count;
                                    }
                                    else
                                    {
                                        newlist.CountEnterExit = 0;
                                    }

                                    listm.Add(newlist);
                                }

                            }
                        }
                        else
                        {
                            // The empty row carries ID 0, so grdListmonth_LoadingRow shades it as
                            // an empty row and the first saved time inserts a record.
                            dayofweekcal(start);
                            ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic
                            {
                                RowM = RowNew,
                                DateTimeM = start,
                                DateTimeShiftIn = shinout?.SETSHIFTCICLIC_DATETIMEIN,
                                DateTimShiftout = shinout?.SETSHIFTCICLIC_DATETIMEOUT,
                                };
                            newlist.ID = 0;
                            newlist.TypeIO = 1;
                            newlist.TypeSubIO = 1;
                            newlist.CountEnterExit = 0;
                            newlist.personalId = pid;
                            newlist.DayOfWeek = DayName;
                            listm.Add(newlist);
                        }

                        start = start.AddDays(1);
                        RowNew++;
                    }
                    // Reassigning the same list and refreshing is needed because List<T> sends no
                    // change notices.
                    grdListmonth.ItemsSource = listm;
                    grdListmonth.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Writes the localized name of the date's weekday into DayName; each of the seven
        /// DayOfWeek values has its own branch, so DayName is always set for a valid date.
        /// </summary>
        private void dayofweekcal(DateTime _dtt)
        {
            if (_dtt.DayOfWeek == DayOfWeek.Saturday)
            {
                DayName = Lang.ChangLanguage("General.Saturday", "شنبه");
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Sunday)
            {
                DayName = Lang.ChangLanguage("General.Sunday", "یکشنبه");
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Monday)
            {
                DayName = Lang.ChangLanguage("General.Monday", "دوشنبه");
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Tuesday)
            {
                DayName = Lang.ChangLanguage("General.Tuesday", "سه شنبه");
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Wednesday)
            {
                DayName = Lang.ChangLanguage("General.Wednesday", "چهارشنبه");
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Thursday)
            {
                DayName = Lang.ChangLanguage("General.Thursday", "پنجشنبه");
            }
            else if (_dtt.DayOfWeek == DayOfWeek.Friday)
            {
                DayName = Lang.ChangLanguage("General.Friday", "جمعه");
            }
        }

        /// <summary>
        /// Picks each row's background from its type. Branch order matters: mission, then holiday,
        /// then leave, then empty in/out rows (ID 0), then open records (arrival without
        /// departure), then the rest. A row matches only the first branch that fits. Rows are
        /// regenerated by each Items.Refresh, so a row saved with a new ID moves out of the
        /// empty-row case.
        /// </summary>
        private void grdListmonth_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                ListEnterExitMonthCyclic currentrow = e.Row.DataContext as ListEnterExitMonthCyclic;

                if (currentrow != null)
                {
                    ListEnterExitMonthCyclic row = e.Row.Item as ListEnterExitMonthCyclic;
                    // Any mission row takes this shade whatever its other fields hold.
                    if (row.TypeIO == 2)  //ماموریت
                    {

                        e.Row.Background = (System.Windows.Media.SolidColorBrush)(new System.Windows.Media.BrushConverter().ConvertFrom("#FFB8EAE8"));
                    }
                    else if (row.TypeIO == 5 && row.TypeSubIO == 2)// تعطیل
                    {
                        e.Row.Background = (System.Windows.Media.SolidColorBrush)(new System.Windows.Media.BrushConverter().ConvertFrom("#FFF99C9C"));

                    }
                    else if (row.TypeIO == 3) // مرخصی
                    {
                        e.Row.Background = (System.Windows.Media.SolidColorBrush)(new System.Windows.Media.BrushConverter().ConvertFrom("#FFB1E4C1"));
                    }
                    else if (row.TypeIO == 1 && row.ID == 0)
                    {

                        // Reached only by in/out rows with ID 0: empty day rows and unsaved
                        // inserted rows. After InsertTimeEntryAndExit sets a positive ID, the next
                        // refresh places the row in one of the branches below.
                        e.Row.Background = (System.Windows.Media.SolidColorBrush)(new System.Windows.Media.BrushConverter().ConvertFrom("#D9B4CE"));
                    }
                    else if (row.DateTimeIn.HasValue && !row.DateTimout.HasValue)
                    {
                        // Days with more than one in/out record share one shade, whether or not
                        // this row has a departure; a single open record gets its own shade.
                        if (row.CountEnterExit.Value > 1)
                        {
                            e.Row.Background = (System.Windows.Media.SolidColorBrush)(new System.Windows.Media.BrushConverter().ConvertFrom("#FFF0F3CB"));
                        }
                        else
                        {
                            e.Row.Background =(System.Windows.Media.SolidColorBrush)(new System.Windows.Media.BrushConverter().ConvertFrom("#FFB7B5B8"));
                        }
                    }
                    else
                    {
                        if (row.CountEnterExit.Value > 1) 
                        {
                            e.Row.Background = (System.Windows.Media.SolidColorBrush)(new System.Windows.Media.BrushConverter().ConvertFrom("#FFF0F3CB"));
                        }
                        else
                        {
                            e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Depth-first search of the visual tree that returns the first descendant of type TRet.
        /// Each child is tested before its own subtree, so a direct child wins over a deeper match.
        /// It returns null for a null target or when no match is found.
        /// </summary>
        public static TRet GetVisualChild<TRet>(DependencyObject Target) where TRet : DependencyObject
        {
            if (Target == null)
                return null;
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(Target); ++i)
            {
                DependencyObject Child = System.Windows.Media.VisualTreeHelper.GetChild(Target, i);
                if (Child != null && Child is TRet)
                    return (TRet)Child;
                TRet tmp = GetVisualChild<TRet>(Child);
                if (tmp != null)
                    return tmp;
            }
            return null;
        }

        /// <summary>
        /// Saves the selected row as it is now; InsertTimeEntryAndExit returns early when nothing
        /// is selected.
        /// </summary>
        void SetTime()
        {
            InsertTimeEntryAndExit((ListEnterExitMonthCyclic)grdListmonth.SelectedItem);
        }

        /// <summary>
        /// Opens the time dialog for the current cell. The column is identified by comparing its
        /// header text with the translated arrival and departure captions, so headers must use the
        /// same language keys. Only rows of TypeIO 1 or 5 can be edited. Each accepted time is
        /// saved at once, and the current cell then moves on so entry can go arrival, departure,
        /// next row.
        /// </summary>
        private void grdListmonth_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (grdListmonth.SelectedIndex != -1)
                {
                    // Gets the row container, then the cell container inside its cells presenter,
                    // to reach the visual cell under the current cell.
                    DependencyObject row = (e.Source as DataGrid).ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                    DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);
                    DependencyObject presenterItem = presenter.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                    DataGridCell cellFromPresent = presenterItem as DataGridCell;
                    // A cell that is not yet generated has no container; scrolling it into view
                    // lays it out, and the lookup is then repeated.
                    if (cellFromPresent == null)
                    {
                        // if its null we need to layout it for it to work
                        (e.Source as DataGrid).ScrollIntoView(row, (e.Source as DataGrid).CurrentCell.Column);
                        presenterItem = presenter.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                        cellFromPresent = presenterItem as DataGridCell;
                    }


                    System.Windows.Point p = cellFromPresent.PointToScreen(new System.Windows.Point(0, 0));
                    if (grdListmonth.SelectedIndex != -1)
                    {
                        int rowindex = grdListmonth.SelectedIndex;
                        // Leave and mission rows are not edited here; only in/out rows (1) and
                        // holiday rows (5) reach the dialogs.
                        if ((grdListmonth.SelectedItem as ListEnterExitMonthCyclic).TypeIO != 1 && (grdListmonth.SelectedItem as ListEnterExitMonthCyclic).TypeIO != 5)
                        {
                            grdListmonth.CancelEdit();
                            return;
                        }
                        
                        if (e.Source != null && e.Source is DataGrid)
                        {
                            if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود"))
                            {

                                // The dialog gets the row's day, the mode value (0 here, 1 for
                                // departure) and the current arrival time; FlagDateOk and
                                // DateTimeSave are read after it closes.
                                winTimeSpanDate fr = new winTimeSpanDate(((e.Source as DataGrid).CurrentCell.Item as ListEnterExitMonthCyclic).DateTimeM, 0, ((e.Source as DataGrid).CurrentCell.Item as ListEnterExitMonthCyclic).DateTimeIn);
                                fr.FontFamily = this.FontFamily;
                                fr.FontSize = this.FontSize;
                                fr.ShowDialog();
                                // Reselects the row edited before the value is written through
                                // SelectedItem.
                                grdListmonth.SelectedIndex = rowindex;
                                // The chosen time is rebuilt with seconds set to zero, then saved
                                // straight away through SetTime.
                                if (fr.FlagDateOk)
                                {
                                    ((e.Source as DataGrid).SelectedItem as ListEnterExitMonthCyclic).DateTimeIn =
                                        new DateTime(fr.DateTimeSave.Date.Year, fr.DateTimeSave.Date.Month,
                                            fr.DateTimeSave.Date.Day, fr.DateTimeSave.TimeOfDay.Hours,
                                            fr.DateTimeSave.TimeOfDay.Minutes, 0);
                                    SetTime();
                                }

                                grdListmonth.Items.Refresh();
                                grdListmonth.Focus();
                                var edited_cell = grdListmonth.CurrentCell; //your cell of interest
                                // Moves the current cell one display column to the right. Example:
                                // with arrival at display index 3, the current cell becomes column
                                // 4, the departure column in this layout.
                                int nextcolumnindex = edited_cell.Column.DisplayIndex + 1;
                                if (nextcolumnindex < grdListmonth.Columns.Count)
                                {
                                    var nextcolumn = grdListmonth.ColumnFromDisplayIndex(nextcolumnindex);
                                    e.Handled = true;
                                    grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, nextcolumn);
                                }
                            }
                            else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج"))
                            {
                                // A departure can only be entered once the row has an arrival;
                                // otherwise a message is shown and nothing changes.
                                if (((ListEnterExitMonthCyclic)grdListmonth.CurrentItem).DateTimeIn.HasValue)
                                {
                                    // Mode 1 opens the dialog for departure, with the row's
                                    // arrival passed in as the third argument.
                                    winTimeSpanDate fr1 = new winTimeSpanDate(((e.Source as DataGrid).CurrentCell.Item as ListEnterExitMonthCyclic).DateTimeM, 1, ((ListEnterExitMonthCyclic)grdListmonth.CurrentItem).DateTimeIn);
                                    fr1.FontFamily = this.FontFamily;
                                    fr1.FontSize = this.FontSize;
                                    fr1.ShowDialog();

                                    if (fr1.FlagDateOk)
                                    {
                                        ((e.Source as DataGrid).SelectedItem as ListEnterExitMonthCyclic).DateTimout =
                                            new DateTime(fr1.DateTimeSave.Date.Year, fr1.DateTimeSave.Date.Month,
                                                fr1.DateTimeSave.Date.Day, fr1.DateTimeSave.TimeOfDay.Hours,
                                                fr1.DateTimeSave.TimeOfDay.Minutes, 0);
                                        SetTime();
                                    }
                                    grdListmonth.Items.Refresh();
                                    grdListmonth.Focus();
                                    // After a departure the selection goes to the next row and the
                                    // current cell one column left. Example: departure at display
                                    // index 4 moves to index 3 on row rowindex+1, ready for that
                                    // row's arrival.
                                    grdListmonth.SelectedIndex = rowindex + 1;
                                    var edited_cell = grdListmonth.CurrentCell; //your cell of interest
                                    int nextcolumnindex = edited_cell.Column.DisplayIndex - 1;
                                    if (nextcolumnindex < grdListmonth.Columns.Count)
                                    {
                                        var nextcolumn = grdListmonth.ColumnFromDisplayIndex(nextcolumnindex);
                                        e.Handled = true;
                                        grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, nextcolumn);
                                    }
                                }
                                else
                                {
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterArrivalTime", "لطفا ساعت ورود  را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
             
        }

        /// <summary>
        /// Cancels every inline edit, whatever the row type, since both branches set e.Cancel;
        /// times change only through the dialogs opened by double-click or Enter.
        /// </summary>
        private void grdListmonth_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if ((e.Row.Item as ListEnterExitMonthCyclic).TypeIO == 1)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = true;
                    grdListmonth.CancelEdit();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdListmonth_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {

        }

        /// <summary>
        /// The Enter key path repeats the double-click logic on grdListmonth itself, so the two
        /// handlers must be kept in step when either changes.
        /// </summary>
        private void grdListmonth_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    // Marking the key handled first stops the DataGrid's own Enter move to the
                    // next row, which would otherwise clash with the selection moves made below.
                    e.Handled = true;
                    if (grdListmonth.SelectedIndex != -1)
                    {
                        DependencyObject row = grdListmonth.ItemContainerGenerator.ContainerFromItem(grdListmonth.CurrentCell.Item);
                        DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);
                        DependencyObject presenterItem = presenter.ItemContainerGenerator.ContainerFromItem(grdListmonth.CurrentCell.Item);
                        DataGridCell cellFromPresent = presenterItem as DataGridCell;
                        if (cellFromPresent == null)
                        {
                            // if its null we need to layout it for it to work
                            grdListmonth.ScrollIntoView(row, grdListmonth.CurrentCell.Column);
                            presenterItem = presenter.ItemContainerGenerator.ContainerFromItem(grdListmonth.CurrentCell.Item);
                            cellFromPresent = presenterItem as DataGridCell;
                        }


                        System.Windows.Point p = cellFromPresent.PointToScreen(new System.Windows.Point(0, 0));
                        if (grdListmonth.SelectedIndex != -1)
                        {
                            int rowindex = grdListmonth.SelectedIndex;
                            if ((grdListmonth.SelectedItem as ListEnterExitMonthCyclic).TypeIO != 1 && (grdListmonth.SelectedItem as ListEnterExitMonthCyclic).TypeIO != 5)
                            {
                                grdListmonth.CancelEdit();
                                return;
                            }

                            if (grdListmonth != null)
                            {
                                // Same header-text test as in the double-click handler; the
                                // arrival branch saves and moves right one column.
                                if (grdListmonth.CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود"))
                                {

                                    winTimeSpanDate fr = new winTimeSpanDate((grdListmonth.CurrentCell.Item as ListEnterExitMonthCyclic).DateTimeM, 0, (grdListmonth.SelectedItem as ListEnterExitMonthCyclic).DateTimeIn);
                                    fr.FontFamily = this.FontFamily;
                                    fr.FontSize = this.FontSize;
                                    fr.ShowDialog();
                                    grdListmonth.SelectedIndex = rowindex;
                                    if (fr.FlagDateOk)
                                    {
                                        (grdListmonth.SelectedItem as ListEnterExitMonthCyclic).DateTimeIn =
                                            new DateTime(fr.DateTimeSave.Date.Year, fr.DateTimeSave.Date.Month, fr.DateTimeSave.Date.Day, fr.DateTimeSave.TimeOfDay.Hours, fr.DateTimeSave.TimeOfDay.Minutes, 0);
                                        SetTime();
                                    }

                                    grdListmonth.Items.Refresh();
                                    grdListmonth.Focus();
                                    var edited_cell = grdListmonth.CurrentCell; //your cell of interest
                                    int nextcolumnindex = edited_cell.Column.DisplayIndex + 1;
                                    if (nextcolumnindex < grdListmonth.Columns.Count)
                                    {
                                        var nextcolumn = grdListmonth.ColumnFromDisplayIndex(nextcolumnindex);
                                        e.Handled = true;
                                        grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, nextcolumn);
                                    }
                                }
                                else if (grdListmonth.CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج"))
                                {
                                    if (((ListEnterExitMonthCyclic)grdListmonth.CurrentItem).DateTimeIn.HasValue)
                                    {
                                        winTimeSpanDate fr1 = new winTimeSpanDate((grdListmonth.CurrentCell.Item as ListEnterExitMonthCyclic).DateTimeM, 1, (grdListmonth.SelectedItem as ListEnterExitMonthCyclic).DateTimeIn);
                                        fr1.FontFamily = this.FontFamily;
                                        fr1.FontSize = this.FontSize;
                                        fr1.ShowDialog();

                                        if (fr1.FlagDateOk)
                                        {
                                            (grdListmonth.SelectedItem as ListEnterExitMonthCyclic).DateTimout =
                                                new DateTime(fr1.DateTimeSave.Date.Year, fr1.DateTimeSave.Date.Month, fr1.DateTimeSave.Date.Day, fr1.DateTimeSave.TimeOfDay.Hours, fr1.DateTimeSave.TimeOfDay.Minutes, 0);
                                            SetTime();
                                        }

                                        grdListmonth.Items.Refresh();
                                        grdListmonth.Focus();
                                        grdListmonth.SelectedIndex = rowindex + 1;
                                        var edited_cell = grdListmonth.CurrentCell; //your cell of interest
                                        int nextcolumnindex = edited_cell.Column.DisplayIndex - 1;
                                        if (nextcolumnindex < grdListmonth.Columns.Count)
                                        {
                                            var nextcolumn = grdListmonth.ColumnFromDisplayIndex(nextcolumnindex);
                                            e.Handled = true;
                                            grdListmonth.CurrentCell = new DataGridCellInfo(grdListmonth.SelectedItem, nextcolumn);
                                        }
                                    }
                                    else
                                    {
                                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterArrivalTime", "لطفا ساعت ورود  را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                        return;
                                    }
                                }

                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void UserControl_PreviewKeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

        #region event_table

        /// <summary>
        /// Builds the two-item menu only when a row is selected; with no selection, any menu set
        /// earlier stays attached to the grid.
        /// </summary>
        private void grdListmonth_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (grdListmonth.SelectedIndex != -1)
                {
                    // Clearing before adding new items matters because m is reused, and each new
                    // MenuItem gets exactly one handler.
                    m.Items.Clear();
                    var itemdel = new MenuItem();
                    itemdel.Header = Lang.ChangLanguage("Fixed.RemoveRow", "حذف ردیف");
                    itemdel.Click += M_item_delete_Click;
                    m.Items.Add(itemdel);

                    var itemInsert = new MenuItem();
                    itemInsert.Header = Lang.ChangLanguage("Fixed.AddRow", "اضافه کردن ردیف");
                    itemInsert.Click += M_item_Insert_Click;
                    m.Items.Add(itemInsert);

                    // Assigned on right-button-up, so the new items are in place before the menu
                    // opens.
                    grdListmonth.ContextMenu = m;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Adds an empty in/out row (ID 0, TypeIO 1) for the selected row's day. It exists only in
        /// memory until a time is saved on it, and it has no RowM.
        /// </summary>
        private void M_item_Insert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A missing selection makes currentrow null, and the exception is passed to
                // ClassExceptions.
                ListEnterExitMonthCyclic currentrow = grdListmonth.SelectedItem as ListEnterExitMonthCyclic;

                dayofweekcal(currentrow.DateTimeM);
                ListEnterExitMonthCyclic newlist = new ListEnterExitMonthCyclic();
                newlist.DateTimeM = currentrow.DateTimeM;
                newlist.DateTimeShiftIn = null;
                newlist.DateTimShiftout = null;
                newlist.ID = 0;
                newlist.TypeIO = 1;
                newlist.TypeSubIO = 1;
                newlist.CountEnterExit = 0;
                newlist.personalId = pid;
                newlist.DayOfWeek = DayName;
                listm.Add(newlist);
                // OrderBy is stable, so the new row, added at the end, lands after all existing
                // rows of the same day. The sort produces a new list, which replaces listm.
                listm = listm.OrderBy(p => p.DateTimeM.Date).ToList();
                grdListmonth.ItemsSource = listm;
                grdListmonth.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Soft-deletes the selected in/out record and rebuilds the list from the database. Rows with ID 0
        /// are only in memory, and the rebuild drops them along with any other unsaved rows.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ListEnterExitMonthCyclic currentrow = grdListmonth.SelectedItem as ListEnterExitMonthCyclic;
                var indexus = grdListmonth.SelectedIndex;
                // Only in/out rows (1) and holiday rows (5) are soft-deleted in the database;
                // leave and mission records are not touched here.
                if (currentrow.TypeIO == 1 || currentrow.TypeIO == 5)
                    DelFromDb(currentrow.ID);
                listm.Remove(currentrow);
                // SetKarkardSatiCalc appends, so listm is cleared first; ReadFromExitEnter clears
                // it by itself.
                if (KarkatdSati)
                {
                    listm.Clear();
                    SetKarkardSatiCalc();
                }
                else
                    ReadFromExitEnter();
                // Restores the old position by index; after the rebuild that index may hold a
                // different row.
                grdListmonth.SelectedIndex = indexus;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Marks one in/out record as recycled instead of removing it; every query in this control
        /// skips recycled records, so it vanishes from the next build.
        /// </summary>
        void DelFromDb(int _id)
        {
            // IDs of zero or below belong to rows with no database record, so nothing is written
            // for them.
            if (_id > 0)
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollInOutCycle qe = (from w in db.PayRollInOutCycles
                              where w.INOUTCTCLE_ID == _id
                              select w).FirstOrDefault();
                    if (qe != null)
                    {
                        // Sets the recycle flag and records when and by which user it was set; the
                        // recycle id is always 0 here.
                        qe.INOUTCTCLE_Recycle = true;
                        qe.INOUTCTCLE_RecycleDateSet =DateTime.Now;
                        qe.INOUTCTCLE_RecycleID =0;
                        qe.INOUTCTCLE_RecycleUSID =ClassDataBaseGartevel7.USID;

                        // Changes are submitted before the log entry is written, so a failed
                        // submit logs nothing.
                        db.SubmitChanges();
                        new ClassSettings().SaveLog(1613, qe.INOUTCTCLE_ID, null, 0);

                    }
                }
            }

        }
        #endregion

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies the bound rows, so the report sees rows as they are at click time,
                // including unsaved ones.
                List<ListEnterExitMonthCyclic> _lListEnterExitMonthCyclic = ((List<ListEnterExitMonthCyclic>)grdListmonth.ItemsSource).ToList();
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The outer sequence is an in-memory list, so this is a LINQ to Objects join:
                    // all of PayRollPersonals is read and matched in memory. It yields one person
                    // entry per cardex row, not one per person.
                    var personels = _lListEnterExitMonthCyclic.Join
                        (db.PayRollPersonals,
                        a => a.personalId,
                        p => p.PERSONALID,
                        (a, p) => new Clock.Class.PersonalTableNew
                        {
                            PERSONALID = p.PERSONALID,
                            PERSONAL_NPERSSONAL = p.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = p.PERSONAL_NAME,
                            PERSONAL_FAMILY = p.PERSONAL_FAMILY
                        })
                     .ToList();
                    Stimulsoft.Report.StiReport stireport = new Stimulsoft.Report.StiReport();
                    // The template path is built from the process's current directory; if the
                    // PrintPayRoll folder is missing, nothing is shown and no log is written.
                    if (System.IO.Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        stireport.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\MonthlyKardex.mrt");
                        // The names Cardex and Personal must match the business objects used in
                        // the report template.
                        stireport.RegBusinessObject("Cardex", _lListEnterExitMonthCyclic);
                        stireport.RegBusinessObject("Personal", personels);
                        stireport.Compile();
                        stireport.Show();
                        new ClassSettings().SaveLog(1709, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Saves the arrival and departure of one row of the cyclic-shift cardex: the record the row
        /// was loaded from (ID) gets the row's times; a row with no record yet becomes a new
        /// record, whose ID is then kept on the row.
        /// </summary>
        public void InsertTimeEntryAndExit(ListEnterExitMonthCyclic pt)
        {
            try
            {
                if (pt == null)
                    return;
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // A row with ID 0 goes straight to insert. A positive ID with no matching
                    // record is also inserted as a new record.
                    PayRollInOutCycle record = pt.ID > 0 ? db.PayRollInOutCycles.FirstOrDefault(w => w.INOUTCTCLE_ID == pt.ID) : null;
                    if (record == null)
                    {
                        // A new record is created only when at least one time is set, so saving an
                        // empty placeholder writes nothing.
                        if (pt.DateTimeIn == null && pt.DateTimout == null)
                            return;
                        record = new PayRollInOutCycle();
                        record.PERSONALID = pt.personalId;
                        db.PayRollInOutCycles.InsertOnSubmit(record);
                    }
                    // Both times are copied as they are, so a null time on the row clears that
                    // time on an existing record. The recycle flag is not set on new records; null
                    // counts as not recycled in every query here.
                    record.INOUTCTCLE_IN = pt.DateTimeIn;
                    record.INOUTCTCLE_OUT = pt.DateTimout;
                    record.DATESET = DateTime.Now;
                    record.USID = ClassDataBaseGartevel7.USID.ToString();
                    db.SubmitChanges();
                    // The row takes the record's id, so later saves of the same row go through the
                    // update path.
                    pt.ID = record.INOUTCTCLE_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
