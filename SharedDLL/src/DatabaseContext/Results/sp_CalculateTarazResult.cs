/*
 * Carries one row of a stored-procedure result through LINQ to SQL: a BigInt Coding_Coding, an
 * NVarChar(MAX) Coding_Title, two Decimal(18,2) remainders and two Money amounts, all nullable.
 * Properties read and write private fields named in each ColumnAttribute's Storage, and setters
 * assign only on a changed value.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_CalculateTarazResult
	{
		
		private System.Nullable<long> _Coding_Coding;
		
		/// <summary>
		/// RemainCreditor and RemainDebtor are Decimal(18,2), so they arrive with at most two
		/// decimal places. CreditorAmount and DebtorAmount are Money, which keeps four, so 7.1234
		/// can appear there but not here.
		/// </summary>
		private System.Nullable<decimal> _RemainCreditor;
		
		private System.Nullable<decimal> _RemainDebtor;
		
		private System.Nullable<decimal> _CreditorAmount;
		
		private System.Nullable<decimal> _DebtorAmount;
		
		private string _Coding_Title;
		
		public sp_CalculateTarazResult()
		{
		}
		
		/// <summary>
		/// Held as long? because the column is BigInt; a value above int.MaxValue, such as
		/// 3,000,000,000, still fits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
		public System.Nullable<long> Coding_Coding
		{
			get
			{
				return this._Coding_Coding;
			}
			set
			{
				if ((this._Coding_Coding != value))
				{
					this._Coding_Coding = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainCreditor", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RemainCreditor
		{
			get
			{
				return this._RemainCreditor;
			}
			set
			{
				// Decimal comparison ignores scale, so assigning 42.50 over a stored 42.5 is a
				// no-op and the old scale stays.
				if ((this._RemainCreditor != value))
				{
					this._RemainCreditor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainDebtor", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RemainDebtor
		{
			get
			{
				return this._RemainDebtor;
			}
			set
			{
				if ((this._RemainDebtor != value))
				{
					this._RemainDebtor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> CreditorAmount
		{
			get
			{
				return this._CreditorAmount;
			}
			set
			{
				if ((this._CreditorAmount != value))
				{
					this._CreditorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> DebtorAmount
		{
			get
			{
				return this._DebtorAmount;
			}
			set
			{
				if ((this._DebtorAmount != value))
				{
					this._DebtorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
		public string Coding_Title
		{
			get
			{
				return this._Coding_Title;
			}
			set
			{
				if ((this._Coding_Title != value))
				{
					this._Coding_Title = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
