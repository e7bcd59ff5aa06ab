/*
 * A user control that lists non-recycled users, filters them with a search box and opens the
 * selected user in a closable tab of tbcMain. The full ucUsers editor is used unless Limited is
 * set, in which case ucLimitedUsers is used. The constructors load the users once into lstUsers
 * and decide whether user ID 1 is included, and each search filters that in-memory list.
 * Context-menu items delete or deactivate the selected user after an access check and a
 * confirmation. Each such change, and a click in an opened ucUsers tab, reloads lstUsers through
 * ReloadUsers and reapplies the current search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.SaveToDatabase;
using Design.DefinitionsWindows.fld_Users.fld_Definitions;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace Design.DefinitionsWindows.fld_Users.fld_Edit
{
    /// <summary>
    /// Interaction logic for ucSearchUsers.xaml
    /// </summary>
    public partial class ucSearchUsers : UserControl
    {
        /// <summary>
        /// Source of the user rows. GetUser is called on construction and on every reload.
        /// </summary>
        private readonly RepositoryService reposit = new RepositoryService();

        /// <summary>
        /// Passed to each ucUsers editor and, together with Limited, decides whether MenuEdit is
        /// shown.
        /// </summary>
        private bool Delete = false;

        /// <summary>
        /// When true, opening a user shows ucLimitedUsers instead of ucUsers.
        /// </summary>
        private bool Limited = false;

        /// <summary>
        /// Cached users that SearchUser filters. A user counts as active when Users_Recycle is null
        /// or false.
        /// </summary>
        private List<User> lstUsers = new List<User>();

        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// The ucSearchUser.
        /// </summary>
        public ucSearchUsers()
        {
            InitializeComponent();
         // Unless the current user (SharedClassStatic.USID) has ID 1, user ID 1 is left out of the
         // list.
         if (SharedClassStatic.USID != 1)
                lstUsers = reposit.GetUser().Where(w => (w.Users_ID > 1 && (w.Users_Recycle == null || w.Users_Recycle == false))).ToList();
         else
             lstUsers = reposit.GetUser().Where(w => (w.Users_Recycle == null || w.Users_Recycle == false)).ToList();
            // Runs after lstUsers is filled. txtSearch is still empty at this point, so the full
            // list is shown.
            SearchUser();

        }
        /// <summary>
        /// Keeps user ID 1 in the list whoever is logged in.
        /// </summary>
        public ucSearchUsers(bool _delete)
        {
            Delete = _delete;
            InitializeComponent();
            lstUsers = reposit.GetUser().Where(w =>(w.Users_Recycle == null || w.Users_Recycle==false)).ToList();
            SearchUser();
        }
        /// <summary>
        /// The int argument is not read; the argument order only selects this overload, which
        /// leaves out user ID 1.
        /// </summary>
        public ucSearchUsers(bool _Limited,int alakiParametr)
        {
            Limited = _Limited;
            InitializeComponent();
            lstUsers = reposit.GetUser().Where(w => ((w.Users_Recycle == null || w.Users_Recycle == false) &&  w.Users_ID>1)).ToList();
            SearchUser();
        }
        /// <summary>
        /// Same argument types in the other order; this overload keeps user ID 1.
        /// </summary>
        public ucSearchUsers(int alakiParametr,bool _Limited)
        {
            Limited = _Limited;
            InitializeComponent();
            lstUsers = reposit.GetUser().Where(w => (w.Users_Recycle == null || w.Users_Recycle == false)).ToList();
            SearchUser();
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // MenuEdit is hidden only when Delete is set and Limited is not. For example, Delete
            // true with Limited false gives Collapsed, and every other pair gives Visible.
            MenuEdit.Visibility = Delete && !Limited ? Visibility.Collapsed : Visibility.Visible;
            txtSearch.Focus();
        }

        /// <summary>
        /// The search_ user.
        /// </summary>
        private void SearchUser()
        {
            try
            {
                // Blank or whitespace-only text shows the whole cached list.
                if (txtSearch.Text.Trim() != "")
                {
                    string search = txtSearch.Text.ToLower();
                    // Substring match on name, family or user name with both sides lowercased, so
                    // "ra" matches a family containing "Ra".
                    List<User> ls = lstUsers.Where(w =>
                                                   w.Users_Name.ToLower().Contains(search) ||
                                                   w.Users_Family.ToLower().Contains(search) ||
                                                   w.Users_UserName.ToLower().Contains(search)).ToList();
                    lsvUsers.ItemsSource = ls;
                }
                else
                {
                    lsvUsers.ItemsSource = lstUsers;
                }
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }

        private void lsvCustomer_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
           // Limited picks the editor; both paths do nothing when no row is selected.
           if(!Limited)
            ShowUser();
            else
            ShowLimiteUser();
        }
  
        /// <summary>
        /// The show user.
        /// </summary>
        private void ShowUser()
        {
            try
            {
                if (lsvUsers.SelectedItem != null)
                {
                    TabItem tbi = new TabItem();
                    // The Delete flag is passed to the editor unchanged.
                    ucUsers user = new ucUsers(lsvUsers.SelectedItem as User,Delete);
                 
                    // Both editor buttons are hooked to btnDelete_Click, so a click on either of
                    // them in the tab reloads this list.
                    user.btnDelete.Click += new RoutedEventHandler(btnDelete_Click);
                    user.btnEdit.Click += new RoutedEventHandler(btnDelete_Click);
                    tbi.Content = user;
                    // The header receives tbcMain and the new tab, and displays the user's name
                    // and family separated by a space.
                    Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab clsTab = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbi);
                    clsTab.lblName.Content = (lsvUsers.SelectedItem as User).Users_Name + " " + (lsvUsers.SelectedItem as User).Users_Family;
                    tbi.Header = clsTab;
                    // The new tab is marked selected so it comes to the front when added.
                    tbi.IsSelected = true;
                    tbcMain.Items.Add(tbi);
                }
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }

        /// <summary>
        /// This reload keeps the recycle filter and leaves out user ID 1 wherever the current
        /// list already left it out.
        /// </summary>
        void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lstUsers = ReloadUsers();
                SearchUser();
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }
        private List<User> ReloadUsers()
        {
            // Whether ID 1 is kept is read from the list being replaced, so this must run before
            // lstUsers is reassigned. For example, a list holding IDs 1, 2 and 5 reloads with ID
            // 1, while a list holding 2 and 5 reloads without it.
            bool showAdmin = lstUsers.Any(w => w.Users_ID == 1);
            return reposit.GetUser().Where(w => (w.Users_Recycle == null || w.Users_Recycle == false) && (showAdmin || w.Users_ID > 1)).ToList();
        }
        private void ShowLimiteUser()
        {
            try
            {
                if (lsvUsers.SelectedItem != null)
                {
                    TabItem tbi = new TabItem();
                    // Only the user's ID is passed and no buttons are hooked, so changes made in
                    // this tab do not reload the list.
                    ucLimitedUsers user = new ucLimitedUsers((lsvUsers.SelectedItem as User).Users_ID);
              
                       tbi.Content = user;
                    Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab clsTab = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbi);
                    clsTab.lblName.Content = (lsvUsers.SelectedItem as User).Users_Name + " " + (lsvUsers.SelectedItem as User).Users_Family;
                    tbi.Header = clsTab;
                    tbi.IsSelected = true;
                    tbcMain.Items.Add(tbi);
                }
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }
        private void MenuEdit_Click_1(object sender, RoutedEventArgs e)
        {
            // The menu item opens the same editor as a double-click, limited or full.
            lsvCustomer_MouseDoubleClick_1(sender, null);
          
        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access is checked before anything else, so a user without the right sees the
                // message even when no row is selected.
                if (!ClassSettings.CheckAccessUser(331))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser",
                       "شما اجازه دسترسي به اين قسمت را نداريد"),
                       Lang.ChangLanguage("Header.Message", "پيام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // User ID 1 is refused here. With no selection, this check and the confirmation
                // are both skipped and nothing happens.
                if (lsvUsers.SelectedItem != null && (lsvUsers.SelectedItem as User).Users_ID == 1)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo",
                     "حذف کاربر ادمبن امکان پذیر نیست"),
                     Lang.ChangLanguage("Header.Message", "پیام"),
                      MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;

                }
                // The question joins the translated phrases with the user name between them; only
                // Yes proceeds.
                if (lsvUsers.SelectedItem != null && csGartevelMessageBox.Show(Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + " " + (lsvUsers.SelectedItem as User).Users_UserName + " " + Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید"),
                    Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    // A false result shows nothing and leaves the list as it was.
                    bool result = new InsertEditUsers().DeleteUser((lsvUsers.SelectedItem as User).Users_ID);
                    if (result)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.UserWasDeleted", "کاربر مورد نظر حذف گردید"),
                           Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // The log entry reads the selected user before the reload below replaces
                        // the grid's source.
                        new ClassSettings().SaveLog(331, (lsvUsers.SelectedItem as User).Users_ID);
                        // The reload keeps the current search text and leaves out ID 1 wherever
                        // the list already left it out.
                        lstUsers = ReloadUsers();
                        SearchUser();
                    }
                }
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }

        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Each key release re-filters the cached list without querying the database.
            SearchUser();
        }

        /// <summary>
        /// Same access number, ID 1 refusal, confirmation, log entry and reload as
        /// MenuDelete_Click_1, but calls NoActiveUser instead of DeleteUser.
        /// </summary>
        private void MenuNoActive_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(331))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser",
                       "شما اجازه دسترسي به اين قسمت را نداريد"),
                       Lang.ChangLanguage("Header.Message", "پيام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (lsvUsers.SelectedItem != null && (lsvUsers.SelectedItem as User).Users_ID == 1)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo",
                     "حذف کاربر ادمبن امکان پذیر نیست"),
                     Lang.ChangLanguage("Header.Message", "پیام"),
                      MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;

                }
                if (lsvUsers.SelectedItem != null && csGartevelMessageBox.Show(Lang.ChangLanguage("Message.BeEliminated", "غیر فعال گردد؟") + " " + (lsvUsers.SelectedItem as User).Users_UserName+ " " + Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید"),
                    Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    bool result = new InsertEditUsers().NoActiveUser((lsvUsers.SelectedItem as User).Users_ID);
                    if (result)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.UserWasDeleted", "کاربر مورد نظر غیر فعال گردید"),
                           Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        new ClassSettings().SaveLog(331, (lsvUsers.SelectedItem as User).Users_ID);
                        lstUsers = ReloadUsers();
                        SearchUser();
                    }
                }
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }

        private void lsvUsers_CustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            // Fills the unbound row-number column from the row's index in the bound list. Index 0
            // shows 1 and index 4 shows 5; set requests are ignored.
            if (e.IsGetData)
                e.Value = e.ListSourceRowIndex + 1;
        }
    }
}
