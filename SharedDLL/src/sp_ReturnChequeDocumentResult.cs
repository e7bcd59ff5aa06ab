/*
 * Holds one row of a result set that LINQ to SQL reads, with columns named for checks, check
 * performance, customers and banks. Each property's Column attribute names its private backing
 * field through Storage, and the mapper writes that field directly without calling the setter. No
 * Name is set, so each column is matched by the property name. Only Check_ID and Customer_ID are
 * plain int, matching Int NOT NULL; every other member accepts null. The setters only store a
 * value that differs and raise no events.
 */
namespace SharedDLL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;   
    
    /// <summary>
    /// No TableAttribute is applied, so the class is not tied to a table; it only describes the
    /// shape of the rows read into it.
    /// </summary>
    public class sp_ReturnChequeDocumentResult
    {
        
        /// <summary>
        /// Backing fields must keep the exact names given in the Storage strings below; if one
        /// doesn't match, LINQ to SQL rejects the mapping for this type.
        /// </summary>
        private string _Customer_Address;
        
        /// <summary>
        /// This field maps to NVarChar(MAX), so the column's text is kept as is, with no length
        /// limit enforced here.
        /// </summary>
        private string _Check_checking;
        
        private System.Nullable<int> _Check_AllBankID;
        
        /// <summary>
        /// Money amounts are decimal, which keeps the column's four decimal places exactly. The
        /// same holds for _Check_CurrencyPrice.
        /// </summary>
        private System.Nullable<decimal> _Check_Amount;
        
        private string _Check_BranchName;
        
        /// <summary>
        /// The three Date columns, _Check_CalendarDate, _Check_DeliveryDate and _Check_ReturnsDate,
        /// carry no time, so their DateTime values arrive at midnight.
        /// </summary>
        private System.Nullable<System.DateTime> _Check_CalendarDate;
        
        private System.Nullable<int> _Check_CurrencyID;
        
        private System.Nullable<decimal> _Check_CurrencyPrice;
        
        private System.Nullable<int> _Check_CustomerID;
        
        private System.Nullable<System.DateTime> _Check_DeliveryDate;
        
        private System.Nullable<int> _Check_Recipient;
        
        /// <summary>
        /// _Check_ID and _Customer_ID are non-nullable. A NULL in either column makes reading the
        /// row fail; it does not give 0.
        /// </summary>
        private int _Check_ID;
        
        private System.Nullable<System.DateTime> _Check_ReturnsDate;
        
        private System.Nullable<int> _Check_ReferID;
        
        /// <summary>
        /// _Check_RowID and _Check_SerialID are text. If they hold digits, sorting them as strings
        /// puts "10" before "9", so parse them first when numeric order is needed.
        /// </summary>
        private string _Check_RowID;
        
        private string _Check_SerialID;
        
        /// <summary>
        /// _CheckPerformance_BankID and _Check_AllBankID are separate Int columns. This class keeps
        /// both as read and does not check them against each other or against _AllBank_Name.
        /// </summary>
        private System.Nullable<int> _CheckPerformance_BankID;
        
        /// <summary>
        /// _CheckPerformance_PerformanceDate is DateTime, so unlike the Date fields it can carry a
        /// time. On the same day, a Date value at 00:00 compares earlier than a PerformanceDate at
        /// 14:30.
        /// </summary>
        private System.Nullable<System.DateTime> _CheckPerformance_PerformanceDate;
        
        private string _Customer_family;
        
        private string _Customer_Name;
        
        private int _Customer_ID;
        
        private System.Nullable<long> _Customer_CustomerCode;
        
        private string _AllBank_Name;
        
        private System.Nullable<long> _RowNum;

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create each row before it fills the
        /// fields. Fields start as null, or 0 for the two int ones.
        /// </summary>
        public sp_ReturnChequeDocumentResult()
        {
        }

        /// <summary>
        /// The Column attributes carry no Name, so each one maps the column whose name equals the
        /// property, for example Customer_Address.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Address", DbType="NVarChar(MAX)")]
        public string Customer_Address
        {
            get
            {
                return this._Customer_Address;
            }
            set
            {
                // String != compares contents, so a new string with the same text skips the write,
                // while null and "" count as different values.
                if ((this._Customer_Address != value))
                {
                    this._Customer_Address = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_checking", DbType="NVarChar(MAX)")]
        public string Check_checking
        {
            get
            {
                return this._Check_checking;
            }
            set
            {
                if ((this._Check_checking != value))
                {
                    this._Check_checking = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_AllBankID", DbType="Int")]
        public System.Nullable<int> Check_AllBankID
        {
            get
            {
                return this._Check_AllBankID;
            }
            set
            {
                // On Nullable<int> the comparison is lifted: null against null is equal and skips
                // the write, while null against 3 differs and stores 3.
                if ((this._Check_AllBankID != value))
                {
                    this._Check_AllBankID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Amount", DbType="Money")]
        public System.Nullable<decimal> Check_Amount
        {
            get
            {
                return this._Check_Amount;
            }
            set
            {
                if ((this._Check_Amount != value))
                {
                    this._Check_Amount = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_BranchName", DbType="NVarChar(MAX)")]
        public string Check_BranchName
        {
            get
            {
                return this._Check_BranchName;
            }
            set
            {
                if ((this._Check_BranchName != value))
                {
                    this._Check_BranchName = value;
                }
            }
        }
        
        /// <summary>
        /// DbType Date maps to DateTime. A setter call may store any time of day, so values set in
        /// code need not be at midnight like mapped ones.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CalendarDate", DbType="Date")]
        public System.Nullable<System.DateTime> Check_CalendarDate
        {
            get
            {
                return this._Check_CalendarDate;
            }
            set
            {
                if ((this._Check_CalendarDate != value))
                {
                    this._Check_CalendarDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CurrencyID", DbType="Int")]
        public System.Nullable<int> Check_CurrencyID
        {
            get
            {
                return this._Check_CurrencyID;
            }
            set
            {
                if ((this._Check_CurrencyID != value))
                {
                    this._Check_CurrencyID = value;
                }
            }
        }
        
        /// <summary>
        /// Check_CurrencyPrice is held separately from Check_Amount, and the class does no
        /// conversion. Multiplying them, for example 100m * 2.5m = 250.0m, is left to callers, and
        /// if either is null the product is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CurrencyPrice", DbType="Money")]
        public System.Nullable<decimal> Check_CurrencyPrice
        {
            get
            {
                return this._Check_CurrencyPrice;
            }
            set
            {
                if ((this._Check_CurrencyPrice != value))
                {
                    this._Check_CurrencyPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CustomerID", DbType="Int")]
        public System.Nullable<int> Check_CustomerID
        {
            get
            {
                return this._Check_CustomerID;
            }
            set
            {
                if ((this._Check_CustomerID != value))
                {
                    this._Check_CustomerID = value;
                }
            }
        }
        
        /// <summary>
        /// Check_DeliveryDate is also a Date column. With the time cut off, two deliveries on the
        /// same day compare equal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_DeliveryDate", DbType="Date")]
        public System.Nullable<System.DateTime> Check_DeliveryDate
        {
            get
            {
                return this._Check_DeliveryDate;
            }
            set
            {
                if ((this._Check_DeliveryDate != value))
                {
                    this._Check_DeliveryDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Recipient", DbType="Int")]
        public System.Nullable<int> Check_Recipient
        {
            get
            {
                return this._Check_Recipient;
            }
            set
            {
                if ((this._Check_Recipient != value))
                {
                    this._Check_Recipient = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_ID", DbType="Int NOT NULL")]
        public int Check_ID
        {
            get
            {
                return this._Check_ID;
            }
            set
            {
                if ((this._Check_ID != value))
                {
                    this._Check_ID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_ReturnsDate", DbType="Date")]
        public System.Nullable<System.DateTime> Check_ReturnsDate
        {
            get
            {
                return this._Check_ReturnsDate;
            }
            set
            {
                if ((this._Check_ReturnsDate != value))
                {
                    this._Check_ReturnsDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_ReferID", DbType="Int")]
        public System.Nullable<int> Check_ReferID
        {
            get
            {
                return this._Check_ReferID;
            }
            set
            {
                if ((this._Check_ReferID != value))
                {
                    this._Check_ReferID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_RowID", DbType="NVarChar(MAX)")]
        public string Check_RowID
        {
            get
            {
                return this._Check_RowID;
            }
            set
            {
                if ((this._Check_RowID != value))
                {
                    this._Check_RowID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_SerialID", DbType="NVarChar(MAX)")]
        public string Check_SerialID
        {
            get
            {
                return this._Check_SerialID;
            }
            set
            {
                if ((this._Check_SerialID != value))
                {
                    this._Check_SerialID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckPerformance_BankID", DbType="Int")]
        public System.Nullable<int> CheckPerformance_BankID
        {
            get
            {
                return this._CheckPerformance_BankID;
            }
            set
            {
                if ((this._CheckPerformance_BankID != value))
                {
                    this._CheckPerformance_BankID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckPerformance_PerformanceDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> CheckPerformance_PerformanceDate
        {
            get
            {
                return this._CheckPerformance_PerformanceDate;
            }
            set
            {
                if ((this._CheckPerformance_PerformanceDate != value))
                {
                    this._CheckPerformance_PerformanceDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
        public string Customer_family
        {
            get
            {
                return this._Customer_family;
            }
            set
            {
                if ((this._Customer_family != value))
                {
                    this._Customer_family = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
        public string Customer_Name
        {
            get
            {
                return this._Customer_Name;
            }
            set
            {
                if ((this._Customer_Name != value))
                {
                    this._Customer_Name = value;
                }
            }
        }
        
        /// <summary>
        /// Customer_ID is plain int because its column is Int NOT NULL, unlike Check_CustomerID,
        /// which is Nullable&lt;int&gt;. A row can carry a null Check_CustomerID while Customer_ID
        /// holds a number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int NOT NULL")]
        public int Customer_ID
        {
            get
            {
                return this._Customer_ID;
            }
            set
            {
                if ((this._Customer_ID != value))
                {
                    this._Customer_ID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
        public System.Nullable<long> Customer_CustomerCode
        {
            get
            {
                return this._Customer_CustomerCode;
            }
            set
            {
                if ((this._Customer_CustomerCode != value))
                {
                    this._Customer_CustomerCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllBank_Name", DbType="NVarChar(MAX)")]
        public string AllBank_Name
        {
            get
            {
                return this._AllBank_Name;
            }
            set
            {
                if ((this._AllBank_Name != value))
                {
                    this._AllBank_Name = value;
                }
            }
        }
        
        /// <summary>
        /// RowNum maps BigInt to Nullable&lt;long&gt; and is matched to a column named RowNum.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
        public System.Nullable<long> RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                // The last setter follows the same rule as the rest: it stores only a differing
                // value, with no validation or events.
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }
    }
}
