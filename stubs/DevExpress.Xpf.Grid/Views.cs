// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): views, the options and events of how a grid shows its rows.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Printing;

namespace DevExpress.Xpf.Grid
{
    public abstract class DataViewBase : Control, IPrintableControl
    {
        public static readonly DependencyProperty AllowEditingProperty = Register("AllowEditing", typeof(bool), true);
        public static readonly DependencyProperty ShowTotalSummaryProperty = Register("ShowTotalSummary", typeof(bool), false);
        public static readonly DependencyProperty NavigationStyleProperty = Register("NavigationStyle", typeof(GridViewNavigationStyle), GridViewNavigationStyle.Cell);
        public static readonly DependencyProperty AllowSortingProperty = Register("AllowSorting", typeof(bool), true);
        public static readonly DependencyProperty AllowColumnMultiSortingProperty = Register("AllowColumnMultiSorting", typeof(bool), true);
        public static readonly DependencyProperty AllowPerPixelScrollingProperty = Register("AllowPerPixelScrolling", typeof(bool), false);
        public static readonly DependencyProperty FadeSelectionOnLostFocusProperty = Register("FadeSelectionOnLostFocus", typeof(bool), true);
        public static readonly DependencyProperty ShowFilterPanelModeProperty = Register("ShowFilterPanelMode", typeof(ShowFilterPanelMode), ShowFilterPanelMode.ShowAlways);
        public static readonly DependencyProperty SearchAsYouTypeProperty = Register("SearchAsYouType", typeof(SearchAsYouType), SearchAsYouType.Default);
        public static readonly DependencyProperty RowCellMenuCustomizationsProperty = Register("RowCellMenuCustomizations", typeof(ObservableCollection<IBarItem>), null);

