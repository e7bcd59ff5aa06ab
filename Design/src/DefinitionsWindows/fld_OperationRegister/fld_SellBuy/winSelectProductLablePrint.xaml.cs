/*
 * Converts a radio-button choice into the numeric PrintLabelStatus, which the caller reads after
 * the window closes.
 */
using System.Windows;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winSelectProductLablePrint.xaml
    /// </summary>
    public partial class winSelectProductLablePrint : Window
    {
        public winSelectProductLablePrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays 5 when the window is closed with Escape or Space before the button is pressed.
        /// </summary>
        public int PrintLabelStatus = 5;
        private void btCheckstatus_Click(object sender, RoutedEventArgs e)
        {
            // Buttons are tested in order: first unit gives 1, second 2, third 3, and one label 4;
            // if none is checked the value is 5.
            PrintLabelStatus = rdbFirstUnit.IsChecked == true ? 1 : rdbSecondUnit.IsChecked == true ? 2 : rdbThirdUnit.IsChecked == true ? 3 : rdbOneLabel.IsChecked == true ? 4 : 5;
            this.Close();
        }

        private void Window_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape || e.Key == Key.Space)
            {
                Close();
            }
        }
    }
}
