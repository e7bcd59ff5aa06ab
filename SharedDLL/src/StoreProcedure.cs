/*
 * Holds the row types that LINQ to SQL fills from query results: each class is one row, each
 * private field holds one column value, and each public property carries a ColumnAttribute whose
 * Storage names that field. The two journal classes share the same twenty-one columns and differ
 * only in carrying a creditor amount or a debtor amount. Each journal class has a companion
 * row-count class that holds a count and a money total. A one-column class and a wider class with
 * customer, product, date, status and card columns complete the set. Every column except the
 * AmanatKala ID may be NULL, which arrives as null in the Nullable and string members.
 */
namespace SharedDLL
{
    public partial class sp_AllPayJournalResult
    {
        /// <summary>
        /// Backing field for RowNum. LINQ to SQL writes it directly because the ColumnAttribute
        /// names it as Storage, so reading a row never runs the property setter.
        /// </summary>
        private System.Nullable<long> _RowNum;

        /// <summary>
        /// Nullable int, so a NULL document id in a row becomes null here instead of 0, and callers
        /// must check HasValue before using it.
        /// </summary>
        private System.Nullable<int> _AccountingDocDetail_AccDocumentID;

        /// <summary>
        /// Holds a Money column as decimal. The name says code, but the type follows the column, so
        /// code that expects an integer id has to convert it and drop the four decimal places that
        /// Money keeps.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocument_IDCode;

        /// <summary>
        /// Nullable DateTime, so a NULL date becomes null and never DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;

        /// <summary>
        /// The one column that sets this class apart from sp_AllReciveJournalResult, which carries
        /// a debtor amount in this slot and otherwise has the same fields.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;

        private System.Nullable<int> _AccountingDocument_ReferID;

        private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;

        /// <summary>
        /// A BigInt column, so it is held in a long and not an int; values above 2,147,483,647
        /// still fit.
        /// </summary>
        private System.Nullable<long> _Coding_Coding;

        /// <summary>
        /// String columns need no Nullable wrapper, because a NULL column value is stored as a null
        /// reference. Callers should check for null before calling string methods.
        /// </summary>
        private string _Coding_Title;

        /// <summary>
        /// Lower-case name kept as it stands. ColumnAttribute gives no Name, so the result column
        /// is matched by this exact member name.
        /// </summary>
        private string _title;

        private System.Nullable<int> _AccountingDocument_Number;

        private System.Nullable<decimal> _AccountingDocument_BillNumber;

        private string _AccountingDocument_Description;

        /// <summary>
        /// Odd names such as tafzil2, tafzil1, Moin and kol are column names used as they stand.
        /// Renaming a property without adding a Name to its ColumnAttribute breaks the match with
        /// the result column.
        /// </summary>
        private string _tafzil2;

        private string _tafzil1;

        private string _Moin;

        private string _kol;

        private string _GroupAll;

        private string _DocumentType_Title;

        private string _floatCode_Title;

        /// <summary>
        /// Money total held as decimal. It is read from the result like every other column, and
        /// nothing in this class computes or updates it.
        /// </summary>
        private System.Nullable<decimal> _RemainRunningTotal;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create one instance per result row
        /// before it writes the column fields. This one does no work, so every field starts at null
        /// (or 0 for a plain int) until the row is read into it.
        /// </summary>
        public sp_AllPayJournalResult()
        {
        }

        /// <summary>
        /// Storage points LINQ to SQL at the private field, so results are written straight to
        /// _RowNum. DbType BigInt describes the column for database creation, while the property
        /// type long decides what .NET type the value has.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
        public System.Nullable<long> RowNum
        {
            // Returns the field as it is, with no default put in for null.
            get
            {
                return this._RowNum;
            }
            // Runs only when code assigns the property, never when LINQ to SQL reads a row,
            // because Storage sends that write to the field.
            set
            {
                // Lifted Nullable comparison: null against null is equal and skips the write; null
                // against 5 differs and writes. No other work hangs on the check, so an equal
                // value and a new value differ only in whether the field is written.
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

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

        /// <summary>
        /// Money maps to decimal with four decimal places, so 1234.5678 round-trips exactly, where
        /// double would not.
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

        /// <summary>
        /// SQL datetime starts at 1753 while .NET DateTime goes back to year 1, so any value read
        /// from the column fits. A value set below 1753 could not be stored back in such a column.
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
                if ((this._AccountingDocument_DateDoc != value))
                {
                    this._AccountingDocument_DateDoc = value;
                }
            }
        }

