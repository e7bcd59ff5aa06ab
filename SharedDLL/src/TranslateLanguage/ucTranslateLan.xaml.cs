/*
 * Creates a new language or edits an existing one by showing text values and their translations in
 * a grid. The constructor stores the mode in refer, the passed language and its id. LoadData then
 * fills the grid. With refer equal to 1, saving inserts a Language row, keeps the returned id,
 * inserts a translation for every grid row and sets refer to 0. After that, and in edit mode, each
 * finished row edit is saved at once through LanguageEdit. The title is then updated on the shared
 * data context.
 */
using AccountingDataContext;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;
using TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL;

namespace SharedDLL.TranslateLanguage
{
    /// <summary>
    /// Interaction logic for ucTranslateLan.xaml
    /// </summary>
    public partial class ucTranslateLan : UserControl
    {
        /// <summary>
        /// Starts as the passed language's id and is replaced by the id returned when a new
        /// language is saved.
        /// </summary>
        int idlanguage = 0;
        int refer;
        csManageLan lst;
        InsertEditDeleteLanguage LanguageOperation = new InsertEditDeleteLanguage();
        TabControl tbcmain;
        TabItem tbitem;
        /// <summary>
        /// The fields are set before LoadData runs, because LoadData reads refer and lst.
        /// </summary>
        public ucTranslateLan(int _Refer, csManageLan _lst, TabControl _tbcmain, TabItem _tbitem)
        {
            tbcmain = _tbcmain;
            tbitem = _tbitem;
            lst = _lst;
            refer = _Refer;
            idlanguage = _lst.LanguageId;
            InitializeComponent();
            LoadData();
        }
        /// <summary>
        /// Loads no rows; refer stays 0 and lst stays null.
        /// </summary>
        public ucTranslateLan()
        {
            InitializeComponent();
        }

        private void LoadData()
        {
            // Only this user name makes the English and Persian columns editable; for anyone else
            // they keep their XAML setting.
            if (SharedDLL.SharedClassStatic.UserName.ToLower().Trim() == "translator.user")
            {
                clmEnglish.IsReadOnly = false;
                cmlPersian.IsReadOnly = false;
            }
            if (refer == 1)
            {

                List<csManageLan> vr = LanguageOperation.LoadLanguage();
                // The grid is unbound before the new list is assigned.
                lstWizardMessage.ItemsSource = null;
                lstWizardMessage.ItemsSource = vr;

            }
            else
            {

                btnSave.Content = "ویرایش / Edit Language";
                txtName.Text = lst.LanguageName;
                List<csManageLan> vr = LanguageOperation.LoadLanguageEdit(lst.LanguageId);
                lstWizardMessage.ItemsSource = null;
                lstWizardMessage.ItemsSource = vr;

            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // A blank or whitespace-only name, or a grid with no source, stops the save before
            // anything is written.
            if (txtName.Text.Trim() == "" || lstWizardMessage.ItemsSource == null)
            {
                csGartevelMessageBox.Show("لطفا نام زبان را انتخاب نمایید \n Please Enter Language Name", "", MessageBoxButton.OK);
                return;
            }
            if (refer == 1)
            {
                Language add = new Language();
                add.Language_Title = txtName.Text;
                // The id returned for the new language is kept in idlanguage, so rows edited after
                // saving are stored under it; rows edited before saving are inserted under it here.
                idlanguage = new InsertEditDeleteLanguage().SaveLanguage(add);
                // If the returned id is not positive, no translations are inserted and refer stays
                // 1, so the next click tries to insert the language again.
                if (idlanguage > 0)
                {
                    InsertOnTranslateTable(idlanguage);
                    // With refer at 0, later clicks take the title-update path and row edits are
                    // saved one by one.
                    refer = 0;
                    csGartevelMessageBox.Show("زبان جدید به زبان های موجود اضافه گردید \n Insert Language Successful", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                // The title on the tracked entity is changed and submitted here.
                var update = SharedClassStatic.gartevel_dbGartevel7_Shared.Languages.Where(p => p.Language_ID == idlanguage).FirstOrDefault();
                update.Language_Title = txtName.Text;
                SharedClassStatic.gartevel_dbGartevel7_Shared.SubmitChanges();

                csGartevelMessageBox.Show("ویرایش زبان با موفقییت انجام شد \n Edit Language Successful", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);

            }

        }

        /// <summary>
        /// Queues one TranslateTable row per grid item, using the item's TextValueId and
        /// TranslateNew under the given language id, then submits all of them with one
        /// SubmitChanges. Any exception goes to ClassExceptions instead of reaching the caller.
        /// </summary>
        private void InsertOnTranslateTable(int id)
        {
            try
            {

                foreach (var item in lstWizardMessage.ItemsSource)
                {
                    TranslateTable insert = new TranslateTable();
                    insert.TranslateTable_LanguageId = id;
                    insert.TranslateTable_TextValueId = (item as csManageLan).TextValueId;
                    insert.TranslateTable_Translate = (item as csManageLan).TranslateNew;
                    SharedClassStatic.gartevel_dbGartevel7_Shared.TranslateTables.InsertOnSubmit(insert);
                }

                SharedClassStatic.gartevel_dbGartevel7_Shared.SubmitChanges();

            }
            catch (Exception ec)
            {
                ClassExceptions.exeption(ec, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The name box gets keyboard focus as soon as the control loads.
            txtName.Focus();
        }

        /// <summary>
        /// Each finished row edit is saved at once for the current idlanguage; before a new
        /// language is saved, rows are kept in the grid and inserted when it is saved.
        /// </summary>
        private void lstWizardMessage_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            try
            {
                if (refer == 1)
                    return;
                // Only the edited row's text value id and new translation are sent. Any exception
                // is passed to ClassExceptions.
                LanguageOperation.LanguageEdit(idlanguage, (e.Row.Item as csManageLan).TextValueId, (e.Row.Item as csManageLan).TranslateNew);

            }
            catch (Exception ec)
            {
                ClassExceptions.exeption(ec, "");
            }
        }
    }
}
