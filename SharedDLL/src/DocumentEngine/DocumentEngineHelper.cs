/*
 * Plain data holders for a document's tax and dues record and for several kinds of line amounts.
 * None has any behavior beyond storing values. Each line class pairs a parameterless constructor
 * with one that fills its main fields, and leaves the remaining properties for callers to set
 * afterwards. Most classes keep amounts as nullable decimal, so an unset amount is null rather
 * than zero, while Person and Cost use plain decimal.
 */
using System;

namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Has no constructor of its own, so only the implicit parameterless one exists and every
    /// property is set by callers; Tax and Dues stay null until assigned, and RecycleUSID and
    /// RecycleDate are nullable so they can stay empty while Recycle is false.
    /// </summary>
    public class csTaxCurrency
    {
        public int index { get; set; }
        public int row { get; set; }
        public int ID { get; set; }
        public decimal? Tax { get; set; }
        public decimal? Dues { get; set; }
        public int CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string TaxDesc { get; set; }
        public string DuesDesc { get; set; }
        public string Desc { get; set; }
        public int? AccountingDocumentID { get; set; }
        public int? CurrencyOrderID { get; set; }
        public int? CostCurrencyID { get; set; }
        public int USID { get; set; }
        public DateTime? DateSet { get; set; }
        public DateTime? Date { get; set; }
        public bool Recycle { get; set; }
        public int? RecycleUSID { get; set; }
        public DateTime? RecycleDate { get; set; }
    }

    public class Cashs
    {
      /// <summary>
      /// Declaring the parameterized constructor removes the implicit parameterless one, so this
      /// empty one keeps default construction and object initializers working; every line class
      /// below repeats the same pair.
      /// </summary>
      public  Cashs()
        {

        }
        public Cashs(int? _CashID, decimal? _Amount, long? _Coding, string _Description)
        {
            CashID = _CashID;
            Amount = _Amount;
            Coding = _Coding;
            Description = _Description;

        }
        public int? CashID { get; set; }
        public decimal? Amount { get; set; }
        public long? Coding { get; set; }
        public string Description { get; set; }

    }

    public class Asnad
    {
        public Asnad()
        {

        }
        /// <summary>
        /// ReferID is not a parameter and stays 0, and OwnerName stays null, until a caller sets
        /// them after construction.
        /// </summary>
        public Asnad(int? _CheckID, decimal? _Amount, string _CheckNumber, string _Description)
        {

            CheckID = _CheckID;
            Amount = _Amount;
            CheckNumber = _CheckNumber;
            Description = _Description;

        }
        public int? CheckID { get; set; }
        public int ReferID { get; set; }
        public decimal? Amount { get; set; }
        public string CheckNumber { get; set; }
        public string Description { get; set; }
        public string OwnerName { get; set; }

        /// <summary>
        /// State of the cheque a line carries (ReferID holds the cheque's Check_ReferID): 20 a cheque
        /// newly received, 26 a returned customer cheque, 27 our own returned cheque, as the receipt
        /// engine writes them. Accept and AcceptCheckCustomer have no value written down anywhere;
        /// they take the C# default numbering after the member before them.
        /// </summary>
        public enum AsnadStatus
        {
            Insert = 20,
            /// <summary>
            /// With no value written, Accept becomes 21, one past Insert's 20.
            /// </summary>
            Accept,
            AsnadReceiveReturnDocument = 26,
            AsnadPayDocument = 27,
            /// <summary>
            /// AcceptCheckCustomer becomes 28, one past AsnadPayDocument's 27, so the values 22
            /// through 25 belong to no member.
            /// </summary>
            AcceptCheckCustomer
        }
    }
    public class Transfer
    {
        public Transfer()
        {

        }
        /// <summary>
        /// Coding comes last among the parameters but maps to its same-named property like the
        /// others.
        /// </summary>
        public Transfer(decimal? _Amount, string _CheckNumber, string _Description, long? _Coding)
        {


            Amount = _Amount;
            CheckNumber = _CheckNumber;
            Description = _Description;
            Coding = _Coding;

        }
        public decimal? Amount { get; set; }
        public string CheckNumber { get; set; }
        public string Description { get; set; }
        public long? Coding { get; set; }
    }

    public class Discount
    {
        public Discount()
        {

        }
        public Discount(decimal? _Amount, string _Description)
        {

            Amount = _Amount;
            Description = _Description;

        }
        public decimal? Amount { get; set; }
        public string Description { get; set; }

    }
    public class Bank_Havale
    {
        public Bank_Havale()
        {

        }
        /// <summary>
        /// Each parameter maps to its same-named property even though the assignments run in a
        /// different order; IDCode and AccDocID are not set here and stay null.
        /// </summary>
        public Bank_Havale(int? _BankID, string _BankName, long? _Coding, string _Description, decimal? _Amount)
        {
            BankID = _BankID;
            Coding = _Coding;
            Description = _Description;
            Amount = _Amount;
            BankName = _BankName;
        }
        public int? BankID { get; set; }
        public long? Coding { get; set; }
        public string Description { get; set; }
        public decimal? Amount { get; set; }
        public string BankName { get; set; }
        public decimal? IDCode { get; set; }
        public int? AccDocID { get; set; }
    }

    public class Person
    {
        public Person()
        {

        }
        /// <summary>
        /// Coding and Amount are non-nullable, so a Person built with the parameterless constructor
        /// has both at 0 rather than null; Customer_ID is never set here and stays null.
        /// </summary>
        public Person(long _Coding, decimal _Amount, string _Description)
        {
            Coding = _Coding;
            Amount = _Amount;
            Description = _Description;
        }
        public long Coding { get; set; }

        public int? Customer_ID { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
    }


    public class Cost
    {
        public Cost()
        {

        }
        /// <summary>
        /// As with Person, Amount is a plain decimal, so a Cost built without arguments has Amount
        /// 0.
        /// </summary>
        public Cost(decimal _Amount, string _Description)
        {
            Amount = _Amount;
            Description = _Description;
        }
        public decimal Amount { get; set; }
        public string Description { get; set; }

    }
}
