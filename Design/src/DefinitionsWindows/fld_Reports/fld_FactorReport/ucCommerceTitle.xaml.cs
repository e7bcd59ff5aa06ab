/*
 * Shows the commerce entries from csCommerceDefineManagement in a grid and reloads them on
 * construction, after the WinCommerce dialog closes, and when the update button is clicked.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;

using System;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucCommerceTitle.xaml
    /// </summary>
    public partial class ucCommerceTitle : UserControl
    {
        public ucCommerceTitle()
        {
            InitializeComponent();
            this.GetCommerce();
        }

        public void GetCommerce()
        {
            try
            {
                grdCommerce.ItemsSource = null;
                grdCommerce.ItemsSource = new csCommerceDefineManagement().GetCommerce();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAddCommerce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinCommerce WinCommerce = new WinCommerce();
                // ShowDialog blocks until the dialog closes, so the reload below picks up anything
                // added there.
                WinCommerce.ShowDialog();
                GetCommerce();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reloads the grid from storage to pick up changes made elsewhere.
                this.GetCommerce();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
