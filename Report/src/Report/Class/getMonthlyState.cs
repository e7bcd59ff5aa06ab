/*
 * Builds a day-by-day attendance statement for one person over a date range. GetListWorkingState
 * loads holidays, in-out records, shift cycles, leaves, missions, overtime permissions and
 * settings once, then walks each calendar day, filtering those lists in memory. For each day it
 * calls the class's own calculators (GetholidayOvertime, GetDirkard, GetTajil, GetKarKard,
 * GetLeav, GetMission, CalcOverTimeRegular), each switched on by its own bool argument, then
 * applies a final absence adjustment and packs the results into ClassCalculatepersonimOut rows.
 * The class members descriptionDayly and DescriptionDaydt hold the day's text; they are reset
 * every day, and descriptionDayly is filled through GetLeav's out parameter. Any exception, or a
 * person with no legal status, yields an empty list.
 */
using SharedDLL.GartevelMessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataBase;
using System.Globalization;
using System.Data.Linq;
using ReportPayroll.Class;

namespace Report.Class
{
    public partial class getMonthlyState
    {
   
        /// <summary>
        /// Returns at least one row per calendar day from startDate to EndDate inclusive for the
        /// given person. Each bool argument turns one calculation on; a switched-off calculation
        /// leaves its value at zero in the rows. Days with several in-out records get one row per
        /// record, but only the last of them carries the day's totals.
        /// </summary>
        public List<ClassCalculatepersonimOut> GetListWorkingState( int _personalIdp, DateTime? startDate, DateTime? EndDate,
            bool _GetholidayOvertime, bool _GetDirkard, bool _GetTajil, bool _GetKarKard, bool _GetLeav, bool _GetMission, bool _GetNightAndNobatKari,
            bool _GetNightOnEzafekari, bool _CalcOverTimeRegular, bool _CalcOverTimepermissionr, bool _absentAll)
        {
            // The try covers the queries, the day loop and the early return for a missing legal
            // status, so every failure path ends in an empty list.
            try
            {
                // The data context is disposed when the method returns, so every query below is
                // materialised with ToList before the day loop reads it.
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Becomes true when the person's legal status has the NobatKari flag set. It
                    // is then passed to GetKarKard and CalcOverTimeRegular, and it lets the day's
                    // NOBAT count be copied into the rows.
                    bool shiftnobat = false;
                    List<ClassCalculatepersonimOut> ListWorkingState = new List<ClassCalculatepersonimOut>();
                    // Public holidays whose date falls inside the range. The day loop later takes
                    // the first holiday on each date.
                    List<PayRollVacationsPublic> LstVacationsPublic = db.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startDate.Value.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= EndDate.Value.Date).ToList();
                    // Only in-out records that already have an exit time are kept, so an open
                    // record with no exit never reaches the calculators. A record is matched to a
                    // day by the date of its entry. Recycle false or null both count as a live
                    // record.
                    List<PayRollInOutCycle> lstInOutCycle = db.PayRollInOutCycles.Where(w => w.INOUTCTCLE_OUT != null)
                   .Where(w => w.INOUTCTCLE_IN.Value.Date >= startDate.Value.Date && w.INOUTCTCLE_IN.Value.Date <= EndDate.Value.Date &&
                   w.PERSONALID == _personalIdp && (w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null))
                   .ToList();
                    // Only settings that are not recycled are kept. Every setting lookup below
                    // searches this in-memory list by code or by English name.
                    List<PayRollSettingSystem> LstSettingSystem = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null).ToList();
                    // When the setting with code 1033 is flagged, each entry earlier in the day
                    // than the setting's time is moved forward to that hour and minute. Example: a
                    // setting time of 08:00 turns an entry at 07:40 into 08:00 on the same date.
                    PayRollSettingSystem SettingSystemCreateInOutFromBegenning = LstSettingSystem.FirstOrDefault(p => p.SETTINGSYSTEM_Code == 1033);
                    if (SettingSystemCreateInOutFromBegenning != null && SettingSystemCreateInOutFromBegenning.SETTINGSYSTEM_FLAG == true)
                    {
                        // The loop changes the loaded entities in memory only. SubmitChanges is
                        // not called in this method, so the adjusted times only affect this
                        // calculation.
                        foreach (var item in lstInOutCycle)
                        {
                            DateTime? newdatecome = item.INOUTCTCLE_IN;
                            DateTime? newdatesetting = SettingSystemCreateInOutFromBegenning.SETTINGSYSTEM_DateValue;
                            TimeSpan? newtimecome = newdatecome.HasValue ? newdatecome.Value.TimeOfDay : (TimeSpan?)null;
                            TimeSpan? newtimesetting = newdatesetting.HasValue ? newdatesetting.Value.TimeOfDay : (TimeSpan?)null;
                            // Comparing nullable TimeSpans gives false when either side is null,
                            // so a record without an entry time, or a setting without a date, is
                            // left unchanged.
                            if (newtimecome < newtimesetting)
                            {
                                item.INOUTCTCLE_IN = new DateTime(
                                    item.INOUTCTCLE_IN.Value.Year,
                                    item.INOUTCTCLE_IN.Value.Month,
                                    item.INOUTCTCLE_IN.Value.Day,
                                    SettingSystemCreateInOutFromBegenning.SETTINGSYSTEM_DateValue.Value.Hour,
                                    SettingSystemCreateInOutFromBegenning.SETTINGSYSTEM_DateValue.Value.Minute, 0);
                            }
                        }
                    }
                    // Stays 0 unless the setting with code 1038 is flagged. Its value is passed
                    // unchanged to GetDirkard.
                    int Stylishertiz = 0;
                    PayRollSettingSystem SettingSystemShowMomentInoutcycle = LstSettingSystem.FirstOrDefault(p => p.SETTINGSYSTEM_Code == 1038);
                    if (SettingSystemShowMomentInoutcycle != null && SettingSystemShowMomentInoutcycle.SETTINGSYSTEM_FLAG == true)
                    {
                        // SHARH must hold an integer here. Text that int.Parse cannot read throws,
                        // and the outer catch then returns an empty list.
                        Stylishertiz = int.Parse((SettingSystemShowMomentInoutcycle?.SETTINGSYSTEM_SHARH).ToString());
                    }
                    // Shift cycles that start inside the range and belong to this person.
                    List<PayRollSetShiftCyclic> lstsetShiftCyclic = db.PayRollSetShiftCyclics.Where(w =>
                 w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= startDate.Value.Date && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= EndDate.Value.Date &&
                  w.PERSONALID == _personalIdp).ToList();
                    // The fallback is all or nothing. Rows stored under personal id 0 are used
                    // only when the person has no shift cycle at all in the range; they are never
                    // mixed with the person's own rows.
                    if (lstsetShiftCyclic.Count <= 0)
                    {
                        lstsetShiftCyclic = db.PayRollSetShiftCyclics.Where(w =>
                w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= startDate.Value.Date && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= EndDate.Value.Date &&
                 w.PERSONALID == 0).ToList();
                    }

