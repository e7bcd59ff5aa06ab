// Stand-in for WPFToolkit.Extended (Microsoft.Windows.Controls.SplitButton): a button with a separate arrow that opens its DropDownContent.
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// The main part raises Click; the arrow part (PART_ToggleButton in the template) only opens
    /// and closes the drop-down.
    /// </summary>
    public class SplitButton : DropDownButton
    {
        private ToggleButton _toggleButton;

        static SplitButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(typeof(SplitButton)));
        }

        public override void OnApplyTemplate()
        {
            if (_toggleButton != null)
                _toggleButton.Click -= ToggleButton_Click;
            base.OnApplyTemplate();
            _toggleButton = GetTemplateChild("PART_ToggleButton") as ToggleButton;
            if (_toggleButton != null)
                _toggleButton.Click += ToggleButton_Click;
        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // The arrow's click only toggles the drop-down (IsChecked is bound to IsOpen).
            e.Handled = true;
        }

        protected override void OnButtonClick()
        {
        }
    }
}
