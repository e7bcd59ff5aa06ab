/*
 * Defines plain data records for a bill report. csLoan carries a loan name with four numeric loan
 * values. ClassBill carries one bill's amounts, hour counts, hourly rates, dates, text fields and
 * a company image. Neither type computes anything: values go in through the setters or ClassBill's
 * long constructor and come out through the getters unchanged. The parameterless ClassBill
 * constructor leaves every number at zero, every date at DateTime.MinValue, and every string,
 * image and nullable at null.
 */
using DataBase;
using SharedDLL;
using System;
using System.Windows;
using System.Windows.Markup;

namespace Report.FolderReportUserControls
{
    #region 
    /// <summary>
    /// Has no constructor of its own, so a new instance starts with a null name and all four
    /// numbers at zero until the setters fill them; BILL_LoanCount is the only whole-number value.
    /// </summary>
    public class csLoan
    {
        public string BILL_LoanName { get; set; }
        public double BILL_LoanAmountAll { get; set; }
        public int BILL_LoanCount { get; set; }
        public double BILL_LoanPerAmount { get; set; }
        public double BILL_LoanRemainAmount { get; set; }
    }

    #endregion
    /// <summary>
    /// Mixes numeric types: most amounts are double, AmountMondepBillAmount is decimal, and
    /// AdvancedSum and AdvancedSumAfterBill are nullable decimal, so callers must convert when
    /// moving values between these members.
    /// </summary>
    public class ClassBill
    {


        #region Properties
        /// <summary>
        /// These three, like BILL_FinancialAssistance, BILL_NUMBERDAYWORK and BILL_AShift, are
        /// filled by the trailing arguments of the long constructor, not in the order the
        /// properties are declared.
        /// </summary>
        public double  BILL_BIMEHTAKMILI { get; set; }
        public double  BILL_DaylyYearsAmount { get; set; }
        public double  BILL_RefahAndAngize { get; set; }

        /// <summary>
        /// DateTime is a value type, so a bill made with the parameterless constructor holds
        /// DateTime.MinValue here rather than null.
        /// </summary>
        public System.DateTime BILL_DATESET { get; set; }
        public int Bill_Id { get; set; }
        // مبلغ حقوق ماه بدون کسر اقساط و وام
        public double  BILL_NPAYMENT { get; set; }
        // حقوق ماه نو شته شده به حروف و عدد
        public double  BILL_NPAYMENTAmount { get; set; }
        public double  BILL_TADOO { get; set; }
        // مبلغ کل اضافه کاری
        public double  BILL_TTOVERTIME { get; set; }
        public double  BILL_EFFICIENCY { get; set; }
        public double  BILL_FESTIVE { get; set; }
        // مبلغ کل کسورات جهت جمع سطر آخر
        public double  BILL_DEDUCTIONS { get; set; }
        public double  BILL_TTABSENCE { get; set; }
        // مبلغ بازپرداخت وام
        public double  BILL_INSLOANS { get; set; }
        public double  BILL_ADVANCE { get; set; }
        public double  BILL_DEBT { get; set; }
        // مبلغ کسر حق بیمه 
        public double  BILL_SPINSURNCE { get; set; }
        // مبلغ حق تحت تکفل
        public double  BILL_DESCENDANTS { get; set; }
        public double  BILL_OVERTIME { get; set; }
        public double  BILL_RBPAYMENT { get; set; }
        public double  BILL_LUNCH { get; set; }
        public double  BILL_TRANSPORTATION { get; set; }
        public double  BILL_BEN { get; set; }
        public double  BILL_SLEAVE { get; set; }
        public double  BILL_GROCERY { get; set; }
        public double  BILL_YEARS { get; set; }
        public double  BILL_DLAW { get; set; }
        public double  BILL_FINE { get; set; }
        public double  BILL_FEE { get; set; }
        public double  BILL_REWARD { get; set; }
        public double  BILL_ABSENCE { get; set; }
        public double  BILL_NOPAYMENT { get; set; }
        public double  BILL_SICK { get; set; }
        public double  BILL_ENTITLEMENT { get; set; }
        public double  BILL_AAD { get; set; }
        public double  BILL_MISSION { get; set; }
        public double  BILL_SHIFTS { get; set; }
        public double  BILL_WANIGHT { get; set; }
        public double  BILL_FinancialAssistance { get; set; }
        public double  BILL_OFRIDAY { get; set; }
        public double  BILL_NOVERTIME { get; set; }
        public double  BILL_NOMOUNTH { get; set; }
        public System.DateTime BILL_MONTH { get; set; }
        public System.DateTime BILL_REGDATE { get; set; }
        /// <summary>
        /// Holds a System.Drawing image rather than a WPF image type. The constructor stores the
        /// reference it receives, so the bill and the caller refer to the same image object.
        /// </summary>
        public System.Drawing.Image BrandCompany { get; set; }
        public double  BILL_NOVERTIMEHOURS { get; set; }
        public double  BILL_MISSIONHOURS { get; set; }
        public double  BILL_ABSENCEHOURS { get; set; }
        public double  BILL_OVERTIMEHOURS { get; set; }
        public double  BILL_LEAVEHOURS { get; set; }
        public double  BILL_DIRKARDHOURS { get; set; }
        // مبلغ دیر کردن سرکار حاضر شدن که به صورت ساعت و دقیقه نوشته اند
        public double  BILL_DIRKARD { get; set; }
        public double  BILL_BPAYMENT { get; set; }
        public double  BILL_HOUSING { get; set; }
        public double  BILL_FAMILYRIGHT { get; set; }
        public double  BILL_PERSUADE { get; set; }
        public double  BILL_REBUK { get; set; }
        public double  BILL_TAX { get; set; }
        public double  BILL_HOLYDEYOVERTIME { get; set; }
        public double  BILL_OTHERMAZAYA { get; set; }
        public double  BILL_OFRIDAYHOURS { get; set; }
        public double  BILL_HOURLYOFRIDAYPRICE { get; set; }
        public double  BILL_HOURLYOVERTIMEPRICE { get; set; }
        public double  BILL_HOURLYWANGHITPRICE { get; set; }
        public double  BILL_HOURLYABSENTPRICE { get; set; }
        public double  BILL_HOURLYMISSIONPRICE { get; set; }
        /// <summary>
        /// Like the other hourly values, stored as given. Nothing here multiplies rates by hours,
        /// so any total that depends on them must be computed before it is passed in.
        /// </summary>
        public double  BILL_HOURLYPRICE { get; set; }
        public double  BILL_NUMBERDAYWORK { get; set; }
        public double BILL_AShift { get; set; }

