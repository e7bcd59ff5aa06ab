/*
 * Exposes a long run of nullable database columns as LINQ to SQL properties, with name prefixes
 * such as ABSENT_, OVERTIME_, TIMING, InCycle, LOAN_ and BILL_. Each property carries a
 * ColumnAttribute naming its SQL type and the Storage field that LINQ to SQL fills directly when
 * it reads rows, so loading query results bypasses the setters. Every getter returns its field
 * unchanged, and every setter writes the field only when the new value differs under Nullable's
 * lifted != comparison. No setter raises an event, checks a range or touches another property, so
 * the properties share no state and can be assigned in any order.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Runtime.CompilerServices;
using System.Data;
using System.Windows.Controls.Primitives;

namespace Clock.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// Without a Name, LINQ to SQL maps this property to a column spelled exactly
        /// ADVANCED_AMONT and reads rows into the _ADVANCED_AMONT field named by Storage; renaming
        /// the property or the field without updating the attribute breaks the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ADVANCED_AMONT", DbType = "Float")]
        public System.Nullable<double> ADVANCED_AMONT
        {
            get
            {
                // Returns the field as stored; null means no value, and arithmetic on it stays
                // null, e.g. ADVANCED_AMONT + 5.0 is null when the field is null, so callers
                // needing a number use GetValueOrDefault or HasValue.
                return this._ADVANCED_AMONT;
            }
            set
            {
                // The lifted != on double? treats two nulls as equal and skips the write, while
                // null versus 3.5 differs and writes; NaN never equals itself, so assigning NaN
                // writes every time.
                if ((this._ADVANCED_AMONT != value))
                {
                    this._ADVANCED_AMONT = value;
                }
            }
        }

        /// <summary>
        /// DbType Date keeps only the calendar day in the column, so a time of day carried by an
        /// assigned DateTime is not kept once saved, and a value read back has a zero time part.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> ABSENT_DATESET
        {
            get
            {
                return this._ABSENT_DATESET;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind counts as no change and the stored Kind stays as
                // it was.
                if ((this._ABSENT_DATESET != value))
                {
                    this._ABSENT_DATESET = value;
                }
            }
        }
        /// <summary>
        /// DbType DateTime is the SQL datetime type, whose range is narrower than System.DateTime
        /// and whose precision is about a three-hundredth of a second, so DateTime.MinValue cannot
        /// be saved and finer parts are rounded on the way to the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InCycle_DATETIME", DbType = "DateTime")]
        public System.Nullable<System.DateTime> InCycle_DATETIME
        {
            get
            {
                return this._InCycle_DATETIME;
            }
            set
            {
                if ((this._InCycle_DATETIME != value))
                {
                    this._InCycle_DATETIME = value;
                }
            }
        }
        /// <summary>
        /// Nothing here links this to InCycle_DATETIME: no setter checks that the out value follows
        /// the in value, so an out earlier than its in is stored as given, and no span between them
        /// is computed in these properties.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OutCycle_DATETIME", DbType = "DateTime")]
        public System.Nullable<System.DateTime> OutCycle_DATETIME
        {
            get
            {
                return this._OutCycle_DATETIME;
            }
            set
            {
                if ((this._OutCycle_DATETIME != value))
                {
                    this._OutCycle_DATETIME = value;
                }
            }
        }
        /// <summary>
        /// The shift pair uses its own Storage fields with the same DateTime mapping as the cycle
        /// pair, so setting one pair never alters the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InShiftCycle_DATETIME", DbType = "DateTime")]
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

                    // The write is the setter's only effect; no other field is touched and no
                    // event is raised, so a caller relying on a change signal for this value gets
                    // none from here.
                    this._InShiftCycle_DATETIME = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OutShiftCycle_DATETIME", DbType = "DateTime")]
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
        /// DbType Time maps TimeSpan to the SQL time type, a time of day from zero up to just under
        /// 24 hours; a negative TimeSpan or one of a day or more, such as 25 hours, cannot be
        /// written to the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMINGPUBLIC_ENTER1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMINGPUBLIC_ENTER1
        {
            get
            {
                return this._TIMINGPUBLIC_ENTER1;
            }
            set
            {
                // TimeSpan equality is by ticks, so assigning 480 minutes when the field holds
                // 08:00:00 is the same value and skips the write.
                if ((this._TIMINGPUBLIC_ENTER1 != value))
                {
                    this._TIMINGPUBLIC_ENTER1 = value;
                }
            }
        }
        /// <summary>
        /// Declared between ENTER1 and EXIT1 of the public timings; member order has no effect on
        /// the mapping, which is resolved from the property, its column name and its Storage field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMINGPRIVATE_ENTER1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMINGPRIVATE_ENTER1
        {
            get
            {
                return this._TIMINGPRIVATE_ENTER1;
            }
            set
            {
                if ((this._TIMINGPRIVATE_ENTER1 != value))
                {
                    this._TIMINGPRIVATE_ENTER1 = value;
                }
            }
        }
        /// <summary>
        /// No check ties this to TIMINGPUBLIC_ENTER1, so an exit of 07:00 after an enter of 08:00
        /// is kept as is; a duration such as 17:00 minus 08:00 giving 9 hours is not worked out in
        /// this property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMINGPUBLIC_EXIT1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMINGPUBLIC_EXIT1
        {
            get
            {
                return this._TIMINGPUBLIC_EXIT1;
            }
            set
            {
                if ((this._TIMINGPUBLIC_EXIT1 != value))
                {
                    this._TIMINGPUBLIC_EXIT1 = value;
                }
            }
        }
        /// <summary>
        /// The 1 and 2 suffixes are separate columns with separate fields, so clearing
        /// TIMINGPUBLIC_ENTER1 leaves TIMINGPUBLIC_ENTER2 unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMINGPUBLIC_ENTER2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMINGPUBLIC_ENTER2
        {
            get
            {
                return this._TIMINGPUBLIC_ENTER2;
            }
            set
            {
                if ((this._TIMINGPUBLIC_ENTER2 != value))
                {

                    this._TIMINGPUBLIC_ENTER2 = value;
                }
            }
        }
        /// <summary>
        /// Null here is distinct from a zero TimeSpan, so midnight 00:00 and no value are two
        /// different states that a caller must test apart.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMINGPRIVATE_ENTER2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMINGPRIVATE_ENTER2
        {
            get
            {
                return this._TIMINGPRIVATE_ENTER2;
            }
            set
            {
                if ((this._TIMINGPRIVATE_ENTER2 != value))
                {

                    this._TIMINGPRIVATE_ENTER2 = value;
                }
            }
        }
        /// <summary>
        /// Assigning null writes only when a value was held before, so clearing an already empty
        /// slot does nothing; the same holds for every nullable property in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMINGPUBLIC_EXIT2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMINGPUBLIC_EXIT2
        {
            get
            {
                return this._TIMINGPUBLIC_EXIT2;
            }
            set
            {
                if ((this._TIMINGPUBLIC_EXIT2 != value))
                {

                    this._TIMINGPUBLIC_EXIT2 = value;
                }
            }
        }
        /// <summary>
        /// Declared after the second public pair rather than beside TIMINGPRIVATE_ENTER1; only the
        /// Storage string links it to _TIMINGPRIVATE_EXIT1, and a Storage name that matches no
        /// member makes LINQ to SQL fail when it builds the mapping, so both names must change
        /// together when a block is copied.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMINGPRIVATE_EXIT1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMINGPRIVATE_EXIT1
        {
            get
            {
                return this._TIMINGPRIVATE_EXIT1;
            }
            set
            {
                if ((this._TIMINGPRIVATE_EXIT1 != value))
                {
                    this._TIMINGPRIVATE_EXIT1 = value;
                }
            }
        }

        /// <summary>
        /// Like the other timing slots, the setter accepts any TimeSpan, so an out-of-range value
        /// only surfaces as an error when it reaches the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMINGPRIVATE_EXIT2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMINGPRIVATE_EXIT2
        {
            get
            {
                return this._TIMINGPRIVATE_EXIT2;
            }
            set
            {
                if ((this._TIMINGPRIVATE_EXIT2 != value))
                {

                    this._TIMINGPRIVATE_EXIT2 = value;
                }
            }
        }
        /// <summary>
        /// ABSENT_ETIME is declared before ABSENT_STIME, but each maps only its own column and
        /// field, so the pair can be set in either order without one setter seeing the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_ETIME", DbType = "Time")]
        public System.Nullable<System.TimeSpan> ABSENT_ETIME
        {
            get
            {
                return this._ABSENT_ETIME;
            }
            set
            {
                if ((this._ABSENT_ETIME != value))
                {

                    this._ABSENT_ETIME = value;
                }
            }
        }
        /// <summary>
        /// The start time is not compared with ABSENT_ETIME; a start of 14:00 with an end of 09:00
        /// is stored exactly as assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_STIME", DbType = "Time")]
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
        /// With ABSENT_SDATE this forms a Date pair kept apart from the Time pair above, so a full
        /// start or end moment is split across two properties, and combining them, e.g. a date plus
        /// 09:30, is not done here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_EDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> ABSENT_EDATE
        {
            get
            {
                return this._ABSENT_EDATE;
            }
            set
            {
                if ((this._ABSENT_EDATE != value))
                {

                    this._ABSENT_EDATE = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_SDATE", DbType = "Date")]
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
        /// ABSENT_DATE is a third Date column alongside the start and end dates; none of the three
        /// is derived from another by these properties.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_DATE", DbType = "Date")]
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
        /// VALUETIME_1 and VALUETIME_2 are two Time columns with the under-24-hour range of SQL
        /// time; a value computed as a span, e.g. 26 hours, would not fit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_VALUETIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> ABSENT_VALUETIME_1
        {
            get
            {
                return this._ABSENT_VALUETIME_1;
            }
            set
            {
                if ((this._ABSENT_VALUETIME_1 != value))
                {

                    this._ABSENT_VALUETIME_1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_VALUETIME_2", DbType = "Time")]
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
        /// Bit maps to bool?, giving three states; a test ABSENT_TYPE == true treats null and false
        /// alike, while ABSENT_TYPE == false matches only false, and GetValueOrDefault() turns null
        /// into false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ABSENT_TYPE", DbType = "Bit")]
        public System.Nullable<bool> ABSENT_TYPE
        {
            get
            {
                return this._ABSENT_TYPE;
            }
            set
            {
                if ((this._ABSENT_TYPE != value))
                {
                    this._ABSENT_TYPE = value;
                }
            }
        }
        /// <summary>
        /// Also a three-state Bit; the lifted != means switching from null to false counts as a
        /// change and is written, even though both read as not true.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DEVICE_STUTUS", DbType = "Bit")]
        public System.Nullable<bool> DEVICE_STUTUS
        {
            get
            {
                return this._DEVICE_STUTUS;
            }
            set
            {
                if ((this._DEVICE_STUTUS != value))
                {
                    this._DEVICE_STUTUS = value;
                }
            }
        }
        /// <summary>
        /// DEVICESAVE_STUTUS has its own column and field and is not set from DEVICE_STUTUS, so the
        /// two flags can hold any combination.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DEVICESAVE_STUTUS", DbType = "Bit")]
        public System.Nullable<bool> DEVICESAVE_STUTUS
        {
            get
            {
                return this._DEVICESAVE_STUTUS;
            }
            set
            {
                if ((this._DEVICESAVE_STUTUS != value))
                {
                    this._DEVICESAVE_STUTUS = value;
                }
            }
        }

        /// <summary>
        /// Same Date mapping as ABSENT_DATESET; a time part on an assigned value is not kept in the
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OVERTIME_DATESET", DbType = "Date")]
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
        /// OVERTIME_ETIME and OVERTIME_STIME carry no order check between them; an end before the
        /// start is stored as given, and the Time range limit applies to each.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OVERTIME_ETIME", DbType = "Time")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OVERTIME_STIME", DbType = "Time")]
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
        /// The overtime value times are TimeSpan columns separate from the overtime start and end
        /// times; neither is computed from the other when one changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OVERTIME_VALUETIME_1", DbType = "Time")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OVERTIME_VALUETIME_2", DbType = "Time")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OVERTIME_DATE", DbType = "Date")]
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
        /// Date-only column: assigning 09:00 and then 15:00 on the same day differs in ticks, so
        /// the setter writes both times, yet the column ends up holding the same day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_DATESET", DbType = "Date")]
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
        /// Int maps to int?, a 32-bit value; null means no value and is distinct from 0, and
        /// numbers beyond the int range cannot be held.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_ID", DbType = "Int")]
        public System.Nullable<int> LOAN_ID
        {
            get
            {
                return this._LOAN_ID;
            }
            set
            {
                if ((this._LOAN_ID != value))
                {
                    this._LOAN_ID = value;
                }
            }
        }
        /// <summary>
        /// A separate Int column; nothing here checks it against LOAN_ID or any other property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_CODINGID", DbType = "Int")]
        public System.Nullable<int> LOAN_CODINGID
        {
            get
            {
                return this._LOAN_CODINGID;
            }
            set
            {
                if ((this._LOAN_CODINGID != value))
                {
                    this._LOAN_CODINGID = value;
                }
            }
        }
        /// <summary>
        /// SQL float is an 8-byte double like the property, so the mapping loses no precision, but
        /// decimal fractions are inexact, e.g. 0.1 + 0.2 gives 0.30000000000000004, so equality
        /// tests on amounts read back can fail.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_REMIND", DbType = "Float")]
        public System.Nullable<double> LOAN_REMIND
        {
            get
            {
                return this._LOAN_REMIND;
            }
            set
            {
                if ((this._LOAN_REMIND != value))
                {
                    this._LOAN_REMIND = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSARECEIVED", DbType = "Float")]
        public System.Nullable<double> LOAN_INSARECEIVED
        {
            get
            {
                return this._LOAN_INSARECEIVED;
            }
            set
            {
                // A recomputed amount that differs only in its last binary digit still fails the
                // != test and is written as a change.
                if ((this._LOAN_INSARECEIVED != value))
                {
                    this._LOAN_INSARECEIVED = value;
                }
            }
        }
        /// <summary>
        /// An int? holding a state number; the setter accepts any int, including negatives, and the
        /// properties give no meaning to the numbers.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_STATE", DbType = "Int")]
        public System.Nullable<int> BILL_STATE
        {
            get
            {
                return this._BILL_STATE;
            }
            set
            {
                if ((this._BILL_STATE != value))
                {
                    this._BILL_STATE = value;
                }
            }
        }
        /// <summary>
        /// Null and 0.0 differ, so a missing amount reads as null rather than zero, and summing
        /// amounts with + yields null if any of them is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_NPAYMENT", DbType = "Float")]
        public System.Nullable<double> BILL_NPAYMENT
        {
            get
            {
                return this._BILL_NPAYMENT;
            }
            set
            {
                // 0.0 and -0.0 compare equal, so replacing one with the other skips the write and
                // keeps the old sign.
                if ((this._BILL_NPAYMENT != value))
                {
                    this._BILL_NPAYMENT = value;
                }
            }
        }
        /// <summary>
        /// Stored independently of BILL_NPAYMENT; no total is recalculated when either changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_TADOO", DbType = "Float")]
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
        /// Not derived from OVERTIME_VALUETIME_1 or OVERTIME_VALUETIME_2: this is a double column
        /// while those are TimeSpan, so any conversion between them happens outside these
        /// properties.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_TTOVERTIME", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_EFFICIENCY", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_FESTIVE", DbType = "Float")]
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
        /// A plain double with no sign check; a negative value is stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_DEDUCTIONS", DbType = "Float")]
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
        /// A double, whereas the ABSENT_ time values are TimeSpan; no conversion ties them in these
        /// properties.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_TTABSENCE", DbType = "Float")]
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
        /// No link to LOAN_INSARECEIVED or LOAN_REMIND; changing one leaves the others as they
        /// were.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_INSLOANS", DbType = "Float")]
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
        /// Distinct from ADVANCED_AMONT: each has its own column and Storage field, and setting one
        /// does not copy the value to the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_ADVANCE", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_DEBT", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_SPINSURNCE", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_DESCENDANTS", DbType = "Float")]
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
        /// A second overtime amount next to BILL_TTOVERTIME; the two are separate columns and
        /// neither setter updates the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_OVERTIME", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_RBPAYMENT", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_LUNCH", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_TRANSPORTATION", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_BEN", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_SLEAVE", DbType = "Float")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_GROCERY", DbType = "Float")]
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
        /// Float, so fractional values such as 2.5 are kept, unlike the Int columns such as
        /// LOAN_ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_YEARS", DbType = "Float")]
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
        /// Adding a column follows the same pattern: a ColumnAttribute whose Storage matches a
        /// field of the right nullable type, a getter returning that field, and a setter guarded by
        /// !=.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_DLAW", DbType = "Float")]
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
    }

}
