/*
 * Runs a quick "define a person" form: the user picks an optional parent person, gets or types a
 * child code under that parent, fills in name and phone fields, and chooses a parent accounting
 * coding. The constructor calls NewMethod, which fills the combos and preselects pickers, then
 * CheckSetting, which applies the configured defaults; OnLoaded checks access and opens each
 * drop-down once. Closing the parent-person combo writes the parent's code into lblCustomerCode1,
 * and that label is then the shared prefix read by input filtering, padding, auto-code generation
 * and saving. SaveCustomer validates, rejects duplicates, builds a Customer, copies the parent's
 * user access, and hands everything to SaveCustomerProfile. A static field remembers the chosen
 * parent so the next "save and new" instance starts under it.
 */
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using GartevelMessageBox = SharedDLL.GartevelMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucFastDefinePeople.xaml
    /// </summary>
    public partial class ucFastDefinePeople : UserControl
    {
        RepositoryService reposit = new RepositoryService();

        /// <summary>
        /// Holds the raw return value of the last SaveCustomerProfile call. It stays 0 until a save
        /// gets past every check and reaches the insert.
        /// </summary>
        public int idCustomerSave { get; set; }

        /// <summary>
        /// Passed unchanged to SaveCustomerProfile as the float coding details. No code in this
        /// control adds to it, so the profile always receives an empty list from here.
        /// </summary>
        List<csPrimeryFloatCodingDetail> _lstfload = new List<csPrimeryFloatCodingDetail>();

        /// <summary>
        /// 1 while the simple account picker is shown and 2 while the tree picker is shown. Only
        /// the two radio-button handlers change it, and only when setting 448 has not locked the
        /// tree picker.
        /// </summary>
        int typecoding = 1;

        /// <summary>
        /// Set to true by NewMethod when setting 448's bool value is true. After that, the radio
        /// handlers no longer switch pickers, and the tree picker stays visible.
        /// </summary>
        bool ShowTypeAccounting = false;

        /// <summary>
        /// Chooses how MethodClose closes the form: through the main window's closeWin when false,
        /// or by closing the enclosing Window when true.
        /// </summary>
        bool IsFastFactor = false;
        /// <summary>
        /// Set by cmbAccountingParent_DropDownClosed when a top-level accounting group is chosen in
        /// coding mode, and read by CheckErrortypes to block saving.
        /// </summary>
        bool IsCodingParent = false;
        /// <summary>
        /// Item lists behind the type and group combos. They are rebuilt with their placeholder
        /// items on each load and handed to the add-type and add-group dialogs.
        /// </summary>
        private List<ComboBoxItem> lstCustomerType = new List<ComboBoxItem>();
        private List<ComboBoxItem> lstCustomerGroup = new List<ComboBoxItem>();
        private List<ComboBoxItem> lstAccountType = new List<ComboBoxItem>();
        private List<ComboBoxItem> lstAccountGroup = new List<ComboBoxItem>();

        /// <summary>
        /// Used for the configured customer coding in LoadPage and for both duplicate checks in
        /// SaveCustomer.
        /// </summary>
        private CustomerOperationSaveAndLoad LoadOperation = new CustomerOperationSaveAndLoad();
        /// <summary>
        /// User-facing texts go through Lang.ChangLanguage with a key and a default Persian text.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
     


        /// <summary>
        /// Passed to SaveCustomerProfile. Nothing in this control changes it from 0.
        /// </summary>
        private long? ashkhasCoding = 0;



        /// <summary>
        /// The default arguments make this the constructor that "save and new" uses. A non-empty
        /// _Mobile prefills the mobile box after the pickers and combos have been set up.
        /// </summary>
        public ucFastDefinePeople(bool _IsFastFactor=false, string _Mobile="")
        {
            InitializeComponent();
            // Must come after InitializeComponent, because NewMethod and LoadPage read and set the
            // named controls and the hosted picker controls.
            NewMethod(_IsFastFactor);


            //اگر تیک نمایش در حسابداری فعال بود نمایش داده بشه
            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions()
               .CheckOption_BooleanValue(1512))
            {
                rdbCoding.Visibility = Visibility.Visible;
            }

            if (_Mobile != "")
                txtMobile.Text = _Mobile;

            // Runs last, so the defaults from settings 90 to 92 are applied after LoadPage's
            // preselection and after the parent prefix has been computed.
            CheckSetting();
        }
        /// <summary>
        /// Only prefills the phone or mobile box and the last name. Unlike the other constructor,
        /// it calls neither NewMethod nor CheckSetting, so the combos and pickers are not loaded
        /// here. A null _TellNumber makes StartsWith throw, and the catch only logs it.
        /// </summary>
        public ucFastDefinePeople(string _TellNumber, string _fullName)
        {
            try
            {
                InitializeComponent();
                // A number starting with "09" is treated as a mobile; anything else goes to the
                // phone box.
                if (_TellNumber.StartsWith("09"))
                {
                    txtMobile.Text = _TellNumber;
                    // The whole name goes into the last-name box, the one name field SaveCustomer
                    // requires. A null name becomes an empty string.
                    txtLastName.Text = _fullName ?? "";
                }
                else
                {
                    txtTell.Text = _TellNumber;
                    txtLastName.Text = _fullName ?? "";
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Applies three general settings in turn: 90 (int value) preselects a parent person, 91 (a
        /// string holding a number) a tree-picker account, and 92 a simple-picker account. Each is
        /// skipped when missing or not positive, and focus then goes to the last name.
        /// </summary>
        private void CheckSetting()
        {
            try
            {
                // The int value is passed to TreeDevSelectCustomer, which NewMethod also calls
                // with a Customer_ID, so it is used as a person id.
                SettingsGeneral AshkhasCoding = new DataBase.ClassSettings().GetGeneralSetting(90);
                if (AshkhasCoding != null && AshkhasCoding.SettingsGeneral_intValue > 0)
                {
                    // A non-null result means the person was found in the picker. Only then is the
                    // parent combo moved to its search item.
                    if (ucParentCustomer.TreeDevSelectCustomer((int)AshkhasCoding.SettingsGeneral_intValue) != null)
                    {
                        // Same open/close cycle, so the hosted person search exists before the
                        // configured default parent (setting 90) is shown as index 1.
                        cmbParentNum.IsDropDownOpen = true;
                        cmbParentNum.IsDropDownOpen = false;
                        cmbParentNum.SelectedIndex = 1;
                    }
                }
                SettingsGeneral ashkhasAccount = new DataBase.ClassSettings().GetGeneralSetting(91);
                long LongCoding = 0;
                // TryParse leaves 0 for a missing or non-numeric setting, and 0 skips the
                // preselection.
                long.TryParse(ashkhasAccount?.SettingsGeneral_StringValue, out LongCoding);
                if (LongCoding > 0)
                {
                    // Item 1 of the tree-account combo is selected only when the tree picker
                    // reports that it found the coding.
                    if (ucParentAccount.SelectTreeGridWithCoding(LongCoding) != null)
                        cmbAccountingParent.SelectedIndex = 1;
                }
                SettingsGeneral Ashkhas3Coding = new DataBase.ClassSettings().GetGeneralSetting(92);
                long LongCoding3 = 0;
                long.TryParse(Ashkhas3Coding?.SettingsGeneral_StringValue, out LongCoding3);
                if (LongCoding3 > 0)
                {
                    // Unlike the two settings above, the result of the simple picker's search is
                    // not checked, and the combo's index is left as it is.
                    ucSimpleParentAccount.SelectListWithCoding(LongCoding3);
                }
                txtLastName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Fills the combos and pickers, ticks auto code, reads setting 448, restores a parent
        /// remembered by the previous save, and finally runs the parent combo's close handler once
        /// so the prefix and auto code match the current parent.
        /// </summary>
        void NewMethod(bool _IsFastFactor)
        {
            LoadPage();
            // Ticks the box again after LoadPage. A change to ticked raises the Checked handler,
            // which asks GetAutoCode for a code.
            chkAuto.IsChecked = true;

            IsFastFactor = _IsFastFactor;

            // When setting 448's bool value is true, the tree account picker replaces the simple
            // one for the life of this form.
            SettingsGeneral s = new DataBase.GetFromDatabase.GetCodeConfig().LoadGeneralSettingCodeTheme(448);
            if (s != null)
            {
                if (s.SettingsGeneral_boolValue == true)
                {
                    ShowTypeAccounting = true;
                    cmbAccountingParent.Visibility = Visibility.Visible;
                    cmbSimpleAccountingParent.Visibility = Visibility.Collapsed;
                }
            }

            // A positive value is the Customer_ID that SaveCustomer stored when the previous form
            // was saved with a parent. It is cleared to 0 on saves without a parent.
            if (ClassDataBaseGartevel7.CustomerHeaderTemp > 0)
            {
                cmbParentNum.SelectedIndex = 1;

                // The remembered id is first looked up in the picker's loaded customer list, so
                // TreeDevSelectCustomer is asked only for a person that is present there.
                var cusitem2 = ucParentCustomer.lstAllCustomer.Where(w => w.Customer_ID == ClassDataBaseGartevel7.CustomerHeaderTemp).FirstOrDefault();
                if (cusitem2 != null)
                {
                    var cusitem = ucParentCustomer.TreeDevSelectCustomer(cusitem2.Customer_ID);
                }
                cmbParentNum.SelectedIndex = 1;
            }

            // Called directly with null arguments, so the label prefix and the auto code are
            // computed as if the user had just closed the parent combo.
            cmbParentNum_DropDownClosed(null, null);
        }

        /// <summary>
        /// Fills the group and type combos, then preselects a parent account in both pickers. If no
        /// customer coding is configured, it falls back to coding 10401 or 1040400001. Any
        /// exception ends the method without a message, which also skips the remaining steps,
        /// including the final auto-code tick.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                LoadcmbCustomerGroup();
                LoadcmbCustomerType();
                cmbCustomerGroup.Focus();
                // A non-null value is the coding searched for in both picker lists. Null sends
                // control to the fallback branch.
                long? Select_Code = LoadOperation.List_Fill_Coding_Customer();
                if (Select_Code != null)
                {

                    // Preselects the configured customer coding in both pickers. The simple picker
                    // falls back to its first entry when that coding is absent.
                    ucParentAccount.SelectCoding = (ucParentAccount.treeDevSearchCoding.ItemsSource as List<csCoding>).Where(w => w.Coding == Select_Code).FirstOrDefault();
                    // The picker text is the title, a space, then the coding number; for example,
                    // coding 10401 with title T shows "T 10401".
                    if (ucParentAccount.SelectCoding != null)
                        ucParentAccount.txbCodingName.Text = ucParentAccount.SelectCoding.Title + " " + ucParentAccount.SelectCoding.Coding;

                    //در حسابداری ساده
                    ucSimpleParentAccount.SelectCodingSimple = (ucSimpleParentAccount.lsvAccounting.ItemsSource as List<csCoding>).Where(w => w.Coding == Select_Code).FirstOrDefault();
                    if (ucSimpleParentAccount.SelectCodingSimple != null)
                        ucSimpleParentAccount.txbCodingName.Text = ucSimpleParentAccount.SelectCodingSimple.Title + " " + ucSimpleParentAccount.SelectCodingSimple.Coding;
                    else
                    {
                        ucSimpleParentAccount.SelectCodingSimple = (ucSimpleParentAccount.lsvAccounting.ItemsSource as List<csCoding>).FirstOrDefault();
                        if (ucSimpleParentAccount.SelectCodingSimple != null)
                        {
                            ucSimpleParentAccount.txbCodingName.Text = ucSimpleParentAccount.SelectCodingSimple.Title + " " + ucSimpleParentAccount.SelectCodingSimple.Coding;
                        }
                    }

                }
                else
                {
                    // When no customer coding is configured, the default parent account is 10401
                    // if it exists, otherwise 1040400001.
                    var select2 = (ucParentAccount.treeDevSearchCoding.ItemsSource as List<csCoding>).Where(w => w.Coding == 10401).FirstOrDefault() != null ?
                        (ucParentAccount.treeDevSearchCoding.ItemsSource as List<csCoding>).Where(w => w.Coding == 10401).FirstOrDefault() :
                         (ucParentAccount.treeDevSearchCoding.ItemsSource as List<csCoding>).Where(w => w.Coding == 1040400001).FirstOrDefault();

                    // If neither fallback coding exists, select2 is null here, and the next line
                    // throws into the silent catch.
                    ucParentAccount.SelectCoding = select2;
                    ucParentAccount.txbCodingName.Text = select2.Title + " " + select2.Coding;

                    var select3 = (ucSimpleParentAccount.lsvAccounting.ItemsSource as List<csCoding>).Where(w => w.Coding == 10401).FirstOrDefault() !=
                        null ? (ucSimpleParentAccount.lsvAccounting.ItemsSource as List<csCoding>).Where(w => w.Coding == 10401).FirstOrDefault()
                        : (ucSimpleParentAccount.lsvAccounting.ItemsSource as List<csCoding>).Where(w => w.Coding == 1040400001).FirstOrDefault();
                    //در حسابداری ساده
                    ucSimpleParentAccount.SelectCodingSimple = select3;
                    ucSimpleParentAccount.txbCodingName.Text = select3.Title + " " + select3.Coding;
                }

                // Leaves auto code ticked, so the code box holds a generated code once loading
                // finishes.
                chkAuto.IsChecked = true;
            }
            catch (Exception EX)
            {
            }
        }

        /// <summary>
        /// Builds the group list as a "select" placeholder, then the stored groups, then a "new"
        /// item, both placeholders tagged -1. For example, three groups give five items: 0 is
        /// select, 1 to 3 are groups, and 4 is new. SaveCustomer and
        /// cmbCustomerGroup_DropDownClosed rely on this layout.
        /// </summary>
        public void LoadcmbCustomerGroup()
        {
            try
            {
                lstCustomerGroup = new LoadComboBoxes().LoadCustomerGroup();
                lstCustomerGroup.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstCustomerGroup.Insert(lstCustomerGroup.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                // Clearing the source first makes the combo drop its old items before the rebuilt
                // list is bound.
                cmbCustomerGroup.ItemsSource = null;
                cmbCustomerGroup.ItemsSource = lstCustomerGroup;
                // Starts on the "select" placeholder, which SaveCustomer turns into a null group.
                cmbCustomerGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the type list as the stored types followed by a single "new" item tagged -1, with
        /// no "select" placeholder. For example, two types give items 0 and 1 for the types and 2
        /// for "new". Index 0 is selected by default, and any failure is swallowed without a
        /// message.
        /// </summary>
        public void LoadcmbCustomerType()
        {
            try
            {
                // The previous list is replaced, so the add-type dialog always receives the
                // current items.
                lstCustomerType = new LoadComboBoxes().LoadCustomerType();
                lstCustomerType.Insert(lstCustomerType.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                cmbCustomerType.ItemsSource = null;
                cmbCustomerType.ItemsSource = lstCustomerType;
                cmbCustomerType.SelectedIndex = 0;
            }

            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Recomputes MaxLength on every keystroke, because the prefix in lblCustomerCode1 can
        /// change whenever the parent combo closes.
        /// </summary>
        private void txtCustomerCode_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
                if (lblCustomerCode1.Content != null)
                {
                    // A 12-character prefix allows a 6-digit child part, and any other prefix
                    // allows 3. Without a prefix, the first digit typed into an empty box must be
                    // 1–9, so a top-level code cannot start with 0. Anything that does not parse
                    // as an integer is rejected by the catch.
                    if (lblCustomerCode1.Content.ToString().Length == 12)
                        txtCustomerCode.MaxLength = 6;
                    else
                        txtCustomerCode.MaxLength = 3;
                }
                else
                {
                    // With no prefix, a top-level code is limited to three digits, which matches
                    // the 101–999 range that the lost-focus check enforces.
                    txtCustomerCode.MaxLength = 3;
                    if (!(txtCustomerCode.Text.Length > 0))
                    {
                        if (!(Convert.ToInt32(e.Text.Substring(0, 1)) > 0))
                            e.Handled = true;
                    }
                }
            }
            catch
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Unticks auto code and empties the child part on any change. Setting SelectedIndex inside
        /// the handler raises it again: with three items, a pick of 1 settles on 2; with any other
        /// count, a pick of 1 falls back to 0, and the re-entry then clears the prefix.
        /// </summary>
        private void cmbParentNum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Unticking raises chkAuto_Unchecked, which also clears the code box.
                chkAuto.IsChecked = false;
                txtCustomerCode.Text = "";
                if (cmbParentNum.SelectedIndex == 0)
                {
                    lblCustomerCode1.Content = null;
                    return;
                }

                if (cmbParentNum.Items.Count == 3)
                    cmbParentNum.SelectedIndex = 2;
                else if (cmbParentNum.SelectedIndex == 1)
                    cmbParentNum.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void chkAuto_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                GetAutoCode();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Asks csCustomerAutocode for a child code under the current prefix, or under "0" for a
        /// top-level person, and writes the result straight into the child-part box. Any failure is
        /// logged, and the box keeps its previous text.
        /// </summary>
        private void GetAutoCode()
        {
            try
            {
                string parentnum = "0";
                if (lblCustomerCode1.Content != null)
                    parentnum = lblCustomerCode1.Content.ToString();
                csCustomerAutocode CustomerAutocode = new csCustomerAutocode();
                txtCustomerCode.Text = CustomerAutocode.Get_Auto_Code(parentnum);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clearing on untick leaves an empty box for manual entry, which then goes through the
        /// PreviewTextInput and LostFocus rules.
        /// </summary>
        private void chkAuto_Unchecked(object sender, RoutedEventArgs e)
        {
            txtCustomerCode.Text = "";
        }

        /// <summary>
        /// Pads the typed part to the width the prefix expects, so prefix + part concatenates to a
        /// fixed-length number. For example, with a 12-character prefix, 42 becomes "000042"; with
        /// a shorter prefix, 7 becomes "007". Without a prefix, a value under 100 is refused and
        /// replaced by a fresh auto code.
        /// </summary>
        private void txtCustomerCode_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty box is left as is. SaveCustomer later refuses to save without a code.
                if (txtCustomerCode.Text.Trim() == "") return;

                if (lblCustomerCode1.Content == null)
                {
                    // For a top-level code such as 42, the warning is shown, and toggling the box
                    // off and on raises Checked again, which replaces the entry with a generated
                    // code.
                    if (Convert.ToInt32(txtCustomerCode.Text) < 100)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CodeGroupAlarm", "کد سرگروه باید عددی بین 101 تا 999 باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        chkAuto.IsChecked = false;
                        chkAuto.IsChecked = true;
                    }
                }
                else if (lblCustomerCode1.Content.ToString().Length < 12)
                {
                    // A one-digit entry becomes "00x" here. The next check then sees three
                    // characters and leaves it alone, so only genuine two-digit entries get a
                    // single "0" added.
                    if (Convert.ToInt32(txtCustomerCode.Text) < 10 && txtCustomerCode.Text.Trim().Length == 1)
                        txtCustomerCode.Text = "00" + txtCustomerCode.Text;
                    if (Convert.ToInt32(txtCustomerCode.Text) < 10 && txtCustomerCode.Text.Trim().Length == 2)
                        txtCustomerCode.Text = "0" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 100 && txtCustomerCode.Text.Trim().Length == 2)
                        txtCustomerCode.Text = "0" + txtCustomerCode.Text;
                }
                else if (lblCustomerCode1.Content.ToString().Length == 12)
                {
                    // Values of 100000 or more are left unchanged; MaxLength 6 keeps them at six
                    // digits. For example, 1234 becomes "001234", so a 12-digit prefix plus this
                    // part gives 18 digits.
                    if (Convert.ToInt32(txtCustomerCode.Text) < 10)
                        txtCustomerCode.Text = "00000" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 100)
                        txtCustomerCode.Text = "0000" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 1000)
                        txtCustomerCode.Text = "000" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 10000)
                        txtCustomerCode.Text = "00" + txtCustomerCode.Text;
                    else if (Convert.ToInt32(txtCustomerCode.Text) < 100000)
                        txtCustomerCode.Text = "0" + txtCustomerCode.Text;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }




        }


        /// <summary>
        /// Only Return is handled. Other keys, including Tab, behave as usual in the description
        /// box.
        /// </summary>
        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Enter inserts a line break at the caret instead of moving to the next field,
                    // as the other boxes do.
                    int caret = txtDescription.CaretIndex;
                    // Only a carriage return is inserted. The caret is placed just after it, so
                    // typing continues on the new line.
                    txtDescription.Text = txtDescription.Text.Insert(caret, "\r");
                    txtDescription.CaretIndex = caret + 1;
                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Each typed chunk must parse as an Int32, so only digits reach the phone box; signs,
        /// spaces and letters are cancelled.
        /// </summary>
        private void txtTell_PreviewTextInput(object sender, TextCompositionEventArgs e)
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

        private void cmbAccountingParent_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {

        }
        /// <summary>
        /// Keeps the tree-account combo at no more than two items: the previous item 1 is removed,
        /// and a fresh empty item, capped at 180 wide, is added and selected. This works on Items
        /// directly, so the combo cannot be bound through ItemsSource.
        /// </summary>
        private void trvAccountingParent_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (cmbAccountingParent.Items.Count == 2)
                cmbAccountingParent.Items.Remove(cmbAccountingParent.Items[1]);

            ComboBoxItem c = new ComboBoxItem();
            c.MaxWidth = 180;

            cmbAccountingParent.Items.Add(c);

            cmbAccountingParent.SelectedIndex = 1;
        }

        /// <summary>
        /// Builds the validation text from the red marker text blocks and the IsCodingParent flag.
        /// Any of them blocks saving.
        /// </summary>
        private bool CheckErrortypes()
        {
            bool haveInCorrectItem = false;
            // Reset on every call, so messages from an earlier failed save do not pile up.
            strMessageValidation = "";
            try
            {
                // A non-empty marker text means the form is currently showing a last-name error.
                if (txbValidLastName.Text != "")
                {
                    strMessageValidation = "نام شخص را وارد کنید\n";
                    haveInCorrectItem = true;
                }
                if (txbValidMobile.Text != "")
                {
                    strMessageValidation += "لطفا شماره موبایل را درست وارد کنید\n";
                    haveInCorrectItem = true;
                }
                // The flag is recomputed each time the tree combo closes or either radio button is
                // checked, because both radio handlers rerun cmbAccountingParent_DropDownClosed.
                if (IsCodingParent)
                {
                    strMessageValidation += " سرگروه کدینگ حسابداری را نمی توان به عنوان کدینگ انتخاب کرد\n";
                    haveInCorrectItem = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return haveInCorrectItem;
        }
        /// <summary>
        /// Filled by CheckErrortypes and passed to ChangLanguage as the default text for the
        /// "Message.Validation" key.
        /// </summary>
        private string strMessageValidation = "";


        /// <summary>
        /// aftersave 0 closes the form after a successful insert, and 1 replaces it with a fresh
        /// form. The checks run in a fixed order: validation markers, remembering the parent, right
        /// 290, required name and code, duplicate code, then possible duplicates by name and phone.
        /// Any refusal shows a message and returns without saving.
        /// </summary>
        private void SaveCustomer(int aftersave)
        {
            try
            {
                bool haveInCorrectItem = CheckErrortypes();
                if (haveInCorrectItem == true)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Validation", strMessageValidation), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Remembers the chosen parent in a static field so the next form, opened by "save
                // and new", starts under the same parent (see NewMethod).
                if (ucParentCustomer.CustomerCode.Customer_ID > 0 && cmbParentNum.SelectedIndex == 1)
                    DataBase.ClassDataBaseGartevel7.CustomerHeaderTemp = ucParentCustomer.CustomerCode.Customer_ID;
                else DataBase.ClassDataBaseGartevel7.CustomerHeaderTemp = 0;

                // The parent is remembered before this check, so it is recorded even when the save
                // stops here or at any later check.
                int fId = 290;
                if (!DataBase.ClassSettings.CheckAccessUser(fId,null))
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Only the last name and the child code are required. The first name may be empty
                // and is stored as "".
                if (txtLastName.Text.Trim() == "" || txtCustomerCode.Text.Trim() == "")
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmEnterNameAndCode", "وارد کردن نام خاانوادگی و کد شخص اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The stored customer code is the parent's code followed by the padded child part,
                // for example "101" + "005" → 101005. A top-level person has parent number 0.
                string customercodeString = "";
                string parentnum = "";
                if (lblCustomerCode1.Content != null)
                {
                    customercodeString = lblCustomerCode1.Content.ToString() + txtCustomerCode.Text;
                    parentnum = lblCustomerCode1.Content.ToString();
                }
                else
                {
                    customercodeString = txtCustomerCode.Text;
                    parentnum = "0";
                }
                //check Repeat
                int resualt = LoadOperation.Check_Repeat_CustomerCode(customercodeString);
                // A positive count from Check_Repeat_CustomerCode means the full code is already
                // taken, so the save stops before the name and phone check runs.
                if (resualt > 0)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmEnterRepeatCode", "کد وارد شده برای مشتری تکراری می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                //Check Group And Type nullable
                int? group = null;
                int? type = null;
                if (cmbCustomerType.SelectedIndex > 0)
                    type = Convert.ToInt32((cmbCustomerType.SelectedItem as ComboBoxItem).Tag);
                // The first and last group items are the "select" and "new" placeholders, so they
                // leave the group null. For type, only index 0 is excluded.
                if (cmbCustomerGroup.SelectedIndex > 0 && cmbCustomerGroup.SelectedIndex != cmbCustomerGroup.Items.Count - 1)
                    group = Convert.ToInt32((cmbCustomerGroup.SelectedItem as ComboBoxItem).Tag);
                //Check Repeat LastName LastNameTell Mobile
                var lsr = LoadOperation.Check_Repeat_Name_LastName_Tell_Mobile(txtFirstName.Text.Trim(), txtLastName.Text.Trim(), txtTell.Text.Trim(), txtMobile.Text.Trim());
                // A non-empty match list opens winCheckPeople modally. The save goes on only if
                // that dialog leaves IssavePermit true.
                if (lsr != null && lsr.Count > 0)
                {
                    winCheckPeople w = new winCheckPeople(txtFirstName.Text.Trim(), txtLastName.Text.Trim(), txtTell.Text.Trim(), txtMobile.Text.Trim(), lsr);
                    w.ShowDialog();
                    if (!w.IssavePermit) return;
                }
                //save customer

                long backnum = CustomerCoding();
                // -1 from CustomerCoding means no free sub-coding was found, and the save stops
                // before any Customer is built.
                if (backnum == -1)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmEnterRepeatCode", "زیرگروههای خالی برای این کدینگ یافت نشد لطفا کدینگ دیگری را انتخاب کنید"), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // Fields this form does not collect are set to null, empty, 0 or false, and the
                // currency unit is fixed at 1. The code strings are parsed with Convert.ToInt64;
                // an 18-digit code from a 12-digit prefix and a 6-digit part fits, because the
                // maximum long has 19 digits. Customer_Coding links the person to the accounting
                // coding that CustomerCoding returned.
                Customer Customer = new Customer()
                {
                    Customer_CustomerCode = Convert.ToInt64(customercodeString),
                    Customer_ParentNum = Convert.ToInt64(parentnum),
                    Customer_Group_AccountNum = null,
                    Customer_Group_ID = group,
                    Customer_CustomerType_ID = type,
                    Customer_Acccount_Type = null,
                    Customer_CurrencyUnit_ID = 1,
                    Customer_Address = txtAddress.Text,
                    Customer_Credit_ByDocument = null,
                    Customer_Credit_NoDocument = null,
                    Customer_Clearing_Duration = null,
                    Customer_ShowRemAcc_FacPrint = false,
                    Customer_AccountStatus_ID = null,
                    Customer_Description = txtDescription.Text,
                    Customer_Delivery_Place = "",
                    Customer_Access_Password = "",
                    Customer_Visitor_Id = null,
                    Customer_PostalRegion_ID = null,
                    Customer_Company_ID = null,
                    Customer_National_Code = "",

                    Customer_Name = !string.IsNullOrEmpty(txtFirstName.Text)?txtFirstName.Text:"",
                    Customer_family = txtLastName.Text,
                    Customer_Nickname = txtNickName.Text,
                    Customer_Email = "",
                    Customer_Marital = null,
                    Customer_WebSite = "",
                    Customer_Postal_Code = "",


                    Customer_Duration = null,
                    Customer_Duration_Title = "",
                    Customer_BirthDate = null,
                    Customer_Clearing_Mounth = "",
                    Customer_Clearing_Week = "",
                    Customer_Remained = 0,

                    Customer_Gurantee_Document = "",
                    Customer_Tell = txtTell.Text,
                    Customer_Mobile = txtMobile.Text,
                    Customer_Fax = "",
                    Customer_USID = SharedDLL.SharedClassStatic.USID,
                    Customer_DateSet = DateTime.Now,
                    Customer_Coding = backnum,
                    Customer_EconomicCode = "",
                    Customer_NationalNumber = "",
                    Customer_RegisterNumber = "",
                    Customer_Recycle = false,
                };

                //کدینگ های شناور 
                int customerFloatcodingMahea = 3;

                // Only a parent-account save takes the picked account's MahiatID. The visible
                // picker decides which account is read, so with setting 448 the tree account is
                // used. A missing MahiatID falls back to 3.
                if (rdbParent.IsChecked == true)
                {
                    if (cmbAccountingParent.Visibility != Visibility.Visible)
                        customerFloatcodingMahea = ucSimpleParentAccount.SelectCodingSimple.MahiatID ?? 3;
                    else
                        customerFloatcodingMahea = ucParentAccount.SelectCoding.MahiatID ?? 3;
                }

                // SaveAccessUser runs as part of building the arguments, so the parent's access
                // rows are queried just before the insert. rdbParent.IsChecked, the user's USID
                // and the Mahiat value are passed along with the coding.
                int insertresult = new InsertEditDeleteCustomer().SaveCustomerProfile(
                    Customer,
                    _lstfload,
                    null,
                    null, null, null, null, null,
                    SaveAccessUser(Customer),
                    null,
                    backnum,
                    ashkhasCoding,
                    DateTime.Now,
                    1,
                    0, rdbParent.IsChecked, SharedDLL.SharedClassStatic.USID, customerFloatcodingMahea);
                // The id is stored even when zero or negative, so callers read the raw result. The
                // log entry, message and close or reopen happen only when it is greater than 0.
                idCustomerSave = insertresult;
                if (insertresult > 0)
                {
                    // The log entry uses action 290, the same right checked before saving,
                    // together with the new id.
                    new DataBase.ClassSettings().SaveLog(290, insertresult, null, null);

                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // Only 0 and 1 are handled. Any other value would show the success message and
                    // leave the form open.
                    switch (aftersave)
                    {
                        case 0:
                            MethodClose();
                            break;
                        case 1:
                            {
                                // "Save and new" replaces this control with a fresh instance
                                // inside its DockPanel host. Any other host simply closes.
                                ucFastDefinePeople pop = new ucFastDefinePeople();
                                if (this.Parent is System.Windows.Controls.DockPanel)
                                {

                                    System.Windows.Controls.DockPanel Dock = this.Parent as System.Windows.Controls.DockPanel;
                                    // Clearing the host removes this control before the fresh one
                                    // is added in its place.
                                    Dock.Children.Clear();
                                    Dock.Children.Add(pop);
                                }
                                else
                                {
                                    MethodClose();
                                }
                            }
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Copies every user access row of the parent person twice: once keyed by the new customer
        /// code and once by its coding. If the parent has no rows, or the query fails, the list is
        /// empty and no access is copied.
        /// </summary>
        private List<CustomerAccessUser> SaveAccessUser(Customer Customer)
        {
            List<AccountingDataContext.CustomerAccessUser> lstNew = new List<CustomerAccessUser>();
            try
            {
                // The context is used only for this query. The new rows reference the Customer
                // object, not entities loaded from this context.
                using (AccountingDataContext.AccountingDataContextDataContext dbcontext =
                   new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    //ذخیره دسترسی کاربران به مشتری پدر
                    var lstAccessUser = dbcontext.CustomerAccessUsers
                      .Where(w => w.CustomerAccessUser_CustomerCode == Customer.Customer_ParentNum).ToList();

                    foreach (var ac in lstAccessUser)
                    {
                        var Model = new CustomerAccessUser();

                        //ذخیره دسترسی کاربران دسترسی به مشتری پدر با کدشخص
                        Model.CustomerAccessUser_USID = ac.CustomerAccessUser_USID;
                        Model.CustomerAccessUser_CustomerCode = Customer.Customer_CustomerCode;
                        Model.CustomerAccessUser_Access = ac.CustomerAccessUser_Access;
                        // Attaching the unsaved Customer ties each access row to the person being
                        // inserted rather than to a code alone.
                        Model.Customer = Customer;
                        lstNew.Add(Model);

                        //ذخیره دسترسی کاربران دسترسی به مشتری پدر با کدینگ
                        var ModelCoding = new CustomerAccessUser();
                        ModelCoding.CustomerAccessUser_USID = ac.CustomerAccessUser_USID;
                        ModelCoding.CustomerAccessUser_Coding = Customer.Customer_Coding;
                        ModelCoding.CustomerAccessUser_Access = ac.CustomerAccessUser_Access;
                        ModelCoding.Customer = Customer;
                        lstNew.Add(ModelCoding);

                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstNew;
        }


        /// <summary>
        /// The "save and new" button: after a successful save it swaps in a fresh form.
        /// </summary>
        private void btnSaveNewCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            SaveCustomer(1);
        }

        /// <summary>
        /// The "save and close" button.
        /// </summary>
        private void btnSaveCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            SaveCustomer(0);
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            MethodClose();
        }

        /// <summary>
        /// The fast-factor mode closes the Window that hosts this control. The normal mode asks the
        /// main window to close this control.
        /// </summary>
        private void MethodClose()
        {

            if (!IsFastFactor)
            {
                StaticVariable.mainWindows.closeWin(this);
            }
            else
            {
                System.Windows.Window window = System.Windows.Window.GetWindow(this);
                window.Close();
            }
        }

        private void UserControl_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the key to a static KeyOperation, which the switch then reads.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.SaveCloseE:
                        // The shortcut saves only while the matching button is visible, so hiding
                        // a button also disables its shortcut.
                        if (btnSaveNewCustomer.Visibility == Visibility.Visible)
                            SaveCustomer(1);
                        break;
                    case KeyOperationM.SaveCloseF:
                        if (btnSaveCustomer.Visibility == Visibility.Visible)
                            SaveCustomer(0);
                        break;
                    case KeyOperationM.EscapeF:
                        // Escape always closes through the main window's closeWin, not
                        // MethodClose, so IsFastFactor is not consulted here.
                        StaticVariable.mainWindows.closeWin(this);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdMain_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        private void OpenCombo_KeyUp_1(object sender, KeyEventArgs e)
        {
            // The sender must be a ComboBox, because the cast result is used without a null check.
            if (e.Key == Key.Space)
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
        }


        /// <summary>
        /// Shared by the form's text boxes. Marking the key handled stops the box's own handling,
        /// so Tab does not move focus a second time.
        /// </summary>
        private void txtNextprv_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key==Key.Down ||  e.Key == Key.Tab)
            {
                GoToNextTab();
                e.Handled = true;
            }

            else

            if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }

            else if (e.Key==Key.Space)
            {
                // Space in an empty last-name box copies the mobile number into it.
                if ((sender as TextBox).Name == "txtLastName")
                {
                   // Only an empty or blank last name is replaced, so spaces typed within a name
                   // still work.
                   if((sender as TextBox).Text.Trim()=="")
                   {
                        txtLastName.Text = txtMobile.Text;
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Moves focus from the element that currently has keyboard focus to the next one in tab
        /// order. Nothing happens when no element has focus.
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
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Same as GoToNextTab, moving backwards in tab order for the Up key.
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
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Space opens the closed combo. While it is open, space closes it only if the person
        /// search box is empty, so otherwise the space is typed into the search. Enter and Tab move
        /// on only when the combo is closed, leaving them to the search list while it is open.
        /// </summary>
        private void cmbParentNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucParentCustomer.txtSearchCuName.Text == "")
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
            else if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                if (!cmbParentNum.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same key scheme as the parent-person combo, using the tree account picker's search box.
        /// </summary>
        private void cmbAccountingParent_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucParentAccount.txtSearchCoding.Text == "")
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
            else if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                if (!cmbAccountingParent.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// This combo hosts no search box, so space always toggles it.
        /// </summary>
        private void cmbCustomerType_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                cmbCustomerType.IsDropDownOpen = !cmbCustomerType.IsDropDownOpen;
                e.Handled = true;
            }
            else if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                if (!cmbCustomerType.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
        }

        private void cmbParentNum_DropDownOpened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opening the combo goes back to item 0, so an item added by
        /// trvAccountingParent_SelectionChanged_1 is no longer selected while the drop-down is
        /// open.
        /// </summary>
        private void cmbAccountingParent_DropDownOpened(object sender, EventArgs e)
        {
            cmbAccountingParent.SelectedIndex = 0;

        }

        private void cmbParentNum_DropDownClosed(object sender, EventArgs e)
        {
            // Index 1 is the item that hosts the person search. The parent's code becomes the
            // prefix in lblCustomerCode1 only when a real person is selected and ControlLastLevel
            // accepts it; otherwise the prefix is cleared.
            if (cmbParentNum.SelectedIndex == 1 && ucParentCustomer.CustomerCode != null && ucParentCustomer.CustomerCode.Customer_ID > 0)
            {
                // When ControlLastLevel returns true, the combo has already been reset to its
                // first item, and this branch leaves the label untouched.
                if (!ControlLastLevel(ucParentCustomer.CustomerCode.Code ?? 0, sender))
                {
                    lblCustomerCode1.Content = null;
                    lblCustomerCode1.Content = ucParentCustomer.CustomerCode.Code.ToString();
                    // Setting the box false and then true forces the Checked event even when it
                    // was already ticked, so GetAutoCode runs again against the new prefix.
                    chkAuto.IsChecked = false;
                    chkAuto.IsChecked = true;
                }
            }
            else
            {
                lblCustomerCode1.Content = null;
                chkAuto.IsChecked = false;
                chkAuto.IsChecked = true;
            }
            // FirstLoad is set in OnLoaded after the opening open/close cycle, so the first real
            // close of the parent combo moves focus to the last name once.
            if (FirstLoad)
            {
                FirstLoad = false;
                txtLastName.Focus();
            }
        }

        private void cmbCustomerGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void cmbCustomerGroup_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The last item is the "new" entry. It needs right 317, opens the add-group
                // dialog, then reloads the list and selects the new group by its Tag id.
                if (cmbCustomerGroup.SelectedIndex == cmbCustomerGroup.Items.Count - 1)
                {

                    int fId = 317;
                    if (DataBase.ClassSettings.CheckAccessUser(fId))
                    {
                        // Starts from the "select" placeholder, so cancelling the dialog does not
                        // leave "new" selected.
                        cmbCustomerGroup.SelectedIndex = 0;
                        winAddCustomerGroup CustomerGroup = new winAddCustomerGroup(lstCustomerGroup);
                        CustomerGroup.ShowDialog();
                        if (CustomerGroup.idGroupSave > 0)
                        {
                            LoadcmbCustomerGroup();
                            // Every item's Tag must parse as an int. Both placeholders carry -1,
                            // which never matches a saved group id.
                            cmbCustomerGroup.SelectedItem = (from w in (cmbCustomerGroup.ItemsSource as List<ComboBoxItem>) where int.Parse(w.Tag.ToString()) == CustomerGroup.idGroupSave select w).FirstOrDefault();
                        }
                        else
                            cmbCustomerGroup.SelectedIndex = 0;
                        // Logged with action 165 whenever the dialog was opened, whether or not a
                        // group was added.
                        new DataBase.ClassSettings().SaveLog(165, 0, null, null);
                    }
                    else
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomerType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for types, guarded by right 392. The list is reloaded even when the
                // dialog saved nothing.
                if (cmbCustomerType.SelectedIndex == cmbCustomerType.Items.Count - 1)
                {
                    if (DataBase.ClassSettings.CheckAccessUser(392))
                    {
                        cmbCustomerType.SelectedIndex = 0;
                        // The current list is passed to the dialog, and the list is rebuilt
                        // afterwards, so a type added there appears in the combo.
                        winAddCustomerType CustomerType = new winAddCustomerType(lstCustomerType);
                        CustomerType.ShowDialog();
                        LoadcmbCustomerType();
                        if (CustomerType.idCusTypeSave > 0)
                        {
                            cmbCustomerType.SelectedItem = (from w in (cmbCustomerType.ItemsSource as List<ComboBoxItem>) where int.Parse(w.Tag.ToString()) == CustomerType.idCusTypeSave select w).FirstOrDefault();
                        }
                        else
                            cmbCustomerType.SelectedIndex = 0;
                    }
                    else
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.CustomerErrorOccurred", "خطا در نمایش ماهیت مشتری رخ داده است"));
            }
        }

        /// <summary>
        /// Shows the configured shortcut texts next to the save-and-new, save-and-close and cancel
        /// buttons.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
            txbSaveAndClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
            txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
        }
        /// <summary>
        /// Refuses the whole form without right 290: a message is shown, the control is closed, and
        /// the drop-down initialisation below is skipped.
        /// </summary>
        private void UcFastDefinePeople_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                int fId = 290;
                if (!DataBase.ClassSettings.CheckAccessUser(fId))
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    StaticVariable.mainWindows.closeWin(this);
                    return;
                }

                shortcutKey();

            
                   // Opening and closing each drop-down once makes the search controls hosted
                   // inside the items get built before anything reads their selection.
                   cmbSimpleAccountingParent.IsDropDownOpen = true;
                   cmbSimpleAccountingParent.IsDropDownOpen = false;
                   cmbAccountingParent.IsDropDownOpen = true;
                   cmbAccountingParent.IsDropDownOpen = false;


                cmbParentNum.IsDropDownOpen = true;
                cmbParentNum.IsDropDownOpen = false;
                txtLastName.Focus();
                FirstLoad = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clearing the selection on open means that closing without a pick leaves SelectedIndex at
        /// -1. The closed handler ignores -1, and SaveCustomer turns it into a null group.
        /// </summary>
        private void cmbCustomerGroup_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomerGroup.SelectedItem = null;
        }

        private void cmbSimpleAccountingParent_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {

            try
            {
                // Index 1 is the "new account" item. After the dialog, the selection returns to
                // the picker item.
                if (cmbSimpleAccountingParent.SelectedIndex == 1)
                {
                    newAccountAdd();
                    cmbSimpleAccountingParent.SelectedIndex = 0;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the add-account dialog modally with this control's font. Once it closes, the
        /// simple picker's SearchCoding is called, whether or not an account was added.
        /// </summary>
        private void newAccountAdd()
        {
            try
            {
                winAddSimpleAccount w = new winAddSimpleAccount();
                w.FontFamily = this.FontFamily;
                w.FontSize = this.FontSize;
                w.ShowDialog();
                ucSimpleParentAccount.SearchCoding();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Same space behaviour as the other picker combos, with the simple picker's search box.
        /// Return moves focus without marking the key handled.
        /// </summary>
        private void cmbSimpleAccountingParent_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucSimpleParentAccount.txtSearchCoding.Text == "")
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
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Only the last-level check is applied to the simple picker. Its result is not used here.
        /// </summary>
        private void cmbSimpleAccountingParent_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ucSimpleParentAccount.SelectCodingSimple != null)
                    ControlLastLevel(ucSimpleParentAccount.SelectCodingSimple.Coding ?? 0, sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbSimpleAccountingParent_DropDownOpened(object sender, EventArgs e)
        {
            // Focusing the search box lets the user type a filter as soon as the list opens.
            ucSimpleParentAccount.txtSearchCoding.Focus();
        }

        private void rdbParent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches between the simple and tree account pickers only while setting 448 has
                // not fixed the tree picker as always visible.
                if ((typecoding == 1 || typecoding == 2) && !ShowTypeAccounting)
                {
                    typecoding = 1;
                    cmbAccountingParent.Visibility = Visibility.Collapsed;
                    cmbSimpleAccountingParent.Visibility = Visibility.Visible;
                }

                // Rerunning the tree combo's close handler recomputes IsCodingParent for the newly
                // chosen mode. Any error here is swallowed without a message.
                cmbAccountingParent_DropDownClosed(sender, e);
            }
            catch (Exception ex)
            {
            }
        }

        private void rdbCoding_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((typecoding == 1 || typecoding == 2) && !ShowTypeAccounting)
                {
                    typecoding = 2;
                    cmbAccountingParent.Visibility = Visibility.Visible;
                    cmbSimpleAccountingParent.Visibility = Visibility.Collapsed;
                }

                // Rechecks the current tree coding now that coding mode is active, so a top-level
                // group already picked is flagged.
                cmbAccountingParent_DropDownClosed(sender, e);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }
        /// <summary>
        /// Starts true, so the close handler called from the constructor clears it once. OnLoaded
        /// then sets it again for the user's first real close of the parent combo.
        /// </summary>
        bool FirstLoad = true;
        /// <summary>
        /// Treats a code whose decimal text is 18 digits long as the fifth level, which cannot be a
        /// parent; it resets the sender combo to its first item and returns true. A code of 0 is 1
        /// digit long, so an unselected parent always passes. Any other length returns false, and
        /// so does a failure inside, because the exception is swallowed.
        /// </summary>
        private bool ControlLastLevel(long parentNUm, object sender)
        {
            bool retrunVal = false;
            try
            {
                // For example, a 12-digit prefix plus a 6-digit part gives an 18-digit code, which
                // is refused as a parent, while a 12-digit code passes.
                if (parentNUm.ToString().Length == 18)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CantSelectLevel", "سطح پنجم نمیتواند به عنوان سر گروه انتخاب گردد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    (sender as ComboBox).SelectedIndex = 0;
                    retrunVal = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return retrunVal;
        }

        private void cmbAccountingParent_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // A coding with no parent (null or 0) is a top-level accounting group. It is
                // rejected only in the accounting-coding mode, and the flag is checked again at
                // save time.
                if (ucParentAccount.SelectCoding != null && (ucParentAccount.SelectCoding.Parent == null || ucParentAccount.SelectCoding.Parent == 0) && rdbCoding.IsChecked == true)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmAccountZirGroup", "گروههای حسابداری قابل انتخاب نمی باشند لطفاً از بین زیرگروه آنها انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    IsCodingParent = true;
                }
                else
                {
                    IsCodingParent = false;
                }
                // The last-level check runs whether or not the group check above flagged the
                // coding. Its result is not used.
                if (ucParentAccount.SelectCoding != null)
                    ControlLastLevel(ucParentAccount.SelectCoding.Coding ?? 0, sender);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
