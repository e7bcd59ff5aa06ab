/*
 * Holds the single column AllRowCount from a LINQ to SQL result. Its type is int?, so a NULL count
 * arrives as null, and callers need a default such as AllRowCount ?? 0.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SharedDLL
{
    public class sp_CheckListRowCountResult
    {
        private System.Nullable<int> _AllRowCount;

        public sp_CheckListRowCountResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllRowCount", DbType = "Int")]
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
