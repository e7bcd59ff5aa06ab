/*
 * A WPF user control that edits or deletes one existing user account and is shown inside a tab
 * item of a host tab control. It works from fields: the user record, the host tab control and its
 * tab item, a delete flag that chooses edit or delete mode, and the user list view to refresh
 * after a delete. On load it fills the text and password boxes from the record and builds the
 * group combo. Edit validates the form, asks for confirmation, checks that the username is unique
 * and saves through InsertEditUsers.EditUser, passing the unchecked permission items that
 * GetAccessDenied collects. Delete asks for confirmation, calls DeleteUser and reloads the list,
 * and both successful paths close the editor by removing its tab item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Users.fld_Edit
{
    /// <summary>
    /// Interaction logic for ucEditUsers.xaml
    /// </summary>
    public partial class ucEditUsers : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Record being edited; it must be non-null before Loaded fires, because every load step
        /// reads from it.
        /// </summary>
        AccountingDataContext.User user;
        /// <summary>
        /// Host tab control; closing the editor means removing tbcitem from it.
        /// </summary>
        System.Windows.Controls.TabControl tbc;
        System.Windows.Controls.TabItem tbcitem;
        /// <summary>
        /// False shows the Edit button and edit header; true shows the Delete button and delete
        /// header instead.
        /// </summary>
        bool delete = false;
        /// <summary>
        /// List view that is reloaded with non-recycled users after a successful delete.
        /// </summary>
        System.Windows.Controls.ListView lsvUser;
        /// <summary>
        /// Filled on load with this user's AccessUsers rows.
        /// </summary>
        System.Collections.Generic.List<AccountingDataContext.AccessUser> lstAccess;

        /// <summary>
        /// Resolves UI text by key, with the second argument used as fallback text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucEditUsers()
        {
            InitializeComponent();

        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exactly one of the Delete and Edit buttons is visible, chosen by delete.
                btnDelete.Visibility = (delete) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                btnEdit.Visibility = (!delete) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                lblHeader.Content = (delete) ? Lang.ChangLanguage("Message.RemoveUser", "حذف کاربر") : Lang.ChangLanguage("Message.EditUser", "ویرایش کاربر");

                txtEmail.Text = user.Users_Email;
                txtFamily.Text = user.Users_Family;
                txtName.Text = user.Users_Name;
                // Both password boxes get the stored password, so the equality check in
                // btnEdit_Click passes unless one of them is retyped.
                txtPassword.Password = user.Users_Password;
                txtRepetPassword.Password = user.Users_Password;
                txtTell.Text = user.Users_Tell;
                txtUserName.Text = user.Users_UserName;

                // A Recycle value of null or false counts as active, and rows marked true are left
                // out.
                lstAccess = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AccessUsers.Where(w => w.AccessUsers_USID == user.Users_ID && (w.AccessUsers_Recycle == null || w.AccessUsers_Recycle == false)).ToList();
            }
            catch (Exception ex)
            {
                // Any failure, including a null user, goes to the shared exception handler, and
                // the form may stay partly filled.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbGroup_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first lets this method run again, as btnNew_Click does after a group is
                // added; index 0 is a placeholder that btnEdit_Click reads as no group.
                cmbGroup.Items.Clear();
                cmbGroup.Items.Add(new System.Windows.Controls.ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید") });
                foreach (var item in new SharedDLL.LoadComboBoxes().LoadUserGroup())
                {
                    cmbGroup.Items.Add(item);
                    // Groups are matched by comparing Tag text with the group ID text; if none
                    // matches, nothing is selected.
                    if (item.Tag.ToString() == user.Users_GroupID.ToString())
                        cmbGroup.SelectedItem = item;
                }
                // The last item holds a New button, so real groups sit between index 1 and Count -
                // 2.
                var btn = new System.Windows.Controls.Button() { Content = Lang.ChangLanguage("General.New", "جدید"), Background = null, BorderBrush = null };
                btn.Click += new RoutedEventHandler(btnNew_Click);
                cmbGroup.Items.Add(new System.Windows.Controls.ComboBoxItem()
                {
                    Content = btn,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch
                });
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        void btnNew_Click(object sender, RoutedEventArgs e)
        {
            DefinitionsWindows.fld_Users.fld_Definitions.winUserGroup wUserGroup = new DefinitionsWindows.fld_Users.fld_Definitions.winUserGroup();
            // ShowDialog blocks until the group window closes, then the combo is rebuilt so a
            // newly defined group appears; the handler ignores its null arguments.
            wUserGroup.ShowDialog();
            cmbGroup_Loaded_1(null, null);
        }
        private void cmbSave_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void chks_Unchecked(object sender, RoutedEventArgs e)
        {
            // Expects the CheckBox inside a StackPanel that is the Content of a ComboBoxItem in a
            // ComboBox; any other nesting throws here, and this handler has no try/catch.
            var parent = ((sender as CheckBox).Parent as StackPanel).Parent as ComboBoxItem;
            // Every item, the sender's own included, must hold a StackPanel whose first child is a
            // CheckBox.
            foreach (var item in (parent.Parent as ComboBox).Items)
            {
                ((((item as ComboBoxItem).Content as StackPanel).Children[0]) as CheckBox).IsChecked = false;
            }
        }

        private void chks_Checked(object sender, RoutedEventArgs e)
        {
            // Same walk as chks_Unchecked, but it sets every item's box to checked.
            var parent = ((sender as CheckBox).Parent as StackPanel).Parent as ComboBoxItem;
            foreach (var item in (parent.Parent as ComboBox).Items)
            {
                ((((item as ComboBoxItem).Content as StackPanel).Children[0]) as CheckBox).IsChecked = true;
            }

        }

        private void cmbEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void cmbUsers_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void cmbStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Removing the tab item closes the editor without saving.
            tbc.Items.Remove(tbcitem);
        }

        private void txtPassword_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // new char() is the default char value '\0', which is assigned as the mask character.
            txtPassword.PasswordChar = new char();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checks run in the order name, username, password, repeat; the first failure
                // shows an error and stops the save.
                if (txtName.Text.Trim() == "")
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterNameForIntroductionMandatoryUser", "وارد کردن نام برای معرفی کاربر اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
                if (txtUserName.Text.Trim() == "")
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterYourUsernameIntroduceMandatoryUser", "وارد کردن نام کاربری برای معرفی کاربر اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
                if (txtPassword.Password.Trim() == "")
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterThePasswordTheUserIntroduceMandatory", "وارد کردن رمز عبور برای معرفی کاربر اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
                // Compared untrimmed, so spaces must match exactly in both boxes.
                if (txtPassword.Password != txtRepetPassword.Password)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ClickEnterPasswordAndConfirmCarefully", "در وارد کردن رمز عبور و تکرار آن دقت نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
                // The confirmation shows the stored username, not the text being typed.
                var rslt = user.Users_UserName;
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.BeEdited", "ویرایش گردد؟") + " " + rslt + " " + Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
                {
                    // A case-insensitive lookup that runs only after the Yes answer.
                    var login = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Users.Where(w => w.Users_UserName.ToLower() == txtUserName.Text.ToLower()).FirstOrDefault();
                    // A match blocks the save only when the name really changed. For example,
                    // renaming ali to ALI finds this same user but passes, while renaming to reza
                    // when a user Reza exists is refused.
                    if (txtUserName.Text.ToLower() != user.Users_UserName.ToLower() && login != null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheUsernameEnteredAlreadyPleaseChange", "این نام کاربری قبلاً وارد شده است لطفاً آن را تغییر دهید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }
                    int? group_id = null;
                    // Index 0 is the placeholder and leaves group_id null; a selected group's Tag
                    // holds its numeric ID.
                    if (cmbGroup.SelectedIndex > 0 && cmbGroup.SelectedIndex < cmbGroup.Items.Count)
                        group_id = Convert.ToInt32((cmbGroup.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString());

                    // The permissions left unchecked are sent as the denied list. A result above
                    // zero counts as saved; any other result leaves the tab open and shows no
                    // message.
                    var rslt2 = new DataBase.SaveToDatabase.InsertEditUsers().EditUser(user.Users_ID, group_id, txtUserName.Text, txtName.Text, txtFamily.Text, txtEmail.Text, txtTell.Text, txtPassword.Password, GetAccessDenied(), null);
                    if (rslt2 > 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSuccess", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                        tbc.Items.Remove(tbcitem);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Collects denied permissions from eight combos: Save, Edit, Report, Define, Users,
        /// Settings, Store and Help. Each loop starts at 1 to skip the header item and adds only
        /// items whose box is exactly false, so a null state is not denied. KeyName is the item's
        /// Name and TabName is the combo's Tag. For example, if cmbEdit holds [header, A checked, B
        /// unchecked], one entry for B is added.
        /// </summary>
        List<SharedDLL.fld_ControlClass.csAccessUsers> GetAccessDenied()
        {
            List<SharedDLL.fld_ControlClass.csAccessUsers> lstAccessUser = new List<SharedDLL.fld_ControlClass.csAccessUsers>();
            try
            {
                for (int i = 1; i < cmbSave.Items.Count; i++)
                {
                    if (((((cmbSave.Items[i] as ComboBoxItem).Content as System.Windows.Controls.StackPanel).Children[0]) as System.Windows.Controls.CheckBox).IsChecked == false)
                    {
                        lstAccessUser.Add(new SharedDLL.fld_ControlClass.csAccessUsers { KeyName = (cmbSave.Items[i] as ComboBoxItem).Name.ToString(), TabName = cmbSave.Tag.ToString() });
                    }
                }
                for (int i = 1; i < cmbEdit.Items.Count; i++)
                {
                    if (((((cmbEdit.Items[i] as ComboBoxItem).Content as System.Windows.Controls.StackPanel).Children[0]) as System.Windows.Controls.CheckBox).IsChecked == false)
                    {
                        lstAccessUser.Add(new SharedDLL.fld_ControlClass.csAccessUsers { KeyName = (cmbEdit.Items[i] as ComboBoxItem).Name.ToString(), TabName = cmbEdit.Tag.ToString() });
                    }
                }
                for (int i = 1; i < cmbReport.Items.Count; i++)
                {
                    if (((((cmbReport.Items[i] as ComboBoxItem).Content as System.Windows.Controls.StackPanel).Children[0]) as System.Windows.Controls.CheckBox).IsChecked == false)
                    {
                        lstAccessUser.Add(new SharedDLL.fld_ControlClass.csAccessUsers { KeyName = (cmbReport.Items[i] as ComboBoxItem).Name.ToString(), TabName = cmbReport.Tag.ToString() });
                    }
                }
                for (int i = 1; i < cmbDefine.Items.Count; i++)
                {
                    if (((((cmbDefine.Items[i] as ComboBoxItem).Content as System.Windows.Controls.StackPanel).Children[0]) as System.Windows.Controls.CheckBox).IsChecked == false)
                    {
                        lstAccessUser.Add(new SharedDLL.fld_ControlClass.csAccessUsers { KeyName = (cmbDefine.Items[i] as ComboBoxItem).Name.ToString(), TabName = cmbDefine.Tag.ToString() });
                    }
                }
                for (int i = 1; i < cmbUsers.Items.Count; i++)
                {
                    if (((((cmbUsers.Items[i] as ComboBoxItem).Content as System.Windows.Controls.StackPanel).Children[0]) as System.Windows.Controls.CheckBox).IsChecked == false)
                    {
                        lstAccessUser.Add(new SharedDLL.fld_ControlClass.csAccessUsers { KeyName = (cmbUsers.Items[i] as ComboBoxItem).Name.ToString(), TabName = cmbUsers.Tag.ToString() });
                    }
                }
                for (int i = 1; i < cmbSettings.Items.Count; i++)
                {
                    if (((((cmbSettings.Items[i] as ComboBoxItem).Content as System.Windows.Controls.StackPanel).Children[0]) as System.Windows.Controls.CheckBox).IsChecked == false)
                    {
                        lstAccessUser.Add(new SharedDLL.fld_ControlClass.csAccessUsers { KeyName = (cmbSettings.Items[i] as ComboBoxItem).Name.ToString(), TabName = cmbSettings.Tag.ToString() });
                    }
                }
                for (int i = 1; i < cmbStore.Items.Count; i++)
                {
                    if (((((cmbStore.Items[i] as ComboBoxItem).Content as System.Windows.Controls.StackPanel).Children[0]) as System.Windows.Controls.CheckBox).IsChecked == false)
                    {
                        lstAccessUser.Add(new SharedDLL.fld_ControlClass.csAccessUsers { KeyName = (cmbStore.Items[i] as ComboBoxItem).Name.ToString(), TabName = cmbStore.Tag.ToString() });
                    }
                }
                for (int i = 1; i < cmbHelp.Items.Count; i++)
                {
                    if (((((cmbHelp.Items[i] as ComboBoxItem).Content as System.Windows.Controls.StackPanel).Children[0]) as System.Windows.Controls.CheckBox).IsChecked == false)
                    {
                        lstAccessUser.Add(new SharedDLL.fld_ControlClass.csAccessUsers { KeyName = (cmbHelp.Items[i] as ComboBoxItem).Name.ToString(), TabName = cmbHelp.Tag.ToString() });
                    }
                }

            }
            catch (Exception ex)
            {
                // After a failure, the entries gathered so far are still returned.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return lstAccessUser;
        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            // Unlike btnEdit_Click, exceptions here are not passed to the shared handler.
            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + " " + user.Users_UserName + " " + Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
            {
                var rslt = new DataBase.SaveToDatabase.InsertEditUsers().DeleteUser(user.Users_ID);
                if (rslt)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.UserWasDeleted", "کاربر مورد نظر حذف گردید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    // The tab is removed before the list reload, so the editor closes even if the
                    // reload throws.
                    tbc.Items.Remove(tbcitem);
                    // Reloads the users, keeping those whose Recycle is null or false; this needs
                    // lsvUser to be set.
                    lsvUser.ItemsSource = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUser().Where(w => w.Users_Recycle == null || w.Users_Recycle == false).ToList();
                }
            }
        }
    }
}
