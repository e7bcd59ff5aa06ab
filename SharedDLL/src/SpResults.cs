/*
 * Holds result rows for several stored-procedure calls read through LINQ to SQL. Each class is a
 * plain row type whose public properties carry ColumnAttribute mappings that name a private
 * backing field and a SQL type. When rows are materialized, result columns are matched to
 * properties by property name, because no Name is given, and the values are written straight into
 * the named Storage field. No class shares state with another, and none raises change
 * notifications. Nullable members receive SQL NULL as null, while the members mapped as NOT NULL
 * are plain ints that read 0 until filled.
 */
using System;
using System.Data.Linq;
using System.Linq.Expressions;


namespace SharedDLL
{
	/// <summary>
	/// One row of the cash journal result. Each property maps to a result column with exactly its
	/// own name, so renaming a property changes which column it reads unless a Name is added to its
	/// ColumnAttribute.
	/// </summary>
	public class sp_DocumentCashJournalArziResult
	{
		
		/// <summary>
		/// Declared as long because the column is BigInt. It stays null when the row carries NULL.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// DateDoc and DateSet are two separate datetime columns, and nothing in this class ties
		/// one to the other or orders them.
		/// </summary>
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
		
		/// <summary>
		/// Nullable, so a row with no referenced record gives null rather than 0. The check ReferID
		/// == 0 is false for null.
		/// </summary>
		private System.Nullable<int> _AccountingDocument_ReferID;

		private System.Nullable<int> _AccountingDocDetail_AccDocumentID;
		
		private System.Nullable<int> _AccountingDocDetail_CurrencyID;
		
		/// <summary>
		/// The column is Money, which SQL Server keeps to four decimal places. A price such as
		/// 12.3456 therefore arrives exactly, while any finer digits are rounded before they reach
		/// this decimal.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;
		
		/// <summary>
		/// String columns are NVarChar(MAX), so there is no length limit to respect on this side.
		/// NULL arrives as a null reference, not as an empty string.
		/// </summary>
		private string _CurrencyUnit_Title;
		
		/// <summary>
		/// The currency-side debtor amount. This class does not derive it from
		/// AccountingDocDetail_DebtorAmount and CurrencyPrice, or the reverse; each value is taken
		/// as the row delivers it.
		/// </summary>
		private System.Nullable<decimal> _DebtorAmountCu;
		
		private System.Nullable<decimal> _CreditorAmountCu;
		
		/// <summary>
		/// The debtor and creditor amounts are independent nullable decimals. Adding them with the
		/// + operator gives null if either one is null, for example null + 150m is null.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;
		
		/// <summary>
		/// Mapped from a Money column even though it holds an identifier-like value. Compared as a
		/// decimal, 1024m equals 1024.0000m, but its text form may keep trailing zeros.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private string _AccountingDocDetail_Description;
		
		private System.Nullable<int> _AccountingDocument_Number;
		
		private string _DocumentType_Title;

        /// <summary>
        /// The lowercase-first property name is the column name the mapping looks for, so it must
        /// keep that exact spelling.
        /// </summary>
        private string _floatCode_Title;

        /// <summary>
        /// A non-nullable int matching the Int NOT NULL column. A freshly constructed instance
        /// reads 0 here until a row fills it.
        /// </summary>
        private int _Cash_ID;
		
		private string _Cash_Name;
		
		/// <summary>
		/// Holds whatever running-remainder value the result row carries. The class does no summing
		/// over the debtor and creditor amounts of earlier rows.
		/// </summary>
		private System.Nullable<decimal> _RemainRunningTotal;
		/// <summary>
		/// Rows are created through this parameterless constructor before their fields are filled,
		/// so giving it required parameters would stop materialization.
		/// </summary>
		public sp_DocumentCashJournalArziResult()
		{
		}

        /// <summary>
        /// Storage names the private field. The materializer writes _RowNum directly, so logic
        /// placed in this setter does not run for rows read from the database.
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
                // Nullable comparison is lifted. Setting null over null skips the assignment,
                // while setting 5 over null assigns it. Because nothing else happens in the
                // setter, the field ends up holding the given value either way.
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

