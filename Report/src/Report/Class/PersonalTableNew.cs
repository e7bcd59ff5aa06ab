/*
 * Holds one flat, mostly nullable record. Its fields fall into groups named by prefix: PERSON,
 * PERSONAL, BILL, LOAN, SETSHIFTPUBLIC/PRIVATE, LEGALSTATUSPUBLIC/PRIVATE and others. A handful of
 * public auto-properties sit alongside for totals and display strings. The constructor gives every
 * List field an empty list, so a fresh instance can be filled by Add calls without null checks.
 * Four ADVANCED properties carry LINQ to SQL ColumnAttribute entries whose Storage names point at
 * their private fields, and their setters write only when the incoming value differs from the
 * stored one.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Windows;
namespace Report.Class
{
	public partial class PersonalTableNew
	{
		/// <summary>
		/// These public auto-properties carry no ColumnAttribute, so attribute-based LINQ to SQL
		/// mapping does not treat them as columns; they start as null and hold only what a caller
		/// assigns.
		/// </summary>
		public System.Nullable<double> _TasvieSanavat { get; set; }

		public System.Nullable<double> _TasvieEidi { get; set; }

		public System.Nullable<double> _SumAllTasvie { get; set; }

		public System.Nullable<double> _SumPardakhti { get; set; }

		public System.Nullable<double> _TasvieMorkhasi { get; set; }

		/// <summary>
		/// _Remain is decimal while the neighbouring sums are double, and C# has no implicit
		/// conversion between the two, so combining them needs an explicit cast such as
		/// (double)_Remain.Value, and a null on either side must be handled before the cast.
		/// </summary>
		public System.Nullable<decimal> _Remain { get; set; }

		public string _PersonalStatusString { get; set; }

		public System.Nullable<System.DateTime> _dateStart { get; set; }

		public System.Nullable<System.DateTime> _dateEnd { get; set; }

		public System.Nullable<double> _SumPardakhtiLoans { get; set; }

		public System.Nullable<double> _SumAllgetLoans { get; set; }

		public System.Nullable<double> _RemainAllGetLoans { get; set; }

		/// <summary>
		/// Row is a non-nullable long, so an instance that is never assigned a row reads 0 rather
		/// than null.
		/// </summary>
		public long Row { get; set; }

		public string _AccountingBankNumber { get; set; }

		/// <summary>
		/// EMPLOYMENT_DATE is a public property separate from the private _EMPLOYMENT_DATESET
		/// field; setting one does not change the other.
		/// </summary>
		public System.Nullable<System.DateTime> EMPLOYMENT_DATE { get; set; }
		/// <summary>
		/// Creates all nineteen List fields as empty lists so later code can call Add or read Count
		/// on any of them directly; without this step each list would be null and the first Add
		/// would throw NullReferenceException.
		/// </summary>
		public PersonalTableNew()
		{
			_DEPENDENCE_DATESET = new List<System.Nullable<System.DateTime>>();
			_DEPENDENCE_NCODE = new List<string>();
			// _DEPENDENCE_NAME, like _REAGENTANDTHESPONSOR_NAME, holds WPF DataGrid controls
			// rather than strings, unlike the other lists in its group.
			_DEPENDENCE_NAME = new List<System.Windows.Controls.DataGrid>();
			_DEPENDENCE_FAMILY = new List<string>();
			_DEPENDENCE_IDNUM = new List<string>();
			_DEPENDENCE_FNAME = new List<string>();
			_DEPENDENCE_BDATE = new List<System.Nullable<System.DateTime>>();
			_DEPENDENCE_GENDER = new List<System.Nullable<bool>>();
			_DEPENDENCE_BPLACE = new List<string>();
			_DEPENDENCE_DEPEND = new List<string>();



			// The TELL and MOBILE lists each pair a DATESET list with a value list; nothing here
			// ties their lengths together, so keeping entries at matching indexes is up to the
			// code that fills them.
			_TELL_DATESET = new List<System.Nullable<System.DateTime>>();
			_TELL_TELL = new List<string>();
			_MOBILE_DATESET = new List<System.Nullable<System.DateTime>>();
			_MOBILE_MOBILE = new List<string>();
			// The five REAGENTANDTHESPONSOR lists start empty here, alongside the DEPENDENCE, TELL
			// and MOBILE lists above, so every List field in the class is initialized before any
			// caller sees the object.
			_REAGENTANDTHESPONSOR_NAME = new List<System.Windows.Controls.DataGrid>();
			_REAGENTANDTHESPONSOR_FAMILY = new List<string>();
			_REAGENTANDTHESPONSOR_TITLE = new List<System.Nullable<short>>();
			_REAGENTANDTHESPONSOR_TELL = new List<string>();
			_REAGENTANDTHESPONSOR_DATESET = new List<System.Nullable<System.DateTime>>();





		}
	


		/// <summary>
		/// Backing fields for the four ADVANCED properties below; LINQ to SQL writes them directly
		/// through the Storage names when it loads a row, bypassing the setters.
		/// </summary>
		private System.Nullable<System.DateTime> _ADVANCED_DATESET;

		private System.Nullable<System.DateTime> _ADVANCED_DATE;

		private System.Nullable<decimal> _ADVANCED_AMONT;

		private string _ADVANCED_DESCRIPTION;
		

	



		/// <summary>
		/// Storage="_ADVANCED_DATESET" makes LINQ to SQL read and write the field itself, so values
		/// loaded from the database never pass through the change check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ADVANCED_DATESET
		{
			get
			{
				return this._ADVANCED_DATESET;
			}
			set
			{
				// The lifted != on Nullable<DateTime> treats two nulls as equal and null versus a
				// value as different. DateTime equality compares ticks only, so assigning a value
				// with the same ticks but a different Kind leaves the stored Kind unchanged.
				if ((this._ADVANCED_DATESET != value))
				{
				
					this._ADVANCED_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// DbType="Date" maps to a SQL date column, which keeps no time of day, so a value such as
		/// 14:30 on a given day is stored as that day at midnight.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_DATE", DbType="Date")]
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
		/// String != compares by ordinal value, not by reference, so assigning an equal string
		/// built elsewhere skips the write; null and an empty string count as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string ADVANCED_DESCRIPTION
		{
			get
			{
				return this._ADVANCED_DESCRIPTION;
			}
			set
			{
				if ((this._ADVANCED_DESCRIPTION != value))
				{
					
					this._ADVANCED_DESCRIPTION = value;
				}
			}
		}
		
		/// <summary>
		/// The money column type holds four decimal places, fewer than a C# decimal can carry, so
		/// the value read back may not match every digit that was assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_AMONT", DbType="money")]
		public System.Nullable<decimal> ADVANCED_AMONT
		{
			get
			{
				return this._ADVANCED_AMONT;
			}
			set
			{
				// Decimal equality ignores scale: if 1.0m is stored and 1.00m is assigned, the two
				// compare equal, no write happens, and ToString keeps returning "1.0".
				if ((this._ADVANCED_AMONT != value))
				{
				

					this._ADVANCED_AMONT = value;
				}
			}
		}


		

		/// <summary>
		/// STATE fields pair double amounts with a DATESET and a STATE_MONTH date; both amounts are
		/// nullable, so a sum over them must decide how to treat null.
		/// </summary>
		private System.Nullable<System.DateTime> _STATE_DATESET;

		private System.Nullable<double> _STATE_PAYMENT;

		private System.Nullable<double> _STATE_AMOUNTALL;

		private System.Nullable<System.DateTime> _STATE_MONTH;

		/// <summary>
		/// The TIMEENTRYANDEXIT fields hold a date plus two TimeSpan pairs suffixed 1 and 2;
		/// TimeSpan has no date of its own, so each pair is only meaningful together with
		/// _TIMEENTRYANDEXIT_DATE.
		/// </summary>
		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATESET;
		

		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATE;
		

		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME_1;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME_1;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME_2;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME_2;


		

		/// <summary>
		/// The Tools color fields and the two BackUp date fields are plain strings, so nothing here
		/// checks their format; _Tools_BackUp_PerDay is a nullable int.
		/// </summary>
		private string _Tools_ColorPersent;

		private System.Nullable<System.DateTime> _Tools_DATESET;

		private System.Nullable<System.DateTime> _Tools_Recovery_TimeRec;

		private System.Nullable<System.DateTime> _Tools_Recovery_TimeSet;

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
		/// SETSHIFTPRIVATE declares one DATESET plus four TimeSpan slots (IN1, OUT1, IN2, OUT2) for
		/// each of the seven day tokens SAT, SUN, MON, TUE, WEN, THUR and FRI, twenty-eight time
		/// fields in all.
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
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSUN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSUN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSUN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSAT2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSAT1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSAT2;
		

		
		/// <summary>
		/// SETSHIFTPUBLIC mirrors SETSHIFTPRIVATE field for field: the same day tokens, the same 1
		/// and 2 suffixes and the same TimeSpan types, plus its own DATESET.
		/// </summary>
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSAT1;
		
		private System.Nullable<System.DateTime> _SETSHIFTPUBLIC_DATESET;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTFRI2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTFRI1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INFRI2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INFRI1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTHUR2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTHUR1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTHUR2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTHUR1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTWEN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTWEN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INWEN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INWEN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTUE2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTUE1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTUE2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTUE1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTMON2;
		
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


		

		/// <summary>
		/// PERSON fields are mostly strings and nullable values describing one person; only
		/// _IDKARGHAH among them is a non-nullable int.
		/// </summary>
		private string _PERSON_NCODE;

		/// <summary>
		/// _IDKARGHAH is a non-nullable int, so an unset instance reads 0, and 0 cannot be told
		/// apart from a real value of 0.
		/// </summary>
		private int _IDKARGHAH;

		private string _COMPANYADDRESS;

		private System.Nullable<System.DateTime> _PERSON_DATESET;

		private string _PERSON_PCODE;

		private string _PERSON_ARANK;

		private string _PERSON_PGRADUATION;

		private string _PERSON_HSTATUS;

		/// <summary>
		/// Nullable&lt;bool&gt; fields such as _PERSON_MARITAL and _PERSON_GENDER have three
		/// states, true, false and null, so code that tests them with == true treats null the same
		/// as false.
		/// </summary>
		private System.Nullable<bool> _PERSON_MARITAL;

		private string _PERSON_MSTATUS;

		private string _PERSON_EDUAS;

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
		/// _PERSONALID is a non-nullable int and reads 0 until assigned.
		/// </summary>
		private int _PERSONALID;

		private System.Nullable<bool> _PERSON_STATE;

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
		/// _PERSONAL_AMOUNTWHPM is a nullable byte, so it can hold only whole values from 0 to 255;
		/// converting a larger number such as 300 with an unchecked cast wraps around to 44.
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
		/// _PICTURE_PICTURE uses System.Data.Linq.Binary, the LINQ to SQL wrapper for binary column
		/// data, rather than a raw byte array.
		/// </summary>
		private System.Data.Linq.Binary _PICTURE_PICTURE;

		private System.Nullable<System.DateTime> _PERSONAL_DATEENDEMPLOY;

		private System.Nullable<System.DateTime> _PICTURE_DATESET;

		/// <summary>
		/// The LOAN fields mix counts (nullable int) with amounts (nullable double). Double
		/// arithmetic on amounts can leave small binary rounding residues, for example 0.1 + 0.2
		/// gives 0.30000000000000004.
		/// </summary>
		private System.Nullable<System.DateTime> _LOAN_DATESET;

		private System.Nullable<int> _LOAN_INSANUMBER;

		private System.Nullable<System.DateTime> _LOAN_INSBDATE;

		private System.Nullable<double> _LOAN_INSAMOUNT;

		private System.Nullable<double> _LOAN_LAMOUNT;

		private System.Nullable<System.DateTime> _LOAN_LRDATE;

		private System.Nullable<int> _LOAN_NAMEID;

		private string _LOAN_DESCRIPTION;

		/// <summary>
		/// MISSION dates and times are kept apart: SDATE and EDATE are DateTime values while TENTRY
		/// and TEXIT are TimeSpan values, so a full start or end moment needs a date and a time
		/// combined.
		/// </summary>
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
		/// ABSENT, the cycle DATETIME values, TAjil times and the CycleShiftType flag sit together
		/// here; the VALUETIME fields are TimeSpan values suffixed 1 and 2, like the shift slots
		/// above.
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
		
		private System.Nullable<bool> _ABSENT_TYPE;
		
		private System.Nullable<bool> _FIRSTDOCUMENT_NEGATIV;
		
		private System.Nullable<bool> _CycleShiftType;

		/// <summary>
		/// OVERTIME follows the same layout as ABSENT, with a DATESET, start and end TimeSpan
		/// values, two VALUETIME slots and a date.
		/// </summary>
		private System.Nullable<System.DateTime> _OVERTIME_DATESET;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_ETIME;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_STIME;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_VALUETIME_1;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_VALUETIME_2;
		
		private System.Nullable<System.DateTime> _OVERTIME_DATE;

		/// <summary>
		/// BILL amounts are all nullable double, so a null amount stays null through lifted
		/// arithmetic: 100 + null yields null, not 100.
		/// </summary>
		private System.Nullable<System.DateTime> _BILL_DATESET;
		
		private System.Nullable<int> _BILL_STATE;
		
		/// <summary>
		/// _CycleShiftCount is a nullable int placed among the BILL fields but named outside the
		/// BILL prefix.
		/// </summary>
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
		
		private System.Nullable<double> _BILL_Insurance;
		
		private System.Nullable<double> _BILL_FinancialAssistance;
		
		private System.Nullable<double> _BILL_REWARD;
		
		private System.Nullable<double> _BILL_ABSENCE;
		
		private System.Nullable<double> _BILL_NOPAYMENT;
		
		private System.Nullable<double> _BILL_DaylyYearsAmount;
		
		private System.Nullable<double> _BILL_SICK;
		
		private System.Nullable<double> _BILL_ENTITLEMENT;
		
		private System.Nullable<double> _BILL_AAD;
		
		private System.Nullable<double> _BILL_MISSION;
		
		private System.Nullable<double> _BILL_SHIFTS;
		
		private System.Nullable<double> _BILL_WANIGHT;
		
		private System.Nullable<double> _BILL_OFRIDAY;
		
		private System.Nullable<double> _BILL_NOVERTIME;
		
		private System.Nullable<double> _BILL_NOMOUNTH;
		
		private System.Nullable<System.DateTime> _BILL_MONTH;
		
		private System.Nullable<System.DateTime> _BILL_REGDATE;

	
		/// <summary>
		/// ENCOURAGEANDREBUKE keeps its type as a nullable bool, so each record is one of two kinds
		/// or unset, with a nullable double amount.
		/// </summary>
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATESET;
		
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATE;
		
		private System.Nullable<bool> _ENCOURAGEANDREBUKE_TYPE;
		
		private System.Nullable<double> _ENCOURAGEANDREBUKE_AMOUNT;
		
	

		
		/// <summary>
		/// LEGALSTATUSPUBLIC holds rate and amount settings as nullable double, with five TimeSpan
		/// values (ETNSHIFT, STNSHIFT, TETHURSDAY, TBTHURSDAY, NEWHOURS, NSWHOURS among them) for
		/// time limits.
		/// </summary>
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
		/// The MOBILE lists are declared here but filled starting from the constructor; their
		/// DATESET list holds nullable DateTime values, so an entry may carry no date.
		/// </summary>
		private List<System.Nullable<System.DateTime>> _MOBILE_DATESET;
		
		private List<string> _MOBILE_MOBILE;

	
		
		private System.Nullable<double> _MonthlyFee;

		/// <summary>
		/// TimeSpan can exceed one day, and its default ToString then prints a day part: 26 hours
		/// shows as 1.02:00:00. The string companions below are separate fields and do not update
		/// when these change.
		/// </summary>
		private System.Nullable<System.TimeSpan> _SumMission; 
		
		private System.Nullable<System.TimeSpan> _SumLeave;
		
		private System.Nullable<System.TimeSpan> _SumWorkingTime;
		
		private string _SumMissionString;
		
		private string _SumLeaveString;
		
		private string _SumWorkingTimeString;

		/// <summary>
		/// The REAGENTANDTHESPONSOR lists are declared as five separate lists rather than one list
		/// of records, so each index position across them has to be kept in step by the code that
		/// adds to them.
		/// </summary>
		private List<System.Windows.Controls.DataGrid> _REAGENTANDTHESPONSOR_NAME;
		
		private List<string> _REAGENTANDTHESPONSOR_FAMILY;
		
		/// <summary>
		/// _REAGENTANDTHESPONSOR_TITLE stores nullable short values, limited to -32768 through
		/// 32767.
		/// </summary>
		private List<System.Nullable<short>> _REAGENTANDTHESPONSOR_TITLE;

		private List<string> _REAGENTANDTHESPONSOR_TELL;
		
		private List<System.Nullable<System.DateTime>> _REAGENTANDTHESPONSOR_DATESET;

		
		
		/// <summary>
		/// These per-instance rates and counts are nullable double, so code dividing by
		/// _NumOfDayWork must deal with null and with 0, which yields Infinity or NaN in double
		/// division instead of throwing.
		/// </summary>
		private System.Nullable<double> _FIRSTDOCUMENT_FIRSTLEAVHOURS;

		private System.Nullable<double> _NumOfDayWork;
		
		private System.Nullable<double> _DailyFee;
		
		private System.Nullable<double> _MonthlyMazaya;
		
		private System.Nullable<double> _MonthlyMashmol;
		
		private System.Nullable<double> _MonthlyMashAndOther;
		
		private System.Nullable<double> _SahmehBime;

		/// <summary>
		/// The ten DEPENDENCE lists are created empty in the constructor; their entries line up by
		/// index only as far as the filling code keeps them aligned.
		/// </summary>
		private List<System.Nullable<System.DateTime>> _DEPENDENCE_DATESET;
		
		private List<string> _DEPENDENCE_NCODE;
		
		private List<System.Windows.Controls.DataGrid> _DEPENDENCE_NAME;
		
		private List<string> _DEPENDENCE_FAMILY;
		
		private List<string> _DEPENDENCE_IDNUM;
		
		private List<string> _DEPENDENCE_FNAME;
		
		private List<System.Nullable<System.DateTime>> _DEPENDENCE_BDATE;

		private List<System.Nullable<bool>> _DEPENDENCE_GENDER;
		
		private List<string> _DEPENDENCE_BPLACE;
		
		private List<string> _DEPENDENCE_DEPEND;

		/// <summary>
		/// LEGALSTATUSPRIVATE declares the same suffixes with the same types as LEGALSTATUSPUBLIC,
		/// so a setting added to one group has no counterpart in the other unless it is declared
		/// there too.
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


		
		/// <summary>
		/// LEAVE pairs DATESTART and DATEEND dates with STIME and ETIME TimeSpan values.
		/// _LEAVE_FULLTIME is a nullable bool and _LEAVE_TYPELEAVE is a nullable int.
		/// </summary>
		private System.Nullable<System.DateTime> _LEAVE_DATESET;
		
		private System.Nullable<bool> _LEAVE_FULLTIME;
		
		private System.Nullable<int> _LEAVE_TYPELEAVE;
		
		private System.Nullable<System.TimeSpan> _LEAVE_ETIME;
		
		private System.Nullable<System.TimeSpan> _LEAVE_STIME;
		
		private System.Nullable<System.DateTime> _LEAVE_DATEEND;
		
		private System.Nullable<System.DateTime> _LEAVE_DATESTART;

		
		
		
		/// <summary>
		/// _TELL_DATESET and _TELL_TELL are the TELL pair of lists, initialized empty in the
		/// constructor like the MOBILE pair.
		/// </summary>
		private List<System.Nullable<System.DateTime>> _TELL_DATESET;
		
		private List<string> _TELL_TELL;
		

		
		/// <summary>
		/// The unprefixed SETSHIFT fields hold a single IN1/OUT1/IN2/OUT2 set with no day token,
		/// apart from the per-day PUBLIC and PRIVATE groups.
		/// </summary>
		private System.Nullable<System.TimeSpan> _SETSHIFT_IN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFT_OUT1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFT_IN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFT_OUT2;
	

		/// <summary>
		/// _BILL_ID and _EmployeGroupId are nullable ints, so an unset id reads null rather than 0,
		/// unlike _PERSONALID.
		/// </summary>
		private System.Nullable<int> _BILL_ID;
		
		private System.Nullable<int> _EmployeGroupId;
		
		private string _EmployeGroupName;

		
		/// <summary>
		/// The EMPLOYMENT fields are mostly free-text strings with two dates; none of them is
		/// validated here.
		/// </summary>
		private System.Nullable<System.DateTime> _EMPLOYMENT_DATESET;
		
		private System.Nullable<System.DateTime> _EMPLOYMENT_DOINTERVIEW;
		
		private string _EMPLOYMENT_WOWTIME;
		
		private string _EMPLOYMENT_TRECORDS;
		
		private string _EMPLOYMENT_ERECORDS;
		
		private string _EMPLOYMENT_ASAID;
		
		/// <summary>
		/// _EMPLOYMENT_RSALARY is a nullable int, so it holds whole numbers only, up to
		/// 2,147,483,647.
		/// </summary>
		private System.Nullable<int> _EMPLOYMENT_RSALARY;
		
		private string _EMPLOYMENT_STAPPEAL;
		
		private string _EMPLOYMENT_HINTRODUCTION;

		
		/// <summary>
		/// The FEE fields pair a nullable double amount with its own date and a DATESET, in the
		/// same DATESET-plus-value layout used by most groups above.
		/// </summary>
		private System.Nullable<System.DateTime> _FEE_DATESET;
		
		private System.Nullable<double> _FEE_FAMOUNT;
		
		private System.Nullable<System.DateTime> _FEE_FDATE;
	}
}
