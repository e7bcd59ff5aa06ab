/*
 * Holds one flat record of nullable values as private fields, grouped by name prefix (PERSON,
 * PERSONAL, BILL, LOAN, LEAVE, MISSION, SETSHIFTPUBLIC, SETSHIFTPRIVATE, LEGALSTATUSPUBLIC,
 * LEGALSTATUSPRIVATE and others), with list fields for entries that repeat. The constructor
 * creates every list field empty. Every other field starts as null, except _PERSONALID, which
 * starts at 0. A few fields are exposed through properties marked with LINQ to SQL Column
 * attributes. Their Storage setting names the backing field, so LINQ to SQL reads and writes that
 * field directly, while ordinary code goes through the getter and setter.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.Common;

namespace Clock.Class
{
    public partial class PersonalTableNew 
    {
		/// <summary>
		/// ABSENT values mix nullable DateTime fields, for calendar dates, with nullable TimeSpan
		/// fields, for times. A null in any of them means the value was never set, so read them
		/// through HasValue or ?? rather than .Value, which throws InvalidOperationException on
		/// null.
		/// </summary>
		private System.Nullable<System.DateTime> _ABSENT_DATESET;
		
		/// <summary>
		/// These four cycle fields hold full DateTime values, so each carries its own date. The
		/// TimeSpan fields around them carry no date at all.
		/// </summary>
		private System.Nullable<System.DateTime> _InCycle_DATETIME;
		
		private System.Nullable<System.DateTime> _OutCycle_DATETIME;
		
		private System.Nullable<System.DateTime> _InShiftCycle_DATETIME;
		
		private System.Nullable<System.DateTime> _OutShiftCycle_DATETIME;
		
		private System.Nullable<System.TimeSpan> _ABSENT_ETIME;
		
		private System.Nullable<System.TimeSpan> _ABSENT_STIME;
		
		private System.Nullable<System.DateTime> _ABSENT_EDATE;
		
		private System.Nullable<System.DateTime> _ABSENT_SDATE;
		
		private System.Nullable<System.DateTime> _ABSENT_DATE;
		
		/// <summary>
		/// The two numbered value times are separate fields rather than a list, so there are
		/// exactly two slots and no third can be added without a new field.
		/// </summary>
		private System.Nullable<System.TimeSpan> _ABSENT_VALUETIME_1;
		
		private System.Nullable<System.TimeSpan> _ABSENT_VALUETIME_2;
		
		/// <summary>
		/// A bool? has three states: true, false and null. A test such as `if (_ABSENT_TYPE ==
		/// true)` treats null like false, while `!= false` treats null like true, so pick the
		/// comparison that gives null the intended meaning.
		/// </summary>
		private System.Nullable<bool> _ABSENT_TYPE;
		
		/// <summary>
		/// The STUTUS spelling is part of the member name and must be matched exactly by any code
		/// that refers to it. Both device flags are three-state bool? like _ABSENT_TYPE.
		/// </summary>
		private System.Nullable<bool> _DEVICE_STUTUS;
		
		private System.Nullable<bool> _DEVICESAVE_STUTUS;
		
		/// <summary>
		/// OVERTIME repeats the ABSENT layout: a DATESET, start and end TimeSpans, two numbered
		/// value times and a DATE. It has no separate start and end dates.
		/// </summary>
		private System.Nullable<System.DateTime> _OVERTIME_DATESET;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_ETIME;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_STIME;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_VALUETIME_1;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_VALUETIME_2;
		
		private System.Nullable<System.DateTime> _OVERTIME_DATE;
		
		/// <summary>
		/// BILL amounts are double?, and C# lifts arithmetic over nullables. For example, 1200.0 +
		/// null gives null rather than 1200, so a total over these fields becomes null as soon as
		/// one term is null unless each term is written as (x ?? 0).
		/// </summary>
		private System.Nullable<System.DateTime> _BILL_DATESET;
		
		/// <summary>
		/// _BILL_STATE is the only int? in the BILL group; every other BILL amount is double?.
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
		
		/// <summary>
		/// _BILL_NOMOUNTH is a double? amount, while _BILL_MONTH below is a DateTime? and so
		/// carries a full date even where only the month may be read.
		/// </summary>
		private System.Nullable<double> _BILL_NOMOUNTH;
		
		private System.Nullable<System.DateTime> _BILL_MONTH;
		
		private System.Nullable<System.DateTime> _BILL_REGDATE;
		
		/// <summary>
		/// ENCOURAGEANDREBUKE pairs a three-state bool? type with a double? amount. A null type is
		/// neither true nor false, so code that branches on it needs its own null case.
		/// </summary>
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATESET;
		
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATE;
		
		private System.Nullable<bool> _ENCOURAGEANDREBUKE_TYPE;
		
		private System.Nullable<double> _ENCOURAGEANDREBUKE_AMOUNT;
		
		/// <summary>
		/// The LEGALSTATUSPUBLIC fields have the same 34 suffixes, with the same types, as the
		/// LEGALSTATUSPRIVATE fields further down. Nothing in the type links the two sets, so a
		/// member added or retyped in one must be matched by hand in the other.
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
		
		/// <summary>
		/// ETNSHIFT and STNSHIFT are TimeSpan? rather than double?, so they cannot be summed with
		/// the double amounts around them without conversion, for example through TotalHours.
		/// </summary>
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_ETNSHIFT;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_STNSHIFT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AGIFT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_YEARS;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AHPMOUNTH;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MLOAN;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ADRINSURANCE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_CRAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ALUNCH;
		
		/// <summary>
		/// TETHURSDAY and TBTHURSDAY, and NEWHOURS and NSWHOURS below, are also TimeSpan? values.
		/// </summary>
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
		/// The NIGHTSHIFT group holds one date and a start and end TimeSpan. If the end is earlier
		/// than the start, the two TimeSpans alone cannot show whether the shift passes midnight.
		/// </summary>
		private System.Nullable<System.DateTime> _NIGHTSHIFT_DATE;
		
		/// <summary>
		/// _DATESET has no group prefix, unlike every other DATESET field.
		/// </summary>
		private System.Nullable<System.DateTime> _DATESET;
		
		private System.Nullable<System.TimeSpan> _NIGHTSHIFT_TSTART;
		
		private System.Nullable<System.TimeSpan> _NIGHTSHIFT_TEND;
		
		/// <summary>
		/// Each list field starts as an empty list from the constructor, never null. The MOBILE
		/// date list and number list are separate lists, and nothing in this type keeps their
		/// lengths equal.
		/// </summary>
		private System.Collections.Generic.List<System.Nullable<System.DateTime>> _MOBILE_DATESET;

		private System.Collections.Generic.List<string> _MOBILE_MOBILE;
		
		/// <summary>
		/// The five REAGENTANDTHESPONSOR lists are separate too. TITLE holds short? values, so an
		/// entry can be null.
		/// </summary>
		private System.Collections.Generic.List<string> _REAGENTANDTHESPONSOR_NAME;
		
		private System.Collections.Generic.List<string> _REAGENTANDTHESPONSOR_FAMILY;
		
		private System.Collections.Generic.List<System.Nullable<short>> _REAGENTANDTHESPONSOR_TITLE;
		
		private System.Collections.Generic.List<string> _REAGENTANDTHESPONSOR_TELL;
		
		private System.Collections.Generic.List<System.Nullable<System.DateTime>> _REAGENTANDTHESPONSOR_DATESET;
		
		/// <summary>
		/// STATE holds two double? amounts and two DateTime? values. _STATE_MONTH, like
		/// _BILL_MONTH, stores a whole date.
		/// </summary>
		private System.Nullable<System.DateTime> _STATE_DATESET;
		
		private System.Nullable<double> _STATE_PAYMENT;
		
		private System.Nullable<double> _STATE_AMOUNTALL;
		
		private System.Nullable<System.DateTime> _STATE_MONTH;
		
		/// <summary>
		/// TIMEENTRYANDEXIT holds one date with two numbered entry and exit TimeSpan pairs, so at
		/// most two entry and exit pairs fit per record.
		/// </summary>
		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATESET;
		
		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATE;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME_1;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME_1;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME_2;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME_2;
		
		/// <summary>
		/// Tools fields mix strings and dates. The backup DateS and DateM values are strings, not
		/// DateTime, so any date arithmetic on them needs parsing first, and a failed parse must be
		/// handled.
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
		/// _Tools_BackUp_PerDay is int?, so a missing count is null rather than 0.
		/// </summary>
		private System.Nullable<int> _Tools_BackUp_PerDay;
		
		private System.Nullable<System.DateTime> _Tools_BackUp_Day;
		
		private string _Tools_Picture;
		
		private string _Tools_Dictionary;
		
		private string _Tools_ColorMission;
		
		private string _Tools_ColorLeave;
		
		private string _Tools_ColorAbsent;
		
		/// <summary>
		/// SETSHIFTPRIVATE has 28 TimeSpan? fields, one IN1, IN2, OUT1 and OUT2 for each of seven
		/// days, plus one DATESET. They are declared out of day order, with INSAT1 first and INSAT2
		/// last, so do not rely on declaration order when reading them by reflection.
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
		/// SETSHIFTPUBLIC repeats the SETSHIFTPRIVATE layout field for field: the same 28 day and
		/// slot TimeSpans in the same order, plus a DATESET.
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
		/// PERSON values are mostly strings; only MARITAL and GENDER (bool?), NCHILDEREN (int?),
		/// BDATE and DATESET differ.
		/// </summary>
		private string _PERSON_NCODE;
		
		private System.Nullable<System.DateTime> _PERSON_DATESET;
		
		private string _PERSON_PCODE;
		
		private string _PERSON_ARANK;
		
		private string _PERSON_PGRADUATION;
		
		private string _PERSON_HSTATUS;
		
		/// <summary>
		/// MARITAL and GENDER are three-state bool?, so a form that shows two choices must still
		/// decide what null displays and saves.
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
		/// _PERSONALID is the only field of a value type that is not nullable. It starts at 0, so
		/// an unassigned id cannot be told apart from a real id of 0.
		/// </summary>
		private int _PERSONALID;
		
		private System.Nullable<bool> _PERSONAL_STATE;
		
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
		/// _PERSONAL_AMOUNTWHPM is byte?, so it only holds 0 to 255. Storing an int such as 300
		/// needs an explicit cast, which wraps to 44 in an unchecked context and throws
		/// OverflowException in a checked one.
		/// </summary>
		private System.Nullable<byte> _PERSONAL_AMOUNTWHPM;
		
		/// <summary>
		/// _PERSONAL_BPAYMENT is int?, unlike the double? amounts in the BILL and LEGALSTATUS
		/// groups, so mixing it with them promotes it to double.
		/// </summary>
		private System.Nullable<int> _PERSONAL_BPAYMENT;
		
		private string _PERSONAL_ENTERPRISE;
		
		private string _PERSONAL_GNAME;
		
		private string _PERSONAL_JOB;
		
		private string _PERSONAL_INSNUMBER;
		
		private string _PERSONAL_A2NUMBER;
		
		private string _PERSONAL_A1NUMBER;
		
		private string _PERSONAL_NPERSSONAL;
		
		private string _USID;
		
		private string _DesctiptionSet;
		
		/// <summary>
		/// The picture is held as System.Data.Linq.Binary rather than a byte array. Use ToArray to
		/// get the bytes out, and build a new Binary from a byte array to replace it.
		/// </summary>
		private System.Data.Linq.Binary _PICTURE_PICTURE;

		private System.Nullable<System.DateTime> _PICTURE_DATESET;
		
		/// <summary>
		/// LOAN fields are split between this block and a second block further down, which starts
		/// at _LOAN_NAME.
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
		/// MISSION keeps start and end dates separately from entry and exit times. _MISSION_TYPE is
		/// an int?, so a missing type is null, not 0.
		/// </summary>
		private System.Nullable<System.DateTime> _MISSION_DATESET;
		
		private System.Nullable<System.DateTime> _MISSION_EDATE;
		
		private System.Nullable<System.DateTime> _MISSION_SDATE;
		
		private System.Nullable<System.TimeSpan> _MISSION_TEXIT;
		
		private System.Nullable<System.TimeSpan> _MISSION_TENTRY;
		
		private System.Nullable<int> _MISSION_TYPE;
		
		/// <summary>
		/// _DBId is int?, and like _RecycleId below it is null until assigned.
		/// </summary>
		private System.Nullable<int> _DBId;

		/// <summary>
		/// This second LOAN block adds NAME, ID, CODINGID, REMIND and INSARECEIVED to the LOAN
		/// fields above.
		/// </summary>
		private string _LOAN_NAME;
		
		private System.Nullable<int> _LOAN_ID;
		
        private System.Nullable<int> _LOAN_CODINGID;
		
		private System.Nullable<double> _LOAN_REMIND;
		
		private System.Nullable<double> _LOAN_INSARECEIVED;
		
		/// <summary>
		/// TIMINGPUBLIC holds two numbered enter and exit pairs, a date and a description.
		/// TIMINGPRIVATE below has the same layout with the same types.
		/// </summary>
		private System.Nullable<System.TimeSpan> _TIMINGPUBLIC_ENTER1;
		
		private System.Nullable<System.TimeSpan> _TIMINGPUBLIC_EXIT1;
		
		private System.Nullable<System.TimeSpan> _TIMINGPUBLIC_ENTER2;
		
		private System.Nullable<System.TimeSpan> _TIMINGPUBLIC_EXIT2;
		
        private System.Nullable<System.DateTime> _TIMINGPUBLIC_DATE;

        private System.Nullable<System.TimeSpan> _TIMINGPRIVATE_ENTER1;
        
        private System.Nullable<System.TimeSpan> _TIMINGPRIVATE_EXIT1;
        
        private System.Nullable<System.TimeSpan> _TIMINGPRIVATE_ENTER2;
        
        private System.Nullable<System.TimeSpan> _TIMINGPRIVATE_EXIT2;
		
		private System.Nullable<System.DateTime> _TIMINGPRIVATE_DATE;

		private string _TIMINGPUBLIC_DESCRIPTION;
		
        private string _TIMINGPRIVATE_DESCRIPTION;

		/// <summary>
		/// TELL pairs a date list with a number list, like MOBILE, and both are created empty by
		/// the constructor.
		/// </summary>
		private System.Collections.Generic.List<System.Nullable<System.DateTime>> _TELL_DATESET;
		
		private System.Collections.Generic.List<string> _TELL_TELL;
		
		/// <summary>
		/// LEAVE holds start and end dates, start and end times, a three-state FULLTIME flag and an
		/// int? leave type.
		/// </summary>
		private System.Nullable<System.DateTime> _LEAVE_DATESET;
		
		private System.Nullable<bool> _LEAVE_FULLTIME;
		
		private System.Nullable<int> _LEAVE_TYPELEAVE;
		
		private System.Nullable<System.TimeSpan> _LEAVE_ETIME;
		
		private System.Nullable<System.TimeSpan> _LEAVE_STIME;
		
        private System.Nullable<System.DateTime> _LEAVE_DATEEND;

        private System.Nullable<System.DateTime> _LEAVE_DATESTART;

		/// <summary>
		/// LEGALSTATUSPRIVATE mirrors the LEGALSTATUSPUBLIC fields suffix for suffix, with the same
		/// types.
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
        /// The ten DEPENDENCE lists are separate lists created empty by the constructor. Nothing
        /// here keeps their counts equal, so code that reads them by one shared index must check
        /// each list's Count first.
        /// </summary>
        private System.Collections.Generic.List<System.Nullable<System.DateTime>> _DEPENDENCE_DATESET;

        private System.Collections.Generic.List<string> _DEPENDENCE_NCODE;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_NAME;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_FAMILY;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_IDNUM;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_FNAME;
		
		/// <summary>
		/// BDATE and GENDER hold nullable elements, so a list entry can itself be null even when
		/// the list is not.
		/// </summary>
		private System.Collections.Generic.List<System.Nullable<System.DateTime>> _DEPENDENCE_BDATE;
		
		private System.Collections.Generic.List<System.Nullable<bool>> _DEPENDENCE_GENDER;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_BPLACE;
		
		private System.Collections.Generic.List<string> _DEPENDENCE_DEPEND;
		
		/// <summary>
		/// EMPLOYMENT values are mostly strings; only DATESET, DOINTERVIEW and RSALARY (int?) are
		/// not.
		/// </summary>
		private System.Nullable<System.DateTime> _EMPLOYMENT_DATESET;
		
		private System.Nullable<System.DateTime> _EMPLOYMENT_DOINTERVIEW;
		
		private string _EMPLOYMENT_WOWTIME;
		
		private string _EMPLOYMENT_TRECORDS;
		
		private string _EMPLOYMENT_ERECORDS;
		
		private string _EMPLOYMENT_ASAID;
		
		private System.Nullable<int> _EMPLOYMENT_RSALARY;
		
		private string _EMPLOYMENT_STAPPEAL;
		
		private string _EMPLOYMENT_HINTRODUCTION;
		
		/// <summary>
		/// FEE holds one double? amount and two dates.
		/// </summary>
		private System.Nullable<System.DateTime> _FEE_DATESET;
		
		private System.Nullable<double> _FEE_FAMOUNT;

		private System.Nullable<System.DateTime> _FEE_FDATE;
		
		/// <summary>
		/// ADVANCED holds a date, a double? amount and a description. _RecycleId is declared among
		/// them but carries no ADVANCED prefix.
		/// </summary>
		private System.Nullable<System.DateTime> _ADVANCED_DATESET;
		
		private System.Nullable<System.DateTime> _ADVANCED_DATE;
		
		private System.Nullable<double> _ADVANCED_AMONT;
		
		private System.Nullable<int> _RecycleId;
		
		private string _ADVANCED_DESCRIPTION;

        /// <summary>
        /// These four SETSHIFT TimeSpans have no day in their names, unlike the 28 per-day fields
        /// of SETSHIFTPUBLIC and SETSHIFTPRIVATE.
        /// </summary>
        private System.Nullable<System.TimeSpan> _SETSHIFT_IN1;

        private System.Nullable<System.TimeSpan> _SETSHIFT_OUT1;

        private System.Nullable<System.TimeSpan> _SETSHIFT_IN2;

        private System.Nullable<System.TimeSpan> _SETSHIFT_OUT2;

    /// <summary>
    /// The constructor gives each instance its own new list for all 19 list fields, so instances
    /// never share a list and no list field is null after construction. Scalar fields keep their
    /// defaults: null for nullables, strings and the picture, and 0 for _PERSONALID.
    /// </summary>
    public PersonalTableNew()
		{
			// The ten DEPENDENCE lists are created first, then TELL, then MOBILE, then
			// REAGENTANDTHESPONSOR. The order does not matter, because each line only assigns a
			// new empty list.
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
			this._TELL_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
			this._TELL_TELL = new System.Collections.Generic.List<string>();
			this._MOBILE_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
			this._MOBILE_MOBILE = new System.Collections.Generic.List<string>();
			this._REAGENTANDTHESPONSOR_NAME = new System.Collections.Generic.List<string>();
			this._REAGENTANDTHESPONSOR_FAMILY = new System.Collections.Generic.List<string>();
			this._REAGENTANDTHESPONSOR_TITLE = new System.Collections.Generic.List<System.Nullable<short>>();
			this._REAGENTANDTHESPONSOR_TELL = new System.Collections.Generic.List<string>();
			this._REAGENTANDTHESPONSOR_DATESET = new System.Collections.Generic.List<System.Nullable<System.DateTime>>();
		}
		



		/// <summary>
		/// Storage names the private field, so LINQ to SQL sets _TIMINGPUBLIC_DATE directly when it
		/// loads a row and the setter below does not run then. DbType Date maps to a date column,
		/// which stores no time of day, so a value read back has a midnight time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPUBLIC_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> TIMINGPUBLIC_DATE
		{
			get
			{
				return this._TIMINGPUBLIC_DATE;
			}
			set
			{
				// Nullable != compares both HasValue and the value. For example, null against null
				// skips the assignment, while null against a date, or two different dates,
				// assigns. No change notification or other side effect follows the assignment.
				if ((this._TIMINGPUBLIC_DATE != value))
				{
					this._TIMINGPUBLIC_DATE = value;
				}
			}
		}
		
		/// <summary>
		/// TIMINGPRIVATE_DATE uses the same Storage and Date mapping as TIMINGPUBLIC_DATE, so
		/// values loaded from the database also lose their time of day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPRIVATE_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> TIMINGPRIVATE_DATE
		{
			get
			{
				return this._TIMINGPRIVATE_DATE;
			}
			set
			{
				// Skips only equal values; any other value, including null, is stored as given,
				// with no range check.
				if ((this._TIMINGPRIVATE_DATE != value))
				{
					this._TIMINGPRIVATE_DATE = value;
				}
			}
		}
		


		/// <summary>
		/// ADVANCED_DATESET is also mapped as a date column through its Storage field, so a time of
		/// day set in code is not kept in the database.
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
				if ((this._ADVANCED_DATESET != value))
				{
					this._ADVANCED_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// ADVANCED_DATE follows the same pattern. Reads and writes from LINQ to SQL go straight to
		/// _ADVANCED_DATE.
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
		/// NVarChar(MAX) maps to an unbounded Unicode text column, so the property applies no
		/// length limit; null and the empty string are stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPUBLIC_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string TIMINGPUBLIC_DESCRIPTION
		{
			get
			{
				return this._TIMINGPUBLIC_DESCRIPTION;
			}
			set
			{
				// String != compares by content, ordinally and case-sensitively. For example,
				// "abc" against "ABC" assigns, while two separate strings both holding "abc" skip
				// the assignment.
				if ((this._TIMINGPUBLIC_DESCRIPTION != value))
				{
					this._TIMINGPUBLIC_DESCRIPTION = value;
				}
			}
		}
		
		/// <summary>
		/// TIMINGPRIVATE_DESCRIPTION has the same unbounded text mapping and the same Storage-based
		/// loading as TIMINGPUBLIC_DESCRIPTION.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPRIVATE_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string TIMINGPRIVATE_DESCRIPTION
		{
			get
			{
				return this._TIMINGPRIVATE_DESCRIPTION;
			}
			set
			{
				if ((this._TIMINGPRIVATE_DESCRIPTION != value))
				{
					this._TIMINGPRIVATE_DESCRIPTION = value;
				}
			}
		}
		
		/// <summary>
		/// ADVANCED_DESCRIPTION is mapped like the two timing descriptions. LINQ to SQL fills
		/// _ADVANCED_DESCRIPTION directly, so code placed in this setter would not run when rows
		/// are loaded.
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
				// The setter only assigns when the content differs; a null replacing text, or text
				// replacing null, counts as different.
				if ((this._ADVANCED_DESCRIPTION != value))
				{
					this._ADVANCED_DESCRIPTION = value;
				}
			}
		}
    }
}
