/*
 * Lets the user add postal regions. On load it lists the regions handed in by the caller as
 * ucEditClosePostalRegion rows, skipping any entry whose Tag is -1. The add button checks the
 * title, user access and duplicates, then saves a PostalRegion, logs it and appends a new row. The
 * keyboard handlers chain the title box, the region box and the add button, so repeated Return
 * presses walk forward and fire the save, and Escape closes the window. Every handler with a catch
 * sends its exception to ClassExceptions.exeption instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using DataBase;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for winAddPostalRegion.xaml
    /// </summary>
    public partial class winAddPostalRegion : Window
    {
        /// <summary>
        /// Combo items supplied by the caller; each Tag must parse as an int, since the Loaded
        /// handler calls int.Parse on it. With the parameterless constructor it stays null, so
        /// Loaded throws into its catch and lists nothing.
        /// </summary>
        private List<System.Windows.Controls.ComboBoxItem> lstPostalRegion;
        /// <summary>
        /// Set after every save attempt that passes the duplicate check, so it holds -1 when
        /// SavePostalRegion returns -1, and 0 until a save is tried.
        /// </summary>
        public int idRegionSave { get; set; }

        public winAddPostalRegion()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
        }

        public winAddPostalRegion(List<System.Windows.Controls.ComboBoxItem> _lstPostalRegion)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                lstPostalRegion = _lstPostalRegion;

                // Copies the main window's font size and family so the dialog matches it.
                FontSize = StaticVariable.mainWindows.FontSize;
                FontFamily = StaticVariable.mainWindows.FontFamily;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

        private void winAddPostalsRegion_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Entries tagged -1 are filtered out. A null or non-numeric Tag makes int.Parse
                // throw, which stops the listing of the remaining items through the catch.
                foreach (var item in lstPostalRegion.Where(w => int.Parse(w.Tag.ToString()) != -1 ).ToList())
                {
                    ucEditClosePostalRegion ucRegion = new ucEditClosePostalRegion(this);
                    // Only the text and tooltip of each combo item are copied onto the row's
                    // label.
                    ucRegion.lbl.Content = item.Content;
                    ucRegion.lbl.ToolTip = item.ToolTip;
                    lsbPostalRegion.Items.Add(ucRegion);
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

        private void btnAddNewPostalRegion_Title_Click(object sender, RoutedEventArgs e)
        {
            SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            try
            {
                // A blank or whitespace-only title does nothing and shows no message.
                if (txtNewPostalRegion_Title.Text.Trim() != "")
                {
                    // Access code 389 is checked here, and the same code is written to the log
                    // after a successful insert.
                    if (DataBase.ClassSettings.CheckAccessUser(389))
                    {
                        // Empty region text becomes 0; otherwise the text is converted, so "12" is
                        // stored as 12.0. Text that fails conversion throws into the catch, and
                        // nothing is saved.
                        double _PostalRegion_Region = txtNewPostalRegion_Region.Text.Trim() != "" ? Convert.ToDouble(txtNewPostalRegion_Region.Text) : 0;

                        // The duplicate check uses the untrimmed title, the same text that is then
                        // saved.
                        if (!new InsertEditDeleteCustomer().CheckPostalRegionDuplicate(txtNewPostalRegion_Title.Text))
                        {
                            PostalRegion _PostalRegion = new PostalRegion();
                            _PostalRegion.PostalRegion_Title = txtNewPostalRegion_Title.Text;
                            _PostalRegion.PostalRegion_Region = _PostalRegion_Region;
                            int _InsertPostalRegion = new InsertEditDeleteCustomer().SavePostalRegion(_PostalRegion);
                            idRegionSave = _InsertPostalRegion;
                            // When SavePostalRegion returns -1, nothing is logged, no row is added
                            // and both text boxes keep their content.
                            if (_InsertPostalRegion != -1)
                            {
                                new ClassSettings().SaveLog(389, _InsertPostalRegion);
                                ucEditClosePostalRegion ucRegion = new ucEditClosePostalRegion(this);
                                ucRegion.lbl.Content = txtNewPostalRegion_Title.Text;
                                // The new id goes into the label's Tag and the raw region text
                                // into its ToolTip.
                                ucRegion.lbl.Tag = _InsertPostalRegion;
                                ucRegion.lbl.ToolTip = txtNewPostalRegion_Region.Text;
                                lsbPostalRegion.Items.Add(ucRegion);
                                // The boxes are cleared only after the row is built, because the
                                // row reads both texts.
                                txtNewPostalRegion_Title.Clear();
                                txtNewPostalRegion_Region.Clear();
                            }
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DuplicateZip", "منطقه پستی تکراری است"), "", MessageBoxButton.OK);
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

        private void txtNewPostalRegion_Region_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    // Each typed chunk must parse as Int32. Anything else, such as a letter, a
                    // lone minus sign or a decimal point, is marked handled, so it never reaches
                    // the text box.
                    Convert.ToInt32(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

        private void txtNewPostalRegion_Title_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewPostalRegion_Title.Focus();
        }

        private void winAddPostalsRegion_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }

        private void txtNewPostalRegion_Title_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return or Down moves focus from the title to the region box.
                if (e.Key == Key.Return || e.Key == Key.Down)
                {
                    txtNewPostalRegion_Region.Focus();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

        private void txtNewPostalRegion_Region_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves to the add button, whose own PreviewKeyDown saves on the next
                // Return; Up goes back to the title.
                if (e.Key == Key.Return)
                {
                    btnAddNewPostalRegion_Title.Focus();
                }
                else if (e.Key == Key.Up)
                {
                    txtNewPostalRegion_Title.Focus();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

        private void btnAddNewPostalRegion_Title_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // The key event is passed as the click arguments; the click handler uses
                    // neither parameter.
                    btnAddNewPostalRegion_Title_Click(sender,e);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