        public static readonly DependencyProperty FocusedRowProperty =
            DependencyProperty.Register("FocusedRow", typeof(object), typeof(DataViewBase),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DataViewBase)d).OnFocusedRowChanged(e.NewValue)));

        protected static DependencyProperty Register(string name, System.Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(DataViewBase), new PropertyMetadata(defaultValue, OnOptionChanged));
        }

        protected static DependencyProperty Register(string name, System.Type type, System.Type owner, object defaultValue)
        {
            return DependencyProperty.Register(name, type, owner, new PropertyMetadata(defaultValue, OnOptionChanged));
        }

        private static void OnOptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataViewBase view = (DataViewBase)d;
            if (view.DataControl != null)
                view.DataControl.OnViewChanged();
        }

        protected DataViewBase()
        {
            SetValue(RowCellMenuCustomizationsProperty, new ObservableCollection<IBarItem>());
        }

        /// <summary>The grid this view belongs to.</summary>
        public DataControlBase DataControl { get; internal set; }

        public bool AllowEditing
        {
            get { return (bool)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        public bool ShowTotalSummary
        {
            get { return (bool)GetValue(ShowTotalSummaryProperty); }
            set { SetValue(ShowTotalSummaryProperty, value); }
        }

        public GridViewNavigationStyle NavigationStyle
        {
            get { return (GridViewNavigationStyle)GetValue(NavigationStyleProperty); }
            set { SetValue(NavigationStyleProperty, value); }
        }

        public bool AllowSorting
        {
            get { return (bool)GetValue(AllowSortingProperty); }
            set { SetValue(AllowSortingProperty, value); }
        }

        public bool AllowColumnMultiSorting
        {
            get { return (bool)GetValue(AllowColumnMultiSortingProperty); }
            set { SetValue(AllowColumnMultiSortingProperty, value); }
        }

        public bool AllowPerPixelScrolling
        {
            get { return (bool)GetValue(AllowPerPixelScrollingProperty); }
            set { SetValue(AllowPerPixelScrollingProperty, value); }
        }

        public bool FadeSelectionOnLostFocus
        {
            get { return (bool)GetValue(FadeSelectionOnLostFocusProperty); }
            set { SetValue(FadeSelectionOnLostFocusProperty, value); }
        }

        public ShowFilterPanelMode ShowFilterPanelMode
        {
            get { return (ShowFilterPanelMode)GetValue(ShowFilterPanelModeProperty); }
            set { SetValue(ShowFilterPanelModeProperty, value); }
        }

        public SearchAsYouType SearchAsYouType
        {
            get { return (SearchAsYouType)GetValue(SearchAsYouTypeProperty); }
            set { SetValue(SearchAsYouTypeProperty, value); }
        }

        /// <summary>Items shown in the context menu of a row's cells.</summary>
        public ObservableCollection<IBarItem> RowCellMenuCustomizations
        {
            get { return (ObservableCollection<IBarItem>)GetValue(RowCellMenuCustomizationsProperty); }
        }

        /// <summary>The focused row object.</summary>
        public object FocusedRow
        {
            get { return GetValue(FocusedRowProperty); }
            set { SetValue(FocusedRowProperty, value); }
        }

        /// <summary>The handle (shown position) of the focused row, -1 for none.</summary>
        public int FocusedRowHandle
        {
            // With no grid attached this stub gives -1. DevExpress marks "no row" with its own
            // invalid row handle constant (int.MinValue) and keeps negative handles for group
            // rows.
            get { return DataControl == null ? -1 : DataControl.FocusedRowHandle; }
            set
            {
                if (DataControl != null)
                    DataControl.FocusedRowHandle = value;
            }
        }

        public event GridRowValidationEventHandler ValidateRow;

        public event ColumnHeaderClickEventHandler ColumnHeaderClick;

        public event FocusedColumnChangedEventHandler FocusedColumnChanged;

        /// <summary>Moves the focus to the next row.</summary>
        public void MoveNextRow()
        {
            if (DataControl != null && DataControl.FocusedRowHandle < DataControl.VisibleRowCount - 1)
                DataControl.FocusedRowHandle = DataControl.FocusedRowHandle + 1;
        }

        /// <summary>Moves the focus to the previous row.</summary>
        public void MovePrevRow()
        {
            if (DataControl != null && DataControl.FocusedRowHandle > 0)
                DataControl.FocusedRowHandle = DataControl.FocusedRowHandle - 1;
        }

        /// <summary>The shown columns in display order.</summary>
        public IList<GridColumn> VisibleColumns
        {
            get { return DataControl == null ? new List<GridColumn>() : DataControl.VisibleColumnsInOrder(); }
        }

        /// <summary>The selected row objects.</summary>
        public System.Collections.IList SelectedRows
        {
            get { return DataControl == null ? new List<object>() : DataControl.SelectedItems; }
        }

        /// <summary>Shows the view's columns and rows in a print preview window owned by the window of owner.</summary>
        public void ShowPrintPreview(FrameworkElement owner)
        {
            PrintHelper.ShowPrintPreview(owner, new PrintableControlLink(this));
        }

        /// <summary>Moves the focus to the next cell, going on to the next row after the last column.</summary>
        public void MoveNextCell()
        {
            if (DataControl == null)
                return;
            DataGrid grid = DataControl.Presenter;
            if (grid.CurrentColumn == null || grid.CurrentItem == null)
            {
                MoveNextRow();
                return;
            }
            int next = grid.CurrentColumn.DisplayIndex + 1;
            DataGridColumn column = null;
            foreach (DataGridColumn c in grid.Columns)
            {
                if (c.DisplayIndex >= next && c.Visibility == Visibility.Visible && (column == null || c.DisplayIndex < column.DisplayIndex))
                    column = c;
            }
            if (column != null)
            {
                grid.CurrentCell = new DataGridCellInfo(grid.CurrentItem, column);
                return;
            }
            MoveNextRow();
        }

        /// <summary>The headers of the shown columns.</summary>
        public IList<string> GetPrintHeaders()
        {
            return PrintColumns().Select(c => c.Header == null ? c.FieldName : c.Header.ToString()).ToList();
        }

        /// <summary>The shown rows, each as the text of its shown columns' cells.</summary>
        public IEnumerable<IList<string>> GetPrintRows()
        {
            if (DataControl == null)
                yield break;
            List<GridColumn> columns = PrintColumns();
            for (int rowHandle = 0; rowHandle < DataControl.VisibleRowCount; rowHandle++)
            {
                List<string> cells = new List<string>(columns.Count);
                foreach (GridColumn column in columns)
                    cells.Add(FormatCell(DataControl.GetCellValue(rowHandle, column), column));
                yield return cells;
            }
        }

        private List<GridColumn> PrintColumns()
        {
            if (DataControl == null)
                return new List<GridColumn>();
            List<GridColumn> shown = DataControl.VisibleColumnsInOrder();
            return shown.Count > 0 ? shown : DataControl.AllColumns().Where(c => c.Visible).ToList();
        }

        private static string FormatCell(object value, GridColumn column)
        {
            if (value == null)
                return string.Empty;
            string format = column.DisplayFormat;
            if (string.IsNullOrEmpty(format) && column.EditSettings != null)
                format = column.EditSettings.DisplayFormat;
            System.IFormattable formattable = value as System.IFormattable;
            if (!string.IsNullOrEmpty(format) && formattable != null)
                return format.Contains("{0") ? string.Format(CultureInfo.CurrentCulture, format, value) : formattable.ToString(format, CultureInfo.CurrentCulture);
            return value.ToString();
        }

        internal virtual void ApplyTo(DataGrid grid)
        {
            grid.CanUserSortColumns = AllowSorting;
            VirtualizingPanel.SetScrollUnit(grid, AllowPerPixelScrolling ? ScrollUnit.Pixel : ScrollUnit.Item);
            if (ContextMenu != null)
                grid.ContextMenu = ContextMenu;
            else if (RowCellMenuCustomizations != null && RowCellMenuCustomizations.Count > 0 && !(grid.ContextMenu is PopupMenu))
                grid.ContextMenu = new PopupMenu { ItemsSource = RowCellMenuCustomizations };
        }

        internal void Attach(DataControlBase control)
        {
            DataControl = control;
            if (control != null)
                BindingOperations.SetBinding(this, DataContextProperty, new Binding("DataContext") { Source = control });
        }

        private void OnFocusedRowChanged(object row)
        {
            if (DataControl != null && !Equals(DataControl.CurrentItem, row))
                DataControl.CurrentItem = row;
        }

        internal abstract void RaiseCellValueChanged(CellValueChangedEventArgs e);

        internal abstract void RaiseCellValueChanging(CellValueChangedEventArgs e);

        internal void RaiseValidateRow(GridRowValidationEventArgs e)
        {
            ValidateRow?.Invoke(this, e);
        }

        internal void RaiseColumnHeaderClick(ColumnHeaderClickEventArgs e)
        {
            ColumnHeaderClick?.Invoke(this, e);
        }

        internal void RaiseFocusedColumnChanged(FocusedColumnChangedEventArgs e)
        {
            FocusedColumnChanged?.Invoke(this, e);
        }
    }

    public abstract class GridViewBase : DataViewBase
    {
        public static readonly DependencyProperty ShowGroupPanelProperty = Register("ShowGroupPanel", typeof(bool), typeof(GridViewBase), true);
        public static readonly DependencyProperty AllowGroupingProperty = Register("AllowGrouping", typeof(bool), typeof(GridViewBase), true);
        public static readonly DependencyProperty GroupFooterTextFormatProperty = Register("GroupFooterTextFormat", typeof(string), typeof(GridViewBase), null);
        public static readonly DependencyProperty ShowGroupFootersProperty = Register("ShowGroupFooters", typeof(bool), typeof(GridViewBase), false);

        public event CellValueChangedEventHandler CellValueChanged;

        public event CellValueChangedEventHandler CellValueChanging;

        internal override void RaiseCellValueChanged(CellValueChangedEventArgs e)
        {
            CellValueChanged?.Invoke(this, e);
        }

        internal override void RaiseCellValueChanging(CellValueChangedEventArgs e)
        {
            CellValueChanging?.Invoke(this, e);
        }

        public bool ShowGroupPanel
        {
            get { return (bool)GetValue(ShowGroupPanelProperty); }
            set { SetValue(ShowGroupPanelProperty, value); }
        }

        public bool AllowGrouping
        {
            get { return (bool)GetValue(AllowGroupingProperty); }
            set { SetValue(AllowGroupingProperty, value); }
        }

        public string GroupFooterTextFormat
        {
            get { return (string)GetValue(GroupFooterTextFormatProperty); }
            set { SetValue(GroupFooterTextFormatProperty, value); }
        }

        public bool ShowGroupFooters
        {
            get { return (bool)GetValue(ShowGroupFootersProperty); }
            set { SetValue(ShowGroupFootersProperty, value); }
        }
    }
}
