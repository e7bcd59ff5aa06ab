/*
 * Defines four plain data holders for report rows: ClassConflictList, ClassEmpAndTark,
 * ClassLeavePrint and ClassLoanPrintSingle. Each has only auto-properties, an empty constructor
 * and a full constructor that copies each argument into one property, with no checks or
 * computation. Any totals or derived values must therefore be worked out by the caller before
 * construction. Nullable TimeSpan, DateTime and Double properties let a row carry absent values,
 * and the classes share no state with each other.
 */
using System;
using DataBase;

namespace Report.Class
{
    /// <summary>
    /// Holds one row of a conflict listing. The time pair (enter, exit) and the date pair
    /// (dateEnter, dateExit) are separate nullable properties, so each can be null independently of
    /// the others.
    /// </summary>
    public class ClassConflictList
    {
        public int DelID { get; set; }
        public int PERSONALID { get; set; }
        public string Npersonal { get; set; }
        public string NameFamily { get; set; }
        public TimeSpan? enter { get; set; }
        public TimeSpan? exit { get; set; }
        public DateTime? dateEnter { get; set; }
        public DateTime? dateExit { get; set; }
        public string TypeLeave { get; set; }
        public string dscript { get; set; }
        /// <summary>
        /// The empty constructor leaves every reference and nullable property null and DelID and
        /// PERSONALID zero, for use with object initializers.
        /// </summary>
        public ClassConflictList()
        { }
        /// <summary>
        /// Arguments are assigned in the order they are declared. _enter and _exit are both
        /// TimeSpan?, so swapping them at a call site still compiles and stores them reversed.
        /// </summary>
        public ClassConflictList(int _DelID, int _PERSONALID, string _Npersonal
            , string _NameFamily
            , TimeSpan? _enter
            , TimeSpan? _exit, DateTime? _dateEnter, DateTime? _dateExit
            , string _TypeLeave, string _dscript)
        {
            DelID = _DelID;
            PERSONALID = _PERSONALID;
            Npersonal = _Npersonal;
            NameFamily = _NameFamily;
            enter = _enter;
            exit = _exit;
            dateEnter = _dateEnter;
            dateExit = _dateExit;
            TypeLeave = _TypeLeave;
            dscript = _dscript;
        }

    }
    /// <summary>
    /// WBDate is a non-nullable DateTime, so a row always has one, while TarkkarDate may be null.
    /// The string status and the bool statusT are stored independently.
    /// </summary>
    public class ClassEmpAndTark
    {
        public int PERSONALID { get; set; }
        public string Npersonal { get; set; }
        public string PersonName { get; set; }
        public string PersonFamily { get; set; }
        public DateTime WBDate { get; set; }
        public DateTime? TarkkarDate { get; set; }
        public string JobSemat { get; set; }
        public string GroupName { get; set; }
        public int GroupId { get; set; }
        public string Month { get; set; }
        public int Monthnum { get; set; }
        public string status { get; set; }
        public bool statusT { get; set; }
        public double AmountMonth { get; set; }
        public string string1 { get; set; }
        public string string2 { get; set; }
        public string string3 { get; set; }
        /// <summary>
        /// Row is not a constructor parameter, so it stays 0 after either constructor until a
        /// caller assigns it.
        /// </summary>
        public int Row { get; set; }
        /// <summary>
        /// Assignments only store values, so their order does not matter; for example, statusT is
        /// set before TarkkarDate. Callers must still pass arguments in parameter order, because
        /// the three trailing strings (_string1.._string3) and the name strings share a type.
        /// </summary>
        public ClassEmpAndTark(int _PERSONALID, string _Npersonal
            , string _PersonName
            , string _PersonFamily
            , DateTime _WBDate
            , DateTime? _TarkkarDate
            , string _JobSemat
            , string _GroupName
            , int _GroupId
            , string _Month
            , int _Monthnum
            , string _status,bool _statusT
            , double _AmountMonth
            , string _string1
            , string _string2, string _string3)
        {
            PERSONALID = _PERSONALID;
            Npersonal = _Npersonal;
            PersonName = _PersonName;
            PersonFamily = _PersonFamily;
            WBDate = _WBDate;
            statusT = _statusT;
            TarkkarDate = _TarkkarDate;
            JobSemat = _JobSemat;
            GroupName = _GroupName;
            GroupId = _GroupId;
            Month = _Month;
            Monthnum = _Monthnum;
            status = _status;
            AmountMonth = _AmountMonth;
            string1 = _string1;
            string2 = _string2;
            string3 = _string3;
        }
        public ClassEmpAndTark()
        { }
    }

