/*
 * Maps a one-column LINQ to SQL result, maxId, onto a private int? field through Storage. A NULL
 * column value arrives as null rather than 0, so callers that need a number must supply a default.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SharedDLL
{
    public class sp_ChequeMaxIdResult
    {
        private System.Nullable<int> _maxId;

        public sp_ChequeMaxIdResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_maxId", DbType = "Int")]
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
