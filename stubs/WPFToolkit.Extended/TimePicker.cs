// Stand-in for WPFToolkit.Extended (Microsoft.Windows.Controls.TimePicker): an editable box holding a time of day as a nullable DateTime Value.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// An editable drop-down of times. The list starts at <see cref="StartTime"/> and steps by
    /// half an hour through the day; the box shows Value as HH:mm and reads typed times back when
    /// focus leaves or Enter is pressed. ValueChanged carries the old and new DateTime? values.
    /// </summary>
    public class TimePicker : ComboBox
    {
        private const string TimeFormat = "HH:mm";

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(DateTime?), typeof(TimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty StartTimeProperty = DependencyProperty.Register(
            "StartTime", typeof(TimeSpan), typeof(TimePicker), new PropertyMetadata(TimeSpan.Zero, OnStartTimeChanged));

        public static readonly DependencyProperty ShowDropDownButtonProperty = DependencyProperty.Register(
            "ShowDropDownButton", typeof(bool), typeof(TimePicker), new PropertyMetadata(true, OnShowDropDownButtonChanged));

        public static readonly DependencyProperty WatermarkForegroundProperty = DependencyProperty.Register(
            "WatermarkForeground", typeof(Brush), typeof(TimePicker), new PropertyMetadata(Brushes.Gray));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(TimePicker));

        private bool _updating;

        public TimePicker()
        {
            IsEditable = true;
            IsTextSearchEnabled = false;
            FillTimes();
        }

        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>The first time in the drop-down list.</summary>
        public TimeSpan StartTime
        {
            get { return (TimeSpan)GetValue(StartTimeProperty); }
            set { SetValue(StartTimeProperty, value); }
        }

        public bool ShowDropDownButton
        {
            get { return (bool)GetValue(ShowDropDownButtonProperty); }
            set { SetValue(ShowDropDownButtonProperty, value); }
        }

        public Brush WatermarkForeground
        {
            get { return (Brush)GetValue(WatermarkForegroundProperty); }
            set { SetValue(WatermarkForegroundProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        private void FillTimes()
        {
            _updating = true;
            try
            {
                Items.Clear();
                TimeSpan step = TimeSpan.FromMinutes(30);
                for (TimeSpan t = StartTime; t < TimeSpan.FromDays(1); t += step)
                    Items.Add(DateTime.Today.Add(t).ToString(TimeFormat, CultureInfo.InvariantCulture));
            }
            finally
            {
                _updating = false;
            }
        }

        private static void OnStartTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TimePicker)d).FillTimes();
        }

        private static void OnShowDropDownButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (TimePicker)d;
            if (!(bool)e.NewValue)
                picker.IsDropDownOpen = false;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (TimePicker)d;
            picker.ShowValue();
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        private void ShowValue()
        {
            _updating = true;
            try
            {
                Text = Value.HasValue ? Value.Value.ToString(TimeFormat, CultureInfo.InvariantCulture) : string.Empty;
            }
            finally
            {
                _updating = false;
            }
        }

        /// <summary>Reads the text as a time of day on the date of the current Value (today when empty).</summary>
        private void CommitText()
        {
            if (_updating)
                return;
            string text = Text == null ? string.Empty : Text.Trim();
            if (Value.HasValue && text == Value.Value.ToString(TimeFormat, CultureInfo.InvariantCulture))
                return;
            if (text.Length == 0)
            {
                Value = null;
            }
            else if (TimeSpan.TryParse(text, CultureInfo.InvariantCulture, out TimeSpan time) && time >= TimeSpan.Zero && time < TimeSpan.FromDays(1))
            {
                DateTime day = Value.HasValue ? Value.Value.Date : DateTime.Today;
                Value = day.Add(time);
            }
            ShowValue();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!_updating && SelectedItem is string chosen)
            {
                _updating = true;
                try
                {
                    Text = chosen;
                }
                finally
                {
                    _updating = false;
                }
                CommitText();
            }
        }

        /// <summary>
        /// Unlike the toolkit, which hides the drop-down button when ShowDropDownButton is false,
        /// this stub keeps the ComboBox arrow visible and closes the list as soon as it opens.
        /// </summary>
        protected override void OnDropDownOpened(EventArgs e)
        {
            if (!ShowDropDownButton)
            {
                IsDropDownOpen = false;
                return;
            }
            base.OnDropDownOpened(e);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            if (!IsKeyboardFocusWithin)
                CommitText();
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                CommitText();
            base.OnPreviewKeyDown(e);
        }
    }
}
