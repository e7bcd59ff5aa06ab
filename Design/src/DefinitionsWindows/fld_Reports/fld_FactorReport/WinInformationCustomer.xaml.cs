/*
 * Shows the seller contact details of one currency order: the constructor keeps the order id, and
 * Window_Loaded fetches the seller info for it and copies each field into its text block.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using System;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for WinInformationCustomer.xaml
    /// </summary>
    public partial class WinInformationCustomer : Window
    {
        int CurnncyOrderId;
        public WinInformationCustomer(int _orderid)
        {
            InitializeComponent();
            CurnncyOrderId = _orderid;
        }

        /// <summary>
        /// Any exception, including a null result from the lookup, goes to ClassExceptions, and the
        /// fields not yet filled keep their XAML values.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                csImportProductSelerInfo obj = new csCurrencyOrdersManagement().GetInformationSeler(CurnncyOrderId);
                txbAddress.Text = obj.CustomerAddress;
                txbCode.Text = obj.CustomerCode;
                txbCountry.Text = obj.CustomerCuntry;
                txbEmail.Text = obj.CustomerEmail;
                txbFax.Text = obj.CustomerFax;
                txbMobail.Text = obj.CustomerMobile;
                txbName.Text = obj.CustomerName;
                txbTell.Text = obj.CustomerTell;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
