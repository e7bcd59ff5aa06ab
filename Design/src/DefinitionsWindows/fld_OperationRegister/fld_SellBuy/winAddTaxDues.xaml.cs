/*
 * A dialog that collects a tax percent, a dues percent and the choice made with rdbCountProduct,
 * and exposes them as properties for the caller to read after it closes. Pressing Enter moves from
 * the tax box to the dues box and then to the save button.
 */
using AsanControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winAddTaxDues.xaml
    /// </summary>
    public partial class winAddTaxDues : Window
    {
        public decimal TaxPercent { get; set; }
        public decimal DuesPercent { get; set; }
        public bool Tedad { get; set; }
        public winAddTaxDues()
        {
            InitializeComponent();
            // Font size and family are copied from the main window.
            this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An entry that does not parse leaves its property unchanged, which is 0 unless it
                // was set earlier.
                if (decimal.TryParse(txtTax.Text, out decimal TaxPercent1))
                {
                    TaxPercent = TaxPercent1;
                }
                if (decimal.TryParse(txtDues.Text, out decimal DuesPercent1))
                {
                    DuesPercent = DuesPercent1;
                }
                // IsChecked is nullable, so only an explicit true sets Tedad.
                Tedad = rdbCountProduct.IsChecked == true ? true : false;
                this.Close();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtTax.Focus();
        }
        private void txtTax_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtDues.Focus();
            }
        }
        private void txtDues_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                btnSave.Focus();
        }
    }
}
