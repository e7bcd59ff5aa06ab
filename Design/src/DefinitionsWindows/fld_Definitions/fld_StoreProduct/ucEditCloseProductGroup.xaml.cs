/*
 * A list row for a product group that stores its id in the label's Tag. Delete requires access
 * right 417, then calls DeleteProductGroup with that id and drops the row from the supplied
 * ListBox only when the call reports success. Edit hands this row to a modal winEditProductGroup
 * window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using SharedDLL.DocumentEngine.InsertOperation;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using StandardPayroll;
using DataBase;
using DataBase.SaveToDatabase;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class ucEditCloseProductGroup : UserControl
    {
        /// <summary>
        /// This is replaced by the ListBox given to the constructor; the parameterless constructor
        /// keeps this unattached one.
        /// </summary>
        ListBox lstProductGroup = new ListBox();

        csLanguageManage Lang = new csLanguageManage();

        public ucEditCloseProductGroup()
        {
            this.InitializeComponent();
        }

        public ucEditCloseProductGroup(ListBox _lstProductGroup)
        {
            this.lstProductGroup = _lstProductGroup;
            this.InitializeComponent();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without right 417 a localized notice is shown and the method returns before any
                // data is changed.
                if (!ClassSettings.CheckAccessUser(417))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                     return;
                }
                InsertEditProduct Edit = new InsertEditProduct();

                // Convert.ToInt32 turns a null Tag into 0; a non-numeric Tag throws and is handled
                // by the catch.
                bool result = Edit.DeleteProductGroup(Convert.ToInt32(lbl.Tag));
                if (result)
                    this.lstProductGroup.Items.Remove(this);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {


            // ShowDialog keeps this handler waiting until the edit window is closed.
            winEditProductGroup win = new winEditProductGroup(this);
            win.ShowDialog();


        }

    }
}
