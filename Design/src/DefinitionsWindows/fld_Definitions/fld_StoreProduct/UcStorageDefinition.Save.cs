/*
 * Builds a Storage entity from the warehouse form and passes it to InsertEditStorage.SaveStorage,
 * then branches on the returned code. -3 and -2 show their own warnings, other non-positive codes
 * stop silently, and a positive id is logged. The class state Edit and storeID chooses between
 * insert and update. After an update the matching csStorage in LstStoragee is patched and the
 * screen closed; after an insert the form is cleared for the next warehouse.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Store;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class ucStorageDefinition
    {
        /// <summary>
        /// Saves the warehouse on the screen through InsertEditStorage.SaveStorage: a new one
        /// (then the form is cleared for the next), or in edit mode the one opened from
        /// ucStorageEdit (its row in the shared list is updated and its tab closed). The access
        /// check and the log use the same warehouse id as DeleteStorage.
        /// </summary>
        private void SaveStore()
        {
            try
            {
                // One code serves both as the permission checked here and as the log type written
                // after the save, so both refer to the warehouse values right.
                int TypeItem = (int)SharedDLL.Enumerations.TypeAccess.StoreValues;
                if (!ClassSettings.CheckAccessUser(TypeItem, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
                // Only the trimmed name must be non-empty; the name itself is saved as typed,
                // untrimmed.
                if (txbStorageName.Text.Trim() == "")
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterStorageName", "نام انبار را وارد نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    txbStorageName.Focus();
                    return;
                }
                int group;
                // Text that is not a number leaves group at 0 with no message, so "abc" saves
                // group 0; a number that SaveStorage refuses comes back as -2.
                int.TryParse(txtStorageGroup.Text, out group);
                Storage store = new Storage()
                {
                    Storage_Name = txbStorageName.Text,
                    Storage_Response = txtStoreResponse.Text,
                    Storage_Address = txtAddress.Text,
                    Storage_Fax = txtFax.Text,
                    Storage_Tell = txtTell.Text,
                    Storage_Description = txtDescription.Text,
                    Storage_IncreaseNumberRealocationWithHavaleOut = chkIncreaseRealocationNumberWithHavaleOut.IsChecked == true,
                    Storage_GroupNumber = group,
                    Storage_DateSet = DateTime.Now,
                    Storage_USID = ClassDataBaseAsan7.USID,
                    Storage_Receyle = false
                };
                // In edit mode storeID is the id to update and Edit is passed as the flag; for a
                // new warehouse the id is null.
                int id = new DataBase.SaveToDatabase.InsertEditStorage().SaveStorage(store, Edit ? storeID : (int?)null, Edit);
                // -3 is the duplicate-name code; nothing is logged and the form keeps its values
                // so the name can be changed.
                if (id == -3)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.RepeatStorageName", "نام انبار تکراری می باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // -2 means the group number was refused, reported with the
                // Message.StorageGroupRange text.
                if (id == -2)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.StorageGroupRange", "گروه انبار باید عددی بین 0 تا 4 باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // Any other zero or negative result stops without a message or a log entry.
                if (id <= 0)
                    return;

                // The log is written only after a successful save, and it uses the returned id.
                new ClassSettings().SaveLog(TypeItem, id);
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), "", MessageBoxButton.OK);
                if (Edit)
                {
                    // LstStoragee may be null and the row may be missing; either way the update is
                    // skipped. Otherwise its fields are copied from the saved entity, so the list
                    // shows the new values without a reload.
                    csStorage row = LstStoragee?.Where(w => w.ID == storeID).FirstOrDefault();
                    if (row != null)
                    {
                        row.Name = store.Storage_Name;
                        row.StoreResponse = store.Storage_Response;
                        row.Address = store.Storage_Address;
                        row.Fax = store.Storage_Fax;
                        row.Tell = store.Storage_Tell;
                        row.Description = store.Storage_Description;
                        row.IncreaseNumberRealocationWithHavaleOut = store.Storage_IncreaseNumberRealocationWithHavaleOut == true;
                        row.Storage_GroupNumber = group;
                    }
                    // When the screen is hosted in tbcMain, its tab is closed by TabName;
                    // otherwise CloseMethod closes it.
                    if (tbcMain != null)
                        csDefinitionSave.CloseTab(tbcMain, TabName);
                    else
                        CloseMethod();
                }
                else
                {
                    // In new mode the screen stays open and every input, including the checkbox,
                    // is reset so the next warehouse starts blank.
                    txbStorageName.Text = "";
                    txtStoreResponse.Text = "";
                    txtAddress.Text = "";
                    txtFax.Text = "";
                    txtTell.Text = "";
                    txtDescription.Text = "";
                    txtStorageGroup.Text = "";
                    chkIncreaseRealocationNumberWithHavaleOut.IsChecked = false;
                    txbStorageName.Focus();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
