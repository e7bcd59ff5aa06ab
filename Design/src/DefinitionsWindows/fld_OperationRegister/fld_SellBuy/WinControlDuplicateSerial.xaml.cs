/*
 * Checks whether a serial number is already registered to a different product and, if so, asks the
 * user to accept it. The caller builds the window with the serial and product ID and then calls
 * Control. The window fills a grid and shows itself modally only when a non-recycled serial row
 * exists for another product. Result1 starts true, so when there is no duplicate the window is
 * never shown and the answer stays true; otherwise closing the window sets it from the agree check
 * box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class WinControlDuplicateSerial : Window
    {
        private string Serial;
        private int ProductID;

        /// <summary>
        /// The caller reads this after Control returns. It is true unless the dialog was shown and
        /// then closed without the box checked.
        /// </summary>
        public bool Result1 = true;
        public WinControlDuplicateSerial(string _serial, int _productID)
        {
            InitializeComponent();
            ProductID = _productID;
            Serial = _serial;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            FontFamily = SharedDLL.SharedClassStatic.fontfamily;
            FontSize = SharedDLL.SharedClassStatic.fontsize;
        }
        internal void Control()
        {
            bool isDuplicate = false;
            using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "")
                as AccountingDataContextDataContext)
            {
                // A recycle flag of null counts as not recycled, the same as false.
                isDuplicate = dbCon.ProductSerials.Where(p => p.ProductSerial_Serial == Serial &&
                ProductID != p.ProductSerial_ProductID && (p.ProductSerial_Recycle == false || p.ProductSerial_Recycle == null)).Any();
                if (isDuplicate)
                {
                    int cnt = 1;
                    var x = dbCon.ProductSerials.Where(p => (p.ProductSerial_Recycle == false || p.ProductSerial_Recycle == null) && p.ProductSerial_Serial == Serial &&
                     ProductID != p.ProductSerial_ProductID);

                    // ToList runs the join in the database before Select, so the cnt++ numbering
                    // and the per-row Refers lookup run in memory. Rows are numbered 1, 2, 3 in
                    // the order they are returned.
                    List<csProduct> qf3 = x.
                       Join(dbCon.Products,
                       p => p.ProductSerial_ProductID,
                       pr => pr.Product_ID,
                       (p, pr) => new
                       {
                           p = p,
                           pr = pr
                       })
                      .ToList().Select(p => new csProduct
                      {
                          Row = cnt++,
                          Product_Name = p.pr.Product_Name,
                          Product_Description = dbCon.Refers.
                          FirstOrDefault(q => q.Refer_ID == p.p.ProductSerial_ReferID)?.Refer_Name ?? "",
                          Product_Code = p.pr.Product_Code,
                      }).ToList();
                    grd1.ItemsSource = qf3.ToList();

                    var product = dbCon.Products.FirstOrDefault(p => p.Product_ID == ProductID);
                    txbProductName.Text = product.Product_Name + "  " + product.Product_Code;
                    // ShowDialog runs inside the using block, so the data context stays open until
                    // the dialog closes.
                    ShowDialog();



                }
            }

        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This runs however the window is closed, through OK or the title bar. An unchecked or
            // indeterminate box gives false.
            Result1 = chkAgree.IsChecked ?? false;
        }
    }
}
