/*
 * Manages cash records in a WPF user control. The constructor loads the currency units that are
 * not recycled and all cash rows, and load() joins them into the list shown in lsvCash, fills the
 * currency combo and preselects a parent coding in ucAccountParent. Double-clicking a row copies
 * it into the form and stores its ID, coding and row index in fields, and EditCash and DeleteCash
 * later read those fields, so a row must be picked before either of them acts on a record. Edits
 * and deletes go to the database through ClassEditionTables and are logged through
 * ClassSettings.SaveLog; the in-memory list is then patched rather than reloaded. Keyboard
 * shortcuts reach the same save, edit, delete, new and close methods as the buttons.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Design.Classes;
using Microsoft.Win32;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using MessageBox = System.Windows.MessageBox;
using CheckBox = System.Windows.Controls.CheckBox;
using DataGrid = System.Windows.Controls.DataGrid;
using ComboBox = System.Windows.Controls.ComboBox;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using System.Windows.Forms;
using System.Globalization;
using SharedDLL.TranslateLanguage.Classes;
using UserControl = System.Windows.Controls.UserControl;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    /// <summary>
    /// Interaction logic for ucCash.xaml
    /// </summary>
    public partial class ucCash : UserControl
    {
        private DockPanel dkpMain;
        /// <summary>
        /// Coding of the row last double-clicked. DeleteCash uses it to find both the cash record
        /// and its coding record, and it stays null until a row is picked.
        /// </summary>
        private long? codingSelectDelete;
        private bool Edit = false;
        /// <summary>
        /// Rows bound to lsvCash. The list is built once in load() and afterwards changed in place
        /// by delete and edit, never rebuilt from the database.
        /// </summary>
        private List<cash> lstcash = new List<cash>();
        /// <summary>
        /// Position in lsvCash of the row being edited; it is set on double-click, and EditCash
        /// uses it to update that row's display object.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// Cash_ID of the record being edited. It starts at -1 when nothing is selected, and
        /// NewCash puts it back to -1.
        /// </summary>
        private int cashIdSelect = -1;
        /// <summary>
        /// Snapshot of every cash row, taken before load() runs; load() builds the list from it,
        /// and later saves do not refresh it.
        /// </summary>
        private List<AccountingDataContext.Cash> LstCASH = new List<AccountingDataContext.Cash>();
        /// <summary>
        /// Shared by Cashcoding, where it holds the parent being numbered under, and EditCash,
        /// where it holds the edited record's coding passed to SaveCash.
        /// </summary>
        private long? cashCoding = 0;
        /// <summary>
        /// Currency units not flagged as recycled. Both the list join and the currency combo are
        /// built from it, so a cash whose currency unit is missing here drops out of the list.
        /// </summary>
        private List<CurrencyUnit> AllCurrencyUnit = new List<CurrencyUnit>();
        private RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Supplies Cash_For_Delete, which decides whether a cash may be removed.
        /// </summary>
        private CashOperationSaveAndLoad LoadOperation = new CashOperationSaveAndLoad();
        private bool shortCut = false;
        /// <summary>
        /// When true, load() disables lsvCash, so no existing row can be picked for edit or delete.
        /// </summary>
        private bool IsEftetahieh = false;
        private csLanguageManage Lang = new csLanguageManage();

        public ucCash(DockPanel _dkpMain, bool _ShortCut = false, bool _IsEftetahieh = false)
        {
            // Keeps units whose recycle flag is false or null, i.e. anything but true.
            AllCurrencyUnit = reposit.GetCurrencyUnit()
                .Where(c => c.CurrencyUnit_Receyle != true || c.CurrencyUnit_Receyle == null).ToList();

            // With no currency unit the message is shown and the constructor returns before
            // InitializeComponent, so neither the controls nor the cash list are set up.
            if (AllCurrencyUnit.Count == 0)
            {
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AlarmVahedPoli", "واحد پولی تعریف نشده است، ابتدا واحد پولی تعریف کنید"), "", MessageBoxButton.OK);
                return;
            }

            shortCut = _ShortCut;

            InitializeComponent();
            try
            {
                dkpMain = _dkpMain;
                // Cash rows must be loaded before load(), which joins them with the currency
                // units.
                LstCASH = reposit.GetCash().ToList();
                IsEftetahieh = _IsEftetahieh;
                load();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Leaves AllCurrencyUnit empty and IsEftetahieh false, so the join in load() yields no
        /// rows and the currency combo gets no items.
        /// </summary>
        public ucCash()
        {
            InitializeComponent();
            LstCASH = reposit.GetCash().ToList();
         load();
            
        }

        private void txtCashName_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the Windows Forms input language to the one for culture 1065 whenever
                // the name box gets focus. If that culture or layout is unavailable, the exception
                // is caught and logged, and typing continues with the current layout.
                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo(1065));
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Puts the form in add mode, builds the list, fills the currency combo and chooses the
        /// default parent coding.
        /// </summary>
        private void load()
        {
            try
            {
                // A red border marks the name as required; txtCashName_LostFocus turns it gray
                // once text is present.
                txtCashName.BorderBrush = new SolidColorBrush(Colors.Red);
                txbCodingEdit.Visibility = Visibility.Collapsed;
                btnEdit.Visibility = Visibility.Collapsed;
                btnNew.Visibility = Visibility.Collapsed;
                btnDelete.IsEnabled = false;
                if (IsEftetahieh == true)
                {
                    lsvCash.IsEnabled = false;
                }
                // Inner join on currency ID, then removes cashes whose Cash_Recycle is true (false
                // or null pass). For example, a cash whose Cash_CurrencyUnit_ID matches no unit in
                // AllCurrencyUnit has no partner and is left out.
                lstcash = (from a in (from cach in LstCASH
                        join currency in AllCurrencyUnit on cach.Cash_CurrencyUnit_ID
                            equals currency.CurrencyUnit_ID
                        select new {cach, currency})
                    where a.cach.Cash_Recycle != true
                    select new cash
                    {
                        // IsDefaultShow holds a fixed display label only when Cash_IsDefault is
                        // true and an empty string for false or null. IsDefault keeps the raw
                        // nullable flag for the check box.
                        coding = a.cach.Cash_Coding,
                        IDCash = a.cach.Cash_ID,
                        NameCash = a.cach.Cash_Name,
                        CurrencyID = a.currency.CurrencyUnit_ID,
                        CurrencyName = a.currency.CurrencyUnit_Title,
                        IsDefaultShow = a.cach.Cash_IsDefault == true ? "پیش فرض" : "",
                        IsDefault = a.cach.Cash_IsDefault
                    }).ToList();

                lsvCash.ItemsSource = lstcash;

                foreach (var item in AllCurrencyUnit)
                {
                    ComboBoxItem newItem = new ComboBoxItem();
                    // Tag holds the ID as a string. EditCash parses it back with Convert.ToInt32,
                    // and the double-click handler compares it as text with the row's CurrencyID.
                    newItem.Tag = item.CurrencyUnit_ID.ToString();
                    newItem.Content = item.CurrencyUnit_Title;
                    cmbCurrencyUnit.Items.Add(newItem);
                }

                // Preselecting the first unit means a currency is chosen even if the user never
                // opens the combo.
                if (cmbCurrencyUnit.Items.Count > 0)
                    cmbCurrencyUnit.SelectedIndex = 0;

                try
                {
                    // Takes the coding of the last cash row in whatever order GetCash returns,
                    // since no ordering is applied. LastOrDefault gives null both when there are
                    // no cash rows and when the last row has no coding; either case falls to the
                    // fixed parent 10101.
                    var lastParentAcc = reposit.GetCash().Select(s => s.Cash_Coding).ToList().LastOrDefault();
                    if (lastParentAcc!=null)
                    {
                        // Finds the parent of that cash's coding among codings that are not
                        // recycled, so a new cash is offered under the same parent as the last
                        // one. Example: last cash coding 10103, whose record has Coding_Parent
                        // 101, gives parentCoding 101.
                        var parentCoding = reposit.GetCoding()
                                .Where(w => !w.Coding_Recycle && w.Coding_Coding == lastParentAcc.Value)
                                .Select(s => s.Coding_Parent).FirstOrDefault();

                        // Looks the parent up in the tree's current ItemsSource, so the tree must
                        // already be filled. If no node matches, SelectCoding is null, the next
                        // line throws, and the inner catch logs it, leaving the parent unselected.
                        ucAccountParent.SelectCoding =
                            (ucAccountParent.treeDevSearchCoding.ItemsSource as List<csCoding>).
                           Where(w => w.Coding == parentCoding).FirstOrDefault();

                        ucAccountParent.txbCodingName.Text = ucAccountParent.SelectCoding.Title + " " + ucAccountParent.SelectCoding.Coding;

                    }
                    else
                    {

                        // With no cash coding to follow, coding 10101 is looked up in the tree and
                        // used as the parent.
                        ucAccountParent.SelectCoding = (ucAccountParent.treeDevSearchCoding.ItemsSource as List<csCoding>).Where(w => w.Coding == 10101).FirstOrDefault();
                        ucAccountParent.txbCodingName.Text = ucAccountParent.SelectCoding.Title + " " +
                                                             ucAccountParent.SelectCoding.Coding;

                    }
                }
                catch (Exception exception)
                {
                    ClassExceptions.exeption(exception, "");
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void txtCashName_LostFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A name that is blank or only whitespace keeps the red border.
                if (txtCashName.Text.Trim() != "")
                    txtCashName.BorderBrush = new SolidColorBrush(Colors.LightGray);
                else
                    txtCashName.BorderBrush = new SolidColorBrush(Colors.Red);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveCash();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteCash();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Steps run in order: access check, confirmation, Cash_For_Delete, then lookups of the
        /// cash and its coding, the database delete, the log and finally the list and form reset.
        /// Answering No stops before anything is checked or changed.
        /// </summary>
        private void DeleteCash()
        {
            try
            {
                // Deleting is gated by the same menu ID used for defining a cash,
                // frmCashDefination.
                int id = (int)ClassMenu.EnumMenuApp.frmCashDefination;
                if (ClassSettings.CheckAccessUser(id))
                {

                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.RemovalCashSure", "از حذف صندوق مطمئن هستید ؟"), Lang.ChangLanguage("General.Confirm", "تأیید"), MessageBoxButton.YesNo,
                        MessageBoxImage.Asterisk) ==
                        MessageBoxResult.No)
                    {
                        return;
                    }

                    // Cash_For_Delete decides from codingSelectDelete whether the cash may be
                    // removed. A false result shows the warning and leaves everything unchanged.
                    bool checkCash = LoadOperation.Cash_For_Delete(codingSelectDelete);
                    if (checkCash == true)
                    {
                        // Only a cash that is not recycled and has that coding counts. If there is
                        // none, or if its coding row is missing or recycled, the method ends with
                        // no message and no change.
                        var cash = reposit.GetCash().Where(c => c.Cash_Coding == codingSelectDelete && c.Cash_Recycle == false).FirstOrDefault();

                        if (cash != null)
                        {
                            var Coding = reposit.GetCoding().Where(c => c.Coding_Recycle == false).Where(c => c.Coding_Coding == codingSelectDelete).FirstOrDefault();

                            if (Coding != null)
                            {
                                // The ID is captured before deletion so the log entry can still
                                // reference it.
                                int idCash = cash.Cash_ID;
                                ClassEditionTables classEditionTables = new ClassEditionTables();
                                // Removes the cash by its coding and the coding row by Coding_ID
                                // in one call. The message, log and list update follow only if
                                // this call returns without throwing.
                                classEditionTables.DeleteCash(cash.Cash_Coding, Coding.Coding_ID);
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashSuccessfullyRemoved", "صندوق با موفقییت حذف شد"), "", MessageBoxButton.OK);
                                ClassSettings _ClassSettings = new ClassSettings();
                                _ClassSettings.SaveLog((int)ClassMenu.EnumMenuApp.frmCashDefination, idCash);

                                var deleteCashVM1 = lstcash.Where(c => c.coding == codingSelectDelete).FirstOrDefault();
                                if (deleteCashVM1 != null)
                                {
                                    lstcash.Remove(deleteCashVM1);

                                    // lstcash is a plain List, so the ListView does not see the
                                    // removal on its own; setting ItemsSource to null and back
                                    // makes it rebuild its rows.
                                    lsvCash.ItemsSource = null;
                                    lsvCash.ItemsSource = lstcash;
                                }

                                // Returns the form to add mode. codingSelectDelete still holds the
                                // removed coding, but btnDelete is disabled, and that also blocks
                                // the delete shortcut until another row is double-clicked.
                                txtCashName.Clear();
                                txbCoding.Visibility = Visibility.Collapsed;
                                btnEdit.Visibility = Visibility.Collapsed;
                                btnNew.Visibility = Visibility.Collapsed;
                                btnDelete.IsEnabled = false;
                                cmbCoding.Visibility = Visibility.Visible;
                                btnAdd.Visibility = Visibility.Visible;
                                txtCashName.BorderBrush = new SolidColorBrush(Colors.Red);
                                txbCodingEdit.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "این صندوق به علت داشتن عملکرد قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        return;
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            CloseMethod();
        }

        private void CloseMethod()
        {
            try
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        public int idCashSave { get; set; }

        /// <summary>
        /// Moves the form into edit mode for the picked row. It shows Edit, New and the parent
        /// title, hides the parent picker and Add, enables Delete, and records the row's ID, index
        /// and coding for later calls.
        /// </summary>
        private void lsvCash_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double-click on empty space leaves SelectedIndex at -1 and changes nothing.
                if (lsvCash.SelectedIndex != -1)
                {
                    btnDelete.IsEnabled = true;
                    txbCodingEdit.Visibility = Visibility.Visible;
                    btnEdit.Visibility = Visibility.Visible;
                    btnNew.Visibility = Visibility.Visible;
                    cmbCoding.Visibility = Visibility.Collapsed;
                    btnAdd.Visibility = Visibility.Collapsed;
                    txtCashName.BorderBrush = new SolidColorBrush(Colors.LightGray);
                    cash select = lsvCash.SelectedItem as cash;
                    index = lsvCash.SelectedIndex;
                    cashIdSelect = select.IDCash;

                    cmbCurrencyUnit.Tag = select.CurrencyID;
                    // This is the cash's own coding record. Its Coding_Parent is then looked up,
                    // among codings that are not recycled, to show the parent's title; if either
                    // lookup fails, txbCodingEdit keeps its previous text.
                    AccountingDataContext.Coding prntCodingClass = reposit.GetCoding().Where(c => c.Coding_Coding == select.coding).FirstOrDefault();

                    codingSelectDelete = select.coding;

                    if (prntCodingClass != null)
                    {
                        AccountingDataContext.Coding codingClass =
                            reposit.GetCoding().Where(c => c.Coding_Coding == prntCodingClass.Coding_Parent  && c.Coding_Recycle == false).FirstOrDefault();
                        if (codingClass != null) txbCodingEdit.Text = codingClass.Coding_Title;
                    }

                    txtCashName.Text = select.NameCash;

                    // IsDefault is nullable, so null shows as unchecked.
                    chkIsDefault.IsChecked = (select.IsDefault == null ? false : select.IsDefault);

                    // Matches combo items by comparing the Tag text with the row's currency ID as
                    // text, e.g. Tag "3" with CurrencyID 3. With no match, the previous selection
                    // stays.
                    foreach (var item in cmbCurrencyUnit.Items)
                    {
                        if ((item as System.Windows.Controls.ComboBoxItem).Tag.ToString() == select.CurrencyID.ToString())
                        {
                            cmbCurrencyUnit.SelectedItem = item;
                            break;
                        }
                    }


                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Picks the first unused child coding under the parent chosen in ucAccountParent. It walks
        /// the sorted existing children upward from the first child number and stops at the first
        /// gap, or at one past the last child. Child numbers are built by appending digits to the
        /// parent as text: "01" for parents below 1000, "00001" for parents above 10000 and below
        /// 100000, and "0001" for parents above 1000000000 and below 10000000000. Any other parent,
        /// no selected parent, or an error returns 0.
        /// </summary>
        private long Cashcoding()
        {
            long lastTreeId = 0;
            try
            {
                if (ucAccountParent.SelectCoding != null && ucAccountParent.SelectCoding.ID > 0)
                {
                    cashCoding = ucAccountParent.SelectCoding.Coding;

                    List<long?> cashingCashPersonList = reposit.GetCoding()
                        .Where(w => w.Coding_Parent == cashCoding && w.Coding_Recycle != true).Select(s => s.Coding_Coding)
                        .OrderBy(o => o.Value).ToList();

                    if (cashingCashPersonList.Count <= 0 && cashCoding < 1000)
                    {
                        lastTreeId = long.Parse(cashCoding + "01");
                    }
                    else if (cashingCashPersonList.Count > 0 && cashCoding < 1000)
                    {
                        // Example: parent 101 with children 10101, 10102 and 10104. max starts at
                        // 10101 and reaches 10103 after two matches; 10104 differs, so lastTreeId
                        // becomes 10103, and the last-item check keeps 10103. With only 10101 and
                        // 10102, max ends at 10103, and that value is returned.
                        long max = long.Parse(cashCoding + "01");
                        foreach (var item in cashingCashPersonList)
                        {
                            if (item.Value == max)
                            {
                                max++;
                            }
                            else
                            {
                                lastTreeId = max;
                            }
                            // After a gap, max stops growing because later sorted items are all
                            // larger, so this assignment repeats the gap value. With no gap, it
                            // sets the number right after the last child.
                            if (item == cashingCashPersonList[cashingCashPersonList.Count - 1])
                            {
                                lastTreeId = max;
                            }
                        }
                    }
                    else if (cashingCashPersonList.Count <= 0 && cashCoding > 10000 && cashCoding < 100000)
                    {
                        // Example: parent 12345 with no children yields 1234500001.
                        lastTreeId = long.Parse(cashCoding + "00001");
                    }
                    else if (cashingCashPersonList.Count > 0 && cashCoding > 10000 && cashCoding < 100000)
                    {

                        long max1 = long.Parse(cashCoding + "00001");

                        // Same gap walk as the branch for parents below 1000, starting from parent
                        // followed by "00001".
                        foreach (var item in cashingCashPersonList)
                        {
                            if (item.Value == max1)
                            {
                                max1++;
                            }
                            else
                            {
                                lastTreeId = max1;
                            }
                            if (item == cashingCashPersonList[cashingCashPersonList.Count - 1])
                            {
                                lastTreeId = max1;
                            }
                        }
                    }
                    else if (cashingCashPersonList.Count <= 0 && cashCoding > 1000000000 && cashCoding < 10000000000)
                    {
                        // Example: parent 1010100001 with no children yields 10101000010001.
                        lastTreeId = long.Parse(cashCoding + "0001");
                    }
                    else if (cashingCashPersonList.Count > 0 && cashCoding > 1000000000 && cashCoding < 10000000000)
                    {
                        long max1 = long.Parse(cashCoding + "0001");

                        // Same gap walk, starting from parent followed by "0001".
                        foreach (var item in cashingCashPersonList)
                        {
                            if (item.Value == max1)
                            {
                                max1++;
                            }
                            else
                            {
                                lastTreeId = max1;
                            }
                            if (item == cashingCashPersonList[cashingCashPersonList.Count - 1])
                            {
                                lastTreeId = max1;
                            }
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return lastTreeId;
        }

        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                EditCash();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Requires frmCashEdition access and a name that is not blank. It proceeds only if
        /// cashIdSelect matches a cash record; otherwise it returns with no message.
        /// </summary>
        private void EditCash()
        {
            try
            {
                int id = (int)ClassMenu.EnumMenuApp.frmCashEdition;
                if (ClassSettings.CheckAccessUser(id))
                {
                    if (txtCashName.Text.Trim() != "")
                    {
                        AccountingDataContext.Cash cashEdit = reposit.GetCash().Where(c => c.Cash_ID == cashIdSelect).FirstOrDefault();
                        if (cashEdit != null)
                        {
                            int idSaveCash = cashEdit.Cash_ID;
                            // The cash's coding row, not recycled, must exist. If it does not,
                            // FirstOrDefault returns null, the property access throws, and the
                            // outer catch logs it before anything is saved.
                            int coding = reposit.GetCoding().Where(w => w.Coding_Coding == cashEdit.Cash_Coding && w.Coding_Recycle != true).FirstOrDefault().Coding_ID;
                            cashCoding = cashEdit.Cash_Coding;
                            cashEdit.Cash_Name = txtCashName.Text.Trim();
                            // Reads the currency ID back from the string Tag that load() put on
                            // the selected item.
                            int idcurrencyUnit =
                                Convert.ToInt32(
                                    (cmbCurrencyUnit.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag
                                        .ToString());
                            cashEdit.Cash_CurrencyUnit_ID = idcurrencyUnit;
                            cashEdit.Cash_IsDefault = chkIsDefault.IsChecked;
                            // SaveCash's result picks the path: above zero is success, and zero or
                            // less shows the repeated-name warning and leaves the form as it is.
                            // The literal 3 and DateTime.Now are passed through as given.
                            int st = new ClassEditionTables().SaveCash(cashEdit, idSaveCash, cashCoding, DateTime.Now, 3, coding);
                            if (st > 0)
                            {

                                ClassSettings _ClassSettings = new ClassSettings();
                                _ClassSettings.SaveLog((int)ClassMenu.EnumMenuApp.frmCashEdition, idSaveCash);
                                (lsvCash.Items[index] as cash).NameCash = cashEdit.Cash_Name;
                                (lsvCash.Items[index] as cash).CurrencyName = (cmbCurrencyUnit.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString();
                                (lsvCash.Items[index] as cash).CurrencyID = Convert.ToInt32((cmbCurrencyUnit.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString());
                                (lsvCash.Items[index] as cash).IsDefault = cashEdit.Cash_IsDefault;
                                (lsvCash.Items[index] as cash).IsDefaultShow = cashEdit.Cash_IsDefault == true ? "پیش فرض" : "";

                                // The row object at index was changed in place; Refresh redraws
                                // the view so the new name, currency and default label appear.
                                lsvCash.Items.Refresh();
                                txtCashName.Clear();
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditedCash", "صندوق مورد نظر ویرایش شد"), "", MessageBoxButton.OK);
                                txbCoding.Visibility = Visibility.Collapsed;
                                btnEdit.Visibility = Visibility.Collapsed;
                                btnNew.Visibility = Visibility.Collapsed;
                                cmbCoding.Visibility = Visibility.Visible;
                                btnAdd.Visibility = Visibility.Visible;
                                txtCashName.BorderBrush = new SolidColorBrush(Colors.Red);
                                btnDelete.IsEnabled = false;
                            }
                            else
                            {
                                csAsanMessageBox.Show("نام صندوق نمیتواند تکراری باشد.", "پیام", MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                        }
                    }

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void cmbCoding_DropDownClosed_1(object sender, EventArgs e)
        {
            // Closing the drop-down selects the second item whenever one exists; with one item or
            // none, the selection is unchanged.
            if (cmbCoding.Items.Count > 1)
                cmbCoding.SelectedIndex = 1;
        }



        private void btnNew_Click_1(object sender, RoutedEventArgs e)
        {
            NewCash();
        }

        /// <summary>
        /// Returns to add mode without touching the database. chkIsDefault and the parent picker
        /// keep their current values.
        /// </summary>
        private void NewCash()
        {
            btnDelete.IsEnabled = false;
            cashIdSelect = -1;
            btnEdit.Visibility = Visibility.Collapsed;
            btnNew.Visibility = Visibility.Collapsed;
            btnAdd.Visibility = Visibility.Visible;

            txtCashName.Text = "";
            cmbCurrencyUnit.SelectedIndex = 0;

            txbCodingEdit.Visibility = Visibility.Collapsed;

            cmbCoding.Visibility = Visibility.Visible;
        }

        private void txtCashName_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtCashName.Focus();
        }

        private void cmbCoding_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the drop-down, except when it is open and the search box inside
            // ucAccountParent has text; Space then passes through so it can be typed into the
            // search. Return moves focus to the next control.
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucAccountParent.txtSearchCoding.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        /// <summary>
        /// Asks the focused element to move focus forward in tab order. If nothing has focus, or
        /// the focused element is not a UIElement, nothing happens.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        #region KkeyboardShortcut
        /// <summary>
        /// Copies the current shortcut key labels from KeyboardShortcut into the hint text blocks.
        /// The edit hint shows PKSavePrint, the same operation ucCashs_PreviewKeyDown maps to
        /// EditCash.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbEditNext.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbCancel.Text = KeyboardShortcut.PKClose;
            txbNew.Text = KeyboardShortcut.PKNew;
        }

        #endregion
        private void UcCash_OnLoaded(object sender, RoutedEventArgs e)
        {
            shortcutKey();
            // Opening and at once closing the drop-down leaves it closed. WPF builds a ComboBox
            // popup's contents when it first opens, so this creates them before the user
            // interacts.
            cmbCoding.IsDropDownOpen = true;
            cmbCoding.IsDropDownOpen = false;
        }

        private void ucCashs_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets the shared KeyboardShortcut.KeyOperation from the pressed key, and
                // the switch reads that value. Each action runs only if its button is enabled.
                // Edit and New are hidden through Visibility, not disabled, so their shortcuts
                // still reach EditCash and NewCash in add mode, where EditCash acts only if
                // cashIdSelect matches a record.
                KeyboardShortcut.getKey((int)e.Key);
            

            switch (KeyboardShortcut.KeyOperation)
            {
                case KeyOperationM.PKSaveNew:
                    {
                        if (btnAdd.IsEnabled) SaveCash();
                        break;
                    }
                case KeyOperationM.PKSavePrint:
                    {
                        if (btnEdit.IsEnabled) EditCash();
                        break;
                    }
                case KeyOperationM.PKDelete:
                    {
                        if (btnDelete.IsEnabled) DeleteCash();
                        break;
                    }
                case KeyOperationM.PKClose:
                    {
                        if (btnCancel.IsEnabled) CloseMethod();
                        break;
                    }
                case KeyOperationM.PKNew:
                    {
                        if (btnNew.IsEnabled) NewCash();
                        break;
                    }

            }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, ""); 
            }
        }

    }

}