        /// <summary>
        /// A DateTime? column. Only the date-time value is kept; no kind or time-zone handling is
        /// applied here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_DateDoc", DbType = "DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateDoc
        {
            get
            {
                return this._AccountingDocument_DateDoc;
            }
            set
            {
                // Two nullable DateTimes compare equal when both are null, or when both have
                // values with the same ticks.
                if ((this._AccountingDocument_DateDoc != value))
                {
                    this._AccountingDocument_DateDoc = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_DateSet", DbType = "DateTime")]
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
        /// Stored as Int, so values are limited to the 32-bit signed range, −2,147,483,648 to
        /// 2,147,483,647.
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
        /// The row's document identifier taken from the detail side. It is nullable even though the
        /// journal row also carries other document fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_AccDocumentID", DbType = "Int")]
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
        /// Paired in the same row with CurrencyUnit_Title. The class keeps the two together and
        /// does no lookup between them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_CurrencyID", DbType = "Int")]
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
        /// Money maps to decimal. The SQL range, about ±922 trillion with four decimals, fits
        /// inside decimal without loss.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_CurrencyPrice", DbType = "Money")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyUnit_Title", DbType = "NVarChar(MAX)")]
        public string CurrencyUnit_Title
        {
            get
            {
                return this._CurrencyUnit_Title;
            }
            set
            {
                // String != compares the text ordinally by value, not by reference. Assigning ""
                // over null counts as a change and stores the empty string.
                if ((this._CurrencyUnit_Title != value))
                {
                    this._CurrencyUnit_Title = value;
                }
            }
        }

        /// <summary>
        /// Mapped as Money. The Cu-suffixed property name must match the result column name exactly
        /// for the value to land here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DebtorAmountCu", DbType = "Money")]
        public System.Nullable<decimal> DebtorAmountCu
        {
            get
            {
                return this._DebtorAmountCu;
            }
            set
            {
                if ((this._DebtorAmountCu != value))
                {
                    this._DebtorAmountCu = value;
                }
            }
        }

        /// <summary>
        /// The creditor-side counterpart of DebtorAmountCu. Both may be null in the same row, and
        /// nothing enforces that only one is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditorAmountCu", DbType = "Money")]
        public System.Nullable<decimal> CreditorAmountCu
        {
            get
            {
                return this._CreditorAmountCu;
            }
            set
            {
                if ((this._CreditorAmountCu != value))
                {
                    this._CreditorAmountCu = value;
                }
            }
        }

        /// <summary>
        /// The amount in the detail row's base unit. It stays separate from DebtorAmountCu, and no
        /// conversion is performed here.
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
                // Decimal equality ignores scale, so setting 10.00m over 10m skips the assignment
                // and the stored scale stays 10m.
                if ((this._AccountingDocDetail_DebtorAmount != value))
                {
                    this._AccountingDocDetail_DebtorAmount = value;
                }
            }
        }

        /// <summary>
        /// Nullable like every amount in this class, so sums computed in code over many rows need
        /// null handling. Summing a sequence of decimal? with LINQ skips the nulls.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_CreditorAmount", DbType = "Money")]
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
        /// Uses DbType Money for a code-like value. Code that needs an int from it has to convert
        /// explicitly, and fractional parts would be dropped or rounded depending on the conversion
        /// used.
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
        /// Free text from the detail row. It may be null, so calling string members on it without a
        /// check throws.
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
                if ((this._AccountingDocDetail_Description != value))
                {
                    this._AccountingDocDetail_Description = value;
                }
            }
        }

