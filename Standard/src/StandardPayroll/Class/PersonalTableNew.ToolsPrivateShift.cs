/*
 * Declares part of the partial class PersonalTableNew as LINQ to SQL column-mapped properties in
 * five groups: REAGENTANDTHESPONSOR_ lists, STATE_ values, TIMEENTRYANDEXIT_ dates and times,
 * Tools_ settings, and SETSHIFTPRIVATE_ times. Every property has the same shape. The getter
 * returns the backing field named in the attribute's Storage, and the setter writes that field
 * only when the new value differs under the != operator. The setters raise no events and perform
 * no validation, so column limits such as lengths and ranges are enforced only by the database. No
 * call order is required, because each property reads and writes its own field independently.
 */
namespace StandardPayroll.Class
{
    using System;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Windows.Controls;
    public partial class PersonalTableNew
    {
        /// <summary>
        /// None of the attributes in this file set Name, so LINQ to SQL uses the property name as
        /// the column name. Storage names the field that LINQ to SQL reads and writes directly when
        /// loading and saving rows, so the setter below does not run when rows are materialized.
        /// The DbType text is used for the column definition and parameters; it does not change the
        /// property's CLR type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_NAME", DbType = "NVarChar(30)")]
        public System.Collections.Generic.List<System.Windows.Controls.DataGrid> REAGENTANDTHESPONSOR_NAME
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_NAME;
            }
            set
            {
                // For a List, != compares references, not contents. Assigning a different list
                // that holds the same items still replaces the field. Adding to or removing from
                // the current list through the getter changes the object this property exposes
                // without ever passing through this setter.
                if ((this._REAGENTANDTHESPONSOR_NAME != value))
                {
                    this._REAGENTANDTHESPONSOR_NAME = value;
                }
            }
        }
        
        /// <summary>
        /// The property is a list of strings, while the declared column type is NVarChar(50), which
        /// holds at most 50 characters in a single value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_FAMILY", DbType = "NVarChar(50)")]
        public System.Collections.Generic.List<string> REAGENTANDTHESPONSOR_FAMILY
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_FAMILY;
            }
            set
            {
                // As with the other list properties, this check compares references: passing back
                // the instance that the getter returned skips the assignment.
                if ((this._REAGENTANDTHESPONSOR_FAMILY != value))
                {
                    this._REAGENTANDTHESPONSOR_FAMILY = value;
                }
            }
        }
        
        /// <summary>
        /// SmallInt stores signed 16-bit values, from -32768 to 32767, matching short. Each list
        /// element is nullable, so a null entry stands for an element with no value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_TITLE", DbType = "SmallInt")]
        public System.Collections.Generic.List<System.Nullable<short>> REAGENTANDTHESPONSOR_TITLE
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_TITLE;
            }
            set
            {
                if ((this._REAGENTANDTHESPONSOR_TITLE != value))
                {
                    this._REAGENTANDTHESPONSOR_TITLE = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(30) allows at most 30 characters in one value. Strings passed in as list
        /// elements are not checked against that limit here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_TELL", DbType = "NVarChar(30)")]
        public System.Collections.Generic.List<string> REAGENTANDTHESPONSOR_TELL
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
        /// The Date column type keeps only the calendar day. A DateTime element carrying a time of
        /// day, such as 14:30, would come back from the database with a time of midnight.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_DATESET", DbType = "Date")]
        public System.Collections.Generic.List<System.Nullable<System.DateTime>> REAGENTANDTHESPONSOR_DATESET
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
        
        /// <summary>
        /// STATE_DATESET maps to a Date column. Any time-of-day part set here does not survive a
        /// save and reload; only the day is stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STATE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> STATE_DATESET
        {
            get
            {
                return this._STATE_DATESET;
            }
            set
            {
                // For nullable values, C# uses lifted != semantics. Null against a value is
                // unequal, so switching between null and a date assigns the field. Two nulls
                // compare equal, so the assignment is skipped. Two dates with the same ticks also
                // compare equal and skip the assignment.
                if ((this._STATE_DATESET != value))
                {
                    this._STATE_DATESET = value;
                }
            }
        }
        
        /// <summary>
        /// A SQL float without an explicit precision is an 8-byte floating-point value, matching
        /// the double type of this property. Null means that no payment value is stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STATE_PAYMENT", DbType = "Float")]
        public System.Nullable<double> STATE_PAYMENT
        {
            get
            {
                return this._STATE_PAYMENT;
            }
            set
            {
                // Under IEEE rules, NaN is never equal to itself, so assigning double.NaN always
                // writes the field. Any other value that is equal to the current one is skipped.
                if ((this._STATE_PAYMENT != value))
                {
                    this._STATE_PAYMENT = value;
                }
            }
        }
        
        /// <summary>
        /// STATE_AMOUNTALL uses the same Float-to-double mapping as STATE_PAYMENT. Because doubles
        /// are binary fractions, sums of decimal amounts are approximate: 0.1 + 0.2 yields
        /// 0.30000000000000004, not 0.3.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STATE_AMOUNTALL", DbType = "Float")]
        public System.Nullable<double> STATE_AMOUNTALL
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
        /// A Date column keeps the whole calendar day, including the day of the month. Nothing in
        /// this property reduces the value to a month boundary; whatever day the caller assigns is
        /// the day that gets stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STATE_MONTH", DbType = "Date")]
        public System.Nullable<System.DateTime> STATE_MONTH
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
        
        /// <summary>
        /// TIMEENTRYANDEXIT_DATESET and TIMEENTRYANDEXIT_DATE are both Date columns with the same
        /// nullable DateTime type. They are stored independently, and no code here relates one to
        /// the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATESET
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
        /// As with the other Date columns, the time of day is discarded on save, so only the day of
        /// TIMEENTRYANDEXIT_DATE persists.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_DATE", DbType = "Date")]
        public System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATE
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
        /// A SQL time column holds values from 00:00:00 up to 23:59:59.9999999. A TimeSpan can be
        /// negative or span more than a day, such as 1.02:00:00, and the database would reject
        /// those values. The time column's finest unit, 100 nanoseconds, equals one TimeSpan tick.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_EXTIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME_1
        {
            get
            {
                return this._TIMEENTRYANDEXIT_EXTIME_1;
            }
            set
            {
                // TimeSpan equality compares ticks. So 08:00:00 and 08:00:00.0000001 count as
                // different and the field is replaced, while 08:00 against 08:00:00 is equal and
                // the assignment is skipped.
                if ((this._TIMEENTRYANDEXIT_EXTIME_1 != value))
                {
                    this._TIMEENTRYANDEXIT_EXTIME_1 = value;
                }
            }
        }
        
        /// <summary>
        /// ENTRYTIME_1 is declared after EXTIME_1. Declaration order plays no part in the mapping,
        /// because each property is matched to its column by name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_ENTRYTIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME_1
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
        /// The second EXTIME value is a separate Time column from EXTIME_1. It follows the same
        /// one-day range rule, and null means no second value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_EXTIME_2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME_2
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
        /// ENTRYTIME_2 completes the second numbered pair. The code does not check that an entry
        /// time comes before its matching exit time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_ENTRYTIME_2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME_2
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
        
        /// <summary>
        /// This is the first of the Tools_ string settings. NVarChar(50) caps the stored text at 50
        /// characters, and that limit is checked by the database on submit, not by this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_ColorPersent", DbType = "NVarChar(50)")]
        public string Tools_ColorPersent
        {
            get
            {
                return this._Tools_ColorPersent;
            }
            set
            {
                // String != compares contents ordinally. Assigning "Red" over "Red" is skipped,
                // but "red" over "Red" counts as a change because the case differs.
                if ((this._Tools_ColorPersent != value))
                {
                    this._Tools_ColorPersent = value;
                }
            }
        }
        
        /// <summary>
        /// Tools_DATESET holds only a calendar day. Callers that need a time of day cannot keep it
        /// in this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_DATESET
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
        /// Tools_Recovery_TimeRec is a Date column despite the word Time in its name. A value of
        /// 09:15 on some day is stored as that day at midnight.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_Recovery_TimeRec", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_Recovery_TimeRec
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
        /// Tools_Recovery_TimeSet has the same Date mapping, so the time of day is lost here in the
        /// same way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_Recovery_TimeSet", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_Recovery_TimeSet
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
        /// NVarChar(MAX) has no 50-character cap; it can hold text up to about 2 GB. The property
        /// is a plain string, so whatever format callers write into it is stored as is and not
        /// parsed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_DateS", DbType = "NVarChar(MAX)")]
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
        /// Tools_BackUp_DateM mirrors Tools_BackUp_DateS: a free-length string column with no
        /// format enforced in this code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_DateM", DbType = "NVarChar(MAX)")]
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
        /// Tools_BackUp_TimeBackUp is another Date column, so any time of day attached to the value
        /// does not survive a round trip to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_TimeBackUp", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp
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
        /// Tools_BackUp_TimeSet also keeps only the day part. It is stored separately from
        /// Tools_BackUp_TimeBackUp, and nothing here relates the two.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_TimeSet", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_TimeSet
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
        /// Int maps to a 32-bit signed integer, from -2147483648 to 2147483647. Null means no value
        /// is stored, which is distinct from zero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_PerDay", DbType = "Int")]
        public System.Nullable<int> Tools_BackUp_PerDay
        {
            get
            {
                return this._Tools_BackUp_PerDay;
            }
            set
            {
                // Lifted comparison applies here too: null against 0 is unequal, so changing
                // between no value and zero assigns the field.
                if ((this._Tools_BackUp_PerDay != value))
                {
                    this._Tools_BackUp_PerDay = value;
                }
            }
        }
        
        /// <summary>
        /// Tools_BackUp_Day is a day-only Date column with the same nullable handling as the other
        /// dates in this file.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_Day", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_Day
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
        /// Tools_Picture holds up to 50 characters. Longer text is not cut here, and the database
        /// decides what happens on save.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_Picture", DbType = "NVarChar(50)")]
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
        /// Tools_Dictionary has the same NVarChar(50) string mapping as the other Tools_ text
        /// settings.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_Dictionary", DbType = "NVarChar(50)")]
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
        /// This begins the Tools_Color… string columns, which continue through Tools_ColorAbsent.
        /// Each one stores at most 50 characters of free text; no color format is checked in this
        /// code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_ColorMission", DbType = "NVarChar(50)")]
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
        /// Tools_ColorLeave follows the same pattern. Null and the empty string are different
        /// values, so switching between them assigns the field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_ColorLeave", DbType = "NVarChar(50)")]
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
        /// Tools_ColorAbsent is the last of the color strings and has the same length limit and
        /// comparison rules.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_ColorAbsent", DbType = "NVarChar(50)")]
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
        
        /// <summary>
        /// The SETSHIFTPRIVATE_ properties are nullable Time columns named IN or OUT, followed by a
        /// group tag and the digit 1 or 2. For the FRI, THUR, WEN, TUE and MON tags, the file
        /// declares all four combinations. Each property is stored and compared independently, and
        /// all of them keep the one-day range of the time type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSAT1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT1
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
        /// SETSHIFTPRIVATE_DATESET is the only Date column among the SETSHIFTPRIVATE_ properties.
        /// It keeps only the day, unlike the time-of-day values around it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> SETSHIFTPRIVATE_DATESET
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
        /// OUTFRI2 and the other SETSHIFTPRIVATE_ times are independent. No code here checks that
        /// an OUT value follows its IN value or that slot 2 comes after slot 1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTFRI2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2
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
        /// OUTFRI1 uses the same TimeSpan tick comparison as every other time property, so a change
        /// of a single tick counts as different.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTFRI1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1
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
        /// INFRI2 is null when unset. Assigning null over a stored time counts as a change and
        /// clears the field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INFRI2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI2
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
        /// INFRI1 completes the four FRI properties. As with the others, a value must lie within a
        /// single day to fit the time column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INFRI1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI1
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
        /// The THUR group repeats the same four-property layout, declared in the order OUT2, OUT1,
        /// IN2, IN1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTTHUR2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTTHUR1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1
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
        /// INTHUR2 and INTHUR1 have no rule linking them to the OUT properties in their group.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INTHUR2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR2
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INTHUR1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR1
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
        /// The WEN group follows the same layout and rules as the FRI and THUR groups.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTWEN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTWEN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1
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
        /// INWEN2 accepts null, and two nulls compare equal, so the assignment is skipped.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INWEN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN2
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INWEN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN1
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
        /// The TUE group follows the same layout. Its values come from whatever callers assign,
        /// since nothing here supplies a default time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTTUE2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTTUE1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1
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
        /// INTUE2 and INTUE1 follow the same independent storage as their OUT counterparts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INTUE2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE2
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INTUE1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE1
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
        
        /// <summary>
        /// The MON group follows the same layout. A value such as 25:00:00 is longer than a day and
        /// falls outside what the time column holds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTMON2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTMON2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTMON2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTMON2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTMON1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTMON1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTMON1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTMON1 = value;
                }
            }
        }
        
        /// <summary>
        /// INMON2 and INMON1 use the same lifted nullable comparison in their setters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INMON2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INMON2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INMON2 != value))
                {
                    this._SETSHIFTPRIVATE_INMON2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INMON1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INMON1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INMON1 != value))
                {
                    this._SETSHIFTPRIVATE_INMON1 = value;
                }
            }
        }
        
        /// <summary>
        /// OUTSUN2 is the last mapped time here and has the same Time column rules as the rest.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSUN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTSUN2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTSUN2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTSUN2 = value;
                }
            }
        }
    }
}
