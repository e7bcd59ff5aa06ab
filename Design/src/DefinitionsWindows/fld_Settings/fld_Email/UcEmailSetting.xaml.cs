/*
 * Lists the non-recycled email account records and opens UcAddEmailUser in a modal window to add
 * or edit one. SearchEmailUsers loads the records once into lstemaluser, and the search box
 * filters that in-memory copy without querying again. After each dialog closes, the list is
 * reloaded so saved changes show up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Settings.fld_Email {
    /// <summary>
    ///     Interaction logic for UcEmailSetting.xaml
    /// </summary>
    public partial class UcEmailSetting {
        /// <summary>
        /// Holds the full, unfiltered result of the last SearchEmailUsers; txtSearch_KeyUp filters
        /// it and restores it when the box is empty.
        /// </summary>
        List<EmailUser> lstemaluser = new List<EmailUser>();
        public UcEmailSetting() {
            InitializeComponent();
            SearchEmailUsers();
        }
        void SearchEmailUsers() {
            try {
                // A null EmailUsers_Recycled counts as not recycled.
                lstemaluser = ClassDataBaseAsan7.asan_dbAsan7.EmailUsers.Where(w => (w.EmailUsers_Recycled == false || w.EmailUsers_Recycled == null)).ToList();
                lsvSetting.ItemsSource = lstemaluser;
                lsvSetting.Items.Refresh();
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnNewEmailUser_Click(object sender, RoutedEventArgs e) {
            try {
                Window win = new Window();
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // Mode 0 with both IDs 0 opens an empty form with the placeholder user selected.
                UcAddEmailUser uc = new UcAddEmailUser(0,0,0);
                win.Width = 765;
                win.Height = 358;
                win.Content = uc;
                win.ShowInTaskbar = false;
                // ShowDialog blocks until the window closes, so the reload below sees whatever the
                // dialog saved.
                win.ShowDialog();
                SearchEmailUsers();
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex);
            }
        }

        private void lsvSetting_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvSetting.SelectedIndex != -1)
                {
                    Window win = new Window();
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // Mode 1 passes the record ID and its linked user ID. If EmailUsers_UserId is
                    // null, .Value throws and the catch reports it without opening a window.
                    UcAddEmailUser uc = new UcAddEmailUser(1, (lsvSetting.SelectedItem as EmailUser).EmailUsers_ID, (lsvSetting.SelectedItem as EmailUser).EmailUsers_UserId.Value);
                    win.Width = 765;
                    win.Height = 358;
                    win.Content = uc;
                    win.ShowInTaskbar = false;
                    win.ShowDialog();
                    SearchEmailUsers();
                }
            } catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (this.txtSearch.Text != "")
                {
                    List<EmailUser> lstpc = lstemaluser.Where(w => w.EmailUsers_EmailAddress.ToLower().Contains(txtSearch.Text.ToLower()) || w.EmailUsers_NickName.ToLower().Contains(txtSearch.Text.ToLower())).ToList();
                    lsvSetting.ItemsSource = lstpc;
                    lsvSetting.Items.Refresh();
                }
                else
                {
                    lsvSetting.ItemsSource = lstemaluser;
                    lsvSetting.Items.Refresh();
                }

            } catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
