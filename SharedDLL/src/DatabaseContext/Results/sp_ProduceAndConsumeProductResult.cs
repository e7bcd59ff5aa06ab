/*
 * Receives rows of a stored procedure result through LINQ to SQL. Each ColumnAttribute binds a
 * result column to the private field named in Storage, which materialization fills directly
 * without calling the setters. Every column here is nullable, so any field may be null in a row.
 * Numeric columns use different SQL types (Decimal at scales 0, 2 and 3, Money, Int, BigInt), and
 * these fix the CLR type and the precision each value arrives with.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProduceAndConsumeProductResult
	{
		
		/// <summary>
		/// Decimal(18,2) keeps two fractional digits, so this identifier arrives as a decimal. For
		/// example, 57 reads back as 57.00 and still compares equal to 57m.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_ID;
		
		/// <summary>
		/// Money maps to decimal. SQL Server money carries four fractional digits, so 12.5 arrives
		/// as 12.5000, unlike FeeAmount's two digits.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocDetail_Amount;
		
		private System.Nullable<decimal> _FeeAmount;
		
		private string _Users_UserName;
		
		private System.Nullable<System.DateTime> _ProduceDocDetail_DateSet;
		
		/// <summary>
		/// Decimal(18,0) allows whole numbers of up to 18 digits, yet the type is decimal.
		/// Converting it to int throws OverflowException above 2,147,483,647.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_CodeDocManually;
		
		private System.Nullable<System.DateTime> _ProduceDocHeader_Date;
		
		private string _Storage_Name;
		
		private string _Product_Name;
		
		/// <summary>
		/// Scale 3 is one more digit than the amount columns, so a quantity such as 1.125 survives
		/// without rounding to 1.13.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocDetail_QTY;
		
		private System.Nullable<int> _Product_Code;
		
		/// <summary>
		/// A BigInt row number maps to long?. It is null only if the column itself returns NULL.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		public sp_ProduceAndConsumeProductResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_ID", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ProduceDocHeader_ID
		{
			get
			{
				return this._ProduceDocHeader_ID;
			}
			set
			{
				// Comparing two decimal? values uses numeric equality. 57.00 and 57 are equal, so
				// assigning 57m over 57.00 keeps the stored scale.
				if ((this._ProduceDocHeader_ID != value))
				{
					this._ProduceDocHeader_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> ProduceDocDetail_Amount
		{
			get
			{
				return this._ProduceDocDetail_Amount;
			}
			set
			{
				if ((this._ProduceDocDetail_Amount != value))
				{
					this._ProduceDocDetail_Amount = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_UserName", DbType="NVarChar(MAX)")]
		public string Users_UserName
		{
			get
			{
				return this._Users_UserName;
			}
			set
			{
				if ((this._Users_UserName != value))
				{
					this._Users_UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocDetail_DateSet
		{
			get
			{
				return this._ProduceDocDetail_DateSet;
			}
			set
			{
				if ((this._ProduceDocDetail_DateSet != value))
				{
					this._ProduceDocDetail_DateSet = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocHeader_Date
		{
			get
			{
				return this._ProduceDocHeader_Date;
			}
			set
			{
				if ((this._ProduceDocHeader_Date != value))
				{
					this._ProduceDocHeader_Date = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_QTY", DbType="Decimal(18,3)")]
		public System.Nullable<decimal> ProduceDocDetail_QTY
		{
			get
			{
				return this._ProduceDocDetail_QTY;
			}
			set
			{
				if ((this._ProduceDocDetail_QTY != value))
				{
					this._ProduceDocDetail_QTY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="Int")]
		public System.Nullable<int> Product_Code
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
	}
}
#pragma warning restore 1591
