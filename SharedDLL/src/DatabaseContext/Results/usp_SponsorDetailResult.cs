/*
 * Holds one result row of six columns: three nullable decimals, a nullable int, a string and a
 * nullable DateTime. LINQ to SQL fills the private fields named by each Storage value, the getters
 * return them as stored, and the setters assign only on a real change.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_SponsorDetailResult
	{
		
		/// <summary>
		/// Money columns carry four decimal places, so a value like 1500.1234 arrives exactly in
		/// decimal with no rounding.
		/// </summary>
		private System.Nullable<decimal> _Installment_TotalAmount;
		
		private System.Nullable<decimal> _RemainAmount;
		
		private System.Nullable<decimal> _Installment_ProfitPercent;
		
		private System.Nullable<int> _RemainCount;
		
		private string _FullName;
		
		private System.Nullable<System.DateTime> _etmamVam;
		
		public usp_SponsorDetailResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> Installment_TotalAmount
		{
			get
			{
				return this._Installment_TotalAmount;
			}
			set
			{
				if ((this._Installment_TotalAmount != value))
				{
					this._Installment_TotalAmount = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) holds at most 16 integer digits and 2 fraction digits, so RemainAmount
		/// values come back with two places, for example 250.50.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RemainAmount
		{
			get
			{
				return this._RemainAmount;
			}
			set
			{
				if ((this._RemainAmount != value))
				{
					this._RemainAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_ProfitPercent", DbType="Money")]
		public System.Nullable<decimal> Installment_ProfitPercent
		{
			get
			{
				return this._Installment_ProfitPercent;
			}
			set
			{
				if ((this._Installment_ProfitPercent != value))
				{
					this._Installment_ProfitPercent = value;
				}
			}
		}
		
		/// <summary>
		/// RemainCount maps an Int column, so null here means the column was NULL for the row,
		/// which is distinct from a count of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainCount", DbType="Int")]
		public System.Nullable<int> RemainCount
		{
			get
			{
				return this._RemainCount;
			}
			set
			{
				if ((this._RemainCount != value))
				{
					this._RemainCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(MAX)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etmamVam", DbType="DateTime")]
		public System.Nullable<System.DateTime> etmamVam
		{
			get
			{
				return this._etmamVam;
			}
			set
			{
				if ((this._etmamVam != value))
				{
					this._etmamVam = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
