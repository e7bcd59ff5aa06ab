/*
 * Small chooser window that lets the user search either for a product or for a customer. Each
 * button opens the matching search window modally, copies its result into a public field and
 * closes this window, so the caller reads ProductSearch or CustomerSearch after this window
 * closes. Escape closes it without a choice, and the fields then keep their initial empty
 * instances.
 */
using DataBase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions;
using MarkupConverter;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// Interaction logic for ucProduceRegister.xaml
    /// </summary>
    public partial class ucProduceRegister : UserControl
    {
    }

    /// <summary>
    /// Interaction logic for winQuestionProduce.xaml
    /// </summary>
    public partial class winQuestionProduce : Window
    {
        bool isDebugMode = false;                // اگر رفع خطا فعال شود
        /// <summary>
        /// Set to false while the product search is open, so that the button's handler skips its
        /// body during that time.
        /// </summary>
        bool isFirstLoad = true;
        /// <summary>
        /// Public fields that start as new empty instances and are overwritten with whatever the
        /// search window returns.
        /// </summary>
        public csProduct ProductSearch = new csProduct();
        public csCustomer CustomerSearch = new csCustomer();

        public winQuestionProduce()
        {
            InitializeComponent();

            // The relative path is resolved against the process's current directory, not the
            // executable's folder.
            if (System.IO.File.Exists("Debug.txt"))
                isDebugMode = true;
        }

        private void Window_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                Close();
            }
        }

        private void grdMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                btnProduct.Content = "       کالا";
                btnCustomer.Content = "       شخص";
                // FindResource throws if a key is not found; the catch below reports it, and any
                // styles already applied are kept.
                Style s = this.FindResource("KalaButton") as Style;
                btnProduct.Style = s;
                Style s1 = this.FindResource("CustomerService") as Style;
                btnCustomer.Style = s1;
                // Initial focus on the product button means Enter or Space selects the product
                // search without the mouse.
                btnProduct.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (isFirstLoad)
                {
                    isFirstLoad = false;
                    // ShowDialog blocks until the search window closes, after which its
                    // selectProduct value is copied before this window closes.
                    DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct productSearch = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct(1, false, 0, true, true, false, false);
                    productSearch.ShowInTaskbar = true;
                    productSearch.ShowDialog();
                    ProductSearch = productSearch.selectProduct;
                    // If an exception is thrown before this line, the flag stays false and later
                    // clicks on the product button do nothing.
                    isFirstLoad = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window win = new Window()
                {
                    FontSize = StaticVariable.mainWindows.FontSize,
                    FontFamily = StaticVariable.mainWindows.FontFamily,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer productSearch = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer(false, false);

                productSearch.ShowInTaskbar = true;
                productSearch.ShowDialog();
                // The customer search result is copied after the modal dialog returns, in the same
                // way as the product path but without the isFirstLoad guard.
                CustomerSearch = productSearch.searchcustomer;
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
