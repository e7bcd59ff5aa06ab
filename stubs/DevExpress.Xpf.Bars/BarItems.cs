// Stand-in for DevExpress.Xpf.Bars (DevExpress WPF bars library): menu/ribbon items that show content and raise ItemClick.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : RoutedEventArgs
    {
    }

    /// <summary>Marker of everything a bar, ribbon group or popup menu holds.</summary>
    public interface IBarItem
    {
    }

    public class BarItem : FrameworkContentElement, IBarItem
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(BarItem));

        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(BarItem), new PropertyMetadata(true));

        public static readonly DependencyProperty ContentTemplateProperty =
            DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(BarItem));

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>The template the item's content is shown with.</summary>
        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick as a click on the item would.</summary>
        public void PerformClick()
        {
            if (!IsEnabled)
                return;
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarStaticItem : BarItem
    {
    }

    public class BarSplitButtonItem : BarButtonItem
    {
        public static readonly DependencyProperty PopupControlProperty =
            DependencyProperty.Register("PopupControl", typeof(object), typeof(BarSplitButtonItem));

        /// <summary>The drop-down part, usually a PopupMenu.</summary>
        public object PopupControl
        {
            get { return GetValue(PopupControlProperty); }
            set { SetValue(PopupControlProperty, value); }
        }
    }

    [ContentProperty("Items")]
    public class BarSubItem : BarItem
    {
        private readonly ObservableCollection<IBarItem> items = new ObservableCollection<IBarItem>();

        public ObservableCollection<IBarItem> Items
        {
            get { return items; }
        }
    }

    /// <summary>A placement of an item on a bar.</summary>
    public class BarItemLink : FrameworkContentElement, IBarItem
    {
    }

    public class BarButtonItemLink : BarItemLink
    {
    }
}
