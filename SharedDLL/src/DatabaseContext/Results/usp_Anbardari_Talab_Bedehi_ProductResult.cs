/*
 * Holds one result row with a summed quantity, customer and product names, codes and IDs, and a
 * row counter. LINQ to SQL creates each object with the empty constructor and writes the columns
 * directly into the Storage fields. The setters run only on caller assignment and skip equal
 * values. Because no ColumnAttribute gives a Name, the lowercase property names here must match
 * the result columns exactly.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_Anbardari_Talab_Bedehi_ProductResult
	{
		
		/// <summary>
		/// Decimal(18,2), so a sum of 7 arrives as 7.00; a null here means the column was NULL, not
		/// zero.
		/// </summary>
		private System.Nullable<decimal> _SumCount;
		
		private string _customerName;
		
		/// <summary>
		/// CustomerCode and productCode are BigInt long? values, while customerID and productID
		/// below are Int int?; the two kinds of key are not interchangeable.
		/// </summary>
		private System.Nullable<long> _CustomerCode;
		
		private string _productName;
		
		private System.Nullable<long> _productCode;
		
		/// <summary>
		/// long? because the column is BigInt; the class does not generate or check it.
		/// </summary>
		private System.Nullable<long> _radif;
		
		/// <summary>
		/// Nullable int; a row may carry a productName with no productID, because nothing here ties
		/// the two together.
		/// </summary>
		private System.Nullable<int> _productID;
		
		private System.Nullable<int> _customerID;
		
		public usp_Anbardari_Talab_Bedehi_ProductResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> SumCount
		{
			get
			{
				return this._SumCount;
			}
			set
			{
				if ((this._SumCount != value))
				{
					this._SumCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(MAX)")]
		public string customerName
		{
			get
			{
				return this._customerName;
			}
			set
			{
				if ((this._customerName != value))
				{
					this._customerName = value;
				}
			}
		}
		
		/// <summary>
		/// Renaming this property, for example to Customer_Code, would break the mapping, because
		/// the column name is taken from the member name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> CustomerCode
		{
			get
			{
				return this._CustomerCode;
			}
			set
			{
				if ((this._CustomerCode != value))
				{
					this._CustomerCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productName", DbType="NVarChar(MAX)")]
		public string productName
		{
			get
			{
				return this._productName;
			}
			set
			{
				if ((this._productName != value))
				{
					this._productName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productCode", DbType="BigInt")]
		public System.Nullable<long> productCode
		{
			get
			{
				return this._productCode;
			}
			set
			{
				if ((this._productCode != value))
				{
					this._productCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productID", DbType="Int")]
		public System.Nullable<int> productID
		{
			get
			{
				return this._productID;
			}
			set
			{
				if ((this._productID != value))
				{
					this._productID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerID", DbType="Int")]
		public System.Nullable<int> customerID
		{
			get
			{
				return this._customerID;
			}
			set
			{
				if ((this._customerID != value))
				{
					this._customerID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
