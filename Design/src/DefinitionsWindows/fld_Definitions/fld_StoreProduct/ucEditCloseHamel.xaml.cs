/*
 * A list row for a Hamel record, whose label shows the title and whose label Tag holds the id.
 * Delete passes that id to DeleteHamel and removes the row from the owning window's lsvHamel
 * unless the result is -1. Edit hides the label and shows txtCon, and pressing Return in the box
 * saves through EditHamel and then swaps the label back. The edit click must run before Return,
 * because it stores the id that the save uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using System.Data.SqlClient;
using SharedDLL.DocumentEngine.InsertOperation;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using DataBase;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
	public partial class ucEditCloseHamel : UserControl
	{
		/// <summary>
		/// This is the owning window, whose lsvHamel holds this row; the parameterless constructor
		/// leaves it unset.
		/// </summary>
		winProductHamel hamel;
		csLanguageManage Lang = new csLanguageManage();
		
		private TextBox txtEdit = new TextBox(); 
		
		/// <summary>
		/// btnEdit_Click copies this from lbl.Tag and txtEdit_KeyUp reads it, so until an edit
		/// starts it is 0.
		/// </summary>
		private int HamelId;
		private string text;
		
		public ucEditCloseHamel()
		{
			this.InitializeComponent();
		}
         public ucEditCloseHamel(winProductHamel _hamel)
		{
			this.InitializeComponent();
			try
			{
				hamel =_hamel;
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex, "");
			}
		}		
		private void btnDelete_Click(object sender, RoutedEventArgs e)
		{
            try
            {
                InsertEditDeleteCustomer insert = new InsertEditDeleteCustomer();

                // Tag is turned into text and parsed, so a null or non-numeric Tag throws and the
                // catch leaves the row in the list.
                int result = insert.DeleteHamel(int.Parse(this.lbl.Tag.ToString()));
                if (result != -1)
                {
                    this.hamel.lsvHamel.Items.Remove(this);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
		}
		private void btnEdit_Click(object sender, RoutedEventArgs e)
		{
            try
            {
                text = lbl.Content.ToString();
                HamelId = Convert.ToInt32(lbl.Tag);

                // The old text is put in txtCon fully selected, so typing replaces it at once.
                lbl.Visibility = Visibility.Hidden;
                txtCon.Visibility = Visibility.Visible;
                txtCon.Text = text;
                txtCon.Focus();
                txtCon.Select(0, txtCon.Text.Length);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Empty text is ignored, so the box stays open until Return is pressed with some
                // text.
                if ((sender as TextBox).Text != "")
                {
                    String Text = (sender as TextBox).Text;
                   
                        InsertEditDeleteCustomer insert = new InsertEditDeleteCustomer();
                        // If no stored Hamel has this id, a new Hamel supplies its default size
                        // and weight to the edit call.
                        Hamel obj = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetTitleHamel().FirstOrDefault(w => w.Hamel_Id == HamelId) ?? new Hamel();
                        // The typed text is passed as the title; size and weight are kept from the
                        // stored Hamel.
                        int result = insert.EditHamel(HamelId, Text, obj.Hamel_Size, obj.Hamel_Wieght);
                        // The label comes back only on success; on -1 the box stays open with the
                        // typed text.
                        if (result != -1)
                        {
                            string str = (sender as TextBox).Text;
                            lbl.Content = str;
                            lbl.Visibility = Visibility.Visible;
                            txtCon.Visibility = Visibility.Hidden;
                        }
                    

                }
            }
        }

        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
          
        }

	}
}
