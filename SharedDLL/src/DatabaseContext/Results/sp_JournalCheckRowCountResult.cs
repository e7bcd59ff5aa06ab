#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_JournalCheckRowCountResult
	{
		
		private System.Nullable<decimal> _SumDebtorAmountAll;
		
		private System.Nullable<decimal> _SumCreditorAmountAll;
		
		/// <summary>
		/// A null count stays null rather than 0, so read it with GetValueOrDefault() before doing
		/// arithmetic.
		/// </summary>
		private System.Nullable<int> _CountAllRow;
		
		public sp_JournalCheckRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumDebtorAmountAll", DbType="Money")]
		public System.Nullable<decimal> SumDebtorAmountAll
		{
			get
			{
				return this._SumDebtorAmountAll;
			}
			set
			{
				if ((this._SumDebtorAmountAll != value))
				{
					this._SumDebtorAmountAll = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCreditorAmountAll", DbType="Money")]
		public System.Nullable<decimal> SumCreditorAmountAll
		{
			get
			{
				return this._SumCreditorAmountAll;
			}
			set
			{
				if ((this._SumCreditorAmountAll != value))
				{
					this._SumCreditorAmountAll = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRow", DbType="Int")]
		public System.Nullable<int> CountAllRow
		{
			get
			{
				return this._CountAllRow;
			}
			set
			{
				if ((this._CountAllRow != value))
				{
					this._CountAllRow = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
