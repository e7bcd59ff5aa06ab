/*
 * Maintains the price-list title records shown in a list view. Load reads every title from the
 * repository, ordered by descending code, and fills the view and a parallel in-memory list.
 * Double-clicking a row copies its title, code and id into the text boxes and swaps the Save
 * button for Edit. Save inserts a new record after a title duplicate check. Edit updates the
 * record whose id is in idLastSave, which the double-click must set first. The context-menu delete
 * removes the selected record and rebuilds the view through Load.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Groups
{
    public partial class ucTitlePriceList : UserControl
    {
        #region Declaration

        /// <summary>
        /// Rows that were added to the list view; Load and Save append to it at the same moment
        /// they add to the view.
        /// </summary>
        List<SharedDLL.fld_ControlClass.Product.csFeeSale> lstAllGroup = new List<SharedDLL.fld_ControlClass.Product.csFeeSale>();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Id of the record last inserted or picked by double-click; btnEdit_Click_1 sends it as
        /// the id of the record to update.
        /// </summary>
        public int idLastSave { get; set; }
        #endregion

        #region Ctore
        public ucTitlePriceList()
        {
            InitializeComponent();
            // The control's visible text is translated before any data is loaded into it.
            SharedDLL.TranslateLanguage.Classes.csLanguageManage _cl = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            _cl.ConvertLanguage(this);
            // Font size and family are copied from the main window so this control matches its
            // host.
            FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            try
            {
                Load();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Methods

        private void Load()
        {
            try
            {
                // Sorting by code high to low puts the highest code first; stored codes 1, 3, 2
                // appear as 3, 2, 1.
                var lstGroupFeeSale = reposit.GetAllTitlePriceList().ToList().OrderByDescending(a => a.TitlePriceList_Code);
                // The title box starts with a red border because it is empty; the LostFocus
                // handler turns it light gray once it holds text.
                txtGroupTitlePrice.BorderBrush = new SolidColorBrush(Colors.Red);
                SharedDLL.fld_ControlClass.Product.csFeeSale _cls = new SharedDLL.fld_ControlClass.Product.csFeeSale();
                // Clearing the view first lets DeleteRow call Load again without duplicating rows
                // in the view.
                lsvTitlePrice.Items.Clear();
                foreach (var item in lstGroupFeeSale)
                {
                    _cls = new SharedDLL.fld_ControlClass.Product.csFeeSale();
                    _cls.Title_ID = item.ID;
                    _cls.Title_Name = item.TitlePriceList_Title;
                    // A null stored code is shown as 0.
                    _cls.Title_Code = item.TitlePriceList_Code != null ? (int)item.TitlePriceList_Code : 0;
                    // A null stored flag becomes true for Title_Active, but the display label
                    // takes its first text only when the flag is exactly true, so a null flag gets
                    // the second label.
                    _cls.Title_Active = item.TitlePriceList_IsActiv != null ? (bool)item.TitlePriceList_IsActiv : true;
                    _cls.Title_ShowActive = item.TitlePriceList_IsActiv == true ? "فعال" : "غیرفعال";

                    lstAllGroup.Add(_cls);
                    this.lsvTitlePrice.Items.Add(_cls);
                }

            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns true when any repository record has exactly this title, compared with == and
        /// without trimming. If the repository throws, the exception is reported and false is
        /// returned, so Save goes on to insert.
        /// </summary>
        private bool CheckTitleFeeSaleGroup(string GroupTitle)
        {
            bool CheckDuplicate = false;
            try
            {
                var Check = reposit.GetTitlePriceList().Where(c => c.TitlePriceList_Title == GroupTitle).FirstOrDefault();
                CheckDuplicate = Check != null ? true : false;
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return CheckDuplicate;
        }
        #endregion

        #region Event
        private void txtGroupTitle_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the keyboard input language to the culture with LCID 1065 while this
                // box has focus; any failure is passed to the shared exception handler.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Gives the title box keyboard focus as soon as it is loaded.
        /// </summary>
        private void txtGroupTitlePrice_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).Focus();
        }

        private void txtGroupTitlePrice_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same input-language switch as the other title box, applied when this box gains
                // focus.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtGroupTitlePrice_LostFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A whitespace-only title counts as blank and keeps the red border.
                if (txtGroupTitlePrice.Text.Trim() != "")
                {
                    txtGroupTitlePrice.BorderBrush = new SolidColorBrush(Colors.LightGray);
                }
                else
                {
                    txtGroupTitlePrice.BorderBrush = new SolidColorBrush(Colors.Red);
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvTitlePrice_MouseDoubleClick_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Without a selected row, the double-click does nothing.
                if (lsvTitlePrice.SelectedItem != null)
                {
                    txtGroupTitlePrice.Text = (lsvTitlePrice.SelectedItem as SharedDLL.fld_ControlClass.Product.csFeeSale).Title_Name;
                    txtCodeTitleGroup.Text = (lsvTitlePrice.SelectedItem as SharedDLL.fld_ControlClass.Product.csFeeSale).Title_Code.ToString();
                    // Remembering the row's id here is what lets Edit update this record instead
                    // of inserting a new one.
                    idLastSave = (lsvTitlePrice.SelectedItem as SharedDLL.fld_ControlClass.Product.csFeeSale).Title_ID;

                    // After this swap, the next click updates rather than inserts; only Edit's
                    // reopening of a fresh control shows Save again.
                    btnEdit.Visibility = System.Windows.Visibility.Visible;
                    btnSave.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // If either field is blank, nothing happens and no message is shown.
                if (txtGroupTitlePrice.Text.Trim() != "" && txtCodeTitleGroup.Text.Trim() != "")
                {
                    SharedDLL.fld_ControlClass.Product.csFeeSale _cls = new SharedDLL.fld_ControlClass.Product.csFeeSale();
                    // Only the title is checked here; a repeated code is left to the save method,
                    // which signals it by returning -1.
                    if (CheckTitleFeeSaleGroup(txtGroupTitlePrice.Text) == false)
                    {
                        AccountingDataContext.TitlePriceList _vsGroup = new AccountingDataContext.TitlePriceList();
                        _vsGroup.TitlePriceList_Title = txtGroupTitlePrice.Text;
                        // int.Parse throws on text that is not an integer, such as an empty string
                        // or a value beyond Int32. The catch below then reports it and nothing is
                        // saved.
                        _vsGroup.TitlePriceList_Code = int.Parse(txtCodeTitleGroup.Text);
                        _vsGroup.TitlePriceList_IsActiv = true;
                        // A null id asks the save method to insert. A positive result is the new
                        // record's id, and -1 marks a repeated code. Any other result leaves the
                        // fields and the view unchanged and shows no message.
                        int result = new DataBase.SaveToDatabase.InsertEditProduct().SaveTitleFeeSaleGroup(_vsGroup, null);
                        if (result > 0)
                        {
                            idLastSave = result;

                            _cls = new SharedDLL.fld_ControlClass.Product.csFeeSale();
                            _cls.Title_ID = result;
                            _cls.Title_Name = txtGroupTitlePrice.Text;
                            _cls.Title_Code = int.Parse(txtCodeTitleGroup.Text);
                            _cls.Title_Active = true;
                            _cls.Title_ShowActive = "فعال";

                            // The new row is appended at the end of the view rather than at its
                            // sorted position; it only takes its place by code on the next Load.
                            lstAllGroup.Add(_cls);
                            lsvTitlePrice.Items.Add(_cls);
                            lsvTitlePrice.Items.Refresh();

                            txtCodeTitleGroup.Clear();
                            txtGroupTitlePrice.Clear();
                        }
                        // On a repeated code the fields are kept, so the user can change the code
                        // and try again.
                        if (result == -1)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Order is repeated", "لیست قیمت با الویت تکراری را نمیتوان ثبت کرد."), "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DuplicateVisitorGroups", "لیست عنوان فروش تکراری است"), "", MessageBoxButton.OK);
                        // On a duplicate title, both fields are cleared.
                        txtGroupTitlePrice.Clear();
                        txtCodeTitleGroup.Clear();
                    }

                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// No blank check is made here, so an empty code makes int.Parse throw, and the catch
        /// reports it.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.Product.csFeeSale _cls = new SharedDLL.fld_ControlClass.Product.csFeeSale();
                AccountingDataContext.TitlePriceList _vsGroup = new AccountingDataContext.TitlePriceList();
                _vsGroup.TitlePriceList_Title = txtGroupTitlePrice.Text;
                _vsGroup.TitlePriceList_Code = int.Parse(txtCodeTitleGroup.Text);
                // Passing idLastSave makes the save method update that record rather than insert
                // one.
                int result = new DataBase.SaveToDatabase.InsertEditProduct().SaveTitleFeeSaleGroup(_vsGroup, idLastSave);
                if (result > 0)
                {
                    // On success, this control is closed and a new instance is opened in its
                    // place. Its constructor reloads the sorted list and shows Save again.
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                    ucTitlePriceList _frmTitle = new ucTitlePriceList();
                    Design.Classes.StaticVariable.mainWindows.openWindowModel(_frmTitle);
                }
                if (result == -1)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Order is repeated", "لیست قیمت با الویت تکراری را نمیتوان ثبت کرد."), "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void DeleteRow()
        {
            try
            {
                // A row must be selected; SelectedIndex is -1 when nothing is selected.
                if (this.lsvTitlePrice.SelectedIndex > -1 && this.lsvTitlePrice.Items.Count > 0)
                {
                    // The selected row's id is used for the delete. When the delete reports true,
                    // Load rebuilds the view from the repository.
                    bool Chek = new DataBase.SaveToDatabase.InsertEditProduct().DeleteTitleFeeSale((this.lsvTitlePrice.SelectedItem as SharedDLL.fld_ControlClass.Product.csFeeSale).Title_ID);
                    if (Chek)
                    {
                        Load();
                        this.lsvTitlePrice.UpdateLayout();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Rejects typed text that does not convert to an Int32 by marking the event handled, so
        /// the text never reaches the code box. For example, "7" is let through, while "a" is
        /// blocked.
        /// </summary>
        private void txtGroupCodeTitle_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    int IsNumeric = Convert.ToInt32(e.Text);
                }
                catch (Exception)
                {
                    e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
