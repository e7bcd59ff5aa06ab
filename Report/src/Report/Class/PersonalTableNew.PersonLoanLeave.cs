/*
 * Maps one flattened row of personnel data onto a single partial class through LINQ to SQL Column
 * attributes: personal and employment details, loan, mission, phone and leave values, a picture
 * and one legal-status figure. Each property wraps the private field named in its Storage
 * argument. LINQ to SQL writes that field directly when it materializes a row, so a setter runs
 * only when application code assigns the property. Every setter compares the incoming value with
 * the stored one and writes only when they differ. No event is raised and nothing else changes, so
 * the order in which properties are assigned never matters. The two TELL_ properties hold lists
 * instead of single values.
 */
#region *** *** *** نمایش جدول پرسنلي *** *** ***
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Report.Class
{
    //--------------------------------------------------------------------------------
    
    /// <summary>
    /// نمایش اطلاعات اصلي و شخصي بهره مند شوندگان
    /// </summary>
    public  partial class PersonalTableNew
    {
        /// <summary>
        /// Storage makes LINQ to SQL fill this field directly when loading a row, without calling
        /// the setter. The 30-character limit exists only in DbType; the setter itself accepts a
        /// string of any length.
        /// </summary>
        [Column(Storage = "_PERSON_EDUAS", DbType = "NVarChar(30)")]
        public string PERSON_EDUAS
        {
            get { return _PERSON_EDUAS; }
            set
            {
                // String inequality compares by content. Assigning "abc" over an equal "abc" skips
                // the write, while null over "abc", or the reverse, counts as different and is
                // stored. Every setter in the class uses this compare-then-assign pattern and has
                // no other effect.
                if (_PERSON_EDUAS != value)
                {
                    _PERSON_EDUAS = value;
                }
            }
        }

        
        /// <summary>
        /// Nullable int, so a null column stays null instead of becoming 0. The comparison is
        /// lifted: a stored null and an incoming 0 are unequal, so 0 is written, while 2 over 2
        /// writes nothing.
        /// </summary>
        [Column(Storage = "_PERSON_NCHILDEREN", DbType = "Int")]
        public int? PERSON_NCHILDEREN
        {
            get { return _PERSON_NCHILDEREN; }
            set
            {
                // Reached only when the values differ; setting the same count twice leaves the
                // field untouched.
                if (_PERSON_NCHILDEREN != value)
                {
                    _PERSON_NCHILDEREN = value;
                }
            }
        }

        
        /// <summary>
        /// Same 30-character column shape as PERSON_EDUAS, but a separate column; nothing here
        /// copies one value into the other.
        /// </summary>
        [Column(Storage = "_PERSON_EDU", DbType = "NVarChar(30)")]
        public string PERSON_EDU
        {
            get { return _PERSON_EDU; }
            set
            {
                if (_PERSON_EDU != value)
                {
                    _PERSON_EDU = value;
                }
            }
        }

        
        /// <summary>
        /// The column allows up to 50 characters. No format check is made here, so any text,
        /// including empty or null, is accepted.
        /// </summary>
        [Column(Storage = "_PERSON_EMAIL", DbType = "NVarChar(50)")]
        public string PERSON_EMAIL
        {
            get { return _PERSON_EMAIL; }
            set
            {
                if (_PERSON_EMAIL != value)
                {
                    _PERSON_EMAIL = value;
                }
            }
        }

        
        /// <summary>
        /// NVarChar(MAX) carries no column length limit, so only memory bounds the stored text.
        /// </summary>
        [Column(Storage = "_PERSON_ADDRESS", DbType = "NVarChar(MAX)")]
        public string PERSON_ADDRESS
        {
            get { return _PERSON_ADDRESS; }
            set
            {
                if (_PERSON_ADDRESS != value)
                {
                    _PERSON_ADDRESS = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character column. The setter itself never trims or rejects a longer value.
        /// </summary>
        [Column(Storage = "_PERSON_PLACEBD", DbType = "NVarChar(20)")]
        public string PERSON_PLACEBD
        {
            get { return _PERSON_PLACEBD; }
            set
            {
                if (_PERSON_PLACEBD != value)
                {
                    _PERSON_PLACEBD = value;
                }
            }
        }

        
        /// <summary>
        /// Only 10 characters wide, the same as PERSON_GILDER and PERSON_RELIGION. The setter
        /// neither trims nor rejects longer input.
        /// </summary>
        [Column(Storage = "_PERSON_PLACEB", DbType = "NVarChar(10)")]
        public string PERSON_PLACEB
        {
            get { return _PERSON_PLACEB; }
            set
            {
                if (_PERSON_PLACEB != value)
                {
                    _PERSON_PLACEB = value;
                }
            }
        }

        
        /// <summary>
        /// Bit maps to bool?, which gives three states: true, false, and null when there is no
        /// value. The setter treats null and false as different, so false assigned over null is
        /// written.
        /// </summary>
        [Column(Storage = "_PERSON_GENDER", DbType = "Bit")]
        public bool? PERSON_GENDER
        {
            get { return _PERSON_GENDER; }
            set
            {
                if (_PERSON_GENDER != value)
                {
                    _PERSON_GENDER = value;
                }
            }
        }

        
        /// <summary>
        /// Same three-state Bit mapping as PERSON_GENDER. Readers must handle null separately from
        /// false.
        /// </summary>
        [Column(Storage = "_PERSON_STATE", DbType = "Bit")]
        public bool? PERSON_STATE
        {
            get { return _PERSON_STATE; }
            set
            {
                if (_PERSON_STATE != value)
                {
                    _PERSON_STATE = value;
                }
            }
        }

        
        /// <summary>
        /// 30-character text column, stored exactly as assigned.
        /// </summary>
        [Column(Storage = "_PERSON_NATIONALITY", DbType = "NVarChar(30)")]
        public string PERSON_NATIONALITY
        {
            get { return _PERSON_NATIONALITY; }
            set
            {
                if (_PERSON_NATIONALITY != value)
                {
                    _PERSON_NATIONALITY = value;
                }
            }
        }

        
        /// <summary>
        /// 10-character text column, stored as given.
        /// </summary>
        [Column(Storage = "_PERSON_GILDER", DbType = "NVarChar(10)")]
        public string PERSON_GILDER
        {
            get { return _PERSON_GILDER; }
            set
            {
                if (_PERSON_GILDER != value)
                {
                    _PERSON_GILDER = value;
                }
            }
        }

        
        /// <summary>
        /// 10-character text column, stored as given with no trimming.
        /// </summary>
        [Column(Storage = "_PERSON_RELIGION", DbType = "NVarChar(10)")]
        public string PERSON_RELIGION
        {
            get { return _PERSON_RELIGION; }
            set
            {
                if (_PERSON_RELIGION != value)
                {
                    _PERSON_RELIGION = value;
                }
            }
        }

        
        /// <summary>
        /// The SQL Date type keeps only the calendar day. In memory, however, the full DateTime is
        /// held and compared including its time, so 10:00 and 12:00 on the same day count as
        /// different values here.
        /// </summary>
        [Column(Storage = "_PERSON_BDATE", DbType = "Date")]
        public DateTime? PERSON_BDATE
        {
            get { return _PERSON_BDATE; }
            set
            {
                if (_PERSON_BDATE != value)
                {
                    _PERSON_BDATE = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character column. Null and empty string are distinct values for the comparison.
        /// </summary>
        [Column(Storage = "_PERSON_FNAME", DbType = "NVarChar(20)")]
        public string PERSON_FNAME
        {
            get { return _PERSON_FNAME; }
            set
            {
                if (_PERSON_FNAME != value)
                {
                    _PERSON_FNAME = value;
                }
            }
        }

        
        /// <summary>
        /// Held as text rather than a number, so leading zeros survive; "0012" and "12" are
        /// different values here.
        /// </summary>
        [Column(Storage = "_PERSON_IDNUM", DbType = "NVarChar(20)")]
        public string PERSON_IDNUM
        {
            get { return _PERSON_IDNUM; }
            set
            {
                if (_PERSON_IDNUM != value)
                {
                    _PERSON_IDNUM = value;
                }
            }
        }

        
        /// <summary>
        /// The only non-nullable mapping in the class, matching DbType Int NOT NULL. It has no null
        /// state, so "no value" cannot be told apart from whatever int the field holds.
        /// </summary>
        [Column(Storage = "_PERSONALID", DbType = "Int NOT NULL")]
        public int PERSONALID
        {
            get { return _PERSONALID; }
            set
            {
                // Plain int comparison: setting 5 over 5 skips the write, and any other number
                // replaces it.
                if (_PERSONALID != value)
                {
                    _PERSONALID = value;
                }
            }
        }

        
        /// <summary>
        /// Date column. Null means no date came with the row.
        /// </summary>
        [Column(Storage = "_PERSONAL_DATESET", DbType = "Date")]
        public DateTime? PERSONAL_DATESET
        {
            get { return _PERSONAL_DATESET; }
            set
            {
                if (_PERSONAL_DATESET != value)
                {
                    _PERSONAL_DATESET = value;
                }
            }
        }

        
        /// <summary>
        /// 50-character text column, wider than PERSONAL_NAME's 30.
        /// </summary>
        [Column(Storage = "_PERSONAL_FAMILY", DbType = "NVarChar(50)")]
        public string PERSONAL_FAMILY
        {
            get { return _PERSONAL_FAMILY; }
            set
            {
                if (_PERSONAL_FAMILY != value)
                {
                    _PERSONAL_FAMILY = value;
                }
            }
        }

        
        /// <summary>
        /// 30-character text column, stored unchanged.
        /// </summary>
        [Column(Storage = "_PERSONAL_NAME", DbType = "NVarChar(30)")]
        public string PERSONAL_NAME
        {
            get { return _PERSONAL_NAME; }
            set
            {
                if (_PERSONAL_NAME != value)
                {
                    _PERSONAL_NAME = value;
                }
            }
        }

        
        /// <summary>
        /// Another Date column held as DateTime?; the time of day is not part of the SQL type.
        /// </summary>
        [Column(Storage = "_PERSONAL_WBDATE", DbType = "Date")]
        public DateTime? PERSONAL_WBDATE
        {
            get { return _PERSONAL_WBDATE; }
            set
            {
                if (_PERSONAL_WBDATE != value)
                {
                    _PERSONAL_WBDATE = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character text column.
        /// </summary>
        [Column(Storage = "_PERSONAL_TCOOPERATION", DbType = "NVarChar(20)")]
        public string PERSONAL_TCOOPERATION
        {
            get { return _PERSONAL_TCOOPERATION; }
            set
            {
                if (_PERSONAL_TCOOPERATION != value)
                {
                    _PERSONAL_TCOOPERATION = value;
                }
            }
        }

        
        /// <summary>
        /// Stored as text of up to 15 characters rather than as a number, so no arithmetic happens
        /// on it here.
        /// </summary>
        [Column(Storage = "_PERSONAL_PPAYMENT", DbType = "NVarChar(15)")]
        public string PERSONAL_PPAYMENT
        {
            get { return _PERSONAL_PPAYMENT; }
            set
            {
                if (_PERSONAL_PPAYMENT != value)
                {
                    _PERSONAL_PPAYMENT = value;
                }
            }
        }

        
        /// <summary>
        /// 15-character text column, the same width as PERSONAL_PPAYMENT.
        /// </summary>
        [Column(Storage = "_PERSONAL_WORKHOUSE", DbType = "NVarChar(15)")]
        public string PERSONAL_WORKHOUSE
        {
            get { return _PERSONAL_WORKHOUSE; }
            set
            {
                if (_PERSONAL_WORKHOUSE != value)
                {
                    _PERSONAL_WORKHOUSE = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character text column, the same width as PERSONAL_TINSURANCE.
        /// </summary>
        [Column(Storage = "_PERSONAL_TTAX", DbType = "NVarChar(20)")]
        public string PERSONAL_TTAX
        {
            get { return _PERSONAL_TTAX; }
            set
            {
                if (_PERSONAL_TTAX != value)
                {
                    _PERSONAL_TTAX = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character text column, stored as assigned.
        /// </summary>
        [Column(Storage = "_PERSONAL_TINSURANCE", DbType = "NVarChar(20)")]
        public string PERSONAL_TINSURANCE
        {
            get { return _PERSONAL_TINSURANCE; }
            set
            {
                if (_PERSONAL_TINSURANCE != value)
                {
                    _PERSONAL_TINSURANCE = value;
                }
            }
        }

        
        /// <summary>
        /// TinyInt maps to byte?, so the value runs from 0 to 255, or is null. Assigning an int
        /// needs an explicit cast, and an unchecked cast of 256 wraps to 0 before it reaches this
        /// setter.
        /// </summary>
        [Column(Storage = "_PERSONAL_AMOUNTWHPM", DbType = "TinyInt")]
        public byte? PERSONAL_AMOUNTWHPM
        {
            get { return _PERSONAL_AMOUNTWHPM; }
            set
            {
                if (_PERSONAL_AMOUNTWHPM != value)
                {
                    _PERSONAL_AMOUNTWHPM = value;
                }
            }
        }

        
        /// <summary>
        /// SQL Server float is 8 bytes, which matches double?. The inequality is exact, so 0.1 +
        /// 0.2 (0.30000000000000004) assigned over a stored 0.3 counts as a change and is written.
        /// </summary>
        [Column(Storage = "_PERSONAL_BPAYMENT", DbType = "float")]
        public double? PERSONAL_BPAYMENT
        {
            get { return _PERSONAL_BPAYMENT; }
            set
            {
                if (_PERSONAL_BPAYMENT != value)
                {
                    _PERSONAL_BPAYMENT = value;
                }
            }
        }

        
        /// <summary>
        /// 30-character text column.
        /// </summary>
        [Column(Storage = "_PERSONAL_ENTERPRISE", DbType = "NVarChar(30)")]
        public string PERSONAL_ENTERPRISE
        {
            get { return _PERSONAL_ENTERPRISE; }
            set
            {
                if (_PERSONAL_ENTERPRISE != value)
                {
                    _PERSONAL_ENTERPRISE = value;
                }
            }
        }

        /// <summary>
        /// Unbounded text column, stored as given.
        /// </summary>
        [Column(Storage = "_PERSONAL_SematJob", DbType = "NVarChar(Max)")]
        public string PERSONAL_SematJob
        {
            get { return _PERSONAL_SematJob; }
            set
            {
                if (_PERSONAL_SematJob != value)
                {
                    _PERSONAL_SematJob = value;
                }
            }
        }

        /// <summary>
        /// Unbounded text. It sits alongside the numeric PERSONAL_GroupEmployee, and nothing here
        /// keeps the two in step.
        /// </summary>
        [Column(Storage = "_EmployeGroupName", DbType = "NVarChar(MAX)")]
        public string EmployeGroupName
        {
            get { return _EmployeGroupName; }
            set
            {
                if (_EmployeGroupName != value)
                {
                    _EmployeGroupName = value;
                }
            }
        }
        
        /// <summary>
        /// 20-character text column.
        /// </summary>
        [Column(Storage = "_PERSONAL_GNAME", DbType = "NVarChar(20)")]
        public string PERSONAL_GNAME
        {
            get { return _PERSONAL_GNAME; }
            set
            {
                if (_PERSONAL_GNAME != value)
                {
                    _PERSONAL_GNAME = value;
                }
            }
        }

        
        /// <summary>
        /// Unbounded text column.
        /// </summary>
        [Column(Storage = "_PERSONAL_JOB", DbType = "NVarChar(MAX)")]
        public string PERSONAL_JOB
        {
            get { return _PERSONAL_JOB; }
            set
            {
                if (_PERSONAL_JOB != value)
                {
                    _PERSONAL_JOB = value;
                }
            }
        }

        
        /// <summary>
        /// Unbounded text, so comparison is by exact string content; "A1" and "a1" differ.
        /// </summary>
        [Column(Storage = "_PERSONAL_JOBCODE", DbType = "NVarChar(MAX)")]
        public string PERSONAL_JOBCODE
        {
            get { return _PERSONAL_JOBCODE; }
            set
            {
                if (_PERSONAL_JOBCODE != value)
                {
                    _PERSONAL_JOBCODE = value;
                }
            }
        }

        
        /// <summary>
        /// 30-character text column.
        /// </summary>
        [Column(Storage = "_PERSONAL_INSNUMBER", DbType = "NVarChar(30)")]
        public string PERSONAL_INSNUMBER
        {
            get { return _PERSONAL_INSNUMBER; }
            set
            {
                if (_PERSONAL_INSNUMBER != value)
                {
                    _PERSONAL_INSNUMBER = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character text column, the same shape as PERSONAL_A1NUMBER.
        /// </summary>
        [Column(Storage = "_PERSONAL_A2NUMBER", DbType = "NVarChar(20)")]
        public string PERSONAL_A2NUMBER
        {
            get { return _PERSONAL_A2NUMBER; }
            set
            {
                if (_PERSONAL_A2NUMBER != value)
                {
                    _PERSONAL_A2NUMBER = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character text column.
        /// </summary>
        [Column(Storage = "_PERSONAL_A1NUMBER", DbType = "NVarChar(20)")]
        public string PERSONAL_A1NUMBER
        {
            get { return _PERSONAL_A1NUMBER; }
            set
            {
                if (_PERSONAL_A1NUMBER != value)
                {
                    _PERSONAL_A1NUMBER = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character text column. Because it is text, leading zeros are preserved.
        /// </summary>
        [Column(Storage = "_PERSONAL_NPERSSONAL", DbType = "NVarChar(20)")]
        public string PERSONAL_NPERSSONAL
        {
            get { return _PERSONAL_NPERSSONAL; }
            set
            {
                if (_PERSONAL_NPERSSONAL != value)
                {
                    _PERSONAL_NPERSSONAL = value;
                }
            }
        }

        
        /// <summary>
        /// 20-character text column, stored as given.
        /// </summary>
        [Column(Storage = "_USID", DbType = "NVarChar(20)")]
        public string USID
        {
            get { return _USID; }
            set
            {
                if (_USID != value)
                {
                    _USID = value;
                }
            }
        }

        /// <summary>
        /// Image maps to System.Data.Linq.Binary, a wrapper over the picture's bytes. Null means
        /// the row carries no picture.
        /// </summary>
        [Column(Storage = "_PICTURE_PICTURE", DbType = "Image")]
        public Binary PICTURE_PICTURE
        {
            get { return _PICTURE_PICTURE; }
            set
            {
                // Binary defines != by byte content, so assigning a new Binary with the same bytes
                // skips the write.
                if (_PICTURE_PICTURE != value)
                {
                    _PICTURE_PICTURE = value;
                }
            }
        }

        /// <summary>
        /// Date column held as DateTime?; null when the row has no value for it.
        /// </summary>
        [Column(Storage = "_PICTURE_DATESET", DbType = "Date")]
        public DateTime? PICTURE_DATESET
        {
            get { return _PICTURE_DATESET; }
            set
            {
                if (_PICTURE_DATESET != value)
                {
                    _PICTURE_DATESET = value;
                }
            }
        }

        
        /// <summary>
        /// Null means the row carries no end date.
        /// </summary>
        [Column(Storage = "_PERSONAL_DATEENDEMPLOY", DbType = "Date")]
        public DateTime? PERSONAL_DATEENDEMPLOY
        {
            get { return _PERSONAL_DATEENDEMPLOY; }
            set
            {
                if (_PERSONAL_DATEENDEMPLOY != value)
                {
                    _PERSONAL_DATEENDEMPLOY = value;
                }
            }
        }

        /// <summary>
        /// Every loan property from here on is nullable, so a row without loan data can hold null
        /// in all of them.
        /// </summary>
        [Column(Storage = "_LOAN_DATESET", DbType = "Date")]
        public DateTime? LOAN_DATESET
        {
            get { return _LOAN_DATESET; }
            set
            {
                if (_LOAN_DATESET != value)
                {
                    _LOAN_DATESET = value;
                }
            }
        }

        
        /// <summary>
        /// Nullable int; null and 0 are distinct, so 0 assigned over null is written.
        /// </summary>
        [Column(Storage = "_LOAN_INSANUMBER", DbType = "Int")]
        public int? LOAN_INSANUMBER
        {
            get { return _LOAN_INSANUMBER; }
            set
            {
                if (_LOAN_INSANUMBER != value)
                {
                    _LOAN_INSANUMBER = value;
                }
            }
        }

        
        /// <summary>
        /// Nullable int with no uniqueness rule at this level; two instances can hold the same
        /// value.
        /// </summary>
        [Column(Storage = "_LOAN_ID", DbType = "Int")]
        public int? LOAN_ID
        {
            get { return _LOAN_ID; }
            set
            {
                if (_LOAN_ID != value)
                {
                    _LOAN_ID = value;
                }
            }
        }

        
        /// <summary>
        /// Date column held as DateTime?.
        /// </summary>
        [Column(Storage = "_LOAN_INSBDATE", DbType = "Date")]
        public DateTime? LOAN_INSBDATE
        {
            get { return _LOAN_INSBDATE; }
            set
            {
                if (_LOAN_INSBDATE != value)
                {
                    _LOAN_INSBDATE = value;
                }
            }
        }

        
        /// <summary>
        /// Nullable double from a Float column; no rounding is applied on assignment.
        /// </summary>
        [Column(Storage = "_LOAN_INSAMOUNT", DbType = "Float")]
        public double? LOAN_INSAMOUNT
        {
            get { return _LOAN_INSAMOUNT; }
            set
            {
                if (_LOAN_INSAMOUNT != value)
                {
                    _LOAN_INSAMOUNT = value;
                }
            }
        }

        
        /// <summary>
        /// Stored as read or assigned. Nothing in this class derives it from LOAN_LAMOUNT or
        /// LOAN_INSAMOUNT, so it changes only through its own setter or a loaded row.
        /// </summary>
        [Column(Storage = "_LOAN_REMIND", DbType = "Float")]
        public double? LOAN_REMIND
        {
            get { return _LOAN_REMIND; }
            set
            {
                if (_LOAN_REMIND != value)
                {
                    _LOAN_REMIND = value;
                }
            }
        }

        
        /// <summary>
        /// double?; null and 0.0 are distinct, so a zero amount differs from an absent one.
        /// </summary>
        [Column(Storage = "_LOAN_LAMOUNT", DbType = "Float")]
        public double? LOAN_LAMOUNT
        {
            get { return _LOAN_LAMOUNT; }
            set
            {
                if (_LOAN_LAMOUNT != value)
                {
                    _LOAN_LAMOUNT = value;
                }
            }
        }

        
        /// <summary>
        /// Date column held as DateTime?.
        /// </summary>
        [Column(Storage = "_LOAN_LRDATE", DbType = "Date")]
        public DateTime? LOAN_LRDATE
        {
            get { return _LOAN_LRDATE; }
            set
            {
                if (_LOAN_LRDATE != value)
                {
                    _LOAN_LRDATE = value;
                }
            }
        }

        
        /// <summary>
        /// Unbounded text; null and empty are different values for the comparison.
        /// </summary>
        [Column(Storage = "_LOAN_DESCRIPTION", DbType = "NVarChar(MAX)")]
        public string LOAN_DESCRIPTION
        {
            get { return _LOAN_DESCRIPTION; }
            set
            {
                if (_LOAN_DESCRIPTION != value)
                {
                    _LOAN_DESCRIPTION = value;
                }
            }
        }

        /// <summary>
        /// The lowercase "int" in DbType names the same SQL type as "Int" elsewhere, since SQL type
        /// names ignore case. It is kept separately from the text LOAN_NAME.
        /// </summary>
        [Column(Storage = "_LOAN_NAMEID", DbType = "int")]
        public int? LOAN_NAMEID
        {
            get { return _LOAN_NAMEID; }
            set
            {
                if (_LOAN_NAMEID != value)
                {
                    _LOAN_NAMEID = value;
                }
            }
        }

        /// <summary>
        /// Nullable int, set independently of EmployeGroupName.
        /// </summary>
        [Column(Storage = "_PERSONAL_GroupEmployee", DbType = "int")]
        public int? PERSONAL_GroupEmployee
        {
            get { return _PERSONAL_GroupEmployee; }
            set
            {
                if (_PERSONAL_GroupEmployee != value)
                {
                    _PERSONAL_GroupEmployee = value;
                }
            }
        }
        
        /// <summary>
        /// 50-character text column.
        /// </summary>
        [Column(Storage = "_LOAN_NAME", DbType = "NVarChar(50)")]
        public string LOAN_NAME
        {
            get { return _LOAN_NAME; }
            set
            {
                if (_LOAN_NAME != value)
                {
                    _LOAN_NAME = value;
                }
            }
        }

        
        /// <summary>
        /// Mission properties begin here, and each of them is nullable.
        /// </summary>
        [Column(Storage = "_MISSION_DATESET", DbType = "Date")]
        public DateTime? MISSION_DATESET
        {
            get { return _MISSION_DATESET; }
            set
            {
                if (_MISSION_DATESET != value)
                {
                    _MISSION_DATESET = value;
                }
            }
        }

        
        /// <summary>
        /// Date only. Nothing here checks it against MISSION_SDATE, so an end earlier than the
        /// start is stored as given.
        /// </summary>
        [Column(Storage = "_MISSION_EDATE", DbType = "Date")]
        public DateTime? MISSION_EDATE
        {
            get { return _MISSION_EDATE; }
            set
            {
                if (_MISSION_EDATE != value)
                {
                    _MISSION_EDATE = value;
                }
            }
        }

        
        /// <summary>
        /// Date column held as DateTime?.
        /// </summary>
        [Column(Storage = "_MISSION_SDATE", DbType = "Date")]
        public DateTime? MISSION_SDATE
        {
            get { return _MISSION_SDATE; }
            set
            {
                if (_MISSION_SDATE != value)
                {
                    _MISSION_SDATE = value;
                }
            }
        }

        
        /// <summary>
        /// SQL Time maps to TimeSpan?, and the column covers 00:00:00 up to just under 24 hours.
        /// The setter accepts any TimeSpan, including negative values or values of a day or more.
        /// </summary>
        [Column(Storage = "_MISSION_TEXIT", DbType = "Time")]
        public TimeSpan? MISSION_TEXIT
        {
            get { return _MISSION_TEXIT; }
            set
            {
                if (_MISSION_TEXIT != value)
                {
                    _MISSION_TEXIT = value;
                }
            }
        }

        
        /// <summary>
        /// Same Time mapping as MISSION_TEXIT; the two are not compared with each other.
        /// </summary>
        [Column(Storage = "_MISSION_TENTRY", DbType = "Time")]
        public TimeSpan? MISSION_TENTRY
        {
            get { return _MISSION_TENTRY; }
            set
            {
                if (_MISSION_TENTRY != value)
                {
                    _MISSION_TENTRY = value;
                }
            }
        }

        
        /// <summary>
        /// Nullable int; no meaning is attached to the numbers in this class.
        /// </summary>
        [Column(Storage = "_MISSION_TYPE", DbType = "int")]
        public int? MISSION_TYPE
        {
            get { return _MISSION_TYPE; }
            set
            {
                if (_MISSION_TYPE != value)
                {
                    _MISSION_TYPE = value;
                }
            }
        }

        
        /// <summary>
        /// Unlike every other property, this one holds a List&lt;DateTime?&gt;, with one entry per
        /// value.
        /// </summary>
        [Column(Storage = "_TELL_DATESET", DbType = "Date")]
        public List<DateTime?> TELL_DATESET
        {
            get { return _TELL_DATESET; }

            set
            {
                // List inequality is by reference. A different list with identical items is still
                // assigned, and an item added to the current list through the getter changes the
                // stored data without any setter call.
                if (_TELL_DATESET != value)
                {
                    _TELL_DATESET = value;
                }
            }
        }

        
        /// <summary>
        /// A list of strings. Nothing makes its count match TELL_DATESET.
        /// </summary>
        [Column(Storage = "_TELL_TELL", DbType = "NVarChar(20)")]
        public List<string> TELL_TELL
        {
            get { return _TELL_TELL; }

            set
            {
                // Reference comparison, as in TELL_DATESET: only a different list object is
                // assigned.
                if (_TELL_TELL != value)
                {
                    _TELL_TELL = value;
                }
            }
        }

        
        /// <summary>
        /// Leave properties begin here, and each of them is nullable.
        /// </summary>
        [Column(Storage = "_LEAVE_DATESET", DbType = "Date")]
        public DateTime? LEAVE_DATESET
        {
            get { return _LEAVE_DATESET; }
            set
            {
                if (_LEAVE_DATESET != value)
                {
                    _LEAVE_DATESET = value;
                }
            }
        }

        
        /// <summary>
        /// Three-state Bit: true, false or null, with null distinct from false.
        /// </summary>
        [Column(Storage = "_LEAVE_FULLTIME", DbType = "Bit")]
        public bool? LEAVE_FULLTIME
        {
            get { return _LEAVE_FULLTIME; }
            set
            {
                if (_LEAVE_FULLTIME != value)
                {
                    _LEAVE_FULLTIME = value;
                }
            }
        }

        
        /// <summary>
        /// Nullable int; the codes are not interpreted in this class.
        /// </summary>
        [Column(Storage = "_LEAVE_TYPELEAVE", DbType = "Int")]
        public int? LEAVE_TYPELEAVE
        {
            get { return _LEAVE_TYPELEAVE; }
            set
            {
                if (_LEAVE_TYPELEAVE != value)
                {
                    _LEAVE_TYPELEAVE = value;
                }
            }
        }

        
        /// <summary>
        /// Time column; it is not checked against LEAVE_STIME.
        /// </summary>
        [Column(Storage = "_LEAVE_ETIME", DbType = "Time")]
        public TimeSpan? LEAVE_ETIME
        {
            get { return _LEAVE_ETIME; }
            set
            {
                if (_LEAVE_ETIME != value)
                {
                    _LEAVE_ETIME = value;
                }
            }
        }

        
        /// <summary>
        /// TimeSpan? for a SQL Time column; for example, 08:30 is held as TimeSpan 08:30:00.
        /// </summary>
        [Column(Storage = "_LEAVE_STIME", DbType = "Time")]
        public TimeSpan? LEAVE_STIME
        {
            get { return _LEAVE_STIME; }
            set
            {
                if (_LEAVE_STIME != value)
                {
                    _LEAVE_STIME = value;
                }
            }
        }

        
        /// <summary>
        /// Date column; it is not checked against LEAVE_DATESTART, so any order of the two is
        /// accepted.
        /// </summary>
        [Column(Storage = "_LEAVE_DATEEND", DbType = "Date")]
        public DateTime? LEAVE_DATEEND
        {
            get { return _LEAVE_DATEEND; }
            set
            {
                if (_LEAVE_DATEEND != value)
                {
                    _LEAVE_DATEEND = value;
                }
            }
        }

        
        /// <summary>
        /// Date column held as DateTime?.
        /// </summary>
        [Column(Storage = "_LEAVE_DATESTART", DbType = "Date")]
        public DateTime? LEAVE_DATESTART
        {
            get { return _LEAVE_DATESTART; }
            set
            {
                if (_LEAVE_DATESTART != value)
                {
                    _LEAVE_DATESTART = value;
                }
            }
        }

        
        /// <summary>
        /// The last mapped value, a nullable double from a Float column. Like every other property,
        /// it is written only when the new value differs.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_BRWORKRS", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_BRWORKRS
        {
            get { return _LEGALSTATUSPRIVATE_BRWORKRS; }
            set
            {
                if (_LEGALSTATUSPRIVATE_BRWORKRS != value)
                {
                    _LEGALSTATUSPRIVATE_BRWORKRS = value;
                }
            }
        }
        //----------------------------------------------------------------------------
    }

    #endregion
    //-------------------------------------------------------------------------------
}
