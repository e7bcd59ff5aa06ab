/*
 * Adds one cash box. The user's right (form id 2001) and the inputs are checked, the account code
 * is proposed, and ClassEditionTables.SaveCash writes the row. On success the new box is appended
 * to the list on screen, the full cash list is read again, and the inputs are reset for the next
 * entry.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    public partial class ucCash
    {
        /// <summary>
        /// Saves a new cash box with its account: the code Cashcoding proposes under the parent
        /// picked in ucAccountParent, the chosen currency and the default flag. Coding type 3 and
        /// the duplicate-name answer are those of EditCash.
        /// </summary>
        private void SaveCash()
        {
            try
            {
                int id = (int)ClassMenu.EnumMenuApp.frmCashDefination;
                if (!ClassSettings.CheckAccessUser(id))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
                // An empty name only turns the box's border red and moves focus there; no message
                // is shown.
                if (txtCashName.Text.Trim() == "")
                {
                    txtCashName.BorderBrush = new SolidColorBrush(Colors.Red);
                    txtCashName.Focus();
                    return;
                }
                // Without a selected currency item the save stops silently.
                if (!(cmbCurrencyUnit.SelectedItem is ComboBoxItem))
                    return;
                long code = Cashcoding();
                if (code <= 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AlarmAccountZirGroup", "سرگروه حسابداری صندوق را انتخاب نمایید"), "", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                ComboBoxItem currency = cmbCurrencyUnit.SelectedItem as ComboBoxItem;
                AccountingDataContext.Cash newCash = new AccountingDataContext.Cash()
                {
                    Cash_Name = txtCashName.Text.Trim(),
                    Cash_CurrencyUnit_ID = Convert.ToInt32(currency.Tag.ToString()),
                    Cash_IsDefault = chkIsDefault.IsChecked,
                    Cash_Coding = code,
                    Cash_Amount = 0,
                    Cash_Recycle = false
                };
                // A positive result is the new cash box's id. Zero or less is reported as a
                // repeated name, whatever its cause.
                int st = new ClassEditionTables().SaveCash(newCash, null, cashCoding, DateTime.Now, 3, 0);
                if (st > 0)
                {
                    new ClassSettings().SaveLog(id, st);
                    // The grid row is built from the values just saved rather than reloaded, so
                    // its default-flag text is filled in here: checked gives the default label,
                    // and unchecked or null gives an empty one.
                    lstcash.Add(new cash()
                    {
                        coding = code,
                        IDCash = st,
                        NameCash = newCash.Cash_Name,
                        CurrencyID = newCash.Cash_CurrencyUnit_ID,
                        CurrencyName = currency.Content.ToString(),
                        IsDefaultShow = newCash.Cash_IsDefault == true ? "پیش فرض" : "",
                        IsDefault = newCash.Cash_IsDefault
                    });
                    lsvCash.ItemsSource = null;
                    lsvCash.ItemsSource = lstcash;
                    // LstCASH is refreshed from the repository separately from lstcash, so it also
                    // includes the new box.
                    LstCASH = reposit.GetCash().ToList();
                    txtCashName.Clear();
                    // The border goes back to red because the name box is now empty.
                    txtCashName.BorderBrush = new SolidColorBrush(Colors.Red);
                    chkIsDefault.IsChecked = false;
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), "", MessageBoxButton.OK);
                }
                else
                {
                    csAsanMessageBox.Show("نام صندوق نمیتواند تکراری باشد.", "پیام", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
    }
}
