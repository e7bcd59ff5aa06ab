/*
 * Displays a list of sale prices for the user to choose one. The caller reads FeeSelect and
 * SelectedFee after the window closes. A double-click or Enter fills both from the selected row,
 * and only Enter also sets keyenter, so the caller can tell the two apart. Alt+S closes the window
 * with both cleared. GetPrice does not use the list at all; it queries the database for one
 * product and title.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

using System.Linq;
using Design.Classes;
using SharedDLL;
using SharedDLL.fld_ControlClass.Product;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winFeeSaleProduct : Window
    {
        /// <summary>
        /// The chosen row's price, or 0 when the row's price is null or no row was chosen.
        /// </summary>
        public decimal FeeSelect { get; set; }
        public csFeeSale SelectedFee { get; set; }

        /// <summary>
        /// Set only by the Enter path; a double-click or Alt+S leaves it unchanged.
        /// </summary>
        public bool keyenter = false;


        public winFeeSaleProduct(List<csFeeSale> lstFeeSaleProduct)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);


            FontFamily = StaticVariable.mainWindows.FontFamily;
            FontSize = StaticVariable.mainWindows.FontSize;

            lsvFeeSale.ItemsSource = lstFeeSaleProduct;

        }
        public decimal GetPrice(int productID, int PriceListID, AccountingDataContextDataContext dbCon)
        {
            // Takes the first row that matches both the product and the title ID; the method
            // returns 0 when no row matches or the matched price is null.
            var p49 = dbCon.SubSaleFiProducts.Where(p => p.SubSaleFiProduct_Product_ID == productID && p.SubSaleFiProduct_TitleID == PriceListID).FirstOrDefault();
            return p49?.SubSaleFiProduct_SaleFi ?? 0;


        }

        private void lsvFeeSale_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvFeeSale.SelectedItem != null)
                {
                    FeeSelect = (lsvFeeSale.SelectedItem as csFeeSale).Fee_SaleFi ?? 0;
                    SelectedFee = lsvFeeSale.SelectedItem as csFeeSale;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvFeeSale_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (lsvFeeSale.SelectedItem != null)
                    {
                        FeeSelect = (lsvFeeSale.SelectedItem as csFeeSale).Fee_SaleFi ?? 0;
                        SelectedFee = lsvFeeSale.SelectedItem as csFeeSale;
                        keyenter = true;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvFeeSale_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selecting the first item lets Enter work at once; with an empty list nothing is
                // selected, so Enter does nothing.
                if (lsvFeeSale.Items.Count > 0)
                {
                    lsvFeeSale.Focus();
                    lsvFeeSale.SelectedIndex = 0;
                }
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
                // Requires Alt to be held while S is down; resetting both results tells the caller
                // that nothing was chosen.
                if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
                {
                    if (Keyboard.IsKeyDown(Key.S))
                    {
                        FeeSelect = 0;
                        SelectedFee = null;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
