/*
 * Shows a grid of returned cheques for currency 1 and lets the user filter them by serial number
 * and tick the ones to use. Closing the window, by button or Escape, copies the ticked cheques
 * into the host ucPay's lstSaveCheckOwner and into the public lstOwnerReturnDocumnet. It also
 * takes out unticked cheques that the host list already holds. The ucPay list is state shared with
 * the host. Load reads it to restore earlier ticks, and AddCheckToList writes it. Two labels show
 * an amount-weighted average due date and the total amount of the rows in the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;


using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Transactions;
using Design.Classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.DocumentEngine;
using Design.DefinitionsWindows;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for winOwnerReturnDocument.xaml
    /// </summary>
    public partial class winOwnerReturnDocument : Window
    {
        /// <summary>
        /// Master list built in Load. The grid shows either this list or a filtered copy that holds
        /// the same item objects, so a Select flag set in the grid also lands here.
        /// </summary>
        List<csOwnerDocument> lstCheckDocumnet = new List<csOwnerDocument>();
        /// <summary>
        /// Public result list. AddCheckToList appends each cheque it newly adds to
        /// ucpay.lstSaveCheckOwner, so the caller can read what this window added.
        /// </summary>
        public List<csOwnerDocument> lstOwnerReturnDocumnet = new List<csOwnerDocument>();
        List<Customer> LstCustomer = new List<Customer>();
        DateTime? DatePay;
        bool Edit = false;
        List<ComboBoxItem> lstComboBank;
        bool isReport = false;
        GetChequeOperationLoad LoadOperation = new GetChequeOperationLoad();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        /// <summary>
        /// Replaced in the constructor by the caller's ucPay. Its lstSaveCheckOwner is read in Load
        /// and changed in AddCheckToList.
        /// </summary>
        ucPay ucpay = new ucPay();
        int CurrencyID;
        /// <summary>
        /// The bank list and host ucPay are stored before Load, because Load reads
        /// ucpay.lstSaveCheckOwner. Any exception goes to the shared handler, so the window still
        /// opens with whatever Load managed to fill.
        /// </summary>
        public winOwnerReturnDocument(List<ComboBoxItem> _lstComboBank,ucPay _ucpay)
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage ObjLanguage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            ObjLanguage.ConvertLanguage(this, 2);
            try
            {
                ucpay = _ucpay;
                lstComboBank = _lstComboBank;
                Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Saves the selection into the host lists before closing; Escape in Window_PreviewKeyDown
        /// does the same.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddCheckToList();
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns DateTime.Now plus the amount-weighted average number of days until each cheque's
        /// date, and puts the total amount in SumPriceRas. Example: 1000 due in 10 days and 3000
        /// due in 30 days give (10000 + 90000) / 4000 = 25 days. An empty list returns
        /// default(DateTime) with a sum of 0.
        /// </summary>
        public DateTime CalculateRas(List<csOwnerDocument> _lstSaveCheck, DateTime dateNow, out decimal SumPriceRas)
        {
            DateTime datePay = new DateTime();
            SumPriceRas = new decimal();
            try
            {
                if (_lstSaveCheck.Count > 0)
                {
                    int[] dateys = new int[_lstSaveCheck.Count];
                    decimal[] monyeys = new decimal[_lstSaveCheck.Count];
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Days are measured from the date part of dateNow, but the result is added
                        // to DateTime.Now, so the returned value keeps the current time of day.
                        TimeSpan dateDiff = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                        // Cheques already past due count as 0 days, so they pull the average
                        // toward today but never before it.
                        if (dateDiff.Days < 0) dateys[i] = 0; else dateys[i] = Convert.ToInt32(dateDiff.Days);
                        monyeys[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }
                    decimal surMulti = 0;
                    decimal surMonye = 0;
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        surMulti += dateys[i] * monyeys[i];
                        surMonye += monyeys[i];
                    }
                    decimal avrageDateDay = 0;
                    // Guards against division by zero. If every amount or every day count is zero,
                    // the average stays 0 and the result is today.
                    if (surMonye != 0 && surMulti != 0) avrageDateDay = surMulti / surMonye;
                    SumPriceRas = surMonye;
                    // Convert.ToInt32 on a decimal rounds to the nearest whole number and sends
                    // ties to even, so 2.5 days becomes 2 and 3.5 becomes 4.
                    int RasDay = Convert.ToInt32(avrageDateDay);
                    // The average can only go negative when amounts are negative. Then the sum is
                    // reset to 0 and the date stays default(DateTime).
                    if (avrageDateDay >= 0)
                    {
                        datePay = DateTime.Now.AddDays(RasDay);
                    }
                    else
                    {
                        SumPriceRas = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return datePay;
        }
        /// <summary>
        /// Fills lstCheckDocumnet from the cheques loaded for CurrencyID, then chooses what the
        /// grid shows. The choice depends on Edit, isReport and the selections already held by the
        /// host ucPay.
        /// </summary>
        private void Load()
        {
            try
            {
                this.FontFamily = StaticVariable.mainWindows.FontFamily;
                this.FontSize = StaticVariable.mainWindows.FontSize;
                CurrencyID = 1;
                List<AccountingDataContext.Check> LstCheck = LoadOperation.GetReturnOwnerDoc(CurrencyID);
                int row = 0;
                txtCheckNumber.Focus();
                foreach (AccountingDataContext.Check item in LstCheck)
                {
                    AccountingDataContext.Customer cy = LoadOperation.GetReturnOwnerDocCustomer(item.Check_CustomerID);
                    AccountingDataContext.Bank bk = reposit.GetBank().Where(w => w.Bank_ID == item.Check_AllBankID).FirstOrDefault();
                    // Only cheques with a customer are kept, and ++row runs only then, so row
                    // numbers run 1, 2, 3… over the kept cheques. Every new item starts
                    // unselected.
                    if (cy != null) lstCheckDocumnet.Add(new csOwnerDocument(++row, item.Check_ID, item.Check_SerialID, item.Check_CalendarDate.Value, item.Check_Amount.Value, item.Check_ReferID.Value, item.Check_AllBankID.Value, bk.Bank_Name, item.Check_BranchName, item.Check_checking, false, "برگشتی خودمان", true));
                }
                if (Edit)
                {
                    if (Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay.lstPrevCustomerDoc.Count > 0)
                    {
                        AddRasAndSumAmount();
                        // Drops cheques already listed in ucEditPay.lstPrevCustomerDoc, matched by
                        // CheckID. The cast to int? lets that list's CheckID values be compared
                        // with this list's CheckID.
                        lstCheckDocumnet = lstCheckDocumnet.Where(w => !Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay.lstPrevCustomerDoc.Select(s => (int?)s.CheckID).Contains(w.CheckID)).ToList();
                        
                        List<csOwnerDocument> Lstbank = grdCustomerCheck.ItemsSource as List<csOwnerDocument>;
                        // If cheques remain and this is not a report, those cheques are shown.
                        // Otherwise the grid falls back to the cheques already saved in the host.
                        if (lstCheckDocumnet != null && lstCheckDocumnet.Count > 0 && !isReport)
                            {
                                UpdateLayoutDataGrid();
                                grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                            }
                         else
                            {
                                if (isReport)
                                {

                                    // In report mode every customer cheque in the host is marked
                                    // not enabled before the grid is shown.
                                    foreach (csCustomerDocumnet item in ucpay.lstSaveCheckCustomer)
                                    {
                                        item.Enable = false;
                                    }
                                }
                                UpdateLayoutDataGrid();
                                grdCustomerCheck.ItemsSource = ucpay.lstSaveCheckOwner;
                            }
                    }
                    else if (ucpay.lstSaveCheckOwner.Count > 0)
                    {
                        AddRasAndSumAmount();
                        if (grdCustomerCheck.ItemsSource != null)
                        {
                            foreach (var item in grdCustomerCheck.ItemsSource)
                            {
                                foreach (csOwnerDocument _var in ucpay.lstSaveCheckOwner)
                                {
                                    // On this path, earlier ticks are matched back by Row number
                                    // rather than by CheckID.
                                    if ((item as csOwnerDocument).Row == _var.Row) (item as csOwnerDocument).Select = _var.Select;
                                }
                            }
                        }
                        grdCustomerCheck.Items.Refresh();
                    }
                    else lblRas.Text = "0";
                }
                else
                {
                    // The source is detached and the full list attached before totals are
                    // computed, because AddRasAndSumAmount sums whatever the grid currently shows.
                    UpdateLayoutDataGrid();
                    grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                    AddRasAndSumAmount();
                    if (ucpay.lstSaveCheckOwner.Count > 0)
                    {
                        AddRasAndSumAmount();
                        if (grdCustomerCheck.ItemsSource != null)
                        {
                            foreach (var item in grdCustomerCheck.ItemsSource)
                            {
                                foreach (csOwnerDocument _var in ucpay.lstSaveCheckOwner)
                                {
                                    // Restores ticks saved by an earlier opening of this window,
                                    // matched by CheckID, so reopening shows the same choices.
                                    if ((item as csOwnerDocument).CheckID == _var.CheckID) (item as csOwnerDocument).Select = _var.Select;
                                }
                            }
                        }
                        grdCustomerCheck.Items.Refresh();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The average date is worked out over every loaded cheque, whether ticked or not. The
        /// total counts only the rows in the grid, so a serial filter lowers it. When nothing was
        /// loaded, both labels keep their old text.
        /// </summary>
        public void AddRasAndSumAmount()
        {
            try
            {
                if (lstCheckDocumnet.Count > 0)
                {
                    decimal SumPriceRas = 0;
                    DateTime dt = CalculateRas(lstCheckDocumnet, DateTime.Now, out SumPriceRas);
                    // Shown as year/month/day. N0 below prints the sum with group separators and
                    // no decimals.
                    lblRas.Text = dt.ToString("yyyy/MM/dd");
                    decimal SumAmount = 0;
                    if (grdCustomerCheck.ItemsSource != null)
                    {
                        foreach (var item in grdCustomerCheck.ItemsSource)
                        {
                            SumAmount += (item as csOwnerDocument).Amount;
                        }
                    }
                    lblAmounSum.Text = SumAmount.ToString("N0");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Flips each shown row's own flag rather than ticking all rows, so mixed selections are
        /// inverted. Rows hidden by a filter are untouched.
        /// </summary>
        private void btnSelcet_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                foreach (var item in grdCustomerCheck.ItemsSource)
                {
                    (item as csOwnerDocument).Select = (item as csOwnerDocument).Select == false ? true : false;
                }
                // Redraws the rows so the changed flags show in the grid.
                grdCustomerCheck.Items.Refresh();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Filters the master list to serials containing the typed text. The match is
        /// case-sensitive and uses the untrimmed text, so "12" matches "5120". With no match the
        /// grid is emptied, and blank text restores the full list.
        /// </summary>
        private void SearchCheckNumber()
        {
            try
            {
                if (txtCheckNumber.Text.Trim() != "")
                {
                    List<csOwnerDocument> Lstbank = lstCheckDocumnet.Where(c => c.SerialID.Contains(txtCheckNumber.Text)).ToList();
                    if (Lstbank.Count > 0)
                    {
                        grdCustomerCheck.ItemsSource = Lstbank;
                        // Puts the first match under the cursor, so Up, Down, Enter and Space act
                        // on it at once.
                        grdCustomerCheck.SelectedIndex = 0;
                    }
                    else
                    {
                        UpdateLayoutDataGrid();
                    }
                }
                else
                {
                    grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        private void txtCheckNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SearchCheckNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Walks the master list, not the grid, and syncs ticks into ucpay.lstSaveCheckOwner. A
        /// ticked cheque with a serial other than "" or "0" and a non-zero amount is added once,
        /// keyed by CheckID. An unticked cheque's host entry is removed only when that entry's own
        /// Select is true.
        /// </summary>
        private void AddCheckToList()
        {
            try
            {
                if (lstCheckDocumnet != null)
                {
                    foreach (object item in lstCheckDocumnet)
                    {

                        // Every loaded cheque is processed, including cheques hidden by an active
                        // filter when the window closes.
                        if ((item as csOwnerDocument).Select == true)
                        {
                            if ((item as csOwnerDocument).SerialID != "" && (item as csOwnerDocument).SerialID != "0"
                                && (item as csOwnerDocument).Select == true)
                                if ((item as csOwnerDocument).Amount.ToString() != "")
                                    if ((item as csOwnerDocument).Amount.ToString() != "0")
                                    {
                                        DateTime? dtClander = (item as csOwnerDocument).DateClandar;
                                        {
                                            // The CheckID lookup stops a cheque ticked in an
                                            // earlier opening from being added twice. Such a
                                            // cheque is also not added again to
                                            // lstOwnerReturnDocumnet.
                                            csOwnerDocument fdc = ucpay.lstSaveCheckOwner.Where(w => w.CheckID == (item as csOwnerDocument).CheckID).FirstOrDefault();
                                            if (fdc == null)
                                            {
                                                IEnumerable<AccountingDataContext.Bank> lstbnk = reposit.GetBank().Where(w => w.Bank_ID == (item as csOwnerDocument).BankID);
                                                winOwnerDocument wncd = new winOwnerDocument(lstComboBank, false, ucpay, false);
                                                // A winOwnerDocument is created only so its Width
                                                // and Height can be saved through csSettDevGrid
                                                // under setting id 107.
                                                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(wncd.Width), Convert.ToInt32(wncd.Height), 107);
                                                ucpay.lstSaveCheckOwner.Add(item as csOwnerDocument);
                                                lstOwnerReturnDocumnet.Add(item as csOwnerDocument);
                                            }
                                            // Refreshes both labels after each qualifying ticked
                                            // cheque.
                                            AddRasAndSumAmount();
                                        }
                                    }
                        }
                        else
                        {
                            csOwnerDocument fdc = ucpay.lstSaveCheckOwner.Where(c => c.CheckID == (item as csOwnerDocument).CheckID).FirstOrDefault();
                            if (fdc != null && fdc.Select) ucpay.lstSaveCheckOwner.Remove(fdc);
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
        /// Escape saves the selection just like the close button, so no path closes the window
        /// without syncing the host list.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    AddCheckToList();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Lets the user move through and tick grid rows without leaving the search box. Up stops
        /// at the first row. Enter toggles the row and returns. Space toggles the row and then
        /// falls through to the search. Any other key also re-runs the search.
        /// </summary>
        private void txtCheckNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down)
                {
                    int SelectedIndex = grdCustomerCheck.SelectedIndex;
                    grdCustomerCheck.SelectedIndex = SelectedIndex + 1;
                    return;
                }
                else if (e.Key == Key.Up)
                {
                    int SelectedIndex = grdCustomerCheck.SelectedIndex;
                    grdCustomerCheck.SelectedIndex = SelectedIndex - 1 < 0 ? 0 : SelectedIndex - 1;
                    return;
                }
                else if (e.Key == Key.Return && grdCustomerCheck.SelectedItem != null)
                {
                    (grdCustomerCheck.SelectedItem as csOwnerDocument).Select = (grdCustomerCheck.SelectedItem as csOwnerDocument).Select == false ? true : false;
                    grdCustomerCheck.Items.Refresh();
                    return;
                }
                else if (e.Key == Key.Space && grdCustomerCheck.SelectedItem != null)
                {
                    (grdCustomerCheck.SelectedItem as csOwnerDocument).Select = (grdCustomerCheck.SelectedItem as csOwnerDocument).Select == false ? true : false;
                    grdCustomerCheck.Items.Refresh();
                }
                // This runs in PreviewKeyDown, before the key changes the text, so it filters on
                // the previous text. TextChanged then filters again with the new text.
                SearchCheckNumber();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// In edit mode, a cheque whose Enable is false shows a fixed message in lblError.
        /// Selecting an enabled cheque clears it.
        /// </summary>
        private void grdCustomerCheck_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (Edit && grdCustomerCheck.SelectedItem != null)
                {
                    if ((grdCustomerCheck.SelectedItem as csOwnerDocument).Enable == false)
                        lblError.Content = "روی این چک عملیات انجام شده و قابل تغییر نمی باشد";
                    else
                        lblError.Content = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Commits and then cancels any open cell edit before detaching the source. WPF raises
        /// InvalidOperationException when ItemsSource changes during an edit transaction.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            grdCustomerCheck.CommitEdit();
            grdCustomerCheck.CancelEdit();
            grdCustomerCheck.ItemsSource = null;

        }
    }

}
