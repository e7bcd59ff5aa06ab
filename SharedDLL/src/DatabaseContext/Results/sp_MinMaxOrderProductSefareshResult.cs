/*
 * Carries one row of product stock data read by LINQ to SQL: a required ID, a code, name and group
 * texts, Float order points and Kasri values, Decimal(18,2) quantities, and average and last buy
 * fees. Each property exposes a private field that the mapper fills through its Storage name, and
 * every setter assigns only when the value differs. Because the numeric types are mixed, comparing
 * a Float order point with a decimal count needs an explicit conversion; C# has no implicit
 * conversion between double and decimal.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	// Columns of dbo.sp_MinMaxOrderProductSefaresh as the minimum order point screen with orders shows them
	// (ucMinMaxOrderProductSefareshat); the procedure's text is not shipped, so the names follow sp_AmarProduct2.
	public partial class sp_MinMaxOrderProductSefareshResult
	{
		
		/// <summary>
		/// This is the only non-nullable column. It defaults to 0 until the mapper fills it, and a
		/// NULL from the database cannot be represented here.
		/// </summary>
		private int _Product_ID;
		
		private System.Nullable<long> _Product_Code;
		
		private string _Product_Name;
		
		private string _ProductGroup_Group;
		
		private string _GroupHeaderName;
		
		/// <summary>
		/// Float maps to double, an approximate binary type in which 0.1 + 0.2 gives
		/// 0.30000000000000004, so compare these order points against a tolerance rather than with
		/// ==.
		/// </summary>
		private System.Nullable<double> _Product_MinOrderPoint;
		
		private System.Nullable<double> _Product_MaxOrderPoint;
		
		/// <summary>
		/// Decimal(18,2) values are exact to two places. To test one against an order point,
		/// convert a side, e.g. (double)SumProduct_Count &gt;= Product_MinOrderPoint; a lifted
		/// &gt;= returns false when either side is null.
		/// </summary>
		private System.Nullable<decimal> _SumProduct_Count;
		
		private System.Nullable<double> _Kasri1;
		
		private System.Nullable<double> _Kasri2;
		
		private System.Nullable<decimal> _CountKol;
		
		private System.Nullable<decimal> _Product_AvgFeeBuy;
		
		private System.Nullable<decimal> _Product_LastFeeBuy;
		
		public sp_MinMaxOrderProductSefareshResult()
		{
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductGroup_Group", DbType="NVarChar(MAX)")]
		public string ProductGroup_Group
		{
			get
			{
				return this._ProductGroup_Group;
			}
			set
			{
				if ((this._ProductGroup_Group != value))
				{
					this._ProductGroup_Group = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupHeaderName", DbType="NVarChar(MAX)")]
		public string GroupHeaderName
		{
			get
			{
				return this._GroupHeaderName;
			}
			set
			{
				if ((this._GroupHeaderName != value))
				{
					this._GroupHeaderName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MinOrderPoint", DbType="Float")]
		public System.Nullable<double> Product_MinOrderPoint
		{
			get
			{
				return this._Product_MinOrderPoint;
			}
			set
			{
				// != on double is exact, so a value that differs only in its last bit still counts
				// as a change and is assigned.
				if ((this._Product_MinOrderPoint != value))
				{
					this._Product_MinOrderPoint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MaxOrderPoint", DbType="Float")]
		public System.Nullable<double> Product_MaxOrderPoint
		{
			get
			{
				return this._Product_MaxOrderPoint;
			}
			set
			{
				if ((this._Product_MaxOrderPoint != value))
				{
					this._Product_MaxOrderPoint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumProduct_Count", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> SumProduct_Count
		{
			get
			{
				return this._SumProduct_Count;
			}
			set
			{
				if ((this._SumProduct_Count != value))
				{
					this._SumProduct_Count = value;
				}
			}
		}
		
		/// <summary>
		/// Kasri1 and Kasri2 keep their column names as written, because the mapping binds by
		/// member name when the attribute gives no Name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kasri1", DbType="Float")]
		public System.Nullable<double> Kasri1
		{
			get
			{
				return this._Kasri1;
			}
			set
			{
				if ((this._Kasri1 != value))
				{
					this._Kasri1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kasri2", DbType="Float")]
		public System.Nullable<double> Kasri2
		{
			get
			{
				return this._Kasri2;
			}
			set
			{
				if ((this._Kasri2 != value))
				{
					this._Kasri2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountKol", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> CountKol
		{
			get
			{
				return this._CountKol;
			}
			set
			{
				if ((this._CountKol != value))
				{
					this._CountKol = value;
				}
			}
		}
		
		/// <summary>
		/// The average and last buy fees are separate Decimal(18,2) columns, and either can be null
		/// independently of the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_AvgFeeBuy", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Product_AvgFeeBuy
		{
			get
			{
				return this._Product_AvgFeeBuy;
			}
			set
			{
				if ((this._Product_AvgFeeBuy != value))
				{
					this._Product_AvgFeeBuy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_LastFeeBuy", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Product_LastFeeBuy
		{
			get
			{
				return this._Product_LastFeeBuy;
			}
			set
			{
				if ((this._Product_LastFeeBuy != value))
				{
					this._Product_LastFeeBuy = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
