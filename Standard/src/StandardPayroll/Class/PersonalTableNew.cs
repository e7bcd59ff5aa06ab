/*
 * Holds one flat, in-memory record that gathers an employee's personal details together with
 * values from many payroll areas, such as advances, absences, bills, loans, leave, missions,
 * shifts, fees and backup settings, mostly in nullable private fields. Public properties marked
 * with the LINQ to SQL ColumnAttribute expose these fields, and the Storage name on each attribute
 * points the mapper at the private field, so loaded values are written there directly rather than
 * through the setter. The constructor creates the list fields empty, and every setter shown only
 * stores its value after an inequality check, with no change event or other side effect.
 */
namespace StandardPayroll.Class
{

    public partial class PersonalTableNew
    {
        /// <summary>
        /// The ABSENT fields hold one absence entry: a set date, start and end dates and times, and
        /// two value times. They are not set by the constructor, so they start as null and readers
        /// have to handle HasValue being false until a value is assigned.
        /// </summary>
        private System.Nullable<System.DateTime> _ABSENT_DATESET;
        private System.Nullable<System.DateTime> _InCycle_DATETIME;
        private System.Nullable<System.DateTime> _OutCycle_DATETIME;
        private System.Nullable<System.DateTime> _InShiftCycle_DATETIME;
        private System.Nullable<System.DateTime> _OutShiftCycle_DATETIME;
        private System.Nullable<System.DateTime> _RowDATETIME;
        private System.Nullable<System.TimeSpan> _ABSENT_ETIME;
        private System.Nullable<System.TimeSpan> _ABSENT_STIME;
        private System.Nullable<System.DateTime> _ABSENT_EDATE;
        private System.Nullable<System.DateTime> _ABSENT_SDATE;
        private System.Nullable<System.DateTime> _ABSENT_DATE;
        private System.Nullable<System.TimeSpan> _ABSENT_VALUETIME_1;
        private System.Nullable<System.TimeSpan> _ABSENT_VALUETIME_2;
        private System.Nullable<System.TimeSpan> _TAjilEnter_VALUETIME_1;
        private System.Nullable<System.TimeSpan> _TAjilExite_VALUETIME_1;
        private System.Nullable<System.TimeSpan> _TAjilEnter_VALUETIME_2;
        private System.Nullable<System.TimeSpan> _TAjilExite_VALUETIME_2;
        /// <summary>
        /// A nullable bool has three states: true, false, and null for not set. A test such as
        /// ABSENT_TYPE == true yields false for null, so null and false are treated alike unless
        /// the code checks HasValue first.
        /// </summary>
        private System.Nullable<bool> _ABSENT_TYPE;
        private System.Nullable<bool> _FIRSTDOCUMENT_NEGATIV;
        private System.Nullable<bool> _CycleShiftType;
        private System.Nullable<System.DateTime> _OVERTIME_DATESET;
        private System.Nullable<System.TimeSpan> _OVERTIME_ETIME;
        private System.Nullable<System.TimeSpan> _OVERTIME_STIME;
        private System.Nullable<System.TimeSpan> _OVERTIME_VALUETIME_1;
        private System.Nullable<System.TimeSpan> _OVERTIME_VALUETIME_2;
        private System.Nullable<System.DateTime> _OVERTIME_DATE;
        private System.Nullable<System.DateTime> _BILL_DATESET;
        /// <summary>
        /// The state and count fields are whole numbers, but every BILL amount below is a double,
        /// so money here is binary floating point and sums can carry small errors; for example 0.1
        /// + 0.2 gives 0.30000000000000004, not 0.3.
        /// </summary>
        private System.Nullable<int> _BILL_STATE;
        private System.Nullable<int> _CycleShiftCount;
        private System.Nullable<double> _BILL_NPAYMENT;
        private System.Nullable<double> _BILL_OTHERMAZAYA;
        private System.Nullable<double> _BILL_TADOO;
        private System.Nullable<double> _BILL_TTOVERTIME;
        private System.Nullable<double> _BILL_EFFICIENCY;
        private System.Nullable<double> _BILL_FESTIVE;
        private System.Nullable<double> _BILL_DEDUCTIONS;
        private System.Nullable<double> _BILL_TTABSENCE;
        private System.Nullable<double> _BILL_INSLOANS;
        private System.Nullable<double> _BILL_ADVANCE;
        private System.Nullable<double> _BILL_DEBT;
        private System.Nullable<double> _BILL_SPINSURNCE;
        private System.Nullable<double> _BILL_DESCENDANTS;
        private System.Nullable<double> _BILL_OVERTIME;
        private System.Nullable<double> _BILL_RBPAYMENT;
        private System.Nullable<double> _BILL_LUNCH;
        private System.Nullable<double> _BILL_TRANSPORTATION;
        private System.Nullable<double> _BILL_BEN;
        private System.Nullable<double> _BILL_SLEAVE;
        private System.Nullable<double> _BILL_GROCERY;
        private System.Nullable<double> _BILL_YEARS;
        private System.Nullable<double> _BILL_DLAW;
        private System.Nullable<double> _BILL_FINE;
        private System.Nullable<double> _BILL_FEE;
        private System.Nullable<double> _BILL_REWARD;
        private System.Nullable<double> _BILL_ABSENCE;
        private System.Nullable<double> _BILL_NOPAYMENT;
        private System.Nullable<double> _BILL_SICK;
        private System.Nullable<double> _BILL_ENTITLEMENT;
        /// <summary>
        /// Each repeated group (MOBILE, TELL, REAGENTANDTHESPONSOR, DEPENDENCE) is kept as separate
        /// lists, one per column. Nothing in this class holds the lists of a group to the same
        /// length. Code that pairs them by index must add and remove entries in all of them
        /// together, or the indexes drift apart.
        /// </summary>
        /// <summary>
        /// The element type is DataGrid, not string, unlike FAMILY and TELL in the same group.
        /// Values added here must be DataGrid instances.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Controls.DataGrid> _REAGENTANDTHESPONSOR_NAME;
        private System.Collections.Generic.List<string> _REAGENTANDTHESPONSOR_FAMILY;
        /// <summary>
        /// TITLE entries are nullable shorts, so a row with no title can still hold its place in
        /// this list by adding null.
        /// </summary>
        private System.Collections.Generic.List<System.Nullable<short>> _REAGENTANDTHESPONSOR_TITLE;
        private System.Collections.Generic.List<string> _REAGENTANDTHESPONSOR_TELL;
        private System.Collections.Generic.List<System.Nullable<System.DateTime>> _REAGENTANDTHESPONSOR_DATESET;
        private System.Nullable<System.DateTime> _STATE_DATESET;
        private System.Nullable<double> _STATE_PAYMENT;
        private System.Nullable<double> _STATE_AMOUNTALL;
        private System.Nullable<System.DateTime> _STATE_MONTH;
        private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATESET;
        private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATE;
        private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME_1;
        private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME_1;
        private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME_2;
        private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME_2;
        private string _Tools_ColorPersent;
        private System.Nullable<System.DateTime> _Tools_DATESET;
        private System.Nullable<System.DateTime> _Tools_Recovery_TimeRec;
        private System.Nullable<System.DateTime> _Tools_Recovery_TimeSet;
        /// <summary>
        /// These two backup dates are strings, unlike the DateTime fields next to them, so no
        /// parsing or check of the date happens when they are set here.
        /// </summary>
        private string _Tools_BackUp_DateS;
        private string _Tools_BackUp_DateM;
        private System.Nullable<System.DateTime> _Tools_BackUp_TimeBackUp;
        private System.Nullable<System.DateTime> _Tools_BackUp_TimeSet;
        private System.Nullable<int> _Tools_BackUp_PerDay;
        private System.Nullable<System.DateTime> _Tools_BackUp_Day;
        private string _Tools_Picture;
        private string _Tools_Dictionary;
        private string _Tools_ColorMission;
        private string _Tools_ColorLeave;
        private string _Tools_ColorAbsent;
        /// <summary>
        /// The SETSHIFTPRIVATE fields hold per-weekday IN and OUT times with suffixes 1 and 2,
        /// which gives up to two in and out spans for a day. Each is a nullable TimeSpan, so null
        /// means no time was set for that slot.
        /// </summary>
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSAT1;
        private System.Nullable<System.DateTime> _SETSHIFTPRIVATE_DATESET;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTFRI2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTFRI1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INFRI2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INFRI1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTTHUR2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTTHUR1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INTHUR2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INTHUR1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTWEN2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTWEN1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INWEN2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INWEN1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTTUE2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTTUE1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INTUE2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INTUE1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTMON2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTMON1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INMON2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INMON1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSUN2;
        private string _PERSON_NATIONALITY;
        private string _PERSON_GILDER;
        private string _PERSON_RELIGION;
        private System.Nullable<System.DateTime> _PERSON_BDATE;
        private string _PERSON_FNAME;
        private string _PERSON_IDNUM;
        /// <summary>
        /// The only field declared here as a plain value type: a new instance holds 0, not null, so
        /// an id of 0 can't be told apart from one that was never set.
        /// </summary>
        private int _PERSONALID;
        private System.Nullable<System.DateTime> _PERSONAL_DATESET;
        private string _PERSONAL_FAMILY;
        private string _PERSONAL_NAME;
        private System.Nullable<System.DateTime> _PERSONAL_WBDATE;
        private string _PERSONAL_TCOOPERATION;
        private string _PERSONAL_PPAYMENT;
        private string _PERSONAL_WORKHOUSE;
        private string _PERSONAL_TTAX;
        private string _PERSONAL_TINSURANCE;
        /// <summary>
        /// A nullable byte can only hold 0 to 255. A wider int needs an explicit cast, and an
        /// unchecked cast of 300 wraps to 44.
        /// </summary>
        private System.Nullable<byte> _PERSONAL_AMOUNTWHPM;
        private System.Nullable<double> _PERSONAL_BPAYMENT;
        private string _PERSONAL_ENTERPRISE;
        private string _PERSONAL_SematJob;
        private string _PERSONAL_GNAME;
        private string _PERSONAL_JOB;
        private string _PERSONAL_JOBCODE;
        private string _PERSONAL_INSNUMBER;
        private string _PERSONAL_A2NUMBER;
        private string _PERSONAL_A1NUMBER;
        private string _PERSONAL_NPERSSONAL;
        private System.Nullable<int> _PERSONAL_GroupEmployee;
        private string _USID;
        /// <summary>
        /// System.Data.Linq.Binary wraps a byte array, and a byte[] converts to it implicitly, so
        /// picture bytes can be assigned straight from an array.
        /// </summary>
        private System.Data.Linq.Binary _PICTURE_PICTURE;
        private System.Nullable<System.DateTime> _PERSONAL_DATEENDEMPLOY;
        private System.Nullable<System.DateTime> _PICTURE_DATESET;
        private System.Nullable<System.DateTime> _LOAN_DATESET;
        private System.Nullable<int> _LOAN_INSANUMBER;
        private System.Nullable<System.DateTime> _LOAN_INSBDATE;
        private System.Nullable<double> _LOAN_INSAMOUNT;
        private System.Nullable<double> _LOAN_LAMOUNT;
        private System.Nullable<System.DateTime> _LOAN_LRDATE;
        private System.Nullable<int> _LOAN_NAMEID;
        private string _LOAN_DESCRIPTION;
        private System.Nullable<System.DateTime> _MISSION_DATESET;
        private System.Nullable<System.DateTime> _MISSION_EDATE;
        private System.Nullable<System.DateTime> _MISSION_SDATE;
        private System.Nullable<System.TimeSpan> _MISSION_TEXIT;
        private System.Nullable<System.TimeSpan> _MISSION_TENTRY;
        private System.Nullable<int> _MISSION_TYPE;
        private string _LOAN_NAME;
        private System.Nullable<double> _LOAN_REMIND;
        private System.Nullable<int> _LOAN_ID;
        private System.Nullable<double> _LOAN_INSARECEIVED;
        private System.Nullable<double> _ADVANCED_STATE_CAL;
        /// <summary>
        /// TELL pairs a list of set dates with a list of numbers, and MOBILE uses the same two-list
        /// layout. The constructor creates all four lists empty.
        /// </summary>
        private System.Collections.Generic.List<System.Nullable<System.DateTime>> _TELL_DATESET;
        private System.Collections.Generic.List<string> _TELL_TELL;
        private System.Nullable<System.DateTime> _LEAVE_DATESET;
        private System.Nullable<bool> _LEAVE_FULLTIME;
        private System.Nullable<int> _LEAVE_TYPELEAVE;
        private System.Nullable<System.TimeSpan> _LEAVE_ETIME;
        private System.Nullable<System.TimeSpan> _LEAVE_STIME;
        private System.Nullable<System.DateTime> _LEAVE_DATEEND;
        private System.Nullable<System.DateTime> _LEAVE_DATESTART;
        /// <summary>
        /// LEGALSTATUSPRIVATE mixes amounts and rates stored as nullable doubles with shift,
        /// Thursday and working-hour limits stored as nullable TimeSpans. Values are stored as
        /// given, with no check that a start time comes before its end time.
        /// </summary>
        private System.Nullable<double> _LEGALSTATUSPRIVATE_BRWORKRS;
        private System.Nullable<System.DateTime> _LEGALSTATUSPRIVATE_DATESET;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_ABSENTPERCENT;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_TRANSPORTATION;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_BON;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_MADVANCE;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_PERSUASIVE;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_EFFICIENCY;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_ASHIFT;
        private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_ETNSHIFT;
        private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_STNSHIFT;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_AGIFT;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_YEARS;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_AHPMOUNTH;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_MLOAN;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_ADRINSURANCE;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_CRAMOUNT;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_ALUNCH;
        private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_TETHURSDAY;
        private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_TBTHURSDAY;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_AFOOD;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_AHOUSING;
        private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_NEWHOURS;
        private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_NSWHOURS;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_MFEE;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_MREWARD;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_MEABSENTEEISM;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_MEXTRA;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_APLEAVE;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_ATDEDUCTED;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_AMISSION;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_ANWORK;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_FAOVERTIME;
        private System.Nullable<double> _LEGALSTATUSPRIVATE_NAOVERTIME;
        private System.Collections.Generic.List<System.Nullable<System.DateTime>> _DEPENDENCE_DATESET;
        private System.Collections.Generic.List<string> _DEPENDENCE_NCODE;
        /// <summary>
        /// As with the sponsor group, the name column of this group is a list of WPF DataGrid
        /// controls rather than strings. This ties the class to the WPF PresentationFramework
        /// assembly, and any entry added here must be a DataGrid.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Controls.DataGrid> _DEPENDENCE_NAME;
        private System.Collections.Generic.List<string> _DEPENDENCE_FAMILY;
        private System.Collections.Generic.List<string> _DEPENDENCE_IDNUM;
        private System.Collections.Generic.List<string> _DEPENDENCE_FNAME;
        private System.Collections.Generic.List<System.Nullable<System.DateTime>> _DEPENDENCE_BDATE;
        /// <summary>
        /// Each gender entry is a nullable bool, so it has three states, and null can hold a row's
        /// place when no gender is known.
        /// </summary>
        private System.Collections.Generic.List<System.Nullable<bool>> _DEPENDENCE_GENDER;
        private System.Collections.Generic.List<string> _DEPENDENCE_BPLACE;
        private System.Collections.Generic.List<string> _DEPENDENCE_DEPEND;
        private System.Nullable<System.DateTime> _ADVANCED_DATESET;
        private System.Nullable<System.DateTime> _ADVANCED_DATE;
        private System.Nullable<double> _ADVANCED_AMONT;
        private string _ADVANCED_DESCRIPTION;
        private System.Nullable<int> _BILL_ID;
        private System.Nullable<int> _EmployeGroupId;
        private string _EmployeGroupName;
        private System.Nullable<double> _TasviehSanavat;
        private System.Nullable<double> _TasviehIdi;
        private System.Nullable<double> _TasviehMorkhasi;
        private System.Nullable<double> _LastBillAmount;
        private System.Nullable<System.DateTime> _EMPLOYMENT_DATESET;
        private System.Nullable<System.DateTime> _EMPLOYMENT_DOINTERVIEW;
        private string _EMPLOYMENT_WOWTIME;
        private string _EMPLOYMENT_TRECORDS;
        private string _EMPLOYMENT_ERECORDS;
        private string _EMPLOYMENT_ASAID;
        private System.Nullable<int> _EMPLOYMENT_RSALARY;
        private string _EMPLOYMENT_STAPPEAL;
        private string _EMPLOYMENT_HINTRODUCTION;
        private System.Nullable<System.DateTime> _FEE_DATESET;
        private System.Nullable<double> _FEE_FAMOUNT;
        private System.Nullable<System.DateTime> _FEE_FDATE;
        private System.Nullable<System.TimeSpan> _SETSHIFT_IN1;
        private System.Nullable<System.TimeSpan> _SETSHIFT_OUT1;
        private System.Nullable<System.TimeSpan> _SETSHIFT_IN2;
        private System.Nullable<System.TimeSpan> _SETSHIFT_OUT2;
        /// <summary>
        /// The three TimeSpan totals have string twins below. Nothing in this class derives a
        /// string from its TimeSpan, so each pair is set on its own and the two can differ.
        /// </summary>
        private System.Nullable<System.TimeSpan> _SumMission;
        private System.Nullable<System.TimeSpan> _SumLeave;
        private System.Nullable<System.TimeSpan> _SumWorkingTime;
        private string _SumMissionString;
        private string _SumLeaveString;
        private string _SumWorkingTimeString;
        /// <summary>
        /// A double, so a part day such as 12.5 can be stored.
        /// </summary>
        private System.Nullable<double> _NumOfDayWork;
        private System.Nullable<double> _DailyFee;
        private System.Nullable<double> _MonthlyFee;
        private System.Nullable<double> _MonthlyMazaya;
        private System.Nullable<double> _MonthlyMashmol;
        private System.Nullable<double> _MonthlyMashAndOther;
        private System.Nullable<double> _SahmehBime;

