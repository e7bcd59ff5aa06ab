/*
 * Describes one result row with a user name and id, four money columns and two integer columns
 * named as sums and counts, all nullable. The totals and counts arrive as the database computed
 * them; this class adds no arithmetic and does not cross-check them. LINQ to SQL creates the row
 * with the empty constructor and writes each column straight into the private field named by
 * Storage.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_StatusBankUserResult
	{
		
		private string _Users_UserName;
		
		private System.Nullable<int> _Users_ID;
		
		private System.Nullable<decimal> _SumAmoutCheckPay;
		
		private System.Nullable<decimal> _SumAmoutCheckRecieve;
		
		private System.Nullable<decimal> _SumDeposit;
		
		/// <summary>
		/// The count columns are Int and the amount columns are Money, so counts arrive as int? and
		/// amounts as decimal?.
		/// </summary>
		private System.Nullable<int> _SumCountCheckPay;
		
		private System.Nullable<int> _SumCountCheckRecieve;
		
		private System.Nullable<decimal> _SumCash;
		
		public sp_StatusBankUserResult()
		{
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
				// String != is a value comparison, so an equal user name is not reassigned.
				if ((this._Users_UserName != value))
				{
					this._Users_UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_ID", DbType="Int")]
		public System.Nullable<int> Users_ID
		{
			get
			{
				return this._Users_ID;
			}
			set
			{
				if ((this._Users_ID != value))
				{
					this._Users_ID = value;
				}
			}
		}
		
		/// <summary>
		/// A NULL total comes through as null, not zero. Code that adds these values must handle
		/// null explicitly, because in lifted arithmetic null + 5 is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumAmoutCheckPay", DbType="Money")]
		public System.Nullable<decimal> SumAmoutCheckPay
		{
			get
			{
				return this._SumAmoutCheckPay;
			}
			set
			{
				// The lifted comparison treats null and any amount as different, so setting a null
				// total to 0 is stored.
				if ((this._SumAmoutCheckPay != value))
				{
					this._SumAmoutCheckPay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumAmoutCheckRecieve", DbType="Money")]
		public System.Nullable<decimal> SumAmoutCheckRecieve
		{
			get
			{
				return this._SumAmoutCheckRecieve;
			}
			set
			{
				if ((this._SumAmoutCheckRecieve != value))
				{
					this._SumAmoutCheckRecieve = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumDeposit", DbType="Money")]
		public System.Nullable<decimal> SumDeposit
		{
			get
			{
				return this._SumDeposit;
			}
			set
			{
				if ((this._SumDeposit != value))
				{
					this._SumDeposit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCountCheckPay", DbType="Int")]
		public System.Nullable<int> SumCountCheckPay
		{
			get
			{
				return this._SumCountCheckPay;
			}
			set
			{
				if ((this._SumCountCheckPay != value))
				{
					this._SumCountCheckPay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCountCheckRecieve", DbType="Int")]
		public System.Nullable<int> SumCountCheckRecieve
		{
			get
			{
				return this._SumCountCheckRecieve;
			}
			set
			{
				if ((this._SumCountCheckRecieve != value))
				{
					this._SumCountCheckRecieve = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCash", DbType="Money")]
		public System.Nullable<decimal> SumCash
		{
			get
			{
				return this._SumCash;
			}
			set
			{
				if ((this._SumCash != value))
				{
					this._SumCash = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
