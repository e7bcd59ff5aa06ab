/*
 * Dialog for entering the cheques a payment is made with. Each grid row is a csOwnerDocument
 * holding serial, account, due date, bank, amount and description, and the rows are kept in
 * lstItemGrid, which is bound to grdOwnerCheck. Load copies the host ucPay's lstSaveCheckOwner
 * into the grid, and on close AddCheckToList puts back every complete row not already there, so
 * the host and this window share the same row objects. After rows are added or deleted,
 * AddRasAndSumAmount recomputes the amount-weighted due date through CalculateRas, along with the
 * total in figures and in words. Key handlers move editing across columns, prefill empty fields
 * from the second-to-last row, and add a row when Enter leaves the last column of a complete last
 * row. The third constructor only shows a given list read-only and never writes it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.DocumentEngine;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.GartevelMessageBox;
using static SharedDLL.ClassExceptions;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System.Data.Linq.SqlClient;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Design.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for winOwnerDocument.xaml
    /// </summary>
    public partial class winOwnerDocument : Window
    {
        /// <summary>
        /// Supplies GetChequeStat, which grdOwnerCheck_SelectionChanged_1 calls for saved cheques
        /// to get a status text pair and an edit permission level.
        /// </summary>
        csChequeSetting chequSetting = new csChequeSetting();
        /// <summary>
        /// Bank entries from the caller; each item's Tag is converted to the bank id and its
        /// Content to the bank name when lstBank is built.
        /// </summary>
        List<ComboBoxItem> lstComboBank;

        /// <summary>
        /// Rows bound to grdOwnerCheck. After each change the grid gets this same list instance
        /// again, with ItemsSource cleared first, because a plain List raises no change
        /// notifications.
        /// </summary>
        public List<csOwnerDocument> lstItemGrid = new List<csOwnerDocument>();
        /// <summary>
        /// csComboBank entries built from lstComboBank in Load or LoadFirst; every new row gets
        /// this same list instance as ListComboBankName.
        /// </summary>
        List<csComboBank> lstBank = new List<csComboBank>();
        /// <summary>
        /// Edit permission of the selected saved cheque as returned by GetChequeStat: 0 leaves
        /// editing free, 1 blocks input in the amount column, and 2 blocks both amount and due
        /// date.
        /// </summary>
        int permissionEdite = 0;
        /// <summary>
        /// Set only by the second constructor; when true, saved cheques get the status lookup on
        /// selection and the delete restriction.
        /// </summary>
        bool Edit = false;
        /// <summary>
        /// هسته مصورسازی چکهای پرداختی
        /// </summary>
        private GetChequeOperationLoad LoadOperation = new GetChequeOperationLoad();
        private RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Starting window size handed to LoadGridSettingWindow, which returns the size to apply
        /// through the same two fields.
        /// </summary>
        int width = 900;
        int height = 300;
        /// <summary>
        /// Host control whose lstSaveCheckOwner this window reads in Load and writes to on close;
        /// the third constructor leaves it unassigned.
        /// </summary>
        ucPay ucpay;
        /// <summary>
        /// Base date for CalculateRas. It starts as the construction time, is replaced by the
        /// constructor argument (which may be null), and CalculateRas overwrites it with whatever
        /// date it receives.
        /// </summary>
        DateTime? dtpRas = DateTime.Now;
        /// <summary>
        /// Report mode: the grid is read-only, the return button is disabled, and AddChekRow and
        /// deletion do nothing.
        /// </summary>
        bool isReport = false;
        /// <summary>
        /// Message texts are looked up by key, with the literal text passed alongside as the
        /// fallback.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        


        /// <summary>
        /// سازنده کلاس 
        /// </summary>
        /// <param name="_lstComboBank">همانوردهای بانکی در کمبوباکس </param>        
        public winOwnerDocument(List<ComboBoxItem> _lstComboBank, ucPay _ucpay, DateTime? _dtpRas = null)
        {
            InitializeComponent();

            // The language conversion runs outside the try, so a failure there reaches the caller
            // instead of going through exeption.
            var lang = new csLanguageManage();
            lang.ConvertLanguage(this, 2);

            try
            {
               
              
                ucpay = _ucpay;
                csSettDevGrid grds = new csSettDevGrid();
                // Reads the size for window key 107 from csSettDevGrid, starting from 900 by 300,
                // and applies it to the window.
                grds.LoadGridSettingWindow(107, width, height, out width, out height);
                this.Width = width;
                this.Height = height;

                this.lstComboBank = _lstComboBank;
                dtpRas = _dtpRas;

                // Load needs lstComboBank and ucpay assigned first, because it builds lstBank from
                // one and copies rows from the other.
                Load();
            }
            catch (Exception ex)
            {
                // Any setup error is passed to exeption with an empty message, and the constructor
                // still completes.
                exeption(ex, "");
            }

        }

        /// <summary>
        /// سازنده کلاس 
        /// </summary>
        /// <param name="_lstComboBank">همانوردهای بانکی در کمبوباکس </param>  
        /// <param name="_edit">تعیین ویرایش</param> 
        public winOwnerDocument(List<ComboBoxItem> _lstComboBank, bool _edit, ucPay _ucpay, bool _isReport = false, DateTime? _dtpRas = null)
        {
            InitializeComponent();
            ucpay = _ucpay;
            var lang = new csLanguageManage();
            lang.ConvertLanguage(this, 2);
            try
            {
                csSettDevGrid grds = new csSettDevGrid();
                grds.LoadGridSettingWindow(107, width, height, out width, out height);
                this.Width = width;
                this.Height = height;

                this.lstComboBank = _lstComboBank;
                this.Edit = _edit;
                isReport = _isReport;
                 this.dtpRas = _dtpRas;
                // Report mode makes the whole grid read-only and disables the return-cheque
                // button; grdOwnerCheck_MouseDoubleClick keeps it read-only through its isReport
                // check.
                if (isReport)
                {
                    grdOwnerCheck.IsReadOnly = true;
                    btnReturnOwnCheque.IsEnabled = false;
                }
                Load();
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }

        }

        /// <summary>
        /// سازنده کلاس 
        /// </summary>
        /// <param name="_lstComboBank">همانوردهای بانکی در کمبوباکس </param>        
        public winOwnerDocument(List<ComboBoxItem> _lstComboBank, List<csOwnerDocument> lstchequeowner)
        {
            InitializeComponent();

            var lang = new csLanguageManage();
            lang.ConvertLanguage(this, 2);

            try
            {
                csSettDevGrid grds = new csSettDevGrid();
                grds.LoadGridSettingWindow(107, width, height, out width, out height);
                this.Width = width;
                this.Height = height;
                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;


                this.lstComboBank = _lstComboBank;


                // Fixed title for the read-only listing of the cheques passed in.
                this.Title = "چکهای پرداختی خودمان تا 10روز آینده";
                // Every control that adds, deletes, returns cheques or shows the weighted date is
                // hidden, because this mode only displays lstchequeowner.
                btnClose.Visibility = Visibility.Hidden;
                btnNew.Visibility = Visibility.Hidden;
                btnReturnOwnCheque.Visibility = Visibility.Hidden;
                lblTitleRas.Visibility = Visibility.Hidden;
                lblRas.Visibility = Visibility.Hidden;
                colDelete.Visibility = Visibility.Hidden;
                grdOwnerCheck.IsReadOnly = true;
                // IsShowfirst keeps btnClose_Click and the Escape handler from calling
                // AddCheckToList, which would reach ucpay; this constructor never assigns ucpay.
                IsShowfirst = true;
                LoadFirst(lstchequeowner);
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }

        }

        /// <summary>
        /// True only for the read-only listing constructor; grdOwnerCheck_MouseDoubleClick also
        /// uses it to keep the grid read-only.
        /// </summary>
        bool IsShowfirst = false;
        /// <summary>
        /// Binds a sorted copy of lstchequeowner, so lstItemGrid stays empty. AddRasAndSumAmount
        /// returns early on an empty lstItemGrid, so the totals are computed here directly.
        /// </summary>
        private void LoadFirst(List<csOwnerDocument> lstchequeowner)
        {
            try
            {
                // Font family and size are taken from the main window so this dialog matches it.
                FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                FontSize = Classes.StaticVariable.mainWindows.FontSize;

                // Each Tag must convert to an int; a non-numeric Tag throws, and the rest of
                // loading is skipped through the catch.
                foreach (ComboBoxItem item in lstComboBank)
                {
                    lstBank.Add(new csComboBank(Convert.ToInt32(item.Tag), item.Content.ToString(), ""));
                }
                grdOwnerCheck.Items.Clear();
                UpdateLayoutDataGrid();
                // Latest due date first. ToList gives the grid its own list, separate from the
                // caller's.
                grdOwnerCheck.ItemsSource = lstchequeowner.OrderByDescending(a => a.DateClandar).ToList();
                // The format "#,##" gives an empty string for a total of zero and, for example,
                // 1,234,567 for 1234567 with the current culture's separator.
                lblAmounSum.Text = lstchequeowner.Sum(w => w.Amount).ToString("#,##");
                var txt = lstchequeowner.Sum(w => w.Amount).ToString("#.");
                txbChequAmountString.Text =
                       new csPrintChequMethod().num2str(txt, false);

                txbChequAmountString.Text =
               new csPrintChequMethod().num2str(lstchequeowner.Sum(w => w.Amount).ToString("#.##"), false);
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies the chosen bank's id, name and object onto the selected grid row. If no row is
        /// selected, the cast yields null and the resulting exception goes to exeption.
        /// </summary>
        private void cmbBank_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname; ;
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;

                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Same copy as cmbBank_DropDownClosed, run on each selection change so the row follows the
        /// combo even while the drop-down stays open.
        /// </summary>
        private void cmbBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).BankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname; ;
                    (grdOwnerCheck.SelectedItem as csOwnerDocument).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;

                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }

        }

       
        /// <summary>
        /// Writes complete rows back to ucpay before closing, except in the read-only listing mode.
        /// winOwnerDocuments_Closed also calls this, so closing from the title bar saves rows as
        /// well.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                if(!IsShowfirst)
                AddCheckToList();

                Close();
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the grid from the host's saved cheques. When there are none, it adds one blank row
        /// and puts its column 1 into edit mode so typing can start at once.
        /// </summary>
        void Load()
        {


            try
            {
                FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
                FontSize = Classes.StaticVariable.mainWindows.FontSize;
                foreach (ComboBoxItem item in lstComboBank)
                {
                    lstBank.Add(new csComboBank(Convert.ToInt32(item.Tag), item.Content.ToString(), ""));
                }
                grdOwnerCheck.Items.Clear();
                // The grid shares the csOwnerDocument objects with ucpay.lstSaveCheckOwner, so
                // edits in the grid change the host's entries directly; only additions and
                // removals need AddCheckToList and btnDelete_Click.
                foreach (var item in ucpay.lstSaveCheckOwner)
                {
                    lstItemGrid.Add(item);
                }

                // UpdateLayoutDataGrid clears ItemsSource, so assigning lstItemGrid again makes
                // the grid rebuild its rows from the list.
                UpdateLayoutDataGrid();
                grdOwnerCheck.ItemsSource = lstItemGrid;

                // Totals are refreshed only when saved cheques exist; otherwise the labels keep
                // what they showed until a row is added.
                if (ucpay.lstSaveCheckOwner.Count > 0)
                    AddRasAndSumAmount();


                if (lstItemGrid.Count == 0)
                {
                    var addCheck = new csOwnerDocument();
                    // The blank row is numbered 1 up front; grdOwnerCheck_LoadingRow renumbers
                    // rows by their grid position as they load.
                    addCheck.Row = 1;
                    addCheck.DateClandar = DateTime.Now;
                    if (grdOwnerCheck.Items.Count > 0)
                    {
                        addCheck.DateClandar = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).DateClandar;
                        addCheck.Amount = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount;
                    }
                    // Each row receives the same lstBank instance as its list of bank choices.
                    addCheck.ListComboBankName = lstBank;
                    lstItemGrid.Add(addCheck);


                    UpdateLayoutDataGrid();
                    grdOwnerCheck.ItemsSource = lstItemGrid;
                    grdOwnerCheck.Focus();
                    // Editing starts at column 1, the serial column in
                    // grdOwnerCheck_BeginningEdit_1's ordering; with only one row, that handler
                    // fills nothing.
                    grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1], grdOwnerCheck.Columns[1]);
                    grdOwnerCheck.BeginEdit();
                    // Selecting the first row gives the delete and status handlers a SelectedItem
                    // to work on.
                    if (grdOwnerCheck.SelectedIndex == -1) grdOwnerCheck.SelectedIndex = 0;


                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Has no effect in report mode. The new row takes the current row's due date, or today if
        /// there is none. When CurrentItem is null, today is used as well.
        /// </summary>
        void AddChekRow()
        {
            try
            {
                if (!isReport)
                {

                    var addCheck = new csOwnerDocument();
                    // SerialID starts as an empty string rather than null, because
                    // grdOwnerCheck_BeginningEdit_1 fills the serial only when it equals the empty
                    // string, and the completeness checks compare against it.
                    addCheck.SerialID = "";
                    addCheck.IsNewCheque = true;

                    if (grdOwnerCheck.CurrentItem != null && (grdOwnerCheck.CurrentItem as csOwnerDocument).DateClandar != null)
                    {
                        addCheck.DateClandar = (grdOwnerCheck.CurrentItem as csOwnerDocument).DateClandar;
                    }
                    else
                    {
                        addCheck.DateClandar = DateTime.Now;
                    }


                    addCheck.ListComboBankName = lstBank;



                    lstItemGrid.Add(addCheck);

                    // The edit in progress is committed and the binding dropped before the list is
                    // rebound; without clearing ItemsSource, reassigning the same list would not
                    // show the added row.
                    UpdateLayoutDataGrid();
                    grdOwnerCheck.ItemsSource = lstItemGrid;
                    grdOwnerCheck.CommitEdit();
                    grdOwnerCheck.Focus();
                    // Editing resumes in column 1 of the new last row, so with more than one row
                    // grdOwnerCheck_BeginningEdit_1 proposes the previous row's serial plus one.
                    grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1], grdOwnerCheck.Columns[1]);
                    // The new last row is selected.
                    grdOwnerCheck.SelectedIndex = grdOwnerCheck.Items.Count - 1;
                    grdOwnerCheck.BeginEdit();




                    // The new row enters the totals with amount 0, so it adds nothing to the sum
                    // or to the weighted date until an amount is typed.
                    AddRasAndSumAmount();
                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }
        /// <summary>
        /// محاسبه تاریخ راس
        /// </summary>
        /// <param name="_lstSaveCheck"></param>
        /// <param name="dateNow"></param>
        /// <param name="SumPriceRas"></param>
        /// <returns></returns>
        public DateTime CalculateRas(List<csOwnerDocument> _lstSaveCheck, DateTime dateNow, out decimal SumPriceRas)
        {
            // Returns the amount-weighted average due date of the cheques, counted from dateNow,
            // and passes the sum of their amounts out through SumPriceRas. An empty list returns
            // the default DateTime, 0001-01-01, with SumPriceRas 0.
            DateTime ras = new DateTime(); ;
            // dtpRas is overwritten with the base date, so later calls through AddRasAndSumAmount
            // use this date instead of falling back to the current time.
            dtpRas = dateNow;
            SumPriceRas = 0;
            try
            {
                if (_lstSaveCheck.Count > 0)
                {
                    int[] DaysDiff = new int[_lstSaveCheck.Count];
                    decimal[] Payment = new decimal[_lstSaveCheck.Count];


                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Days are counted from the start of dateNow's day, and a partial day is
                        // dropped: a cheque due tomorrow at 14:00 counts as 1. A cheque already
                        // past due counts as 0, which pulls the result toward dateNow rather than
                        // before it.
                        TimeSpan ts = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                        if (ts.Days < 0)
                            DaysDiff[i] = 0;
                        else
                            DaysDiff[i] = Convert.ToInt32(ts.Days);
                        Payment[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal SumDaysPayment = 0;
                    decimal SumPayment = 0;
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Example: 1,000 due in 10 days and 3,000 due in 30 days give 10,000 +
                        // 90,000 = 100,000 day-amount over a 4,000 total, so result is 25 and the
                        // date is dateNow plus 25 days.
                        SumDaysPayment += DaysDiff[i] * Payment[i];
                        SumPayment += Payment[i];
                    }
                    decimal result = 0;
                    // If every cheque is due today or earlier, or the amounts sum to zero, result
                    // stays 0 and the date is dateNow itself; the check also avoids dividing by
                    // zero.
                    if (SumPayment != 0 && SumDaysPayment != 0)
                        result = SumDaysPayment / SumPayment;

                    SumPriceRas = SumPayment;
                    // Convert.ToInt32 on a decimal rounds to the nearest whole day, with halves
                    // going to the even number: 12.5 gives 12 and 13.5 gives 14.
                    var ResultCalculate = Convert.ToInt32(result);


                    // A negative result needs a negative total weight, which only negative amounts
                    // can produce. In that case the date stays the default and the returned sum is
                    // set to 0.
                    if (result >= 0)
                    {
                        // AddDays keeps dateNow's time of day; AddRasAndSumAmount shows only the
                        // date part.
                        ras = dateNow.AddDays(ResultCalculate);
                    }
                    else
                    {
                        SumPriceRas = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception is reported, the method still returns whatever ras holds at
                // that point.
                exeption(ex, "");
            }

            return ras;

        }





        /// <summary>
        /// بروزرسانی راس و جمع مبلغ روی فرم 
        /// </summary>
        public void AddRasAndSumAmount()
        {
            try
            {
                // Nothing is updated for an empty lstItemGrid, so after the last row is deleted
                // the labels keep the previous totals.
                if (lstItemGrid.Count > 0)
                {


                    decimal SumPriceRas = 0;
                    // dtpRas is null only before the first calculation, and only when the
                    // constructor got no date; the current time is then used and becomes the
                    // stored base date.
                    lblRas.Text = CalculateRas(lstItemGrid, dtpRas ?? DateTime.Now, out SumPriceRas).ToString("yyyy/MM/dd");
                    decimal Sumall = 0;
                    // The total is summed over the grid's ItemsSource rather than lstItemGrid, so
                    // the grid must already be bound; each caller assigns ItemsSource before
                    // calling.
                    foreach (var item in grdOwnerCheck.ItemsSource)
                    {
                        Sumall += (item as csOwnerDocument).Amount;
                    }

                    // N0 shows the total with group separators and no decimals; for example,
                    // 1234567.6 shows as 1,234,568.
                    lblAmounSum.Text = Sumall.ToString("N0");

                    // The amount in words comes from num2str, given the total as text with at most
                    // one decimal place.
                    txbChequAmountString.Text =
                        new csPrintChequMethod().num2str(Sumall.ToString("#.#"), false);
                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// حذف چک
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Deletion needs a selected row and does nothing in report mode.
                if (grdOwnerCheck.SelectedIndex != -1 && !isReport)
                {
                    // In edit mode, a saved cheque (CheckID not 0) cannot be deleted unless its
                    // ReferID is 22; new rows, with CheckID 0, pass this check.
                    if (Edit)
                        if ((grdOwnerCheck.SelectedItem as csOwnerDocument).CheckID != 0)
                            if (!((grdOwnerCheck.SelectedItem as csOwnerDocument).ReferID == 22))//چک خودمان انتقال به بانک
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.OperationTheChequeDoneCanNotDelete", "عملیات روی این چک انجام شده و  قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                    var x = grdOwnerCheck.SelectedItem as csOwnerDocument;
                    // lblError holds the status text that grdOwnerCheck_SelectionChanged_1 set for
                    // the selected saved cheque; any text there blocks deletion without a message.
                    if (lblError.Text == "")
                    {
                        lstItemGrid.Remove(grdOwnerCheck.SelectedItem as csOwnerDocument);
                        // The row is also removed from the host's list, because AddCheckToList
                        // only adds and would otherwise leave the row there.
                        ucpay.lstSaveCheckOwner.Remove(grdOwnerCheck.SelectedItem as csOwnerDocument);
                        UpdateLayoutDataGrid();
                        grdOwnerCheck.ItemsSource = lstItemGrid;
                        AddRasAndSumAmount();
                    }
                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds each complete grid row to ucpay.lstSaveCheckOwner unless it is already there.
        /// Incomplete rows are left out without a message and exist only in this window.
        /// </summary>
        void AddCheckToList()
        {
            try
            {
                foreach (var item in grdOwnerCheck.ItemsSource)
                {


                    // A row counts as complete when its serial is neither empty nor "0", its
                    // amount is above zero, and its due date and bank name are set. btnNew_Click
                    // and the Enter handler apply the same test before adding a row.
                    if ((item as csOwnerDocument).SerialID != "" && (item as csOwnerDocument).Amount > 0 && (item as csOwnerDocument).SerialID != "0")
                        if ((item as csOwnerDocument).Amount.ToString() != "")
                            if ((item as csOwnerDocument).Amount.ToString() != "0")
                                if ((item as csOwnerDocument).DateClandar != null)
                                    if ((item as csOwnerDocument).BankName != null)
                                    {
                                        // The IndexOf lookup keeps repeated calls, from the close
                                        // button and then from the Closed event, from adding the
                                        // same row twice.
                                        var index = ucpay.lstSaveCheckOwner.IndexOf(item as csOwnerDocument);
                                        if (index == -1)
                                            ucpay.lstSaveCheckOwner.Add(item as csOwnerDocument);

                                        AddRasAndSumAmount();
                                    }
                }
            }
            catch (Exception ex)
            {

                exeption(ex, "");
            }
        }

        /// <summary>
        /// Escape saves complete rows the same way the close button does, then closes.
        /// </summary>
        private void winOwnerDocuments_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    if(!IsShowfirst)
                    AddCheckToList();
                    Close();
                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }





        /// <summary>
        /// Adds a row only when the grid is empty or its last row passes the completeness test.
        /// With an empty grid, AddChekRow adds a blank row, the count becomes 1, and the next test
        /// on that blank row fails, so one click adds exactly one row.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdOwnerCheck.Items.Count == 0) AddChekRow();
                if (grdOwnerCheck.Items.Count == 1)
                {
                    if ((grdOwnerCheck.Items[0] as csOwnerDocument).SerialID != "" && (grdOwnerCheck.Items[0] as csOwnerDocument).Amount > 0 && (grdOwnerCheck.Items[0] as csOwnerDocument).SerialID != "0")
                        if ((grdOwnerCheck.Items[0] as csOwnerDocument).Amount.ToString() != "")
                            if ((grdOwnerCheck.Items[0] as csOwnerDocument).Amount.ToString() != "0")
                                if ((grdOwnerCheck.Items[0] as csOwnerDocument).DateClandar != null)
                                    if ((grdOwnerCheck.Items[0] as csOwnerDocument).BankName != null)
                                    {
                                        AddChekRow();
                                    }
                                    else return;
                }
                else if (grdOwnerCheck.Items.Count != 0)
                {
                    if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).SerialID != "" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount > 0
                        && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).SerialID != "0")
                        if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount.ToString() != "")
                            if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount.ToString() != "0")
                                if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).DateClandar != null)
                                    if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).BankName != null)
                                    {
                                        AddChekRow();
                                    }
                                    else return;
                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles the grid's keys: permission blocking, Enter to step through the columns and add
        /// rows, arrow keys between cells, keypad plus to scale the amount, and Page Up or Page
        /// Down to pick a cheque number.
        /// </summary>
        private void grdOwnerCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Blocking works by marking the key handled so the cell never receives it. Enter
                // and Tab are not blocked, so the user can still leave the cell.
                if (permissionEdite != 0 && (grdOwnerCheck.CurrentCell.Column == colAmount || grdOwnerCheck.CurrentCell.Column == colCalendarDate))
                {
                    if (permissionEdite == 1)
                    {
                        if (e.Key != Key.Return && e.Key != Key.Tab)
                            if (grdOwnerCheck.CurrentCell.Column == colAmount)
                            {
                                e.Handled = true;
                            }
                    }
                    else if (permissionEdite == 2)
                    {
                        if (e.Key != Key.Return && e.Key != Key.Tab)
                            if (grdOwnerCheck.CurrentCell.Column == colAmount || grdOwnerCheck.CurrentCell.Column == colCalendarDate)
                            {
                                e.Handled = true;
                            }
                    }


                }

                if (e.Key == Key.Return)
                {
                    // Moves are chosen by DisplayIndex but reach Columns by collection index, so
                    // the two orders must stay the same. Each move is queued on the Dispatcher so
                    // it runs after the grid has finished its own handling of the key.
                    switch (grdOwnerCheck.CurrentCell.Column.DisplayIndex)
                    {
                        case 0:
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();

                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[1]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 1:
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[2]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 2:

                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[3]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 3:
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[4]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 4:
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[5]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            break;
                        case 5:
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdOwnerCheck.Focus();
                                grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[6]);
                                grdOwnerCheck.BeginEdit();
                            }));
                            // From display index 5, the grid's own Enter handling is suppressed,
                            // so the cursor goes to column 6 on the same row instead of moving
                            // down.
                            e.Handled = true;
                            break;
                        case 6:

                            // Enter in the last column adds a row only on the last row and only if
                            // that row is complete; an incomplete last row returns without adding
                            // anything.
                            if (grdOwnerCheck.SelectedIndex + 1 == grdOwnerCheck.Items.Count)
                            {
                                if (grdOwnerCheck.Items.Count == 1)
                                {
                                    if ((grdOwnerCheck.Items[0] as csOwnerDocument).SerialID != "" && (grdOwnerCheck.Items[0] as csOwnerDocument).Amount > 0 && (grdOwnerCheck.Items[0] as csOwnerDocument).SerialID != "0")
                                        if ((grdOwnerCheck.Items[0] as csOwnerDocument).Amount.ToString() != "")
                                            if ((grdOwnerCheck.Items[0] as csOwnerDocument).Amount.ToString() != "0")
                                                if ((grdOwnerCheck.Items[0] as csOwnerDocument).DateClandar != null)
                                                    if ((grdOwnerCheck.Items[0] as csOwnerDocument).BankName != null)
                                                    {
                                                        AddChekRow();
                                                        break;
                                                    }
                                                    else return;
                                }
                                else
                                {
                                    if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).SerialID != "" && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount > 0
                                        && (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).SerialID != "0")
                                        if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount.ToString() != "")
                                            if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).Amount.ToString() != "0")
                                                if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).DateClandar != null)
                                                    if ((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 1] as csOwnerDocument).BankName != null)
                                                    {
                                                        AddChekRow();
                                                        break;
                                                    }
                                                    else return;
                                }
                            }
                            break;
                    }
                }
                else if (e.Key == Key.Right)
                {
                    // Right moves to the previous display index and Left to the next, staying
                    // within 0 to 6.
                    if (grdOwnerCheck.CurrentCell.Column.DisplayIndex > 0)
                    {
                        int index = grdOwnerCheck.CurrentCell.Column.DisplayIndex - 1;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOwnerCheck.Focus();
                            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[index]);
                            grdOwnerCheck.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Left)
                {
                    if (grdOwnerCheck.CurrentCell.Column.DisplayIndex < 6)
                    {
                        int index = grdOwnerCheck.CurrentCell.Column.DisplayIndex + 1;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdOwnerCheck.Focus();
                            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[index]);
                            grdOwnerCheck.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Add)
                {
                    // Keypad plus multiplies the amount by 1000, so 250 becomes 250,000, and the
                    // key is swallowed so no plus sign is typed. It works only when the amount is
                    // freely editable.
                    if (grdOwnerCheck.CurrentCell.Column == colAmount && !grdOwnerCheck.IsReadOnly && permissionEdite == 0)
                    {
                        (grdOwnerCheck.CurrentCell.Item as csOwnerDocument).Amount = (grdOwnerCheck.CurrentCell.Item as csOwnerDocument).Amount * 1000;

                        (grdOwnerCheck.CurrentCell.Column.GetCellContent(grdOwnerCheck.CurrentCell.Item) as TextBox).SelectionStart =
                            (grdOwnerCheck.CurrentCell.Column.GetCellContent(grdOwnerCheck.CurrentCell.Item) as TextBox).ToString().Length;

                        e.Handled = true;
                    }
                }

                else if (e.Key == Key.Prior || e.Key == Key.Next)
                {
                    // Page Up or Page Down in the serial column opens ucChequNumbers in a modal
                    // window. A non-empty chosen number fills the row's serial, bank name,
                    // Checking and BankID, while selectedBank keeps its value.
                    if (grdOwnerCheck.CurrentCell.Column == colSerialCheck)
                    {
                        ucChequNumbers ucChequNumber = new ucChequNumbers();
                        Window window = new Window()
                        {

                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = StaticVariable.mainWindows.FontSize,
                            FontFamily = StaticVariable.mainWindows.FontFamily,
                            Content = ucChequNumber
                        };
                        window.ShowDialog();
                        if (ucChequNumber.ChequNumber != "")
                        {
                            (grdOwnerCheck.CurrentCell.Item as csOwnerDocument).SerialID = ucChequNumber.ChequNumber;
                            (grdOwnerCheck.CurrentCell.Item as csOwnerDocument).BankName = ucChequNumber.Bank_Name;
                            (grdOwnerCheck.CurrentCell.Item as csOwnerDocument).Checking = ucChequNumber.Jari;
                            (grdOwnerCheck.CurrentCell.Item as csOwnerDocument).BankID = ucChequNumber.Bank_ID;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// When more than one row exists, an empty field of the row being edited is filled from the
        /// second-to-last row, which is the previous row when the last row is edited. The serial
        /// becomes that row's serial plus one, so 1005 gives 1006; a non-numeric serial there makes
        /// Convert.ToInt64 throw, and the exception is reported instead.
        /// </summary>
        private void grdOwnerCheck_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {

                if (grdOwnerCheck.Items.Count > 1)
                {
                    switch (grdOwnerCheck.CurrentCell.Column.DisplayIndex)
                    {
                        case 1:
                            if ((grdOwnerCheck.CurrentItem as csOwnerDocument).SerialID == "")
                                (grdOwnerCheck.CurrentItem as csOwnerDocument).SerialID =
                                    (Convert.ToInt64((grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).SerialID) + 1).ToString();

                            break;
                        case 2:
                            if ((grdOwnerCheck.CurrentItem as csOwnerDocument).Checking == "")
                                (grdOwnerCheck.CurrentItem as csOwnerDocument).Checking = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).Checking;
                            break;
                        case 3:
                            if ((grdOwnerCheck.CurrentItem as csOwnerDocument).DateClandar == null)
                                (grdOwnerCheck.CurrentItem as csOwnerDocument).DateClandar =
                                    (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).DateClandar;

                            break;
                        case 4:
                            // Bank name, id and selectedBank are copied separately, each only
                            // where it is still empty, 0 or null.
                            if ((grdOwnerCheck.CurrentItem as csOwnerDocument).BankName == "")
                                (grdOwnerCheck.CurrentItem as csOwnerDocument).BankName = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).BankName;
                            if ((grdOwnerCheck.CurrentItem as csOwnerDocument).BankID == 0)
                                (grdOwnerCheck.CurrentItem as csOwnerDocument).BankID = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).BankID;
                            if ((grdOwnerCheck.CurrentItem as csOwnerDocument).selectedBank == null)
                                (grdOwnerCheck.CurrentItem as csOwnerDocument).selectedBank = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).selectedBank;

                            break;
                        case 5:
                            // An amount of 0 counts as empty, so a typed 0 is replaced by the
                            // previous row's amount the next time this cell is edited.
                            if ((grdOwnerCheck.CurrentItem as csOwnerDocument).Amount == 0)
                                (grdOwnerCheck.CurrentItem as csOwnerDocument).Amount = (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).Amount;

                            break;
                        case 6:
                            if ((grdOwnerCheck.CurrentItem as csOwnerDocument).Description == "")
                                (grdOwnerCheck.CurrentItem as csOwnerDocument).Description =
                                    (grdOwnerCheck.Items[grdOwnerCheck.Items.Count - 2] as csOwnerDocument).Description;

                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// In edit mode, outside report mode, selecting a saved cheque fetches its status. Item1
        /// and Item2 form the text shown in lblError and in the tooltip, but only when Item2 is
        /// non-empty, and Item3 becomes permissionEdite.
        /// </summary>
        private void grdOwnerCheck_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {

            try
            {

                if (Edit)
                    if (grdOwnerCheck.SelectedItem != null)
                        if (!isReport)
                            if ((grdOwnerCheck.SelectedItem as csOwnerDocument).CheckID != 0) // چکهای ثبت شده
                            {
                                var GetStatChecque = chequSetting.GetChequeStat((grdOwnerCheck.SelectedItem as csOwnerDocument).CheckID);
                                lblError.Text = GetStatChecque.Item2.ToString() != "" ? GetStatChecque.Item1 + "  :  " + GetStatChecque.Item2 : "";
                                grdOwnerCheck.ToolTip = GetStatChecque.Item2.ToString() != "" ? GetStatChecque.Item1 + "  :  " + GetStatChecque.Item2 : "";
                                permissionEdite = GetStatChecque.Item3;
                            }
                            else
                            {
                                // A new row (CheckID 0) clears the status text, makes the grid
                                // editable again and lifts the permission block.
                                grdOwnerCheck.IsReadOnly = false;
                                lblError.Text = "";
                                grdOwnerCheck.ToolTip = "";
                                permissionEdite = 0;
                            }


            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Ends any cell edit and unbinds the grid, so callers must assign ItemsSource afterwards
        /// or the grid stays empty. Committing first keeps values already typed into the row
        /// object; CancelEdit then leaves no edit open when the binding is removed.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            grdOwnerCheck.CommitEdit();
            grdOwnerCheck.CancelEdit();
            grdOwnerCheck.ItemsSource = null;

        }

        /// <summary>
        /// Opens the bank list as soon as the combo is created for editing, so a bank can be chosen
        /// without another click.
        /// </summary>
        private void cmbBank_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
                (sender as ComboBox).Focus();


            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// The window opens with column 0 of the current row as the current cell.
        /// </summary>
        private void winOwnerDocuments_Loaded(object sender, RoutedEventArgs e)
        {
            grdOwnerCheck.Focus();
            grdOwnerCheck.CurrentCell = new DataGridCellInfo(grdOwnerCheck.CurrentItem, grdOwnerCheck.Columns[0]);
        }



        /// <summary>
        /// Puts focus in the date picker as soon as its cell editor loads.
        /// </summary>
        private void dtpDate_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null) (sender as AsanControls.AsanDatePicker).Focus();
        }

        /// <summary>
        /// For the serial column, this warns about a serial that another row of this sheet already
        /// uses, telling rows apart by Row number, but does not clear it. Then, for a numeric
        /// serial, it checks the database for earlier use and fills the bank from the cheque group.
        /// </summary>
        private void grdOwnerCheck_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdOwnerCheck.SelectedItem != null && e.Column == colSerialCheck
                    && (grdOwnerCheck.ItemsSource as List<csOwnerDocument>).Where(w => w.Row != (e.Row.Item as csOwnerDocument).Row
                        && w.SerialID == (e.Row.Item as csOwnerDocument).SerialID).Any())
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChequeWithThisIssueInThisSheetIs", "چک با این شماره در این برگه ثبت شده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                }


                bool fouund = false;
                decimal result;
                if (e.Column == colSerialCheck && decimal.TryParse((e.Row.Item as csOwnerDocument).SerialID, out result))
                {
                    var SettingService = new RepositoryService();
                    // Setting 1440 for the current user turns the database check on; when that
                    // setting is off or missing, fouund stays false and only the bank lookup runs.
                    if (
                          SettingService.GetSettingsGeneral(1440, SharedDLL.SharedClassStatic.USID)
                          ?.SettingsGeneral_boolValue == true)
                    {
                        using (AccountingDataContextDataContext _contextdataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            // Looks for a cheque with the same serial that is not recycled (false
                            // or null) and has ReferID 22, 24 or 27. A match shows the message and
                            // clears the serial, and the bank lookup is skipped.
                            fouund =
                             _contextdataContext.Checks.Where(
                                 p => (p.Check_Recycle == false || p.Check_Recycle == null)
                                     && (p.Check_ReferID == 22 || p.Check_ReferID == 24 || p.Check_ReferID == 27) && p.Check_SerialID ==
                                       (e.Row.Item as csOwnerDocument).SerialID
                             ).Any();

                        }
                        if (fouund)
                        {
                            var message = string.Format("چک شماره {0} قبلا خرج شده است امکان پرداخت مجدد آن نیست", (e.Row.Item as csOwnerDocument).SerialID);
                            csGartevelMessageBox.Show(message, "",
                            MessageBoxButton.OK, MessageBoxImage.Information);
                            (e.Row.Item as csOwnerDocument).SerialID = "";
                        }
                    }
                    if (!fouund)
                    {

                        // The serial, parsed as a decimal, finds the cheque group. When a group is
                        // found, the row's bank becomes that group's bank: the name joins bank
                        // name and branch, the third argument is the account number, and Checking
                        // is taken from selectedBank.checkingjari. A group without a bank id gives
                        // id 0.
                        var chequGroup = LoadOperation.GetChecquOwnerFactorGroup(result);
                        if (chequGroup != null)
                        {
                            (e.Row.Item as csOwnerDocument).BankID = chequGroup.FactorGroup_BankID ?? 0;
                            (e.Row.Item as csOwnerDocument).selectedBank =
                                new csComboBank(chequGroup.FactorGroup_BankID ?? 0,
                                   SettingService.GetBank().Where(w => w.Bank_ID == chequGroup.FactorGroup_BankID).Select(s => s.Bank_Name + " " + s.Bank_Branch).FirstOrDefault(),
                                   SettingService.GetBank().Where(w => w.Bank_ID == chequGroup.FactorGroup_BankID).Select(s => s.Bank_AccountNumber).FirstOrDefault());
                            (e.Row.Item as csOwnerDocument).BankName = (e.Row.Item as csOwnerDocument).selectedBank.bankname;
                            (e.Row.Item as csOwnerDocument).Checking = (e.Row.Item as csOwnerDocument).selectedBank.checkingjari;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Numbers rows 1, 2, 3 by their position in the grid as each row container loads; the
        /// duplicate-serial check in grdOwnerCheck_CellEditEnding tells rows apart by this number.
        /// </summary>
        private void grdOwnerCheck_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csOwnerDocument).Row = e.Row.GetIndex() + 1;
        }

        private void btnReturnOwnCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens winOwnerReturnDocument modally with the same bank list and host, then
                // merges its result into the grid once it closes.
                winOwnerReturnDocument win = new winOwnerReturnDocument(lstComboBank, ucpay);
                win.ShowDialog();
                // Returned cheques the dialog took off the payment leave the grid too.
                lstItemGrid.RemoveAll(w => w.ReferID == 27 && !ucpay.lstSaveCheckOwner.Contains(w));
                // The dialog's rows are appended and the whole list is then reversed, so the
                // appended rows end up at the top and every row's order is flipped.
                lstItemGrid.AddRange(win.lstOwnerReturnDocumnet);
                lstItemGrid.Reverse();
                // ItemsSource is cleared before the same list is assigned again, so the grid shows
                // the changed contents.
                grdOwnerCheck.ItemsSource = null;
                grdOwnerCheck.ItemsSource = lstItemGrid;
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        private void winOwnerDocuments_Closed(object sender, EventArgs e)
        {
            try
            {
                // Passing null as the event arguments works because btnClose_Click does not read
                // them.
                btnClose_Click(sender, null);
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        /// <summary>
        /// Applies the same permission block as the key handler, then sets grid-wide read-only:
        /// rows with ReferID 27 are read-only, and other rows only in report or listing mode.
        /// IsReadOnly belongs to the whole grid, so the value stays until it is set again.
        /// </summary>
        private void grdOwnerCheck_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (permissionEdite != 0 && (grdOwnerCheck.CurrentCell.Column == colAmount || grdOwnerCheck.CurrentCell.Column == colCalendarDate))
                {
                    if (permissionEdite == 1)
                    {
                        if (grdOwnerCheck.CurrentCell.Column == colAmount)
                        {
                            e.Handled = true;
                        }
                    }
                    else if (permissionEdite == 2)
                    {

                        if (grdOwnerCheck.CurrentCell.Column == colCalendarDate || grdOwnerCheck.CurrentCell.Column == colAmount)
                            e.Handled = true;


                    }


                }

                if (grdOwnerCheck.SelectedItem != null)
                {
                    if ((grdOwnerCheck.SelectedItem as csOwnerDocument).ReferID == 27)
                    {
                        grdOwnerCheck.IsReadOnly = true;
                    }
                    else
                    {
                        grdOwnerCheck.IsReadOnly = isReport || IsShowfirst;
                    }
                }

            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        private void txbChequAmountString_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {

                // On each key release in the amount-in-words box, a new ucPrintAllChequ is created
                // and showpreview is called on it; Enter also calls GoToNextTab on that same
                // instance.
                ucPrintAllChequ po = new ucPrintAllChequ();

                po.showpreview();

                if (e.Key == Key.Return)
                {
                    po.GoToNextTab();
                }

            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }
    }
}
