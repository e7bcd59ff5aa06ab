/*
 * A dialog for maintaining the FileTitle list in the shared Attachment_DataBase context: adding,
 * renaming and deleting titles. The list view is kept in step by changing its backing
 * List<FileTitle> in place instead of reloading it. Renaming is a three-step flow: menuEdit takes
 * the item out of the list, loads its text and sets idEditTitle; then btnEdit saves the new text
 * or btnCancel puts the item back, and both restore the Save button. After the window closes,
 * callers can read isChangeData, which is set whenever a save, rename or delete reaches the
 * database, and idTitleSelect, the ID of the last title saved or renamed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for winAddTitleFile.xaml
    /// </summary>
    public partial class winAddTitleFile : Window
    {
        private csLanguageManage Lang = new csLanguageManage();
        public bool isChangeData { get; set; }
        public int idTitleSelect { get; set; }
        /// <summary>
        /// ID of the title being renamed; 0 means no rename is in progress, and btnEdit checks this
        /// before writing.
        /// </summary>
        int idEditTitle = 0;
        public winAddTitleFile()
        {
            InitializeComponent();
            LoadFileTitle();
            // Copies the main window's font so the dialog matches the rest of the application.
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
        }

        private void LoadFileTitle()
        {
            try
            {
                lsvFileTitle.ItemsSource = null;
                // Materialising with ToList gives a List<FileTitle>, which the handlers below cast
                // ItemsSource back to and edit directly.
                lsvFileTitle.ItemsSource = ClassDataBaseGartevel7.Attachment_DataBase.FileTitles.ToList();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
        private void menuEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvFileTitle.SelectedItem != null)
                {
                    btnSave.Visibility = Visibility.Collapsed;
                    btnCancel.Visibility = Visibility.Visible;
                    btnEdit.Visibility = Visibility.Visible;
                    txtTitleFile.Text = (lsvFileTitle.SelectedItem as FileTitle).FileTitle_Title;
                    // The item leaves the list while it is being edited so it cannot be picked
                    // again; btnEdit or btnCancel adds it back at the end of the list.
                    idEditTitle = (lsvFileTitle.SelectedItem as FileTitle).FileTitle_ID;
                    (lsvFileTitle.ItemsSource as List<FileTitle>).Remove(lsvFileTitle.SelectedItem as FileTitle);
                    lsvFileTitle.Items.Refresh();


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvFileTitle.SelectedItem != null)
                {
                    // A title referenced by any AttachmentFiles row is refused with a warning
                    // rather than deleted.
                    if(!ClassDataBaseGartevel7.Attachment_DataBase.AttachmentFiles.Any( a=> a.Attachment_FileTitleID == (lsvFileTitle.SelectedItem as FileTitle).FileTitle_ID))
                    {
                        if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show((lsvFileTitle.SelectedItem as FileTitle).FileTitle_Title + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + " ", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {

                            // The entity is fetched from the context by ID because list items
                            // added by save or rename are new FileTitle copies the context does
                            // not track, so deleting uses the context's own instance.
                            var FileTitleObj = ClassDataBaseGartevel7.Attachment_DataBase.FileTitles.Where(w => w.FileTitle_ID == (lsvFileTitle.SelectedItem as FileTitle).FileTitle_ID).FirstOrDefault();
                            if (FileTitleObj != null)
                            {
                                ClassDataBaseGartevel7.Attachment_DataBase.FileTitles.DeleteOnSubmit(FileTitleObj);
                                ClassDataBaseGartevel7.Attachment_DataBase.SubmitChanges();
                                isChangeData = true;
                                (lsvFileTitle.ItemsSource as List<FileTitle>).Remove(lsvFileTitle.SelectedItem as FileTitle);
                                lsvFileTitle.Items.Refresh();
                            }

                        }
                    }
                    else
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ThisTitleAlreadyUseCantRemoved", "این عنوان قبلاً استفاده شده و قابل حذف نمی باشد"), "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }

                   

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty text box does nothing; otherwise the text is stored as typed, with no
                // trimming or duplicate check.
                if (txtTitleFile.Text != "")
                {
                    FileTitle obj = new FileTitle()
                    {
                        FileTitle_Title = txtTitleFile.Text
                    };
                    ClassDataBaseGartevel7.Attachment_DataBase.FileTitles.InsertOnSubmit(obj);
                    try
                    {
                        ClassDataBaseGartevel7.Attachment_DataBase.SubmitChanges();
                    }
                    catch
                    {
                        // Because the context is shared and long-lived, a failed insert is
                        // withdrawn from it before the exception is rethrown to the outer catch,
                        // so that a later SubmitChanges does not try it again.
                        ClassDataBaseGartevel7.Attachment_DataBase.FileTitles.DeleteOnSubmit(obj);
                        throw;
                    }
                    txtTitleFile.Text = "";
                    isChangeData = true;
                    (lsvFileTitle.ItemsSource as List<FileTitle>).Add(new FileTitle() { FileTitle_ID = obj.FileTitle_ID, FileTitle_Title = obj.FileTitle_Title });
                    lsvFileTitle.Items.Refresh();
                    idTitleSelect = obj.FileTitle_ID;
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
                if (txtTitleFile.Text != "" && idEditTitle > 0)
                {
                    var result = ClassDataBaseGartevel7.Attachment_DataBase.FileTitles.Where(w => w.FileTitle_ID == idEditTitle).FirstOrDefault();
                    if (result != null)
                    {
                        // Setting the title on the tracked entity and submitting updates the
                        // existing row rather than inserting a new one.
                        result.FileTitle_Title = txtTitleFile.Text;
                        idEditTitle = 0;
                        ClassDataBaseGartevel7.Attachment_DataBase.SubmitChanges();
                        txtTitleFile.Text = "";
                        isChangeData = true;
                        (lsvFileTitle.ItemsSource as List<FileTitle>).Add(new FileTitle() { FileTitle_ID = result.FileTitle_ID, FileTitle_Title = result.FileTitle_Title });
                        lsvFileTitle.Items.Refresh();
                        idTitleSelect = result.FileTitle_ID;
                        btnSave.Visibility = Visibility.Visible;
                        btnCancel.Visibility = Visibility.Collapsed;
                        btnEdit.Visibility = Visibility.Collapsed;
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Looks the title up again by idEditTitle and puts the context's instance back in
                // the list; if no row matches, the form is left unchanged.
                var result = ClassDataBaseGartevel7.Attachment_DataBase.FileTitles.Where(w => w.FileTitle_ID == idEditTitle).FirstOrDefault();
                if (result != null)
                {
                    txtTitleFile.Text = "";
                    (lsvFileTitle.ItemsSource as List<FileTitle>).Add(result);
                    lsvFileTitle.Items.Refresh();
                    idEditTitle = 0;
                    btnSave.Visibility = Visibility.Visible;
                    btnCancel.Visibility = Visibility.Collapsed;
                    btnEdit.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtTitleFile.Focus();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                // Esc closes the dialog with no further change; a title taken out of the list for
                // renaming stays unchanged in the database.
                this.Close();
            }
        }
    }
}
