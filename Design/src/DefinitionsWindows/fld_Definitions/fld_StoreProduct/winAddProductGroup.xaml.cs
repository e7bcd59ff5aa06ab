/*
 * Lets the user see existing product groups and add new ones. On Loaded, the combo items passed to
 * the list constructor become removable entries in lsbProductGroup, except those tagged -1. The
 * add button checks permission 415, saves the title and description through InsertEditProduct, and
 * adds an entry only when the returned ID is positive. That ID becomes the entry's tag and stays
 * readable through idGroup. Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL.GartevelMessageBox;
using DataBase.SaveToDatabase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for winAddProductGroup.xaml
    /// </summary>
    public partial class winAddProductGroup : System.Windows.Window
    {
        /// <summary>
        /// Result of the last SaveProductGroup call. Values of 0 or less are stored here but never
        /// added to the list.
        /// </summary>
        public int idGroup { get; set; }

        /// <summary>
        /// Source items for the Loaded handler. It is empty when the parameterless constructor is
        /// used.
        /// </summary>
        List<ComboBoxItem> lstcmb = new List<ComboBoxItem>();
        public winAddProductGroup()
        {
            Design.Classes.StaticVariable.mainWindows.SetWinFont(this);
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
        }

        public winAddProductGroup(List<ComboBoxItem> _lstcmb)
        {
            Design.Classes.StaticVariable.mainWindows.SetWinFont(this);
            // Kept before InitializeComponent and read only in winProductGroup_Loaded_1.
            lstcmb = _lstcmb;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
        }


        private void btnAddNewProductGroup_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access is checked first, so the message appears even if the title is blank.
                if (!DataBase.ClassSettings.CheckAccessUser(415, null))
                {
                    csGartevelMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), new csLanguageManage().ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }


                // Whitespace-only titles are skipped without feedback, while a valid title is
                // saved exactly as typed, untrimmed.
                if (txtNewProductGroupTitle.Text.Trim() != "")
                {
                    ucEditCloseProductGroup uab = new ucEditCloseProductGroup(lsbProductGroup);
                    uab.lbl.Content = txtNewProductGroupTitle.Text;
                    uab.lbl.ToolTip = txtNewProductGroupDescription.Text;
                    // The entry built above reaches the list only if this ID is positive. On any
                    // other result the text boxes keep their contents.
                    idGroup = new InsertEditProduct().SaveProductGroup(txtNewProductGroupTitle.Text, txtNewProductGroupDescription.Text);
                    if (idGroup > 0)
                    {
                        uab.lbl.Tag = idGroup;
                        lsbProductGroup.Items.Add(uab);
                        txtNewProductGroupTitle.Clear();
                        txtNewProductGroupDescription.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void winProductGroup_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {


                if (lstcmb.Count > 0)
                {
                    // Filters out items tagged -1, so tags "3", "-1" give one entry. A Tag that is
                    // not numeric text throws inside ToList before anything is added.
                    foreach (var item in lstcmb.Where(w => !int.Parse(w.Tag.ToString()).Equals(-1)).ToList())
                    {
                        ucEditCloseProductGroup uab = new ucEditCloseProductGroup(lsbProductGroup);
                        uab.lbl.Content = item.Content;
                        // Copying the tag keeps the group's ID on the entry, just as new entries
                        // get the ID returned from saving.
                        uab.lbl.Tag = item.Tag;
                        uab.lbl.ToolTip = item.ToolTip;
                        lsbProductGroup.Items.Add(uab);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtNewProductGroupTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Places the cursor in the title box as soon as the window shows.
            txtNewProductGroupTitle.Focus();
        }

        private void winProductGroup_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape closes the window. Entries already added remain saved.
                this.Close();
            }
        }
    }
}
