/*
 * Records a transfer between a cash fund and a bank account in one currency. A constructor takes
 * one of two inputs: the caller's operation list and a row index for a new entry, or the caller's
 * grid, edit list and bank name for an edit. Load then fills the fund combo from the repository,
 * filtered by currency, and prefills the fields when editing, after which the selected fund's
 * remaining balance is shown. The Save button and the Escape key both run AddCash, which updates
 * the grid's list and rebinds it or writes a csOperation into the caller's list, then closes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    public partial class winCashOperation
    {
        /// <summary>
        /// Position in lstOperation that AddCash overwrites with the new row in the non-edit path;
        /// -1 until the first constructor sets it.
        /// </summary>
        private int CurrentIndex = -1;
        /// <summary>
        /// List bound to grdShow in edit mode; AddCash replaces the grid's selected row in it or
        /// appends to it, then rebinds the grid.
        /// </summary>
        private readonly List<csOperation> ListItemEdit = new List<csOperation>();
        /// <summary>
        /// Caller's operation list, shared by reference, so the row written at CurrentIndex is
        /// visible to the caller after Close.
        /// </summary>
        private readonly List<csOperation> lstOperation = new List<csOperation>();
        readonly SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        private bool Edit;
        int CurrencyID = 0;
        int referID = 0;
        /// <summary>
        /// Chooses which side the amount goes to: in edit, true fills Debtor and false fills
        /// Creditor; in a new row it also picks between the two csOperation constructor shapes.
        /// </summary>
        private readonly bool CashType;
        /// <summary>
        /// Cash rows for CurrencyID, loaded once in Load; AddCash looks up the selected fund's
        /// coding here rather than querying again.
        /// </summary>
        private List<Cash> LstCah = new List<Cash>();
        csLanguageManage Lang = new csLanguageManage();
        readonly DataGrid grdShow;
        private readonly string BankName;
        /// <summary>
        /// Zero means the edit replaces the grid's selected row and Load prefills from it; any
        /// other value makes the edit append a new row instead.
        /// </summary>
        readonly int refer = 0;
        /// <summary>
        /// Stays false until the fund combo has received one key-up, so cmbCash_KeyUp_1 ignores the
        /// first Return.
        /// </summary>
        private bool flag = false;

        /// <summary>
        /// Constructor for a new entry: there is no grid, so Edit stays false and AddCash takes the
        /// path that writes into _lstOp at _CurrentIndex.
        /// </summary>
        public winCashOperation(int _CurrentIndex, List<csOperation> _lstOp, bool _CashType, int _CurrencyID, int _ReferID)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);

            try
            {
                lstOperation = _lstOp;
                CurrentIndex = _CurrentIndex;
                CashType = _CashType;
                CurrencyID = _CurrencyID;
                referID = _ReferID;

                // Load must run before the balance lookup, because the lookup reads the combo's
                // selected item that Load sets.
                Load();
                // If the currency has no funds, SelectedItem is null, the lookup throws and the
                // handler below reports it, leaving the balance blank; the "#,##" format shows a
                // zero balance as an empty string.
                txtRemainCash.Text = new DataBase.GetFromDatabase.GetTableFromDataBase()
                        .GetRemainCashBank(
                            int.Parse((cmbCash.SelectedItem as ComboBoxItem).Tag.ToString())).Value.ToString("#,##");
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Constructor for edit mode: the grid, bank name and refer flag drive Load's prefill and
        /// AddCash's replace-or-append choice.
        /// </summary>
        public winCashOperation(bool _CashType, DataGrid _grdShow, bool _Edit, string _BankName, int _refer, int _CurrencyID, List<csOperation> _ListItemEdit = null)
        {
            InitializeComponent();
            // Assigned outside the try, so with the default argument ListItemEdit is null and the
            // edit path of AddCash fails when it uses it.
            ListItemEdit = _ListItemEdit;
            new csLanguageManage().ConvertLanguage(this, 2);

            try
            {
                grdShow = _grdShow;
                Edit = _Edit;
                BankName = _BankName;
                refer = _refer;
                CashType = _CashType;
                CurrencyID = _CurrencyID;

                Load();
                txtRemainCash.Text = new DataBase.GetFromDatabase.GetTableFromDataBase()
                    .GetRemainCashBank(
                        int.Parse((cmbCash.SelectedItem as ComboBoxItem).Tag.ToString())).Value.ToString("#,##");
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Copies font settings from the main window, fills the fund combo, then either prefills
        /// from the grid's selected row (edit with refer 0) or sets up focus for a fresh entry.
        /// </summary>
        private void Load()
        {
            try
            {
                FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
                FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

                bool cashFinded = false;



                // Only funds whose currency unit matches CurrencyID are offered, e.g. CurrencyID 2
                // lists just the funds with Cash_CurrencyUnit_ID 2.
                LstCah = reposit.GetCash().Where(w => w.Cash_CurrencyUnit_ID == CurrencyID).ToList();
                foreach (Cash cash in LstCah)
                {
                    ComboBoxItem item = new ComboBoxItem
                    {
                        Content = cash.Cash_Name,
                        Tag = cash.Cash_ID
                    };
                    cmbCash.Items.Add(item);

                    // Matching against the grid row applies only when editing with refer 0 and a
                    // grid present; otherwise the first item is selected.
                    if (Edit && !cashFinded && refer == 0 && grdShow != null)
                    {
                        if (cash.Cash_ID == (grdShow.SelectedItem as csOperation).CashID)
                        {
                            cmbCash.SelectedItem = item;
                            cashFinded = true;
                        }
                    }
                    else
                    {
                        cmbCash.SelectedIndex = 0;
                    }
                }

                // Prefill reads the grid's selected row, so grdShow must have a selected
                // csOperation here or the cast yields null and the access throws.
                if (Edit && refer == 0)
                {
                    if (CashType)
                        txtAmount.Text = (grdShow.SelectedItem as csOperation).Debtor.ToString("#,##");
                    else
                        txtAmount.Text = (grdShow.SelectedItem as csOperation).Creditor.ToString("#,##");
                    txtTransactionNumber.Text = (grdShow.SelectedItem as csOperation).TransactionNumber.ToString();
                    txtDescription.Text = (grdShow.SelectedItem as csOperation).Description;
                    btnSave.Content = refer == 0
                            ? Lang.ChangLanguage("Fixed.SignChanges", "ثبت تغییرات")
                            : Lang.ChangLanguage("General.Save", "ذخیره");
                }
                else
                {
                    btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");
                    // With a single fund the choice is already made, so focus skips to the amount;
                    // with several, the drop-down is opened for the user to pick.
                    if (cmbCash.Items.Count == 1)
                    {
                        txtAmount.Focus();
                        cmbCash.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbCash.Focus();
                        cmbCash.IsDropDownOpen = true;
                    }
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void btnCansel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Shared by Save and Escape. In edit mode it builds a row and writes it to ListItemEdit;
        /// otherwise it checks for a repeated transaction number, resolves the fund's coding and
        /// writes a csOperation into lstOperation at CurrentIndex.
        /// </summary>
        private void AddCash()
        {
            try
            {
                // در صورتی که ادیت باشه
                if (Edit)
                {
                    // A row is built only when a fund is chosen and the amount is not blank; a
                    // blank amount shows a prompt instead.
                    if (cmbCash.SelectedIndex != -1 && txtAmount.Text.Trim() != "")
                    {
                        var row = new csOperation
                        {
                            CashID = Convert.ToInt32((cmbCash.SelectedItem as ComboBoxItem).Tag),
                        };

                        // The text for ReferName is built from translated phrases; in the deposit
                        // case {0} is the fund name and {1} the bank name.
                        if (CashType)
                        {
                            row.Debtor = Convert.ToDecimal(txtAmount.Text);
                            row.ReferName =
                            string.Format(Lang.ChangLanguage("Message.FromTheFund", "از صندوق") + " {0} " + Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " {1}",
                                (cmbCash.SelectedItem as ComboBoxItem).Content.ToString(), BankName);
                        }
                        else
                        {
                            // In this format {0} receives BankName and {1} the fund name; the
                            // third argument has no placeholder and is not used.
                            row.Creditor = Convert.ToDecimal(txtAmount.Text);
                            row.ReferName =
                                string.Format(Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک") + " {0} " + Lang.ChangLanguage("Message.DepositFund", "واریز به صندوق") + " {1}", BankName,
                                    (cmbCash.SelectedItem as ComboBoxItem).Content.ToString(), BankName);
                        }

                        row.TransactionNumber = txtTransactionNumber.Text;
                        row.Description = txtDescription.Text;
                        // Coding comes from the cached LstCah; if no fund matches, FirstOrDefault
                        // returns the default value.
                        row.Coding =
                           LstCah
                            .Where(c => c.Cash_ID == Convert.ToInt32((cmbCash.SelectedItem as ComboBoxItem).Tag))
                            .Select(c => c.Cash_Coding).FirstOrDefault();

                        // With refer 0 the selected grid row is overwritten in place, e.g.
                        // selected index 3 becomes the new row; otherwise the row is appended to
                        // the end.
                        if (refer == 0)
                            ListItemEdit[grdShow.SelectedIndex] = row;
                        else
                            ListItemEdit.Add(row);
                        // Setting ItemsSource to null first forces the grid to rebind to the same
                        // list instance, so changes made to it are shown.
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = ListItemEdit;
                        grdShow.Items.Refresh();
                        Close();

                    }
                    else if (txtAmount.Text.Trim() == "")
                    {
                        // مبلغ خالی است
                        MessageBoxResult exit =
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"),
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // Only a No result rebinds the grid and closes the window; any other
                        // result returns focus to the amount box.
                        if (exit == MessageBoxResult.No)
                        {
                            grdShow.ItemsSource = null;
                            grdShow.ItemsSource = ListItemEdit;
                            grdShow.Items.Refresh();
                            Close();
                        }
                        else
                            txtAmount.Focus();
                    }
                }
                else // اگه ادیت نباشه یعنی باید یک سطر جدید به دیتا گرید اضافه کنیم
                {
                    // With no fund selected the window closes without writing anything into
                    // lstOperation.
                    if (cmbCash.SelectedItem == null)
                    {
                        Close();

                        return;
                    }

                    var doesTarakonehExist = false;

                    // The duplicate check runs only when a transaction number was typed; it passes
                    // referID and the trimmed number to CheckTarakonesh.
                    if (!string.IsNullOrEmpty(txtTransactionNumber.Text.Trim()))
                    {
                        doesTarakonehExist = (new DataBase.GetFromDatabase.GetBankOperationLoad()).CheckTarakonesh(referID, txtTransactionNumber.Text.Trim());
                    }

                    if (doesTarakonehExist)
                    {
                        // A repeated number shows a Yes/No prompt, and anything but Yes leaves the
                        // window open with nothing saved.
                        if (csGartevelMessageBox.Show("شماره تراکنش تکراری است آیا مایل به ادامه کار هستید ؟", Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                        {
                            return;
                        }
                    }

                    // Stays -1 when the selected fund's ID is not found in LstCah; otherwise it
                    // takes that fund's Cash_Coding.
                    long Coding = -1;
                    var codingFromLast =
                            LstCah.Where(p => p.Cash_ID == Convert.ToInt32((cmbCash.SelectedItem as ComboBoxItem).Tag)).FirstOrDefault();

                    if (codingFromLast != null)
                    {
                        Coding = (long)codingFromLast.Cash_Coding;
                    }

                    if (!CashType)
                    {
                        if (cmbCash.SelectedIndex != -1 && txtAmount.Text.Trim() != "")
                        {
                            // A blank transaction number becomes 0; otherwise the number is
                            // converted to decimal, while its raw text is also passed as temps.
                            var tempint = txtTransactionNumber.Text != "" ? Convert.ToDecimal(txtTransactionNumber.Text) : 0;
                            var temps = txtTransactionNumber.Text;
                            // This shape places the amount as the fourth argument and 0 as the
                            // fifth, with code 15; the CashType branch below swaps the two and
                            // uses 19.
                            lstOperation[CurrentIndex] = new csOperation(15,
                                Lang.ChangLanguage("General.CashReceipt", "صندوق به بانک"), tempint, Convert.ToDecimal(txtAmount.Text, System.Threading.Thread.CurrentThread.CurrentCulture),
                                0, null, txtDescription.Text, temps, Visibility.Visible,
                                    null, null, null, Convert.ToInt32((cmbCash.SelectedItem as ComboBoxItem).Tag), null, Coding, "");
                            Close();
                        }
                        else if (txtAmount.Text.Trim() == "")
                        {
                            MessageBoxResult exit =
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"),
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            if (exit == MessageBoxResult.No)
                            {
                                // The current row is removed only when the list has more than two
                                // entries; in every case the window then closes.
                                if (lstOperation.Count > 2)
                                {
                                    lstOperation.Remove(lstOperation[CurrentIndex]);
                                }
                                Close();
                            }
                            else
                                cmbCash.Focus();
                        }
                    }
                    else
                    {
                        if (cmbCash.SelectedIndex != -1 && txtAmount.Text.Trim() != "")
                        {
                            // Same transaction-number handling as the other branch: blank gives 0,
                            // and the raw text is passed alongside.
                            var tempint = txtTransactionNumber.Text != "" ? Convert.ToDecimal(txtTransactionNumber.Text) : 0;
                            var temps = txtTransactionNumber.Text;

                            lstOperation[CurrentIndex] = new csOperation(19,
                                Lang.ChangLanguage("General.PayAsBank", "بانک به صندوق"), tempint, 0,
                                Convert.ToDecimal(txtAmount.Text, System.Threading.Thread.CurrentThread.CurrentCulture), null, txtDescription.Text, temps,
                                Visibility.Visible, null, null, null, Convert.ToInt32((cmbCash.SelectedItem as ComboBoxItem).Tag), null, Coding, "");
                            Close();
                        }
                        else if (txtAmount.Text.Trim() == "")
                        {
                            MessageBoxResult exit =
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"),
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            // This branch tests for not-OK where the other tests for No, so here
                            // any result other than OK removes the row (if more than two exist)
                            // and closes.
                            if (exit != MessageBoxResult.OK)
                            {
                                if (lstOperation.Count > 2) lstOperation.Remove(lstOperation[CurrentIndex]);
                                Close();
                            }
                            else cmbCash.Focus();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Both branches call AddCash, which checks Edit itself.
        /// </summary>
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Edit)
                {
                    AddCash();
                }
                else
                {
                    AddCash();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Blocks each typed piece of text that doesn't convert to a decimal: "7" passes, while "a"
        /// is rejected by setting Handled.
        /// </summary>
        private void txtAmount_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    Convert.ToDecimal(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Escape does not discard the entry; it runs the same save path as the Save button.
        /// </summary>
        private void winCashOperations_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape) AddCash();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Re-formats the amount after each key with group separators and up to two decimals, e.g.
        /// "1234567" becomes "1,234,567" where comma is the group separator, then puts the caret at
        /// the end.
        /// </summary>
        private void txtAmount_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    // AllowThousands alone accepts digits and group separators only, so text
                    // holding a decimal point throws and is reported by the handler.
                    var money = double.Parse((sender as TextBox).Text.Trim(), System.Globalization.NumberStyles.AllowThousands);

                    (sender as TextBox).Text = string.Format(System.Threading.Thread.CurrentThread.CurrentCulture, "{0:#,0.##}", money);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbCash_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // The first key-up the combo sees only sets flag; from then on, Return moves focus
                // to the amount box.
                if (e.Key == Key.Return && flag)
                {
                    txtAmount.Focus();
                }
                flag = true;
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Accepts only text that parses as an Int32, which keeps the number convertible when
        /// AddCash turns it into a decimal.
        /// </summary>
        private void txtTransactionNumber_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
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
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Return and Down move focus forward, Up moves it back, so the form can be filled without
        /// the Tab key.
        /// </summary>
        private void txtAmount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Down) GoToNextTab();
            if (e.Key == Key.Up) GoToPreviousTab();
        }

        /// <summary>
        /// Moves focus from whichever element holds it, doing nothing if no UIElement has focus.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                var tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                var keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void GoToNextTab()
        {
            try
            {
                var tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                var keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void txtTransactionNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Down) GoToNextTab();
            if (e.Key == Key.Up) GoToPreviousTab();
        }
        /// <summary>
        /// Return or Down first stores a non-blank trimmed description through csTempDictionary,
        /// then moves on; PageDown and PageUp (Key.Next and Key.Prior) open the two dictionary
        /// views for this box and mark the key handled.
        /// </summary>
        private void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                if (txtDescription.Text.Trim() != "")
                    new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtDescription.Text.Trim());
                GoToNextTab();
            }
            else if (e.Key == Key.Up) GoToPreviousTab();

            else if (e.Key == Key.Next)
            {
                new Design.Classes.csShowDictionary().dictionary(sender as TextBox);
                e.Handled = true;
            }
            else if (e.Key == Key.Prior)
            {
                new Design.Classes.csShowDictionary().dictionarystatic(6, sender as TextBox);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the balance before refreshing it, so it stays blank when no fund is selected or
        /// the lookup throws.
        /// </summary>
        private void cmbCash_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                txtRemainCash.Text = "";
                if (cmbCash.SelectedIndex > -1)
                {
                    txtRemainCash.Text = new DataBase.GetFromDatabase.GetTableFromDataBase()
                        .GetRemainCashBank(
                            int.Parse((cmbCash.SelectedItem as ComboBoxItem).Tag.ToString())).Value.ToString("#,##");
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
    }
}
