// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): a grid column, a field of the rows shown under a header.
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.XtraGrid;

namespace DevExpress.Xpf.Grid
{
    public partial class GridColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty FieldNameProperty = Register("FieldName", typeof(string), null);
        public static readonly DependencyProperty HeaderProperty = Register("Header", typeof(object), null);
        public static readonly DependencyProperty HeaderTemplateProperty = Register("HeaderTemplate", typeof(DataTemplate), null);
        public static readonly DependencyProperty WidthProperty = Register("Width", typeof(GridColumnWidth), new GridColumnWidth(double.NaN));
        public static readonly DependencyProperty VisibleProperty = Register("Visible", typeof(bool), true);
        public static readonly DependencyProperty ReadOnlyProperty = Register("ReadOnly", typeof(bool), false);
        public static readonly DependencyProperty AllowEditingProperty = Register("AllowEditing", typeof(DefaultBoolean), DefaultBoolean.Default);
        public static readonly DependencyProperty AllowSortingProperty = Register("AllowSorting", typeof(DefaultBoolean), DefaultBoolean.Default);
        public static readonly DependencyProperty CellTemplateProperty = Register("CellTemplate", typeof(DataTemplate), null);
        public static readonly DependencyProperty CellDisplayTemplateProperty = Register("CellDisplayTemplate", typeof(DataTemplate), null);
        public static readonly DependencyProperty CellEditTemplateProperty = Register("CellEditTemplate", typeof(DataTemplate), null);
        public static readonly DependencyProperty EditSettingsProperty = Register("EditSettings", typeof(BaseEditSettings), null);
        public static readonly DependencyProperty UnboundTypeProperty = Register("UnboundType", typeof(UnboundColumnType), UnboundColumnType.Bound);
        public static readonly DependencyProperty UnboundExpressionProperty = Register("UnboundExpression", typeof(string), null);
        public static readonly DependencyProperty AllowUnboundExpressionEditorProperty = Register("AllowUnboundExpressionEditor", typeof(bool), false);
        public static readonly DependencyProperty DisplayFormatProperty = Register("DisplayFormat", typeof(string), null);
        public static readonly DependencyProperty SortModeProperty = Register("SortMode", typeof(ColumnSortMode), ColumnSortMode.Default);
        public static readonly DependencyProperty HorizontalHeaderContentAlignmentProperty = Register("HorizontalHeaderContentAlignment", typeof(HorizontalAlignment), HorizontalAlignment.Left);

        private BindingBase binding;

