/*
 * Holds the data shapes that bank, cash and cheque screens and reports pass around: report rows,
 * summary totals, combo-box entries and operation lines. None of the classes carries behaviour.
 * Their constructors only copy arguments into properties, and each class with a parameterised
 * constructor also has a parameterless one, so object initializers work too.
 * csBankOperationWithDetail ties a header to a list of csOperation lines, and each csOperation can
 * carry a list of TypeOperation choices along with the chosen one. Several classes hold WPF types
 * (Brush, Visibility, ComboBoxItem), which ties this library to the presentation framework.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Microsoft.Win32;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;


using System.Transactions;
using System.Data.SqlClient;
using System.Security;
using System.Security.Cryptography;
using System.Data.Linq.Mapping;
using System.Dynamic;
using AccountingDataContext;

namespace SharedDLL.fld_ControlClass.fld_Bank
{
    /// <summary>
    /// The amount appears twice: as text in Amount and as a nullable decimal in Amounto. Debit and
    /// credit sit in the nullable Bedehkar and Bestenkar, and Remained holds the balance. Currency
    /// fields are optional, so rows without a currency leave them null.
    /// </summary>
    public class BankReport
    {


        public bool selectrow1 { get; set; }
        public Int64? Row { get; set; }
        public DateTime? Date { get; set; }
        public int Refer { get; set; }
        public int DocumentID { get; set; }
        public string OperationName { get; set; }
        public string TransactionNumber { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int? BankID { get; set; }
        public string Description { get; set; }
        public string Amount { get; set; }
        public decimal? Amounto { get; set; }
        public decimal? Remained { get; set; }
        public decimal DocumentNumber { get; set; }
        /// <summary>
        /// A WPF Brush stored on the row itself, so each report row can carry its own display
        /// colour.
        /// </summary>
        public Brush color { get; set; }
        public decimal? Bedehkar { get; set; }
        public decimal? Bestenkar { get; set; }
        public DateTime? DateSet { get; set; }
        
        public string CurrencyTitle { get; set; }
        public decimal? CurrencyPriceUnit { get; set; }
        public decimal? CurrencyAmount { get; set; }
        public string MarkID2 { get; set; }
    }


    /// <summary>
    /// Every total here is a string, so values arrive already formatted. Any arithmetic must happen
    /// before they are stored here, or they must be parsed back first.
    /// </summary>
    public class BankSummaryInReport
    {
        public string JameKolleMojudi { get; set; }
        public string JameKolleChekhayePardakhti { get; set; }
        public string JameKolleKasri { get; set; }
        public string JameKolleVosuli { get; set; }
        public string SanadhayeDaryafti { get; set; }
        public string JameMojudiKol { get; set; }
        public string JamKolleEkhtelaf { get; set; }
    }


    /// <summary>
    /// CurrencyID, coding and CashAmount are nullable, so a cash record can exist without a
    /// currency, code or amount.
    /// </summary>
    public class cash
    {
        public int IDCash { get; set; }
        public string NameCash { get; set; }
        public string CurrencyName { get; set; }
        public int? CurrencyID { get; set; }
        public long? coding { get; set; }
        public decimal? CashAmount { get; set; }

    }

    /// <summary>
    /// Has two separate non-nullable integer identifiers, ID and Bank_ID, and each is zero until
    /// assigned. Coding, Priority, PortNumber and Bank_PrintId are nullable and stay null until
    /// set.
    /// </summary>
    public class csBank
    {

        public string Name { get; set; }
        public string Branch { get; set; }
        public string AccountOwnerName { get; set; }
        public string AccountNumber { get; set; }

        public string AccountType { get; set; }
        public string CardNumber { get; set; }
        public string Tell { get; set; }
        public string Tellphonbank { get; set; }
        public string Address { get; set; }
        public string Shaba { get; set; }
        public string Description { get; set; }
        public string WebSite { get; set; }
        public long? Coding { get; set; }


        public int ID { get; set; }

        public int CurrencyID { get; set; }
        public int? Priority { get; set; }
        public int? PortNumber { get; set; }

        public int Bank_ID { get; set; }
        public int? Bank_PrintId { get; set; }

    }

   

    /// <summary>
    /// A per-bank summary line: a remaining balance, a passed sum and a pay-cheque sum, all
    /// non-nullable decimals, plus a nullable bank code.
    /// </summary>
    public class csBankOperation
    {
        public int Row { set; get; }
        public string BankName { set; get; }

        public int BankID { set; get; }
        public string Branch { set; get; }

        public decimal Remind { set; get; }
        public decimal PassedSum { set; get; }
        public decimal PayCheckSum { set; get; }
        public int CurrencyID { set; get; }

        public long? BankCoding { set; get; }

        public csBankOperation()
        { }

        /// <summary>
        /// Branch is the third parameter and BankID the fourth, so positional callers must keep
        /// that order. _coding defaults to 0, not null. For example, a call with eight arguments
        /// yields BankCoding = 0; pass null explicitly to leave the code unset.
        /// </summary>
        public csBankOperation(int _Row, string _BankName,string _Branch, int _BankID, decimal _Remind, decimal _PassedSum, decimal _PayCheckSum, int _CurrencyID,long? _coding =0)
        {
            this.Row = _Row;
            this.BankName = _BankName;
            this.BankID = _BankID;
            this.Remind = _Remind;
            this.PassedSum = _PassedSum;
            this.PayCheckSum = _PayCheckSum;
            this.Branch = _Branch;
            this.CurrencyID = _CurrencyID;
            this.BankCoding = _coding;
        }
    }

    /// <summary>
    /// Date is non-nullable while DateSabt and DateRecycle are nullable, so only the latter two can
    /// be absent. FishID and DocumentNum are decimals.
    /// </summary>
    public class csBankOperationReport
    {

        public int row { set; get; }
        public int ID { set; get; }
        public decimal FishID { set; get; }
        public DateTime Date { set; get; }
        public string Operation { set; get; }
        public decimal TotalAmount { set; get; }
        public string Description { set; get; }
        public DateTime? DateSabt { set; get; }
        public DateTime? DateRecycle { set; get; }

        public int Refer { set; get; }
        public decimal DocumentNum { set; get; }
    }

    /// <summary>
    /// Every scalar here is nullable, so a header can be built up field by field before all values
    /// are known.
    /// </summary>
    public class csBankOperationWithDetail
    {
        public int? ID { set; get; }
        public int? ReportID { set; get; }
        public decimal? DocumentNumber { set; get; }
        public DateTime? DateOperation { set; get; }
        public DateTime? DateSet { set; get; }
        public string operationTypeName { set; get; }
        public int? operationTypeID { set; get; }
        public string Description { set; get; }
        public int? ReferID { set; get; }
        public string BankName { set; get; }
        public int? BankID { set; get; }
        public long? BankCoding { get; set; }
        public int? USID { set; get; }
        /// <summary>
        /// Holds the csOperation lines for this header. It is null until a caller assigns a list.
        /// </summary>
        public System.Collections.Generic.List<csOperation> lstBankOperationDetail { set; get; }

    }

    /// <summary>
    /// Has the same total columns as csReportBankRemain, but every value is nullable, and it adds
    /// an account number and SumPass.
    /// </summary>
    public class csBankStatus
    {

        public int? Row { get; set; }
        public int? BankID { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }

        public decimal? Remain { get; set; }
        public decimal? SumPayCheque { get; set; }
        public decimal? KasriMojudi { get; set; }
        public decimal? SumVosuli { get; set; }
        public decimal? SumPass { get; set; }
    }




    /// <summary>
    /// Mixes cash, received-cheque and paid-cheque counts and amounts with per-cheque details on
    /// one row. The cash, bank and refer ids are nullable, so a row need not belong to any of them.
    /// </summary>
    public class csBankUser
    {
        public int Row { set; get; }
        public decimal CashAmount { set; get; }

        public int CountChequeRecieve { set; get; }
        public decimal AmountChequeRecieve { set; get; }

        public int CountChequePay { set; get; }
        public decimal AmountChequePay { set; get; }
        public decimal DepositBankAmount { set; get; }
        public decimal? Remain { set; get; }
        public int UserID { set; get; }
        public string UserName { set; get; }
        public int? CashID { set; get; }
        public string CashName { set; get; }
        public int? BankID { set; get; }
        public string BankName { set; get; }
        public DateTime? Date { set; get; }
        public DateTime? DateSet { set; get; }


        public string SerialCheque { set; get; }
         public string BackNumberCheque { set; get; }
      
        public string checkingCheque { set; get; }
        public decimal AmountCheque { set; get; }
        
        public string CustomerRecieveCheque { set; get; }
         public string CustomerPayCheque { set; get; }
        public int? ReferID { set; get; }
        public string TypeAction { set; get; }

    }
    /// <summary>
    /// Both constructors exist, so entries can be built positionally or with an object initializer.
    /// </summary>
    public class csComboBank
    {



        public Int32 bankid { get; set; }
        public string bankname { get; set; }
        public string checkingjari { get; set; }
        public csComboBank()
        { }

        public csComboBank(int _bankid, string _bankname, string _checkingjari)
        {
            this.bankid = _bankid;
            this.bankname = _bankname;
            this.checkingjari = _checkingjari;
        }
    }

    public class csComboCash
    {
        public int cashid { get; set; }
        public string cashname { get; set; }


        public csComboCash(int _cashid, string _cashname)
        {
            this.cashid = _cashid;
            this.cashname = _cashname;
        }
        public csComboCash()
        { }
    }
    /// <summary>
    /// One line of a bank operation. Debtor and Creditor are non-nullable decimals defaulting to
    /// zero, while Remind and IDCode are nullable. The bank, cash and customer ids are all
    /// optional, so a line may point at any, all or none of them.
    /// </summary>
    public class csOperation
    {
       


        public int Row { get; set; }

        public string TransactionNumber { get; set; }

        public decimal Debtor { get; set; }

        public decimal Creditor { get; set; }

        public string Description { get; set; }

        public int ReferID { get; set; }

        public string ReferName { get; set; }

        public decimal? IDCode { get; set; }

        public decimal? Remind { get; set; }

        public Visibility Visible { get; set; }

        public int? BankID { get; set; }

        public int? CashID { get; set; }

        public int? CustomerID { get; set; }

        public long? Coding { get; set; }

        public long? PrimeryFloatCoding { get; set; }

        public string CheckNumber { get; set; }

        public ComboBoxItem SelectedOperation { get; set; }
        
        public List<TypeOperation> ListComboOperation { get; set; }

        /// <summary>
        /// A public field rather than a property, unlike the other members. Neither constructor
        /// sets it.
        /// </summary>
        public TypeOperation SelectOperation;

        public List<int> lstOwnerCheck { set; get; }
        public List<int> lstCustomerCheck { set; get; }


        public int CurrencyID { get; set; }

        public string TitleOperation { get; set; }

        public csOperation()
        { }

        /// <summary>
        /// Row, PrimeryFloatCoding, SelectedOperation, ListComboOperation, SelectOperation,
        /// CurrencyID and TitleOperation are not set here, so they keep 0 or null until assigned.
        /// Optional arguments default to null except _CheckNumber, which defaults to "" so
        /// CheckNumber is not null when omitted.
        /// </summary>
        public csOperation(int _ReferID, string _ReferName, decimal? _IDCode, decimal _Debtor, decimal _Creditor, decimal? _Remind,string _Description, string _TransactionNumber, Visibility _Visible, List<int> _lstOwnerCheck=null, List<int> _lstCustomerCheck = null, int? _BankID=null, int? _CashID= null, int? _CustomerID= null, long? _Coding = null, string _CheckNumber="")
        {
            this.ReferID = _ReferID;
            this.ReferName = _ReferName;
            this.IDCode = _IDCode;
            this.Debtor = _Debtor;
            this.Creditor = _Creditor;
            this.Remind = _Remind;
            this.Description = _Description;
            this.TransactionNumber = _TransactionNumber;
            this.Visible = _Visible;
            this.BankID = _BankID;
            this.CashID = _CashID;
            this.CustomerID = _CustomerID;
            this.Coding = _Coding;
            this.CheckNumber = _CheckNumber;
            this.lstCustomerCheck = _lstCustomerCheck;
            this.lstOwnerCheck = _lstOwnerCheck;
        }

    }
    /// <summary>
    /// Pairs an operation id with its display name. csOperation holds a list of these plus the
    /// selected one.
    /// </summary>
    public class TypeOperation
    {
        public int OperationID { get; set; }

        public string OperationName { get; set; }

        public TypeOperation(int _OperationID,string _OperationName)
        {
            this.OperationID = _OperationID;
            this.OperationName = _OperationName;

        }
        public TypeOperation()
        { }
    }



    /// <summary>
    /// Non-nullable counterpart of csBankStatus's totals: Remain, SumPayCheque, KasriMojudi and
    /// SumVosuli all default to zero.
    /// </summary>
    public class csReportBankRemain
    {

        public int Row { get; set; }
        public int BankID { get; set; }
        public string BankName { get; set; }
        public decimal Remain { get; set; }
        public decimal SumPayCheque { get; set; }
        public decimal KasriMojudi { get; set; }
        public decimal SumVosuli { get; set; }
    }

    public class ShowMessageAccounting
    {
        public string Title { get; set; }
        public decimal AccountingNumber { get; set; }

        public decimal AccountingID { get; set; }

        public ShowMessageAccounting()
        { }
        /// <summary>
        /// _AccountingID is an int that is implicitly widened into the decimal AccountingID
        /// property. For example, 42 becomes 42m.
        /// </summary>
        public ShowMessageAccounting(string _Title, decimal _AccountingNumber, int _AccountingID)
        {
            this.Title = _Title;
            this.AccountingNumber = _AccountingNumber;
            this.AccountingID = _AccountingID;

        }

    }

}
