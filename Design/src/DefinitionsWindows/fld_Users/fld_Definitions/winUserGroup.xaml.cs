/*
 * Lists user groups and lets a new one be added. Each group is shown as a ucEditCloseUserGroup
 * whose label holds the group name, its description as tooltip, and its ID in Tag. The constructor
 * that takes a list builds the items from UsersGroup records. The parameterless constructor takes
 * the other branch, reading ComboBoxItems from lstUserGroup. Adding saves through SaveUserGroup
 * and appends an item only when a positive ID comes back.
 */
using AccountingDataContext;
using DataBase;
using DataBase.SaveToDatabase;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Users.fld_Definitions
{
    public partial class winUserGroup : Window
    {
        public int GroupID { get; set; }
        List<ComboBoxItem> lstUserGroup;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Holds the ID returned by the last successful save; it keeps the default 0 until a save
        /// succeeds.
        /// </summary>
        public int idGroupSave { get; set; }
        List<AccountingDataContext.UsersGroup> lstusergroup;
        public winUserGroup(List<AccountingDataContext.UsersGroup> _lstusergroup)
        {
            // Fonts are copied from the main window before InitializeComponent.
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

            InitializeComponent();
            // Runs after InitializeComponent so that the window's controls exist to be converted.
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                // Must be assigned before AllUserGroup, which picks its branch by whether this
                // list is null.
                lstusergroup = _lstusergroup;
                AllUserGroup();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        public winUserGroup()
        {
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            AllUserGroup();
        }

        void AllUserGroup()
        {
            try
            {
                if (lstusergroup != null)
                {
                    foreach (AccountingDataContext.UsersGroup item in lstusergroup)
                    {
                        // Each item receives this window.
                        ucEditCloseUserGroup uc = new ucEditCloseUserGroup(this);
                        uc.lbl.Content = item.UsersGroup_Name;
                        uc.lbl.ToolTip = item.UsersGroup_Description;
                        uc.lbl.Tag = item.UsersGroup_ID;
                        lsbUserGroup.Items.Add(uc);
                    }

                }
                else
                {
                    // Tags are parsed as int and -1 is skipped. For example, Tags "3", "-1" and
                    // "5" give two items; a Tag that is not a number throws, and the exception is
                    // caught below.
                    foreach (var item in lstUserGroup.Where(w => int.Parse(w.Tag.ToString()) != -1).ToList())
                    {
                        ucEditCloseUserGroup uc = new ucEditCloseUserGroup(this);
                        uc.lbl.Content = item.Content;
                        uc.lbl.ToolTip = item.ToolTip;
                        uc.lbl.Tag = item.Tag;
                        lsbUserGroup.Items.Add(uc);
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void txtNewUserGroupDescription_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

        private void txtNewUserGroupTitle_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

        /// <summary>
        /// Saves the title and description typed below the list as a new user group and adds it to
        /// the list; idGroupSave keeps the new group's ID.
        /// </summary>
        private void btnAddNewUserGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A fresh UsersGroup is saved with the trimmed title and description; a returned
                // ID above 0 counts as success.
                int id = new InsertEditUsers().SaveUserGroup(new AccountingDataContext.UsersGroup(), txtNewUserGroupTitle.Text.Trim(), txtNewUserGroupDescription.Text.Trim(), 0);
                if (id > 0)
                {
                    idGroupSave = id;
                    ucEditCloseUserGroup uc = new ucEditCloseUserGroup(this);
                    uc.lbl.Content = txtNewUserGroupTitle.Text.Trim();
                    uc.lbl.ToolTip = txtNewUserGroupDescription.Text.Trim();
                    uc.lbl.Tag = id;
                    lsbUserGroup.Items.Add(uc);
                    // The boxes are cleared only after a successful save, so after a failed save
                    // the typed text remains.
                    txtNewUserGroupTitle.Text = "";
                    txtNewUserGroupDescription.Text = "";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
