/*
 * Maps nullable SQL columns (date-times, dates, times, bits, integers and floating-point amounts)
 * onto properties of the partial class PersonalTableNew for LINQ to SQL. Each Column attribute
 * names a Storage field, so LINQ to SQL reads and writes that field directly when it loads or
 * saves a row, while application code goes through the get and set accessors. Every getter returns
 * the stored value unchanged. Every setter writes only when the incoming value differs under
 * lifted Nullable comparison. No setter raises change notifications or checks ranges, so each
 * property holds whatever was loaded or last assigned.
 */
using System;
using Stimulsoft.Report;
using System.Windows;
using System.Data.SqlClient;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace StandardPayroll.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// Declared as SQL datetime, which only holds dates from the year 1753 onward, so a value
        /// such as DateTime.MinValue can sit in this property but cannot be written to the column.
        /// </summary>
        [Column(Storage = "_InCycle_DATETIME", DbType = "DateTime")]
        public System.Nullable<System.DateTime> InCycle_DATETIME
        {
            // Hands back the Storage field as is; a row whose column is NULL gives a Nullable with
            // HasValue false, not a default date.
            get
            {
                return this._InCycle_DATETIME;
            }
            set
            {
                // Lifted != treats two nulls as equal and null against any date as unequal, so
                // assigning null over 08:00 clears the field, while assigning the same 08:00 twice
                // skips the second write.
                if ((this._InCycle_DATETIME != value))
                {
                    this._InCycle_DATETIME = value;
                }
            }
        }

        /// <summary>
        /// Same datetime mapping and compare-then-assign setter as InCycle_DATETIME; nothing here
        /// compares the two, so an out value earlier than the in value is stored unchanged.
        /// </summary>
        [Column(Storage = "_OutCycle_DATETIME", DbType = "DateTime")]
        public System.Nullable<System.DateTime> OutCycle_DATETIME
        {
            get
            {
                return this._OutCycle_DATETIME;
            }
            set
            {
                // Comparison covers the full value down to ticks, so 17:00:00 and 17:00:00.001
                // count as different and the second assignment is written.
                if ((this._OutCycle_DATETIME != value))
                {
                    this._OutCycle_DATETIME = value;
                }
            }
        }

        /// <summary>
        /// Another datetime column; LINQ to SQL fills it through the Storage field, so this setter
        /// does not run when a row is loaded.
        /// </summary>
        [Column(Storage = "_InShiftCycle_DATETIME", DbType = "DateTime")]
        public System.Nullable<System.DateTime> InShiftCycle_DATETIME
        {
            get
            {
                return this._InShiftCycle_DATETIME;
            }
            set
            {
                if ((this._InShiftCycle_DATETIME != value))
                {
                    this._InShiftCycle_DATETIME = value;
                }
            }
        }

        /// <summary>
        /// Declared as datetime with no ordering against InShiftCycle_DATETIME; any pair of values
        /// is accepted as given.
        /// </summary>
        [Column(Storage = "_OutShiftCycle_DATETIME", DbType = "DateTime")]
        public System.Nullable<System.DateTime> OutShiftCycle_DATETIME
        {
            get
            {
                return this._OutShiftCycle_DATETIME;
            }
            set
            {
                if ((this._OutShiftCycle_DATETIME != value))
                {
                    this._OutShiftCycle_DATETIME = value;
                }
            }
        }

        /// <summary>
        /// RowDATETIME keeps both date and time of day, unlike the Date-typed columns further down,
        /// which keep only the day.
        /// </summary>
        [Column(Storage = "_RowDATETIME", DbType = "DateTime")]
        public System.Nullable<System.DateTime> RowDATETIME
        {
            get
            {
                return this._RowDATETIME;
            }
            set
            {
                if ((this._RowDATETIME != value))
                {
                    this._RowDATETIME = value;
                }
            }
        }
        /// <summary>
        /// Declared as SQL time, which runs from 00:00:00 up to just under 24 hours; a TimeSpan
        /// such as 1.02:00:00 (26 hours) or any negative span fits in the property but cannot be
        /// written to this column.
        /// </summary>
        [Column(Storage = "_ABSENT_ETIME", DbType = "Time")]
        public System.Nullable<System.TimeSpan> ABSENT_ETIME
        {
            get
            {
                return this._ABSENT_ETIME;
            }
            set
            {
                // TimeSpan.Zero and null compare unequal, so setting 00:00 on an empty field
                // stores a real midnight value instead of leaving it null.
                if ((this._ABSENT_ETIME != value))
                {
                    this._ABSENT_ETIME = value;
                }
            }
        }

        /// <summary>
        /// Same time-column range rule as ABSENT_ETIME; this setter does not compare the two spans
        /// or order them.
        /// </summary>
        [Column(Storage = "_ABSENT_STIME", DbType = "Time")]
        public System.Nullable<System.TimeSpan> ABSENT_STIME
        {
            get
            {
                return this._ABSENT_STIME;
            }
            set
            {
                if ((this._ABSENT_STIME != value))
                {
                    this._ABSENT_STIME = value;
                }
            }
        }

        /// <summary>
        /// SQL date keeps only the calendar day; a DateTime carrying 14:30 keeps its time in memory
        /// but comes back at midnight once saved and reloaded.
        /// </summary>
        [Column(Storage = "_ABSENT_EDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> ABSENT_EDATE
        {
            get
            {
                return this._ABSENT_EDATE;
            }
            set
            {
                // Equality compares the full DateTime including clock time, so the same day with a
                // different time still counts as a change and is written.
                if ((this._ABSENT_EDATE != value))
                {
                    this._ABSENT_EDATE = value;
                }
            }
        }

        /// <summary>
        /// Date-only column; assigning 2:00 and later 23:00 on the same day makes two writes in
        /// memory, yet both store the same day.
        /// </summary>
        [Column(Storage = "_ABSENT_SDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> ABSENT_SDATE
        {
            get
            {
                return this._ABSENT_SDATE;
            }
            set
            {
                if ((this._ABSENT_SDATE != value))
                {
                    this._ABSENT_SDATE = value;
                }
            }
        }

        /// <summary>
        /// Third date-only column in this group, with the same day-only storage and write-on-change
        /// setter.
        /// </summary>
        [Column(Storage = "_ABSENT_DATE", DbType = "Date")]
        public System.Nullable<System.DateTime> ABSENT_DATE
        {
            get
            {
                return this._ABSENT_DATE;
            }
            set
            {
                if ((this._ABSENT_DATE != value))
                {
                    this._ABSENT_DATE = value;
                }
            }
        }

        /// <summary>
        /// The _1 and _2 suffixed columns each have their own Storage field, so setting
        /// ABSENT_VALUETIME_1 leaves ABSENT_VALUETIME_2 untouched.
        /// </summary>
        [Column(Storage = "_ABSENT_VALUETIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> ABSENT_VALUETIME_1
        {
            get
            {
                return this._ABSENT_VALUETIME_1;
            }
            set
            {
                // A null here and a TimeSpan.Zero elsewhere are not interchangeable when read
                // back; callers must test HasValue or use GetValueOrDefault to treat both as zero.
                if ((this._ABSENT_VALUETIME_1 != value))
                {
                    this._ABSENT_VALUETIME_1 = value;
                }
            }
        }

        /// <summary>
        /// Time column limited to under 24 hours like the others; summing several of these spans in
        /// code can exceed that range before any write.
        /// </summary>
        [Column(Storage = "_TAjilEnter_VALUETIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TAjilEnter_VALUETIME_1
        {
            get
            {
                return this._TAjilEnter_VALUETIME_1;
            }
            set
            {
                // Adding two TimeSpan? values with + yields null when either is null, e.g. 00:15 +
                // null is null, so totals need explicit null handling.
                if ((this._TAjilEnter_VALUETIME_1 != value))
                {
                    this._TAjilEnter_VALUETIME_1 = value;
                }
            }
        }

        /// <summary>
        /// Separate time column with its own Storage field; no setter in this group updates any
        /// other property.
        /// </summary>
        [Column(Storage = "_TAjilExite_VALUETIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TAjilExite_VALUETIME_1
        {
            get
            {
                return this._TAjilExite_VALUETIME_1;
            }
            set
            {
                if ((this._TAjilExite_VALUETIME_1 != value))
                {
                    this._TAjilExite_VALUETIME_1 = value;
                }
            }
        }

        /// <summary>
        /// Second-suffix counterpart stored independently of TAjilEnter_VALUETIME_1; neither setter
        /// reads the other.
        /// </summary>
        [Column(Storage = "_TAjilEnter_VALUETIME_2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TAjilEnter_VALUETIME_2
        {
            get
            {
                return this._TAjilEnter_VALUETIME_2;
            }
            set
            {
                if ((this._TAjilEnter_VALUETIME_2 != value))
                {
                    this._TAjilEnter_VALUETIME_2 = value;
                }
            }
        }

        /// <summary>
        /// Same time-of-day mapping and lifted-comparison setter as the other value-time columns.
        /// </summary>
        [Column(Storage = "_TAjilExite_VALUETIME_2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TAjilExite_VALUETIME_2
        {
            get
            {
                return this._TAjilExite_VALUETIME_2;
            }
            set
            {
                if ((this._TAjilExite_VALUETIME_2 != value))
                {
                    this._TAjilExite_VALUETIME_2 = value;
                }
            }
        }

        /// <summary>
        /// Holds a span under 24 hours; a value built from two datetimes that crosses midnight can
        /// exceed that range and fail on save.
        /// </summary>
        [Column(Storage = "_ABSENT_VALUETIME_2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> ABSENT_VALUETIME_2
        {
            get
            {
                return this._ABSENT_VALUETIME_2;
            }
            set
            {
                if ((this._ABSENT_VALUETIME_2 != value))
                {
                    this._ABSENT_VALUETIME_2 = value;
                }
            }
        }
        /// <summary>
        /// SQL bit maps to bool?, giving three states: true, false and null; a caller that tests
        /// only for true treats null and false alike.
        /// </summary>
        [Column(Storage = "_ABSENT_TYPE", DbType = "Bit")]
        public System.Nullable<bool> ABSENT_TYPE
        {
            get
            {
                return this._ABSENT_TYPE;
            }
            set
            {
                // false and null are unequal under lifted comparison, so replacing null with false
                // is a real write.
                if ((this._ABSENT_TYPE != value))
                {
                    this._ABSENT_TYPE = value;
                }
            }
        }

        /// <summary>
        /// Three-state flag like ABSENT_TYPE; reading .Value on a null row throws
        /// InvalidOperationException, so check HasValue first.
        /// </summary>
        [Column(Storage = "_CycleShiftType", DbType = "Bit")]
        public System.Nullable<bool> CycleShiftType
        {
            get
            {
                return this._CycleShiftType;
            }
            set
            {
                if ((this._CycleShiftType != value))
                {
                    this._CycleShiftType = value;
                }
            }
        }

        /// <summary>
        /// Bit column; a NULL in the database stays null here rather than becoming false.
        /// </summary>
        [Column(Storage = "_FIRSTDOCUMENT_NEGATIV", DbType = "Bit")]
        public System.Nullable<bool> FIRSTDOCUMENT_NEGATIV
        {
            get
            {
                return this._FIRSTDOCUMENT_NEGATIV;
            }
            set
            {
                if ((this._FIRSTDOCUMENT_NEGATIV != value))
                {
                    this._FIRSTDOCUMENT_NEGATIV = value;
                }
            }
        }

        /// <summary>
        /// Date-only column, so any time part assigned here is dropped when the row is saved.
        /// </summary>
        [Column(Storage = "_OVERTIME_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> OVERTIME_DATESET
        {
            get
            {
                return this._OVERTIME_DATESET;
            }
            set
            {
                if ((this._OVERTIME_DATESET != value))
                {
                    this._OVERTIME_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Time column; a value of exactly 24:00:00 is one day in TimeSpan terms and lies outside
        /// the SQL time range.
        /// </summary>
        [Column(Storage = "_OVERTIME_ETIME", DbType = "Time")]
        public System.Nullable<System.TimeSpan> OVERTIME_ETIME
        {
            get
            {
                return this._OVERTIME_ETIME;
            }
            set
            {
                if ((this._OVERTIME_ETIME != value))
                {
                    this._OVERTIME_ETIME = value;
                }
            }
        }

        /// <summary>
        /// Start-time counterpart with the same range rule; this setter does not check it against
        /// OVERTIME_ETIME.
        /// </summary>
        [Column(Storage = "_OVERTIME_STIME", DbType = "Time")]
        public System.Nullable<System.TimeSpan> OVERTIME_STIME
        {
            get
            {
                return this._OVERTIME_STIME;
            }
            set
            {
                if ((this._OVERTIME_STIME != value))
                {
                    this._OVERTIME_STIME = value;
                }
            }
        }

        /// <summary>
        /// Stored span with the same lifted-null behaviour as the absence value times: null is not
        /// zero.
        /// </summary>
        [Column(Storage = "_OVERTIME_VALUETIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> OVERTIME_VALUETIME_1
        {
            get
            {
                return this._OVERTIME_VALUETIME_1;
            }
            set
            {
                if ((this._OVERTIME_VALUETIME_1 != value))
                {
                    this._OVERTIME_VALUETIME_1 = value;
                }
            }
        }

        /// <summary>
        /// Separate Storage field from OVERTIME_VALUETIME_1; both may be null, one may be null, or
        /// both may hold values.
        /// </summary>
        [Column(Storage = "_OVERTIME_VALUETIME_2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> OVERTIME_VALUETIME_2
        {
            get
            {
                return this._OVERTIME_VALUETIME_2;
            }
            set
            {
                if ((this._OVERTIME_VALUETIME_2 != value))
                {
                    this._OVERTIME_VALUETIME_2 = value;
                }
            }
        }

        /// <summary>
        /// Date-only column; the equality check still sees time of day, so writes can happen
        /// without changing the stored day.
        /// </summary>
        [Column(Storage = "_OVERTIME_DATE", DbType = "Date")]
        public System.Nullable<System.DateTime> OVERTIME_DATE
        {
            get
            {
                return this._OVERTIME_DATE;
            }
            set
            {
                if ((this._OVERTIME_DATE != value))
                {
                    this._OVERTIME_DATE = value;
                }
            }
        }

        /// <summary>
        /// Date-only like the other date-set columns; null means the column was NULL or never
        /// assigned.
        /// </summary>
        [Column(Storage = "_BILL_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> BILL_DATESET
        {
            get
            {
                return this._BILL_DATESET;
            }
            set
            {
                if ((this._BILL_DATESET != value))
                {
                    this._BILL_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Maps SQL int to int?; any int including negatives is accepted, and null stays distinct
        /// from 0.
        /// </summary>
        [Column(Storage = "_BILL_STATE", DbType = "Int")]
        public System.Nullable<int> BILL_STATE
        {
            get
            {
                return this._BILL_STATE;
            }
            set
            {
                // Setting 0 on a null field is a change and is stored; setting 0 again is skipped.
                if ((this._BILL_STATE != value))
                {
                    this._BILL_STATE = value;
                }
            }
        }

        /// <summary>
        /// Integer count with no lower bound enforced here; a negative value is stored as given.
        /// </summary>
        [Column(Storage = "_CycleShiftCount", DbType = "Int")]
        public System.Nullable<int> CycleShiftCount
        {
            get
            {
                return this._CycleShiftCount;
            }
            set
            {
                if ((this._CycleShiftCount != value))
                {
                    this._CycleShiftCount = value;
                }
            }
        }

        /// <summary>
        /// SQL float defaults to 53-bit precision and matches double, so values keep their
        /// precision, though decimal fractions such as 0.1 carry the usual binary rounding.
        /// </summary>
        [Column(Storage = "_BILL_OTHERMAZAYA", DbType = "Float")]
        public System.Nullable<double> BILL_OTHERMAZAYA
        {
            get
            {
                return this._BILL_OTHERMAZAYA;
            }
            set
            {
                // NaN compares unequal to itself, so assigning NaN always takes the write branch;
                // assigning 12.5 over 12.5 is skipped.
                if ((this._BILL_OTHERMAZAYA != value))
                {
                    this._BILL_OTHERMAZAYA = value;
                }
            }
        }

        /// <summary>
        /// Adding this to another amount with + gives null if either is null, e.g. 100.0 + null is
        /// null, so totals need GetValueOrDefault or a null check.
        /// </summary>
        [Column(Storage = "_BILL_NPAYMENT", DbType = "Float")]
        public System.Nullable<double> BILL_NPAYMENT
        {
            get
            {
                return this._BILL_NPAYMENT;
            }
            set
            {
                if ((this._BILL_NPAYMENT != value))
                {
                    this._BILL_NPAYMENT = value;
                }
            }
        }

        /// <summary>
        /// Floating-point amount; exact comparison means 0.30000000000000004 and 0.3 count as
        /// different and both assignments are written.
        /// </summary>
        [Column(Storage = "_BILL_TADOO", DbType = "Float")]
        public System.Nullable<double> BILL_TADOO
        {
            get
            {
                return this._BILL_TADOO;
            }
            set
            {
                if ((this._BILL_TADOO != value))
                {
                    this._BILL_TADOO = value;
                }
            }
        }

        /// <summary>
        /// Another double amount with no sign or range check; negative values are stored as given.
        /// </summary>
        [Column(Storage = "_BILL_TTOVERTIME", DbType = "Float")]
        public System.Nullable<double> BILL_TTOVERTIME
        {
            get
            {
                return this._BILL_TTOVERTIME;
            }
            set
            {
                if ((this._BILL_TTOVERTIME != value))
                {
                    this._BILL_TTOVERTIME = value;
                }
            }
        }

        /// <summary>
        /// Same float mapping; the getter performs no rounding, so formatting for display is left
        /// to callers.
        /// </summary>
        [Column(Storage = "_BILL_EFFICIENCY", DbType = "Float")]
        public System.Nullable<double> BILL_EFFICIENCY
        {
            get
            {
                return this._BILL_EFFICIENCY;
            }
            set
            {
                if ((this._BILL_EFFICIENCY != value))
                {
                    this._BILL_EFFICIENCY = value;
                }
            }
        }

        /// <summary>
        /// Nullable double; a missing value reads as null, not 0.0.
        /// </summary>
        [Column(Storage = "_BILL_FESTIVE", DbType = "Float")]
        public System.Nullable<double> BILL_FESTIVE
        {
            get
            {
                return this._BILL_FESTIVE;
            }
            set
            {
                if ((this._BILL_FESTIVE != value))
                {
                    this._BILL_FESTIVE = value;
                }
            }
        }

        /// <summary>
        /// Amount column with the same compare-then-assign setter; no other property is
        /// recalculated when it changes.
        /// </summary>
        [Column(Storage = "_BILL_DEDUCTIONS", DbType = "Float")]
        public System.Nullable<double> BILL_DEDUCTIONS
        {
            get
            {
                return this._BILL_DEDUCTIONS;
            }
            set
            {
                if ((this._BILL_DEDUCTIONS != value))
                {
                    this._BILL_DEDUCTIONS = value;
                }
            }
        }

        /// <summary>
        /// Stored independently of BILL_ABSENCE; nothing here keeps the two in step.
        /// </summary>
        [Column(Storage = "_BILL_TTABSENCE", DbType = "Float")]
        public System.Nullable<double> BILL_TTABSENCE
        {
            get
            {
                return this._BILL_TTABSENCE;
            }
            set
            {
                if ((this._BILL_TTABSENCE != value))
                {
                    this._BILL_TTABSENCE = value;
                }
            }
        }

        /// <summary>
        /// Float amount; comparing it with == to a computed sum can fail because of binary
        /// rounding, so tolerance checks suit it better.
        /// </summary>
        [Column(Storage = "_BILL_INSLOANS", DbType = "Float")]
        public System.Nullable<double> BILL_INSLOANS
        {
            get
            {
                return this._BILL_INSLOANS;
            }
            set
            {
                if ((this._BILL_INSLOANS != value))
                {
                    this._BILL_INSLOANS = value;
                }
            }
        }

        /// <summary>
        /// Nullable amount; LINQ to SQL loads it through the Storage field, so the setter runs only
        /// on assignment from code.
        /// </summary>
        [Column(Storage = "_BILL_ADVANCE", DbType = "Float")]
        public System.Nullable<double> BILL_ADVANCE
        {
            get
            {
                return this._BILL_ADVANCE;
            }
            set
            {
                if ((this._BILL_ADVANCE != value))
                {
                    this._BILL_ADVANCE = value;
                }
            }
        }

        /// <summary>
        /// Double column accepting any finite value, including negatives, with null kept distinct
        /// from 0.
        /// </summary>
        [Column(Storage = "_BILL_DEBT", DbType = "Float")]
        public System.Nullable<double> BILL_DEBT
        {
            get
            {
                return this._BILL_DEBT;
            }
            set
            {
                if ((this._BILL_DEBT != value))
                {
                    this._BILL_DEBT = value;
                }
            }
        }

        /// <summary>
        /// Same floating-point mapping and write-on-change rule as the other bill amounts.
        /// </summary>
        [Column(Storage = "_BILL_SPINSURNCE", DbType = "Float")]
        public System.Nullable<double> BILL_SPINSURNCE
        {
            get
            {
                return this._BILL_SPINSURNCE;
            }
            set
            {
                if ((this._BILL_SPINSURNCE != value))
                {
                    this._BILL_SPINSURNCE = value;
                }
            }
        }

        /// <summary>
        /// Nullable amount; reading .Value when it is null throws, so HasValue or GetValueOrDefault
        /// guards the read.
        /// </summary>
        [Column(Storage = "_BILL_DESCENDANTS", DbType = "Float")]
        public System.Nullable<double> BILL_DESCENDANTS
        {
            get
            {
                return this._BILL_DESCENDANTS;
            }
            set
            {
                if ((this._BILL_DESCENDANTS != value))
                {
                    this._BILL_DESCENDANTS = value;
                }
            }
        }
        /// <summary>
        /// Float column; its setter neither reads nor updates any bill field.
        /// </summary>
        [Column(Storage = "_LOAN_INSARECEIVED", DbType = "Float")]
        public System.Nullable<double> LOAN_INSARECEIVED
        {
            get
            {
                return this._LOAN_INSARECEIVED;
            }
            set
            {
                if ((this._LOAN_INSARECEIVED != value))
                {
                    this._LOAN_INSARECEIVED = value;
                }
            }
        }

        /// <summary>
        /// Stored separately from BILL_TTOVERTIME; the two are not derived from each other in this
        /// code.
        /// </summary>
        [Column(Storage = "_BILL_OVERTIME", DbType = "Float")]
        public System.Nullable<double> BILL_OVERTIME
        {
            get
            {
                return this._BILL_OVERTIME;
            }
            set
            {
                if ((this._BILL_OVERTIME != value))
                {
                    this._BILL_OVERTIME = value;
                }
            }
        }

        /// <summary>
        /// Double amount; assigning -0.0 over 0.0 is skipped because the two compare equal.
        /// </summary>
        [Column(Storage = "_BILL_RBPAYMENT", DbType = "Float")]
        public System.Nullable<double> BILL_RBPAYMENT
        {
            get
            {
                return this._BILL_RBPAYMENT;
            }
            set
            {
                if ((this._BILL_RBPAYMENT != value))
                {
                    this._BILL_RBPAYMENT = value;
                }
            }
        }

        /// <summary>
        /// Float amount; null stays null after reload, while 0 stays 0.
        /// </summary>
        [Column(Storage = "_BILL_LUNCH", DbType = "Float")]
        public System.Nullable<double> BILL_LUNCH
        {
            get
            {
                return this._BILL_LUNCH;
            }
            set
            {
                if ((this._BILL_LUNCH != value))
                {
                    this._BILL_LUNCH = value;
                }
            }
        }

        /// <summary>
        /// Same nullable double mapping; sums over rows need null handling as with BILL_NPAYMENT.
        /// </summary>
        [Column(Storage = "_BILL_TRANSPORTATION", DbType = "Float")]
        public System.Nullable<double> BILL_TRANSPORTATION
        {
            get
            {
                return this._BILL_TRANSPORTATION;
            }
            set
            {
                if ((this._BILL_TRANSPORTATION != value))
                {
                    this._BILL_TRANSPORTATION = value;
                }
            }
        }

        /// <summary>
        /// Floating-point column with the shared compare-then-assign setter.
        /// </summary>
        [Column(Storage = "_BILL_BEN", DbType = "Float")]
        public System.Nullable<double> BILL_BEN
        {
            get
            {
                return this._BILL_BEN;
            }
            set
            {
                if ((this._BILL_BEN != value))
                {
                    this._BILL_BEN = value;
                }
            }
        }

        /// <summary>
        /// Nullable double; values near the limits of double keep full 53-bit precision in SQL
        /// float.
        /// </summary>
        [Column(Storage = "_BILL_SLEAVE", DbType = "Float")]
        public System.Nullable<double> BILL_SLEAVE
        {
            get
            {
                return this._BILL_SLEAVE;
            }
            set
            {
                if ((this._BILL_SLEAVE != value))
                {
                    this._BILL_SLEAVE = value;
                }
            }
        }

        /// <summary>
        /// Amount column holding any double or null, with no range check here.
        /// </summary>
        [Column(Storage = "_BILL_GROCERY", DbType = "Float")]
        public System.Nullable<double> BILL_GROCERY
        {
            get
            {
                return this._BILL_GROCERY;
            }
            set
            {
                if ((this._BILL_GROCERY != value))
                {
                    this._BILL_GROCERY = value;
                }
            }
        }

        /// <summary>
        /// Stored as a double, so fractional values such as 2.5 are kept and not truncated.
        /// </summary>
        [Column(Storage = "_BILL_YEARS", DbType = "Float")]
        public System.Nullable<double> BILL_YEARS
        {
            get
            {
                return this._BILL_YEARS;
            }
            set
            {
                if ((this._BILL_YEARS != value))
                {
                    this._BILL_YEARS = value;
                }
            }
        }

        /// <summary>
        /// Float column following the same setter rule: writes happen only on a changed value.
        /// </summary>
        [Column(Storage = "_BILL_DLAW", DbType = "Float")]
        public System.Nullable<double> BILL_DLAW
        {
            get
            {
                return this._BILL_DLAW;
            }
            set
            {
                if ((this._BILL_DLAW != value))
                {
                    this._BILL_DLAW = value;
                }
            }
        }

        /// <summary>
        /// Nullable amount; negatives and zero are stored as given.
        /// </summary>
        [Column(Storage = "_BILL_FINE", DbType = "Float")]
        public System.Nullable<double> BILL_FINE
        {
            get
            {
                return this._BILL_FINE;
            }
            set
            {
                if ((this._BILL_FINE != value))
                {
                    this._BILL_FINE = value;
                }
            }
        }

        /// <summary>
        /// Same double mapping; the getter returns the raw stored value with no rounding.
        /// </summary>
        [Column(Storage = "_BILL_FEE", DbType = "Float")]
        public System.Nullable<double> BILL_FEE
        {
            get
            {
                return this._BILL_FEE;
            }
            set
            {
                if ((this._BILL_FEE != value))
                {
                    this._BILL_FEE = value;
                }
            }
        }

        /// <summary>
        /// Float amount; setting null over a value clears it, since null and any number compare
        /// unequal.
        /// </summary>
        [Column(Storage = "_BILL_REWARD", DbType = "Float")]
        public System.Nullable<double> BILL_REWARD
        {
            get
            {
                return this._BILL_REWARD;
            }
            set
            {
                if ((this._BILL_REWARD != value))
                {
                    this._BILL_REWARD = value;
                }
            }
        }

        /// <summary>
        /// Stored apart from BILL_TTABSENCE; no code in this class keeps the two in line.
        /// </summary>
        [Column(Storage = "_BILL_ABSENCE", DbType = "Float")]
        public System.Nullable<double> BILL_ABSENCE
        {
            get
            {
                return this._BILL_ABSENCE;
            }
            set
            {
                if ((this._BILL_ABSENCE != value))
                {
                    this._BILL_ABSENCE = value;
                }
            }
        }

        /// <summary>
        /// Nullable double with the shared null-versus-zero distinction.
        /// </summary>
        [Column(Storage = "_BILL_NOPAYMENT", DbType = "Float")]
        public System.Nullable<double> BILL_NOPAYMENT
        {
            get
            {
                return this._BILL_NOPAYMENT;
            }
            set
            {
                if ((this._BILL_NOPAYMENT != value))
                {
                    this._BILL_NOPAYMENT = value;
                }
            }
        }
        /// <summary>
        /// Floating-point column; exact equality governs whether the setter writes.
        /// </summary>
        [Column(Storage = "_BILL_SICK", DbType = "Float")]
        public System.Nullable<double> BILL_SICK
        {
            get
            {
                return this._BILL_SICK;
            }
            set
            {
                if ((this._BILL_SICK != value))
                {
                    this._BILL_SICK = value;
                }
            }
        }

        /// <summary>
        /// Nullable double amount; like every property here, the setter only stores the value and
        /// triggers nothing else.
        /// </summary>
        [Column(Storage = "_BILL_ENTITLEMENT", DbType = "Float")]
        public System.Nullable<double> BILL_ENTITLEMENT
        {
            get
            {
                return this._BILL_ENTITLEMENT;
            }
            set
            {
                if ((this._BILL_ENTITLEMENT != value))
                {
                    this._BILL_ENTITLEMENT = value;
                }
            }
        }
    }
}
