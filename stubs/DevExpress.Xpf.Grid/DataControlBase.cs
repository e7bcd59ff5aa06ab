// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): the data control base, showing ItemsSource rows through an inner WPF DataGrid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Grid
{
    [System.Windows.Markup.ContentProperty("Columns")]
    public abstract class DataControlBase : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(object), typeof(DataControlBase), new PropertyMetadata(null, (d, e) => ((DataControlBase)d).OnItemsSourceChanged()));

        public static readonly DependencyProperty CurrentItemProperty =
            DependencyProperty.Register("CurrentItem", typeof(object), typeof(DataControlBase),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DataControlBase)d).OnCurrentItemChanged(e.OldValue, e.NewValue)));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(DataControlBase),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DataControlBase)d).OnCurrentItemChanged(e.OldValue, e.NewValue)));

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(MultiSelectMode), typeof(DataControlBase), new PropertyMetadata(MultiSelectMode.None, (d, e) => ((DataControlBase)d).ApplyOptions()));

        public static readonly DependencyProperty AutoGenerateColumnsProperty =
            DependencyProperty.Register("AutoGenerateColumns", typeof(AutoGenerateColumnsMode), typeof(DataControlBase), new PropertyMetadata(AutoGenerateColumnsMode.None, (d, e) => ((DataControlBase)d).GenerateColumns()));

        /// <summary>
        /// Only stored; nothing in this stub reads it. In DevExpress it makes generated columns
        /// take their editors and settings from the property types and data annotations.
        /// </summary>
        public static readonly DependencyProperty EnableSmartColumnsGenerationProperty =
            DependencyProperty.Register("EnableSmartColumnsGeneration", typeof(bool), typeof(DataControlBase));

        /// <summary>Lets grids measure to all their rows inside unbounded containers (the stand-in always does).</summary>
        public static bool AllowInfiniteGridSize { get; set; }

        internal readonly GridDataPresenter Presenter;
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private readonly Dictionary<DataGridColumn, GridColumn> columnOf = new Dictionary<DataGridColumn, GridColumn>();
        private bool syncingSelection;
        private bool rebuildPending;
        private GridColumn lastCurrentColumn;

        protected DataControlBase()
        {
            Presenter = new GridDataPresenter(this);
            Presenter.AutoGenerateColumns = false;
            Presenter.CanUserAddRows = false;
            Presenter.CanUserDeleteRows = false;
            Presenter.HeadersVisibility = DataGridHeadersVisibility.Column;
            Presenter.SelectionChanged += OnPresenterSelectionChanged;
            Presenter.CurrentCellChanged += OnPresenterCurrentCellChanged;
            Presenter.CellEditEnding += OnPresenterCellEditEnding;
            Presenter.RowEditEnding += OnPresenterRowEditEnding;
            Presenter.Sorting += OnPresenterSorting;
            Content = Presenter;
            columns.CollectionChanged += OnColumnsCollectionChanged;
            Loaded += (s, e) => RebuildColumns();
        }

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>The focused row object.</summary>
        public object CurrentItem
        {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>The selected row objects.</summary>
        public IList SelectedItems
        {
            get { return Presenter.SelectedItems; }
        }

        public MultiSelectMode SelectionMode
        {
            get { return (MultiSelectMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public AutoGenerateColumnsMode AutoGenerateColumns
        {
            get { return (AutoGenerateColumnsMode)GetValue(AutoGenerateColumnsProperty); }
            set { SetValue(AutoGenerateColumnsProperty, value); }
        }

        public bool EnableSmartColumnsGeneration
        {
            get { return (bool)GetValue(EnableSmartColumnsGenerationProperty); }
            set { SetValue(EnableSmartColumnsGenerationProperty, value); }
        }

        public GridColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>The column of the focused cell.</summary>
        public GridColumn CurrentColumn
        {
            get { return Presenter.CurrentColumn == null ? null : ColumnOf(Presenter.CurrentColumn); }
            set
            {
                DataGridColumn shown = columnOf.Where(p => p.Value == value).Select(p => p.Key).FirstOrDefault();
                if (shown != null && Presenter.CurrentItem != null)
                    Presenter.CurrentCell = new DataGridCellInfo(Presenter.CurrentItem, shown);
            }
        }

        /// <summary>The value of the focused cell.</summary>
        public object CurrentCellValue
        {
            get
            {
                GridColumn column = CurrentColumn;
                return column == null ? null : GetCellValue(Presenter.SelectedIndex, column);
            }
        }

        /// <summary>The number of shown rows.</summary>
        public int VisibleRowCount
        {
            get { return Presenter.Items.Count; }
        }

        /// <summary>The handle of the focused row, -1 when there is none.</summary>
        internal int FocusedRowHandle
        {
            get { return Presenter.SelectedIndex; }
            set
            {
                if (value < 0 || value >= Presenter.Items.Count)
                {
                    Presenter.SelectedIndex = -1;
                    return;
                }
                Presenter.SelectedIndex = value;
                Presenter.ScrollIntoView(Presenter.Items[value]);
            }
        }

        internal abstract DataViewBase ViewCore { get; }

        /// <summary>Raised when the focused row changes.</summary>
        public event SelectedItemChangedEventHandler SelectedItemChanged;

        /// <summary>Asks for or hands over the values of unbound columns.</summary>
        public event GridColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>Compares two rows for a column whose SortMode is Custom.</summary>
        public event CustomColumnSortEventHandler CustomColumnSort;

        /// <summary>The row handle of the row shown at a visible index (the same number: rows are not grouped).</summary>
        public int GetRowHandleByVisibleIndex(int visibleIndex)
        {
            return visibleIndex;
        }

        /// <summary>Whether a row handle is a group row's (never: rows are not grouped).</summary>
        public bool IsGroupRowHandle(int rowHandle)
        {
            // This stays false even after GroupBy has grouped the rows, because here every handle
            // is a plain index into the shown items. In DevExpress, group rows get their own
            // negative handles.
            return false;
        }

        /// <summary>The ItemsSource row at a list index, or null.</summary>
        public object GetRowByListIndex(int listSourceRowIndex)
        {
            return GetListSourceRow(listSourceRowIndex);
        }

        /// <summary>The row object shown at the row handle, or null.</summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < Presenter.Items.Count ? Presenter.Items[rowHandle] : null;
        }

        public object GetCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = columns[fieldName];
            if (column != null)
                return GetCellValue(rowHandle, column);
            return ReadField(GetRow(rowHandle), fieldName);
        }

        public object GetCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
                return null;
            if (column.IsUnbound)
                return GetUnboundValue(row, column);
            return ReadField(row, column.FieldName);
        }

        public void SetCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = columns[fieldName];
            if (column != null)
            {
                SetCellValue(rowHandle, column, value);
                return;
            }
            WriteField(GetRow(rowHandle), fieldName, value);
            RefreshRow(rowHandle);
        }

        public void SetCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
                return;
            if (column.IsUnbound)
                RaiseUnboundData(row, column, false, value);
            else
                WriteField(row, column.FieldName, value);
            RefreshRow(rowHandle);
        }

        /// <summary>The handles of the selected rows.</summary>
        public int[] GetSelectedRowHandles()
        {
            List<int> handles = new List<int>();
            foreach (object item in Presenter.SelectedItems)
            {
                int handle = Presenter.Items.IndexOf(item);
                if (handle >= 0)
                    handles.Add(handle);
            }
            if (handles.Count == 0 && Presenter.SelectedIndex >= 0)
                handles.Add(Presenter.SelectedIndex);
            handles.Sort();
            return handles.ToArray();
        }

        /// <summary>Groups the shown rows by the column's value (groupByColumn false removes that grouping).</summary>
        public void GroupBy(GridColumn column, bool groupByColumn = true)
        {
            if (column == null || string.IsNullOrEmpty(column.FieldName))
                return;
            PropertyGroupDescription existing = Presenter.Items.GroupDescriptions.OfType<PropertyGroupDescription>().FirstOrDefault(g => g.PropertyName == column.FieldName);
            if (!groupByColumn)
            {
                if (existing != null)
                    Presenter.Items.GroupDescriptions.Remove(existing);
                return;
            }
            if (existing != null)
                return;
            if (Presenter.GroupStyle.Count == 0)
                Presenter.GroupStyle.Add(GroupHeaderStyle());
            Presenter.Items.GroupDescriptions.Add(new PropertyGroupDescription(column.FieldName));
        }

        private static GroupStyle GroupHeaderStyle()
        {
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new MultiBinding
            {
                StringFormat = "{0} ({1})",
                Bindings = { new Binding("Name"), new Binding("ItemCount") }
            });
            text.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
            text.SetValue(FrameworkElement.MarginProperty, new Thickness(4, 2, 4, 2));
            return new GroupStyle { HeaderTemplate = new DataTemplate { VisualTree = text } };
        }

        /// <summary>Reads the rows of ItemsSource again.</summary>
        public void RefreshData()
        {
            TreeListView tree = ViewCore as TreeListView;
            if (tree != null)
            {
                tree.ForgetNodes();
                ShowRows();
                return;
            }
            try
            {
                Presenter.CommitEdit(DataGridEditingUnit.Row, true);
                Presenter.Items.Refresh();
            }
            catch (InvalidOperationException)
            {
                // an edit that can't be committed keeps the rows as shown
            }
        }

        /// <summary>Shows a row's values again.</summary>
        public void RefreshRow(int rowHandle)
        {
            // The rowHandle is ignored. All rows are read again through RefreshData, which also
            // commits any pending row edit; DevExpress updates only the given row.
            RefreshData();
        }

        internal bool IsShowing(GridColumn column)
        {
            return columnOf.ContainsValue(column);
        }

        private DataGridColumn ShownColumnOf(GridColumn column)
        {
            return columnOf.Where(p => p.Value == column).Select(p => p.Key).FirstOrDefault();
        }

        /// <summary>The shown columns in display order.</summary>
        internal List<GridColumn> VisibleColumnsInOrder()
        {
            return Presenter.Columns.Where(c => c.Visibility == Visibility.Visible).OrderBy(c => c.DisplayIndex).Select(ColumnOf).Where(c => c != null).ToList();
        }

        internal int VisibleIndexOf(GridColumn column)
        {
            return VisibleColumnsInOrder().IndexOf(column);
        }

        internal double ActualWidthOf(GridColumn column)
        {
            DataGridColumn shown = ShownColumnOf(column);
            return shown == null ? double.NaN : shown.ActualWidth;
        }

        internal void MoveTo(GridColumn column, int visibleIndex)
        {
            DataGridColumn shown = ShownColumnOf(column);
            if (shown == null || visibleIndex < 0)
                return;
            List<GridColumn> visible = VisibleColumnsInOrder();
            if (visibleIndex >= visible.Count)
                visibleIndex = visible.Count - 1;
            if (visibleIndex < 0)
                return;
            DataGridColumn target = ShownColumnOf(visible[visibleIndex]);
            if (target != null)
                shown.DisplayIndex = target.DisplayIndex;
        }

        internal GridColumn ColumnOf(DataGridColumn shown)
        {
            GridColumn column;
            return shown != null && columnOf.TryGetValue(shown, out column) ? column : null;
        }

        internal virtual IEnumerable<GridColumn> AllColumns()
        {
            return columns;
        }

        internal void OnColumnChanged(GridColumn column)
        {
            RequestRebuild();
        }

        internal virtual void OnViewChanged()
        {
            ApplyOptions();
            RequestRebuild();
        }

        /// <summary>The rows given to the inner grid; a tree view shows its expanded nodes instead.</summary>
        internal virtual IEnumerable ShownRows()
        {
            return ItemsSource as IEnumerable;
        }

        internal void ShowRows()
        {
            Presenter.ItemsSource = ShownRows();
        }

        private void OnItemsSourceChanged()
        {
            GenerateColumns();
            ShowRows();
            RequestRebuild();
        }

        private void OnColumnsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (GridColumn column in e.OldItems)
                {
                    column.Owner = null;
                    RemoveLogicalChild(column);
                }
            }
            if (e.NewItems != null)
            {
                foreach (GridColumn column in e.NewItems)
                    Adopt(column);
            }
            RequestRebuild();
        }

        internal void Adopt(GridColumn column)
        {
            column.Owner = this;
            if (column.Parent == null)
                AddLogicalChild(column);
        }

        internal void RequestRebuild()
        {
            if (!IsLoaded)
                return;
            if (rebuildPending)
                return;
            rebuildPending = true;
            Dispatcher.BeginInvoke(DispatcherPriority.DataBind, new Action(RebuildColumns));
        }

        internal void RebuildColumns()
        {
            rebuildPending = false;
            DataViewBase view = ViewCore;
            bool autoWidth = view is TableView && ((TableView)view).AutoWidth || view is TreeListView && ((TreeListView)view).AutoWidth;
            bool viewEditable = view == null || view.AllowEditing;
            Presenter.Columns.Clear();
            columnOf.Clear();
            foreach (GridColumn column in AllColumns())
            {
                DataGridColumn shown = BuildColumn(column, autoWidth, viewEditable);
                columnOf[shown] = column;
                Presenter.Columns.Add(shown);
            }
            foreach (GridColumn column in AllColumns().Where(c => c.RequestedVisibleIndex >= 0).OrderBy(c => c.RequestedVisibleIndex).ToList())
                MoveTo(column, column.RequestedVisibleIndex);
            ApplyOptions();
        }

        private DataGridColumn BuildColumn(GridColumn column, bool autoWidth, bool viewEditable)
        {
            DataGridColumn shown;
            string format = column.DisplayFormat;
            if (string.IsNullOrEmpty(format) && column.EditSettings != null)
                format = column.EditSettings.DisplayFormat;
            TextEditSettings textSettings = column.EditSettings as TextEditSettings;
            if (string.IsNullOrEmpty(format) && textSettings != null && textSettings.MaskType == DevExpress.Xpf.Editors.MaskType.Numeric)
                format = textSettings.Mask;
            DataTemplate display = column.CellTemplate ?? column.CellDisplayTemplate;
            ComboBoxEditSettings combo = column.EditSettings as ComboBoxEditSettings;
            if (display != null || column.CellEditTemplate != null)
            {
                DataGridTemplateColumn templateColumn = new DataGridTemplateColumn();
                templateColumn.CellTemplate = WrapTemplate(display ?? column.CellEditTemplate);
                if (column.CellEditTemplate != null)
                    templateColumn.CellEditingTemplate = WrapTemplate(column.CellEditTemplate);
                shown = templateColumn;
            }
            else if (combo != null && !column.IsUnbound)
            {
                DataGridComboBoxColumn comboColumn = new DataGridComboBoxColumn();
                comboColumn.ItemsSource = combo.ItemsSource;
                comboColumn.DisplayMemberPath = combo.DisplayMember;
                comboColumn.SelectedValuePath = combo.ValueMember;
                comboColumn.SelectedValueBinding = new Binding("Row." + column.FieldName) { Mode = BindingMode.TwoWay };
                shown = comboColumn;
            }
            else
            {
                BindingBase binding = CellBinding(column, format);
                if (column.UnboundType == UnboundColumnType.Boolean || (!column.IsUnbound && FieldType(column.FieldName) == typeof(bool)) || (!column.IsUnbound && FieldType(column.FieldName) == typeof(bool?)))
                    shown = new DataGridCheckBoxColumn { Binding = binding };
                else
                    shown = new DataGridTextColumn { Binding = binding };
            }
            shown.Header = column.Header;
            if (column.HorizontalHeaderContentAlignment != HorizontalAlignment.Left)
            {
                Style headerStyle = new Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
                headerStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, column.HorizontalHeaderContentAlignment));
                shown.HeaderStyle = headerStyle;
            }
            if (column.HeaderTemplate != null)
                shown.HeaderTemplate = column.HeaderTemplate;
            shown.SortMemberPath = column.IsUnbound ? null : column.FieldName;
            // Unbound columns can never be sorted by a header click in this stub, because they get
            // no sort path. The DevExpress grid sorts by unbound columns too, using the values the
            // unbound-data event supplies.
            shown.CanUserSort = column.AllowSorting != DefaultBoolean.False && !column.IsUnbound;
            shown.Visibility = column.Visible ? Visibility.Visible : Visibility.Collapsed;
            shown.IsReadOnly = column.ReadOnly || column.AllowEditing == DefaultBoolean.False
                || (!viewEditable && column.AllowEditing != DefaultBoolean.True)
                || (column.IsUnbound && CustomUnboundColumnData == null);
            GridColumnWidth width = column.Width;
            if (width.IsStar)
                shown.Width = new DataGridLength(width.Value, DataGridLengthUnitType.Star);
            else if (!double.IsNaN(width.Value))
                shown.Width = new DataGridLength(width.Value, autoWidth ? DataGridLengthUnitType.Star : DataGridLengthUnitType.Pixel);
            else if (autoWidth)
                shown.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            return shown;
        }

        private BindingBase CellBinding(GridColumn column, string format)
        {
            Binding given = column.Binding as Binding;
            Binding binding;
            if (given != null)
            {
                string path = given.Path == null || string.IsNullOrEmpty(given.Path.Path) || given.Path.Path == "." ? "Row" : "Row." + given.Path.Path;
                binding = new Binding(path)
                {
                    Converter = given.Converter,
                    ConverterParameter = given.ConverterParameter,
                    Mode = given.Mode,
                    UpdateSourceTrigger = given.UpdateSourceTrigger,
                    StringFormat = given.StringFormat ?? ToStringFormat(format)
                };
            }
            else if (column.IsUnbound)
            {
                binding = new Binding("Row") { Mode = BindingMode.OneWay, Converter = new UnboundValueConverter(this, column), StringFormat = ToStringFormat(format) };
            }
            else
            {
                binding = new Binding("Row." + column.FieldName) { StringFormat = ToStringFormat(format) };
            }
            return binding;
        }

        private static string ToStringFormat(string format)
        {
            if (string.IsNullOrEmpty(format))
                return null;
            return format.Contains("{0") ? format : "{0:" + format + "}";
        }

        private static DataTemplate WrapTemplate(DataTemplate template)
        {
            FrameworkElementFactory presenter = new FrameworkElementFactory(typeof(ContentPresenter));
            presenter.SetBinding(ContentPresenter.ContentProperty, new Binding { Converter = new CellDataConverter() });
            presenter.SetValue(ContentPresenter.ContentTemplateProperty, template);
            return new DataTemplate { VisualTree = presenter };
        }

        private Type FieldType(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return null;
            PropertyDescriptor property = ItemProperties().Find(fieldName, false);
            return property == null ? null : property.PropertyType;
        }

        /// <summary>The properties of the ItemsSource rows.</summary>
        private PropertyDescriptorCollection ItemProperties()
        {
            object source = ItemsSource;
            ITypedList typed = source as ITypedList;
            if (typed != null)
                return typed.GetItemProperties(null);
            IEnumerable items = source as IEnumerable;
            if (items != null)
            {
                Type elementType = source.GetType().GetInterfaces().Concat(new[] { source.GetType() })
                    .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    .Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
                if (elementType != null && elementType != typeof(object))
                    return TypeDescriptor.GetProperties(elementType);
                foreach (object item in items)
                    return item == null ? PropertyDescriptorCollection.Empty : TypeDescriptor.GetProperties(item);
            }
            return PropertyDescriptorCollection.Empty;
        }

        private void GenerateColumns()
        {
            // Any mode other than None behaves the same here: it only adds columns for fields that
            // have none yet and never removes one. DevExpress's RemoveOld mode clears the existing
            // columns before it generates new ones.
            if (AutoGenerateColumns == AutoGenerateColumnsMode.None || ItemsSource == null)
                return;
            foreach (PropertyDescriptor property in ItemProperties())
            {
                if (AllColumns().Any(c => c.FieldName == property.Name))
                    continue;
                if (typeof(IEnumerable).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(string))
                    continue;
                columns.Add(new GridColumn { FieldName = property.Name, Header = property.DisplayName, ReadOnly = property.IsReadOnly });
            }
        }

        internal static object ReadField(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
                return null;
            object value = row;
            foreach (string part in fieldName.Split('.'))
            {
                if (value == null)
                    return null;
                PropertyDescriptor property = TypeDescriptor.GetProperties(value).Find(part, false);
                if (property == null)
                    return null;
                value = property.GetValue(value);
            }
            return value;
        }

        internal static void WriteField(object row, string fieldName, object value)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
                return;
            int dot = fieldName.LastIndexOf('.');
            if (dot > 0)
            {
                row = ReadField(row, fieldName.Substring(0, dot));
                fieldName = fieldName.Substring(dot + 1);
                if (row == null)
                    return;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            if (property == null || property.IsReadOnly)
                return;
            property.SetValue(row, ChangeType(value, property.PropertyType));
        }

        private static object ChangeType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string && ((string)value).Length == 0 && target != type)
                return null;
            TypeConverter converter = TypeDescriptor.GetConverter(target);
            if (converter.CanConvertFrom(value.GetType()))
                return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        private object GetListSourceRow(int listSourceRowIndex)
        {
            IList list = ItemsSource as IList;
            if (list != null)
                return listSourceRowIndex >= 0 && listSourceRowIndex < list.Count ? list[listSourceRowIndex] : null;
            IEnumerable items = ItemsSource as IEnumerable;
            if (items == null || listSourceRowIndex < 0)
                return null;
            return items.Cast<object>().Skip(listSourceRowIndex).FirstOrDefault();
        }

        private int ListSourceIndexOf(object row)
        {
            IList list = ItemsSource as IList;
            if (list != null)
                return list.IndexOf(row);
            IEnumerable items = ItemsSource as IEnumerable;
            if (items == null)
                return -1;
            int index = 0;
            foreach (object item in items)
            {
                if (Equals(item, row))
                    return index;
                index++;
            }
            return -1;
        }

        internal object GetUnboundValue(object row, GridColumn column)
        {
            return RaiseUnboundData(row, column, true, null);
        }

        private object RaiseUnboundData(object row, GridColumn column, bool isGetData, object value)
        {
            GridColumnDataEventHandler handler = CustomUnboundColumnData;
            if (handler == null)
                return null;
            GridColumnDataEventArgs e = new GridColumnDataEventArgs(column, ListSourceIndexOf(row), isGetData, value);
            handler(this, e);
            return e.Value;
        }

        internal void ApplyOptions()
        {
            // Any mode other than None gives extended selection of whole rows, and the selection
            // unit is always the full row. The DevExpress grid can also select single cells, which
            // this stub never does.
            Presenter.SelectionMode = SelectionMode == MultiSelectMode.None ? DataGridSelectionMode.Single : DataGridSelectionMode.Extended;
            Presenter.SelectionUnit = DataGridSelectionUnit.FullRow;
            DataViewBase view = ViewCore;
            if (view == null)
                return;
            view.ApplyTo(Presenter);
        }

        private void OnCurrentItemChanged(object oldItem, object newItem)
        {
            if (syncingSelection)
                return;
            syncingSelection = true;
            try
            {
                CurrentItem = newItem;
                SelectedItem = newItem;
                if (!Equals(Presenter.SelectedItem, newItem))
                    Presenter.SelectedItem = newItem;
                if (ViewCore != null)
                    ViewCore.FocusedRow = newItem;
            }
            finally
            {
                syncingSelection = false;
            }
            // The event args are built empty, so handlers must read CurrentItem for the new row.
            // The DevExpress args carry both the old and the new item.
            SelectedItemChanged?.Invoke(this, new SelectedItemChangedEventArgs());
        }

        private void OnPresenterSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != Presenter)
                return;
            object item = Presenter.SelectedItem;
            if (!Equals(CurrentItem, item))
                CurrentItem = item;
        }

        private void OnPresenterCurrentCellChanged(object sender, EventArgs e)
        {
            GridColumn column = CurrentColumn;
            if (column == lastCurrentColumn)
                return;
            GridColumn old = lastCurrentColumn;
            lastCurrentColumn = column;
            if (ViewCore != null)
                ViewCore.RaiseFocusedColumnChanged(new FocusedColumnChangedEventArgs());
        }

        private void OnPresenterCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction != DataGridEditAction.Commit)
                return;
            GridColumn column = ColumnOf(e.Column);
            if (column == null)
                return;
            object row = e.Row.Item;
            int rowHandle = Presenter.Items.IndexOf(row);
            object value = EditorValue(e.EditingElement);
            GridCellValidationEventArgs validation = new GridCellValidationEventArgs(rowHandle, column, value, row);
            if (!column.RaiseValidate(validation))
            {
                e.Cancel = true;
                if (validation.ErrorContent != null)
                    e.EditingElement.ToolTip = validation.ErrorContent;
                return;
            }
            DataViewBase view = ViewCore;
            if (view != null)
                view.RaiseCellValueChanging(new CellValueChangedEventArgs(rowHandle, column, value, row));
            if (column.IsUnbound)
                RaiseUnboundData(row, column, false, value);
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                if (view != null)
                    view.RaiseCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, GetCellValue(rowHandle, column), row));
            }));
        }

        private static object EditorValue(FrameworkElement editor)
        {
            TextBox text = editor as TextBox;
            if (text != null)
                return text.Text;
            CheckBox check = editor as CheckBox;
            if (check != null)
                return check.IsChecked;
            ComboBox combo = editor as ComboBox;
            if (combo != null)
                return combo.SelectedValue ?? combo.Text;
            // Editors of template columns, and any other editor, give null here. For those cells,
            // validation and CellValueChanging see a null value, whereas DevExpress passes them
            // the edited value.
            return null;
        }

        private void OnPresenterRowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            if (e.EditAction != DataGridEditAction.Commit || ViewCore == null)
                return;
            GridRowValidationEventArgs validation = new GridRowValidationEventArgs(Presenter.Items.IndexOf(e.Row.Item), e.Row.Item);
            ViewCore.RaiseValidateRow(validation);
            if (!validation.IsValid)
            {
                e.Cancel = true;
                if (validation.ErrorContent != null)
                    e.Row.ToolTip = validation.ErrorContent;
            }
        }

        private void OnPresenterSorting(object sender, DataGridSortingEventArgs e)
        {
            GridColumn column = ColumnOf(e.Column);
            if (column == null)
                return;
            ColumnHeaderClickEventArgs click = new ColumnHeaderClickEventArgs(column);
            if (ViewCore != null)
                ViewCore.RaiseColumnHeaderClick(click);
            if (!click.AllowSorting)
            {
                e.Handled = true;
                return;
            }
            if (column.SortMode != DevExpress.XtraGrid.ColumnSortMode.Custom || CustomColumnSort == null)
                return;
            // Custom sorting needs the default view of the rows to be a ListCollectionView. For
            // any other source, CustomColumnSort is not raised and the inner grid's ordinary sort
            // runs instead; DevExpress applies custom sorting whatever the source.
            ListCollectionView view = CollectionViewSource.GetDefaultView(Presenter.ItemsSource) as ListCollectionView;
            if (view == null)
                return;
            e.Handled = true;
            System.ComponentModel.ListSortDirection direction = e.Column.SortDirection == System.ComponentModel.ListSortDirection.Ascending
                ? System.ComponentModel.ListSortDirection.Descending
                : System.ComponentModel.ListSortDirection.Ascending;
            view.CustomSort = new CustomColumnComparer(this, column, direction);
            foreach (DataGridColumn other in Presenter.Columns)
                other.SortDirection = null;
            e.Column.SortDirection = direction;
        }

        internal int CompareCustom(GridColumn column, object row1, object row2, System.ComponentModel.ListSortDirection direction)
        {
            object value1 = column.IsUnbound ? GetUnboundValue(row1, column) : ReadField(row1, column.FieldName);
            object value2 = column.IsUnbound ? GetUnboundValue(row2, column) : ReadField(row2, column.FieldName);
            CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(column, value1, value2);
            CustomColumnSort(this, e);
            int result = e.Handled ? e.Result : Comparer.Default.Compare(value1, value2);
            return direction == System.ComponentModel.ListSortDirection.Ascending ? result : -result;
        }

        private sealed class CustomColumnComparer : IComparer
        {
            private readonly DataControlBase grid;
            private readonly GridColumn column;
            private readonly System.ComponentModel.ListSortDirection direction;

            public CustomColumnComparer(DataControlBase grid, GridColumn column, System.ComponentModel.ListSortDirection direction)
            {
                this.grid = grid;
                this.column = column;
                this.direction = direction;
            }

            public int Compare(object x, object y)
            {
                return grid.CompareCustom(column, x, y, direction);
            }
        }

        private sealed class UnboundValueConverter : IValueConverter
        {
            private readonly DataControlBase grid;
            private readonly GridColumn column;

            public UnboundValueConverter(DataControlBase grid, GridColumn column)
            {
                this.grid = grid;
                this.column = column;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return grid.GetUnboundValue(value, column);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return Binding.DoNothing;
            }
        }

        private sealed class CellDataConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                RowData rowData = value as RowData;
                if (rowData == null)
                    return value;
                return new GridCellData(rowData);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return Binding.DoNothing;
            }
        }
    }

    /// <summary>The inner WPF grid: rows are RowControls whose data context is a RowData.</summary>
    internal class GridDataPresenter : DataGrid
    {
        private readonly DataControlBase owner;

        public GridDataPresenter(DataControlBase owner)
        {
            this.owner = owner;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RowControl();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RowControl;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            DataGridRow row = element as DataGridRow;
            if (row == null || item == CollectionView.NewItemPlaceholder)
                return;
            RowData data = new RowData(item, Items.IndexOf(item));
            row.DataContext = data;
            row.Header = data;
        }
    }
}
