/*
 * Lets the user see the existing customer types and add new ones. A caller may pass the
 * ComboBoxItem list it already shows. On Loaded, those items, except the one tagged -1, become
 * ucEditClose rows in lsbCustomerType, and each row's label carries the item's text and tag. The
 * add button checks module access, rejects blank and duplicate titles, saves a new CustomerType
 * and logs it. It then appends a row tagged with the new id, which also stays in idCusTypeSave for
 * the caller. Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Design.DefinitionsWindows.Definitions.People;
using SharedDLL.GartevelMessageBox;
using DataBase;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for WinAddCustomerType.xaml
    /// </summary>
    public partial class winAddCustomerType : Window
    {
        /// <summary>
        /// Holds the id returned by the latest save call. It is overwritten even when that call
        /// returns 0 or less.
        /// </summary>
        public int idCusTypeSave { get; set; }
        /// <summary>
        /// Starts as an empty list, so a window built with the parameterless constructor shows no
        /// existing types on Loaded.
        /// </summary>
        List<ComboBoxItem> lstCustomerType = new List<ComboBoxItem>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public winAddCustomerType()
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Lang.ConvertLanguage(this, 2);
        }
        public winAddCustomerType(List<ComboBoxItem> _lstCustomerType)
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            try
            {
                lstCustomerType = _lstCustomerType;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        private void winNewType_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each tag is parsed with int.Parse on its string form, and -1 marks an entry that
                // is not a real type, so it is left out. A null or non-numeric tag throws, and the
                // catch keeps only the rows added before it.
                foreach (ComboBoxItem item in lstCustomerType.Where(w => int.Parse(w.Tag.ToString()) != -1).ToList())
                {
                    ucEditClose x = new ucEditClose(this);
                    x.lbl.Content = item.Content;
                    x.lbl.Tag = item.Tag;
                    lsbCustomerType.Items.Add(x);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btnAddNewCustomerType_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int moduleID = (int)CommonTools.CommonTools.ModuleUnit.CustomerType;
                // Access is checked before the text, so a user without access gets the message
                // even when the box is empty.
                if (ClassSettings.CheckAccessUser(moduleID))
                {
                    if (txtNewCustomerType.Text.Trim() != "")
                    {
                        // The duplicate check and the stored title both use the untrimmed text.
                        // Trimming only decides whether the text counts as blank, and blank text
                        // is ignored without a message.
                        if (!new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer().CheckCustometDuplicate(txtNewCustomerType.Text))
                        {
                            CustomerType newCusType = new CustomerType();
                            newCusType.CustomerType_Title = txtNewCustomerType.Text;
                            idCusTypeSave = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer().SaveCustomerType(newCusType);
                            // Only a positive id counts as a save. Otherwise no log is written, no
                            // row is added and the box keeps its text.
                            if (idCusTypeSave > 0)
                            {
                                new DataBase.ClassSettings().SaveLog(moduleID, idCusTypeSave);
                                ucEditClose x = new ucEditClose(this);
                                x.lbl.Content = txtNewCustomerType.Text;
                                x.lbl.Tag = idCusTypeSave;
                                // The new row is tagged with the database id, so it matches the
                                // rows built from the caller's items on Loaded.
                                lsbCustomerType.Items.Add(x);
                                txtNewCustomerType.Clear();
                            }
                        }
                        else csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RepetitiveNature", "عنوان ماهیت تکراری است"), "", MessageBoxButton.OK);
                    }
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtNewCustomerType_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewCustomerType.Focus();
        }

        private void winNewType_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

    }
}
