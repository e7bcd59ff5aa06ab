/*
 * Fills PhotosListBox with the pictures stored for one product. Load empties the box and asks
 * LaodAttribute.GetGulleryProduct for the product's picture records. It turns each record's binary
 * content into a BitmapImage and adds it as an item. Errors go to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Data.SqlClient;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.DatabaseContext;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcGulleryImage.xaml
    /// </summary>
    public partial class UcGulleryImage : UserControl
    {
        public bool IsSave = false;
        SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct LaodAttribute = new SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct();
        public UcGulleryImage()
        {
            InitializeComponent();
        }

        public void Load(int _ProductID)
        {
            try
            {
                // Clearing first keeps pictures of a previously loaded product from remaining; if
                // the fetch then fails, the box stays empty.
                PhotosListBox.Items.Clear();
                List<AccountingDataContext.ProductPicture> lst = new List<AccountingDataContext.ProductPicture>();
                lst = LaodAttribute.GetGulleryProduct(_ProductID);
                foreach (AccountingDataContext.ProductPicture item in lst)
                {
                    // Product_Picture is turned into a byte array for loadimageFromByte; one image
                    // item is added per record, in the order the helper returns them.
                    System.Windows.Media.Imaging.BitmapImage bmi = csSaveAndRetriveDataBaseImage.loadimageFromByte(item.Product_Picture.ToArray());
                    PhotosListBox.Items.Add(bmi);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
