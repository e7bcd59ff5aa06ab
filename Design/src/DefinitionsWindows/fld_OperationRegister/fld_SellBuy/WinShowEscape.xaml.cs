/*
 * Shows a notice built around the given last purchase price, warning that the entered amount is
 * lower than it, and closes when Escape is pressed; handler exceptions go to the shared exception
 * reporter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for WinShowEscape.xaml
    /// </summary>
    public partial class WinShowEscape : Window
    {
        public WinShowEscape(decimal? lastBuyFee)
        {
            InitializeComponent();
            // The argument must not be null, since .Value throws on null; "#.##" rounds to two
            // decimals with no grouping, so 1234.567 shows as 1234.57 and zero shows as an empty
            // string.
            txbHeader.Text = "آخرین قیمت خرید " + lastBuyFee.Value.ToString("#.##") + " ریال است" + "\n" + "مبلغ وارد شده از آخرین قیمت خرید، کمتر است";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
