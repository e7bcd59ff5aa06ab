/*
 * Holds one row of a LINQ to SQL result set with a product name and code and nine Decimal(18,2)
 * figures. ColumnAttribute binds each figure to its Storage field by the property name, and the
 * materializer fills those fields directly. All nine figures are Nullable<decimal>, so a NULL
 * reads as null. Arithmetic on them then yields null unless the values are defaulted first.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_ProductProfitsResult
	{
		
		private System.Nullable<decimal> _tolid;
		
		private System.Nullable<decimal> _Sell_sumPrice;
		
		private System.Nullable<decimal> _ret_Buy_sumPrice;
		
		private System.Nullable<decimal> _returnSell_sumPrice;
		
		private System.Nullable<decimal> _profit;
		
		private System.Nullable<decimal> _masraf;
		
		private System.Nullable<decimal> _count1;
		
		private System.Nullable<decimal> _Buy_sumPrice;
		
		private System.Nullable<decimal> _arzeshkala;
		
		private string _Product_Name;
		
		private System.Nullable<long> _Product_Code;
		
		public usp_ProductProfitsResult()
		{
		}
		
		/// <summary>
		/// Decimal(18,2) keeps two places, so 10.5 reads as 10.50m; System.Decimal holds this
		/// exactly, with no binary rounding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tolid", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> tolid
		{
			get
			{
				return this._tolid;
			}
			set
			{
				if ((this._tolid != value))
				{
					this._tolid = value;
				}
			}
		}
		
		/// <summary>
		/// Lifted arithmetic applies: Sell_sumPrice - Buy_sumPrice is null if either side is null,
		/// and with 500.00 and 320.00 it gives 180.00.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sell_sumPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Sell_sumPrice
		{
			get
			{
				return this._Sell_sumPrice;
			}
			set
			{
				if ((this._Sell_sumPrice != value))
				{
					this._Sell_sumPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable decimal; GetValueOrDefault() gives 0.00 when the column was NULL, letting it
		/// enter sums without turning them null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ret_Buy_sumPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ret_Buy_sumPrice
		{
			get
			{
				return this._ret_Buy_sumPrice;
			}
			set
			{
				if ((this._ret_Buy_sumPrice != value))
				{
					this._ret_Buy_sumPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Enumerable.Sum over decimal? skips nulls, so three rows holding 10.00, null and 5.00
		/// total 15.00.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnSell_sumPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> returnSell_sumPrice
		{
			get
			{
				return this._returnSell_sumPrice;
			}
			set
			{
				if ((this._returnSell_sumPrice != value))
				{
					this._returnSell_sumPrice = value;
				}
			}
		}
		
		/// <summary>
		/// profit arrives as its own column; nothing in this class derives it from the sell and buy
		/// sums, so it is exactly what the query returned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profit", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> profit
		{
			get
			{
				return this._profit;
			}
			set
			{
				if ((this._profit != value))
				{
					this._profit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_masraf", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> masraf
		{
			get
			{
				return this._masraf;
			}
			set
			{
				if ((this._masraf != value))
				{
					this._masraf = value;
				}
			}
		}
		
		/// <summary>
		/// Although named as a count, the mapping is Decimal(18,2), so it can carry fractions such
		/// as 2.50 rather than whole units only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_count1", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> count1
		{
			get
			{
				return this._count1;
			}
			set
			{
				if ((this._count1 != value))
				{
					this._count1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Buy_sumPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Buy_sumPrice
		{
			get
			{
				return this._Buy_sumPrice;
			}
			set
			{
				if ((this._Buy_sumPrice != value))
				{
					this._Buy_sumPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) allows 16 digits before the point, which sits well inside System.Decimal's
		/// range, so no overflow arises on read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_arzeshkala", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> arzeshkala
		{
			get
			{
				return this._arzeshkala;
			}
			set
			{
				if ((this._arzeshkala != value))
				{
					this._arzeshkala = value;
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
		/// BigInt read as long; formatting it with ToString() drops any leading zeros the code
		/// might need when shown as text.
		/// </summary>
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
	}
}
#pragma warning restore 1591
