/*
 * Saves the bank definition screen in one pass. The user's right to define or edit is checked
 * first, then the name, then the combo and priority values are read. All database work runs inside
 * one data context and ends with a single SubmitChanges. After that the log is written with the
 * same access id, and the screen either closes (edit) or is cleared for the next bank (new).
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    public partial class ucBankDefinition
    {
        /// <summary>
        /// Saves the bank on the screen with its account: a new bank gets the code Bankcoding
        /// proposes under the parent picked in ucAccountParent, and its coding row is made as the
        /// cash boxes' is (SetParentMahiAtAndGroup, SaveCodingBase); in edit mode the bank's
        /// fields and its account title change, the code stays. Access and log ids: 302 define,
        /// 303 edit (the bank's delete is 304, and the definition screens number define, edit,
        /// delete in a row: person 290-292, product 296-298).
        /// </summary>
        void SaveBank()
        {
            try
            {
                // Edit picks both the right checked here and the id logged after the save, so the
                // two always agree.
                int access = Edit ? 303 : 302;
                if (!DataBase.ClassSettings.CheckAccessUser(access))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Only the name is required. A name of spaces counts as empty, but the untrimmed
                // text is what gets stored.
                if (txtBankName.Text.Trim() == "")
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterBankName", "نام بانک را وارد نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    txtBankName.Focus();
                    return;
                }
                // A combo with no ComboBoxItem selected, or an item without a Tag, leaves the id
                // null. A Tag that is not a number makes int.Parse throw, and the catch below
                // reports it.
                int? currencyId = null;
                if (cmbCurrency.SelectedItem is ComboBoxItem && (cmbCurrency.SelectedItem as ComboBoxItem).Tag != null)
                    currencyId = int.Parse((cmbCurrency.SelectedItem as ComboBoxItem).Tag.ToString());
                int? printId = null;
                if (cmbSetPrint.SelectedItem is ComboBoxItem && (cmbSetPrint.SelectedItem as ComboBoxItem).Tag != null)
                    printId = int.Parse((cmbSetPrint.SelectedItem as ComboBoxItem).Tag.ToString());
                // An empty or non-numeric priority leaves priority at 0, and 0 is saved.
                int priority;
                int.TryParse(txtPriority.Text, out priority);

                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Bank bank;
                    if (Edit)
                    {
                        // A bank id with no row ends the save silently, with no message and no
                        // log.
                        bank = db.Banks.Where(w => w.Bank_ID == bankID).FirstOrDefault();
                        if (bank == null)
                            return;
                        // The account is found by the bank's code among rows that are not
                        // recycled. Its new title is written by the same SubmitChanges as the
                        // bank, and a missing row is skipped.
                        AccountingDataContext.Coding coding = db.Codings.Where(w => w.Coding_Coding == bank.Bank_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                        if (coding != null)
                            coding.Coding_Title = txtBankName.Text;
                    }
                    else
                    {
                        // A code of zero or less is taken to mean no usable parent was picked, so
                        // nothing is inserted.
                        long code = Bankcoding();
                        if (code <= 0)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AlarmAccountZirGroup", "سرگروه حسابداری بانک را انتخاب نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        bank = new Bank() { Bank_Coding = code, Bank_Recycle = false };
                        db.Banks.InsertOnSubmit(bank);
                        // The bank is queued before its coding row is built. When SaveNewCoding
                        // refuses, the save ends with no message and the SubmitChanges below is
                        // not reached.
                        if (!csDefinitionSave.SaveNewCoding(db, SharedDLL.SharedClassStatic.USID, txtBankName.Text, code, BankCoding.Value))
                            return;
                    }
                    bank.Bank_Name = txtBankName.Text;
                    bank.Bank_Branch = txtBranch.Text;
                    bank.Bank_AccountOwner_Name = txtAccountOwnerName.Text;
                    bank.Bank_AccountNumber = txtAccountNumber.Text;
                    bank.Bank_CardNumber = txtCardNumber.Text;
                    bank.Bank_Tell = txtTell.Text;
                    bank.Bank_TellphonBank = txtTelephonbank.Text;
                    bank.Bank_WebSite = txtWebSite.Text;
                    bank.Bank_Address = txtAddress.Text;
                    bank.Bank_Shaba = txtShaba.Text;
                    bank.Bank_Description = txtDescription.Text;
                    bank.Bank_Account_Type = txtAccountType.Text;
                    bank.Bank_CurrencyID = currencyId;
                    // The port is stored as the combo's index, so the third item gives 2; no
                    // selection (-1) gives null.
                    bank.Bank_PortNumber = cmbPortNumber.SelectedIndex >= 0 ? cmbPortNumber.SelectedIndex : (int?)null;
                    bank.Bank_Priority = priority;
                    bank.Bank_PrintID = printId;
                    db.SubmitChanges();
                    // Read after SubmitChanges, so a new bank logs the id its insert received.
                    idBankSave = bank.Bank_ID;
                }

                new DataBase.ClassSettings().SaveLog(access, idBankSave);
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                if (Edit)
                {
                    // After an edit the calling list is reloaded. The tab is then removed when the
                    // screen sits in a tab control; otherwise CloseMethod closes it.
                    if (bankEdit != null)
                        bankEdit.loadBank();
                    if (tbcMain != null)
                        csDefinitionSave.CloseTab(tbcMain, TabName);
                    else
                        CloseMethod();
                }
                else
                {
                    // A new save clears only the text boxes; the currency, print and port combos
                    // keep their choice for the next bank.
                    txtBankName.Text = "";
                    txtBranch.Text = "";
                    txtAccountOwnerName.Text = "";
                    txtAccountNumber.Text = "";
                    txtCardNumber.Text = "";
                    txtTell.Text = "";
                    txtTelephonbank.Text = "";
                    txtWebSite.Text = "";
                    txtAddress.Text = "";
                    txtShaba.Text = "";
                    txtDescription.Text = "";
                    txtAccountType.Text = "";
                    txtPriority.Text = "";
                    txtBankName.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
