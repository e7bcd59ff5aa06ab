/*
 * Lets the user pick customer cheques for a payment in a WPF window, or browse cheque lists in a
 * read-only mode. The payment and edit constructors call Load, which builds lstCheckDocumnet from
 * cheques whose customer the loader knows, restores earlier picks from the owning ucPay's
 * lstSaveCheckCustomer, and ends in AddRasAndSumAmount. Each toggle by key or mouse updates Select
 * and SelectOrder, recomputes the weighted due date and the total, then reapplies the serial or
 * row-number filter through SearchCheckNumber. Closing writes the selected, valid cheques back
 * into ucpay.lstSaveCheckCustomer, unless the window was opened in browse mode, where IsShowfirst
 * blocks that write-back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.Classes;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_Control.fld_OnDemandControl;
using DataBase.Class;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for winCustomerDocumnet.xaml
    /// </summary>
    public partial class winCustomerDocumnet : Window
    {
        #region Declaration
        /// <summary>
        /// Loader for the customers, cheques and banks read in Load.
        /// </summary>
        private GetChequeOperationLoad loadItem = new GetChequeOperationLoad();
        /// <summary>
        /// Reference date for the day counts and the due-date average; when it is null, Load adds
        /// no cheques to the list.
        /// </summary>
        readonly System.DateTime? DatePay;
        private readonly int CurrencyID;
        /// <summary>
        /// Master list behind the grid; the filters and the close-time write-back read it, and
        /// AddRasAndSumAmount replaces it with a newly ordered list.
        /// </summary>
        List<csCustomerDocumnet> lstCheckDocumnet = new List<csCustomerDocumnet>();
        List<AccountingDataContext.Customer> LstCustomer = new List<AccountingDataContext.Customer>();
        /// <summary>
        /// Set only by the edit constructor; it makes Load merge the cheques of the document being
        /// edited and lets the grid flag rows that cannot change.
        /// </summary>
        bool Edit = false;
        /// <summary>
        /// Defaults passed to LoadGridSettingWindow, which returns the stored window size through
        /// its out parameters.
        /// </summary>
        int width = 900;
        int height = 600;
        /// <summary>
        /// Owning payment control; its lstSaveCheckCustomer supplies earlier picks and receives the
        /// final selection. It stays null in browse mode.
        /// </summary>
        private ucPay ucpay;
        /// <summary>
        /// Taken from option 449: true makes searches require the exact serial or row number, false
        /// matches any part of it.
        /// </summary>
        private bool IsSameSearch = false;
        /// <summary>
        /// True only in browse mode; every close path skips AddCheckToList while it is set.
        /// </summary>
        bool IsShowfirst = false;
        /// <summary>
        /// In edit mode, shows the owner's saved cheques as disabled rows instead of the merged
        /// list.
        /// </summary>
        private bool isReport=false;
        /// <summary>
        /// Filled only by LoadFirst from the combo items; Load declares a local variable with the
        /// same name, which hides this field.
        /// </summary>
        List<csComboBank>lstBank=new List<csComboBank>();
        private  RepositoryService reposit = new RepositoryService();
        private UsersOperationSaveAndLoad LoadOperation = new UsersOperationSaveAndLoad();
        /// <summary>
        /// Bank combo items handed to the browse constructor.
        /// </summary>
        List<ComboBoxItem> lstComboBank;
        #endregion

        #region Constructor
        /// <summary>
        /// Payment constructor; ucpay and DatePay are stored before Load runs because Load reads
        /// both of them.
        /// </summary>
        public winCustomerDocumnet(DateTime? _DatePay, int _CurrencyID, ucPay _ucpay)
        {
            var cc = _ucpay.lstSaveCheckCustomer;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                // The stored size replaces the 900 by 600 defaults, which act as the fallback.
                new csSettDevGrid().LoadGridSettingWindow(103, width, height, out width, out height);
                Width = width;
                Height = height;
                DatePay = _DatePay;
                CurrencyID = _CurrencyID;
                ucpay = _ucpay;
                Load();
                // Read after Load; only SearchCheckNumber uses it, and that runs on later key or
                // mouse events.
                IsSameSearch = SettingCkequeRowIdExist();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Browse constructor: hides the search boxes, the due-date labels and the selection
        /// column, shows the four list buttons, makes the grid read-only and then shows the given
        /// cheques.
        /// </summary>
        public winCustomerDocumnet(List<ComboBoxItem>_lstComboBank,List<csCustomerDocumnet>lstchequeowner)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                new csSettDevGrid().LoadGridSettingWindow(103, width, height, out width, out height);
                Width = width;
                Height = height;
                WindowStartupLocation=WindowStartupLocation.CenterScreen;
                lstComboBank = _lstComboBank;
                Title = "چکهای دریافتنی در صندوق تا 10 روز آینده";
                btnClose.Visibility=Visibility.Hidden;
                lblTitleCheckNumber.Visibility=Visibility.Hidden;
                txtCheckNumber.Visibility=Visibility.Hidden;
                lblBackNumberCheck.Visibility=Visibility.Hidden;
                txtBackNumberCheck.Visibility=Visibility.Hidden;
                lblTitleRas.Visibility=Visibility.Hidden;
                lblTitleRas.Visibility=Visibility.Hidden;
                lblRas.Visibility=Visibility.Hidden;
                ColTransactDay.Visibility=Visibility.Hidden;
                colSelect.Visibility=Visibility.Hidden;
                btnRecieveCheque.Visibility=Visibility.Visible;
                btnInAccountCheque.Visibility=Visibility.Visible;
                btnpayCheque.Visibility=Visibility.Visible;
                btnReturnCheque.Visibility=Visibility.Visible;
                grdCustomerCheck.IsReadOnly=true;
                // Set before LoadFirst so that closing never writes into ucpay, which is null in
                // this mode.
                IsShowfirst = true;
                LoadFirst(lstchequeowner);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Close raises Window_Closed, which calls AddCheckToList again; that method clears
                // the target list first, so the second call gives the same result.
                if (IsShowfirst==false)
                AddCheckToList();
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// دسترسی به خصوصیاتی که لازمست در حالت ویرایش تغییر کنند
        /// </summary>
        public winCustomerDocumnet(DateTime? _DatePay,bool _edit,int _CurrencyID, ucPay _ucpay, bool _isReport = false)
        {
            // Edit-mode constructor; it follows the same order as the payment constructor and adds
            // the edit and report flags that Load branches on.
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                new csSettDevGrid().LoadGridSettingWindow(103, width, height, out width, out height);
                Width = width;
                Height = height;
                Edit = _edit;
                DatePay = _DatePay;
                CurrencyID = _CurrencyID;
                isReport = _isReport;
                ucpay = _ucpay;
                Load();
                IsSameSearch = SettingCkequeRowIdExist();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// متد لود کردن
        /// </summary>
        private void LoadFirst(List<csCustomerDocumnet> lstchequeowner)
        {
            try
            {
                // Browse-mode loading: copies the main window's fonts, turns each combo item into
                // a csComboBank with its Tag as id, then binds the given cheques ordered by
                // delivery date ascending and shows their total.
                FontFamily = StaticVariable.mainWindows.FontFamily;
                FontSize = StaticVariable.mainWindows.FontSize;
                #region Convert CmbBank To List<csCombobank> 
                foreach (var item in lstComboBank)
                {
                    // Convert.ToInt32 turns a null Tag into 0; a null Content throws, and the
                    // catch ends the loading.
                    lstBank.Add(new csComboBank(Convert.ToInt32(item.Tag), item.Content.ToString(), ""));
                }
                #endregion
                // Items.Clear is allowed only while ItemsSource is unset, which holds here because
                // nothing has been bound yet.
                grdCustomerCheck.Items.Clear();
                UpdateLayoutDataGrid();
                grdCustomerCheck.ItemsSource = lstchequeowner.OrderBy(a => a.DeliverDate);
                // The "#,##" format gives an empty string for a zero total, so an empty list
                // leaves the label blank.
                lblAmounSum.Text = lstchequeowner.Sum(w => w.Amount).ToString("#,##");

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// محاسبه تاریخ رس
        /// </summary>
        /// <param name="_lstSaveCheck">لیست چکهای پرداختی</param>
        /// <param name="dateNow">تاریخ پرداخت</param>
        /// <param name="SumPriceRas">جمع مبالغ</param>
        /// <returns></returns>
        public DateTime? CalculateRas(List<csCustomerDocumnet> _lstSaveCheck, DateTime dateNow, out decimal SumPriceRas)
        {
            // Returns the amount-weighted average due date of the given cheques, counted from
            // dateNow, and puts their total in SumPriceRas; an empty list yields null and 0.
            DateTime? result = null;
            SumPriceRas = 0;
            try
            {
                // A single cheque returns its own date and amount unchanged, even when that date
                // has already passed.
                if (_lstSaveCheck.Count == 1)
                {
                    SumPriceRas = _lstSaveCheck.FirstOrDefault().Amount;
                    result = _lstSaveCheck.FirstOrDefault().DateClandar;
                }
                else if (_lstSaveCheck.Count > 1)
                {
                    int[] ChequeDate = new int[_lstSaveCheck.Count];
                    decimal[] sumPrice = new decimal[_lstSaveCheck.Count];
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Days are counted from the start of dateNow's day; cheques already due
                        // count as 0 days, so they pull the average toward dateNow.
                        TimeSpan Day = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                        if (Day.Days < 0)
                            ChequeDate[i] = 0;
                        else ChequeDate[i] = Convert.ToInt32(Day.Days);
                        sumPrice[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }
                    decimal Sumsumx = 0;
                    decimal sumPriceSumx = 0;
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        Sumsumx += ChequeDate[i] * sumPrice[i];
                        sumPriceSumx += sumPrice[i];
                    }
                    decimal R = 0;
                    // Example: 100 due in 10 days and 300 due in 30 days give (1000 + 9000) / 400
                    // = 25, so the result is dateNow plus 25 days. If every cheque is overdue,
                    // Sumsumx is 0, R stays 0 and the result is dateNow itself.
                    if (sumPriceSumx != 0 && Sumsumx != 0) R = Sumsumx / sumPriceSumx;
                    SumPriceRas = sumPriceSumx;
                    // Convert.ToInt32 on a decimal rounds to the nearest whole day and sends
                    // halves to the even number, so 12.5 becomes 12.
                    int days = Convert.ToInt32(R);
                    // R can fall below zero only when amounts are negative; then result stays null
                    // and the total is reported as 0.
                    if (R >= 0)
                    {
                        // AddDays keeps dateNow's time of day; AddRasAndSumAmount shows only the
                        // date part.
                        result = dateNow.AddDays(days);
                    }
                    else
                    {
                        SumPriceRas = 0;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the method returns whatever result held at that
                // point.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
        /// <summary>
        /// متد لود کردن
        /// </summary>
        private void Load()
        {

            try
            {
                // Builds and binds the cheque list for the payment and edit constructors and
                // restores earlier choices; AddRasAndSumAmount runs afterwards even when this part
                // fails.
                FontFamily = StaticVariable.mainWindows.FontFamily;
                FontSize = StaticVariable.mainWindows.FontSize;
                #region LoadCustomer
                LstCustomer = loadItem.GetAllCustomer();
                #endregion

                #region Check
                List<AccountingDataContext.Check> Lstchks = loadItem.GetAllChequ(2);
                List<AccountingDataContext.AllBank> lstBank = loadItem.GetAllChequBank();
                int selct = 0;
                txtCheckNumber.Focus();
                int Row = 0;
                // Cheques are visited newest calendar date first; selct gives each added cheque a
                // running number starting at 1, passed as the first constructor argument.
                foreach (var item in Lstchks.OrderByDescending(w => w.Check_CalendarDate))
                {
                    AccountingDataContext.Customer objCus = LstCustomer.Where(c => c.Customer_ID == item.Check_CustomerID).FirstOrDefault();
                    Row++;
                    // Cheques whose customer is not in LstCustomer are skipped.
                    if (objCus != null)
                    {
                        if (DatePay != null)
                        {
                            // Days from the delivery date to DatePay, e.g. 5 for a cheque
                            // delivered five days before it; a later delivery gives a negative
                            // count. The casts need the delivery date, calendar date and amount to
                            // be set; a null one throws, and the catch stops the loop, keeping the
                            // cheques added so far.
                            TimeSpan t = DatePay.Value.Subtract((DateTime)item.Check_DeliveryDate);
                            string bankname = lstBank.Where(w => w.AllBank_ID == item.Check_AllBankID).Select(w => w.AllBank_Name).FirstOrDefault();
                            // A missing currency falls back to 1 and a missing bank id to 0;
                            // bankname is null when the id matches no bank.
                            lstCheckDocumnet.Add(new csCustomerDocumnet(++selct, item.Check_ID, item.Check_SerialID, false, t.Days, objCus.Customer_ID, objCus.Customer_Name + " " + objCus.Customer_family, (DateTime)item.Check_CalendarDate, (decimal)item.Check_Amount, 4, item.Check_Description, item.Check_RowID, item.Check_CurrencyID ?? 1, bankname, true, item.Check_AllBankID ?? 0));
                        }
                    }
                }

                #endregion
                #region Check_Payment 
                if (Edit)
                {
                    if (ucEditPay.lstPrevCustomerDoc.Count > 0)
                    {
                        // In edit mode, cheques of the document being edited are first removed by
                        // CheckID so that none is listed twice.
                        lstCheckDocumnet = lstCheckDocumnet.Where(w => !ucEditPay.lstPrevCustomerDoc.Select(s => s.CheckID).Contains(w.CheckID)).ToList();
                        // If cheques remain and this is not a report, the previous document's
                        // cheques are appended with their bank names; the filter above removed
                        // every matching CheckID, so all of them are appended.
                        if (lstCheckDocumnet != null && lstCheckDocumnet.Count > 0 && !isReport)
                        {
                            foreach (var item in ucEditPay.lstPrevCustomerDoc.Where(w => !lstCheckDocumnet.Select(s => s.CheckID).Contains(w.CheckID)))
                            {
                                string bankname = lstBank.Where(w => w.AllBank_ID == item.AllBankID).Select(w => w.AllBank_Name).FirstOrDefault();
                                item.BankName = bankname;
                            }
                            lstCheckDocumnet.AddRange(ucEditPay.lstPrevCustomerDoc.Where(w => !lstCheckDocumnet.Select(s => s.CheckID).Contains(w.CheckID)));
                            UpdateLayoutDataGrid();
                            grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                        }
                        else
                        {
                                
                            // This branch covers the report view, or the case where no other
                            // cheques remain. In a report, the list becomes the owner's saved
                            // cheques, each given a bank name ("" if unknown) and disabled.
                            // Otherwise lstCheckDocumnet stays empty while the grid shows the
                            // owner's list.
                            if (isReport)
                            {
                                lstCheckDocumnet.Clear();
                                lstCheckDocumnet.AddRange(ucpay.lstSaveCheckCustomer);
                                UpdateLayoutDataGrid();
                                foreach (var item in ucpay.lstSaveCheckCustomer)
                                {
                                    // GetAllBank is called once for each cheque.
                                    var bankName = reposit.GetAllBank().Where(w=>w.AllBank_ID==item.AllBankID).FirstOrDefault();
                                    item.BankName = bankName!=null?bankName.AllBank_Name:"";
                                    item.Enable = false;
                                }
                            }
                            grdCustomerCheck.ItemsSource = ucpay.lstSaveCheckCustomer;

                        }
                    }
                    else if (ucpay.lstSaveCheckCustomer.Count > 0)
                    {
                        // Selections are copied from the saved cheques onto grid rows with the
                        // same Row; the loop runs only when a source is already bound.
                        if(grdCustomerCheck.ItemsSource!=null)
                        {
                            foreach (var item in grdCustomerCheck.ItemsSource)
                            {
                                foreach (var item2 in ucpay.lstSaveCheckCustomer)
                                {
                                    if ((item as csCustomerDocumnet).Row == item2.Row)
                                        (item as csCustomerDocumnet).Select = item2.Select;
                                }
                            }
                        }

                        grdCustomerCheck.Items.Refresh();
                    }
                    else
                        lblRas.Text = "0";
                }
                #endregion
                else
                {
                    // New payment: binds the full list, then restores Select and SelectOrder from
                    // the owner's saved cheques by matching Row, so reopening the window keeps
                    // earlier picks and their order.
                    grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                    if (ucpay.lstSaveCheckCustomer.Count > 0)
                {
                    if (grdCustomerCheck.ItemsSource != null)
                        {
                        foreach (var item in grdCustomerCheck.ItemsSource)
                        {
                            foreach (var item2 in ucpay.lstSaveCheckCustomer)
                            {
                                if ((item as csCustomerDocumnet).Row == item2.Row)
                                {
                                    (item as csCustomerDocumnet).Select = item2.Select;
                                    (item as csCustomerDocumnet).SelectOrder = item2.SelectOrder;
                                }
                            }
                        }
                    }
                        // Items.Refresh redraws rows whose properties changed in place.
                        grdCustomerCheck.Items.Refresh();
                    }
                  
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Runs outside the try, so totals and ordering are refreshed from whatever Load
            // managed to build.
            AddRasAndSumAmount();
        }

            /// <summary>
            /// اضافه کردن تاریخ رس و جمع مبالغ به فرم
            /// </summary>
        public void AddRasAndSumAmount()
        {
            try
            {
                // Recomputes the due date and the total from the selected cheques in
                // lstCheckDocumnet, then reorders and rebinds the grid. An empty list changes
                // nothing, so the labels keep their earlier text.
                if (lstCheckDocumnet.Count > 0)
                {
                    int modPriceRas = 0;
                    decimal SumPriceRas = 0;
                    List<csCustomerDocumnet> lstRas = lstCheckDocumnet.Where(w => w.Select == true).ToList();
                    // With no DatePay, the current moment is the reference date.
                    DateTime? rass = CalculateRas(lstRas, DatePay ?? System.DateTime.Now, out SumPriceRas);
                    lblRas.Text = rass != null ? rass.Value.ToString("yyyy/MM/dd") : "";
                    decimal SumAmount = 0;
                    List<csCustomerDocumnet> lstAmount = lstCheckDocumnet.Where(w => w.Select == true).ToList();
                    SumAmount = lstAmount.Sum(w => w.Amount);
                    lblAmounSum.Text = SumAmount.ToString("N0");


                    // Selected cheques come first, because true sorts above false in descending
                    // order, in the order they were picked. Unselected ones have SelectOrder 0 and
                    // keep their relative order, since OrderBy is stable. Example: picks with
                    // SelectOrder 2 and 1 show as 1, 2, then the rest.
                    lstCheckDocumnet = lstCheckDocumnet.OrderByDescending(w => w.Select == true).ThenBy(p=>p.SelectOrder).ToList();
                    grdCustomerCheck.ItemsSource = null;

                    grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Settins
        private bool SettingCkequeRowIdExist()
        {
            bool report = false;
            try
            {
                // Reads boolean user option 449; on any error, report stays false and searches use
                // partial matching.
                report = new ClassUserOptions().CheckOption_BooleanValue(449, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return report;
        }
        #endregion

        #region تغییر منبع داده در داده گرید جهت نمایش بصورت زنده
        private void SearchCheckNumber()
        {
            try
            {
                // Filters the grid from lstCheckDocumnet. The serial-number box wins over the
                // back-number box, and when both are blank the full list is shown. A match binds
                // only the matching cheques and selects the first one; no match leaves the grid
                // empty through UpdateLayoutDataGrid.
                if (!IsSameSearch)
                {
                    if (txtCheckNumber.Text.Trim() != "")
                    {
                        // Contains is case-sensitive and uses the untrimmed text, so typed spaces
                        // count; e.g. "12" matches serials "1234" and "5120".
                        List<csCustomerDocumnet> lstRow = lstCheckDocumnet.Where(c => c.SerialID.Contains(txtCheckNumber.Text)).ToList();
                        if (lstRow.Count > 0)
                        {
                            grdCustomerCheck.ItemsSource = null;
                            grdCustomerCheck.ItemsSource = lstRow;
                            grdCustomerCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateLayoutDataGrid();
                        }
                    }
                    else if (txtBackNumberCheck.Text.Trim() != "")
                    {
                        List<csCustomerDocumnet> lstRow = lstCheckDocumnet.Where(c => c.RowID.Contains(txtBackNumberCheck.Text)).ToList();
                        if (lstRow.Count > 0)
                        {
                            grdCustomerCheck.ItemsSource = null;
                            grdCustomerCheck.ItemsSource = lstRow;
                            grdCustomerCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateLayoutDataGrid();
                        }
                    }
                    else
                    {
                        grdCustomerCheck.ItemsSource = null;
                        grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                    }
                }
                else
                {
                    if (txtCheckNumber.Text.Trim() != "")
                    {
                        // Exact mode: "12" matches only the serial "12".
                        List<csCustomerDocumnet> lstRow = lstCheckDocumnet.Where(c => c.SerialID == txtCheckNumber.Text).ToList();
                        if (lstRow.Count > 0)
                        {
                            grdCustomerCheck.ItemsSource = null;
                            grdCustomerCheck.ItemsSource = lstRow;
                            grdCustomerCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateLayoutDataGrid();
                        }
                    }
                    else if (txtBackNumberCheck.Text.Trim() != "")
                    {
                        List<csCustomerDocumnet> lstRow = lstCheckDocumnet.Where(c => c.RowID == txtBackNumberCheck.Text).ToList();
                        if (lstRow.Count > 0)
                        {
                            grdCustomerCheck.ItemsSource = null;
                            grdCustomerCheck.ItemsSource = lstRow;
                            grdCustomerCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateLayoutDataGrid();
                        }
                    }
                    else
                    {
                        grdCustomerCheck.ItemsSource = null;
                        grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
        #endregion

        #region Event

        private void txtCheckNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Arrow keys move the grid selection and return at once, and Up stops at the first
                // row. Space or Enter toggles the selected cheque. Every key other than the arrows
                // then recomputes the totals and reapplies the filter, so the list narrows as the
                // user types.
                if (e.Key == Key.Down)
                {
                    int index = grdCustomerCheck.SelectedIndex;
                    grdCustomerCheck.SelectedIndex = index + 1;
                    return;
                }
                else if (e.Key == Key.Up)
                {
                    int index = grdCustomerCheck.SelectedIndex;
                    grdCustomerCheck.SelectedIndex = index - 1 < 0 ? 0 : index - 1;
                    return;
                }
                else if ((e.Key == Key.Space || e.Key == Key.Enter) && grdCustomerCheck.SelectedItem != null)
                {
                    (grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select = !(grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select;
                    if ((grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select)
                    {
                        // A new pick gets one above the highest SelectOrder, e.g. 3 when 2 is the
                        // largest; an unpicked cheque goes back to 0. Max throws on an empty
                        // lstCheckDocumnet, and the catch logs it.
                        var lastOrder = lstCheckDocumnet.Max(p=>p.SelectOrder);
                        (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = lastOrder+1;
                    }
                    else
                    {
                        (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = 0;

                    }

                    (sender as TextBox).Text = "";
                }
                // The search box was emptied on a toggle, so the search that follows shows the
                // full list again unless the back-number box holds text.
                AddRasAndSumAmount();
                SearchCheckNumber();
            }
            catch ( Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        private void AddCheckToList()
        {
            try
            {
                // Rebuilds ucpay.lstSaveCheckCustomer from the selected cheques; when
                // lstCheckDocumnet is empty, the owner's list is left untouched.
                if (lstCheckDocumnet != null && lstCheckDocumnet.Count > 0)
                {
                    ucpay.lstSaveCheckCustomer.Clear();
                    var lstNClick = lstCheckDocumnet.Where(p => p.Select == true);
                    foreach (var item in lstCheckDocumnet.Where(p => p.Select == true))
                    {
                        // Only cheques with a serial other than "" and "0" and with an amount
                        // whose text is not "0" are saved.
                        if (item.SerialID != "" && item.SerialID != "0" && item.Select == true && item.Amount.ToString() != "" && item.Amount.ToString() != "0" && item.DateClandar != null)
                        {
                            ucpay.lstSaveCheckCustomer.Add(item);
                            // Called once per saved cheque. It replaces lstCheckDocumnet with a
                            // reordered list, while this loop keeps enumerating the list it
                            // started with.
                            AddRasAndSumAmount();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape performs the same write-back as the close button, then closes the window.
                if (e.Key == Key.Escape)
                {
                    if (IsShowfirst==false)
                        AddCheckToList();
                    Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdCustomerCheck_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Only in edit mode: a row whose Enable is false shows a fixed message in
                // lblError, and selecting an editable row clears it.
                if (Edit && grdCustomerCheck.SelectedItem != null)
                {
                    if (!(grdCustomerCheck.SelectedItem as csCustomerDocumnet).Enable)
                        lblError.Content = "روی این چک عملیات انجام شده و قابل تغییر نمی باشد";
                    else lblError.Content = "";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UpdateLayoutDataGrid()
        {
            // Ends any open cell edit before the source is detached, so no edit transaction is
            // pending when ItemsSource changes or Items is cleared afterwards.
            grdCustomerCheck.CommitEdit();
            grdCustomerCheck.CancelEdit();
            grdCustomerCheck.ItemsSource = null;
        }

       

        private void GrdCustomerCheck_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Performs the same toggle as the search box on Space or Enter, handled in the preview
            // phase before the grid's own key handling. This handler has no try block, so its
            // exceptions are not logged here.
            if ((e.Key == Key.Space || e.Key == Key.Enter) && grdCustomerCheck.SelectedItem != null)
            {
                (grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select = !(grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select;
                if ((grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select)
                {
                    var lastOrder = lstCheckDocumnet.Max(p => p.SelectOrder);
                    (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = lastOrder + 1;
                }
                else
                {
                    (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = 0;

                }
                // After a toggle the filtered list is rebuilt and the row that was selected is
                // selected again; other keys leave the list as it is.
                var selectedItem = grdCustomerCheck.SelectedItem;
                AddRasAndSumAmount();
                SearchCheckNumber();
                grdCustomerCheck.SelectedItem = selectedItem;
            }

        }

        private void chkSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The mouse toggle acts only on cheques whose CheckID is not already in the
                // owner's saved list, so a cheque saved earlier cannot be changed here; it also
                // sets IsNewCheque. With no selected row the cast gives null, the property access
                // throws, and the empty catch discards the exception.
                if (!ucpay.lstSaveCheckCustomer.Any(w => w.CheckID ==
                                                         (grdCustomerCheck.SelectedItem as csCustomerDocumnet).CheckID))
                {
                    if (!(grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select)
                    {
                        (grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select = true;
                        (grdCustomerCheck.SelectedItem as csCustomerDocumnet).IsNewCheque = true;
                        var lastOrder = lstCheckDocumnet.Max(p => p.SelectOrder);
                        (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = lastOrder + 1;
                    }
                    else
                    {
                            (grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select = false;
                            (grdCustomerCheck.SelectedItem as csCustomerDocumnet).IsNewCheque = false;
                            (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder =0;
                    }
                    AddRasAndSumAmount();
                    SearchCheckNumber();
                }
            }
            catch (Exception)
            {
            }
        }
        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                // Runs after every close, including those from the button and Escape, so the
                // write-back also happens when the window is closed in any other way.
                if (IsShowfirst==false)
                    AddCheckToList();
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// بازیابی چکهای دریافتنی در صندوق تا 10روز آینده
        /// </summary>
        private void btnRecieveCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each of the four browse buttons sets the title, fetches a list from
                // UsersOperationSaveAndLoad, binds it newest date first and shows its total.
                // ItemsSource is cleared before Items.Clear because clearing Items throws while a
                // source is bound.
                Title = "چکهای دریافتنی در صندوق تا 10روز آینده";
                var lst = LoadOperation.Exit_ChequeCustomer();
                grdCustomerCheck.ItemsSource = null;
                grdCustomerCheck.Items.Clear();
                UpdateLayoutDataGrid();
                grdCustomerCheck.ItemsSource = lst.OrderByDescending(a=>a.DateClandar);
                lblAmounSum.Text = lst.Sum(w => w.Amount).ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnInAccountCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same steps, with the list from Exit_InAccountChequeCustomer.
                Title = "چکهای در جریان وصول تا 10روز آینده";
                var lst = LoadOperation.Exit_InAccountChequeCustomer();
                grdCustomerCheck.ItemsSource = null;
                grdCustomerCheck.Items.Clear();
                UpdateLayoutDataGrid();
                grdCustomerCheck.ItemsSource = lst.OrderByDescending(a => a.DateClandar);
                lblAmounSum.Text = lst.Sum(w => w.Amount).ToString("#,##");

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnpayCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same steps, with the list from Exit_PayChequeCustomer.
                Title = "چکهای پرداختی مشتری تا 10روز آینده";
                var lst = LoadOperation.Exit_PayChequeCustomer();
                grdCustomerCheck.ItemsSource = null;
                grdCustomerCheck.Items.Clear();
                UpdateLayoutDataGrid();
                grdCustomerCheck.ItemsSource = lst.OrderByDescending(a => a.DateClandar);
                lblAmounSum.Text = lst.Sum(w => w.Amount).ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnReturnCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same steps, with the list from Exit_ReturnChequeCustomer; a zero total again
                // leaves the label blank.
                Title = "چکهای برگشتی تا10روز آینده";
                var lst = LoadOperation.Exit_ReturnChequeCustomer();
                grdCustomerCheck.ItemsSource = null;
                grdCustomerCheck.Items.Clear();
                UpdateLayoutDataGrid();
                grdCustomerCheck.ItemsSource =lst.OrderByDescending(a => a.DateClandar);
                lblAmounSum.Text = lst.Sum(w => w.Amount).ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
