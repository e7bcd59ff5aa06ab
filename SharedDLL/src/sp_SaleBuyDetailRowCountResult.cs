/*
 * Holds one result row from a LINQ to SQL stored-procedure call: a nullable integer count and a
 * nullable money total, each bound to its backing field by a Column attribute.
 */
#pragma warning disable 1591

namespace SharedDLL 
{
	public class sp_SaleBuyDetailRowCountResult
	{
		private System.Nullable<int> _CountAllRow;
		
		private System.Nullable<decimal> _TotalAmountAll;
		
		public sp_SaleBuyDetailRowCountResult()
		{
		}
		
		/// <summary>
		/// Storage names the backing field, so LINQ to SQL fills _CountAllRow directly instead of
		/// going through this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRow", DbType="Int")]
		public System.Nullable<int> CountAllRow
		{
			get
			{
				return this._CountAllRow;
			}
			set
			{
				// Under lifted comparison, null against null counts as equal and the write is
				// skipped, while null against 5 differs and is stored.
				if ((this._CountAllRow != value))
				{
					this._CountAllRow = value;
				}
			}
		}
		
		/// <summary>
		/// A NULL total from the database stays null here rather than becoming 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmountAll", DbType="Money")]
		public System.Nullable<decimal> TotalAmountAll
		{
			get
			{
				return this._TotalAmountAll;
			}
			set
			{
				if ((this._TotalAmountAll != value))
				{
					this._TotalAmountAll = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