                    // The first legal status for the person that is not recycled. It supplies the
                    // NobatKari flag, the second-shift times, the Thursday times and the
                    // MoaserCalc amount.
                    var infoInOutCurrent = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == _personalIdp && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();

                    // With no private status, GetPrivateFromPublic fills one through its out
                    // parameter. If it still yields null, a message box is shown and an empty list
                    // is returned before any day is built.
                    if (infoInOutCurrent == null)
                    {
                        infoInOutCurrent = new PayRollLegalStatusPrivate();
                        ClassFillLegalPrivate fillobject = new ClassFillLegalPrivate();
                        fillobject.GetPrivateFromPublic(_personalIdp, out infoInOutCurrent);
                        if (infoInOutCurrent == null)
                        {
                            csGartevelMessageBox.Show("حکم عمومی تعریف نشده است", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                            return new List<ClassCalculatepersonimOut>();
                        }
                    }
                    List<PayRollOverTimepermission> lstPayRollOverTimepermission = db.PayRollOverTimepermissions.Where(w =>
                         w.PERSONALID == _personalIdp &&
                         w.OVERTIMEPERMISS_DATE.Value.Date >= startDate.Value.Date && w.OVERTIMEPERMISS_DATE.Value.Date <= EndDate.Value.Date && (w.OVERTIMEPERMISS_RECYCLED == false || w.OVERTIMEPERMISS_RECYCLED == null))
                         .ToList();
                    // Leaves are matched by the date they start. A leave that started before
                    // startDate is not loaded, even if it reaches into the range.
                    List<PayRollLeave> LsttPayRollLeave = db.PayRollLeaves.Where(w =>
                         w.PERSONALID == _personalIdp &&
                         w.LEAVE_DATEIN.Value.Date >= startDate.Value.Date && w.LEAVE_DATEIN.Value.Date <= EndDate.Value.Date && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null))
                         .ToList();

