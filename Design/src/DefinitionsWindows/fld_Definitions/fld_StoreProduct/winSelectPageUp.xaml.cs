/*
 * A dialog that lists stored dictionary texts of one type, filters them as the user types, saves
 * the typed text as a new entry, deletes entries, and appends a chosen title to a text box owned
 * by the caller. The constructor stores the target box and the type, applies the language and the
 * main window's font, then calls Load. Load either fetches a page from the database into the
 * cached list or filters that cached list by the typed text. Picking an entry by double-click or
 * Enter appends its title and closes the window, and Escape closes it. Handler errors go to the
 * shared exception reporter.
 */
using System;
using System.Linq;
using System.Data.Linq.SqlClient;
using SharedDLL.GartevelMessageBox;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_DictionaryText;
using DataBase.GetFromDatabase;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class winSelectPageUp
    {
        /// <summary>
        /// Cache of the last page fetched from the database; typed filtering searches only this
        /// list and never queries the database.
        /// </summary>
        List<csDictionaryText> lstDictiory = new List<csDictionaryText>();
        /// <summary>
        /// Handed to the paging control so that its page changes reach OnChangeIndexCommandHandler
        /// through the binding that PagingInitial registers.
        /// </summary>
        readonly RoutedUICommand changedIndex = new RoutedUICommand();
        public string dictionarytext { get; set; }
        /// <summary>
        /// Caller's text box that receives the picked title; this window only appends to it and
        /// never clears it.
        /// </summary>
        System.Windows.Controls.TextBox txtBoxUpdate;

        ProductOperationSaveAndLoad LoadOperation = new ProductOperationSaveAndLoad();
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Entry type used both when loading and when saving, so a newly saved entry belongs to the
        /// same list this window shows.
        /// </summary>
        int typetext = 0;

        public winSelectPageUp(int _TypeText, System.Windows.Controls.TextBox _txtBoxUpdate)
        {
            InitializeComponent();
            txtBoxUpdate = _txtBoxUpdate;
            typetext = _TypeText;

            new csLanguageManage().ConvertLanguage(this);
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            // If txtTitle is empty at this point, Load fetches the first page from the database;
            // otherwise it filters the cache, which is still empty.
            Load(1, ucPaging.PageSize);
        }


        #region Help

        /// <summary>
        /// Connects the pager's command to this window's handler, then loads the first page and
        /// gives the pager the total row count that Load returns.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var d = new System.Windows.Input.CommandBinding();
                d.Command = changedIndex;
                d.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(d);
                ucPaging.TotalCount = Load(1, ucPaging.PageSize);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Reads the pager's index and size into locals, then reloads from row 1 and refreshes the
        /// pager's total.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int initialrow = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;

            ucPaging.TotalCount = Load(1, ucPaging.PageSize);
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveDictionaryText();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Rejects a blank title, then builds a record stamped with the current time, the shared
        /// USID and this window's type, and saves it; only a positive result triggers the reload
        /// and clears the box.
        /// </summary>
        void SaveDictionaryText()
        {
            try
            {
                // Trimming makes a title of only spaces count as empty.
                if (txtTitle.Text.Trim() == "")
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Title can't be Empty", "عنوان نمیتواند خالی باشد"),
                    Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                AccountingDataContext.DictioneryText dictioneryText = new AccountingDataContext.DictioneryText();
                dictioneryText.Dictionery_ModifiedDatetime = DateTime.Now;
                dictioneryText.Dictionery_Text = txtTitle.Text.Trim();
                dictioneryText.USID = SharedDLL.SharedClassStatic.USID;
                dictioneryText.Dictionery_TextType = typetext;
                int result = new DataBase.SaveToDatabase.InsertEditProduct().SaveDictionaryText(dictioneryText);
                if (result > 0)
                {
                    // txtTitle still holds text here, so this call filters the cache; clearing the
                    // box next raises TextChanged, whose Load sees an empty box and fetches from
                    // the database.
                    Load(1, ucPaging.PageSize);
                    txtTitle.Text = "";
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// With text in txtTitle, matches cached entries by case-insensitive substring and returns
        /// 0, for example "ab" matches "Cable" because "AB" occurs in "CABLE". With an empty box,
        /// fetches rows starting at initialRow, replaces the cache and returns the total count from
        /// the out parameter.
        /// </summary>
        int Load(int initialRow, int RowCount)
        {
            int rowCount = 0;
            try
            {
                if (txtTitle.Text.Trim() != string.Empty)
                {
                    List<SharedDLL.fld_ControlClass.fld_DictionaryText.csDictionaryText> s = lstDictiory.Where(w => w.Title.ToUpper().Contains(txtTitle.Text.ToUpper())).ToList();
                    // Clearing ItemsSource first makes the list box rebind even if the same list
                    // object is assigned again.
                    lsbTitlePageUp.ItemsSource = null;
                    lsbTitlePageUp.ItemsSource = s;
                }
                else
                {
                    lstDictiory = LoadOperation.LoadDictioryText(typetext, initialRow, RowCount, out rowCount);
                    lsbTitlePageUp.ItemsSource = null;
                    lsbTitlePageUp.ItemsSource = lstDictiory;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
            // Stays 0 in filter mode or when the fetch throws.
            return rowCount;
        }

        #endregion

        #region Events

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Focusing the title box lets typing start filtering at once.
            txtTitle.Focus();
        }

        /// <summary>
        /// Double-click passes the entry's id to EditDateDictionaryText before appending, which the
        /// Enter path does not do. A space is added only if the box already has text: "Red" plus
        /// "Large" gives "Red Large", and an empty box gives "Large".
        /// </summary>
        private void lsbTitlePageUp_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsbTitlePageUp.SelectedItem != null)
                {
                    new DataBase.SaveToDatabase.InsertEditProduct().EditDateDictionaryText((lsbTitlePageUp.SelectedItem as csDictionaryText).id);
                    txtBoxUpdate.Text += ((txtBoxUpdate.Text != "" ? " " : "") + (lsbTitlePageUp.SelectedItem as csDictionaryText).Title);
                    txtBoxUpdate.SelectionStart = txtBoxUpdate.Text.Length + 1;
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Down moves focus to the first list entry. Enter first tries to save the typed text, then
        /// moves focus to the first entry; it still moves focus if the save was rejected as blank.
        /// </summary>
        private void txtTitle_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down)
                {
                    lsbTitlePageUp.Focus();
                    lsbTitlePageUp.SelectedIndex = 0;
                }
                if (e.Key == Key.Enter)
                {
                    SaveDictionaryText();
                    lsbTitlePageUp.Focus();
                    lsbTitlePageUp.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void lsbTitlePageUp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter && lsbTitlePageUp.SelectedItem != null)
                {
                    txtBoxUpdate.Text += ((txtBoxUpdate.Text != "" ? " " : "") + (lsbTitlePageUp.SelectedItem as csDictionaryText).Title);
                    txtBoxUpdate.SelectionStart = txtBoxUpdate.Text.Length + 1;
                    // Marks Enter handled so that no other handler acts on it once the title is
                    // taken.
                    e.Handled = true;
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void txtTitle_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                // Runs on every keystroke: a non-empty box filters the cache, and emptying the box
                // fetches from the database again.
                Load(1, ucPaging.PageSize);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void btnAdd_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Deletes the selected entry by its id, passing a new empty record along with it. The
        /// reload that follows uses its row arguments only when the title box is empty.
        /// </summary>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AccountingDataContext.DictioneryText dictioneryText = new AccountingDataContext.DictioneryText();
                int id = (lsbTitlePageUp.SelectedItem as csDictionaryText).id;
                bool result = new DataBase.SaveToDatabase.InsertEditProduct().DeleteDictionaryText(dictioneryText, id);
                if (result)
                {
                    Load(1, 1);
                    csGartevelMessageBox.Show(Lang.ChangLanguage("TitleWasDeleted", "عنوان حذف شد."),
                    Lang.ChangLanguage("Message.Information", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        #endregion
    }
}
