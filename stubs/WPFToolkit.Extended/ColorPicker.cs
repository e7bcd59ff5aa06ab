// Stand-in for WPFToolkit.Extended (Microsoft.Windows.Controls.ColorPicker): a drop-down of colours holding SelectedColor.
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// A drop-down listing the named colours as swatches. Picking one sets SelectedColor; setting
    /// SelectedColor in code selects (or adds) its swatch. SelectedColorChanged carries the old
    /// and new colours.
    /// </summary>
    public class ColorPicker : ComboBox
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            "SelectedColor", typeof(Color), typeof(ColorPicker),
            new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedColorChanged));

        public static readonly RoutedEvent SelectedColorChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedColorChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Color>), typeof(ColorPicker));

        private bool _updating;

        /// <summary>
        /// Fills a plain drop-down with one swatch for each named colour; the toolkit's ColorPicker
        /// instead opens a popup with its own colour palettes and an advanced colour canvas.
        /// </summary>
        public ColorPicker()
        {
            foreach (PropertyInfo property in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
                Items.Add(MakeSwatch((Color)property.GetValue(null, null), property.Name));
            SelectSwatch(SelectedColor);
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<Color> SelectedColorChanged
        {
            add { AddHandler(SelectedColorChangedEvent, value); }
            remove { RemoveHandler(SelectedColorChangedEvent, value); }
        }

        private static ComboBoxItem MakeSwatch(Color color, string name)
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(new Rectangle { Width = 16, Height = 12, Fill = new SolidColorBrush(color), Stroke = Brushes.Gray, Margin = new Thickness(0, 0, 4, 0) });
            panel.Children.Add(new TextBlock { Text = name });
            return new ComboBoxItem { Content = panel, Tag = color };
        }

        private void SelectSwatch(Color color)
        {
            _updating = true;
            try
            {
                ComboBoxItem swatch = Items.OfType<ComboBoxItem>().FirstOrDefault(i => (Color)i.Tag == color);
                if (swatch == null)
                {
                    swatch = MakeSwatch(color, color.ToString());
                    Items.Add(swatch);
                }
                SelectedItem = swatch;
            }
            finally
            {
                _updating = false;
            }
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (ColorPicker)d;
            picker.SelectSwatch((Color)e.NewValue);
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<Color>((Color)e.OldValue, (Color)e.NewValue, SelectedColorChangedEvent));
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!_updating && SelectedItem is ComboBoxItem swatch)
                SelectedColor = (Color)swatch.Tag;
        }
    }
}
