/*
 * Describes one result row with twelve columns: product code and name, a reference id, a
 * description, a document code, a fee, outgoing and incoming quantities, a date, a row number, a
 * currency price and a currency title. Only ReferID is non-nullable; every other value-type column
 * is nullable, and any text column may be null. LINQ to SQL builds the row with the empty
 * constructor and writes each column directly into the private field named by Storage. The setters
 * therefore run only for later assignments.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_StorageProduceProductCardexResult
	{
		
		private System.Nullable<long> _Product_Code;
		
		private string _Product_Name;
		
		/// <summary>
		/// This is a plain int mapped Int NOT NULL, so it never holds null, and a row built by the
		/// constructor alone holds 0.
		/// </summary>
		private int _ReferID;
		
		private string _FactorDetail_Description;
		
		private System.Nullable<decimal> _ProduceDocHeader_CodeDocManually;
		
		private System.Nullable<decimal> _FeeAmount;
		
		private System.Nullable<decimal> _OutProduct;
		
		private System.Nullable<decimal> _inProduct;
		
		private System.Nullable<System.DateTime> _ProduceDocDetail_Date;
		
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<int> _FactorDetail_CurrencyPrice;
		
		private string _CurrencyUnit_Title;
		
		public sp_StorageProduceProductCardexResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferID", DbType="Int NOT NULL")]
		public int ReferID
		{
			get
			{
				return this._ReferID;
			}
			set
			{
				// ReferID is a value type, so this guard compares plain ints with no null case.
				if ((this._ReferID != value))
				{
					this._ReferID = value;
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
		/// Decimal(18,0) has no fractional digits, so values here are whole numbers even though the
		/// property type is decimal; for example, 1024 arrives as 1024m.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_CodeDocManually", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> ProduceDocHeader_CodeDocManually
		{
			get
			{
				return this._ProduceDocHeader_CodeDocManually;
			}
			set
			{
				if ((this._ProduceDocHeader_CodeDocManually != value))
				{
					this._ProduceDocHeader_CodeDocManually = value;
				}
			}
		}
		
		/// <summary>
		/// FeeAmount, OutProduct and inProduct use Decimal(18,2), so their values keep at most two
		/// fractional digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FeeAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> FeeAmount
		{
			get
			{
				return this._FeeAmount;
			}
			set
			{
				if ((this._FeeAmount != value))
				{
					this._FeeAmount = value;
				}
			}
		}
		
		/// <summary>
		/// OutProduct and inProduct are independent nullable columns. Lifted arithmetic on them
		/// yields null if either is null; for example, 5 - null is null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocDetail_Date
		{
			get
			{
				return this._ProduceDocDetail_Date;
			}
			set
			{
				if ((this._ProduceDocDetail_Date != value))
				{
					this._ProduceDocDetail_Date = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long, so the row number arrives as a nullable long, not an int.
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
		/// The currency price is Int, so it carries only whole numbers, unlike the Decimal(18,2)
		/// fee.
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
