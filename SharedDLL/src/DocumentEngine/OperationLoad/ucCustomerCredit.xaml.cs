/*
 * Shows a customer's credit limits with and without cheques against their balance before and after
 * the current amount (FactorAmount), plus a separate sum passed as sumPishFactor. Negative
 * remaining-credit differences get the Ghange_Text_Color style. The Yes and No buttons store the
 * answer in result and close the hosting window, and the caller reads result afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using SharedDLL.AsanMessageBox;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// Interaction logic for ucCustomerCredit.xaml
    /// </summary>
    public partial class ucCustomerCredit: UserControl
    {
        /// <summary>
        /// Starts as No, so closing the window any other way than the buttons reports No.
        /// </summary>
        public MessageBoxResult result = MessageBoxResult.No;
        public ucCustomerCredit()
        {
            InitializeComponent();
        }

        public ucCustomerCredit(decimal remainCustomer, decimal FactorAmount, decimal CreditWith, decimal CreditWithout,decimal chequesCustomer
            ,decimal sumPishFactor)
        {
            InitializeComponent();
            Style stl = FindResource("Ghange_Text_Color")as Style;
            // For example, with CreditWithout 1000, remainCustomer 700 and FactorAmount 400, the
            // difference is 1000 - 1100 = -100, so that text is restyled and shows -100.
            if (CreditWithout - (remainCustomer + FactorAmount) < 0)
            {
                txtDiffrenceMax_Remain_Without.Style = stl;
            }
            if (CreditWith - (remainCustomer + chequesCustomer+FactorAmount)  < 0)
            {
                txtDifferenceMax_Remain_With.Style= stl;
            }
            // With no amount there is no after-state, so the after column, the border and two rows
            // collapse and the control shrinks to height 200.
            if (FactorAmount == 0)
            {
                colHesabAfter.Width = new GridLength(0);
                colBorder.Width = new GridLength(0);
                rowRemain.Height = new GridLength(0);
                rowPishFactor.Height = new GridLength(0);
                this.Height = 200;
            }
            // The "0,#" format adds group separators and shows no decimal places.
            txtCredit_With.Text =CreditWith.ToString("0,#");
            txtCredit_Without.Text = CreditWithout.ToString("0,#");
            txtremain_Without_before.Text=remainCustomer.ToString("0,#");
            txtremain_With_before.Text=(remainCustomer+chequesCustomer).ToString("0,#");
            txtremain_With_after.Text=(remainCustomer+chequesCustomer+FactorAmount).ToString("0,#");
            txtDiffrenceMax_Remain_Without.Text = (CreditWithout - (remainCustomer + FactorAmount)).ToString("0,#");
            txtDifferenceMax_Remain_With.Text = (CreditWith - (remainCustomer + chequesCustomer + FactorAmount)).ToString("0,#");
            txtremain_Without_after.Text=(remainCustomer+FactorAmount).ToString("0,#");
            txtSum_pishFactor.Text = sumPishFactor.ToString("0,#");

        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            result = MessageBoxResult.Yes;
            ((Parent as Window)).Close();
        }

        private void btnNO_Click(object sender, RoutedEventArgs e)
        {
            result = MessageBoxResult.No;
            ((Parent as Window)).Close();
        }
    }
}
