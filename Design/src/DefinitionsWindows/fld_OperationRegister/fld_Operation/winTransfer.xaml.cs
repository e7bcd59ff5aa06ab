/*
 * A WPF dialog that records a transfer of money from one bank to another, either with a cheque
 * number or without one. The first constructor adds: it receives the caller's operation list and
 * the slot index to fill. The second edits: it receives the grid, its item list and the original
 * source and destination banks. Both store their arguments and call Load, which lists the eligible
 * destination banks and, in edit mode, prefills the fields. Save, or Escape, runs AddTransfer,
 * which validates the input, writes a csOperation into the add slot or the edited grid row, and
 * closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Globalization;
using System.Threading;
using System.Data;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.DocumentEngine.InsertOperation;
using AccountingDataContext;
using DataBase.GetFromDatabase;
using SharedDLL.TranslateLanguage.Classes;
using TextBox = System.Windows.Controls.TextBox;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winTransfer.xaml
    /// </summary>
    public partial class winTransfer : Window
    {
        /// <summary>
        /// Used only by Load, to read the bank list.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        /// <summary>
        /// Source bank name, used only when edit mode rebuilds the ReferName text.
        /// </summary>
        private string BankNameSource;
        /// <summary>
        /// Slot in lstOperation that the add path overwrites. It stays -1 when the edit constructor
        /// is used.
        /// </summary>
        private int Index = -1;
        /// <summary>
        /// Source bank. Load leaves it out of the destination list, and AddTransfer refuses it as a
        /// destination.
        /// </summary>
        private int BankID = -1;
        /// <summary>
        /// The caller's own list object, since the constructor assigns it rather than copying it.
        /// Writing lstOperation[Index] is therefore how the new row reaches the caller after Close.
        /// </summary>
        List<csOperation> lstOperation = new List<csOperation>();
        private bool Edit = false;
        /// <summary>
        /// The grid being edited. Load reads its SelectedItem to prefill the fields, and the edit
        /// save replaces the entry at its SelectedIndex.
        /// </summary>
        DataGrid grd;
        /// <summary>
        /// Makes MoveFocus ignore its first call. Load also sets it when edit mode preselects the
        /// destination bank, so navigation works at once.
        /// </summary>
        private bool flag = false;
        /// <summary>
        /// Banks offered in the combo, which AddTransfer searches again by the selected item's Tag.
        /// </summary>
        List<AccountingDataContext.Bank> LstBank = new List<AccountingDataContext.Bank>();
        private int BankIdDestination;
        /// <summary>
        /// Chooses the edit layout in Load: 0 locks the dialog to no-cheque mode, and any other
        /// value locks it to cheque mode.
        /// </summary>
        private int Refer;
        /// <summary>
        /// Defaults to 1. Load also treats a bank whose currency is null as currency 1.
        /// </summary>
        private int CurrencyID = 1;
        /// <summary>
        /// The grid's row list in edit mode. The optional constructor argument replaces this empty
        /// initializer, including with null when omitted.
        /// </summary>
        List<csOperation> ListItemEdit = new List<csOperation>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Add mode: Index must be a valid position in _lstOp, because AddTransfer assigns
        /// lstOperation[Index] without a bounds check.
        /// </summary>
        public winTransfer(int _BankID, int _Index, List<csOperation> _lstOp, int _CurrencyID)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);

            try
            {
                lstOperation = _lstOp;
                Index = _Index;
                BankID = _BankID;
                CurrencyID = _CurrencyID;
                // Load runs inside the try, so a failure is reported by the shared exception
                // handler and the window still opens.
                Load();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Edit mode: _grd must have a selected csOperation row, because Load and AddTransfer both
        /// read grd.SelectedItem and grd.SelectedIndex.
        /// </summary>
        public winTransfer(bool _Edit, string _BankNameSource, int _BankidSource, int _BankIdDestination, DataGrid _grd, int _Refer,int _CurrencyID, List<csOperation> _ListItemEdit = null)
        {
            InitializeComponent();

            // Assigned before the try, so this step always completes even if a later step fails.
            ListItemEdit = _ListItemEdit;
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);

            try
            {
                grd = _grd;
                BankNameSource = _BankNameSource;
                Edit = _Edit;
                BankIdDestination = _BankIdDestination;
                Refer = _Refer;
                BankID = _BankidSource;
                CurrencyID = _CurrencyID;
                Load();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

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
        /// Reformats the text on each key release with group separators and at most two decimals.
        /// With a comma as group separator, "1234567" becomes "1,234,567". The caret is then put
        /// back at the end, because replacing Text would otherwise move it.
        /// </summary>
        private void txtCheckNumber_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    // Only NumberStyles.AllowThousands is given. A text the current culture cannot
                    // read that way throws here, and the catch reports it.
                    decimal amo = decimal.Parse((sender as TextBox).Text.Trim(), NumberStyles.AllowThousands);
                    (sender as TextBox).Text = string.Format(Thread.CurrentThread.CurrentCulture, "{0:#,0.##}", amo);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Rejects any typed chunk that Convert.ToDecimal cannot parse: setting Handled stops a
        /// letter from reaching the box, while digits pass through.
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
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void txtCheckNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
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
        /// Same reformatting as the cheque box, but parsed as double. For example, "2500000"
        /// becomes "2,500,000".
        /// </summary>
        private void txtAmount_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    double amo = double.Parse((sender as TextBox).Text.Trim(), NumberStyles.AllowThousands);
                    (sender as TextBox).Text = string.Format(Thread.CurrentThread.CurrentCulture, "{0:#,0.##}", amo);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// On every call after the first, Return or Down moves focus forward and Up moves it back.
        /// Other keys leave focus unchanged because of the key test below.
        /// </summary>
        private void MoveFocus(object sender, KeyEventArgs e)
        {
            try
            {
                if (flag)
                {
                    FocusNavigationDirection focusDirection = FocusNavigationDirection.Next;
                    if (e.Key == Key.Return || e.Key == Key.Down)
                        focusDirection = FocusNavigationDirection.Next;
                    else if (e.Key == Key.Up)
                        focusDirection = FocusNavigationDirection.Previous;
                    //chousing direction of keyboard navigation
                    TraversalRequest request = new TraversalRequest(focusDirection);
                    // Change keyboard focus.

                    UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                    if (elementWithFocus is TextBox)
                    {
                        // Forward from the cheque number jumps straight to the bank combo and
                        // opens its list, so the user can pick a bank immediately.
                        if ((elementWithFocus as TextBox).Name == "txtCheckNumber" && (e.Key == Key.Return || e.Key == Key.Down))
                        {
                            cmbBankName.Focus();
                            cmbBankName.IsDropDownOpen = true;
                            return;
                        }
                    }
                    if (elementWithFocus != null&&((e.Key == Key.Return || e.Key == Key.Down)||e.Key==Key.Up))
                    {
                        elementWithFocus.MoveFocus(request);
                    }
                }
                // Set after the first call, which only arms navigation.
                flag = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies the main window's font, then builds the destination list. Example: with BankID 3
        /// and CurrencyID 1, it keeps every bank whose currency is 1 or null, except bank 3.
        /// </summary>
        private void Load()
        {
            try
            {
                this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
                this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;

                // The ?? 1 makes banks with no currency count as currency 1, so they appear only
                // when CurrencyID is 1.
                LstBank = reposit.GetBank().Where(w => w.Bank_ID != BankID && (w.Bank_CurrencyID??1) == CurrencyID).ToList();
                foreach (var item in LstBank)
                {
                    // The display text is the bank name, the translated branch word and the
                    // branch. The Tag carries the Bank_ID that AddTransfer reads back.
                    ComboBoxItem cmbItem = new ComboBoxItem()
                    {
                        Content = item.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + item.Bank_Branch,
                        Tag = item.Bank_ID
                    };
                    cmbBankName.Items.Add(cmbItem);

                    // Selecting the matching item while adding means the edit's destination
                    // appears preselected once the loop ends.
                    if (Edit)
                    {
                        if (item.Bank_ID == BankIdDestination)
                        {
                            cmbBankName.SelectedItem = cmbItem;
                            flag = true;
                            
                        }
                    }
                }

                if (Edit)
                {
                    // The "#,##" format gives 1500000 as "1,500,000", but gives 0 as an empty
                    // string.
                    txtAmount.Text = (grd.SelectedItem as csOperation).Creditor.ToString("#,##");
                    txtTransactionNumber.Text = (grd.SelectedItem as csOperation).TransactionNumber.ToString();
                    txtDescription.Text = (grd.SelectedItem as csOperation).Description;
                    // Disabling the other radio button locks the edit to its original mode, so an
                    // edit cannot switch between cheque and no-cheque.
                    if (Refer == 0)
                    {
                        rdbWithOutCheck.IsChecked = true;
                        rdbWithCheck.IsEnabled = false;
                        txtCheckNumber.Visibility = Visibility.Hidden;
                        lblCheckNumber.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        rdbWithCheck.IsChecked = true;
                        rdbWithOutCheck.IsEnabled = false;
                        txtCheckNumber.Visibility = Visibility.Visible;
                        lblCheckNumber.Visibility = Visibility.Visible;
                        txtCheckNumber.Text = (grd.SelectedItem as csOperation).CheckNumber;
                    }
                }
                else
                {
                    // In add mode, cheque is the default mode and starts with focus.
                    rdbWithCheck.Focus();
                    rdbWithCheck.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Hidden, unlike Collapsed, keeps the space of the cheque fields, so the layout does not
        /// shift when they toggle.
        /// </summary>
        private void rdbWithCheck_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rdbWithCheck.IsChecked.Value)
                {
                    txtCheckNumber.Visibility = Visibility.Visible;
                    lblCheckNumber.Visibility = Visibility.Visible;
                }
                else
                {
                    txtCheckNumber.Visibility = Visibility.Hidden;
                    lblCheckNumber.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void rdbWithOutCheck_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rdbWithOutCheck.IsChecked.Value)
                {
                    txtCheckNumber.Visibility = Visibility.Hidden;
                    lblCheckNumber.Visibility = Visibility.Hidden;
                }
                else
                {
                    txtCheckNumber.Visibility = Visibility.Visible;
                    lblCheckNumber.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks amount and bank, then the mode. With a cheque it also needs a non-empty, non-zero
        /// cheque number. Add mode may ask to confirm a repeated transaction number. Every
        /// successful path ends in Close; every failed check returns with the window still open.
        /// </summary>
        private void AddTransfer()
        {
            try
            {

                #region 
                // An amount that is empty or exactly "0" goes to the else branch, as does a
                // missing bank selection.
                if (txtAmount.Text.Trim() != "" && txtAmount.Text.Trim() != "0" && cmbBankName.SelectedIndex != -1)
                {
                    if (Convert.ToInt32((cmbBankName.SelectedItem as ComboBoxItem).Tag) != BankID)
                    {
                        long coding = -1;
                        // The bank is looked up by the selected item's Tag. coding stays -1 if no
                        // bank matches, but the edit paths below still read itemBank's fields.
                        var itemBank = LstBank.Where(p => p.Bank_ID == Convert.ToInt32((cmbBankName.SelectedItem as ComboBoxItem).Tag)).FirstOrDefault();
                        if (itemBank != null)
                            coding = itemBank.Bank_Coding.Value;
                        if(rdbWithCheck.IsChecked.Value)
                        {
                            if (txtCheckNumber.Text.Trim() != "" && txtCheckNumber.Text.Trim() != "0")//حواله بانکی
                            {
                                // Cheque edits build a fresh csOperation through setters. Only the
                                // listed fields are carried over to the replaced row.
                                if (Edit && Refer == 1)
                                {
                                    csOperation op = new csOperation();
                                    op.Creditor = Convert.ToDecimal(txtAmount.Text);
                                    op.Description = txtDescription.Text;
                                    string str = txtTransactionNumber.Text;
                                    op.TransactionNumber = str;
                                    op.CheckNumber = txtCheckNumber.Text;
                                    op.ReferName = string.Format(Lang.ChangLanguage("Message.TransferOf", "انتقالی از") + " {0} " + Lang.ChangLanguage("Message.ToBank", "به بانک") + " {1} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {2}", BankNameSource, itemBank.Bank_Name, itemBank.Bank_Branch);
                                    op.BankID = itemBank.Bank_ID;
                                    op.Coding = coding;
                                    ListItemEdit[grd.SelectedIndex] = op;
                                    // Setting ItemsSource to null first makes the grid rebind.
                                    // Assigning the same list again would not refresh the rows.
                                    grd.ItemsSource = null;
                                    grd.ItemsSource = ListItemEdit;
                                }
                                else
                                {
                                    bool Double = false;
                                    // The lookup runs only for a non-empty transaction number. A
                                    // blank number never counts as repeated.
                                    if (!String.IsNullOrEmpty(txtTransactionNumber.Text.Trim()))
                                    {
                                        var checkdouble = new GetBankOperationLoad().CheckTarakonesh(28, txtTransactionNumber.Text.Trim());
                                        Double = checkdouble;
                                    }
                                    if (Double)
                                    {
                                        // Yes stores the row anyway. No returns without storing,
                                        // leaving the dialog open for correction.
                                        if (csAsanMessageBox.Show("شماره تراکنش تکراری است آیا مایل به ادامه کار هستید ؟", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                                        {
                                            string str = txtTransactionNumber.Text;
                                            // The cheque number is parsed with AllowThousands, so
                                            // "1,234" becomes 1234. A value beyond int's range
                                            // throws, and the handler leaves the window open. The
                                            // raw text is also passed as the last argument.
                                            lstOperation[Index] = new csOperation(21, Lang.ChangLanguage("Message.BankTransfer", "انتقالی به بانک") + " " + (cmbBankName.SelectedItem as ComboBoxItem).Content, int.Parse(txtCheckNumber.Text.Trim(), NumberStyles.AllowThousands), 0, Convert.ToDecimal(txtAmount.Text), null, txtDescription.Text.Trim(), str, Visibility.Visible, null, null, Convert.ToInt32((cmbBankName.SelectedItem as ComboBoxItem).Tag), null, null, coding, txtCheckNumber.Text);
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        string str = txtTransactionNumber.Text;
                                        lstOperation[Index] = new csOperation(21, Lang.ChangLanguage("Message.BankTransfer", "انتقالی به بانک") + " " + (cmbBankName.SelectedItem as ComboBoxItem).Content, int.Parse(txtCheckNumber.Text.Trim(), NumberStyles.AllowThousands), 0, Convert.ToDecimal(txtAmount.Text), null, txtDescription.Text.Trim(), str, Visibility.Visible, null, null, Convert.ToInt32((cmbBankName.SelectedItem as ComboBoxItem).Tag), null, null, coding, txtCheckNumber.Text);
                                    }
                                }
                                // Reached after an edit store, or after an add store that was not
                                // cancelled at the repeat prompt.
                                this.Close();
                            }
                            else
                            {
                                // The box only offers OK, then focus goes to the no-cheque radio
                                // button so the user can switch modes.
                                MessageBoxResult result5 = csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterTheCheque", "لطفاً شماره چک  را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                if (result5 == MessageBoxResult.No)
                                {
                                    if (Edit == false)
                                        lstOperation.Remove(lstOperation[Index]);
                                    Close();
                                }
                                else
                                    rdbWithOutCheck.Focus();
                                return;
                            }
                        }
                        else
                        {
                            // No-cheque edits run whenever Edit is set, regardless of Refer.
                            // CheckNumber is left unset on the new row.
                            if(Edit)
                            {
                                string str = txtTransactionNumber.Text;
                                csOperation op = new csOperation();
                                op.Creditor = Convert.ToDecimal(txtAmount.Text);
                                op.Description = txtDescription.Text;
                                op.TransactionNumber = str;
                                op.ReferName = string.Format(Lang.ChangLanguage("Message.TransferOf", "انتقالی از") + " {0} " + Lang.ChangLanguage("Message.ToBank", "به بانک") + " {1} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {2}", BankNameSource, itemBank.Bank_Name, itemBank.Bank_Branch);
                                op.BankID = itemBank.Bank_ID;
                                op.Coding = coding;
                                ListItemEdit[grd.SelectedIndex] = op;
                                grd.ItemsSource = null;
                                grd.ItemsSource = ListItemEdit;
                            }
                            else
                            {
                                bool Double = false;
                                if (!String.IsNullOrEmpty(txtTransactionNumber.Text.Trim()))
                                {
                                    // The same repeat lookup as the cheque path, with the same
                                    // blank-number rule.
                                    var checkdouble = new GetBankOperationLoad().CheckTarakonesh(28, txtTransactionNumber.Text.Trim());
                                    Double = checkdouble;
                                }
                                if (Double)
                                {
                                    if (csAsanMessageBox.Show("شماره تراکنش تکراری است آیا مایل به ادامه کار هستید ؟", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                                    {
                                        string str = txtTransactionNumber.Text;
                                        // The no-cheque row passes null where the cheque path
                                        // passes the parsed number, and an empty string as the
                                        // cheque text.
                                        lstOperation[Index] = new csOperation(20, Lang.ChangLanguage("Message.BankTransfer", "انتقالی به بانک") + " " + (cmbBankName.SelectedItem as ComboBoxItem).Content, null, 0, Convert.ToDecimal(txtAmount.Text), null, txtDescription.Text.Trim(), str, Visibility.Visible, null, null, Convert.ToInt32((cmbBankName.SelectedItem as ComboBoxItem).Tag), null, null, coding, "");
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    string str = txtTransactionNumber.Text;
                                    lstOperation[Index] = new csOperation(20, Lang.ChangLanguage("Message.BankTransfer", "انتقالی به بانک") + " " + (cmbBankName.SelectedItem as ComboBoxItem).Content, null, 0, Convert.ToDecimal(txtAmount.Text), null, txtDescription.Text.Trim(), str, Visibility.Visible, null, null, Convert.ToInt32((cmbBankName.SelectedItem as ComboBoxItem).Tag), null, null, coding, "");
                                }
                            }
                            this.Close();
                        }
                    }
                    else
                    {
                        // Picking the source bank itself is refused. The combo is refocused and
                        // opened so another bank can be chosen.
                        MessageBoxResult result = csAsanMessageBox.Show(Lang.ChangLanguage("Message.YouMustSelectAnotherBankDepositMoney", "شما می بایست بانک دیگری را جهت واریز مبلغ انتخاب نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.cmbBankName.Focus();
                        cmbBankName.IsDropDownOpen = true;
                        return;
                    }
                }
                else
                {
                    // A missing bank is reported before a missing amount. After the message, focus
                    // goes to the cheque number field.
                    if (cmbBankName.SelectedIndex == -1)
                    {
                        MessageBoxResult result = csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectTheDesiredBank", "لطفاً بانک مورد نظر را انتخاب نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        if (result == MessageBoxResult.No)
                        {
                            if (lstOperation.Count > 2)
                                lstOperation.Remove(lstOperation[Index]);
                            this.Close();
                        }
                        else
                            txtCheckNumber.Focus();
                        return;
                    }
                    else if (txtAmount.Text.Trim() != "" || txtAmount.Text.Trim() != "0")
                    {
                        MessageBoxResult result = csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        if (result == MessageBoxResult.No)
                        {
                            if (lstOperation.Count > 2)
                                lstOperation.Remove(lstOperation[Index]);
                            this.Close();
                        }
                        else
                            cmbBankName.Focus();
                        return;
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
        /// All validation and storing happen in AddTransfer. The click only forwards to it.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddTransfer();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Escape runs the full save path, not a plain close, so it closes only when the input
        /// passes validation.
        /// </summary>
        private void winTransfers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                    AddTransfer();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Down on the unchecked no-cheque radio button does nothing. Return, or Down when it is
        /// checked, goes to the bank combo (opened) or to the cheque number. Up returns to the
        /// cheque radio button.
        /// </summary>
        private void rdbWithOutCheck_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && rdbWithOutCheck.IsChecked == false)
                    return;
                if (e.Key == Key.Return || e.Key == Key.Down)
                {
                    if (rdbWithOutCheck.IsChecked == true)
                    {
                        cmbBankName.Focus();
                        cmbBankName.IsDropDownOpen = true;
                    }
                    else
                        txtCheckNumber.Focus();
                }
                else if (e.Key == Key.Up)
                    rdbWithCheck.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The first key release after focus arrives is ignored through flgCheck, so a key that
        /// brought focus here does not also move it on. Later Return or Down keys go to the
        /// no-cheque radio button.
        /// </summary>
        private void rdbWithCheck_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Key == Key.Return || e.Key == Key.Down) && flgCheck)
                {
                    rdbWithOutCheck.Focus();
                }
                flgCheck = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Starts false and is set by the first key release on the cheque radio button, then stays
        /// true for the window's lifetime.
        /// </summary>
        bool flgCheck = false;
        /// <summary>
        /// Moves keyboard focus to the next control in tab order from whichever element has it. It
        /// does nothing if no UIElement is focused.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                // Change keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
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
        /// The backward counterpart of GoToNextTab, with the same rule when nothing is focused.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                // Change keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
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
        /// Return and Down go forward and Up goes back. Because this runs in the preview phase, it
        /// acts before the text box handles the key itself.
        /// </summary>
        private void txtCheckNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Down)
                GoToNextTab();
            if (e.Key == Key.Up)
                GoToPreviousTab();
        }

        private void txtAmount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Down)
                GoToNextTab();
            if (e.Key == Key.Up)
                GoToPreviousTab();
        }

        /// <summary>
        /// Return or Down saves a non-empty description to the temporary dictionary before moving
        /// on. PageDown and PageUp open the two dictionary pickers for this box. Setting Handled
        /// keeps the key from scrolling the box.
        /// </summary>
        private void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                if (txtDescription.Text.Trim() != "")
                    new csTempDictionary().InsertTempDictionary(txtDescription.Text.Trim());
                GoToNextTab();
            }
            else if (e.Key == Key.Up)
                GoToPreviousTab();
            else if (e.Key == Key.Next)
            {
                new Classes.csShowDictionary().dictionary(sender as TextBox);
                e.Handled = true;
            }
            else if (e.Key == Key.Prior)
            {
                // The numeric argument is passed through unchanged to the picker.
                new Classes.csShowDictionary().dictionarystatic(6, sender as TextBox);
                e.Handled = true;
            }
        }

        private void txtTransactionNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Down)
                GoToNextTab();
            if (e.Key == Key.Up)
                GoToPreviousTab();
        }

        /// <summary>
        /// Only Return leaves the combo. Space opens its list, so arrow keys can still change the
        /// selection inside it.
        /// </summary>
        private void cmbBankName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                GoToNextTab();
            else if (e.Key == Key.Space)
                cmbBankName.IsDropDownOpen = true;
        }
    }
}
