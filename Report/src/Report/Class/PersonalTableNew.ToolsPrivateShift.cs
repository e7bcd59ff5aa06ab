/*
 * Declares part of the PersonalTableNew class as a set of LINQ to SQL column-mapped properties,
 * grouped by region prefix (LEGALSTATUSPUBLIC, FIRSTDOCUMENT, MOBILE, REAGENTANDTHESPONSOR, STATE,
 * TIMEENTRYANDEXIT, Tools, SETSHIFTPRIVATE). Each property is a plain get/set pair over the
 * private field named in its Storage argument. The getter returns that field, and the setter
 * overwrites it only when the incoming value differs. No validation, conversion or change
 * notification happens here, and the properties share no state, so they can be read and written in
 * any order. Because a Storage field is given, LINQ to SQL reads and fills these fields directly
 * when loading or saving rows, bypassing the accessors, so logic added to a setter would not run
 * for loaded rows.
 */
using System;

namespace Report.Class
{
    public partial class PersonalTableNew
    {
         #region ...::::    legalstatuspublic    ::::...    
        /// <summary>
        /// LEGALSTATUSPUBLIC_FAOVERTIME holds a SQL Float as double?, so an empty column loads as
        /// null rather than 0. Callers adding it must handle null, since C# lifted arithmetic gives
        /// 2.5 + null = null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_FAOVERTIME", DbType="Float")]
        public double? LEGALSTATUSPUBLIC_FAOVERTIME
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_FAOVERTIME;
            }
            set
            {
                // The lifted != treats two nulls as equal and null against any number as
                // different. Setting null over null skips the write, while null over 3.0 stores
                // it. NaN never equals itself, so assigning NaN always writes.
                if ((this._LEGALSTATUSPUBLIC_FAOVERTIME != value))
                {
                    this._LEGALSTATUSPUBLIC_FAOVERTIME = value;
                }
            }
        }
        /// <summary>
        /// Uses the same Float-to-double? mapping as LEGALSTATUSPUBLIC_FAOVERTIME. The two values
        /// are independent, and nothing here derives one from the other or keeps them in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_NAOVERTIME", DbType="Float")]
        public double? LEGALSTATUSPUBLIC_NAOVERTIME
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_NAOVERTIME;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_NAOVERTIME != value))
                {
                    this._LEGALSTATUSPUBLIC_NAOVERTIME = value;
                }
            }
        }
        #endregion
        #region ...::::    firstdocument    ::::...    
        /// <summary>
        /// FIRSTDOCUMENT_FIRSTLEAVHOURS is the only member of its region. It is a Float column read
        /// as double?, so a database NULL stays null instead of becoming zero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_FIRSTLEAVHOURS", DbType="Float")]
        public double? FIRSTDOCUMENT_FIRSTLEAVHOURS
        {
            get
            {
                return this._FIRSTDOCUMENT_FIRSTLEAVHOURS;
            }
            set
            {
                if ((this._FIRSTDOCUMENT_FIRSTLEAVHOURS != value))
                {
                    this._FIRSTDOCUMENT_FIRSTLEAVHOURS = value;
                }
            }
        }
        #endregion
        #region ...::::    mobilenumber    ::::...    
        /// <summary>
        /// The getter hands back the stored list itself. Adding or removing entries through it
        /// changes this object's contents without passing through the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOBILE_DATESET", DbType="Date")]
        public  System.Collections.Generic.List<DateTime?>   MOBILE_DATESET
        {
            get
            {
                return this._MOBILE_DATESET;
            }
            set
            {
                // For lists, != compares references. Assigning the same instance does nothing,
                // while a different list with identical items replaces the stored one.
                if ((this._MOBILE_DATESET != value))
                {
                    this._MOBILE_DATESET = value;
                }
            }
        }
        /// <summary>
        /// MOBILE_MOBILE is a separate list from MOBILE_DATESET. Nothing in this class ties their
        /// lengths or positions together, so any pairing of an entry with a date by index must be
        /// kept by the code that fills both.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOBILE_MOBILE", DbType="NVarChar(20)")]
        public  System.Collections.Generic.List<string>   MOBILE_MOBILE
        {
            get
            {
                return this._MOBILE_MOBILE;
            }
            set
            {
                if ((this._MOBILE_MOBILE != value))
                {
                    this._MOBILE_MOBILE = value;
                }
            }
        }
        #endregion
        #region ...::::    reagentandthesponsor    ::::...    
        /// <summary>
        /// Like the other REAGENTANDTHESPONSOR members, the getter returns the live list reference.
        /// The setter replaces it only when handed a different list instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_NAME", DbType="NVarChar(30)")]
        public  System.Collections.Generic.List<System.Windows.Controls.DataGrid>   REAGENTANDTHESPONSOR_NAME
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_NAME;
            }
            set
            {
                // The assignment stores the caller's list, not a copy. Afterwards this object and
                // the caller share one list, so later edits by either side show up in both.
                if ((this._REAGENTANDTHESPONSOR_NAME != value))
                {
                    this._REAGENTANDTHESPONSOR_NAME = value;
                }
            }
        }
        /// <summary>
        /// REAGENTANDTHESPONSOR_FAMILY, _TITLE, _TELL and _DATESET are separate lists. Nothing here
        /// keeps their counts equal, so index-based reads across them need bounds checks by the
        /// caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_FAMILY", DbType="NVarChar(50)")]
        public  System.Collections.Generic.List<string>   REAGENTANDTHESPONSOR_FAMILY
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_FAMILY;
            }
            set
            {
                if ((this._REAGENTANDTHESPONSOR_FAMILY != value))
                {
                    this._REAGENTANDTHESPONSOR_FAMILY = value;
                }
            }
        }
        /// <summary>
        /// Each entry is a short?, ranging from -32768 to 32767, or null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_TITLE", DbType="SmallInt")]
        public  System.Collections.Generic.List<short?>   REAGENTANDTHESPONSOR_TITLE
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_TITLE;
            }
            set
            {
                // A null list is a valid value here. Setting null over a stored list writes null,
                // so readers must check the list itself as well as its entries.
                if ((this._REAGENTANDTHESPONSOR_TITLE != value))
                {
                    this._REAGENTANDTHESPONSOR_TITLE = value;
                }
            }
        }
        /// <summary>
        /// TELL entries are plain strings with no format check. Null and empty strings are kept
        /// exactly as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_TELL", DbType="NVarChar(30)")]
        public  System.Collections.Generic.List<string>   REAGENTANDTHESPONSOR_TELL
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_TELL;
            }
            set
            {
                if ((this._REAGENTANDTHESPONSOR_TELL != value))
                {
                    this._REAGENTANDTHESPONSOR_TELL = value;
                }
            }
        }
        /// <summary>
        /// Entries are nullable, so a list can mix dates and nulls. Code reading it by index has to
        /// test each entry, not just the list.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_DATESET", DbType="Date")]
        public  System.Collections.Generic.List<DateTime?>   REAGENTANDTHESPONSOR_DATESET
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_DATESET;
            }
            set
            {
                if ((this._REAGENTANDTHESPONSOR_DATESET != value))
                {
                    this._REAGENTANDTHESPONSOR_DATESET = value;
                }
            }
        }
        #endregion
        #region ...::::    state    ::::...
        /// <summary>
        /// STATE_DATESET maps a SQL Date column, which stores no time of day. A DateTime with 14:30
        /// saved here comes back at midnight of the same day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE_DATESET", DbType="Date")]
        public DateTime? STATE_DATESET
        {
            get
            {
                return this._STATE_DATESET;
            }
            set
            {
                if ((this._STATE_DATESET != value))
                {
                    this._STATE_DATESET = value;
                }
            }
        }
        /// <summary>
        /// STATE_PAYMENT and STATE_AMOUNTALL are stored independently. No code here derives one
        /// from the other or checks them against each other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE_PAYMENT", DbType="Float")]
        public double? STATE_PAYMENT
        {
            get
            {
                return this._STATE_PAYMENT;
            }
            set
            {
                if ((this._STATE_PAYMENT != value))
                {
                    this._STATE_PAYMENT = value;
                }
            }
        }
        /// <summary>
        /// Float maps to double?, with about 15 to 16 significant digits. Sums can show binary
        /// rounding; for example, 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE_AMOUNTALL", DbType="Float")]
        public double? STATE_AMOUNTALL
        {
            get
            {
                return this._STATE_AMOUNTALL;
            }
            set
            {
                if ((this._STATE_AMOUNTALL != value))
                {
                    this._STATE_AMOUNTALL = value;
                }
            }
        }
        /// <summary>
        /// STATE_MONTH is a full DateTime? over a Date column. Only the date part survives, and the
        /// day is stored as the caller set it; nothing here forces it to a particular day of the
        /// month.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE_MONTH", DbType="Date")]
        public DateTime? STATE_MONTH
        {
            get
            {
                return this._STATE_MONTH;
            }
            set
            {
                if ((this._STATE_MONTH != value))
                {
                    this._STATE_MONTH = value;
                }
            }
        }
        #endregion
        #region ...::::    TimeAttendance    ::::...
        /// <summary>
        /// TIMEENTRYANDEXIT_DATESET and TIMEENTRYANDEXIT_DATE are both Date columns with no time of
        /// day. Time values go in the separate TimeSpan? members below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_DATESET", DbType="Date")]
        public DateTime? TIMEENTRYANDEXIT_DATESET
        {
            get
            {
                return this._TIMEENTRYANDEXIT_DATESET;
            }
            set
            {
                if ((this._TIMEENTRYANDEXIT_DATESET != value))
                {
                    this._TIMEENTRYANDEXIT_DATESET = value;
                }
            }
        }
        /// <summary>
        /// Nothing relates this date to TIMEENTRYANDEXIT_DATESET. Either can be null while the
        /// other is set, and they may differ.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_DATE", DbType="Date")]
        public DateTime? TIMEENTRYANDEXIT_DATE
        {
            get
            {
                return this._TIMEENTRYANDEXIT_DATE;
            }
            set
            {
                if ((this._TIMEENTRYANDEXIT_DATE != value))
                {
                    this._TIMEENTRYANDEXIT_DATE = value;
                }
            }
        }
        /// <summary>
        /// SQL Time holds a time of day from 00:00:00 to 23:59:59.9999999. A TimeSpan that is
        /// negative or 24 hours or longer, such as 1.02:00:00, falls outside that range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_EXTIME_1", DbType="Time")]
        public TimeSpan? TIMEENTRYANDEXIT_EXTIME_1
        {
            get
            {
                return this._TIMEENTRYANDEXIT_EXTIME_1;
            }
            set
            {
                if ((this._TIMEENTRYANDEXIT_EXTIME_1 != value))
                {
                    this._TIMEENTRYANDEXIT_EXTIME_1 = value;
                }
            }
        }
        /// <summary>
        /// ENTRYTIME_1 and EXTIME_1 are separate values, and no ordering between them is checked. A
        /// pair such as 17:00 and 08:00 is accepted as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_ENTRYTIME_1", DbType="Time")]
        public TimeSpan? TIMEENTRYANDEXIT_ENTRYTIME_1
        {
            get
            {
                return this._TIMEENTRYANDEXIT_ENTRYTIME_1;
            }
            set
            {
                if ((this._TIMEENTRYANDEXIT_ENTRYTIME_1 != value))
                {
                    this._TIMEENTRYANDEXIT_ENTRYTIME_1 = value;
                }
            }
        }
        /// <summary>
        /// The numeric suffixes pair the _1 members and the _2 members by name only. The class
        /// holds all four as unrelated nullable times.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_EXTIME_2", DbType="Time")]
        public TimeSpan? TIMEENTRYANDEXIT_EXTIME_2
        {
            get
            {
                return this._TIMEENTRYANDEXIT_EXTIME_2;
            }
            set
            {
                if ((this._TIMEENTRYANDEXIT_EXTIME_2 != value))
                {
                    this._TIMEENTRYANDEXIT_EXTIME_2 = value;
                }
            }
        }
        /// <summary>
        /// A null TimeSpan? compares unequal to any time, so clearing a set value to null does
        /// write. A later read then returns null, not TimeSpan.Zero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_ENTRYTIME_2", DbType="Time")]
        public TimeSpan? TIMEENTRYANDEXIT_ENTRYTIME_2
        {
            get
            {
                return this._TIMEENTRYANDEXIT_ENTRYTIME_2;
            }
            set
            {
                if ((this._TIMEENTRYANDEXIT_ENTRYTIME_2 != value))
                {
                    this._TIMEENTRYANDEXIT_ENTRYTIME_2 = value;
                }
            }
        }
        #endregion
        #region ...::::    TOOLS   ::::...
        /// <summary>
        /// Tools_ColorPersent is free text limited to the 50 characters of its NVarChar(50) column.
        /// No parsing happens here, so a malformed value only surfaces in the code that consumes
        /// it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorPersent", DbType="NVarChar(50)")]
        public string Tools_ColorPersent
        {
            get
            {
                return this._Tools_ColorPersent;
            }
            set
            {
                // String != compares contents ordinally. Assigning a new string with the same
                // characters skips the write, while a change in letter case alone does write.
                if ((this._Tools_ColorPersent != value))
                {
                    this._Tools_ColorPersent = value;
                }
            }
        }
        /// <summary>
        /// Tools_DATESET uses a Date column, so any time of day set here is dropped when the row is
        /// saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_DATESET", DbType="Date")]
        public DateTime? Tools_DATESET
        {
            get
            {
                return this._Tools_DATESET;
            }
            set
            {
                if ((this._Tools_DATESET != value))
                {
                    this._Tools_DATESET = value;
                }
            }
        }
        /// <summary>
        /// Tools_Recovery_TimeRec is a DateTime? mapped as Date, so only the calendar day is kept.
        /// Two values on the same day at different hours become equal once saved and reloaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Recovery_TimeRec", DbType="Date")]
        public DateTime? Tools_Recovery_TimeRec
        {
            get
            {
                return this._Tools_Recovery_TimeRec;
            }
            set
            {
                if ((this._Tools_Recovery_TimeRec != value))
                {
                    this._Tools_Recovery_TimeRec = value;
                }
            }
        }
        /// <summary>
        /// Shares the Date-only storage of Tools_Recovery_TimeRec. The two are set independently,
        /// and nothing here orders or compares them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Recovery_TimeSet", DbType="Date")]
        public DateTime? Tools_Recovery_TimeSet
        {
            get
            {
                return this._Tools_Recovery_TimeSet;
            }
            set
            {
                if ((this._Tools_Recovery_TimeSet != value))
                {
                    this._Tools_Recovery_TimeSet = value;
                }
            }
        }
        /// <summary>
        /// Tools_BackUp_DateS is a string, not a DateTime, backed by an unbounded NVarChar(MAX)
        /// column. Its content is not parsed or checked here, whatever format it holds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_DateS", DbType="NVarChar(MAX)")]
        public string Tools_BackUp_DateS
        {
            get
            {
                return this._Tools_BackUp_DateS;
            }
            set
            {
                if ((this._Tools_BackUp_DateS != value))
                {
                    this._Tools_BackUp_DateS = value;
                }
            }
        }
        /// <summary>
        /// Like Tools_BackUp_DateS, this is an unbounded string. The two are separate values, and
        /// no shared format is enforced between them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_DateM", DbType="NVarChar(MAX)")]
        public string Tools_BackUp_DateM
        {
            get
            {
                return this._Tools_BackUp_DateM;
            }
            set
            {
                if ((this._Tools_BackUp_DateM != value))
                {
                    this._Tools_BackUp_DateM = value;
                }
            }
        }
        /// <summary>
        /// Tools_BackUp_TimeBackUp maps to a Date column, so only the day survives a round trip. A
        /// value of 23:45 on one day reloads as midnight of that same day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_TimeBackUp", DbType="Date")]
        public DateTime? Tools_BackUp_TimeBackUp
        {
            get
            {
                return this._Tools_BackUp_TimeBackUp;
            }
            set
            {
                if ((this._Tools_BackUp_TimeBackUp != value))
                {
                    this._Tools_BackUp_TimeBackUp = value;
                }
            }
        }
        /// <summary>
        /// Tools_BackUp_TimeSet likewise keeps only the calendar day. Comparisons against
        /// DateTime.Now after a reload therefore see midnight, not the original hour.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_TimeSet", DbType="Date")]
        public DateTime? Tools_BackUp_TimeSet
        {
            get
            {
                return this._Tools_BackUp_TimeSet;
            }
            set
            {
                if ((this._Tools_BackUp_TimeSet != value))
                {
                    this._Tools_BackUp_TimeSet = value;
                }
            }
        }
        /// <summary>
        /// Tools_BackUp_PerDay is an int? matching SQL Int, from -2147483648 to 2147483647. Null
        /// and zero are distinct, and no lower bound is enforced here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_PerDay", DbType="Int")]
        public int? Tools_BackUp_PerDay
        {
            get
            {
                return this._Tools_BackUp_PerDay;
            }
            set
            {
                if ((this._Tools_BackUp_PerDay != value))
                {
                    this._Tools_BackUp_PerDay = value;
                }
            }
        }
        /// <summary>
        /// Tools_BackUp_Day is another Date-only value with no link to Tools_BackUp_PerDay. Any
        /// value derived from the two is computed outside these accessors.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_Day", DbType="Date")]
        public DateTime? Tools_BackUp_Day
        {
            get
            {
                return this._Tools_BackUp_Day;
            }
            set
            {
                if ((this._Tools_BackUp_Day != value))
                {
                    this._Tools_BackUp_Day = value;
                }
            }
        }
        /// <summary>
        /// Tools_Picture is a string of up to 50 characters. It is returned unchanged, with no
        /// check that it refers to anything.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Picture", DbType="NVarChar(50)")]
        public string Tools_Picture
        {
            get
            {
                return this._Tools_Picture;
            }
            set
            {
                if ((this._Tools_Picture != value))
                {
                    this._Tools_Picture = value;
                }
            }
        }
        /// <summary>
        /// Tools_Dictionary uses the same 50-character string storage. Null, empty and whitespace
        /// values are all accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Dictionary", DbType="NVarChar(50)")]
        public string Tools_Dictionary
        {
            get
            {
                return this._Tools_Dictionary;
            }
            set
            {
                if ((this._Tools_Dictionary != value))
                {
                    this._Tools_Dictionary = value;
                }
            }
        }
        /// <summary>
        /// Tools_ColorMission and the two color members after it use the same NVarChar(50) string
        /// storage as Tools_ColorPersent. Each is set on its own, and no common format is checked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorMission", DbType="NVarChar(50)")]
        public string Tools_ColorMission
        {
            get
            {
                return this._Tools_ColorMission;
            }
            set
            {
                if ((this._Tools_ColorMission != value))
                {
                    this._Tools_ColorMission = value;
                }
            }
        }
        /// <summary>
        /// Independent of the other color strings. Setting one never changes another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorLeave", DbType="NVarChar(50)")]
        public string Tools_ColorLeave
        {
            get
            {
                return this._Tools_ColorLeave;
            }
            set
            {
                if ((this._Tools_ColorLeave != value))
                {
                    this._Tools_ColorLeave = value;
                }
            }
        }
        /// <summary>
        /// The != test uses string equality, so null over null is skipped, while an empty string
        /// over null is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorAbsent", DbType="NVarChar(50)")]
        public string Tools_ColorAbsent
        {
            get
            {
                return this._Tools_ColorAbsent;
            }
            set
            {
                if ((this._Tools_ColorAbsent != value))
                {
                    this._Tools_ColorAbsent = value;
                }
            }
        }
        #endregion
        #region ...::::    SETSHIFTPRIVATE    ::::...
        /// <summary>
        /// SETSHIFTPRIVATE_INSAT1 maps a SQL Time column, so it holds a time of day below 24 hours.
        /// The declaration order in this region carries no logic.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INSAT1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INSAT1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INSAT1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INSAT1 != value))
                {
                    this._SETSHIFTPRIVATE_INSAT1 = value;
                }
            }
        }
        /// <summary>
        /// SETSHIFTPRIVATE_DATESET is the region's only Date member. The time values around it are
        /// kept separately and are never combined with this date here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_DATESET", DbType="Date")]
        public DateTime? SETSHIFTPRIVATE_DATESET
        {
            get
            {
                return this._SETSHIFTPRIVATE_DATESET;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_DATESET != value))
                {
                    this._SETSHIFTPRIVATE_DATESET = value;
                }
            }
        }
        /// <summary>
        /// SETSHIFTPRIVATE_OUTFRI2 and the three FRI members after it are independent TimeSpan?
        /// values. No check ties an IN to its OUT or a 1 to a 2, so an OUT earlier than its IN is
        /// stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTFRI2", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_OUTFRI2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTFRI2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTFRI2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTFRI2 = value;
                }
            }
        }
        /// <summary>
        /// OUTFRI1 can be set while INFRI1 stays null; nothing here requires both halves of a pair.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTFRI1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_OUTFRI1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTFRI1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTFRI1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTFRI1 = value;
                }
            }
        }
        /// <summary>
        /// INFRI2 may hold a time earlier than OUTFRI1. The numbering implies no order that the
        /// code enforces.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INFRI2", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INFRI2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INFRI2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INFRI2 != value))
                {
                    this._SETSHIFTPRIVATE_INFRI2 = value;
                }
            }
        }
        /// <summary>
        /// Like every Time-typed member here, INFRI1 holds a time of day from 00:00 up to just
        /// below 24:00. Out-of-range spans are not checked by this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INFRI1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INFRI1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INFRI1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INFRI1 != value))
                {
                    this._SETSHIFTPRIVATE_INFRI1 = value;
                }
            }
        }
        /// <summary>
        /// The THUR group repeats the FRI layout: two numbered OUT and two numbered IN times, each
        /// stored alone without cross-checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTTHUR2", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_OUTTHUR2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTHUR2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTTHUR2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTTHUR2 = value;
                }
            }
        }
        /// <summary>
        /// Clearing OUTTHUR1 to null writes null, because null differs from any stored time under
        /// the lifted != test.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTTHUR1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_OUTTHUR1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTHUR1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTTHUR1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTTHUR1 = value;
                }
            }
        }
        /// <summary>
        /// INTHUR2 is independent of INTHUR1. Setting one leaves the other unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INTHUR2", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INTHUR2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTHUR2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INTHUR2 != value))
                {
                    this._SETSHIFTPRIVATE_INTHUR2 = value;
                }
            }
        }
        /// <summary>
        /// Reassigning an equal time, such as 08:00 over 08:00, is skipped by the != test. With no
        /// side effects in the setter, the result is the same either way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INTHUR1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INTHUR1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTHUR1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INTHUR1 != value))
                {
                    this._SETSHIFTPRIVATE_INTHUR1 = value;
                }
            }
        }
        /// <summary>
        /// The WEN group follows the same four-value layout as THUR and FRI, with no shared state
        /// between groups.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTWEN2", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_OUTWEN2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTWEN2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTWEN2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTWEN2 = value;
                }
            }
        }
        /// <summary>
        /// OUTWEN1 accepts any TimeSpan?; validation, if any, happens in the code that sets it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTWEN1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_OUTWEN1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTWEN1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTWEN1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTWEN1 = value;
                }
            }
        }
        /// <summary>
        /// INWEN2 and OUTWEN2 are compared nowhere in this class; a second IN without a second OUT
        /// is allowed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INWEN2", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INWEN2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INWEN2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INWEN2 != value))
                {
                    this._SETSHIFTPRIVATE_INWEN2 = value;
                }
            }
        }
        /// <summary>
        /// INWEN1 is read and written only through its own Storage field, which LINQ to SQL also
        /// uses directly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INWEN1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INWEN1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INWEN1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INWEN1 != value))
                {
                    this._SETSHIFTPRIVATE_INWEN1 = value;
                }
            }
        }
        /// <summary>
        /// The TUE group completes the same IN/OUT by 1/2 pattern as the groups above it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTTUE2", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_OUTTUE2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTUE2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTTUE2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTTUE2 = value;
                }
            }
        }
        /// <summary>
        /// OUTTUE1 stores whatever time it is given. For example, 13:15 is kept as 13:15 with no
        /// rounding to minutes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTTUE1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_OUTTUE1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTUE1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTTUE1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTTUE1 = value;
                }
            }
        }
        /// <summary>
        /// INTUE2 may be null while OUTTUE2 holds a time, or the reverse.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INTUE2", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INTUE2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTUE2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INTUE2 != value))
                {
                    this._SETSHIFTPRIVATE_INTUE2 = value;
                }
            }
        }
        /// <summary>
        /// INTUE1 is the last member of this region and behaves like the others: the getter returns
        /// the field, and the setter writes only on change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INTUE1", DbType="Time")]
        public TimeSpan? SETSHIFTPRIVATE_INTUE1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTUE1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INTUE1 != value))
                {
                    this._SETSHIFTPRIVATE_INTUE1 = value;
                }
            }
        }
        #endregion

    }
}
