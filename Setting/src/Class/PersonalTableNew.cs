#pragma warning disable 1591

namespace Setting.Class
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System;

	public partial class PersonalTableNew
	{
		/// <summary>
		/// Scalar value-type fields here use Nullable, so a NULL column value reads back as null
		/// rather than as a default such as DateTime.MinValue or 0.
		/// </summary>
		private System.Nullable<System.DateTime> _ABSENT_DATESET;
		
		private System.Nullable<System.TimeSpan> _ABSENT_ETIME;
		
		private System.Nullable<System.TimeSpan> _ABSENT_STIME;
		
		private System.Nullable<System.DateTime> _ABSENT_EDATE;
		
		private System.Nullable<System.DateTime> _ABSENT_SDATE;
		
		private System.Nullable<System.DateTime> _ABSENT_DATE;
		
		private System.Nullable<System.TimeSpan> _ABSENT_VALUETIME;
		
		/// <summary>
		/// A nullable bool has three states (null, false and true), and the setter's comparison
		/// treats each as different from the other two.
		/// </summary>
		private System.Nullable<bool> _ABSENT_TYPE;
		
		private System.Nullable<System.DateTime> _OVERTIME_DATESET;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_ETIME;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_STIME;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_VALUETIME;
		
		private System.Nullable<System.DateTime> _OVERTIME_DATE;
		
		private System.Nullable<System.DateTime> _BILL_DATESET;
		
		/// <summary>
		/// BILL_STATE is an int, while the other BILL amounts are double; arithmetic on double
		/// values can carry small binary rounding errors that an integer type would not.
		/// </summary>
		private System.Nullable<int> _BILL_STATE;
		
		private System.Nullable<double> _BILL_NPAYMENT;
		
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
		
		private System.Nullable<double> _BILL_AAD;
		
		private System.Nullable<double> _BILL_MISSION;
		
		private System.Nullable<double> _BILL_SHIFTS;
		
		private System.Nullable<double> _BILL_WANIGHT;
		
		private System.Nullable<double> _BILL_OFRIDAY;
		
		private System.Nullable<double> _BILL_NOVERTIME;
		
		private System.Nullable<double> _BILL_NOMOUNTH;
		
		/// <summary>
		/// BILL_MONTH is a full DateTime, and nothing in this class sets its day or time part to a
		/// fixed value.
		/// </summary>
		private System.Nullable<System.DateTime> _BILL_MONTH;
		
		private System.Nullable<System.DateTime> _BILL_REGDATE;
		
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATESET;
		
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATE;
		
		private System.Nullable<bool> _ENCOURAGEANDREBUKE_TYPE;
		
		private System.Nullable<double> _ENCOURAGEANDREBUKE_AMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_BRWORKRS;
		
		private System.Nullable<System.DateTime> _LEGALSTATUSPUBLIC_DATESET;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ABSENTPERCENT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_TRANSPORTATION;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_BON;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MADVANCE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_PERSUASIVE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_EFFICIENCY;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ASHIFT;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_ETNSHIFT;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_STNSHIFT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AGIFT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_YEARS;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AHPMOUNTH;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MLOAN;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ADRINSURANCE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_CRAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ALUNCH;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_TETHURSDAY;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_TBTHURSDAY;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AFOOD;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AHOUSING;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_NEWHOURS;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_NSWHOURS;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MFEE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MREWARD;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MEABSENTEEISM;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MEXTRA;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_APLEAVE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ATDEDUCTED;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AMISSION;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ANWORK;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_FAOVERTIME;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_NAOVERTIME;
		
		/// <summary>
		/// Each MOBILE, REAGENTANDTHESPONSOR, TELL and DEPENDENCE column is held as its own list.
		/// The class does nothing to keep the lists of one group at equal length, so index i in one
		/// list matches index i in another only if whoever fills them keeps them aligned.
		/// </summary>
		private System.Collections.Generic.List<System.Nullable<System.DateTime>> _MOBILE_DATESET;
		
		private System.Collections.Generic.List<string> _MOBILE_MOBILE;
		
		private System.Collections.Generic.List<string> _REAGENTANDTHESPONSOR_NAME;
		
		private System.Collections.Generic.List<string> _REAGENTANDTHESPONSOR_FAMILY;
		
		private System.Collections.Generic.List<System.Nullable<short>> _REAGENTANDTHESPONSOR_TITLE;
		
		private System.Collections.Generic.List<string> _REAGENTANDTHESPONSOR_TELL;
		
		private System.Collections.Generic.List<System.Nullable<System.DateTime>> _REAGENTANDTHESPONSOR_DATESET;
		
		private System.Nullable<System.DateTime> _STATE_DATESET;
		
		private System.Nullable<double> _STATE_PAYMENT;
		
		private System.Nullable<double> _STATE_AMOUNTALL;
		
		private System.Nullable<System.DateTime> _STATE_MONTH;
		
		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATESET;
		
		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATE;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME;
		
		/// <summary>
		/// Reference-typed string fields such as the Tools_ ones start as null, and no property in
		/// this class converts null to anything else.
		/// </summary>
		private string _Tools_ColorPersent;
		
		private System.Nullable<System.DateTime> _Tools_DATESET;
		
		private System.Nullable<System.DateTime> _Tools_Recovery_TimeRec;
		
		private System.Nullable<System.DateTime> _Tools_Recovery_TimeSet;
		
		private string _Tools_BackUp_DateS;
		
		private string _Tools_BackUp_DateM;
		
		private System.Nullable<System.DateTime> _Tools_BackUp_TimeBackUp;
		
		private System.Nullable<System.DateTime> _Tools_BackUp_TimeSet;
		
		/// <summary>
		/// A nullable int, so an unset count reads as null rather than 0.
		/// </summary>
		private System.Nullable<int> _Tools_BackUp_PerDay;
		
		private System.Nullable<System.DateTime> _Tools_BackUp_Day;
		
		private string _Tools_Picture;
		
		private string _Tools_Dictionary;
		
		private string _Tools_ColorMission;
		
		private string _Tools_ColorLeave;
		
		private string _Tools_ColorAbsent;
		
		/// <summary>
		/// The SETSHIFT fields hold TimeSpan values. TimeSpan can be negative or longer than a day,
		/// so the type alone does not confine them to a time of day.
		/// </summary>
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSAT1;
		
		private System.Nullable<System.DateTime> _SETSHIFTPRIVATE_DATESET;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTFRI2;
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTMON1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INMON2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INMON1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSUN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSUN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSUN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSUN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSAT2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSAT1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSAT2;
		
		private string _PERSON_NCODE;
		
		private System.Nullable<System.DateTime> _PERSON_DATESET;
		
		private string _PERSON_PCODE;
		
		private string _PERSON_ARANK;
		
		private string _PERSON_PGRADUATION;
		
		private string _PERSON_HSTATUS;
		
		private System.Nullable<bool> _PERSON_MARITAL;
		
		private string _PERSON_MSTATUS;
		
		private string _PERSON_EDUAS;
		
		/// <summary>
		/// Being nullable, an unknown count (null) stays distinct from a known count of 0.
		/// </summary>
		private System.Nullable<int> _PERSON_NCHILDEREN;
		
		private string _PERSON_EDU;
		
		private string _PERSON_EMAIL;
		
		private string _PERSON_ADDRESS;
		
		private string _PERSON_PLACEBD;
		
		private string _PERSON_PLACEB;
		
		private System.Nullable<bool> _PERSON_GENDER;
		
		private string _PERSON_NATIONALITY;
		
		private string _PERSON_GILDER;
		
		private string _PERSON_RELIGION;
		
		private System.Nullable<System.DateTime> _PERSON_BDATE;
		
		private string _PERSON_FNAME;
		
		private string _PERSON_IDNUM;
		
		/// <summary>
		/// The one field of a non-nullable value type: it can never be null and reads 0 until
		/// something assigns it.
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
		/// As a byte, this value ranges from 0 to 255. Storing an int needs an explicit cast, which
		/// silently wraps (for example 300 becomes 44) unless run in a checked context.
		/// </summary>
		private System.Nullable<byte> _PERSONAL_AMOUNTWHPM;
		
		private System.Nullable<int> _PERSONAL_BPAYMENT;
		
		private string _PERSONAL_ENTERPRISE;
		
		private string _PERSONAL_GNAME;
		
		private string _PERSONAL_JOB;
		
		private string _PERSONAL_INSNUMBER;
		
		private string _PERSONAL_A2NUMBER;
		
		private string _PERSONAL_A1NUMBER;
		
		private string _PERSONAL_NPERSSONAL;
		
		private string _USID;
		
		/// <summary>
		/// Binary is the LINQ to SQL wrapper for binary column data; like the other reference
		/// fields it starts as null.
		/// </summary>
		private System.Data.Linq.Binary _PICTURE_PICTURE;
		
		private System.Nullable<System.DateTime> _PICTURE_DATESET;
		
		private System.Nullable<System.DateTime> _LOAN_DATESET;
		
		private System.Nullable<int> _LOAN_INSARECEIVED;
		
		private System.Nullable<System.DateTime> _LOAN_INSBDATE;
		
		private System.Nullable<double> _LOAN_INSAMOUNT;
		
		private System.Nullable<int> _LOAN_LAMOUNT;
		
		private System.Nullable<System.DateTime> _LOAN_LRDATE;
		
		private System.Nullable<System.DateTime> _MISSION_DATESET;
		
		private System.Nullable<System.DateTime> _MISSION_EDATE;
		
		private System.Nullable<System.DateTime> _MISSION_SDATE;
		
		private System.Nullable<System.TimeSpan> _MISSION_TEXIT;
		
		private System.Nullable<System.TimeSpan> _MISSION_TENTRY;
		
		private System.Collections.Generic.List<System.Nullable<System.DateTime>> _TELL_DATESET;
		
		private System.Collections.Generic.List<string> _TELL_TELL;
		
		private System.Nullable<System.DateTime> _LEAVE_DATESET;
		
		private System.Nullable<bool> _LEAVE_FULLTIME;
		
		private System.Nullable<int> _LEAVE_TYPELEAVE;
		
		private System.Nullable<System.TimeSpan> _LEAVE_ETIME;
		
		private System.Nullable<System.TimeSpan> _LEAVE_STIME;
		
		private System.Nullable<System.DateTime> _LEAVE_DATEEND;
		
		private System.Nullable<System.DateTime> _LEAVE_DATESTART;
		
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
		
		private System.Collections.Generic.List<string> _DEPENDENCE_NAME;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_FAMILY;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_IDNUM;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_FNAME;
		
		private System.Collections.Generic.List<System.Nullable<System.DateTime>> _DEPENDENCE_BDATE;
		
		/// <summary>
		/// A list of nullable bools, so each entry can be null, false or true independently of its
		/// neighbours.
		/// </summary>
		private System.Collections.Generic.List<System.Nullable<bool>> _DEPENDENCE_GENDER;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_BPLACE;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_DEPEND;
		
		private System.Nullable<System.DateTime> _EMPLOYMENT_DATESET;
		
		private System.Nullable<System.DateTime> _EMPLOYMENT_DOINTERVIEW;
		
		private string _EMPLOYMENT_WOWTIME;
		
		private string _EMPLOYMENT_TRECORDS;
		
		private string _EMPLOYMENT_ERECORDS;
		
		private string _EMPLOYMENT_ASAID;
		
		/// <summary>
		/// An int, unlike the double-typed BILL amounts, so it holds whole numbers only.
		/// </summary>
		private System.Nullable<int> _EMPLOYMENT_RSALARY;
		
		private string _EMPLOYMENT_STAPPEAL;
		
		private string _EMPLOYMENT_HINTRODUCTION;
		
		private System.Nullable<System.DateTime> _FEE_DATESET;
		
		private System.Nullable<double> _FEE_FAMOUNT;
		
		private System.Nullable<System.DateTime> _FEE_FDATE;
		
		/// <summary>
		/// Only the List fields are created here; every other field keeps its default (null, or 0
		/// for _PERSONALID). Without these lines, the first Add on any of the lists would throw
		/// NullReferenceException.
		/// </summary>
		public PersonalTableNew()
		{
			// Ten DEPENDENCE lists are created, one for each DEPENDENCE field. Each starts empty
			// with Count 0, and no list instance is shared between two fields.
			this._DEPENDENCE_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
			this._DEPENDENCE_NCODE = new System.Collections.Generic.List<string>();
			this._DEPENDENCE_NAME = new System.Collections.Generic.List<string>();
			this._DEPENDENCE_FAMILY = new System.Collections.Generic.List<string>();
			this._DEPENDENCE_IDNUM = new System.Collections.Generic.List<string>();
			this._DEPENDENCE_FNAME = new System.Collections.Generic.List<string>();
			this._DEPENDENCE_BDATE = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
			this._DEPENDENCE_GENDER = new System.Collections.Generic.List<System.Nullable<bool>>();
			this._DEPENDENCE_BPLACE = new System.Collections.Generic.List<string>();
			this._DEPENDENCE_DEPEND = new System.Collections.Generic.List<string>();
			// The TELL group gets two separate empty lists, one for dates and one for numbers.
			this._TELL_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
			this._TELL_TELL = new System.Collections.Generic.List<string>();
			// The MOBILE group likewise gets two separate empty lists.
			this._MOBILE_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
			this._MOBILE_MOBILE = new System.Collections.Generic.List<string>();
			// Five REAGENTANDTHESPONSOR lists follow. The TITLE list holds nullable short entries,
			// each null or within -32768 to 32767.
			this._REAGENTANDTHESPONSOR_NAME = new System.Collections.Generic.List<string>();
			this._REAGENTANDTHESPONSOR_FAMILY = new System.Collections.Generic.List<string>();
			this._REAGENTANDTHESPONSOR_TITLE = new System.Collections.Generic.List<System.Nullable<short>>();
			this._REAGENTANDTHESPONSOR_TELL = new System.Collections.Generic.List<string>();
			this._REAGENTANDTHESPONSOR_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
		}
		
		/// <summary>
		/// Storage names the private field, so when LINQ to SQL loads a row it writes
		/// _ABSENT_DATESET directly and bypasses the setter. With no Name given, the column name
		/// defaults to the property name. DbType Date maps to a SQL date column, which keeps no
		/// time of day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ABSENT_DATESET
		{
			get
			{
				return this._ABSENT_DATESET;
			}
			set
			{
				// This is the lifted Nullable comparison. With the field null, assigning null
				// compares equal and skips the write, while assigning any DateTime compares
				// unequal and stores it.
				if ((this._ABSENT_DATESET != value))
				{
					// No notification or other side effect follows the write, so an equal and an
					// unequal assignment differ only in whether the field is rewritten.
					this._ABSENT_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// Time maps to the SQL Server time type, which stores only 00:00:00 through
		/// 23:59:59.9999999, so a TimeSpan outside that range cannot be saved to this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_ETIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_ETIME
		{
			get
			{
				return this._ABSENT_ETIME;
			}
			set
			{
				// Assigning TimeSpan.FromHours(17) when the field already holds 17:00:00 finds
				// them equal and skips the write; assigning 17:30:00 differs and is stored.
				if ((this._ABSENT_ETIME != value))
				{
					this._ABSENT_ETIME = value;
				}
			}
		}
		
		/// <summary>
		/// Same Time mapping as ABSENT_ETIME; the two properties are independent, and neither
		/// setter compares the start time against the end time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_STIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_STIME
		{
			get
			{
				return this._ABSENT_STIME;
			}
			set
			{
				if ((this._ABSENT_STIME != value))
				{
					this._ABSENT_STIME = value;
				}
			}
		}
		
		/// <summary>
		/// No setter here checks that ABSENT_EDATE falls on or after ABSENT_SDATE; each date is
		/// accepted as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_EDATE", DbType="Date")]
		public System.Nullable<System.DateTime> ABSENT_EDATE
		{
			get
			{
				return this._ABSENT_EDATE;
			}
			set
			{
				if ((this._ABSENT_EDATE != value))
				{
					this._ABSENT_EDATE = value;
				}
			}
		}
		
		/// <summary>
		/// A Date column like ABSENT_EDATE, so any time-of-day part on the assigned DateTime is not
		/// kept once the row is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_SDATE", DbType="Date")]
		public System.Nullable<System.DateTime> ABSENT_SDATE
		{
			get
			{
				return this._ABSENT_SDATE;
			}
			set
			{
				if ((this._ABSENT_SDATE != value))
				{
					this._ABSENT_SDATE = value;
				}
			}
		}
		
		/// <summary>
		/// Follows the same get-and-compare pattern as the other Date properties, with no range
		/// check on the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> ABSENT_DATE
		{
			get
			{
				return this._ABSENT_DATE;
			}
			set
			{
				if ((this._ABSENT_DATE != value))
				{
					this._ABSENT_DATE = value;
				}
			}
		}
		
		/// <summary>
		/// A duration computed as a TimeSpan, such as TimeSpan.FromHours(25), is a valid value for
		/// this property but exceeds what the Time column can hold.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_VALUETIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_VALUETIME
		{
			get
			{
				return this._ABSENT_VALUETIME;
			}
			set
			{
				if ((this._ABSENT_VALUETIME != value))
				{
					this._ABSENT_VALUETIME = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to SQL bit. Because the property is nullable, the column can carry NULL, 0 or
		/// 1, matching null, false and true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_TYPE", DbType="Bit")]
		public System.Nullable<bool> ABSENT_TYPE
		{
			get
			{
				return this._ABSENT_TYPE;
			}
			set
			{
				// With the field holding null, assigning false compares unequal and is stored;
				// assigning false again then compares equal and the write is skipped.
				if ((this._ABSENT_TYPE != value))
				{
					this._ABSENT_TYPE = value;
				}
			}
		}
		
		/// <summary>
		/// Uses the same mapping pattern as ABSENT_DATESET: Storage points at the backing field, a
		/// Date column type, and a write only on change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> OVERTIME_DATESET
		{
			get
			{
				return this._OVERTIME_DATESET;
			}
			set
			{
				if ((this._OVERTIME_DATESET != value))
				{
					this._OVERTIME_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// OVERTIME_ETIME maps to a Time column, so the time-of-day range limit described for
		/// ABSENT_ETIME applies here too.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_ETIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIME_ETIME
		{
			get
			{
				return this._OVERTIME_ETIME;
			}
			set
			{
				if ((this._OVERTIME_ETIME != value))
				{
					this._OVERTIME_ETIME = value;
				}
			}
		}
		
		/// <summary>
		/// The setter accepts any TimeSpan, including one later than OVERTIME_ETIME; ordering
		/// between the two is not enforced in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_STIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIME_STIME
		{
			get
			{
				return this._OVERTIME_STIME;
			}
			set
			{
				if ((this._OVERTIME_STIME != value))
				{
					this._OVERTIME_STIME = value;
				}
			}
		}
		
		/// <summary>
		/// OVERTIME_VALUETIME is stored separately from OVERTIME_STIME and OVERTIME_ETIME; nothing
		/// here derives it from them or keeps it in step when they change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_VALUETIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIME_VALUETIME
		{
			get
			{
				return this._OVERTIME_VALUETIME;
			}
			set
			{
				// Only a value different from the current one, including a change between null and
				// non-null, reaches this assignment.
				if ((this._OVERTIME_VALUETIME != value))
				{
					this._OVERTIME_VALUETIME = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