        /// <summary>
        /// Money column. A NULL credit amount stays null rather than 0, so summing these values
        /// with LINQ Sum over decimal? skips the nulls.
        /// </summary>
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
        /// Decimal keeps the column's scale exactly. This class does no arithmetic with it; any
        /// conversion using this price happens in the caller.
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

        /// <summary>
        /// Long on a BigInt column, so a code longer than nine or ten digits still fits without
        /// overflow.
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
        /// NVarChar(MAX) maps to an unbounded .NET string; no length check happens here on read or
        /// on set.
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
                // String != compares by ordinal value, not by reference. Assigning "abc" over an
                // equal "abc" skips the write, and assigning null over "abc" performs it.
                if ((this._Coding_Title != value))
                {
                    this._Coding_Title = value;
                }
            }
        }

        /// <summary>
        /// Property named title in lower case to match the result column by member name. It is a
        /// separate column from Coding_Title, DocumentType_Title and floatCode_Title.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", DbType="NVarChar(MAX)")]
        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                if ((this._title != value))
                {
                    this._title = value;
                }
            }
        }

        /// <summary>
        /// Plain Int column as Nullable int. It is a separate column from
        /// AccountingDocument_BillNumber, which is Money.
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

        /// <summary>
        /// Money column named as a number and held as decimal. Integer formatting must be applied
        /// by the caller, or values print with the scale decimal carries, for example 15.0000.
        /// </summary>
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
        /// Free text column. Null and empty string stay distinct, because the setter compares
        /// values and never normalizes them.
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

        /// <summary>
        /// Another NVarChar(MAX) column, held as it arrives, with no parsing or trimming.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_Title", DbType="NVarChar(MAX)")]
        public string DocumentType_Title
        {
            get
            {
                return this._DocumentType_Title;
            }
            set
            {
                if ((this._DocumentType_Title != value))
                {
                    this._DocumentType_Title = value;
                }
            }
        }

        /// <summary>
        /// Mixed-case name kept as it stands, because matching to the result column is by member
        /// name.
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

        /// <summary>
        /// Decimal holds the Money total exactly. Comparing it with a sum built in .NET from the
        /// amount columns gives an exact match only when both use decimal, not double.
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
                if ((this._RemainRunningTotal != value))
                {
                    // Plain store with no change event, so other code that binds to this object is
                    // not told about the new value.
                    this._RemainRunningTotal = value;
                }
            }
        }
    }

    public partial class sp_AllPayJournalRowCountResult
    {
        /// <summary>
        /// Companion to sp_AllPayJournalResult: a separate result type with only a count and a
        /// total, so the caller reads these two figures as their own result and not from the
        /// journal rows.
        /// </summary>
        private System.Nullable<int> _CountAllRow;

        /// <summary>
        /// Money total as decimal. A NULL sum arrives as null, not 0, so callers showing a total
        /// should default it themselves.
        /// </summary>
        private System.Nullable<decimal> _SumCreditorAmountAll;

        /// <summary>
        /// Parameterless constructor for LINQ to SQL to call once per row it reads; it leaves both
        /// fields null.
        /// </summary>
        public sp_AllPayJournalRowCountResult()
        {
        }

        /// <summary>
        /// Int column held as Nullable int. A count above 2,147,483,647 cannot fit in this type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRow", DbType="Int")]
        public System.Nullable<int> CountAllRow
        {
            get
            {
                return this._CountAllRow;
            }
            set
            {
                if ((this._CountAllRow != value))
                {
                    this._CountAllRow = value;
                }
            }
        }

        /// <summary>
        /// Storage sends reads from the result straight to _SumCreditorAmountAll, so the setter
        /// below runs only for assignments in code.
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
                // Lifted comparison: assigning null over null or 10.5 over 10.5 skips the write;
                // 10.5 over null writes.
                if ((this._SumCreditorAmountAll != value))
                {
                    this._SumCreditorAmountAll = value;
                }
            }
        }
    }

    public partial class sp_AllReciveJournalResult
    {
        /// <summary>
        /// Same twenty-one columns, types and order as sp_AllPayJournalResult except the amount
        /// column. Any column change made to one class has to be repeated in the other to keep the
        /// two shapes alike.
        /// </summary>
        private System.Nullable<long> _RowNum;

        private System.Nullable<int> _AccountingDocDetail_AccDocumentID;

        private System.Nullable<decimal> _AccountingDocument_IDCode;

        private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;

        /// <summary>
        /// The debtor amount takes the place that the creditor amount holds in
        /// sp_AllPayJournalResult; it is a nullable Money value too.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;

        private System.Nullable<int> _AccountingDocument_ReferID;

        private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;

        private System.Nullable<long> _Coding_Coding;

        private string _Coding_Title;

        private string _title;

        private System.Nullable<int> _AccountingDocument_Number;

        private System.Nullable<decimal> _AccountingDocument_BillNumber;

        private string _AccountingDocument_Description;

        private string _tafzil2;

        private string _tafzil1;

        private string _Moin;

        private string _kol;

        private string _GroupAll;

        private string _DocumentType_Title;

        private string _floatCode_Title;

        private System.Nullable<decimal> _RemainRunningTotal;

        /// <summary>
        /// Empty parameterless constructor that LINQ to SQL calls before it writes each column
        /// field.
        /// </summary>
        public sp_AllReciveJournalResult()
        {
        }

        /// <summary>
        /// BigInt row number held as long, written through Storage as in the pay journal class.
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

        /// <summary>
        /// Named as Storage, so the debtor value is written directly into
        /// _AccountingDocDetail_DebtorAmount when a row is read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_DebtorAmount", DbType="Money")]
        public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
        {
            get
            {
                return this._AccountingDocDetail_DebtorAmount;
            }
            set
            {
                // A repeated assignment of an equal decimal, for example 100.00 over 100, is
                // skipped, because decimal equality ignores trailing zeros.
                if ((this._AccountingDocDetail_DebtorAmount != value))
                {
                    this._AccountingDocDetail_DebtorAmount = value;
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", DbType="NVarChar(MAX)")]
        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                if ((this._title != value))
                {
                    this._title = value;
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_Title", DbType="NVarChar(MAX)")]
        public string DocumentType_Title
        {
            get
            {
                return this._DocumentType_Title;
            }
            set
            {
                if ((this._DocumentType_Title != value))
                {
                    this._DocumentType_Title = value;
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
        /// Money column read as decimal, as in the pay journal class, and not computed by anything
        /// shown here.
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
                if ((this._RemainRunningTotal != value))
                {
                    this._RemainRunningTotal = value;
                }
            }
        }
    }

    public partial class sp_AllReciveJournalRowCountResult
    {
        /// <summary>
        /// Companion count type for the receive journal, holding a count and a debtor total with
        /// the same types as the pay count class.
        /// </summary>
        private System.Nullable<int> _CountAllRow;

        /// <summary>
        /// Nullable decimal total. A NULL from the result stays null and is not replaced by 0.
        /// </summary>
        private System.Nullable<decimal> _SumDebtorAmountAll;

        public sp_AllReciveJournalRowCountResult()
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
                if ((this._CountAllRow != value))
                {
                    this._CountAllRow = value;
                }
            }
        }

        /// <summary>
        /// Only the storage name and property name differ from the pay count class; both read a
        /// Money column into decimal.
        /// </summary>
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
    }

    public partial class sp_ALLRecivePayTarmimResult
    {
        /// <summary>
        /// The only field of this class, so each result row becomes one nullable int.
        /// </summary>
        private System.Nullable<int> _BankOperation_RecivePaymentID;

        /// <summary>
        /// Parameterless constructor needed so LINQ to SQL can create one instance per returned
        /// row.
        /// </summary>
        public sp_ALLRecivePayTarmimResult()
        {
        }

        /// <summary>
        /// Int column as Nullable int. A NULL in the result gives null, and callers that collect
        /// these ids must filter nulls first.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_RecivePaymentID", DbType="Int")]
        public System.Nullable<int> BankOperation_RecivePaymentID
        {
            get
            {
                return this._BankOperation_RecivePaymentID;
            }
            set
            {
                if ((this._BankOperation_RecivePaymentID != value))
                {
                    this._BankOperation_RecivePaymentID = value;
                }
            }
        }
    }

    public partial class sp_AmanatKalaAllResult
    {
        /// <summary>
        /// Row type with seventeen columns mixing customer and product names, ids, dates, a bit
        /// status and text fields.
        /// </summary>
        private System.Nullable<long> _RowNum;

        /// <summary>
        /// Text column, null when the result has NULL.
        /// </summary>
        private string _CustomerNameFamily;

        /// <summary>
        /// Customer_ID and AmanatKala_CustomerId are separate columns read into separate fields;
        /// nothing here checks that they agree.
        /// </summary>
        private System.Nullable<int> _Customer_ID;

        private string _Product_Name;

        private System.Nullable<int> _Product_ID;

        /// <summary>
        /// The only plain int field in this file, so it can never hold null and defaults to 0 until
        /// a row is written into it.
        /// </summary>
        private int _ID;

        private System.Nullable<long> _AmanatKala_BillNumber;

        private System.Nullable<System.DateTime> _AmanatKala_DatetimeStart;

        private System.Nullable<System.DateTime> _AmanatKala_DatetimeEnd;

        /// <summary>
        /// Nullable int kept apart from _Customer_ID; each comes from its own result column.
        /// </summary>
        private System.Nullable<int> _AmanatKala_CustomerId;

        /// <summary>
        /// Nullable int kept apart from _Product_ID in the same way.
        /// </summary>
        private System.Nullable<int> _AmanatKala_ProductId;

        private string _AmanatKala_GuarantyCertificate;

        private System.Nullable<System.DateTime> _DateSet;

        /// <summary>
        /// Nullable int column; the name is used as it stands.
        /// </summary>
        private System.Nullable<int> _USID;

        /// <summary>
        /// Bit column as Nullable bool: 1 gives true, 0 gives false, NULL gives null. Callers must
        /// treat null as a third case and not as false.
        /// </summary>
        private System.Nullable<bool> _AmanatKala_Status;

        private string _AmanatKala_CardNumber;

        private string _UserNameFamily;

        public sp_AmanatKalaAllResult()
        {
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNameFamily", DbType="NVarChar(MAX)")]
        public string CustomerNameFamily
        {
            get
            {
                return this._CustomerNameFamily;
            }
            set
            {
                if ((this._CustomerNameFamily != value))
                {
                    this._CustomerNameFamily = value;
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Name", DbType="NVarChar(MAX)")]
        public string Product_Name
        {
            get
            {
                return this._Product_Name;
            }
            set
            {
                if ((this._Product_Name != value))
                {
                    this._Product_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int")]
        public System.Nullable<int> Product_ID
        {
            get
            {
                return this._Product_ID;
            }
            set
            {
                if ((this._Product_ID != value))
                {
                    this._Product_ID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL in DbType and a plain int property. A NULL in this result column cannot be
        /// stored in int, so reading such a row fails, unlike every other column in this file.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Plain int comparison with no null case: setting 7 over 7 skips the write, and
                // setting 7 over 0 performs it.
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        /// <summary>
        /// BigInt bill number held as long, unlike the journal classes, whose bill number is a
        /// Money column held as decimal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_BillNumber", DbType="BigInt")]
        public System.Nullable<long> AmanatKala_BillNumber
        {
            get
            {
                return this._AmanatKala_BillNumber;
            }
            set
            {
                if ((this._AmanatKala_BillNumber != value))
                {
                    this._AmanatKala_BillNumber = value;
                }
            }
        }

        /// <summary>
        /// Nullable start time. Nothing here checks its order against AmanatKala_DatetimeEnd; a row
        /// may carry an end before the start, or either one null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_DatetimeStart", DbType="DateTime")]
        public System.Nullable<System.DateTime> AmanatKala_DatetimeStart
        {
            get
            {
                return this._AmanatKala_DatetimeStart;
            }
            set
            {
                if ((this._AmanatKala_DatetimeStart != value))
                {
                    this._AmanatKala_DatetimeStart = value;
                }
            }
        }

        /// <summary>
        /// Nullable end time, null when the column is NULL; callers that measure a span must handle
        /// a missing end.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_DatetimeEnd", DbType="DateTime")]
        public System.Nullable<System.DateTime> AmanatKala_DatetimeEnd
        {
            get
            {
                return this._AmanatKala_DatetimeEnd;
            }
            set
            {
                if ((this._AmanatKala_DatetimeEnd != value))
                {
                    this._AmanatKala_DatetimeEnd = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_CustomerId", DbType="Int")]
        public System.Nullable<int> AmanatKala_CustomerId
        {
            get
            {
                return this._AmanatKala_CustomerId;
            }
            set
            {
                if ((this._AmanatKala_CustomerId != value))
                {
                    this._AmanatKala_CustomerId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_ProductId", DbType="Int")]
        public System.Nullable<int> AmanatKala_ProductId
        {
            get
            {
                return this._AmanatKala_ProductId;
            }
            set
            {
                if ((this._AmanatKala_ProductId != value))
                {
                    this._AmanatKala_ProductId = value;
                }
            }
        }

        /// <summary>
        /// Text column held as a string without length limit or format check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_GuarantyCertificate", DbType="NVarChar(MAX)")]
        public string AmanatKala_GuarantyCertificate
        {
            get
            {
                return this._AmanatKala_GuarantyCertificate;
            }
            set
            {
                if ((this._AmanatKala_GuarantyCertificate != value))
                {
                    this._AmanatKala_GuarantyCertificate = value;
                }
            }
        }

        /// <summary>
        /// Nullable DateTime, separate from the start and end times above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateSet
        {
            get
            {
                return this._DateSet;
            }
            set
            {
                if ((this._DateSet != value))
                {
                    this._DateSet = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="Int")]
        public System.Nullable<int> USID
        {
            get
            {
                return this._USID;
            }
            set
            {
                if ((this._USID != value))
                {
                    this._USID = value;
                }
            }
        }

        /// <summary>
        /// Storage maps the bit column into _AmanatKala_Status as bool?, so all three states
        /// survive a read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_Status", DbType="Bit")]
        public System.Nullable<bool> AmanatKala_Status
        {
            get
            {
                return this._AmanatKala_Status;
            }
            set
            {
                // Lifted bool? comparison: null over false counts as a change and writes, and
                // false over false skips the write.
                if ((this._AmanatKala_Status != value))
                {
                    this._AmanatKala_Status = value;
                }
            }
        }

        /// <summary>
        /// Kept as a string, not a number, so leading zeros in the column value are preserved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_CardNumber", DbType="NVarChar(MAX)")]
        public string AmanatKala_CardNumber
        {
            get
            {
                return this._AmanatKala_CardNumber;
            }
            set
            {
                if ((this._AmanatKala_CardNumber != value))
                {
                    this._AmanatKala_CardNumber = value;
                }
            }
        }

        /// <summary>
        /// Last column of the row, a text value that arrives as null when the column is NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserNameFamily", DbType="NVarChar(MAX)")]
        public string UserNameFamily
        {
            get
            {
                return this._UserNameFamily;
            }
            set
            {
                if ((this._UserNameFamily != value))
                {
                    this._UserNameFamily = value;
                }
            }
        }
    }
}
