/*
 * Validates access, the price and the two currency choices, and builds the rate time from a date
 * picker and a time picker. It then saves a FluctuationsCommodityPrice through
 * InsertEditProduct.SaveFluctuationsCommodityPrices. The fields Edit and select decide between
 * update and insert. After a save the Flucuation row is either the selected object changed in
 * place or a new row appended. The screen is then reset to add mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AccountingDataContext;
using DataBase;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Units
{
    public partial class ucFluctuationCommodityPrice
    {
        /// <summary>
        /// Adds the rate on the screen (one unit of the first currency is worth the price in the
        /// second, at the chosen date and time), or after a double click (Edit) saves the changes
        /// of the chosen rate; the list row is added or updated as AllExchangeAmount builds it.
        /// The access id is the one the screen names for changing rates (328, also checked by the
        /// delete).
        /// </summary>
        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                const int accessEditFluctuationCommodityPrice = 328;
                if (!ClassSettings.CheckAccessUser(accessEditFluctuationCommodityPrice))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
                decimal price;
                // Commas are removed before parsing, so "1,250,000" becomes 1250000. Text that is
                // empty, not a number, zero or negative turns the border red and stops.
                if (!decimal.TryParse(txtPrice.Text.Replace(",", ""), out price) || price <= 0)
                {
                    txtPrice.BorderBrush = new SolidColorBrush(Colors.Red);
                    txtPrice.Focus();
                    return;
                }
                // The currency unit id of each choice is read from its Tag, and its display name
                // from its Content.
                ComboBoxItem currency1 = cmbCurrencyUnit1.SelectedItem as ComboBoxItem;
                ComboBoxItem currency2 = cmbCurrencyUnit2.SelectedItem as ComboBoxItem;
                // Both currencies must be chosen, or the click does nothing.
                if (currency1 == null || currency2 == null)
                    return;
                // A missing date falls back to today, and .Date drops any time of day. The time
                // picker's time is then added, so a picked day with 14:30 gives that day at 14:30,
                // and no time gives midnight.
                DateTime date = (dtpDate.SelectedDateTime ?? DateTime.Now).Date;
                if (tmpTime.Value != null)
                    date = date.Add(tmpTime.Value.Value.TimeOfDay);

                FluctuationsCommodityPrice rate = new FluctuationsCommodityPrice()
                {
                    FluctuationsCommodityPrices_CuurencyUnitID1 = Convert.ToInt32(currency1.Tag),
                    FluctuationsCommodityPrices_CurrencyUnitIID2 = Convert.ToInt32(currency2.Tag),
                    FluctuationsCommodityPrices_CuurencyUnitPrice = price,
                    FluctuationsCommodityPrices_Date = date
                };
                // The selected id is passed only in edit mode, which makes the call an update;
                // null inserts. A result of zero or less stops without a message.
                int id = new DataBase.SaveToDatabase.InsertEditProduct().SaveFluctuationsCommodityPrices(rate, Edit && select != null ? select.id : null);
                if (id <= 0)
                    return;

                // In edit mode the selected object itself is changed, so its row shows the new
                // values after Refresh. A new row is numbered from the current count, so 3 items
                // give Row 4.
                Flucuation flc = Edit && select != null ? select : new Flucuation() { Row = lsvFluctuation.Items.Count + 1 };
                flc.id = id;
                flc.Currency1 = rate.FluctuationsCommodityPrices_CuurencyUnitID1;
                flc.Currency2 = rate.FluctuationsCommodityPrices_CurrencyUnitIID2;
                flc.CurrencyName1 = currency1.Content.ToString();
                flc.CurrencyName2 = currency2.Content.ToString();
                flc.Price = price;
                flc.Date = date;
                // The "#,##" format groups thousands and has no decimals, so 1250000 shows as
                // 1,250,000 and any fraction is rounded away in the text.
                flc.description = string.Format(Lang.ChangLanguage("Message.Each", "هر یک") + " {0} " +
                                                Lang.ChangLanguage("General.Equivalent", "معادل") + " {1} {2}",
                                                flc.CurrencyName1, price.ToString("#,##"), flc.CurrencyName2);
                if (Edit && select != null)
                    lsvFluctuation.Items.Refresh();
                else
                    lsvFluctuation.Items.Add(flc);

                // Clearing Edit and select returns the screen to add mode, so the next click
                // inserts.
                Edit = false;
                select = null;
                btnAdd.Content = Lang.ChangLanguage("General.Add", "اضافه");
                btnDelete.IsEnabled = false;
                txtPrice.Text = "";
                // The emptied price box gets the same red border as an invalid price.
                txtPrice.BorderBrush = new SolidColorBrush(Colors.Red);
                txtPrice.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
