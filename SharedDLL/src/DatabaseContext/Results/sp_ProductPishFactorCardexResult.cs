/*
 * Holds one result row for LINQ to SQL that combines a product, a customer, a storage name, an
 * attribute string, a date, incoming and outgoing quantities, a total amount and a row number.
 * Each property reads the result column with its own name, and LINQ to SQL fills the private field
 * named in Storage directly. Product_ID is the only non-nullable column; a NULL in it stops the
 * row from loading. Each setter writes its field only when the new value differs.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProductPishFactorCardexResult
	{
		
		/// <summary>
		/// The property name is also the column name LINQ to SQL looks for, so
		/// AttributeVlue_StringValue must match the result column character for character.
		/// </summary>
		private string _AttributeVlue_StringValue;
		
		/// <summary>
		/// SQL datetime maps to DateTime? and keeps time to roughly 3 ms, so a time stored with
		/// finer precision comes back rounded.
		/// </summary>
		private System.Nullable<System.DateTime> _PishFactor_FactorDate;
		
		private string _Storage_Name;
		
		/// <summary>
		/// RowNum is a BigInt mapped to long?; it is a separate column from Product_ID and has no
		/// bearing on which product the row describes.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private string _Product_Name;
		
		/// <summary>
		/// A plain int with no null state; before a row is loaded it holds 0, the default value of
		/// int.
		/// </summary>
		private int _Product_ID;
		
		private System.Nullable<long> _Product_Code;
		
		/// <summary>
		/// Money with four fractional digits, while the in and out quantities use Decimal(18,2), so
		/// the amount and the quantities keep different scales.
		/// </summary>
		private System.Nullable<decimal> _PishFactorDetail_TotalAmount;
		
		/// <summary>
		/// Out and in quantities are separate decimal? columns, so a row that moves stock in only
		/// can still carry a NULL out value; lifted arithmetic gives null, for example 5 - null is
		/// null.
		/// </summary>
		private System.Nullable<decimal> _OutProduct;
		
		private System.Nullable<decimal> _InProduct;
		
		private string _Customer_family;
		
		private string _Customer_Name;
		
		/// <summary>
		/// The two customer code columns are separate longs, and nothing in this type relates one
		/// to the other.
		/// </summary>
		private System.Nullable<long> _Customer_CustomerCode;
		
		private System.Nullable<long> _Customer_Coding;
		
		public sp_ProductPishFactorCardexResult()
		{
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishFactor_FactorDate
		{
			get
			{
				return this._PishFactor_FactorDate;
			}
			set
			{
				if ((this._PishFactor_FactorDate != value))
				{
					this._PishFactor_FactorDate = value;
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
		/// Int NOT NULL maps to a non-nullable int: if the procedure returns NULL here, LINQ to SQL
		/// cannot store it and throws InvalidOperationException while loading the row.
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
				// Plain int comparison with no lifting: assigning 0 over the default 0 is skipped.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_TotalAmount
		{
			get
			{
				return this._PishFactorDetail_TotalAmount;
			}
			set
			{
				if ((this._PishFactorDetail_TotalAmount != value))
				{
					this._PishFactorDetail_TotalAmount = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) caps values at 9999999999999999.99 and keeps two fractional digits.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InProduct", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> InProduct
		{
			get
			{
				return this._InProduct;
			}
			set
			{
				if ((this._InProduct != value))
				{
					this._InProduct = value;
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
	}
}
#pragma warning restore 1591
