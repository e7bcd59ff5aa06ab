/*
 * Shows one product calendar entry (name, optional customer name, formatted fee with currency,
 * description tooltip) and deletes it on request. Display stores the entry's id in the root
 * element's Tag, and the delete handler reads it back from there, so the constructor's GetProduct
 * must have run before a delete. After a successful delete, the control removes itself from its
 * parent StackPanel.
 */
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    public partial class UcProductCalenderDetails : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        csProductCalendar Product;
        public UcProductCalenderDetails(csProductCalendar _product)
        {
            InitializeComponent();
            Product = _product;
            GetProduct();
        }

        void GetProduct()
        {
            try
            {
                // The customer name goes on a second line only when it is not null; an empty
                // string still adds the line break.
                txbProduct.Text = Product.ProductName + (Product.customernamecombobox == null ? "" : Environment.NewLine + Product.customernamecombobox);
                // "#,#" groups digits, e.g. 1234567 becomes "1,234,567" in an invariant-style
                // culture; a null fee yields only the space and currency name.
                txbPrice.Text = Product.ProductFee?.ToString("#,#") + " " + Product.currncyName;
                // A null or blank description sets no tooltip.
                if (!string.IsNullOrWhiteSpace(Product.Description))
                    txbProduct.ToolTip = Product.Description;
                // The delete handler parses this value back into the id it deletes.
                ucCalenderDetails.Tag = Product.ProductCalendarId;

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void DeleteProduct_Click(object sender, RoutedEventArgs e)
        {
            int ID = int.Parse(ucCalenderDetails.Tag.ToString());
            try
            {
                // A false result shows a warning and keeps the row on screen.
                if (new csCurrencyOrdersManagement().DeleteProductCalender(int.Parse(ucCalenderDetails.Tag.ToString())))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "حذف با موفقعیت انجام شد"), Lang.ChangLanguage("Message.ok"), MessageBoxButton.OK);
                    (this.Parent as StackPanel).Children.Remove(this);
                }
                else
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "خطا در حذف"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception)
            {

                // Failures here are rethrown unchanged rather than going to the shared exception
                // handler used in GetProduct.
                throw;
            }
        }
    }
}
