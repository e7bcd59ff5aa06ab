#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SaleBuyDetailResult
	{
		
		/// <summary>
		/// Every field starts at its default, null for strings and Nullable types and 0 for the
		/// plain decimal, int and long fields, until a row fills it. Each field name must match the
		/// Storage string in its property's attribute exactly; renaming one without the other
		/// breaks the mapping for that column.
		/// </summary>
		private string _OtherCustomer_CustomerAddress;
		
		private string _OtherCustomer_CustomerMobile;
		
		private string _OtherCustomer_CustomerTell;
		
		private string _OtherCustomer_CustomerName;
		
		/// <summary>
		/// Nullable because the Int column allows NULL, so an absent type reads as null rather than
		/// 0.
		/// </summary>
		private System.Nullable<int> _Product_Type;
		
		/// <summary>
		/// A plain decimal because its column is Decimal(18,2) NOT NULL; a fresh instance reads 0
		/// here, not null.
		/// </summary>
		private decimal _Product_MinimumValue;
		
		private string _Product_ShortName;
		
		private string _Product_PrimerySerial;
		
		/// <summary>
		/// This field and the next are mapped to NVarChar(50) columns, unlike the NVarChar(MAX)
		/// strings around them.
		/// </summary>
		private string _FactorDetail_RowStore;
		
		private string _FactorDetail_HavaleStore;
		
		private string _AttributeVlue_StringValue;
		
		private string _CustomerGroup_title;
		
		private string _Customer_National_Code;
		
		private string _Customer_Tell;
		
		private string _Customer_Mobile;
		
		private string _Customer_Address;
		
		private string _DocumentType_Title;
		
		/// <summary>
		/// A count held as a nullable decimal on a Money column, so fractional quantities such as
		/// 2.5 fit, up to the four decimal places of SQL Server money.
		/// </summary>
		private System.Nullable<decimal> _FactorDetail_Count;
		
		/// <summary>
		/// An int on an Int column, unlike the Money amounts nearby, so a fractional price such as
		/// 12.5 cannot be held here.
		/// </summary>
		private System.Nullable<int> _FactorDetail_CurrencyPrice;
		
		private System.Nullable<int> _FactorDetail_CurrencyID;
		
		private System.Nullable<decimal> _FactorDetail_FeeAmount;
		
		private string _Visitor_Family;
		
		private string _Visitor_Name;
		
		/// <summary>
		/// A running total mapped to Money, like the other amounts; its value comes only from the
		/// column, since no code here sums anything.
		/// </summary>
		private System.Nullable<decimal> _RemainRunningTotal;
		
		private string _Storage_Name;
		
		/// <summary>
		/// Mapped to a Date column, so a loaded value carries no time of day (midnight), while the
		/// invoice date below is DateTime and keeps its time.
		/// </summary>
		private System.Nullable<System.DateTime> _FactorDetail_ExpireDate;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private string _Unit_Unit;
		
		/// <summary>
		/// Percent fields are nullable double on Float columns while the matching amounts are
		/// nullable decimal on Money; combining a percent with an amount in C# needs an explicit
		/// conversion between double and decimal.
		/// </summary>
		private System.Nullable<double> _FactorDetail_DuesPercent;
		
		private System.Nullable<decimal> _FactorDetail_DuesAmount;
		
		private System.Nullable<double> _FactorDetail_TaxPercent;
		
		private System.Nullable<decimal> _FactorDetail_TaxAmount;
		
		private string _FactorDetail_Description;
		
		private System.Nullable<decimal> _FactorDetail_TotalAmount;
		
		private System.Nullable<double> _FactorDetail_ClearingDuration;
		
		/// <summary>
		/// The percent and amount fields ending in 12 and in 1 are separate columns with their own
		/// values; nothing in this class relates or computes one from another.
		/// </summary>
		private System.Nullable<double> _FactorDetail_DiscountPercent12;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount12;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount1;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent1;
		
		private System.Nullable<decimal> _FactorDetail_TotalCurrencyAmount;
		
		private System.Nullable<double> _Factor_VisitorPercent;
		
		private System.Nullable<decimal> _Factor_VisitorAmount;
		
		private System.Nullable<int> _FactorDetail_StoreID;
		
		private System.Nullable<int> _FactorDetail_ReferFactoDetailID;
		
		private string _Product_Name;
		
		/// <summary>
		/// Product_ID and FactorDetail_ID are plain int and RowNum is plain long because their
		/// columns are NOT NULL; each reads 0 before a row sets it.
		/// </summary>
		private int _Product_ID;
		
		private System.Nullable<long> _Product_Code;
		
		private int _FactorDetail_ID;
		
		private System.Nullable<int> _Factor_ID;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private string _Customer_family;
		
		private string _Customer_Name;
		
		private string _Customer_Postal_Code;
		
		private long _RowNum;
		
		private System.Nullable<long> _Customer_Coding;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		/// <summary>
		/// Takes no arguments and sets nothing, so the mapper can create one instance per row and
		/// then fill every field through its Storage name.
		/// </summary>
		public sp_SaleBuyDetailResult()
		{
		}
		
		/// <summary>
		/// Because Storage names the field, LINQ to SQL writes _OtherCustomer_CustomerAddress
		/// directly when loading a row and does not call the setter, so logic added to this or any
		/// setter would not run during loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_CustomerAddress", DbType="NVarChar(MAX)")]
		public string OtherCustomer_CustomerAddress
		{
			get
			{
				return this._OtherCustomer_CustomerAddress;
			}
			set
			{
				// For strings, != compares contents ordinally, not references: the same text skips
				// the assignment, while null and "" count as different and are written.
				if ((this._OtherCustomer_CustomerAddress != value))
				{
					this._OtherCustomer_CustomerAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_CustomerMobile", DbType="NVarChar(MAX)")]
		public string OtherCustomer_CustomerMobile
		{
			get
			{
				return this._OtherCustomer_CustomerMobile;
			}
			set
			{
				if ((this._OtherCustomer_CustomerMobile != value))
				{
					this._OtherCustomer_CustomerMobile = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_CustomerTell", DbType="NVarChar(MAX)")]
		public string OtherCustomer_CustomerTell
		{
			get
			{
				return this._OtherCustomer_CustomerTell;
			}
			set
			{
				if ((this._OtherCustomer_CustomerTell != value))
				{
					this._OtherCustomer_CustomerTell = value;
				}
			}
		}
		
		/// <summary>
		/// The column is declared NOT NULL, but the C# property is a string and accepts null;
		/// nothing in this class checks it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_CustomerName", DbType="NVarChar(MAX) NOT NULL")]
		public string OtherCustomer_CustomerName
		{
			get
			{
				return this._OtherCustomer_CustomerName;
			}
			set
			{
				if ((this._OtherCustomer_CustomerName != value))
				{
					this._OtherCustomer_CustomerName = value;
				}
			}
		}
		
		/// <summary>
		/// DbType Int with no NOT NULL matches the Nullable&lt;int&gt; property type; the two must
		/// stay in step if either changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Type", DbType="Int")]
		public System.Nullable<int> Product_Type
		{
			get
			{
				return this._Product_Type;
			}
			set
			{
				// The lifted != on Nullable<int> treats two nulls as equal: null against null
				// skips the write, while null against 5, or 5 against 7, assigns.
				if ((this._Product_Type != value))
				{
					this._Product_Type = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) allows up to 16 digits before the point and 2 after, so a value such as
		/// 1234.56 fits exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MinimumValue", DbType="Decimal(18,2) NOT NULL")]
		public decimal Product_MinimumValue
		{
			get
			{
				return this._Product_MinimumValue;
			}
			set
			{
				// decimal != compares numeric value, so 1.0 and 1.00 count as equal and the
				// assignment is skipped even though the scales differ.
				if ((this._Product_MinimumValue != value))
				{
					this._Product_MinimumValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ShortName", DbType="NVarChar(MAX)")]
		public string Product_ShortName
		{
			get
			{
				return this._Product_ShortName;
			}
			set
			{
				if ((this._Product_ShortName != value))
				{
					this._Product_ShortName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimerySerial", DbType="NVarChar(MAX)")]
		public string Product_PrimerySerial
		{
			get
			{
				return this._Product_PrimerySerial;
			}
			set
			{
				if ((this._Product_PrimerySerial != value))
				{
					this._Product_PrimerySerial = value;
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 50 characters, but the property accepts a string of any length;
		/// no length check is made here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_RowStore", DbType="NVarChar(50)")]
		public string FactorDetail_RowStore
		{
			get
			{
				return this._FactorDetail_RowStore;
			}
			set
			{
				if ((this._FactorDetail_RowStore != value))
				{
					this._FactorDetail_RowStore = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_HavaleStore", DbType="NVarChar(50)")]
		public string FactorDetail_HavaleStore
		{
			get
			{
				return this._FactorDetail_HavaleStore;
			}
			set
			{
				if ((this._FactorDetail_HavaleStore != value))
				{
					this._FactorDetail_HavaleStore = value;
				}
			}
		}
		
		/// <summary>
		/// The property name is spelled as in its Storage string and column; a name changed on one
		/// side only stops the column from mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttributeVlue_StringValue", DbType="NVarChar(MAX)")]
		public string AttributeVlue_StringValue
		{
			get
			{
				return this._AttributeVlue_StringValue;
			}
			set
			{
				if ((this._AttributeVlue_StringValue != value))
				{
					this._AttributeVlue_StringValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroup_title", DbType="NVarChar(MAX)")]
		public string CustomerGroup_title
		{
			get
			{
				return this._CustomerGroup_title;
			}
			set
			{
				if ((this._CustomerGroup_title != value))
				{
					this._CustomerGroup_title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_National_Code", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Tell", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Mobile", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Address", DbType="NVarChar(MAX)")]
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
		/// Money maps to decimal; wrapping it in Nullable lets a NULL count read as null rather
		/// than 0.
		/// </summary>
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
		
		/// <summary>
		/// Currency price and currency id are both nullable int; a row without currency data reads
		/// null for each.
		/// </summary>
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
		
		/// <summary>
		/// Nullable&lt;DateTime&gt; comparison is lifted too: two null dates count as equal, and
		/// two equal DateTimes skip the write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> FactorDetail_ExpireDate
		{
			get
			{
				return this._FactorDetail_ExpireDate;
			}
			set
			{
				if ((this._FactorDetail_ExpireDate != value))
				{
					this._FactorDetail_ExpireDate = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime keeps the time of day of the invoice date, so comparisons on it must allow for
		/// the time part.
		/// </summary>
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
				// For double, NaN != NaN is true, so a NaN percent is always reassigned; any other
				// equal value skips the write.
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
		
		/// <summary>
		/// The Float column maps to double, so a percent such as 10.5 is stored as a binary
		/// floating value, not an exact decimal.
		/// </summary>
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
		
		/// <summary>
		/// A currency total kept on its own Money column, separate from FactorDetail_TotalAmount;
		/// this class does not link the two.
		/// </summary>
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
		
		/// <summary>
		/// A nullable int that holds another detail row's id when the column has one and null
		/// otherwise; nothing here looks that row up.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ReferFactoDetailID", DbType="Int")]
		public System.Nullable<int> FactorDetail_ReferFactoDetailID
		{
			get
			{
				return this._FactorDetail_ReferFactoDetailID;
			}
			set
			{
				if ((this._FactorDetail_ReferFactoDetailID != value))
				{
					this._FactorDetail_ReferFactoDetailID = value;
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
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so a product id of 0 here cannot be told apart from an
		/// unset field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int NOT NULL")]
		public int Product_ID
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
		/// IDENTITY describes the source column only; here the property is an ordinary settable int
		/// and nothing in this class generates its values.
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
				if ((this._FactorDetail_ID != value))
				{
					this._FactorDetail_ID = value;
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
				if ((this._Factor_ID != value))
				{
					this._Factor_ID = value;
				}
			}
		}
		
		/// <summary>
		/// An invoice number held as nullable decimal on a Money column rather than an integer
		/// type, so it reads back as a decimal value.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Postal_Code", DbType="NVarChar(MAX)")]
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
		
		/// <summary>
		/// BigInt NOT NULL maps to a plain long, so RowNum reads 0 until a row sets it and can
		/// never be null.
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
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
		
		/// <summary>
		/// This property and the next are nullable long on BigInt columns, so each can hold values
		/// beyond the int range or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				// The same compare-then-assign pattern as every setter above: an equal value,
				// including null against null, leaves the field untouched.
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
