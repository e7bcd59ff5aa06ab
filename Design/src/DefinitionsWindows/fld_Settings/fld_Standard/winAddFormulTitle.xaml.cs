/*
 * Keeps formula titles: the window lists them, adds a title, renames one, and deletes only titles
 * that have no formula text yet. LoadTitle sets a plain List<csFormul> as ItemsSource once. Every
 * handler casts it back, changes it in place after the database call reports success, and calls
 * Items.Refresh, because the list sends no change notice. Add and edit share txtTitle, and idEdit
 * together with the button visibility tracks which mode the window is in.
 */
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    /// <summary>
    /// Interaction logic for winAddFormulTitle.xaml
    /// </summary>
    public partial class winAddFormulTitle : Window
    {
        /// <summary>
        /// Id of the most recent successful add; public so code holding the window can read it.
        /// </summary>
        public int idLastSave { get; set; }
        /// <summary>
        /// Id of the item being renamed; 0 means the window is in add mode.
        /// </summary>
        int idEdit = 0;
        csLanguageManage Lang = new csLanguageManage();
        public winAddFormulTitle()
        {
            InitializeComponent();
            LoadTitle();
            this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
        }

        private void LoadTitle()
        {
            try
            {
                int row = 0;
                List<AccountingDataContext.Formul> ListFormul = new GetFormul().LoadFormul();
                // row is incremented inside the projection, so during ToList the first title gets
                // Row 1, the second Row 2, and so on.
                lsvTitleFormul.ItemsSource = ListFormul.Select(t => new csFormul
                {
                    Row = row += 1,
                    ID = t.Formul_ID,
                    Title = t.Formul_Title,
                    formul = t.Formul_Formul
                }).ToList();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtTitle.Text != "")
                {
                    // The returned id counts as success only when it is greater than 0; otherwise
                    // nothing on screen changes.
                    int id = new InsertEditFormul().SaveFormul(txtTitle.Text);
                    if (id > 0)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Successfully", "با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        (lsvTitleFormul.ItemsSource as List<csFormul>).Add(new csFormul
                        {
                            ID = id,
                            Title = txtTitle.Text
                        });
                        // The added item has no Row or formula text, so it can be deleted right
                        // away.
                        lsvTitleFormul.Items.Refresh();
                        idLastSave = id;
                        txtTitle.Text = "";
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvTitleFormul.SelectedItem != null)
                {
                    // A title that already has formula text is refused with a warning instead of
                    // being deleted.
                    if ((lsvTitleFormul.SelectedItem as csFormul).formul == "" || (lsvTitleFormul.SelectedItem as csFormul).formul == null)
                    {
                        if (csGartevelMessageBox.Show(string.Format(Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید") + " {0} " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), (lsvTitleFormul.SelectedItem as csFormul).Title), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                      MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            // The item leaves the list only when DeleteFormul returns true.
                            bool dlt = new InsertEditFormul().DeleteFormul((lsvTitleFormul.SelectedItem as csFormul).ID);
                            if (dlt)
                            {
                                (lsvTitleFormul.ItemsSource as List<csFormul>).Remove(lsvTitleFormul.SelectedItem as csFormul);
                                lsvTitleFormul.Items.Refresh();
                            }
                        }
                    }
                    else
                        csGartevelMessageBox.Show(string.Format(Lang.ChangLanguage("Message.TheFormulaFor", "فرمول برای") + " {0} " + Lang.ChangLanguage("Message.IsRecordedAndCanNotDeletedFromSection", "ثبت شده است و از این قسمت قابل حذف نیست"), (lsvTitleFormul.SelectedItem as csFormul).Title), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);


                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void menuEdit_Click(object sender, RoutedEventArgs e)
        {
            GotoEdit();
        }
        /// <summary>
        /// Switches to edit mode: Add is hidden, Edit is shown, and the selected item's title and
        /// id are loaded. Without a selection nothing happens.
        /// </summary>
        void GotoEdit()
        {
            try
            {
                if (lsvTitleFormul.SelectedItem != null)
                {
                    btnAdd.Visibility = System.Windows.Visibility.Hidden;
                    btnEdit.Visibility = System.Windows.Visibility.Visible;
                    txtTitle.Text = (lsvTitleFormul.SelectedItem as csFormul).Title;
                    idEdit = (lsvTitleFormul.SelectedItem as csFormul).ID;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void lsvTitleFormul_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GotoEdit();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Needs an item chosen through GotoEdit and a non-empty title.
                if (idEdit > 0 && txtTitle.Text != "")
                {
                    bool b = new InsertEditFormul().UpdateFormulTitle(idEdit, txtTitle.Text);
                    if (b)
                    {
                        // The item is found by idEdit rather than by the current selection, which
                        // may have changed since GotoEdit.
                        csFormul f = (lsvTitleFormul.ItemsSource as List<csFormul>).Where(w => w.ID == idEdit).FirstOrDefault();
                        f.Title = txtTitle.Text;
                        lsvTitleFormul.Items.Refresh();
                        txtTitle.Text = "";
                        // Back to add mode, with idEdit cleared below.
                        btnAdd.Visibility = System.Windows.Visibility.Visible;
                        btnEdit.Visibility = System.Windows.Visibility.Hidden;
                        idEdit = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
    }
}
