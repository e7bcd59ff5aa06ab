/*
 * Lists users whose Users_Recycle flag is not true, narrows the list as text is typed in
 * txtSearch, and opens a per-user report tab on double-click. SearchUser runs once in the
 * constructor and again on every key release, reloading from the repository each time before
 * filtering. A double-click passes the selected user's ID to ucReportUserLimitation, shows it in a
 * closable tab inside tbcMain, and saves a log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Repository;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_Users.fld_Report {
    /// <summary>
    /// Interaction logic for ucShowAllUsers.xaml
    /// </summary>
    public partial class ucShowAllUsers : UserControl {
        List<User> lstUsers = new List<User>();
        RepositoryService reposit = new RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucShowAllUsers() {
            InitializeComponent();
            // The search box is still empty here, so every non-recycled user is shown at start.
            SearchUser();
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e) {
            txtSearch.Focus();
        }

        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e) {
            SearchUser();
        }
        private void SearchUser() {
            try {
                // Users with Users_Recycle false or null are kept; only true is excluded.
                lstUsers = reposit.GetUser().Where(w => (w.Users_Recycle != true || w.Users_Recycle == null)).ToList();
                // Whitespace-only text counts as empty, but the untrimmed text is used for
                // matching, so " ab" must match including its leading space.
                if (txtSearch.Text.Trim() != "") {
                    // Matching is case-insensitive on name, family or username; typing "AL"
                    // matches a username "Sally".
                    var lstLocal = lstUsers.Where(w => w.Users_Name.ToLower().Contains(txtSearch.Text.ToLower()) ||
                                                    w.Users_Family.ToLower().Contains(txtSearch.Text.ToLower()) ||
                                                    w.Users_UserName.ToLower().Contains(txtSearch.Text.ToLower())).ToList();

                    lsvUsers.ItemsSource = lstLocal;
                }
                else {
                    lsvUsers.ItemsSource = lstUsers;
                }

            }
            catch (Exception exc) { SharedDLL.ClassExceptions.exeption(exc, ""); }
        }

        private void lsvCustomer_MouseDoubleClick_1(object sender, MouseButtonEventArgs e) {
            try {
                // With no selected row the cast yields null and this throws; the catch below
                // passes it to ClassExceptions.
                int Id = (lsvUsers.SelectedItem as User).Users_ID;
                ucReportUserLimitation u = new ucReportUserLimitation(Id);
                TabItem tab = new TabItem();
                tab.Content = u;

                Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab ucClose = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tab);
                // The tab header shows name and family joined by one space.
                ucClose.lblName.Content = (lsvUsers.SelectedItem as User).Users_Name + " " + (lsvUsers.SelectedItem as User).Users_Family;
                tab.Header = ucClose;
                tab.IsSelected = true;
                tbcMain.Items.Add(tab);

                new ClassSettings().SaveLog(953, Id);
            }
            catch (Exception exc) { SharedDLL.ClassExceptions.exeption(exc, ""); }
        }
    }
}
