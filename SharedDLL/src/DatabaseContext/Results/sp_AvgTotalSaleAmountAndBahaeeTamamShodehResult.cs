#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_AvgTotalSaleAmountAndBahaeeTamamShodehResult
	{
		
		/// <summary>
		/// Nullable so that a SQL NULL in the result arrives as null rather than 0. This column is
		/// Decimal(18,2), unlike the Money columns below, so its values carry at most two decimal
		/// places.
		/// </summary>
		private System.Nullable<decimal> _SumBuyDiscount;
		
		private System.Nullable<decimal> _SumBuyReturnReal;
		
		private System.Nullable<decimal> _SumBuyReal;
		
		private System.Nullable<decimal> _SumSaleReturnReal;
		
		private System.Nullable<decimal> _SumSaleReal;
		
		private System.Nullable<decimal> _sumreturnAvg;
		
		private System.Nullable<decimal> _sumsaleAvg;
		
		public sp_AvgTotalSaleAmountAndBahaeeTamamShodehResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumBuyDiscount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> SumBuyDiscount
		{
			get
			{
				return this._SumBuyDiscount;
			}
			set
			{
				// Assigns only when the value differs, and nothing else happens on set: no change
				// notification is raised. Null equals null, and decimal equality ignores scale, so
				// setting 5.00 over a stored 5.0 leaves 5.0 in place.
				if ((this._SumBuyDiscount != value))
				{
					this._SumBuyDiscount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumBuyReturnReal", DbType="Money")]
		public System.Nullable<decimal> SumBuyReturnReal
		{
			get
			{
				return this._SumBuyReturnReal;
			}
			set
			{
				if ((this._SumBuyReturnReal != value))
				{
					this._SumBuyReturnReal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumBuyReal", DbType="Money")]
		public System.Nullable<decimal> SumBuyReal
		{
			get
			{
				return this._SumBuyReal;
			}
			set
			{
				if ((this._SumBuyReal != value))
				{
					this._SumBuyReal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumSaleReturnReal", DbType="Money")]
		public System.Nullable<decimal> SumSaleReturnReal
		{
			get
			{
				return this._SumSaleReturnReal;
			}
			set
			{
				if ((this._SumSaleReturnReal != value))
				{
					this._SumSaleReturnReal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumSaleReal", DbType="Money")]
		public System.Nullable<decimal> SumSaleReal
		{
			get
			{
				return this._SumSaleReal;
			}
			set
			{
				if ((this._SumSaleReal != value))
				{
					this._SumSaleReal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumreturnAvg", DbType="Money")]
		public System.Nullable<decimal> sumreturnAvg
		{
			get
			{
				return this._sumreturnAvg;
			}
			set
			{
				if ((this._sumreturnAvg != value))
				{
					this._sumreturnAvg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumsaleAvg", DbType="Money")]
		public System.Nullable<decimal> sumsaleAvg
		{
			get
			{
				return this._sumsaleAvg;
			}
			set
			{
				if ((this._sumsaleAvg != value))
				{
					this._sumsaleAvg = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
