/*
 * Shows an invoice total, the amount received and their difference, and lets the user pick a list
 * row with Enter or a double-click. The row's zero-based index goes into Result and the window
 * closes. If the window closes without a pick, Result keeps its default of 0, the same value as
 * picking the first row.
 */
using SharedDLL;
using System.Windows;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for winClearOption.xaml
    /// </summary>
    public partial class winClearOption : Window
    {

        public int Result { get; set; }
        public winClearOption(decimal FactorAmount, decimal ReciveAmount)
        {

            InitializeComponent();
            this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
           
            // The "#,##" pattern groups thousands and rounds away decimals, so 1234567.6 shows as
            // "1,234,568" and a zero amount shows as an empty box.
            txtFactorAmount.Text= FactorAmount.ToString("#,##");
            txtReciveAmount.Text= ReciveAmount.ToString("#,##");
            txtRemain.Text=(FactorAmount-ReciveAmount).ToString("#,##");
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.lsv.SelectedIndex = 0;
            lsv.Focus();

        }

        private void lsv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (lsv.SelectedIndex > -1)
                {
                    Result = lsv.SelectedIndex;
                    Close();
                }
            }
        }

        private void lsv_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (lsv.SelectedIndex > -1)
            {
                Result = lsv.SelectedIndex;
                Close();
            }
        }
    }
}
