/*
 * Shows the users that are not recycled and filters them in memory as the user types.
 * Double-clicking a user opens that user's activity report in a new closable tab for the chosen
 * date range. The load handler fills lstUsers and sets both date pickers before the first search,
 * and SearchUser reads that list. The double-click handler checks permission 105, then whether the
 * dates are present and in order, then builds the tab and writes a log entry with the same code.
 */
using AccountingDataContext;
using DataBase;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using FarsiLibrary.WPF.Controls;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_UserPerformance
{
    /// <summary>
    /// Interaction logic for ucSearchUsers.xaml
    /// </summary>
    public partial class ucSearchUsers : UserControl
    {
        public ucSearchUsers()
        {
            InitializeComponent();
        }
        RepositoryService reposit = new RepositoryService();

        #region Methods
        /// <summary>
        /// Holds the full unfiltered list, so each search filters from every user rather than from
        /// the last result.
        /// </summary>
        List<User> lstUsers;
        csLanguageManage Lang = new csLanguageManage();
        #region SearchUser
        private void SearchUser()
        {
            try
            {
                // Text that is only whitespace counts as empty and shows the full list, but the
                // filter below uses the untrimmed text.
                if (txtSearch.Text.Trim() != "")
                {
                    // A case-insensitive substring match on first name, family name or username,
                    // so "ali" matches a family name of "Alizadeh".
                    List<User> lst = lstUsers.Where(w => w.Users_Name.ToLower().Contains(txtSearch.Text.ToLower()) || w.Users_Family.ToLower().Contains(txtSearch.Text.ToLower()) || w.Users_UserName.ToLower().Contains(txtSearch.Text.ToLower())).ToList();
                    lsvUsers.ItemsSource = lst;
                }
                else
                {
                    lsvUsers.ItemsSource = lstUsers;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #endregion
        #region Event
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null Users_Recycle counts as not recycled, so only users with Users_Recycle
                // set to true are left out.
                lstUsers = reposit.GetUser().Where(w => w.Users_Recycle == false || w.Users_Recycle == null).ToList();
                // Both pickers start at today, so the default range covers a single day.
                dtpEndDate.SelectedDateTime = DateTime.Now;
                dtpStartDate.SelectedDateTime = DateTime.Now;
                SearchUser();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            SearchUser();
        }

        private void lsvUsers_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvUsers.SelectedItem != null)
                {
                    // Permission is checked on each double-click, before any dates are checked.
                    if (!ClassSettings.CheckAccessUser(105, null))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    if (dtpEndDate.SelectedDateTime == null || dtpStartDate.SelectedDateTime == null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectStartAndEndDate", "لطفاً تاریخ شروع و پایان را انتخاب نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Only the Date parts are compared, so times are ignored and equal start and
                    // end dates pass.
                    if (dtpStartDate.SelectedDateTime.Value.Date > dtpEndDate.SelectedDateTime.Value.Date)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    // The report receives both dates cut to midnight, the same values that are
                    // logged below.
                    ucActionUser pActionUser = new ucActionUser(lsvUsers.SelectedItem as User, dtpStartDate.SelectedDateTime.Value.Date, dtpEndDate.SelectedDateTime.Value.Date);

                    TabItem tbi = new TabItem();
                    tbi.Content = pActionUser;

                    ucClosableTab ct = new ucClosableTab(this.tbcMain, tbi);
                    // The tab header shows the first name and family name joined by a space.
                    ct.lblName.Content = (lsvUsers.SelectedItem as User).Users_Name + " " + (lsvUsers.SelectedItem as User).Users_Family;
                    tbi.Header = ct;
                    tbi.IsSelected = true;
                    tbcMain.Items.Add(tbi);
                    // The log is written only after the tab has been added, so a failure earlier
                    // in this handler leaves no log entry.
                    new ClassSettings().SaveLog(105, (lsvUsers.SelectedItem as User).Users_ID, null, null, dtpStartDate.SelectedDateTime.Value.Date, dtpEndDate.SelectedDateTime.Value.Date, null);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvUsers_KeyUp_1(object sender, KeyEventArgs e)
        {

        }
        #endregion


    }
}
