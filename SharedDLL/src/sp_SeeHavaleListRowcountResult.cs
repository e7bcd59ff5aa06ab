/*
 * Exposes one nullable Int column, RowCountAll, which LINQ to SQL fills through the _RowCountAll
 * field named in Storage; a null column value stays null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace SharedDLL
{
	public class sp_SeeHavaleListRowcountResult
	{
		
		private System.Nullable<int> _RowCountAll;
		
		public sp_SeeHavaleListRowcountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowCountAll", DbType="Int")]
		public System.Nullable<int> RowCountAll
		{
			get
			{
				return this._RowCountAll;
			}
			set
			{
				if ((this._RowCountAll != value))
				{
					this._RowCountAll = value;
				}
			}
		}
	}
}
