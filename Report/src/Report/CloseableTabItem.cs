using System.Windows;
using System.Windows.Controls;
using Report.Class;

namespace Report
{
    /// <summary>
    /// A tab whose header is a CloseableHeader: the label shows the tab's title and the close
    /// button removes the tab from the tab control that holds it.
    /// </summary>
    public class CloseableTabItem : TabItem
    {
        private readonly CloseableHeader closableTabHeader = new CloseableHeader();

        public CloseableTabItem()
        {
            closableTabHeader.button_close.Click += button_close_Click;
            Header = closableTabHeader;
        }

        /// <summary>
        /// The text shown in the tab's header.
        /// </summary>
        public string Title
        {
            get { return closableTabHeader.label_TabTitle.Content as string; }
            set { closableTabHeader.label_TabTitle.Content = value; }
        }

        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(this);
            if (owner != null)
                owner.Items.Remove(this);
        }
    }
}
