/*
 * Hosts label printing for many products as tabs. All products are loaded once at construction,
 * and the product search control is handed this control. Opentab finds the product by ID and calls
 * ShowCardex. ShowCardex checks menu access, skips products whose tab is already open, builds a
 * ucDetailLabelPrint from the search control's selected product, refuses discount products, and
 * adds a selected, closable tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Data;
using MarkupConverter;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Design.DefinitionsWindows.fld_Reports.fld_Numerator
{
    /// <summary>
    /// Interaction logic for ucLabelPrint.xaml
    /// </summary>
    public partial class ucLabelPrint : UserControl
    {
        GetReportLoad LoadOperation = new SharedDLL.GetFromSharedDLL.GetReportLoad();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        List<AccountingDataContext.Product> lstProduct;
        GetAttribute LoadOperationAttribute = new GetAttribute();

        public ucLabelPrint()
        {
            InitializeComponent();
            // The search control receives this control. lstProduct is filled here, before Opentab
            // can look anything up in it.
            SearchProduct.frmPass = this;
            lstProduct = LoadOperation.Load_Product_All();


        }
        /// <summary>
        /// The lookup yields null for an unknown ID, and ShowCardex uses that value only for the
        /// tab title. The method returns false on every path.
        /// </summary>
        public bool Opentab(int _idProduct, string _Coding)
        {
            var SelectProduct = lstProduct.Where(w => w.Product_ID == _idProduct).FirstOrDefault();
            ShowCardex(SelectProduct, _idProduct);
            return false;
        }

        /// <summary>
        /// Compares each CloseableTabItem's Tag text with the ID, e.g. a Tag of 42 matches product
        /// 42. Other item types are ignored.
        /// </summary>
        private bool isTabForCustomerOpen(int _idProduct)
        {
            bool _isOpen = false;
            foreach (var tabItem in tbcMain.Items)
            {
                if (tabItem is CloseableTabItem)
                {
                    if ((tabItem as CloseableTabItem).Tag.ToString() == _idProduct.ToString())
                    {
                        _isOpen = true;
                    }
                }
            }

            return _isOpen;
        }

        #region  Show Data


        public void ShowCardex(AccountingDataContext.Product SelectProduct, int _idProduct)
        {

            try
            {
                int CardexFormID = (int)MenuItems.PrintLabel;
                if (!csForSetting.CheckAccessUser(CardexFormID))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                                                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                var isOpen = isTabForCustomerOpen(_idProduct);
                if (isOpen)
                {
                    return;
                }
                // The panel is built from the search control's current selection, not from
                // SelectProduct. It is created before the discount check, and its own constructor
                // skips loading when the product is a discount.
                SharedDLL.fld_ControlClass.csProduct product = SearchProduct.SelectedProduct;
                ucDetailLabelPrint _pnl = new ucDetailLabelPrint(product);
                if (product.Product_Type == (int)SharedDLL.fld_Control.fld_OnDemandControl.ProductType.Discount)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "این کالا از نوع کالا های تخفیف می باشد"),
                                                                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }


                TabItem Ti = new TabItem();
                _pnl.Width = 750;
                Ti.Content = _pnl;
                UcClosableTab tc = new UcClosableTab(tbcMain, Ti);
                // The header shows the looked-up product's name, or stays empty when the lookup
                // found nothing.
                tc.lblName.Content = SelectProduct?.Product_Name;
                Ti.Header = tc;
                Ti.IsSelected = true;
                tbcMain.Items.Add(Ti);
                // Focus is deferred through the dispatcher so it runs after this handler finishes
                // and the new tab is in place.
                Dispatcher.BeginInvoke(new Action(() => { Ti.Focus(); }), new object[0]);
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