        /// <summary>
        /// These text fields are copied as given; an empty or null name, personal number or month
        /// name passes through unchanged.
        /// </summary>
        public string namefamily { get; set; }
        public string NPERSONAL { get; set; }
        public string monthname { get; set; }
        public string string1 { get; set; }
        public string SematJob { get; set; }
        public string AccountNumber { get; set; }

        /// <summary>
        /// AmountMondepDo, AmountMondepAfterBillDo, AmountMondep and AmountMondepAfterBill are four
        /// separate constructor arguments. Nothing here derives the strings from the numbers or the
        /// reverse, so the caller must keep each pair consistent.
        /// </summary>
        public double AmountMondepDo { get; set; }

        public double AmountMondepAfterBillDo { get; set; }

        public string AmountMondep { get; set; }
        public string AmountMondepAfterBill { get; set; }
        public string AmountMondepTitle { get; set; }
        public string AmountMondepAfterBillTitle { get; set; }
        public decimal AmountMondepBillAmount { get; set; }
        public string AmountMondepBillType { get; set; }
        public string AmountMondepUnit { get; set; }
        /// <summary>
        /// Not among the long constructor's arguments, so it stays null unless set afterwards.
        /// </summary>
        public string AmountMondepFixStr { get; set; }
        public string YearSt { get; set; }
        /// <summary>
        /// Nullable, so null can mean no value at all, unlike the double amounts, which default to
        /// zero. Neither this nor AdvancedSumAfterBill is set by the long constructor.
        /// </summary>
        public decimal? AdvancedSum { get; set; }
        public decimal? AdvancedSumAfterBill { get; set; }

        /// <summary>
        /// None of these five properties is set by either constructor, so each stays null or zero
        /// unless the caller assigns it after construction.
        /// </summary>
        public string PersonalGroup { get; set; }
        public int Row { get; set; }
        public int PersonalID { get; set; }
        public string Bill_OverTimeHoliday_str { get; set; }
        public string Bill_OverTime_str { get; set; }

        #endregion
        #region Constructors
        /// <summary>
        /// Sets nothing, which suits object-initializer syntax; every property keeps its type
        /// default until assigned.
        /// </summary>
        public ClassBill()
        {

        }


