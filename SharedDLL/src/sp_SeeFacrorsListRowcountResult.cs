/*
 * A one-column result shape whose Int column LINQ to SQL writes into _RowCountAll; being int?, a
 * database null reads back as null rather than 0.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace SharedDLL
{
	public class sp_SeeFacrorsListRowcountResult
	{
		
		private System.Nullable<int> _RowCountAll;
		
		public sp_SeeFacrorsListRowcountResult()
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
