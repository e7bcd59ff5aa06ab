using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using FarsiLibrary.WPF.Controls;

namespace AsanControls
{
    /// <summary>
    /// The program's date picker. It is FarsiLibrary's Persian date picker (the forms cast it to
    /// FXDatePicker and pass it where an FXDatePicker is expected): the date is shown and typed in
    /// the Persian (solar hijri) calendar as yyyy/MM/dd, and a drop-down month lets the user pick
    /// a day. The value is given back as a Gregorian DateTime in SelectedDateTime; SelectedDate
    /// holds the same value under the name the bound forms use, and the picker's (ComboBox)
    /// SelectionChanged is raised together with SelectedDateTimeChanged, with the old and the new
    /// date as the removed and added items (none for a null date).
    /// </summary>
    public class AsanDatePicker : FXDatePicker
    {
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register(
            "SelectedDate", typeof(DateTime?), typeof(AsanDatePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedDateChanged));

        public AsanDatePicker()
        {
            SelectedDateTimeChanged += AsanDatePicker_SelectedDateTimeChanged;
        }

        /// <summary>
        /// The same value as SelectedDateTime, under the name the bound forms use.
        /// </summary>
        public DateTime? SelectedDate
        {
            get { return (DateTime?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (AsanDatePicker)d;
            var value = (DateTime?)e.NewValue;
            if (picker.SelectedDateTime != value)
            {
                picker.SetCurrentValue(SelectedDateTimeProperty, value);
            }
        }

        private void AsanDatePicker_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            // The event bubbles: only this picker's own change is passed on.
            if (e.OriginalSource != this)
            {
                return;
            }
            if (SelectedDate != e.NewValue)
            {
                SetCurrentValue(SelectedDateProperty, e.NewValue);
            }
            IList removed = e.OldValue.HasValue ? new object[] { e.OldValue.Value } : new object[0];
            IList added = e.NewValue.HasValue ? new object[] { e.NewValue.Value } : new object[0];
            RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, removed, added));
        }
    }
}
