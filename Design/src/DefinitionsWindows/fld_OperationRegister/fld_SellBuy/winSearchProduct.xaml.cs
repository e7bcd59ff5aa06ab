/*
 * Hosts the SearchProduct picker control and hands the chosen product back through selectProduct,
 * which callers read once the window closes. The constructor takes the window size from stored
 * grid settings. It can also restrict the list to one customer's stock and, for Referfactor 2,
 * decide from a general setting whether stock is shown. A selection is made either by defining a
 * new product, or by calling Opentab, which checks the negative-stock and manual-discount
 * permissions before closing. SearchProduct.frmPass is pointed at this window so the control holds
 * a reference to it.
 */
using SharedDLL.fld_ControlClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winSearchProduct.xaml
    /// </summary>
    public partial class winSearchProduct : Window
    {
        /// <summary>
        /// The result for the caller; it stays null when nothing was picked, and is reset to null
        /// when a permission check rejects the pick.
        /// </summary>
        public csProduct selectProduct { get; set; }
        /// <summary>
        /// Only the value 2 changes behaviour: it is the case that consults the stock-display
        /// setting.
        /// </summary>
        private int Referfactor = 0;
        private bool IsFactorFast = false;
        bool Can_Select_Negative_product = true;
        bool Can_Discount_product = true;
        List<AccountingDataContext.Product> lstProduct = new List<AccountingDataContext.Product>();

        public object frmPass;
        /// <summary>
        /// Set by Opentab and read by ShowProductSearch to find the product in
        /// SearchProduct.lstAllProduct.
        /// </summary>
        private long? Product_Id = 0;

        public winSearchProduct(int _Referfactor, bool _IsFactorFast = false, int CustomerID = 0, bool _Can_Select_Negative_product = true,
                                bool _Can_Discount_product = true , bool SerchProduct_IsReport = false, bool _is_sale_Factor = false)
        {
            try
            {
                this.Referfactor = _Referfactor;
                // The 450 by 450 defaults go into LoadGridSettingWindow, which writes the sizes to
                // use back through its out parameters.
                int W = 450, H = 450;//ابعاد دیفالت صفحه
                this.Can_Select_Negative_product = _Can_Select_Negative_product;
                this.Can_Discount_product = _Can_Discount_product;

                // Must run before any use of SearchProduct, since the XAML-defined control only
                // exists after InitializeComponent.
                InitializeComponent();
                IsFactorFast = _IsFactorFast;
                SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid CoreddSettDevGrid = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
                CoreddSettDevGrid.LoadGridSettingWindow(89, W, H, out W, out H);
                this.Width = W;
                this.Height = H;

                if (CustomerID > 0)
                {
                    bool? HasMojodi = new SharedDLL.GetFromSharedDLL.GetHavaleBongah().CheckMojodi(CustomerID);
                    // Only an explicit false restricts the list; true and null both leave every
                    // product visible.
                    if (HasMojodi == false)
                    {
                        List<int> lstProductIds = new List<int>();
                        new SharedDLL.GetFromSharedDLL.GetHavaleBongah().LoadMojodiAllProduct(CustomerID, out lstProductIds);
                        // The visible-ID filter is set first and searchProduct is called
                        // afterwards, so the reload applies the customer's product IDs.
                        SearchProduct.VisibleProductIDs = lstProductIds;
                        SearchProduct.OnlyVisibleProductID = true;

                        SearchProduct.searchProduct();
                    }
                }

                if (Referfactor == 2)
                {
                    // Stock display is turned off first, so it stays off unless setting 416 exists
                    // and its bool value is true; a null value counts as false.
                    SearchProduct.isMojodiShow = false;

                    AccountingDataContext.SettingsGeneral SettingsGeneral = new SharedDLL.fld_ControlClass.onDemandClass.csForSetting().GetGeneralSetting(416); //SettingsGeneral_Id	SettingsModul_Id	SettingsGeneral_Name	SettingsGeneral_DisplayName	SettingsGeneral_boolValue	SettingsGeneral_intValue
                    if (SettingsGeneral != null)
                        if (Referfactor == 2)
                            SearchProduct.isMojodiShow = SettingsGeneral.SettingsGeneral_boolValue ?? false;

                    if (SearchProduct.isMojodiShow == true)
                    {
                        SearchProduct.searchProduct();
                    }
                }
                SearchProduct.frmPass = this;
                // IsReport is assigned after any searchProduct calls above, so those reloads ran
                // with its earlier value.
                this.SearchProduct.IsReport = SerchProduct_IsReport;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnNewProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The fast flag chooses the short product form over the full Commodity form; both
                // are shown as a dialog, and only the full form is set Topmost.
                if (IsFactorFast)
                {
                    var ucproduct = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucFastDefineCommodity(true);
                    Window win = new Window { FontSize = FontSize, FontFamily = FontFamily, WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucproduct };
                    win.ShowDialog();
                    // A saved ID above zero means a product was stored. The list is reloaded so
                    // the new product can be found in lstAllProduct, and the window closes with it
                    // as the selection, or with null if no row has that ID.
                    if (ucproduct.idFastSaveProduct > 0)
                    {
                        SearchProduct.searchProduct();
                        selectProduct = SearchProduct.lstAllProduct.Where(w => w.Product_ID == ucproduct.idFastSaveProduct).FirstOrDefault();
                        this.Close();
                    }
                }
                else
                {
                    var ucproduct = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity(true);
                    Window win = new Window { FontSize = FontSize, FontFamily = FontFamily, WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucproduct };
                    win.Topmost = true;
                    win.ShowDialog();
                    if (ucproduct.idSaveProduct > 0)
                    {
                        SearchProduct.searchProduct();
                        selectProduct = SearchProduct.lstAllProduct.Where(w => w.Product_ID == ucproduct.idSaveProduct).FirstOrDefault();
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                    this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Stores the ID for the lookup and runs the checks; it returns false in every case,
        /// whether or not the window closed.
        /// </summary>
        public bool Opentab(int _idPu, long? _Coding)
        {
            Product_Id = _idPu;
            ShowProductSearch(_idPu, _Coding);
            return false;
        }

        void ShowProductSearch(int _CustomerId, long? _Coding)
        {
            try
            {
                // The lookup uses the Product_Id field set by Opentab, not the method's
                // parameters.
                selectProduct = SearchProduct.lstAllProduct.Where(w => w.Product_ID == Product_Id).FirstOrDefault();
                // When negative selling is not allowed, a type 41 product with StoreCount null or
                // at most 0 is refused. For example, StoreCount 0 shows the error, clears
                // selectProduct, and leaves the window open.
                if (Can_Select_Negative_product == false && selectProduct.Product_Type == 41)
                {
                    if (selectProduct.StoreCount == null || selectProduct.StoreCount <= 0)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("اجازه فروش کالا بیش تر از موجودی به شما داده نشده است", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                        selectProduct = null;
                        return;
                    }
                }

                // A type 42 product is refused outright when manual discount is not permitted.
                if (Can_Discount_product == false && selectProduct.Product_Type == 42)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("اجازه ثبت تخفیف دستی برای این کاربر بسته می باشد", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                    selectProduct = null;
                    return;
                }
                // The window closes only when both checks pass, with selectProduct still set.
                Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