                    // Missions are matched by the date of their start time, in the same way as
                    // leaves.
                    List<PayRollMission> LstPayRollMission = db.PayRollMissions.Where(w =>
                        w.MISSION_INDATETIME.Value.Date >= startDate.Value.Date && w.MISSION_INDATETIME.Value.Date <= EndDate.Value.Date &&
                        w.PERSONALID == _personalIdp && (w.MISSION_Recycle == false || w.MISSION_Recycle == null)
                        )
                        .ToList();
                    // This list is not filtered on the recycle flag here. The per-day filter
                    // further down drops recycled permissions before they are passed to
                    // CalcOverTimeRegular.
                    List<PayRollOverTimepermission> LstPayRollOverTimepermission = db.PayRollOverTimepermissions.Where(w => w.OVERTIMEPERMISS_DATE.Value.Date >= startDate.Value.Date && w.OVERTIMEPERMISS_DATE.Value.Date <= EndDate.Value.Date &&
                    w.PERSONALID == _personalIdp
                    ).ToList();
                    // Tolerated shortfall, in minutes. It is passed to GetDirkard and bounds the
                    // tolerated lateness in the absence step further down.
                    TimeSpan timevaluekarkardkasrezeman = new TimeSpan(0, 0, 0);
                    TimeSpan timevaluekarkardmaximom = new TimeSpan(0, 0, 0);
                    // When the AbsentEfficency setting is flagged, its SHARH minutes go into
                    // timevaluekarkardkasrezeman if its code is 1008, and into
                    // timevaluekarkardmaximom otherwise. Example: SHARH "15" with code 1008 gives
                    // a tolerance of 15 minutes.
                    PayRollSettingSystem SettingSystemAbsentEfficency = LstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentEfficency").FirstOrDefault();
                    if (SettingSystemAbsentEfficency != null)
                    {
                        if (SettingSystemAbsentEfficency.SETTINGSYSTEM_FLAG == true)
                        {
                            if (SettingSystemAbsentEfficency.SETTINGSYSTEM_Code == 1008)
                            {
                                if (SettingSystemAbsentEfficency.SETTINGSYSTEM_SHARH != "")
                                {
                                    int settingkasrezeminvalue = int.Parse(SettingSystemAbsentEfficency.SETTINGSYSTEM_SHARH);
                                    timevaluekarkardkasrezeman = new TimeSpan(0, int.Parse(SettingSystemAbsentEfficency.SETTINGSYSTEM_SHARH), 0);
                                }
                            }
                            else
                            {
                                if (SettingSystemAbsentEfficency.SETTINGSYSTEM_SHARH != "")
                                {
                                    int settingkasrezemmainvalue = int.Parse(SettingSystemAbsentEfficency.SETTINGSYSTEM_SHARH);
                                    timevaluekarkardmaximom = new TimeSpan(0, int.Parse(SettingSystemAbsentEfficency.SETTINGSYSTEM_SHARH), 0);
                                }
                            }
                        }
                    }
                    // Gap tolerance between in-out records. It starts at zero, and when it stays
                    // zero the simpler absence branch further down is taken.
                    TimeSpan timetaridderinoutsigolmashmol = new TimeSpan(0, 0, 0);
                    bool taridderinoutsigolmhshmol = false;
                    PayRollSettingSystem SettingSystemtimetaridderinoutsigolmhshmol = LstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "TwoInOutBetween").FirstOrDefault();
                    if (SettingSystemtimetaridderinoutsigolmhshmol != null)
                    {
                        if (SettingSystemtimetaridderinoutsigolmhshmol.SETTINGSYSTEM_FLAG == true)
                        {
                            if (SettingSystemtimetaridderinoutsigolmhshmol.SETTINGSYSTEM_SHARH != "")
                            {
                                // SHARH is read as HHMM: the first two characters are the hours
                                // and the rest are the minutes. Example: "0130" becomes 1 hour 30
                                // minutes. A value shorter than two characters makes Substring
                                // throw.
                                timetaridderinoutsigolmashmol = new TimeSpan(int.Parse(SettingSystemtimetaridderinoutsigolmhshmol.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(SettingSystemtimetaridderinoutsigolmhshmol.SETTINGSYSTEM_SHARH.Substring(2)), 0);
                            }


                        }
                    }
                    // Minutes taken off the absence of a day on which nothing was worked. It is
                    // only set when the NahariAbsentDicrease setting is flagged. Example: SHARH
                    // "60" gives one hour.
                    TimeSpan NahariAbsentDicreasetimesubstraction = new TimeSpan(0, 0, 0);
                    bool NahariAbsentDicrease = false;
                    PayRollSettingSystem SettingSystemNahariAbsentDicrease = LstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "NahariAbsentDicrease").FirstOrDefault();
                    if (SettingSystemNahariAbsentDicrease != null)
                    {
                        if (SettingSystemNahariAbsentDicrease.SETTINGSYSTEM_FLAG == true)
                        {
                            if (SettingSystemNahariAbsentDicrease.SETTINGSYSTEM_SHARH != "")
                            {
                                NahariAbsentDicreasetimesubstraction = TimeSpan.FromMinutes(int.Parse(SettingSystemNahariAbsentDicrease.SETTINGSYSTEM_SHARH.ToString()));
                            }


                        }
                    }
                    // When flagged, it switches the absence step to the branch that measures work
                    // against the shift length minus the gap tolerance.
                    PayRollSettingSystem SettingSystemTwoInOutBetweenMashmolall = LstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "TwoInOutBetweenMashmolall").FirstOrDefault();
                    if (SettingSystemTwoInOutBetweenMashmolall != null)
                    {
                        if (SettingSystemTwoInOutBetweenMashmolall.SETTINGSYSTEM_FLAG == true)
                        {

                            taridderinoutsigolmhshmol = true;
                        }
                    }

                    // This reads the same NahariAbsentDicrease row again, but without checking its
                    // flag. Whenever the row exists, its minutes are taken off full-day absences
                    // in the no-entry case below.
                    var SettingSystemNightworking = LstSettingSystem.FirstOrDefault(p => p.SETTINGSYSTEM_ENGLISHNAME == "NahariAbsentDicrease");

                    if (infoInOutCurrent.LEGALSTATUSPRIVATE_NobatKari == true)
                    {
                        shiftnobat = true;
                    }
                    // Inclusive day count. Example: start on the 1st and end on the 3rd give
                    // TotalDays 2, so 3 days. Both dates must be non-null, or .Value throws and
                    // the catch returns an empty list. An EndDate before startDate gives a count
                    // of zero or less, so no rows are built.
                    int countday = int.Parse(((EndDate.Value.Date) - (startDate.Value.Date)).TotalDays.ToString()) + 1;
                    // Cursor at midnight of the first day. The end of the loop body moves it
                    // forward one day at a time.
                    DateTime dttake = new DateTime(startDate.Value.Year, startDate.Value.Month, startDate.Value.Day, 0, 0, 0);
                    bool createtwoshift = false;
                    // A second shift is built only when its end and start differ by more than one
                    // minute in either direction. Equal or null-adjacent values keep cometime and
                    // exittime at DateTime.MinValue.
                    if ((infoInOutCurrent.LEGALSTATUSPRIVATE_ETNSHIFT.Value - infoInOutCurrent.LEGALSTATUSPRIVATE_STNSHIFT.Value).TotalMinutes > 1 ||
                        (infoInOutCurrent.LEGALSTATUSPRIVATE_ETNSHIFT.Value - infoInOutCurrent.LEGALSTATUSPRIVATE_STNSHIFT.Value).TotalMinutes < -1)
                    {
                        createtwoshift = true;
                    }
                    for (int icount = 0; icount < countday; icount++)
                    {
                        // These text members are reset so that a leave or holiday description from
                        // the previous day does not carry over.
                        descriptionDayly = "";
                        DescriptionDaydt = "";
                        // Per-day accumulators, all starting at zero. Calculators that are
                        // switched off or skipped leave them at zero in the rows.
                        TimeSpan TajilValue = new TimeSpan(0, 0, 0);
                        TimeSpan ValueEzafrkardRoozane = new TimeSpan(0, 0, 0);
                        TimeSpan TotalShiftWorkingValue = new TimeSpan(0, 0, 0);
                        TimeSpan TimeqhatetiUsedVacation = new TimeSpan(0, 0, 0);
                        TimeSpan TimeMorokhasipermmision = new TimeSpan(0, 0, 0);
                        bool AbsentEfficencyvalue = false;
                        TimeSpan? karkardkhales = new TimeSpan(0, 0, 0);
                        TimeSpan? TailiValue = new TimeSpan(0, 0, 0);
                        TimeSpan? KasriMovoval = new TimeSpan(0, 0, 0);
                        TimeSpan? taiemKarkard = new TimeSpan(0, 0, 0);
                        TimeSpan? TimeMorokhasipreviusleav = new TimeSpan(0, 0, 0);
                        TimeSpan? TimeMorokhasipreviusKarKard = new TimeSpan(0, 0, 0);
                        TimeSpan? ItimePermmisionleave = new TimeSpan(0, 0, 0);
                        TimeSpan? ItimePermmisionkarkard = new TimeSpan(0, 0, 0);
                        TimeSpan? oldtimeL = new TimeSpan(0, 0, 0);
                        TimeSpan? oldtimeK = new TimeSpan(0, 0, 0);
                        TimeSpan? timeworkingpermmisionKarkard = new TimeSpan(0, 0, 0);
                        TimeSpan? timeworkingpermmisionleave = new TimeSpan(0, 0, 0);
                        TimeSpan? timeworkingpermmisionleaveSubtractionKarkard = new TimeSpan(0, 0, 0);
                        TimeSpan? timeworkingpermmisionleaveSubtractionleave = new TimeSpan(0, 0, 0);
                        TimeSpan? timeworkingpermmisionleaveSubtraction = new TimeSpan(0, 0, 0);
                        TimeSpan? timeworkingpermmidiffrecive = new TimeSpan(0, 0, 0);
                        TimeSpan? totaldaizm = new TimeSpan(0, 0, 0);
                        TimeSpan? totaldaizmL = new TimeSpan(0, 0, 0);
                        TimeSpan? totaldaizmK = new TimeSpan(0, 0, 0);
                        TimeSpan? totalhelallmoallemKarkard = new TimeSpan(0, 0, 0);
                        TimeSpan? totalhelallmoallemleave = new TimeSpan(0, 0, 0);
                        TimeSpan? totalhelallmoalleml = new TimeSpan(0, 0, 0);
                        int CountEzafekariNight = 0;

                        PayRollVacationsPublic VaCationpublic = LstVacationsPublic.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == dttake.Date).FirstOrDefault();

                        // The day's in-out records, in the order the query returned them. The row
                        // output relies on this order to decide which record is "last".
                        List<PayRollInOutCycle> currentInoutStart = lstInOutCycle.Where(w => w.INOUTCTCLE_IN.Value.Date == dttake.Date && (w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null)).ToList();
                        // Only the first live shift cycle on the date is used. A null value means
                        // the person has no shift that day, and most calculations are then
                        // skipped.
                        PayRollSetShiftCyclic currentshiftcyclic = lstsetShiftCyclic.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == dttake.Date && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault();

                        List<PayRollLeave> curenttimasl = LsttPayRollLeave.Where(w => w.LEAVE_DATEIN.Value.Date == dttake.Date && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                        List<PayRollOverTimepermission> lstpayrolloveropitm = LstPayRollOverTimepermission.Where(w => w.OVERTIMEPERMISS_DATE.Value.Date == dttake.Date && (w.OVERTIMEPERMISS_RECYCLED == false || w.OVERTIMEPERMISS_RECYCLED == null)).ToList();
                        List<PayRollMission> lstpayrollmission = LstPayRollMission.Where(w => w.MISSION_INDATETIME.Value.Date == dttake.Date && (w.MISSION_Recycle == false || w.MISSION_Recycle == null)).ToList();
                        DateTime cometime = new DateTime();
                        DateTime exittime = new DateTime();
                        TimeSpan tastartthursday = new TimeSpan(0, 0, 0);
                        TimeSpan tafinishthursda = new TimeSpan(0, 0, 0);
                        // The Thursday start and end times come from the legal status and are only
                        // passed on to CalcOverTimeRegular. A null value throws here and ends in
                        // the catch.
                        tastartthursday = infoInOutCurrent.LEGALSTATUSPRIVATE_TBTHURSDAY.Value;
                        tafinishthursda = infoInOutCurrent.LEGALSTATUSPRIVATE_TETHURSDAY.Value;

                        if (VaCationpublic != null)
                        {
                            // Holiday days get a fixed label followed by the holiday's
                            // description. This text is written into every row for that day.
                            DescriptionDaydt = " تعطیل " + (VaCationpublic.VACTIONSPUBLIC_DESCRIPTION);
                        }
                        if (createtwoshift == true)
                        {
                            // The second shift starts on the current date at the legal-status
                            // start hour and minute.
                            cometime = new DateTime(dttake.Year, dttake.Month, dttake.Day,
                                       infoInOutCurrent.LEGALSTATUSPRIVATE_STNSHIFT.Value.Hours, infoInOutCurrent.LEGALSTATUSPRIVATE_STNSHIFT.Value.Minutes, 0);
                            // If the end time is later than the start, the second shift ends on
                            // the same date.
                            if (infoInOutCurrent.LEGALSTATUSPRIVATE_ETNSHIFT - infoInOutCurrent.LEGALSTATUSPRIVATE_STNSHIFT > TimeSpan.FromMinutes(1))
                            {
                                exittime = new DateTime(dttake.Year, dttake.Month, dttake.Day,
                                    infoInOutCurrent.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Hours, infoInOutCurrent.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Minutes, 0);
                            }
                            else if (infoInOutCurrent.LEGALSTATUSPRIVATE_ETNSHIFT - infoInOutCurrent.LEGALSTATUSPRIVATE_STNSHIFT < -TimeSpan.FromMinutes(1))
                            {
                                // If the end time is earlier than the start, the second shift
                                // crosses midnight and ends the next day. Example: a start of
                                // 22:00 and an end of 06:00 give an exit at 06:00 on the following
                                // date.
                                DateTime ExitTime = new DateTime(dttake.Year, dttake.Month, dttake.Day,
                                    infoInOutCurrent.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Hours, infoInOutCurrent.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Minutes, 0);
                                exittime = ExitTime.AddDays(1);
                            }
                        }
                        if (_GetholidayOvertime == true)
                        {
                            // Holiday overtime needs at least one record on the day, and either a
                            // public holiday or a shift cycle whose in and out times are equal,
                            // which marks a day with no working time.
                            if (currentInoutStart.Count > 0 && (VaCationpublic != null ||
                                    (currentshiftcyclic != null && currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN == currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT)))
                            {
                                karkardkhales = GetholidayOvertime(currentInoutStart);
                                // When Ezafekari_Vacation_MoreThan is flagged and the holiday work
                                // exceeds the hour and minute in its DateValue, SHARH minutes are
                                // deducted. Example: a threshold of 06:00, SHARH "30" and 7h
                                // worked give 6h30.
                                PayRollSettingSystem settingsystem = LstSettingSystem.Where(p => p.SETTINGSYSTEM_ENGLISHNAME == "Ezafekari_Vacation_MoreThan").FirstOrDefault();
                                if (settingsystem != null && settingsystem.SETTINGSYSTEM_FLAG == true)
                                {

                                    TimeSpan temptime = new TimeSpan(settingsystem.SETTINGSYSTEM_DateValue?.Hour ?? 0, settingsystem.SETTINGSYSTEM_DateValue?.Minute ?? 0, 0);
                                    if (karkardkhales > temptime)
                                    {
                                        TimeSpan temptimeminus = new TimeSpan(0, int.Parse(settingsystem.SETTINGSYSTEM_SHARH), 0);
                                        karkardkhales = karkardkhales - temptimeminus;
                                    }
                                }
                            }
                        }
                        if (_GetDirkard == true)
                        {

                            // A full absence needs no records, no holiday, a shift and no leave.
                            // The whole shift length becomes oldtimeL. Example: a shift from 08:00
                            // to 16:00 with the setting at "60" gives 7h.
                            if (currentInoutStart.Count == 0 && VaCationpublic == null && currentshiftcyclic != null && curenttimasl.Any() == false)
                            {

                                oldtimeL = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value - currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value;
                                if (SettingSystemNightworking != null)
                                {
                                    // A null SHARH counts as "0". Any other text must be numeric.
                                    TimeSpan timedayvalue = new TimeSpan(0, int.Parse(SettingSystemNightworking.SETTINGSYSTEM_SHARH ?? "0"), 0);
                                    oldtimeL = oldtimeL - timedayvalue;
                                }
                            }

                            if (currentInoutStart.Count > 0 && VaCationpublic == null && currentshiftcyclic != null)
                            {

                                DateTime starttimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value;
                                DateTime endtimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                // With records on a working day, GetDirkard fills the shortfall
                                // (KasriMovoval) and oldtimeL through out parameters. It uses the
                                // tolerance, the day's leaves and the code-1038 value.
                                GetDirkard(starttimeshift, endtimeshift, currentInoutStart, timevaluekarkardkasrezeman, curenttimasl, out KasriMovoval, out oldtimeL, Stylishertiz);
                            }
                        }
                        if (_GetTajil == true)
                        {
                            if (currentInoutStart.Count > 0 && VaCationpublic == null && currentshiftcyclic != null)
                            {
                                DateTime starttimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value;
                                DateTime endtimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                // The early-exit value measured against the shift window is stored
                                // in TailiValue. Later it feeds the absence step and oldtimeL.
                                TailiValue = GetTajil(starttimeshift, endtimeshift, currentInoutStart);
                            }

                        }
                        if (_GetKarKard == true)
                        {
                            if (currentInoutStart.Count > 0 && VaCationpublic == null && currentshiftcyclic != null)
                            {
                                if (shiftnobat == true)
                                {
                                    // The night count is only copied for NobatKari staff. A null
                                    // NOBAT gives 0.
                                    CountEzafekariNight = currentshiftcyclic.SETSHIFTCICLIC_NOBAT ?? 0;
                                }
                                int personalid = _personalIdp;
                                DateTime starttimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value;
                                DateTime endtimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                // GetKarKard fills the worked time (taiemKarkard) through an out
                                // parameter. It must run before the leave and mission steps,
                                // because both add their credits to that value.
                                GetKarKard(personalid, starttimeshift, endtimeshift, currentInoutStart, cometime, exittime, createtwoshift, shiftnobat, out taiemKarkard, out timeworkingpermmisionleaveSubtractionleave);
                            }

                        }
                        if (_GetLeav == true)
                        {
                            if (curenttimasl.Count > 0 && VaCationpublic == null && currentshiftcyclic != null)
                            {
                                DateTime starttimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value;
                                DateTime endtimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                // GetLeav returns the leave figures and the day's description
                                // through out parameters. Its TimeMorokhasipreviusKarKard credit
                                // is then added to the worked time.
                                GetLeav(starttimeshift, endtimeshift, currentInoutStart, curenttimasl, timetaridderinoutsigolmashmol, out TimeMorokhasipreviusleav, out totalhelallmoallemKarkard, out totalhelallmoallemleave, out TimeMorokhasipreviusKarKard, out totalhelallmoalleml, out descriptionDayly);
                                taiemKarkard = taiemKarkard + TimeMorokhasipreviusKarKard;
                            }
                        }

                        if (_GetMission == true)
                        {
                            TimeSpan misiontimecorrection = new TimeSpan(0, 0, 0);
                            // Missions are split by day type. Mode 0 is a working day with a
                            // shift. Mode 1 is a holiday, which uses the shift bounds or else
                            // midnight of the day. Mode 2 is a non-holiday with no shift, which
                            // uses midnight for both bounds.
                            if (lstpayrollmission.Count > 0 && VaCationpublic == null && currentshiftcyclic != null)
                            {
                                DateTime starttimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value;
                                DateTime endtimeshift = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                ItimePermmisionleave = GetMission(starttimeshift, endtimeshift, currentInoutStart, lstpayrollmission, out misiontimecorrection, 0);
                            }
                            else if (lstpayrollmission.Count > 0 && VaCationpublic != null)
                            {
                                DateTime starttimeshift = currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEIN ?? dttake;
                                DateTime endtimeshift = currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEOUT ?? dttake;
                                ItimePermmisionleave = GetMission(starttimeshift, endtimeshift, currentInoutStart, lstpayrollmission, out misiontimecorrection, 1);
                            }
                            else if (lstpayrollmission.Count > 0 && currentshiftcyclic == null)
                            {
                                DateTime starttimeshift = dttake;
                                DateTime endtimeshift = dttake;
                                ItimePermmisionleave = GetMission(starttimeshift, endtimeshift, currentInoutStart, lstpayrollmission, out misiontimecorrection, 2);
                            }
                            // The mission correction is added to the worked time on every day.
                            // When there is no mission it stays zero, so nothing changes.
                            taiemKarkard = taiemKarkard + misiontimecorrection;

                        }
                        if (_CalcOverTimeRegular == true)
                        {
                            // Regular overtime needs a shift whose start is strictly before its
                            // end. Days with zero-length shifts are therefore left to the holiday
                            // overtime path.
                            if (currentInoutStart.Count > 0 && VaCationpublic == null && (currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEIN < currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEOUT) && currentshiftcyclic != null)
                            {

                                // MoaserCalc is converted to an int, with null becoming 0. The
                                // day's live overtime permissions are passed in, and five results
                                // come back through out parameters.
                                CalcOverTimeRegular(currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value, currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value, currentInoutStart, tastartthursday,
                                    tafinishthursda, int.Parse(!infoInOutCurrent.HOLYDAYHOURLYAMOUNT_MoaserCalc.HasValue ? "0" : infoInOutCurrent.HOLYDAYHOURLYAMOUNT_MoaserCalc.Value.ToString()), out TimeMorokhasipermmision, out ValueEzafrkardRoozane, out TajilValue, out TotalShiftWorkingValue, cometime, exittime, createtwoshift, out timeworkingpermmisionleaveSubtraction, shiftnobat, lstpayrolloveropitm);
                            }


                        }
                        // The absence step runs only on non-holiday days that have a shift with a
                        // positive shift count. It reads the values produced by the calculators
                        // above, so it must come after them.
                        if (_absentAll && VaCationpublic == null && currentshiftcyclic != null)
                        {
                            if (currentshiftcyclic.SETSHIFTCICLIC_NubmerOfShift > 0)
                            {
                                if (timetaridderinoutsigolmashmol > new TimeSpan(0, 0, 0))
                                {
                                    if (taridderinoutsigolmhshmol == true)
                                    {
                                        if (curenttimasl.Where(w => w.LEAVE_FULLTIME == true).Count() == 0)
                                        {
                                            // The expected work is the shift length minus the gap
                                            // tolerance. Example: an 8h shift with a 1h tolerance
                                            // expects 7h. Working 6h records 1h of absence.
                                            // Working 7h30 moves the extra 30m into
                                            // TimeMorokhasipermmision and TotalShiftWorkingValue
                                            // and caps the worked time at 7h.
                                            TimeSpan timeshiftmashmol = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value - currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value - timetaridderinoutsigolmashmol;
                                            if (timeshiftmashmol - (taiemKarkard + TimeMorokhasipreviusKarKard) > new TimeSpan(0, 0, 0))
                                            {
                                                ItimePermmisionkarkard = timeshiftmashmol - (taiemKarkard + TimeMorokhasipreviusKarKard);
                                            }
                                            else if (timeshiftmashmol - (taiemKarkard + TimeMorokhasipreviusKarKard) < new TimeSpan(0, 0, 0))
                                            {
                                                TimeMorokhasipermmision = TimeMorokhasipermmision + ((taiemKarkard + TimeMorokhasipreviusKarKard) - timeshiftmashmol).Value;
                                                TotalShiftWorkingValue = TotalShiftWorkingValue + ((taiemKarkard + TimeMorokhasipreviusKarKard) - timeshiftmashmol).Value;
                                                taiemKarkard = timeshiftmashmol;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Like the previous branch, this one is skipped entirely
                                        // on days with a full-time leave.
                                        if (curenttimasl.Where(w => w.LEAVE_FULLTIME == true).Count() == 0)
                                        {
                                            TimeSpan timeworkingday = currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value - currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value;
                                            // This branch only acts when the shift length minus
                                            // the work and the tolerance is still positive.
                                            if (timeworkingday - (taiemKarkard + TimeMorokhasipreviusKarKard) - timetaridderinoutsigolmashmol > new TimeSpan(0, 0, 0))
                                            {
                                                // The time left unaccounted for is the shift minus
                                                // the work, minus the shortfall and early exit.
                                                // Example: an 8h shift, 5h worked, 30m shortfall,
                                                // 30m early exit and a 1h tolerance leave 2h. That
                                                // is more than 1h, so the absence is 1h plus 1h,
                                                // which is 2h.
                                                TimeSpan? timenomayandegitas = timeworkingday - (taiemKarkard + TimeMorokhasipreviusKarKard) - (KasriMovoval + TailiValue);
                                                if (timenomayandegitas > timetaridderinoutsigolmashmol)
                                                {
                                                    ItimePermmisionkarkard = (timenomayandegitas - timetaridderinoutsigolmashmol) + (KasriMovoval + TailiValue);
                                                }
                                                else
                                                {
                                                    // When the time left is within the tolerance, the
                                                    // unused part of the tolerance is moved from the
                                                    // worked time into the permission totals. Example:
                                                    // 6h worked, 45m shortfall and 30m early exit leave
                                                    // 45m, so 15m is moved and the absence is 1h15.
                                                    TimeMorokhasipermmision = TimeMorokhasipermmision + (timetaridderinoutsigolmashmol - timenomayandegitas).Value;
                                                    TotalShiftWorkingValue = TotalShiftWorkingValue + (timetaridderinoutsigolmashmol - timenomayandegitas).Value;
                                                    taiemKarkard = taiemKarkard - (timetaridderinoutsigolmashmol - timenomayandegitas);
                                                    ItimePermmisionkarkard = KasriMovoval + TailiValue;
                                                }
                                            }
                                        }
                                    }

                                    // A shortfall at or under the tolerance, including zero, is
                                    // recorded as totaldaizmK. Example: a 15m tolerance with a 10m
                                    // shortfall gives 10m.
                                    if (KasriMovoval <= timevaluekarkardkasrezeman)
                                    {
                                        totaldaizmK = KasriMovoval;
                                    }

                                }
                                else
                                {
                                    // With no gap tolerance, the absence is the shift length minus
                                    // the worked time and the leave credit.
                                    ItimePermmisionkarkard = (currentshiftcyclic.SETSHIFTCICLIC_DATETIMEOUT.Value - currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN.Value) - taiemKarkard - TimeMorokhasipreviusKarKard;
                                    // Only on a day with no shortfall, no work and some absence is
                                    // the NahariAbsentDicrease amount deducted. Example: an 8h
                                    // shift with the setting at 60 leaves 7h.
                                    if (KasriMovoval.Value.TotalMinutes == 0 && taiemKarkard.Value.TotalMinutes == 0 && ItimePermmisionkarkard.Value.TotalMinutes > 0)
                                    {
                                        ItimePermmisionkarkard = ItimePermmisionkarkard - NahariAbsentDicreasetimesubstraction;
                                    }
                                    // When the first entry is after the shift start and the
                                    // lateness is within the tolerance, totaldaizmK is the absence
                                    // minus that lateness. Example: a shift at 08:00, a first
                                    // entry at 08:10, a 15m tolerance and 40m of absence give 30m.
                                    if (currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN < currentInoutStart.Min(p => p.INOUTCTCLE_IN) &&
                                        currentInoutStart.Min(p => p.INOUTCTCLE_IN) - currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN <= timevaluekarkardkasrezeman)
                                    {
                                        totaldaizmK = ItimePermmisionkarkard - (currentInoutStart.Min(p => p.INOUTCTCLE_IN) - currentshiftcyclic.SETSHIFTCICLIC_DATETIMEIN);
                                    }
                                }


                            }
                        }
                        // The early exit is added to oldtimeL. On leave days only the part that
                        // differs from the leave credit is added. Example: 40m of early exit with
                        // a 30m credit adds 10m.
                        if (TailiValue != null && TailiValue != new TimeSpan(0, 0, 0))
                        {
                            if (curenttimasl.Any() == false)
                            {
                                oldtimeL = oldtimeL + TailiValue;
                            }
                            else
                            {
                                if (TailiValue != TimeMorokhasipreviusKarKard)
                                {
                                    oldtimeL = oldtimeL + (TailiValue - TimeMorokhasipreviusKarKard);
                                }
                            }
                        }

                        // The Persian calendar supplies the month number stored in every row for
                        // this day.
                        System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                        TimeSpan timeisnull = new TimeSpan(0, 0, 0);
                        if (currentInoutStart.Count > 0)
                        {
                            for (int intinout = 0; intinout < currentInoutStart.Count; intinout++)
                            {

                                // Only the last record of the day carries the computed totals.
                                // Earlier records get zeros and a night count of 0, so each day's
                                // totals appear on exactly one row.
                                if (intinout == currentInoutStart.Count - 1)
                                {
                                    // Holiday rows pass null shift times even when a shift cycle
                                    // exists for the date.
                                    if (VaCationpublic != null)
                                    {
                                        ListWorkingState.Add(new ClassCalculatepersonimOut(DayName(dttake), dttake,
                                            currentInoutStart[intinout].INOUTCTCLE_IN,
                                            currentInoutStart[intinout].INOUTCTCLE_OUT, null, null, _personalIdp,
                                            true, karkardkhales, ItimePermmisionkarkard, KasriMovoval, TailiValue, taiemKarkard, totalhelallmoalleml, TimeMorokhasipreviusleav, totalhelallmoallemKarkard, totalhelallmoallemleave, TimeMorokhasipreviusKarKard, ItimePermmisionleave, totaldaizmL, TimeMorokhasipermmision, ValueEzafrkardRoozane, TajilValue, TotalShiftWorkingValue, timeworkingpermmisionleaveSubtractionleave, timeworkingpermmisionleaveSubtraction, descriptionDayly, oldtimeL, timeworkingpermmisionKarkard, totaldaizmK, oldtimeK, CountEzafekariNight, DescriptionDaydt, pc.GetMonth(dttake)));
                                    }
                                    else
                                    {
                                        ListWorkingState.Add(new ClassCalculatepersonimOut(DayName(dttake), dttake,
                                            currentInoutStart[intinout].INOUTCTCLE_IN, currentInoutStart[intinout].INOUTCTCLE_OUT,
                                            currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEIN, currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEOUT, _personalIdp,
                                            true, karkardkhales, ItimePermmisionkarkard, KasriMovoval, TailiValue, taiemKarkard, totalhelallmoalleml, TimeMorokhasipreviusleav, totalhelallmoallemKarkard, totalhelallmoallemleave, TimeMorokhasipreviusKarKard, ItimePermmisionleave, totaldaizmL, TimeMorokhasipermmision, ValueEzafrkardRoozane, TajilValue, TotalShiftWorkingValue, timeworkingpermmisionleaveSubtractionleave, timeworkingpermmisionleaveSubtraction, descriptionDayly, oldtimeL, timeworkingpermmisionKarkard, totaldaizmK, oldtimeK, CountEzafekariNight, DescriptionDaydt, pc.GetMonth(dttake)));
                                    }

                                }
                                else
                                {
                                    if (VaCationpublic != null)
                                    {
                                        ListWorkingState.Add(new ClassCalculatepersonimOut(DayName(dttake), dttake, currentInoutStart[intinout].INOUTCTCLE_IN,
                                                                 currentInoutStart[intinout].INOUTCTCLE_OUT, null, null, _personalIdp, true, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull,
                                                                 timeisnull, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull,
                                                                 timeisnull, timeisnull, timeisnull, timeisnull, descriptionDayly, timeisnull, timeisnull, timeisnull, timeisnull, 0, DescriptionDaydt, pc.GetMonth(dttake)));
                                    }
                                    else
                                    {
                                        ListWorkingState.Add(new ClassCalculatepersonimOut(DayName(dttake), dttake, currentInoutStart[intinout].INOUTCTCLE_IN,
                                                                 currentInoutStart[intinout].INOUTCTCLE_OUT,
                                                                 currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEIN,
                                                                 currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEOUT,
                                                                 _personalIdp, true, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull,
                                                                 timeisnull, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull, timeisnull,
                                                                 timeisnull, timeisnull, timeisnull, timeisnull, descriptionDayly, timeisnull, timeisnull, timeisnull, timeisnull, 0, DescriptionDaydt, pc.GetMonth(dttake)));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A day with no records still produces one row with null entry and
                            // exit times. That row carries any absence, leave or mission values
                            // computed for the day.
                            if (VaCationpublic != null)
                            {
                                ListWorkingState.Add(new ClassCalculatepersonimOut(DayName(dttake), dttake, null, null, null,
                                                          null, _personalIdp, true, karkardkhales, ItimePermmisionkarkard, KasriMovoval, TailiValue, taiemKarkard, totalhelallmoalleml, TimeMorokhasipreviusleav, totalhelallmoallemKarkard, totalhelallmoallemleave, TimeMorokhasipreviusKarKard, ItimePermmisionleave, totaldaizmL, TimeMorokhasipermmision, ValueEzafrkardRoozane, TajilValue, TotalShiftWorkingValue, timeworkingpermmisionleaveSubtractionleave, timeworkingpermmisionleaveSubtraction, descriptionDayly, oldtimeL, timeworkingpermmisionKarkard, totaldaizmK, oldtimeK, CountEzafekariNight, DescriptionDaydt, pc.GetMonth(dttake)));
                            }
                            else
                            {
                                ListWorkingState.Add(new ClassCalculatepersonimOut(DayName(dttake), dttake, null, null, currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEIN,
                                                         currentshiftcyclic?.SETSHIFTCICLIC_DATETIMEOUT, _personalIdp, true, karkardkhales, ItimePermmisionkarkard, KasriMovoval,
                                                         TailiValue, taiemKarkard, totalhelallmoalleml, TimeMorokhasipreviusleav, totalhelallmoallemKarkard, totalhelallmoallemleave, TimeMorokhasipreviusKarKard,
                                                         ItimePermmisionleave, totaldaizmL, TimeMorokhasipermmision, ValueEzafrkardRoozane, TajilValue, TotalShiftWorkingValue,
                                                         timeworkingpermmisionleaveSubtractionleave, timeworkingpermmisionleaveSubtraction,
                                                         descriptionDayly, oldtimeL, timeworkingpermmisionKarkard, totaldaizmK, oldtimeK, CountEzafekariNight, DescriptionDaydt, pc.GetMonth(dttake)));

                            }

                        }
                        // The cursor moves forward only after the day's rows are added, so the day
                        // count set before the loop decides how many days are visited.
                        dttake = dttake.AddDays(1);

                    }
                    return ListWorkingState;
                }

            }
            catch (Exception)
            {

                // Any exception yields an empty list. Callers get the same result as for a person
                // with no legal status, and no partial rows.
                return new List<ClassCalculatepersonimOut>();
            }

        }
    }
}
