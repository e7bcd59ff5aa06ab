/*
 * Maps a wide set of database columns onto the PersonalTableNew partial class through LINQ to SQL
 * Column attributes, so that personal, loan, mission, contact, leave and legal-status values sit
 * side by side in one flat object. Each property reads and writes the field named in its Storage
 * setting. When LINQ to SQL fills an object from a row it writes those fields directly, so these
 * setters run only when other code assigns the properties. Each setter stores a value only if it
 * differs under the `!=` operator of its type, and it raises no change notification, so
 * assignments are silent and can happen in any order. All value-typed columns except PERSONALID
 * use Nullable types, so a SQL NULL arrives as null rather than as a default such as 0 or false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Windows;
using DataBase;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
namespace Clock.Class
{
    public partial class PersonalTableNew
    {

        /// <summary>
        /// Int column held as `int?`. Null stands for a SQL NULL and stays distinct from 0, so an
        /// unknown count and a count of zero never collapse into the same value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_NCHILDEREN", DbType = "Int")]
        public Nullable<int> PERSON_NCHILDEREN
        {
            get
            {
                return this._PERSON_NCHILDEREN;
            }
            set
            {
                // Lifted `!=` on `int?`: null against 0 counts as different, so setting 0 over a
                // null field writes it. Setting null over null skips the assignment.
                if ((this._PERSON_NCHILDEREN != value))
                {
                    this._PERSON_NCHILDEREN = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(30) column. The declared width gives the most characters the column holds; the
        /// setter itself accepts any string, including null and empty.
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
                // String `!=` compares contents ordinally, not references. An equal string built
                // elsewhere therefore leaves the stored instance in place, while "A" against "a"
                // counts as a change and is stored.
                if ((this._PERSON_EDU != value))
                {
                    this._PERSON_EDU = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(50) text column. The setter stores any string as given, with no format or
        /// length check before assignment.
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
        /// NVarChar(MAX) gives this column no fixed length bound, unlike most text columns here,
        /// which declare a width between 10 and 50.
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
        /// NVarChar(20) text column. It is separate from PERSON_PLACEB below, which has half this
        /// declared width.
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
        /// NVarChar(10) text column, the narrowest width used in this class alongside PERSON_GILDER
        /// and PERSON_RELIGION.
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
        /// Bit column held as `bool?`, so it has three states: true, false and null. Code reading
        /// it must handle null as well as the two flags.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_GENDER", DbType = "Bit")]
        public Nullable<bool> PERSON_GENDER
        {
            get
            {
                return this._PERSON_GENDER;
            }
            set
            {
                // Lifted `bool?` comparison treats false and null as different. Clearing a false
                // value to null therefore writes, and callers can tell an unset flag from a false
                // one.
                if ((this._PERSON_GENDER != value))
                {
                    this._PERSON_GENDER = value;
                }
            }
        }

        /// <summary>
        /// Bit column held as `bool?`. Like PERSON_GENDER it can be true, false or null, and the
        /// setter stores null without change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_STATE", DbType = "Bit")]
        public Nullable<bool> PERSONAL_STATE
        {
            get
            {
                return this._PERSONAL_STATE;
            }
            set
            {
                if ((this._PERSONAL_STATE != value))
                {
                    this._PERSONAL_STATE = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(30) text column. An assignment stores whatever string is passed, with no
        /// trimming.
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
        /// NVarChar(10) text column. The setter keeps the exact casing and whitespace of the
        /// assigned string.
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
        /// NVarChar(10) text column. Like the other string columns, it holds null until assigned or
        /// loaded.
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
        /// Uses the short `Column` name made available by the System.Data.Linq.Mapping using
        /// directive. It is the same attribute as the fully qualified form on the other properties.
        /// The SQL Date type carries no time of day.
        /// </summary>
        [Column(Storage = "_PERSON_BDATE", DbType = "Date")]
        public System.Nullable<global::System.DateTime> PERSON_BDATE
        {
            get
            {
                return this._PERSON_BDATE;
            }
            set
            {
                // `DateTime?` equality compares ticks only and ignores Kind. A Local value and a
                // Utc value with the same ticks count as equal, so the second assignment is
                // skipped.
                if ((this._PERSON_BDATE != value))
                {
                    this._PERSON_BDATE = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(20) text column.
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
        /// Held as NVarChar(20) text rather than a number. Leading zeros and non-digit characters
        /// survive as assigned.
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
        /// The only property here with a non-nullable type, matching the `Int NOT NULL` column. A
        /// new instance holds 0 until it is assigned or loaded. This attribute sets neither
        /// IsPrimaryKey nor IsDbGenerated.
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
                // Plain int comparison. Assigning the value already held, including the default 0,
                // leaves the field untouched.
                if ((this._PERSONALID != value))
                {
                    this._PERSONALID = value;
                }
            }
        }

        /// <summary>
        /// Date column held as `DateTime?`. Null means no date is stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_DATESET", DbType = "Date")]
        public System.Nullable<global::System.DateTime> PERSONAL_DATESET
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
        /// NVarChar(50) text column. Its width is wider than PERSONAL_NAME's 30.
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
        /// NVarChar(30) text column.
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
        /// Date column held as `DateTime?`. A time of day set here is not kept by a SQL Date
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_WBDATE", DbType = "Date")]
        public System.Nullable<global::System.DateTime> PERSONAL_WBDATE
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
        /// NVarChar(20) text column.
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
        /// Stored as NVarChar(15) text, not as a number. Any arithmetic on it needs the caller to
        /// parse the string first, whereas PERSONAL_BPAYMENT is already an int.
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
        /// NVarChar(15) text column.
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
        /// NVarChar(20) text column.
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
        /// NVarChar(20) text column.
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
        /// TinyInt column held as `byte?`, so values range from 0 to 255. An int assigned through
        /// an unchecked cast wraps: (byte)300 becomes 44, since 300 − 256 = 44.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_AMOUNTWHPM", DbType = "TinyInt")]
        public Nullable<byte> PERSONAL_AMOUNTWHPM
        {
            get
            {
                return this._PERSONAL_AMOUNTWHPM;
            }
            set
            {
                // Lifted `byte?` comparison: null against 0 differs, so 0 is written over null.
                if ((this._PERSONAL_AMOUNTWHPM != value))
                {
                    this._PERSONAL_AMOUNTWHPM = value;
                }
            }
        }

        /// <summary>
        /// Int column held as `int?`. Unlike PERSONAL_PPAYMENT, it can be used in arithmetic
        /// directly once checked for null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_BPAYMENT", DbType = "Int")]
        public Nullable<int> PERSONAL_BPAYMENT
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
        /// NVarChar(30) text column.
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
        /// NVarChar(20) text column.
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
        /// NVarChar(30) text column.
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
        /// NVarChar(30) text column, wider than the A1 and A2 number columns at 20.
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
        /// NVarChar(20) text column, held as text so leading zeros are kept.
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
        /// NVarChar(20) text column with the same width and handling as PERSONAL_A2NUMBER.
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
        /// NVarChar(20) text column.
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
        /// The Storage string must match the backing field's name exactly. Renaming either the
        /// field or the string alone breaks the mapping when LINQ to SQL resolves it. NVarChar(Max)
        /// gives the column no length bound.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DesctiptionSet", DbType = "NVarChar(Max)")]
        public string DesctiptionSet
        {
            get
            {
                return this._DesctiptionSet;
            }
            set
            {
                if ((this._DesctiptionSet != value))
                {
                    this._DesctiptionSet = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(20) text column, held as a string rather than an int.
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
        /// Image column held as System.Data.Linq.Binary, which wraps a byte array. Null means no
        /// image bytes are stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PICTURE_PICTURE", DbType = "Image")]
        public Binary PICTURE_PICTURE
        {
            get
            {
                return this._PICTURE_PICTURE;
            }
            set
            {
                // Binary overloads `!=` to compare byte contents. A new Binary with identical
                // bytes therefore does not replace the stored one.
                if ((this._PICTURE_PICTURE != value))
                {
                    this._PICTURE_PICTURE = value;
                }
            }
        }

        /// <summary>
        /// Date column held as `DateTime?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PICTURE_DATESET", DbType = "Date")]
        public System.Nullable<global::System.DateTime> PICTURE_DATESET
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
        /// Date column held as `DateTime?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_DATESET", DbType = "Date")]
        public System.Nullable<global::System.DateTime> LOAN_DATESET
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
        /// Int column held as `int?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSANUMBER", DbType = "Int")]
        public Nullable<int> LOAN_INSANUMBER
        {
            get
            {
                return this._LOAN_INSANUMBER;
            }
            set
            {
                if ((this._LOAN_INSANUMBER != value))
                {
                    this._LOAN_INSANUMBER = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) text column with no length bound.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_DESCRIPTION", DbType = "NVarChar(MAX)")]
        public string LOAN_DESCRIPTION
        {
            get
            {
                return this._LOAN_DESCRIPTION;
            }
            set
            {
                if ((this._LOAN_DESCRIPTION != value))
                {
                    this._LOAN_DESCRIPTION = value;
                }
            }
        }

        /// <summary>
        /// Date column held as `DateTime?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSBDATE", DbType = "Date")]
        public System.Nullable<global::System.DateTime> LOAN_INSBDATE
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
        /// SQL Float maps to a .NET double. Both are binary floating point, so an amount such as
        /// 0.1 is not held exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSAMOUNT", DbType = "Float")]
        public Nullable<double> LOAN_INSAMOUNT
        {
            get
            {
                return this._LOAN_INSAMOUNT;
            }
            set
            {
                // Double comparison is exact: 0.1 + 0.2 gives 0.30000000000000004, which counts as
                // different from 0.3 and is written. NaN compares unequal even to itself, so
                // assigning NaN over NaN still writes.
                if ((this._LOAN_INSAMOUNT != value))
                {
                    this._LOAN_INSAMOUNT = value;
                }
            }
        }

        /// <summary>
        /// Float column held as `double?`, with the same rounding and comparison behavior as
        /// LOAN_INSAMOUNT.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_LAMOUNT", DbType = "Float")]
        public Nullable<double> LOAN_LAMOUNT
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
        /// Date column held as `DateTime?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_LRDATE", DbType = "Date")]
        public System.Nullable<global::System.DateTime> LOAN_LRDATE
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
        /// DbType is written in lower case ("int"). It names the same SQL type as "Int" elsewhere.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_NAMEID", DbType = "int")]
        public Nullable<int> LOAN_NAMEID
        {
            get
            {
                return this._LOAN_NAMEID;
            }
            set
            {
                if ((this._LOAN_NAMEID != value))
                {
                    this._LOAN_NAMEID = value;
                }
            }
        }

        /// <summary>
        /// Date column held as `DateTime?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_DATESET", DbType = "Date")]
        public System.Nullable<global::System.DateTime> MISSION_DATESET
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
        /// Neither this setter nor MISSION_SDATE's compares the two dates, so any pair is stored in
        /// the order given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_EDATE", DbType = "Date")]
        public System.Nullable<global::System.DateTime> MISSION_EDATE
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
        /// Date column held as `DateTime?`, stored independently of MISSION_EDATE.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_SDATE", DbType = "Date")]
        public System.Nullable<global::System.DateTime> MISSION_SDATE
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
        /// Time column held as `TimeSpan?`. SQL time covers 00:00:00 to 23:59:59.9999999, so a
        /// TimeSpan of one day or more, or a negative one, lies outside that range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_TEXIT", DbType = "Time")]
        public Nullable<global::System.TimeSpan> MISSION_TEXIT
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
        /// Time column held as `TimeSpan?`. The setter does not relate it to MISSION_TEXIT.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_TENTRY", DbType = "Time")]
        public Nullable<global::System.TimeSpan> MISSION_TENTRY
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
        /// Int column held as `int?`, with "int" in lower case as in LOAN_NAMEID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_TYPE", DbType = "int")]
        public Nullable<int> MISSION_TYPE
        {
            get
            {
                return this._MISSION_TYPE;
            }
            set
            {
                if ((this._MISSION_TYPE != value))
                {
                    this._MISSION_TYPE = value;
                }
            }
        }

        /// <summary>
        /// Int column held as `int?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DBId", DbType = "int")]
        public Nullable<int> DBId
        {
            get
            {
                return this._DBId;
            }
            set
            {
                if ((this._DBId != value))
                {
                    this._DBId = value;
                }
            }
        }

        /// <summary>
        /// Holds a `List&lt;DateTime?&gt;`, so a single property carries many dates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TELL_DATESET", DbType = "Date")]
        public List<DateTime?> TELL_DATESET
        {
            get
            {
                return this._TELL_DATESET;
            }
            set
            {
                // `List` `!=` compares references. Reassigning the same list skips the store, a
                // new list with equal items counts as a change, and edits made inside the held
                // list never pass through this setter.
                if ((this._TELL_DATESET != value))
                {
                    this._TELL_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Holds a `List&lt;string&gt;`. Nothing in this class ties its length or order to
        /// TELL_DATESET.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TELL_TELL", DbType = "NVarChar(20)")]
        public List<string> TELL_TELL
        {
            get
            {
                return this._TELL_TELL;
            }
            set
            {
                // Reference comparison as in TELL_DATESET. The list is stored as passed, so the
                // caller and this object share the same instance afterward.
                if ((this._TELL_TELL != value))
                {
                    this._TELL_TELL = value;
                }
            }
        }

        /// <summary>
        /// Date column held as `DateTime?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_DATESET", DbType = "Date")]
        public System.Nullable<global::System.DateTime> LEAVE_DATESET
        {
            get
            {
                return this._LEAVE_DATESET;
            }
            set
            {
                if ((this._LEAVE_DATESET != value))
                {
                    this._LEAVE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Bit column held as `bool?`: true, false or null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_FULLTIME", DbType = "Bit")]
        public Nullable<bool> LEAVE_FULLTIME
        {
            get
            {
                return this._LEAVE_FULLTIME;
            }
            set
            {
                if ((this._LEAVE_FULLTIME != value))
                {
                    this._LEAVE_FULLTIME = value;
                }
            }
        }

        /// <summary>
        /// Int column held as `int?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_TYPELEAVE", DbType = "Int")]
        public Nullable<int> LEAVE_TYPELEAVE
        {
            get
            {
                return this._LEAVE_TYPELEAVE;
            }
            set
            {
                if ((this._LEAVE_TYPELEAVE != value))
                {
                    this._LEAVE_TYPELEAVE = value;
                }
            }
        }

        /// <summary>
        /// Time column held as `TimeSpan?`, limited by SQL time to within one day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_ETIME", DbType = "Time")]
        public Nullable<global::System.TimeSpan> LEAVE_ETIME
        {
            get
            {
                return this._LEAVE_ETIME;
            }
            set
            {
                if ((this._LEAVE_ETIME != value))
                {
                    this._LEAVE_ETIME = value;
                }
            }
        }

        /// <summary>
        /// Time column held as `TimeSpan?`. Nothing here checks it against LEAVE_ETIME.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_STIME", DbType = "Time")]
        public Nullable<global::System.TimeSpan> LEAVE_STIME
        {
            get
            {
                return this._LEAVE_STIME;
            }
            set
            {
                if ((this._LEAVE_STIME != value))
                {
                    this._LEAVE_STIME = value;
                }
            }
        }

        /// <summary>
        /// Date column held as `DateTime?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_DATEEND", DbType = "Date")]
        public System.Nullable<global::System.DateTime> LEAVE_DATEEND
        {
            get
            {
                return this._LEAVE_DATEEND;
            }
            set
            {
                if ((this._LEAVE_DATEEND != value))
                {
                    this._LEAVE_DATEEND = value;
                }
            }
        }

        /// <summary>
        /// Date column held as `DateTime?`. It is stored independently of LEAVE_DATEEND, with no
        /// ordering check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_DATESTART", DbType = "Date")]
        public System.Nullable<global::System.DateTime> LEAVE_DATESTART
        {
            get
            {
                return this._LEAVE_DATESTART;
            }
            set
            {
                if ((this._LEAVE_DATESTART != value))
                {
                    this._LEAVE_DATESTART = value;
                }
            }
        }

        /// <summary>
        /// Float column held as `double?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_BRWORKRS", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPRIVATE_BRWORKRS
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_BRWORKRS;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_BRWORKRS != value))
                {
                    this._LEGALSTATUSPRIVATE_BRWORKRS = value;
                }
            }
        }

        /// <summary>
        /// Date column held as `DateTime?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_DATESET", DbType = "Date")]
        public System.Nullable<global::System.DateTime> LEGALSTATUSPRIVATE_DATESET
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_DATESET;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_DATESET != value))
                {
                    this._LEGALSTATUSPRIVATE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Float column held as `double?`. The setter does not clamp, so 150 or −5 is stored as
        /// given, and nothing here fixes whether the scale is 0–1 or 0–100.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_ABSENTPERCENT", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ABSENTPERCENT;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_ABSENTPERCENT != value))
                {
                    this._LEGALSTATUSPRIVATE_ABSENTPERCENT = value;
                }
            }
        }

        /// <summary>
        /// Float column held as `double?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_TRANSPORTATION", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPRIVATE_TRANSPORTATION
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_TRANSPORTATION;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_TRANSPORTATION != value))
                {
                    this._LEGALSTATUSPRIVATE_TRANSPORTATION = value;
                }
            }
        }

        /// <summary>
        /// Float column held as `double?`.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_BON", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPRIVATE_BON
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_BON;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_BON != value))
                {
                    this._LEGALSTATUSPRIVATE_BON = value;
                }
            }
        }

        /// <summary>
        /// Float column held as `double?`. Like every property in this class, it raises no
        /// notification when it changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_MADVANCE", DbType = "Float")]
        public Nullable<double> LEGALSTATUSPRIVATE_MADVANCE
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_MADVANCE;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_MADVANCE != value))
                {
                    this._LEGALSTATUSPRIVATE_MADVANCE = value;
                }
            }
        }
    }



}
