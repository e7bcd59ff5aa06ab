/*
 * Builds a two-level checkbox tree of user groups and their users and lets the operator tick
 * users. It then writes one report option for each ticked user: the chkNotShowNoAccess value under
 * the key ShowNoAccess. LoadUser builds the tree once, in the constructor, and tags group items
 * with group ids and user items with user ids. Group checkboxes push their state down to every
 * user in that group. Saving reads only the user level, so a group tick matters only through what
 * it sets below it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Design.Classes;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using DataBase;

namespace Design.DefinitionsWindows.fld_Users.fld_Settings
{
    /// <summary>
    /// Interaction logic for ucReportSettings.xaml
    /// </summary>
    public partial class ucReportSettings : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        public ucReportSettings()
        {
            InitializeComponent();
            // The TreeViewItems themselves are the items, so the tree shows them as they are
            // instead of generating containers.
            trvUsers.ItemsSource = LoadUser();
        }

        #region Load
        private List<TreeViewItem> LoadUser()
        {
            List<TreeViewItem> lst = new List<TreeViewItem>();
            try
            {
                // Only groups with at least one user whose Users_Recycle is false or null are
                // loaded. The same filter is applied to each group's users below, so no loaded
                // group appears empty.
                List<UsersGroup> lstGroup =
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.UsersGroups.Where(w => w.Users.Where(u=>u.Users_Recycle == false || u.Users_Recycle == null).Count() > 0).ToList();
                foreach (var itemGroup in lstGroup)
                {
                    TreeViewItem tviGroup = new TreeViewItem();

                    StackPanel spGroup = new StackPanel() { Orientation = Orientation.Horizontal };
                    CheckBox chkGroup = new CheckBox() { FlowDirection = System.Windows.FlowDirection.LeftToRight };
                    // Only group checkboxes get these handlers. User checkboxes change on their
                    // own and never update their group's box.
                    chkGroup.Checked += new RoutedEventHandler(chkUser_Checked);
                    chkGroup.Unchecked += new RoutedEventHandler(chkUser_Unchecked);
                    
                    spGroup.Children.Add(chkGroup);
                    spGroup.Children.Add(new TextBlock() { Text = itemGroup.UsersGroup_Name });

                    tviGroup.Header = spGroup;
                    tviGroup.Tag = itemGroup.UsersGroup_ID;
                    foreach (var itemUsers in itemGroup.Users.Where(w=>w.Users_Recycle == false || w.Users_Recycle == null))
                    {
                        TreeViewItem tviUser = new TreeViewItem();

                        StackPanel spUser = new StackPanel() { Orientation = Orientation.Horizontal };
                        CheckBox chkUser = new CheckBox() { FlowDirection = System.Windows.FlowDirection.LeftToRight };
                        spUser.Children.Add(chkUser);
                        spUser.Children.Add(new TextBlock() { Text = itemUsers.Users_Name + " " + itemUsers.Users_Family });
                        tviUser.Header = spUser;
                        // GetAllSelectUser turns this Tag back into an int through ToString and
                        // int.Parse, so it must stay an integer id.
                        tviUser.Tag = itemUsers.Users_ID;
                        tviGroup.Items.Add(tviUser);
                    }
                    lst.Add(tviGroup);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // If the query or the building fails, the error is logged and the tree shows whatever
            // groups were added before the failure.
            return lst;
        }
        #endregion

        #region Event
        private void chkUser_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Walks from the CheckBox to its header StackPanel and then to the group
                // TreeViewItem; the panel's Parent is the item because a header is a logical child
                // of its item. If either step fails, tvi is null, and the next line throws into
                // the catch, which logs it.
                TreeViewItem tvi = (sender as CheckBox).Parent as StackPanel == null ? null :
                    (((sender as CheckBox).Parent as StackPanel).Parent as
                    TreeViewItem == null ? null : ((sender as CheckBox).Parent as StackPanel).Parent as TreeViewItem);
                tvi.IsExpanded = true;
                // Each user's checkbox is the first child of its header panel, as LoadUser builds
                // it. Unchecking a group clears every user in it.
                foreach (var item in tvi.Items)
                {
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        CheckBox Chk = (((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox);
                        Chk.IsChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void chkUser_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // This is the same walk as in chkUser_Unchecked. Checking a group ticks every user
                // in it and expands the group so the change is visible.
                TreeViewItem tvi = (sender as CheckBox).Parent as StackPanel == null ? null :
                    (((sender as CheckBox).Parent as StackPanel).Parent as
                    TreeViewItem == null ? null : ((sender as CheckBox).Parent as StackPanel).Parent as TreeViewItem);
                tvi.IsExpanded = true;
                foreach (var item in tvi.Items)
                {
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        CheckBox Chk = (((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox);
                        Chk.IsChecked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveSetting();
        }
        #endregion
        #region Function
        private void SaveSetting()
        {
            try
            {
                List<int> lst = GetAllSelectUser();
                // With no user ticked, nothing is saved and no message appears.
                if (lst.Count > 0)
                {
                    // Each ticked user gets its own SaveGenralSetting call with the same checkbox
                    // value. A null IsChecked is saved as false.
                    foreach (int item in lst)
                    {
                        new ClassSettings().SaveGenralSetting(0, 0, "", "ShowNoAccess", Lang.ChangLanguage(
                            "Message.HideUserWhoDoesNotAccess", "عدم نمایش عملکرد اشخاصی که کاربر دسترسی ندارد"), chkNotShowNoAccess.IsChecked ?? false,
                            StaticVariable.const_Form_Setting_Report_Settings, item, null);
                    }
                    // The success message shows once, after all the calls. An exception from any
                    // call stops the loop, so later users are not saved and no message shows.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.UserSettingsSuccessfullySaved", "تنظیمات کاربران با موفقیت ذخیره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private List<int> GetAllSelectUser()
        {
            List<int> lst = new List<int>();
            try
            {
                // Only second-level items are read and group checkboxes are ignored. A group that
                // is ticked and then has some users unticked saves only the ticked users. If
                // reading fails partway, the ids collected so far are still returned after the
                // error is logged.
                foreach (var item in trvUsers.Items)
                {
                    foreach (var item2 in ((item as TreeViewItem).Items))
                    {
                        if (((((item2 as TreeViewItem).Header as StackPanel).Children[0] as CheckBox).IsChecked == true))
                        {
                            lst.Add(int.Parse((item2 as TreeViewItem).Tag.ToString()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lst;
        }
        #endregion
        
    }
}
