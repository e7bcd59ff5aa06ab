/*
 * Holds one day's row for a person in the entry and exit list report. It carries identity fields,
 * full date-times for the day, actual in and out and shift in and out, and numbered TimeSpan pairs
 * for entries, shifts and night times. It also holds absence and overtime durations, summed leave,
 * mission and working time, and display fields such as a row colour code. The long constructor
 * fills almost every property in one positional call, while the empty one leaves each nullable
 * null for object-initializer use.
 */
using System;


namespace Report.Class
{

    /// <summary>
    /// گزارش لیست ورود و خروج
    /// </summary>
    public class ClassPrintExitEnter
    {


        /// <summary>
        /// کد فردی
        /// </summary>
        public int PERSONALID { set; get; }
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public string Npersonal { set; get; }
        /// <summary>
        /// نام خانوادگی
        /// </summary>
        public string NameFamily { set; get; }
        /// <summary>
        /// تاریخ و زمان ورود
        /// </summary>
        public Nullable<DateTime> DateTimeIn { set; get; }
        /// <summary>
        /// تاریخ و زمان یک روز خاص
        /// </summary>
        public Nullable<DateTime> DateTimeDay { set; get; }
        /// <summary>
        /// تاریخ و زمان خروج
        /// </summary>
        public Nullable<DateTime> DateTimeOut { set; get; }
        /// <summary>
        /// تاریخ و زمان ورود شیفت
        /// </summary>
        public Nullable<DateTime> DateTimeInShift { set; get; }
        /// <summary>
        /// تاریخ و زمان خروج شیفت
        /// </summary>
        public Nullable<DateTime> DateTimeOutShift { set; get; }
        /// <summary>
        /// The numbered TimeSpan columns hold times separately from the DateTime columns above.
        /// Each is nullable, so a missing value stays null rather than zero.
        /// </summary>
        public Nullable<TimeSpan> enter1 { set; get; }
        public Nullable<TimeSpan> exit1 { set; get; }
        public Nullable<TimeSpan> enter2 { set; get; }
        public Nullable<TimeSpan> exit2 { set; get; }
        public Nullable<TimeSpan> shiftenter1 { set; get; }
        public Nullable<TimeSpan> shiftexit1 { set; get; }
        public Nullable<TimeSpan> shiftenter2 { set; get; }
        /// <summary>
        /// shifexit2 is spelled this way, and the constructor parameter _shifexit2 matches it.
        /// </summary>
        public Nullable<TimeSpan> shifexit2 { set; get; }
        /// <summary>
        /// The night pair is a separate pair of times from the two shift pairs.
        /// </summary>
        public Nullable<TimeSpan> nightEnter { set; get; }
        public Nullable<TimeSpan> nightexit { set; get; }
        public Nullable<DateTime> dateEnEx { set; get; }
        /// <summary>
        /// Absence and overtime are kept as durations, one of each per numbered suffix.
        /// </summary>
        public Nullable<TimeSpan> absent1 { set; get; }
        public Nullable<TimeSpan> overtime1 { set; get; }
        public Nullable<TimeSpan> absent2 { set; get; }
        public Nullable<TimeSpan> overtime2 { set; get; }
        /// <summary>
        /// The three numbered dates are plain nullable DateTimes filled positionally from _date1 to
        /// _date3.
        /// </summary>
        public Nullable<DateTime> date1 { set; get; }
        public Nullable<DateTime> date2 { set; get; }
        public Nullable<DateTime> date3 { set; get; }
        public string dscript { set; get; }
        public string HolydayOver { set; get; }
        /// <summary>
        /// colorRow is a plain int code set by the caller; this class attaches no meaning to its
        /// values.
        /// </summary>
        public int colorRow { set; get; }
        /// <summary>
        /// جمع مرخصی
        /// </summary>
        public Nullable<TimeSpan> LeaveSum { set; get; }
        /// <summary>
        /// MissionSum sits beside LeaveSum as a nullable duration and is filled from _MissionSum.
        /// </summary>
        public Nullable<TimeSpan> MissionSum { set; get; }
        /// <summary>
        /// جمع ساعات کاری اموزشی در روز
        /// </summary>
        public Nullable<TimeSpan> WorkingInDay { set; get; }
        /// <summary>
        /// gheybatpr is a nullable duration taken from the 27th constructor argument.
        /// </summary>
        public Nullable<TimeSpan> gheybatpr { set; get; }
        /// <summary>
        /// DescriptionDay and TotalabsentAll are not constructor parameters, so they stay null
        /// unless set afterwards.
        /// </summary>
        public string DescriptionDay { set; get; }
        /// <summary>
        /// مجموع مقدار غیبت کل روز
        /// </summary>
        public Nullable<TimeSpan> TotalabsentAll { set; get; }


