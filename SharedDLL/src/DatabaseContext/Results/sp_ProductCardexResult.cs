/*
 * Holds one row of a stored procedure result for LINQ to SQL. Each ColumnAttribute binds a result
 * column to the private field named in Storage, and materialization writes that field directly, so
 * the setters run only on later assignments. Numeric columns arrive as different CLR types: Money
 * and Decimal(18,2) as decimal?, Float as double?, Int as int? and BigInt as long?. Arithmetic
 * that mixes them needs explicit casts, because C# defines no operator between decimal and double.
 * Only FactorDetail_ID is non-nullable. Every other field may be null in any row.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProductCardexResult
	{
		
		/// <summary>
		/// Decimal(18,2), so the fee keeps two fractional digits. For example, 1500.255 is rounded
		/// by the database to 1500.26.
		/// </summary>
		private System.Nullable<decimal> _Fee_Riali;
		
		private string _ProductGroup;
		
		private string _Product_Name;
		
		/// <summary>
		/// Decimal(18,2), whereas Remain is Money with four fractional digits. The two can differ
		/// in the third and fourth digits for the same figure.
		/// </summary>
		private System.Nullable<decimal> _Remain2;
		
		private System.Nullable<decimal> _OutProduct2;
		
		private System.Nullable<decimal> _inProduct2;
		
		private string _visitor_factorDetail;
		
		private string _visitor_factor;
		
		/// <summary>
		/// Nullable int, even though the name mentions a fee. Fractional values cannot be held
		/// here; only whole numbers up to 2,147,483,647 fit.
		/// </summary>
		private System.Nullable<int> _FactorDetail_Fee_Unit2_PackingDetail;
		
		private System.Nullable<int> _Factor_ReferID;
		
		/// <summary>
		/// An Int sum, while packingDetail_sumUnit2 is Float. Combining the two promotes to double,
		/// so 4 plus 2.5 gives 6.5 as double?.
		/// </summary>
		private System.Nullable<int> _packingDetail_sumUnit1;
		
		/// <summary>
		/// Float maps to double?. Values such as 0.1 are stored in binary and are not exact, unlike
		/// the decimal columns.
		/// </summary>
		private System.Nullable<double> _packingDetail_sumUnit2;
		
		/// <summary>
		/// Lifted int arithmetic: FactorDetail_FeeAmount * packingDetail_sumUnit1 gives 6000 for
		/// 1500 and 4, gives null if either is null, and can overflow int without an error in
		/// unchecked code.
		/// </summary>
		private System.Nullable<int> _FactorDetail_FeeAmount;
		
		private System.Nullable<decimal> _OutProduct;
		
		private System.Nullable<decimal> _inProduct;
		
		/// <summary>
		/// NVarChar(50) text. The database column limits it to 50 characters.
		/// </summary>
		private string _FactorDetail_HavaleStore;
		
		private string _FactorDetail_RowStore;
		
		/// <summary>
		/// The only non-nullable field, backed by an Int NOT NULL column. A NULL here could not be
		/// represented, and 0 is what a new instance holds before materialization.
		/// </summary>
		private int _FactorDetail_ID;
		
		/// <summary>
		/// An Int total, while the dues, tax and discount amounts are Money. Adding them requires
		/// converting this int? to decimal?, for example (decimal?)FactorDetail_TotalAmount +
		/// FactorDetail_TaxAmount.
		/// </summary>
		private System.Nullable<int> _FactorDetail_TotalAmount;
		
		private System.Nullable<decimal> _FactorDetail_DuesAmount;
		
		/// <summary>
		/// Float percent next to a Money amount. Deriving one from the other needs a cast, for
		/// example FactorDetail_TotalAmount 2000 times (decimal)9.0 / 100 gives 180.
		/// </summary>
		private System.Nullable<double> _FactorDetail_DuesPercent;
		
		private System.Nullable<decimal> _FactorDetail_TaxAmount;
		
		private System.Nullable<double> _FactorDetail_TaxPercent;
		
		/// <summary>
		/// Money amount paired with the Float percent below. Any recalculation has to cast the
		/// percent to decimal first.
		/// </summary>
		private System.Nullable<decimal> _FactorDetail_DiscountAmount12;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent12;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount1;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent1;
		
		private System.Nullable<int> _customerid;
		
		private string _CustomerNameFamily;
		
		private string _AllAttributeTitle;
		
		private string _FactorDetail_Description;
		
		/// <summary>
		/// Money maps to decimal, so this number carries four fractional digits. For example, 1024
		/// reads back as 1024.0000, and formatting it needs an explicit format string to drop them.
		/// </summary>
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private string _Storage_Name;
		
		/// <summary>
		/// BigInt row number maps to long?. It is null only when the column returns NULL.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// Money, unlike Remain2 at Decimal(18,2). For example, 10.1234 keeps all four digits here
		/// but would be 10.12 in Remain2.
		/// </summary>
		private System.Nullable<decimal> _Remain;
		
		/// <summary>
		/// Money, with four fractional digits. The currency it is in is given per row by
		/// CurrencyUnit_Title, not by this field.
		/// </summary>
		private System.Nullable<decimal> _FactorDetail_CurrencyPrice;
		
		private string _CurrencyUnit_Title;
		
		public sp_ProductCardexResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fee_Riali", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Fee_Riali
		{
			get
			{
				return this._Fee_Riali;
			}
			set
			{
				if ((this._Fee_Riali != value))
				{
					this._Fee_Riali = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductGroup", DbType="NVarChar(MAX)")]
		public string ProductGroup
		{
			get
			{
				return this._ProductGroup;
			}
			set
			{
				if ((this._ProductGroup != value))
				{
					this._ProductGroup = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remain2", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Remain2
		{
			get
			{
				return this._Remain2;
			}
			set
			{
				if ((this._Remain2 != value))
				{
					this._Remain2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutProduct2", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> OutProduct2
		{
			get
			{
				return this._OutProduct2;
			}
			set
			{
				if ((this._OutProduct2 != value))
				{
					this._OutProduct2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inProduct2", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> inProduct2
		{
			get
			{
				return this._inProduct2;
			}
			set
			{
				if ((this._inProduct2 != value))
				{
					this._inProduct2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visitor_factorDetail", DbType="NVarChar(MAX)")]
		public string visitor_factorDetail
		{
			get
			{
				return this._visitor_factorDetail;
			}
			set
			{
				if ((this._visitor_factorDetail != value))
				{
					this._visitor_factorDetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visitor_factor", DbType="NVarChar(MAX)")]
		public string visitor_factor
		{
			get
			{
				return this._visitor_factor;
			}
			set
			{
				if ((this._visitor_factor != value))
				{
					this._visitor_factor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Fee_Unit2_PackingDetail", DbType="Int")]
		public System.Nullable<int> FactorDetail_Fee_Unit2_PackingDetail
		{
			get
			{
				return this._FactorDetail_Fee_Unit2_PackingDetail;
			}
			set
			{
				// Lifted != on int?. Null versus null counts as equal and skips the store, while
				// null versus 0 counts as different and writes.
				if ((this._FactorDetail_Fee_Unit2_PackingDetail != value))
				{
					this._FactorDetail_Fee_Unit2_PackingDetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ReferID", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packingDetail_sumUnit1", DbType="Int")]
		public System.Nullable<int> packingDetail_sumUnit1
		{
			get
			{
				return this._packingDetail_sumUnit1;
			}
			set
			{
				if ((this._packingDetail_sumUnit1 != value))
				{
					this._packingDetail_sumUnit1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packingDetail_sumUnit2", DbType="Float")]
		public System.Nullable<double> packingDetail_sumUnit2
		{
			get
			{
				return this._packingDetail_sumUnit2;
			}
			set
			{
				// For double?, NaN != NaN is true, so assigning NaN over NaN always performs the
				// store. Other values compare by ordinary double equality.
				if ((this._packingDetail_sumUnit2 != value))
				{
					this._packingDetail_sumUnit2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_FeeAmount", DbType="Int")]
		public System.Nullable<int> FactorDetail_FeeAmount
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutProduct", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> OutProduct
		{
			get
			{
				return this._OutProduct;
			}
			set
			{
				if ((this._OutProduct != value))
				{
					this._OutProduct = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inProduct", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> inProduct
		{
			get
			{
				return this._inProduct;
			}
			set
			{
				if ((this._inProduct != value))
				{
					this._inProduct = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50), like FactorDetail_RowStore. Strings assigned here longer than 50
		/// characters do not match what the column can return.
		/// </summary>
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
		
		/// <summary>
		/// IDENTITY only describes the source column. Nothing here generates the value; it is read
		/// from the result row.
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
				// A plain int compare. Because the field is not nullable, a default instance holds
				// 0 and assigning 0 is a no-op.
				if ((this._FactorDetail_ID != value))
				{
					this._FactorDetail_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TotalAmount", DbType="Int")]
		public System.Nullable<int> FactorDetail_TotalAmount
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
		
		/// <summary>
		/// Money maps to decimal? with four fractional digits. Summing it with other Money columns
		/// stays in decimal without casts.
		/// </summary>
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
		
		/// <summary>
		/// Float maps to double?. Null is kept distinct from 0, so an absent percent and a zero
		/// percent can be told apart.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_DuesPercent
		{
			get
			{
				return this._FactorDetail_DuesPercent;
			}
			set
			{
				if ((this._FactorDetail_DuesPercent != value))
				{
					this._FactorDetail_DuesPercent = value;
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
		/// Nullable int. A row without a customer reads as null, which lifted comparisons treat as
		/// unequal to every number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerid", DbType="Int")]
		public System.Nullable<int> customerid
		{
			get
			{
				return this._customerid;
			}
			set
			{
				if ((this._customerid != value))
				{
					this._customerid = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllAttributeTitle", DbType="NVarChar(MAX)")]
		public string AllAttributeTitle
		{
			get
			{
				return this._AllAttributeTitle;
			}
			set
			{
				if ((this._AllAttributeTitle != value))
				{
					this._AllAttributeTitle = value;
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
		
		/// <summary>
		/// Money maps to decimal?. Comparing it against an int needs the int widened, for example
		/// Factor_FactorNum == 1024 compares as 1024m.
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
		
		/// <summary>
		/// DateTime without NOT NULL maps to DateTime?. A NULL date stays null rather than becoming
		/// DateTime.MinValue.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remain", DbType="Money")]
		public System.Nullable<decimal> Remain
		{
			get
			{
				return this._Remain;
			}
			set
			{
				if ((this._Remain != value))
				{
					this._Remain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_CurrencyPrice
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
		
		/// <summary>
		/// NVarChar(MAX) text naming the unit for FactorDetail_CurrencyPrice in the same row.
		/// </summary>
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
	}
}
#pragma warning restore 1591
