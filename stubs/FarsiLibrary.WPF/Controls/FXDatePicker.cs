// Stand-in for FarsiLibrary.WPF (FarsiLibrary.WPF.Controls.FXDatePicker): a date picker that shows and takes dates in the Persian (solar hijri) calendar.
// The callers keep date pickers in lists of ComboBox and test "is FXDatePicker", so the picker is a ComboBox
// (with no items: its own template shows the date text and the drop-down month).
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace FarsiLibrary.WPF.Controls
{
    /// <summary>
    /// Holds a date (<see cref="SelectedDateTime"/>, a Gregorian DateTime, null for none) and shows
    /// it as a Persian yyyy/MM/dd text. The date can be typed (Persian or Latin digits, read when
    /// focus leaves or Enter is pressed) or picked from a drop-down Persian month. The date is kept
    /// within MinDate..MaxDate. SelectedDateTimeChanged is raised on every change and DropDownClosed
    /// when the drop-down closes. IsDropDownOpen and IsReadOnly are the ComboBox's own properties.
    /// </summary>
    [TemplatePart(Name = "PART_TextBox", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_MonthHost", Type = typeof(Decorator))]
    public class FXDatePicker : ComboBox
    {
        private static readonly PersianCalendar Persian = new PersianCalendar();

        private static readonly string[] MonthNames =
        {
            "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور",
            "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند"
        };

        // Saturday first, as the Persian week runs.
        private static readonly string[] DayNames = { "ش", "ی", "د", "س", "چ", "پ", "ج" };

        public static readonly DependencyProperty SelectedDateTimeProperty = DependencyProperty.Register(
            "SelectedDateTime", typeof(DateTime?), typeof(FXDatePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedDateTimeChanged, CoerceSelectedDateTime));

        public static readonly DependencyProperty MinDateProperty = DependencyProperty.Register(
            "MinDate", typeof(DateTime), typeof(FXDatePicker), new PropertyMetadata(Persian.MinSupportedDateTime, OnRangeChanged));

        public static readonly DependencyProperty MaxDateProperty = DependencyProperty.Register(
            "MaxDate", typeof(DateTime), typeof(FXDatePicker), new PropertyMetadata(Persian.MaxSupportedDateTime, OnRangeChanged));

        public static readonly RoutedEvent SelectedDateTimeChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedDateTimeChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<DateTime?>), typeof(FXDatePicker));

        public static readonly RoutedEvent DropDownClosedEvent = EventManager.RegisterRoutedEvent(
            "DropDownClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FXDatePicker));

        private TextBox _textBox;
        private Decorator _monthHost;
        private TextBlock _monthTitle;
        private UniformGrid _days;
        private int _shownYear;
        private int _shownMonth;

        static FXDatePicker()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FXDatePicker), new FrameworkPropertyMetadata(typeof(FXDatePicker)));
            IsReadOnlyProperty.OverrideMetadata(typeof(FXDatePicker), new FrameworkPropertyMetadata(OnIsReadOnlyChanged));
            IsDropDownOpenProperty.OverrideMetadata(typeof(FXDatePicker), new FrameworkPropertyMetadata(OnIsDropDownOpenChanged));
        }

        /// <summary>The date held, as a Gregorian DateTime; null when no date is chosen.</summary>
        public DateTime? SelectedDateTime
        {
            get { return (DateTime?)GetValue(SelectedDateTimeProperty); }
            set { SetValue(SelectedDateTimeProperty, value); }
        }

        public DateTime MinDate
        {
            get { return (DateTime)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }

        public DateTime MaxDate
        {
            get { return (DateTime)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }

        /// <summary>1 while a date is chosen, -1 when none is (callers test it like a list selection).</summary>
        public new int SelectedIndex
        {
            get { return SelectedDateTime.HasValue ? 1 : -1; }
        }

        public event RoutedPropertyChangedEventHandler<DateTime?> SelectedDateTimeChanged
        {
            add { AddHandler(SelectedDateTimeChangedEvent, value); }
            remove { RemoveHandler(SelectedDateTimeChangedEvent, value); }
        }

        /// <summary>Raised when the drop-down month closes (a routed event, unlike the ComboBox's own).</summary>
        public new event RoutedEventHandler DropDownClosed
        {
            add { AddHandler(DropDownClosedEvent, value); }
            remove { RemoveHandler(DropDownClosedEvent, value); }
        }

        public override void OnApplyTemplate()
        {
            if (_textBox != null)
            {
                _textBox.LostKeyboardFocus -= TextBox_LostKeyboardFocus;
                _textBox.KeyDown -= TextBox_KeyDown;
            }
            base.OnApplyTemplate();
            _textBox = GetTemplateChild("PART_TextBox") as TextBox;
            _monthHost = GetTemplateChild("PART_MonthHost") as Decorator;
            if (_textBox != null)
            {
                _textBox.LostKeyboardFocus += TextBox_LostKeyboardFocus;
                _textBox.KeyDown += TextBox_KeyDown;
                _textBox.IsReadOnly = IsReadOnly;
            }
            if (_monthHost != null)
                _monthHost.Child = BuildMonthView();
            ShowText();
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            // Focus() on the picker goes on to its text box.
            if (e.NewFocus == this && _textBox != null)
            {
                _textBox.Focus();
                e.Handled = true;
            }
        }

        private static object CoerceSelectedDateTime(DependencyObject d, object baseValue)
        {
            var picker = (FXDatePicker)d;
            var value = (DateTime?)baseValue;
            if (!value.HasValue)
                return null;
            if (value.Value < picker.MinDate)
                return picker.MinDate;
            if (value.Value > picker.MaxDate)
                return picker.MaxDate;
            return value;
        }

        private static void OnSelectedDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (FXDatePicker)d;
            picker.ShowText();
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<DateTime?>((DateTime?)e.OldValue, (DateTime?)e.NewValue, SelectedDateTimeChangedEvent));
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(SelectedDateTimeProperty);
        }

        private static void OnIsReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (FXDatePicker)d;
            if (picker._textBox != null)
                picker._textBox.IsReadOnly = (bool)e.NewValue;
            if ((bool)e.NewValue)
                picker.SetCurrentValue(IsDropDownOpenProperty, false);
        }

        private static void OnIsDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (FXDatePicker)d;
            if ((bool)e.NewValue && (picker.IsReadOnly || !picker.IsEnabled))
            {
                // A read-only or disabled picker does not open.
                picker.SetCurrentValue(IsDropDownOpenProperty, false);
            }
            else if ((bool)e.NewValue)
            {
                DateTime shown = picker.SelectedDateTime ?? picker.Clamp(DateTime.Today);
                picker.ShowMonth(Persian.GetYear(shown), Persian.GetMonth(shown));
            }
            else
            {
                picker.RaiseEvent(new RoutedEventArgs(DropDownClosedEvent, picker));
            }
        }

        private DateTime Clamp(DateTime value)
        {
            if (value < MinDate)
                return MinDate;
            return value > MaxDate ? MaxDate : value;
        }

        /// <summary>Writes a date as Persian yyyy/MM/dd.</summary>
        private static string ToPersianText(DateTime value)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}/{1:00}/{2:00}",
                Persian.GetYear(value), Persian.GetMonth(value), Persian.GetDayOfMonth(value));
        }

        /// <summary>Reads a Persian y/m/d text (Persian, Arabic or Latin digits; '/', '-' or '.' between parts).</summary>
        private static bool TryParsePersian(string text, out DateTime value)
        {
            value = DateTime.MinValue;
            var latin = new StringBuilder();
            foreach (char c in text)
            {
                if (c >= '\u06F0' && c <= '\u06F9')
                    latin.Append((char)('0' + (c - '\u06F0')));
                else if (c >= '\u0660' && c <= '\u0669')
                    latin.Append((char)('0' + (c - '\u0660')));
                else
                    latin.Append(c);
            }
            string[] parts = latin.ToString().Split(new[] { '/', '-', '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3
                || !int.TryParse(parts[0].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out int year)
                || !int.TryParse(parts[1].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out int month)
                || !int.TryParse(parts[2].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out int day))
                return false;
            try
            {
                if (month < 1 || month > 12 || day < 1 || day > Persian.GetDaysInMonth(year, month))
                    return false;
                value = Persian.ToDateTime(year, month, day, 0, 0, 0, 0);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                // A year outside what the Persian calendar can convert.
                return false;
            }
        }

        private void ShowText()
        {
            if (_textBox != null)
                _textBox.Text = SelectedDateTime.HasValue ? ToPersianText(SelectedDateTime.Value) : string.Empty;
        }

        private void CommitText()
        {
            if (_textBox == null || IsReadOnly)
                return;
            string text = _textBox.Text.Trim();
            if (text.Length == 0)
                SelectedDateTime = null;
            else if (TryParsePersian(text, out DateTime typed))
                // A typed day keeps the time of day of the date held before, so leaving the text
                // unchanged leaves the value unchanged.
                SelectedDateTime = SelectedDateTime.HasValue ? typed + SelectedDateTime.Value.TimeOfDay : typed;
            ShowText();
        }

        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            CommitText();
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                CommitText();
            else if (e.Key == Key.F4 || (e.Key == Key.System && e.SystemKey == Key.Down))
            {
                IsDropDownOpen = !IsDropDownOpen;
                e.Handled = true;
            }
        }

        private FrameworkElement BuildMonthView()
        {
            var root = new DockPanel { Margin = new Thickness(4), FlowDirection = FlowDirection.RightToLeft };

            var header = new DockPanel { Margin = new Thickness(0, 0, 0, 4) };
            var previous = new Button { Content = "›", Width = 24, Focusable = false };
            previous.Click += (s, e) => StepMonth(-1);
            var next = new Button { Content = "‹", Width = 24, Focusable = false };
            next.Click += (s, e) => StepMonth(1);
            DockPanel.SetDock(previous, Dock.Left);
            DockPanel.SetDock(next, Dock.Right);
            _monthTitle = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, FontWeight = FontWeights.Bold };
            header.Children.Add(previous);
            header.Children.Add(next);
            header.Children.Add(_monthTitle);
            DockPanel.SetDock(header, Dock.Top);
            root.Children.Add(header);

            var names = new UniformGrid { Columns = 7, Rows = 1 };
            foreach (string name in DayNames)
                names.Children.Add(new TextBlock { Text = name, HorizontalAlignment = HorizontalAlignment.Center, Foreground = Brushes.Gray });
            DockPanel.SetDock(names, Dock.Top);
            root.Children.Add(names);

            _days = new UniformGrid { Columns = 7, Rows = 6 };
            root.Children.Add(_days);
            return root;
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
            try
            {
                ShowMonth(year, month);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Past the first or last month the Persian calendar can convert: stay on the shown month.
                ShowMonth(_shownYear, _shownMonth);
            }
        }

        /// <summary>Fills the day grid with the days of a Persian month, the first one under its week day.</summary>
        private void ShowMonth(int year, int month)
        {
            if (_days == null)
                return;
            DateTime first = Persian.ToDateTime(year, month, 1, 0, 0, 0, 0);
            int count = Persian.GetDaysInMonth(year, month);
            _shownYear = year;
            _shownMonth = month;
            _monthTitle.Text = MonthNames[month - 1] + " " + year.ToString(CultureInfo.InvariantCulture);
            _days.Children.Clear();
            int offset = ((int)first.DayOfWeek + 1) % 7;
            for (int i = 0; i < offset; i++)
                _days.Children.Add(new Border());
            for (int day = 1; day <= count; day++)
            {
                DateTime date = first.AddDays(day - 1);
                var button = new Button
                {
                    Content = day.ToString(CultureInfo.InvariantCulture),
                    Tag = date,
                    Margin = new Thickness(1),
                    Focusable = false,
                    IsEnabled = date >= MinDate.Date && date <= MaxDate,
                    FontWeight = SelectedDateTime.HasValue && SelectedDateTime.Value.Date == date ? FontWeights.Bold : FontWeights.Normal
                };
                button.Click += Day_Click;
                _days.Children.Add(button);
            }
        }

        private void Day_Click(object sender, RoutedEventArgs e)
        {
            var date = (DateTime)((Button)sender).Tag;
            // A picked day keeps the time of day of the date held before.
            SelectedDateTime = SelectedDateTime.HasValue ? date + SelectedDateTime.Value.TimeOfDay : date;
            IsDropDownOpen = false;
        }
    }
}
