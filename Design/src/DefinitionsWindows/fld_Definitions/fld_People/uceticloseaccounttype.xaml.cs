/*
 * Lets one account type row in a winAddAccountType list be renamed in place or deleted through
 * SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer. btnEdit_Click stores the
 * row's ID from lbl.Tag and swaps the label for txtCon with its text selected. Return in that box
 * checks access number 315, saves the name with SaveAcountType and restores the label.
 * btnDelete_Click checks access number 316, calls DeleteAccountType and removes this control from
 * lsbAccountType. A result of -1 from either call aborts, and any other result is logged under the
 * access number.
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
    public partial class ucEditCloseAccountType
    {
        private readonly TextBox txtEdit = new TextBox();
        private string text;
        private readonly csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Set from lbl.Tag in btnEdit_Click and read by the save. It is 0 until editing has
        /// started.
        /// </summary>
        private int AccountTypeID;

        /// <summary>
        /// Owning window whose lsbAccountType list holds this control.
        /// </summary>
        private winAddAccountType AcType = null;

        public ucEditCloseAccountType()
        {
            InitializeComponent();
        }

        public ucEditCloseAccountType(winAddAccountType _AcType)
        {

            try
            {
                // InitializeComponent runs inside the try, so a failure while building the control
                // goes to ClassExceptions.
                InitializeComponent();
                AcType = _AcType;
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
                const int AccessNumber = 316;

                if (ClassSettings.CheckAccessUser(AccessNumber))
                {
                    int id = Convert.ToInt32(lbl.Tag);
                    int dbDelete = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer().DeleteAccountType(id);

                    // Only -1 aborts here. For example, a result of 0 is still logged and the row
                    // removed from the list.
                    if (dbDelete == -1) return;
                   new ClassSettings().SaveLog(316, dbDelete);

                    AcType.lsbAccountType.Items.Remove(this);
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
                AccountTypeID = Convert.ToInt32(lbl.Tag);
                // Hidden keeps the label's layout space, and selecting all the text lets typing
                // replace the old name at once.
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
                    const int AccessNumber = 315;

                    if (ClassSettings.CheckAccessUser(AccessNumber))
                    {
                        // An empty box saves nothing and the editor stays open.
                        if ((sender as TextBox).Text != "")
                        {
                            string nameag = (sender as TextBox).Text;
                            // Null is passed as the first argument with AccountTypeID and the new
                            // name. A result of -1 returns with the editor still open.
                            int dbSave = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer().SaveAcountType(null, AccountTypeID, nameag);

                            if (dbSave == -1) return;
                            new ClassSettings().SaveLog(315, dbSave);

                            string text = (sender as TextBox).Text;
                            lbl.Content = text;
                            lbl.Visibility = Visibility.Visible;
                            // Collapsed removes the text box from layout so only the updated label
                            // shows.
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

        /// <summary>
        /// Gives the edit button keyboard focus as soon as it is loaded.
        /// </summary>
        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            btnEdit.Focus();
        }
    }
}
