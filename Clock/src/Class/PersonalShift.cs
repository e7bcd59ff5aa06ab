/*
 * Holds one person's weekly shift plan and loads every plan from the payroll database. Each
 * weekday, Saturday through Friday, has four TimeSpans: a first and second entry (IN_1, IN_2) and
 * a first and second exit (Out_1, Out_2). GetPersonalShift reads all rows of
 * PayRollSetShiftPrivates and builds one PersonalShift per row through the 29-argument
 * constructor. PersonalTable then filters that list by PersonalID and hands the match to
 * GetTimeDate.Week, which reads only the _1 times for today's weekday.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Clock.Class
{
    public class PersonalShift
    {
        #region Connect String DataBase
        public String ConnetcStringPersonalShift { get; set; }
        #endregion

        #region Parametrs
        /// <summary>
        /// This is the key PersonalTable uses to pick this person's plan out of the list that
        /// GetPersonalShift returns.
        /// </summary>
        public int PersonalID { get; set; }

        #region Enter_1
        /// <summary>
        /// First entry time for each weekday; GetTimeDate.Week(true, ...) returns the value for
        /// today's weekday, which becomes PersonalTable.Enter.
        /// </summary>
        public TimeSpan SathurdayIN_1 { get; set; }
        public TimeSpan SundayIN_1 { get; set; }
        public TimeSpan MondayIN_1 { get; set; }
        public TimeSpan tuesdayIN_1 { get; set; }
        public TimeSpan wednesdayIN_1 { get; set; }
        public TimeSpan thursdayIN_1 { get; set; }
        public TimeSpan FridayIN_1 { get; set; }
        #endregion

        #region Enter_2
        /// <summary>
        /// Second entry time for each weekday, filled from the IN*2 columns; Week reads only the _1
        /// sets, not these.
        /// </summary>
        public TimeSpan SathurdayIN_2 { get; set; }
        public TimeSpan SundayIN_2 { get; set; }
        public TimeSpan MondayIN_2 { get; set; }
        public TimeSpan tuesdayIN_2 { get; set; }
        public TimeSpan wednesdayIN_2 { get; set; }
        public TimeSpan thursdayIN_2 { get; set; }
        public TimeSpan FridayIN_2 { get; set; }
        #endregion

        #region Exit_1
        /// <summary>
        /// First exit time for each weekday; GetTimeDate.Week(false, ...) returns today's value as
        /// the scheduled Exit, and PersonalTable measures OverTime against it.
        /// </summary>
        public TimeSpan SathurdayOut_1 { get; set; }
        public TimeSpan SundayOut_1 { get; set; }
        public TimeSpan MondayOut_1 { get; set; }
        public TimeSpan tuesdayOut_1 { get; set; }
        public TimeSpan wednesdayOut_1 { get; set; }
        public TimeSpan thursdayOut_1 { get; set; }
        public TimeSpan FridayOut_1 { get; set; }
        #endregion

        #region Exit_2
        /// <summary>
        /// Second exit time for each weekday, filled from the OUT*2 columns.
        /// </summary>
        public TimeSpan SathurdayOut_2 { get; set; }
        public TimeSpan SundayOut_2 { get; set; }
        public TimeSpan MondayOut_2 { get; set; }
        public TimeSpan tuesdayOut_2 { get; set; }
        public TimeSpan wednesdayOut_2 { get; set; }
        public TimeSpan thursdayOut_2 { get; set; }
        public TimeSpan FridayOut_2 { get; set; }
        #endregion

        #endregion

        #region constructor
        /// <summary>
        /// Leaves every time at TimeSpan.Zero and PersonalID at 0; PersonalTable keeps one such
        /// instance only to call GetPersonalShift on it.
        /// </summary>
        public PersonalShift()
        {
        }

        /// <summary>
        /// The argument order is all the IN_1 values from Saturday to Friday, then IN_2, then
        /// Out_1, then Out_2, with each group in the same weekday order. GetPersonalShift passes
        /// the columns by position, and all the parameters share the TimeSpan type. A swapped
        /// argument therefore still compiles and quietly moves a time to the wrong day or slot.
        /// </summary>
        public PersonalShift(int _personalID, TimeSpan _SathurdayIN_1, TimeSpan _SundayIN_1, TimeSpan _MondayIN_1,
            TimeSpan _tuesdayIN_1, TimeSpan _wednesdayIN_1, TimeSpan _thursdayIN_1, TimeSpan _FridayIN_1,
            TimeSpan _SathurdayIN_2, TimeSpan _SundayIN_2, TimeSpan _MondayIN_2, TimeSpan _tuesdayIN_2, TimeSpan _wednesdayIN_2,
            TimeSpan _thursdayIN_2, TimeSpan _FridayIN_2, TimeSpan _SathurdayOut_1, TimeSpan _SundayOut_1, TimeSpan _MondayOut_1,
            TimeSpan _tuesdayOut_1, TimeSpan _wednesdayOut_1, TimeSpan _thursdayOut_1, TimeSpan _FridayOut_1, TimeSpan _SathurdayOut_2,
            TimeSpan _SundayOut_2, TimeSpan _MondayOut_2, TimeSpan _tuesdayOut_2, TimeSpan _wednesdayOut_2, TimeSpan _thursdayOut_2,
            TimeSpan _FridayOut_2)
        {
            #region set Value
            PersonalID = _personalID;
            #region Enter_1
            SathurdayIN_1 = _SathurdayIN_1;
            SundayIN_1 = _SundayIN_1;
            MondayIN_1 = _MondayIN_1;
            tuesdayIN_1 = _tuesdayIN_1;
            wednesdayIN_1 = _wednesdayIN_1;
            thursdayIN_1 = _thursdayIN_1;
            FridayIN_1 = _FridayIN_1;
            #endregion
            #region Enter_2
            SathurdayIN_2 = _SathurdayIN_2;
            SundayIN_2 = _SundayIN_2;
            MondayIN_2 = _MondayIN_2;
            tuesdayIN_2 = _tuesdayIN_2;
            wednesdayIN_2 = _wednesdayIN_2;
            thursdayIN_2 = _thursdayIN_2;
            FridayIN_2 = _FridayIN_2;
            #endregion
            #region Exit_1
            SathurdayOut_1 = _SathurdayOut_1;
            SundayOut_1 = _SundayOut_1;
            MondayOut_1 = _MondayOut_1;
            tuesdayOut_1 = _tuesdayOut_1;
            wednesdayOut_1 = _wednesdayOut_1;
            thursdayOut_1 = _thursdayOut_1;
            FridayOut_1 = _FridayOut_1;
            #endregion
            #region Exit_2
            SathurdayOut_2 = _SathurdayOut_2;
            SundayOut_2 = _SundayOut_2;
            MondayOut_2 = _MondayOut_2;
            tuesdayOut_2 = _tuesdayOut_2;
            wednesdayOut_2 = _wednesdayOut_2;
            thursdayOut_2 = _thursdayOut_2;
            FridayOut_2 = _FridayOut_2;
            #endregion
            #endregion
        }
        #endregion

        #region Methods
        /// <summary>
        /// سیفت نمودن دریافت برای بروز کردن در دیتابیس
        /// </summary>
        public List<PersonalShift> GetPersonalShift()
        {
            // The context opens on DataBase.ClassDataBaseGartevel7.ConnectionString and is
            // disposed when the using block ends. ToList must therefore run inside the block so
            // the rows are read before disposal.
            using (Gartevel_dbGartevel7 gartevelPersonalShiftcontext = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
            {
                // Each column is turned into text and parsed again with DateTime.Parse in the
                // current culture, and TimeOfDay then drops the date. For example, the text
                // "08:30:00" parses as today at 08:30 and yields 08:30:00. Text that does not
                // parse throws FormatException, and then no list is returned at all. PERSONALID is
                // cast to int.
                List<PersonalShift> personalShiftLists = gartevelPersonalShiftcontext.PayRollSetShiftPrivates.Select(
                    s => new PersonalShift((int)s.PERSONALID,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INSAT1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INSUN1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INMON1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INTUE1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INWEN1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INTHUR1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INFRI1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INSAT2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INSUN2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INMON2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INTUE2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INWEN2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INTHUR2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_INFRI2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTSAT1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTSUN1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTMON1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTTUE1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTWEN1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTTHUR1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTFRI1.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTSAT2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTSUN2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTMON2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTTUE2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTWEN2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTTHUR2.ToString()).TimeOfDay,
                        DateTime.Parse(s.SETSHIFTPRIVATE_OUTFRI2.ToString()).TimeOfDay)).ToList();
                // The list holds every plan in the table, unfiltered; callers pick one by
                // PersonalID.
                return personalShiftLists;
            }
        }
        #endregion
    }
}
