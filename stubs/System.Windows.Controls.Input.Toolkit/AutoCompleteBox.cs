// Stand-in for System.Windows.Controls.Input.Toolkit (System.Windows.Controls.AutoCompleteBox): a text box that suggests the ItemsSource entries matching the typed text.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace System.Windows.Controls
{
    /// <summary>
    /// A text box with a suggestion list. Typing filters <see cref="ItemsSource"/> to the entries
    /// whose text starts with the typed text (case-insensitive) and shows them below the box;
    /// Down moves into the list, Enter or a click takes the entry: its text goes into Text and the
    /// entry into <see cref="SelectedItem"/>. Escape closes the list.
    /// </summary>
    public class AutoCompleteBox : TextBox
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(AutoCompleteBox), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(object), typeof(AutoCompleteBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((AutoCompleteBox)d).OnSelectedItemChanged(e.OldValue, e.NewValue)));

        /// <summary>Raised when SelectedItem changes (hides the text box's own text-selection event).</summary>
        public static new readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(AutoCompleteBox));

        /// <summary>
        /// Whether the suggestions show is kept only in this private popup; the toolkit's
        /// AutoCompleteBox exposes it as IsDropDownOpen and raises DropDownOpening, DropDownOpened,
        /// DropDownClosing and DropDownClosed around it.
        /// </summary>
        private readonly Popup _popup;
        private readonly ListBox _list;
        private bool _choosing;

        public AutoCompleteBox()
        {
            _list = new ListBox { MaxHeight = 200, MinWidth = 80 };
            _list.PreviewMouseLeftButtonUp += List_PreviewMouseLeftButtonUp;
            _list.PreviewKeyDown += List_PreviewKeyDown;
            _popup = new Popup
            {
                Child = _list,
                PlacementTarget = this,
                Placement = PlacementMode.Bottom,
                StaysOpen = false
            };
        }

        /// <summary>The entries offered as suggestions.</summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>The entry last taken from the list, or the entry whose text equals Text; null otherwise.</summary>
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public new event SelectionChangedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }

        private void OnSelectedItemChanged(object oldItem, object newItem)
        {
            IList removed = oldItem == null ? new object[0] : new[] { oldItem };
            IList added = newItem == null ? new object[0] : new[] { newItem };
            RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, removed, added));
        }

        /// <summary>
        /// An entry's text is always its ToString in the current culture; the toolkit box can take
        /// it from ValueMemberPath or ValueMemberBinding instead.
        /// </summary>
        private static string TextOf(object item)
        {
            return item == null ? string.Empty : Convert.ToString(item, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Suggestions are filtered at once on each text change, with no Populating or Populated
        /// event and no MinimumPopulateDelay, unlike the toolkit box, which raises both events and
        /// lets a Populating handler cancel and supply its own list.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (_choosing)
                return;
            string text = Text ?? string.Empty;
            IEnumerable source = ItemsSource;
            SelectedItem = source == null ? null
                : source.Cast<object>().FirstOrDefault(i => string.Equals(TextOf(i), text, StringComparison.CurrentCultureIgnoreCase));
            if (text.Length == 0 || source == null || !IsKeyboardFocusWithin)
            {
                _popup.IsOpen = false;
                return;
            }
            List<object> matches = source.Cast<object>()
                .Where(i => TextOf(i).StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
                .ToList();
            _list.ItemsSource = matches;
            _popup.MinWidth = ActualWidth;
            _popup.IsOpen = matches.Count > 0;
        }

        private void Choose(object item)
        {
            _popup.IsOpen = false;
            if (item == null)
                return;
            _choosing = true;
            try
            {
                Text = TextOf(item);
                CaretIndex = Text.Length;
            }
            finally
            {
                _choosing = false;
            }
            SelectedItem = item;
            Focus();
        }

        private void List_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var element = e.OriginalSource as DependencyObject;
            var container = element == null ? null : ItemsControl.ContainerFromElement(_list, element) as ListBoxItem;
            if (container != null)
                Choose(_list.ItemContainerGenerator.ItemFromContainer(container));
        }

        private void List_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Choose(_list.SelectedItem);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                _popup.IsOpen = false;
                Focus();
                e.Handled = true;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Handled || !_popup.IsOpen)
                return;
            if (e.Key == Key.Down && _list.Items.Count > 0)
            {
                _list.SelectedIndex = 0;
                var first = _list.ItemContainerGenerator.ContainerFromIndex(0) as ListBoxItem;
                if (first != null)
                    first.Focus();
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                _popup.IsOpen = false;
                e.Handled = true;
            }
        }
    }
}
