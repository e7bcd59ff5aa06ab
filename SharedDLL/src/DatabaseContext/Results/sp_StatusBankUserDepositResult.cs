/*
 * Describes one result row with five nullable columns: two date-time values, a bank name and
 * integer id, and a money amount. LINQ to SQL constructs the row with the empty constructor, then
 * writes into the private fields named in each Storage setting. The property setters matter only
 * for code that assigns values afterwards.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_StatusBankUserDepositResult
	{
		
		private System.Nullable<System.DateTime> _BankOperation_DateSet;
		
		private System.Nullable<System.DateTime> _BankOperation_Date;
		
		private string _Bank_Name;
		
		private System.Nullable<int> _Bank_ID;
		
		private System.Nullable<decimal> _BankOperationDetail_Amount;
		
		public sp_StatusBankUserDepositResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankOperation_DateSet
		{
			get
			{
				return this._BankOperation_DateSet;
			}
			set
			{
				// The guard only avoids rewriting an equal value; null and a date compare as
				// unequal.
				if ((this._BankOperation_DateSet != value))
				{
					this._BankOperation_DateSet = value;
				}
			}
		}
		
		/// <summary>
		/// Both date columns are full DateTime, so each keeps its time of day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankOperation_Date
		{
			get
			{
				return this._BankOperation_Date;
			}
			set
			{
				if ((this._BankOperation_Date != value))
				{
					this._BankOperation_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank_Name", DbType="NVarChar(MAX)")]
		public string Bank_Name
		{
			get
			{
				return this._Bank_Name;
			}
			set
			{
				if ((this._Bank_Name != value))
				{
					this._Bank_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank_ID", DbType="Int")]
		public System.Nullable<int> Bank_ID
		{
			get
			{
				return this._Bank_ID;
			}
			set
			{
				if ((this._Bank_ID != value))
				{
					this._Bank_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Money maps to decimal. A NULL amount stays null rather than becoming zero, so totals
		/// over many rows must handle it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> BankOperationDetail_Amount
		{
			get
			{
				return this._BankOperationDetail_Amount;
			}
			set
			{
				if ((this._BankOperationDetail_Amount != value))
				{
					this._BankOperationDetail_Amount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
