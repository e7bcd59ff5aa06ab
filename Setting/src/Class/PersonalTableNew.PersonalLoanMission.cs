/*
 * Holds one flattened row for LINQ to SQL, with columns grouped by the prefixes SETSHIFTPUBLIC_,
 * PERSON_, PERSONAL_, PICTURE_, LOAN_, MISSION_ and TELL_. Each property is tied to its column by
 * a ColumnAttribute, which gives the SQL type and names the field that stores the value. Every
 * property works the same way. The getter returns the stored field. The setter writes the field
 * only when the new value differs from the stored one. There are no methods, no order of calls and
 * no checks between properties. The fields named in Storage are the only state that anything
 * shares.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Setting.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// Storage names the field that LINQ to SQL reads and writes directly when it loads a row,
        /// so database values go into the field without passing through this setter. DbType Time
        /// maps to a nullable TimeSpan, and null stands for a NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTMON1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTMON1
        {
            // The getter does no conversion or defaulting, so callers must handle null themselves.
            get
            {
                // Returns the stored value unchanged. This is null both when the column was NULL
                // and when nothing has been assigned.
                return this._SETSHIFTPUBLIC_OUTMON1;
            }
            // Setting is the only way, besides LINQ to SQL loading through Storage, that this
            // value changes.
            set
            {
                // Nullable comparison checks HasValue first and then the value. Stored 08:00 with
                // incoming 08:00 gives false, so nothing happens. Stored null with incoming 08:00
                // gives true, and the value is written. Null against null gives false.
                if ((this._SETSHIFTPUBLIC_OUTMON1 != value))
                {
                    // The write is the setter's only effect. Nothing is raised or validated, so
                    // any TimeSpan is accepted here, including a negative one or one longer than a
                    // day, even though a Time column holds only a time of day.
                    this._SETSHIFTPUBLIC_OUTMON1 = value;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the property above. Each SETSHIFTPUBLIC_ property maps its
        /// own Time column through its own Storage name, so reordering these declarations leaves
        /// the mapping unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INMON2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INMON2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INMON2;
            }
            set
            {
                // A repeated value such as 12:30 replacing 12:30 is skipped, so setting the same
                // time twice in a row costs only the comparison.
                if ((this._SETSHIFTPUBLIC_INMON2 != value))
                {
                    this._SETSHIFTPUBLIC_INMON2 = value;
                }
            }
        }

        /// <summary>
        /// The column type is Time, so a value read back from the database never has a day part,
        /// even if a longer TimeSpan was assigned before saving.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INMON1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INMON1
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

        /// <summary>
        /// Same Time mapping with its own field. Null is a valid value and clears the stored time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSUN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2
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

        /// <summary>
        /// Each SETSHIFTPUBLIC_ column can be null on its own. Nothing here requires the paired IN
        /// and OUT values to be set together or kept in order.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSUN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1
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

        /// <summary>
        /// A Time column maps to the nullable TimeSpan field named in Storage. The setter works as
        /// in the properties above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSUN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INSUN2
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

        /// <summary>
        /// Works the same way as the other SETSHIFTPUBLIC_ properties. Only the column and field
        /// names differ.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSUN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INSUN1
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
        /// Works the same way: the column is nullable Time, and a value is written only when it
        /// differs.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSAT2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2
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

        /// <summary>
        /// The setter does not compare this value with any other SETSHIFTPUBLIC_ value, so an OUT
        /// time earlier than an IN time is stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSAT1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1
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

        /// <summary>
        /// This is the last of the SETSHIFTPUBLIC_ Time columns. It uses the same
        /// compare-then-write setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSAT2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INSAT2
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
        /// NVarChar(20) limits only the database column. The setter does not check length, so a
        /// 25-character string is stored in the field as it is, and only a database write would
        /// meet the limit.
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
                // String != compares characters in ordinal order, not references. A separately
                // built string with the same characters counts as equal and leaves the old
                // instance in place. Null and the empty string count as different.
                if ((this._PERSON_NCODE != value))
                {
                    this._PERSON_NCODE = value;
                }
            }
        }

        /// <summary>
        /// A Date column holds no time of day. A DateTime carrying 14:30 keeps that time in the
        /// field until the row is written, but it comes back from the database with a time of
        /// midnight.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_DATESET", DbType = "Date")]
        public global::System.Nullable<System.DateTime> PERSON_DATESET
        {
            get
            {
                return this._PERSON_DATESET;
            }
            set
            {
                // Nullable DateTime comparison includes the time part. Two values on the same day
                // at different times differ, so the new one is written.
                if ((this._PERSON_DATESET != value))
                {
                    this._PERSON_DATESET = value;
                }
            }
        }

        /// <summary>
        /// NChar(10) is fixed length. SQL Server pads shorter values with spaces, so "AB" saved and
        /// read back becomes "AB" followed by eight spaces.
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
                // Because string comparison is exact, the padded "AB" plus eight spaces is not
                // equal to "AB". Assigning the trimmed form after a load therefore replaces the
                // field.
                if ((this._PERSON_PCODE != value))
                {
                    this._PERSON_PCODE = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(30) string. As with the other string columns, the setter does not
        /// enforce the length, and null stands for NULL.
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

        /// <summary>
        /// Maps an NVarChar(20) string with the same unchecked length and the same
        /// compare-then-write setter.
        /// </summary>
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
        /// A plain string column. Null and the empty string are kept as distinct values.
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
        /// Bit maps to a nullable bool, which has three states: null, true and false. Setting false
        /// over null counts as a change, and the value is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_MARITAL", DbType = "Bit")]
        public global::System.Nullable<bool> PERSON_MARITAL
        {
            get
            {
                return this._PERSON_MARITAL;
            }
            set
            {
                if ((this._PERSON_MARITAL != value))
                {
                    this._PERSON_MARITAL = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(30) string with the same setter pattern as the other string properties.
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
        /// Maps an NVarChar(30) string. The setter does not relate this value to the other PERSON_
        /// string columns.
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

        /// <summary>
        /// Int maps to a nullable int within the range of System.Int32. The setter does not check
        /// the sign or size of the number, so a negative count is stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_NCHILDEREN", DbType = "Int")]
        public global::System.Nullable<int> PERSON_NCHILDEREN
        {
            get
            {
                return this._PERSON_NCHILDEREN;
            }
            set
            {
                if ((this._PERSON_NCHILDEREN != value))
                {
                    this._PERSON_NCHILDEREN = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(30) string. Length is left for the database to enforce.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_EDU", DbType = "NVarChar(30)")]
        public string PERSON_EDU
        {
            get
            {
                return this._PERSON_EDU;
            }
            set
            {
                if ((this._PERSON_EDU != value))
                {
                    this._PERSON_EDU = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(50) string. No format check happens here, so any text up to any length
        /// reaches the field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_EMAIL", DbType = "NVarChar(50)")]
        public string PERSON_EMAIL
        {
            get
            {
                return this._PERSON_EMAIL;
            }
            set
            {
                if ((this._PERSON_EMAIL != value))
                {
                    this._PERSON_EMAIL = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) has no practical length limit, so this is the only string column here
        /// where a long value cannot be refused for its size.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_ADDRESS", DbType = "NVarChar(MAX)")]
        public string PERSON_ADDRESS
        {
            get
            {
                return this._PERSON_ADDRESS;
            }
            set
            {
                if ((this._PERSON_ADDRESS != value))
                {
                    this._PERSON_ADDRESS = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_PLACEBD", DbType = "NVarChar(20)")]
        public string PERSON_PLACEBD
        {
            get
            {
                return this._PERSON_PLACEBD;
            }
            set
            {
                if ((this._PERSON_PLACEBD != value))
                {
                    this._PERSON_PLACEBD = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(10) string. Unlike NChar(10), it is variable length, so the database
        /// does not pad short values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_PLACEB", DbType = "NVarChar(10)")]
        public string PERSON_PLACEB
        {
            get
            {
                return this._PERSON_PLACEB;
            }
            set
            {
                if ((this._PERSON_PLACEB != value))
                {
                    this._PERSON_PLACEB = value;
                }
            }
        }

        /// <summary>
        /// A second Bit column, mapped to a nullable bool. Its three states are independent of
        /// PERSON_MARITAL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_GENDER", DbType = "Bit")]
        public global::System.Nullable<bool> PERSON_GENDER
        {
            get
            {
                return this._PERSON_GENDER;
            }
            set
            {
                if ((this._PERSON_GENDER != value))
                {
                    this._PERSON_GENDER = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(30) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_NATIONALITY", DbType = "NVarChar(30)")]
        public string PERSON_NATIONALITY
        {
            get
            {
                return this._PERSON_NATIONALITY;
            }
            set
            {
                if ((this._PERSON_NATIONALITY != value))
                {
                    this._PERSON_NATIONALITY = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(10) string. The name is used as it stands.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_GILDER", DbType = "NVarChar(10)")]
        public string PERSON_GILDER
        {
            get
            {
                return this._PERSON_GILDER;
            }
            set
            {
                if ((this._PERSON_GILDER != value))
                {
                    this._PERSON_GILDER = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(10) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_RELIGION", DbType = "NVarChar(10)")]
        public string PERSON_RELIGION
        {
            get
            {
                return this._PERSON_RELIGION;
            }
            set
            {
                if ((this._PERSON_RELIGION != value))
                {
                    this._PERSON_RELIGION = value;
                }
            }
        }

        /// <summary>
        /// A Date column. Any time part in the assigned DateTime does not survive a trip through
        /// the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_BDATE", DbType = "Date")]
        public global::System.Nullable<System.DateTime> PERSON_BDATE
        {
            get
            {
                return this._PERSON_BDATE;
            }
            set
            {
                if ((this._PERSON_BDATE != value))
                {
                    this._PERSON_BDATE = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_FNAME", DbType = "NVarChar(20)")]
        public string PERSON_FNAME
        {
            get
            {
                return this._PERSON_FNAME;
            }
            set
            {
                if ((this._PERSON_FNAME != value))
                {
                    this._PERSON_FNAME = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string. This setter does not check for uniqueness across rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_IDNUM", DbType = "NVarChar(20)")]
        public string PERSON_IDNUM
        {
            get
            {
                return this._PERSON_IDNUM;
            }
            set
            {
                if ((this._PERSON_IDNUM != value))
                {
                    this._PERSON_IDNUM = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL is the only non-nullable column in this group. It maps to a plain int,
        /// which is 0 on a new object, so assigning 0 to a fresh instance is a no-op.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONALID", DbType = "Int NOT NULL")]
        public int PERSONALID
        {
            get
            {
                return this._PERSONALID;
            }
            set
            {
                // Int comparison is by value. For example, 7 replacing 7 is skipped and 8
                // replacing 7 is written.
                if ((this._PERSONALID != value))
                {
                    this._PERSONALID = value;
                }
            }
        }

        /// <summary>
        /// PERSONAL_DATESET is a separate field from PERSON_DATESET. Setting one never changes the
        /// other, even though both are Date columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_DATESET", DbType = "Date")]
        public global::System.Nullable<System.DateTime> PERSONAL_DATESET
        {
            get
            {
                return this._PERSONAL_DATESET;
            }
            set
            {
                if ((this._PERSONAL_DATESET != value))
                {
                    this._PERSONAL_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(50) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_FAMILY", DbType = "NVarChar(50)")]
        public string PERSONAL_FAMILY
        {
            get
            {
                return this._PERSONAL_FAMILY;
            }
            set
            {
                if ((this._PERSONAL_FAMILY != value))
                {
                    this._PERSONAL_FAMILY = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(30) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_NAME", DbType = "NVarChar(30)")]
        public string PERSONAL_NAME
        {
            get
            {
                return this._PERSONAL_NAME;
            }
            set
            {
                if ((this._PERSONAL_NAME != value))
                {
                    this._PERSONAL_NAME = value;
                }
            }
        }

        /// <summary>
        /// A Date column mapped to a nullable DateTime. Null clears it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_WBDATE", DbType = "Date")]
        public global::System.Nullable<System.DateTime> PERSONAL_WBDATE
        {
            get
            {
                return this._PERSONAL_WBDATE;
            }
            set
            {
                if ((this._PERSONAL_WBDATE != value))
                {
                    this._PERSONAL_WBDATE = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_TCOOPERATION", DbType = "NVarChar(20)")]
        public string PERSONAL_TCOOPERATION
        {
            get
            {
                return this._PERSONAL_TCOOPERATION;
            }
            set
            {
                if ((this._PERSONAL_TCOOPERATION != value))
                {
                    this._PERSONAL_TCOOPERATION = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(15) holds text, so any amount-like content stays a string and is not parsed or
        /// checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_PPAYMENT", DbType = "NVarChar(15)")]
        public string PERSONAL_PPAYMENT
        {
            get
            {
                return this._PERSONAL_PPAYMENT;
            }
            set
            {
                if ((this._PERSONAL_PPAYMENT != value))
                {
                    this._PERSONAL_PPAYMENT = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(15) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_WORKHOUSE", DbType = "NVarChar(15)")]
        public string PERSONAL_WORKHOUSE
        {
            get
            {
                return this._PERSONAL_WORKHOUSE;
            }
            set
            {
                if ((this._PERSONAL_WORKHOUSE != value))
                {
                    this._PERSONAL_WORKHOUSE = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_TTAX", DbType = "NVarChar(20)")]
        public string PERSONAL_TTAX
        {
            get
            {
                return this._PERSONAL_TTAX;
            }
            set
            {
                if ((this._PERSONAL_TTAX != value))
                {
                    this._PERSONAL_TTAX = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_TINSURANCE", DbType = "NVarChar(20)")]
        public string PERSONAL_TINSURANCE
        {
            get
            {
                return this._PERSONAL_TINSURANCE;
            }
            set
            {
                if ((this._PERSONAL_TINSURANCE != value))
                {
                    this._PERSONAL_TINSURANCE = value;
                }
            }
        }

        /// <summary>
        /// TinyInt maps to a nullable byte, which holds 0 to 255. Assigning an int needs a cast,
        /// and in an unchecked context (byte)300 becomes 44 (300 minus 256) before it ever reaches
        /// this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_AMOUNTWHPM", DbType = "TinyInt")]
        public global::System.Nullable<byte> PERSONAL_AMOUNTWHPM
        {
            get
            {
                return this._PERSONAL_AMOUNTWHPM;
            }
            set
            {
                if ((this._PERSONAL_AMOUNTWHPM != value))
                {
                    this._PERSONAL_AMOUNTWHPM = value;
                }
            }
        }

        /// <summary>
        /// A nullable int column, unlike the NVarChar(15) PERSONAL_PPAYMENT string. Arithmetic on
        /// it must handle null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_BPAYMENT", DbType = "Int")]
        public global::System.Nullable<int> PERSONAL_BPAYMENT
        {
            get
            {
                return this._PERSONAL_BPAYMENT;
            }
            set
            {
                if ((this._PERSONAL_BPAYMENT != value))
                {
                    this._PERSONAL_BPAYMENT = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(30) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_ENTERPRISE", DbType = "NVarChar(30)")]
        public string PERSONAL_ENTERPRISE
        {
            get
            {
                return this._PERSONAL_ENTERPRISE;
            }
            set
            {
                if ((this._PERSONAL_ENTERPRISE != value))
                {
                    this._PERSONAL_ENTERPRISE = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_GNAME", DbType = "NVarChar(20)")]
        public string PERSONAL_GNAME
        {
            get
            {
                return this._PERSONAL_GNAME;
            }
            set
            {
                if ((this._PERSONAL_GNAME != value))
                {
                    this._PERSONAL_GNAME = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(30) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_JOB", DbType = "NVarChar(30)")]
        public string PERSONAL_JOB
        {
            get
            {
                return this._PERSONAL_JOB;
            }
            set
            {
                if ((this._PERSONAL_JOB != value))
                {
                    this._PERSONAL_JOB = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(30) keeps this value as text, so leading zeros in it are preserved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_INSNUMBER", DbType = "NVarChar(30)")]
        public string PERSONAL_INSNUMBER
        {
            get
            {
                return this._PERSONAL_INSNUMBER;
            }
            set
            {
                if ((this._PERSONAL_INSNUMBER != value))
                {
                    this._PERSONAL_INSNUMBER = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_A2NUMBER", DbType = "NVarChar(20)")]
        public string PERSONAL_A2NUMBER
        {
            get
            {
                return this._PERSONAL_A2NUMBER;
            }
            set
            {
                if ((this._PERSONAL_A2NUMBER != value))
                {
                    this._PERSONAL_A2NUMBER = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string. It is independent of PERSONAL_A2NUMBER.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_A1NUMBER", DbType = "NVarChar(20)")]
        public string PERSONAL_A1NUMBER
        {
            get
            {
                return this._PERSONAL_A1NUMBER;
            }
            set
            {
                if ((this._PERSONAL_A1NUMBER != value))
                {
                    this._PERSONAL_A1NUMBER = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string. The name is used as it stands.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_NPERSSONAL", DbType = "NVarChar(20)")]
        public string PERSONAL_NPERSSONAL
        {
            get
            {
                return this._PERSONAL_NPERSSONAL;
            }
            set
            {
                if ((this._PERSONAL_NPERSSONAL != value))
                {
                    this._PERSONAL_NPERSSONAL = value;
                }
            }
        }

        /// <summary>
        /// Maps an NVarChar(20) string with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_USID", DbType = "NVarChar(20)")]
        public string USID
        {
            get
            {
                return this._USID;
            }
            set
            {
                if ((this._USID != value))
                {
                    this._USID = value;
                }
            }
        }

        /// <summary>
        /// Image maps to System.Data.Linq.Binary, a reference type, so null stands for a NULL
        /// column and is a valid value to assign.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PICTURE_PICTURE", DbType = "Image")]
        public global::System.Data.Linq.Binary PICTURE_PICTURE
        {
            get
            {
                return this._PICTURE_PICTURE;
            }
            set
            {
                // The comparison uses Binary's own equality rather than a raw byte-array
                // reference, so one picture with the same bytes does not replace another.
                if ((this._PICTURE_PICTURE != value))
                {
                    this._PICTURE_PICTURE = value;
                }
            }
        }

        /// <summary>
        /// A Date column tied to the picture group, kept in its own field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PICTURE_DATESET", DbType = "Date")]
        public global::System.Nullable<System.DateTime> PICTURE_DATESET
        {
            get
            {
                return this._PICTURE_DATESET;
            }
            set
            {
                if ((this._PICTURE_DATESET != value))
                {
                    this._PICTURE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Starts the LOAN_ columns. Each maps its own nullable field, and none is computed from
        /// another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_DATESET", DbType = "Date")]
        public global::System.Nullable<System.DateTime> LOAN_DATESET
        {
            get
            {
                return this._LOAN_DATESET;
            }
            set
            {
                if ((this._LOAN_DATESET != value))
                {
                    this._LOAN_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Maps a nullable int. The setter does not relate it to LOAN_LAMOUNT or LOAN_INSAMOUNT.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSARECEIVED", DbType = "Int")]
        public global::System.Nullable<int> LOAN_INSARECEIVED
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
        /// A Date column mapped to a nullable DateTime. The time part is dropped by the column
        /// type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSBDATE", DbType = "Date")]
        public global::System.Nullable<System.DateTime> LOAN_INSBDATE
        {
            get
            {
                return this._LOAN_INSBDATE;
            }
            set
            {
                if ((this._LOAN_INSBDATE != value))
                {
                    this._LOAN_INSBDATE = value;
                }
            }
        }

        /// <summary>
        /// Float maps to a nullable double. 1500.5 replacing 1500.5 is skipped. NaN never equals
        /// itself, so assigning NaN over NaN still counts as a change and is written each time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSAMOUNT", DbType = "Float")]
        public global::System.Nullable<double> LOAN_INSAMOUNT
        {
            get
            {
                return this._LOAN_INSAMOUNT;
            }
            set
            {
                if ((this._LOAN_INSAMOUNT != value))
                {
                    this._LOAN_INSAMOUNT = value;
                }
            }
        }

        /// <summary>
        /// Int maps to a nullable int, so whole amounts only, unlike the double LOAN_INSAMOUNT. A
        /// fractional value must be rounded or cast by the caller first.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_LAMOUNT", DbType = "Int")]
        public global::System.Nullable<int> LOAN_LAMOUNT
        {
            get
            {
                return this._LOAN_LAMOUNT;
            }
            set
            {
                if ((this._LOAN_LAMOUNT != value))
                {
                    this._LOAN_LAMOUNT = value;
                }
            }
        }

        /// <summary>
        /// A Date column with the same compare-then-write setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_LRDATE", DbType = "Date")]
        public global::System.Nullable<System.DateTime> LOAN_LRDATE
        {
            get
            {
                return this._LOAN_LRDATE;
            }
            set
            {
                if ((this._LOAN_LRDATE != value))
                {
                    this._LOAN_LRDATE = value;
                }
            }
        }

        /// <summary>
        /// Starts the MISSION_ columns, which mix Date and Time types in separate fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_DATESET", DbType = "Date")]
        public global::System.Nullable<System.DateTime> MISSION_DATESET
        {
            get
            {
                return this._MISSION_DATESET;
            }
            set
            {
                if ((this._MISSION_DATESET != value))
                {
                    this._MISSION_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Nothing in this setter compares MISSION_EDATE with MISSION_SDATE, so an end before a
        /// start is stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_EDATE", DbType = "Date")]
        public global::System.Nullable<System.DateTime> MISSION_EDATE
        {
            get
            {
                return this._MISSION_EDATE;
            }
            set
            {
                if ((this._MISSION_EDATE != value))
                {
                    this._MISSION_EDATE = value;
                }
            }
        }

        /// <summary>
        /// A Date column mapped to a nullable DateTime, with the standard setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_SDATE", DbType = "Date")]
        public global::System.Nullable<System.DateTime> MISSION_SDATE
        {
            get
            {
                return this._MISSION_SDATE;
            }
            set
            {
                if ((this._MISSION_SDATE != value))
                {
                    this._MISSION_SDATE = value;
                }
            }
        }

        /// <summary>
        /// A Time column mapped to a nullable TimeSpan. It is set apart from the Date columns, so a
        /// date and a time of day are held in two fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_TEXIT", DbType = "Time")]
        public global::System.Nullable<System.TimeSpan> MISSION_TEXIT
        {
            get
            {
                return this._MISSION_TEXIT;
            }
            set
            {
                if ((this._MISSION_TEXIT != value))
                {
                    this._MISSION_TEXIT = value;
                }
            }
        }

        /// <summary>
        /// A Time column. The setter does not check it against MISSION_TEXIT.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_TENTRY", DbType = "Time")]
        public global::System.Nullable<System.TimeSpan> MISSION_TENTRY
        {
            get
            {
                return this._MISSION_TENTRY;
            }
            set
            {
                if ((this._MISSION_TENTRY != value))
                {
                    this._MISSION_TENTRY = value;
                }
            }
        }

        /// <summary>
        /// The property type is a List of nullable DateTime rather than a single value. The getter
        /// returns the stored list itself, so a caller's Add or Remove changes this object without
        /// going through the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TELL_DATESET", DbType = "Date")]
        public global::System.Collections.Generic.List<global::System.Nullable<System.DateTime>> TELL_DATESET
        {
            get
            {
                return this._TELL_DATESET;
            }
            set
            {
                // List != compares references only. A new list holding the same items still
                // replaces the stored one, while setting the same list instance again is skipped.
                // Null can be assigned.
                if ((this._TELL_DATESET != value))
                {
                    this._TELL_DATESET = value;
                }
            }
        }

        /// <summary>
        /// A List of strings kept in a field of its own. Setting it leaves TELL_DATESET unchanged,
        /// and nothing here keeps the two lists the same length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TELL_TELL", DbType = "NVarChar(20)")]
        public global::System.Collections.Generic.List<string> TELL_TELL
        {
            get
            {
                return this._TELL_TELL;
            }
            set
            {
                // The comparison is by reference, as with TELL_DATESET. Changes made to the items
                // inside the stored list are never seen by this check.
                if ((this._TELL_TELL != value))
                {
                    this._TELL_TELL = value;
                }
            }
        }
    }
}
