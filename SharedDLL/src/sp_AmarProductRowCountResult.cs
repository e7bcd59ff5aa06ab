/*
 * Holds one nullable integer column, RowCountAll, mapped through LINQ to SQL attributes to an Int
 * database column.
 */
namespace SharedDLL
{
    public class sp_AmarProductRowCountResult
    {

        private System.Nullable<int> _RowCountAll;

        public sp_AmarProductRowCountResult()
        {
        }

        /// <summary>
        /// Storage names the backing field so LINQ to SQL can fill it directly instead of going
        /// through the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowCountAll", DbType="Int")]
        public System.Nullable<int> RowCountAll
        {
            get
            {
                return this._RowCountAll;
            }
            set
            {
                // Nullable comparison: two nulls count as equal, so null over null skips the
                // assignment.
                if ((this._RowCountAll != value))
                {
                    this._RowCountAll = value;
                }
            }
        }
    }
}
