/*
 * Provides a WPF editor for one UI language's translations. The grid lists stored text values
 * beside their English and Persian source text and an editable translation. The constructor stores
 * the mode flag, the language record and the hosting tab, then LoadData fills the grid, and
 * btnSave_Click writes the grid back. A new language row is submitted first so its ID can key the
 * translation rows. An edited language has all its translation rows deleted and re-inserted from
 * the grid. One user name switches the control into editing the English and Persian source texts
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using AccountingDataContext;
using TranslateLanguage.Classes;


namespace TranslateLanguage
{
    /// <summary>
    /// Interaction logic for ucTranslateLan.xaml
    /// </summary>
    public partial class ucTranslateLan : UserControl
    {

        /// <summary>
        /// Mode flag: 1 creates a new language, and any other value edits the language described by
        /// lst.
        /// </summary>
        int refer;
        /// <summary>
        /// Language being edited. Its LanguageId and LanguageName are read only when refer is not
        /// 1.
        /// </summary>
        TranslateLanguage.Classes.csManageLan lst;
        /// <summary>
        /// Host tab control and this control's own tab, which btnSave_Click removes after a
        /// successful save.
        /// </summary>
        TabControl tbcmain;
        TabItem tbitem;
        
        public ucTranslateLan(int _Refer , TranslateLanguage.Classes.csManageLan _lst, TabControl _tbcmain, TabItem _tbitem)
        {
            tbcmain = _tbcmain;
            tbitem = _tbitem;
            lst = _lst;
            refer = _Refer;

            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// Builds the UI only: no fields are set and no data is loaded.
        /// </summary>
        public ucTranslateLan()
        {
            InitializeComponent();
        }

        //load data in form
        private void LoadData()
        {
            // The user name is trimmed and lowercased, so case and surrounding spaces do not
            // matter. This user may edit the English and Persian source columns.
            if (DataBase.ClassDataBaseGartevel7.UserName.ToLower().Trim() == "mr.lan")
            {
                clmEnglish.IsReadOnly = false;
                cmlPersian.IsReadOnly = false;
            }

            if (refer == 1) //new trnaslate
            {
                //Load all text text value
                List<csManageLan> allText = (from a in ClassDataBaseGartevel7.gartevel_dbGartevel7.TextValueTables
                                             select new csManageLan
                                             {
                                                 // Every text value gets a row, and the new
                                                 // translation starts as a copy of the English text
                                                 // for the user to overwrite.
                                                 TextValueId = a.TextValue_id,
                                                 TranslatePersian = a.TextValue_PersianTranslateText,
                                                 TranslateEnglish = a.TextValue_EnglishTranslateText,
                                                 TranslateNew = a.TextValue_EnglishTranslateText
                                             }).ToList();

                //Fill data in datagrid
                lstWizardMessage.ItemsSource = null;
                lstWizardMessage.ItemsSource = allText;
            }
            else //Edit translate
            {
                btnSave.Content = "ویرایش / Edit Language";
                txtName.Text = lst.LanguageName;
                //Load all translate
                List<TranslateTable> allTranslate = ClassDataBaseGartevel7.gartevel_dbGartevel7.TranslateTables.Where(p => p.TranslateTable_LanguageId == lst.LanguageId). ToList ();

                //join text and translate table
                List<csManageLan> list = (from b in allTranslate
                                              join a in ClassDataBaseGartevel7.gartevel_dbGartevel7.TextValueTables.ToList() on b.TranslateTable_TextValueId equals a.TextValue_id
                                              select new csManageLan
                                              {
                                                  // The join runs in memory over both full lists, so
                                                  // text values with no translation row for this
                                                  // language are left out of the grid. A null stored
                                                  // translation shows as an empty string.
                                                  TextValueId = a.TextValue_id,
                                                  TranslatePersian = a.TextValue_PersianTranslateText,
                                                  TranslateEnglish = a.TextValue_EnglishTranslateText,
                                                  TranslateNew = b.TranslateTable_Translate ?? "",
                                              }).ToList();
                //Fill data in datagrid
                lstWizardMessage.ItemsSource = null;
                lstWizardMessage.ItemsSource = list;
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (DataBase.ClassDataBaseGartevel7.UserName.ToLower().Trim() == "mr.lan")
            {
                foreach (var item in lstWizardMessage.ItemsSource)
                {
                    // This path writes the English and Persian source texts.
                    // TranslateTable is untouched, and the language-name check is skipped.
                    TextValueTable ss = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.TextValueTables.Where(p => p.TextValue_id == (item as TranslateLanguage.Classes.csManageLan).TextValueId).FirstOrDefault();
                    ss.TextValue_EnglishTranslateText = (item as TranslateLanguage.Classes.csManageLan).TranslateEnglish;
                    ss.TextValue_PersianTranslateText = (item as TranslateLanguage.Classes.csManageLan).TranslatePersian;
                }

                // One SubmitChanges commits every source-text change made in the loop, and the
                // return stops the language save below from running.
                DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();

                MessageBox.Show("با تشکر و خسته نباشید همکار گرامی جهت کمک به ترجمه برنامه");

                return;
            }

            //check enter text and language name
            if (txtName.Text.Trim() == "" || lstWizardMessage.ItemsSource == null)
            {
                // Reached when the name is blank after trimming or the grid has no items.
                MessageBox.Show("لطفا نام زبان را انتخاب نمایید \n Please Enter Language Name");
                return;
            }

            //if add new language
            if (refer == 1)
            {
                Language lan = new Language();
                lan.Language_Title = txtName.Text;
                DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Languages.InsertOnSubmit(lan);
                // Submitted on its own first, so lan.Language_ID holds the stored row's key before
                // the translation rows reference it.
                DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();

                InsertOnTranslateTable(lan.Language_ID);
                MessageBox.Show("زبان جدید به زبان های موجود اضافه گردید \n Insert Language Successful", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else //if edit language
            {
                Language edLan = ClassDataBaseGartevel7.gartevel_dbGartevel7.Languages.Where(p => p.Language_ID == lst.LanguageId).FirstOrDefault();
                edLan.Language_Title = txtName.Text;

                //Delete all old translate
                List<TranslateTable> allTranslate = ClassDataBaseGartevel7.gartevel_dbGartevel7.TranslateTables.Where(p => p.TranslateTable_LanguageId == lst.LanguageId).ToList();
                // The deletes and the title change are only queued here. The SubmitChanges inside
                // InsertOnTranslateTable commits them together with the new rows.
                ClassDataBaseGartevel7.gartevel_dbGartevel7.TranslateTables.DeleteAllOnSubmit(allTranslate);

                //update new translate
                InsertOnTranslateTable(lst.LanguageId);
                MessageBox.Show("ویرایش زبان با موفقییت انجام شد \n Edit Language Successful", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);

            }


            // After either save the editor closes its own tab and focuses any tab named tbiSearch.
            tbcmain.Items.Remove(tbitem);
            foreach (TabItem tb in tbcmain.Items)
            {
                if (tb.Name.ToString() == "tbiSearch")
                {
                    tb.Focus();
                }
            }
        }

        /// <summary>
        /// Queues one TranslateTable row per grid item, linking the given language id to the item's
        /// text value and storing its TranslateNew text. It then commits all pending changes at
        /// once. Items are read with an as cast to csManageLan.
        /// </summary>
        private void InsertOnTranslateTable(int id)
        {
            //1. add to translate table
            foreach (var item in lstWizardMessage.ItemsSource)
            {
                TranslateTable lanTable = new TranslateTable();

                lanTable.TranslateTable_LanguageId = id;
                lanTable.TranslateTable_TextValueId = (item as TranslateLanguage.Classes.csManageLan).TextValueId;
                lanTable.TranslateTable_Translate = (item as TranslateLanguage.Classes.csManageLan).TranslateNew;

                ClassDataBaseGartevel7.gartevel_dbGartevel7.TranslateTables.InsertOnSubmit(lanTable);
            }
            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the language-name box when the control appears.
            txtName.Focus();
        }
    }
}
