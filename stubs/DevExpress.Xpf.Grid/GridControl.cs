// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): the grid control, ItemsSource rows shown by its view.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Grid
{
    public class GridControl : DataControlBase
    {
        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register("View", typeof(DataViewBase), typeof(GridControl), new PropertyMetadata(null, (d, e) => ((GridControl)d).OnViewChanged((DataViewBase)e.OldValue, (DataViewBase)e.NewValue)));

        public static readonly DependencyProperty RowStyleProperty =
            DependencyProperty.Register("RowStyle", typeof(Style), typeof(GridControl), new PropertyMetadata(null, (d, e) => ((GridControl)d).ApplyOptions()));

        public static readonly DependencyProperty ShowTotalSummaryProperty =
            DependencyProperty.Register("ShowTotalSummary", typeof(bool), typeof(GridControl));

        public static readonly DependencyProperty ExpandMasterRowOnDoubleClickProperty =
            DependencyProperty.Register("ExpandMasterRowOnDoubleClick", typeof(bool), typeof(GridControl));

        public static readonly DependencyProperty DetailDescriptorProperty =
            DependencyProperty.Register("DetailDescriptor", typeof(DetailDescriptorBase), typeof(GridControl), new PropertyMetadata(null, (d, e) => ((GridControl)d).OnDetailDescriptorChanged()));

        private readonly ObservableCollectionCore<GridControlBand> bands = new ObservableCollectionCore<GridControlBand>();
        private readonly DockPanel layout = new DockPanel();

        public GridControl()
        {
            bands.CollectionChanged += OnBandsChanged;
            Content = null;
            layout.Children.Add(Presenter);
            Content = layout;
            View = new TableView();
        }

        public DataViewBase View
        {
            get { return (DataViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public Style RowStyle
        {
            get { return (Style)GetValue(RowStyleProperty); }
            set { SetValue(RowStyleProperty, value); }
        }

        public bool ShowTotalSummary
        {
            get { return (bool)GetValue(ShowTotalSummaryProperty); }
            set { SetValue(ShowTotalSummaryProperty, value); }
        }

        public bool ShowAllTableValuesInFilterPopup { get; set; }

        public bool AllowMRUFilterList { get; set; }

        public bool AllowColumnMRUFilterList { get; set; }

        public bool ExpandMasterRowOnDoubleClick
        {
            get { return (bool)GetValue(ExpandMasterRowOnDoubleClickProperty); }
            set { SetValue(ExpandMasterRowOnDoubleClickProperty, value); }
        }

        /// <summary>Detail grids shown under this grid for its focused row.</summary>
        public DetailDescriptorBase DetailDescriptor
        {
            get { return (DetailDescriptorBase)GetValue(DetailDescriptorProperty); }
            set { SetValue(DetailDescriptorProperty, value); }
        }

        /// <summary>Column groups under a common header; their columns are shown after Columns.</summary>
        public ObservableCollectionCore<GridControlBand> Bands
        {
            get { return bands; }
        }

        /// <summary>The current sort, first key first.</summary>
        public GridSortInfoCollection SortInfo
        {
            // Each read builds a new collection from the presenter's current sort, so adding to or
            // clearing the returned collection changes no sorting in this stub; in DevExpress,
            // SortInfo is the grid's own collection, and editing it re-sorts the rows.
            get
            {
                GridSortInfoCollection sortInfo = new GridSortInfoCollection();
                foreach (SortDescription sort in Presenter.Items.SortDescriptions)
                    sortInfo.Add(new GridSortInfo(sort.PropertyName, sort.Direction));
                return sortInfo;
            }
        }

        internal override DataViewBase ViewCore
        {
            get { return View; }
        }

        internal override IEnumerable<GridColumn> AllColumns()
        {
            return Columns.Concat(bands.SelectMany(b => b.Columns));
        }

        internal override System.Collections.IEnumerable ShownRows()
        {
            TreeListView tree = View as TreeListView;
            return tree != null ? tree.ShownRows(ItemsSource as System.Collections.IEnumerable) : base.ShownRows();
        }

        private void OnViewChanged(DataViewBase oldView, DataViewBase newView)
        {
            if (oldView != null)
            {
                oldView.Attach(null);
                RemoveLogicalChild(oldView);
            }
            if (newView != null)
            {
                newView.Attach(this);
                AddLogicalChild(newView);
                if (newView is TableView)
                    ((TableView)newView).FormatConditions.CollectionChanged += (s, e) => ApplyOptions();
            }
            ShowRows();
            OnViewChanged();
        }

        private void OnBandsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (GridControlBand band in e.NewItems)
                {
                    AddLogicalChild(band);
                    foreach (GridColumn column in band.Columns)
                        Adopt(column);
                    band.Columns.CollectionChanged += (s, a) =>
                    {
                        if (a.NewItems != null)
                        {
                            foreach (GridColumn column in a.NewItems)
                                Adopt(column);
                        }
                        RequestRebuild();
                    };
                }
            }
            RequestRebuild();
        }

        private void OnDetailDescriptorChanged()
        {
            layout.Children.Clear();
            if (DetailDescriptor != null)
            {
                DockPanel.SetDock(DetailDescriptor, Dock.Bottom);
                layout.Children.Add(DetailDescriptor);
            }
            layout.Children.Add(Presenter);
        }
    }

    public class GridSortInfo
    {
        public GridSortInfo(string fieldName, ListSortDirection sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; private set; }

        public ListSortDirection SortOrder { get; private set; }
    }

    public class GridSortInfoCollection : ObservableCollectionCore<GridSortInfo>
    {
    }
}
