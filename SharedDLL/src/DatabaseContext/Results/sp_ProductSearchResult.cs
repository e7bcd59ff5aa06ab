/*
 * Holds one result row for LINQ to SQL with a single nullable Product_ID, unlike the NOT NULL
 * mapping in the other product results, so rows with a NULL id still load.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProductSearchResult
	{
		
		private System.Nullable<int> _Product_ID;
		
		public sp_ProductSearchResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int")]
		public System.Nullable<int> Product_ID
		{
			get
			{
				return this._Product_ID;
			}
			set
			{
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
