/*
 * Receives one result row with a single nullable maxId column through LINQ to SQL; a SQL null
 * arrives as null, so callers must check HasValue before reading Value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace SharedDLL
{
	public class sp_RecivePaytMaxIdResult
	{
		
		private System.Nullable<int> _maxId;

    public sp_RecivePaytMaxIdResult()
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
