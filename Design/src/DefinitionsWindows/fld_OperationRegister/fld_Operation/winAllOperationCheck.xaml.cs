/*
 * Shows a modal grid of selected cheques and prepares it for one cheque operation, such as return,
 * deposit to a bank, cashing, receipt, pass or registering a bounce. Either constructor stores the
 * operation id, the cheque rows and the currency, then calls Load. Load reads banks, cashes,
 * customers and cheques once, then a switch on OperationID hides or shows panels and columns,
 * labels every row and binds the grid. Combo and drop-down handlers then write the chosen bank,
 * cash or customer back into the shared row objects, which SaveOperation uses on Save or Enter. On
 * closing, the edited rows are merged back into the caller's full list when one was given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using DataBase.Document;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winAllOperationCheck.xaml
    /// </summary>
    public partial class winAllOperationCheck : Window
    {
        /// <summary>
        /// Currency of the cheques being handled. Banks, cashes and chosen customers are compared
        /// against it, and a null currency on those records counts as 1, which matches this
        /// default.
        /// </summary>
        int CurrencyID = 1;
        /// <summary>
        /// Picks the branch of the switch in Load. It is also read in grdShowCheck_LoadingRow_1,
        /// where only values 3 and 5 colour rows.
        /// </summary>
        int OperationID;
        #region second one
        int Customer_IDchk = 0;
        #endregion
        #region three one
        /// <summary>
        /// Set in the per-row loops of Load from the matched cheque's customer, or from its
        /// recipient in case 8. After a loop it holds the value from the last row whose cheque was
        /// found.
        /// </summary>
        int ChechCustomer_ID = 0;
        #endregion

        #region FourTros
        /// <summary>
        /// Set only by the second constructor. A value above zero makes the two customer float-code
        /// panels load; null or zero leaves them as they are.
        /// </summary>
        long? CustomerCoding = 0;
        /// <summary>
        /// When true, case 6 reads each cheque through a context opened with OldConnectionString
        /// instead of AllCheck, the previous-year notice is shown, and the second constructor skips
        /// SetChecquPerformanceLastID.
        /// </summary>
        bool FromOldDB = false;
        string OldConnectionString = "";
        #endregion



        /// <summary>
        /// Cheques read once in Load. Each case matches a row to its cheque here by Check_ID, and
        /// Cancel clears it.
        /// </summary>
        List<Check> AllCheck = new List<Check>();
        DataGrid grd;
        /// <summary>
        /// Bank choices built in case 1. Every row gets this same list instance as its
        /// ListComboBankName, so adding to it changes the choices of all rows.
        /// </summary>
        List<csComboBank> lstBank = new List<csComboBank>();
        /// <summary>
        /// Cash choices built in case 2. As with lstBank, every row shares this one instance as
        /// ListComboCash.
        /// </summary>
        List<csComboCash> lstCash = new List<csComboCash>();
        List<int> lstBankID = new List<int>();
        /// <summary>
        /// The rows shown in the grid. The field holds the caller's list reference, so writes to
        /// the rows and Clear on cancel are seen by the caller.
        /// </summary>
        List<CheckShareintoAccount> lstCheck;
        List<ShowMessageAccounting> lstPayBank = new List<ShowMessageAccounting>();
        List<csCustomerDocumnet> lstSaveCheckCustomer = new List<csCustomerDocumnet>();
        List<csOwnerDocument> lstSaveCheckOwner = new List<csOwnerDocument>();
        List<cslstShowReceive> lstPay = new List<cslstShowReceive>();
        List<ShowMessageAccounting> lstHavaleIDcode = new List<ShowMessageAccounting>();
        List<cslstShowReceive> lstReceive = new List<cslstShowReceive>();
        List<csListCheckDocument> lstSaveCheck = new List<csListCheckDocument>();
        /// <summary>
        /// Full list the rows were taken from. It is set only by the first constructor, and the
        /// Closing handler merges edited rows into it.
        /// </summary>
        List<CheckShareintoAccount> lstAll;
        List<csCodingfloatRefer> lstcsCodingfloatRefer = new List<csCodingfloatRefer>();
        List<csCodingfloatRefer> lstcsCodingfloatReferCustomer = new List<csCodingfloatRefer>();
        string OperationName = "";
        List<ShowMessageAccounting> lstIDcode = new List<ShowMessageAccounting>();
        /// <summary>
        /// Looks up text by key and falls back to the Persian text passed as the second argument.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();





        DocumentEngine Doc = new DocumentEngine();
        /// <summary>
        /// Filled by Load. Case 1 filters it by currency to build the bank choices.
        /// </summary>
        List<AccountingDataContext.Bank> LstBanks = new List<AccountingDataContext.Bank>();
        /// <summary>
        /// Filled by Load from LoadOperation. It is not read again in the handlers here.
        /// </summary>
        List<AccountingDataContext.Customer> LstCustomer = new List<AccountingDataContext.Customer>();
        List<AccountingDataContext.CodeConfig> LstCodeConfig = new List<AccountingDataContext.CodeConfig>();
        /// <summary>
        /// Filled by Load. Case 2 filters it by currency to build the cash choices.
        /// </summary>
        List<AccountingDataContext.Cash> LstCashs = new List<AccountingDataContext.Cash>();

        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Supplies the cheque, customer and code-config lists, and records the last performance id
        /// for the given rows.
        /// </summary>
        GetChequeOperationLoad LoadOperation = new GetChequeOperationLoad();

        /// <summary>
        /// Used when the caller also passes the full cheque list, so the Closing handler can merge
        /// edits back into it. It always calls SetChecquPerformanceLastID, and it does not set
        /// CustomerCoding, so the customer float panels stay untouched.
        /// </summary>
        public winAllOperationCheck(int _OperationID, string _OperationName, List<CheckShareintoAccount> _lstCheck, List<CheckShareintoAccount> _lstAll, int _CurrencyID)
        {
            InitializeComponent();
            csLanguageManage l = new csLanguageManage();
            // Localization runs outside the try, so a failure here reaches the caller of the
            // constructor instead of ClassExceptions.
            l.ConvertLanguage(this, 2);
            try
            {
                OperationName = _OperationName;
                OperationID = _OperationID;
                lstCheck = _lstCheck;

                // Called with the rows before Load builds the screen.
                LoadOperation.SetChecquPerformanceLastID(lstCheck);

                lstAll = _lstAll;
                CurrencyID = _CurrencyID;
                // Runs last because it reads OperationID, lstCheck and CurrencyID, which must
                // already be set.
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the float-code combo for the customer passed to the constructor. The panel stays
        /// visible only when codes exist besides the leading prompt item.
        /// </summary>
        private void LoadFloatCustomer()
        {
            try
            {
                // A null CustomerCode makes this lifted comparison false, so null behaves like
                // zero and nothing is loaded.
                if (CustomerCoding > 0)
                {
                    stpFloatCodingCustomer.Visibility = Visibility.Visible;
                    var list = SetFloatReferlist(CustomerCoding);
                    cmbfloatCustomer.ItemsSource = list;
                    cmbfloatCustomer.SelectedIndex = 0;
                    // A count of 1 means SetFloatReferlist added only its prompt item, so the
                    // panel is hidden. If the list is null, Count() throws and the catch below
                    // handles it.
                    if (list.Count() == 1)
                    {
                        stpFloatCodingCustomer.Visibility = Visibility.Hidden;

                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        /// <summary>
        /// Same as LoadFloatCustomer, but it fills the combo and panel used by the passed-return
        /// layout of cases 7 and 9.
        /// </summary>
        private void LoadFloatCustomerPassed()
        {
            try
            {
                if (CustomerCoding > 0)
                {
                    stpFloatCodingCustomerPassed.Visibility = Visibility.Visible;
                    var list = SetFloatReferlist(CustomerCoding);
                    cmbfloatCustomerPassed.ItemsSource = list;
                    cmbfloatCustomerPassed.SelectedIndex = 0;
                    if (list.Count() == 1)
                    {
                        stpFloatCodingCustomerPassed.Visibility = Visibility.Hidden;

                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Used when there is no full list to merge back, because lstAll stays null. It takes the
        /// customer coding for the float panels and can point at a previous-year database through
        /// _fromOldDb and _OldconnectionString.
        /// </summary>
        public winAllOperationCheck(int _OperationID, string _OperationName, List<CheckShareintoAccount> _lstCheck, int _CurrencyID, long? _CustomerCoding,bool _fromOldDb = false, string _OldconnectionString= "")
        {
            InitializeComponent();
            csLanguageManage l = new csLanguageManage();
            l.ConvertLanguage(this, 2);
            try
            {
                OperationName = _OperationName;
                OperationID = _OperationID;
                lstCheck = _lstCheck;

                CustomerCoding = _CustomerCoding;
                // Both float loaders run before FromOldDB is set. This order is fine because they
                // read only CustomerCode.
                LoadFloatCustomer();
                LoadFloatCustomerPassed();
                FromOldDB = _fromOldDb;
                OldConnectionString = _OldconnectionString;
                // For old-year cheques the performance id is not recorded, because those rows come
                // from another database.
                if(!_fromOldDb)
                LoadOperation.SetChecquPerformanceLastID(lstCheck);

                CurrencyID = _CurrencyID;
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fired by a bank combo inside a grid row. It copies the chosen bank's id, name and object
        /// onto the grid's selected row, so the selected row must be the one being edited. A null
        /// selected row throws, and the catch handles it.
        /// </summary>
        private void cmbBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdShowCheck.SelectedItem as CheckShareintoAccount).BankID = ((sender as ComboBox).SelectedItem as csComboBank).bankid;
                    (grdShowCheck.SelectedItem as CheckShareintoAccount).selectBankName = ((sender as ComboBox).SelectedItem as csComboBank).bankname;
                    (grdShowCheck.SelectedItem as CheckShareintoAccount).selectedBank = (sender as ComboBox).SelectedItem as csComboBank;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Loads the shared lists, sets the default date, then shapes the window for OperationID.
        /// Each handled case sets OperationName on every row, and most cases then set ItemsSource
        /// to null and back to lstCheck so the grid shows the changed rows.
        /// </summary>
        private void Load()
        {
            try
            {
                #region LoadAll
                // Shown only for rows that come from the previous fiscal year.
                if (FromOldDB)
                    txbInfo.Text = "اطلاعات چک مربوط به سال مالی قبل است";
                // The lists below are read once here. The handlers use these snapshots, so records
                // changed elsewhere while the window is open are not seen.
                LstBanks = reposit.GetBank();
                AllCheck = LoadOperation.GetAllChequ();
                LstCustomer = LoadOperation.GetAllCustomer();
                LstCodeConfig = LoadOperation.GetAllCodeConfig();
                LstCashs = reposit.GetCash();
                #endregion
                txbTitleWindow.Text = OperationName;

                // The shared operation date, when one is set, takes priority over today's date.
                if (SharedClassStatic.OperationDatetime != null)
                    dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
                else
                    dtpDate.SelectedDateTime = DateTime.Now;

                switch (OperationID)
                {
                    // Return of cheque (key Message.ReturningCheque). The bank, branch, owner and
                    // deposit columns are hidden, and each found cheque feeds its customer into
                    // the primary float-code list.
                    case 0://عودت

                        try
                        {
                            #region 


                            grdReturnPassed.Visibility = Visibility.Hidden;
                            grdsearchcash.Visibility = grdSearchBank.Visibility = Visibility.Hidden;
                            colBankName.Visibility = Visibility.Hidden;
                            colBranch.Visibility = Visibility.Hidden;
                            colCheckOwner.Visibility = Visibility.Hidden;
                            colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                            stpAvarndeCheque.Visibility = Visibility.Hidden;
                            if (SharedClassStatic.OperationDatetime != null)
                                dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
                            else
                                dtpDate.SelectedDateTime = DateTime.Now;

                            colReceipent_CashCheck.Visibility = Visibility.Hidden;
                            colReceipent_PassCheck.Visibility = Visibility.Hidden;
                            grdReturnCustomer.Visibility = Visibility.Hidden;
                            foreach (CheckShareintoAccount item in lstCheck)
                            {
                                item.OperationName = Lang.ChangLanguage("Message.ReturningCheque", "عودت چک");
                                // FirstOrDefault gives null when the row's cheque is not in
                                // AllCheck. Such a row keeps its label but adds nothing to the
                                // float list.
                                var Check = AllCheck.Where(w => w.Check_ID == item.CheckID).FirstOrDefault();
                                if (Check != null)
                                {
                                    // A cheque without a customer gives 0 here, while the nullable
                                    // id itself is what the float-list call below receives.
                                    ChechCustomer_ID = Check.Check_CustomerID.HasValue ? Check.Check_CustomerID.Value : 0;
                                    SetPrimeryFloatcodinglistownodat(Check.Check_CustomerID);
                                }

                            }

                            // lstCheck is a plain List that sends no change notices. Clearing
                            // ItemsSource first makes the grid rebuild its rows from the changed
                            // objects.
                            grdShowCheck.ItemsSource = null;
                            grdShowCheck.ItemsSource = lstCheck;
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            SharedDLL.ClassExceptions.exeption(ex, "");
                        }
                        break;
                    // Deposit of cheque to an account (key General.ChequeIntoAccount). It builds
                    // the bank choices in the search combo and in every row, and preselects the
                    // first bank.
                    case 1://واریز
                        try
                        {
                            #region

                            grdReturnPassed.Visibility = Visibility.Hidden;
                            grdsearchcash.Visibility = Visibility.Hidden;
                            colReceipent_OudatCheck.Visibility = Visibility.Hidden;
                            grdDate.Visibility = Visibility.Hidden;
                            colReceipent_CashCheck.Visibility = Visibility.Hidden;
                            colReceipent_PassCheck.Visibility = Visibility.Hidden;
                            dtpShareToAccount.SelectedDateTime = DateTime.Now;
                            grdReturnCustomer.Visibility = Visibility.Hidden;
                            stpAvarndeCheque.Visibility = Visibility.Hidden;

                            // Keeps banks in the cheque currency, and a bank with no currency
                            // counts as 1. With CurrencyID 1, banks with currency 1 or null are
                            // kept, while a bank with currency 2 is dropped.
                            List<AccountingDataContext.Bank> bankfilter = LstBanks.Where(w => (w.Bank_CurrencyID ?? 1) == CurrencyID).ToList();
                            foreach (AccountingDataContext.Bank item in bankfilter)
                            {
                                ComboBoxItem it = new ComboBoxItem();
                                // Display text is the bank name, the localized word for branch,
                                // and the branch. The Tag keeps Bank_ID for
                                // cmbBankSerach_DropDownClosed_1 to read back.
                                it.Content = item.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + item.Bank_Branch;
                                it.Tag = item.Bank_ID;
                                cmbBankSerach.Items.Add(it);
                                // The grid copy carries the same text plus the account number. The
                                // search-combo copy built below uses an empty account number.
                                lstBank.Add(new csComboBank(item.Bank_ID, item.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + item.Bank_Branch, item.Bank_AccountNumber));
                            }
                            // With no matching bank, each row gets an empty csComboBank and its
                            // bankname as the selected name.
                            var selectedBank = new csComboBank();
                            if (bankfilter.Count > 0)
                            {
                                cmbBankSerach.SelectedIndex = 0;
                                // The default is built from item 0 of the search combo. Since both
                                // lists come from the same bankfilter order, this is the same bank
                                // as lstBank[0].
                                selectedBank = new csComboBank(Convert.ToInt32((cmbBankSerach.Items[0] as ComboBoxItem).Tag), (cmbBankSerach.Items[0] as ComboBoxItem).Content.ToString(), "");
                            }

                            foreach (CheckShareintoAccount item in lstCheck)
                            {
                                item.OperationName = Lang.ChangLanguage("General.ChequeIntoAccount", "گذاشتن چک به حساب");
                                item.ListComboBankName = lstBank;
                                item.selectedBank = selectedBank;
                                item.selectBankName = selectedBank.bankname;
                            }

                            grdShowCheck.ItemsSource = null;
                            grdShowCheck.ItemsSource = lstCheck;
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            SharedDLL.ClassExceptions.exeption(ex, "");
                        }
                        break;
                    // Cashing of cheque (key Message.CashingCheque). It works like case 1 but with
                    // cash boxes filtered by currency, and it sets the date on dtpPassCheck.
                    case 2:
                        try
                        {
                            #region

                            grdReturnPassed.Visibility = Visibility.Hidden;
                            colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                            colReceipent_OudatCheck.Visibility = Visibility.Hidden;
                            grdDate.Visibility = Visibility.Hidden;
                            grdSearchBank.Visibility = Visibility.Hidden;
                            stpAvarndeCheque.Visibility = Visibility.Hidden;
                            if (SharedClassStatic.OperationDatetime != null)
                                dtpPassCheck.SelectedDateTime = SharedClassStatic.OperationDatetime;
                            else
                                dtpPassCheck.SelectedDateTime = DateTime.Now;
                            colReceipent_PassCheck.Visibility = Visibility.Hidden;
                            grdReturnCustomer.Visibility = Visibility.Hidden;
                            // Same currency rule as for banks: a cash box with no currency unit
                            // counts as 1.
                            List<AccountingDataContext.Cash> cashfilter = LstCashs.Where(w => (w.Cash_CurrencyUnit_ID ?? 1) == CurrencyID).ToList();
                            foreach (AccountingDataContext.Cash item in cashfilter)
                            {
                                cmbSearchCash.Items.Add(new ComboBoxItem() { Content = item.Cash_Name, Tag = item.Cash_ID });
                                lstCash.Add(new csComboCash(item.Cash_ID, item.Cash_Name));
                            }

                            // Stays empty when no cash box matches, and every row then gets its
                            // cashname.
                            var selectedCash = new csComboCash();
                            if (cashfilter.Count > 0)
                            {
                                cmbSearchCash.SelectedIndex = 0;
                                selectedCash = new csComboCash(Convert.ToInt32((cmbSearchCash.Items[0] as ComboBoxItem).Tag), (cmbSearchCash.Items[0] as ComboBoxItem).Content.ToString());
                            }

                            foreach (CheckShareintoAccount item in lstCheck)
                            {
                                item.OperationName = Lang.ChangLanguage("Message.CashingCheque", "نقد کردن چک");
                                item.ListComboCash = lstCash;
                                item.selectCash = selectedCash;
                                item.selectCashName = selectedCash.cashname;
                            }

                            grdShowCheck.ItemsSource = null;
                            grdShowCheck.ItemsSource = lstCheck;
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            SharedDLL.ClassExceptions.exeption(ex, "");
                        }
                        break;
                    // Receipt (key Message.Receipt). Only layout and labels change here. Rows
                    // whose due date is still ahead are coloured when the grid loads them.
                    case 3://اعلام وصول

                        stpAvarndeCheque.Visibility = Visibility.Hidden;
                        grdReturnPassed.Visibility = Visibility.Hidden;
                        colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                        colReceipent_OudatCheck.Visibility = Visibility.Hidden;
                        colReceipent_CashCheck.Visibility = Visibility.Hidden;
                        grdsearchcash.Visibility = Visibility.Hidden;
                        grdSearchBank.Visibility = Visibility.Hidden;
                        grdReturnCustomer.Visibility = Visibility.Hidden;
                        foreach (CheckShareintoAccount item in lstCheck)
                        {
                            item.OperationName = Lang.ChangLanguage("Message.Receipt", "اعلام وصول");
                        }

                        grdShowCheck.ItemsSource = null;
                        grdShowCheck.ItemsSource = lstCheck;
                        break;
                    // Pass (key Message.ThePass). It is handled like case 3, but the branch column
                    // is also hidden.
                    case 5://اعلام پاس


                        stpAvarndeCheque.Visibility = Visibility.Hidden;
                        grdReturnPassed.Visibility = Visibility.Hidden;
                        colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                        colReceipent_OudatCheck.Visibility = Visibility.Hidden;
                        colReceipent_CashCheck.Visibility = Visibility.Hidden;
                        grdsearchcash.Visibility = Visibility.Hidden;
                        grdSearchBank.Visibility = Visibility.Hidden;
                        colBranch.Visibility = Visibility.Hidden;
                        grdReturnCustomer.Visibility = Visibility.Hidden;
                        foreach (CheckShareintoAccount item in lstCheck)
                        {
                            item.OperationName = Lang.ChangLanguage("Message.ThePass", "اعلام پاس");
                        }

                        grdShowCheck.ItemsSource = null;
                        grdShowCheck.ItemsSource = lstCheck;
                        break;
                    // Register a returned cheque (key Message.SignReturn). For each row, the
                    // cheque's customer fills the owner float list and the first float-code combo.
                    case 6://ثبت برگشتی

                        stpAvarndeCheque.Visibility = Visibility.Hidden;
                        grdReturnPassed.Visibility = Visibility.Hidden;
                        dtpReturnCustomer.SelectedDateTime = DateTime.Now;
                        colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                        colReceipent_OudatCheck.Visibility = Visibility.Hidden;
                        colReceipent_CashCheck.Visibility = Visibility.Hidden;
                        grdsearchcash.Visibility = Visibility.Hidden;
                        grdSearchBank.Visibility = Visibility.Hidden;
                        grdDate.Visibility = Visibility.Hidden;
                        grdCustomer.Visibility = Visibility.Hidden;
                        foreach (CheckShareintoAccount item in lstCheck)
                        {
                            item.OperationName = Lang.ChangLanguage("Message.SignReturn", "ثبت برگشتی");
                            Check Check;
                            // Old-year rows are read from the previous database one at a time. A
                            // context is opened and disposed for each row through the using block.
                            if (!FromOldDB)
                                Check = AllCheck.Where(w => w.Check_ID == item.CheckID).FirstOrDefault();
                            else
                                using (var dc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, OldConnectionString) as AccountingDataContextDataContext)
                                {
                                    Check = dc.Checks.Where(p => p.Check_ID == item.CheckID).FirstOrDefault();
                                }
                            if (Check != null)
                            {
                                ChechCustomer_ID = Check.Check_CustomerID.HasValue ? Check.Check_CustomerID.Value : 0;
                                // Both calls run for every found row, so the first float-code
                                // combo ends up showing the codes of the last customer that has
                                // any.
                                SetPrimeryFloatcodinglistOwnerCheck(Check.Check_CustomerID);
                                // A missing customer is passed as 0.
                                SetFloatCustomer(Check.Check_CustomerID.HasValue ? Check.Check_CustomerID.Value : 0);
                            }
                        }

                        grdShowCheck.ItemsSource = null;
                        grdShowCheck.ItemsSource = lstCheck;
                        break;
                    // Register a return for the counter-party. grdReturnPassed is shown, and each
                    // row's customer fills the passed owner list and the second float-code combo.
                    case 7://ثبت برگشتی طرف حساب	
                        stpAvarndeCheque.Visibility = Visibility.Hidden;
                        grdReturnPassed.Visibility = Visibility.Visible;
                        dtpReturnCustomerPassed.SelectedDateTime = DateTime.Now;
                        grdCustomerPassed.Visibility = Visibility.Hidden;
                        colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                        colReceipent_OudatCheck.Visibility = Visibility.Hidden;
                        colReceipent_CashCheck.Visibility = Visibility.Hidden;
                        grdsearchcash.Visibility = Visibility.Hidden;
                        grdSearchBank.Visibility = Visibility.Hidden;
                        grdDate.Visibility = Visibility.Hidden;
                        grdCustomer.Visibility = Visibility.Hidden;
                        grdReturnCustomer.Visibility = Visibility.Hidden;
                        foreach (CheckShareintoAccount item in lstCheck)
                        {
                            item.OperationName = Lang.ChangLanguage("Message.SignReturn", "ثبت برگشتی");
                            var Check = AllCheck.Where(w => w.Check_ID == item.CheckID).FirstOrDefault();
                            if (Check != null)
                            {
                                ChechCustomer_ID = Check.Check_CustomerID.HasValue ? Check.Check_CustomerID.Value : 0;
                                SetPrimeryFloatcodinglistOwnerPassed(Check.Check_CustomerID);
                                // SetFloatCustomerSecond changes the combo only when the customer
                                // has codes, so the last row whose customer has codes decides its
                                // contents.
                                SetFloatCustomerSecond(Check.Check_CustomerID.HasValue ? Check.Check_CustomerID.Value : 0);
                            }
                        }
                        grdShowCheck.ItemsSource = null;
                        grdShowCheck.ItemsSource = lstCheck;
                        break;
                    // Uses the same layout and per-row lookups as case 7.
                    case 9:
                        stpAvarndeCheque.Visibility = Visibility.Hidden;
                        grdReturnPassed.Visibility = Visibility.Visible;
                        dtpReturnCustomerPassed.SelectedDateTime = DateTime.Now;
                        grdCustomerPassed.Visibility = Visibility.Hidden;
                        colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                        colReceipent_OudatCheck.Visibility = Visibility.Hidden;
                        colReceipent_CashCheck.Visibility = Visibility.Hidden;
                        grdsearchcash.Visibility = Visibility.Hidden;
                        grdSearchBank.Visibility = Visibility.Hidden;
                        grdDate.Visibility = Visibility.Hidden;
                        grdCustomer.Visibility = Visibility.Hidden;
                        grdReturnCustomer.Visibility = Visibility.Hidden;
                        foreach (CheckShareintoAccount item in lstCheck)
                        {
                            item.OperationName = Lang.ChangLanguage("Message.SignReturn", "ثبت برگشتی");
                            var Check = AllCheck.Where(w => w.Check_ID == item.CheckID).FirstOrDefault();
                            if (Check != null)
                            {
                                ChechCustomer_ID = Check.Check_CustomerID.HasValue ? Check.Check_CustomerID.Value : 0;
                                SetPrimeryFloatcodinglistOwnerPassed(Check.Check_CustomerID);
                                SetFloatCustomerSecond(Check.Check_CustomerID.HasValue ? Check.Check_CustomerID.Value : 0);
                            }
                        }
                        grdShowCheck.ItemsSource = null;
                        grdShowCheck.ItemsSource = lstCheck;
                        break;
                    // Labelled with the same key as the return cases. It shows stpAvarndeCheque
                    // and grdDate, and it takes each cheque's Check_Recipient instead of its
                    // customer.
                    case 8://ثبت آوارده
                        stpAvarndeCheque.Visibility = Visibility.Visible;
                        grdDate.Visibility = Visibility.Visible;
                        if (SharedClassStatic.OperationDatetime != null)
                            dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
                        else
                            dtpDate.SelectedDateTime = DateTime.Now;
                        colBranch.Visibility = Visibility.Hidden;
                        grdReturnPassed.Visibility = Visibility.Hidden;
                        dtpReturnCustomerPassed.SelectedDateTime = DateTime.Now;
                        grdCustomerPassed.Visibility = Visibility.Hidden;
                        colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                        colReceipent_OudatCheck.Visibility = Visibility.Hidden;
                        colReceipent_CashCheck.Visibility = Visibility.Hidden;
                        grdsearchcash.Visibility = Visibility.Hidden;
                        grdSearchBank.Visibility = Visibility.Hidden;
                        grdCustomer.Visibility = Visibility.Hidden;
                        grdReturnCustomer.Visibility = Visibility.Hidden;
                        foreach (CheckShareintoAccount item in lstCheck)
                        {
                            item.OperationName = Lang.ChangLanguage("Message.SignReturn", "ثبت برگشتی");
                            var Check = AllCheck.Where(w => w.Check_ID == item.CheckID).FirstOrDefault();
                            if (Check != null)
                            {
                                // A null recipient becomes 0 for the field, and the nullable value
                                // goes on to the float list.
                                ChechCustomer_ID = Check.Check_Recipient ?? 0;
                                SetPrimeryFloatcodinglistownodat(Check.Check_Recipient);
                            }
                        }

                        grdShowCheck.ItemsSource = null;
                        grdShowCheck.ItemsSource = lstCheck;
                        break;

                    // Shows grdPayCheck and hides most columns, including the operation name
                    // column, so the rows are bound without any change.
                    case 10:
                        try
                        {
                            #region


                            stpAvarndeCheque.Visibility = Visibility.Hidden;
                            grdPayCheck.Visibility = Visibility.Visible;
                            grdReturnPassed.Visibility = Visibility.Hidden;
                            grdDate.Visibility = Visibility.Hidden;
                            grdsearchcash.Visibility = grdSearchBank.Visibility = Visibility.Hidden;

                            colBankName.Visibility = Visibility.Hidden;
                            colBranch.Visibility = Visibility.Hidden;
                            colReceipent_ShareToCheck.Visibility = Visibility.Hidden;
                            colReceipent_CashCheck.Visibility = Visibility.Hidden;
                            colReceipent_PassCheck.Visibility = Visibility.Hidden;
                            grdReturnCustomer.Visibility = Visibility.Hidden;
                            colTypeOperation.Visibility = Visibility.Hidden;
                            colReceipent_OudatCheck.Visibility = Visibility.Hidden;

                            grdShowCheck.ItemsSource = null;
                            grdShowCheck.ItemsSource = lstCheck;


                            #endregion
                        }
                        catch (Exception ex)
                        {
                            SharedDLL.ClassExceptions.exeption(ex, "");
                        }
                        break;

                // Any other id, for example 4, sets no layout, leaves the rows unlabelled and does
                // not bind the grid.
                default:
                        break;
                }//End Switch

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Builds ComboBoxItems for the customer's float codes, with a prompt item whose Tag is
        /// null at index 0 and then one item per code whose Tag is the code ID. When the customer
        /// has no codes, the combo and its panel are left as they were.
        /// </summary>
        private void SetFloatCustomerSecond(int check_CustomerID)
        {
            var list = reposit.GetFloatCodeCustomer(check_CustomerID);
            if (list.Any())
            {
                List<ComboBoxItem> ls = new List<ComboBoxItem>();
                ComboBoxItem c = new ComboBoxItem();
                c.Content = "انتخاب کنید";
                c.Tag = null;
                ls.Add(c);
                foreach (var item in list)
                {
                    ComboBoxItem d = new ComboBoxItem();
                    d.Content = item.floatCode_Title;
                    d.Tag = item.ID;
                    ls.Add(d);
                }
                cmbfloatCodeSecondCheckBox.ItemsSource = ls;
                cmbfloatCodeSecondCheckBox.SelectedIndex = 0;
                stpFloatCodingSecondCheckBox.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same as SetFloatCustomerSecond, but it fills the first float-code combo and panel used
        /// by case 6.
        /// </summary>
        private void SetFloatCustomer(int check_CustomerID)
        {
            var list = reposit.GetFloatCodeCustomer(check_CustomerID);
            if (list.Any())
            {
                List<ComboBoxItem> ls = new List<ComboBoxItem>();
                ComboBoxItem c = new ComboBoxItem();
                c.Content = "انتخاب کنید";
                c.Tag = null;
                ls.Add(c);
                foreach (var item in list)
                {
                    ComboBoxItem d = new ComboBoxItem();
                    d.Content = item.floatCode_Title;
                    d.Tag = item.ID;
                    ls.Add(d);
                }
                cmbfloatCodeFirstCheckBox.ItemsSource = ls;
                cmbfloatCodeFirstCheckBox.SelectedIndex = 0;
                stpFloatCodingFirstCheckBox.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Save goes through SaveOperation, which Enter in the window also calls.
        /// </summary>
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            SaveOperation();
        }

        /// <summary>
        /// Clears the working lists and closes. Because lstCheck is the caller's list, the caller's
        /// rows are emptied too. With the first constructor, the Closing handler then merges
        /// nothing and publishes lstAll unchanged.
        /// </summary>
        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                AllCheck.Clear();
                lstCheck.Clear();
                lstBank.Clear();
                lstCash.Clear();
                grdShowCheck.ItemsSource = null;
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Applies the bank chosen in the search combo to every row at once and overwrites any
        /// per-row choice. It does nothing when nothing is selected.
        /// </summary>
        private void cmbBankSerach_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (cmbBankSerach.SelectedIndex != -1)
                {
                    // Tag holds the Bank_ID stored by case 1 of Load.
                    int ID = Convert.ToInt32((cmbBankSerach.SelectedItem as ComboBoxItem).Tag);
                    string Name = (cmbBankSerach.SelectedItem as ComboBoxItem).Content.ToString();
                    csComboBank selectedBank = new csComboBank(ID, Name, "");
                    foreach (CheckShareintoAccount item in lstCheck)
                    {
                        item.selectBankName = Name;
                        item.selectedBank = selectedBank;
                    }

                    grdShowCheck.ItemsSource = null;
                    grdShowCheck.ItemsSource = lstCheck;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Per-row counterpart of cmbSearchCash_DropDownClosed_1. It writes the chosen cash onto
        /// the grid's selected row, and a null selected row throws into the catch.
        /// </summary>
        private void cmbCash_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdShowCheck.SelectedItem as CheckShareintoAccount).selectCashName = ((sender as ComboBox).SelectedItem as csComboCash).cashname;
                    (grdShowCheck.SelectedItem as CheckShareintoAccount).selectCash = (sender as ComboBox).SelectedItem as csComboCash;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Applies the chosen cash box to every row and replaces each row's own selection. The grid
        /// is then rebound so the cells show the new value.
        /// </summary>
        private void cmbSearchCash_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (cmbSearchCash.SelectedIndex != -1)
                {
                    int ID = Convert.ToInt32((cmbSearchCash.SelectedItem as ComboBoxItem).Tag);
                    string Name = (cmbSearchCash.SelectedItem as ComboBoxItem).Content.ToString();
                    csComboCash selectedCash = new csComboCash(ID, Name);
                    foreach (CheckShareintoAccount item in lstCheck)
                    {
                        item.selectCashName = Name;
                        item.selectCash = selectedCash;
                    }

                    grdShowCheck.ItemsSource = null;
                    grdShowCheck.ItemsSource = lstCheck;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// For receipt (3) and pass (5), a row whose CalendarDate is later than now gets a yellow
        /// background and a tooltip saying it cannot be collected or passed yet. For example, a row
        /// due tomorrow is marked, while a row due yesterday or with no date is left alone.
        /// </summary>
        private void grdShowCheck_LoadingRow_1(object sender, DataGridRowEventArgs e)
        {
            try
            {
                if (OperationID == 3 && e.Row.Item is CheckShareintoAccount && (e.Row.Item as CheckShareintoAccount).CalendarDate != null && (e.Row.Item as CheckShareintoAccount).CalendarDate.Value > DateTime.Now)
                {
                    e.Row.Background = new SolidColorBrush(Colors.LightGoldenrodYellow);
                    e.Row.ToolTip = Lang.ChangLanguage("Message.ChequeReachedMaturityDate", "تاریخ سررسید چک نرسیده است") + " => " + Lang.ChangLanguage("Message.NotBad", "قابل وصول نمی باشد") + " ";
                }
                if (OperationID == 5 && e.Row.Item is CheckShareintoAccount && (e.Row.Item as CheckShareintoAccount).CalendarDate != null && (e.Row.Item as CheckShareintoAccount).CalendarDate.Value > DateTime.Now)
                {
                    e.Row.Background = new SolidColorBrush(Colors.LightGoldenrodYellow);
                    e.Row.ToolTip = Lang.ChangLanguage("Message.ChequeReachedMaturityDate", "تاریخ سررسید چک نرسیده است") + " => " + Lang.ChangLanguage("Message.CanNotPass", "قابل پاس نمی باشد") + " ";
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Resets both customer pickers to index 0 before showing or hiding grdCustomer, so a
        /// customer chosen earlier does not carry over when the option changes.
        /// </summary>
        private void rdbReturnOther_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                cmbCustomerPassed.SelectedIndex = 0;
                cmbCustomer.SelectedIndex = 0;
                if (rdbReturnOther.IsChecked == true)
                    grdCustomer.Visibility = Visibility.Visible;
                else
                    grdCustomer.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Visibility follows rdbReturnOther's checked state, so it hides grdCustomer whenever that
        /// option is not checked.
        /// </summary>
        private void rdbReturnOwnerCheck_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rdbReturnOther.IsChecked == true)
                {

                    grdCustomer.Visibility = Visibility.Visible;

                }
                else
                    grdCustomer.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows grdCustomerPassed only while rdbReturnOtherPassed is checked.
        /// </summary>
        private void rdbReturnOwnerPassed_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rdbReturnOtherPassed.IsChecked == true)
                    grdCustomerPassed.Visibility = Visibility.Visible;
                else
                    grdCustomerPassed.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Same toggle as rdbReturnOwnerPassed_Click_1, run when the other-party option itself is
        /// clicked.
        /// </summary>
        private void rdbReturnOtherPassed_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rdbReturnOtherPassed.IsChecked == true)
                    grdCustomerPassed.Visibility = Visibility.Visible;
                else
                    grdCustomerPassed.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Runs on every close, including Cancel and the title-bar button. Only when the first
        /// constructor supplied lstAll is each row written back by CheckID and the whole list
        /// published to ucCheck.lstStaticCheck.
        /// </summary>
        private void winAllOperationChecks_Closing_1(object sender, CancelEventArgs e)
        {
            try
            {
                if (lstAll != null)
                {
                    for (int j = 0; j < lstCheck.Count; j++)
                    {
                        for (int zz = 0; zz < lstAll.Count; zz++)
                        {
                            // For example, with lstAll ids [4, 7, 9] and lstCheck ids [7], only
                            // lstAll[1] is replaced by the edited row object.
                            if (lstCheck[j].CheckID == lstAll[zz].CheckID)
                            {
                                lstAll[zz] = lstCheck[j];
                                // Sets the index past the end to stop the inner loop, so only the
                                // first entry with a matching CheckID is replaced.
                                zz = lstAll.Count;
                            }
                        }

                    }
                    ucCheck.lstStaticCheck = lstAll;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When the chosen customer's currency differs from the cheques' currency (a null currency
        /// counts as 1), a warning is shown, but the float lists are still filled. CustomerCode is
        /// used without a null check, so a null value throws into the catch.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ucCustomer.CustomerCode.Customer_ID > 0 && (ucCustomer.CustomerCode.Currency_ID ?? 1) != CurrencyID)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectedPersonRegisteredWithChequeCurrencyMismatch", "واحد پولی شخص انتخاب شده با چک ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                }
                SetPrimeryFloatcodinglistCustomer(ucCustomer.CustomerCode.Customer_ID, null);
                stpFloatCoding.Visibility = Visibility.Visible;
                // A count of 1 means only the prompt item is present, so the float panel shown
                // above is hidden again.
                var list = SetFloatReferlist(ucCustomer.CustomerCode.Customer_Coding);
                cmbfloat.ItemsSource = list;
                cmbfloat.SelectedIndex = 0;
                if (list.Count() == 1)
                {
                    stpFloatCoding.Visibility = Visibility.Hidden;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns a prompt item with float code id 0 at index 0, followed by the coding's float
        /// references. Callers rely on Count() == 1 to mean there are no real codes. On error it
        /// returns null, and the callers' Count() then throws into their own catch.
        /// </summary>
        public List<csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                var lst = new List<csCodingfloatRefer>();
                lst.Add(new csCodingfloatRefer { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                lst.AddRange(new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());
                return lst;
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); return null; }
        }

        /// <summary>
        /// Passed-return version of cmbCustomer_DropDownClosed. It uses null-conditional access, so
        /// a null CustomerCode passes null on instead of throwing at the float calls.
        /// </summary>
        private void cmbCustomerPassed_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ucCustomerPassed.CustomerCode.Customer_ID > 0 && (ucCustomerPassed.CustomerCode.Currency_ID ?? 1) != CurrencyID)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectedPersonRegisteredWithChequeCurrencyMismatch", "واحد پولی شخص انتخاب شده با چک ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                }
                SetPrimeryFloatcodinglistCustomerPassed(ucCustomerPassed.CustomerCode?.Customer_ID, null);
                stpFloatCodingPassed.Visibility = Visibility.Visible;
                var list = SetFloatReferlist(ucCustomerPassed.CustomerCode?.Customer_Coding);
                cmbfloatPassed.ItemsSource = list;
                cmbfloatPassed.SelectedIndex = 0;
                if (list.Count() == 1)
                {
                    stpFloatCodingPassed.Visibility = Visibility.Hidden;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks the currency and fills the pay-cheque float list. When CustomerCode is null, the
        /// lifted comparison is false, so no warning appears.
        /// </summary>
        private void cmbCustomerPayCheck_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ucCustomerPayCheck.CustomerCode?.Customer_ID > 0 && (ucCustomerPayCheck.CustomerCode?.Currency_ID ?? 1) != CurrencyID)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectedPersonRegisteredWithChequeCurrencyMismatch", "واحد پولی شخص انتخاب شده با چک ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                }
                SetPrimeryFloatcodinglistPayCheck(ucCustomerPayCheck.CustomerCode?.Customer_ID, null);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A preview handler sees keys before the focused control does. KeyboardShortcut.getKey
        /// maps the key into the static KeyOperation, and Enter starts SaveOperation.
        /// </summary>
        private void winAllOperationChecks_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                if (KeyboardShortcut.KeyOperation == KeyOperationM.Enter)
                    SaveOperation();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only warns about a currency mismatch for the customer chosen in the stpAvarndeCheque
        /// panel. It loads no float codes.
        /// </summary>
        private void cmbCustomerAvarandeCheque_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ucCustomerAvarandeCheque.CustomerCode?.Customer_ID > 0 && (ucCustomerAvarandeCheque.CustomerCode?.Currency_ID ?? 1) != CurrencyID)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectedPersonRegisteredWithChequeCurrencyMismatch", "واحد پولی شخص انتخاب شده با چک ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
