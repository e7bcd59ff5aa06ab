/*
 * Shows one product's code and name as a button. Clicking it queries the accounting database for
 * any non-recycled product whose parent code is this product's code, and stores the answer in
 * isParent.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    /// <summary>
    /// Interaction logic for ucProductButton.xaml
    /// </summary>
    public partial class ucProductButton
    {
        public readonly Product Product;

        /// <summary>
        /// Stays false until the button is first clicked, and each click overwrites it with a fresh
        /// query result.
        /// </summary>
        internal bool isParent;

        public ucProductButton(Product _product)
        {
            Product = _product;
            InitializeComponent();
            SetText();
        }

        private void SetText()
        {
            txbCode.Text = Product.Product_Code.ToString();
            txbName.Text = Product.Product_Name;
        }

        private void BtnProduct_Click(object sender, RoutedEventArgs e)
        {
            using (
                var ConnetPishBarg_DataContext =
                    new GetContaxt().GetContaxta(DatabaseName.Accounting) as AccountingDataContext.AccountingDataContextDataContext)
            {
                // A child counts when Product_Recycle is null or false. For example, a single
                // child with Product_Recycle true leaves isParent false.
                isParent = ConnetPishBarg_DataContext.Products.Any(
                    q =>
                    q.Product_ParentCode == Product.Product_Code && (q.Product_Recycle == null || (bool)q.Product_Recycle == false));
            }
        }
    }
}
