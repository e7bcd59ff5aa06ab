/*
 * Defines four result-row classes that System.Data.Linq fills from query results. The first is a
 * wide row pairing accounting document fields with one detail line's amounts, coding, customer and
 * currency columns. The second is a single row of a count with debtor and creditor totals, the
 * third is another wide row for loading a document's lines, and the fourth holds one nullable
 * maximum id. Each class is a set of private fields, each exposed through a property whose
 * ColumnAttribute names that field as Storage and gives its SQL type, so the mapper writes the
 * fields directly. None of them carries a table mapping, a key or change notification, and they
 * share no state or base type.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Windows;

namespace SharedDLL
{
    /// <summary>
    /// One row of a wide result that combines document-level columns (dates, number, reference,
    /// customer) with one detail line's debtor, creditor and currency columns and with coding and
    /// title texts. It has no TableAttribute, so LINQ to SQL can read rows into it but cannot
    /// track, insert or update them through a Table&lt;T&gt;. Only two members,
    /// AccountingDocDetail_AccDocumentID and AccountingDocument_ID, are plain ints mapped as Int
    /// NOT NULL. Every other value-type member is nullable, so a NULL in those columns arrives as a
    /// Nullable with no value.
    /// </summary>
    public class sp_AccountingDocumentHeaderResult
    {

        /// <summary>
        /// Each ColumnAttribute below names one of these fields as Storage, so filling a row stores
        /// column values straight into the fields rather than going through the property setters.
        /// </summary>
        private System.Nullable<decimal> _RemainRunningTotal;

        /// <summary>
        /// The column is BigInt, so a long is required: BigInt values can exceed int's maximum of
        /// 2,147,483,647.
        /// </summary>
        private System.Nullable<long> _RowNum;

        private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;

        /// <summary>
        /// DebtorAmount and CreditorAmount are separate columns from the AccountingDocDetail_ pair
        /// below; this class computes nothing from either pair and does not link them.
        /// </summary>
        private System.Nullable<decimal> _DebtorAmount;

        private System.Nullable<decimal> _CreditorAmount;

        private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;

        private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;

        private System.Nullable<System.DateTime> _AccountingDocument_DateSet;

        private string _longdescription;

        private System.Nullable<int> _AccountingDocument_ReferID;

        /// <summary>
        /// Plain int, unlike every other numeric member except AccountingDocument_ID; before
        /// filling it holds 0, which is also a storable value, so 0 cannot mark an unfilled row.
        /// </summary>
        private int _AccountingDocDetail_AccDocumentID;

        /// <summary>
        /// Held as a nullable decimal because the column is typed Money; turning it into an int
        /// needs an explicit cast, which truncates any fraction and throws OverflowException
        /// outside int's range.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocument_IDCode;

        private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;

        private string _AccountingDocDetail_Description;

        private System.Nullable<int> _AccountingDocument_Number;

        /// <summary>
        /// Also typed Money, so it carries up to four decimal places like the amount columns,
        /// though its name does not describe an amount.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocument_BillNumber;

        /// <summary>
        /// Mapped from BigInt, so it holds the full 64-bit range; it is kept apart from
        /// Coding_Title and nothing here builds one from the other.
        /// </summary>
        private System.Nullable<long> _Coding_Coding;

        private string _Coding_Title;

        private string _floatCode_Title;

        /// <summary>
        /// tafzil2, tafzil1, Moin, kol and GroupAll are five independent NVarChar(MAX) texts; each
        /// may be null, and none is derived from Coding_Coding or from the others.
        /// </summary>
        private string _tafzil2;

        private string _tafzil1;

        private string _Moin;

        private string _kol;

        private string _GroupAll;

        /// <summary>
        /// Customer_Name and Customer_family stay separate; no combined name is built here, so code
        /// showing a full name must join them itself and cope with either being null.
        /// </summary>
        private string _Customer_Name;

        private string _Customer_family;

        private System.Nullable<long> _Customer_CustomerCode;

        private System.Nullable<int> _Customer_ID;

        /// <summary>
        /// Second non-nullable int column in this row; like AccountingDocDetail_AccDocumentID it
        /// defaults to 0 until filled.
        /// </summary>
        private int _AccountingDocument_ID;

        /// <summary>
        /// The column is NVarChar(20); the property stores whatever string it is given without
        /// checking that width.
        /// </summary>
        private string _typeOperation;

        private string _CurrencyUnitTitle;

        /// <summary>
        /// Independent of AccountingDocDetail_CurrencyPrice; the class neither compares the two nor
        /// derives one from the other.
        /// </summary>
        private System.Nullable<decimal> _CurrencyPrice;

        /// <summary>
        /// The fields keep their defaults here: null for nullable members and strings, 0 for the
        /// two plain ints. Every value comes from the mapper or from later assignment.
        /// </summary>
        public sp_AccountingDocumentHeaderResult()
        {
        }

        /// <summary>
        /// Money is SQL money: four decimal places and a range of roughly plus or minus 922
        /// trillion, which a decimal holds without loss.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainRunningTotal", DbType="Money")]
        public System.Nullable<decimal> RemainRunningTotal
        {
            get
            {
                return this._RemainRunningTotal;
            }
            set
            {
                // The lifted != treats null as unequal to any number, so assigning 0 over null
                // stores 0. Decimal equality ignores scale, so assigning 1.50 when 1.5 is stored
                // is skipped and the field keeps 1.5 with one decimal place.
                if ((this._RemainRunningTotal != value))
                {
                    this._RemainRunningTotal = value;
                }
            }
        }

        /// <summary>
        /// BigInt and long are both signed 64-bit, so every column value fits exactly.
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
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

        /// <summary>
        /// SQL datetime rounds to increments of about 3 milliseconds, so values read here carry
        /// that coarser precision rather than full DateTime ticks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateDoc
        {
            get
            {
                return this._AccountingDocument_DateDoc;
            }
            set
            {
                // DateTime equality compares ticks only, so a value with the same ticks but a
                // different Kind counts as equal and does not replace the stored one; null versus
                // any date counts as a change.
                if ((this._AccountingDocument_DateDoc != value))
                {
                    this._AccountingDocument_DateDoc = value;
                }
            }
        }

        /// <summary>
        /// Same Money mapping as RemainRunningTotal; a NULL column leaves this without a value
        /// rather than 0, so totals must skip or default nulls explicitly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmount", DbType="Money")]
        public System.Nullable<decimal> DebtorAmount
        {
            get
            {
                return this._DebtorAmount;
            }
            set
            {
                if ((this._DebtorAmount != value))
                {
                    this._DebtorAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmount", DbType="Money")]
        public System.Nullable<decimal> CreditorAmount
        {
            get
            {
                return this._CreditorAmount;
            }
            set
            {
                if ((this._CreditorAmount != value))
                {
                    this._CreditorAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CreditorAmount", DbType="Money")]
        public System.Nullable<decimal> AccountingDocDetail_CreditorAmount
        {
            get
            {
                return this._AccountingDocDetail_CreditorAmount;
            }
            set
            {
                if ((this._AccountingDocDetail_CreditorAmount != value))
                {
                    this._AccountingDocDetail_CreditorAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_DebtorAmount", DbType="Money")]
        public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
        {
            get
            {
                return this._AccountingDocDetail_DebtorAmount;
            }
            set
            {
                if ((this._AccountingDocDetail_DebtorAmount != value))
                {
                    this._AccountingDocDetail_DebtorAmount = value;
                }
            }
        }

        /// <summary>
        /// Second DateTime column of the row, mapped and compared the same way as
        /// AccountingDocument_DateDoc; the class keeps no ordering between the two.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateSet
        {
            get
            {
                return this._AccountingDocument_DateSet;
            }
            set
            {
                if ((this._AccountingDocument_DateSet != value))
                {
                    this._AccountingDocument_DateSet = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) places no length limit on the text, and the value may be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_longdescription", DbType="NVarChar(MAX)")]
        public string longdescription
        {
            get
            {
                return this._longdescription;
            }
            set
            {
                // String != compares contents, so an equal string from another instance is not
                // stored; null and the empty string differ, so assigning "" over null stores "".
                if ((this._longdescription != value))
                {
                    this._longdescription = value;
                }
            }
        }

        /// <summary>
        /// Nullable int: a row with no reference value gives a Nullable without a value, and
        /// reading .Value then throws InvalidOperationException.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ReferID", DbType="Int")]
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
        /// Int NOT NULL maps to a plain int, which has no way to represent a NULL from this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_AccDocumentID", DbType="Int NOT NULL")]
        public int AccountingDocDetail_AccDocumentID
        {
            get
            {
                return this._AccountingDocDetail_AccDocumentID;
            }
            set
            {
                // Plain int comparison; assigning 0 over the default 0 is skipped, which leaves
                // the same value anyway.
                if ((this._AccountingDocDetail_AccDocumentID != value))
                {
                    this._AccountingDocDetail_AccDocumentID = value;
                }
            }
        }

        /// <summary>
        /// Money column on an identifier-named member; it is read exactly as the amount columns
        /// are, with four decimal places.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyPrice", DbType="Money")]
        public System.Nullable<decimal> AccountingDocDetail_CurrencyPrice
        {
            get
            {
                return this._AccountingDocDetail_CurrencyPrice;
            }
            set
            {
                if ((this._AccountingDocDetail_CurrencyPrice != value))
                {
                    this._AccountingDocDetail_CurrencyPrice = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Description", DbType="NVarChar(MAX)")]
        public string AccountingDocDetail_Description
        {
            get
            {
                return this._AccountingDocDetail_Description;
            }
            set
            {
                if ((this._AccountingDocDetail_Description != value))
                {
                    this._AccountingDocDetail_Description = value;
                }
            }
        }

        /// <summary>
        /// The document number is a nullable Int, separate from AccountingDocument_ID and
        /// AccountingDocument_IDCode; the class does not relate the three.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Number", DbType="Int")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_BillNumber", DbType="Money")]
        public System.Nullable<decimal> AccountingDocument_BillNumber
        {
            get
            {
                return this._AccountingDocument_BillNumber;
            }
            set
            {
                if ((this._AccountingDocument_BillNumber != value))
                {
                    this._AccountingDocument_BillNumber = value;
                }
            }
        }

        /// <summary>
        /// The BigInt mapping keeps Coding_Coding as a long, so code that compares it with an int
        /// widens the int implicitly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
        public System.Nullable<long> Coding_Coding
        {
            get
            {
                return this._Coding_Coding;
            }
            set
            {
                if ((this._Coding_Coding != value))
                {
                    this._Coding_Coding = value;
                }
            }
        }

        /// <summary>
        /// Title text paired with Coding_Coding, stored separately; either may be null while the
        /// other has a value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_floatCode_Title", DbType="NVarChar(MAX)")]
        public string floatCode_Title
        {
            get
            {
                return this._floatCode_Title;
            }
            set
            {
                if ((this._floatCode_Title != value))
                {
                    this._floatCode_Title = value;
                }
            }
        }

        /// <summary>
        /// Like the other NVarChar(MAX) members, the mapper stores these texts as returned; no
        /// trimming or defaulting happens here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tafzil2", DbType="NVarChar(MAX)")]
        public string tafzil2
        {
            get
            {
                return this._tafzil2;
            }
            set
            {
                if ((this._tafzil2 != value))
                {
                    this._tafzil2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tafzil1", DbType="NVarChar(MAX)")]
        public string tafzil1
        {
            get
            {
                return this._tafzil1;
            }
            set
            {
                if ((this._tafzil1 != value))
                {
                    this._tafzil1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Moin", DbType="NVarChar(MAX)")]
        public string Moin
        {
            get
            {
                return this._Moin;
            }
            set
            {
                if ((this._Moin != value))
                {
                    this._Moin = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kol", DbType="NVarChar(MAX)")]
        public string kol
        {
            get
            {
                return this._kol;
            }
            set
            {
                if ((this._kol != value))
                {
                    this._kol = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupAll", DbType="NVarChar(MAX)")]
        public string GroupAll
        {
            get
            {
                return this._GroupAll;
            }
            set
            {
                if ((this._GroupAll != value))
                {
                    this._GroupAll = value;
                }
            }
        }

        /// <summary>
        /// Customer columns are all nullable, including Customer_ID, so a row without a customer
        /// still materializes, with null in each of these members.
        /// </summary>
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

        /// <summary>
        /// The BigInt customer code is kept apart from the Int Customer_ID; no conversion between
        /// them happens here.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int")]
        public System.Nullable<int> Customer_ID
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

        /// <summary>
        /// Int NOT NULL on a plain int, the same rule as AccountingDocDetail_AccDocumentID above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ID", DbType="Int NOT NULL")]
        public int AccountingDocument_ID
        {
            get
            {
                return this._AccountingDocument_ID;
            }
            set
            {
                if ((this._AccountingDocument_ID != value))
                {
                    this._AccountingDocument_ID = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(20) records the column width only; a longer string assigned in code is kept in
        /// full, because the setter compares but never checks length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeOperation", DbType="NVarChar(20)")]
        public string typeOperation
        {
            get
            {
                return this._typeOperation;
            }
            set
            {
                if ((this._typeOperation != value))
                {
                    this._typeOperation = value;
                }
            }
        }

        /// <summary>
        /// The member name CurrencyUnitTitle has no underscore, while the load result uses
        /// CurrencyUnit_Title. With no Name in the ColumnAttribute, the result column must match
        /// the member name spelled exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnitTitle", DbType="NVarChar(MAX)")]
        public string CurrencyUnitTitle
        {
            get
            {
                return this._CurrencyUnitTitle;
            }
            set
            {
                if ((this._CurrencyUnitTitle != value))
                {
                    this._CurrencyUnitTitle = value;
                }
            }
        }

        /// <summary>
        /// Last member of the row, using the same Money mapping and skip-if-equal setter as the
        /// other amounts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyPrice", DbType="Money")]
        public System.Nullable<decimal> CurrencyPrice
        {
            get
            {
                return this._CurrencyPrice;
            }
            set
            {
                if ((this._CurrencyPrice != value))
                {
                    this._CurrencyPrice = value;
                }
            }
        }
    }

    /// <summary>
    /// A single aggregate row holding a row count and debtor and creditor totals. All three members
    /// are nullable, so an aggregate that yields NULL comes through as a Nullable with no value;
    /// reading .Value without checking HasValue then throws InvalidOperationException.
    /// </summary>
    public class sp_AccountingDocumentHeaderCountResult
    {

        /// <summary>
        /// Int count: it holds up to 2,147,483,647, and a larger count cannot be represented by
        /// this member.
        /// </summary>
        private System.Nullable<int> _CountAllRow;

        /// <summary>
        /// Money totals keep four decimal places. For example, detail amounts of 10.5 and 2.25
        /// would come through as 12.75, with no rounding by this class.
        /// </summary>
        private System.Nullable<decimal> _SumDebtorAmountAll;

        private System.Nullable<decimal> _SumCreditorAmountAll;

        /// <summary>
        /// Empty constructor; all three totals start as null until the mapper fills them.
        /// </summary>
        public sp_AccountingDocumentHeaderCountResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRow", DbType="Int")]
        public System.Nullable<int> CountAllRow
        {
            get
            {
                return this._CountAllRow;
            }
            set
            {
                // The nullable != means assigning null over a stored count stores null, and
                // assigning the same count again is skipped.
                if ((this._CountAllRow != value))
                {
                    this._CountAllRow = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumDebtorAmountAll", DbType="Money")]
        public System.Nullable<decimal> SumDebtorAmountAll
        {
            get
            {
                return this._SumDebtorAmountAll;
            }
            set
            {
                if ((this._SumDebtorAmountAll != value))
                {
                    this._SumDebtorAmountAll = value;
                }
            }
        }

        /// <summary>
        /// Independent of SumDebtorAmountAll; any balance between the two totals has to be computed
        /// by the reader, because no member here derives one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCreditorAmountAll", DbType="Money")]
        public System.Nullable<decimal> SumCreditorAmountAll
        {
            get
            {
                return this._SumCreditorAmountAll;
            }
            set
            {
                if ((this._SumCreditorAmountAll != value))
                {
                    this._SumCreditorAmountAll = value;
                }
            }
        }
    }

    /// <summary>
    /// Shares many column names with sp_AccountingDocumentHeaderResult but differs in shape. Here
    /// AccDocumentID is nullable, and the class adds AccountingDocDetail_Count and _Row, Coding_ID,
    /// CurrencyID, floatCodeID and a document description. It lacks the running total, row number,
    /// document-level amounts, DateSet, document ID, bill number and typeOperation. With no common
    /// base type, moving data between the two means copying member by member.
    /// </summary>
    public class sp_AccountingDocumentLoadResult
    {

        /// <summary>
        /// Nullable here, while the same column name is a NOT NULL plain int in the header result;
        /// code sharing logic between the two must handle the missing-value case on this side.
        /// </summary>
        private System.Nullable<int> _AccountingDocDetail_AccDocumentID;

        private System.Nullable<decimal> _AccountingDocument_IDCode;

        private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;

        private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;

        private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;

        /// <summary>
        /// AccountingDocDetail_Count and AccountingDocDetail_Row are independent nullable ints;
        /// nothing here checks that Row stays within Count.
        /// </summary>
        private System.Nullable<int> _AccountingDocDetail_Count;

        private System.Nullable<int> _AccountingDocDetail_Row;

        private System.Nullable<int> _AccountingDocument_ReferID;

        private System.Nullable<int> _AccountingDocument_Number;

        /// <summary>
        /// Document-level description text, kept separate from AccountingDocDetail_Description
        /// below; either may be null.
        /// </summary>
        private string _AccountingDocument_Description;

        private string _Customer_Name;

        private string _Customer_family;

        private System.Nullable<long> _Customer_CustomerCode;

        private System.Nullable<int> _Customer_ID;

        private string _tafzil2;

        private string _tafzil1;

        private string _Moin;

        private string _kol;

        private string _GroupAll;

        private System.Nullable<long> _Coding_Coding;

        private string _Coding_Title;

        /// <summary>
        /// Coding_ID, AccountingDocDetail_CurrencyID and AccountingDocDetail_floatCodeID carry ids
        /// next to their texts (Coding_Title, CurrencyUnit_Title, floatCode_Title), so a caller can
        /// use the ids without matching on text.
        /// </summary>
        private System.Nullable<int> _Coding_ID;

        private string _AccountingDocDetail_Description;

        private System.Nullable<int> _AccountingDocDetail_CurrencyID;

        private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;

        /// <summary>
        /// Spelled with an underscore, unlike CurrencyUnitTitle in the header result; the result
        /// column must use this exact name, because the ColumnAttribute gives no Name and the
        /// member name is used.
        /// </summary>
        private string _CurrencyUnit_Title;

        private System.Nullable<int> _AccountingDocDetail_floatCodeID;

        private string _floatCode_Title;

        /// <summary>
        /// Every member of this class is nullable or a string, so a fresh instance has no value
        /// anywhere until filled.
        /// </summary>
        public sp_AccountingDocumentLoadResult()
        {
        }

        /// <summary>
        /// The DbType is Int without NOT NULL, matching the nullable property, so a missing
        /// document id reads as no value instead of failing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_AccDocumentID", DbType="Int")]
        public System.Nullable<int> AccountingDocDetail_AccDocumentID
        {
            get
            {
                return this._AccountingDocDetail_AccDocumentID;
            }
            set
            {
                if ((this._AccountingDocDetail_AccDocumentID != value))
                {
                    this._AccountingDocDetail_AccDocumentID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateDoc
        {
            get
            {
                return this._AccountingDocument_DateDoc;
            }
            set
            {
                if ((this._AccountingDocument_DateDoc != value))
                {
                    this._AccountingDocument_DateDoc = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_DebtorAmount", DbType="Money")]
        public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
        {
            get
            {
                return this._AccountingDocDetail_DebtorAmount;
            }
            set
            {
                if ((this._AccountingDocDetail_DebtorAmount != value))
                {
                    this._AccountingDocDetail_DebtorAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CreditorAmount", DbType="Money")]
        public System.Nullable<decimal> AccountingDocDetail_CreditorAmount
        {
            get
            {
                return this._AccountingDocDetail_CreditorAmount;
            }
            set
            {
                if ((this._AccountingDocDetail_CreditorAmount != value))
                {
                    this._AccountingDocDetail_CreditorAmount = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int count; code that loops on it must decide what a missing value means,
        /// because the class supplies no default.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Count", DbType="Int")]
        public System.Nullable<int> AccountingDocDetail_Count
        {
            get
            {
                return this._AccountingDocDetail_Count;
            }
            set
            {
                if ((this._AccountingDocDetail_Count != value))
                {
                    this._AccountingDocDetail_Count = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int row position; nothing here checks its value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Row", DbType="Int")]
        public System.Nullable<int> AccountingDocDetail_Row
        {
            get
            {
                return this._AccountingDocDetail_Row;
            }
            set
            {
                if ((this._AccountingDocDetail_Row != value))
                {
                    this._AccountingDocDetail_Row = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ReferID", DbType="Int")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Number", DbType="Int")]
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
        /// NVarChar(MAX) document description; nothing here combines it with the detail
        /// description.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Description", DbType="NVarChar(MAX)")]
        public string AccountingDocument_Description
        {
            get
            {
                return this._AccountingDocument_Description;
            }
            set
            {
                if ((this._AccountingDocument_Description != value))
                {
                    this._AccountingDocument_Description = value;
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int")]
        public System.Nullable<int> Customer_ID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tafzil2", DbType="NVarChar(MAX)")]
        public string tafzil2
        {
            get
            {
                return this._tafzil2;
            }
            set
            {
                if ((this._tafzil2 != value))
                {
                    this._tafzil2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tafzil1", DbType="NVarChar(MAX)")]
        public string tafzil1
        {
            get
            {
                return this._tafzil1;
            }
            set
            {
                if ((this._tafzil1 != value))
                {
                    this._tafzil1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Moin", DbType="NVarChar(MAX)")]
        public string Moin
        {
            get
            {
                return this._Moin;
            }
            set
            {
                if ((this._Moin != value))
                {
                    this._Moin = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kol", DbType="NVarChar(MAX)")]
        public string kol
        {
            get
            {
                return this._kol;
            }
            set
            {
                if ((this._kol != value))
                {
                    this._kol = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupAll", DbType="NVarChar(MAX)")]
        public string GroupAll
        {
            get
            {
                return this._GroupAll;
            }
            set
            {
                if ((this._GroupAll != value))
                {
                    this._GroupAll = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
        public System.Nullable<long> Coding_Coding
        {
            get
            {
                return this._Coding_Coding;
            }
            set
            {
                if ((this._Coding_Coding != value))
                {
                    this._Coding_Coding = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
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
        /// Coding_ID is the only coding id in either wide class; the header result carries
        /// Coding_Coding and Coding_Title but no Coding_ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_ID", DbType="Int")]
        public System.Nullable<int> Coding_ID
        {
            get
            {
                return this._Coding_ID;
            }
            set
            {
                if ((this._Coding_ID != value))
                {
                    this._Coding_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Description", DbType="NVarChar(MAX)")]
        public string AccountingDocDetail_Description
        {
            get
            {
                return this._AccountingDocDetail_Description;
            }
            set
            {
                if ((this._AccountingDocDetail_Description != value))
                {
                    this._AccountingDocDetail_Description = value;
                }
            }
        }

        /// <summary>
        /// Currency id for the detail line, nullable so a line without a currency still loads.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyID", DbType="Int")]
        public System.Nullable<int> AccountingDocDetail_CurrencyID
        {
            get
            {
                return this._AccountingDocDetail_CurrencyID;
            }
            set
            {
                if ((this._AccountingDocDetail_CurrencyID != value))
                {
                    this._AccountingDocDetail_CurrencyID = value;
                }
            }
        }

        /// <summary>
        /// Money mapping like the amount columns; with no value, any arithmetic using it through
        /// lifted operators yields null rather than 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyPrice", DbType="Money")]
        public System.Nullable<decimal> AccountingDocDetail_CurrencyPrice
        {
            get
            {
                return this._AccountingDocDetail_CurrencyPrice;
            }
            set
            {
                if ((this._AccountingDocDetail_CurrencyPrice != value))
                {
                    this._AccountingDocDetail_CurrencyPrice = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnit_Title", DbType="NVarChar(MAX)")]
        public string CurrencyUnit_Title
        {
            get
            {
                return this._CurrencyUnit_Title;
            }
            set
            {
                if ((this._CurrencyUnit_Title != value))
                {
                    this._CurrencyUnit_Title = value;
                }
            }
        }

        /// <summary>
        /// Id paired with floatCode_Title below; both may be absent at once or independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_floatCodeID", DbType="Int")]
        public System.Nullable<int> AccountingDocDetail_floatCodeID
        {
            get
            {
                return this._AccountingDocDetail_floatCodeID;
            }
            set
            {
                if ((this._AccountingDocDetail_floatCodeID != value))
                {
                    this._AccountingDocDetail_floatCodeID = value;
                }
            }
        }

        /// <summary>
        /// Final member, same NVarChar(MAX) mapping and content-comparing string setter as the
        /// other titles.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_floatCode_Title", DbType="NVarChar(MAX)")]
        public string floatCode_Title
        {
            get
            {
                return this._floatCode_Title;
            }
            set
            {
                if ((this._floatCode_Title != value))
                {
                    this._floatCode_Title = value;
                }
            }
        }
    }

    /// <summary>
    /// A one-column result holding a maximum id value, nullable so that a NULL maximum can be
    /// represented.
    /// </summary>
    public class sp_AccountingDocumentMaxIdResult
    {

        /// <summary>
        /// When this has no value, maxId + 1 through the lifted + gives null rather than 1, so code
        /// deriving a next id must handle the no-value case first; with 41 stored, the same
        /// expression gives 42.
        /// </summary>
        private System.Nullable<int> _maxId;

        /// <summary>
        /// Starts with maxId null; only the mapper or a setter call gives it a value.
        /// </summary>
        public sp_AccountingDocumentMaxIdResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxId", DbType="Int")]
        public System.Nullable<int> maxId
        {
            get
            {
                return this._maxId;
            }
            set
            {
                // Assigning null over a stored number stores null, and assigning the same number
                // again is skipped.
                if ((this._maxId != value))
                {
                    this._maxId = value;
                }
            }
        }
    }
}
