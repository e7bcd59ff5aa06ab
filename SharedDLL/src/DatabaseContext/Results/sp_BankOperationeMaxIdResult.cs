/*
 * Holds the single Int column maxId from a stored-procedure result, mapped by LINQ to SQL onto a
 * nullable int so a NULL value arrives as null rather than 0.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_BankOperationeMaxIdResult
	{
		
		private System.Nullable<int> _maxId;
		
		public sp_BankOperationeMaxIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxId", DbType="Int")]
		public System.Nullable<int> maxId
		{
			get
			{
				return this._maxId;
			}
			set
			{
				if ((this._maxId != value))
				{
					this._maxId = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
