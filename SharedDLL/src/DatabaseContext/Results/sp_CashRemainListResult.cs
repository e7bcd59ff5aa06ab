/*
 * Carries one row of a stored-procedure result through LINQ to SQL: six columns held in private
 * fields named by each property's ColumnAttribute.Storage. Cash_ID is a non-nullable Int IDENTITY
 * column, CRemainAmount is Money, and RowNum and Cash_Coding are BigInt longs. CurrencyUnit_Title
 * and Cash_Name are NVarChar(MAX) strings, and the setters assign only on a changed value.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_CashRemainListResult
	{
		
		private string _CurrencyUnit_Title;
		
		private System.Nullable<decimal> _CRemainAmount;
		
		private string _Cash_Name;
		
		/// <summary>
		/// Non-nullable because the column is NOT NULL; an instance built in code reads 0 here
		/// until assigned.
		/// </summary>
		private int _Cash_ID;
		
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// Cash_Coding is BigInt, held as long?, so codes beyond the int range still fit.
		/// </summary>
		private System.Nullable<long> _Cash_Coding;
		
		public sp_CashRemainListResult()
		{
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
		
		/// <summary>
		/// Money keeps four decimal places, so a remainder like 1250.7500 is not cut to two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRemainAmount", DbType="Money")]
		public System.Nullable<decimal> CRemainAmount
		{
			get
			{
				return this._CRemainAmount;
			}
			set
			{
				if ((this._CRemainAmount != value))
				{
					this._CRemainAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Name", DbType="NVarChar(MAX)")]
		public string Cash_Name
		{
			get
			{
				return this._Cash_Name;
			}
			set
			{
				if ((this._Cash_Name != value))
				{
					this._Cash_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_ID", DbType="Int NOT NULL IDENTITY")]
		public int Cash_ID
		{
			get
			{
				return this._Cash_ID;
			}
			set
			{
				if ((this._Cash_ID != value))
				{
					this._Cash_ID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Coding", DbType="BigInt")]
		public System.Nullable<long> Cash_Coding
		{
			get
			{
				return this._Cash_Coding;
			}
			set
			{
				if ((this._Cash_Coding != value))
				{
					this._Cash_Coding = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
