using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Sets the buy prices of products for a supplier as a new titled price list (the ribbon's
    /// "new title buy price" button): the products of the chosen group are listed with their
    /// current list price, the changed prices are saved as a new list through
    /// InsertPriceListBuyNew, which archives the supplier's previous list. Written after the
    /// buy price list screen ucListSetFeeBuyDev.
    /// </summary>
    public partial class ucSetBuyPrice : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();

        public ucSetBuyPrice()
        {
            InitializeComponent();
            LoadcmbGroup();
        }

        void LoadcmbGroup()
        {
            try
            {
                var listComboBoxItem = new LoadComboBoxes().LoadProductGroup();
                listComboBoxItem.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                cmbGroupProduct.ItemsSource = listComboBoxItem;
                cmbGroupProduct.SelectedIndex = 0;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Lists the products of the chosen group (all when none) with the chosen supplier's
        /// current buy price.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ucCustomer.CustomerCode.ID == 0 || cmbCustomer.SelectedIndex <= 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectCustomerName", "ابتدا نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                int? groupID = cmbGroupProduct.SelectedIndex > 0 ? int.Parse((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
                grdProduct.ItemsSource = new ClassFillMyForm().GetListFeePrice(null, groupID, ucCustomer.CustomerCode.ID, false) ?? new List<csProduct>();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// A typed price marks its row as changed, so the save writes it.
        /// </summary>
        private void grdProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.Column == colFeeBuy && e.Row.Item is csProduct product)
                product.modify = true;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csProduct> lstProduct = grdProduct.ItemsSource as List<csProduct>;
                if (ucCustomer.CustomerCode.ID == 0 || cmbCustomer.SelectedIndex <= 0 || lstProduct == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectCustomerName", "ابتدا نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (txtTitle.Text.Trim() == "")
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TitleRequired", "حتما باید عنوان مشخص باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                if (dtpStart.SelectedDateTime == null || dtpEnd.SelectedDateTime == null || dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع و پایان را درست مشخص کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                grdProduct.CommitEdit();
                int headerID;
                if (new InsertEditDeleteProductPrice().InsertPriceListBuyNew(lstProduct, ucCustomer.CustomerCode.ID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, txtTitle.Text, txtDescription.Text, out headerID))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
