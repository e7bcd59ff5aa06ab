/*
 * Shows one cheque's details and the list of operations recorded on it, and starts follow-up
 * actions on that cheque. A cheque is found by ID, by the serial typed into the number box (if the
 * current database has no match, the first configured earlier-year database is searched), or by
 * the back number. LoadChequ fills the text blocks and grid and keeps the cheque, its ID, customer
 * code and earlier-database state in fields that every button handler reads. The return, cash,
 * Oudat and edit handlers each build a one-item CheckShareintoAccount list from the loaded cheque
 * and open a modal window. Afterwards they either reload the same cheque or open a fresh, empty
 * view. The cheque type given to the constructor decides which action buttons are visible.
 */
using Design.Classes;
using Design.DefinitionsWindows.fld_Edits.fld_Operation;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Report.SQLReport.Controls.Document;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using ChequAvrage = SharedDLL.fld_ControlClass.ChequAvrage;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucShowChequOperation.xaml
    /// </summary>
    public partial class ucShowChequOperation : UserControl
    {

        /// <summary>
        /// Chains to the type constructor first, so InitializeComponent has created the controls
        /// and set button visibility before LoadChequ writes to them. Because the serial is empty,
        /// the ID path is taken; an ID of 0 loads nothing and leaves the view empty.
        /// </summary>
        public ucShowChequOperation(int _typeChequ, int idChequ)
            : this(_typeChequ)
        {
            LoadChequ(idChequ, "");
        }

        public ucShowChequOperation(int _typeChequ, int idChequ, int _typeAction)
            :this(_typeChequ)
        {
            // اگر از صورتحساب بانکی آمده باشد _typeAction عدد 1 در آن فرستاده می شود
            //تا شماره چک مورد نظر پیدا شود
            if (_typeAction == 1)
            {
                // The context exists only for this lookup and is disposed when the using block
                // ends, before LoadChequ runs.
                using (var _gartevelAccounting = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var item =_gartevelAccounting.CheckPerformances.FirstOrDefault(a => a.CheckPerformance_ID == idChequ);
                    // Here the incoming ID is treated as a CheckPerformance_ID and replaced by
                    // that row's cheque ID. For example, a performance row whose
                    // CheckPerformance_CheckID is 57 loads cheque 57. A missing row or a null
                    // cheque ID gives 0, which loads nothing.
                    idChequ =item?.CheckPerformance_CheckID ?? 0;
                }
            }
            LoadChequ(idChequ, "");
        }

        #region Variable
        /// <summary>
        /// The cheque currently shown, read by every action handler. LoadChequ replaces it only
        /// when a lookup produces a cheque, so after a miss or a dismissed selection dialog it
        /// keeps its previous value.
        /// </summary>
        AccountingDataContext.Check chequ = null;
        /// <summary>
        /// Set once by the constructor. It picks the visible buttons and is passed on to the search
        /// report and to every fresh view this control opens.
        /// </summary>
        int typeChequ = 1;
        /// <summary>
        /// One loader instance serves all cheque, operation, back-number and existence lookups in
        /// this control.
        /// </summary>
        GetChequeOperationLoad LoadOperation = new GetChequeOperationLoad();
        /// <summary>
        /// ID of the cheque whose operations are bound to the grid, or 0 when nothing is loaded.
        /// LoadChequ resets it on every call; the Loaded and Oudat handlers read it.
        /// </summary>
        int Cheque_ID = 0;
        /// <summary>
        /// Together with OldConectionString, this is set only when a serial search falls back to
        /// the earlier-year database. LoadChequ clears both at the start of each call, so a later
        /// lookup never inherits them.
        /// </summary>
        bool from_OLd_DB = false;
        string OldConectionString = "";
        /// <summary>
        /// Filled through a ref argument of LoadChequOperation and passed to every operation window
        /// opened from this control.
        /// </summary>
        long? CustomerCoding = 0;
        #endregion
        /// <summary>
        /// Produces every message and caption this control shows, from a key plus the Persian text
        /// given beside it.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        #region Click
        /// <summary>
        /// Sets button visibility for the cheque type, with no cheque loaded yet. Example: type 3
        /// shows only the cash button. Types 1 and 5 hide all three action buttons, and only type 5
        /// also shows colEdit. Any other value leaves the visibility defined in the XAML.
        /// </summary>
        public ucShowChequOperation(int _typeChequ)
        {
            InitializeComponent();

            typeChequ = _typeChequ;


            switch (typeChequ)
            {
                case 1:
                    btnReturnChequ.Visibility = Visibility.Hidden;
                    btnCash.Visibility = Visibility.Hidden;
                    btnOudat.Visibility = Visibility.Hidden;
                    break;
                case 2:
                    btnReturnChequ.Visibility = Visibility.Visible;
                    btnCash.Visibility = Visibility.Hidden;
                    btnOudat.Visibility = Visibility.Hidden;
                    break;
                case 3:
                    btnReturnChequ.Visibility = Visibility.Hidden;
                    btnCash.Visibility = Visibility.Visible;
                    btnOudat.Visibility = Visibility.Hidden;
                    break;
                case 4:
                    btnReturnChequ.Visibility = Visibility.Hidden;
                    btnCash.Visibility = Visibility.Hidden;
                    btnOudat.Visibility = Visibility.Visible;
                    break;
                case 5:
                    btnReturnChequ.Visibility = Visibility.Hidden;
                    btnCash.Visibility = Visibility.Hidden;
                    btnOudat.Visibility = Visibility.Hidden;
                    colEdit.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Looks a cheque up by ID first, then by serial, then by back number; only the first
        /// non-empty key is used. It returns false only when a serial or back-number search finds
        /// nothing. Any exception is handed to ClassExceptions and the method still returns true.
        /// Only txtChequNumber_KeyUp acts on the result.
        /// </summary>
        bool LoadChequ(int ChequID, string ChequSerial,string BackNumberChequ="")
        {
            // These fields are cleared before any lookup, so state from a cheque shown earlier
            // does not leak into this one.
            Cheque_ID = 0;
            from_OLd_DB = false;
            OldConectionString = "";
            try
            {
                if (ChequID != 0)
                {
                    // The ID path reads only the current database. OldConectionString stays empty,
                    // so the operations below also come from the current database.
                    chequ = LoadOperation.LoadChequ(ChequID);
                }
                else if (ChequSerial != "")
                {
                    // An empty connection string means the current database; the same loader is
                    // called below with the earlier database's connection string.
                    var listCheck = LoadOperation.LoadChequList(ChequSerial,"");
                    if (listCheck.Count == 0)//در اینجا اگر چکی در سال جاری پیدا نشود در قبلی می گردیم که اگر نشد باز در سال جاری چک جدید می زنیم
                    {
                        // For type 5 the earlier-year fallback is skipped, and a miss in the
                        // current database is reported at once.
                        if (typeChequ == 5)
                            return false;
                        using (var _gartevelAccounting = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                        {
                            if (_gartevelAccounting.OldDBs.Any())
                            {
                                // Only the first OldDBs row is used. from_OLd_DB is set before the
                                // search runs, so it stays true even when the earlier database
                                // returns no match; the false return below then leads the caller
                                // to replace the view.
                                OldConectionString = _gartevelAccounting.OldDBs.FirstOrDefault()?.OldDB_ConnectionString;
                                from_OLd_DB = true;
                                listCheck = LoadOperation.LoadChequList(ChequSerial, OldConectionString);
                                if (listCheck.Any())
                                {
                                    chequ = listCheck.First();
                                    // The notice stays until txtChequNumber_KeyUp clears txbInfo
                                    // on the next key release in the number box.
                                    txbInfo.Text = "اطلاعات از سال مالی قبل آمده است";
                                }
                            }
                        }
                        // Still empty after the fallback. The caller closes this view and opens a
                        // fresh one of the same type.
                        if (listCheck.Count == 0)
                            return false;
                    }
                    else if (listCheck.Count == 1)
                    {
                        chequ = listCheck.First();
                    }
                    else if (listCheck.Count > 1)
                    {
                        // Several cheques share the serial, so the user picks one. A selection of
                        // 0 or less leaves chequ unchanged, and the display step below then shows
                        // whatever cheque was loaded before, if any.
                        var winchequ = new winSelectChequ(listCheck);
                        winchequ.ShowDialog();
                        if(winchequ.SelectChequId>0)
                        {
                            chequ = listCheck.Where(w => w.Check_ID == winchequ.SelectChequId).FirstOrDefault();
                            // Focus goes to the operations grid so the chosen cheque's rows can be
                            // used from the keyboard.
                            grdOperationChequ.Focus();
                        }
                    }
                }
                else if(BackNumberChequ!="")
                {
                    // The back-number search reads only the current database and has no
                    // earlier-year fallback.
                    var listCheck= LoadOperation.LoadBackNumberChequList(BackNumberChequ);
                    if(listCheck.Count==0)
                    {
                        // On a miss, the empty list is bound and the grid and button panel are
                        // disabled, so no action can run. Every displayed field and CustomerCoding
                        // is reset, but chequ keeps its previous value.
                        grdOperationChequ.ItemsSource = listCheck;
                        grdOperationChequ.IsEnabled = false;
                        stpButton.IsEnabled = false;
                        txtChequNumber.Text = "";
                        txbAmount.Text = "0";
                        txbBackNumber.Text = "0";
                        txbCalenderDate.Text = "";
                        txbDescription.Text = "";
                        txbJari.Text = "";
                        Cheque_ID = 0;

                        txbBankName.Text = "";
                        txbOwner.Text = "";
                        txbRecipent.Text = "";
                        txbReciveDate.Text = "";
                        txbTransferDate.Text = "";
                        CustomerCoding = 0;
                        txtBackNumber.Text = "";
                        return false;
                    }
                    else if (listCheck.Count == 1)
                    {
                        chequ = listCheck.First();
                    }
                    else if (listCheck.Count > 1)
                    {
                        var winchequ = new winSelectChequ(listCheck);
                        winchequ.ShowDialog();
                        if(winchequ.SelectChequId>0)
                        {
                            chequ = listCheck.Where(w => w.Check_ID == winchequ.SelectChequId).FirstOrDefault();
                            grdOperationChequ.Focus();
                        }
                    }
                }
                
                // Runs for whichever path produced a cheque. The grid and button panel are
                // re-enabled here, undoing the disabling done by a back-number miss or by the
                // Loaded existence check.
                if (chequ != null)
                {
                    grdOperationChequ.IsEnabled = true;
                    stpButton.IsEnabled = true;
                    // The text blocks below copy the cheque record. The amount uses the pattern
                    // "#,##", so 1250000 shows as 1,250,000, and a null or zero amount shows as an
                    // empty string.
                    txtChequNumber.Text = chequ.Check_SerialID;
                    //اطلاعات چک بصورت عبارتند از
                    //سریال چک
                    //مبلغ چک - مانده چک - بی تعلیقی یا شماره ی ارجاع - تاریخ سرسید - تاریخ دریافت - دریافت کننده - تاریخ الهاق - گیرنده - بانک دریافت کننده - مالک چک
                    txbAmount.Text = (chequ.Check_Amount ?? 0).ToString("#,##");
                    txbBackNumber.Text = chequ.Check_RowID;
                    // A null due date shows as an empty string instead of a formatted date.
                    txbCalenderDate.Text = chequ.Check_CalendarDate.HasValue ? chequ.Check_CalendarDate.Value.ToString("yyyy/MM/dd") : "";
                    txbDescription.Text = chequ.Check_Description;
                    txbJari.Text = chequ.Check_checking;
                    string bankName = "", owner = "", Recipent = "", ReciveDate = "", TransferDate = "";
                    long? _customerCoding = 0;
                    // Cheque_ID is set before the operations are fetched, so the Loaded and Oudat
                    // handlers see the cheque even if a later step throws.
                    Cheque_ID = chequ.Check_ID;
                    // Returns the operation rows and fills bank name, owner, recipient, receive
                    // date, transfer date and customer code through the ref arguments. On the
                    // serial and back-number paths ChequID is passed as 0. The connection string
                    // is non-empty only for a cheque taken from the earlier-year database.
                    var listOperation = LoadOperation.LoadChequOperation(chequ, ChequID, ChequSerial, ref bankName, ref owner, ref Recipent, ref ReciveDate, ref TransferDate, ref _customerCoding, OldConectionString);
                    txbBankName.Text = bankName;
                    txbOwner.Text = owner;
                    txbRecipent.Text = Recipent;
                    txbReciveDate.Text = ReciveDate;
                    txbTransferDate.Text = TransferDate;
                    CustomerCoding = _customerCoding;

                  

                    // Clearing ItemsSource first makes the grid rebind even when the loader hands
                    // back the same list instance.
                    grdOperationChequ.ItemsSource = null;
                    grdOperationChequ.ItemsSource = listOperation;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, and the method still returns true, so the number-box
                // handler does not replace the view after an exception.
                ClassExceptions.exeption(ex, "");
            }

            return true;
        }

        /// <summary>
        /// ثبت چک برگشتی
        /// </summary>
        private void btnReturnChequ_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Needs both a loaded cheque and a bound grid. The grid can be bound to an empty
                // list after a back-number miss, and then Items[0] below throws and the exception
                // is logged.
                if (chequ != null && grdOperationChequ.ItemsSource != null)
                {
                    //گرفتن نوع چک
                    int TypeID = (grdOperationChequ.Items[0] as ChequAvrage.csChequOperation).ReferID;

                    // The first grid row's ReferID is taken as the cheque's type and drives the
                    // switch below. Null cheque fields are replaced before the list is passed on:
                    // amount and bank become 0, currency and currency price become 1. The names
                    // come from the text blocks, so they match the last LoadChequ.
                    List<CheckShareintoAccount> ListAmount = new List<CheckShareintoAccount>();
                    ListAmount.Add(new CheckShareintoAccount()
                    {
                        CheckID = chequ.Check_ID,
                        Amount = chequ.Check_Amount ?? 0,
                        BankID = chequ.Check_AllBankID ?? 0,
                        checking = chequ.Check_checking,
                        Branch = chequ.Check_BranchName,
                        CurrencyID = chequ.Check_CurrencyID ?? 1,
                        CurrencyPrice = chequ.Check_CurrencyPrice ?? 1,
                        Description = chequ.Check_Description,
                        SerialID = chequ.Check_SerialID,
                        CalendarDate = chequ.Check_CalendarDate,
                        BankName = txbBankName.Text,
                        OwnerName = txbOwner.Text,
                        ReceiverName = txbRecipent.Text,
                        ReferID = TypeID,
                    });
                    // The user is asked to confirm only when the due date is still in the future.
                    // A null CalendarDate makes this lifted comparison false, so no question is
                    // asked.
                    if (ListAmount[0].CalendarDate > DateTime.Now)
                    {
                        if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CanCashReciveDocument", "تاریخ سررسید چک هنوز نرسیده است\nآیا از ثبت برگشت چک مطمئن هستید؟"), Lang.ChangLanguage("", "سوال"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                            return;
                    }
                    // Types 20 to 23 open the operation window with modes 9, 6, 8 and 7, then
                    // reload the same cheque by ID to show the new rows. Types 24 to 27 only show
                    // a message. Any other type does nothing.
                    switch (TypeID)
                    {
                        case 20:// برگشت چک دریافتی خودمان- که نقد شده و بانک فروشنده فعلا ثبت می شود
                            winAllOperationCheck win20 = new winAllOperationCheck(9, Lang.ChangLanguage("Message.SignReturn", "ثبت برگشتی"), ListAmount, chequ.Check_CurrencyID ?? 1, CustomerCoding);
                            win20.ShowDialog();
                            LoadChequ(chequ.Check_ID, "");
                            break;
                        case 21:// برگشت چک پرداختی خودمان- که پاس شده و حساب از بانک کم شده فعلا و بانک گیرنده فعلا ثبت می شود
                            // Only this branch passes the earlier-database flag and connection
                            // string to the window. The reload afterwards takes the ID path, which
                            // reads the current database only.
                            winAllOperationCheck win21 = new winAllOperationCheck(6, Lang.ChangLanguage("Message.SignReturn", "ثبت برگشتی"), ListAmount, chequ.Check_CurrencyID ?? 1, CustomerCoding, from_OLd_DB, OldConectionString);
                            win21.ShowDialog();
                            LoadChequ(chequ.Check_ID, "");
                            break;
                        case 22:// برگشت چک پرداختی در سند تنخواه-وصول نشده
                            winAllOperationCheck win22 = new winAllOperationCheck(8, Lang.ChangLanguage("Message.SignReturn", "ثبت برگشتی"), ListAmount, chequ.Check_CurrencyID ?? 1, CustomerCoding);
                            win22.ShowDialog();
                            LoadChequ(chequ.Check_ID, "");
                            break;
                        case 23:// برگشت چک دریافتی از بابت چک برگشتی
                            winAllOperationCheck win23 = new winAllOperationCheck(7, Lang.ChangLanguage("Message.SignReturn", "ثبت برگشتی"), ListAmount, chequ.Check_CurrencyID ?? 1, CustomerCoding);
                            win23.ShowDialog();
                            LoadChequ(chequ.Check_ID, "");
                            break;
                        case 24:// برگشت چک پرداختی- پاس شده
                            // Types 24 and 25 block the return until the existing pass or
                            // collection has been cancelled; types 26 and 27 block it because the
                            // cheque is already among returned documents.
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DeletePassForReturn", "برای ثبت برگشتی ابتدا پاس شدن چک را باطل نمایید"), Lang.ChangLanguage("", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            break;
                        case 25:// برگشت چک دریافتی- دریافت شده
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DeleteVosulForReturn", "برای ثبت برگشتی ابتدا وصول چک را باطل نمایید"), Lang.ChangLanguage("", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            break;
                        case 26:// چک دریافتی خودمان-برگشتی
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChequIsReturned", "این چک در اسناد برگشتی می باشد"), Lang.ChangLanguage("", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            break;
                        case 27:// چک پرداختی خودمان-برگشتی
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChequIsReturned", "این چک در اسناد برگشتی می باشد"), Lang.ChangLanguage("", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            break;
                        default:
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
        /// بستن پنجره
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing happens only after the user confirms; the main window removes this control.
            if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }
        }

        /// <summary>
        /// نقد کردن چک
        /// </summary>
        private void btnCash_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the grid row count is checked. The grid is filled only by LoadChequ, which
                // also sets chequ, but a back-number miss binds an empty list, and then this
                // branch does not run.
                if (grdOperationChequ.Items.Count > 0)
                {
                    //گرفتن نوع چک
                    int TypeID = (grdOperationChequ.Items[0] as ChequAvrage.csChequOperation).ReferID;

                    List<CheckShareintoAccount> ListAmount = new List<CheckShareintoAccount>();
                    // Only first-row types 20 and 26 can be cashed. For example, a type-21 row
                    // shows the message and returns before the list is filled.
                    if (TypeID != 20 && TypeID != 26)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CanCashReciveDocument", "فقط اسناد دریافتی و اسناد برگشتی را میتوان نقد کرد"), Lang.ChangLanguage("", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // The same cheque data as the return handler, but no ReferID is set here.
                    ListAmount.Add(new CheckShareintoAccount()
                    {
                        CheckID = chequ.Check_ID,
                        Amount = chequ.Check_Amount ?? 0,
                        BankID = chequ.Check_AllBankID ?? 0,
                        checking = chequ.Check_checking,
                        Branch = chequ.Check_BranchName,
                        CurrencyID = chequ.Check_CurrencyID ?? 1,
                        CurrencyPrice = chequ.Check_CurrencyPrice ?? 1,
                        Description = chequ.Check_Description,
                        SerialID = chequ.Check_SerialID,
                        CalendarDate = chequ.Check_CalendarDate,
                        BankName = txbBankName.Text,
                        OwnerName = txbOwner.Text,
                        ReceiverName = txbRecipent.Text,
                    });
                    // Opens the operation window in mode 2, then reloads the cheque by ID so the
                    // cash operation appears in the grid.
                    winAllOperationCheck win = new winAllOperationCheck(2, Lang.ChangLanguage("Message.CashingCheque", "نقد کردن"), ListAmount, chequ.Check_CurrencyID ?? 1, CustomerCoding);
                    win.ShowDialog();
                    LoadChequ(chequ.Check_ID, "");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// عودت چک 
        /// </summary>
        private void btnOudat_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //چک کنیم که فقط چک های عودت را بتوان عودت زد
                var lstChequOdat = LoadOperation.GetAllChequOdat(Cheque_ID);
                // Whether Oudat is allowed depends on GetAllChequOdat for Cheque_ID returning
                // entries, not on the row type. With no cheque loaded, Cheque_ID is 0.
                if (lstChequOdat.Count > 0)
                {
                    //گرفتن نوع چک
                    int TypeID = (grdOperationChequ.Items[0] as ChequAvrage.csChequOperation).ReferID;

                    // The first grid row's ReferID is carried in the list, as in the return
                    // handler.
                    List<CheckShareintoAccount> ListAmount = new List<CheckShareintoAccount>();
                    ListAmount.Add(new CheckShareintoAccount()
                    {
                        CheckID = chequ.Check_ID,
                        Amount = chequ.Check_Amount ?? 0,
                        BankID = chequ.Check_AllBankID ?? 0,
                        checking = chequ.Check_checking,
                        Branch = chequ.Check_BranchName,
                        CurrencyID = chequ.Check_CurrencyID ?? 1,
                        CurrencyPrice = chequ.Check_CurrencyPrice ?? 1,
                        Description = chequ.Check_Description,
                        SerialID = chequ.Check_SerialID,
                        CalendarDate = chequ.Check_CalendarDate,
                        BankName = txbBankName.Text,
                        OwnerName = txbOwner.Text,
                        ReceiverName = txbRecipent.Text,
                        ReferID = TypeID,
                    });
                    // Mode 0 of the operation window, followed by a reload by ID.
                    winAllOperationCheck win = new winAllOperationCheck(0, Lang.ChangLanguage("Message.ReturningCheque", "عودت چک"), ListAmount, chequ.Check_CurrencyID ?? 1, CustomerCoding);
                    win.ShowDialog();
                    LoadChequ(chequ.Check_ID, "");
                }
                else
                {
                    // Shown when the Oudat lookup returns no entries; nothing else changes.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CanOudatReciveDocument", "فقط اسناد پرداختنی و برگشتی خودمان را می توان عودت زد"), Lang.ChangLanguage("", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// ویرایش سند
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Edits act on the selected row, not on the first row as the other actions do;
                // with no selection nothing happens.
                if (grdOperationChequ.SelectedItem != null)
                {
                    int TypeID = (grdOperationChequ.SelectedItem as ChequAvrage.csChequOperation).ReferID;
                    int DocumentID = (grdOperationChequ.SelectedItem as ChequAvrage.csChequOperation).DocumentID;
                    // IDCode carries the selected row's DocumentID, so the edit windows know which
                    // document the row belongs to.
                    List<CheckShareintoAccount> ListAmount = new List<CheckShareintoAccount>();
                    ListAmount.Add(new CheckShareintoAccount()
                    {
                        CheckID = chequ.Check_ID,
                        Amount = chequ.Check_Amount ?? 0,
                        BankID = chequ.Check_AllBankID ?? 0,
                        checking = chequ.Check_checking,
                        Branch = chequ.Check_BranchName,
                        CurrencyID = chequ.Check_CurrencyID ?? 1,
                        CurrencyPrice = chequ.Check_CurrencyPrice ?? 1,
                        Description = chequ.Check_Description,
                        SerialID = chequ.Check_SerialID,
                        CalendarDate = chequ.Check_CalendarDate,
                        BankName = txbBankName.Text,
                        OwnerName = txbOwner.Text,
                        ReceiverName = txbRecipent.Text,
                        IDCode = DocumentID
                    });
                    // ReferID of the selected row picks the editor: receive editor for 20, pay
                    // editor for 21 and 22, operation editor for 23, 26 and 27, and bank-operation
                    // editor for 24 and 25. Any other type does nothing.
                    switch (TypeID)
                    {

                        case 20:// ویرایش چک دریافتی پاس شده و ساخته شده ی بصورت کاربر وود
                            // A null result means no linked receive document was found, and the
                            // branch does nothing.
                            int? ReceiveID = LoadOperation.GetChequRecivePayBank(grdOperationChequ.SelectedItem as ChequAvrage.csChequOperation);
                            if (ReceiveID != null)
                            {
                                // The editor is hosted in a plain window that takes the main
                                // window's font. Person selection and search are hidden, and the
                                // customer name is shown as name, family and code joined by
                                // spaces.
                                ucEditRecive editRecive = new ucEditRecive((int)ReceiveID, 0, new fld_Pay.ucReceive(), false, false);
                                editRecive.cmbPersonName.Visibility = Visibility.Hidden;
                                editRecive.btnSearch.Visibility = Visibility.Hidden;
                                editRecive.cmbPersonName.Visibility = Visibility.Hidden;
                                editRecive.txbCustomerName.Text = editRecive.CustomerFrm.CustomerCode.Name + " " + editRecive.CustomerFrm.CustomerCode.Family + " " + editRecive.CustomerFrm.CustomerCode.Code;
                                Window win = new Window()
                                {
                                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                                    Content = editRecive,
                                    FontSize = StaticVariable.mainWindows.FontSize,
                                    FontFamily = StaticVariable.mainWindows.FontFamily,
                                };
                                win.ShowDialog();
                                // After the dialog closes, this view is closed and replaced by a
                                // fresh view of the same type with no cheque loaded.
                                ucShowChequOperation showCheque = new ucShowChequOperation(typeChequ);
                                StaticVariable.mainWindows.closeWin(this, true);
                                StaticVariable.mainWindows.openWindowModel(showCheque);
                            }
                            
                            break;
                        case 21:// ویرایش چک پرداختی پاس شده و ساخته شده ی بصورت کاربر وود
                        case 22://ویرایش چک پرداختی وصول نشده
                            // Types 21 and 22 share this path; a null result skips the editor.
                            int? PayID = LoadOperation.GetChequRecivePayBank(grdOperationChequ.SelectedItem as ChequAvrage.csChequOperation);
                            if (PayID != null)
                            {
                                // The save, print and delete controls are enabled explicitly once
                                // the editor is built.
                                ucEditPay editPay = new ucEditPay((int)PayID, 0, false, true, true);
                                editPay.cmbPersonName.Visibility = Visibility.Hidden;
                                editPay.txbCheckEmpty.Visibility = Visibility.Hidden;
                                editPay.txbCustomerName.Text = editPay.CustomerFrm.CustomerCode.Name + " " + editPay.CustomerFrm.CustomerCode.Family + " " + editPay.CustomerFrm.CustomerCode.Code;
                                editPay.btnSearch.Visibility = Visibility.Hidden;
                                editPay.btnSaveToClose.IsEnabled = true;
                                editPay.btnSaveToNext.IsEnabled = true;
                                editPay.splEditbtnPrint.IsEnabled = true;
                                editPay.btnDelete.IsEnabled = true;
                                Window win = new Window()
                                {
                                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                                    Content = editPay,
                                    FontSize = StaticVariable.mainWindows.FontSize,
                                    FontFamily = StaticVariable.mainWindows.FontFamily,
                                };
                                win.ShowDialog();
                                win.Close();
                                // Opens a fresh, empty view of the same type; this branch does not
                                // call closeWin for the current view.
                                ucShowChequOperation showCheque = new ucShowChequOperation(typeChequ);
                                StaticVariable.mainWindows.openWindowModel(showCheque);
                            }
                            break;
                        case 23://ویرایش چک برگشتی سند عودت 
                        case 26://ویرایش چک برگشت دریافتی خودمان
                        case 27://ویرایش چک برگشت پرداختی خودمان
                            // The operation editor is keyed by the row's ID, not its DocumentID,
                            // and the same cheque is reloaded by ID afterwards.
                            ucEditChequOperation win23 = new ucEditChequOperation((grdOperationChequ.SelectedItem as ChequAvrage.csChequOperation).ID);
                            Window win23Win = new Window()
                            {
                                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                                Content = win23,
                                FontSize = StaticVariable.mainWindows.FontSize,
                                FontFamily = StaticVariable.mainWindows.FontFamily,
                            };
                            win23Win.ShowDialog();
                            LoadChequ(chequ.Check_ID, "");
                            break;
                        case 24:// ویرایش چک پاس کردن سند پرداختی و عودت چک (24)
                        case 25:// چک وصول کردن دریافتی و عودت چک (25)
                            // The returned ID is only checked for null; the bank-operation editor
                            // is then loaded from the row's DocumentID.
                            int? BankID = LoadOperation.GetChequRecivePayBank(grdOperationChequ.SelectedItem as ChequAvrage.csChequOperation);
                            if (BankID != null)
                            {
                                // The editor is created with zero arguments and then loaded from
                                // the document, with save enabled and search hidden.
                                ucEditBankOperation winBank = new ucEditBankOperation(0, 0);
                                winBank.LoadBankOperation((grdOperationChequ.SelectedItem as ChequAvrage.csChequOperation).DocumentID);
                                winBank.btnSave.IsEnabled = true;
                                winBank.btnSearch.Visibility = Visibility.Hidden;
                                Window win24 = new Window()
                                {
                                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                                    Content = winBank,
                                    FontSize = StaticVariable.mainWindows.FontSize,
                                    FontFamily = StaticVariable.mainWindows.FontFamily,
                                };
                                win24.ShowDialog();
                                LoadChequ(chequ.Check_ID, "");
                            }
                            break;
                        default:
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
        /// جستجوی چک
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the cheque report filtered by this control's cheque type. After the window
                // closes, selectChequID tells whether a cheque was picked.
                UcReportDocumentCheck ucReportDocumentCheck = new UcReportDocumentCheck(false,typeChequ:typeChequ);
                Window win = new Window()
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    FontFamily = StaticVariable.mainWindows.FontFamily,
                    FontSize = StaticVariable.mainWindows.FontSize,
                    Content = ucReportDocumentCheck,
                };
                win.ShowDialog();
                // A selection of 0 or less means nothing was picked, and the current cheque stays
                // on screen.
                if (ucReportDocumentCheck.selectChequID > 0)
                {
                    LoadChequ(ucReportDocumentCheck.selectChequID, "");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region KeyClicked

        /// <summary>
        /// بارگذاری پنجره و بررسی وجود چک
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focus starts in the number box, and the close shortcut caption is filled on each
                // load.
                txtChequNumber.Focus();
                shortcutKey();
                // Only a cheque loaded by a constructor gives Cheque_ID above 0 here. Its
                // existence is checked again, and a null result disables the grid and buttons so
                // no action can run on a deleted or changed document.
                if (Cheque_ID > 0)
                {
                    var result = LoadOperation.GetCheckExitID(Cheque_ID);
                    if (result == null)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سند قبلا حذف یا ویرایش شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        grdOperationChequ.IsEnabled = false;
                        stpButton.IsEnabled = false;
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// نمایش میانبر های کاربر برروی دکمه ها
        /// </summary>
        void shortcutKey()
        {
            // Only the close button shows a shortcut caption.
            txbCancel.Text = KeyboardShortcut.PKClose;
        }

        /// <summary>
        /// کلید های تصمیم گیرنده
        /// </summary>
        private void UcShowChequOperation_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey turns the key code into KeyboardShortcut.KeyOperation, which is read on
                // the next line. As a preview handler, it runs before the focused child control
                // receives the key.
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM keyOperation = KeyboardShortcut.KeyOperation;
                switch (keyOperation)
                {
                    // Close is the only operation handled; it asks for the same confirmation as
                    // the cancel button.
                    case KeyOperationM.Close:
                        if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            StaticVariable.mainWindows.closeWin(this, true);
                        }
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


        /// <summary>
        /// کلید اینتر روی پنجره
        /// </summary>
        private void txtChequNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // txbInfo is cleared on every key release, including Enter before the lookup, so
                // the earlier-year notice reflects only the most recent search.
                txbInfo.Text = "";
                // Enter in an empty number box moves to the back-number box instead of searching.
                if (e.Key == Key.Return && txtChequNumber.Text == "")
                {
                    txtBackNumber.Focus();
                }

                else if (e.Key == Key.Return)
                {
                    if (txtChequNumber.Text != "")
                    {
                        // A false result means the serial was found in neither database, or, for
                        // type 5, not in the current one. The view is then replaced by a fresh one
                        // so no state from the failed lookup remains.
                        bool result = LoadChequ(0, txtChequNumber.Text);
                        if (!result)
                        {
                            StaticVariable.mainWindows.closeWin(this, true);
                            ucShowChequOperation newChequ = new ucShowChequOperation(typeChequ);
                            StaticVariable.mainWindows.openWindowModel(newChequ);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// جستجو در جدول صورتحساب بانکی
        /// </summary>
        private void txtBackNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // The result is ignored. A back-number miss leaves this view open with cleared
                    // fields and a disabled grid and buttons, instead of replacing it.
                    if (txtBackNumber.Text != "") LoadChequ(0, "", txtBackNumber.Text);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
           
        }
        #endregion

      
    }
}
