/*
 * Carries one Int column, CountAllRow, which LINQ to SQL writes straight into the field named by
 * Storage. A NULL in that column leaves the property null, not 0.
 */
namespace SharedDLL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    public class sp_ReportEditRecievePayRowCountResult
    {
        private System.Nullable<int> _CountAllRow;

        public sp_ReportEditRecievePayRowCountResult()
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
