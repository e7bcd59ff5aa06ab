/*
 * A small dialog that asks for a single decimal discount and hands it back through DiscountAmount.
 * On load the text box takes focus, Enter moves focus to the Save button, and Save parses the
 * text, stores it and closes the window. Errors are passed to ClassExceptions.exeption.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winPerProductDiscount : Window
    {
        /// <summary>
        /// Stays 0 unless Save parses the text; the caller reads it after the window closes.
        /// </summary>
        public decimal DiscountAmount { get; set; }
        public winPerProductDiscount()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal dis;
                // Text such as "abc" fails to parse, so DiscountAmount keeps its previous value,
                // yet the window still closes.
                if (decimal.TryParse(txtDiscount.Text, out dis))
                {
                    this.DiscountAmount = dis;
                }
                this.Close();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc , "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtDiscount.Focus();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc , "");
            }
        }

        private void txtDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter only moves focus to Save; it does not store the value itself.
                if (e.Key == Key.Return)
                    btnSave.Focus();
            }
            catch (Exception exc) {
                ClassExceptions.exeption(exc, "");
            }
        }
    }
}
