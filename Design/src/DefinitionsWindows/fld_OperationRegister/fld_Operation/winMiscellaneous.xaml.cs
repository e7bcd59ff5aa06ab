/*
 * Edits one miscellaneous line of a bank-operation list: an amount in txtDebtor goes with a person
 * picked through cmbPersonNameCreditor/ucCreditorCustomer, and an amount in txtCreditor goes with
 * cmbPersonNameDebtor/ucDebtorCustomer. The first constructor opens in edit mode from the caller's
 * grid row and writes back into ListItemEdit. The second opens in new-row mode and writes into
 * lstOperation at index. LostFocus and PreviewKeyDown handlers swap which amount box and person
 * combo show. The Save button and Escape both run AddMiscellaneous, which validates currency and
 * floating coding, then stores a csOperation and closes.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winMiscellaneous.xaml
    /// </summary>
    public partial class winMiscellaneous : Window
    {
        /// <summary>
        /// Edit-mode layout selector: 13 shows txtDebtor with the creditor person picker and saves
        /// ReferID 13, while any other value shows txtCreditor with the debtor person picker and
        /// saves ReferID 14. Only the edit constructor sets it.
        /// </summary>
        int Refer ;               //ReferID
        /// <summary>
        /// Caller's grid; Load reads its SelectedItem and AddMiscellaneous uses its SelectedIndex
        /// as the slot in ListItemEdit. Only the edit constructor assigns it, so it stays null in
        /// new-row mode.
        /// </summary>
        DataGrid grd;             //جدول پرداخت
        /// <summary>
        /// Slot in lstOperation that new-row mode overwrites with the built row or removes when the
        /// user gives up; stays -1 in edit mode.
        /// </summary>
        int index = -1;             //ایندکس جدول
        /// <summary>
        /// The new-row constructor replaces this empty list with the caller's list reference, so
        /// writes and removals at index change the caller's list object itself.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Bank.csOperation> lstOperation = new List<SharedDLL.fld_ControlClass.fld_Bank.csOperation>();
        /// <summary>
        /// Edit-mode target list, given by the caller; the saved row replaces the element at
        /// grd.SelectedIndex and the grid is rebound to this same list.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Bank.csOperation> ListItemEdit = new List<SharedDLL.fld_ControlClass.fld_Bank.csOperation>();

        /// <summary>
        /// Only the first constructor sets this, so windows built by the second constructor always
        /// run the new-row paths in Load, the LostFocus handlers and AddMiscellaneous.
        /// </summary>
        bool Edit = false;      //ویرایش / ثبت
        /// <summary>
        /// Passed with the trimmed transaction number to CheckTarakonesh in new-row mode; edit mode
        /// never reads it.
        /// </summary>
        int referID = 0;        //ریفر ایدی قبل از ویرایش
        /// <summary>
        /// Bank currency compared with the chosen person's Currency_ID; a person with a null
        /// Currency_ID matches only when this is 1, so with CurrencyID 3 a person with no currency
        /// is rejected.
        /// </summary>
        int CurrencyID = 1;     // کد واحد پولی پیشفرض
        /// <summary>
        /// Translator whose ChangLanguage(key, fallback) supplies button captions, message texts
        /// and the "Miscellaneous" prefix of ReferName.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Starts false so the first key event that reaches MoveFocus only arms it without moving
        /// focus; after that, Return, Down and Up move focus normally.
        /// </summary>
        bool flag = false;
        /// <summary>
        /// Edit-mode constructor. The fields must be set before Load runs, because Load reads Edit,
        /// Refer, grd and CurrencyID and also calls the DropDownClosed handlers that compare
        /// against CurrencyID.
        /// </summary>
        public winMiscellaneous(bool _Edit, int _Refer, DataGrid _grd, int _CurrencyID, List<SharedDLL.fld_ControlClass.fld_Bank.csOperation> _ListItemEdit)
        {
            InitializeComponent();

            ListItemEdit = _ListItemEdit;

            // Translates the window's texts with mode 2 and copies the main window's font so the
            // dialog matches it.
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            try
            {
                Edit = _Edit;
                Refer = _Refer;
                grd = _grd;
                CurrencyID = _CurrencyID;
                // Any exception from filling the form is caught here and reported, and the window
                // is left partly filled.
                Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// New-row constructor. Edit keeps its default false, so Load shows an empty form with both
        /// amounts set to "0" and both person combos hidden.
        /// </summary>
        public winMiscellaneous(int _index, List<SharedDLL.fld_ControlClass.fld_Bank.csOperation> _lstOp, int _CurrencyID,int _ReferID)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            try
            {
                // Keeps the caller's list reference, not a copy, so AddMiscellaneous writes
                // straight into it.
                lstOperation = _lstOp;
                index = _index;
                CurrencyID = _CurrencyID;
                referID = _ReferID;
                // Load runs after CurrencyID is set; in new-row mode it does not read the grid or
                // the Refer fields.
                Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        //لغو
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prepares the controls for the mode chosen by the constructor. In edit mode it fills one
        /// side from the grid row, replays the person check and refreshes the floating coding list.
        /// In new-row mode it resets both amounts.
        /// </summary>
        void Load()
        {
            try
            {
                #region ویرایش هست
                if (Edit)
                {
                    // Edit mode relabels the save button through the translator, with the fixed
                    // text as fallback.
                    btnSave.Content = Lang.ChangLanguage("Fixed.SignChanges", "ثبت تغییرات");
                    #region بستانکار
                    // Debtor-amount layout: the opposite amount box and person combo are
                    // collapsed, so only txtDebtor and the creditor person picker stay on screen.
                    if (Refer == 13)
                    {
                        cmbPersonNameDebtor.Visibility = System.Windows.Visibility.Collapsed;
                        txtCreditor.Visibility = System.Windows.Visibility.Collapsed;
                        // The "#,##" format adds group separators, for example 1234567 becomes
                        // "1,234,567" in an invariant-style culture, and it formats zero as an
                        // empty string. Convert.ToDecimal in AddMiscellaneous parses the grouped
                        // text back.
                        txtDebtor.Text = (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).Debtor.ToString("#,##");
                        txtDescription.Text = (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).Description;
                        ((System.Windows.Controls.TextBox)txtTransactionNumber).Text = (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).TransactionNumber.ToString();
                        // Looks up the stored CustomerID in the picker's full customer list. The
                        // label line that follows reads Name, Family and Code from the match.
                        this.ucCreditorCustomer.CustomerCode = ucCreditorCustomer.lstAllCustomer.Where(w => w.Customer_ID == (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).CustomerID).FirstOrDefault();
                        ucCreditorCustomer.lblSEarchPersonDef.Text = ucCreditorCustomer.CustomerCode.Name + " " + ucCreditorCustomer.CustomerCode.Family + " " + ucCreditorCustomer.CustomerCode.Code;

                        // Index 0 is the picking state; the DropDownClosed handler below moves it
                        // to 1 only when the person has an ID above zero and passes the currency
                        // check.
                        cmbPersonNameCreditor.SelectedIndex = 0;
                        // Running the DropDownClosed handler makes the currency check and coding
                        // refresh run for the loaded person.
                        cmbPersonNameCreditor_DropDownClosed(cmbPersonNameCreditor, EventArgs.Empty);
                        // The row's stored coding is passed after that refresh so the list can
                        // show its floating code as selected.
                        SetPrimeryFloatcodinglistbbes((grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).CustomerID, (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).Coding);
                    }
                    #endregion

                    #region  بدهکار
                    else
                    {
                        // Creditor-amount layout for any Refer other than 13: txtDebtor and the
                        // creditor person combo are collapsed, and the debtor picker is filled
                        // from the row's CustomerID.
                        txtDebtor.Visibility = System.Windows.Visibility.Collapsed;
                        cmbPersonNameCreditor.Visibility = System.Windows.Visibility.Collapsed;
                        this.ucDebtorCustomer.CustomerCode = ucDebtorCustomer.lstAllCustomer.Where(w => w.Customer_ID == (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).CustomerID).FirstOrDefault();
                        ucDebtorCustomer.lblSEarchPersonDef.Text = ucDebtorCustomer.CustomerCode.Name + " " + ucDebtorCustomer.CustomerCode.Family + " " + ucDebtorCustomer.CustomerCode.Code;
                        // Same "#,##" formatting as the debtor side, so a zero Creditor shows as
                        // empty text.
                        txtCreditor.Text = (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).Creditor.ToString("#,##");
                        txtDescription.Text = (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).Description;
                        ((System.Windows.Controls.TextBox)txtTransactionNumber).Text = (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).TransactionNumber.ToString();

                        // Starts in the picking state so the direct handler call below decides
                        // whether index 1 is reached.
                        cmbPersonNameDebtor.SelectedIndex = 0;
                        // Replays the close-dropdown logic for the loaded person: currency check,
                        // index change and floating coding refresh. The two-argument refresh that
                        // follows then marks the row's stored coding.
                        cmbPersonNameDebtor_DropDownClosed(cmbPersonNameDebtor, EventArgs.Empty);

                        //نمایش لیست کدینگ شناوز
                        SetPrimeryFloatcodinglistbed((grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).CustomerID, (grd.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).Coding);
                    }
                    #endregion
                }
                #endregion

                #region ثبت جدیده

                else
                {
                    // New-row mode sets this caption directly, without the translator used in edit
                    // mode.
                    btnSave.Content = "ذخیره";
                    // The user starts on the debtor amount; its Enter key or LostFocus decides
                    // which side the row takes.
                    txtDebtor.Focus();
                    // Both person combos start hidden; the amount handlers reveal the one that
                    // matches a non-zero amount.
                    cmbPersonNameCreditor.Visibility = cmbPersonNameDebtor.Visibility = System.Windows.Visibility.Collapsed;
                    // "0" is the value the amount handlers and AddMiscellaneous treat as no
                    // amount, the same as blank text.
                    txtDebtor.Text = txtCreditor.Text =  "0";
                }
                #endregion
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        //جا به جایی فوکوس با کلید اینتر در تکست باکس ها
        private void MoveFocus(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // The first key event routed here after the window opens is swallowed. For
                // example, the first Enter only sets flag, and the second Enter moves focus.
                if (flag == true)
                {
                    // Other keys keep the default Next direction, but the key check before
                    // MoveFocus stops them from moving anything.
                    FocusNavigationDirection focusDirection = FocusNavigationDirection.Next;
                    if (e.Key == Key.Return || e.Key == Key.Down)
                        focusDirection = FocusNavigationDirection.Next;
                    else
                        if (e.Key == Key.Up)
                            focusDirection = FocusNavigationDirection.Previous;

                    TraversalRequest request = new TraversalRequest(focusDirection);
                    // Keyboard.FocusedElement can be null or a non-UIElement, and in that case the
                    // as-cast gives null and focus stays where it is.
                    UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                    if (elementWithFocus != null)
                        if (e.Key == Key.Return || e.Key == Key.Down || e.Key == Key.Up)
                        {
                            elementWithFocus.MoveFocus(request);
                        }
                }
                // Set on every call, so from the second key event onward focus moves on every
                // Return, Down or Up.
                flag = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        //جا به جایی فوکوس با کلید اینتر در کمبوباکس ها
        private void MoveFocuseCombo(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Same traversal as MoveFocus but without the first-key skip, so combo boxes move
                // focus on the very first Return, Down or Up.
                FocusNavigationDirection focusDirection = FocusNavigationDirection.Next;
                if (e.Key == Key.Return || e.Key == Key.Down)
                    focusDirection = FocusNavigationDirection.Next;
                else
                    if (e.Key == Key.Up)
                        focusDirection = FocusNavigationDirection.Previous;

                TraversalRequest request = new TraversalRequest(focusDirection);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                    if (e.Key == Key.Return || e.Key == Key.Down || e.Key == Key.Up)
                    {
                        elementWithFocus.MoveFocus(request);
                    }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Set by Enter in txtDebtor and by Tab or Enter on a picked person in either combo. The
        /// next txtDebtor_LostFocus then skips its layout logic once and clears the flag, so the
        /// Enter handling is not repeated when focus leaves.
        /// </summary>
        bool IsCheckPreview = false;
        private void txtDebtor_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // When the flag is set, this call only resets it, so exactly one LostFocus is
                // skipped per set.
                if (IsCheckPreview == false)
                {
                    #region ویرایش
                    // In edit mode the layout is fixed by Load; a non-zero amount only reopens the
                    // creditor picker, and only when that combo is visible (the Refer 13 layout).
                    if (Edit == true)
                    {
                        if (txtDebtor.Text.Trim() != "0" && txtDebtor.Text.Trim() != "" && cmbPersonNameCreditor.Visibility == System.Windows.Visibility.Visible)
                        {
                            cmbPersonNameCreditor.IsDropDownOpen = true;
                        }
                    }
                    #endregion
                    #region ثبت
                    else
                    {
                        // New row with a debtor amount: the creditor amount box is hidden and the
                        // creditor person combo is shown and opened. For example, typing 500 and
                        // leaving the box shows the person picker. The Visibility check keeps a
                        // second leave from reopening it.
                        if (txtDebtor.Text.Trim() != "0" && txtDebtor.Text.Trim() != "" && cmbPersonNameCreditor.Visibility != Visibility.Visible)
                        {
                            txtCreditor.Visibility = System.Windows.Visibility.Collapsed;
                            cmbPersonNameCreditor.Visibility = Visibility.Visible;
                            cmbPersonNameCreditor.IsDropDownOpen = true;
                        }
                        else if (txtDebtor.Text.Trim() == "0" || txtDebtor.Text.Trim() == "")
                        {
                            // Blank text is normalized to "0" so later checks see one form of no
                            // amount, and the user is sent to the creditor amount instead.
                            txtDebtor.Text = "0";
                            txtCreditor.Visibility = System.Windows.Visibility.Visible;
                            cmbPersonNameCreditor.Visibility = System.Windows.Visibility.Collapsed;
                            txtCreditor.Focus();
                        }
                    }
                    #endregion
                }
                else
                {
                    IsCheckPreview = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mirror of txtDebtor_LostFocus for the creditor amount. It does not check IsCheckPreview,
        /// and its zero branch neither rewrites the text nor moves focus.
        /// </summary>
        private void txtCreditor_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                #region ویرایش
                if (Edit == true)
                {
                    // Edit mode only reopens the debtor picker for a non-zero amount while that
                    // combo is visible (the non-13 layout).
                    if (txtCreditor.Text.Trim() != "0" && txtCreditor.Text.Trim() != "" && cmbPersonNameDebtor.Visibility == System.Windows.Visibility.Visible)
                    {
                        cmbPersonNameDebtor.IsDropDownOpen = true;
                    }
                }
                #endregion

                #region ثبت جدیده
                else
                {
                    //اگر زمانی که مقدار بستانکار عدد باشد و از پارامتر بخشهکار هم مقداردهی شده باشد
                    if (txtCreditor.Text.Trim() != "0" && txtCreditor.Text.Trim() != "" && cmbPersonNameDebtor.Visibility != Visibility.Visible)
                    {
                        // New row with a creditor amount: the debtor amount box gives way to the
                        // debtor person combo, which opens at once.
                        txtDebtor.Visibility = System.Windows.Visibility.Collapsed;
                        cmbPersonNameDebtor.Visibility = Visibility.Visible;
                        cmbPersonNameDebtor.IsDropDownOpen = true;
                    }
                    else if (txtCreditor.Text.Trim() == "0" || txtCreditor.Text.Trim() == "") // در صورتی که بستانکار صفر بود و به بدهکار هم فوکوس بود
                    {
                        // With no creditor amount, the debtor amount box comes back and the debtor
                        // person combo is hidden again.
                        txtDebtor.Visibility = System.Windows.Visibility.Visible;
                        cmbPersonNameDebtor.Visibility = System.Windows.Visibility.Collapsed;
                    }

                }
                #endregion
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Validates the form and stores the row, closing the window on success. Edit mode builds a
        /// fresh csOperation and puts it in ListItemEdit at the grid's selected index. New-row mode
        /// first warns about a duplicate transaction number, then builds the row with the
        /// csOperation constructor into lstOperation[index]. Every failed check shows a message and
        /// returns with the window still open, except the YesNo prompts, whose No answer closes it.
        /// </summary>
        void AddMiscellaneous()
        {
            try
            {
                // Edit mode replaces the grid row with a new object, so any csOperation property
                // not set below keeps the value the parameterless constructor gives it.
                if (Edit == true)
                {
                    #region ویرایش آبجکت
                    //ایجاد شماره تراکنش برای هر ردیف
                    string TransactionNumber = ((System.Windows.Controls.TextBox)txtTransactionNumber).Text;
                    // Only TransactionNumber, Description, ReferName, CustomerID, Coding, one
                    // amount and ReferID are filled on this object.
                    SharedDLL.fld_ControlClass.fld_Bank.csOperation op = new SharedDLL.fld_ControlClass.fld_Bank.csOperation();
                    op.TransactionNumber = TransactionNumber;
                    op.Description = txtDescription.Text;
                    //بستانکار
                    if (Refer == 13)
                    {
                        #region بستانکار

                        // Only the exact texts "" and "0" count as no amount; any other text, for
                        // example "0.00", goes on to Convert.ToDecimal.
                        if (txtDebtor.Text != "" && txtDebtor.Text != "0")
                        {
                            //در صورتی که کد واحد پولی در شخص وارد شده تغییر کند یعنی مغایرث با واحد پولی بانک باشد
                            if (ucCreditorCustomer.CustomerCode.Currency_ID == null ? !(CurrencyID == 1) : !(ucCreditorCustomer.CustomerCode.Currency_ID == CurrencyID))
                            {
                                // Reached when the currencies differ; a person without Currency_ID
                                // counts as currency 1. Returning here keeps the window open so
                                // another person can be picked.
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            // A list of more than one item needs a choice at index 1 or higher,
                            // because index 0 counts as nothing chosen. For example, with
                            // Items.Count 3 and SelectedIndex 0 the message below appears. With
                            // zero or one item the check is skipped.
                            if (cmbPrimeryfloatCodingbes.Items.Count > 1)
                                if (cmbPrimeryfloatCodingbes.SelectedIndex < 1)
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return;
                                }
                            ////اگر شخص عضو بانک های مجازی شخص انتخاب شده فعال بود باید خطا بدهد 
                            bool IsCustomerCodingBank = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingBank(ucCreditorCustomer.CustomerCode.Customer_Coding);
                            // A person whose Customer_Coding is also registered as a bank coding
                            // cannot be used in this row.
                            if (IsCustomerCodingBank == true)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان بانک هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            ////اگر شخص عضو تنخواه گردان باشد خطا بدهد
                            bool IsCustomerCodingCash = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingCash(ucCreditorCustomer.CustomerCode.Customer_Coding);
                            // Same block for a coding registered as cash, using the same message
                            // key as the bank case.
                            if (IsCustomerCodingCash == true)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان شخص هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            // ReferName is the translated "Miscellaneous" word followed by the
                            // person's Name and Family, each separated by one space.
                            op.ReferName = string.Format(Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " {0} {1}", ucCreditorCustomer.CustomerCode.Name, ucCreditorCustomer.CustomerCode.Family);
                            op.CustomerID = ucCreditorCustomer.CustomerCode.Customer_ID;
                            // With zero or one floating coding item, the person's own
                            // Customer_Coding is used; otherwise the chosen detail's
                            // ParentCoding_Coding is used. The null arm is already ruled out by
                            // the selection check above.
                            op.Coding = (cmbPrimeryfloatCodingbes.Items.Count <= 1) ? ucCreditorCustomer.CustomerCode.Customer_Coding : (cmbPrimeryfloatCodingbes.SelectedIndex <= 0 ? null : (cmbPrimeryfloatCodingbes.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding);
                            // Convert.ToDecimal parses with the current culture, which accepts the
                            // group separators added by "#,##" in Load, for example "1,500"
                            // becomes 1500.
                            op.Debtor = Convert.ToDecimal(txtDebtor.Text);
                            // The debtor side is always stored with ReferID 13, matching the Refer
                            // value that opened this layout.
                            op.ReferID = 13;
                            //ثبت در گرید
                            if (ListItemEdit.Count > 0)
                            {
                                // Writes into the slot the grid has selected. Setting ItemsSource
                                // to null and back makes the grid reread the same list instance.
                                // With an empty ListItemEdit nothing is stored, but the window
                                // still closes.
                                ListItemEdit[grd.SelectedIndex] = op;
                                grd.ItemsSource = null;
                                grd.ItemsSource = ListItemEdit;
                            }
                            this.Close();
                        }
                        else
                        {
                            // Yes leaves the window open for the amount to be entered; No closes
                            // it and the row stays as it was.
                            var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmountYouOwe", "لطفاً مبلغ بدهکاری را وارد نمایید")
                                , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                            if (a == MessageBoxResult.No)
                            {
                                this.Close();
                            }
                        }

                        #endregion
                    }

                    //بدهکار
                    else
                    {
                        #region بدهکار
                        // Creditor side of edit mode; it mirrors the debtor checks but uses
                        // txtCreditor, ucDebtorCustomer and the cmbPrimeryfloatCodingbed list.
                        if (txtCreditor.Text != "" && txtCreditor.Text != "0")
                        {
                            //در صورتی که کد واحد پولی در شخص وارد شده تغییر کند یعنی مغایرث با واحد پولی بانک باشد
                            if (ucDebtorCustomer.CustomerCode.Currency_ID == null ? !(CurrencyID == 1) : !(ucDebtorCustomer.CustomerCode.Currency_ID == CurrencyID))
                            {
                                // The same currency rule as the debtor side, applied to the debtor
                                // person picker.
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            // Same rule: with more than one floating coding item, index 0 counts
                            // as no choice.
                            if (cmbPrimeryfloatCodingbed.Items.Count > 1)
                                if (cmbPrimeryfloatCodingbed.SelectedIndex < 1)
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return;
                                }
                            ////اگر شخص عضو بانک های مجازی شخص انتخاب شده فعال بود باید خطا بدهد 
                            bool IsCustomerCodingBank = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingBank(ucDebtorCustomer.CustomerCode.Customer_Coding);
                            if (IsCustomerCodingBank == true)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان بانک هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            ////اگر شخص عضو تنخواه گردان باشد خطا بدهد
                            bool IsCustomerCodingCash = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingCash(ucDebtorCustomer.CustomerCode.Customer_Coding);
                            if (IsCustomerCodingCash == true)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان شخص هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            // Built the same way as on the debtor side, from ucDebtorCustomer's
                            // Name and Family.
                            op.ReferName = string.Format(Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " {0} {1}", ucDebtorCustomer.CustomerCode.Name, ucDebtorCustomer.CustomerCode.Family);
                            op.CustomerID = ucDebtorCustomer.CustomerCode.Customer_ID;
                            // Coding falls back to the person's Customer_Coding when the list has
                            // at most one item.
                            op.Coding = (cmbPrimeryfloatCodingbed.Items.Count <= 1) ? ucDebtorCustomer.CustomerCode.Customer_Coding : (cmbPrimeryfloatCodingbed.SelectedIndex <= 0 ? null : (cmbPrimeryfloatCodingbed.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding);
                            op.Creditor = Convert.ToDecimal(txtCreditor.Text);
                            // Any Refer other than 13 is stored as ReferID 14 on the creditor
                            // side.
                            op.ReferID = 14;
                            if (ListItemEdit.Count > 0)
                            {
                                // Replaces the selected grid slot and rebinds, as on the debtor
                                // side.
                                ListItemEdit[grd.SelectedIndex] = op;
                                grd.ItemsSource = null;
                                grd.ItemsSource = ListItemEdit;
                            }
                            this.Close();

                        }
                        else
                        {
                            // Yes keeps editing; No closes without storing.
                            var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterCreditAmount", "لطفاً مبلغ بستانکاری را وارد نمایید")
                                , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                            if (a == MessageBoxResult.No)
                            {
                                this.Close();
                            }

                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    #region ایجاد آبجکت
                    // Stays false unless a non-blank transaction number is found by
                    // CheckTarakonesh, so a blank number never triggers the duplicate prompt.
                    bool exit = false;
                    //  در صورت تکراری بودن شماره تراکنش هشدار داده شود
                    if (!string.IsNullOrEmpty(((System.Windows.Controls.TextBox)txtTransactionNumber).Text.Trim()))
                    {
                        // The lookup is scoped by the referID passed to the constructor and the
                        // trimmed number text.
                        exit = new DataBase.GetFromDatabase.GetBankOperationLoad().CheckTarakonesh(referID, ((System.Windows.Controls.TextBox)txtTransactionNumber).Text.Trim());
                    }
                    if (exit)
                    {
                        // For a duplicate number, No returns further down and leaves the window
                        // open. Yes runs the same checks as the no-duplicate branch: the row is
                        // stored only when at least one amount is non-blank and non-zero and a
                        // person with an ID above zero was picked in the matching visible combo.
                        if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show("شماره تراکنش تکراری است آیا مایل به ادامه کار هستید ؟", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            // بدهکار و بستانکار خالی نباشه
                            if (((txtCreditor.Text.Trim() != "" && txtCreditor.Text.Trim() != "0") || (txtDebtor.Text.Trim() != "" && txtDebtor.Text.Trim() != "0")) && (cmbPersonNameCreditor.SelectedIndex != -1 && ucCreditorCustomer.CustomerCode.Customer_ID > 0 || (cmbPersonNameDebtor.SelectedIndex != -1 && ucDebtorCustomer.CustomerCode.Customer_ID > 0)))
                            {
                                //بدهکار 
                                if (txtDebtor.Text.Trim() != "" && txtDebtor.Text.Trim() != "0")
                                {
                                    //در صورتی که کد واحد پولی در شخص وارد شده تغییر کند یعنی مغایرث با واحد پولی بانک باشد
                                    if (ucCreditorCustomer.CustomerCode.Currency_ID == null ? !(CurrencyID == 1) : !(ucCreditorCustomer.CustomerCode.Currency_ID == CurrencyID))
                                    {

                                        // The debtor amount is paired with ucCreditorCustomer, so
                                        // that person's currency is checked against CurrencyID.
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                        return;
                                    }
                                    // The same floating coding rule as edit mode, on the
                                    // cmbPrimeryfloatCodingbes list.
                                    if (cmbPrimeryfloatCodingbes.Items.Count > 1)
                                        if (cmbPrimeryfloatCodingbes.SelectedIndex < 1)
                                        {
                                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                                            return;
                                        }
                                    string TransactionNumber = ((System.Windows.Controls.TextBox)txtTransactionNumber).Text;
                                    // Stores ReferID 13, the translated Miscellaneous caption with
                                    // the person's Name and Family, the parsed txtDebtor amount
                                    // and decimal.Zero, the description, the transaction number,
                                    // the customer ID and the coding chosen as in edit mode. No
                                    // bank or cash coding check is made on this path.
                                    lstOperation[index] = new SharedDLL.fld_ControlClass.fld_Bank.csOperation(13, Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " " + ucCreditorCustomer.CustomerCode.Name + " " + ucCreditorCustomer.CustomerCode.Family, null, Convert.ToDecimal(txtDebtor.Text.Trim()), decimal.Zero, null, txtDescription.Text, TransactionNumber, Visibility.Visible, null, null, null, null, ucCreditorCustomer.CustomerCode.Customer_ID, (cmbPrimeryfloatCodingbes.Items.Count <= 1) ? ucCreditorCustomer.CustomerCode.Customer_Coding : (cmbPrimeryfloatCodingbes.SelectedIndex <= 0 ? null : (cmbPrimeryfloatCodingbes.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding), "");
                                    this.Close();
                                }
                                //بستانکار
                                else if (txtCreditor.Text.Trim() != "" && txtCreditor.Text.Trim() != "0")
                                {
                                    //در صورتی که کد واحد پولی در شخص وارد شده تغییر کند یعنی مغایرث با واحد پولی بانک باشد
                                    if (ucDebtorCustomer.CustomerCode.Currency_ID == null ? !(CurrencyID == 1) : !(ucDebtorCustomer.CustomerCode.Currency_ID == CurrencyID))
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                        return;
                                    }
                                    if (cmbPrimeryfloatCodingbed.Items.Count > 1)
                                        if (cmbPrimeryfloatCodingbed.SelectedIndex < 1)
                                        {
                                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                                            return;
                                        }
                                    string TransactionNumber = ((System.Windows.Controls.TextBox)txtTransactionNumber).Text;
                                    // Stores ReferID 14 with decimal.Zero and the parsed
                                    // txtCreditor amount, paired with ucDebtorCustomer and the
                                    // cmbPrimeryfloatCodingbed coding rule.
                                    lstOperation[index] = new SharedDLL.fld_ControlClass.fld_Bank.csOperation(14, Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " " + ucDebtorCustomer.CustomerCode.Name + " " + ucDebtorCustomer.CustomerCode.Family, null, decimal.Zero, Convert.ToDecimal(txtCreditor.Text.Trim()), null, txtDescription.Text, TransactionNumber, Visibility.Visible, null, null, null, null, ucDebtorCustomer.CustomerCode.Customer_ID, (cmbPrimeryfloatCodingbed.Items.Count <= 1) ? ucDebtorCustomer.CustomerCode.Customer_Coding : (cmbPrimeryfloatCodingbed.SelectedIndex <= 0 ? null : (cmbPrimeryfloatCodingbed.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding), "");
                                    this.Close();
                                }
                                else
                                {
                                    if (lstOperation.Count > 2)
                                        lstOperation.Remove(lstOperation[index]);
                                    this.Close();
                                    return;
                                }
                            }
                            //  بدهکار و بستانکار خالی است
                            else if ((txtDebtor.Text.Trim() == "" || txtDebtor.Text.Trim() == "0") && (txtCreditor.Text == "" || txtCreditor.Text == "0"))
                            {
                                // No drops the row at index, but only while the list holds more
                                // than two entries, then closes. For example, with two entries the
                                // row stays. Yes sends the user back to txtDebtor.
                                var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmountYouOwe", "لطفاً مبلغ بدهکاری را وارد نمایید")
                                    , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                                if (a == MessageBoxResult.No)
                                {
                                    if (lstOperation.Count > 2)
                                        lstOperation.Remove(lstOperation[index]);
                                    this.Close();
                                }
                                else
                                    txtDebtor.Focus();
                            }
                            //بدهکار و بستانکار خالی است
                            else if ((txtCreditor.Text.Trim() == "" || txtCreditor.Text.Trim() == "0") && (txtDebtor.Text == "" || txtDebtor.Text == "0"))
                            {
                                var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterCreditAmount", "لطفاً مبلغ بستانکاری را وارد نمایید")
                                    , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                                if (a == MessageBoxResult.No)
                                {
                                    if (lstOperation.Count > 2)
                                        lstOperation.Remove(lstOperation[index]);
                                    this.Close();
                                }
                                else
                                    txtDebtor.Focus();
                            }
                            //بستانکار در یک آبجکت ثبته نشده است 
                            else if (cmbPersonNameCreditor.Visibility == Visibility.Visible && (cmbPersonNameCreditor.SelectedIndex == -1 || !(ucCreditorCustomer.CustomerCode.Customer_ID > 0)))
                            {
                                // Reached when the creditor combo is shown but no person was
                                // picked (SelectedIndex -1 or ID not above zero). Yes reopens the
                                // picker, No drops the row under the same more-than-two rule and
                                // closes.
                                var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectOneCreditor", "لطفاً شخص  بستانکار را انتخاب نمایید")
                                    , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                                if (a == MessageBoxResult.No)
                                {
                                    if (lstOperation.Count > 2)
                                        lstOperation.Remove(lstOperation[index]);
                                    this.Close();
                                }
                                else
                                {
                                    cmbPersonNameCreditor.Focus();
                                    cmbPersonNameCreditor.IsDropDownOpen = true;
                                }
                            }
                            //اگر بدهکار در یک آبجکت ثبت نشده باشد
                            else if (cmbPersonNameDebtor.Visibility == Visibility.Visible && (cmbPersonNameDebtor.SelectedIndex == -1 || !(ucDebtorCustomer.CustomerCode.Customer_ID > 0)))
                            {
                                // Debtor-side counterpart: an unpicked debtor person either
                                // reopens the debtor picker or, on No, drops the row and closes.
                                var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectADebtor", "لطفاً شخص  بدهکار را انتخاب نمایید")
                                    , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                                if (a == MessageBoxResult.No)
                                {
                                    if (lstOperation.Count > 2)
                                        lstOperation.Remove(lstOperation[index]);
                                    this.Close();
                                }
                                else
                                {
                                    cmbPersonNameDebtor.Focus();
                                    cmbPersonNameDebtor.IsDropDownOpen = true;
                                }
                            }
                        }
                        else
                        {
                            // Declining to continue with a duplicate transaction number keeps the
                            // window open and stores nothing.
                            return;
                        }
                    }
                    else
                    {
                        // بدهکار و بستانکار خالی نباشه
                        if (((txtCreditor.Text.Trim() != "" && txtCreditor.Text.Trim() != "0") || (txtDebtor.Text.Trim() != "" && txtDebtor.Text.Trim() != "0")) && (cmbPersonNameCreditor.SelectedIndex != -1 && ucCreditorCustomer.CustomerCode.Customer_ID > 0 || (cmbPersonNameDebtor.SelectedIndex != -1 && ucDebtorCustomer.CustomerCode.Customer_ID > 0)))
                        {
                            //بدهکار 
                            if (txtDebtor.Text.Trim() != "" && txtDebtor.Text.Trim() != "0")
                            {
                                //در صورتی که کد واحد پولی در شخص وارد شده تغییر کند یعنی مغایرث با واحد پولی بانک باشد
                                if (ucCreditorCustomer.CustomerCode.Currency_ID == null ? !(CurrencyID == 1) : !(ucCreditorCustomer.CustomerCode.Currency_ID == CurrencyID))
                                {

                                    // The no-duplicate path applies the same currency rule to the
                                    // person paired with txtDebtor.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                                // A selection at index 1 or higher is needed whenever the bes
                                // floating coding list has more than one item.
                                if (cmbPrimeryfloatCodingbes.Items.Count > 1)
                                    if (cmbPrimeryfloatCodingbes.SelectedIndex < 1)
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                                        return;
                                    }
                                string TransactionNumber = ((System.Windows.Controls.TextBox)txtTransactionNumber).Text;
                                // Same row as the duplicate path: ReferID 13, debtor amount from
                                // txtDebtor, creditor amount zero, person and coding from the
                                // creditor picker side.
                                lstOperation[index] = new SharedDLL.fld_ControlClass.fld_Bank.csOperation(13, Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " " + ucCreditorCustomer.CustomerCode.Name + " " + ucCreditorCustomer.CustomerCode.Family, null, Convert.ToDecimal(txtDebtor.Text.Trim()), decimal.Zero, null, txtDescription.Text, TransactionNumber, Visibility.Visible, null, null, null, null, ucCreditorCustomer.CustomerCode.Customer_ID, (cmbPrimeryfloatCodingbes.Items.Count <= 1) ? ucCreditorCustomer.CustomerCode.Customer_Coding : (cmbPrimeryfloatCodingbes.SelectedIndex <= 0 ? null : (cmbPrimeryfloatCodingbes.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding), "");
                                this.Close();
                            }
                            //بستانکار
                            else if (txtCreditor.Text.Trim() != "" && txtCreditor.Text.Trim() != "0")
                            {
                                //در صورتی که کد واحد پولی در شخص وارد شده تغییر کند یعنی مغایرث با واحد پولی بانک باشد
                                if (ucDebtorCustomer.CustomerCode.Currency_ID == null ? !(CurrencyID == 1) : !(ucDebtorCustomer.CustomerCode.Currency_ID == CurrencyID))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                                if (cmbPrimeryfloatCodingbed.Items.Count > 1)
                                    if (cmbPrimeryfloatCodingbed.SelectedIndex < 1)
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                                        return;
                                    }
                                string TransactionNumber = ((System.Windows.Controls.TextBox)txtTransactionNumber).Text;
                                // Same row as the duplicate path: ReferID 14, creditor amount from
                                // txtCreditor, debtor amount zero, person and coding from the
                                // debtor picker side.
                                lstOperation[index] = new SharedDLL.fld_ControlClass.fld_Bank.csOperation(14, Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " " + ucDebtorCustomer.CustomerCode.Name + " " + ucDebtorCustomer.CustomerCode.Family, null, decimal.Zero, Convert.ToDecimal(txtCreditor.Text.Trim()), null, txtDescription.Text, TransactionNumber, Visibility.Visible, null, null, null, null, ucDebtorCustomer.CustomerCode.Customer_ID, (cmbPrimeryfloatCodingbed.Items.Count <= 1) ? ucDebtorCustomer.CustomerCode.Customer_Coding : (cmbPrimeryfloatCodingbed.SelectedIndex <= 0 ? null : (cmbPrimeryfloatCodingbed.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding), "");
                                this.Close();
                            }
                            else
                            {
                                if (lstOperation.Count > 2)
                                    lstOperation.Remove(lstOperation[index]);
                                this.Close();
                            }
                        }
                        //  بدهکار و بستانکار خالی است
                        else if ((txtDebtor.Text.Trim() == "" || txtDebtor.Text.Trim() == "0") && (txtCreditor.Text == "" || txtCreditor.Text == "0"))
                        {
                            // With both amounts empty, No removes the row at index when more than
                            // two rows exist, and Yes refocuses txtDebtor.
                            var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmountYouOwe", "لطفاً مبلغ بدهکاری را وارد نمایید")
                                , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                            if (a == MessageBoxResult.No)
                            {
                                if (lstOperation.Count > 2)
                                    lstOperation.Remove(lstOperation[index]);
                                this.Close();
                            }
                            else
                                txtDebtor.Focus();
                        }
                        //بدهکار و بستانکار خالی است
                        else if ((txtCreditor.Text.Trim() == "" || txtCreditor.Text.Trim() == "0") && (txtDebtor.Text == "" || txtDebtor.Text == "0"))
                        {
                            var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterCreditAmount", "لطفاً مبلغ بستانکاری را وارد نمایید")
                                , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                            if (a == MessageBoxResult.No)
                            {
                                if (lstOperation.Count > 2)
                                    lstOperation.Remove(lstOperation[index]);
                                this.Close();
                            }
                            else
                                txtDebtor.Focus();
                        }
                        //بستانکار در یک آبجکت ثبته نشده است 
                        else if (cmbPersonNameCreditor.Visibility == Visibility.Visible && (cmbPersonNameCreditor.SelectedIndex == -1 || !(ucCreditorCustomer.CustomerCode.Customer_ID > 0)))
                        {
                            // The creditor combo is visible without a picked person; Yes reopens
                            // it for a choice.
                            var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectOneCreditor", "لطفاً شخص  بستانکار را انتخاب نمایید")
                                , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                            if (a == MessageBoxResult.No)
                            {
                                if (lstOperation.Count > 2)
                                    lstOperation.Remove(lstOperation[index]);
                                this.Close();
                            }
                            else
                            {
                                cmbPersonNameCreditor.Focus();
                                cmbPersonNameCreditor.IsDropDownOpen = true;
                            }
                        }
                        //اگر بدهکار در یک آبجکت ثبت نشده باشد
                        else if (cmbPersonNameDebtor.Visibility == Visibility.Visible && (cmbPersonNameDebtor.SelectedIndex == -1 || !(ucDebtorCustomer.CustomerCode.Customer_ID > 0)))
                        {
                            // The debtor combo is visible without a picked person; Yes reopens it,
                            // No may drop the row and closes.
                            var a = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectADebtor", "لطفاً شخص  بدهکار را انتخاب نمایید")
                                , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                            if (a == MessageBoxResult.No)
                            {
                                if (lstOperation.Count > 2)
                                    lstOperation.Remove(lstOperation[index]);
                                this.Close();
                            }
                            else
                            {
                                cmbPersonNameDebtor.Focus();
                                cmbPersonNameDebtor.IsDropDownOpen = true;
                            }
                        }
                    }

                    #endregion
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Escape does not just close the window; it runs the full save logic, so a valid form is
        /// stored and an incomplete one shows the same prompts as the Save button.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                    AddMiscellaneous();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same path as Escape; the window closes only from inside AddMiscellaneous.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddMiscellaneous();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs when the debtor picker closes, and also directly from Load. A person with an ID
        /// above zero and a matching currency moves the combo to index 1, while a mismatch only
        /// shows the message and leaves the index where it was.
        /// </summary>
        private void cmbPersonNameDebtor_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                //در صورتی که واحد پولی با بانک هماهنگ نباشد اجازه انتخاب نمی دهد
                if (cmbPersonNameDebtor.Visibility == Visibility.Visible && ucDebtorCustomer.CustomerCode.Customer_ID > 0 && (ucDebtorCustomer.CustomerCode.Currency_ID == null ? !(CurrencyID == 1) : !(ucDebtorCustomer.CustomerCode.Currency_ID == CurrencyID)))
                {
                    // Visibility is part of the test, so a hidden combo never shows this message.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else if (ucDebtorCustomer.CustomerCode.Customer_ID > 0)
                {
                    // Index 1 is the state the PreviewKeyDown handler reads as a person already
                    // chosen, while index 0 means the user is still picking.
                    cmbPersonNameDebtor.SelectedIndex = 1;
                }
                // Runs whatever the check result was, so the floating coding list always follows
                // the current CustomerCode, including an ID of zero.
                SetPrimeryFloatcodinglistbed(ucDebtorCustomer.CustomerCode.Customer_ID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Creditor-side counterpart: it checks ucCreditorCustomer's currency, sets index 1 on
        /// success and refreshes the bes floating coding list.
        /// </summary>
        private void cmbPersonNameCreditor_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                //در صورتی که واحد پولی با بانک هماهنگ نباشد اجازه انتخاب نمی دهد

                if (cmbPersonNameCreditor.Visibility == Visibility.Visible && ucCreditorCustomer.CustomerCode.Customer_ID > 0 && (ucCreditorCustomer.CustomerCode.Currency_ID == null ? !(CurrencyID == 1) : !(ucCreditorCustomer.CustomerCode.Currency_ID == CurrencyID)))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else if (ucCreditorCustomer.CustomerCode.Customer_ID > 0)
                {
                    cmbPersonNameCreditor.SelectedIndex = 1;
                }
                // Called with the customer ID alone; Load then calls the two-argument overload to
                // select the row's stored coding.
                SetPrimeryFloatcodinglistbbes(ucCreditorCustomer.CustomerCode.Customer_ID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Return or Down saves a non-blank trimmed description to the temporary dictionary without
        /// handling the key, so focus movement still happens.
        /// </summary>
        private void txtDescription_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return || e.Key == Key.Down)
                {
                    if (txtDescription.Text.Trim() != "")
                        new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtDescription.Text.Trim());
                }
                else if (e.Key == Key.Next)
                {
                    // Key.Next is PageDown; it opens the dictionary for this text box, and marking
                    // it handled stops the box from scrolling.
                    new Design.Classes.csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    // Key.Prior is PageUp; it opens the static dictionary with argument 6 for this
                    // box.
                    new Design.Classes.csShowDictionary().dictionarystatic(6, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter repeats the txtDebtor_LostFocus layout logic at once and then sets IsCheckPreview,
        /// so the LostFocus that follows does not run it a second time.
        /// </summary>
        private void txtDebtor_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    #region ویرایش

                    if (Edit == true)
                    {
                        // Edit mode only opens the creditor picker for a non-zero amount when that
                        // combo is visible.
                        if (txtDebtor.Text.Trim() != "0" && txtDebtor.Text.Trim() != "" && cmbPersonNameCreditor.Visibility == System.Windows.Visibility.Visible)
                        {
                            cmbPersonNameCreditor.IsDropDownOpen = true;
                        }


                    }

                    #endregion

                    #region ثبت

                    else
                    {
                        if (txtDebtor.Text.Trim() != "0" && txtDebtor.Text.Trim() != "" && cmbPersonNameCreditor.Visibility != Visibility.Visible)
                        {
                            txtCreditor.Visibility = System.Windows.Visibility.Collapsed;
                            cmbPersonNameCreditor.Visibility = Visibility.Visible;
                            // With the picker opened here, a following Tab or Enter goes to
                            // cmbPersonNameCreditor_PreviewKeyDown.
                            cmbPersonNameCreditor.IsDropDownOpen = true;
                        }
                        else if (txtDebtor.Text.Trim() == "0" || txtDebtor.Text.Trim() == "")//در صورتی که اینتر را در بدهکار فشار داده باشد
                        {
                            // Blank or zero becomes "0" and the creditor side is offered, hiding
                            // the bes floating coding panel along with the creditor person combo.
                            txtDebtor.Text = "0";
                            txtCreditor.Visibility = System.Windows.Visibility.Visible;
                            cmbPersonNameCreditor.Visibility = System.Windows.Visibility.Collapsed;
                            stpPrimeryFloatCodingbes.Visibility = System.Windows.Visibility.Collapsed;
                            txtCreditor.Focus();
                        }
                    }
                    // Set on every Enter in either mode, even when neither branch above changed
                    // anything.
                    IsCheckPreview = true;
                    #endregion
                }
                // Runs for every key pressed in txtDebtor, not just Enter, hiding the bed floating
                // coding panel.
                stpPrimeryFloatCodingbed.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Tab, Enter and Space drive the creditor picker. At index 0 the keys open it and focus
        /// its search box, or close it when the search text is empty. At index 1 with a picked
        /// person, the keys confirm the choice and move to the transaction number. Search text that
        /// is not empty lets the key pass to the picker.
        /// </summary>
        private void cmbPersonNameCreditor_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Return)
                {
                    if (cmbPersonNameCreditor.SelectedIndex == 0)
                    {
                        if (!cmbPersonNameCreditor.IsDropDownOpen)
                        {
                            cmbPersonNameCreditor.IsDropDownOpen = true;
                            // Focus moves to the search box only if the dropdown actually opened.
                            if (cmbPersonNameCreditor.IsDropDownOpen)
                            {
                                ucCreditorCustomer.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (ucCreditorCustomer.txtSearchCuName.Text == "")
                            {
                                // The dropdown is open here, so this toggle closes it, which fires
                                // DropDownClosed and its currency check.
                                cmbPersonNameCreditor.IsDropDownOpen = !cmbPersonNameCreditor.IsDropDownOpen;
                                e.Handled = true;

                            }
                        }
                    }
                    else
                    {
                        // The combo is past index 0 but has no person yet, so the picker is
                        // reopened instead of moving on.
                        if (ucCreditorCustomer.CustomerCode == null || !(ucCreditorCustomer.CustomerCode.Customer_ID > 0))
                        {
                            if (!cmbPersonNameCreditor.IsDropDownOpen)
                            {
                                cmbPersonNameCreditor.IsDropDownOpen = true;
                                ucCreditorCustomer.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // Confirms the choice. The IsCheckPreview flag stays set until the
                            // next txtDebtor_LostFocus, which then skips its logic once.
                            cmbPersonNameCreditor.SelectedIndex = 1;
                            IsCheckPreview = true;
                            txtTransactionNumber.Focus();
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // Space opens the picker whatever the index is, and closes it again only when
                    // the search box is empty.
                    if (!cmbPersonNameCreditor.IsDropDownOpen)
                    {
                        cmbPersonNameCreditor.IsDropDownOpen = true;
                        if (cmbPersonNameCreditor.IsDropDownOpen)
                        {
                            ucCreditorCustomer.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (ucCreditorCustomer.txtSearchCuName.Text == "")
                        {
                            cmbPersonNameCreditor.IsDropDownOpen = !cmbPersonNameCreditor.IsDropDownOpen;
                            e.Handled = true;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opening resets the creditor picker: index 0, focus in the search box, and a new empty
        /// csCustomer in place of the last choice. Unless the picker assigns a new CustomerCode,
        /// DropDownClosed and AddMiscellaneous see this fresh object.
        /// </summary>
        private void cmbPersonNameCreditor_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                cmbPersonNameCreditor.SelectedIndex = 0;
                ucCreditorCustomer.txtSearchCuName.Focus();
                ucCreditorCustomer.TreeDevSelect();
                ucCreditorCustomer.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                cmbPersonNameCreditor.SelectedItem = null;
                // Forces a layout pass so the cleared selection shows at once.
                cmbPersonNameCreditor.UpdateLayout();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Debtor-side counterpart of the creditor key handler, driving ucDebtorCustomer and
        /// cmbPersonNameDebtor with the same index 0 and index 1 rules.
        /// </summary>
        private void cmbPersonNameDebtor_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Return)
                {
                    if (cmbPersonNameDebtor.SelectedIndex == 0)
                    {
                        if (!cmbPersonNameDebtor.IsDropDownOpen)
                        {
                            cmbPersonNameDebtor.IsDropDownOpen = true;
                            if (cmbPersonNameDebtor.IsDropDownOpen)
                            {
                                ucDebtorCustomer.txtSearchCuName.Focus();

                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (ucDebtorCustomer.txtSearchCuName.Text == "")
                            {
                                // Closing the open dropdown runs
                                // cmbPersonNameDebtor_DropDownClosed and its currency check.
                                cmbPersonNameDebtor.IsDropDownOpen = !cmbPersonNameDebtor.IsDropDownOpen;
                                e.Handled = true;

                            }
                        }
                    }
                    else
                    {
                        if (ucDebtorCustomer.CustomerCode == null || !(ucDebtorCustomer.CustomerCode.Customer_ID > 0))
                        {
                            if (!cmbPersonNameDebtor.IsDropDownOpen)
                            {
                                cmbPersonNameDebtor.IsDropDownOpen = true;
                                ucDebtorCustomer.txtSearchCuName.Focus();

                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // Confirms the debtor choice and arms IsCheckPreview the same way as
                            // on the creditor side.
                            cmbPersonNameDebtor.SelectedIndex = 1;
                            IsCheckPreview = true;
                            txtTransactionNumber.Focus();

                            e.Handled = true;
                        }
                    }

                }
                else if (e.Key == Key.Space)
                {
                    if (!cmbPersonNameDebtor.IsDropDownOpen)
                    {
                        cmbPersonNameDebtor.IsDropDownOpen = true;
                        if (cmbPersonNameDebtor.IsDropDownOpen)
                        {
                            ucDebtorCustomer.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (ucDebtorCustomer.txtSearchCuName.Text == "")
                        {
                            cmbPersonNameDebtor.IsDropDownOpen = !cmbPersonNameDebtor.IsDropDownOpen;
                            e.Handled = true;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clears the debtor picker on open, as on the creditor side: index 0, focus in search, and
        /// a fresh CustomerCode.
        /// </summary>
        private void cmbPersonNameDebtor_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                cmbPersonNameDebtor.SelectedIndex = 0;
                ucDebtorCustomer.txtSearchCuName.Focus();
                ucDebtorCustomer.TreeDevSelect();
                ucDebtorCustomer.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                cmbPersonNameDebtor.SelectedItem = null;
                cmbPersonNameDebtor.UpdateLayout();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Up jumps back to txtDebtor when it is visible, without marking the key handled.
        /// </summary>
        private void txtCreditor_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up)
                {
                    if (txtDebtor.Visibility == Visibility.Visible)
                    {
                        txtDebtor.Focus();
                    }
                }
                // A "0" creditor amount while the debtor combo is collapsed also hides the bed
                // floating coding panel.
                if (txtCreditor.Text == "0" && cmbPersonNameDebtor.Visibility == Visibility.Collapsed)
                {
                    stpPrimeryFloatCodingbed.Visibility = System.Windows.Visibility.Collapsed;
                }
                // Any key in txtCreditor hides the bes floating coding panel, which belongs to the
                // debtor-amount side.
                stpPrimeryFloatCodingbes.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtTransactionNumber_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
