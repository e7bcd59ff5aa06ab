/*
 * Lets the user pick a previous and a next product through two search controls and, after
 * confirmation, changes the product operation from one to the other. The previous-product combo
 * box is driven by its dropdown and key handlers. Opening it clears the selection and focuses the
 * search text, Space toggles it, and closing sets its index to 0 or 1 depending on whether a
 * product was found. Saving compares the unit and type fields of both products, calls the coding
 * operation with both IDs and codes, then logs the change and reports success. Each handler passes
 * any exception to the shared exception handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding
 
{
    /// <summary>
    /// Interaction logic for ucProductChangeOp.xaml
    /// </summary>
    public partial class ucProductChangeOp : UserControl
    {

        #region Variable
       /// <summary>
       /// Supplies every message and caption text; each call passes a key and a fallback text.
       /// </summary>
       SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        
        #endregion

        #region Consructor
        public ucProductChangeOp()
        {
            InitializeComponent();

        }
#endregion
        private void cmbProductLast_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space toggles the dropdown and is marked handled so it does nothing else.
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        // While the dropdown is open, Space closes it only when the search box is
                        // empty; otherwise the key is left unhandled and goes on to the search
                        // text.
                        if (SearchProductLast.txtSearchAll.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }

                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void cmbProductLast_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

                // Index 0 is used when nothing was found and index 1 when a product exists. For
                // example, a product with ID 5 gives index 1. A product whose ID is 0 or less
                // leaves the index unchanged.
                if (cmbProductLast.SelectedIndex == 0 || SearchProductLast.SelectedProduct == null)
                {
                    cmbProductLast.SelectedIndex = 0;

                }
                else if (SearchProductLast.SelectedProduct?.Product_ID > 0)
                {
                    cmbProductLast.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void btnSaveProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If either search control has no selected product, this throws and the catch
                // hands the exception to the shared handler, so nothing is saved.
                int ID1 = SearchProductLast.SelectedProduct.Product_ID;
                int ID2 = SearchProductNext.SelectedProduct.Product_ID;
                long? CodeLast = SearchProductLast.SelectedProduct.Product_Code;
                long? CodeNext = SearchProductNext.SelectedProduct.Product_Code;
                // The change is allowed only when both products have the same first unit, second
                // unit, third unit, both unit ratios and product type.
                if (
                    SearchProductLast.SelectedProduct.Product_UnitFirst_ID == SearchProductNext.SelectedProduct.Product_UnitFirst_ID &&
                    SearchProductLast.SelectedProduct.Product_UnitSecond == SearchProductNext.SelectedProduct.Product_UnitSecond &&
                    SearchProductLast.SelectedProduct.Product_UnitThird == SearchProductNext.SelectedProduct.Product_UnitThird &&
                    SearchProductLast.SelectedProduct.Product_RatioSecondTofirst == SearchProductNext.SelectedProduct.Product_RatioSecondTofirst
                    &&
                    SearchProductLast.SelectedProduct.Product_RatioThirdToSecond == SearchProductNext.SelectedProduct.Product_RatioThirdToSecond
                    && SearchProductLast.SelectedProduct.Product_Type == SearchProductNext.SelectedProduct.Product_Type
                  )
                {
                    // Only a Yes answer proceeds; No and Cancel do nothing.
                    if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "آیا از اعمال تغییرات مطمئن هستید؟"), Lang.ChangLanguage("Header.Message", "پیام"),
                            System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The next code is passed before the last code, in the reverse order of
                        // the IDs.
                        var Result = (new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCoding()).ChangeOperationProduct(ID1, ID2, CodeNext, CodeLast)
                            ;
                        // The log entry and success message follow only a true result; any other
                        // result shows nothing.
                        if (Result == true)
                        {
                            string EventDescription = "تغییر کد کالا از "+ CodeLast + "به " + CodeNext + "";
                            (new SharedDLL.classes.ClassSettings()).SaveLog(908, 0, null, null, null, null, null, EventDescription);
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "تغییرات عملکرد کدینگ با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                        }
                    }
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "واحدهای کالا یا نوع کالا یکسان نیست. تغییر عملکرد کالاها امکان پذیر نیست")
                        , Lang.ChangLanguage("Header.Message", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void cmbProductLast_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection and moving focus to the search text lets typing go
                // straight into the search.
                cmbProductLast.SelectedItem = null;
                SearchProductLast.txtSearchAll.Focus();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }
    }
}
