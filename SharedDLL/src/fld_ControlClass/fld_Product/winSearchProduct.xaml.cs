/*
 * Hosts the SearchProduct control in a window and returns the product the user picks. The
 * constructor sizes the window from saved grid settings and gives the control a reference to this
 * window and the report flag. Opentab looks the chosen ID up in the control's product list, stores
 * the match in selectedProduct and closes the window, so the opener should read selectedProduct
 * after the window has closed. Escape closes the window without setting a selection.
 */
using SharedDLL.fld_Control.fld_SearchControl;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SharedDLL.fld_ControlClass.fld_Product
{
    public partial class winSearchProduct : Window
    {
        public object frmPass = null;

        public csProduct selectedProduct { get; set; }

        public winSearchProduct(bool _IsReport)
        {
            try
            {
                // 450 by 450 goes in as the starting size, and the out parameters carry back the
                // size the window is actually given.
                int widthPage = 450;
                int heigthPage = 450;
                InitializeComponent();
                SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid setting = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
                setting.LoadGridSettingWindow(GridControlLocations.WindowSearchProduct, widthPage, heigthPage, out widthPage, out heigthPage);



                this.Width = widthPage;
                this.Height = heigthPage;


                SearchProduct.frmPass = this;
                SearchProduct.IsReport = _IsReport;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }



        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape) Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns false in every case; selectedProduct is null when the ID is not found in
        /// lstAllProduct.
        /// </summary>
        public bool Opentab(int _idPu, long? ProductCode)
        {
            ShowProductSearch(_idPu, ProductCode);
            return false;
        }

        private void ShowProductSearch(int _ProductId, long? ProductCode)
        {
            try
            {
                selectedProduct = SearchProduct.lstAllProduct.Where(w => w.Product_ID == _ProductId).FirstOrDefault();
                Close();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
    }
}
