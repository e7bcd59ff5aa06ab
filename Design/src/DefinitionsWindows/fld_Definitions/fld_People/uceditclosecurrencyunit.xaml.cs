/*
 * Lets one currency unit row in a winAddCurrencyUnit list be renamed in place or deleted through
 * DataBase.SaveToDatabase.InsertEditCurrency. btnEdit_Click_1 stores the row's ID from lbl.Tag and
 * opens txtCon for editing. Return in that box checks access number 321, saves the name and
 * restores the label. btnDelete_Click_1 checks access number 322, refuses ID 1 and otherwise
 * deletes the row and removes this control from lsbCurrencyUnit. Save and delete read their
 * results differently, as noted at each check, and each success is logged under its access number.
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
    public partial class ucEditCloseCurrencyUnit
    {
        private readonly TextBox txtEdit = new TextBox();
        private string text;
        private readonly csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Set in btnEdit_Click_1 and used by the save. It defaults to 0 before editing starts.
        /// </summary>
        private int CurrencyID;
        /// <summary>
        /// Owning window whose lsbCurrencyUnit list holds this control. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private winAddCurrencyUnit winCurrency;

        public ucEditCloseCurrencyUnit()
        {
            InitializeComponent();
        }

        public ucEditCloseCurrencyUnit(winAddCurrencyUnit _winCurrency)
        {
            // InitializeComponent runs outside the try, so an exception from it reaches the caller
            // directly.
            InitializeComponent();
            try
            {
    
                winCurrency = _winCurrency;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                const int AccessNumber = 322;

                if (ClassSettings.CheckAccessUser(AccessNumber))
                {
                    int itemID = Convert.ToInt32(lbl.Tag);

                    // ID 1 is refused before any database call, with a warning under the
                    // Message.DefaultUnitCanNotRemoved key. The edit path has no such check, so
                    // that row can still be renamed.
                    if (itemID == 1)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DefaultUnitCanNotRemoved","واحد پیش فرض را نمی توان حذف کرد و فقط قابل ویرایش می باشد"), Lang.ChangLanguage("General.Alarm","توجه"),
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    int dbDelete = new DataBase.SaveToDatabase.InsertEditCurrency().DeleteCurrencyUnit(itemID);

                    // Any result from 0 up counts as success. For example, 0 is logged and the row
                    // removed, while a negative result keeps the row with no message.
                    if (dbDelete > -1)
                    {
                          new ClassSettings().SaveLog(322, dbDelete);
                        winCurrency.lsbCurrencyUnit.Items.Remove(this);
                    }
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

        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                text = lbl.Content.ToString();
                CurrencyID = Convert.ToInt32(lbl.Tag);
                // Hidden keeps the label's layout space while the text box shows. Selecting all
                // the text lets typing replace the old name.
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
                    const int AccessNumber = 321;

                    if (ClassSettings.CheckAccessUser(AccessNumber))
                    {
                        // An empty box saves nothing and keeps the editor open.
                        if ((sender as TextBox).Text != "")
                        {
                            string nameag = (sender as TextBox).Text;
                            // Null is passed as the first argument, and CurrencyID selects the row
                            // to rename.
                            int dbSave = new DataBase.SaveToDatabase.InsertEditCurrency().SaveCurrencyUnit(null, CurrencyID, nameag);
                            // Stricter than delete: a result of 0 leaves the editor open and skips
                            // the log, where delete would accept 0.
                            if (dbSave > 0)
                            {
                                new ClassSettings().SaveLog(321, dbSave);

                                string text = (sender as TextBox).Text;
                                lbl.Content = text;
                                lbl.Visibility = Visibility.Visible;
                                // Collapsed takes the text box out of layout, returning the row to
                                // its label-only form.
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
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Gives the edit button keyboard focus once it has loaded.
        /// </summary>
        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            btnEdit.Focus();
        }
    }
}
