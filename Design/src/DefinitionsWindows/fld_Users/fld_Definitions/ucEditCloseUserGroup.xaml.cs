/*
 * A user control that shows one user group as a label and lets the user rename or delete it in
 * place. btnEdit_Click stores the group's name and ID and swaps the label for the txtCon text box.
 * txtEdit_KeyUp saves the text of the box that raised it when Return is pressed, then swaps back.
 * btnDelete_Click removes the group and then removes this control from the owning window's
 * lsbUserGroup list. Each action first checks the user's access, and delete and save write a log
 * entry when they succeed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Repository;
using AccountingDataContext;
using DataBase.SaveToDatabase;
using DataBase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Users.fld_Definitions
{
    /// <summary>
    /// Interaction logic for ucEditCloseUserGroup.xaml
    /// </summary>
    public partial class ucEditCloseUserGroup : UserControl
    {
        /// <summary>
        /// Owning window. Only the one-argument constructor sets it, and btnDelete_Click uses it to
        /// remove this control from its lsbUserGroup list.
        /// </summary>
        private winUserGroup customerGroup;
        /// <summary>
        /// Group ID copied from lbl.Tag by btnEdit_Click and passed to SaveUserGroup by
        /// txtEdit_KeyUp, so Return saves the right group only after edit mode has been entered.
        /// </summary>
        private int UserGroupID;
        /// <summary>
        /// Name shown before editing, copied into txtCon as the starting text.
        /// </summary>
        private string text;

        TextBox txtEdit = new TextBox();
        csLanguageManage Lang = new csLanguageManage();
       
        /// <summary>
        /// Initializes a new instance of the <see cref="ucEditCloseUserGroup"/> class.
        /// </summary>
            public ucEditCloseUserGroup()
        {
            this.InitializeComponent();
        }

        public ucEditCloseUserGroup(winUserGroup _customerGroup)
        {
            this.InitializeComponent();
            try
            {
                customerGroup = _customerGroup;
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }

   

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int formNumber = (int)AccessControl.Users.Group_User_Delete;
                if (ClassSettings.CheckAccessUser(formNumber))
                {
                    // The group can be deleted only when CheckGroupInUser reports it unused. The
                    // ID is parsed from lbl.Tag, and a null or non-numeric tag throws into the
                    // catch below.
                    if (!new InsertEditUsers().CheckGroupInUser(int.Parse(lbl.Tag.ToString())))
                    {
                        // Deletion is requested by the displayed name, not the ID. Only a positive
                        // result removes this control and is written to the log.
                        int id = new InsertEditUsers().DeleteUserGroup(lbl.Content.ToString());
                        if (id > 0)
                        {
                            // Removing this control from the parent's list hides the deleted group
                            // without reloading the list.
                            customerGroup.lsbUserGroup.Items.Remove(this);
                            new ClassSettings().SaveLog((int)AccessControl.Users.Group_User_Delete, id);
                        }
                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CustomerGroupAlreadyCanNotRemoved",
                            "گروه مشتری قبلاً استفاده شده و قابل حذف نمی باشد"),
                            "",
                            MessageBoxButton.OK);
                    }
                }
                else
                {
                    csGartevelMessageBox.Show("Message.AccessUser",
                        "شما اجازه دسترسی به این قسمت را ندارید",
                        MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int formNumber = 318;
                if (ClassSettings.CheckAccessUser(formNumber))
                {
                    // Edit mode captures the name and ID for txtEdit_KeyUp, collapses the label
                    // and shows the name in the text box. The text is fully selected, so typing
                    // replaces it.
                    text = lbl.Content.ToString();
                    UserGroupID = Convert.ToInt32(lbl.Tag);
                    lbl.Visibility = System.Windows.Visibility.Collapsed;
                    txtCon.Visibility = System.Windows.Visibility.Visible;
                    txtCon.Text = text;
                    txtCon.Focus();
                    txtCon.Select(0, txtCon.Text.Length);
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser",
                        "شما اجازه دسترسی به این قسمت را ندارید"),
                        "",
                        MessageBoxButton.OK);
                }
            }
            catch (Exception exs)
            {
                ClassExceptions.exeption(exs, "");
            }
        }

        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Return saves; any other key just edits the text.
            if (e.Key == Key.Return)
            {
                int formNumber = (int)AccessControl.Users.Group_User_Edit;
                if (ClassSettings.CheckAccessUser(formNumber))
                {
                    // An empty box is ignored and edit mode stays open.
                    if ((sender as TextBox).Text != "")
                    {
                        string _name = (sender as TextBox).Text;
                        UsersGroup group = new UsersGroup();
                        // A new UsersGroup is passed with the typed name, the label's tooltip text
                        // and the stored UserGroupID. The view switches back to the label only
                        // when the result is positive; otherwise the text box stays open.
                        int result = new InsertEditUsers().SaveUserGroup(group, _name, lbl.ToolTip.ToString(), UserGroupID);
                        if (result > 0)
                        {
                            new ClassSettings().SaveLog((int)AccessControl.Users.Group_User_Edit, result);
                            string name = (sender as TextBox).Text;
                            lbl.Content = name;
                            lbl.Visibility = System.Windows.Visibility.Visible;
                            txtCon.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser",
                        "شما اجازه دسترسی به این قسمت را ندارید"),
                        "",
                        MessageBoxButton.OK);
                }
            }
        }

        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {

        }
    }
}
