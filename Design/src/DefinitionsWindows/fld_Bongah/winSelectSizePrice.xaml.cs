/*
 * Shows a list of csSizePrice rows passed in by the caller and returns one price through
 * FeeSelect. Double-click or Enter on a row stores that row's price, with a null price becoming 0,
 * and closes the window; Escape sets FeeSelect to 0 and closes. On load the list gets focus and
 * its first row is selected, so pressing Enter alone picks the first price.
 */
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.Model.Bongah.ReportBongah;

namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Interaction logic for winSelectSizePrice.xaml
    /// </summary>
    public partial class winSelectSizePrice : Window
    {
        #region Definition
        public decimal FeeSelect { get; set; }
        #endregion

        #region LoadForm، Event Load
        public winSelectSizePrice(List<csSizePrice> lstFeeSaleProduct)
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            lang.ConvertLanguage(this);
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            lsvFeeSizePrice.ItemsSource = lstFeeSaleProduct;
            
        }
        #endregion

        #region Method clossing
        /// <summary>
        /// Closes without touching FeeSelect, so it keeps whatever value it already held, which is
        /// 0 unless it was set earlier.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Being a window-level PreviewKeyDown, this runs before the list's own handler; only
        /// Escape is acted on here, so Enter passes through to the list.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                FeeSelect = 0;
                Close();
            }
        }
        #endregion

        #region Method Load

        private void lsvFeeSizePrice_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lsvFeeSizePrice.SelectedItem != null)
            {
                // price is nullable, and ?? turns a null into 0, the same value that Escape leaves
                // in FeeSelect.
                FeeSelect = (lsvFeeSizePrice.SelectedItem as csSizePrice).price ?? 0;
                Close();
            }
        }
        private void lsvFeeSizePrice_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (lsvFeeSizePrice.SelectedItem != null)
                {
                    FeeSelect = (lsvFeeSizePrice.SelectedItem as csSizePrice).price ?? 0;
                    Close();
                }
            }
        }

        private void lsvFeeSizePrice_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped for an empty list, which leaves nothing selected, so Enter then does
            // nothing.
            if (lsvFeeSizePrice.Items.Count > 0)
            {
                lsvFeeSizePrice.Focus();
                lsvFeeSizePrice.SelectedIndex = 0;
            }
        }
       
        #endregion
    }
}
