using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Product search of the invoice screen for touch screens (user option 516): the shared product
    /// search control fills the window, and the product picked in it is kept in SelectedProduct
    /// when the window closes. Escape closes it without a product.
    /// </summary>
    public class winSearchProductTouch : Window
    {
        public csProduct SelectedProduct { get; set; }

        readonly ucSearchProduct SearchProduct = new ucSearchProduct();

        public winSearchProductTouch()
        {
            int W = 450, H = 450;
            // The size is shared with the standard search window (grid setting 89), which the
            // invoice saves after either window closes.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSettingWindow(89, W, H, out W, out H);
            Width = W;
            Height = H;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            FlowDirection = FlowDirection.RightToLeft;
            // The search control reports the picked product back through Opentab.
            SearchProduct.frmPass = this;
            Content = SearchProduct;
            PreviewKeyDown += winSearchProductTouch_PreviewKeyDown;
        }

        /// <summary>
        /// Called by the search control with the picked product's id; the window closes with it.
        /// </summary>
        public bool Opentab(int _idPu, long? _Coding)
        {
            try
            {
                SelectedProduct = SearchProduct.lstAllProduct.Where(w => w.Product_ID == _idPu).FirstOrDefault();
                if (SelectedProduct != null)
                    Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return false;
        }

        private void winSearchProductTouch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Close();
        }
    }
}
