// Stand-in for DevExpress.Data (DevExpress data library): enums the grid columns use.
namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        Boolean,
        Object
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        Custom
    }
}
