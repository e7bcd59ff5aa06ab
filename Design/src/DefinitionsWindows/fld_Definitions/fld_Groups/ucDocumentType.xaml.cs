/*
 * A user control that maintains document types: it lists their titles, adds new unique titles,
 * edits a chosen one and deletes the selected row. Double-clicking a row copies its title and ID
 * into the form and swaps the Save button for Edit. A later Edit click writes the change using
 * documentTypeID, which is the state shared by these two handlers. Pressing Return in the title
 * box routes to whichever button is visible. The title box border turns red while it is empty.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using DataBase;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Groups
{
    /// <summary>
    /// Interaction logic for ucDocumentType.xaml
    /// </summary>
    public partial class ucDocumentType
    {
        #region Declarations

        /// <summary>
        /// The ID of the row last double-clicked. Only the edit handler reads it, and it keeps its
        /// value after an edit finishes.
        /// </summary>
        public int documentTypeID { get; set; }
        private RepositoryService reposit = new RepositoryService();
        #endregion

        #region Constructor
        private readonly csLanguageManage csLanguage = new csLanguageManage();

        public ucDocumentType()
        {
            InitializeComponent();

            new csLanguageManage().ConvertLanguage(this,2);

            // Copies the main window's font size and family so this control matches the rest of
            // the application.
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

            try
            {
                Load();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
           
        }

        #endregion

        void Load()
        {
           
            try
            {
                // Each reload marks the title box red, since Load runs while the box is expected
                // to be empty; the lost-focus handler switches the border back to grey once text
                // is present.
                txtDocumentTitle.BorderBrush = new SolidColorBrush(Colors.Red);
                lsvTitleDocument.ItemsSource = null;
                // ToList copies the repository result into a list before binding.
                lsvTitleDocument.ItemsSource = reposit.GetTitleDocumentType().ToList();

            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
           
        }
        

       
        private void TxtDocumentTitle_OnLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Trimming means a title made only of spaces still counts as empty and keeps the
                // border red.
                if (txtDocumentTitle.Text.Trim() != "")
                {
                    txtDocumentTitle.BorderBrush = new SolidColorBrush(Colors.LightGray);
                }
                else
                {
                    txtDocumentTitle.BorderBrush = new SolidColorBrush(Colors.Red);
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Returns true when any stored document type has a title equal to the given one. If the
        /// lookup throws, the error is logged and false is returned, so the title is treated as
        /// new.
        /// </summary>
        public bool CheckTitleDocumentType(string Title)
        {
            bool result = false;
            try
            {
                var check = reposit.GetTitleDocumentType().FirstOrDefault(c => c.DocumentType_Title == Title);
                if (check != null)
                {
                    result = true;
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
            return result;
        }
        private void BtnSave_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty trimmed title silently does nothing here, unlike the edit path, which
                // shows a message.
                if (!string.IsNullOrEmpty(txtDocumentTitle.Text.Trim()))
                {
                    if (!CheckTitleDocumentType(txtDocumentTitle.Text.Trim()))
                    {
                        DocumentType documentType = new DocumentType();
                        documentType.DocumentType_Title = txtDocumentTitle.Text.Trim();

                        // InsertDocumentType returns the new row's ID; only a value above 0 counts
                        // as success, and any other value leaves the list and text unchanged.
                        int id = new InsertEditDeleteDocumentType().InsertDocumentType(documentType);

                        if (id > 0)
                        {
                            // The list is rebound directly rather than through Load, so the border
                            // colour is not reset here.
                            lsvTitleDocument.ItemsSource = reposit.GetTitleDocumentType().ToList();
                            txtDocumentTitle.Clear();
                        }
                    }
                    else
                    {
                        // On a duplicate the text is cleared and focus returns to the box so
                        // another title can be typed.
                        csAsanMessageBox.Show(csLanguage.ChangLanguage("Message.DuplicateDocumentType", "نوع سند تکراری است"), "", MessageBoxButton.OK);
                        txtDocumentTitle.Clear();
                        txtDocumentTitle.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
          
           
        }

        private void UcDocumentType_OnLoaded(object sender, RoutedEventArgs e)
        {
            txtDocumentTitle.Focus();
        }

        private void LsvTitleDocument_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if(lsvTitleDocument.SelectedItem != null)
                {
                    // Copying both title and ID here is what lets BtnEdit_OnClick know which row
                    // to change; focus moves to the box so the title can be edited at once.
                    txtDocumentTitle.Text = (lsvTitleDocument.SelectedItem as DocumentType).DocumentType_Title;
                    documentTypeID = (lsvTitleDocument.SelectedItem as DocumentType).DocumentType_ID;
                    btnEdit.Visibility = Visibility.Visible;
                    btnSave.Visibility = Visibility.Collapsed;
                    txtDocumentTitle.Focus();
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }


        }

        private void BtnEdit_OnClick(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDocumentTitle.Text.Trim()))
            {
                // EditDocumentType takes the trimmed title and the stored ID and returns an int;
                // above 0 counts as success. On failure the form stays in edit mode with the text
                // kept.
                int result = new InsertEditDeleteDocumentType().EditDocumentType(txtDocumentTitle.Text.Trim(),documentTypeID);

                if (result > 0)
                {
                    lsvTitleDocument.ItemsSource = reposit.GetTitleDocumentType().ToList();
                    txtDocumentTitle.Clear();
                    // Restores the add mode, so the next Save or Return creates a new type instead
                    // of editing.
                    btnEdit.Visibility = Visibility.Collapsed;
                    btnSave.Visibility = Visibility.Visible;
                }
            }
            else
            {
                csAsanMessageBox.Show(csLanguage.ChangLanguage("Message.Please Input Title", "لطفا عنوان را وارد نمایید"), "", MessageBoxButton.OK);
            }
                       
           
        }

        private void TxtDocumentTitle_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Return calls the click handler directly, passing the KeyEventArgs as its
            // RoutedEventArgs, which KeyEventArgs derives from.
            if (e.Key == Key.Return)
            {
                if (btnEdit.Visibility == Visibility.Visible)
                {
                    BtnEdit_OnClick(sender,e);
                }
                else
                {
                    BtnSave_OnClick(sender, e);
                }
            }
            
        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }
        private void DeleteRow()
        {
            try
            {
                // The single & evaluates both sides; a selected index above -1 is the real guard
                // that a row is chosen.
                if (lsvTitleDocument.SelectedIndex > -1 & lsvTitleDocument.Items.Count > 0)
                {
                    var Result = new InsertEditDeleteDocumentType().DeleteDocumentType((lsvTitleDocument.SelectedItem as DocumentType).DocumentType_ID);
                    if (Result == true)
                    {
                        // Load rebinds the list and turns the title border red again.
                        Load();
                        lsvTitleDocument.UpdateLayout();
                    }
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }
    }
}
