/*
 * Lets one account status row in a winAddAccountStatus list be renamed in place or deleted through
 * DataBase.SaveToDatabase.InsertEditStatusAccount. btnEdit_Click stores the row's ID from lbl.Tag
 * and replaces the label with the selected text of txtCon. Return in that box checks access number
 * 386, saves the name and restores the label. btnDelete_Click checks access number 387 and removes
 * this control from the owner's lsbAccountStatus once the delete succeeds. Unlike the group and
 * type rows, both calls here count only a result above zero as success, and each success is logged
 * under its access number.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucEditCloseAccountStatus
    {
        private readonly TextBox txtEdit = new TextBox();
        private string text;
        private readonly csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Set from lbl.Tag in btnEdit_Click and passed to EditAccountStatus. It is 0 until editing
        /// has started.
        /// </summary>
        private int AccountStatusID = 0;
        private  winAddAccountStatus AcStatus = null;

        public ucEditCloseAccountStatus()
        {
            // Builds the control with no owning window, leaving AcStatus null.
            InitializeComponent();
        }

        public ucEditCloseAccountStatus(winAddAccountStatus _AcStatus)
        {
            // InitializeComponent runs before the try, so an exception from it reaches the caller
            // and not ClassExceptions.
            InitializeComponent();
            try
            {
             
                AcStatus = _AcStatus;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                const int AccessNumber = 387;

                if (ClassSettings.CheckAccessUser(AccessNumber))
                {
                    int dbDelete = new DataBase.SaveToDatabase.InsertEditStatusAccount().DeleteAccountStatus(Convert.ToInt32(lbl.Tag));
                    // Only a positive result logs and removes the row. For example, a result of 0
                    // or -1 leaves the row listed and shows no message.
                    if (dbDelete > 0)
                    {
                        new ClassSettings().SaveLog(387, dbDelete);

                        AcStatus.lsbAccountStatus.Items.Remove(this);
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch(Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                text = lbl.Content.ToString();
                AccountStatusID = Convert.ToInt32(lbl.Tag);
                // Hidden keeps the label's space in layout, and selecting all the text lets the
                // user overwrite the name directly.
                lbl.Visibility = Visibility.Hidden;
                txtCon.Visibility = Visibility.Visible;
                txtCon.Text = text;
                txtCon.Focus();
                txtCon.Select(0, txtCon.Text.Length);
            }
            catch(Exception exp)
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
                    const int AccessNumber = 386;
                    if (ClassSettings.CheckAccessUser(AccessNumber))
                    {
                        // An empty box saves nothing and the editor stays open.
                        if ((sender as TextBox).Text != "")
                        {
                            string nameag = (sender as TextBox).Text;
                            
                            int dbSave = new DataBase.SaveToDatabase.InsertEditStatusAccount().EditAccountStatus(AccountStatusID,nameag);

                            // Same positive-only rule as delete: on 0 the editor stays open with
                            // the typed name and nothing is logged.
                            if (dbSave > 0)
                            {
                                new ClassSettings().SaveLog(386, dbSave);

                                string textId = (sender as TextBox).Text;
                                lbl.Content = textId;
                                lbl.Visibility = Visibility.Visible;
                                // Collapsed removes the text box from layout so only the updated
                                // label remains.
                                txtCon.Visibility = Visibility.Collapsed;
                            }

                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }

                }
            }
            catch(Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Gives the edit button keyboard focus as soon as it is loaded.
        /// </summary>
        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            btnEdit.Focus();
        }
    }
}
