/*
 * Backs one row in the postal-region list, showing a region name in its label with delete and edit
 * buttons. Delete checks permission 391, refuses a region still used by a customer, deletes by the
 * label text, then removes this row from the owning window's list box and logs the change. Edit
 * checks permission 390 and hands this row to a modal edit window. Any exception inside the
 * handlers goes to ClassExceptions.exeption, so errors are reported and never bubble out.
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
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucEditClosePostalRegion.xaml
    /// </summary>
    public partial class ucEditClosePostalRegion : UserControl
    {

        #region Decleration
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Owning window whose list box holds this row; needed by delete.
        /// </summary>
        winAddPostalRegion PostalRegion;

        #endregion

        #region New & Load
        /// <summary>
        /// The owner passed here is the window whose lsbPostalRegion list holds this row; the
        /// delete handler removes the row from that list.
        /// </summary>
        public ucEditClosePostalRegion(winAddPostalRegion _PostalRegion)
        {
            InitializeComponent();
            try
            {
                PostalRegion = _PostalRegion;
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// PostalRegion stays null with this constructor, so a delete that succeeds in the database
        /// throws at the list removal; the catch reports it, the row stays on screen and no log is
        /// written.
        /// </summary>
        public ucEditClosePostalRegion()
        {
            InitializeComponent();

        }


        #endregion

        #region method

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                // Permission 391 gates deletion and is reused as the log code.
                if (ClassSettings.CheckAccessUser(391, null))
                {
                    // A region in use by any customer cannot be deleted; lookup is by displayed
                    // name.
                    if (!new InsertEditDeleteCustomer().CheckPostalRegionInCustomer(new InsertEditDeleteCustomer().GetPostalRegion_ID(lbl.Content.ToString())))
                    {

                        // The same label text used for the usage check is the key for the delete,
                        // so the checked region and the deleted region are looked up by one
                        // string.
                        int ID = new InsertEditDeleteCustomer().DeletePostalRegion(lbl.Content.ToString());

                        // -1 means nothing was deleted, so the row is kept and no log is written.
                        if (ID != -1)
                        {
                            // The row must come from the owner's list box; otherwise Remove leaves
                            // the list unchanged but the log is still written.
                            PostalRegion.lsbPostalRegion.Items.Remove(this);

                            new ClassSettings().SaveLog(391, ID, null, null, null, null, null);
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PostalCodeAlreadyCanNotRemoved", "منطقه پستی قبلاً استفاده شده و قابل حذف نمی باشد"), "", MessageBoxButton.OK);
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


                // Permission 390 gates editing, which happens in a modal window given this row.
                if (ClassSettings.CheckAccessUser(390, null))
                {
                    // ShowDialog blocks this handler until the edit window closes. The window gets
                    // the whole row rather than an id.
                    winEditPostalRegion w = new winEditPostalRegion(this);
                    w.ShowDialog();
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
            // Gives the edit button keyboard focus as soon as it loads, so Enter or Space opens
            // the editor.
            btnEdit.Focus();
        }
        #endregion

    }
}
