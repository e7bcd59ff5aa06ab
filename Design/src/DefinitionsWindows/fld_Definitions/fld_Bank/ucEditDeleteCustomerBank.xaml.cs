/*
 * Implements one row of the bank list in winAllCustomerBank: a label whose Content is the bank
 * name and whose Tag is its ID, with edit and delete buttons. Delete checks access and asks for
 * confirmation. It then asks BankOperationSaveAndLoad whether the bank can be removed, deletes it
 * through ClassEditionTables and removes this row from the owning window's list box. Edit swaps
 * the label in stpContain for a TextBox. Pressing Return there checks access, rejects a name
 * another bank already uses, then saves and logs the new name before putting the label back.
 * Delete relies on the window passed to the second constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.GetFromDatabase;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    /// <summary>
    /// Interaction logic for ucEditDeleteCustomerBank.xaml
    /// </summary>
    public partial class ucEditDeleteCustomerBank : UserControl
    {
        #region NewButton
        private string text;
        /// <summary>
        /// Read from lbl.Tag when an edit or delete starts; it is written back to the tag when an
        /// edit is rejected or left unchanged.
        /// </summary>
        private int AllBankID;
        private winAllCustomerBank wincustomerbank;

        private TextBox txtEdit = new TextBox();

        private RepositoryService reposit = new RepositoryService();
        private csLanguageManage Lang = new csLanguageManage();
        private BankOperationSaveAndLoad LoadOperation = new BankOperationSaveAndLoad();
        /// <summary>
        /// Holds the name shown before editing. Return with the same text skips the database, and a
        /// duplicate name puts this value back on the label.
        /// </summary>
        private string OldBankName = "";

        public ucEditDeleteCustomerBank()
        {
            InitializeComponent();
        }

        public ucEditDeleteCustomerBank(winAllCustomerBank _wincustomerbank)
        {
            wincustomerbank = _wincustomerbank;
            InitializeComponent();
        }

        /// <summary>
        /// The steps run in order: access check, confirmation, removability check, then delete. The
        /// row leaves the window's list only when the delete reports a positive count.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tag holds the bank ID the window set when it created this row; a tag that is
                // not numeric throws and ends in the catch.
                AllBankID = Convert.ToInt32(lbl.Tag);
                if (!ClassSettings.CheckAccessUser(304))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Only an explicit No cancels; the box offers only Yes and No.
                if (csAsanMessageBox.Show(string.Format(Lang.ChangLanguage("Message.ExcludingBank", "از حذف بانک") + " {0} " + Lang.ChangLanguage("Message.AreYouSure", "مطمئن هستید ؟"), lbl.Content.ToString()), Lang.ChangLanguage("General.OK", "تایید"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
                    return;
                bool a = LoadOperation.CheckDeleteCustomerBank(AllBankID);
                if (a)
                {
                    // The delete runs only if the bank still loads by ID; if it does not, nothing
                    // is removed and no message appears.
                    AccountingDataContext.AllBank MyNhr = LoadOperation.Load_All_Bank(AllBankID);
                    if (MyNhr != null)
                    {
                        // The displayed name is passed along with the ID, and a result above zero
                        // counts as success.
                        int i = new ClassEditionTables().Delete_All_Bank(AllBankID, lbl.Content.ToString());
                        if (i > 0)
                        {
                            wincustomerbank.lsbCurrencyUnit.Items.Remove(this);
                        }
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotRemovedPerformance", "این بانک به دلیل داشتن عملکرد قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception c)
            {
                
                // Any exception in the handler goes to ClassExceptions with an empty context
                // string instead of propagating out of the click event.
                ClassExceptions.exeption(c, "");
            }
        }


        /// <summary>
        /// Turns the row into an editor: the label leaves stpContain and a new TextBox holding the
        /// current name takes its place. The text is fully selected, so typing replaces it.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                OldBankName = lbl.Content.ToString();
                text = lbl.Content.ToString();
                AllBankID = Convert.ToInt32(lbl.Tag);

                stpContain.Children.Remove(lbl);
                TextBox txt = new TextBox();

                txt.Margin = new Thickness(5, 3, 5, 3);
                txt.Text = text;
                // The box is added only when the label was the panel's only child, so the panel
                // then holds the editor alone.
                if (stpContain.Children.Count == 0)
                    stpContain.Children.Add(txt);
                txt.Margin = new Thickness(5, 3, 5, 3);
                txt.Text = text;
                // Every edit creates a new TextBox wired to this handler, and the handler finds it
                // through sender.
                txt.KeyUp += txtEdit_KeyUp;
                txt.Focus();
                txt.Select(0, txt.Text.Length);
            }
            catch (Exception b)
            {
                
                ClassExceptions.exeption(b, "");
            }
        }
        /// <summary>
        /// Acts only on Return, and empty text leaves the editor open. A new, unused name is saved
        /// and shown, and the tag becomes the value EditCustomerBank returned. A name another bank
        /// already has restores the old name and ID and shows a message. Unchanged text just closes
        /// the editor. Every branch that closes the editor removes Children[0] and re-adds lbl.
        /// </summary>
        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                csLanguageManage Lang = new csLanguageManage();
                bool Exists = false;
                if (e.Key == Key.Return)
                {
                    if (ClassSettings.CheckAccessUser(321))
                    {
                        if ((sender as TextBox).Text != "")
                        {
                            if ((sender as TextBox).Text != OldBankName)
                            {
                                List<AccountingDataContext.AllBank> AllBank = reposit.GetAllBank();
                                // Exact, case-sensitive comparison against every stored bank name
                                // with no trimming; for example, "Bank " with a trailing space
                                // does not match "Bank".
                                foreach (var item in AllBank)
                                {
                                    if (item.AllBank_Name == (sender as TextBox).Text)
                                    {
                                        Exists = true;
                                    }
                                }
                                if (Exists == false)
                                {
                                    var NewBankName = (sender as TextBox).Text;
                                    // A result of -1 means the edit did not go through; the editor
                                    // then stays open and nothing is logged.
                                    int r = new ClassEditionTables().EditCustomerBank(AllBankID, NewBankName);
                                    if (r != -1)
                                    {
                                        // Logs under the same code 321 used for the access check,
                                        // with the returned value as the record reference.
                                        new ClassSettings().SaveLog(321, r, null, null, null, null, null);

                                        string txt;
                                        txt = (sender as TextBox).Text;
                                        // Children[0] is taken to be the editor TextBox that
                                        // btnEdit_Click_1 added as the panel's only child.
                                        stpContain.Children.Remove(stpContain.Children[0]);
                                        lbl.Content = txt;
                                        // The tag takes the value EditCustomerBank returned, not
                                        // AllBankID, so later edits and deletes of this row use
                                        // that value as the ID.
                                        lbl.Tag = r;

                                        lbl.Margin = new Thickness(5, 3, 5, 3);
                                        lbl.Height = 30;


                                        if (stpContain.Children.Count == 0)
                                        {
                                            stpContain.Children.Add(lbl);
                                        }
                                    }
                                }
                                else
                                {
                                    var txt = (sender as TextBox).Text;
                                    stpContain.Children.Remove(stpContain.Children[0]);
                                    lbl.Tag = AllBankID;
                                    lbl.Content = OldBankName;
                                    lbl.Margin = new Thickness(5, 3, 5, 3);
                                    lbl.Height = 30;


                                    if (stpContain.Children.Count == 0)
                                    {
                                        stpContain.Children.Add(lbl);
                                    }
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankAlreadyDefined", "این بانک قبلا تعریف شده است"),
                                        "", MessageBoxButton.OK);
                                }
                            }
                            else
                            {
                                var txt = (sender as TextBox).Text;
                                stpContain.Children.Remove(stpContain.Children[0]);
                                lbl.Content = (sender as TextBox).Text;
                                lbl.Tag = AllBankID;
                                lbl.Margin = new Thickness(5, 3, 5, 3);
                                lbl.Height = 30;
                                if (stpContain.Children.Count == 0)
                                {
                                    stpContain.Children.Add(lbl);
                                }
                            }
                        }

                    }
                    else
                    {
                        // Without access, the editor stays open with the typed text still in it.
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                        "", MessageBoxButton.OK);
                        return;
                    }
                }
            }
            catch (Exception b)
            {
                
                ClassExceptions.exeption(b, "");
            }
        }

        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            btnEdit.Focus();
        }
        #endregion
    }
}
