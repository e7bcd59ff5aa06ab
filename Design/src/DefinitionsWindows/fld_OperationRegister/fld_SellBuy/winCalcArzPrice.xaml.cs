/*
 * Dialog that converts between a total rial price and a per-unit foreign-currency price, given the
 * foreign-currency total passed in. Typing in either editable box recalculates the other through
 * one shared handler, and the working flag stops the recursive TextChanged that this write raises.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winCalcArzPrice : Window
    {
        /// <summary>
        /// Starts at the constructor argument and is updated each time the handler finishes.
        /// </summary>
        public double untiArzPrice = 0;
        private double SumArzi = 0;
        private bool working = false;

        public winCalcArzPrice(double _unitArzPrice, double _sumArzi)
        {
            InitializeComponent();
            SumArzi = _sumArzi;
            txtSumPriceArzi.Text = _sumArzi.ToString();
            txtUnitPriceArzi.Text = _unitArzPrice.ToString();
            untiArzPrice = _unitArzPrice;
        }

        private void txtSumPriceRiali_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Skips the TextChanged raised by this handler's own write to the other box.
            if (working) return;
            try
            {
                var txt = sender as TextBox;
                // With a zero foreign total this branch is skipped and the name check below fails,
                // so nothing is recalculated. Example: 5000 rials over a total of 200 gives 25.
                if ((txt.Name == "txtSumPriceRiali") && (SumArzi != 0))
                {
                    working = true;
                    double sumRiyal = double.Parse(txt.Text);
                    double so = SumArzi;
                    var result = sumRiyal / so;
                    // "#.###" keeps at most three decimals and renders zero as an empty string,
                    // which the finally block reads as 0.
                    txtUnitPriceArzi.Text = result.ToString("#.###");
                }
                else if (txt.Name == "txtUnitPriceArzi")
                {
                    working = true;
                    // Example: unit price 25 times a total of 200 puts 5000 in the rial box.
                    txtSumPriceRiali.Text = (double.Parse(txt.Text) * SumArzi).ToString();
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
            finally
            {
                working = false;
                // Runs even after a parse failure, so untiArzPrice follows what the
                // unit-price box shows whenever that text is a number.
                double unitPrice;
                if (double.TryParse(txtUnitPriceArzi.Text == "" ? "0" : txtUnitPriceArzi.Text, out unitPrice))
                    untiArzPrice = unitPrice;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    
        private void txtSumPriceArzi_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marks every key handled, so the foreign total cannot be typed over.
            e.Handled = true;
        }
    }
}
