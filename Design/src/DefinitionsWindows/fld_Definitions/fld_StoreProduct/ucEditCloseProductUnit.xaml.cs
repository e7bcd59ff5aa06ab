/*
 * A list row for a product unit that renames itself in place. The label shows the name and holds
 * the id in its Tag. Delete needs access right 325 and removes the row from the given ListBox
 * after DeleteProductUnit succeeds. Edit needs right 324: it takes the label out of stpContain,
 * puts a new TextBox in its place and hooks txtEdit_KeyUp to it. Pressing Return with text saves
 * through EditProductUnit, then swaps the label back with the new name and the same id.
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
using StandardPayroll;
using DataBase;
using DataBase.SaveToDatabase;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
	public partial class ucEditCloseProductUnit : UserControl
	{	
        csLanguageManage Lang = new csLanguageManage();


        private TextBox txtEdit = new TextBox();


        ListBox lstProductUnit = new ListBox();


        /// <summary>
        /// On edit, AccountTypeID takes the unit id from lbl.Tag and text takes the old name; the
        /// Return handler reads AccountTypeID back for the save.
        /// </summary>
        private int AccountTypeID; string text;

        /// <summary>
        /// The ListBox is stored before InitializeComponent, and Delete later removes this row from
        /// it.
        /// </summary>
        public ucEditCloseProductUnit(ListBox _lstProductUnit)
        {
            this.lstProductUnit = _lstProductUnit;
            this.InitializeComponent();
        }

	    public ucEditCloseProductUnit():this(null)
		{
		}

        

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Delete and edit use different rights, 325 and 324, and each refusal returns
                // before any database work.
                if (!ClassSettings.CheckAccessUser(325))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                     return;
                }
                InsertEditProduct Edit = new InsertEditProduct();


                bool result = Edit.DeleteProductUnit(Convert.ToInt32(lbl.Tag));
                if (result)
                    this.lstProductUnit.Items.Remove(this);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        
		private void btnEdit_Click_1(object sender, RoutedEventArgs e)
		{
            try
            {
                if (!ClassSettings.CheckAccessUser(324))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                     return;
                }

                text = lbl.Content.ToString();
                AccountTypeID = Convert.ToInt32(lbl.Tag);
                // The label is removed but kept in memory, so it can be put back after the save.
                stpContain.Children.Remove(lbl);
                TextBox txt = new TextBox();
                txt.Margin = new Thickness(
                    left: 5,
                    top: 3,
                    right: 5,
                    bottom: 3
                    );

                txt.Text = text;
                // The box goes in only when removing the label left the panel empty.
                if (stpContain.Children.Count == 0)
                    stpContain.Children.Add(txt);
                txt.Margin = new Thickness(
                  left: 5,
                  top: 3,
                  right: 5,
                  bottom: 3
                  );
                txt.Text = text;
                // Each edit click builds a new box and attaches the handler that performs the
                // save.
                txt.KeyUp += new KeyEventHandler(txtEdit_KeyUp);
                txt.Focus();
                txt.Select(0, txt.Text.Length);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
		}

        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Blank input does nothing, so the box stays until Return is pressed with some
                    // text.
                    if ((sender as TextBox).Text != "")
                    {

                        
                        // The id captured when editing began is paired with the text of the box
                        // that raised the event.
                        bool result = new InsertEditProduct().EditProductUnit(AccountTypeID,(sender as TextBox).Text);
                        if (result)
                        {
                            string str = (sender as TextBox).Text;
                            

                            // Child 0 is the edit box, because that box was only added to an empty
                            // panel.
                            stpContain.Children.Remove(stpContain.Children[0]);
                            lbl.Content = str;
                            // Tag is written back so a later delete or edit still finds the id;
                            // for example, id 7 stays in Tag after a rename.
                            lbl.Tag = AccountTypeID;

                            lbl.Margin = new Thickness(
                              left: 5,
                              top: 3,
                              right: 5,
                              bottom: 3
                          );

                            lbl.Height = 30;

                            // The label returns only to an empty panel, the same check used when
                            // the box was added.
                            if (stpContain.Children.Count == 0)
                            {
                                stpContain.Children.Add(lbl);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

	}
}
