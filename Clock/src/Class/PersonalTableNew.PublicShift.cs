/*
 * Exposes nullable time, date, flag and text columns of a LINQ to SQL row as read/write
 * properties, each bound through ColumnAttribute to a backing field named in its Storage argument.
 * Every property follows one pattern: the getter returns the field unchanged, and the setter
 * writes the field only when the incoming value differs under the type's != operator. LINQ to SQL
 * fills and reads the fields directly through Storage, while application code goes through the
 * properties. No property raises an event, validates input or depends on another property, so they
 * can be read and written in any order.
 */
namespace Clock.Class
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

	public partial class PersonalTableNew
	{
        /// <summary>
        /// No Name is given, so LINQ to SQL takes the column name from the member name, and
        /// renaming this property changes the column it maps to. DbType Time maps the column to
        /// Nullable&lt;TimeSpan&gt;, and a NULL column value becomes null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTMON2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2
        {
            get
            {
                // Returns the field as it is. Null stands for a NULL column, so callers must test
                // HasValue before reading .Value, which throws InvalidOperationException on null.
                return this._SETSHIFTPRIVATE_OUTMON2;
            }
            set
            {
                // The lifted != on Nullable<TimeSpan> treats two nulls as equal and null against
                // any value as different. Assigning null to a field that is already null skips the
                // write, while assigning 08:00 to a null field, or null to 08:00, goes through.
                if ((this._SETSHIFTPRIVATE_OUTMON2 != value))
                {
                    // The assignment is the setter's only effect: there is no change event and no
                    // range check. A span such as 1.02:00:00, or a negative one, is kept in memory
                    // even though a SQL Server time column only holds values from 00:00:00 up to
                    // just under 24:00:00. The mismatch only surfaces when the row is written.
                    this._SETSHIFTPRIVATE_OUTMON2 = value;
                }
            }
        }

        /// <summary>
        /// The Storage string must match the backing field's name exactly, because LINQ to SQL
        /// resolves it by name when it builds the mapping, and a mismatch fails at that point
        /// rather than at compile time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTMON1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTMON1;
            }
            set
            {
                // Comparing before assigning makes a repeated assignment of the same value a
                // no-op. TimeSpan equality compares ticks, so 08:00:00 and 08:00:00.0000001 count
                // as different values.
                if ((this._SETSHIFTPRIVATE_OUTMON1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTMON1 = value;
                }
            }
        }

        /// <summary>
        /// The IN and OUT columns with suffixes 1 and 2 are independent values. Nothing here
        /// requires an OUT value to be later than its IN value, or a 2 value to come after a 1
        /// value, so this class keeps no ordering rule between them.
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
        /// Because Storage names the field, values loaded from the database are written straight
        /// into it, bypassing this setter and its comparison. Only assignments from application
        /// code go through the setter.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSUN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTSUN1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTSUN1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTSUN1 = value;
                }
            }
        }

        /// <summary>
        /// A time column holds no date part. An IN of 22:00 paired with an OUT of 06:00 is stored
        /// exactly as given, and any reading of that pair as spanning midnight is left to the code
        /// that consumes these values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSUN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INSUN2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INSUN2 != value))
                {
                    this._SETSHIFTPRIVATE_INSUN2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSUN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INSUN1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INSUN1 != value))
                {
                    this._SETSHIFTPRIVATE_INSUN1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSAT2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTSAT2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTSAT2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTSAT2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSAT1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTSAT1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTSAT1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTSAT1 = value;
                }
            }
        }

        /// <summary>
        /// A Time column with no scale holds seven fractional digits, which matches TimeSpan's
        /// 100-nanosecond ticks, so a value written and read back keeps its full precision when it
        /// is in range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSAT2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INSAT2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INSAT2 != value))
                {
                    this._SETSHIFTPRIVATE_INSAT2 = value;
                }
            }
        }

        /// <summary>
        /// The SETSHIFTPUBLIC_ columns are stored apart from the SETSHIFTPRIVATE_ ones. Assigning
        /// one never changes its counterpart with the same suffix, so the two sets can hold
        /// different times for the same row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSAT1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INSAT1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INSAT1 != value))
                {
                    this._SETSHIFTPUBLIC_INSAT1 = value;
                }
            }
        }

        /// <summary>
        /// DbType Date maps to Nullable&lt;DateTime&gt;, but the SQL date type keeps only the day.
        /// A value holding 14:30 on some day comes back from the database as midnight of that same
        /// day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> SETSHIFTPUBLIC_DATESET
        {
            get
            {
                return this._SETSHIFTPUBLIC_DATESET;
            }
            set
            {
                // The comparison uses the full DateTime, time of day included. Assigning the same
                // day with a different time counts as a change here, even though the stored column
                // would not differ.
                if ((this._SETSHIFTPUBLIC_DATESET != value))
                {
                    this._SETSHIFTPUBLIC_DATESET = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTFRI2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTFRI2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTFRI2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTFRI2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTFRI1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTFRI1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTFRI1 != value))
                {
                    this._SETSHIFTPUBLIC_OUTFRI1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INFRI2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INFRI2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INFRI2 != value))
                {
                    this._SETSHIFTPUBLIC_INFRI2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INFRI1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INFRI1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INFRI1 != value))
                {
                    this._SETSHIFTPUBLIC_INFRI1 = value;
                }
            }
        }

        /// <summary>
        /// Null and TimeSpan.Zero are distinct here. Null maps to a NULL column while 00:00 is
        /// stored as midnight, and the != check treats them as different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTHUR2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTHUR2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTTHUR2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTTHUR2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTHUR1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTHUR1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTTHUR1 != value))
                {
                    this._SETSHIFTPUBLIC_OUTTHUR1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTHUR2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INTHUR2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INTHUR2 != value))
                {
                    this._SETSHIFTPUBLIC_INTHUR2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTHUR1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INTHUR1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INTHUR1 != value))
                {
                    this._SETSHIFTPUBLIC_INTHUR1 = value;
                }
            }
        }

        /// <summary>
        /// GetValueOrDefault() on a null result returns 00:00, which cannot be told apart from a
        /// stored midnight. Code that must tell an empty slot from midnight has to check HasValue
        /// instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTWEN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTWEN2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTWEN2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTWEN2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTWEN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTWEN1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTWEN1 != value))
                {
                    this._SETSHIFTPUBLIC_OUTWEN1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INWEN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INWEN2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INWEN2 != value))
                {
                    this._SETSHIFTPUBLIC_INWEN2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INWEN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INWEN1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INWEN1 != value))
                {
                    this._SETSHIFTPUBLIC_INWEN1 = value;
                }
            }
        }

        /// <summary>
        /// The lifted != checks HasValue on both sides before it compares TimeSpan values, so it
        /// never throws when either side is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTUE2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTUE2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTTUE2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTTUE2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTUE1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTUE1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTTUE1 != value))
                {
                    this._SETSHIFTPUBLIC_OUTTUE1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTUE2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INTUE2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INTUE2 != value))
                {
                    this._SETSHIFTPUBLIC_INTUE2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTUE1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INTUE1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INTUE1 != value))
                {
                    this._SETSHIFTPUBLIC_INTUE1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTMON2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTMON2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTMON2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTMON2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTMON1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTMON1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTMON1 != value))
                {
                    this._SETSHIFTPUBLIC_OUTMON1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INMON2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INMON2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INMON2 != value))
                {
                    this._SETSHIFTPUBLIC_INMON2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INMON1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INMON1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INMON1 != value))
                {
                    this._SETSHIFTPUBLIC_INMON1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSUN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTSUN2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTSUN2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTSUN2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSUN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTSUN1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTSUN1 != value))
                {
                    this._SETSHIFTPUBLIC_OUTSUN1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSUN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INSUN2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INSUN2 != value))
                {
                    this._SETSHIFTPUBLIC_INSUN2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSUN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INSUN1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INSUN1 != value))
                {
                    this._SETSHIFTPUBLIC_INSUN1 = value;
                }
            }
        }

        /// <summary>
        /// An assignment here only touches the field. The column changes only when LINQ to SQL
        /// later writes this row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSAT2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTSAT2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTSAT2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTSAT2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSAT1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTSAT1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTSAT1 != value))
                {
                    this._SETSHIFTPUBLIC_OUTSAT1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSAT2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INSAT2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INSAT2 != value))
                {
                    this._SETSHIFTPUBLIC_INSAT2 = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(20) holds up to 20 Unicode characters. A longer string is kept in memory by
        /// this setter but fails when the row is written, because SQL Server rejects truncating it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_NCODE", DbType = "NVarChar(20)")]
        public string PERSON_NCODE
        {
            get
            {
                return this._PERSON_NCODE;
            }
            set
            {
                // String != compares ordinally and is case-sensitive, so "ab" replacing "AB"
                // counts as a change. Null and the empty string are also different values, and
                // they map to NULL and to an empty column respectively.
                if ((this._PERSON_NCODE != value))
                {
                    this._PERSON_NCODE = value;
                }
            }
        }

        /// <summary>
        /// This date column is separate from SETSHIFTPUBLIC_DATESET, and the same Date rule
        /// applies: only the day part survives a round trip to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> PERSON_DATESET
        {
            get
            {
                return this._PERSON_DATESET;
            }
            set
            {
                if ((this._PERSON_DATESET != value))
                {
                    this._PERSON_DATESET = value;
                }
            }
        }

        /// <summary>
        /// NChar(10) is fixed-length, so SQL Server pads shorter values with spaces. "A12" read
        /// back from the database becomes "A12" followed by seven spaces, and assigning "A12"
        /// afterwards compares unequal to it and counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_PCODE", DbType = "NChar(10)")]
        public string PERSON_PCODE
        {
            get
            {
                return this._PERSON_PCODE;
            }
            set
            {
                if ((this._PERSON_PCODE != value))
                {
                    this._PERSON_PCODE = value;
                }
            }
        }

        /// <summary>
        /// The limit here is 30 characters rather than 20. A 31-character string passes the setter
        /// but is rejected when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_ARANK", DbType = "NVarChar(30)")]
        public string PERSON_ARANK
        {
            get
            {
                return this._PERSON_ARANK;
            }
            set
            {
                if ((this._PERSON_ARANK != value))
                {
                    this._PERSON_ARANK = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_PGRADUATION", DbType = "NVarChar(20)")]
        public string PERSON_PGRADUATION
        {
            get
            {
                return this._PERSON_PGRADUATION;
            }
            set
            {
                if ((this._PERSON_PGRADUATION != value))
                {
                    this._PERSON_PGRADUATION = value;
                }
            }
        }

        /// <summary>
        /// Follows the same string rules as the other NVarChar properties: an ordinal comparison in
        /// the setter, and a length limit that is checked only by the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_HSTATUS", DbType = "NVarChar(20)")]
        public string PERSON_HSTATUS
        {
            get
            {
                return this._PERSON_HSTATUS;
            }
            set
            {
                if ((this._PERSON_HSTATUS != value))
                {
                    this._PERSON_HSTATUS = value;
                }
            }
        }

        /// <summary>
        /// DbType Bit maps to Nullable&lt;bool&gt;, so the property has three states: true, false
        /// and null, which stands for a NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_MARITAL", DbType = "Bit")]
        public System.Nullable<bool> PERSON_MARITAL
        {
            get
            {
                return this._PERSON_MARITAL;
            }
            set
            {
                // The lifted != treats null as different from both true and false. Setting false
                // on a null field writes the value, and setting null on false clears it. It never
                // throws.
                if ((this._PERSON_MARITAL != value))
                {
                    this._PERSON_MARITAL = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(30) stores Unicode text, so characters outside a single-byte code page are kept
        /// intact. The 30-character limit is still enforced only when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_MSTATUS", DbType = "NVarChar(30)")]
        public string PERSON_MSTATUS
        {
            get
            {
                return this._PERSON_MSTATUS;
            }
            set
            {
                if ((this._PERSON_MSTATUS != value))
                {
                    this._PERSON_MSTATUS = value;
                }
            }
        }

        /// <summary>
        /// Like the other string columns, an unassigned field is null and maps to NULL, not to an
        /// empty string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_EDUAS", DbType = "NVarChar(30)")]
        public string PERSON_EDUAS
        {
            get
            {
                return this._PERSON_EDUAS;
            }
            set
            {
                if ((this._PERSON_EDUAS != value))
                {
                    this._PERSON_EDUAS = value;
                }
            }
        }
		
	}
}
