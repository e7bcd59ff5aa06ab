/*
 * Three result-row classes map the columns returned by stored-procedure calls through LINQ to SQL
 * onto typed .NET properties. Each property carries a ColumnAttribute that names a private backing
 * field as Storage and gives the SQL type. When rows are read, the mapper writes straight into
 * those fields, so the property setters do not run during loading. Nullable value types and
 * strings carry SQL NULL as null, and the one column declared NOT NULL uses a plain int. The
 * classes share no state and raise no change notifications, so each instance is a plain data
 * holder that callers read after the query returns.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace SharedDLL
{

    /// <summary>
    /// Holds one row of a result that pairs an accounting document with one of its detail lines: a
    /// date, debtor and creditor amounts, a description and several numeric identifiers. Every
    /// column except AccountingDocument_ID is nullable. Code that reads a row must therefore handle
    /// null for the date, both amounts and the other numbers before doing arithmetic or formatting.
    /// </summary>
    public class sp_CustomerAccountLastTopResult
    {

        /// <summary>
        /// Written directly by the mapper through Storage. It stays null when the DateTime column
        /// is NULL, so it is never DateTime.MinValue by default.
        /// </summary>
        private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;

        /// <summary>
        /// SQL money keeps four decimal places, and decimal represents them exactly, so a value
        /// such as 1250.5000 arrives without rounding. Null means the column was NULL, which is not
        /// the same as an amount of zero.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;

        /// <summary>
        /// Mapped the same way as the debtor amount. Summing the two across rows needs
        /// GetValueOrDefault() or a null check, because decimal? addition with a null operand
        /// yields null.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;

        /// <summary>
        /// NVarChar(MAX) becomes a string with no length limit on this side, so long descriptions
        /// are not truncated when they are read.
        /// </summary>
        private string _AccountingDocDetail_Description;

        /// <summary>
        /// Typed as Money, so this identifier arrives as decimal? rather than as an integer type.
        /// Comparing it with int ids means converting one side, and the stored value may carry a
        /// fractional scale such as 15.0000.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocument_IDCode;

        /// <summary>
        /// This is the only field in the class that is not nullable, which matches the Int NOT NULL
        /// column. A freshly constructed instance holds 0 here until the mapper fills it.
        /// </summary>
        private int _AccountingDocument_ID;

        /// <summary>
        /// The Int column maps to int?. Null means the column was NULL, not 0, so a missing
        /// reference stays distinguishable from an id of zero.
        /// </summary>
        private System.Nullable<int> _AccountingDocument_ReferID;

        private System.Nullable<int> _AccountingDocument_Number;

        /// <summary>
        /// This is a Money column like IDCode, so bill numbers come back as decimal? and need an
        /// explicit cast before any use as a whole number.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocument_BillNumber;

        /// <summary>
        /// The public parameterless constructor lets the mapper create one instance per row and
        /// then fill its fields. It does no work, so every field starts at its default: null, or 0
        /// for AccountingDocument_ID.
        /// </summary>
        public sp_CustomerAccountLastTopResult()
        {
        }

        /// <summary>
        /// Storage must match the private field's name exactly. Renaming the field without changing
        /// this string breaks the mapping of the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_DateDoc", DbType = "DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateDoc
        {
            get
            {
                // Returns the field as stored. No conversion or lazy loading happens on read.
                return this._AccountingDocument_DateDoc;
            }
            set
            {
                // The lifted != on DateTime? treats two nulls as equal and compares only ticks.
                // Assigning a value with the same ticks but a different DateTimeKind therefore
                // leaves the stored Kind unchanged.
                if ((this._AccountingDocument_DateDoc != value))
                {
                    this._AccountingDocument_DateDoc = value;
                }
            }
        }

        /// <summary>
        /// Money maps to decimal?. Both amount properties use this DbType, so their precision is
        /// the same.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_DebtorAmount", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
        {
            get
            {
                return this._AccountingDocDetail_DebtorAmount;
            }
            set
            {
                // decimal equality ignores scale. If 10.5 is stored and 10.50m is assigned, the
                // two compare equal, the write is skipped, and ToString() still prints "10.5"
                // rather than "10.50".
                if ((this._AccountingDocDetail_DebtorAmount != value))
                {
                    this._AccountingDocDetail_DebtorAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_CreditorAmount", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocDetail_CreditorAmount
        {
            get
            {
                return this._AccountingDocDetail_CreditorAmount;
            }
            set
            {
                // A null operand makes the lifted != true whenever the other side has a value.
                // Assigning null over an amount clears it, and assigning an amount over null
                // stores it.
                if ((this._AccountingDocDetail_CreditorAmount != value))
                {
                    this._AccountingDocDetail_CreditorAmount = value;
                }
            }
        }

        /// <summary>
        /// A NULL column leaves this string null, not empty. Callers must check before calling
        /// Trim, Length or similar members.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_Description", DbType = "NVarChar(MAX)")]
        public string AccountingDocDetail_Description
        {
            get
            {
                return this._AccountingDocDetail_Description;
            }
            set
            {
                // String != compares contents, not references. Assigning an equal string held in a
                // different instance skips the write and keeps the original instance.
                if ((this._AccountingDocDetail_Description != value))
                {
                    this._AccountingDocDetail_Description = value;
                }
            }
        }

        /// <summary>
        /// Unlike AccountingDocument_ID, this column is Money and nullable. The two are separate
        /// fields and nothing here keeps them in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_IDCode", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocument_IDCode
        {
            get
            {
                return this._AccountingDocument_IDCode;
            }
            set
            {
                if ((this._AccountingDocument_IDCode != value))
                {
                    this._AccountingDocument_IDCode = value;
                }
            }
        }

        /// <summary>
        /// The Int NOT NULL DbType is the only place in this class where a column is declared
        /// non-nullable. A NULL arriving here has no int representation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_ID", DbType = "Int NOT NULL")]
        public int AccountingDocument_ID
        {
            get
            {
                return this._AccountingDocument_ID;
            }
            set
            {
                // The guard has the same shape as the nullable properties, but on a plain int it
                // is a simple value comparison with no null case.
                if ((this._AccountingDocument_ID != value))
                {
                    this._AccountingDocument_ID = value;
                }
            }
        }

        /// <summary>
        /// This nullable Int follows the same pattern as AccountingDocument_Number. Reading .Value
        /// without checking HasValue throws on a NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_ReferID", DbType = "Int")]
        public System.Nullable<int> AccountingDocument_ReferID
        {
            get
            {
                return this._AccountingDocument_ReferID;
            }
            set
            {
                if ((this._AccountingDocument_ReferID != value))
                {
                    this._AccountingDocument_ReferID = value;
                }
            }
        }

        /// <summary>
        /// A NULL column gives null here. Sorting rows by this property with LINQ to Objects places
        /// nulls before any number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_Number", DbType = "Int")]
        public System.Nullable<int> AccountingDocument_Number
        {
            get
            {
                return this._AccountingDocument_Number;
            }
            set
            {
                if ((this._AccountingDocument_Number != value))
                {
                    this._AccountingDocument_Number = value;
                }
            }
        }

        /// <summary>
        /// Declared as Money, so a bill number such as 1024 is held as 1024.0000m if the database
        /// returns that scale. Equality with 1024m still holds, because decimal comparison ignores
        /// scale.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_BillNumber", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocument_BillNumber
        {
            get
            {
                return this._AccountingDocument_BillNumber;
            }
            set
            {
                // Same guarded assignment as the other Money properties. An equal value of a
                // different scale does not replace the stored one.
                if ((this._AccountingDocument_BillNumber != value))
                {
                    this._AccountingDocument_BillNumber = value;
                }
            }
        }
    }

    /// <summary>
    /// Holds one row of a customer account listing: a row number, customer identity and contact
    /// text, many nullable id columns, a set of name columns, two amounts and a last-operation
    /// date. Every column in this class is nullable, including every id. A row can therefore lack
    /// any value, and code that joins or filters on these ids must handle null.
    /// </summary>
    public class sp_CustomerAccountListResult
    {

        /// <summary>
        /// BigInt maps to long?. Converting to int for indexing overflows once the value is above
        /// int.MaxValue (2,147,483,647), so the conversion needs a check or a checked cast.
        /// </summary>
        private System.Nullable<long> _RowNum;

        /// <summary>
        /// This customer id and Customer_ID are separate columns. Both are nullable and nothing in
        /// this class ties them together, so one can be set while the other is null.
        /// </summary>
        private System.Nullable<int> _AccountingDocDetail_Customer_ID;

        /// <summary>
        /// Null when the DateTime column is NULL. Comparisons such as LastOperation &gt; someDate
        /// evaluate to false for a null value, so such rows drop out of filters.
        /// </summary>
        private System.Nullable<System.DateTime> _LastOperation;

        /// <summary>
        /// A Money amount held as decimal?. Totalling it across rows with Sum() on decimal? skips
        /// nulls rather than failing, so a list made only of NULLs sums to 0.
        /// </summary>
        private System.Nullable<decimal> _CRemainAmount;

        private string _parentName;

        private System.Nullable<int> _Customer_ID;

        private string _Customer_Name;

        private string _Customer_family;

        private string _Customer_Nickname;

        /// <summary>
        /// BigInt code held as long?. Display code that formats it as text must decide what to
        /// print for null.
        /// </summary>
        private System.Nullable<long> _Customer_Coding;

        /// <summary>
        /// The second Money amount in this row. Subtracting it from CRemainAmount gives null if
        /// either side is null.
        /// </summary>
        private System.Nullable<decimal> _Coding_Remained;

        private System.Nullable<int> _Customer_Company_ID;

        private System.Nullable<int> _Customer_CurrencyUnit_ID;

        /// <summary>
        /// Customer_ParentNum is BigInt while parentcode is Int. Comparing them lifts the int? to
        /// long?, and a null on either side makes == false unless both are null.
        /// </summary>
        private System.Nullable<long> _Customer_ParentNum;

        private System.Nullable<long> _Customer_CustomerCode;

        /// <summary>
        /// Several identity fields, such as this code, EconomicCode, RegisterNumber and
        /// NationalNumber, are NVarChar(MAX) strings rather than numbers. Leading zeros in them are
        /// kept as text.
        /// </summary>
        private string _Customer_National_Code;

        private string _Customer_Tell;

        private string _Customer_Mobile;

        private string _Customer_Address;

        private string _Customer_Fax;

        private string _Customer_Postal_Code;

        /// <summary>
        /// The property name keeps the spelling of its Storage field. Renaming one without the
        /// other breaks the mapping.
        /// </summary>
        private string _Customer_Gurantee_Document;

        private string _Customer_EconomicCode;

        private string _Customer_RegisterNumber;

        private string _Customer_NationalNumber;

        private string _Coding_Title;

        private System.Nullable<int> _Customer_Group_AccountNum;

        private System.Nullable<int> _Customer_AccountStatus_ID;

        /// <summary>
        /// The name is spelled as it stands and is mapped as an Int column to int?.
        /// </summary>
        private System.Nullable<int> _Customer_Acccount_Type;

        private System.Nullable<int> _Customer_Group_ID;

        private System.Nullable<int> _Customer_CustomerType_ID;

        private System.Nullable<int> _Customer_PostalRegion_ID;

        private System.Nullable<int> _Customer_CityZoneID;

        private System.Nullable<int> _Customer_Visitor_Id;

        private System.Nullable<int> _Coding_GroupId;

        /// <summary>
        /// citycode is BigInt and parentcode is Int, even though both are codes in the same row.
        /// Code that copies one into the other must narrow or widen explicitly.
        /// </summary>
        private System.Nullable<long> _citycode;

        private string _cityname;

        private System.Nullable<int> _parentcode;

        private string _AccountGroupName;

        private string _AccountStatusName;

        private string _AccountTypeName;

        private string _CurrencyUnitName;

        private string _CustomerGroupName;

        private string _CustomerTypeName;

        private string _PostalRegionName;

        private string _visitorName;

        private string _visitorFamily;

        /// <summary>
        /// This BigInt column is mapped to long? in the same way as the other BigInt columns. It is
        /// null when the column is NULL.
        /// </summary>
        private System.Nullable<long> _ssss;

        private string _ParentTitle;

        /// <summary>
        /// A parameterless constructor for the mapper. All fields start null until the row is read.
        /// </summary>
        public sp_CustomerAccountListResult()
        {
        }

        /// <summary>
        /// Storage and the field name must stay identical for RowNum to be filled.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
        public System.Nullable<long> RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                // The lifted != on long? treats null and null as equal. Reassigning null to an
                // unset RowNum changes nothing.
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_Customer_ID", DbType = "Int")]
        public System.Nullable<int> AccountingDocDetail_Customer_ID
        {
            get
            {
                return this._AccountingDocDetail_Customer_ID;
            }
            set
            {
                if ((this._AccountingDocDetail_Customer_ID != value))
                {
                    this._AccountingDocDetail_Customer_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastOperation", DbType = "DateTime")]
        public System.Nullable<System.DateTime> LastOperation
        {
            get
            {
                return this._LastOperation;
            }
            set
            {
                if ((this._LastOperation != value))
                {
                    this._LastOperation = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRemainAmount", DbType = "Money")]
        public System.Nullable<decimal> CRemainAmount
        {
            get
            {
                return this._CRemainAmount;
            }
            set
            {
                if ((this._CRemainAmount != value))
                {
                    this._CRemainAmount = value;
                }
            }
        }

        /// <summary>
        /// A NULL name arrives as null, not as an empty string, so UI binding that concatenates
        /// names needs a null check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_parentName", DbType = "NVarChar(MAX)")]
        public string parentName
        {
            get
            {
                return this._parentName;
            }
            set
            {
                if ((this._parentName != value))
                {
                    this._parentName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_ID", DbType = "Int")]
        public System.Nullable<int> Customer_ID
        {
            get
            {
                return this._Customer_ID;
            }
            set
            {
                // On int?, assigning the same number or null over null is a no-op. Assigning a
                // number over null, or null over a number, writes.
                if ((this._Customer_ID != value))
                {
                    this._Customer_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Name", DbType = "NVarChar(MAX)")]
        public string Customer_Name
        {
            get
            {
                return this._Customer_Name;
            }
            set
            {
                // Ordinal content comparison means "Ali" and "ali" differ, so a change in case
                // does overwrite the stored name.
                if ((this._Customer_Name != value))
                {
                    this._Customer_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_family", DbType = "NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Nickname", DbType = "NVarChar(MAX)")]
        public string Customer_Nickname
        {
            get
            {
                return this._Customer_Nickname;
            }
            set
            {
                if ((this._Customer_Nickname != value))
                {
                    this._Customer_Nickname = value;
                }
            }
        }

        /// <summary>
        /// BigInt to long?. Arithmetic on two such values yields null if either is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Coding", DbType = "BigInt")]
        public System.Nullable<long> Customer_Coding
        {
            get
            {
                return this._Customer_Coding;
            }
            set
            {
                if ((this._Customer_Coding != value))
                {
                    this._Customer_Coding = value;
                }
            }
        }

        /// <summary>
        /// Money to decimal? with four decimal places kept exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_Remained", DbType = "Money")]
        public System.Nullable<decimal> Coding_Remained
        {
            get
            {
                return this._Coding_Remained;
            }
            set
            {
                if ((this._Coding_Remained != value))
                {
                    this._Coding_Remained = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int id. Using it as a key in a Dictionary&lt;int, ...&gt; needs HasValue first.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Company_ID", DbType = "Int")]
        public System.Nullable<int> Customer_Company_ID
        {
            get
            {
                return this._Customer_Company_ID;
            }
            set
            {
                if ((this._Customer_Company_ID != value))
                {
                    this._Customer_Company_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_CurrencyUnit_ID", DbType = "Int")]
        public System.Nullable<int> Customer_CurrencyUnit_ID
        {
            get
            {
                return this._Customer_CurrencyUnit_ID;
            }
            set
            {
                if ((this._Customer_CurrencyUnit_ID != value))
                {
                    this._Customer_CurrencyUnit_ID = value;
                }
            }
        }

        /// <summary>
        /// Wider than parentcode, as noted on the field. The DbType here controls how the mapper
        /// reads the value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_ParentNum", DbType = "BigInt")]
        public System.Nullable<long> Customer_ParentNum
        {
            get
            {
                return this._Customer_ParentNum;
            }
            set
            {
                if ((this._Customer_ParentNum != value))
                {
                    this._Customer_ParentNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_CustomerCode", DbType = "BigInt")]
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

        /// <summary>
        /// A text column, so comparisons are textual: "0012" and "12" are different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_National_Code", DbType = "NVarChar(MAX)")]
        public string Customer_National_Code
        {
            get
            {
                return this._Customer_National_Code;
            }
            set
            {
                if ((this._Customer_National_Code != value))
                {
                    this._Customer_National_Code = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Tell", DbType = "NVarChar(MAX)")]
        public string Customer_Tell
        {
            get
            {
                return this._Customer_Tell;
            }
            set
            {
                if ((this._Customer_Tell != value))
                {
                    this._Customer_Tell = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Mobile", DbType = "NVarChar(MAX)")]
        public string Customer_Mobile
        {
            get
            {
                return this._Customer_Mobile;
            }
            set
            {
                if ((this._Customer_Mobile != value))
                {
                    this._Customer_Mobile = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Address", DbType = "NVarChar(MAX)")]
        public string Customer_Address
        {
            get
            {
                return this._Customer_Address;
            }
            set
            {
                if ((this._Customer_Address != value))
                {
                    this._Customer_Address = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Fax", DbType = "NVarChar(MAX)")]
        public string Customer_Fax
        {
            get
            {
                return this._Customer_Fax;
            }
            set
            {
                if ((this._Customer_Fax != value))
                {
                    this._Customer_Fax = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Postal_Code", DbType = "NVarChar(MAX)")]
        public string Customer_Postal_Code
        {
            get
            {
                return this._Customer_Postal_Code;
            }
            set
            {
                if ((this._Customer_Postal_Code != value))
                {
                    this._Customer_Postal_Code = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Gurantee_Document", DbType = "NVarChar(MAX)")]
        public string Customer_Gurantee_Document
        {
            get
            {
                return this._Customer_Gurantee_Document;
            }
            set
            {
                if ((this._Customer_Gurantee_Document != value))
                {
                    this._Customer_Gurantee_Document = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_EconomicCode", DbType = "NVarChar(MAX)")]
        public string Customer_EconomicCode
        {
            get
            {
                return this._Customer_EconomicCode;
            }
            set
            {
                if ((this._Customer_EconomicCode != value))
                {
                    this._Customer_EconomicCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_RegisterNumber", DbType = "NVarChar(MAX)")]
        public string Customer_RegisterNumber
        {
            get
            {
                return this._Customer_RegisterNumber;
            }
            set
            {
                if ((this._Customer_RegisterNumber != value))
                {
                    this._Customer_RegisterNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_NationalNumber", DbType = "NVarChar(MAX)")]
        public string Customer_NationalNumber
        {
            get
            {
                return this._Customer_NationalNumber;
            }
            set
            {
                if ((this._Customer_NationalNumber != value))
                {
                    this._Customer_NationalNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_Title", DbType = "NVarChar(MAX)")]
        public string Coding_Title
        {
            get
            {
                return this._Coding_Title;
            }
            set
            {
                if ((this._Coding_Title != value))
                {
                    this._Coding_Title = value;
                }
            }
        }

        /// <summary>
        /// This Int column maps to int?, and null stays distinct from 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Group_AccountNum", DbType = "Int")]
        public System.Nullable<int> Customer_Group_AccountNum
        {
            get
            {
                return this._Customer_Group_AccountNum;
            }
            set
            {
                if ((this._Customer_Group_AccountNum != value))
                {
                    this._Customer_Group_AccountNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_AccountStatus_ID", DbType = "Int")]
        public System.Nullable<int> Customer_AccountStatus_ID
        {
            get
            {
                return this._Customer_AccountStatus_ID;
            }
            set
            {
                if ((this._Customer_AccountStatus_ID != value))
                {
                    this._Customer_AccountStatus_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Acccount_Type", DbType = "Int")]
        public System.Nullable<int> Customer_Acccount_Type
        {
            get
            {
                return this._Customer_Acccount_Type;
            }
            set
            {
                if ((this._Customer_Acccount_Type != value))
                {
                    this._Customer_Acccount_Type = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Group_ID", DbType = "Int")]
        public System.Nullable<int> Customer_Group_ID
        {
            get
            {
                return this._Customer_Group_ID;
            }
            set
            {
                if ((this._Customer_Group_ID != value))
                {
                    this._Customer_Group_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_CustomerType_ID", DbType = "Int")]
        public System.Nullable<int> Customer_CustomerType_ID
        {
            get
            {
                return this._Customer_CustomerType_ID;
            }
            set
            {
                if ((this._Customer_CustomerType_ID != value))
                {
                    this._Customer_CustomerType_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_PostalRegion_ID", DbType = "Int")]
        public System.Nullable<int> Customer_PostalRegion_ID
        {
            get
            {
                return this._Customer_PostalRegion_ID;
            }
            set
            {
                if ((this._Customer_PostalRegion_ID != value))
                {
                    this._Customer_PostalRegion_ID = value;
                }
            }
        }

        /// <summary>
        /// A nullable Int id in the same pattern as the other id columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_CityZoneID", DbType = "Int")]
        public System.Nullable<int> Customer_CityZoneID
        {
            get
            {
                return this._Customer_CityZoneID;
            }
            set
            {
                if ((this._Customer_CityZoneID != value))
                {
                    this._Customer_CityZoneID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Visitor_Id", DbType = "Int")]
        public System.Nullable<int> Customer_Visitor_Id
        {
            get
            {
                return this._Customer_Visitor_Id;
            }
            set
            {
                if ((this._Customer_Visitor_Id != value))
                {
                    this._Customer_Visitor_Id = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_GroupId", DbType = "Int")]
        public System.Nullable<int> Coding_GroupId
        {
            get
            {
                return this._Coding_GroupId;
            }
            set
            {
                if ((this._Coding_GroupId != value))
                {
                    this._Coding_GroupId = value;
                }
            }
        }

        /// <summary>
        /// BigInt maps to long?. Compare it with the Int parentcode only after widening that value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_citycode", DbType = "BigInt")]
        public System.Nullable<long> citycode
        {
            get
            {
                return this._citycode;
            }
            set
            {
                if ((this._citycode != value))
                {
                    this._citycode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cityname", DbType = "NVarChar(MAX)")]
        public string cityname
        {
            get
            {
                return this._cityname;
            }
            set
            {
                if ((this._cityname != value))
                {
                    this._cityname = value;
                }
            }
        }

        /// <summary>
        /// Int maps to int?, in contrast to citycode's long?.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_parentcode", DbType = "Int")]
        public System.Nullable<int> parentcode
        {
            get
            {
                return this._parentcode;
            }
            set
            {
                if ((this._parentcode != value))
                {
                    this._parentcode = value;
                }
            }
        }

        /// <summary>
        /// A name column held as a possibly null string. The same null handling applies to every
        /// NVarChar(MAX) name in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountGroupName", DbType = "NVarChar(MAX)")]
        public string AccountGroupName
        {
            get
            {
                return this._AccountGroupName;
            }
            set
            {
                if ((this._AccountGroupName != value))
                {
                    this._AccountGroupName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountStatusName", DbType = "NVarChar(MAX)")]
        public string AccountStatusName
        {
            get
            {
                return this._AccountStatusName;
            }
            set
            {
                if ((this._AccountStatusName != value))
                {
                    this._AccountStatusName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountTypeName", DbType = "NVarChar(MAX)")]
        public string AccountTypeName
        {
            get
            {
                return this._AccountTypeName;
            }
            set
            {
                if ((this._AccountTypeName != value))
                {
                    this._AccountTypeName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyUnitName", DbType = "NVarChar(MAX)")]
        public string CurrencyUnitName
        {
            get
            {
                return this._CurrencyUnitName;
            }
            set
            {
                if ((this._CurrencyUnitName != value))
                {
                    this._CurrencyUnitName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerGroupName", DbType = "NVarChar(MAX)")]
        public string CustomerGroupName
        {
            get
            {
                return this._CustomerGroupName;
            }
            set
            {
                if ((this._CustomerGroupName != value))
                {
                    this._CustomerGroupName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerTypeName", DbType = "NVarChar(MAX)")]
        public string CustomerTypeName
        {
            get
            {
                return this._CustomerTypeName;
            }
            set
            {
                if ((this._CustomerTypeName != value))
                {
                    this._CustomerTypeName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PostalRegionName", DbType = "NVarChar(MAX)")]
        public string PostalRegionName
        {
            get
            {
                return this._PostalRegionName;
            }
            set
            {
                if ((this._PostalRegionName != value))
                {
                    this._PostalRegionName = value;
                }
            }
        }

        /// <summary>
        /// visitorName and visitorFamily come back as separate nullable strings. Joining them into
        /// one display name must cope with either being null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_visitorName", DbType = "NVarChar(MAX)")]
        public string visitorName
        {
            get
            {
                return this._visitorName;
            }
            set
            {
                if ((this._visitorName != value))
                {
                    this._visitorName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_visitorFamily", DbType = "NVarChar(MAX)")]
        public string visitorFamily
        {
            get
            {
                return this._visitorFamily;
            }
            set
            {
                if ((this._visitorFamily != value))
                {
                    this._visitorFamily = value;
                }
            }
        }

        /// <summary>
        /// Mapped as BigInt to long? under the name as it stands.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ssss", DbType = "BigInt")]
        public System.Nullable<long> ssss
        {
            get
            {
                return this._ssss;
            }
            set
            {
                if ((this._ssss != value))
                {
                    this._ssss = value;
                }
            }
        }

        /// <summary>
        /// The last column of the row. Like every other string here, it is null when the column is
        /// NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ParentTitle", DbType = "NVarChar(MAX)")]
        public string ParentTitle
        {
            get
            {
                return this._ParentTitle;
            }
            set
            {
                if ((this._ParentTitle != value))
                {
                    this._ParentTitle = value;
                }
            }
        }
    }

    /// <summary>
    /// Holds a result with one Int column, exposed as Column1. The value is nullable, so a NULL
    /// result reads as null rather than 0, and callers need GetValueOrDefault() or a HasValue check
    /// before using it as a count or a page size.
    /// </summary>
    public class sp_CustomerAccountListRowCountResult
    {

        /// <summary>
        /// The only field in this class. It is filled through Storage when the row is read.
        /// </summary>
        private System.Nullable<int> _Column1;

        /// <summary>
        /// A parameterless constructor for the mapper. _Column1 starts null.
        /// </summary>
        public sp_CustomerAccountListRowCountResult()
        {
        }

        /// <summary>
        /// Storage ties this column to _Column1, and the Int DbType makes it int?. Renaming the
        /// field without updating Storage breaks the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "", Storage = "_Column1", DbType = "Int")]
        public System.Nullable<int> Column1
        {
            get
            {
                return this._Column1;
            }
            set
            {
                // The same guarded assignment as elsewhere. Setting null on a fresh instance does
                // nothing, because both sides are already null.
                if ((this._Column1 != value))
                {
                    this._Column1 = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
