/*
 * Runs a small dialog that either edits the selected row of a caller's receipt or payment grid or
 * adds a bank, cash or discount row to that grid's list. The caller passes a mode in type, the
 * grid itself, a currency and a list of bank operation statuses. Window_Loaded_1 fills the bank or
 * cash combo for that currency and, in the edit modes, copies the selected row into the text
 * boxes. btnSave_Click checks the inputs, then either writes the boxes back into
 * grdShow.SelectedItem or calls AddCash, AddBankPayment or AddDiscount. Those methods add the
 * amount to a matching row of lstReceive or append a new row. lstReceive is the grid's own list
 * when the grid already had rows, and becomes its ItemsSource when a row is added, so changes
 * reach the caller without a return value.
 */
using AccountingDataContext;
using AsanControls;
using SharedDLL.AsanMessageBox;
using DataBase;
using Design.Classes;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    public partial class winEditRecive : Window
    {
        /// <summary>
        /// Currency whose banks or cash boxes are offered. Records with no currency count as 1, so
        /// with the default of 1 they are listed too.
        /// </summary>
        private int CurrencyID = 1;
        /// <summary>
        /// Mode chosen by the caller. The switches compare it against values of both
        /// enumViewTypeRecive and enumViewTypePayment cast to int, so those case values must all
        /// differ or the switch would not compile.
        /// </summary>
        int type;
        /// <summary>
        /// Caller's grid. Edit modes read and write its SelectedItem, and add modes rebind its
        /// ItemsSource to lstReceive.
        /// </summary>
        DataGrid grdShow;
        /// <summary>
        /// Replaced in the constructor by the grid's ItemsSource when the grid has rows, so added
        /// or merged rows land in the caller's list. The as cast gives null if ItemsSource is some
        /// other type.
        /// </summary>
        List<SharedDLL.DocumentEngine.cslstShowReceive> lstReceive = new List<SharedDLL.DocumentEngine.cslstShowReceive>();
        /// <summary>
        /// Save states of bank operations already linked to rows. AddBankPayment reads it to stop
        /// adding to a bank whose operation is Draft or Approved.
        /// </summary>
        List<DataBase.GetFromDatabase.BankOperationStatus> BankOpStatus = new List<DataBase.GetFromDatabase.BankOperationStatus>();
        /// <summary>
        /// Full cash list loaded in Window_Loaded_1. Lookups on save search it by the ID held in
        /// the combo item's Tag.
        /// </summary>
        List<Cash> CashMem = new List<Cash>();
        /// <summary>
        /// Full bank list loaded in Window_Loaded_1. The combo shows only the banks for this
        /// currency, but the lookups on save search this whole list.
        /// </summary>
        List<Bank> BankMem = new List<Bank>();
        /// <summary>
        /// When true the save button is hidden, so the dialog only shows the values.
        /// </summary>
        bool IsReport = false;
        csLanguageManage
            Lang = new csLanguageManage();
        /// <summary>
        /// Sets up only the controls and language. Mode, grid and currency keep their field
        /// defaults.
        /// </summary>
        public winEditRecive()
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this);
        }
        /// <summary>
        /// Stores the mode, grid, currency and status list for the Loaded handler. Nothing is read
        /// from the repository until the window loads.
        /// </summary>
        public winEditRecive(int _type, DataGrid _grdShow, int _currencyid, List<DataBase.GetFromDatabase.BankOperationStatus> _BankOpStatus, bool _IsReport = false)
        {
            InitializeComponent();
            BankOpStatus = _BankOpStatus;
            IsReport = _IsReport;
            if (IsReport)
            {
                // Report mode keeps only cancel, so the dialog cannot write back to the grid.
                btnSave.Visibility = System.Windows.Visibility.Collapsed;
            }
            new csLanguageManage().ConvertLanguage(this);
            type = _type;
            grdShow = _grdShow;
            CurrencyID = _currencyid;
            // Copies the main window's font family and size so the dialog matches it.
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            // With an empty grid the field keeps its new empty list, which the add methods later
            // set as the grid's ItemsSource.
            if (grdShow.Items.Count > 0)
                lstReceive = (grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>);
        }
        /// <summary>
        /// Runs once the window loads. It picks the branch for type, fills cmbCashBank from the
        /// repository in the bank and cash modes, and in the edit modes copies the selected grid
        /// row into the boxes. If no row is selected in an edit mode, the cast gives null, the
        /// property read throws and the catch logs it.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                switch (type)
                {
                    case (int)enumViewTypeRecive.Bank:
                        {
                            BankMem = new RepositoryService().GetBank();
                            // Example: with CurrencyID 2, a bank whose Bank_CurrencyID is null is
                            // treated as 1 and left out, while one with 2 is shown.
                            var BankMemInMoney = (from w in BankMem
                                                  where (w.Bank_CurrencyID ?? 1) == CurrencyID
                                                  select w).ToList();
                            txbTitle.Text = Lang.ChangLanguage("General.Bank", "بانک");
                            foreach (var item in BankMemInMoney)
                            {
                                System.Windows.Controls.ComboBoxItem cmbitemBank = new System.Windows.Controls.ComboBoxItem()
                                {
                                    Content = item.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + item.Bank_Branch,
                                    Tag = item.Bank_ID
                                };
                                cmbCashBank.Items.Add(cmbitemBank);
                                // Preselects the bank the row already uses. If that bank is not
                                // among this currency's banks, nothing is selected and save will
                                // ask for one.
                                if (item.Bank_ID == (grdShow.SelectedItem as cslstShowReceive).BankID)
                                    cmbCashBank.SelectedItem = cmbitemBank;
                            }
                            txtDesc.Text = (grdShow.SelectedItem as cslstShowReceive).Description;
                            // This format writes a zero price as an empty string, and that
                            // empty text then trips the empty-amount check on save.
                            txtPrice.Text = (grdShow.SelectedItem as cslstShowReceive).Price.ToString("#,##.############################");
                            // Only the bank edit mode loads the transaction number, and only that
                            // mode writes it back on save.
                            txtTransactionNumber.Text = (grdShow.SelectedItem as cslstShowReceive).TransactionNumber;
                            cmbCashBank.Focus();
                        }
                        break;
                    // Works like the bank branch but has no transaction number. The preselected
                    // cash comes from the row's CashID.
                    case (int)enumViewTypeRecive.Cash:
                        {
                            CashMem = new RepositoryService().GetCash();
                            var CashMemInMoney = (from w in CashMem
                                                  where (w.Cash_CurrencyUnit_ID ?? 1) == CurrencyID
                                                  select w).ToList();
                            txbTitle.Text = Lang.ChangLanguage("General.Cash", "صندوق");
                            foreach (var item in CashMemInMoney)
                            {
                                System.Windows.Controls.ComboBoxItem cmbitemcash = new System.Windows.Controls.ComboBoxItem()
                                {
                                    Content = item.Cash_Name,
                                    Tag = item.Cash_ID
                                };
                                cmbCashBank.Items.Add(cmbitemcash);
                                if (item.Cash_ID == (grdShow.SelectedItem as cslstShowReceive).CashID)
                                    cmbCashBank.SelectedItem = cmbitemcash;
                            }
                            txtDesc.Text = (grdShow.SelectedItem as cslstShowReceive).Description;
                            txtPrice.Text = (grdShow.SelectedItem as cslstShowReceive).Price.ToString("#,##.############################");
                            cmbCashBank.Focus();
                        }
                        break;
                    // A discount edit has no bank or cash, so the combo is hidden and focus starts
                    // on the amount.
                    case (int)enumViewTypeRecive.DiscountFactor:
                        cmbCashBank.Visibility = System.Windows.Visibility.Collapsed;
                        txbTitle.Text = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        txtDesc.Text = (grdShow.SelectedItem as cslstShowReceive).Description;
                        txtPrice.Text = (grdShow.SelectedItem as cslstShowReceive).Price.ToString("#,##.############################");
                        txtPrice.Focus();
                        break;
                    // Add modes start with empty boxes and no preselected item. The button gets
                    // the save label.
                    case (int)enumViewTypePayment.BankPayment:
                        {
                            BankMem = new RepositoryService().GetBank();
                            var BankMemInMoney = (from w in BankMem
                                                  where (w.Bank_CurrencyID ?? 1) == CurrencyID
                                                  select w).ToList();
                            txbTitle.Text = Lang.ChangLanguage("General.Bank", "بانک");
                            foreach (var item in BankMemInMoney)
                            {
                                System.Windows.Controls.ComboBoxItem cmbitemBank = new System.Windows.Controls.ComboBoxItem()
                                {
                                    Content = item.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + item.Bank_Branch,
                                    Tag = item.Bank_ID
                                };
                                cmbCashBank.Items.Add(cmbitemBank);
                            }


                            btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");
                            cmbCashBank.Focus();
                        }
                        break;
                    case (int)enumViewTypePayment.Cash:
                        {
                            CashMem = new RepositoryService().GetCash();
                            var CashMemInMoney = (from w in CashMem
                                                  where (w.Cash_CurrencyUnit_ID ?? 1) == CurrencyID
                                                  select w).ToList();
                            txbTitle.Text = Lang.ChangLanguage("General.Cash", "صندوق");
                            foreach (var item in CashMemInMoney)
                            {
                                System.Windows.Controls.ComboBoxItem cmbitemcash = new System.Windows.Controls.ComboBoxItem()
                                {
                                    Content = item.Cash_Name,
                                    Tag = item.Cash_ID
                                };
                                cmbCashBank.Items.Add(cmbitemcash);
                            }

                            btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");
                            cmbCashBank.Focus();
                        }
                        break;
                    case (int)enumViewTypePayment.Discount:
                        cmbCashBank.Visibility = System.Windows.Visibility.Collapsed;
                        txbTitle.Text = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");
                        txtPrice.Focus();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged and the window stays open, possibly only
                // partly filled.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Blocks typed text that does not parse as a decimal on its own. For example, '7' passes,
        /// while 'x' makes Convert.ToDecimal throw and e.Handled stops the character.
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
        /// Return moves focus from the amount to the description. With the combo and description
        /// handlers this gives the Enter order combo, amount, description, save.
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
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Edit modes overwrite fields of grdShow.SelectedItem in place, and add modes hand off to
        /// the add methods. Any exception, including an amount Convert.ToDecimal cannot parse, is
        /// logged by the catch and the window stays open.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This is the only amount check every case shares. The bank and cash cases
                // below refuse the placeholder themselves.
                if (txtPrice.Text == "")
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                switch (type)
                {
                    case (int)enumViewTypeRecive.Bank:

                        // An index of 0, or -1 when nothing is selected, is refused.
                        if (cmbCashBank.SelectedIndex <= 0)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectBank", "لطفاً بانک را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        else
                        {
                            // Searched in the full BankMem by the combo Tag. Every item's Tag came
                            // from that list, so a bank is found. Convert.ToDecimal and the
                            // load-time format both use the current culture, so a shown value like
                            // 1,250,000 parses back to 1250000.
                            var bank = BankMem.Where(w => w.Bank_ID == Convert.ToInt32((cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag)).FirstOrDefault();
                            (grdShow.SelectedItem as cslstShowReceive).Price = Convert.ToDecimal(txtPrice.Text);
                            (grdShow.SelectedItem as cslstShowReceive).Description = txtDesc.Text;
                            (grdShow.SelectedItem as cslstShowReceive).BankID = Convert.ToInt32((cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString());
                            (grdShow.SelectedItem as cslstShowReceive).BankName = bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                            (grdShow.SelectedItem as cslstShowReceive).Coding = bank.Bank_Coding;
                            (grdShow.SelectedItem as cslstShowReceive).DescriptionAll = Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " " + bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                            (grdShow.SelectedItem as cslstShowReceive).TransactionNumber = txtTransactionNumber.Text;
                            // Items.Refresh makes the grid redraw the row whose properties were
                            // set in place. The list itself is unchanged.
                            grdShow.Items.Refresh();
                            this.Close();
                        }
                        break;
                    case (int)enumViewTypeRecive.Cash:
                        if (cmbCashBank.SelectedIndex <= 0)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectCash", "لطفاً صندوق را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        else
                        {
                            // CashID is taken from the found cash record. Bank name and
                            // transaction number are not touched in this mode.
                            var cash = CashMem.Where(w => w.Cash_ID == Convert.ToInt32((cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString())).FirstOrDefault();
                            (grdShow.SelectedItem as cslstShowReceive).Price = Convert.ToDecimal(txtPrice.Text);
                            (grdShow.SelectedItem as cslstShowReceive).Description = txtDesc.Text;
                            (grdShow.SelectedItem as cslstShowReceive).CashID = cash.Cash_ID;
                            (grdShow.SelectedItem as cslstShowReceive).Coding = cash.Cash_Coding;
                            (grdShow.SelectedItem as cslstShowReceive).DescriptionAll = Lang.ChangLanguage("Message.GetCashTo", "دریافت نقدی به") + " " + cash.Cash_Name;
                            grdShow.Items.Refresh();
                            this.Close();
                        }
                        break;
                    // A discount edit writes only the amount and description. IDs, coding and
                    // heading stay as they were.
                    case (int)enumViewTypeRecive.DiscountFactor:
                        (grdShow.SelectedItem as cslstShowReceive).Price = Convert.ToDecimal(txtPrice.Text);
                        (grdShow.SelectedItem as cslstShowReceive).Description = txtDesc.Text;
                        grdShow.Items.Refresh();
                        this.Close();
                        break;
                    case (int)enumViewTypePayment.BankPayment:
                        // The window closes and the grid refreshes even when AddBankPayment
                        // refused the row with a message. A missing bank is reported here, and
                        // exceptions from AddBankPayment reach the catch below, so the window stays open.
                        if (cmbCashBank.SelectedIndex <= 0)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectBank", "لطفاً بانک را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        AddBankPayment();
                        grdShow.Items.Refresh();
                        this.Close();
                        break;
                    // Same pattern as bank payment: the selection is checked here, and AddCash
                    // rethrows its exceptions into the catch below.
                    case (int)enumViewTypePayment.Cash:
                        if (cmbCashBank.SelectedIndex <= 0)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectCash", "لطفاً صندوق را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        AddCash();
                        grdShow.Items.Refresh();
                        this.Close();
                        break;
                    // No selection check, because AddDiscount needs only the amount. It logs its
                    // own exceptions, so the window closes even if it fails.
                    case (int)enumViewTypePayment.Discount:
                        AddDiscount();
                        grdShow.Items.Refresh();
                        this.Close();
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Escape closes without saving. Only btnSave_Click writes anything back.
        /// </summary>
        private void Window_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }
        /// <summary>
        /// Adds a cash receipt row to lstReceive. If a row with the same cash ID and description
        /// exists, it adds the amount to that row instead, and the transaction number plays no part
        /// in the match. If the guard fails it silently does nothing, and exceptions are rethrown
        /// to btnSave_Click.
        /// </summary>
        private void AddCash()
        {
            try
            {
                string description = "";
                if (txtPrice.Text.Trim() != "" && cmbCashBank.SelectedIndex > 0)
                {
                    description = Lang.ChangLanguage("Message.GetCashTo", "دریافت نقدی به") + " " + (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString();
                    long cashCode = -1;
                    var cashName = CashMem.Where(p => p.Cash_ID.ToString() == (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    // .Value throws if the cash has no accounting code. The exception passes to
                    // the caller, so the row is not added and the window stays open. cashCode
                    // stays -1 only when no cash matches.
                    if (cashName != null) cashCode = cashName.Cash_Coding.Value;
                    // The new row carries the cash ID from the Tag, no bank, the cash's accounting
                    // code, an empty transaction number and the CashIn document type, dated
                    // DateTime.Now.
                    cslstShowReceive newRow = new cslstShowReceive(0, "", txtDesc.Text, description//---حساب تفصیلی
                                     , Convert.ToDecimal(txtPrice.Text.Trim()) // مبلغ
                                     , DateTime.Now//---تاریخ
                                     , (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString()//---توضیحات
                                     , Lang.ChangLanguage("Message.GetCash", "دریافت نقدی")//---سرفصل
                         , Convert.ToInt32((cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag) //---شماره صندوق
                                     , null//----شماره بانک
                                     , cashCode
                                     , ""//--شماره حواله
                                     , (int)Referanse.CashIn//---نوع سند
                                     , 1, 0, 0);
                    // Example: a row for cash 4 with description 'fee' at 100, plus a new entry of
                    // 30 for cash 4 and 'fee', becomes one row of 130, and newRow is dropped. The
                    // stored description is compared with the trimmed text box.
                    var v = lstReceive.Where(r => r.CashID.ToString() == (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString() && r.Description == txtDesc.Text.Trim()).FirstOrDefault();
                    if (v == null)
                    {
                        lstReceive.Add(newRow);
                        // Setting ItemsSource to null first forces the grid to rebind. Assigning
                        // the same List again would not make the grid show the added rows.
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        var index = lstReceive.IndexOf(v);
                        lstReceive[index].Price = v.Price + Convert.ToDecimal(txtPrice.Text.Trim());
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
        /// Adds a bank payment row, or adds its amount to a row with the same bank ID, description
        /// and transaction number. First, a row for this bank already tied to a bank operation is
        /// checked against BankOpStatus, and a Draft or Approved status stops the add with a
        /// message. Exceptions are rethrown.
        /// </summary>
        private void AddBankPayment()
        {
            try
            {
                string description = "";
                if (txtPrice.Text.Trim() != "" && cmbCashBank.SelectedIndex > 0)
                {
                    description = Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " " + (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString();
                    long bankCode = -1;
                    //لیست بانک های موجود در لیست برای گرفتن کد حسابداری استخراج می شود
                    var bankName = BankMem.Where(p => p.Bank_ID.ToString() == (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    // Bank_Coding.Value throws when the bank has no accounting code, which ends
                    // the add through the rethrow.
                    if (bankName != null) bankCode = bankName.Bank_Coding.Value;//کد حسابداری انتخاب بانک گرفته می شود
                    //   تعریف عملکرد بانکی جدید
                    cslstShowReceive bankOperation = new cslstShowReceive(0, (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString(), txtDesc.Text, description//---حساب تفصیلی
                                     , Convert.ToDecimal(txtPrice.Text.Trim()), // مبلغ
                                     DateTime.Now,//---تاریخ
                                     (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString()//---توضیحات
                                     , Lang.ChangLanguage("Message.CashBank", "نقدی به بانک") //---سرفصل
                                     , null //---شماره صندوق
                                     , Convert.ToInt32((cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag) //----شماره بانک
                                     , bankCode
                                     , txtTransactionNumber.Text//--شماره حواله
                                     , (int)Referanse.PayOut//---نوع سند
                                     , 1, 0, 0);
                    // Only the first such row is examined. Rows with a null or zero BankOpID are
                    // skipped, so a bank with no saved operation is never blocked.
                    var bankop = lstReceive.Where(w => (w.BankOpID ?? 0) != 0 && w.BankID.ToString() == (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    if (bankop != null)
                    {
                        // Looked up by BankOpID in the status list passed to the constructor. If
                        // that list has no entry for this operation, bankOPstatus is null, the
                        // next line throws, and the exception passes to the caller, so nothing is
                        // added and the window stays open.
                        var bankOPstatus = BankOpStatus.Where(w => w.BankOpID == bankop.BankOpID).FirstOrDefault();
                        // Draft and Approved show the same message and return without adding. Any
                        // other status falls through to the merge.
                        if (bankOPstatus.DocStatus == ClassSettings.DocumentStatus.Draft)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.CertaintyBankDocumentNumber", "به علت قطعی بودن سند بانکی شماره") + " " + bankOPstatus.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.AbilityAddMoneyBank", "امکان افزودن حواله به بانک") + " " + bankName.Bank_Name + " " + Lang.ChangLanguage("Message.There", "وجود ندارد") + " ", "");
                            return;
                        }
                        else if (bankOPstatus.DocStatus == ClassSettings.DocumentStatus.Approved)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.CertaintyBankDocumentNumber", "به علت قطعی بودن سند بانکی شماره") + " " + bankOPstatus.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.AbilityAddMoneyBank", "امکان افزودن حواله به بانک") + " " + bankName.Bank_Name + " " + Lang.ChangLanguage("Message.There", "وجود ندارد"), "");
                            return;
                        }
                    }
                    // Example: bank 3, description 'rent' and number '77' at 100, plus a new 50
                    // with the same three values, gives one row of 150. A different transaction
                    // number adds a separate row.
                    var v = lstReceive.Where(r => r.BankID.ToString() == (cmbCashBank.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString() && r.Description == txtDesc.Text.Trim() && r.TransactionNumber == txtTransactionNumber.Text.Trim()).FirstOrDefault();
                    if (v == null)
                    {
                        lstReceive.Add(bankOperation);
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        var index = lstReceive.IndexOf(v);
                        lstReceive[index].Price = v.Price + Convert.ToDecimal(txtPrice.Text.Trim());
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
        /// Adds a discount row, or adds to an existing discount row with the same description. No
        /// cash, bank or accounting code is set. Unlike the other add methods it logs its own
        /// exceptions instead of rethrowing.
        /// </summary>
        private void AddDiscount()
        {
            try
            {
                if (txtPrice.Text.Trim() != "")
                {
                    cslstShowReceive bankOperation = new cslstShowReceive(0, "", txtDesc.Text, Lang.ChangLanguage("General.DisFac", "تخفیف")//---حساب تفصیلی
                                     , Convert.ToDecimal(txtPrice.Text.Trim()), // مبلغ
                                     DateTime.Now//---تاریخ
                                     , Lang.ChangLanguage("General.DisFac", "تخفیف")//---توضیحات
                                     , Lang.ChangLanguage("General.DisFac", "تخفیف") //---سرفصل
                                     , null //---شماره صندوق
                                     , null //----شماره بانک
                                     , null
                                     , ""//--شماره حواله
                                     , (int)TypeRefOfficial.Discount//---نوع سند
                                     , 1, 0, 0);
                    // Matching uses the Refer type and the description, so two discounts with
                    // different descriptions stay separate rows.
                    var v = lstReceive.Where(r => r.Refer == (int)TypeRefOfficial.Discount && r.Description == txtDesc.Text.Trim()).FirstOrDefault();
                    if (v == null)
                    {
                        lstReceive.Add(bankOperation);
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        var index = lstReceive.IndexOf(v);
                        lstReceive[index].Price = v.Price + Convert.ToDecimal(txtPrice.Text.Trim());
                        grdShow.ItemsSource = null;
                        grdShow.ItemsSource = lstReceive;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Return moves focus from the combo to the amount box.
        /// </summary>
        private void cmbCashBank_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtPrice.Focus();
            }
        }
        /// <summary>
        /// Return moves focus from the description to the save button. The transaction number box
        /// is not in this Enter chain.
        /// </summary>
        private void txtDesc_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnSave.Focus();
            }
        }
    }
}
