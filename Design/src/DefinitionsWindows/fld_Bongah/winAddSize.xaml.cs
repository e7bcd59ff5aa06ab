/*
 * Lets the user add new size titles and pick an existing one. The constructor reads every Size row
 * from the database into listAllSize, and LoadAllSize turns each row into a ucEditCloseSizePrice
 * entry in lsbSize, with the title as the label content and the SizeID in the label's Tag. Adding
 * a size inserts it, logs it and appends a matching entry to the same list. Double-clicking an
 * entry fills Titlesize, SizeId and sizeset from that entry and closes the window, so those public
 * properties hold the choice afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.Model.Bongah;
using DataBase;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Interaction logic for winAddSize.xaml
    /// </summary>
    public partial class winAddSize : Window
    {
        #region Definition
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Snapshot of all sizes, taken once in the constructor; later inserts go straight into
        /// lsbSize and are not added here.
        /// </summary>
        List<SharedDLL.Model.Bongah.Size> listAllSize = new List<SharedDLL.Model.Bongah.Size>();
        /// <summary>
        /// Read only by LoadAllSize, and only when listAllSize is empty; entries whose Tag is -1
        /// are skipped there.
        /// </summary>
        List<ComboBoxItem> lstsizeItem = new List<ComboBoxItem>();
        /// <summary>
        /// Full Size record for the double-clicked entry, reloaded from the database; it stays null
        /// if the window closes any other way.
        /// </summary>
        public SharedDLL.Model.Bongah.Size sizeset { get; set; }

        public string Titlesize { get; set; }
        public int SizeId { get; set; }

        #endregion

        #region LoadForm، Event Load
        public winAddSize()
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            lang.ConvertLanguage(this);
            this.FontSize = StaticVariable.mainWindows.FontSize;
            this.FontFamily = StaticVariable.mainWindows.FontFamily;

            // The context is disposed once ToList has materialized the rows, so the window keeps
            // plain data and no open connection.
            using (BongahDataContext CntxtPriceWeight = new BongahDataContext())
            {

                listAllSize = CntxtPriceWeight.Size.ToList();
            }
            LoadAllSize();

        }
        private void txtNewSize_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewSize.Focus();
        }

        private void txtNewSize_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the keyboard input language to the culture with LCID 1065 each time the
                // box gets focus; any exception from the switch is logged, so focusing the box
                // still works.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(new System.Globalization.CultureInfo(1065));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Event btnAddNewSize
        private void btnAddNewSize_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // Permission check under code 314; SaveLog below records the insert under the same
                // code.
                if (ClassSettings.CheckAccessUser(314, null))
                {
                    // Whitespace-only input is ignored without a message, but the stored title is
                    // the untrimmed text.
                    if (txtNewSize.Text.Trim() != "")
                    {
                        SharedDLL.Model.Bongah.Size size = new SharedDLL.Model.Bongah.Size();
                        size.Title = txtNewSize.Text;
                        InsertEditeSizePrice InsertEditeJavaherat = new InsertEditeSizePrice();

                        // InsertSize returns the new SizeID, or -1 on failure; on -1 nothing is
                        // logged, no entry is added and the text box keeps its content.
                        int SizeId_ = InsertEditeJavaherat.InsertSize(size);
                        if (SizeId_ != -1)
                        {
                            ClassSettings Settings = new ClassSettings();
                            Settings.SaveLog(314, SizeId_, null, null, null, null, null);

                            ucEditCloseSizePrice userCntrol = new ucEditCloseSizePrice(this);
                            userCntrol.lbl.Content = txtNewSize.Text;
                            // The new ID goes into Tag so that double-clicking this entry later
                            // resolves it like an entry loaded from the database.
                            userCntrol.lbl.Tag = SizeId_;
                            lsbSize.Items.Add(userCntrol);

                            txtNewSize.Text = "";

                        }
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
        #endregion

        #region Method LoadAllSizePrice
        private void LoadAllSize()
        {
            try
            {
                if (listAllSize != null && listAllSize.Count > 0)
                {
                    foreach (SharedDLL.Model.Bongah.Size size in listAllSize)
                    {
                        ucEditCloseSizePrice userCntrol = new ucEditCloseSizePrice(this);
                        userCntrol.lbl.Content = size.Title;
                        userCntrol.lbl.Tag = size.SizeID;
                        lsbSize.Items.Add(userCntrol);
                    }
                }
                else
                    if (lsbSize != null && lstsizeItem != null)
                    {
                        // A null or non-numeric Tag makes this throw; the loop stops, the catch
                        // logs it, and entries added before that stay in the list.
                        foreach (ComboBoxItem item in lstsizeItem.Where(w => int.Parse(w.Tag.ToString()) != -1).ToList())
                        {
                            ucEditCloseSizePrice userCntrol = new ucEditCloseSizePrice(this);
                            userCntrol.lbl.Content = item.Content;
                            userCntrol.lbl.Tag = item.Tag;
                            lsbSize.Items.Add(userCntrol);
                        }
                    }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

        }

        private void lsbSize_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            try
            {
                if (lsbSize.SelectedIndex != -1)
                {
                    // Both values come from the entry's label, so the title and the ID in Tag must
                    // be set together, as LoadAllSize and the add handler do.
                    Titlesize = (lsbSize.SelectedItem as ucEditCloseSizePrice).lbl.Content.ToString();
                    SizeId = int.Parse((lsbSize.SelectedItem as ucEditCloseSizePrice).lbl.Tag.ToString());

                    using (BongahDataContext CntxtPriceWeight = new BongahDataContext())
                    {
                        // FirstOrDefault leaves sizeset null if no row has that ID; the window
                        // still closes with Titlesize and SizeId set.
                        sizeset = CntxtPriceWeight.Size.Where(w => w.SizeID == SizeId).FirstOrDefault();
                    }

                    this.Close();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
        private void txtNewSize_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {

            try
            {


                bool isDot = false;

                if (e.Text == ".")
                {
                    if (!((TextBox)sender).Text.Contains(".")) isDot = true;
                }

                // Blocks the input unless its last character is a digit, or it is a dot while the
                // box has none yet. For example, with "12.5" in the box a typed "." is not a digit
                // and isDot is false, so Handled stops it, while "7" passes.
                if (!(char.IsDigit(e.Text, e.Text.Length - 1) || isDot))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        } 
        #endregion
    }
}
