/*
 * Has the same single-column shape as sp_ChequeMaxIdResult: maxId maps through Storage to a
 * private int? field. The setter assigns only when the new value differs under the lifted Nullable
 * comparison.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SharedDLL
{
    public class sp_ChequePerformanceMaxIdResult
    {
        private System.Nullable<int> _maxId;

        public sp_ChequePerformanceMaxIdResult()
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
