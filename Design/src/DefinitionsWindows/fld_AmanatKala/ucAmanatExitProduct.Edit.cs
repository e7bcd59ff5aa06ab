/*
 * Checks the edit form and writes the changes of an existing loaned-item record. EditInDb does
 * nothing when no record id is loaded. It then checks the person, the product, and the date and
 * time in that order, and it shows only the first one that is missing. It builds the start time
 * from the date and time pickers and calls EditAmanat. On a positive id it logs right 648,
 * confirms, optionally prints, and closes. Otherwise it warns and keeps the form open.
 */
using System;
using System.Windows;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_AmanatKala
{
    public partial class ucAmanatExitProduct
    {
        /// <summary>
        /// Saves the changes of the loaned item opened for editing (person, product, date and time,
        /// warranty) through InsertEditAmanat.EditAmanat, as SaveInDb saves a new one. type 1
        /// closes the form, 2 prints the record with the report button in sender and then closes.
        /// 648 is the edit right ucAmanatReturnProduct checks before opening this form.
        /// </summary>
        private void EditInDb(int type, object sender)
        {
            try
            {
                // A null id means no existing record was loaded, so there is nothing to update.
                if (amanatId == null)
                    return;
                var cucode = CustomerFrm.CustomerCode;
                var proSelected = ProductFrm.SelectedProduct;
                // A person with id 0 counts as no selection.
                if (cucode == null || cucode.Customer_ID == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                if (proSelected == null || proSelected.Product_ID == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectProductName", "لطفاً ابتدا کالا را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                if (dtpDate.SelectedDateTime == null || tpkStart.Value == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectProductName", "لطفاً تاریخ و ساعت را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // Seconds are dropped, so the stored start time is exact to the minute.
                DateTime datetimeStart = new DateTime(dtpDate.SelectedDateTime.Value.Year, dtpDate.SelectedDateTime.Value.Month, dtpDate.SelectedDateTime.Value.Day, tpkStart.Value.Value.Hour, tpkStart.Value.Value.Minute, 0);
                int editedId = new InsertEditAmanat().EditAmanat(amanatId.Value, cucode.Customer_ID, proSelected.Product_ID, datetimeStart, datetimeStart, txtWarranty.Text);
                // The id returned by EditAmanat, not amanatId, is the one used for the log entry
                // and the print.
                if (editedId > 0)
                {
                    new DataBase.ClassSettings().SaveLog(648, editedId);
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    if (type == 2)
                        PrintAmanat(sender, editedId);
                    StaticVariable.mainWindows.closeWin(this, true);
                }
                else
                {
                    // The entered values stay on the form so the save can be tried again.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.Registration Failed", "عملیات ثبت با شکست مواجه شد."), Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
