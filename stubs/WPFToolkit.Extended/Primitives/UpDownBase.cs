// Stand-in for WPFToolkit.Extended (Microsoft.Windows.Controls.Primitives): the shared base of the numeric up-down boxes.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Microsoft.Windows.Controls.Primitives
{
    /// <summary>
    /// A text box holding a nullable number <see cref="Value"/> kept within Minimum and Maximum.
    /// Up/Down keys and the mouse wheel step it by Increment; typed text is read back when focus
    /// leaves or Enter is pressed. ValueChanged is raised with the old and new values.
    /// </summary>
    public abstract class UpDownBase<T> : TextBox where T : struct, IComparable<T>
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(T?), typeof(UpDownBase<T>),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof(T?), typeof(UpDownBase<T>), new PropertyMetadata(null, OnRangeChanged));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof(T?), typeof(UpDownBase<T>), new PropertyMetadata(null, OnRangeChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(UpDownBase<T>));

        private bool _updatingText;

        /// <summary>
        /// This stub is a bare text box with no spinner buttons, unlike the toolkit's up-down
        /// controls, so only the arrow keys and the mouse wheel step the value.
        /// </summary>
        protected UpDownBase()
        {
            HorizontalContentAlignment = HorizontalAlignment.Right;
        }

        public T? Value
        {
            get { return (T?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public T? Minimum
        {
            get { return (T?)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public T? Maximum
        {
            get { return (T?)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        /// <summary>The step used by the Up/Down keys and the mouse wheel.</summary>
        protected abstract T Increment { get; }

        protected abstract T Add(T value, T step, bool up);

        protected abstract bool TryParse(string text, out T value);

        protected abstract string Format(T value);

        private static object CoerceValue(DependencyObject d, object baseValue)
        {
            var box = (UpDownBase<T>)d;
            if (baseValue == null)
                return null;
            T value = (T)baseValue;
            if (box.Minimum.HasValue && value.CompareTo(box.Minimum.Value) < 0)
                value = box.Minimum.Value;
            if (box.Maximum.HasValue && value.CompareTo(box.Maximum.Value) > 0)
                value = box.Maximum.Value;
            return value;
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(ValueProperty);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (UpDownBase<T>)d;
            box.ShowValue();
            box.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        private void ShowValue()
        {
            _updatingText = true;
            try
            {
                Text = Value.HasValue ? Format(Value.Value) : string.Empty;
            }
            finally
            {
                _updatingText = false;
            }
        }

        /// <summary>Reads the typed text into Value; text that is not a number brings the value's text back.</summary>
        private void CommitText()
        {
            if (_updatingText)
                return;
            string text = Text == null ? string.Empty : Text.Trim();
            if (text.Length == 0)
                Value = null;
            else if (TryParse(text, out T parsed))
                Value = parsed;
            ShowValue();
        }

        private void Step(bool up)
        {
            if (IsReadOnly)
                return;
            CommitText();
            T start = Value ?? (up ? (Minimum ?? default(T)) : (Maximum ?? default(T)));
            Value = Value.HasValue ? Add(start, Increment, up) : start;
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            ShowValue();
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            CommitText();
            base.OnLostKeyboardFocus(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Handled)
                return;
            switch (e.Key)
            {
                case Key.Up:
                    Step(true);
                    e.Handled = true;
                    break;
                case Key.Down:
                    Step(false);
                    e.Handled = true;
                    break;
                case Key.Enter:
                    CommitText();
                    break;
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!e.Handled && IsKeyboardFocusWithin)
            {
                Step(e.Delta > 0);
                e.Handled = true;
            }
        }
    }
}
