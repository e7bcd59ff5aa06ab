/*
 * Holds one result row for LINQ to SQL with a single nullable int, TotalRowCount, read from the
 * column of that name; a NULL there leaves it null rather than 0.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProductPishFactorCardexRowCountResult
	{
		
		private System.Nullable<int> _TotalRowCount;
		
		public sp_ProductPishFactorCardexRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalRowCount", DbType="Int")]
		public System.Nullable<int> TotalRowCount
		{
			get
			{
				return this._TotalRowCount;
			}
			set
			{
				if ((this._TotalRowCount != value))
				{
					this._TotalRowCount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
