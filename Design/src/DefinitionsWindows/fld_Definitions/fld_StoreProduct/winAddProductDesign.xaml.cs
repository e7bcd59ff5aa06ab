/*
 * Lets the user see existing product designs and add new ones. Items passed to the list
 * constructor are shown on Loaded as removable entries, skipping any whose Tag is -1. Adding a
 * design first checks permission 415, then saves the title and description through
 * InsertEditProduct. Only a positive returned ID puts the new entry in the list, tagged with that
 * ID and also kept in idDesign. Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using DataBase.SaveToDatabase;
using SharedDLL.GartevelMessageBox;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for winAddProductDesign.xaml
    /// </summary>
    public partial class winAddProductDesign : System.Windows.Window
    {
        /// <summary>
        /// Holds whatever SaveProductDesign returned last, including values of 0 or less, which the
        /// window does not add to the list.
        /// </summary>
        public int idDesign { get; set; }

        /// <summary>
        /// Items to show on load. With the parameterless constructor this stays empty, so Loaded
        /// adds nothing.
        /// </summary>
        List<ComboBoxItem> lstcmb = new List<ComboBoxItem>();
        public winAddProductDesign()
        {
            Design.Classes.StaticVariable.mainWindows.SetWinFont(this);
            InitializeComponent();
            // Translates the window texts once InitializeComponent has created the controls.
            new csLanguageManage().ConvertLanguage(this, 2);
        }

        public winAddProductDesign(List<ComboBoxItem> _lstcmb)
        {
            Design.Classes.StaticVariable.mainWindows.SetWinFont(this);
            // Stored before InitializeComponent. The list is only read later, in the Loaded
            // handler.
            lstcmb = _lstcmb;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
        }

        private void winProductDesign_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstcmb.Count > 0)
                {
                    // Entries tagged -1 are skipped, so tags "5", "-1", "8" produce two entries.
                    // Each Tag must parse as an int; otherwise ToList throws before any entry is
                    // added, and the handler reports it.
                    foreach (var item in lstcmb.Where(w => !int.Parse(w.Tag.ToString()).Equals(-1)).ToList())
                    {
                        ucEditCloseProductDesign uab = new ucEditCloseProductDesign(lsbProductDesign);
                        // Content, tag and tooltip are copied from the combo item, so the tag
                        // keeps the design's ID.
                        uab.lbl.Content = item.Content;
                        uab.lbl.Tag = item.Tag;
                        uab.lbl.ToolTip = item.ToolTip;
                        lsbProductDesign.Items.Add(uab);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void winProductDesign_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape closes the window without saving anything.
                this.Close();
            }
        }

        private void txtNewProductDesignTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewProductDesignTitle.Focus();
        }

        private void btnAddNewProductDesign_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The permission check runs before the title is validated, so a user without
                // access gets the message even when the title is empty.
                if (!DataBase.ClassSettings.CheckAccessUser(415, null))
                {
                    csGartevelMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), new csLanguageManage().ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Blank or whitespace-only titles are ignored without a message. The text that is
                // saved is not trimmed.
                if (txtNewProductDesignTitle.Text.Trim() != "")
                {
                    ucEditCloseProductDesign uab = new ucEditCloseProductDesign(lsbProductDesign);
                    uab.lbl.Content = txtNewProductDesignTitle.Text;
                    uab.lbl.ToolTip = txtNewProductDesignDescription.Text;
                    // The entry is built before saving but added only when the returned ID is
                    // positive. Otherwise it is discarded and the inputs keep their text.
                    idDesign = new InsertEditProduct().SaveProductDesign(txtNewProductDesignTitle.Text, txtNewProductDesignDescription.Text);

                    if (idDesign > 0)
                    {
                        uab.lbl.Tag = idDesign;
                        lsbProductDesign.Items.Add(uab);
                        txtNewProductDesignTitle.Clear();
                        txtNewProductDesignDescription.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