        /// <summary>
        /// Copies every argument into the property of the same name, with no checks or conversion.
        /// Most parameters are double and sit next to each other, so two swapped arguments still
        /// compile and silently land in the wrong properties; a positional call must follow this
        /// exact order. BILL_NPAYMENTAmount, AmountMondepFixStr, AdvancedSum, AdvancedSumAfterBill
        /// and the five properties from PersonalGroup to Bill_OverTime_str are not parameters here.
        /// </summary>
        public ClassBill(System.DateTime _BILL_DATESET, int _BILL_Id, double  _BILL_NPAYMENT, double  _BILL_TADOO, double  _BILL_TTOVERTIME, double  _BILL_EFFICIENCY, double  _BILL_FESTIVE,
           double  _BILL_DEDUCTIONS, double  _BILL_TTABSENCE, double  _BILL_INSLOANS, double  _BILL_ADVANCE, double  _BILL_DEBT, double  _BILL_SPINSURNCE, double  _BILL_DESCENDANTS,
           double  _BILL_OVERTIME, double  _BILL_RBPAYMENT, double  _BILL_LUNCH, double  _BILL_TRANSPORTATION, double  _BILL_BEN, double  _BILL_SLEAVE, double  _BILL_GROCERY, double  _BILL_YEARS,
           double  _BILL_DLAW, double  _BILL_FINE, double  _BILL_FEE, double  _BILL_REWARD, double  _BILL_ABSENCE, double  _BILL_NOPAYMENT, double  _BILL_SICK, double  _BILL_ENTITLEMENT,
           double  _BILL_AAD, double  _BILL_MISSION, double  _BILL_SHIFTS, double  _BILL_WANIGHT, double  _BILL_OFRIDAY, double  _BILL_NOVERTIME, double  _BILL_NOMOUNTH, System.DateTime _BILL_MONTH,
           System.DateTime _BILL_REGDATE, double  _BILL_NOVERTIMEHOURS, double  _BILL_MISSIONHOURS, double  _BILL_ABSENCEHOURS, double  _BILL_OVERTIMEHOURS, double  _BILL_LEAVEHOURS, double  _BILL_DIRKARDHOURS,
           double  _BILL_DIRKARD, double  _BILL_BPAYMENT, double  _BILL_HOUSING, double  _BILL_FAMILYRIGHT, double  _BILL_PERSUADE, double  _BILL_REBUK, double  _BILL_TAX, double  _BILL_HOLYDEYOVERTIME,
           double  _BILL_OTHERMAZAYA, string _namefamily, string _NPERSONAL, string _monthname, string _string1, double  _BILL_OFRIDAYHOURS, double  _BILL_HOURLYOFRIDAYPRICE,
           double  _BILL_HOURLYOVERTIMEPRICE, double  _BILL_HOURLYWANGHITPRICE, double  _BILL_HOURLYABSENTPRICE, double  _BILL_HOURLYMISSIONPRICE, double  _BILL_HOURLYPRICE, System.Drawing.Image _BrandCompany, string _Sematjob, string _AccountNumber, double _AmountMondepDo, double _AmountMondepAfterBillDo ,string _AmountMondep, string _AmountMondepAfterBill, string _YearSt, double  _BILL_NUMBERDAYWORK, double _BILL_AShift, double  _BILL_RefahAndAngize, double  _BILL_DaylyYearsAmount, double  _BILL_BIMEHTAKMILI, double  _BILL_FinancialAssistance,string _AmountMondepTitle,string _AmountMondepAfterBillTitle,decimal  _AmountMondepBillAmount,string _AmountMondepBillType,string _AmountMondepUnit)
        {
            // Placed first only by position. Each assignment is an independent setter call, so
            // their order has no effect on the result.
            BILL_RefahAndAngize = _BILL_RefahAndAngize;
            // فیلد های جدول بیل که باید پرشوند
            BILL_DATESET = _BILL_DATESET;
            Bill_Id = _BILL_Id;
            BILL_NPAYMENT = _BILL_NPAYMENT;
            BILL_TADOO = _BILL_TADOO;
            BILL_TTOVERTIME = _BILL_TTOVERTIME;
            BILL_EFFICIENCY = _BILL_EFFICIENCY;
            BILL_FESTIVE = _BILL_FESTIVE;
            BILL_DEDUCTIONS = _BILL_DEDUCTIONS;
            BILL_TTABSENCE = _BILL_TTABSENCE;
            BILL_INSLOANS = _BILL_INSLOANS;
            BILL_ADVANCE = _BILL_ADVANCE;
            BILL_DEBT = _BILL_DEBT;
            BILL_SPINSURNCE = _BILL_SPINSURNCE;
            BILL_DESCENDANTS = _BILL_DESCENDANTS;
            BILL_OVERTIME = _BILL_OVERTIME;
            BILL_RBPAYMENT = _BILL_RBPAYMENT;
            BILL_LUNCH = _BILL_LUNCH;
            BILL_TRANSPORTATION = _BILL_TRANSPORTATION;
            BILL_BEN = _BILL_BEN;
            BILL_SLEAVE = _BILL_SLEAVE;
            BILL_GROCERY = _BILL_GROCERY;
            BILL_YEARS = _BILL_YEARS;
            BILL_DLAW = _BILL_DLAW;
            BILL_FINE = _BILL_FINE;
            BILL_FEE = _BILL_FEE;
            BILL_REWARD = _BILL_REWARD;
            BILL_ABSENCE = _BILL_ABSENCE;
            BILL_NOPAYMENT = _BILL_NOPAYMENT;
            BILL_SICK = _BILL_SICK;
            BILL_ENTITLEMENT = _BILL_ENTITLEMENT;
            BILL_AAD = _BILL_AAD;
            BILL_MISSION = _BILL_MISSION;
            BILL_SHIFTS = _BILL_SHIFTS;
            BILL_WANIGHT = _BILL_WANIGHT;
            BILL_OFRIDAY = _BILL_OFRIDAY;
            BILL_NOVERTIME = _BILL_NOVERTIME;
            BILL_NOMOUNTH = _BILL_NOMOUNTH;
            BILL_MONTH = _BILL_MONTH;
            BILL_REGDATE = _BILL_REGDATE;
            BILL_NOVERTIMEHOURS = _BILL_NOVERTIMEHOURS;
            BILL_MISSIONHOURS = _BILL_MISSIONHOURS;
            BILL_ABSENCEHOURS = _BILL_ABSENCEHOURS;
            BILL_OVERTIMEHOURS = _BILL_OVERTIMEHOURS;
            BILL_LEAVEHOURS = _BILL_LEAVEHOURS;
            BILL_DIRKARDHOURS = _BILL_DIRKARDHOURS;
            BILL_DIRKARD = _BILL_DIRKARD;
            BILL_BPAYMENT = _BILL_BPAYMENT;
            BILL_HOUSING = _BILL_HOUSING;
            BILL_FAMILYRIGHT = _BILL_FAMILYRIGHT;
            BILL_PERSUADE = _BILL_PERSUADE;
            BILL_REBUK = _BILL_REBUK;
            BILL_TAX = _BILL_TAX;
            BILL_HOLYDEYOVERTIME = _BILL_HOLYDEYOVERTIME;
            BILL_OTHERMAZAYA = _BILL_OTHERMAZAYA;
            namefamily = _namefamily;
            NPERSONAL = _NPERSONAL;
            monthname = _monthname;
            string1 = _string1;
            // Stores the reference as given, so a null image leaves the property null.
            BrandCompany = _BrandCompany;
            BILL_OFRIDAYHOURS = _BILL_OFRIDAYHOURS;
            BILL_HOURLYOFRIDAYPRICE = _BILL_HOURLYOFRIDAYPRICE;
            BILL_HOURLYOVERTIMEPRICE = _BILL_HOURLYOVERTIMEPRICE;
            BILL_HOURLYWANGHITPRICE = _BILL_HOURLYWANGHITPRICE;
            BILL_HOURLYABSENTPRICE = _BILL_HOURLYABSENTPRICE;
            BILL_HOURLYMISSIONPRICE = _BILL_HOURLYMISSIONPRICE;
            BILL_HOURLYPRICE = _BILL_HOURLYPRICE;
            // The parameter _Sematjob differs in case from the property SematJob, so a
            // named-argument call must use the parameter's spelling.
            SematJob = _Sematjob;
            AccountNumber = _AccountNumber;
            AmountMondep = _AmountMondep;
            AmountMondepAfterBill = _AmountMondepAfterBill;
            AmountMondepDo = _AmountMondepDo;
            AmountMondepAfterBillDo = _AmountMondepAfterBillDo;
            YearSt = _YearSt;
            BILL_NUMBERDAYWORK = _BILL_NUMBERDAYWORK;
            BILL_AShift = _BILL_AShift;
            BILL_DaylyYearsAmount = _BILL_DaylyYearsAmount;
            BILL_BIMEHTAKMILI = _BILL_BIMEHTAKMILI;
            BILL_FinancialAssistance = _BILL_FinancialAssistance;
            AmountMondepTitle = _AmountMondepTitle;
            AmountMondepAfterBillTitle = _AmountMondepAfterBillTitle;
            // The only decimal parameter. A double source value needs an explicit cast here,
            // because C# has no implicit conversion from double to decimal.
            AmountMondepBillAmount = _AmountMondepBillAmount;
            AmountMondepBillType = _AmountMondepBillType;
            AmountMondepUnit = _AmountMondepUnit;

        }

        #endregion
    }
}