        /// <summary>
        /// Creates every list field as an empty list, so callers can Add without a null check.
        /// Scalar, string and Binary fields keep their defaults: null for all of them except
        /// _PERSONALID, which is 0. All lists of a group start at length zero, so they begin
        /// aligned.
        /// </summary>
        public PersonalTableNew()
        {
            this._DEPENDENCE_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();

            this._DEPENDENCE_NCODE = new System.Collections.Generic.List<string>();

            this._DEPENDENCE_NAME = new System.Collections.Generic.List<System.Windows.Controls.DataGrid>();

            this._DEPENDENCE_FAMILY = new System.Collections.Generic.List<string>();

            this._DEPENDENCE_IDNUM = new System.Collections.Generic.List<string>();

            this._DEPENDENCE_FNAME = new System.Collections.Generic.List<string>();

            this._DEPENDENCE_BDATE = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();

            this._DEPENDENCE_GENDER = new System.Collections.Generic.List<System.Nullable<bool>>();

            this._DEPENDENCE_BPLACE = new System.Collections.Generic.List<string>();

            this._DEPENDENCE_DEPEND = new System.Collections.Generic.List<string>();

            this._TELL_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();

            this._TELL_TELL = new System.Collections.Generic.List<string>();

            this._MOBILE_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();

            this._MOBILE_MOBILE = new System.Collections.Generic.List<string>();

            this._REAGENTANDTHESPONSOR_NAME = new System.Collections.Generic.List<System.Windows.Controls.DataGrid>();

            this._REAGENTANDTHESPONSOR_FAMILY = new System.Collections.Generic.List<string>();

            this._REAGENTANDTHESPONSOR_TITLE = new System.Collections.Generic.List<System.Nullable<short>>();

            this._REAGENTANDTHESPONSOR_TELL = new System.Collections.Generic.List<string>();

            this._REAGENTANDTHESPONSOR_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
        }

