// Stand-in for WPFTaskbarNotifier (ExampleTaskbarNotifier): the notifier window listing its NotifyContent notices.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace WPFTaskbarNotifier
{
    /// <summary>
    /// A notifier whose window lists the notices added to <see cref="NotifyContent"/>, each as a
    /// bold title over its message.
    /// </summary>
    public class ExampleTaskbarNotifier : TaskbarNotifier
    {
        private readonly ObservableCollection<NotifyObject> _notifyContent = new ObservableCollection<NotifyObject>();

        public ExampleTaskbarNotifier()
        {
            var template = new DataTemplate(typeof(NotifyObject));
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 0, 6));
            var title = new FrameworkElementFactory(typeof(TextBlock));
            title.SetBinding(TextBlock.TextProperty, new Binding("Title"));
            title.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
            var message = new FrameworkElementFactory(typeof(TextBlock));
            message.SetBinding(TextBlock.TextProperty, new Binding("Message"));
            message.SetValue(TextBlock.TextWrappingProperty, TextWrapping.Wrap);
            panel.AppendChild(title);
            panel.AppendChild(message);
            template.VisualTree = panel;

            Content = new Border
            {
                Background = SystemColors.InfoBrush,
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(10),
                MinWidth = 250,
                MaxWidth = 350,
                Child = new ItemsControl { ItemsSource = _notifyContent, ItemTemplate = template }
            };
        }

        /// <summary>The notices shown in the window.</summary>
        public ObservableCollection<NotifyObject> NotifyContent
        {
            get { return _notifyContent; }
        }
    }
}
