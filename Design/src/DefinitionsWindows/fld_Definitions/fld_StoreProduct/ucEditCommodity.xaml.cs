/*
 * Opens product editors as closable tabs in tbcMain. The constructor hands the control to
 * SearchProduct through frmPass. Opentab then calls ShowProduct, which wraps a Commodity editor
 * for the given id in a new tab and selects it. Errors go to the shared exception handler instead
 * of reaching the caller.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Data.Linq;
using System.Windows.Media.Animation;
using SharedDLL.fld_Control.fld_SearchControl;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for ucEditCommodity.xaml
    /// </summary>
    public partial class ucEditCommodity : UserControl
    {

        public static bool flagisChange = false;

        public ucEditCommodity()
        {
            try
            {
                InitializeComponent();
                // This must come after InitializeComponent, because SearchProduct is created by
                // the XAML load and is null before it.
                SearchProduct.frmPass = this;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        public bool Opentab(int _idCu, string _Coding)
        {
            ShowProduct(_idCu, _Coding);
            // Returns false whether or not the tab was added, since ShowProduct catches its own
            // exceptions.
            return false;
        }

        public void ShowProduct(int idproduct, string ProductName)
        {
            try
            {
                Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity windowProduct = new Commodity(idproduct, SearchProduct, this, true);


                TabItem Ti = new TabItem();
                Ti.Content = windowProduct;
                ucClosableTab ClosableTab = new ucClosableTab(tbcMain, Ti);
                // The tab header shows the second argument as given, not a name looked up from the
                // id.
                ClosableTab.lblName.Content = ProductName;
                Ti.Header = ClosableTab;
                Ti.IsSelected = true;

                // Focus is queued through the dispatcher so it runs after Items.Add below, once
                // the tab is part of the control.
                this.Dispatcher.BeginInvoke(new Action(delegate()
                {
                    Ti.Focus();
                }));
                tbcMain.Items.Add(Ti);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// For null input, or when decoding throws, this returns a BitmapImage that never finished
        /// initializing rather than null.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage LoadImage(Binary image)
        {
            System.Windows.Media.Imaging.BitmapImage bi = new System.Windows.Media.Imaging.BitmapImage();
            try
            {
                if (image != null)
                {
                    bi.BeginInit();
                    bi.CreateOptions = BitmapCreateOptions.None;
                    bi.CacheOption = BitmapCacheOption.Default;
                    bi.StreamSource = new System.IO.MemoryStream(image.ToArray());
                    bi.EndInit();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return bi;
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {

        }







    }
}