    /// <summary>
    /// Several totals are kept twice, as a Double? and as a TimeSpan? (for example SumLeaveHours
    /// and SumLeaveHoursTimespan). The constructor takes each form as a separate argument and never
    /// converts one into the other, so it is up to the caller to keep each pair consistent.
    /// </summary>
    public class ClassLeavePrint
    {
        public int? leaveID { get; set; }
        public int PERSONALID { get; set; }
        public string Npersonal { get; set; }
        public string NameFamily { get; set; }
        public TimeSpan? enter { get; set; }
        public TimeSpan? exit { get; set; }
        public TimeSpan? ShEnter1 { get; set; }
        public TimeSpan? Shexit1 { get; set; }
        public TimeSpan? ShEnter2 { get; set; }
        public TimeSpan? Shexit2 { get; set; }
        public DateTime? dateEnter { get; set; }
        public DateTime? dateExit { get; set; }
        public string TypeLeave { get; set; }
        public int TypeLe { get; set; }
        public string dscript { get; set; }
        public Double? SumLeaveHours { get; set; }
        public TimeSpan? SumLeaveHoursTimespan { get; set; }
        public Double? allLeave { get; set; }
        public TimeSpan? allLeaveTimespan { get; set; }
        /// <summary>
        /// allLeavePerson has no constructor parameter, so it remains null after either constructor
        /// unless it is set afterwards.
        /// </summary>
        public Double? allLeavePerson { get; set; }
        public Double? SumEstelagi { get; set; }
        public Double? SumBedoneHoghogh { get; set; }
        public Double? RemindLeav { get; set; }
        public Double? SumTashvighi { get; set; }
        public TimeSpan? SumTashvighiTimespan { get; set; }
        public TimeSpan? SumEstelagiTimespan { get; set; }
        public TimeSpan? SumBedoneHoghoghTimespan { get; set; }


        public ClassLeavePrint()
        { }
        /// <summary>
        /// The parameter order differs from the property order. _allLeaveTimespan comes before
        /// _allLeave, and the shift times come last. _SumEstelagi, _SumBedoneHoghogh and
        /// _SumTashvighi are all Double?, so passing them in the wrong order compiles without
        /// error.
        /// </summary>
        public ClassLeavePrint(int? _leaveID, int _PERSONALID, string _Npersonal
            , string _NameFamily
            , TimeSpan? _enter
            , TimeSpan? _exit
            , DateTime? _dateEnter, DateTime? _dateExit
            , string _TypeLeave, string _dscript
            , double? _SumLeaveHours
            , TimeSpan? _SumLeaveHoursTimespan
            , TimeSpan? _allLeaveTimespan
            , Double? _allLeave
            , int _TypeLe
            , Double? _SumEstelagi
            , Double? _SumBedoneHoghogh
            , Double? _SumTashvighi
            , TimeSpan? _SumTashvighiTimespan
            , TimeSpan? _SumEstelagiTimespan
            , TimeSpan? _SumBedoneHoghoghTimespan
            ,Double? _RemindLeav
            , TimeSpan? _ShEnter1, TimeSpan? _Shexit1, TimeSpan? _ShEnter2, TimeSpan? _Shexit2)
        {
            leaveID = _leaveID;
            PERSONALID = _PERSONALID;
            Npersonal = _Npersonal;
            NameFamily = _NameFamily;
            enter = _enter;
            exit = _exit;
            dateEnter = _dateEnter;
            dateExit = _dateExit;
            TypeLeave = _TypeLeave;
            dscript = _dscript;
            SumLeaveHours = _SumLeaveHours;
            allLeave = _allLeave;
            TypeLe = _TypeLe;
            SumEstelagi = _SumEstelagi;
            SumBedoneHoghogh = _SumBedoneHoghogh;
            SumTashvighi = _SumTashvighi;
            SumLeaveHoursTimespan = _SumLeaveHoursTimespan;
            allLeaveTimespan = _allLeaveTimespan;
            SumTashvighiTimespan = _SumTashvighiTimespan;
            SumEstelagiTimespan = _SumEstelagiTimespan;
            SumBedoneHoghoghTimespan = _SumBedoneHoghoghTimespan;
            RemindLeav = _RemindLeav;
            ShEnter1 = _ShEnter1;
            Shexit1 = _Shexit1;
            ShEnter2 = _ShEnter2;
            Shexit2 = _Shexit2;
        }
    }

