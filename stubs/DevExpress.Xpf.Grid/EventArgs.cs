// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): the event data and delegates the grid raises.
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.XtraEditors.DXErrorProvider;

namespace DevExpress.Xpf.Grid
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void GridCellValidationEventHandler(object sender, GridCellValidationEventArgs e);
    public delegate void GridRowValidationEventHandler(object sender, GridRowValidationEventArgs e);
    public delegate void ColumnHeaderClickEventHandler(object sender, ColumnHeaderClickEventArgs e);
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);
    public delegate void GridColumnDataEventHandler(object sender, GridColumnDataEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>A cell's value being changed, or just changed, by the user.</summary>
    public class CellValueChangedEventArgs : RoutedEventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value, object row)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            Row = row;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object Value { get; private set; }

        public object Row { get; private set; }
    }

    /// <summary>A cell value to accept or refuse; a refused value stays in the editor.</summary>
    public class GridCellValidationEventArgs : RoutedEventArgs
    {
        public GridCellValidationEventArgs(int rowHandle, GridColumn column, object value, object row)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            Row = row;
            IsValid = true;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object Value { get; private set; }

        public object Row { get; private set; }

        public bool IsValid { get; set; }

        public object ErrorContent { get; set; }

        public ErrorType ErrorType { get; set; }
    }

    /// <summary>A finished row edit to accept or refuse.</summary>
    public class GridRowValidationEventArgs : RoutedEventArgs
    {
        public GridRowValidationEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
            IsValid = true;
        }

        public int RowHandle { get; private set; }

        public object Row { get; private set; }

        public bool IsValid { get; set; }

        public object ErrorContent { get; set; }

        public ErrorType ErrorType { get; set; }
    }

    public class ColumnHeaderClickEventArgs : RoutedEventArgs
    {
        public ColumnHeaderClickEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }

        /// <summary>Set to false to keep this header click from sorting.</summary>
        public bool AllowSorting { get; set; } = true;
    }

    public class FocusedColumnChangedEventArgs : RoutedEventArgs
    {
    }

    public class SelectedItemChangedEventArgs : RoutedEventArgs
    {
    }

    /// <summary>Asks the handler for (IsGetData) or hands it (IsSetData) the value of an unbound column's cell.</summary>
    public class GridColumnDataEventArgs : EventArgs
    {
        public GridColumnDataEventArgs(GridColumn column, int listSourceRowIndex, bool isGetData, object value)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            IsGetData = isGetData;
            Value = value;
        }

        public GridColumn Column { get; private set; }

        /// <summary>The row's index in ItemsSource.</summary>
        public int ListSourceRowIndex { get; private set; }

        public bool IsGetData { get; private set; }

        public object Value { get; set; }
    }

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
        }

        public GridColumn Column { get; private set; }

        public object Value1 { get; private set; }

        public object Value2 { get; private set; }

        /// <summary>Negative, zero or positive as row 1 goes before, with or after row 2.</summary>
        public int Result { get; set; }

        /// <summary>Set when Result holds the handler's answer.</summary>
        public bool Handled { get; set; }
    }
}
