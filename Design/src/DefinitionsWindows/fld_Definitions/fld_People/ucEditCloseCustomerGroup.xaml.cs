/*
 * Shows one customer group as a row in the list of a winAddCustomerGroup window, with a label
 * holding the name and a text box for renaming it. Delete removes the group from the database and
 * the row from the window's list box, but only when no customer uses the group. Edit hides the
 * label and shows the text box, and Enter in the text box saves the new name. Each action first
 * checks its own permission code and logs under that same code when it succeeds.
 */
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucEditCloseCustomerGroup.xaml
    /// </summary>
    public partial class ucEditCloseCustomerGroup : UserControl
    {
        #region Decleration        
        /// <summary>
        /// Owning window; only the constructor that takes it sets this, and btnDelete_Click needs
        /// it to drop this row from the window's lsbCustomerGroup.
        /// </summary>
        winAddCustomerGroup customerGroup;
        /// <summary>
        /// Read from lbl.Tag when editing starts; txtEdit_KeyUp then passes it to
        /// SaveCustomerGroup, so it is 0 unless btnEdit_Click ran first.
        /// </summary>
        private int CustomerGroupID;
        /// <summary>
        /// The label text captured when editing starts, used to seed the text box.
        /// </summary>
        private string text;

        TextBox txtEdit = new TextBox();

        csLanguageManage Lang = new csLanguageManage();

        #endregion

        #region New & Load

        public ucEditCloseCustomerGroup()
        {
            InitializeComponent();
        }

        public ucEditCloseCustomerGroup(winAddCustomerGroup _customerGroup)
        {
            InitializeComponent();
            try
            {
                customerGroup = _customerGroup;
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc);
            }
        }


        #endregion

        #region method
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser(319, null))
                {
                    // Both the in-use check and the delete find the group by its displayed name,
                    // not by lbl.Tag, so the label text must match the stored name.
                    if (!new InsertEditDeleteCustomer().CheckGroupInCustomer(new InsertEditDeleteCustomer().GetCustomerGroupID(lbl.Content.ToString())))
                    {

                        int ID = new InsertEditDeleteCustomer().DeleteCustomerGroup(lbl.Content.ToString());
                        // -1 means the delete did not happen, so the row stays and no log entry is
                        // written.
                        if (ID != -1)
                        {
                            customerGroup.lsbCustomerGroup.Items.Remove(this);

                            new ClassSettings().SaveLog(319, ID, null, null, null, null, null);
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.CustomerGroupAlreadyCanNotRemoved", "گروه مشتری قبلاً استفاده شده و قابل حذف نمی باشد"), "", MessageBoxButton.OK);
                        return;
                    }

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);

                    return;
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser(318, null))
                {
                    text = lbl.Content.ToString();
                    // Convert.ToInt32 gives 0 for a null Tag; a non-numeric Tag throws and lands
                    // in the catch below.
                    CustomerGroupID = Convert.ToInt32(lbl.Tag);


                    lbl.Visibility = Visibility.Collapsed;
                    txtCon.Visibility = Visibility.Visible;

                    txtCon.Text = this.text;
                    txtCon.Focus();
                    // The whole name is selected so typing replaces it rather than appending to
                    // it.
                    txtCon.Select(0, txtCon.Text.Length);

                    return;
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);

                    return;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Only Enter does anything. An empty name saves nothing but still returns, so the text box
        /// stays open. Other keys are ignored.
        /// </summary>
        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (ClassSettings.CheckAccessUser(312, null))
                {
                    if ((sender as TextBox).Text != "")
                    {
                        string text = ((sender as TextBox).Text);

                        CustomerGroup customerGroup = new CustomerGroup();
                        // The label's tooltip is passed as the fourth value and must be non-null,
                        // or ToString throws; -1 from the save leaves the row in edit mode.
                        int ID = new InsertEditDeleteCustomer().SaveCustomerGroup(customerGroup, CustomerGroupID, text, lbl.ToolTip.ToString());

                        if (ID != -1)
                        {
                            new ClassSettings().SaveLog(312, ID, null, null, null, null, null);

                            text = ((sender as TextBox).Text);
                            // The label is updated only after a successful save, so a failed save
                            // leaves the old name behind the text box.
                            lbl.Content = text;

                            lbl.Visibility = Visibility.Visible;
                            txtCon.Visibility = Visibility.Collapsed;
                        }
                    }
                    return;
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);

                    return;
                }
            }

        }
        #endregion
    }
}
