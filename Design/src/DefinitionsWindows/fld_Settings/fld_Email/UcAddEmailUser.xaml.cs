/*
 * Adds or edits one email account record and links it to an application user chosen from a combo
 * box. The constructor fills the combo with non-recycled users and shows the shortcut labels. In
 * edit mode (formEdit 1) it also loads the record identified by IDEmailUser into the fields.
 * Buttons go through SaveOrClose and shortcut keys call SaveEmailUser directly; SaveEmailUser
 * inserts a new row or updates the loaded one, then submits through the shared data context
 * ClassDataBaseAsan7.asan_dbAsan7. Save-and-next clears the fields for another entry, while
 * save-and-close and close pass the control to StaticVariable.mainWindows.closeWin.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Settings.fld_Email {
    /// <summary>
    ///     Interaction logic for UcAddEmailUser.xaml
    /// </summary>
    public partial class UcAddEmailUser {
        /// <summary>
        /// Mode flag: 0 creates a new record and 1 edits the record loaded by LoadForEdit; for any
        /// other value SaveEmailUser does nothing.
        /// </summary>
        int formEdit = 0;
        /// <summary>
        /// Set only in edit mode by LoadForEdit; SaveEmailUser writes to this fetched entity
        /// directly, so SubmitChanges persists the edits without a new insert.
        /// </summary>
        EmailUser editemailuser;
        private int IDEmailUser = 0;
        /// <summary>
        /// Users_ID to preselect in the combo; if no listed user has this ID, the placeholder stays
        /// selected.
        /// </summary>
        private int UserIds = 0;
        System.Collections.Generic.List<User> lstuser = new System.Collections.Generic.List<User>();

        /// <summary>
        /// InitializeComponent must run first so the controls exist before UserFillcmb, shortcutKey
        /// and LoadForEdit touch them.
        /// </summary>
        public UcAddEmailUser(int _formEdit, int _IDEmailUser, int UserIds) {
            IDEmailUser = _IDEmailUser;
            formEdit = _formEdit;
            this.UserIds = UserIds;
            InitializeComponent();
            UserFillcmb();
            shortcutKey();
            if (formEdit == 1) {
                LoadForEdit();
            }
        }

        void UserFillcmb() {
            try {
                // Recycled users are left out, and a null Users_Recycle counts as not recycled.
                lstuser = ClassDataBaseAsan7.asan_dbAsan7.Users.Where(w => (w.Users_Recycle == false || w.Users_Recycle == null)).ToList();

                // The placeholder sits at index 0 with Tag 0, so every user item is one position
                // later in the combo: the user at lstuser index 2 is combo index 3, hence the i +
                // 1 below.
                ComboBoxItem item = new ComboBoxItem();
                item.Tag = 0;
                item.Content = "انتخاب کنید";
                cmbUserList.SelectedIndex = 0;
                cmbUserList.Items.Add(item);
                for (int i = 0; i < lstuser.Count; i++) {
                    ComboBoxItem cmb = new ComboBoxItem();
                    cmb.Tag = lstuser[i].Users_ID;
                    cmb.Content = lstuser[i].Users_UserName;
                    cmbUserList.Items.Add(cmb);
                    if (lstuser[i].Users_ID == UserIds) {
                        cmbUserList.SelectedIndex = (i + 1);
                    }
                }
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }

        void LoadForEdit() {
            try {
                // FirstOrDefault gives null for an unknown ID, and the property access on the next
                // line then throws into the catch, leaving the fields empty.
                editemailuser = ClassDataBaseAsan7.asan_dbAsan7.EmailUsers.Where(w => w.EmailUsers_ID == IDEmailUser).FirstOrDefault();
                txtEmail.Text = editemailuser.EmailUsers_EmailAddress.Substring(0, editemailuser.EmailUsers_EmailAddress.IndexOf("@"));
                txtEmailExtention.Text = editemailuser.EmailUsers_EmailAddress.Substring(editemailuser.EmailUsers_EmailAddress.IndexOf("@") + 1);
                txtNickname.Text = editemailuser.EmailUsers_NickName;
                txtPassword.Password = editemailuser.EmailUsers_Password;
                txtPasswordConfirm.Password = editemailuser.EmailUsers_Password;
                // In edit mode the save-and-close button is hidden, so saving is reached through
                // save-and-next or the shortcut keys.
                btnSaveToClose.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }

        void SaveEmailUser() {
            try {
                if (formEdit == 0) {
                    EmailUser em = new EmailUser();
                    em.EmailUsers_IsEnabled = true;
                    em.EmailUsers_NickName = txtNickname.Text;
                    // The address is rebuilt by joining the two boxes with '@', the reverse of the
                    // split in LoadForEdit.
                    em.EmailUsers_EmailAddress = txtEmail.Text + "@" + txtEmailExtention.Text;
                    em.EmailUsers_Recycled =false;
                    // UserId records the logged-in user from ClassDataBaseAsan7.USID, while
                    // EmailUsers_UserId below is the user picked in the combo.
                    em.UserId = ClassDataBaseAsan7.USID;
                    em.EmailUsers_Password = txtPassword.Password;
                    // The selected item's Tag holds its Users_ID; the placeholder gives 0.
                    em.EmailUsers_UserId = Convert.ToInt32((cmbUserList.SelectedItem as ComboBoxItem).Tag.ToString());
                    ClassDataBaseAsan7.asan_dbAsan7.EmailUsers.InsertOnSubmit(em);
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }
                else if (formEdit == 1) {
                    editemailuser.EmailUsers_IsEnabled = true;
                    editemailuser.EmailUsers_NickName = txtNickname.Text;
                    editemailuser.EmailUsers_EmailAddress = txtEmail.Text + "@" + txtEmailExtention.Text;
                    editemailuser.EmailUsers_Recycled = false;
                    editemailuser.UserId = ClassDataBaseAsan7.USID;
                    editemailuser.EmailUsers_Password = txtPassword.Password;
                    editemailuser.EmailUsers_UserId = Convert.ToInt32((cmbUserList.SelectedItem as ComboBoxItem).Tag.ToString());
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    // In edit mode the control closes itself once the update is submitted.
                    StaticVariable.mainWindows.closeWin(this);
                }

            }
            catch (Exception) {
                // Errors are rethrown so the caller's catch reports them and skips the clear or
                // close that would follow a successful save.
                throw;
            }
        }

        void ClearAll() {
            try {
                txtEmail.Text = txtEmailExtention.Text = txtNickname.Text =  "";
                txtPassword.Password = "";
                txtPasswordConfirm.Password = "";
                // Index 0 is the placeholder item added in UserFillcmb.
                cmbUserList.SelectedIndex = 0;
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e) {
            SaveOrClose(2);
        }

        private void btnSaveToNext_Click(object sender, RoutedEventArgs e) {
            try {
                SaveOrClose(0);
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnSaveToClose_Click(object sender, RoutedEventArgs e) {
            try {
                SaveOrClose(1);
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// setSave 0 saves and clears for the next entry, 1 saves and closes, and 2 only closes. If
        /// saving throws, the catch here reports it and the clear or close is skipped.
        /// </summary>
        void SaveOrClose(int setSave) {
            try {
                if (setSave == 0) {
                    SaveEmailUser();
                    ClearAll();
                }
                else if (setSave == 1) {
                    SaveEmailUser();
                    StaticVariable.mainWindows.closeWin(this);
                }
                else if (setSave == 2) {
                    StaticVariable.mainWindows.closeWin(this);
                }
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }

        private void shortcutKey() {
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
        }
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e) {
            try {
                // getKey maps the key code and sets KeyboardShortcut.KeyOperation, which the
                // switch reads right after.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation) {
                    case KeyOperationM.Cancel:
                        break;

                    // These cases run the same sequences as SaveOrClose 0 and 1, but call the
                    // methods directly.
                    case KeyOperationM.SaveAndNew:
                        SaveEmailUser();
                        ClearAll();
                        break;
                    case KeyOperationM.SaveAndClose:
                        SaveEmailUser();
                        StaticVariable.mainWindows.closeWin(this);
                        break;
                }
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