        /// <summary>
        /// A nullable Int document number, separate from AccountingDocument_IDCode; the two are not
        /// checked against each other.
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
        /// The document type text comes as a title string, with no type identifier in this row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DocumentType_Title", DbType = "NVarChar(MAX)")]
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
        /// The column name here starts with a lowercase letter. The materializer matches the result
        /// column by name, so the property name and the name in the query result must agree.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_floatCode_Title", DbType = "NVarChar(MAX)")]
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
        /// Int NOT NULL maps to int, so a row cannot leave this unset. The equality guard in the
        /// setter compares plain ints.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cash_ID", DbType = "Int NOT NULL")]
        public int Cash_ID
        {
            get
            {
                return this._Cash_ID;
            }
            set
            {
                if ((this._Cash_ID != value))
                {
                    this._Cash_ID = value;
                }
            }
        }

        /// <summary>
        /// Cash_Name comes alongside Cash_ID in the same row. The class keeps them together as
        /// delivered, with no lookup.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cash_Name", DbType = "NVarChar(MAX)")]
        public string Cash_Name
        {
            get
            {
                return this._Cash_Name;
            }
            set
            {
                if ((this._Cash_Name != value))
                {
                    this._Cash_Name = value;
                }
            }
        }

        /// <summary>
        /// A Money column. A negative value is kept as is; nothing here clamps it or checks its
        /// sign.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RemainRunningTotal", DbType = "Money")]
        public System.Nullable<decimal> RemainRunningTotal
        {
            get
            {
                return this._RemainRunningTotal;
            }
            set
            {
                // When the new value equals the current one, including null equals null, the field
                // is left untouched.
                if ((this._RemainRunningTotal != value))
                {
                    this._RemainRunningTotal = value;
                }
            }
        }
    }

	/// <summary>
	/// A single summary row with a count and two totals. All three are nullable, so a NULL from the
	/// server shows up as null rather than 0.
	/// </summary>
	public class sp_DocumentCashJournalArziRowCountResult
	{
		
		/// <summary>
		/// The count column is Int, not BigInt, so it is read as int?.
		/// </summary>
		private System.Nullable<int> _CountAllRow;
		
		/// <summary>
		/// A null total must be handled before arithmetic, since null + 500m is null.
		/// GetValueOrDefault() turns it into 0m.
		/// </summary>
		private System.Nullable<decimal> _SumDebtorAmountAll;
		
		/// <summary>
		/// The creditor total, read independently from SumDebtorAmountAll. The class does not
		/// compare or balance the two.
		/// </summary>
		private System.Nullable<decimal> _SumCreditorAmountAll;
		public sp_DocumentCashJournalArziRowCountResult()
		{
		}

        /// <summary>
        /// The property name CountAllRow is the column name the mapping expects. No Name property
        /// overrides it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CountAllRow", DbType = "Int")]
        public System.Nullable<int> CountAllRow
        {
            get
            {
                return this._CountAllRow;
            }
            set
            {
                // int? comparison: 0 and null differ, so setting 0 over null assigns it.
                if ((this._CountAllRow != value))
                {
                    this._CountAllRow = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumDebtorAmountAll", DbType = "Money")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumCreditorAmountAll", DbType = "Money")]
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
    /// Has the same three members and mappings as sp_DocumentCashJournalArziRowCountResult, but the
    /// two are distinct types. A value of one cannot be assigned to a variable of the other without
    /// copying the members.
    /// </summary>
    public class sp_DocumentCashJournalRowCountResult
    {

        /// <summary>
        /// Nullable int count, matching the Int column of the same name.
        /// </summary>
        private System.Nullable<int> _CountAllRow;

        /// <summary>
        /// The debtor total as Money. Null when the server returns NULL.
        /// </summary>
        private System.Nullable<decimal> _SumDebtorAmountAll;

        /// <summary>
        /// The creditor total as Money, with the same null handling as the debtor total.
        /// </summary>
        private System.Nullable<decimal> _SumCreditorAmountAll;
        public sp_DocumentCashJournalRowCountResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CountAllRow", DbType = "Int")]
        public System.Nullable<int> CountAllRow
        {
            get
            {
                return this._CountAllRow;
            }
            set
            {
                // Lifted comparison, as in the other setters: only a differing value, null
                // included, is written.
                if ((this._CountAllRow != value))
                {
                    this._CountAllRow = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumDebtorAmountAll", DbType = "Money")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumCreditorAmountAll", DbType = "Money")]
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
    /// One row of the edit report. It holds three dates, a name string, a required ID, a
    /// description, a reference number and a Money-typed FishId.
    /// </summary>
    public class sp_EditReportResult
	{
		
		/// <summary>
		/// RowNum is BigInt, mapped to long?.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<System.DateTime> _DateDoc;
		
		private System.Nullable<System.DateTime> _DateSet;
		
		/// <summary>
		/// A nullable datetime. Null means the row carried no RecycleDate value.
		/// </summary>
		private System.Nullable<System.DateTime> _RecycleDate;
		
		/// <summary>
		/// NameFamily is NVarChar(MAX) text and may be null.
		/// </summary>
		private string _NameFamily;
		
		/// <summary>
		/// The only non-nullable member in this class, matching Int NOT NULL. It defaults to 0 on a
		/// new instance.
		/// </summary>
		private int _ID;
		
		private string _DescriptionString;
		
		/// <summary>
		/// The property name ReferId uses a lowercase d, unlike the ReferID spelling in other
		/// classes, and it is matched to its column in this exact form.
		/// </summary>
		private System.Nullable<int> _ReferId;
		
		/// <summary>
		/// Mapped from Money into decimal?, so an identifier-like value is handled as a decimal
		/// here.
		/// </summary>
		private System.Nullable<decimal> _FishId;
		public sp_EditReportResult()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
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
        /// DateDoc is a nullable DateTime, compared by value in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateDoc", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DateDoc
        {
            get
            {
                return this._DateDoc;
            }
            set
            {
                if ((this._DateDoc != value))
                {
                    this._DateDoc = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateSet", DbType = "DateTime")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecycleDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> RecycleDate
        {
            get
            {
                return this._RecycleDate;
            }
            set
            {
                if ((this._RecycleDate != value))
                {
                    this._RecycleDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NameFamily", DbType = "NVarChar(MAX)")]
        public string NameFamily
        {
            get
            {
                return this._NameFamily;
            }
            set
            {
                if ((this._NameFamily != value))
                {
                    this._NameFamily = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", DbType = "Int NOT NULL")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Plain int comparison: assigning the same ID again does nothing.
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DescriptionString", DbType = "NVarChar(MAX)")]
        public string DescriptionString
        {
            get
            {
                return this._DescriptionString;
            }
            set
            {
                if ((this._DescriptionString != value))
                {
                    this._DescriptionString = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReferId", DbType = "Int")]
        public System.Nullable<int> ReferId
        {
            get
            {
                return this._ReferId;
            }
            set
            {
                if ((this._ReferId != value))
                {
                    this._ReferId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FishId", DbType = "Money")]
        public System.Nullable<decimal> FishId
        {
            get
            {
                return this._FishId;
            }
            set
            {
                // Decimal equality ignores trailing zeros, so 7m and 7.0000m count as equal and no
                // assignment is made.
                if ((this._FishId != value))
                {
                    this._FishId = value;
                }
            }
        }
    }

	/// <summary>
	/// Mirrors sp_EditReportResult member for member, with the same names, types and DbTypes.
	/// Changing one class leaves the other unchanged.
	/// </summary>
	public class sp_EditReportRowCountResult
	{
		
		/// <summary>
		/// long? mapped from BigInt, as in sp_EditReportResult.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<System.DateTime> _DateDoc;
		
		private System.Nullable<System.DateTime> _DateSet;
		
		private System.Nullable<System.DateTime> _RecycleDate;
		
		private string _NameFamily;
		
		/// <summary>
		/// Int NOT NULL mapped to int. It is 0 until filled.
		/// </summary>
		private int _ID;
		
		private string _DescriptionString;
		
		private System.Nullable<int> _ReferId;
		
		/// <summary>
		/// decimal? mapped from Money.
		/// </summary>
		private System.Nullable<decimal> _FishId;
		public sp_EditReportRowCountResult()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateDoc", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DateDoc
        {
            get
            {
                return this._DateDoc;
            }
            set
            {
                if ((this._DateDoc != value))
                {
                    this._DateDoc = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateSet", DbType = "DateTime")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecycleDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> RecycleDate
        {
            get
            {
                return this._RecycleDate;
            }
            set
            {
                if ((this._RecycleDate != value))
                {
                    this._RecycleDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NameFamily", DbType = "NVarChar(MAX)")]
        public string NameFamily
        {
            get
            {
                return this._NameFamily;
            }
            set
            {
                if ((this._NameFamily != value))
                {
                    this._NameFamily = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", DbType = "Int NOT NULL")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Same guard as the other ID setters: the int is assigned only when it differs.
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DescriptionString", DbType = "NVarChar(MAX)")]
        public string DescriptionString
        {
            get
            {
                return this._DescriptionString;
            }
            set
            {
                if ((this._DescriptionString != value))
                {
                    this._DescriptionString = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReferId", DbType = "Int")]
        public System.Nullable<int> ReferId
        {
            get
            {
                return this._ReferId;
            }
            set
            {
                if ((this._ReferId != value))
                {
                    this._ReferId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FishId", DbType = "Money")]
        public System.Nullable<decimal> FishId
        {
            get
            {
                return this._FishId;
            }
            set
            {
                if ((this._FishId != value))
                {
                    this._FishId = value;
                }
            }
        }
    }
    
    /// <summary>
    /// One row of the factor clearing-date result. The class name is spelled as shown, and code
    /// that refers to it must use that exact spelling.
    /// </summary>
    public class sp_FacrorsClearingDateResult
	{
		
		/// <summary>
		/// BigInt row number as long?.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private string _CustomerNameFamily;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		/// <summary>
		/// Factor_FactorNum is a Money-typed decimal?, not an integer type.
		/// </summary>
		private System.Nullable<decimal> _Factor_FactorNum;
		
		/// <summary>
		/// The only non-nullable member in this class, from Int NOT NULL. It reads 0 before a row
		/// fills it.
		/// </summary>
		private int _Factor_ID;
		
		private System.Nullable<System.DateTime> _Factor_DateSet;
		
		/// <summary>
		/// Factor_TotalAmount is read as Money. The class does not relate it to Coding_Remained or
		/// Customer_Remained.
		/// </summary>
		private System.Nullable<decimal> _Factor_TotalAmount;
		
		/// <summary>
		/// Nullable, so a factor with no ClearingDate value arrives as null. A comparison such as
		/// Factor_ClearingDate &lt; DateTime.Now is false for null.
		/// </summary>
		private System.Nullable<System.DateTime> _Factor_ClearingDate;
		
		private System.Nullable<int> _Factor_ReferID;
		
		/// <summary>
		/// Coding_Remained and Customer_Remained are two separate Money columns, each read
		/// independently.
		/// </summary>
		private System.Nullable<decimal> _Coding_Remained;
		
		/// <summary>
		/// An Int column held as int?. A test such as Factor_Recycle == 1 is false both when the
		/// value is null and when it is 0.
		/// </summary>
		private System.Nullable<int> _Factor_Recycle;
		
		/// <summary>
		/// Decimal(18,0) allows no fractional digits and up to 18 integer digits. A value like
		/// 123456789012345678 fits exactly in decimal.
		/// </summary>
		private System.Nullable<decimal> _Factor_RequestNumber;
		
		/// <summary>
		/// A Money value read straight from the row. Nothing here checks its sign or range.
		/// </summary>
		private System.Nullable<decimal> _Customer_Remained;
		public sp_FacrorsClearingDateResult()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerNameFamily", DbType = "NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_FactorDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Factor_FactorDate
        {
            get
            {
                return this._Factor_FactorDate;
            }
            set
            {
                if ((this._Factor_FactorDate != value))
                {
                    this._Factor_FactorDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_FactorNum", DbType = "Money")]
        public System.Nullable<decimal> Factor_FactorNum
        {
            get
            {
                return this._Factor_FactorNum;
            }
            set
            {
                if ((this._Factor_FactorNum != value))
                {
                    this._Factor_FactorNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_ID", DbType = "Int NOT NULL")]
        public int Factor_ID
        {
            get
            {
                return this._Factor_ID;
            }
            set
            {
                // Plain int comparison, so the field is assigned only on a different Factor_ID.
                if ((this._Factor_ID != value))
                {
                    this._Factor_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_DateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Factor_DateSet
        {
            get
            {
                return this._Factor_DateSet;
            }
            set
            {
                if ((this._Factor_DateSet != value))
                {
                    this._Factor_DateSet = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_TotalAmount", DbType = "Money")]
        public System.Nullable<decimal> Factor_TotalAmount
        {
            get
            {
                return this._Factor_TotalAmount;
            }
            set
            {
                if ((this._Factor_TotalAmount != value))
                {
                    this._Factor_TotalAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_ClearingDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Factor_ClearingDate
        {
            get
            {
                return this._Factor_ClearingDate;
            }
            set
            {
                if ((this._Factor_ClearingDate != value))
                {
                    this._Factor_ClearingDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_ReferID", DbType = "Int")]
        public System.Nullable<int> Factor_ReferID
        {
            get
            {
                return this._Factor_ReferID;
            }
            set
            {
                if ((this._Factor_ReferID != value))
                {
                    this._Factor_ReferID = value;
                }
            }
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_Recycle", DbType = "Int")]
        public System.Nullable<int> Factor_Recycle
        {
            get
            {
                return this._Factor_Recycle;
            }
            set
            {
                if ((this._Factor_Recycle != value))
                {
                    this._Factor_Recycle = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_RequestNumber", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> Factor_RequestNumber
        {
            get
            {
                return this._Factor_RequestNumber;
            }
            set
            {
                // Decimal(18,0) values compare as decimals in this guard. A whole-number request
                // number equals itself regardless of scale.
                if ((this._Factor_RequestNumber != value))
                {
                    this._Factor_RequestNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Remained", DbType = "Money")]
        public System.Nullable<decimal> Customer_Remained
        {
            get
            {
                return this._Customer_Remained;
            }
            set
            {
                if ((this._Customer_Remained != value))
                {
                    this._Customer_Remained = value;
                }
            }
        }
    }

    /// <summary>
    /// A pair of a factor identifier and a benefit amount.
    /// </summary>
    public class sp_FactorBenefitAvgFeeResult
    {
        /// <summary>
        /// Here the identifier is nullable int, while sp_FacrorsClearingDateResult.Factor_ID is a
        /// plain int. Comparing the two with == uses lifted equality, which is false when this side
        /// is null.
        /// </summary>
        private System.Nullable<int> _factor_ID;

        /// <summary>
        /// The benefit is read as Money into decimal?. A null benefit stays null; it is not treated
        /// as 0.
        /// </summary>
        private System.Nullable<decimal> _benefit;
        public sp_FactorBenefitAvgFeeResult()
        {
        }

        /// <summary>
        /// The lowercase property name factor_ID is the exact column name the mapping matches.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_factor_ID", DbType = "Int")]
        public System.Nullable<int> factor_ID
        {
            get
            {
                return this._factor_ID;
            }
            set
            {
                if ((this._factor_ID != value))
                {
                    this._factor_ID = value;
                }
            }
        }

        /// <summary>
        /// The Money mapping keeps up to four decimal places. A benefit of 12.34567 from the server
        /// would already have been rounded to 12.3457.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_benefit", DbType = "Money")]
        public System.Nullable<decimal> benefit
        {
            get
            {
                return this._benefit;
            }
            set
            {
                // As in every setter here, the value is stored only when it differs from the
                // current one, with null compared by lifted equality.
                if ((this._benefit != value))
                {
                    this._benefit = value;
                }
            }
        }
    }



}