        private static DependencyProperty Register(string name, System.Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(GridColumn), new PropertyMetadata(defaultValue, OnLayoutPropertyChanged));
        }

        private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((GridColumn)d).OnChanged();
        }

        /// <summary>The grid that shows this column, told when a property changes.</summary>
        internal DataControlBase Owner { get; set; }

        internal void OnChanged()
        {
            if (Owner != null)
                Owner.OnColumnChanged(this);
        }

        /// <summary>The name of the row property shown.</summary>
        public string FieldName
        {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public GridColumnWidth Width
        {
            get { return (GridColumnWidth)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        public DefaultBoolean AllowEditing
        {
            get { return (DefaultBoolean)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        public DefaultBoolean AllowSorting
        {
            get { return (DefaultBoolean)GetValue(AllowSortingProperty); }
            set { SetValue(AllowSortingProperty, value); }
        }

        public DataTemplate CellTemplate
        {
            get { return (DataTemplate)GetValue(CellTemplateProperty); }
            set { SetValue(CellTemplateProperty, value); }
        }

        public DataTemplate CellDisplayTemplate
        {
            get { return (DataTemplate)GetValue(CellDisplayTemplateProperty); }
            set { SetValue(CellDisplayTemplateProperty, value); }
        }

        public DataTemplate CellEditTemplate
        {
            get { return (DataTemplate)GetValue(CellEditTemplateProperty); }
            set { SetValue(CellEditTemplateProperty, value); }
        }

        public BaseEditSettings EditSettings
        {
            get { return (BaseEditSettings)GetValue(EditSettingsProperty); }
            set { SetValue(EditSettingsProperty, value); }
        }

        /// <summary>Bound (default): the value comes from FieldName; otherwise from the grid's CustomUnboundColumnData.</summary>
        public UnboundColumnType UnboundType
        {
            get { return (UnboundColumnType)GetValue(UnboundTypeProperty); }
            set { SetValue(UnboundTypeProperty, value); }
        }

        public string UnboundExpression
        {
            get { return (string)GetValue(UnboundExpressionProperty); }
            set { SetValue(UnboundExpressionProperty, value); }
        }

        public bool AllowUnboundExpressionEditor
        {
            get { return (bool)GetValue(AllowUnboundExpressionEditorProperty); }
            set { SetValue(AllowUnboundExpressionEditorProperty, value); }
        }

        public string DisplayFormat
        {
            get { return (string)GetValue(DisplayFormatProperty); }
            set { SetValue(DisplayFormatProperty, value); }
        }

        public ColumnSortMode SortMode
        {
            get { return (ColumnSortMode)GetValue(SortModeProperty); }
            set { SetValue(SortModeProperty, value); }
        }

        public HorizontalAlignment HorizontalHeaderContentAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalHeaderContentAlignmentProperty); }
            set { SetValue(HorizontalHeaderContentAlignmentProperty, value); }
        }

        /// <summary>The column's position among the shown columns, -1 when hidden; setting it moves the column.</summary>
        public int VisibleIndex
        {
            get
            {
                int shownIndex = Owner == null ? -1 : Owner.VisibleIndexOf(this);
                return shownIndex >= 0 || Owner != null && Owner.IsShowing(this) ? shownIndex : RequestedVisibleIndex;
            }
            set
            {
                RequestedVisibleIndex = value;
                if (Owner != null)
                    Owner.MoveTo(this, value);
            }
        }

        internal int RequestedVisibleIndex { get; set; } = -1;

        /// <summary>The shown width, NaN before the column is shown.</summary>
        public double ActualWidth
        {
            get { return Owner == null ? double.NaN : Owner.ActualWidthOf(this); }
        }

        /// <summary>The column's name in the column chooser: its header, else its field name.</summary>
        public object ActualColumnChooserHeaderCaption
        {
            get { return Header ?? FieldName; }
        }

        /// <summary>A binding to the row object used instead of FieldName.</summary>
        public BindingBase Binding
        {
            get { return binding; }
            set
            {
                binding = value;
                OnChanged();
            }
        }

        /// <summary>True when the column's value comes from CustomUnboundColumnData.</summary>
        internal bool IsUnbound
        {
            get { return UnboundType != UnboundColumnType.Bound; }
        }
    }

    public partial class GridColumn
    {
        /// <summary>Raised before an edited value of this column's cell is accepted.</summary>
        public event GridCellValidationEventHandler Validate;

        internal bool RaiseValidate(GridCellValidationEventArgs e)
        {
            if (Validate != null)
                Validate(this, e);
            return e.IsValid;
        }
    }

    /// <summary>A header over a group of columns.</summary>
    [ContentProperty("Columns")]
    public class GridControlBand : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(GridControlBand));

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(GridControlBand));

        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(bool), typeof(GridControlBand), new PropertyMetadata(true, (d, e) => ((GridControlBand)d).OnVisibleChanged((bool)e.NewValue)));

        private readonly ObservableCollectionCore<GridColumn> columns = new ObservableCollectionCore<GridColumn>();

        /// <summary>Shows or hides all the band's columns.</summary>
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        private void OnVisibleChanged(bool visible)
        {
            foreach (GridColumn column in columns)
                column.Visible = visible;
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public ObservableCollectionCore<GridColumn> Columns
        {
            get { return columns; }
        }
    }

    public class GridColumnCollection : ObservableCollectionCore<GridColumn>
    {
        /// <summary>The column with the given Name, or null.</summary>
        public GridColumn GetColumnByName(string name)
        {
            foreach (GridColumn column in this)
            {
                if (column.Name == name)
                    return column;
            }
            return null;
        }

        /// <summary>The column showing the given field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (column.FieldName == fieldName)
                        return column;
                }
                return null;
            }
        }
    }
}
