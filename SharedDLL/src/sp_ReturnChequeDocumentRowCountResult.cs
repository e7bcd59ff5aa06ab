/*
 * Carries one Int column, AllRowCount, which LINQ to SQL writes straight into _AllRowCount. The
 * property is Nullable<int>, so a NULL result reads as null, and callers must choose a default
 * such as 0 themselves.
 */
namespace SharedDLL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    public class sp_ReturnChequeDocumentRowCountResult
    {
        
        private System.Nullable<int> _AllRowCount;

        public sp_ReturnChequeDocumentRowCountResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllRowCount", DbType="Int")]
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