    /// <summary>
    /// Loan_InsNum and Loan_PayInsNum are stored as Double rather than int. Only Loan_DATELoanPay
    /// and Loan_PayAmountSubPay are nullable, so the other loan fields always hold a value,
    /// defaulting to zero or DateTime.MinValue on the empty constructor.
    /// </summary>
    public class ClassLoanPrintSingle
    {

        public int PERSONALID { get; set; }
        public int Loan_LoanID { get; set; }
        public Double Loan_ALLAMONT { get; set; }
        public Double Loan_InsAmount { get; set; }
        public Double Loan_InsNum { get; set; }
        public DateTime Loan_DATEStart { get; set; }
        public DateTime Loan_DATELoan { get; set; }
        public double Loan_Remain { get; set; }
        public string Loan_Name { get; set; }
        public Double Loan_PayInsNum { get; set; }
        public Double Loan_PayAmount { get; set; }
        public Nullable<DateTime> Loan_DATELoanPay { get; set; }
        public Nullable<double> Loan_PayAmountSubPay { get; set; }
        public string Defination { get; set; }
        /// <summary>
        /// _Defination is the second argument and _Loan_LoanID the twelfth, unlike the property
        /// order. The argument _Loan_DATEStar is stored in Loan_DATEStart.
        /// </summary>
        public ClassLoanPrintSingle(int _PERSONALID, string _Defination, Double _Loan_ALLAMONT, Double _Loan_InsAmount, Double _Loan_InsNum, DateTime _Loan_DATEStar, DateTime _Loan_DATELoan, double _Loan_Remain, string _Loan_Name, Double _Loan_PayInsNum, Double _Loan_PayAmount, int _Loan_LoanID, Nullable<DateTime> _Loan_DATELoanPay, Nullable<double> _Loan_PayAmountSubPay)
        {
            PERSONALID = _PERSONALID;
            Loan_DATELoanPay = _Loan_DATELoanPay;
            Loan_PayAmountSubPay = _Loan_PayAmountSubPay;
            Defination = _Defination;
            Loan_ALLAMONT = _Loan_ALLAMONT;
            Loan_InsAmount = _Loan_InsAmount;
            Loan_InsNum = _Loan_InsNum;
            Loan_DATEStart = _Loan_DATEStar;
            Loan_DATELoan = _Loan_DATELoan;
            Loan_Remain = _Loan_Remain;
            Loan_Name = _Loan_Name;
            Loan_PayInsNum = _Loan_PayInsNum;
            Loan_PayAmount = _Loan_PayAmount;
            Loan_LoanID = _Loan_LoanID;
        }
        /// <summary>
        /// The empty constructor leaves Loan_Name and Defination null, which matters to any code
        /// that reads them as strings.
        /// </summary>
        public ClassLoanPrintSingle()
        { }

    }

}
