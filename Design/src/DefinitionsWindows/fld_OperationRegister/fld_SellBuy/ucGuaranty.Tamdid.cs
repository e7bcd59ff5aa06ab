using System;
using System.Windows;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class ucGuaranty
    {
        /// <summary>
        /// Extends the guaranty of the loaded serial: a new guaranty from dtpStartGuaranty for the
        /// months in txtGuarantyMounth at the price in txtRecivePrice is saved (SaveGuaranty) and the
        /// history reloaded. With <paramref name="withRecive"/> the price is then received from the
        /// serial's customer in the receipt screen, as winQuestion does for an invoice.
        /// </summary>
        private void TamdidGuaranty(bool withRecive)
        {
            if (SerialID <= 0)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ابتدا سریال کالا را وارد کنید", "هشدار", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            int mounth;
            decimal price;
            if (!ReadGuarantyTerms(dtpStartGuaranty, txtGuarantyMounth, txtRecivePrice, out mounth, out price))
                return;

            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show("آیا میخواهید تمدید گارانتی ثبت شود؟", "پیام", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            int guarantyID = SaveGuaranty(SerialID, dtpStartGuaranty.SelectedDateTime.Value, price, mounth, null, txtDescription.Text);
            if (guarantyID <= 0)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در ثبت گارانتی", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            LoadHistory();
            SharedDLL.AsanMessageBox.csAsanMessageBox.Show("گارانتی با موفقیت ثبت شد", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);

            // The receipt needs an amount and the serial's customer.
            if (withRecive && price > 0 && customer != null && customer.Customer_ID > 0)
            {
                Window wndParent = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontFamily = FontFamily, FontSize = FontSize, SizeToContent = SizeToContent.WidthAndHeight };
                ucReceive receive = new ucReceive(wndParent, price, 0, customer.Customer_ID, false, DateTime.Now, true, customer.Customer_Coding ?? 0);
                wndParent.Content = receive;
                wndParent.ShowDialog();
            }
        }

        /// <summary>
        /// Reads the start date, months and price of a guaranty as ucGuaranty and winEditGuaranty
        /// take them: false (after the warning) when the date or a positive number of months is
        /// missing; a price that doesn't parse is 0.
        /// </summary>
        internal static bool ReadGuarantyTerms(AsanControls.AsanDatePicker dtpStartGuaranty, AsanControls.AsanNumericTextBox txtGuarantyMounth, AsanControls.AsanNumericTextBox txtRecivePrice, out int mounth, out decimal price)
        {
            mounth = 0;
            price = 0;
            if (dtpStartGuaranty.SelectedDateTime == null)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("تاریخ شروع گارانتی را وارد کنید", "هشدار", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            if (!int.TryParse(txtGuarantyMounth.Text.Replace(",", "").Trim(), out mounth) || mounth <= 0)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("مدت گارانتی (ماه) را وارد کنید", "هشدار", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            decimal.TryParse(txtRecivePrice.Text.Replace(",", "").Trim(), out price);
            return true;
        }
    }
}
