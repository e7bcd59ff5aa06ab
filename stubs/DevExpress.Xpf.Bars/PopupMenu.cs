// Stand-in for DevExpress.Xpf.Bars (DevExpress WPF bars library): a context menu whose items are bar items.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    public class PopupMenu : ContextMenu
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new MenuItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is MenuItem || item is Separator;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            BarItem barItem = item as BarItem;
            MenuItem menuItem = element as MenuItem;
            if (barItem == null || menuItem == null)
                return;
            // Copied once, not bound: later changes to the bar item's content, enabled state or
            // visibility don't show, unlike DevExpress.
            menuItem.Header = barItem.Content;
            menuItem.IsEnabled = barItem.IsEnabled;
            menuItem.Visibility = barItem.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            menuItem.Click += (s, e) => barItem.PerformClick();
        }
    }
}
