/*
 * Lets one account group row in a winAddAccountGroup list be renamed in place or deleted.
 * btnEdit_Click stores the row's ID from lbl.Tag and swaps the label for the txtCon text box.
 * Pressing Return in that box checks access number 312, saves the new name under that ID and swaps
 * the label back. btnDelete_Click checks access number 313, deletes the ID in lbl.Tag and removes
 * this control from the owner's lsbAccountGroup. A successful database call is logged with the
 * same number used for its access check, and each handler passes exceptions to ClassExceptions.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucEditCloseAccountGroup
    {
        private readonly TextBox txtEdit = new TextBox();

        private string text;
        private readonly csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// ID of the row being edited. It stays 0 until btnEdit_Click copies it from lbl.Tag, so
        /// the save in txtEdit_KeyUp depends on editing having started first.
        /// </summary>
        private int AccountGroupID = 0;

        /// <summary>
        /// Owning window whose lsbAccountGroup holds this control. A successful delete removes the
        /// row from that list.
        /// </summary>
        private winAddAccountGroup AcGroup = null;

        public ucEditCloseAccountGroup(winAddAccountGroup _AcGroup)
        {

            try
            {
                // InitializeComponent runs inside the try, so a failure while building the control
                // goes to ClassExceptions instead of the caller.
                InitializeComponent();
                AcGroup = _AcGroup;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }

        }

        /// <summary>
        /// Chains to the main constructor with no owning window.
        /// </summary>
        public ucEditCloseAccountGroup()
            : this(null)
        {
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                const int AccessNumber = 313;

                if (ClassSettings.CheckAccessUser(AccessNumber))
                {
                    int id = Convert.ToInt32(lbl.Tag);
                    int dbDelete = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer().DeleteAccountGroup(id);

                    // A result of -1 stops here: nothing is logged and the row stays listed. Any
                    // other value, 0 included, counts as success and is passed to SaveLog.
                    if (dbDelete == -1) return;
                    new ClassSettings().SaveLog(313, dbDelete);

                    AcGroup.lsbAccountGroup.Items.Remove(this);

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                text = lbl.Content.ToString();
                AccountGroupID = Convert.ToInt32(lbl.Tag);
                // Hidden keeps the label's layout space while the text box shows, so the row keeps
                // its size. Selecting all the text lets typing replace the old name at once.
                lbl.Visibility = Visibility.Hidden;
                txtCon.Visibility = Visibility.Visible;
                txtCon.Text = text;
                txtCon.Focus();
                txtCon.Select(0, txtCon.Text.Length);

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }

        }

        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    const int AccessNumber = 312;

                    if (ClassSettings.CheckAccessUser(AccessNumber))
                    {
                        // An empty box saves nothing and leaves the editor open.
                        if ((sender as TextBox).Text != "")
                        {
                            string nameag = (sender as TextBox).Text;
                            AccountGroup ag = new AccountGroup();
                            int dbSave = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer().SaveAcountGroup(ag, AccountGroupID, nameag);

                            // On -1 the editor stays open with the typed name and no log entry is
                            // written.
                            if (dbSave == -1) return;

                            new ClassSettings().SaveLog(312, dbSave);

                            string text = (sender as TextBox).Text;
                            lbl.Content = text;
                            lbl.Visibility = Visibility.Visible;
                            // Collapsed takes the text box out of layout, leaving the label-only
                            // row.
                            txtCon.Visibility = Visibility.Collapsed;

                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }

                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            btnEdit.Focus();
        }
    }
}
