/*
 * A list row for a product design, with the record id kept in the label's Tag. Delete first checks
 * access right 417, then asks InsertEditProduct to delete that id, and removes the row from the
 * given ListBox only when the delete returns true. Edit opens winEditProductDesign as a modal
 * dialog and passes it this row.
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
	public partial class ucEditCloseProductDesign : UserControl
	{
		/// <summary>
		/// The constructor argument replaces this; without one, removal acts on this unattached
		/// list.
		/// </summary>
		ListBox lstProductDesign = new ListBox();
        csLanguageManage Lang = new csLanguageManage();
		

		
		public ucEditCloseProductDesign()
		{
			this.InitializeComponent();
		}

        public ucEditCloseProductDesign(ListBox _lstProductDesign)
        {
            this.lstProductDesign = _lstProductDesign;
           this.InitializeComponent();
        }
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The access check comes before the database call, so a denied user gets the
                // localized message and nothing is deleted.
                if (!ClassSettings.CheckAccessUser(417))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                     return;
                }
                InsertEditProduct insert = new InsertEditProduct();
                bool result = insert.DeleteProductDesign(Convert.ToInt32(lbl.Tag));
                if (result)
                    this.lstProductDesign.Items.Remove(this);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
		
		private void btnEdit_Click_1(object sender, RoutedEventArgs e)
		{
            // The row itself is handed to the window, and ShowDialog blocks here until that window
            // closes.
            winEditProductDesign win = new winEditProductDesign(this);
            win.ShowDialog();

		}

	}
}