        /// <summary>
        /// Storage names the private field as a string. Renaming _ADVANCED_DATESET without updating
        /// this attribute breaks the mapping when it is used at run time, not at compile time. No
        /// Name is given, so the column name is the property name. DbType Date is a SQL date with
        /// no time of day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ADVANCED_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> ADVANCED_DATESET
        {
            get
            {
                return this._ADVANCED_DATESET;
            }
            set
            {
                // The lifted != on DateTime? treats two nulls as equal and null against a value as
                // different. Assigning null over null, or the same date again, therefore leaves
                // the field untouched. The check only skips an assignment, since no event follows
                // it.
                if ((this._ADVANCED_DATESET != value))
                {

                    this._ADVANCED_DATESET = value;

                }
            }
        }


        /// <summary>
        /// Uses the same mapping pattern as ADVANCED_DATESET. With DbType Date, a value such as
        /// 14:30 on a given day keeps its time in memory, but a Date column written from it holds
        /// only the day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ADVANCED_DATE", DbType = "Date")]
        public System.Nullable<System.DateTime> ADVANCED_DATE
        {
            get
            {
                return this._ADVANCED_DATE;
            }
            set
            {
                if ((this._ADVANCED_DATE != value))
                {

                    this._ADVANCED_DATE = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) is a Unicode text column with no fixed length limit, so the mapping does
        /// not cap the length of a description.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ADVANCED_DESCRIPTION", DbType = "NVarChar(MAX)")]
        public string ADVANCED_DESCRIPTION
        {
            get
            {
                return this._ADVANCED_DESCRIPTION;
            }
            set
            {
                // For strings, != compares contents, not references. Assigning a new string with
                // the same characters keeps the old instance, while null and an empty string count
                // as different and cause a write.
                if ((this._ADVANCED_DESCRIPTION != value))
                {
                    this._ADVANCED_DESCRIPTION = value;
                }
            }
        }


        /// <summary>
        /// Float is the SQL double-precision type, which matches double?. No Name is set, so the
        /// column name is ADVANCED_AMONT, taken from the property name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ADVANCED_AMONT", DbType = "Float")]
        public System.Nullable<double> ADVANCED_AMONT
        {
            get
            {
                return this._ADVANCED_AMONT;
            }
            set
            {
                // The comparison on double? is lifted: 5.0 against 5.0 is equal and skipped, and
                // null against 0.0 is different and written. NaN never equals itself, so assigning
                // NaN writes the field again every time.
                if ((this._ADVANCED_AMONT != value))
                {
                    this._ADVANCED_AMONT = value;
                }
            }
        }

        /// <summary>
        /// The backing field is declared among the LOAN fields but exposed with the ADVANCED
        /// properties. Like the others, it is only stored here: nothing in this class computes it
        /// from ADVANCED_AMONT or any other field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ADVANCED_STATE_CAL", DbType = "Float")]
        public System.Nullable<double> ADVANCED_STATE_CAL
        {
            get
            {
                return this._ADVANCED_STATE_CAL;
            }
            set
            {
                if ((this._ADVANCED_STATE_CAL != value))
                {
                    this._ADVANCED_STATE_CAL = value;
                }
            }
        }


        /// <summary>
        /// Follows the same Storage, DbType Date and compare-then-assign pattern as the ADVANCED
        /// dates. The setter raises no change notification itself, so code watching this object
        /// learns of a new absence date only by reading the property again.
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
                // Two nulls compare equal here, so clearing an already-null date does nothing,
                // while setting the first date on an empty field always writes.
                if ((this._ABSENT_DATESET != value))
                {

                    this._ABSENT_DATESET = value;

                }
            }
        }
    }
}
