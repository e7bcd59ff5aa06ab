/*
 * A product row of a proforma invoice report: it keeps the product detail id given to the
 * constructor, and each key release in the unit price box rewrites the total FOB box as unit price
 * times quantity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AsanControls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ProfromaInvoiceProducts.xaml
    /// </summary>
    public partial class ProfromaInvoiceProducts : UserControl
    {
        public int ProductDetailId;
        public ProfromaInvoiceProducts(int _productid)
        {
            InitializeComponent();
            ProductDetailId = _productid;

        }

        private void txtUnitPrice_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                decimal UnitPrice;
                bool n = decimal.TryParse(txtUnitPrice.Text, out UnitPrice);
                decimal Qty;
                bool m = decimal.TryParse(txbQuantity.Text, out Qty);
                // Text that fails to parse leaves zero, so an empty box shows "0"; the format
                // keeps up to four decimals and drops trailing zeros, e.g. 12.5 × 3 shows "37.5".
                txttotallamountFOB.Text = (UnitPrice * Qty).ToString("0.####");
            }
            catch (Exception ex)
            {
                // A product beyond the decimal range throws OverflowException, which ends up here.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
