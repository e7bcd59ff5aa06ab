using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace AsanControls
{
    /// <summary>
    /// The program's date picker. The date is shown and typed in the Persian (solar hijri)
    /// calendar as yyyy/MM/dd, and a drop-down month calendar lets the user pick a day. The value
    /// is given back as a Gregorian DateTime in SelectedDateTime (and the same value in
    /// SelectedDate); null means no date is selected.
    /// </summary>
    public class AsanDatePicker : UserControl
    {
        private static readonly PersianCalendar Persian = new PersianCalendar();

        private static readonly string[] MonthNames =
        {
            "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور",
            "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند"
        };

        /// <summary>
        /// Week days from Saturday, the first day of the Persian week, to Friday.
        /// </summary>
        private static readonly string[] DayNames = { "ش", "ی", "د", "س", "چ", "پ", "ج" };

        public static readonly DependencyProperty SelectedDateTimeProperty = DependencyProperty.Register(
            "SelectedDateTime", typeof(DateTime?), typeof(AsanDatePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedDateTimeChanged));

        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register(
            "SelectedDate", typeof(DateTime?), typeof(AsanDatePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedDateChanged));

        public static readonly DependencyProperty MinDateProperty = DependencyProperty.Register(
            "MinDate", typeof(DateTime), typeof(AsanDatePicker),
            new PropertyMetadata(Persian.MinSupportedDateTime, OnRangeChanged));

        public static readonly DependencyProperty MaxDateProperty = DependencyProperty.Register(
            "MaxDate", typeof(DateTime), typeof(AsanDatePicker),
            new PropertyMetadata(Persian.MaxSupportedDateTime, OnRangeChanged));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            "IsReadOnly", typeof(bool), typeof(AsanDatePicker),
            new PropertyMetadata(false, OnIsReadOnlyChanged));

        public static readonly RoutedEvent SelectedDateTimeChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedDateTimeChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<DateTime?>), typeof(AsanDatePicker));

        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(AsanDatePicker));

        public static readonly RoutedEvent DropDownClosedEvent = EventManager.RegisterRoutedEvent(
            "DropDownClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AsanDatePicker));

        private readonly TextBox _text;
        private readonly Button _button;
        private readonly Popup _popup;
        private readonly TextBlock _title;
        private readonly Button[] _days = new Button[42];

        // The month the drop-down calendar shows.
        private int _shownYear;
        private int _shownMonth;

        public AsanDatePicker()
        {
            Focusable = true;
            IsTabStop = false;

            var root = new Grid();
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            _text = new TextBox
            {
                FlowDirection = FlowDirection.LeftToRight,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center,
                MaxLength = 10
            };
            _text.PreviewTextInput += Text_PreviewTextInput;
            _text.KeyDown += Text_KeyDown;
            _text.LostKeyboardFocus += (s, e) => CommitText();
            root.Children.Add(_text);

            _button = new Button
            {
                Content = "▼",
                FontSize = 9,
                Padding = new Thickness(4, 0, 4, 0),
                Focusable = false
            };
            Grid.SetColumn(_button, 1);
            _button.Click += (s, e) => OpenDropDown();
            root.Children.Add(_button);

            _popup = new Popup
            {
                PlacementTarget = root,
                Placement = PlacementMode.Bottom,
                StaysOpen = false,
                Child = BuildCalendar(out _title)
            };
            // While the calendar is open a click on the button only closes it; the button must not
            // open it again in the same click.
            _popup.Opened += (s, e) => _button.IsHitTestVisible = false;
            _popup.Closed += Popup_Closed;
            root.Children.Add(_popup);

            Content = root;
        }

        /// <summary>
        /// The chosen date and time, or null when no date is selected.
        /// </summary>
        public DateTime? SelectedDateTime
        {
            get { return (DateTime?)GetValue(SelectedDateTimeProperty); }
            set { SetValue(SelectedDateTimeProperty, value); }
        }

        /// <summary>
        /// The same value as SelectedDateTime, under the name the bound forms use.
        /// </summary>
        public DateTime? SelectedDate
        {
            get { return (DateTime?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        /// <summary>
        /// The first day the user may pick or type; the time part is ignored.
        /// </summary>
        public DateTime MinDate
        {
            get { return (DateTime)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }

        /// <summary>
        /// The last day the user may pick or type; the time part is ignored.
        /// </summary>
        public DateTime MaxDate
        {
            get { return (DateTime)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }

        /// <summary>
        /// When true the date is shown but cannot be typed or picked.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// The position of the selected day in its Persian year, counted from 1 (1 Farvardin is 1),
        /// or -1 when no date is selected.
        /// </summary>
        public int SelectedIndex
        {
            get { return SelectedDateTime.HasValue ? Persian.GetDayOfYear(SelectedDateTime.Value) : -1; }
        }

        /// <summary>
        /// Raised whenever the selected date changes, by the user or by code.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<DateTime?> SelectedDateTimeChanged
        {
            add { AddHandler(SelectedDateTimeChangedEvent, value); }
            remove { RemoveHandler(SelectedDateTimeChangedEvent, value); }
        }

        /// <summary>
        /// Raised together with SelectedDateTimeChanged; the removed and added items are the old
        /// and the new date (empty when that value is null).
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }

        /// <summary>
        /// Raised when the drop-down calendar closes, whether a day was picked or not.
        /// </summary>
        public event RoutedEventHandler DropDownClosed
        {
            add { AddHandler(DropDownClosedEvent, value); }
            remove { RemoveHandler(DropDownClosedEvent, value); }
        }

        /// <summary>
        /// Focus given to the picker goes on to its text box, so the date can be typed at once.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this)
            {
                _text.Focus();
            }
        }

        private static void OnSelectedDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (AsanDatePicker)d;
            var oldValue = (DateTime?)e.OldValue;
            var newValue = (DateTime?)e.NewValue;
            picker.SetCurrentValue(SelectedDateProperty, newValue);
            picker.ShowText();
            if (picker._popup.IsOpen)
            {
                picker.ShowMonth(picker._shownYear, picker._shownMonth);
            }
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<DateTime?>(oldValue, newValue, SelectedDateTimeChangedEvent));
            IList removed = oldValue.HasValue ? new object[] { oldValue.Value } : new object[0];
            IList added = newValue.HasValue ? new object[] { newValue.Value } : new object[0];
            picker.RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, removed, added));
        }

        private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.SetCurrentValue(SelectedDateTimeProperty, (DateTime?)e.NewValue);
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (AsanDatePicker)d;
            if (picker._popup.IsOpen)
            {
                picker.ShowMonth(picker._shownYear, picker._shownMonth);
            }
        }

        private static void OnIsReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (AsanDatePicker)d;
            bool readOnly = (bool)e.NewValue;
            picker._text.IsReadOnly = readOnly;
            picker._button.IsEnabled = !readOnly;
            if (readOnly)
            {
                picker._popup.IsOpen = false;
            }
        }

        private FrameworkElement BuildCalendar(out TextBlock title)
        {
            var panel = new StackPanel { Margin = new Thickness(4) };

            var header = new DockPanel { Margin = new Thickness(0, 0, 0, 4) };
            // In a right-to-left window the right-hand buttons go back and the left-hand ones
            // forward, as in a Persian calendar.
            header.Children.Add(HeaderButton("«", Dock.Left, () => ShowMonth(_shownYear - 1, _shownMonth)));
            header.Children.Add(HeaderButton("‹", Dock.Left, () => StepMonth(-1)));
            header.Children.Add(HeaderButton("»", Dock.Right, () => ShowMonth(_shownYear + 1, _shownMonth)));
            header.Children.Add(HeaderButton("›", Dock.Right, () => StepMonth(1)));
            title = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                FontWeight = FontWeights.Bold
            };
            header.Children.Add(title);
            panel.Children.Add(header);

            var names = new UniformGrid { Columns = 7, Rows = 1 };
            foreach (string name in DayNames)
            {
                names.Children.Add(new TextBlock { Text = name, HorizontalAlignment = HorizontalAlignment.Center, Foreground = Brushes.Gray });
            }
            panel.Children.Add(names);

            var days = new UniformGrid { Columns = 7, Rows = 6 };
            for (int i = 0; i < _days.Length; i++)
            {
                var day = new Button
                {
                    Focusable = false,
                    MinWidth = 28,
                    MinHeight = 24,
                    Margin = new Thickness(1),
                    Background = Brushes.Transparent,
                    BorderBrush = Brushes.Transparent
                };
                day.Click += Day_Click;
                _days[i] = day;
                days.Children.Add(day);
            }
            panel.Children.Add(days);

            return new Border
            {
                Background = SystemColors.WindowBrush,
                BorderBrush = SystemColors.ActiveBorderBrush,
                BorderThickness = new Thickness(1),
                Child = panel
            };
        }

        private Button HeaderButton(string text, Dock dock, Action action)
        {
            var button = new Button
            {
                Content = text,
                Focusable = false,
                MinWidth = 24,
                Background = Brushes.Transparent,
                BorderBrush = Brushes.Transparent
            };
            DockPanel.SetDock(button, dock);
            button.Click += (s, e) => action();
            return button;
        }

        private void OpenDropDown()
        {
            if (IsReadOnly || _popup.IsOpen)
            {
                return;
            }
            CommitText();
            DateTime shown = SelectedDateTime ?? DateTime.Today;
            if (shown < Persian.MinSupportedDateTime)
            {
                shown = Persian.MinSupportedDateTime;
            }
            ShowMonth(Persian.GetYear(shown), Persian.GetMonth(shown));
            _popup.IsOpen = true;
        }

        private void StepMonth(int step)
        {
            int month = _shownMonth + step;
            int year = _shownYear;
            if (month < 1)
            {
                month = 12;
                year--;
            }
            else if (month > 12)
            {
                month = 1;
                year++;
            }
            ShowMonth(year, month);
        }

        /// <summary>
        /// Fills the day buttons with the given Persian month. A month outside the range the
        /// Persian calendar supports leaves the calendar as it was.
        /// </summary>
        private void ShowMonth(int year, int month)
        {
            DateTime first;
            int daysInMonth;
            try
            {
                first = Persian.ToDateTime(year, month, 1, 0, 0, 0, 0);
                daysInMonth = Persian.GetDaysInMonth(year, month);
                Persian.ToDateTime(year, month, daysInMonth, 0, 0, 0, 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            _shownYear = year;
            _shownMonth = month;
            _title.Text = MonthNames[month - 1] + " " + year.ToString(CultureInfo.InvariantCulture);

            // Saturday is the first column.
            int offset = ((int)first.DayOfWeek + 1) % 7;
            DateTime? selected = SelectedDateTime;
            DateTime today = DateTime.Today;
            for (int i = 0; i < _days.Length; i++)
            {
                Button button = _days[i];
                int dayNumber = i - offset + 1;
                if (dayNumber < 1 || dayNumber > daysInMonth)
                {
                    button.Visibility = Visibility.Hidden;
                    button.Tag = null;
                    continue;
                }
                DateTime date = first.AddDays(dayNumber - 1);
                button.Visibility = Visibility.Visible;
                button.Tag = date;
                button.Content = dayNumber.ToString(CultureInfo.InvariantCulture);
                button.IsEnabled = IsInRange(date);
                bool isSelected = selected.HasValue && selected.Value.Date == date;
                button.Background = isSelected ? SystemColors.HighlightBrush : Brushes.Transparent;
                button.Foreground = isSelected ? SystemColors.HighlightTextBrush : (i % 7 == 6 ? Brushes.Red : SystemColors.ControlTextBrush);
                button.BorderBrush = date == today ? SystemColors.HighlightBrush : Brushes.Transparent;
            }
        }

        private void Day_Click(object sender, RoutedEventArgs e)
        {
            object tag = ((Button)sender).Tag;
            if (tag == null)
            {
                return;
            }
            SelectByUser((DateTime)tag);
            _popup.IsOpen = false;
            _text.Focus();
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
            _button.IsHitTestVisible = true;
            RaiseEvent(new RoutedEventArgs(DropDownClosedEvent, this));
        }

        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F4 || (e.SystemKey == Key.Down && (Keyboard.Modifiers & ModifierKeys.Alt) != 0))
            {
                if (_popup.IsOpen)
                {
                    _popup.IsOpen = false;
                }
                else
                {
                    OpenDropDown();
                }
                e.Handled = true;
            }
            else if (e.Key == Key.Escape && _popup.IsOpen)
            {
                _popup.IsOpen = false;
                e.Handled = true;
            }
            else if (e.Key == Key.Return)
            {
                CommitText();
            }
        }

        /// <summary>
        /// Only digits (Latin or Persian) and date separators can be typed.
        /// </summary>
        private void Text_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            foreach (char c in e.Text)
            {
                if (DigitValue(c) < 0 && c != '/' && c != '-')
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Takes the typed text as the date. Empty text clears the date; text that is not a valid
        /// Persian date inside MinDate..MaxDate is replaced by the current date again.
        /// </summary>
        private void CommitText()
        {
            string text = _text.Text.Trim();
            if (text == FormatDate(SelectedDateTime))
            {
                return;
            }
            if (text.Length == 0)
            {
                SetCurrentValue(SelectedDateTimeProperty, null);
                return;
            }
            DateTime date;
            if (TryParseDate(text, out date) && IsInRange(date))
            {
                SelectByUser(date);
            }
            ShowText();
        }

        /// <summary>
        /// Selects a day chosen by the user, keeping the time of day of the previous value.
        /// </summary>
        private void SelectByUser(DateTime day)
        {
            DateTime? old = SelectedDateTime;
            DateTime value = day.Date + (old.HasValue ? old.Value.TimeOfDay : TimeSpan.Zero);
            SetCurrentValue(SelectedDateTimeProperty, value);
        }

        private bool IsInRange(DateTime date)
        {
            return date.Date >= MinDate.Date && date.Date <= MaxDate.Date;
        }

        private void ShowText()
        {
            _text.Text = FormatDate(SelectedDateTime);
        }

        private static string FormatDate(DateTime? value)
        {
            if (!value.HasValue || value.Value < Persian.MinSupportedDateTime)
            {
                return "";
            }
            DateTime date = value.Value;
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}/{1:00}/{2:00}",
                Persian.GetYear(date), Persian.GetMonth(date), Persian.GetDayOfMonth(date));
        }

        /// <summary>
        /// Reads a Persian date typed as year/month/day (also with '-' between the parts, or as
        /// eight digits yyyyMMdd), in Latin or Persian digits.
        /// </summary>
        private static bool TryParseDate(string text, out DateTime date)
        {
            date = DateTime.MinValue;
            var digits = new char[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                int value = DigitValue(text[i]);
                digits[i] = value >= 0 ? (char)('0' + value) : text[i];
            }
            string normal = new string(digits);
            string[] parts = normal.Split(new[] { '/', '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 1 && normal.Length == 8)
            {
                parts = new[] { normal.Substring(0, 4), normal.Substring(4, 2), normal.Substring(6, 2) };
            }
            if (parts.Length != 3)
            {
                return false;
            }
            int year, month, day;
            if (!int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out year)
                || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out month)
                || !int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out day))
            {
                return false;
            }
            try
            {
                if (month < 1 || month > 12 || day < 1 || day > Persian.GetDaysInMonth(year, month))
                {
                    return false;
                }
                date = Persian.ToDateTime(year, month, day, 0, 0, 0, 0);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>
        /// The value of a Latin, Persian or Arabic-Indic digit, or -1 for any other character.
        /// </summary>
        private static int DigitValue(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return c - '0';
            }
            if (c >= '\u06F0' && c <= '\u06F9')
            {
                return c - '\u06F0';
            }
            if (c >= '\u0660' && c <= '\u0669')
            {
                return c - '\u0660';
            }
            return -1;
        }
    }
}
