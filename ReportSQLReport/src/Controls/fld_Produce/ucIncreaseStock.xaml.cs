/*
 * Lets the user collect products in the grid grdProducts and then open ucCanProduceFormula for
 * them. Adding opens a product search dialog and expands the chosen code into every leaf product
 * under it, numbering the new rows after the existing ones. Rows are removed through DeleteRow,
 * from either the context menu or the Delete key. The calculate button hands the grid's own list
 * to ucCanProduceFormula in a new non-modal window.
 */
using AsanControls;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Product;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.fld_Produce
{
    /// <summary>
    /// Interaction logic for ucIncreaseStock.xaml
    /// </summary>
    public partial class ucIncreaseStock : UserControl
    {
        public ucIncreaseStock()
        {
            InitializeComponent();
        }

        private void btnAddProduct_Click(object sender, RoutedEventArgs e)
        {
            winSearchProduct win = new winSearchProduct(true);
            win.ShowDialog();
            // ShowDialog blocks until the search window closes; a null selection or a code of zero
            // or less adds nothing.
            if (win.selectedProduct != null && win.selectedProduct.Product_Code > 0)
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.Settings.ConnectionType) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The whole Products table is loaded into memory so that the parent check
                    // below can run against the same list.
                    List<AccountingDataContext.Product> ProductsList = db.Products.ToList();
                    var itmsList = grdProducts.ItemsSource as List<ClassFactorDetail>;
                    if (itmsList == null)
                        itmsList = new List<ClassFactorDetail>();

                    // Example: with 3 rows already in the grid, new rows are numbered 4, 5 and so
                    // on, because cnt++ runs inside Select as ToList enumerates.
                    int cnt = itmsList.Count() + 1;
                    // Codes are matched as decimal text, so a chosen code 12 matches 12, 120 and
                    // 1234. A product is kept only if no product lists it as parent, which skips
                    // group nodes. Adding the same code twice adds its rows again.
                    List<ClassFactorDetail> lst = ProductsList.Where(p => p.Product_Code.ToString().StartsWith(win.selectedProduct.Product_Code.ToString()) &&
                                                                          !ProductsList.Any(q => q.Product_ParentCode == p.Product_Code)).
                                                                          Select(p => new ClassFactorDetail
                                                                          {
                                                                              row = cnt++,
                                                                              FactorDetail_ProductName = p.Product_Name,
                                                                              FactorDetail_ProductCode = p.Product_Code,
                                                                              FactorDetail_ProductID = p.Product_ID
                                                                          }).ToList();

                    itmsList.AddRange(lst);
                    // The same list instance is assigned back and then refreshed, so rows appended
                    // in place get redrawn.
                    grdProducts.ItemsSource = itmsList;
                    grdProducts.RefreshData();
                }
            }
            e.Handled = true;
        }

        private void btnCalc_Click(object sender, RoutedEventArgs e)
        {
            var itmsList = grdProducts.ItemsSource as List<ClassFactorDetail>;
            // ItemsSource stays null until the first product is added.
            if (itmsList == null)
                csAsanMessageBox.Show("کالایی انتخاب نشده است.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
            else
            {
                // At least one row must have a nonzero product ID.
                var prd = itmsList.FirstOrDefault(a => a.FactorDetail_ProductID != 0);
                if (prd != null)
                {
                    ucCanProduceFormula uc = new ucCanProduceFormula(itmsList);
                    Window win = new Window();
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.Content = uc;
                    win.Show();
                }
                else
                {
                    csAsanMessageBox.Show("کالایی انتخاب نشده است.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private void mnuDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteRow();
        }

        private void DeleteRow()
        {
            try
            {
                var row = grdProducts.SelectedItem as ClassFactorDetail;
                if (row == null)
                    return;
               var  itms = grdProducts.ItemsSource as List<ClassFactorDetail>;
                // The row is removed from the backing list itself and RefreshData redraws it. Any
                // exception goes to the shared exception handler.
                itms.Remove(row);
                grdProducts.RefreshData();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void GrdProducts_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // e.Handled is left false, so the grid still receives the Delete key.
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                DeleteRow();
            }
        }
    }
}
