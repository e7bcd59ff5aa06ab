/*
 * Adds LINQ to SQL column-mapped properties to the PersonalTableNew partial class. They lay a
 * person's record side by side with loan, mission, phone, leave and private legal-status fields as
 * one flat row shape. Each property pairs a ColumnAttribute with a getter and a setter. The
 * attribute's Storage names the backing field that LINQ to SQL reads and writes directly when it
 * fills an instance. The getter returns that field, and the setter writes it only when the new
 * value differs. No setter raises change notifications, validates length or range, or touches any
 * other property, so the properties can be set in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace StandardPayroll.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// PERSON_NATIONALITY maps to an NVarChar(30) column. The setter does not trim or check
        /// length, so a 40-character string is held here unchanged; the 30-character limit is only
        /// declared in the attribute.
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
                // String inequality is ordinal and case-sensitive. Assigning "ab" over "ab" skips
                // the write, while "ab" over "AB", or "" over null, assigns. Nothing else runs on
                // assignment, so a skipped write changes nothing observable. The same
                // compare-then-assign pattern repeats in every setter below.
                if ((this._PERSON_NATIONALITY != value))
                {
                    this._PERSON_NATIONALITY = value;
                }
            }
        }

        /// <summary>
        /// PERSON_GILDER is a short NVarChar(10) string. The getter returns whatever the field
        /// holds, null included, without supplying a default.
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
        /// PERSON_RELIGION, also NVarChar(10), follows the same rules as the other string columns:
        /// no length check and no notification when it changes.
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
        /// PERSON_BDATE maps a SQL Date to a nullable DateTime. The setter does not strip the time
        /// of day, so an assigned value keeps its hours and minutes in memory.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_BDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> PERSON_BDATE
        {
            get
            {
                return this._PERSON_BDATE;
            }
            set
            {
                // This is a lifted comparison on Nullable<DateTime>. Null against null counts as
                // equal and skips the write, while null against any date counts as different and
                // assigns. Two DateTimes with equal ticks but a different Kind compare equal, so
                // the held Kind stays as it was.
                if ((this._PERSON_BDATE != value))
                {
                    this._PERSON_BDATE = value;
                }
            }
        }

        /// <summary>
        /// PERSON_FNAME is declared as NVarChar(20), narrower than the 30 of PERSONAL_NAME. The
        /// setter accepts any length, though.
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
        /// PERSON_IDNUM is stored as text, not as a number, so a value such as "0012" keeps its
        /// leading zeros. The setter compares it character by character.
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
        /// PERSONALID is the only mapping here declared NOT NULL and typed as a plain int. Before
        /// any assignment, it reads 0 rather than null.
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
                // Because the field starts at 0, assigning 0 to a fresh instance is treated as no
                // change and skips the write.
                if ((this._PERSONALID != value))
                {
                    this._PERSONALID = value;
                }
            }
        }

        /// <summary>
        /// PERSONAL_DATESET is a nullable Date. Like the other DATESET columns below, it is set
        /// only by callers; nothing here fills it in automatically.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> PERSONAL_DATESET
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
        /// PERSONAL_FAMILY allows 50 characters in its declared column type, wider than the 30 of
        /// PERSONAL_NAME.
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
        /// PERSONAL_NAME is declared as NVarChar(30). It is kept apart from PERSONAL_FAMILY, and no
        /// combined name is built here.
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
        /// PERSONAL_WBDATE is a nullable Date. No ordering is enforced against
        /// PERSONAL_DATEENDEMPLOY or any other date in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_WBDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> PERSONAL_WBDATE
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
        /// PERSONAL_TCOOPERATION holds up to 20 characters as declared. Null and empty string count
        /// as different values in the setter.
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
        /// PERSONAL_PPAYMENT is text (NVarChar(15)), not a number. Any arithmetic on it needs
        /// parsing by the caller.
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
        /// PERSONAL_WORKHOUSE is declared as NVarChar(15), and the setter stores it as given.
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
        /// PERSONAL_TTAX is text of up to 20 characters, held without parsing or validation.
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
        /// PERSONAL_TINSURANCE mirrors PERSONAL_TTAX: NVarChar(20) text, held as given.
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
        /// PERSONAL_AMOUNTWHPM maps TinyInt to a nullable byte, so it can only hold 0 to 255 or
        /// null. A caller converting from int must cast, and in the default unchecked context a
        /// cast of 300 wraps to 44.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_AMOUNTWHPM", DbType = "TinyInt")]
        public System.Nullable<byte> PERSONAL_AMOUNTWHPM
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
        /// PERSONAL_BPAYMENT carries a SQL float as a nullable double, so values such as 0.1 are
        /// binary approximations and are compared exactly in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_BPAYMENT", DbType = "float")]
        public System.Nullable<double> PERSONAL_BPAYMENT
        {
            get
            {
                return this._PERSONAL_BPAYMENT;
            }
            set
            {
                // For double, NaN never equals itself, so assigning NaN over a held NaN still
                // writes. By contrast, 0.0 and -0.0 compare equal, so switching between them does
                // not write.
                if ((this._PERSONAL_BPAYMENT != value))
                {
                    this._PERSONAL_BPAYMENT = value;
                }
            }
        }

        /// <summary>
        /// PERSONAL_ENTERPRISE is declared as NVarChar(30) and behaves like the other bounded
        /// string columns.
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
        /// PERSONAL_SematJob is NVarChar(Max), so its column has no declared length limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_SematJob", DbType = "NVarChar(Max)")]
        public string PERSONAL_SematJob
        {
            get
            {
                return this._PERSONAL_SematJob;
            }
            set
            {
                if ((this._PERSONAL_SematJob != value))
                {
                    this._PERSONAL_SematJob = value;
                }
            }
        }

        /// <summary>
        /// EmployeGroupName is unbounded text. It is a separate value from the int
        /// PERSONAL_GroupEmployee further down, and no code here keeps the two in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EmployeGroupName", DbType = "NVarChar(MAX)")]
        public string EmployeGroupName
        {
            get
            {
                return this._EmployeGroupName;
            }
            set
            {
                if ((this._EmployeGroupName != value))
                {
                    this._EmployeGroupName = value;
                }
            }
        }


        /// <summary>
        /// LastBillAmount is a nullable double. Null means no value was loaded or set, which is
        /// distinct from 0.0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastBillAmount", DbType = "Float")]
        public System.Nullable<double> LastBillAmount
        {
            get
            {
                return this._LastBillAmount;
            }
            set
            {
                // Null over null skips the write, and 0.0 over null writes, because the lifted !=
                // treats null and 0.0 as different.
                if ((this._LastBillAmount != value))
                {
                    this._LastBillAmount = value;
                }
            }
        }

        /// <summary>
        /// TasviehSanavat is a nullable double. It is stored as given, with no rounding or sign
        /// check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TasviehSanavat", DbType = "Float")]
        public System.Nullable<double> TasviehSanavat
        {
            get
            {
                return this._TasviehSanavat;
            }
            set
            {
                if ((this._TasviehSanavat != value))
                {
                    this._TasviehSanavat = value;
                }
            }
        }

        /// <summary>
        /// TasviehIdi is a nullable double held independently of the other Tasvieh values; no total
        /// is kept.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TasviehIdi", DbType = "Float")]
        public System.Nullable<double> TasviehIdi
        {
            get
            {
                return this._TasviehIdi;
            }
            set
            {
                if ((this._TasviehIdi != value))
                {
                    this._TasviehIdi = value;
                }
            }
        }

        /// <summary>
        /// TasviehMorkhasi is a nullable double, like TasviehSanavat and TasviehIdi.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TasviehMorkhasi", DbType = "Float")]
        public System.Nullable<double> TasviehMorkhasi
        {
            get
            {
                return this._TasviehMorkhasi;
            }
            set
            {
                if ((this._TasviehMorkhasi != value))
                {
                    this._TasviehMorkhasi = value;
                }
            }
        }

        /// <summary>
        /// PERSONAL_GNAME is declared as NVarChar(20). It is compared ordinally, so a change only
        /// in letter case still counts as a new value.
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
        /// PERSONAL_JOB is unbounded NVarChar(MAX) text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_JOB", DbType = "NVarChar(MAX)")]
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
        /// PERSONAL_JOBCODE is text rather than a number, so codes such as "007" keep their leading
        /// zeros.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_JOBCODE", DbType = "NVarChar(MAX)")]
        public string PERSONAL_JOBCODE
        {
            get
            {
                return this._PERSONAL_JOBCODE;
            }
            set
            {
                if ((this._PERSONAL_JOBCODE != value))
                {
                    this._PERSONAL_JOBCODE = value;
                }
            }
        }

        /// <summary>
        /// PERSONAL_INSNUMBER is declared as NVarChar(30) text. Digits and separators are held as
        /// typed.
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
        /// PERSONAL_A2NUMBER is NVarChar(20) text. It has no link to PERSONAL_A1NUMBER in this
        /// code.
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
        /// PERSONAL_A1NUMBER is NVarChar(20) text, set independently of PERSONAL_A2NUMBER.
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
        /// PERSONAL_NPERSSONAL is NVarChar(20) text. It is a separate value from the int
        /// PERSONALID.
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
        /// USID is text of up to 20 characters, held without any lookup or check.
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
        /// PICTURE_PICTURE maps an Image column to System.Data.Linq.Binary, which wraps a byte
        /// array. Null means no picture.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PICTURE_PICTURE", DbType = "Image")]
        public System.Data.Linq.Binary PICTURE_PICTURE
        {
            get
            {
                return this._PICTURE_PICTURE;
            }
            set
            {
                // Binary defines its own != that compares the wrapped bytes, so assigning a new
                // Binary with identical content skips the write.
                if ((this._PICTURE_PICTURE != value))
                {
                    this._PICTURE_PICTURE = value;
                }
            }
        }

        /// <summary>
        /// PICTURE_DATESET is a nullable Date. The setter does not update it when PICTURE_PICTURE
        /// changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PICTURE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> PICTURE_DATESET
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
        /// PERSONAL_DATEENDEMPLOY is a nullable Date; null means no value is held. Nothing here
        /// compares it with PERSONAL_WBDATE.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_DATEENDEMPLOY", DbType = "Date")]
        public System.Nullable<System.DateTime> PERSONAL_DATEENDEMPLOY
        {
            get
            {
                return this._PERSONAL_DATEENDEMPLOY;
            }
            set
            {
                if ((this._PERSONAL_DATEENDEMPLOY != value))
                {
                    this._PERSONAL_DATEENDEMPLOY = value;
                }
            }
        }

        /// <summary>
        /// LOAN_DATESET starts the loan group of columns. Like the rest of that group, it is
        /// nullable, so a person row without loan data can hold nulls throughout.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> LOAN_DATESET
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
        /// LOAN_INSANUMBER is a nullable int. No check here ties it to LOAN_INSAMOUNT or
        /// LOAN_LAMOUNT.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSANUMBER", DbType = "Int")]
        public System.Nullable<int> LOAN_INSANUMBER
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
        /// LOAN_ID is nullable, unlike PERSONALID, so a row with no loan reads null here instead of
        /// 0.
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
        /// LOAN_INSBDATE is a nullable Date, set independently of LOAN_LRDATE.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSBDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> LOAN_INSBDATE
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
        /// LOAN_INSAMOUNT is a nullable double. Assigning 1500.0 over 1500.0 skips the write, while
        /// 1500.0 over null writes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_INSAMOUNT", DbType = "Float")]
        public System.Nullable<double> LOAN_INSAMOUNT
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
        /// LOAN_REMIND is stored as given. Neither this setter nor any other here recomputes it
        /// from LOAN_LAMOUNT or LOAN_INSAMOUNT.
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

        /// <summary>
        /// LOAN_LAMOUNT is a nullable double, with no sign or range check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_LAMOUNT", DbType = "Float")]
        public System.Nullable<double> LOAN_LAMOUNT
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
        /// LOAN_LRDATE is a nullable Date. No ordering against LOAN_INSBDATE is enforced.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_LRDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> LOAN_LRDATE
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
        /// LOAN_DESCRIPTION is unbounded NVarChar(MAX) text.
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
        /// LOAN_NAMEID is a nullable int. It is held independently of the LOAN_NAME text, and
        /// setting one does not change the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_NAMEID", DbType = "int")]
        public System.Nullable<int> LOAN_NAMEID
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
        /// PERSONAL_GroupEmployee is a nullable int, separate from the EmployeGroupName text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSONAL_GroupEmployee", DbType = "int")]
        public System.Nullable<int> PERSONAL_GroupEmployee
        {
            get
            {
                return this._PERSONAL_GroupEmployee;
            }
            set
            {
                if ((this._PERSONAL_GroupEmployee != value))
                {
                    this._PERSONAL_GroupEmployee = value;
                }
            }
        }

        /// <summary>
        /// LOAN_NAME is declared as NVarChar(50) text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOAN_NAME", DbType = "NVarChar(50)")]
        public string LOAN_NAME
        {
            get
            {
                return this._LOAN_NAME;
            }
            set
            {
                if ((this._LOAN_NAME != value))
                {
                    this._LOAN_NAME = value;
                }
            }
        }

        /// <summary>
        /// MISSION_DATESET starts the mission group, whose members are all nullable and independent
        /// of one another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> MISSION_DATESET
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
        /// MISSION_EDATE is set independently of MISSION_SDATE. Nothing here rejects an end before
        /// the start.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_EDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> MISSION_EDATE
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
        /// MISSION_SDATE is a nullable Date, paired by name with MISSION_EDATE but not validated
        /// against it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_SDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> MISSION_SDATE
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
        /// MISSION_TEXIT maps a SQL Time to a nullable TimeSpan. The setter accepts any TimeSpan,
        /// including 25 hours or a negative span, though a SQL Time only covers one day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_TEXIT", DbType = "Time")]
        public System.Nullable<System.TimeSpan> MISSION_TEXIT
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
        /// MISSION_TENTRY is a nullable TimeSpan, not checked against MISSION_TEXIT.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MISSION_TENTRY", DbType = "Time")]
        public System.Nullable<System.TimeSpan> MISSION_TENTRY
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
        /// MISSION_TYPE is a nullable int. Its values carry no meaning in this code.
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
        /// TELL_DATESET holds a List of nullable dates, not a single value. Calls such as Add or
        /// Remove on the list returned by the getter change the held list without passing through
        /// the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TELL_DATESET", DbType = "Date")]
        public System.Collections.Generic.List<Nullable<System.DateTime>> TELL_DATESET
        {
            get
            {
                return this._TELL_DATESET;
            }
            set
            {
                // List inequality compares references, so assigning the same list instance skips
                // the write, while a new list with identical contents replaces the held one.
                if ((this._TELL_DATESET != value))
                {
                    this._TELL_DATESET = value;
                }
            }
        }

        /// <summary>
        /// TELL_TELL is a List of strings. Nothing here keeps its count or order aligned with
        /// TELL_DATESET.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TELL_TELL", DbType = "NVarChar(20)")]
        public System.Collections.Generic.List<string> TELL_TELL
        {
            get
            {
                return this._TELL_TELL;
            }
            set
            {
                if ((this._TELL_TELL != value))
                {
                    this._TELL_TELL = value;
                }
            }
        }

        /// <summary>
        /// LEAVE_DATESET starts the leave group, whose members are nullable and set independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> LEAVE_DATESET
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
        /// LEAVE_FULLTIME maps Bit to a nullable bool with three states: true, false and null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_FULLTIME", DbType = "Bit")]
        public System.Nullable<bool> LEAVE_FULLTIME
        {
            get
            {
                return this._LEAVE_FULLTIME;
            }
            set
            {
                // Null and false count as different, so assigning false over null writes.
                if ((this._LEAVE_FULLTIME != value))
                {
                    this._LEAVE_FULLTIME = value;
                }
            }
        }

        /// <summary>
        /// LEAVE_TYPELEAVE is a nullable int. No code here interprets its values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_TYPELEAVE", DbType = "Int")]
        public System.Nullable<int> LEAVE_TYPELEAVE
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
        /// LEAVE_ETIME is a nullable TimeSpan, not checked against LEAVE_STIME or limited to one
        /// day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_ETIME", DbType = "Time")]
        public System.Nullable<System.TimeSpan> LEAVE_ETIME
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
        /// LEAVE_STIME is a nullable TimeSpan. It can be set even when LEAVE_FULLTIME is true,
        /// because no setter reads another property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_STIME", DbType = "Time")]
        public System.Nullable<System.TimeSpan> LEAVE_STIME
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
        /// LEAVE_DATEEND is a nullable Date, not checked against LEAVE_DATESTART.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_DATEEND", DbType = "Date")]
        public System.Nullable<System.DateTime> LEAVE_DATEEND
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
        /// LEAVE_DATESTART is a nullable Date and can be null while LEAVE_DATEEND holds a value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEAVE_DATESTART", DbType = "Date")]
        public System.Nullable<System.DateTime> LEAVE_DATESTART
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
        /// LEGALSTATUSPRIVATE_BRWORKRS is a nullable double, stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_BRWORKRS", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_BRWORKRS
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
        /// LEGALSTATUSPRIVATE_DATESET is a nullable Date, independent of the other DATESET columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> LEGALSTATUSPRIVATE_DATESET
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
        /// LEGALSTATUSPRIVATE_ABSENTPERCENT has no range check, so values such as 150 or -5 are
        /// held as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPRIVATE_ABSENTPERCENT", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ABSENTPERCENT;
            }
            set
            {
                // As with every double column here, an exact comparison decides the write: 12.5
                // over 12.5 skips it, and 12.5 over 12.50001 assigns.
                if ((this._LEGALSTATUSPRIVATE_ABSENTPERCENT != value))
                {
                    this._LEGALSTATUSPRIVATE_ABSENTPERCENT = value;
                }
            }
        }
    }
}
