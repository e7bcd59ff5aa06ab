/*
 * Maintains hamel records, each with a title, size and weight, in one window that both adds and
 * edits. Load reads every record through RepositoryService into lstHamel and rebinds lsvHamel.
 * Double-clicking a row copies it into the text boxes, stores its id in HamelId and sets Edit.
 * That makes SaveHamel update instead of insert, and it enables delete. After an edit or a delete,
 * the list is reloaded and the form goes back to add mode. After an insert, the new row is added
 * to the local list with the id that SaveHamel returns. Keyboard shortcuts use the same save,
 * delete and close paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class winProductHamel : Window
    {
        #region Declaration

        /// <summary>
        /// When false, SaveHamel inserts; when true, it updates. Only the double-click handler sets
        /// it to true, and a confirmed edit or delete sets it back.
        /// </summary>
        private bool Edit = false;
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Holds the id of the row last loaded by a double-click. It keeps that value after the
        /// form returns to add mode, but it is only used while Edit is true or delete is enabled.
        /// </summary>
        private int HamelId = 0;
        /// <summary>
        /// Bound as the ListView's ItemsSource. Load replaces this list object, while an insert
        /// adds to the current one.
        /// </summary>
        private List<csHamel> lstHamel = new List<csHamel>();

        #endregion


        public winProductHamel()
        {
            InitializeComponent();
            // Window_Loaded calls Load as well, so the records are read when the window is built
            // and again when it is shown.
            Load();
        }


        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveHamel();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SaveHamel()
        {
            try
            {
                // The same code is used for the access check and for the log entry of an insert.
                int code = 903;
                if (ClassSettings.CheckAccessUser(code))
                {
                    // All three fields must hold something other than spaces; otherwise the
                    // warning below is shown and nothing is saved.
                    if (txtHamelTitle.Text.Trim() != "" && txtSize.Text.Trim()!="" && txtWeight.Text.Trim()!="")
                    {
                        if (Edit == false)
                        {
                            if (csAsanMessageBox.Show(
                                   Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا می خواهید ذخیره انجام شود ؟"),
                                   Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                                   MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                            {
                                Hamel hamel = new Hamel();
                                hamel.Hamel_Title = txtHamelTitle.Text;
                                // decimal.Parse uses the current culture. Input such as "abc"
                                // throws FormatException, which the catch below handles before
                                // anything is saved.
                                hamel.Hamel_Size = decimal.Parse(txtSize.Text);
                                hamel.Hamel_Wieght = decimal.Parse(txtWeight.Text);
                                // The returned value is used as the id of the row added below.
                                var result = new InsertEditDeleteCustomer().SaveHamel(hamel);
                                new ClassSettings().SaveLog(903, 0, null, null, null, null, null);
                                lstHamel.Add(new csHamel()
                                {
                                    HamelId = result,
                                    HamelTitle = hamel.Hamel_Title,
                                    HamelSize = hamel.Hamel_Size,
                                    HamelWight = hamel.Hamel_Wieght
                                });
                                // Setting the source to null first makes the ListView read the
                                // list again. A List<T> raises no change events, and assigning the
                                // same reference again would not refresh the view.
                                lsvHamel.ItemsSource = null;
                                lsvHamel.ItemsSource = lstHamel;
                                txtHamelTitle.Clear();
                                txtSize.Clear();
                                txtWeight.Clear();
                            }
                        }
                        else
                        {
                            if (csAsanMessageBox.Show(
                                   Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا می خواهید ویرایش انجام شود ؟"),
                                   Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                                   MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                            {
                                // Instead of patching the local entry, the list is then reloaded
                                // from the repository, so it shows the stored values.
                                var result = new InsertEditDeleteCustomer().EditHamel(HamelId, txtHamelTitle.Text, decimal.Parse(txtSize.Text), decimal.Parse(txtWeight.Text));
                                Load();
                                txtHamelTitle.Clear();
                                txtSize.Clear();
                                txtWeight.Clear();
                                Edit = false;
                                // Resetting the caption and disabling delete puts the form back in
                                // add mode, matching Edit = false.
                                btnAdd.Content = "ذخیره";
                                btnDelete.IsEnabled = false;
                                new ClassSettings().SaveLog(904, 0, null, null, null, null, null);
                            }
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.Please, Filling all the fielde", "لطفا تمامی فیلد ها را پر نمایید."), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("message.accessuser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Load()
        {
            try
            {
               
                // Replaces the whole list, so inserts made earlier are kept only if the repository
                // returns them.
                var hamels = new RepositoryService().GetTitleHamel();
                lstHamel = hamels.Select(h => new csHamel()
                {
                    HamelId = h.Hamel_Id,
                    HamelTitle = h.Hamel_Title,
                    HamelSize=h.Hamel_Size,
                    HamelWight=h.Hamel_Wieght
                }).ToList();
                lsvHamel.ItemsSource = null;
                lsvHamel.ItemsSource = lstHamel;
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvCash_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // If the double-click lands where no item is selected, hamel is null and the
                // exception is handled by the catch below, before the form enters edit mode.
                var hamel = lsvHamel.SelectedItem as csHamel;
                txtHamelTitle.Text = hamel.HamelTitle;
                // "#.##" drops trailing zeros and rounds to two places. For example, 12.50 shows
                // as "12.5", 3.456 as "3.46" and 0.5 as ".5". A value of 0 shows as an empty
                // string, and the non-blank check in SaveHamel then rejects that field.
                txtSize.Text = hamel.HamelSize == null ? "" : hamel.HamelSize.Value.ToString("#.##");
                txtWeight.Text = hamel.HamelWight == null ? "" : hamel.HamelWight.Value.ToString("#.##");
                HamelId = hamel.HamelId;
                Edit = true;
                btnAdd.Content = "ویرایش";
                btnDelete.IsEnabled = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The Green keyboard shortcut also goes through this handler, so the delete access
                // check applies to it too.
                if (ClassSettings.CheckAccessUser(905))
                {
                    DeleteHamel();
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("message.accessuser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void DeleteHamel()
        {
            try
            {
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", " حذف انجام شود ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                         MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    // Deletes the record whose id the last double-click stored in HamelId.
                    var result = new InsertEditDeleteCustomer().DeleteHamel(HamelId);
                    Load();
                    txtHamelTitle.Clear();
                    txtSize.Clear();
                    txtWeight.Clear();
                    Edit = false;
                    btnAdd.Content = "ذخیره";
                    btnDelete.IsEnabled = false;
                    new ClassSettings().SaveLog(905, 0, null, null, null, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            CloseWin();
        }

        private void CloseWin()
        {
            // The window closes only when the user answers Yes.
            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                Close();
            }
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey records the pressed key's operation in KeyboardShortcut.KeyOperation,
                // which the switch reads next.
                KeyboardShortcut.getKey((int) e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Red:
                        // Each shortcut runs only while its button is enabled. Delete is therefore
                        // reachable only after a row has been put in edit mode.
                        if (btnAdd.IsEnabled)
                            SaveHamel();
                        break;

                    case KeyOperationM.Green:
                        if (btnDelete.IsEnabled)
                            btnDelete_Click_1(btnDelete, new RoutedEventArgs());
                        break;

                    case KeyOperationM.Exit:
                        if (btnCancel.IsEnabled)
                            CloseWin();
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }

    /// <summary>
    /// Row model for lsvHamel. Size and weight are nullable, and the double-click handler shows a
    /// null value as an empty text box.
    /// </summary>
    public class csHamel
    {
        public int HamelId { get; set; }
        public string HamelTitle { get; set; }
        public decimal? HamelWight { get; set; }
        public decimal? HamelSize { get; set; }
    }
}
