using System.Windows;
using System.Windows.Controls;

namespace SharedDLL.fld_Control.fld_OnDemandControl
{
    /// <summary>
    /// A tab whose header shows a title and a close button; the button removes the tab from the
    /// tab control that holds it.
    /// </summary>
    public class CloseableTabItem : TabItem
    {
        private readonly TextBlock titleText = new TextBlock();

        public CloseableTabItem()
        {
            Button closeButton = new Button();
            closeButton.Content = "X";
            closeButton.Width = 18;
            closeButton.Height = 18;
            closeButton.Margin = new Thickness(4, 0, 0, 0);
            closeButton.Click += closeButton_Click;
            titleText.VerticalAlignment = VerticalAlignment.Center;
            StackPanel header = new StackPanel();
            header.Orientation = Orientation.Horizontal;
            header.Children.Add(titleText);
            header.Children.Add(closeButton);
            Header = header;
        }

        /// <summary>
        /// The text shown in the tab's header.
        /// </summary>
        public string Title
        {
            get { return titleText.Text; }
            set { titleText.Text = value; }
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(this);
            if (owner != null)
                owner.Items.Remove(this);
        }
    }
}
