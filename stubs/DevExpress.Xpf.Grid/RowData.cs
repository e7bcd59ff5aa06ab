// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): what a grid row and a cell template see as their data.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A row handle: the row's position in the grid's shown (sorted) rows.</summary>
    public class RowHandle
    {
        public RowHandle(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }
    }

    /// <summary>The data context of a row: the row object and its handle.</summary>
    public class RowData
    {
        public RowData(object row, int rowHandle)
        {
            Row = row;
            RowHandle = new RowHandle(rowHandle);
        }

        public object Row { get; private set; }

        public RowHandle RowHandle { get; private set; }
    }

    /// <summary>The data context of a cell template.</summary>
    public class GridCellData
    {
        public GridCellData(RowData rowData)
        {
            RowData = rowData;
        }

        public RowData RowData { get; private set; }
    }

    /// <summary>A shown row; a row style targets this type.</summary>
    public class RowControl : DataGridRow
    {
    }
}
