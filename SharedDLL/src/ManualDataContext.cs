#pragma warning disable 1591

namespace SharedDLL {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Carries three aggregate columns: a row count and two money sums.
	/// sp_AllJournalDocument2RowCountResult and sp_AllJournalDocumentRowCountResult have the same
	/// column names and types. The three classes share no base type, though, so an instance of one
	/// cannot be passed where another is expected.
	/// </summary>
	public class sp_AllDocumentTajmieeRowCountResult
	{
		
		/// <summary>
		/// Nullable because the column is mapped as plain Int without NOT NULL, so a database NULL
		/// arrives here as null rather than 0.
		/// </summary>
		private System.Nullable<int> _CountAllRow;
		
		private System.Nullable<decimal> _SumDebtorAmountAll;
		
		private System.Nullable<decimal> _SumCreditorAmountAll;
		
		/// <summary>
		/// LINQ to SQL creates each row object through a public parameterless constructor before it
		/// fills the fields, so this constructor has to stay.
		/// </summary>
		public sp_AllDocumentTajmieeRowCountResult()
		{
		}

		/// <summary>
		/// Storage points the mapper at _CountAllRow, so values read from the database bypass the
		/// setter below. Renaming the field without updating this string leaves the mapping naming
		/// a member that no longer exists.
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
				// The comparison is lifted over Nullable<int>. A stored null against an incoming 5
				// counts as unequal and assigns; null against null counts as equal and skips the
				// write.
				if ((this._CountAllRow != value))
				{
					this._CountAllRow = value;
				}
			}
		}
		
		/// <summary>
		/// Money maps to decimal. The SQL money type keeps four decimal places, so a sum such as
		/// 1234.5678 arrives exactly, with no binary floating-point rounding.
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
	/// Holds one row of a result that combines columns prefixed AccountingDocument_ and
	/// AccountingDocDetail_ with customer name columns, several free-text string columns, a row
	/// number and RemainRunningTotal. Every column is nullable, so any of them may be absent for a
	/// given row.
	/// </summary>
	public class sp_AllJournalDocumentResult
	{
		
		/// <summary>
		/// Mapped from BigInt, hence long rather than int. Assigning it to an int variable needs an
		/// explicit cast.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<int> _AccountingDocDetail_AccDocumentID;
		
		/// <summary>
		/// Mapped as Money, so this column is a decimal even though it is compared like a code.
		/// Comparing it with an int works through the implicit int-to-decimal conversion, e.g.
		/// IDCode == 1005 is true when the column holds 1005.0000.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;
		
		private System.Nullable<int> _AccountingDocument_Number;
		
		/// <summary>
		/// String columns are reference types, so a database NULL leaves the field null. Calling a
		/// method such as Trim on it then throws, while string concatenation treats it as empty.
		/// </summary>
		private string _AccountingDocument_Description;
		
		private string _Customer_Name;
		
		private string _Customer_family;
		
		private string _tafzil2;
		
		private string _tafzil1;
		
		private string _Moin;
		
		private string _kol;
		
		private string _floatCode_Title;
		
		/// <summary>
		/// Read exactly as the procedure delivers it. Nothing in this class recomputes it from the
		/// debtor and creditor amounts of this or earlier rows.
		/// </summary>
		private System.Nullable<decimal> _RemainRunningTotal;
		
		public sp_AllJournalDocumentResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocument_Description
		{
			get
			{
				return this._AccountingDocument_Description;
			}
			set
			{
				// For strings, != compares text content rather than references. Assigning a
				// separate string instance with the same characters therefore skips the write.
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
	
	/// <summary>
	/// Holds one row with a document date, a description, debtor and creditor amounts, a reference
	/// id and three further money columns. It is the only class in this namespace with a
	/// non-nullable column.
	/// </summary>
	public class sp_AllJournalDocument2Result
	{
		
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<System.DateTime> _DateDoc;
		
		private string _DescriptionDoc;
		
		private System.Nullable<decimal> _DebtorAmount;
		
		private System.Nullable<decimal> _CreditorAmount;
		
		private System.Nullable<int> _ReferId;
		
		/// <summary>
		/// Plain int to match the Int NOT NULL mapping. A freshly constructed instance reads 0 here
		/// until it is filled or assigned.
		/// </summary>
		private int _ID;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		/// <summary>
		/// CountF and fee are both decimal, so an expression such as CountF * fee needs no cast.
		/// Its result is a decimal? that is null when either side is null, e.g. 2.5 and 1000 give
		/// 2500.0, but 2.5 and null give null.
		/// </summary>
		private System.Nullable<decimal> _CountF;
		
		private System.Nullable<decimal> _fee;
		
		public sp_AllJournalDocument2Result()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateDoc", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescriptionDoc", DbType="NVarChar(MAX)")]
		public string DescriptionDoc
		{
			get
			{
				return this._DescriptionDoc;
			}
			set
			{
				if ((this._DescriptionDoc != value))
				{
					this._DescriptionDoc = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferId", DbType="Int")]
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
		
		/// <summary>
		/// The only mapping in this file marked NOT NULL. It matches the non-nullable property
		/// type, unlike every other column, which accepts a database NULL.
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
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorNum", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountF", DbType="Money")]
		public System.Nullable<decimal> CountF
		{
			get
			{
				return this._CountF;
			}
			set
			{
				if ((this._CountF != value))
				{
					this._CountF = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fee", DbType="Money")]
		public System.Nullable<decimal> fee
		{
			get
			{
				return this._fee;
			}
			set
			{
				if ((this._fee != value))
				{
					this._fee = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Mixes Float quantity columns held as double with Money columns held as decimal in one row,
	/// alongside dates, ids and descriptive text.
	/// </summary>
	public class sp_CurrencyOrderProductCardexResult
	{
		
		private string _TypeOperation;
		
		private System.Nullable<System.DateTime> _OPDate;
		
		private System.Nullable<decimal> _lastfeeRial;
		
		private System.Nullable<System.DateTime> _odate;
		
		private System.Nullable<int> _pid;
		
		/// <summary>
		/// Countbase, DeliverCount and remainCount map Float to double, while the fee, cost and
		/// price columns are decimal. C# has no implicit conversion between double and decimal, so
		/// a product such as remainCount * feeorder needs an explicit cast, e.g.
		/// (decimal?)remainCount * feeorder, where 3.0 and 250 give 750.
		/// </summary>
		private System.Nullable<double> _Countbase;
		
		private System.Nullable<double> _DeliverCount;
		
		private System.Nullable<decimal> _feeorder;
		
		private System.Nullable<decimal> _feeBaseCurrency;
		
		private System.Nullable<double> _remainCount;
		
		private System.Nullable<int> _orderDetail_ID;
		
		private System.Nullable<int> _CurrencyID;
		
		private System.Nullable<decimal> _CostAmount;
		
		private System.Nullable<decimal> _CostAmountCurrency;
		
		private System.Nullable<decimal> _CurrencyPrice;
		
		private string _DescriptionAll;
		
		private System.Nullable<int> _CustomerID;
		
		private string _CustomerNameFamily;
		
		public sp_CurrencyOrderProductCardexResult()
		{
		}

		/// <summary>
		/// The mapping declares a length of 100, but the string property itself enforces no length.
		/// A longer value assigned in code stays in the object unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeOperation", DbType="NVarChar(100)")]
		public string TypeOperation
		{
			get
			{
				return this._TypeOperation;
			}
			set
			{
				if ((this._TypeOperation != value))
				{
					this._TypeOperation = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> OPDate
		{
			get
			{
				return this._OPDate;
			}
			set
			{
				if ((this._OPDate != value))
				{
					this._OPDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastfeeRial", DbType="Money")]
		public System.Nullable<decimal> lastfeeRial
		{
			get
			{
				return this._lastfeeRial;
			}
			set
			{
				if ((this._lastfeeRial != value))
				{
					this._lastfeeRial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_odate", DbType="DateTime")]
		public System.Nullable<System.DateTime> odate
		{
			get
			{
				return this._odate;
			}
			set
			{
				if ((this._odate != value))
				{
					this._odate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pid", DbType="Int")]
		public System.Nullable<int> pid
		{
			get
			{
				return this._pid;
			}
			set
			{
				if ((this._pid != value))
				{
					this._pid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Countbase", DbType="Float")]
		public System.Nullable<double> Countbase
		{
			get
			{
				return this._Countbase;
			}
			set
			{
				// Nullable<double> comparison follows double equality. A NaN never equals
				// anything, itself included, so assigning NaN always rewrites the field, even when
				// the field already holds NaN.
				if ((this._Countbase != value))
				{
					this._Countbase = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCount", DbType="Float")]
		public System.Nullable<double> DeliverCount
		{
			get
			{
				return this._DeliverCount;
			}
			set
			{
				if ((this._DeliverCount != value))
				{
					this._DeliverCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_feeorder", DbType="Money")]
		public System.Nullable<decimal> feeorder
		{
			get
			{
				return this._feeorder;
			}
			set
			{
				if ((this._feeorder != value))
				{
					this._feeorder = value;
				}
			}
		}
		
		/// <summary>
		/// Kept as decimal like the other fee columns, so it combines with feeorder and lastfeeRial
		/// without casts. Mixing it with the double quantity columns still needs one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_feeBaseCurrency", DbType="Money")]
		public System.Nullable<decimal> feeBaseCurrency
		{
			get
			{
				return this._feeBaseCurrency;
			}
			set
			{
				if ((this._feeBaseCurrency != value))
				{
					this._feeBaseCurrency = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remainCount", DbType="Float")]
		public System.Nullable<double> remainCount
		{
			get
			{
				return this._remainCount;
			}
			set
			{
				if ((this._remainCount != value))
				{
					this._remainCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderDetail_ID", DbType="Int")]
		public System.Nullable<int> orderDetail_ID
		{
			get
			{
				return this._orderDetail_ID;
			}
			set
			{
				if ((this._orderDetail_ID != value))
				{
					this._orderDetail_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyID", DbType="Int")]
		public System.Nullable<int> CurrencyID
		{
			get
			{
				return this._CurrencyID;
			}
			set
			{
				if ((this._CurrencyID != value))
				{
					this._CurrencyID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostAmount", DbType="Money")]
		public System.Nullable<decimal> CostAmount
		{
			get
			{
				return this._CostAmount;
			}
			set
			{
				if ((this._CostAmount != value))
				{
					this._CostAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostAmountCurrency", DbType="Money")]
		public System.Nullable<decimal> CostAmountCurrency
		{
			get
			{
				return this._CostAmountCurrency;
			}
			set
			{
				if ((this._CostAmountCurrency != value))
				{
					this._CostAmountCurrency = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescriptionAll", DbType="NVarChar(MAX)")]
		public string DescriptionAll
		{
			get
			{
				return this._DescriptionAll;
			}
			set
			{
				if ((this._DescriptionAll != value))
				{
					this._DescriptionAll = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerID", DbType="Int")]
		public System.Nullable<int> CustomerID
		{
			get
			{
				return this._CustomerID;
			}
			set
			{
				if ((this._CustomerID != value))
				{
					this._CustomerID = value;
				}
			}
		}
		
		/// <summary>
		/// Arrives as one string column. This class does not join or split it against any other
		/// name field.
		/// </summary>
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
	}
	
	/// <summary>
	/// Same three columns as the other row-count classes. The two sums are nullable, so subtracting
	/// them with the lifted minus yields null if either is null, e.g. 500 - null is null. A caller
	/// wanting zero instead must apply ?? 0 or GetValueOrDefault before subtracting.
	/// </summary>
	public class sp_AllJournalDocument2RowCountResult
	{
		
		private System.Nullable<int> _CountAllRow;
		
		private System.Nullable<decimal> _SumDebtorAmountAll;
		
		private System.Nullable<decimal> _SumCreditorAmountAll;
		
		public sp_AllJournalDocument2RowCountResult()
		{
		}

		/// <summary>
		/// CountAllRow is int?, and a lifted relational comparison against null yields false. A
		/// null count therefore never passes a check such as CountAllRow &gt; 0, and also never
		/// passes CountAllRow &lt;= 0.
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
	/// Matches the two row-count classes above column for column. Each is mapped separately, so
	/// changing the columns one procedure returns requires editing only the class that maps that
	/// procedure's result.
	/// </summary>
	public class sp_AllJournalDocumentRowCountResult
	{
		
		private System.Nullable<int> _CountAllRow;
		
		private System.Nullable<decimal> _SumDebtorAmountAll;
		
		private System.Nullable<decimal> _SumCreditorAmountAll;
		
		public sp_AllJournalDocumentRowCountResult()
		{
		}

		/// <summary>
		/// As elsewhere, the Storage string must name the private field below exactly. The mapper
		/// writes database values there without calling the setter.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCreditorAmountAll", DbType="Money")]
		public System.Nullable<decimal> SumCreditorAmountAll
		{
			get
			{
				return this._SumCreditorAmountAll;
			}
			set
			{
				// Lifted decimal comparison: 100.00 and 100.0000 are equal decimals, so assigning
				// one over the other skips the write even though their printed scales differ.
				if ((this._SumCreditorAmountAll != value))
				{
					this._SumCreditorAmountAll = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
