// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): detail descriptors, the detail grids a master grid shows.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Grid
{
    public abstract class DetailDescriptorBase : ContentControl
    {
    }

    /// <summary>Shows one detail grid.</summary>
    [ContentProperty("DataControl")]
    public class DataControlDetailDescriptor : DetailDescriptorBase
    {
        public static readonly DependencyProperty DataControlProperty =
            DependencyProperty.Register("DataControl", typeof(DataControlBase), typeof(DataControlDetailDescriptor), new PropertyMetadata(null, (d, e) => ((DataControlDetailDescriptor)d).Content = e.NewValue));

        public DataControlBase DataControl
        {
            get { return (DataControlBase)GetValue(DataControlProperty); }
            set { SetValue(DataControlProperty, value); }
        }
    }

    /// <summary>Shows several detail descriptors as tabs.</summary>
    public class TabViewDetailDescriptor : DetailDescriptorBase
    {
        private readonly ObservableCollection<DetailDescriptorBase> detailDescriptors = new ObservableCollection<DetailDescriptorBase>();
        private readonly TabControl tabs = new TabControl();

        public TabViewDetailDescriptor()
        {
            Content = tabs;
            detailDescriptors.CollectionChanged += OnDescriptorsChanged;
        }

        public ObservableCollection<DetailDescriptorBase> DetailDescriptors
        {
            get { return detailDescriptors; }
        }

        private void OnDescriptorsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            tabs.Items.Clear();
            foreach (DetailDescriptorBase descriptor in detailDescriptors)
            {
                DataControlDetailDescriptor single = descriptor as DataControlDetailDescriptor;
                object header = single != null && single.DataControl != null ? (object)single.DataControl.Name : null;
                tabs.Items.Add(new TabItem { Header = header, Content = descriptor });
            }
        }
    }
}
