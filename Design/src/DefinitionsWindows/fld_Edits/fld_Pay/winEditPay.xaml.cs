/*
 * A dialog that edits one payment row (bank, cash or discount) in a caller's grid, or adds a new
 * one. The caller passes the mode, the grid, a currency and bank-operation statuses. On load the
 * window fills an account combo with banks or cash boxes of that currency and, in edit modes,
 * copies the selected row into the fields. Save either overwrites the selected row in place or, in
 * add modes, appends a row to the list behind the grid or adds the amount onto a matching row,
 * then rebinds and refreshes the grid. Enter steps focus through combo, price, description and
 * Save, and Escape closes.
 */
using AsanControls;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    public partial class winEditPay : Window
    {
        /// <summary>
        /// Currency the listed accounts must match. A bank or cash box with no currency counts as
        /// currency 1 in the filters in Window_Loaded_1.
        /// </summary>
        int CurrencyID = 0;
        int type = 0; // 1 = Edit Bank , 2 = Edit Cash , 3 = Edit Discount, 4 = Add Bank Payment, 5 = Add Cash ,6 = Add Discount.
        /// <summary>
        /// Caller's grid of payment rows. Edit modes read and overwrite its SelectedItem, so a row
        /// must be selected before the window loads. Add modes rebind its ItemsSource to
        /// lstReceive.
        /// </summary>
        DataGrid grdShow;
        /// <summary>
        /// Rows behind grdShow. When the grid already has items this is the grid's own list, so
        /// adds and merges land in the caller's list. Otherwise it starts empty and becomes the
        /// grid's source on the first add.
        /// </summary>
        public List<cslstShowReceive> lstReceive = new List<cslstShowReceive>();
        /// <summary>
        /// Statuses of bank operations, supplied by the caller. AddBankPayment looks up a row's
        /// BankOpID here to decide whether the bank may take another payment.
        /// </summary>
        List<DataBase.GetFromDatabase.BankOperationStatus> BankOpStatus = new List<DataBase.GetFromDatabase.BankOperationStatus>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Cash boxes and banks loaded in Window_Loaded_1. Save looks up the chosen account by ID
        /// in these lists, so they stay empty in modes that never load them.
        /// </summary>
        List<AccountingDataContext.Cash> CashMem = new List<AccountingDataContext.Cash>();
        List<AccountingDataContext.Bank> BankMem = new List<AccountingDataContext.Bank>();
        /// <summary>
        /// With this constructor type stays 0 and grdShow stays null, so Window_Loaded_1 fills
        /// nothing and btnSave_Click matches no branch.
        /// </summary>
        public winEditPay()
        {
            InitializeComponent();

            new csLanguageManage().ConvertLanguage(this, 2);
        }
        public winEditPay(int _type, DataGrid _grdShow, int _CurrencyID, List<DataBase.GetFromDatabase.BankOperationStatus> _BankOpStatus, bool IsReport = false)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            type = _type;
            grdShow = _grdShow;
            BankOpStatus = _BankOpStatus;
            // A report view hides Save, so the dialog only shows the values.
            if (IsReport == true)
            {
                btnSave.Visibility = Visibility.Collapsed;

            }
            CurrencyID = _CurrencyID;
            // Font family and size follow the main window, not the XAML.
            FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            if (grdShow.Items.Count > 0)
                lstReceive = grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>;
        }

        /// <summary>
        /// Fills the combo and fields for the mode in type. Bank and cash modes load all accounts,
        /// keep those whose currency equals CurrencyID, and show each with its ID in Tag. Edit
        /// modes also preselect the selected row's account and copy its text and price. Discount
        /// modes hide the combo, and add modes relabel Save.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                switch (type)
                {
                    case 1:
                        BankMem = new RepositoryService().GetBank();
                        // Example: CurrencyID 1 keeps banks with currency 1 and banks with no
                        // currency. CurrencyID 2 keeps only banks with currency 2.
                        List<AccountingDataContext.Bank> dtBank = (from w in BankMem
                                                                   where (w.Bank_CurrencyID != null ? w.Bank_CurrencyID : 1) == CurrencyID
                                                                   select w).ToList<AccountingDataContext.Bank>();
                        txbTitle.Text = Lang.ChangLanguage("General.Bank", "بانک");
                        foreach (var item in dtBank)
                        {
                            ComboBoxItem itemp = new ComboBoxItem()
                            {
                                Content = item.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + item.Bank_Branch,
                                Tag = item.Bank_ID
                            };
                            cmbCashBank.Items.Add(itemp);

                            // Preselects the row's current bank. If no listed bank matches,
                            // nothing is selected and Save will ask for a bank.
                            if (item.Bank_ID == (grdShow.SelectedItem as cslstShowReceive).BankID)
                                cmbCashBank.SelectedItem = itemp;
                        }
                        txtDesc.Text = (grdShow.SelectedItem as cslstShowReceive).Description;
                        // The format shows 1234567 as "1,234,567", keeps any decimals and shows
                        // zero as empty text.
                        txtPrice.Text = (grdShow.SelectedItem as cslstShowReceive).Price.ToString("#,##.############################");
                        // Only the bank mode carries a transaction number. Cash and discount edits
                        // leave that box untouched.
                        txtTransactionNumber.Text = (grdShow.SelectedItem as cslstShowReceive).TransactionNumber;
                        cmbCashBank.Focus();
                        break;

                    case 2:
                        CashMem = new RepositoryService().GetCash();
                        List<AccountingDataContext.Cash> dtCash = (from w in CashMem
                                                                   where (w.Cash_CurrencyUnit_ID != null ? w.Cash_CurrencyUnit_ID : 1) == CurrencyID
                                                                   select w).ToList<AccountingDataContext.Cash>();
                        txbTitle.Text = Lang.ChangLanguage("General.Cash", "صندوق");
                        foreach (var item in dtCash)
                        {
                            ComboBoxItem itemp = new ComboBoxItem()
                            {
                                Content = item.Cash_Name,
                                Tag = item.Cash_ID
                            };
                            cmbCashBank.Items.Add(itemp);

                            if (item.Cash_ID == (grdShow.SelectedItem as cslstShowReceive).CashID)
                                cmbCashBank.SelectedItem = itemp;
                        }

                        txtDesc.Text = (grdShow.SelectedItem as cslstShowReceive).Description;
                        txtPrice.Text = (grdShow.SelectedItem as cslstShowReceive).Price.ToString("#,##.############################");
                        cmbCashBank.Focus();
                        break;

                    case 3:
                        // A discount needs no account, so the combo is hidden and focus starts on
                        // the price.
                        cmbCashBank.Visibility = Visibility.Collapsed;
                        txbTitle.Text = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        txtDesc.Text = (grdShow.SelectedItem as cslstShowReceive).Description;
                        txtPrice.Text = (grdShow.SelectedItem as cslstShowReceive).Price.ToString("#,##.############################");
                        txtPrice.Focus();
                        break;

                    case 4:
                        BankMem = new RepositoryService().GetBank();
                        List<AccountingDataContext.Bank> dtAddBank = (from w in BankMem
                                                                      where (w.Bank_CurrencyID != null ? w.Bank_CurrencyID : 1) == CurrencyID
                                                                      select w).ToList<AccountingDataContext.Bank>();
                        txbTitle.Text = Lang.ChangLanguage("General.Bank", "بانک");
                        foreach (var item in dtAddBank)
                        {
                            ComboBoxItem itemp = new ComboBoxItem()
                            {
                                Content = item.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + item.Bank_Branch,
                                Tag = item.Bank_ID
                            };
                            cmbCashBank.Items.Add(itemp);
                        }
                        btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");
                        cmbCashBank.Focus();
                        break;

                    case 5:
                        CashMem = new RepositoryService().GetCash();
                        txbTitle.Text = Lang.ChangLanguage("General.Cash", "صندوق");
                        List<AccountingDataContext.Cash> dtAddCash = (from w in CashMem
                                                                      where (w.Cash_CurrencyUnit_ID != null ? w.Cash_CurrencyUnit_ID : 1) == CurrencyID
                                                                      select w).ToList<AccountingDataContext.Cash>();
                        foreach (var item in dtAddCash)
                        {
                            ComboBoxItem itemp = new ComboBoxItem()
                            {
                                Content = item.Cash_Name,
                                Tag = item.Cash_ID
                            };
                            cmbCashBank.Items.Add(itemp);
                        }
                        btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");
                        cmbCashBank.Focus();
                        break;

                    case 6:
                        cmbCashBank.Visibility = Visibility.Collapsed;
                        txbTitle.Text = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");
                        txtPrice.Focus();
                        break;
                }

            }
            catch (Exception ex)
            {
                // A failure while loading goes to the shared exception handler and leaves the
                // window open with whatever was filled so far.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Blocks any typed text that Convert.ToDecimal cannot parse on its own. For example, '7'
        /// passes, while 'a' throws, is marked handled and never reaches the box.
        /// </summary>
        private void txtPrice_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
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

        /// <summary>
        /// Enter in the price moves to the description. Together with the combo and description
        /// handlers this gives the order combo, price, description, Save.
        /// </summary>
        private void txtPrice_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                    txtDesc.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Edit modes write straight into the selected grid row. Add modes insert into, or merge
        /// with, the shared list. A branch closes the window after it runs, unless no account is
        /// chosen or it fails.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only an exactly empty box is stopped here. A price made of spaces passes, the
                // add helpers then trim it and add nothing, and the window still closes.
                if (txtPrice.Text == "")
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"),
                        Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
                switch (type)
                {
                    case 1:
                        // Rejects both -1 (nothing selected) and 0, the first entry in the combo.
                        if (cmbCashBank.SelectedIndex <= 0)
                        {
                            csAsanMessageBox.Show(
                                        Lang.ChangLanguage("Message.PleaseSelectBank", "لطفاً بانک را انتخاب نمایید"),
                                        Lang.ChangLanguage("Message.Error", "خطا"),
                                        MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // Matches the bank by comparing ID and Tag as strings in BankMem. The
                        // price text, such as '1,234,567' from the load, parses back to 1234567
                        // because Convert.ToDecimal accepts the current culture's group
                        // separators.
                        AccountingDataContext.Bank bank = BankMem.Where(p => p.Bank_ID.ToString() == (cmbCashBank.SelectedItem as ComboBoxItem).Tag.ToString()).FirstOrDefault();
                        (grdShow.SelectedItem as cslstShowReceive).Price = Convert.ToDecimal(txtPrice.Text);
                        (grdShow.SelectedItem as cslstShowReceive).BankID = bank.Bank_ID;
                        (grdShow.SelectedItem as cslstShowReceive).BankName = bank.Bank_Name + " " +
                                                        Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                        (grdShow.SelectedItem as cslstShowReceive).Coding = bank.Bank_Coding;
                        (grdShow.SelectedItem as cslstShowReceive).Description = txtDesc.Text;
                        (grdShow.SelectedItem as cslstShowReceive).DescriptionAll = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + " " + bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                        (grdShow.SelectedItem as cslstShowReceive).TransactionNumber = txtTransactionNumber.Text;

                        // The row object was changed in place, so Items.Refresh redraws the grid
                        // from it before the window closes.
                        grdShow.Items.Refresh();
                        Close();
                        break;

                    case 2:
                        if (cmbCashBank.SelectedIndex <= 0)
                        {
                            csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.PleaseSelectCash", "لطفاً صندوق را انتخاب نمایید"),
                                Lang.ChangLanguage("Message.Error", "خطا"),
                                MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // Same in-place edit for a cash row. It sets the cash ID, coding and both
                        // descriptions, but no display name.
                        AccountingDataContext.Cash cash = CashMem.Where(w => w.Cash_ID == Convert.ToInt32((cmbCashBank.SelectedItem as ComboBoxItem).Tag.ToString())).FirstOrDefault();
                        (grdShow.SelectedItem as cslstShowReceive).Price = Convert.ToDecimal(txtPrice.Text);
                        (grdShow.SelectedItem as cslstShowReceive).CashID = cash.Cash_ID;
                        (grdShow.SelectedItem as cslstShowReceive).Coding = cash.Cash_Coding;
                        (grdShow.SelectedItem as cslstShowReceive).Description = txtDesc.Text;
                        (grdShow.SelectedItem as cslstShowReceive).DescriptionAll = Lang.ChangLanguage("Message.CashPayment", "پرداخت نقدی از") + " " + cash.Cash_Name;

                        grdShow.Items.Refresh();
                        Close();
                        break;

                    // A discount edit changes only the price and the description.
                    case 3:
                        (grdShow.SelectedItem as cslstShowReceive).Price = Convert.ToDecimal(txtPrice.Text);
                        (grdShow.SelectedItem as cslstShowReceive).Description = txtDesc.Text;

                        grdShow.Items.Refresh();
                        Close();
                        break;

                    case 4:
                        if (cmbCashBank.SelectedIndex <= 0)
                        {
                            csAsanMessageBox.Show(
                                        Lang.ChangLanguage("Message.PleaseSelectBank", "لطفاً بانک را انتخاب نمایید"),
                                        Lang.ChangLanguage("Message.Error", "خطا"),
                                        MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // AddBankPayment may refuse the payment with its own message and return
                        // normally. The window then still refreshes and closes without a new row.
                        AddBankPayment();
                        grdShow.Items.Refresh();
                        Close();
                        break;

                    case 5:
                        if (cmbCashBank.SelectedIndex <= 0)
                        {
                            csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.PleaseSelectCash", "لطفاً صندوق را انتخاب نمایید"),
                                Lang.ChangLanguage("Message.Error", "خطا"),
                                MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        AddCash();
                        grdShow.Items.Refresh();
                        Close();
                        break;

                    // AddDiscount logs its own errors, so the window closes even when the add
                    // fails.
                    case 6:
                        AddDiscount();
                        grdShow.Items.Refresh();
                        Close();
                        break;
                }

            }
            catch (Exception ex)
            {
                // Failures rethrown by AddCash or AddBankPayment land here, so Close is skipped
                // and the window stays open.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Escape closes from anywhere in the window without saving.
        /// </summary>
        private void Window_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Close();
        }

        /// <summary>
        /// Adds a cash payment for the chosen cash box to lstReceive, or adds its amount to an
        /// existing row for the same box and description. Does nothing when the price is blank or
        /// the combo index is not above 0.
        /// </summary>
        void AddCash()
        {
            try
            {
                string Description = "";
                if (txtPrice.Text.Trim() != "" && cmbCashBank.SelectedIndex > 0)
                {
                    Description = Lang.ChangLanguage("Message.CashPayment", "پرداخت نقدی از") + " " + (cmbCashBank.SelectedItem as ComboBoxItem).Content.ToString();
                    // -1 marks a cash box not found in CashMem. A found box with no coding makes
                    // .Value throw, and the error is rethrown to btnSave_Click.
                    long cashCoding = -1;
                    AccountingDataContext.Cash cash = CashMem.Where(p => p.Cash_ID.ToString() == (cmbCashBank.SelectedItem as ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    if (cash != null)
                        cashCoding = cash.Cash_Coding.Value;
                    // The cash and bank builders differ in the ID pair. Here the Tag goes in the
                    // first ID slot and null in the second, the reverse of AddBankPayment.
                    cslstShowReceive receive = new cslstShowReceive(0, "", txtDesc.Text, Description,
                        Convert.ToDecimal(txtPrice.Text.Trim()), DateTime.Now,
                        (cmbCashBank.SelectedItem as ComboBoxItem).Content.ToString(),
                        Lang.ChangLanguage("General.PayCash", "پرداخت نقدی"),
                        Convert.ToInt32((cmbCashBank.SelectedItem as ComboBoxItem).Tag), null,
                        cashCoding, "", 9, 1, 0, 0);
                    // The merge key is the same cash ID plus the trimmed description. Example: a
                    // row for cash 3 with 'rent' at 100, then 50 more for cash 3 with 'rent',
                    // leaves one row at 150.
                    cslstShowReceive al = lstReceive.Where(r => r.CashID.ToString() == (cmbCashBank.SelectedItem as ComboBoxItem).Tag.ToString() && r.Description == txtDesc.Text.Trim()).FirstOrDefault();
                    if (al == null)
                    {
                        lstReceive.Add(receive);
                        // A plain List raises no change events, so clearing ItemsSource and
                        // setting the same list again makes the grid rebuild its rows.
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        int index = lstReceive.IndexOf(al);
                        lstReceive[index].Price = al.Price + Convert.ToDecimal(txtPrice.Text.Trim());
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }
                }

            }
            catch (Exception)
            {
                // Rethrows so btnSave_Click's handler logs the failure and skips Close.
                throw;
            }

        }

        /// <summary>
        /// Adds a bank payment for the chosen bank, or adds its amount to a matching row. It
        /// refuses when the bank already has an operation row whose document is Definitive or
        /// Permanent.
        /// </summary>
        void AddBankPayment()
        {
            try
            {
                string Description = "";
                if (txtPrice.Text.Trim() != "" && cmbCashBank.SelectedIndex > 0)
                {
                    Description = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + " " + (cmbCashBank.SelectedItem as ComboBoxItem).Content.ToString();
                    long bankCoding = -1;
                    AccountingDataContext.Bank bank = BankMem.Where(p => p.Bank_ID.ToString() == (cmbCashBank.SelectedItem as ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    if (bank != null)
                        bankCoding = bank.Bank_Coding.Value;
                    cslstShowReceive receive = new cslstShowReceive(0, (cmbCashBank.SelectedItem as ComboBoxItem).Content.ToString(),
                        txtDesc.Text, Description,
                        Convert.ToDecimal(txtPrice.Text.Trim()), DateTime.Now,
                        (cmbCashBank.SelectedItem as ComboBoxItem).Content.ToString(),
                        Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک"),
                        null, Convert.ToInt32((cmbCashBank.SelectedItem as ComboBoxItem).Tag),
                        bankCoding, "", 8, 1, 0, 0);
                    // Finds an existing row for this bank that is tied to a bank operation
                    // (BankOpID neither null nor 0). Only such a row can block the add.
                    cslstShowReceive bankop = lstReceive.Where(w => w.BankOpID != null && w.BankOpID != 0 && w.BankID.ToString() == (cmbCashBank.SelectedItem as ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    if (bankop != null)
                    {
                        // The status comes from the list the caller passed in. An operation with
                        // no entry there gives null here.
                        var status = BankOpStatus.Where(w => w.BankOpID == bankop.BankOpID).FirstOrDefault();
                        var doc = status.DocStatus;
                        if (doc == DataBase.ClassSettings.DocumentStatus.Definitive)
                        {
                            // idCodeDoc is formatted with '0.##', so 125 shows as '125' and 12.5
                            // as '12.5'.
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.CertaintyBankDocumentNumber", "به علت قطعی بودن سند بانکی شماره") + " " + status.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.PossibilityAddingPaymentFromBank", "امکان افزودن پرداخت از بانک") + " " + bank.Bank_Name + " " + Lang.ChangLanguage("Message.There", "وجود ندارد"), "", MessageBoxButton.OK);
                            // Returning here skips the add, and the caller still closes the
                            // window.
                            return;
                        }
                        if (doc == DataBase.ClassSettings.DocumentStatus.Permanent)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.BecausePermanentBankDocumentNumber", "به علت دائم بودن سند بانکی شماره") + " " + status.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.PossibilityAddingPaymentFromBank", "امکان افزودن پرداخت از بانک") + " " + bank.Bank_Name + " " + Lang.ChangLanguage("Message.There", "وجود ندارد") + " ", "", MessageBoxButton.OK);
                            return;
                        }

                    }
                    // The merge key is bank ID, trimmed description and trimmed transaction
                    // number. The same bank with a different transaction number therefore gets its
                    // own row.
                    cslstShowReceive al = lstReceive.Where(r => r.BankID.ToString() == (cmbCashBank.SelectedItem as ComboBoxItem).Tag.ToString() && r.Description == txtDesc.Text.Trim() && r.TransactionNumber == txtTransactionNumber.Text.Trim()).FirstOrDefault();
                    if (al == null)
                    {
                        lstReceive.Add(receive);
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        int index = lstReceive.IndexOf(al);
                        lstReceive[index].Price = al.Price + Convert.ToDecimal(txtPrice.Text.Trim());
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Adds a discount row, or adds the amount to the first row whose Refer is 7 with the same
        /// trimmed description. It needs only a non-blank price, no account.
        /// </summary>
        void AddDiscount()
        {
            try
            {

                if (txtPrice.Text.Trim() != "")
                {
                    cslstShowReceive receive = new cslstShowReceive(0, "", txtDesc.Text,
                        Lang.ChangLanguage("General.DisFac", "تخفیف"),
                        Convert.ToDecimal(txtPrice.Text.Trim()), DateTime.Now,
                        Lang.ChangLanguage("General.DisFac", "تخفیف"),
                        Lang.ChangLanguage("General.DisFac", "تخفیف"),
                        null, null, null, "", 10, 1, 0, 0);
                    cslstShowReceive al = lstReceive.Where(r => r.Refer == 7 && r.Description == txtDesc.Text.Trim()).FirstOrDefault();
                    if (al == null)
                    {
                        lstReceive.Add(receive);
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        int index = lstReceive.IndexOf(al);
                        lstReceive[index].Price = al.Price + Convert.ToDecimal(txtPrice.Text.Trim());
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }

                }
            }
            catch (Exception ex)
            {
                // Unlike the cash and bank helpers, errors are logged here and not rethrown, so
                // btnSave_Click still refreshes and closes.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Enter in the combo moves on to the price.
        /// </summary>
        private void cmbCashBank_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                txtPrice.Focus();
        }

        /// <summary>
        /// Enter in the description moves focus to Save, ending the Enter chain.
        /// </summary>
        private void txtDesc_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                btnSave.Focus();
        }
    }
}
