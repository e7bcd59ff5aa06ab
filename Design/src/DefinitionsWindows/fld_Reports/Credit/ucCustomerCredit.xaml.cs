/*
 * Shows a customer's credit limits and balances before and after an invoice amount, and records a
 * Yes or No answer when the user closes the hosting window.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.Credit
{
    /// <summary>
    /// Interaction logic for ucCustomerCredit.xaml
    /// </summary>
    public partial class ucCustomerCredit : UserControl
    {
        public ucCustomerCredit(decimal remainCustomer, decimal FactorAmount, decimal CreditWith, decimal CreditWithout, decimal chequesCustomer, decimal sumPishFactor)
        {
            InitializeComponent();
            txtCredit_With.Text = CreditWith.ToString("0,#");
            txtCredit_Without.Text = CreditWithout.ToString("0,#");
            txtremain_Without_before.Text = remainCustomer.ToString("0,#");
            // The "With" balances subtract the customer's cheques and the "Without" ones don't.
            // For example, remain 1000, cheques 300 and invoice 200 give 700 before and 500 after
            // with cheques, and 1000 before and 800 after without. The "0,#" format adds group
            // separators and still shows a zero as "0".
            txtremain_With_before.Text = (remainCustomer - chequesCustomer).ToString("0,#");
            txtremain_With_after.Text = (remainCustomer - chequesCustomer - FactorAmount).ToString("0,#");
            txtremain_Without_after.Text = (remainCustomer - FactorAmount).ToString("0,#");
            txtSum_pishFactor.Text = sumPishFactor.ToString("0,#");
        }

        /// <summary>
        /// Starts as No, so closing the window any other way than the Yes button leaves the answer
        /// No.
        /// </summary>
        MessageBoxResult result = MessageBoxResult.No;
        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            result = MessageBoxResult.Yes;
            (this.Parent as Window).Close();
        }

        private void btnNO_Click(object sender, RoutedEventArgs e)
        {
            result = MessageBoxResult.No;
            (this.Parent as Window).Close();
        }
    }
}
