/*
 * Edits a customer group shown as an ucEditCloseCustomerGroup row. On load it fills the title from
 * the row's label and looks up the description by that title. The edit button saves the change
 * through EditCustomerGroup, keyed by the old title. On success it logs the result, shows a
 * message, closes the window, and copies the new title, returned id and description back onto the
 * row, so the caller's list reflects the edit without a reload.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for winEditCustomerGroup.xaml
    /// </summary>
    public partial class winEditCustomerGroup : Window
    {
        /// <summary>
        /// Null with the parameterless constructor. Loaded then leaves the boxes empty, and an edit
        /// attempt with a non-blank title throws into the catch.
        /// </summary>
        ucEditCloseCustomerGroup ucGroup;

        public winEditCustomerGroup()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
        }

        public winEditCustomerGroup(ucEditCloseCustomerGroup _ucGroup)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                ucGroup = _ucGroup;
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        private void winEditCustomersGroup_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ucGroup != null)
                {
                    txtEditCustomerGroupTitle.Text = ucGroup.lbl.Content.ToString();
                    txtEditCustomerGroupDescription.Text = new InsertEditDeleteCustomer().GetDescriptionCustomerGroup(ucGroup.lbl.Content.ToString());
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        private void btnEditCustomerGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtEditCustomerGroupTitle.Text.Trim() != "")
                {
                    // The label's current content is the key for the group being edited, so it
                    // must still hold the old title here. It is overwritten only after a
                    // successful edit.
                    int _EditCustomerGroup = new InsertEditDeleteCustomer().EditCustomerGroup(ucGroup.lbl.Content.ToString(), txtEditCustomerGroupTitle.Text, txtEditCustomerGroupDescription.Text);
                    // -1 means the edit failed: the window stays open and no message is shown.
                    if (_EditCustomerGroup != -1)
                    {
                        new ClassSettings().SaveLog(318, _EditCustomerGroup);
                        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.GroupEditedSuccessfully", "گروه مشتری ویرایش شد"), "", MessageBoxButton.OK);
                        Close();
                        // The row's Tag receives the id returned by EditCustomerGroup, and its
                        // ToolTip the new description.
                        ucGroup.lbl.Content = txtEditCustomerGroupTitle.Text;
                        ucGroup.lbl.Tag = _EditCustomerGroup;
                        ucGroup.lbl.ToolTip = txtEditCustomerGroupDescription.Text;

                        ucGroup.Focus();
                    }

                }

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        private void txtEditCustomerGroupTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtEditCustomerGroupTitle.Focus();
        }
    }
}
