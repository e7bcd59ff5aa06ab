/*
 * Holds one result row of seven columns: four decimal amounts, a name, a BigInt value and an Int
 * value. The Storage value on each ColumnAttribute lets LINQ to SQL write straight into the
 * private fields. The getters expose those fields unchanged, and the setters store only when the
 * incoming value differs.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_SponsorRemainResult
	{
		
		/// <summary>
		/// Remain and TotalAmount map Money columns while ReceiveAmount and Customer_Remained map
		/// Decimal(18,2); all four land in decimal, so arithmetic between them stays exact.
		/// </summary>
		private System.Nullable<decimal> _Remain;
		
		private System.Nullable<decimal> _ReceiveAmount;
		
		private System.Nullable<decimal> _TotalAmount;
		
		private System.Nullable<decimal> _Customer_Remained;
		
		private string _FullName;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		/// <summary>
		/// A NULL column value leaves this field null, so callers needing a number must check
		/// HasValue first.
		/// </summary>
		private System.Nullable<int> _Installment_CustomerSpansorId1;
		
		public usp_SponsorRemainResult()
		{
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
				// Decimal != is numeric, so 5.0m and 5.00m count as equal, and the stored scale is
				// kept when one replaces the other.
				if ((this._Remain != value))
				{
					this._Remain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiveAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ReceiveAmount
		{
			get
			{
				return this._ReceiveAmount;
			}
			set
			{
				if ((this._ReceiveAmount != value))
				{
					this._ReceiveAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Customer_Remained
		{
			get
			{
				return this._Customer_Remained;
			}
			set
			{
				if ((this._Customer_Remained != value))
				{
					this._Customer_Remained = value;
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
		
		/// <summary>
		/// BigInt maps to long, so values wider than Int's 2,147,483,647 still fit.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_CustomerSpansorId1", DbType="Int")]
		public System.Nullable<int> Installment_CustomerSpansorId1
		{
			get
			{
				return this._Installment_CustomerSpansorId1;
			}
			set
			{
				if ((this._Installment_CustomerSpansorId1 != value))
				{
					this._Installment_CustomerSpansorId1 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
