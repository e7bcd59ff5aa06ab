/*
 * Loads one employee's leave records for a chosen period and turns each into a print row. Each row
 * keeps its length twice, as a TimeSpan and as an h.mm number. The rows are listed on screen with
 * a total, and on print they feed a Stimulsoft report. Either constructor stores the employee and
 * the dates in fields, builds the window and calls FirstLoad. FirstLoad reads the database, fills
 * kShift, calls CalcWeeklyWork and appends rows to leavpr. PrintSet later reads leavpr, apleave
 * and NPersonal, so its totals mean something only after FirstLoad has run, and each method opens
 * and disposes its own data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Stimulsoft.Report;
using DataBase;
/// <summary>
/// Interaction logic for WinLeaveTafkik.xaml
/// </summary>
namespace Report.FolderReportUserControls
{
    
    public partial class WinLeaveTafkik : Window
    {
        /// <summary>
        /// FirstLoad and FirstLoadold use this to pick each row's label through ChangLanguage,
        /// which takes a key and a fallback text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        string LeavRemind = "";
        string LeavUse = "";
        List<Report.Class.PersonalTableNew> Source = new List<Report.Class.PersonalTableNew>();
        /// <summary>
        /// Public holiday rows, matched by the date part of VACTIONSPUBLIC_HOLIDAY. FirstLoad uses
        /// them to choose the holiday label for daily leave, and FirstLoadold uses them to skip
        /// days.
        /// </summary>
        List<PayRollVacationsPublic> vac = new List<PayRollVacationsPublic>();
        /// <summary>
        /// Leave rows of the employee for the period, replaced on every load. The hourly and daily
        /// lists are split out of it by LEAVE_FULLTIME.
        /// </summary>
        List<PayRollLeave> LeavAll = new List<PayRollLeave>();
        /// <summary>
        /// Holds a single row, the first active private legal status of the employee, or null when
        /// there is none. Its APLEAVE value takes precedence over the public one.
        /// </summary>
        PayRollLegalStatusPrivate legalStatusPrivateAll = new PayRollLegalStatusPrivate();
        /// <summary>
        /// All private shift rows of the employee. Only the first of them is copied into kShift.
        /// </summary>
        List<PayRollSetShiftPrivate> shiftPrivateAll = new List<PayRollSetShiftPrivate>();
        /// <summary>
        /// The first public shift row. It fills kShift when the employee has no private shift row.
        /// </summary>
        PayRollSetShiftPublic shiftpublic = new PayRollSetShiftPublic();
        /// <summary>
        /// Period start. Both bounds are compared by date only, so their time parts do not move the
        /// range.
        /// </summary>
        DateTime startdate = new DateTime();
        DateTime endDate = new DateTime();
        /// <summary>
        /// Employee key used in every query, in the detail control and in the log entries.
        /// </summary>
        int personalId = 0;
        /// <summary>
        /// Shown in txbnameFamilly and printed as PersonFamily. Only the second constructor sets
        /// it.
        /// </summary>
        string NameFamily = "";
        /// <summary>
        /// Personnel number, read by FirstLoad and printed by PrintSet as string1 of the profile
        /// row.
        /// </summary>
        string NPersonal = "";
        /// <summary>
        /// Leave allowance per 30-day month, in hours. Every use turns it into whole minutes
        /// through apleave times 60 and rounding, so 2.5 becomes 150.
        /// </summary>
        double apleave = 0;
        /// <summary>
        /// Print rows for the list and the report. FirstLoad appends hourly rows first and daily
        /// rows after, without clearing, and both the on-screen total and PrintSet sum over this
        /// list.
        /// </summary>
        List<Report.Class.ClassLeavePrint> leavpr = new List<Report.Class.ClassLeavePrint>();
        /// <summary>
        /// When true, PrintSet does not write log 1563 after showing the report. Only the first
        /// constructor can set it.
        /// </summary>
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        /// <summary>
        /// First active public legal status. Its APLEAVE is read only when the employee has no
        /// private status.
        /// </summary>
        AccountingDataContext.PayRollLegalStatusPublic LeagalPublic = new PayRollLegalStatusPublic();
        /// <summary>
        /// Public, so code holding the window can read the id passed to the first constructor.
        /// </summary>
        public int idEdite = 0;
        /// <summary>
        /// Working copy of the weekly shift: 28 in and out times, two pairs for each of the seven
        /// days. It is taken from the private row if one exists, else from the public row, and
        /// CalcWeeklyWork and FirstLoadold's day-by-day pricing read it.
        /// </summary>
        PayRollSetShiftPrivate kShift = new PayRollSetShiftPrivate();
        Class.ConvertorDateAndTime convertDT = new Class.ConvertorDateAndTime();
        /// <summary>
        /// Average working day, computed by CalcWeeklyWork from kShift. FirstLoadold adds it for a
        /// Thursday when the Thursday setting is on and holds no fixed time.
        /// </summary>
        TimeSpan HoursPerDayMid = new TimeSpan(0,0,0);
        /// <summary>
        /// Total shift minutes across one week. Each CalcWeeklyWork call resets and rebuilds it.
        /// </summary>
        double sumWorkinginmonth = 0;
        /// <summary>
        /// The optional dates default to null but are cast as soon as the body runs. The employee
        /// id arrives as a decimal. When _flagisForlag is true, PrintSet does not log. The edit
        /// flag and the edit id are only stored in fields.
        /// </summary>
        public WinLeaveTafkik(bool _flagisForlag = false, DateTime? datestartv=null, DateTime? dateEndtv=null, bool _flagTypeEdite=false,
                              int _idEdite = 0, decimal _personalIdset = 0)
        {
            // This context loads only the holiday list. FirstLoad opens its own context and loads
            // that list again.
            using (Asan_dbAsan7 DB = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                // The explicit decimal-to-int cast drops any fraction toward zero, so 12.7 becomes
                // 12.
                personalId = (int)_personalIdset;
                // Both dates must be given. Casting a null DateTime? throws before the window is
                // built.
                startdate = (DateTime)datestartv;
                endDate = (DateTime)dateEndtv;
                idEdite = _idEdite;
                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;
                // Must run before FirstLoad, which writes into lstPersonalList, dkpLeave and
                // txtSumMorkhasi.
                InitializeComponent();
                // This local Lang hides the field of the same name. The field is what FirstLoad
                // uses for labels.
                SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage(); Lang.ConvertLanguage(this, 2);
                vac = DB.PayRollVacationsPublics.ToList();
                // Reads personalId and both dates, so it must stay after they are assigned above.
                // Any failure inside is handled by FirstLoad's own catch, and the constructor then
                // carries on.
                FirstLoad();
                // NameFamily keeps its empty starting value in this constructor, so the box is
                // filled with that.
                txbnameFamilly.Text = NameFamily;
            }

        }
        /// <summary>
        /// Opens the window for a known employee and name. Unlike the first constructor, it applies
        /// the shared font settings and writes log 1563 once the load is done.
        /// </summary>
        public WinLeaveTafkik(int _personalId, DateTime _StartDate, DateTime _EndDate, string _NameFamily)
        {
            using (Asan_dbAsan7 DB = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                personalId = _personalId;
                startdate = _StartDate;
                endDate = _EndDate;
                NameFamily = _NameFamily;
                // Same order as the first constructor: controls first, then the language pass,
                // then the load.
                InitializeComponent();
                new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
                // The font family and size come from shared static settings and apply to the whole
                // window.
                FontFamily = SharedDLL.SharedClassStatic.fontfamily;
                FontSize = SharedDLL.SharedClassStatic.fontsize;
                // Same preload as in the first constructor. FirstLoad replaces vac with its own
                // copy.
                vac = DB.PayRollVacationsPublics.ToList();
                // FirstLoad catches its own exceptions, so a failed load still lets this
                // constructor fill the name box and write the log.
                FirstLoad();
                txbnameFamilly.Text = NameFamily;
                // flagisForlag is never set by this constructor, so it is always false here and
                // the log entry is always written.
                if (flagisForlag == false)
                    new ClassSettings().SaveLog(1563, personalId, null, 0, startdate, endDate);
            }
        }
        /// <summary>
        /// Older loader that nothing here calls. It selects leave by overlap of LEAVE_DATESTART and
        /// LEAVE_DATEEND, and prices daily leave day by day from the weekday shift.
        /// </summary>
        void FirstLoadold()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {

                    // First active ThursdayWorkingMode setting, or null. It only matters in the
                    // Thursday branch of the daily pricing below.
                    PayRollSettingSystem system = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    List<PayRollPersonal> person = db.PayRollPersonals.Where(w => w.PERSONALID == personalId).ToList();
                    // FirstOrDefault on an empty list gives null. An unknown personalId therefore
                    // throws here, and the catch handles it before any row is built.
                    NPersonal = person.FirstOrDefault().PERSONAL_NPERSSONAL;
                    // Overlap test: a leave is kept when it ends on or after the start and begins
                    // on or before the end. For a period from the 10th to the 20th, a leave from
                    // the 5th to the 12th is included whole, with all its days priced.
                    LeavAll = db.PayRollLeaves.Where(w => w.PERSONALID == personalId && w.LEAVE_DATEEND.Value.Date >= startdate.Date && w.LEAVE_DATESTART.Value.Date <= endDate.Date && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                    shiftPrivateAll = db.PayRollSetShiftPrivates.Where(w => w.PERSONALID == personalId).ToList();
                    // FirstOrDefault with no ordering, so the row used is whichever one the query
                    // returns first.
                    shiftpublic = db.PayRollSetShiftPublics.FirstOrDefault();
                    legalStatusPrivateAll = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalId && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                    LeagalPublic = db.PayRollLegalStatusPublics.Where(w => (w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null)).FirstOrDefault();
                    vac = db.PayRollVacationsPublics.ToList();

                    // Private APLEAVE first and the public one as fallback, the same rule
                    // FirstLoad follows.
                    if (legalStatusPrivateAll != null)
                        apleave = legalStatusPrivateAll.LEGALSTATUSPRIVATE_APLEAVE.Value;
                    else
                        apleave = LeagalPublic.LEGALSTATUSPUBLIC_APLEAVE.Value;

                    // Only the first private row is used, however many rows the employee has.
                    PayRollSetShiftPrivate Skh = shiftPrivateAll.FirstOrDefault();
                    if (Skh != null)
                    {
                        
                        // Copies all 28 shift times, so the weekday pricing reads one object
                        // whatever its source.
                        kShift.SETSHIFTPRIVATE_INSAT1 = Skh.SETSHIFTPRIVATE_INSAT1;
                        kShift.SETSHIFTPRIVATE_INSAT2 = Skh.SETSHIFTPRIVATE_INSAT2;
                        kShift.SETSHIFTPRIVATE_OUTSAT1 = Skh.SETSHIFTPRIVATE_OUTSAT1;
                        kShift.SETSHIFTPRIVATE_OUTSAT2 = Skh.SETSHIFTPRIVATE_OUTSAT2;
                        kShift.SETSHIFTPRIVATE_INSUN1 = Skh.SETSHIFTPRIVATE_INSUN1;
                        kShift.SETSHIFTPRIVATE_INSUN2 = Skh.SETSHIFTPRIVATE_INSUN2;
                        kShift.SETSHIFTPRIVATE_OUTSUN1 = Skh.SETSHIFTPRIVATE_OUTSUN1;
                        kShift.SETSHIFTPRIVATE_OUTSUN2 = Skh.SETSHIFTPRIVATE_OUTSUN2;
                        kShift.SETSHIFTPRIVATE_INMON1 = Skh.SETSHIFTPRIVATE_INMON1;
                        kShift.SETSHIFTPRIVATE_INMON2 = Skh.SETSHIFTPRIVATE_INMON2;
                        kShift.SETSHIFTPRIVATE_OUTMON1 = Skh.SETSHIFTPRIVATE_OUTMON1;
                        kShift.SETSHIFTPRIVATE_OUTMON2 = Skh.SETSHIFTPRIVATE_OUTMON2;
                        kShift.SETSHIFTPRIVATE_INTUE1 = Skh.SETSHIFTPRIVATE_INTUE1;
                        kShift.SETSHIFTPRIVATE_INTUE2 = Skh.SETSHIFTPRIVATE_INTUE2;
                        kShift.SETSHIFTPRIVATE_OUTTUE1 = Skh.SETSHIFTPRIVATE_OUTTUE1;
                        kShift.SETSHIFTPRIVATE_OUTTUE2 = Skh.SETSHIFTPRIVATE_OUTTUE2;
                        kShift.SETSHIFTPRIVATE_INTHUR1 = Skh.SETSHIFTPRIVATE_INTHUR1;
                        kShift.SETSHIFTPRIVATE_INTHUR2 = Skh.SETSHIFTPRIVATE_INTHUR2;
                        kShift.SETSHIFTPRIVATE_OUTTHUR1 = Skh.SETSHIFTPRIVATE_OUTTHUR1;
                        kShift.SETSHIFTPRIVATE_OUTTHUR2 = Skh.SETSHIFTPRIVATE_OUTTHUR2;
                        kShift.SETSHIFTPRIVATE_INWEN1 = Skh.SETSHIFTPRIVATE_INWEN1;
                        kShift.SETSHIFTPRIVATE_INWEN2 = Skh.SETSHIFTPRIVATE_INWEN2;
                        kShift.SETSHIFTPRIVATE_OUTWEN1 = Skh.SETSHIFTPRIVATE_OUTWEN1;
                        kShift.SETSHIFTPRIVATE_OUTWEN2 = Skh.SETSHIFTPRIVATE_OUTWEN2;
                        kShift.SETSHIFTPRIVATE_INFRI1 = Skh.SETSHIFTPRIVATE_INFRI1;
                        kShift.SETSHIFTPRIVATE_INFRI2 = Skh.SETSHIFTPRIVATE_INFRI2;
                        kShift.SETSHIFTPRIVATE_OUTFRI1 = Skh.SETSHIFTPRIVATE_OUTFRI1;
                        kShift.SETSHIFTPRIVATE_OUTFRI2 = Skh.SETSHIFTPRIVATE_OUTFRI2;

                    }
                    else
                    {

                        // Public fallback. Each SETSHIFTPUBLIC_ field maps to the SETSHIFTPRIVATE_
                        // field of the same day and pair.
                        kShift.SETSHIFTPRIVATE_INSAT1 = shiftpublic.SETSHIFTPUBLIC_INSAT1;
                        kShift.SETSHIFTPRIVATE_INSAT2 = shiftpublic.SETSHIFTPUBLIC_INSAT2;
                        kShift.SETSHIFTPRIVATE_OUTSAT1 = shiftpublic.SETSHIFTPUBLIC_OUTSAT1;
                        kShift.SETSHIFTPRIVATE_OUTSAT2 = shiftpublic.SETSHIFTPUBLIC_OUTSAT2;
                        kShift.SETSHIFTPRIVATE_INSUN1 = shiftpublic.SETSHIFTPUBLIC_INSUN1;
                        kShift.SETSHIFTPRIVATE_INSUN2 = shiftpublic.SETSHIFTPUBLIC_INSUN2;
                        kShift.SETSHIFTPRIVATE_OUTSUN1 = shiftpublic.SETSHIFTPUBLIC_OUTSUN1;
                        kShift.SETSHIFTPRIVATE_OUTSUN2 = shiftpublic.SETSHIFTPUBLIC_OUTSUN2;
                        kShift.SETSHIFTPRIVATE_INMON1 = shiftpublic.SETSHIFTPUBLIC_INMON1;
                        kShift.SETSHIFTPRIVATE_INMON2 = shiftpublic.SETSHIFTPUBLIC_INMON2;
                        kShift.SETSHIFTPRIVATE_OUTMON1 = shiftpublic.SETSHIFTPUBLIC_OUTMON1;
                        kShift.SETSHIFTPRIVATE_OUTMON2 = shiftpublic.SETSHIFTPUBLIC_OUTMON2;
                        kShift.SETSHIFTPRIVATE_INTUE1 = shiftpublic.SETSHIFTPUBLIC_INTUE1;
                        kShift.SETSHIFTPRIVATE_INTUE2 = shiftpublic.SETSHIFTPUBLIC_INTUE2;
                        kShift.SETSHIFTPRIVATE_OUTTUE1 = shiftpublic.SETSHIFTPUBLIC_OUTTUE1;
                        kShift.SETSHIFTPRIVATE_OUTTUE2 = shiftpublic.SETSHIFTPUBLIC_OUTTUE2;
                        kShift.SETSHIFTPRIVATE_INTHUR1 = shiftpublic.SETSHIFTPUBLIC_INTHUR1;
                        kShift.SETSHIFTPRIVATE_INTHUR2 = shiftpublic.SETSHIFTPUBLIC_INTHUR2;
                        kShift.SETSHIFTPRIVATE_OUTTHUR1 = shiftpublic.SETSHIFTPUBLIC_OUTTHUR1;
                        kShift.SETSHIFTPRIVATE_OUTTHUR2 = shiftpublic.SETSHIFTPUBLIC_OUTTHUR2;
                        kShift.SETSHIFTPRIVATE_INWEN1 = shiftpublic.SETSHIFTPUBLIC_INWEN1;
                        kShift.SETSHIFTPRIVATE_INWEN2 = shiftpublic.SETSHIFTPUBLIC_INWEN2;
                        kShift.SETSHIFTPRIVATE_OUTWEN1 = shiftpublic.SETSHIFTPUBLIC_OUTWEN1;
                        kShift.SETSHIFTPRIVATE_OUTWEN2 = shiftpublic.SETSHIFTPUBLIC_OUTWEN2;
                        kShift.SETSHIFTPRIVATE_INFRI1 = shiftpublic.SETSHIFTPUBLIC_INFRI1;
                        kShift.SETSHIFTPRIVATE_INFRI2 = shiftpublic.SETSHIFTPUBLIC_INFRI2;
                        kShift.SETSHIFTPRIVATE_OUTFRI1 = shiftpublic.SETSHIFTPUBLIC_OUTFRI1;
                        kShift.SETSHIFTPRIVATE_OUTFRI2 = shiftpublic.SETSHIFTPUBLIC_OUTFRI2;

                    }


                    // Fills HoursPerDayMid from kShift, so it must follow the copy above and come
                    // before the Thursday pricing reads that value.
                    CalcWeeklyWork();

                    // LEAVE_FULLTIME must be exactly false. Rows holding null fall into neither
                    // this list nor the daily one, so they are not shown.
                    List<PayRollLeave> list = LeavAll.Where(w => w.LEAVE_FULLTIME == false).ToList();

                    // Same accrued allowance in minutes as in FirstLoad. It is rounded months
                    // times apleave minutes.
                    int Number = int.Parse(Math.Round((DateTime.Now.Date - person.FirstOrDefault().PERSONAL_WBDATE.Value.Date).TotalDays / 30, 0).ToString()) * int.Parse(Math.Round(apleave * 100 * 60 / 100, 0).ToString());
                    // Splits the allowance for the TimeSpan form. 450 minutes gives 7 hours and 30
                    // minutes.
                    int hour = Number / 60;
                    int mnt = Number % 60;
                    for (int i = 0; i < list.Count; i++)
                    {
                        Report.Class.ClassLeavePrint kh = new Report.Class.ClassLeavePrint();
                        // In this loader the row dates come from LEAVE_DATESTART and
                        // LEAVE_DATEEND, where FirstLoad uses LEAVE_DATEIN and LEAVE_DATEOUT.
                        kh.dateEnter = list[i].LEAVE_DATESTART;
                        kh.dateExit = list[i].LEAVE_DATEEND;
                        kh.enter = list[i].LEAVE_STIME;
                        kh.exit = list[i].LEAVE_ETIME;
                        kh.leaveID = list[i].ID;
                        kh.PERSONALID = personalId;
                        // Length is taken from the stored times. When the end time is earlier than
                        // the start, the leave crosses midnight and one day is added: 22:00 to
                        // 02:00 gives minus 20 hours plus 24, which is 240 minutes.
                        int sumtime = int.Parse(Math.Round((list[i].LEAVE_ETIME.Value - list[i].LEAVE_STIME.Value + TimeSpan.FromDays(list[i].LEAVE_ETIME.Value < list[i].LEAVE_STIME.Value ? 1 : 0)).TotalMinutes).ToString());
                        int hourtime = sumtime / 60;
                        int mnttime = sumtime % 60;
                        double minut = double.Parse(sumtime.ToString()) % 60 / 100;
                        kh.SumLeaveHoursTimespan = new TimeSpan(hourtime, mnttime, 0);
                        // h.mm form. 240 minutes gives 4 + 0.00, and 95 minutes gives 1 + 0.35.
                        kh.SumLeaveHours = hourtime + minut;
                        kh.allLeave = Number;
                        kh.allLeaveTimespan = new TimeSpan(hour, mnt, 0);
                        kh.Npersonal = person.FirstOrDefault().PERSONAL_NPERSSONAL;
                        kh.TypeLe = list[i].LEAVE_TYPELEAVE.Value;
                        // list holds only rows with LEAVE_FULLTIME false, so this always resolves
                        // to the PayRoll.Hourly label.
                        kh.TypeLeave = list[i].LEAVE_FULLTIME == true ? Lang.ChangLanguage("Message.Daily", "روزانه") : Lang.ChangLanguage("PayRoll.Hourly", "ساعتی");
                        leavpr.Add(kh);
                    }
                    List<PayRollLeave> leava = LeavAll.Where(w => w.LEAVE_FULLTIME == true).ToList();
                    double Sumtimeall = 0;
                    if (leava.Count > 0)
                    {

                        // One row per daily leave. Its length is priced by walking the leave's
                        // days against kShift.
                        for (int i = 0; i < leava.Count; i++)
                        {
                            // Reset for each leave, so every row holds only its own days.
                            Sumtimeall = 0;
                            // Counting starts at the leave's start date, with the time dropped.
                            DateTime counterday = leava[i].LEAVE_DATESTART.Value.Date;
                            // Days are counted with both ends included, so a leave from the 1st to
                            // the 3rd gives 3 and a single-day leave gives 1.
                            double countday = (leava[i].LEAVE_DATEEND.Value.Date - leava[i].LEAVE_DATESTART.Value.Date).TotalDays + 1;
                            // Walks each calendar day of the leave. Public holidays add nothing;
                            // every other day adds that weekday's shift minutes.
                            for (int j = 0; j < countday; j++)
                            {
                                // Matched on the date part only. A day found here adds no minutes
                                // at all.
                                PayRollVacationsPublic objH = vac.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == counterday.Date).FirstOrDefault();
                                if (objH == null)
                                {

                                    // DayOfWeek picks that day's two shift pairs. A pair whose Out
                                    // time is empty adds nothing, so a day with no shift
                                    // contributes zero.
                                    if (counterday.DayOfWeek == DayOfWeek.Saturday)
                                    {
                                        if (kShift.SETSHIFTPRIVATE_OUTSAT1.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTSAT1.Value - kShift.SETSHIFTPRIVATE_INSAT1.Value).TotalMinutes;
                                        if (kShift.SETSHIFTPRIVATE_OUTSAT2.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTSAT2.Value - kShift.SETSHIFTPRIVATE_INSAT2.Value).TotalMinutes;
                                    }
                                    else if (counterday.DayOfWeek == DayOfWeek.Sunday)
                                    {
                                        if (kShift.SETSHIFTPRIVATE_OUTSUN1.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTSUN1.Value - kShift.SETSHIFTPRIVATE_INSUN1.Value).TotalMinutes;
                                        if (kShift.SETSHIFTPRIVATE_OUTSUN2.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTSUN2.Value - kShift.SETSHIFTPRIVATE_INSUN2.Value).TotalMinutes;
                                    }
                                    else if (counterday.DayOfWeek == DayOfWeek.Monday)
                                    {
                                        if (kShift.SETSHIFTPRIVATE_OUTMON1.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTMON1.Value - kShift.SETSHIFTPRIVATE_INMON1.Value).TotalMinutes;
                                        if (kShift.SETSHIFTPRIVATE_OUTMON2.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTMON2.Value - kShift.SETSHIFTPRIVATE_INMON2.Value).TotalMinutes;
                                    }
                                    else if (counterday.DayOfWeek == DayOfWeek.Tuesday)
                                    {
                                        if (kShift.SETSHIFTPRIVATE_OUTTUE1.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTTUE1.Value - kShift.SETSHIFTPRIVATE_INTUE1.Value).TotalMinutes;
                                        if (kShift.SETSHIFTPRIVATE_OUTTUE2.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTTUE2.Value - kShift.SETSHIFTPRIVATE_INTUE2.Value).TotalMinutes;
                                    }
                                    else if (counterday.DayOfWeek == DayOfWeek.Wednesday)
                                    {
                                        if (kShift.SETSHIFTPRIVATE_OUTWEN1.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTWEN1.Value - kShift.SETSHIFTPRIVATE_INWEN1.Value).TotalMinutes;
                                        if (kShift.SETSHIFTPRIVATE_OUTWEN2.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTWEN2.Value - kShift.SETSHIFTPRIVATE_INWEN2.Value).TotalMinutes;
                                    }
                                    else if (counterday.DayOfWeek == DayOfWeek.Thursday)
                                    {
                                        // When the ThursdayWorkingMode setting is active, Thursday
                                        // counts either the fixed HHMM from SETTINGSYSTEM_SHARH or
                                        // the average day from CalcWeeklyWork. It does not use the
                                        // Thursday shift.
                                        if (system != null)
                                        {
                                            // A true flag takes Thursday off the shift table. A
                                            // false or null flag falls back to the Thursday shift
                                            // pairs.
                                            if (system.SETTINGSYSTEM_FLAG == true)
                                            {
                                                if (system.SETTINGSYSTEM_SHARH != "")
                                                {
                                                    // SETTINGSYSTEM_SHARH is read as four digits, hours
                                                    // and then minutes, so "0430" gives 4:30. A shorter
                                                    // or non-numeric value throws.
                                                    TimeSpan kjh = new TimeSpan(int.Parse(system.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(system.SETTINGSYSTEM_SHARH.Substring(2)), 0);
                                                    // Adds the fixed Thursday length. "0430" gives 270
                                                    // minutes for each Thursday in the leave.
                                                    Sumtimeall += kjh.TotalMinutes;
                                                }
                                                else
                                                {
                                                    // With an empty SHARH, the average day is used. A
                                                    // week of 2880 shift minutes adds 480 here.
                                                    Sumtimeall += HoursPerDayMid.TotalMinutes;
                                                }
                                            }
                                            else
                                            {
                                                // The flag is not true, so Thursday is priced from
                                                // its own two pairs, like any other day.
                                                if (kShift.SETSHIFTPRIVATE_OUTTHUR1.HasValue)
                                                    Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTTHUR1.Value - kShift.SETSHIFTPRIVATE_INTHUR1.Value).TotalMinutes;
                                                if (kShift.SETSHIFTPRIVATE_OUTTHUR2.HasValue)
                                                    Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTTHUR2.Value - kShift.SETSHIFTPRIVATE_INTHUR2.Value).TotalMinutes;
                                            }
                                        }
                                        else
                                        {
                                            // No active setting row, so Thursday is priced from
                                            // its shift pairs.
                                            if (kShift.SETSHIFTPRIVATE_OUTTHUR1.HasValue)
                                                Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTTHUR1.Value - kShift.SETSHIFTPRIVATE_INTHUR1.Value).TotalMinutes;
                                            if (kShift.SETSHIFTPRIVATE_OUTTHUR2.HasValue)
                                                Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTTHUR2.Value - kShift.SETSHIFTPRIVATE_INTHUR2.Value).TotalMinutes;
                                        }
                                    }
                                    else if (counterday.DayOfWeek == DayOfWeek.Friday)
                                    {
                                        if (kShift.SETSHIFTPRIVATE_OUTFRI1.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTFRI1.Value - kShift.SETSHIFTPRIVATE_INFRI1.Value).TotalMinutes;
                                        if (kShift.SETSHIFTPRIVATE_OUTFRI2.HasValue)
                                            Sumtimeall += (kShift.SETSHIFTPRIVATE_OUTFRI2.Value - kShift.SETSHIFTPRIVATE_INFRI2.Value).TotalMinutes;
                                    }
                                }
                                // Moves on one calendar day per pass, holiday or not, so countday
                                // passes cover the whole leave.
                                counterday = counterday.AddDays(1);
                            }

                            // Daily row: dates from START and END, times as recorded, and length
                            // from the days walked above.
                            Report.Class.ClassLeavePrint kh1 = new Report.Class.ClassLeavePrint();
                            kh1.dateEnter = leava[i].LEAVE_DATESTART;
                            kh1.dateExit = leava[i].LEAVE_DATEEND;
                            kh1.enter = leava[i].LEAVE_STIME;
                            kh1.exit = leava[i].LEAVE_ETIME;
                            kh1.PERSONALID = personalId;
                            // Sumtimeall is rounded to whole minutes here before the split into
                            // hours and minutes.
                            int sumtime = int.Parse(Math.Round(Sumtimeall).ToString());
                            int hourtime = sumtime / 60;
                            int mnttime = sumtime % 60;
                            double minut = double.Parse(sumtime.ToString()) % 60 / 100;
                            kh1.SumLeaveHoursTimespan = new TimeSpan(hourtime, mnttime, 0);
                            kh1.SumLeaveHours = hourtime + minut;
                            kh1.allLeave = Number;
                            // Built from Number directly, so it matches allLeaveTimespan on the
                            // hourly rows.
                            kh1.allLeaveTimespan = new TimeSpan(Number / 60, Number % 60, 0);
                            kh1.TypeLe = leava[i].LEAVE_TYPELEAVE.Value;
                            kh1.leaveID = leava[i].ID;
                            kh1.Npersonal = person.FirstOrDefault().PERSONAL_NPERSSONAL;
                            kh1.TypeLeave = leava[i].LEAVE_FULLTIME == true ? Lang.ChangLanguage("Message.Daily", "روزانه") : Lang.ChangLanguage("PayRoll.Hourly", "ساعتی");
                            leavpr.Add(kh1);
                        }
                    }

                    // Binds the list to the rows. Refresh makes the view redraw even when the same
                    // list object is bound again.
                    lstPersonalList.ItemsSource = leavpr;
                    lstPersonalList.Items.Refresh();
                }
            }
            catch (Exception ex)
            {

               SharedDLL.ClassExceptions.exeption(ex, ""); 
            }

           
        }
        /// <summary>
        /// Loads the employee, the leave rows whose LEAVE_DATEIN falls in the period, the legal
        /// status and the shift. It then appends one print row per hourly and per daily leave to
        /// leavpr, binds the list, adds the detail control and writes the total. An exception stops
        /// the load where it occurs and goes to the shared exception handler; rows added before
        /// that stay in leavpr, but the list is bound only at the end.
        /// </summary>
        void FirstLoad()
        {
            try
            {
                // The context is disposed when this block ends, so everything needed later is
                // first copied into fields and leavpr.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {

                    PayRollSettingSystem system = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    // If no personnel row matches personalId, person is null and the next line
                    // throws. All later steps are then skipped and the list stays empty.
                    PayRollPersonal person = db.PayRollPersonals.Where(w => w.PERSONALID == personalId).FirstOrDefault();
                    NPersonal = person.PERSONAL_NPERSSONAL;
                    // Leave is chosen by LEAVE_DATEIN falling inside the period. A leave that
                    // starts before startdate and runs into the period is left out.
                    LeavAll = db.PayRollLeaves.Where(w => w.PERSONALID == personalId && w.LEAVE_DATEIN.Value.Date >= startdate.Date && w.LEAVE_DATEIN.Value.Date <= endDate.Date && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                    shiftPrivateAll = db.PayRollSetShiftPrivates.Where(w => w.PERSONALID == personalId).ToList();
                    // FirstOrDefault gives null when the public table is empty. This row is read
                    // only when the employee has no private shift row.
                    shiftpublic = db.PayRollSetShiftPublics.FirstOrDefault();
                    legalStatusPrivateAll = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalId && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                    LeagalPublic = db.PayRollLegalStatusPublics.Where(w => (w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null)).FirstOrDefault();
                    // Reloaded here, so the holiday checks below use this list and not the one
                    // from the constructor.
                    vac = db.PayRollVacationsPublics.ToList();
                    // A private legal status for the employee overrides the public one. If neither
                    // exists, the else branch throws a null reference, which the catch reports.
                    if (legalStatusPrivateAll != null)
                        apleave = legalStatusPrivateAll.LEGALSTATUSPRIVATE_APLEAVE.Value;
                    else
                        apleave = LeagalPublic.LEGALSTATUSPUBLIC_APLEAVE.Value;
                    // Only the first private shift row is copied. With no private row, the public
                    // shift row is used, and that row must exist.
                    PayRollSetShiftPrivate Skh = shiftPrivateAll.FirstOrDefault();
                    // Copies all 28 in and out times field by field into kShift, so later steps
                    // read one object whatever its source.
                    if (Skh != null)
                    {

                        kShift.SETSHIFTPRIVATE_INSAT1 = Skh.SETSHIFTPRIVATE_INSAT1;
                        kShift.SETSHIFTPRIVATE_INSAT2 = Skh.SETSHIFTPRIVATE_INSAT2;
                        kShift.SETSHIFTPRIVATE_OUTSAT1 = Skh.SETSHIFTPRIVATE_OUTSAT1;
                        kShift.SETSHIFTPRIVATE_OUTSAT2 = Skh.SETSHIFTPRIVATE_OUTSAT2;
                        kShift.SETSHIFTPRIVATE_INSUN1 = Skh.SETSHIFTPRIVATE_INSUN1;
                        kShift.SETSHIFTPRIVATE_INSUN2 = Skh.SETSHIFTPRIVATE_INSUN2;
                        kShift.SETSHIFTPRIVATE_OUTSUN1 = Skh.SETSHIFTPRIVATE_OUTSUN1;
                        kShift.SETSHIFTPRIVATE_OUTSUN2 = Skh.SETSHIFTPRIVATE_OUTSUN2;
                        kShift.SETSHIFTPRIVATE_INMON1 = Skh.SETSHIFTPRIVATE_INMON1;
                        kShift.SETSHIFTPRIVATE_INMON2 = Skh.SETSHIFTPRIVATE_INMON2;
                        kShift.SETSHIFTPRIVATE_OUTMON1 = Skh.SETSHIFTPRIVATE_OUTMON1;
                        kShift.SETSHIFTPRIVATE_OUTMON2 = Skh.SETSHIFTPRIVATE_OUTMON2;
                        kShift.SETSHIFTPRIVATE_INTUE1 = Skh.SETSHIFTPRIVATE_INTUE1;
                        kShift.SETSHIFTPRIVATE_INTUE2 = Skh.SETSHIFTPRIVATE_INTUE2;
                        kShift.SETSHIFTPRIVATE_OUTTUE1 = Skh.SETSHIFTPRIVATE_OUTTUE1;
                        kShift.SETSHIFTPRIVATE_OUTTUE2 = Skh.SETSHIFTPRIVATE_OUTTUE2;
                        kShift.SETSHIFTPRIVATE_INTHUR1 = Skh.SETSHIFTPRIVATE_INTHUR1;
                        kShift.SETSHIFTPRIVATE_INTHUR2 = Skh.SETSHIFTPRIVATE_INTHUR2;
                        kShift.SETSHIFTPRIVATE_OUTTHUR1 = Skh.SETSHIFTPRIVATE_OUTTHUR1;
                        kShift.SETSHIFTPRIVATE_OUTTHUR2 = Skh.SETSHIFTPRIVATE_OUTTHUR2;
                        kShift.SETSHIFTPRIVATE_INWEN1 = Skh.SETSHIFTPRIVATE_INWEN1;
                        kShift.SETSHIFTPRIVATE_INWEN2 = Skh.SETSHIFTPRIVATE_INWEN2;
                        kShift.SETSHIFTPRIVATE_OUTWEN1 = Skh.SETSHIFTPRIVATE_OUTWEN1;
                        kShift.SETSHIFTPRIVATE_OUTWEN2 = Skh.SETSHIFTPRIVATE_OUTWEN2;
                        kShift.SETSHIFTPRIVATE_INFRI1 = Skh.SETSHIFTPRIVATE_INFRI1;
                        kShift.SETSHIFTPRIVATE_INFRI2 = Skh.SETSHIFTPRIVATE_INFRI2;
                        kShift.SETSHIFTPRIVATE_OUTFRI1 = Skh.SETSHIFTPRIVATE_OUTFRI1;
                        kShift.SETSHIFTPRIVATE_OUTFRI2 = Skh.SETSHIFTPRIVATE_OUTFRI2;

                    }
                    else
                    {

                        // Public fallback. Each SETSHIFTPUBLIC_ field maps one to one onto the
                        // SETSHIFTPRIVATE_ field of the same day and pair.
                        kShift.SETSHIFTPRIVATE_INSAT1 = shiftpublic.SETSHIFTPUBLIC_INSAT1;
                        kShift.SETSHIFTPRIVATE_INSAT2 = shiftpublic.SETSHIFTPUBLIC_INSAT2;
                        kShift.SETSHIFTPRIVATE_OUTSAT1 = shiftpublic.SETSHIFTPUBLIC_OUTSAT1;
                        kShift.SETSHIFTPRIVATE_OUTSAT2 = shiftpublic.SETSHIFTPUBLIC_OUTSAT2;
                        kShift.SETSHIFTPRIVATE_INSUN1 = shiftpublic.SETSHIFTPUBLIC_INSUN1;
                        kShift.SETSHIFTPRIVATE_INSUN2 = shiftpublic.SETSHIFTPUBLIC_INSUN2;
                        kShift.SETSHIFTPRIVATE_OUTSUN1 = shiftpublic.SETSHIFTPUBLIC_OUTSUN1;
                        kShift.SETSHIFTPRIVATE_OUTSUN2 = shiftpublic.SETSHIFTPUBLIC_OUTSUN2;
                        kShift.SETSHIFTPRIVATE_INMON1 = shiftpublic.SETSHIFTPUBLIC_INMON1;
                        kShift.SETSHIFTPRIVATE_INMON2 = shiftpublic.SETSHIFTPUBLIC_INMON2;
                        kShift.SETSHIFTPRIVATE_OUTMON1 = shiftpublic.SETSHIFTPUBLIC_OUTMON1;
                        kShift.SETSHIFTPRIVATE_OUTMON2 = shiftpublic.SETSHIFTPUBLIC_OUTMON2;
                        kShift.SETSHIFTPRIVATE_INTUE1 = shiftpublic.SETSHIFTPUBLIC_INTUE1;
                        kShift.SETSHIFTPRIVATE_INTUE2 = shiftpublic.SETSHIFTPUBLIC_INTUE2;
                        kShift.SETSHIFTPRIVATE_OUTTUE1 = shiftpublic.SETSHIFTPUBLIC_OUTTUE1;
                        kShift.SETSHIFTPRIVATE_OUTTUE2 = shiftpublic.SETSHIFTPUBLIC_OUTTUE2;
                        kShift.SETSHIFTPRIVATE_INTHUR1 = shiftpublic.SETSHIFTPUBLIC_INTHUR1;
                        kShift.SETSHIFTPRIVATE_INTHUR2 = shiftpublic.SETSHIFTPUBLIC_INTHUR2;
                        kShift.SETSHIFTPRIVATE_OUTTHUR1 = shiftpublic.SETSHIFTPUBLIC_OUTTHUR1;
                        kShift.SETSHIFTPRIVATE_OUTTHUR2 = shiftpublic.SETSHIFTPUBLIC_OUTTHUR2;
                        kShift.SETSHIFTPRIVATE_INWEN1 = shiftpublic.SETSHIFTPUBLIC_INWEN1;
                        kShift.SETSHIFTPRIVATE_INWEN2 = shiftpublic.SETSHIFTPUBLIC_INWEN2;
                        kShift.SETSHIFTPRIVATE_OUTWEN1 = shiftpublic.SETSHIFTPUBLIC_OUTWEN1;
                        kShift.SETSHIFTPRIVATE_OUTWEN2 = shiftpublic.SETSHIFTPUBLIC_OUTWEN2;
                        kShift.SETSHIFTPRIVATE_INFRI1 = shiftpublic.SETSHIFTPUBLIC_INFRI1;
                        kShift.SETSHIFTPRIVATE_INFRI2 = shiftpublic.SETSHIFTPUBLIC_INFRI2;
                        kShift.SETSHIFTPRIVATE_OUTFRI1 = shiftpublic.SETSHIFTPUBLIC_OUTFRI1;
                        kShift.SETSHIFTPRIVATE_OUTFRI2 = shiftpublic.SETSHIFTPUBLIC_OUTFRI2;

                    }


                    // This must run after kShift is filled, because it reads kShift to set
                    // HoursPerDayMid.
                    CalcWeeklyWork();

                    // Hourly leave. LEAVE_FULLTIME must be exactly false, so rows holding null
                    // fall into neither list and never reach the list or the report.
                    List<PayRollLeave> list = LeavAll.Where(w => w.LEAVE_FULLTIME == false).ToList();

                    // Allowance accrued so far, in minutes: whole 30-day months since
                    // PERSONAL_WBDATE (rounded, counted to today rather than to the chosen period)
                    // times apleave hours turned into minutes. For example, 95 days gives 3
                    // months, and apleave 2.5 gives 150 minutes, so Number is 450.
                    int Number = int.Parse(Math.Round((DateTime.Now.Date - person.PERSONAL_WBDATE.Value.Date).TotalDays / 30, 0).ToString()) * int.Parse(Math.Round(apleave * 100 * 60 / 100, 0).ToString());
                    // Splits the allowance for the TimeSpan form. With Number at 450 this gives 7
                    // hours and 30 minutes.
                    int hour = Number / 60;
                    int mnt = Number % 60;
                    // One print row per hourly leave, in the order the query returned them.
                    for (int i = 0; i < list.Count; i++)
                    {
                        Report.Class.ClassLeavePrint kh = new Report.Class.ClassLeavePrint();
                        // The row dates come from LEAVE_DATEIN and LEAVE_DATEOUT, while enter and
                        // exit keep the separate STIME and ETIME values.
                        kh.dateEnter = list[i].LEAVE_DATEIN;
                        kh.dateExit = list[i].LEAVE_DATEOUT;
                        kh.enter = list[i].LEAVE_STIME;
                        kh.exit = list[i].LEAVE_ETIME;
                        // leaveID ties the row back to its PayRollLeave record. PrintSet looks
                        // rows up by it.
                        kh.leaveID = list[i].ID;
                        kh.PERSONALID = personalId;
                        // Hourly leave takes its length from LEAVE_DATEOUT minus LEAVE_DATEIN, not
                        // from the STIME/ETIME columns. Both dates must be set, or .Value throws
                        // and the catch below abandons the whole load.
                        int sumtime = int.Parse(Math.Round((list[i].LEAVE_DATEOUT.Value - list[i].LEAVE_DATEIN.Value).TotalMinutes).ToString());
                        // Integer split of the length. 135 minutes gives hourtime 2 and mnttime
                        // 15.
                        int hourtime = sumtime / 60;
                        int mnttime = sumtime % 60;
                        // Minutes are kept as a hundredth fraction, not a decimal hour: 135
                        // minutes gives 2 + 0.15, shown as 2.15, not 2.25. SumLeaveHours is in
                        // this h.mm form, so it is not a true number of hours.
                        double minut = double.Parse(sumtime.ToString()) % 60 / 100;
                        // TimeSpan form, used by the on-screen total and by the PrintSet sums. 135
                        // minutes gives 2:15.
                        kh.SumLeaveHoursTimespan = new TimeSpan(hourtime, mnttime, 0);
                        kh.SumLeaveHours = hourtime + minut;
                        // Every row carries the same accrued allowance, and PrintSet later reads
                        // it from the first row.
                        kh.allLeave = Number;
                        kh.allLeaveTimespan = new TimeSpan(hour, mnt, 0);
                        kh.Npersonal = person.PERSONAL_NPERSSONAL;
                        // LEAVE_TYPELEAVE must be set. Its value decides which of the four
                        // PrintSet totals, codes 0 to 3, the row counts toward.
                        kh.TypeLe = list[i].LEAVE_TYPELEAVE.Value;
                        // Only rows with LEAVE_FULLTIME false reach here, so this always resolves
                        // to the PayRoll.Hourly label.
                        kh.TypeLeave = list[i].LEAVE_FULLTIME == true ? Lang.ChangLanguage("Message.Daily", "روزانه") : Lang.ChangLanguage("PayRoll.Hourly", "ساعتی");
                        leavpr.Add(kh);
                    }
                    // Daily leave rows. Rows with a null LEAVE_FULLTIME are left out, as in the
                    // hourly list.
                    List<PayRollLeave> leava = LeavAll.Where(w => w.LEAVE_FULLTIME == true).ToList();
                    // Declared outside the loop but overwritten at the start of each pass, so no
                    // minutes carry from one leave to the next.
                    double Sumtimeall = 0;
                    if (leava.Count > 0)
                    {
                        // One row per daily leave, holiday or not. Only the label differs between
                        // the two branches below.
                        for (int i = 0; i < leava.Count; i++)
                        {
                            
                        // Daily leave also uses the DATEOUT minus DATEIN span, so the recorded
                        // times decide the total. The weekday shift table built above, and
                        // HoursPerDayMid, are not used here.
                        Sumtimeall = int.Parse(Math.Round((leava[i].LEAVE_DATEOUT.Value - leava[i].LEAVE_DATEIN.Value).TotalMinutes).ToString());

                            // A public holiday is matched on the start date only. A multi-day
                            // leave that starts on a working day is never marked, even if it
                            // covers holidays later on.
                            PayRollVacationsPublic objH = vac.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == leava[i].LEAVE_DATEIN.Value.Date).FirstOrDefault();
                            // The start date is not a public holiday, so the row gets the plain
                            // label chosen below.
                            if (objH == null)
                            {

                                // Filled the same way as an hourly row, apart from where the
                                // length came from.
                                Report.Class.ClassLeavePrint kh1 = new Report.Class.ClassLeavePrint();
                                kh1.dateEnter = leava[i].LEAVE_DATEIN;
                                kh1.dateExit = leava[i].LEAVE_DATEOUT;
                                kh1.enter = leava[i].LEAVE_STIME;
                                kh1.exit = leava[i].LEAVE_ETIME;
                                kh1.PERSONALID = personalId;
                                // Sumtimeall already holds whole minutes, so rounding here leaves
                                // it as it is before the split.
                                int sumtime = int.Parse(Math.Round(Sumtimeall).ToString());
                                int hourtime = sumtime / 60;
                                int mnttime = sumtime % 60;
                                double minut = double.Parse(sumtime.ToString()) % 60 / 100;
                                kh1.SumLeaveHoursTimespan = new TimeSpan(hourtime, mnttime, 0);
                                kh1.SumLeaveHours = hourtime + minut;
                                kh1.allLeave = Number;
                                // Same allowance split as on the hourly rows, built from Number.
                                kh1.allLeaveTimespan = new TimeSpan(Number / 60, Number % 60, 0);
                                kh1.TypeLe = leava[i].LEAVE_TYPELEAVE.Value;
                                kh1.leaveID = leava[i].ID;
                                kh1.Npersonal = person.PERSONAL_NPERSSONAL;
                                // Only rows with LEAVE_FULLTIME true reach here, so the
                                // Message.Daily label is used.
                                kh1.TypeLeave = leava[i].LEAVE_FULLTIME == true ? Lang.ChangLanguage("Message.Daily", "روزانه") : Lang.ChangLanguage("PayRoll.Hourly", "ساعتی");
                                leavpr.Add(kh1);
                            }
                            else
                            {

                                Report.Class.ClassLeavePrint kh1 = new Report.Class.ClassLeavePrint();
                                kh1.dateEnter = leava[i].LEAVE_DATEIN;
                                kh1.dateExit = leava[i].LEAVE_DATEOUT;
                                kh1.enter = leava[i].LEAVE_STIME;
                                kh1.exit = leava[i].LEAVE_ETIME;
                                kh1.PERSONALID = personalId;
                                int sumtime = int.Parse(Math.Round(Sumtimeall).ToString());
                                int hourtime = sumtime / 60;
                                int mnttime = sumtime % 60;
                                double minut = double.Parse(sumtime.ToString()) % 60 / 100;
                                kh1.SumLeaveHoursTimespan = new TimeSpan(hourtime, mnttime, 0);
                                kh1.SumLeaveHours = hourtime + minut;
                                kh1.allLeave = Number;
                                kh1.allLeaveTimespan = new TimeSpan(Number / 60, Number % 60, 0);
                                kh1.TypeLe = leava[i].LEAVE_TYPELEAVE.Value;
                                kh1.leaveID = leava[i].ID;
                                kh1.Npersonal = person.PERSONAL_NPERSSONAL;
                                // Same row as in the branch above, except for the label marking
                                // leave taken on a public holiday. The minutes are still counted
                                // toward the total.
                                kh1.TypeLeave = leava[i].LEAVE_FULLTIME == true ? Lang.ChangLanguage("Message.Daily", "روزانه در روز  تعطیل") : Lang.ChangLanguage("PayRoll.Hourly", "ساعتی در روز تعطیل");
                                leavpr.Add(kh1);

                            }
                        }
                    }

                    // Refresh makes the list redraw even when the same leavpr object is bound
                    // again.
                    lstPersonalList.ItemsSource = leavpr;
                    lstPersonalList.Items.Refresh();

                    // Clear first, so that reloading does not stack a second detail control in the
                    // panel.
                    dkpLeave.Children.Clear();
                    // The detail control gets the same employee and period and does its own
                    // loading.
                    ReportPayroll.ucLeaveDetail ucleav = new ReportPayroll.ucLeaveDetail(personalId, startdate, endDate);
                    // A row with no timespan adds null, which Sum skips, so s is only null when
                    // leavpr is empty; the ?? 0 then shows 0:00. The minutes are padded to two
                    // digits, so 125 minutes shows as 2:05.
                    double? s = leavpr.Sum(y => y.SumLeaveHoursTimespan!=null?y.SumLeaveHoursTimespan.Value.TotalMinutes:(double?)null);
                    // The integer casts drop any fraction, so 125.6 minutes shows as 2 hours and 5
                    // minutes.
                    int hours = (int)((s ?? 0) / 60);
                    int mints = (int)((s ?? 0) % 60D);

                    txtSumMorkhasi.Text = hours + ":" + ((mints) < 10 ? "0" : "") + mints;
                    // Added after the total is written. After the clear above, it is the only
                    // child of dkpLeave.
                    dkpLeave.Children.Add(ucleav);
                }
            }
            catch (Exception ex)
            {               
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }
        /// <summary>
        /// Adds up the minutes of every filled shift pair across the week. The In value must be set
        /// whenever the matching Out value is set. The total is divided by 6 to give an average
        /// working day, in HoursPerDayMid. For example, 6 days of 480 minutes gives 2880, then 480,
        /// which is 8:00.
        /// </summary>
        void CalcWeeklyWork()
        {
            // Reset, so a second call does not add the week on top of the previous total.
            sumWorkinginmonth = 0;
            // Fourteen pairs in all, two for each weekday, checked one by one. A pair with no Out
            // time adds nothing.
            if (kShift.SETSHIFTPRIVATE_OUTSAT1 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTSAT1.Value - kShift.SETSHIFTPRIVATE_INSAT1.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTSAT2 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTSAT2.Value - kShift.SETSHIFTPRIVATE_INSAT2.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTSUN1 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTSUN1.Value - kShift.SETSHIFTPRIVATE_INSUN1.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTSUN2 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTSUN2.Value - kShift.SETSHIFTPRIVATE_INSUN2.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTMON1 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTMON1.Value - kShift.SETSHIFTPRIVATE_INMON1.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTMON2 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTMON2.Value - kShift.SETSHIFTPRIVATE_INMON2.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTTUE1 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTTUE1.Value - kShift.SETSHIFTPRIVATE_INTUE1.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTTUE2 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTTUE2.Value - kShift.SETSHIFTPRIVATE_INTUE2.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTWEN1 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTWEN1.Value - kShift.SETSHIFTPRIVATE_INWEN1.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTWEN2 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTWEN2.Value - kShift.SETSHIFTPRIVATE_INWEN2.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTTHUR1 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTTHUR1.Value - kShift.SETSHIFTPRIVATE_INTHUR1.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTTHUR2 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTTHUR2.Value - kShift.SETSHIFTPRIVATE_INTHUR2.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTFRI1 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTFRI1.Value - kShift.SETSHIFTPRIVATE_INFRI1.Value).TotalMinutes;
            if (kShift.SETSHIFTPRIVATE_OUTFRI2 != null)
                sumWorkinginmonth += (kShift.SETSHIFTPRIVATE_OUTFRI2.Value - kShift.SETSHIFTPRIVATE_INFRI2.Value).TotalMinutes;


            // Rounds to whole minutes before splitting into hours and minutes. TimeSpan accepts 60
            // or more hours, so a long week does not overflow.
            int sum = int.Parse(Math.Round((sumWorkinginmonth) / 6, 0).ToString());

            // Integer division and remainder split the average day. 505 minutes gives 8 hours and
            // 25 minutes.
            int hour = sum / 60;
            int mnt = sum % 60;
            // Replaces the previous value on every call. FirstLoadold's Thursday branch reads it.
            HoursPerDayMid = new TimeSpan(hour, mnt, 0);
        }
        /// <summary>
        /// Builds the rows for the printed report from leavpr. FirstLoad must have filled leavpr
        /// first, or every total is zero.
        /// </summary>
        public void PrintSet()
        {
            try
            {
                using (Asan_dbAsan7 DB = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {

                    // First opening document for the employee that holds an hours value. It is
                    // null when none exists, and then no opening balance is added.
                    PayRollFirstDocument first = DB.PayRollFirstDocuments.Where(w => w.PERSONALID == personalId && w.FIRSTDOCUMENT_HOURS != null).FirstOrDefault();
                    // Report rows, built below with one entry for each leavpr row.
                    List<Report.Class.ClassLeavePrint> lsitpr = new List<Class.ClassLeavePrint>();
                    List<Report.Class.PersonProfileClassPrint> prp = new List<Class.PersonProfileClassPrint>();

                    // Minutes totals by TypeLe code 0 to 3. Each is also turned into the h.mm
                    // form. These sums read SumLeaveHoursTimespan.Value, so every row must have a
                    // timespan.
                    int sumBedoneHoghoghT = int.Parse(Math.Round(leavpr.Where(w => w.TypeLe == 0).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                    // Same h.mm split as on the rows: 135 minutes gives 2 + 0.15, so 2.15.
                    int sumBedoneHoghoghH = sumBedoneHoghoghT / 60;
                    double sumBedoneHoghoghM = double.Parse(sumBedoneHoghoghT.ToString()) % 60 / 100;
                    double sumBedoneHoghoghall = sumBedoneHoghoghH + sumBedoneHoghoghM;

                    // Total for TypeLe 1, in minutes and in h.mm form.
                    int SumTashvighiT = int.Parse(Math.Round(leavpr.Where(w => w.TypeLe == 1).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                    int SumTashvighiH = SumTashvighiT / 60;
                    double SumTashvighiM = double.Parse(SumTashvighiT.ToString()) % 60 / 100;
                    double SumTashvighiall = SumTashvighiH + SumTashvighiM;
                    // Total for TypeLe 2, built by the same steps.
                    int sumEstelagiT = int.Parse(Math.Round(leavpr.Where(w => w.TypeLe == 2).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                    int sumEstelagiH = sumEstelagiT / 60;
                    double sumEstelagiM = double.Parse(sumEstelagiT.ToString()) % 60 / 100;
                    double sumEstelagiall = sumEstelagiH + sumEstelagiM;

                    // Total for TypeLe 3. Rows with any other TypeLe value count toward none of
                    // the four totals.
                    int sumotherT = int.Parse(Math.Round(leavpr.Where(w => w.TypeLe == 3).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                    int sumotherH = sumotherT / 60;
                    double sumotherM = double.Parse(sumotherT.ToString()) % 60 / 100;
                    double sumotherall = sumotherH + sumotherM;

                    // Number of rows in leavpr.
                    int countall = leavpr.ToList().Count;
                    int countallsum = countall;
                    // Adds up the h.mm values of all rows, counting a null as 0.
                    double sumleave = leavpr.Sum(p => p.SumLeaveHours??0);
                    // allLeave is nullable, and a null counts as 0.
                    double Number = leavpr.Select(p => p.allLeave??0).FirstOrDefault();
                    // Number is taken from the first row's allLeave. Every row carries the same
                    // accrued value, so if there are no rows it is 0.
                    double totalT = int.Parse(Math.Round(Number).ToString());
                    // Whole hours of the accrued allowance. Integer division drops the minutes,
                    // which totalM keeps as a hundredth fraction.
                    int totalH = int.Parse(Math.Round(Number).ToString()) / 60;
                    double totalM = double.Parse(totalT.ToString()) % 60 / 100;
                    // Both start at 0 and change only when a first document exists.
                    double totalall =  0;
                    int totalAdd = 0;
                    // Opening balance, applied only when a first document was found above.
                    if (first != null)
                    {
                        // FIRSTDOCUMENT_HOURS is turned into minutes (hours times 60), then
                        // negated when FIRSTDOCUMENT_NEGATIVE is true.
                        totalAdd = int.Parse(Math.Round((first.FIRSTDOCUMENT_HOURS !=null? first.FIRSTDOCUMENT_HOURS.Value * 100 * 60 : 0) / 100).ToString());
                        // A null NEGATIVE flag counts as positive, so the minutes keep their sign.
                        totalAdd = (first.FIRSTDOCUMENT_NEGATIVE != null && first.FIRSTDOCUMENT_NEGATIVE == true ? totalAdd * -1 : totalAdd);
                        // The combined total adds the signed opening minutes to the accrued ones,
                        // in h.mm form. For example, 450 + 120 = 570, which gives 9 + 0.30. With
                        // no first document, totalAdd and totalall both stay 0.
                        totalall = ((int)totalT + totalAdd) / 60 + double.Parse((totalT + totalAdd).ToString()) % 60 / 100;
                    }
                    // Walks leavpr in its stored order, hourly rows first, and makes one report
                    // row for each.
                    foreach (var item in leavpr)
                    {
                        // Picks the row by leaveID, so rows that share an ID all copy the first
                        // match.
                        Report.Class.ClassLeavePrint leav = leavpr.Where(w => w.leaveID == item.leaveID).FirstOrDefault();
                        // In the report row, allLeave receives the signed opening minutes and
                        // allLeavePerson the combined h.mm total. The three type totals are the
                        // same on every row.
                        Report.Class.ClassLeavePrint kh1 = new Class.ClassLeavePrint
                        {                            
                            leaveID = leav.leaveID,
                            NameFamily = leav.NameFamily,
                            allLeave = totalAdd,
                            allLeavePerson = totalall,
                            dateEnter = leav.dateEnter,
                            dateExit = leav.dateExit,
                            enter = leav.enter,
                            exit = leav.exit,
                            Npersonal = leav.Npersonal,
                            PERSONALID = leav.PERSONALID,
                            SumLeaveHours = leav.SumLeaveHours,
                           TypeLeave = leav.TypeLeave,
                            SumBedoneHoghogh = sumBedoneHoghoghall,
                            SumEstelagi = sumEstelagiall,
                            SumTashvighi = SumTashvighiall
                        };
                        lsitpr.Add(kh1);
                    }
                    // Months in the chosen period, counting both end days, divided by 30 without
                    // rounding. For example, 90 days gives 3, and 45 days gives 1.5.
                    double year = (double)(((endDate.Date - startdate.Date).TotalDays + 1) / 30);
                    // Monthly allowance in whole minutes: 150 when apleave is 2.5.
                    totalT = Math.Round(apleave * 100 * 60 / 100, 0);
                    totalT = year * int.Parse(totalT.ToString());
                    // Entitlement for the period in minutes. 3 months times 150 gives 450, and 1.5
                    // months gives 225.
                    int totalLeave = (int)Math.Round(totalT);
                    // Entitlement for the period minus the minutes of type-0 leave.
                    int totalleaveFinalorg = totalLeave - sumBedoneHoghoghT;
                    // Division truncates toward zero, so a balance of minus 90 minutes splits into
                    // minus 1 hour and minus 30 minutes.
                    int totalleaveFinalHour = totalleaveFinalorg / 60;
                    int totalleaveFinalMint = totalleaveFinalorg % 60;
                    // Profile row for the report header: the period, the print time, the name and
                    // the personnel number.
                    Report.Class.PersonProfileClassPrint addprp = new Class.PersonProfileClassPrint
                    {
                        Todate = endDate,
                        FromDate = startdate,
                        PrintDate = DateTime.Now,
                        PersonFamily = NameFamily,
                        string1 = NPersonal,

                    };
                    // Summary row for this employee from the shared procedure. If no row matches,
                    // usp_GetLeave is null and the next line throws.
                    SharedDLL.usp_PayRoll_GetLeave_summaryResult usp_GetLeave = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_PayRoll_GetLeave_summary(startdate, endDate, null, false).Where(y => y.PERSONALID == personalId).FirstOrDefault();

                    // string2 takes real_talabMorkhasi from the summary row unchanged.
                    addprp.string2 = usp_GetLeave.real_talabMorkhasi;


                    Stimulsoft.Report.StiReport stireport = new Stimulsoft.Report.StiReport();

                    // The report is shown, and the print logged, only when the PrintPayRoll folder
                    // exists next to the working directory. Otherwise nothing happens and no
                    // message is given.
                    if (System.IO.Directory.Exists(System.Environment.CurrentDirectory + "\\" + "PrintPayRoll"))
                    {
                        // The template PrintLeavRTafkik.mrt must be in that folder, or Load throws
                        // and the catch below handles it.
                        stireport.Load(System.Environment.CurrentDirectory + "\\" + "PrintPayRoll" + "\\PrintLeavRTafkik.mrt");
                        // All rows share one PERSONALID, and OrderBy keeps equal keys in their
                        // original order, so the rows stay in leavpr order.
                        stireport.RegBusinessObject("LeavePrintP", lsitpr.OrderBy(p => p.PERSONALID).ToList());
                        // The template reaches the rows and the profile through the names
                        // LeavePrintP and PersonInfo registered here.
                        stireport.RegBusinessObject("PersonInfo", addprp);
                        // Compile runs before Show, so the template is built before the report is
                        // displayed.
                        stireport.Compile();
                        stireport.Show();
                        // The same log code is also written by the second constructor when the
                        // window opens, so one view can record the entry twice.
                        if (flagisForlag == false)
                            new ClassSettings().SaveLog(1563, personalId, null, 0, startdate, endDate);

                    }
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, ""); 
            }

           

        }

        #region events

        /// <summary>
        /// Handler for the print button. It only calls PrintSet.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // PrintSet catches its own exceptions, so the catch here is a second layer around
                // it.
                PrintSet();

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
