/*
 * Represents a result row with one nullable integer column, which LINQ to SQL maps to a database
 * Int column.
 */
namespace SharedDLL
{
    
    #region  Store Procedures

    public partial class sp_AmanatKalaAllRowCountResult
    {

        private System.Nullable<int> _RowCountAll;

        public sp_AmanatKalaAllRowCountResult()
        {
        }

        /// <summary>
        /// Storage names the backing field, so LINQ to SQL can fill _RowCountAll directly and skip
        /// the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowCountAll", DbType = "Int")]
        public System.Nullable<int> RowCountAll
        {
            get
            {
                return _RowCountAll;
            }
            set
            {
                // Lifted equality treats two nulls as equal, so setting null again changes
                // nothing.
                if (_RowCountAll != value)
                {
                    _RowCountAll = value;
                }
            }
        }
    }

    #endregion
}
