/*
 * Receives a single-row, single-column result through LINQ to SQL; CountAllRow is a nullable int,
 * so a null count stays null, and callers must check HasValue before reading Value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace SharedDLL
{
	public class sp_ReportEditBankOperationRowCountResult
	{
		
		private System.Nullable<int> _CountAllRow;

    public sp_ReportEditBankOperationRowCountResult()
    {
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
