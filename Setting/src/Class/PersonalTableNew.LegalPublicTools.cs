/*
 * Exposes nullable, database-mapped values on the partial PersonalTableNew class, grouped by name
 * prefix into LEGALSTATUSPUBLIC amounts and times, MOBILE and REAGENTANDTHESPONSOR lists, STATE
 * and TIMEENTRYANDEXIT dates and amounts, Tools settings and SETSHIFTPRIVATE shift values. Each
 * property carries a LINQ to SQL ColumnAttribute whose Storage names the private field behind it,
 * so the mapping layer reads and writes that field directly instead of going through the
 * accessors. Each getter returns its field unchanged. Each setter stores a new value only when it
 * differs from the current one, and runs no validation. No property here reads another, so they
 * can be set in any order.
 */
using System;
using System.Collections.Generic;

namespace Setting.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// Storage points LINQ to SQL at the backing field, so rows loaded from the database fill
        /// that field without passing through the setter below. DbType Float is SQL Server's 8-byte
        /// floating type, which matches a .NET double exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_AHPMOUNTH", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_AHPMOUNTH
        {
            get
            {
                // Returns null when the column held NULL or nothing was ever assigned, so callers
                // must check HasValue or use GetValueOrDefault before doing arithmetic with it.
                return this._LEGALSTATUSPUBLIC_AHPMOUNTH;
            }
            set
            {
                // The Nullable != is lifted. Null against null compares equal and skips the write.
                // Null against 5.0 differs and writes, and 5.0 against 5.0 skips. NaN never equals
                // itself, so assigning NaN rewrites the field every time.
                if ((this._LEGALSTATUSPUBLIC_AHPMOUNTH != value))
                {
                    this._LEGALSTATUSPUBLIC_AHPMOUNTH = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_MLOAN", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_MLOAN
        {
            get
            {
                // Performs no rounding or conversion, so the value read is exactly the double that
                // was stored, fractions included.
                return this._LEGALSTATUSPUBLIC_MLOAN;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_MLOAN != value))
                {
                    this._LEGALSTATUSPUBLIC_MLOAN = value;
                }
            }
        }

        /// <summary>
        /// Same Float mapping as the amounts above. The column type does not limit sign or size, so
        /// any range rule for this amount has to be applied before assignment.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_ADRINSURANCE", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_ADRINSURANCE
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_ADRINSURANCE;
            }
            set
            {
                // Accepts any double, including negative values and infinities; only an equal
                // value is skipped.
                if ((this._LEGALSTATUSPUBLIC_ADRINSURANCE != value))
                {
                    this._LEGALSTATUSPUBLIC_ADRINSURANCE = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_CRAMOUNT", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_CRAMOUNT
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_CRAMOUNT;
            }
            // Assigning null clears the stored amount. If the field already holds null, the guard
            // skips the assignment.
            set
            {
                if ((this._LEGALSTATUSPUBLIC_CRAMOUNT != value))
                {
                    this._LEGALSTATUSPUBLIC_CRAMOUNT = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_ALUNCH", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_ALUNCH
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_ALUNCH;
            }
            set
            {
                // The comparison is exact binary equality on doubles. Assigning 0.1 + 0.2 over a
                // stored 0.3 therefore counts as a change and replaces it, because the two doubles
                // differ in their last bits.
                if ((this._LEGALSTATUSPUBLIC_ALUNCH != value))
                {
                    this._LEGALSTATUSPUBLIC_ALUNCH = value;
                }
            }
        }

        /// <summary>
        /// DbType Time maps to SQL Server's time type, which holds a time of day from 00:00:00 up
        /// to just under 24:00:00. A TimeSpan of 25 hours or a negative span fits this property,
        /// but it lies outside what that column type can store.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_TETHURSDAY", DbType = "Time")]
        public Nullable<global::System.TimeSpan> LEGALSTATUSPUBLIC_TETHURSDAY
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_TETHURSDAY;
            }
            set
            {
                // TimeSpan equality compares tick counts. Assigning TimeSpan.FromMinutes(480) over
                // a stored 08:00:00 is therefore skipped as the same value.
                if ((this._LEGALSTATUSPUBLIC_TETHURSDAY != value))
                {
                    this._LEGALSTATUSPUBLIC_TETHURSDAY = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_TBTHURSDAY", DbType = "Time")]
        public Nullable<global::System.TimeSpan> LEGALSTATUSPUBLIC_TBTHURSDAY
        {
            get
            {
                // A value read back from a time column carries no day component, so Days is 0 for
                // anything loaded from the database.
                return this._LEGALSTATUSPUBLIC_TBTHURSDAY;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_TBTHURSDAY != value))
                {
                    this._LEGALSTATUSPUBLIC_TBTHURSDAY = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount with the same store-if-different behaviour as the other amounts in
        /// this group.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_AFOOD", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_AFOOD
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_AFOOD;
            }
            set
            {
                // Because double? is a value type, the field receives its own copy. Later changes
                // to the caller's variable do not reach it.
                if ((this._LEGALSTATUSPUBLIC_AFOOD != value))
                {
                    this._LEGALSTATUSPUBLIC_AFOOD = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_AHOUSING", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_AHOUSING
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_AHOUSING;
            }
            // Setting this amount does not update or recompute any other property on the entity.
            set
            {
                if ((this._LEGALSTATUSPUBLIC_AHOUSING != value))
                {
                    this._LEGALSTATUSPUBLIC_AHOUSING = value;
                }
            }
        }

        /// <summary>
        /// Time-mapped span, subject to the same under-24-hours range of the SQL time type as the
        /// Thursday values above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_NEWHOURS", DbType = "Time")]
        public Nullable<global::System.TimeSpan> LEGALSTATUSPUBLIC_NEWHOURS
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_NEWHOURS;
            }
            set
            {
                // A stored null and TimeSpan.Zero are different values. Assigning zero over null
                // performs the write, and reading back then yields 00:00:00 rather than null.
                if ((this._LEGALSTATUSPUBLIC_NEWHOURS != value))
                {
                    this._LEGALSTATUSPUBLIC_NEWHOURS = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_NSWHOURS", DbType = "Time")]
        public Nullable<global::System.TimeSpan> LEGALSTATUSPUBLIC_NSWHOURS
        {
            get
            {
                // Returns null until a value is assigned or loaded, so code that adds hours
                // together must treat null separately from zero.
                return this._LEGALSTATUSPUBLIC_NSWHOURS;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_NSWHOURS != value))
                {
                    this._LEGALSTATUSPUBLIC_NSWHOURS = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_MFEE", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_MFEE
        {
            get
            {
                // Null and 0.0 are distinct here. An unset fee reads as null, not as zero.
                return this._LEGALSTATUSPUBLIC_MFEE;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_MFEE != value))
                {
                    this._LEGALSTATUSPUBLIC_MFEE = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_MREWARD", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_MREWARD
        {
            get
            {
                // The value is returned as stored; no sign or limit is applied on read.
                return this._LEGALSTATUSPUBLIC_MREWARD;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_MREWARD != value))
                {
                    this._LEGALSTATUSPUBLIC_MREWARD = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount stored and compared the same way as the other LEGALSTATUSPUBLIC
        /// doubles.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_MEABSENTEEISM", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_MEABSENTEEISM
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_MEABSENTEEISM;
            }
            set
            {
                // Assigning the current value again is a no-op, so repeated writes of the same
                // figure leave the field untouched.
                if ((this._LEGALSTATUSPUBLIC_MEABSENTEEISM != value))
                {
                    this._LEGALSTATUSPUBLIC_MEABSENTEEISM = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_MEXTRA", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_MEXTRA
        {
            get
            {
                // Returns the stored double or null, with no default substituted.
                return this._LEGALSTATUSPUBLIC_MEXTRA;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_MEXTRA != value))
                {
                    this._LEGALSTATUSPUBLIC_MEXTRA = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount; nothing here ties it to the time-of-day properties, even though
        /// both live under the same prefix.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_APLEAVE", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_APLEAVE
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_APLEAVE;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_APLEAVE != value))
                {
                    this._LEGALSTATUSPUBLIC_APLEAVE = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount that nothing in these accessors derives from, or subtracts from, any
        /// other amount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_ATDEDUCTED", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_ATDEDUCTED
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_ATDEDUCTED;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_ATDEDUCTED != value))
                {
                    this._LEGALSTATUSPUBLIC_ATDEDUCTED = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount with the usual guarded setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_AMISSION", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_AMISSION
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_AMISSION;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_AMISSION != value))
                {
                    this._LEGALSTATUSPUBLIC_AMISSION = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount; infinities and NaN pass through the setter unchecked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_ANWORK", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_ANWORK
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_ANWORK;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_ANWORK != value))
                {
                    this._LEGALSTATUSPUBLIC_ANWORK = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount, independent of NAOVERTIME below. Nothing here keeps the two
        /// consistent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_FAOVERTIME", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_FAOVERTIME
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_FAOVERTIME;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_FAOVERTIME != value))
                {
                    this._LEGALSTATUSPUBLIC_FAOVERTIME = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount stored and compared exactly like FAOVERTIME above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_NAOVERTIME", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPUBLIC_NAOVERTIME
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

        /// <summary>
        /// Unlike the scalar properties, this one holds a list of nullable dates under a single
        /// Date column attribute. Each element can be null, and each non-null element is typed for
        /// a date-only column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MOBILE_DATESET", DbType = "Date")]
        public List<Nullable<DateTime>> MOBILE_DATESET
        {
            get
            {
                // Hands out the list object itself. Add, Remove or Clear on the returned list
                // change this entity's data without ever going through the setter.
                return this._MOBILE_DATESET;
            }
            set
            {
                // For a List, != compares references. Assigning a new list with identical items
                // replaces the field, while reassigning the same instance is skipped even if its
                // contents changed in the meantime.
                if ((this._MOBILE_DATESET != value))
                {
                    this._MOBILE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// The NVarChar(20) length describes the column. Nothing here trims or checks the length of
        /// the strings in an assigned list.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MOBILE_MOBILE", DbType = "NVarChar(20)")]
        public List<string> MOBILE_MOBILE
        {
            get
            {
                // Returns null if no list was ever assigned, so callers must check before
                // enumerating or indexing.
                return this._MOBILE_MOBILE;
            }
            set
            {
                // Assigning null over an existing list drops the reference to it; assigning null
                // over null is skipped.
                if ((this._MOBILE_MOBILE != value))
                {
                    this._MOBILE_MOBILE = value;
                }
            }
        }

        /// <summary>
        /// List of strings declared against an NVarChar(30) column; element lengths and null
        /// elements are not checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_NAME", DbType = "NVarChar(30)")]
        public List<string> REAGENTANDTHESPONSOR_NAME
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_NAME;
            }
            set
            {
                // Reference comparison as for the other list properties: the caller's list is kept
                // as is, not copied, so later changes the caller makes to it show up here.
                if ((this._REAGENTANDTHESPONSOR_NAME != value))
                {
                    this._REAGENTANDTHESPONSOR_NAME = value;
                }
            }
        }

        /// <summary>
        /// List of strings declared against an NVarChar(50) column. Elements are not checked for
        /// length, null or duplicates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_FAMILY", DbType = "NVarChar(50)")]
        public List<string> REAGENTANDTHESPONSOR_FAMILY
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
        /// SmallInt is a 16-bit integer matching short, so each non-null element lies between
        /// -32768 and 32767. Each element may also be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_TITLE", DbType = "SmallInt")]
        public List<Nullable<short>> REAGENTANDTHESPONSOR_TITLE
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
        /// List of strings declared against an NVarChar(30) column; stored without any formatting
        /// or validation of its contents.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_TELL", DbType = "NVarChar(30)")]
        public List<string> REAGENTANDTHESPONSOR_TELL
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
        /// List of nullable dates declared against a Date column. Element count and order are
        /// whatever the caller supplied, and nothing aligns them with the other
        /// REAGENTANDTHESPONSOR lists.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_REAGENTANDTHESPONSOR_DATESET", DbType = "Date")]
        public List<Nullable<DateTime>> REAGENTANDTHESPONSOR_DATESET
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
        /// DbType Date maps to SQL Server's date type, which keeps only the calendar day. A
        /// DateTime of 14:30 on some day comes back from the column as midnight of that day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STATE_DATESET", DbType = "Date")]
        public Nullable<global::System.DateTime> STATE_DATESET
        {
            get
            {
                return this._STATE_DATESET;
            }
            set
            {
                // DateTime? equality compares ticks and ignores Kind. A local and a UTC value with
                // the same ticks are therefore treated as equal, and the assignment is skipped.
                if ((this._STATE_DATESET != value))
                {
                    this._STATE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Float-mapped amount stored independently of STATE_AMOUNTALL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STATE_PAYMENT", DbType = "Float")]
        public Nullable<double> STATE_PAYMENT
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
        /// Not computed from STATE_PAYMENT or any other property here, so the two can disagree
        /// unless the caller keeps them aligned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STATE_AMOUNTALL", DbType = "Float")]
        public Nullable<double> STATE_AMOUNTALL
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
        /// Stored as a full date-only value. Nothing here normalises it to the first day of a
        /// month, so two dates in the same month compare as different.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STATE_MONTH", DbType = "Date")]
        public Nullable<global::System.DateTime> STATE_MONTH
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
        /// Date-only column; any time portion assigned here is outside what the column keeps.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_DATESET", DbType = "Date")]
        public Nullable<global::System.DateTime> TIMEENTRYANDEXIT_DATESET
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
        /// Separate from TIMEENTRYANDEXIT_DATESET above. Neither setter copies into or checks the
        /// other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_DATE", DbType = "Date")]
        public Nullable<global::System.DateTime> TIMEENTRYANDEXIT_DATE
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
        /// Time-only column. Nothing here requires this time to fall after
        /// TIMEENTRYANDEXIT_ENTRYTIME, and either can be set first or alone.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_EXTIME", DbType = "Time")]
        public Nullable<global::System.TimeSpan> TIMEENTRYANDEXIT_EXTIME
        {
            get
            {
                return this._TIMEENTRYANDEXIT_EXTIME;
            }
            set
            {
                if ((this._TIMEENTRYANDEXIT_EXTIME != value))
                {
                    this._TIMEENTRYANDEXIT_EXTIME = value;
                }
            }
        }

        /// <summary>
        /// Time-of-day value within the SQL time range. A span that crosses midnight cannot be
        /// expressed by a single value here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TIMEENTRYANDEXIT_ENTRYTIME", DbType = "Time")]
        public Nullable<global::System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME
        {
            get
            {
                return this._TIMEENTRYANDEXIT_ENTRYTIME;
            }
            set
            {
                if ((this._TIMEENTRYANDEXIT_ENTRYTIME != value))
                {
                    this._TIMEENTRYANDEXIT_ENTRYTIME = value;
                }
            }
        }

        /// <summary>
        /// The string != compares contents ordinally and is case-sensitive. Assigning "Red" over
        /// "Red" is skipped, while "red" over "Red" writes.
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
                // Null and an empty string are distinct: assigning "" over null performs the
                // write.
                if ((this._Tools_ColorPersent != value))
                {
                    this._Tools_ColorPersent = value;
                }
            }
        }

        /// <summary>
        /// Date-only column, so any time of day assigned to this DateTime? is outside what the
        /// column stores.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_DATESET", DbType = "Date")]
        public Nullable<global::System.DateTime> Tools_DATESET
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
        /// Date-only column holding a DateTime?; a time component here does not survive storage in
        /// the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_Recovery_TimeRec", DbType = "Date")]
        public Nullable<global::System.DateTime> Tools_Recovery_TimeRec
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
        /// Date-only value, independent of Tools_Recovery_TimeRec; nothing here orders the two.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_Recovery_TimeSet", DbType = "Date")]
        public Nullable<global::System.DateTime> Tools_Recovery_TimeSet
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
        /// Despite the name, this is a string in an NVarChar(MAX) column. No date parsing or format
        /// check happens here, so any text is accepted.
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
        /// String in an NVarChar(MAX) column, with the same absence of parsing as
        /// Tools_BackUp_DateS.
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
        /// Date-only column; time of day is outside what it keeps.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_TimeBackUp", DbType = "Date")]
        public Nullable<global::System.DateTime> Tools_BackUp_TimeBackUp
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
        /// Date-only value with no ordering relation enforced against Tools_BackUp_TimeBackUp.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_TimeSet", DbType = "Date")]
        public Nullable<global::System.DateTime> Tools_BackUp_TimeSet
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
        /// Int maps to a 32-bit signed integer. Zero and negative numbers are accepted, since the
        /// setter checks only for change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_PerDay", DbType = "Int")]
        public Nullable<int> Tools_BackUp_PerDay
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
        /// Date-only value; stored and compared like the other Tools dates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tools_BackUp_Day", DbType = "Date")]
        public Nullable<global::System.DateTime> Tools_BackUp_Day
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
        /// String declared against an NVarChar(50) column; content and length are not checked when
        /// assigned.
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
        /// String declared against an NVarChar(50) column, compared by content in the setter.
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
        /// String declared against an NVarChar(50) column; whatever text the caller supplies is
        /// kept unchanged.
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
        /// String in an NVarChar(50) column, stored as given and compared case-sensitively.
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
        /// String in an NVarChar(50) column; null is a valid stored value distinct from empty.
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
        /// Time-of-day value within the SQL time range; nothing here pairs or orders it with
        /// SETSHIFTPRIVATE_OUTFRI2.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSAT1", DbType = "Time")]
        public Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INSAT1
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
        /// Date-only value. Setting it leaves the shift times on this class unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_DATESET", DbType = "Date")]
        public Nullable<global::System.DateTime> SETSHIFTPRIVATE_DATESET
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
        /// Time-of-day value. Nothing here checks it against SETSHIFTPRIVATE_INSAT1 or any other
        /// shift time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTFRI2", DbType = "Time")]
        public Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2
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
    }
}
