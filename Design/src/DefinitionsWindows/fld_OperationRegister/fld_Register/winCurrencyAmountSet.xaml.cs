

/*
 * Modal dialog that asks for a currency amount and its unit fee and turns them into a local
 * amount. Save multiplies the two fields into Amount and closes the window, so the caller reads
 * Amount after ShowDialog; Cancel or Escape close it with Amount still 0. A label opens a
 * calculator window whose unit price is written back into the fee field.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Register
{
    /// <summary>
    /// Interaction logic for winCurrencyAmountSet.xaml
    /// </summary>
    public partial class winCurrencyAmountSet : Window
    {
        public decimal? Amount=0;
        /// <summary>
        /// Reports false when the checkbox is unchecked or indeterminate.
        /// </summary>
        public bool isTaseir { get { return chkTasier.IsChecked ?? false; } }
        public winCurrencyAmountSet(string _curencyname, bool _BedOrBes,string _CodingTitle)
        {
            this.Amount = 0;
            InitializeComponent();
            // The flag picks one of two captions for the amount label; the currency name is shown
            // as given.
            txbAmount.Text = _BedOrBes ? "مبلغ بستانکار :" : "مبلغ بدهکار :";
            txbCurrencyName.Text = _curencyname;
            txtAmount.Focus();
            // The caret goes to the end of any existing text so typing appends to it.
            txtAmount.SelectionStart = txtAmount.Text.Length;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            insert();
        }
        /// <summary>
        /// Both fields must be non-empty, and each is checked with its own message; for example, an
        /// amount of 100 and a fee of 2.5 give Amount 250.
        /// </summary>
        void insert()
        {
            try
            {
                if (txtAmount.Text != "")
                {
                    if (txtcurrencyfee.Text != "")
                    {
                        // Text that does not parse as a number throws, the handler below reports
                        // it, and the window stays open with Amount unchanged.
                        Amount = decimal.Parse(txtAmount.Text ?? "0") *  decimal.Parse(txtcurrencyfee.Text ?? "0"); 
                        this.Close();
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("مبلغ ارز را وارد کنید", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("مبلغ را وارد کنید", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (txtAmount.IsFocused)
                {
                    // Enter in the amount field moves to the fee field; Enter anywhere else tries
                    // to save.
                    txtcurrencyfee.Focus();
                }
                else
                {
                    btnSave_Click(null, null);
                }
            }
            else if (e.Key == Key.Escape)
            {
                // Closing here leaves Amount as it was, which is 0 unless a save has already set
                // it.
                this.Close();
            }
        }

        private void lblTransactionNumber_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
            // Empty fields count as 0; thousands separators are stripped from the amount only, and
            // a parse failure goes to the shared exception handler.
            double untitArz = txtcurrencyfee.Text.Trim() == "" ? 0 : double.Parse(txtcurrencyfee.Text);
            double totalArz = txtAmount.Text.Trim() == "" ? 0 : double.Parse(txtAmount.Text.Replace(",", ""));


            Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winCalcArzPrice window = new fld_SellBuy.winCalcArzPrice(untitArz, totalArz);
            window.FontFamily = this.FontFamily;
            window.ShowDialog();
            // The calculator's unit price replaces the fee text even when the calculator was
            // closed without changes.
            txtcurrencyfee.Text = window.untiArzPrice + "";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
