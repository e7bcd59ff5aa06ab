/*
 * Holds a group of nullable TimeSpan values and one nullable DateTime on PersonalTableNew, each
 * mapped to a database column through a LINQ to SQL ColumnAttribute with a DbType of Time or Date.
 * Every member is a private backing field paired with a public property whose attribute names that
 * field as Storage. LINQ to SQL can therefore fill the field directly when it loads a row, while
 * application code goes through the property. Every setter compares the incoming value with the
 * stored one and assigns only when they differ. No setter validates the value or reads or changes
 * another property, so the properties can be set in any order.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;

namespace Setting.Class
{
    public partial class PersonalTableNew
    {
        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTFRI1;

        /// <summary>
        /// The Storage string must spell the field name exactly, because LINQ to SQL resolves it by
        /// name when the mapping is built; renaming the field without updating this string breaks
        /// the mapping. No Name is given, so the column name is the property name,
        /// SETSHIFTPRIVATE_OUTFRI1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTFRI1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1
        {
            // Returns whatever the field holds, with no default substituted; a row whose column is
            // NULL therefore yields a Nullable without a value, not TimeSpan.Zero.
            get
            {
                return this._SETSHIFTPRIVATE_OUTFRI1;
            }
            set
            {
                // The lifted != on Nullable<TimeSpan> treats two nulls as equal and compares two
                // values by ticks. Setting null over null, or 08:00 over 08:00, leaves the field
                // untouched, while null over 08:00 or 08:00 over 08:30 assigns.
                if ((this._SETSHIFTPRIVATE_OUTFRI1 != value))
                {
                    this._SETSHIFTPRIVATE_OUTFRI1 = value;
                }
            }
        }

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INFRI2;

        /// <summary>
        /// The Time DbType corresponds to the SQL Server time type, which runs from 00:00:00 to
        /// just under 24:00:00. TimeSpan also allows negative values and values of a day or more,
        /// so TimeSpan.FromHours(25) fits this property but not the column type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INFRI2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INFRI2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INFRI1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INFRI1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INFRI1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INFRI1;
            }
            // Rows read by a query are loaded through the Storage field, so this setter runs only
            // for assignments made by application code; logic added here would never see loaded
            // values.
            set
            {
                // Equality is exact to the tick: 08:00:00 and 08:00:00.0000001 differ by one
                // 100-nanosecond tick and count as a change.
                if ((this._SETSHIFTPRIVATE_INFRI1 != value))
                {
                    this._SETSHIFTPRIVATE_INFRI1 = value;
                }
            }
        }

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTTHUR2;

        /// <summary>
        /// Because the column name comes from the property, a query filter such as
        /// p.SETSHIFTPRIVATE_OUTTHUR2 == null is translated into an IS NULL test on the column of
        /// that name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTTHUR2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTTHUR1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTTHUR1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1
        {
            // Reading never touches the database. It returns the last value loaded or assigned,
            // whichever happened later.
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
    
        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INTHUR2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INTHUR2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INTHUR2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INTHUR1;

        /// <summary>
        /// Nullable&lt;TimeSpan&gt; converts implicitly from TimeSpan, so TimeSpan.FromMinutes(510)
        /// can be assigned directly and reads back as 08:30:00. Null can be assigned without a
        /// cast.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INTHUR1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INTHUR1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTHUR1;
            }
            set
            {
                // Reading .Value while this property is null throws InvalidOperationException.
                // GetValueOrDefault() instead returns 00:00:00, which cannot be told apart from a
                // stored midnight.
                if ((this._SETSHIFTPRIVATE_INTHUR1 != value))
                {
                    this._SETSHIFTPRIVATE_INTHUR1 = value;
                }
            }
        }

        /// <summary>
        /// A newly constructed object starts with this field null. If it is inserted without
        /// setting the property, LINQ to SQL sends NULL for the column.
        /// </summary>
        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTWEN2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTWEN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTWEN1;

        /// <summary>
        /// CanBeNull keeps its default of true, matching the Nullable property type. If the
        /// property were changed to a plain TimeSpan, loading a row with NULL in this column would
        /// fail.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTWEN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1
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
    
        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INWEN2;

        /// <summary>
        /// This property and SETSHIFTPRIVATE_INWEN1 are independent columns. Nothing orders them or
        /// checks one against the other, so 09:00 here and 13:00 in the 1 column are stored as
        /// given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INWEN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INWEN2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INWEN1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INWEN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INWEN1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTTUE2;

        /// <summary>
        /// A value computed as a difference can come out negative: 08:00 minus 17:00 is -09:00:00.
        /// Adding TimeSpan.FromDays(1) gives 15:00:00, a form the Time column type can hold.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTTUE2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTUE2;
            }
            set
            {
                // When both sides have values, != compares their Ticks. One hour is 36,000,000,000
                // ticks, so after FromHours(1) is stored, assigning FromMinutes(60) is skipped.
                if ((this._SETSHIFTPRIVATE_OUTTUE2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTTUE2 = value;
                }
            }
        }

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTTUE1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTTUE1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INTUE2;

        /// <summary>
        /// ToString() on a set value gives the constant format, such as 07:30:00. On a null value
        /// it returns an empty string, so string interpolation prints nothing for an unset column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INTUE2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INTUE2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INTUE1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INTUE1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INTUE1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTMON2;

        /// <summary>
        /// An orderby on this property inside a query is evaluated by the database, and SQL Server
        /// sorts NULLs first in ascending order.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTMON2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTMON2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTMON2;
            }
            set
            {
                // In memory, the default comparer for Nullable<TimeSpan> also ranks null below any
                // value, so a LINQ to Objects sort on this property likewise puts unset entries
                // first.
                if ((this._SETSHIFTPRIVATE_OUTMON2 != value))
                {
                    this._SETSHIFTPRIVATE_OUTMON2 = value;
                }
            }
        }

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTMON1;

        /// <summary>
        /// Lifted arithmetic propagates null: 17:00 minus a null SETSHIFTPRIVATE_INMON1 yields null
        /// rather than throwing. A duration built from two of these properties is null unless both
        /// are set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTMON1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTMON1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INMON2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INMON2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INMON2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INMON1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INMON1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INMON1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTSUN2;

        /// <summary>
        /// A query comparison against a constant, such as p.SETSHIFTPRIVATE_OUTSUN2 &gt;
        /// TimeSpan.FromHours(18), runs in SQL, where a NULL column makes the test unknown, so
        /// those rows never match.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSUN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTSUN1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSUN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INSUN2;

        /// <summary>
        /// A Max or Min over this column in a query skips NULL rows. If every row is NULL, the
        /// result is null, which a nullable selector like this property can carry.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSUN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INSUN2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INSUN1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSUN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INSUN1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTSAT2;

        /// <summary>
        /// Grouping by this property in memory puts all null entries into one group, because
        /// Nullable equality treats nulls as equal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSAT2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_OUTSAT1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSAT1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPRIVATE_INSAT2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSAT2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INSAT2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INSAT1;

        /// <summary>
        /// From here on, the properties carry the SETSHIFTPUBLIC_ prefix and map to columns of
        /// those names. Their fields, Storage attributes and setters follow the same pattern as
        /// those above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSAT1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INSAT1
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
        /// Unlike its neighbours, this field holds a DateTime rather than a TimeSpan.
        /// </summary>
        private System.Nullable<global::System.DateTime> _SETSHIFTPUBLIC_DATESET;

        /// <summary>
        /// The Date DbType corresponds to the SQL Server date type, which keeps no time of day. A
        /// value holding 14:30 stays 14:30 in this field until the row is reloaded, and then reads
        /// back as midnight of the same day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_DATESET", DbType = "Date")]
        public global::System.Nullable<global::System.DateTime> SETSHIFTPUBLIC_DATESET
        {
            get
            {
                return this._SETSHIFTPUBLIC_DATESET;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. A local and a UTC value
                // with the same clock reading therefore count as equal and nothing is assigned,
                // while two times on the same day count as different.
                if ((this._SETSHIFTPUBLIC_DATESET != value))
                {
                    this._SETSHIFTPUBLIC_DATESET = value;
                }
            }
        }

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTFRI2;

        /// <summary>
        /// A projection such as select new { p.SETSHIFTPUBLIC_OUTFRI2 } makes LINQ to SQL read only
        /// this column by name instead of the whole row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTFRI2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTFRI1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTFRI1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INFRI2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INFRI2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INFRI2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INFRI1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INFRI1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INFRI1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTTHUR2;

        /// <summary>
        /// This property matches SETSHIFTPRIVATE_OUTTHUR2 in type and mapping but uses its own
        /// field and column, so setting one never changes the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTHUR2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTTHUR1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTHUR1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTHUR1;
            }
            set
            {
                // Equality ignores how a value was built. new TimeSpan(8, 0, 0) and
                // TimeSpan.FromSeconds(28800) hold the same ticks, so assigning the second after
                // the first changes nothing.
                if ((this._SETSHIFTPUBLIC_OUTTHUR1 != value))
                {
                    this._SETSHIFTPUBLIC_OUTTHUR1 = value;
                }
            }
        }

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INTHUR2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTHUR2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INTHUR2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INTHUR1;

        /// <summary>
        /// A loaded 13:45:00 gives Hours 13 and Minutes 45, while TotalHours gives 13.75, the form
        /// used when adding up durations.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTHUR1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INTHUR1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTWEN2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTWEN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTWEN2;
            }
            set
            {
                // Adding a duration keeps the result nullable, and the result can pass 24:00. With
                // 17:00 stored, adding 30 minutes gives 17:30; with 23:45 stored it gives
                // 1.00:15:00; with null stored it gives null.
                if ((this._SETSHIFTPUBLIC_OUTWEN2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTWEN2 = value;
                }
            }
        }

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTWEN1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTWEN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INWEN2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INWEN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INWEN2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INWEN1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INWEN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INWEN1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTTUE2;

        /// <summary>
        /// In memory, 09:00 &lt; 17:30 is true. If either side is null, the lifted &lt;, &gt;,
        /// &lt;= and &gt;= all return false, so a null value fails both a range check and its
        /// negation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTUE2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTTUE1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTUE1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INTUE2;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTUE2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INTUE2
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_INTUE1;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTUE1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INTUE1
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

        private System.Nullable<global::System.TimeSpan> _SETSHIFTPUBLIC_OUTMON2;

        /// <summary>
        /// The value read back is a time with no date attached. To get a point in time, add it to a
        /// DateTime: a date at midnight plus 08:15 gives that date at 08:15.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTMON2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTMON2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTMON2;
            }
            set
            {
                // Any value that differs, by as little as one tick, replaces the whole field.
                // Nothing is merged with the previous value or rounded on the way in.
                if ((this._SETSHIFTPUBLIC_OUTMON2 != value))
                {
                    this._SETSHIFTPUBLIC_OUTMON2 = value;
                }
            }
        }
    }
}
