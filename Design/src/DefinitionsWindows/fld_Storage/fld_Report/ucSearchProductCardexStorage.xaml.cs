/*
 * Search panel for a product's storage cardex. The constructor fills the storage combo and caches
 * every product. Opentab takes a product id, looks it up in that cache, reads the storage, date,
 * customer and havale-type filters, and passes them to ShowCardex. ShowCardex opens a
 * ucProductCardexStorage in a new closable tab of tbcMain. The customer combo's key and drop-down
 * handlers keep its selection and keyboard flow in step with the embedded customer search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;
using AccountingDataContext;
using SharedDLL.GetFromSharedDLL;
using FarsiLibrary.WPF.Controls;


namespace Design.DefinitionsWindows.fld_Storage.fld_Report
{
    /// <summary>
    /// Interaction logic for ucSearchProductCardexStorage.xaml
    /// </summary>
    public partial class ucSearchProductCardexStorage : UserControl
    {
        #region Constructor
        GetReportLoad LoadOperation = new GetReportLoad();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucSearchProductCardexStorage()
        {
            InitializeComponent();
            // Gives the embedded product search a reference back to this control.
            this.SearchProduct.frmPass = this;

            this.SearchProduct.ShowTextbox = true;
            this.SearchProduct.txbProductName.Visibility = Visibility.Collapsed;
            this.LoadStorage();
            // Index 0 is the placeholder that LoadStorage inserts, so no storage filter is set at
            // start.
            this.cmbStorage.SelectedIndex = 0;
            // Loaded once here; Opentab searches only this list.
            lstProduct = this.LoadOperation.Load_Product_All();
        }
        #endregion

        #region Methods
        public bool Opentab(int _idProduct, string _Coding)
        {
            int? storeID=null;
            // FirstOrDefault yields null when the id is not in the cached list, and that null is
            // passed on to ShowCardex unchanged.
            Product SelectProduct =lstProduct.Where(w => w.Product_ID==_idProduct).FirstOrDefault();
            // The placeholder at index 0 means no storage filter (null); any other item's Tag
            // holds the storage id and is parsed to an int.
            storeID = this.cmbStorage.SelectedIndex > 0 ? int.Parse((this.cmbStorage.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
            ShowCardex(SelectProduct, _idProduct, ((FXDatePicker)dtpStart).SelectedDateTime, ((FXDatePicker)dtpEnd).SelectedDateTime, ucCustomer.CustomerCode?.Customer_ID!=null ? ucCustomer.CustomerCode?.Customer_ID : (int?)null, storeID);
            // Always returns false, whether or not a tab was opened.
            return false;
        }
        List<Product> lstProduct;
        private void LoadStorage()
        {
            try
            {
                List<ComboBoxItem> items = new SharedDLL.LoadComboBoxes().LoadStorageCombo();
                // Tag 0 marks the placeholder; Opentab recognises it by its index rather than by
                // this tag.
                items.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // Clearing the source first makes the combo drop the old list before the new one
                // is bound.
                this.cmbStorage.ItemsSource = null;
                this.cmbStorage.ItemsSource = items;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        public void ShowCardex(Product SelectProduct, int _idProduct, DateTime? start, DateTime? end, int? customerID, int? storeID)
        {
            try
            {
                // When isTabOpen matches the id, the method returns without opening or selecting
                // any tab.
                bool isOpen = isTabOpen(_idProduct);
                if (isOpen)
                {
                    return; 
                }

                ucProductCardexStorage ucCardex;
                // Built from the ticked boxes in order, e.g. enter and relocation give "34,38",
                // and exit alone gives "35,".
                string HaveleType = "";
                if (this.chkEnterHavale.IsChecked == true)
                    HaveleType += "34,";
                if (this.chkExitHavale.IsChecked == true)
                    HaveleType += "35,";
                if (this.chkRelocationHavale.IsChecked == true)
                    HaveleType += "38";
                if (this.chkEnterHavale.IsChecked == true && this.chkExitHavale.IsChecked == true && this.chkRelocationHavale.IsChecked == true)
                {
                    // With all three boxes ticked the filter becomes null instead of listing every
                    // type.
                    HaveleType = null;
                }
                // A customer id of 0 is treated as no customer.
                ucCardex = new ucProductCardexStorage(SelectProduct, _idProduct, start, end, customerID != 0 ? customerID : null, this.chkParentCode.IsChecked == true, HaveleType, storeID);


                TabItem Ti = new TabItem();
                Ti.Content = ucCardex;

                SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab CloseTab;
                // The closable header is given both the tab control and the tab it belongs to.
                CloseTab = new SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab(tbcMain, Ti);
                CloseTab.lblName.Content = SelectProduct.Product_Name;
                Ti.Header = CloseTab;
                Ti.IsSelected = true;
                tbcMain.Items.Add(Ti);
                // Focus is queued on the dispatcher so it runs after this call has finished adding
                // the tab.
                Dispatcher.BeginInvoke(new Action(delegate
                {
                    Ti.Focus();

                }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Scans the tabs for CloseableTabItem entries whose Tag, as text, equals the product id;
        /// other tab types are skipped.
        /// </summary>
        private bool isTabOpen(int _idProduct)
        {
            bool result = false;
            foreach (var item in tbcMain.Items)
            {
                if (item is SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)
                    if ((item as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Tag.ToString() == _idProduct.ToString())
                    {
                        result = true;
                    }
            }
            return result;
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // While the list is open, Space closes it only when the customer search box is
                // empty, so a space can still be typed into a search.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (this.ucCustomer.txtSearchCuName.Text == "")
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
            else if (e.Key == Key.Return)
            {
                // Enter moves keyboard focus to the next control in tab order.
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                var tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                var keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            // Index 1 is kept only when a customer with a positive id is chosen and an item past
            // the first was selected; otherwise the combo falls back to index 0.
            if (ucCustomer.CustomerCode.Customer_ID > 0 && this.cmbCustomer.SelectedIndex > 0)
            {
                this.cmbCustomer.SelectedIndex = 1;
            }
            else
            {
                this.cmbCustomer.SelectedIndex = 0;
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // The selection is cleared on opening so that DropDownClosed can decide afresh which
            // index to show.
            this.cmbCustomer.SelectedItem = null;
        }

        #endregion

    }

}
