/*
 * Holds one row of a LINQ to SQL result set with a summed count, a summed amount and a date. All
 * three are nullable, so NULL columns arrive as null. LINQ to SQL writes straight into the private
 * fields named by Storage and skips the setters.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ChartFactorSaleBuyResult
	{
		
		private System.Nullable<decimal> _sumCount;
		
		private System.Nullable<decimal> _sumAmount;
		
		private System.Nullable<System.DateTime> _FactorDate;
		
		public sp_ChartFactorSaleBuyResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumCount", DbType="Money")]
		public System.Nullable<decimal> sumCount
		{
			get
			{
				return this._sumCount;
			}
			set
			{
				// Decimal equality ignores scale, so assigning 5.00 over a stored 5.0 counts as no
				// change and leaves 5.0 in place.
				if ((this._sumCount != value))
				{
					this._sumCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> sumAmount
		{
			get
			{
				return this._sumAmount;
			}
			set
			{
				if ((this._sumAmount != value))
				{
					this._sumAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FactorDate
		{
			get
			{
				return this._FactorDate;
			}
			set
			{
				if ((this._FactorDate != value))
				{
					this._FactorDate = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
