#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SaleBuyHeaderResult
	{
		
		/// <summary>
		/// This is a plain long, not long?, because the column is declared BigInt NOT NULL. A
		/// freshly constructed instance therefore reads 0, not null, until a row is loaded.
		/// </summary>
		private long _RowNum;
		
		/// <summary>
		/// Apart from _RowNum and _FactorDetail_ID, every value field is Nullable, so a SQL NULL
		/// stays null instead of becoming 0. Check HasValue before doing arithmetic: lifted
		/// operators give null when either side is null, so 5 + null is null.
		/// </summary>
		private System.Nullable<int> _Factor_ID;
		
		/// <summary>
		/// String fields map NVarChar(MAX). They are ordinary references, and null stands for a SQL
		/// NULL.
		/// </summary>
		private string _DocumentType_Title;
		
		/// <summary>
		/// The count maps Money, so it arrives as decimal and can hold a fractional quantity such
		/// as 2.5. Money keeps at most four fraction digits.
		/// </summary>
		private System.Nullable<decimal> _FactorDetail_Count;
		
		/// <summary>
		/// The currency price is an Int column, unlike the Money amounts around it. It carries no
		/// fraction, so a value like 12.75 cannot be held here.
		/// </summary>
		private System.Nullable<int> _FactorDetail_CurrencyPrice;
		
		private System.Nullable<int> _FactorDetail_CurrencyID;
		
		private System.Nullable<decimal> _FactorDetail_FeeAmount;
		
		private string _Visitor_Family;
		
		private string _Visitor_Name;
		
		/// <summary>
		/// The running total is a Money value taken from the row as delivered. This class does not
		/// compute or accumulate it across rows.
		/// </summary>
		private System.Nullable<decimal> _RemainRunningTotal;
		
		private string _Storage_Name;
		
		/// <summary>
		/// The expiry date maps SQL Date, so only the day is meaningful and TimeOfDay is always
		/// midnight. The factor date below maps DateTime and keeps its time.
		/// </summary>
		private System.Nullable<System.DateTime> _FactorDetail_ExpireDate;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private string _Unit_Unit;
		
		/// <summary>
		/// Percentages are double (SQL Float), while the matching amounts are decimal (Money). C#
		/// will not multiply double by decimal without a cast, e.g. (decimal)9.0 * 250.00m / 100
		/// gives 22.5.
		/// </summary>
		private System.Nullable<double> _FactorDetail_DuesPercent;
		
		private System.Nullable<decimal> _FactorDetail_DuesAmount;
		
		private System.Nullable<double> _FactorDetail_TaxPercent;
		
		private System.Nullable<decimal> _FactorDetail_TaxAmount;
		
		private string _FactorDetail_Description;
		
		private System.Nullable<decimal> _FactorDetail_TotalAmount;
		
		/// <summary>
		/// The clearing duration is a Float and lands in a double.
		/// </summary>
		private System.Nullable<double> _FactorDetail_ClearingDuration;
		
		/// <summary>
		/// DiscountPercent12/DiscountAmount12 and DiscountPercent1/DiscountAmount1 are two separate
		/// pairs, each a double percentage beside a decimal amount. Nothing in this class derives
		/// one value from the other.
		/// </summary>
		private System.Nullable<double> _FactorDetail_DiscountPercent12;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount12;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount1;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent1;
		
		private System.Nullable<decimal> _FactorDetail_TotalCurrencyAmount;
		
		/// <summary>
		/// The visitor percentage and amount follow the same double-beside-decimal pattern as the
		/// line-level dues, tax and discount pairs.
		/// </summary>
		private System.Nullable<double> _Factor_VisitorPercent;
		
		private System.Nullable<decimal> _Factor_VisitorAmount;
		
		private System.Nullable<int> _FactorDetail_StoreID;
		
		private string _Product_Name;
		
		private System.Nullable<int> _Product_ID;
		
		private System.Nullable<long> _Product_Code;
		
		/// <summary>
		/// This is one of the two value fields that cannot be null. A new instance reads 0 here
		/// until a row is loaded.
		/// </summary>
		private int _FactorDetail_ID;
		
		/// <summary>
		/// The factor number maps Money, so it is held as decimal rather than an integer type.
		/// </summary>
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private string _Customer_family;
		
		private string _Customer_Name;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		/// <summary>
		/// This balance maps Decimal(18,2) rather than Money. It keeps exactly two fraction digits
		/// and up to 16 integer digits, so 1234.5 arrives as 1234.50.
		/// </summary>
		private System.Nullable<decimal> _Customer_Remained;
		
		private System.Nullable<decimal> _TaxDues;
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits. Converting to long is lossless,
		/// because 999,999,999,999,999,999 is below long.MaxValue (about 9.22e18).
		/// </summary>
		private System.Nullable<decimal> _Factor_RequestNumber;
		
		private System.Nullable<int> _Factor_VisitorID;
		
		private System.Nullable<int> _Factor_USID;
		
		private System.Nullable<decimal> _Factor_TotalTax;
		
		private System.Nullable<decimal> _Factor_TotalDues;
		
		private System.Nullable<decimal> _Factor_TotalDiscount;
		
		private System.Nullable<decimal> _Factor_TotalAmount;
		
		/// <summary>
		/// This request identifier is text (NVarChar(MAX)), unlike the numeric Factor_RequestNumber
		/// above it. The two are separate columns and are not linked by this class.
		/// </summary>
		private string _Factor_RequestID;
		
		private System.Nullable<int> _Factor_HavaleID;
		
		private System.Nullable<int> _Factor_EditID;
		
		private string _Factor_Description;
		
		private System.Nullable<int> _Factor_CustomerID;
		
		private System.Nullable<int> _Factor_CompanyID;
		
		/// <summary>
		/// The clear status is a nullable int. This class gives its values no meaning and does not
		/// check them.
		/// </summary>
		private System.Nullable<int> _Factor_ClearStatus;
		
		private System.Nullable<System.DateTime> _Factor_ClearingDate;
		
		/// <summary>
		/// The accounting document code maps Money, so an identifier is carried as decimal here.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private System.Nullable<int> _Factor_AccountDocID;
		
		public sp_SaleBuyHeaderResult()
		{
		}
		
		/// <summary>
		/// Storage points LINQ to SQL at _RowNum, so loading a row fills the field directly. The
		/// setter below runs only when code assigns the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt NOT NULL")]
		public long RowNum
		{
			get
			{
				return this._RowNum;
			}
			set
			{
				// The inequality test only skips a redundant write. No change notification or
				// tracking follows either branch, so assigning an equal value and assigning a new
				// one differ only in whether the field is rewritten.
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", DbType="Int")]
		public System.Nullable<int> Factor_ID
		{
			get
			{
				return this._Factor_ID;
			}
			set
			{
				// The lifted != on int? treats null vs 7 as different and stores 7. It treats null
				// vs null as equal and leaves the field unchanged.
				if ((this._Factor_ID != value))
				{
					this._Factor_ID = value;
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
				// string != compares contents, not references. Assigning another instance holding
				// the same text counts as no change and skips the write.
				if ((this._DocumentType_Title != value))
				{
					this._DocumentType_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Count", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Count
		{
			get
			{
				return this._FactorDetail_Count;
			}
			set
			{
				if ((this._FactorDetail_Count != value))
				{
					this._FactorDetail_Count = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_CurrencyPrice", DbType="Int")]
		public System.Nullable<int> FactorDetail_CurrencyPrice
		{
			get
			{
				return this._FactorDetail_CurrencyPrice;
			}
			set
			{
				if ((this._FactorDetail_CurrencyPrice != value))
				{
					this._FactorDetail_CurrencyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> FactorDetail_CurrencyID
		{
			get
			{
				return this._FactorDetail_CurrencyID;
			}
			set
			{
				if ((this._FactorDetail_CurrencyID != value))
				{
					this._FactorDetail_CurrencyID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_FeeAmount
		{
			get
			{
				return this._FactorDetail_FeeAmount;
			}
			set
			{
				if ((this._FactorDetail_FeeAmount != value))
				{
					this._FactorDetail_FeeAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Family", DbType="NVarChar(MAX)")]
		public string Visitor_Family
		{
			get
			{
				return this._Visitor_Family;
			}
			set
			{
				if ((this._Visitor_Family != value))
				{
					this._Visitor_Family = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Name", DbType="NVarChar(MAX)")]
		public string Visitor_Name
		{
			get
			{
				return this._Visitor_Name;
			}
			set
			{
				if ((this._Visitor_Name != value))
				{
					this._Visitor_Name = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Name", DbType="NVarChar(MAX)")]
		public string Storage_Name
		{
			get
			{
				return this._Storage_Name;
			}
			set
			{
				if ((this._Storage_Name != value))
				{
					this._Storage_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> FactorDetail_ExpireDate
		{
			get
			{
				return this._FactorDetail_ExpireDate;
			}
			set
			{
				// Assigning a DateTime that carries a time of day is stored as given. Only the
				// Date column type on the database side drops the time.
				if ((this._FactorDetail_ExpireDate != value))
				{
					this._FactorDetail_ExpireDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_Unit", DbType="NVarChar(MAX)")]
		public string Unit_Unit
		{
			get
			{
				return this._Unit_Unit;
			}
			set
			{
				if ((this._Unit_Unit != value))
				{
					this._Unit_Unit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_DuesPercent
		{
			get
			{
				return this._FactorDetail_DuesPercent;
			}
			set
			{
				// Comparison on double? uses ==, so a stored NaN never equals the incoming value.
				// Assigning NaN again always rewrites the field.
				if ((this._FactorDetail_DuesPercent != value))
				{
					this._FactorDetail_DuesPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DuesAmount
		{
			get
			{
				return this._FactorDetail_DuesAmount;
			}
			set
			{
				if ((this._FactorDetail_DuesAmount != value))
				{
					this._FactorDetail_DuesAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TaxPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_TaxPercent
		{
			get
			{
				return this._FactorDetail_TaxPercent;
			}
			set
			{
				if ((this._FactorDetail_TaxPercent != value))
				{
					this._FactorDetail_TaxPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TaxAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TaxAmount
		{
			get
			{
				return this._FactorDetail_TaxAmount;
			}
			set
			{
				if ((this._FactorDetail_TaxAmount != value))
				{
					this._FactorDetail_TaxAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Description", DbType="NVarChar(MAX)")]
		public string FactorDetail_Description
		{
			get
			{
				return this._FactorDetail_Description;
			}
			set
			{
				if ((this._FactorDetail_Description != value))
				{
					this._FactorDetail_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TotalAmount
		{
			get
			{
				return this._FactorDetail_TotalAmount;
			}
			set
			{
				if ((this._FactorDetail_TotalAmount != value))
				{
					this._FactorDetail_TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ClearingDuration", DbType="Float")]
		public System.Nullable<double> FactorDetail_ClearingDuration
		{
			get
			{
				return this._FactorDetail_ClearingDuration;
			}
			set
			{
				if ((this._FactorDetail_ClearingDuration != value))
				{
					this._FactorDetail_ClearingDuration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent12", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent12
		{
			get
			{
				return this._FactorDetail_DiscountPercent12;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent12 != value))
				{
					this._FactorDetail_DiscountPercent12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount12", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount12
		{
			get
			{
				return this._FactorDetail_DiscountAmount12;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount12 != value))
				{
					this._FactorDetail_DiscountAmount12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount1", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount1
		{
			get
			{
				return this._FactorDetail_DiscountAmount1;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount1 != value))
				{
					this._FactorDetail_DiscountAmount1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent1", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent1
		{
			get
			{
				return this._FactorDetail_DiscountPercent1;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent1 != value))
				{
					this._FactorDetail_DiscountPercent1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TotalCurrencyAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TotalCurrencyAmount
		{
			get
			{
				return this._FactorDetail_TotalCurrencyAmount;
			}
			set
			{
				if ((this._FactorDetail_TotalCurrencyAmount != value))
				{
					this._FactorDetail_TotalCurrencyAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorPercent", DbType="Float")]
		public System.Nullable<double> Factor_VisitorPercent
		{
			get
			{
				return this._Factor_VisitorPercent;
			}
			set
			{
				if ((this._Factor_VisitorPercent != value))
				{
					this._Factor_VisitorPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorAmount", DbType="Money")]
		public System.Nullable<decimal> Factor_VisitorAmount
		{
			get
			{
				return this._Factor_VisitorAmount;
			}
			set
			{
				if ((this._Factor_VisitorAmount != value))
				{
					this._Factor_VisitorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_StoreID", DbType="Int")]
		public System.Nullable<int> FactorDetail_StoreID
		{
			get
			{
				return this._FactorDetail_StoreID;
			}
			set
			{
				if ((this._FactorDetail_StoreID != value))
				{
					this._FactorDetail_StoreID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="BigInt")]
		public System.Nullable<long> Product_Code
		{
			get
			{
				return this._Product_Code;
			}
			set
			{
				if ((this._Product_Code != value))
				{
					this._Product_Code = value;
				}
			}
		}
		
		/// <summary>
		/// IDENTITY in DbType describes the source column only. On this class the property stays
		/// freely settable and gets no value assigned automatically.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ID", DbType="Int NOT NULL IDENTITY")]
		public int FactorDetail_ID
		{
			get
			{
				return this._FactorDetail_ID;
			}
			set
			{
				// Because the field is a plain int, assigning 0 to a new instance is treated as no
				// change and skipped.
				if ((this._FactorDetail_ID != value))
				{
					this._FactorDetail_ID = value;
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
		
		/// <summary>
		/// Only the DbType text differs from the Money columns. On the C# side the value is still
		/// decimal? and compares the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Decimal(18,2)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxDues", DbType="Money")]
		public System.Nullable<decimal> TaxDues
		{
			get
			{
				return this._TaxDues;
			}
			set
			{
				if ((this._TaxDues != value))
				{
					this._TaxDues = value;
				}
			}
		}
		
		/// <summary>
		/// As a decimal, a request number such as 42 compares equal to 42.0m in the setter check,
		/// since decimal equality ignores trailing zeros.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RequestNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Factor_RequestNumber
		{
			get
			{
				return this._Factor_RequestNumber;
			}
			set
			{
				if ((this._Factor_RequestNumber != value))
				{
					this._Factor_RequestNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorID", DbType="Int")]
		public System.Nullable<int> Factor_VisitorID
		{
			get
			{
				return this._Factor_VisitorID;
			}
			set
			{
				if ((this._Factor_VisitorID != value))
				{
					this._Factor_VisitorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_USID", DbType="Int")]
		public System.Nullable<int> Factor_USID
		{
			get
			{
				return this._Factor_USID;
			}
			set
			{
				if ((this._Factor_USID != value))
				{
					this._Factor_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalTax", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalTax
		{
			get
			{
				return this._Factor_TotalTax;
			}
			set
			{
				if ((this._Factor_TotalTax != value))
				{
					this._Factor_TotalTax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalDues", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalDues
		{
			get
			{
				return this._Factor_TotalDues;
			}
			set
			{
				if ((this._Factor_TotalDues != value))
				{
					this._Factor_TotalDues = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalDiscount", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalDiscount
		{
			get
			{
				return this._Factor_TotalDiscount;
			}
			set
			{
				if ((this._Factor_TotalDiscount != value))
				{
					this._Factor_TotalDiscount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalAmount", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RequestID", DbType="NVarChar(MAX)")]
		public string Factor_RequestID
		{
			get
			{
				return this._Factor_RequestID;
			}
			set
			{
				if ((this._Factor_RequestID != value))
				{
					this._Factor_RequestID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_HavaleID", DbType="Int")]
		public System.Nullable<int> Factor_HavaleID
		{
			get
			{
				return this._Factor_HavaleID;
			}
			set
			{
				if ((this._Factor_HavaleID != value))
				{
					this._Factor_HavaleID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_EditID", DbType="Int")]
		public System.Nullable<int> Factor_EditID
		{
			get
			{
				return this._Factor_EditID;
			}
			set
			{
				if ((this._Factor_EditID != value))
				{
					this._Factor_EditID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_Description", DbType="NVarChar(MAX)")]
		public string Factor_Description
		{
			get
			{
				return this._Factor_Description;
			}
			set
			{
				if ((this._Factor_Description != value))
				{
					this._Factor_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_CustomerID", DbType="Int")]
		public System.Nullable<int> Factor_CustomerID
		{
			get
			{
				return this._Factor_CustomerID;
			}
			set
			{
				if ((this._Factor_CustomerID != value))
				{
					this._Factor_CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_CompanyID", DbType="Int")]
		public System.Nullable<int> Factor_CompanyID
		{
			get
			{
				return this._Factor_CompanyID;
			}
			set
			{
				if ((this._Factor_CompanyID != value))
				{
					this._Factor_CompanyID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ClearStatus", DbType="Int")]
		public System.Nullable<int> Factor_ClearStatus
		{
			get
			{
				return this._Factor_ClearStatus;
			}
			set
			{
				if ((this._Factor_ClearStatus != value))
				{
					this._Factor_ClearStatus = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ClearingDate", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_IDCode
		{
			get
			{
				return this._AccountingDocument_IDCode;
			}
			set
			{
				// decimal equality ignores scale, so 5.00m and 5m count as the same value and the
				// second assignment is skipped.
				if ((this._AccountingDocument_IDCode != value))
				{
					this._AccountingDocument_IDCode = value;
				}
			}
		}
		
		/// <summary>
		/// The last mapped column is an Int document id. It stays a separate value from the
		/// Money-typed AccountingDocument_IDCode above, and nothing in this class keeps the two
		/// consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_AccountDocID", DbType="Int")]
		public System.Nullable<int> Factor_AccountDocID
		{
			get
			{
				return this._Factor_AccountDocID;
			}
			set
			{
				if ((this._Factor_AccountDocID != value))
				{
					this._Factor_AccountDocID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
