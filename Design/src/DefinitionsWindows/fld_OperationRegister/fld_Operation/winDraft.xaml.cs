/*
 * Collects one draft (transfer) entry: a person chosen through the CustomerFrm picker, an amount,
 * a transaction number, a description and an optional floating coding. Two constructors set the
 * mode. The first writes the result into the caller's lstOperation at Index. The second sets Edit
 * and writes into ListItemEdit, which is then shown in grd. Load fills the controls for the chosen
 * mode, and AddDraft validates the input, writes the row and closes the window.
 * CustomerFrm.CustomerCode is the shared state: the picker sets it, and Load, AddDraft and the
 * drop-down handlers read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AsanControls;
using Design.Classes;
using System.Data.Linq.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Controls.Primitives;
using Design.DefinitionsWindows.fld_OperationRegister;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winDraft.xaml
    /// </summary>
    public partial class winDraft : Window
    {
        #region Variable


        /// <summary>
        /// Slot in lstOperation that AddDraft overwrites or removes in non-edit mode; it stays -1
        /// when the edit constructor is used.
        /// </summary>
        int Index = -1;
        /// <summary>
        /// Passed to CheckTarakonesh so a transaction number is checked for duplicates within this
        /// reference.
        /// </summary>
        int referID = 0;
        /// <summary>
        /// In edit mode with Refer 0, the selected row of this grid is the one being edited; after
        /// saving, its ItemsSource is rebound to ListItemEdit.
        /// </summary>
        private DataGrid grd;
        /// <summary>
        /// Only the second constructor sets this, and it picks the branch taken in both Load and
        /// AddDraft.
        /// </summary>
        bool Edit = false;
        /// <summary>
        /// In edit mode, 0 means replace the grid's selected row and any other value means append a
        /// new row.
        /// </summary>
        int Refer;
        /// <summary>
        /// Becomes CheckNumber and the "to" part of ReferName for rows appended in edit mode.
        /// </summary>
        string BankName;
        /// <summary>
        /// Compared with the customer's Currency_ID, where a null currency counts as 1, to block
        /// people whose currency differs from the bank's.
        /// </summary>
        int CurrencyID = 1;
        bool flag = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Holds the caller's list reference, so the writes in AddDraft are seen by the caller
        /// without any return value.
        /// </summary>
        List<csOperation> lstOperation = new List<csOperation>();
        /// <summary>
        /// Edit-mode list whose indexes are assumed to line up with grd rows, because AddDraft
        /// writes at grd.SelectedIndex.
        /// </summary>
        List<csOperation> ListItemEdit = new List<csOperation>();
        #endregion
        #region InitializeComponent

        /// <summary>
        /// Non-edit entry point: Edit stays false, so Load only opens the person picker and
        /// AddDraft writes into _lstOp at _Index.
        /// </summary>
        public winDraft(int _Index, List<csOperation> _lstOp, int _CurrencyID, int _ReferID)
        {
            // Controls must exist before the language conversion and before Load, which both touch
            // them.
            this.InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, LanguageConvertType.Move);

            try
            {
                lstOperation = _lstOp;
                Index = _Index;
                CurrencyID = _CurrencyID;
                referID = _ReferID;
                Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Edit entry point: _grd supplies the row being edited when _Refer is 0, and _ListItemEdit
        /// receives the saved row.
        /// </summary>
        public winDraft(bool _Edit, DataGrid _grd, int _Refer, string _BankName, int _CurrencyID, List<csOperation> _ListItemEdit)
        {
            this.InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, LanguageConvertType.Move);

            // Assigned before the try block, so the list is in place even if Load fails.
            ListItemEdit = _ListItemEdit;
            try
            {
                Edit = _Edit;
                grd = _grd;
                Refer = _Refer;
                BankName = _BankName;
                CurrencyID = _CurrencyID;
                Load();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prepares the form for the active mode; exceptions are logged and the window still opens.
        /// </summary>
        void Load()
        {
            try
            {
                // Copies the main window's font so this dialog matches it.
                FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
                FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
                if (Edit == true)
                {
                    if (Refer == 0)
                    {
                        // With the "#,##" format, 1234567 shows as "1,234,567", while a zero
                        // Debtor gives an empty string, which AddDraft later treats as a missing
                        // amount.
                        txtAmount.Text = grd.SelectedItem != null ? ((grd.SelectedItem as csOperation).Debtor.ToString("#,##")) : "";
                        txtDescription.Text = grd.SelectedItem != null ? (grd.SelectedItem as csOperation).Description : "";
                        txtTransactionNumber.Text = grd.SelectedItem != null ? (grd.SelectedItem as csOperation).TransactionNumber.ToString() : "";

                        // Finds the row's customer in the picker's full list by Customer_ID; the
                        // lines below dereference the result directly.
                        CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == (grd.SelectedItem as csOperation).CustomerID).FirstOrDefault();
                        SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID, (grd.SelectedItem as csOperation).Coding);
                        CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + "  " + CustomerFrm.CustomerCode.Code;
                        // Each change of IsDropDownOpen raises the drop-down events, and closing
                        // runs cmbPersonName_DropDownClosed. That handler rebuilds the coding list
                        // for the customer without the stored coding and re-checks currency. This
                        // is why SetPrimeryFloatcodinglist is called again afterwards with the
                        // row's Coding.
                        cmbPersonName.IsDropDownOpen = true;
                        cmbPersonName.IsDropDownOpen = false;
                        cmbPersonName.SelectedIndex = 1;
                        cmbPersonName.IsDropDownOpen = true;
                        cmbPersonName.IsDropDownOpen = false;
                        SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID, (grd.SelectedItem as csOperation).Coding);
                        btnSave.Content = Lang.ChangLanguage("Fixed.SignChanges", "ثبت تغییرات");
                    }
                    else
                    {
                        // A new row in edit mode starts with empty fields, the picker open and the
                        // coding list built for customer 0.
                        cmbPersonName.IsDropDownOpen = true;
                        SetPrimeryFloatcodinglist(0);
                        txtAmount.Text = "";
                        txtTransactionNumber.Text = "";
                        txtDescription.Text = "";

                        btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");

                    }


                }
                else
                {
                    cmbPersonName.IsDropDownOpen = true;
                    btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
        #region AddDraft
        /// <summary>
        /// Validates the form and writes the draft row; the write target and the checks depend on
        /// Edit. Every branch that saves also closes the window, and the branches that return leave
        /// it open.
        /// </summary>
        void AddDraft()
        {
            try
            {
                // A null customer currency is treated as 1, so with a bank CurrencyID of 2 such a
                // person is rejected. Customer_ID 0 skips the check; the save branches below still
                // require a positive ID.
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && (CustomerFrm.CustomerCode.Currency_ID ?? 1) != CurrencyID)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                if (Edit == true)
                {
                    // With no person chosen but an amount entered, neither branch runs and the
                    // window stays open without a message.
                    if (CustomerFrm.CustomerCode.Customer_ID > 0 && txtAmount.Text.Trim() != "")
                    {

                        csOperation Coding = new csOperation();
                        // The amount text carries group separators from txtAmount_PreviewKeyUp,
                        // for example "1,234", which Convert.ToDecimal reads using the current
                        // culture.
                        Coding.Debtor = Convert.ToDecimal(txtAmount.Text);
                        Coding.Description = txtDescription.Text;
                        var TransactionNumber = txtTransactionNumber.Text;
                        Coding.TransactionNumber = TransactionNumber;
                        Coding.CustomerID = CustomerFrm.CustomerCode.Customer_ID;
                        // Index 0 of the coding combo means no detail was chosen, so the
                        // customer's own Customer_Coding is used, and a null coding becomes 0.
                        Coding.Coding = cmbPrimeryfloatCoding.SelectedIndex > 0 ? (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : CustomerFrm.CustomerCode.Customer_Coding ?? 0;


                        // People whose coding is registered as a bank or as cash are refused
                        // before anything is written, and the window stays open.
                        bool IsBankCoding = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingBank(CustomerFrm.CustomerCode.Customer_Coding);

                        if (IsBankCoding)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان بانک هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        bool IsCashCoding = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingCash(CustomerFrm.CustomerCode.Customer_Coding);

                        if (IsCashCoding)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان شخص هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        // A replaced row keeps its original CheckNumber; a new row takes BankName.
                        Coding.CheckNumber = Refer == 0 ? (grd.SelectedItem as csOperation).CheckNumber : BankName;
                        // Builds text such as "<Draft> Name Family <To> BankName", where the last
                        // part comes from the same source as CheckNumber.
                        Coding.ReferName = String.Format(Lang.ChangLanguage("General.Draft", "حواله") + " {0} {1} " + Lang.ChangLanguage("Message.To", "به") + " {2}", CustomerFrm.CustomerCode.Name, CustomerFrm.CustomerCode.Family, Refer == 0 ? (grd.SelectedItem as csOperation).CheckNumber : BankName);
                        if (Refer == 0)//ویرایش
                        {
                            // Replaces by position, so this depends on grd showing ListItemEdit in
                            // the same order.
                            ListItemEdit[grd.SelectedIndex] = Coding;
                        }
                        else//ثبت جدید
                        {
                            ListItemEdit.Add(Coding);
                        }

                        // Setting null before reassigning forces the grid to re-read the list,
                        // because List<T> raises no change notifications.
                        grd.ItemsSource = null;
                        grd.ItemsSource = ListItemEdit;
                        Close();
                    }
                    else if (txtAmount.Text.Trim() == "")
                    {
                        // Yes sends focus back to the picker so the user can continue; No closes
                        // without saving.
                        var amount = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                        if (amount == MessageBoxResult.No)
                        {
                            Close();
                        }
                        else cmbPersonName.Focus();
                    }
                }
                else
                {
                    // Non-edit mode first checks for a duplicate transaction number, then saves in
                    // the same way whether or not the user accepted the duplicate.
                    bool IsExist = false;
                    if (!string.IsNullOrEmpty(txtTransactionNumber.Text.Trim()))
                    {
                        // The database is queried only when a non-blank transaction number was
                        // typed; otherwise IsExist stays false.
                        IsExist = new DataBase.GetFromDatabase.GetBankOperationLoad().CheckTarakonesh(referID, txtTransactionNumber.Text.Trim());
                    }
                    if (IsExist)
                    {
                        // Answering No returns and leaves the window open for correction.
                        if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show("شماره تراکنش تکراری است آیا مایل به ادامه کار هستید ؟", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            if (CustomerFrm.CustomerCode.Customer_ID > 0 && txtAmount.Text.Trim() != "")
                            {
                                var TransactionNumber = txtTransactionNumber.Text;
                                // Overwrites the slot at Index with a new csOperation built from
                                // the person's name, the amount, description, transaction number
                                // and customer ID, and the coding chosen with the same fallback as
                                // in edit mode.
                                lstOperation[Index] = new csOperation(11, Lang.ChangLanguage("General.Draft", "حواله") + " " + CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family, null, Convert.ToDecimal(txtAmount.Text.Trim()), 0, null, txtDescription.Text.Trim(), TransactionNumber, Visibility.Visible, null, null, null, null, CustomerFrm.CustomerCode.Customer_ID, cmbPrimeryfloatCoding.SelectedIndex > 0 ? (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : CustomerFrm.CustomerCode.Customer_Coding ?? 0, "");
                                Close();
                            }
                            else if (txtAmount.Text.Trim() == "")
                            {
                                var amount = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                                if (amount == MessageBoxResult.No)
                                {
                                    // Declining to enter an amount removes the slot only when the
                                    // list has more than 2 entries; otherwise the entry is kept as
                                    // it is.
                                    if (lstOperation.Count > 2)
                                    {
                                        lstOperation.Remove(lstOperation[Index]);
                                    }
                                    Close();
                                }
                                else cmbPersonName.Focus();
                            }
                        }
                        else
                        {
                            return;
                        }

                    }
                    else
                    {


                        // Same save as in the duplicate-accepted branch, reached when there is no
                        // transaction number or it is new.
                        if (CustomerFrm.CustomerCode.Customer_ID > 0 && txtAmount.Text.Trim() != "")
                        {
                            var TransactionNumber = txtTransactionNumber.Text;
                            lstOperation[Index] = new csOperation(11, Lang.ChangLanguage("General.Draft", "حواله") + " " + CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family, null, Convert.ToDecimal(txtAmount.Text.Trim()), 0, null, txtDescription.Text.Trim(), TransactionNumber, Visibility.Visible, null, null, null, null, CustomerFrm.CustomerCode.Customer_ID, cmbPrimeryfloatCoding.SelectedIndex > 0 ? (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : CustomerFrm.CustomerCode.Customer_Coding ?? 0, "");
                            Close();
                        }
                        else if (txtAmount.Text.Trim() == "")
                        {
                            var amount = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                            if (amount == MessageBoxResult.No)
                            {
                                if (lstOperation.Count > 2)
                                {
                                    lstOperation.Remove(lstOperation[Index]);
                                }
                                Close();
                            }
                            else cmbPersonName.Focus();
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
        /// Closes without writing anything to either list.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rejects any single input that Convert.ToDecimal cannot parse. Digits pass, while letters
        /// and a lone "," or "." are blocked, so only whole numbers can be typed.
        /// </summary>
        private void txtAmount_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    Convert.ToDecimal(e.Text);
                }
                catch { e.Handled = true; }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reformats the amount after each key. Parsing allows only thousands separators, so
        /// "1234567" becomes "1,234,567" in a culture that uses commas, and the caret moves to the
        /// end. Text that fails to parse is logged and left as it is.
        /// </summary>
        private void txtAmount_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    var temptext = double.Parse((sender as TextBox).Text.Trim(), NumberStyles.AllowThousands);
                    (sender as TextBox).Text = string.Format(Thread.CurrentThread.CurrentCulture, "{0:#,0.##}", temptext);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The Save button's content was set in Load, and the click always runs AddDraft.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddDraft();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Escape saves when an amount has been typed, so AddDraft's checks and prompts apply; with
        /// an empty amount, Escape just closes.
        /// </summary>
        private void winCosts_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    if (txtAmount.Text != "")
                    {
                        AddDraft();
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Has an empty body, so it changes no focus.
        /// </summary>
        private void MoveFocus(object sender, KeyEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Takes no action when the list opens; all handling happens on close.
        /// </summary>
        private void cmbPersonName_DropDownOpened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Accepts a pick only when a customer with a positive ID is set and the combo is past
        /// index 0. It then reloads the coding list and pins the display to index 1. A currency
        /// mismatch, or no valid pick, resets the combo to index 0.
        /// </summary>
        private void cmbPersonName_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbPersonName.SelectedIndex > 0)
                {
                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID);
                    cmbPersonName.SelectedIndex = 1;
                    if ((CustomerFrm.CustomerCode.Currency_ID ?? 1) != CurrencyID)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedCurrencyDoesNotCorrespondWithYourBank", "واحد پولی شخص انتخاب شده با بانک شما مطابقت ندارد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        cmbPersonName.SelectedIndex = 0;
                    }
                }
                else
                {
                    cmbPersonName.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Keyboard control of the person picker. Tab or Space while it is open sends focus into
        /// the search box. Return with a chosen customer closes the list, which runs
        /// DropDownClosed, and lands on txtAmount. Down and Up move between fields only while the
        /// list is closed.
        /// </summary>
        private void cmbPersonName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {

                if (!cmbPersonName.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else
                {
                    CustomerFrm.txtSearchCuName.Focus();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Space)
            {
                cmbPersonName.IsDropDownOpen = !cmbPersonName.IsDropDownOpen;
                if (cmbPersonName.IsDropDownOpen == true)
                {
                    CustomerFrm.txtSearchCuName.Focus();
                }
                e.Handled = true;
            }
            else if (e.Key == Key.Return)
            {
                if (cmbPersonName.IsDropDownOpen && CustomerFrm.CustomerCode.ID > 0)
                {
                    GoToNextTab();
                    e.Handled = true;
                    cmbPersonName.IsDropDownOpen = false;
                    cmbPersonName.SelectedIndex = 1;
                    txtAmount.Focus();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (!cmbPersonName.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Up)
            {
                if (!cmbPersonName.IsDropDownOpen)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }

        }


        /// <summary>
        /// Moves focus to the next element in tab order from whatever currently holds keyboard
        /// focus; nothing happens when no element is focused.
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
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Mirror of GoToNextTab, moving backwards in the tab order.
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
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keys shared by the text fields. Return saves a non-blank description to the temporary
        /// dictionary and moves on. Down and Up move between fields. PageDown (Key.Next) and PageUp
        /// (Key.Prior) open the dictionary helpers for this text box.
        /// </summary>
        private void txttab_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (txtDescription.Text.Trim() != "")
                    new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtDescription.Text.Trim());
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Next)
            {
                new Classes.csShowDictionary().dictionary(sender as TextBox);
                e.Handled = true;
            }
            else if (e.Key == Key.Prior)
            {
                new Classes.csShowDictionary().dictionarystatic(6, sender as TextBox);
                e.Handled = true;
            }
        }

        #endregion

    }
}
