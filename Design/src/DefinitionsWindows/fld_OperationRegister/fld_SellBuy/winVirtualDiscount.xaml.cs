/*
 * Dialog that asks for a discount percent and whether rdbLastFeeAmount is selected. It exposes
 * both as properties that the opener reads after the window closes.
 */
using Design.Classes;
using SharedDLL;
using System;
using System.Windows;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winVirtualDiscount.xaml
    /// </summary>
    public partial class winVirtualDiscount : Window
    {
        /// <summary>
        /// Keeps its previous value, 0 by default, when the entered text does not parse as a
        /// decimal.
        /// </summary>
        public decimal DiscountPercent { get; set; }
        public bool TypeLastFee { get; set; }
        public winVirtualDiscount()
        {
            InitializeComponent();
            // Copies the main window's font so the dialog matches it.
            this.FontSize = StaticVariable.mainWindows.FontSize;
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
        }

        /// <summary>
        /// Closes even when parsing fails. TypeLastFee is true only when the radio button is
        /// checked, because IsChecked can also be null.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal discount;
                if (decimal.TryParse(txtDiscount.Text, out discount))
                {
                    this.DiscountPercent = discount;
                }
                TypeLastFee = rdbLastFeeAmount.IsChecked == true;
                this.Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtDiscount.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Return only moves focus to btnSave; the user still has to press it to save.
        /// </summary>
        private void txtDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                    btnSave.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        
    }
}
