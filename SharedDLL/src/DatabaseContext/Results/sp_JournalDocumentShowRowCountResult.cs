/*
 * Holds a single summary row of two Money totals and an Int row count, each nullable. LINQ to SQL
 * fills them through the Storage fields named in the ColumnAttribute mappings, and the setters
 * only skip equal assignments.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_JournalDocumentShowRowCountResult
	{
		
		private System.Nullable<decimal> _SumCreaditorAmount;
		
		private System.Nullable<decimal> _SumDebtoreAmount;
		
		/// <summary>
		/// Int maps to a 32-bit int, so the count can reach at most 2,147,483,647. A null stays
		/// null rather than becoming 0.
		/// </summary>
		private System.Nullable<int> _AllRowCount;
		
		public sp_JournalDocumentShowRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCreaditorAmount", DbType="Money")]
		public System.Nullable<decimal> SumCreaditorAmount
		{
			get
			{
				return this._SumCreaditorAmount;
			}
			set
			{
				if ((this._SumCreaditorAmount != value))
				{
					this._SumCreaditorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumDebtoreAmount", DbType="Money")]
		public System.Nullable<decimal> SumDebtoreAmount
		{
			get
			{
				return this._SumDebtoreAmount;
			}
			set
			{
				if ((this._SumDebtoreAmount != value))
				{
					this._SumDebtoreAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllRowCount", DbType="Int")]
		public System.Nullable<int> AllRowCount
		{
			get
			{
				return this._AllRowCount;
			}
			set
			{
				if ((this._AllRowCount != value))
				{
					this._AllRowCount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