        /// <summary>
        /// Used with object initializers; every nullable stays null, PERSONALID and colorRow stay
        /// 0, and strings stay null.
        /// </summary>
        public ClassPrintExitEnter()
        { 
        }
        #region سازنده گزارش لیست ورود و خروج
        /// <summary>
        /// Takes 33 arguments and assigns each to the property of the same name. Positional callers
        /// must follow this signature, not the property order: DateTimeDay comes before DateTimeIn,
        /// and gheybatpr, HolydayOver and dscript come before the three sums, with colorRow last.
        /// </summary>
        public ClassPrintExitEnter(int _PERSONALID, string _Npersonal, string _NameFamily, Nullable<DateTime> _DateTimeDay, Nullable<DateTime> _DateTimeIn, Nullable<DateTime> _DateTimeOut, Nullable<DateTime> _DateTimeInShift, Nullable<DateTime> _DateTimeOutShift, Nullable<TimeSpan> _enter1, Nullable<TimeSpan> _exit1, Nullable<TimeSpan> _enter2, Nullable<TimeSpan> _exit2, Nullable<TimeSpan> _shiftenter1, Nullable<TimeSpan> _shiftexit1, Nullable<TimeSpan> _shiftenter2, Nullable<TimeSpan> _shifexit2, Nullable<TimeSpan> _nightEnter, Nullable<TimeSpan> _nightexit, Nullable<DateTime> _dateEnEx, Nullable<TimeSpan> _absent1, Nullable<TimeSpan> _overtime1, Nullable<TimeSpan> _absent2, Nullable<TimeSpan> _overtime2, Nullable<DateTime> _date1, Nullable<DateTime> _date2, Nullable<DateTime> _date3, Nullable<TimeSpan> _gheybatpr, string _HolydayOver, string _dscript, Nullable<TimeSpan> _LeaveSum, Nullable<TimeSpan> _MissionSum, Nullable<TimeSpan> _WorkingInDay, int _colorRow)
        {
            PERSONALID = _PERSONALID;
            Npersonal = _Npersonal;
            DateTimeDay = _DateTimeDay;
            NameFamily = _NameFamily;
            colorRow = _colorRow;
            DateTimeIn = _DateTimeIn;
            DateTimeOut = _DateTimeOut;
            DateTimeInShift = _DateTimeInShift;
            DateTimeOutShift = _DateTimeOutShift;
            HolydayOver = _HolydayOver;
            enter1 = _enter1;
            exit1 = _exit1;
            enter2 = _enter2;
            exit2 = _exit2;
            shiftenter1 = _shiftenter1;
            shiftexit1 = _shiftexit1;
            shiftenter2 = _shiftenter2;
            shifexit2 = _shifexit2;
            dateEnEx = _dateEnEx;
            absent1 = _absent1;
            overtime1 = _overtime1;
            absent2 = _absent2;
            overtime2 = _overtime2;
            date1 = _date1;
            date2 = _date2;
            date3 = _date3;
            dscript = _dscript;
            nightEnter = _nightEnter;
            nightexit = _nightexit;
            gheybatpr = _gheybatpr;
            LeaveSum = _LeaveSum;
            MissionSum = _MissionSum;
            WorkingInDay = _WorkingInDay;
        }
        #endregion

    }
}
