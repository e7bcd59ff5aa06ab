/*
 * Provides the WPF user control for adding a new warehouse record or editing an existing one. The
 * constructors record the caller's dock panel, tab control, tab name, record id and warehouse
 * list, then set the button captions, shortcut hints and delete button for either add or edit
 * mode. Saving goes through SaveStore from both the save button and the keyboard shortcuts.
 * Deleting checks user access, asks for confirmation, deletes the record and logs it, then removes
 * the entry from the caller's list and closes the matching tab. Key handlers restrict what the
 * text boxes accept and move focus with Enter, Down and Up.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using InputLanguage = System.Windows.Forms.InputLanguage;
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Store;
using System.Globalization;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for ucStorageDefinition.xaml
    /// </summary>
    public partial class ucStorageDefinition : UserControl
    {

        /// <summary>
        /// Opens the control in edit mode for the given record id with a fixed tab title. No dock
        /// panel, tab control or warehouse list is passed, so those fields stay null.
        /// </summary>
        public ucStorageDefinition(int id)
            : this(null, true, null, "ویرایش و ثبت انبار", id, null)
        {

        }



        private List<Storage> LstStore = new List<Storage>();
        /// <summary>
        /// Chooses between add mode and edit mode. It is set only by the full constructor and
        /// decides whether the delete button is shown and which captions appear.
        /// </summary>
        private bool Edit = false;
        DockPanel dkpMain = null;
        TabControl tbcMain = null;
        /// <summary>
        /// Name of the TabItem in tbcMain that is removed after a successful delete.
        /// </summary>
        string TabName;
        /// <summary>
        /// Id of the warehouse record that DeleteStorage deletes and logs.
        /// </summary>
        int storeID;
        ListView lsvStore;
        /// <summary>
        /// Position of the deleted warehouse in LstStoragee, found by matching its ID against
        /// storeID.
        /// </summary>
        int indexlsv;
        /// <summary>
        /// Warehouse list passed in by the caller. After a delete its entry is removed in place, so
        /// the caller's list no longer holds it.
        /// </summary>
        List<csStorage> LstStoragee;
        AccountingDataContext.Storage allStorage;
        /// <summary>
        /// Looks up display text by a key, with the literal passed beside each key as default text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public ucStorageDefinition()
            : this(null)
        {
        }

        public ucStorageDefinition(DockPanel _dkpMain)
        {
            InitializeComponent();
            try
            {
                dkpMain = _dkpMain;
                try
                {
                    // In this constructor Edit still holds its initializer value of false, so only
                    // the add-mode branch below runs.
                    if (Edit)
                    {
                        btnDelete.Visibility = Visibility.Visible;
                        txbSaveEditContent.Text = "ویرایش و بعدی    ";
                        txbSaveEditContent.Tag = "General.EditAndClose";
                        txbSaveEditNext.Text = KeyboardShortcut.PKEditClose;

                        txbCancel.Text = KeyboardShortcut.PKClose;
                        txbDelete.Text = KeyboardShortcut.PKDelete;
                    }
                    else
                    {
                        // Hidden keeps the button's layout space, so its width is also set to zero
                        // below to collapse the gap.
                        btnDelete.Visibility = Visibility.Hidden;
                        txbSaveEditContent.Text = "ذخیره و بعدی    ";
                        txbSaveEditContent.Tag = "General.SaveAndNext";
                        txbSaveEditNext.Text = KeyboardShortcut.PKSaveNext;

                        txbCancel.Text = KeyboardShortcut.PKClose;
                        btnDelete.Width = 0;
                    }
                }
                catch (Exception e) { ClassExceptions.exeption(e, ""); }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }


        public ucStorageDefinition(DockPanel _dkpMain, bool _Edit, TabControl _tbcMain, string _TabName, int _storeID,
            List<csStorage> _LstStoragee, AccountingDataContext.Storage _allStorege = null)
        {
            InitializeComponent();
            try
            {
                allStorage = _allStorege;
                dkpMain = _dkpMain;
                Edit = _Edit;
                tbcMain = _tbcMain;
                TabName = _TabName;
                storeID = _storeID;
                LstStoragee = _LstStoragee;
                try
                {
                    // Edit mode shows the delete button and its shortcut hint and switches the
                    // save caption to edit-and-close. Add mode hides the button and uses
                    // save-and-next.
                    if (Edit)
                    {
                        btnDelete.Visibility = Visibility.Visible;
                        txbSaveEditContent.Text = "ویرایش و بعدی    ";
                        txbSaveEditContent.Tag = "General.EditAndClose";
                        txbSaveEditNext.Text = KeyboardShortcut.PKEditClose;

                        txbCancel.Text = KeyboardShortcut.PKClose;
                        txbDelete.Text = KeyboardShortcut.PKDelete;
                    }
                    else
                    {
                        btnDelete.Visibility = Visibility.Hidden;
                        txbSaveEditContent.Text = "ذخیره و بعدی    ";
                        txbSaveEditContent.Tag = "General.SaveAndNext";
                        txbSaveEditNext.Text = KeyboardShortcut.PKSaveNext;

                        txbCancel.Text = KeyboardShortcut.PKClose;
                        btnDelete.Width = 0;
                    }
                }
                catch (Exception e) { ClassExceptions.exeption(e, ""); }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// ثبت و ذخیره رکورد جدید
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveStore();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void txbArea_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    // Accepts the culture's decimal separator outright. Any other character must
                    // convert to a decimal: for example "5" converts and is accepted, while "a"
                    // throws and is blocked by the catch.
                    if (Convert.ToChar(e.Text) == Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                        return;
                    else
                        Convert.ToDecimal(e.Text);
                }
                catch
                {
                    // Also catches Convert.ToChar failing when the composed text is not exactly
                    // one character, so such input is rejected too.
                    e.Handled = true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            CloseMethod();
        }
        /// <summary>
        /// این متد ویندوزی که بر روی آن قرار گرفته بسته می شود
        /// </summary>
        private void CloseMethod()
        {
            try
            {
                Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void txbStorageName_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the keyboard input language to the culture with LCID 1065 whenever the
                // name field gains focus.
                InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(CultureInfo.GetCultureInfo(1065));
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteStorage();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// پاک کردن رکورد انبار مورد نظر
        /// </summary>
        private void DeleteStorage()
        {
            try
            {
                // Access is checked for the warehouse section as a whole; no specific record id is
                // passed.
                int TypeItem = (int)SharedDLL.Enumerations.TypeAccess.StoreValues;
                int? StroreId = null;
                if (ClassSettings.CheckAccessUser(TypeItem, StroreId))
                {
                    // The confirmation text joins two translated parts and puts the current
                    // warehouse name into {0}. Answering No returns before anything is deleted.
                    if (csAsanMessageBox.Show(string.Format(Lang.ChangLanguage("Message.ExcludingStock","حذف ") + Lang.ChangLanguage("Message.AreYouSure","از حذف انبار {0} مطمئن هستید ؟"), txbStorageName.Text), Lang.ChangLanguage("General.OK", "تایید"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
                        return;
                    // A result greater than zero means the record was deleted. Zero or less is
                    // reported as a warehouse that cannot be removed because it has activity.
                    if ((new DataBase.SaveToDatabase.InsertEditStorage().DeleteStorage(storeID)) > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.WarehouseSuccessfullyRemoved", "انبار مورد نظر با موفقیت حذف شد"), "", MessageBoxButton.OK);
                        ClassSettings ClassSetting = new ClassSettings();
                        // A delete log entry is written only after the database delete succeeded.
                        ClassSetting.SaveLog((int)SharedDLL.Enumerations.TypeAccess.StoreValues, storeID, null, (int)SharedDLL.Enumerations.Operation.Delete);
                        // The value -1 marks "no tab found". If several tabs share TabName, the
                        // loop leaves k at the last one.
                        int k = -1;
                        // The deleted warehouse's entry is removed from the shared list before the
                        // tab is looked up. If this throws, the catch below reports it and the tab
                        // is left open.
                        indexlsv = LstStoragee.FindIndex(s => s.ID == storeID);
                        LstStoragee.RemoveAt(indexlsv);
                        for (int i = 0; i < tbcMain.Items.Count; i++)
                        {
                            if ((tbcMain.Items[i] as TabItem).Name == TabName)
                            {
                                k = i;
                            }
                        }
                        // The tab is removed only when one matched, and the tab control is then
                        // refreshed.
                        if (!(k == -1))
                        {
                            tbcMain.Items.RemoveAt(k);
                            tbcMain.Items.Refresh();
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.CanNotRemovedStoragePerformance","این انبار به دلیل داشتن عملکرد قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK);
                        return;
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        ///تمرکز قرار گرفتن بر روی فیلد نام انبار
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbStorageName_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the name field as soon as it is loaded.
            txbStorageName.Focus();
        }

        /// <summary>
        /// متد عملیاتی میانبر های کیبرد که عملیات های برروی ویندوز را کنترل می کند
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucStorageDefinitions_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key into the static KeyboardShortcut.KeyOperation read
                // on the next line, so the two calls must stay in this order.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    // Edit-and-close and save-and-next both go to SaveStore. This switch does not
                    // branch on the mode.
                    case KeyOperationM.EditContinutyClose:
                        SaveStore();//متد ثبت
                        break;

                    case KeyOperationM.SaveContinuty:
                        SaveStore();//متد ثبت
                        break;

                    case KeyOperationM.DeleteContinuty:
                        DeleteStorage();//متد حذف
                        break;

                    case KeyOperationM.Close:
                        CloseMethod();//بستن ویندوز
                        break;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }


        /// <summary>
        /// انتخاب کنترل بعدی یا قبلی با فشردن کلید
        /// Enter
        ///Down 
        ///Up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextprev_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking the event handled stops the text box's own handling of Enter, Down and Up,
            // so these keys only move focus.
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
        }

        /// <summary>
        ///انتخاب کنترل بعدی
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                // Focus moves relative to whichever element holds keyboard focus. If that is not a
                // UIElement, nothing happens.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// انتخاب کنترل قبلی
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);

                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Allows only digits from either keyboard row plus navigation, editing, modifier
                // and Alt/System keys. For example, D5 passes, while the letter A is marked
                // handled and never reaches the text box.
                if (e.Key >= Key.D0 && e.Key <= Key.D9 || e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9 || e.Key == Key.Escape || e.Key == Key.Tab || e.Key == Key.Capital || e.Key == Key.LeftShift || e.Key == Key.LeftCtrl || e.Key == Key.LWin || e.Key == Key.LeftAlt || e.Key == Key.RightAlt || e.Key == Key.RightCtrl || e.Key == Key.RightShift || e.Key == Key.Left || e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Right || e.Key == Key.Return || e.Key == Key.Delete || e.Key == Key.System || e.Key == Key.Back)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void txtStorageGroup_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any run of characters other than 1, 2 or 3, so only those three
            // digits are accepted. For example, "2" does not match and is typed, while "4" matches
            // and is blocked.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^1-3]+");
            e.Handled = regex.IsMatch(e.Text);
        }
    }
}
