/*
 * Implements a WPF user control for creating, editing and deleting a bank record. Each constructor
 * fills the currency and print combo boxes and loads a snapshot of all banks. It then switches the
 * layout between edit mode, which shows the delete button and a read-only coding text, and new
 * mode, which shows a coding drop-down preselected with a parent account. Deletion runs through a
 * permission check, a confirmation and a may-delete check. It then deletes the bank and its
 * coding, logs the operation, refreshes an optional bank list control and closes through the main
 * window. Bankcoding derives the next free child account code under the chosen parent. The
 * keyboard handlers move focus through the fields and map shortcut operations to SaveBank,
 * DeleteBank and CloseMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using System.Globalization;
using Design.Classes;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Editors;
using DevExpress.Data;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Repository;
using DataBase.GetFromDatabase;



namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    /// <summary>
    /// Interaction logic for ucBankDefinition.xaml
    /// </summary>
    public partial class ucBankDefinition : UserControl
    {
        /// <summary>
        /// Host panel handed in by the caller. The int constructor passes a new empty DockPanel
        /// here, and the ucBankEdit constructor leaves it unset.
        /// </summary>
        DockPanel dkpMain;
        TabControl tbcMain;
        string TabName;
        /// <summary>
        /// Id of the bank being edited, or null in new mode. The port and print lookups and
        /// DeleteBank match it against Bank_ID.
        /// </summary>
        int? bankID;
        /// <summary>
        /// Picks the layout the constructors build. True shows the delete button, the edit texts
        /// and the read-only coding text. False shows the coding drop-down and the save-and-next
        /// texts.
        /// </summary>
        bool Edit = false;
        ListView lsvBank;
        int indexlsv;
        public int idBankSave { get; set; }

        #region Autofac
        /// <summary>
        /// Optional bank list control, set only by the ucBankEdit constructor. DeleteBank calls its
        /// loadBank after a successful delete so the list drops the removed bank.
        /// </summary>
        ucBankEdit bankEdit;
        #endregion Autofac

        #region DefiningVariable

        /// <summary>
        /// Snapshot of all banks, taken in each constructor. The lookups by bankID in the
        /// constructors and in DeleteBank read this list, so they see the banks as they were when
        /// the control was built.
        /// </summary>
        List<Bank> LstBank = new List<Bank>();
        /// <summary>
        /// Currency items from the database followed by a trailing entry with Tag -1.
        /// cmbCurrency_SelectionChanged relies on that entry being the last item.
        /// </summary>
        List<ComboBoxItem> lstCurrencyUnit = new List<ComboBoxItem>();
        /// <summary>
        /// Print items plus a placeholder with Tag -1. cmbSetPrint shows them sorted by Tag, while
        /// the edit-mode lookup searches this unsorted list, which holds the same item instances,
        /// so the found item can be selected directly.
        /// </summary>
        List<ComboBoxItem> lstDefaultPrint = new List<ComboBoxItem>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Parent account code last read by Bankcoding. It starts at 0 and is overwritten on each
        /// call that has a valid parent selection.
        /// </summary>
        long? BankCoding = 0;
        /// <summary>
        /// Edit-mode entry point. It chains to the seven-argument DockPanel constructor with Edit
        /// true, a new empty DockPanel, no tab control or list view, a fixed tab title and index 0,
        /// so only the id decides which bank is shown.
        /// </summary>
        public ucBankDefinition(int id) :
            this(new DockPanel(), true, null, "ثبت، ویرایش و حذف بانک",id,null,0)
        {
        }


        #region RepositoryService (Class)

        RepositoryService reposit = new RepositoryService();
        #endregion

        #region BankOperationLoadAndSave (Class)

        /// <summary>
        /// Supplies Check_For_Delete, which DeleteBank consults before anything is removed.
        /// </summary>
        BankOperationSaveAndLoad LoadOperation = new BankOperationSaveAndLoad();
        #endregion

        #region CheckAccess
        bool IsEftetahieh = false;
        bool shortCut = false;
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Edit is not assigned in this constructor and keeps its initial false, so the else branch
        /// below is the one that sets up the layout: the coding drop-down with a preselected
        /// parent.
        /// </summary>
        public ucBankDefinition(DockPanel _dkpMain, bool _shortCut = false, bool _IsEftetahieh = false)
        {
            shortCut = _shortCut;
            // InitializeComponent has to run before LoadCurrency and LoadPrint, because they write
            // into combo boxes created from the XAML.
            InitializeComponent();
            IsEftetahieh = _IsEftetahieh;
            LoadCurrency();
            LoadPrint();
            try
            {
                dkpMain = _dkpMain;
                LstBank = reposit.GetBank().ToList();
                try
                {
                    if (Edit)
                    {
                        txbSaveEditContent.Text = "ویرایش و بعدی    ";
                        txbSaveEditContent.Tag = "General.EditAndClose";
                        txbSaveEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
                        txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
                        txbDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
                        btnDelete.Visibility = Visibility.Visible;
                        cmbCoing.Visibility = Visibility.Collapsed;
                        txbCoding.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        cmbCoing.Visibility = Visibility.Visible;
                        txbCoding.Visibility = Visibility.Collapsed;
                        try
                        {

                            // Takes Bank_Coding of the last bank in the order the repository
                            // returns them, and preselects that account's parent in the coding
                            // tree. LastOrDefault yields null when there are no banks or when the
                            // last bank has no coding, and either case leads to the fallback
                            // branch.
                            var lastParentAcc = reposit.GetBank().Select(s => s.Bank_Coding).ToList().LastOrDefault();

                            if (lastParentAcc != null)
                            {
                                // Only non-recycled codings are searched when finding the parent
                                // of the last bank's account.
                                var parentCoding = reposit.GetCoding().Where(w => w.Coding_Recycle == false && w.Coding_Coding == lastParentAcc.Value).Select(s => s.Coding_Parent).FirstOrDefault();
                                // If no tree item has that coding, SelectCoding becomes null and
                                // the next line throws. The catch below reports it, and the
                                // new-mode button texts after the catch are still set.
                                ucAccountParent.SelectCoding = (ucAccountParent.treeDevSearchCoding.ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.Coding == parentCoding).FirstOrDefault();
                                ucAccountParent.txbCodingName.Text = ucAccountParent.SelectCoding.Title + " " + ucAccountParent.SelectCoding.Coding;
                            }
                            else
                            {
                                // With no usable last bank, the parent defaults to the tree item
                                // whose Coding is 10102.
                                ucAccountParent.SelectCoding = (ucAccountParent.treeDevSearchCoding.ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.Coding == 10102).FirstOrDefault();
                                ucAccountParent.txbCodingName.Text = ucAccountParent.SelectCoding.Title + " " + ucAccountParent.SelectCoding.Coding;
                            }
                        }
                        catch (Exception ex)
                        {

                            SharedDLL.ClassExceptions.exeption(ex, "");
                        }

                        // New-mode texts and shortcut labels. The delete button is hidden because
                        // there is no saved bank to delete yet.
                        txbSaveEditContent.Text = "ذخیره و بعدی    ";
                        txbSaveEditContent.Tag = "General.SaveAndNext";
                        txbSaveEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                        txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
                        btnDelete.Visibility = Visibility.Collapsed;

                    }
                }
                catch (Exception ex)
                {

                    SharedDLL.ClassExceptions.exeption(ex, "");
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Minimal constructor that fills the combo boxes and loads the bank list but sets no mode,
        /// so texts, visibility and the coding preselection stay as the XAML defines them.
        /// </summary>
        public ucBankDefinition()
        {
            InitializeComponent();
            LoadCurrency();
            LoadPrint();
            try
            {
                LstBank = reposit.GetBank().ToList();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads the print choices, appends a placeholder with Tag -1 and binds them sorted by Tag,
        /// with the first item in that order selected.
        /// </summary>
        void LoadPrint()
        {
            try
            {
                lstDefaultPrint = new DataBase.LoadComboBoxes().LoadPrintInBankDefenition();
                lstDefaultPrint.Insert(lstDefaultPrint.Count, new System.Windows.Controls.ComboBoxItem() { Content = "انتخاب کنید", Tag = -1 });
                cmbSetPrint.ItemsSource = null;
                // OrderBy on the boxed Tag uses the default comparer, so the -1 placeholder sorts
                // ahead of items with larger integer tags, and SelectedIndex 0 then selects it.
                cmbSetPrint.ItemsSource = lstDefaultPrint.OrderBy(a => a.Tag);
                cmbSetPrint.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Main constructor. It stores the host context, loads the bank snapshot and then builds
        /// edit or new mode from _Edit. In edit mode it selects the saved port but leaves the print
        /// combo on its first item.
        /// </summary>
        public ucBankDefinition(DockPanel _dkpMain, bool _Edit, TabControl _tbcMain, string _TabName, int? _bankID, ListView _lsvBank, int _indexlsv)
        {
            InitializeComponent();
            LoadCurrency();
            LoadPrint();
            try
            {
                dkpMain = _dkpMain;
                Edit = _Edit;
                tbcMain = _tbcMain;
                TabName = _TabName;
                bankID = _bankID;
                lsvBank = _lsvBank;
                indexlsv = _indexlsv;
                LstBank = reposit.GetBank().ToList();
                try
                {
                    if (Edit)
                    {
                        txbSaveEditContent.Text = "ویرایش و بعدی    ";
                        txbSaveEditContent.Tag = "General.EditAndClose";
                        txbSaveEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
                        txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
                        txbDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
                        // Selects the port by index from the bank's Bank_PortNumber, or -1 for no
                        // selection when that is null. If _bankID matches no bank in the snapshot,
                        // FirstOrDefault yields null and the access throws, so the catch reports
                        // it and the rest of the edit-mode setup is skipped.
                        cmbPortNumber.SelectedIndex = LstBank.Where(w => w.Bank_ID == _bankID).FirstOrDefault().Bank_PortNumber ?? -1;
                        btnDelete.Visibility = Visibility.Visible;
                        cmbCoing.Visibility = Visibility.Collapsed;
                        txbCoding.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        cmbCoing.Visibility = Visibility.Visible;
                        txbCoding.Visibility = Visibility.Collapsed;
                        try
                        {

                            // Same parent preselection as in the DockPanel constructor: the last
                            // bank's parent, or coding 10102 when there is none.
                            var lastParentAcc = reposit.GetBank().Select(s => s.Bank_Coding).ToList().LastOrDefault();

                            if (lastParentAcc != null)
                            {

                                var parentCoding = reposit.GetCoding().Where(w => w.Coding_Recycle == false && w.Coding_Coding == lastParentAcc.Value).Select(s => s.Coding_Parent).FirstOrDefault();
                                ucAccountParent.SelectCoding = (ucAccountParent.treeDevSearchCoding.ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.Coding == parentCoding).FirstOrDefault();
                                ucAccountParent.txbCodingName.Text = ucAccountParent.SelectCoding.Title + " " + ucAccountParent.SelectCoding.Coding;
                            }
                            else
                            {
                                ucAccountParent.SelectCoding = (ucAccountParent.treeDevSearchCoding.ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.Coding == 10102).FirstOrDefault();
                                ucAccountParent.txbCodingName.Text = ucAccountParent.SelectCoding.Title + " " + ucAccountParent.SelectCoding.Coding;
                            }
                        }
                        catch (Exception ex)
                        {

                            SharedDLL.ClassExceptions.exeption(ex, "");
                        }

                        txbSaveEditContent.Text = "ذخیره و بعدی    ";
                        txbSaveEditContent.Tag = "General.SaveAndNext";
                        txbSaveEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                        txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
                        btnDelete.Visibility = Visibility.Collapsed;
                        btnDelete.Width = 0;

                    }
                }
                catch (Exception ex)
                {

                    SharedDLL.ClassExceptions.exeption(ex, "");
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Constructor used from the bank list control. It works like the seven-argument DockPanel
        /// constructor, but keeps _bankEdit for the refresh after a delete and, in edit mode, also
        /// restores the saved print choice.
        /// </summary>
        public ucBankDefinition(Design.DefinitionsWindows.fld_Definitions.fld_Bank.ucBankEdit _bankEdit, bool _Edit, TabControl _tbcMain, string _TabName, int? _bankID, ListView _lsvBank, int _indexlsv)
        {
            InitializeComponent();
            LoadCurrency();
            LoadPrint();
            try
            {
                bankEdit = _bankEdit;
                Edit = _Edit;
                tbcMain = _tbcMain;
                TabName = _TabName;
                bankID = _bankID;
                lsvBank = _lsvBank;
                indexlsv = _indexlsv;
                LstBank = reposit.GetBank().ToList();
                try
                {
                    if (Edit)
                    {
                        txbSaveEditContent.Text = "ویرایش و بعدی    ";
                        txbSaveEditContent.Tag = "General.EditAndClose";
                        txbSaveEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
                        txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
                        txbDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
                        cmbPortNumber.SelectedIndex = LstBank.Where(w => w.Bank_ID == _bankID).FirstOrDefault().Bank_PortNumber ?? -1;
                        // The print item is found by its Tag matching the saved print id, or -1
                        // when null, which selects the placeholder entry.
                        var printId = LstBank.Where(a => a.Bank_ID == _bankID).FirstOrDefault().Bank_PrintID ?? -1;
                        // Tags are compared as strings, so a boxed int or a string tag both match.
                        // For example, print id 3 matches Tag 3 or "3". With no match,
                        // SelectedItem becomes null.
                        cmbSetPrint.SelectedItem = lstDefaultPrint.Where(w => Convert.ToString(w.Tag) == printId.ToString()).FirstOrDefault();
                        btnDelete.Visibility = Visibility.Visible;
                        cmbCoing.Visibility = Visibility.Collapsed;
                        txbCoding.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        cmbCoing.Visibility = Visibility.Visible;
                        txbCoding.Visibility = Visibility.Collapsed;
                        try
                        {

                            // Same last-bank parent lookup as above, with coding 10102 as the
                            // fallback.
                            var lastParentAcc = reposit.GetBank().Select(s => s.Bank_Coding).ToList().LastOrDefault();

                            if (lastParentAcc != null)
                            {

                                var parentCoding = reposit.GetCoding().Where(w => w.Coding_Recycle == false &&
                    w.Coding_Coding == lastParentAcc.Value).Select(s => s.Coding_Parent).FirstOrDefault();
                                ucAccountParent.SelectCoding = (ucAccountParent.treeDevSearchCoding.ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.Coding == parentCoding).FirstOrDefault();
                                ucAccountParent.txbCodingName.Text = ucAccountParent.SelectCoding.Title + " " + ucAccountParent.SelectCoding.Coding;
                            }
                            else
                            {
                                ucAccountParent.SelectCoding = (ucAccountParent.treeDevSearchCoding.ItemsSource as List<SharedDLL.fld_ControlClass.csCoding>).Where(w => w.Coding == 10102).FirstOrDefault();
                                ucAccountParent.txbCodingName.Text = ucAccountParent.SelectCoding.Title + " " + ucAccountParent.SelectCoding.Coding;
                            }
                        }
                        catch (Exception ex)
                        {

                            SharedDLL.ClassExceptions.exeption(ex, "");
                        }

                        txbSaveEditContent.Text = "ذخیره و بعدی    ";
                        txbSaveEditContent.Tag = "General.SaveAndNext";
                        txbSaveEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                        txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
                        btnDelete.Visibility = Visibility.Collapsed;
                        btnDelete.Width = 0;

                    }
                }
                catch (Exception ex)
                {

                    SharedDLL.ClassExceptions.exeption(ex, "");
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region LoadCurrency
        /// <summary>
        /// Rebuilds the currency list from the database and appends the new-entry item with Tag -1
        /// at the end. It runs at construction and again after the add-currency dialog. Setting
        /// SelectedIndex to 0 can raise cmbCurrency_SelectionChanged, which ignores index 0
        /// whenever at least one real currency exists.
        /// </summary>
        void LoadCurrency()
        {
            try
            {
                lstCurrencyUnit = new DataBase.LoadComboBoxes().LoadCurrancy();
                lstCurrencyUnit.Insert(lstCurrencyUnit.Count, new System.Windows.Controls.ComboBoxItem() { Content = "جدید", Tag = -1 });
                cmbCurrency.ItemsSource = null;
                cmbCurrency.ItemsSource = lstCurrencyUnit;
                cmbCurrency.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }
        #endregion   
        #region PreviewTextInput

        /// <summary>
        /// Accepts typed text only if Convert.ToInt32 can parse it. Anything else is swallowed by
        /// setting Handled. For example, "7" passes, while "a" or "-" is rejected.
        /// </summary>
        private void txtAccountNumber_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    Convert.ToInt32(e.Text);

                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        #region GotFocusInputEn,Fa

        private void txtBankName_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the Windows input language to the culture with LCID 1065, Persian,
                // while the bank name has focus. txtWebSite_GotFocus_1 switches it to en-US
                // instead.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(CultureInfo.GetCultureInfo(1065));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtWebSite_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(CultureInfo.GetCultureInfo("en-US"));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region btnMethod
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveBank();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        #region CloseMethod
        /// <summary>
        /// Closes this control through the main window's closeWin. Cancel, a successful delete and
        /// the close shortcut all end here.
        /// </summary>
        void CloseMethod()
        {
            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
        }
        #endregion

        #region Bankcoding
        /// <summary>
        /// Returns the first free child account code under the parent chosen in ucAccountParent. It
        /// returns 0 when no parent with a positive ID is selected, when the parent lies outside
        /// the handled ranges, or when a lookup throws. Parents below 1000 get the suffix "01",
        /// parents between 10000 and 100000 get "00001", and parents between 1000000000 and
        /// 10000000000 get "0001". Parents from 1000 to 10000, from 100000 to 1000000000, or from
        /// 10000000000 up fall through and give 0.
        /// </summary>
        long Bankcoding()
        {
            long DefaultValue = 0;

            try
            {

                if (ucAccountParent.SelectCoding != null && ucAccountParent.SelectCoding.ID > 0)
                {
                    BankCoding = ucAccountParent.SelectCoding.Coding;

                    // Children are the codings whose Coding_Parent is the parent, sorted
                    // ascending. Recycled codings are not filtered out here, so their codes count
                    // as taken.
                    var secondAccountCodings = reposit.GetCoding().Where(w => w.Coding_Parent == BankCoding).Select(s => s.Coding_Coding).ToList().OrderBy(o => o.Value).Select(o => o.Value).ToList();

                    // A parent with no children gets the parent followed by the suffix. For
                    // example, parent 101 gives 10101.
                    if (secondAccountCodings.Count <= 0 && BankCoding < 1000)
                    {
                        DefaultValue = long.Parse(BankCoding.ToString() + "01");

                    }
                    else if (secondAccountCodings.Count > 0 && BankCoding < 1000)
                    {
                        var x = long.Parse(BankCoding.ToString() + "01");
                        // x starts at the first possible code and climbs while each sorted child
                        // equals it, so the first child that differs leaves x at a gap. For
                        // example, parent 101 with children 10101, 10102 and 10104: x goes from
                        // 10101 to 10102 to 10103, then 10104 differs and sets 10103.
                        foreach (var s in secondAccountCodings)
                        {
                            if (s == x)
                                // Add one if the value is equal to the higher value
                                x += 1;
                            else
                                DefaultValue = x;

                            // The last child always sets DefaultValue to the current x. With
                            // children 10101 and 10102 only, this returns 10103, the code after
                            // the highest.
                            if (s == secondAccountCodings[secondAccountCodings.Count - 1])
                                DefaultValue = x;
                        }
                    }
                    else if (secondAccountCodings.Count <= 0 && BankCoding > 10000 && BankCoding < 100000)
                    {
                        // Five-digit parent with no children. For example, parent 10101 gives
                        // 1010100001.
                        DefaultValue = long.Parse(BankCoding.ToString() + "00001");
                    }
                    else if (secondAccountCodings.Count > 0 && BankCoding > 10000 && BankCoding < 100000)
                    {
                        // Same gap search as above with the five-digit suffix. For example,
                        // children 1010100001 and 1010100002 lead to 1010100003.
                        var x = long.Parse(BankCoding.ToString() + "00001");
                        foreach (var s in secondAccountCodings)
                        {
                            if (s == x)
                                // Add one if the value is equal to the higher value
                                x += 1;
                            else
                                DefaultValue = x;

                            if (s == secondAccountCodings[secondAccountCodings.Count - 1])
                                DefaultValue = x;
                        }
                    }
                    else if (secondAccountCodings.Count <= 0 && BankCoding > 1000000000 && BankCoding < 10000000000)
                    {
                        // Ten-digit parent with no children. For example, parent 1010100001 gives
                        // 10101000010001.
                        DefaultValue = long.Parse(BankCoding.ToString() + "0001");
                    }
                    else if (secondAccountCodings.Count > 0 && BankCoding > 1000000000 && BankCoding < 10000000000)
                    {
                        // Same gap search with the four-digit suffix, returning the first code not
                        // taken by a sorted child.
                        var x = long.Parse(BankCoding.ToString() + "0001");
                        foreach (var s in secondAccountCodings)
                        {
                            if (s == x)
                                // Add one if the value is equal to the higher value
                                x += 1;
                            else
                                DefaultValue = x;

                            if (s == secondAccountCodings[secondAccountCodings.Count - 1])
                                DefaultValue = x;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return DefaultValue;
        }
        #endregion

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                CloseMethod();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #region DeleteBank
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteBank();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Deletes the bank in bankID after three gates in order: access right 304, a confirmation
        /// naming txtBankName, and Check_For_Delete for the bank and its account code. If allowed,
        /// it finds the bank in the LstBank snapshot and its coding row, then deletes both. Only on
        /// a positive result does it log operation 304, show success, refresh bankEdit if set and
        /// close.
        /// </summary>
        void DeleteBank()
        {
            try
            {
                int i = -1;
                if (!DataBase.ClassSettings.CheckAccessUser(304))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                // Only an explicit No answer stops the delete here.
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(string.Format( Lang.ChangLanguage("Message.ExcludingBank", "از حذف بانک ") + " {0} " + Lang.ChangLanguage("Message.AreYouSure", " مطمئن هستید ؟"), txtBankName.Text),
                         Lang.ChangLanguage("General.OK", "تایید"), System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
                    return;

                // The account code is read from the repository rather than from the LstBank
                // snapshot.
                var accountCode = reposit.GetBank().Where(w => w.Bank_ID == bankID).Select(s => s.Bank_Coding).FirstOrDefault();

                var eftetahieCheck = LoadOperation.Check_For_Delete(bankID, accountCode);

                // When Check_For_Delete returns false, a warning is shown and nothing is deleted.
                if (eftetahieCheck)
                {
                    var query = LstBank.Where(c => c.Bank_ID == bankID).FirstOrDefault();
                    if (query != null)
                    {
                        // A bank with no coding is looked up as code 0. If no coding row is found,
                        // i stays -1 and the method ends with no message and no close.
                        var bankCoding = reposit.GetCoding(query.Bank_Coding ?? 0);
                    if (bankCoding != null)
                    {
                        i = new DataBase.SaveToDatabase.InsertEditBank().DeleteBank(query.Bank_Coding, bankCoding.Coding_ID);
                    }
                    if (i > 0)
                    {

                        new DataBase.ClassSettings().SaveLog(304, query.Bank_ID);
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankSuccessfullyRemoved","بانک مورد نظر با موفقیت حذف شد"), Lang.ChangLanguage("Message.Warning", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                        if (bankEdit != null)
                            bankEdit.loadBank();
                        CloseMethod();
                    }
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotRemovedPerformance", "این بانک به دلیل داشتن عملکرد قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        #region GotFocus

        private void txtBankName_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtBankName.Focus();
        }
        #endregion

        #region PreviewKeyDown Control
        #region txtBankName_PreviewKeyDown
        /// <summary>
        /// Tab or Enter goes to the parent-coding drop-down in new mode, opening it and focusing
        /// its search box, or to txtBranch in edit mode, where the drop-down is collapsed. Handled
        /// stops WPF's own Tab traversal.
        /// </summary>
        private void txtBankName_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (cmbCoing.Visibility == Visibility.Visible)
                {
                    cmbCoing.IsDropDownOpen = true;
                    ucAccountParent.txtSearchCoding.Focus();
                }
                else
                    txtBranch.Focus();

                e.Handled = true;

            }
            else if (e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }

        }
        /// <summary>
        /// Moves focus to the next element in tab order from whatever has keyboard focus. If the
        /// focused element is not a UIElement, for example when nothing is focused, nothing
        /// happens.
        /// </summary>
        void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement UIElementD = Keyboard.FocusedElement as UIElement;
                if (UIElementD != null)
                {
                    UIElementD.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Mirror of GoToNextTab that moves focus in the Previous direction.
        /// </summary>
        void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement UIElementD = Keyboard.FocusedElement as UIElement;
                if (UIElementD != null)
                {
                    UIElementD.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region txt_PreviewKeyDown
        /// <summary>
        /// Shared field handler: Enter and Down move forward, Up moves back, and other keys pass
        /// through unchanged.
        /// </summary>
        private void txt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region cmbCoing_DropDownClosed
        /// <summary>
        /// Closing the coding drop-down, by picking or by dismissing, moves focus on to the next
        /// field.
        /// </summary>
        private void cmbCoing_DropDownClosed(object sender, EventArgs e)
        {
            GoToNextTab();
        }
        #endregion
        #region cmbCoing_PreviewKeyDown
        /// <summary>
        /// Space toggles the drop-down, but while it is open and the search box has text, Space is
        /// left alone so it can be typed into the search. Enter, Down and Up move focus only while
        /// the drop-down is closed, so inside the open list those keys still reach the tree.
        /// </summary>
        private void cmbCoing_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Space)
            {
                if ((sender as System.Windows.Controls.ComboBox).IsDropDownOpen)
                {
                    if (ucAccountParent.txtSearchCoding.Text == "")
                    {
                        (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                if (!cmbCoing.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Down)
            {
                if (!cmbCoing.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Up)
            {
                if (!cmbCoing.IsDropDownOpen)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
        }
        #endregion
        #region txtBranch_PreviewKeyDown
        private void txtBranch_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                // Up from the branch field returns to the coding picker by opening it and focusing
                // its search box, the reverse of Tab from the bank name.
                cmbCoing.IsDropDownOpen = true;

                ucAccountParent.txtSearchCoding.Focus();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {

                GoToNextTab();
                e.Handled = true;
            }
        }
        #endregion
        #region cmbCurrency_SelectionChanged
        /// <summary>
        /// Picking the last item, the entry LoadCurrency appends, opens the add-currency dialog if
        /// the user has right 388. The Count &gt; 1 test means a list holding only that entry never
        /// triggers it.
        /// </summary>
        private void cmbCurrency_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbCurrency.Items.Count > 1 && cmbCurrency.SelectedIndex == (cmbCurrency.Items.Count) - 1)
                {
                    int access = 388;
                    if (DataBase.ClassSettings.CheckAccessUser(access))
                    {
                        Design.DefinitionsWindows.fld_Definitions.fld_People.winAddCurrencyUnit currencyUnit = new Design.DefinitionsWindows.fld_Definitions.fld_People.winAddCurrencyUnit(lstCurrencyUnit);
                        currencyUnit.ShowDialog();
                        // The list is rebuilt so a newly added currency appears. If the dialog
                        // reports a saved id, that currency is selected by parsing each item's Tag
                        // as an int; otherwise the first item is selected. Operation 166 is logged
                        // in both cases.
                        LoadCurrency();
                        if (currencyUnit.idCurrencySave > 0)
                        {
                            cmbCurrency.SelectedItem = ((cmbCurrency.ItemsSource as List<System.Windows.Controls.ComboBoxItem>)).Where(w=>int.Parse( w.Tag.ToString())== currencyUnit.idCurrencySave).FirstOrDefault();
                        }
                        else
                            cmbCurrency.SelectedIndex = 0; 
                        new DataBase.ClassSettings().SaveLog(166, 0);
                    }
                    else
                    {
                        // Without access the message is shown and the selection stays on the last
                        // entry.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }

                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
        /// <summary>
        /// Opens and then closes the coding drop-down in one step when it loads, so its final state
        /// is closed.
        /// </summary>
        private void cmbCoing_Loaded(object sender, RoutedEventArgs e)
        {
            cmbCoing.IsDropDownOpen = true;
            cmbCoing.IsDropDownOpen = false;
        }
        #endregion
        #region KeyShortCut

        private void ucBankSefinitions_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores the operation for the pressed key in
                // KeyboardShortcut.KeyOperation, which the switch then reads.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    // EditClose and SaveNext both call SaveBank. Delete acts only while btnDelete
                    // is visible, which the constructors set only in edit mode. close goes through
                    // CloseMethod.
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.EditClose: SaveBank();
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveNext: SaveBank(); break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Delete:
                        if (btnDelete.Visibility == Visibility.Visible)
                            DeleteBank(); break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.close: CloseMethod(); break;

                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        #endregion
        #region MyRegion

        private void ucBankSefinitions_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
