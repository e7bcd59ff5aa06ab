/*
 * Lets a user enter a manual accounting voucher and save it as one document: grid rows of
 * accounts, each with a debit or a credit, plus a date, a description and attached files. The
 * constructors seed lstAccount and show the next document number. BeginningEdit opens the pickers
 * that fill a row, the key handlers move between cells, add rows and fill amounts, and
 * CellEditEnding divides shown amounts by Currencyfee into stored ones and refreshes the totals.
 * SaveDocument validates the voucher, splits the rows into debit and credit lists for
 * InsertDocumentDirect, then clears, closes or prints. Because lstAccount is a plain List edited
 * in place, handlers refresh the grid by rebinding ItemsSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using Stimulsoft.Report;
using AsanControls;
using System.IO;
using Design.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using DataBase.GetFromDatabase;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;
using SharedDLL.DocumentEngine;
using AccountingDataContext;
using System.Resources;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Register;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Project;
using Microsoft.Win32;
using Design.DefinitionsWindows.fld_Common;
using Microsoft.Windows.Controls;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{    
    /// <summary>
    /// Interaction logic for ucRegistrationAccountingRecords.xaml
    /// </summary>
    public partial class ucRegistrationAccountingRecords : UserControl
    {
        /// <summary>
        /// The parameterless constructor starts a fresh voucher. LoadPage adds one blank row, shows
        /// the next document number and puts the cursor in the first editable cell, and
        /// CheckMinDate then applies the earliest allowed date. Field initializers run before any
        /// constructor body, so lstAccount, LoadOperation and the other fields already exist when
        /// LoadPage uses them. SaveDocument also creates an instance this way for the new form it
        /// opens after save-and-print.
        /// </summary>
        public ucRegistrationAccountingRecords()
        {
            InitializeComponent();
            LoadPage();
            CheckMinDate();
        }
        /// <summary>
        /// Holds the panel handed to the DockPanel constructor; no other member in this file reads
        /// it.
        /// </summary>
        public DockPanel dkpMain;
        /// <summary>
        /// The list constructor, AddNewRow and btnCopyDocument_Click each replace this list
        /// outright. The float-selection and Space-key handlers read it directly, while
        /// SaveDocument goes through ItemsSource, so those handlers assume it is the list the grid
        /// is showing.
        /// </summary>
        List<AccontCoding> lstAccount = new List<AccontCoding>();
        /// <summary>
        /// Used only by GetIDCode to ask for the number the next document should get.
        /// </summary>
        GetDocumentAccountSaveAndLoad LoadOperation = new GetDocumentAccountSaveAndLoad();
        /// <summary>
        /// Chart-of-accounts source for the parent group titles looked up in BeginningEdit.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Cleared after the first grdMain_Loaded run. Later Loaded events, which WPF raises again
        /// when the element re-enters the visual tree, then keep the user's date and selection and
        /// only refocus the date picker.
        /// </summary>
        bool flagLoad = true;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Opens the control on rows that already exist. The caller's list becomes lstAccount and
        /// is bound directly, the totals are computed from it, and the copy button is hidden.
        /// Unlike the other constructors it does not call LoadPage, so no blank row is appended and
        /// the cursor is not moved into the grid. It repeats LoadPage's column-settings load and
        /// document-number display itself.
        /// </summary>
        public ucRegistrationAccountingRecords(List<AccontCoding> _lstAccount)
        {
            InitializeComponent();
            //******
            lstAccount = _lstAccount;
            grdAccountingDoc.ItemsSource = null;
            grdAccountingDoc.ItemsSource = lstAccount;
            calculateText();
            //******  حذف دکمه کپی سند  ******

            btnCopyDocument.Visibility = Visibility.Collapsed ;
            ClassSettings csclSetting = new ClassSettings();
            // The same 72 is passed wherever this grid's column layout is saved
            // (Expander_Collapsed_1 and a successful save), so load and save stay paired only
            // while these arguments match.
            csclSetting.LoadSettingsDataGrid(grdAccountingDoc.Columns.ToList(), 72, false);
            //******  نمایش شماره سند  ******
            txtNoDocuments.Text = GetIDCode().ToString("0.##");
            CheckMinDate();
        }

        /// <summary>
        /// Behaves like the parameterless constructor and also keeps the given panel in dkpMain.
        /// </summary>
        public ucRegistrationAccountingRecords(DockPanel _dkpMain)
        {            
            InitializeComponent();
            dkpMain = _dkpMain;
            LoadPage();
            CheckMinDate();
        }
        /// <summary>
        /// Runs on each Loaded event of the main grid. The first run fills the shortcut labels,
        /// sets the voucher date and selects the first row. The date comes from
        /// SharedClassStatic.OperationDatetime when that is set and from the current clock
        /// otherwise, which the later if/else decides. Every run ends by focusing the date picker.
        /// </summary>
        private void grdMain_Loaded(object sender, RoutedEventArgs e)
        {
            if (flagLoad)
            {
                if (SharedClassStatic.OperationDatetime != null)
                    dtpDateRegistrationAccountingRecords.SelectedDateTime = SharedClassStatic.OperationDatetime;

                shortcutKey();

                if (SharedClassStatic.OperationDatetime != null)
                    dtpDateRegistrationAccountingRecords.SelectedDateTime = SharedClassStatic.OperationDatetime;
                else
                    dtpDateRegistrationAccountingRecords.SelectedDateTime = DateTime.Now;
                grdAccountingDoc.SelectedIndex = 0;
                flagLoad = false;
            }

            dtpDateRegistrationAccountingRecords.Focus();
        }
        /// <summary>
        /// Copies the configured key names for save-next, save-close, save-print and close onto the
        /// button captions, so the labels match the keys that UserControl_KeyUp_1 resolves through
        /// KeyboardShortcut.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
            txbSavePrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
            txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
        }
        /// <summary>
        /// Prepares an empty row for entry: loads the stored column layout, shows the next document
        /// number, appends a new AccontCoding, binds and selects row 0. The last step is posted
        /// through the dispatcher because right after ItemsSource is set the grid has not yet
        /// generated its row containers. The queued action runs after that work and can then place
        /// the current cell on column 1 and enter edit mode.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                ClassSettings csclSetting = new ClassSettings();
                csclSetting.LoadSettingsDataGrid(grdAccountingDoc.Columns.ToList(), 72, false);
                //******  نمایش شماره سند  ******
                txtNoDocuments.Text = GetIDCode().ToString("0.##");

                AccontCoding acc = new AccontCoding();
                // Appends rather than replaces. SaveDocument clears the list before calling this
                // for save-and-next; otherwise the saved rows would stay above the new blank one.
                lstAccount.Add(acc);

                grdAccountingDoc.ItemsSource = lstAccount;
                grdAccountingDoc.SelectedIndex = 0;


                grdAccountingDoc.Focus();
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Columns[1] is the first column the user types into. Column 0 is also skipped
                    // by the Right-arrow handler, which stops at display index 1.
                    this.grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[1]);
                    this.grdAccountingDoc.Focus();
                    this.grdAccountingDoc.BeginEdit();
                }));
            }
            catch (Exception ex)
            {
                // A failure during setup is passed to ClassExceptions.exeption, and the control
                // stays open with whatever steps completed before it.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recomputes the three footer totals from the shown amounts (deptorAmountsShow and
        /// creditorAmountsShow), not from the currency-divided DeptorAmount and CreditorAmount. The
        /// difference box always shows the absolute gap: debits 1,500 and credits 1,200 show 1,500,
        /// 1,200 and 300, and the reverse also shows 300, so the box does not say which side is
        /// larger. When ItemsSource is null the boxes keep their previous text.
        /// </summary>
        private void calculateText()
        {
            try
            {
                decimal creditor = 0; decimal deptore = 0;

                if (grdAccountingDoc.ItemsSource != null)
                {
                    // If ItemsSource were another collection type, the as cast would give null,
                    // Sum would throw, and the handler below would report it with the totals left
                    // unchanged.
                    creditor = (grdAccountingDoc.ItemsSource as List<AccontCoding>).Sum(s => s.creditorAmountsShow);
                    deptore = (grdAccountingDoc.ItemsSource as List<AccontCoding>).Sum(s => s.deptorAmountsShow);
                    // The format "#,0.###" groups thousands and keeps up to three decimals, so
                    // 1234.5 shows as 1,234.5 and zero shows as 0.
                    txtTotalCredit.Text = creditor.ToString("#,0.###");
                    txtTotalDebt.Text = deptore.ToString("#,0.###");
                    if (creditor < deptore)
                    {
                        decimal Diffrence = deptore - creditor;
                        txtAccountDifferences.Text = Diffrence.ToString("#,0.###");
                    }
                    else
                    {
                        decimal Diffrence = creditor - deptore;
                        txtAccountDifferences.Text = Diffrence.ToString("#,0.###");
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Asks LoadOperation for the next document number, starting from 1 so that a failed lookup
        /// is reported and 1 is returned instead. Callers format the result with "0.##" (125 shows
        /// as 125). SaveDocument calls this again at save time rather than reusing the number
        /// displayed when the form opened.
        /// </summary>
        private decimal GetIDCode()
        {
            decimal idCode = 1;
            try
            {
                idCode = LoadOperation.Load_Accounting_Documents_Registeration(null);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return idCode;
        }
        /// <summary>
        /// Validates and saves the voucher, then finishes according to Type: 1 clears the form for
        /// the next voucher, 2 closes it, 3 closes it and prints with the report named by _Sender's
        /// Tag. The checks run in this order, and a failure returns before anything is written:
        /// user access, the optional future-date block, the optional earlier/later confirmation, a
        /// chosen date, an account on every row, an amount on every row, equal debit and credit
        /// totals, and the optional CheckMahiatDiffrence test.
        /// </summary>
        private void SaveDocument(int Type, object _Sender)
        {
            try
            {
                #region>>>>>****** بررسی دسترسی '=======  ثبت و صدور سند حسابداری =======' ******<<<<<
                // Without the CodingRegistrationAccountingOrder right nothing is checked or saved;
                // the user only sees the access message.
                if (!ClassSettings.CheckAccessUser((int)EnumAccessUser.CodingRegistrationAccountingOrder))
                {
                    AsanMessageBox.csAsanMessageBox.Show(
                    Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                   Lang.ChangLanguage("Header.Message", "پیام"),
                   MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
               
                #endregion
                #region>>>>>****** بررسی تاریح معامله از تاریح امروز ******<<<<<
                // With AccessFactorForTodaysOrder on, a date after the operation date (or after
                // today when SharedClassStatic.OperationDatetime is null) is refused outright.
                // Only the date part of the picker value is compared, so a later time on the same
                // day passes. A null picker value makes the lifted comparison false, so an empty
                // date falls through to the explicit check further down.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)ShareOptions.AccessFactorForTodaysOrder))
                {
                    if ((dtpDateRegistrationAccountingRecords.SelectedDateTime)?.Date > (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessDenaiToFactorFree", "تاریخ انتخابی از تاریخ امروز بزرگتر هست"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"),
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }

                // CheckDateRegistrationOperation asks instead of refusing: a later date and an
                // earlier date each get a Yes/No prompt, and No ends the save. The else belongs to
                // the inner date test, so both prompts sit under this option. A value equal to the
                // reference date gets no prompt.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)ShareOptions.CheckDateRegistrationOperation))
                    if ((dtpDateRegistrationAccountingRecords.SelectedDateTime)?.Date > (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                    {
                        if (
                    AsanMessageBox.csAsanMessageBox.Show(
                    Lang.ChangLanguage("Message.DateOfOrderIsBiggerThanToday", " تاریخ انتخابی از تاریخ امروز بزرگتر است. آیا ادامه می دهید؟"),
                    Lang.ChangLanguage("Message.Warning", "هشدار"),
                    MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                            return;
                    }

                    else if ((dtpDateRegistrationAccountingRecords.SelectedDateTime)?.Date < (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                    {
                        if (
                    AsanMessageBox.csAsanMessageBox.Show(
                    Lang.ChangLanguage("Message.DateOfOrderIsLessThanToday", "تاریخ انتخابی از تاریخ امروز کوچکتر است. آیا ادامه می دهید؟ "),
                    Lang.ChangLanguage("Message.Warning", "هشدار"),
                    MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                        {
                            return;
                        }
                    }

                #endregion
                #region >>>>>****** ثبت سند حسابداری ******<<<<<
                // The save path runs only when the grid has rows; with none, SaveDocument returns
                // silently after the date checks.
                if (grdAccountingDoc.Items.Count > 0)
                {
                    calculateText();
                    // These two lists carry the debit and credit rows separately to
                    // CodingMahiatDiffrence and InsertDocumentDirect.
                    List<RowDoc> drDebtor = new List<RowDoc>();
                    List<RowDoc> drCreditor = new List<RowDoc>();
                    DateTime? d;
                    // This local shadows the field of the same name and is whatever list the grid
                    // currently shows. The validations and the Clear calls after a successful save
                    // work on it.
                    List<AccontCoding> lstAccount = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                    decimal IDCode = 0;
                    d = dtpDateRegistrationAccountingRecords.SelectedDateTime;
                    if (d == null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(
                          Lang.ChangLanguage("Message.EnterDateDocument", "لطفاً تاریخ سند را وارد کنید"),
                          Lang.ChangLanguage("Message.Error", "خطا"),
                          MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // The data context is opened only to resolve customers for rows that carry
                    // none, and it is disposed before validation starts.
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        foreach (var item in grdAccountingDoc.Items)
                        {
                            // A row's own CustomerID is used when set. Otherwise the first
                            // customer whose Customer_Coding equals the row's Coding and whose
                            // Customer_Recycle is false or null is taken. With no match the RowDoc
                            // gets a null Customer_ID.
                            int? CustomerID = (item as AccontCoding).CustomerID ?? db.Customers.Where(p => p.Customer_Coding == (item as AccontCoding).Coding && (p.Customer_Recycle == false || p.Customer_Recycle == null))
                                .FirstOrDefault()?.Customer_ID;
                            // A row goes to the debit list when its shown debit is non-zero, and
                            // otherwise to the credit list when its shown credit is non-zero. A
                            // row with both zero is left out of both lists. If both sides were
                            // set, only the debit would be taken; BeginningEdit refuses to open
                            // one side while the other holds an amount.
                            if ((item as AccontCoding).deptorAmountsShow != 0)
                            {
                                // The stored amount is the shown amount divided by the row's fee,
                                // with a missing fee counting as 1. For example, a shown 300,000
                                // at a fee of 60,000 is stored as 5 with DebtorAmountShow 300,000,
                                // and the unused side gets zero in both fields. FloatID falls back
                                // to 0 when no float entry is selected.
                                drDebtor.Add(new RowDoc
                                {
                                    AccDocumentID = null,
                                    CodingID = (item as AccontCoding).Coding,
                                    Description = (item as AccontCoding).Description,
                                    Row = (item as AccontCoding).Row,
                                    DebtorAmount = (item as AccontCoding).deptorAmountsShow / ((item as AccontCoding).Currencyfee ?? 1),
                                    DebtorAmountShow = (item as AccontCoding).deptorAmountsShow,
                                    CreditorAmount = 0,
                                    CreditorAmountShow = 0,
                                    Count = 0,
                                    CurrencyID = (item as AccontCoding).CurrencyID ?? 0,
                                    Currencyfee = (item as AccontCoding).Currencyfee ?? 1,
                                    FloatID = (item as AccontCoding).SelectedFloat?.CodingfloatRefer_floatCodeID ?? 0,
                                    Customer_ID = CustomerID

                                });
                            }
                            else if ((item as AccontCoding).creditorAmountsShow != 0)
                            {
                                // Mirror of the debit row: CreditorAmount is creditorAmountsShow
                                // divided by Currencyfee, or by 1 when no fee is set.
                                drCreditor.Add(new RowDoc
                                {
                                    AccDocumentID = null,
                                    CodingID = (item as AccontCoding).Coding,
                                    Description = (item as AccontCoding).Description,
                                    Row = (item as AccontCoding).Row,
                                    CreditorAmountShow = (item as AccontCoding).creditorAmountsShow,
                                    DebtorAmountShow = 0,
                                    DebtorAmount = 0,
                                    CreditorAmount = (item as AccontCoding).creditorAmountsShow / ((item as AccontCoding).Currencyfee ?? 1),
                                    Count = 0,
                                    CurrencyID = (item as AccontCoding).CurrencyID ?? 0,
                                    Currencyfee = (item as AccontCoding).Currencyfee ?? 1,
                                    FloatID = (item as AccontCoding).SelectedFloat?.CodingfloatRefer_floatCodeID ?? 0,
                                    Customer_ID = CustomerID
                                });
                            }
                        }
                    }
                    // These checks come after the rows are built, so the lists above are discarded
                    // on each of these returns. A row whose CodingID is 0, such as a trailing row
                    // the Escape handler would remove, blocks the save until it is filled in or
                    // deleted.
                    if (lstAccount.Any(a => a.CodingID == 0))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.AccountNameDescriptionYourAccountFillAll", "نام حساب / شرح حساب را در تمامی ردیف ها پر کنید"),
                            Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // Tests the stored amounts rather than the shown ones: a row counts as empty
                    // when both DeptorAmount and CreditorAmount are zero.
                    if (lstAccount.Any(a => a.DeptorAmount == 0 && a.CreditorAmount == 0))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.ForRegisterDocEnterAmount", "برای ثبت سند باید یکی از مبالغ بدهکار یا بستانکار پر شود"),
                            Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // Balance is tested on shown amounts. Debits of 1,000 and 500 against one
                    // credit of 1,500 pass, while 1,500 against 1,499 stops here with the
                    // difference message.
                    if (lstAccount.Sum(s => s.deptorAmountsShow) != lstAccount.Sum(s => s.creditorAmountsShow))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.BetweenDebtorAndCreditorAccountsBeZero", "اختلاف حساب بدهکار و بستانکار باید صفر باشد"),
                            Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    else
                    {

                        // This freshly fetched number, not the one displayed in txtNoDocuments, is
                        // what gets stored, logged and shown in the confirmation.
                        IDCode = GetIDCode();
                        // Starts at 1 and is replaced by the project the user picks when
                        // ProjectDelineation is on. The same value goes into the header and is
                        // passed as the last argument of InsertDocumentDirect.
                        int DocTypeID = 1;//سند عادی/موقت

                        if ((new SharedDLL.fld_ControlClass.classes.ClassUserOptions()).CheckOption_BooleanValue((int)ShareOptions.ProjectDelineation))
                        {
                            DocTypeID = (new csDefinitProject()).SelectProject(true, null);

                        }

                        int ID;
                        AccountingDocument AccDoc = new AccountingDocument();
                        // The header gets the document date from the picker, which the null check
                        // above guarantees, and the current clock as its set time. The number and
                        // description travel as separate arguments to InsertDocumentDirect.
                        AccDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        AccDoc.AccountingDocument_ReferID = 0;
                        AccDoc.AccountingDocument_DocumentType = DocTypeID;
                        AccDoc.AccountingDocument_DateDoc = (dtpDateRegistrationAccountingRecords.SelectedDateTime).Value;
                        AccDoc.AccountingDocument_DateSet = DateTime.Now;
                        AccDoc.AccountingDocument_Recycle = false;
                        //******  بررسی تساوی حساب های هزینه در حالت تفصیلی  ******
                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)ShareOptions.CheckMahiatDiffrence))
                        {
                            // With CheckMahiatDiffrence on, a false result from
                            // CodingMahiatDiffrence ends the save without any message from this
                            // method.
                            if (!new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().CodingMahiatDiffrence(drDebtor, drCreditor))
                                return;
                        }

                        //******  ثبت سند مستقیم  ******
                        DocumentEngin1 dc = new DocumentEngin1();
                        // A result above zero means the document was saved, and ID then holds the
                        // key used for the attachments, the log, the confirmation and printing.
                        // The call also receives both row lists, the fresh IDCode, the document
                        // date, the current time, the header description and DocTypeID.
                        decimal res = dc.InsertDocumentDirect(AccDoc, drDebtor, drCreditor, 0, null, IDCode, dtpDateRegistrationAccountingRecords.SelectedDateTime.Value, DateTime.Now, txtDescription.Text, out ID, null, DocTypeID);
                        if (res > 0)
                        {

                            // ذخیره تنظیمات دیتاگرید
                            new DataBase.ClassSettings().SaveSettingsDataGrid(grdAccountingDoc.Columns.ToList(), 72);

                            //****ذخیره فایل ضمیمه شده بر روی سند حسابداری****
                            new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().SaveFileAttachment(lstFile, ID, 0);

                            //****ذخیره ایجاد نامه حسابداری  شده****
                            new ClassSettings().SaveLog((int)DocumentType.CodingRegistrationAccountingOrder, ID, IDCode);
                            // The confirmation lists a single entry that pairs the document number
                            // with its ID.
                            List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> lstCheck = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();
                            SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting documnet = new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting();

                            //شماره سند
                            documnet.AccountingNumber = IDCode;
                            // عنوان سند حسابداری
                            documnet.Title = "شماره سند حسابداری";
                            documnet.AccountingID = ID;
                            lstCheck.Add(documnet);
                            // The header reads as the open form's title, the number text, the
                            // number and the recorded text. The format "#.##" prints 125 as 125
                            // and 12.5 as 12.5.
                            string Header = Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text + " " + Lang.ChangLanguage("Message.TheNumber", "به شماره") +" "+ IDCode.ToString("#.##") + " "+ Lang.ChangLanguage("Message.WasRecorded", "ثبت شد");
                            DefinitionsWindows.fld_Common.winShowMessageAccounting frm = new DefinitionsWindows.fld_Common.winShowMessageAccounting(lstCheck, Header);
                            // ShowDialog blocks, so the reset, close or print below happens only
                            // after the user closes the confirmation.
                            frm.ShowDialog();

                            // Type 1 comes from save-next, 2 from save-close and 3 from a print
                            // button. Any other value saves and leaves the form as it is.
                            switch (Type)
                            {
                                //عملیات ذخیره و بعدی
                                case 1:
                                    // Clears the header description and totals, and unbinds the
                                    // grid before the list is emptied. LoadPage then appends one
                                    // blank row, shows a new number and rebinds, and the
                                    // attachment list is emptied so the next voucher starts
                                    // without files.
                                    txtDescription.Text = "";
                                    txtAccountDifferences.Text = txtTotalCredit.Text = txtTotalDebt.Text = "0";
                                    UpdateLayoutDataGrid();
                                    lstAccount.Clear();
                                    LoadPage();

                                    //الدجه جدید
                                    lstFile.Clear();
                                    break;
                                //عملیات ذخیره و بستن
                                case 2:
                                    lstAccount.Clear();
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                                    break;
                                //عملیات ذخیره و چاپ
                                case 3:
                                    // The form is closed before printing. Unless
                                    // NotStatusCreateNewForm is set, a fresh parameterless
                                    // instance is opened in its place. Printing then reads
                                    // _Sender's Tag as the report file name, so _Sender is
                                    // expected to be one of the print buttons wired in
                                    // splbtnPrint_Loaded_1.
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this, false);
                                    if (!new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)ShareOptions.NotStatusCreateNewForm))
                                    {
                                        ucRegistrationAccountingRecords frm1 = new ucRegistrationAccountingRecords();
                                        Classes.StaticVariable.mainWindows.openWindowModel(frm1);
                                    }
                                    PrintDocument((_Sender as System.Windows.Controls.Button).Tag.ToString(), ID);
                                    lstAccount.Clear();
                                    break;
                            }
                        }
                        else
                        {
                            // Zero and negative results mean nothing was saved. The results -5 and
                            // -25 get their own messages, and any other value shows a general
                            // not-saved message. The rows stay in the grid so the user can correct
                            // them and try again.
                            if (res == -5)
                            {
                                AsanMessageBox.csAsanMessageBox.Show(
                                    Lang.ChangLanguage("Message.AccessUser", "سند قبلا ویرایش گردیده"),
                                    Lang.ChangLanguage("Header.Message", "خطا"),
                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                            }
                            else if (res == -25)
                            {

                                AsanMessageBox.csAsanMessageBox.Show(
                                    Lang.ChangLanguage("Message.AccessUser", "حسابهای زیر گروه کدینگ انتظامی باید بدهکار و بستانکار برابر باشند"),
                                    Lang.ChangLanguage("Header.Message", "خطا"),
                                    MessageBoxButton.OK, MessageBoxImage.Hand);


                            }
                            else
                            {
                                AsanMessageBox.csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.AccessUser", "سند ثبت نشد"),
                                Lang.ChangLanguage("Header.Message", "خطا"),
                                MessageBoxButton.OK, MessageBoxImage.Hand);
                            }

                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Reports any exception in the save. One raised after InsertDocumentDirect
                // succeeded, for example while saving attachments or the log, leaves the document
                // already stored.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// changeFocuse moves keyboard focus on first, so an open cell edit is left before
        /// SaveDocument reads the rows.
        /// </summary>
        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            changeFocuse();
            SaveDocument(1, sender);
        }

        /// <summary>
        /// Closes without a prompt, unlike the Close shortcut in UserControl_KeyUp_1, which asks
        /// first when a row has an account.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
        }

        /// <summary>
        /// Same as save-next, except that SaveDocument closes the form on success.
        /// </summary>
        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            changeFocuse();
            SaveDocument(2, sender);
        }
        /// <summary>
        /// Uses the grid's BeginningEdit to launch pickers. Entering the title or coding cell opens
        /// the account search. Entering the float-code or customer-code cell opens the customer
        /// search limited to the row's account. Entering debit or credit is cancelled when the
        /// row's other side already has an amount. Picker results are written into the row at
        /// myIndex, the grid is rebound so it shows them, and focus moves to the debit cell.
        /// </summary>
        private void grdAccountingDoc_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        //=========================================================================================================================
        {
            // The value 1 becomes the currency fee and price of a newly chosen account.
            int col = 1;
            int myIndex = grdAccountingDoc.SelectedIndex;
            try
            {   
               
                #region Search Cod
                if (e.Column == colTitle || e.Column == colCoding)
                {
                    // The dialog is modal, and frm.AccountCoding is read afterwards whether or not
                    // the user chose anything. An ID of 0 or less is taken as no choice.
                    winSearcheAccountName frm = new winSearcheAccountName();
                    frm.ShowDialog();

                    //در صورت وجود این کد در کد های اصلی اخطار داده شود
                    var res = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().GetCodingInCodeConfig(frm.AccountCoding.Coding);
                    // An account already used among the main codes is rejected with a warning
                    // before the row is touched, so the row keeps its previous account and
                    // customer.
                    if (res)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(
                               Lang.ChangLanguage("Message.AccessUser", "این کد در قسمت کدهای اصلی استفاده شده است. از این کدینگ در منوی ثبت عملیات استفاده کنید"),
                               Lang.ChangLanguage("Header.Message", "هشدار"),
                               MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }



                    SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid dataC = new csSettDevGrid();
                    // Stores the search window's final width and height under 104; Convert.ToInt32
                    // rounds the double sizes to whole numbers.
                    dataC.SaveGridSettingWindow(Convert.ToInt32(frm.Width), Convert.ToInt32(frm.Height), 104);//05/07/2107 شماره کشویی برای ذخیره تغییرات در فرم کوچک کردن برای نمایش و ویرایش حساب ها


                    (grdAccountingDoc.Items[myIndex] as AccontCoding).PrimeryFloatCoding_Title = "";
                    (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerID = null;
                    (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerCode = 0;

                    // The customer fields just cleared belonged to the previous account, so they
                    // are emptied even when no new account is chosen. On a valid pick the row
                    // takes the account's title, customer code, ID, coding and currency, and its
                    // fee and price reset to 1. The float list is reloaded for the new coding, and
                    // any earlier float choice is replaced by an empty selection.
                    if (frm.AccountCoding.ID > 0)
                    {   //******  تغییر فوکوس پس از انتخاب کد  ******
                        if (grdAccountingDoc.SelectedIndex == -1)
                            grdAccountingDoc.SelectedIndex = 0;

                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CodingAccont = frm.AccountCoding.Title;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerCode = frm.AccountCoding.Customer_CustomerCode;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CodingID = frm.AccountCoding.ID ?? 0;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).Coding = frm.AccountCoding.Coding;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyID = frm.AccountCoding.CurrencyID;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyName = frm.AccountCoding.CurrencyName;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).Currencyfee = col;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyPrice = col;



                        (grdAccountingDoc.Items[myIndex] as AccontCoding).lstFloat = new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(frm.AccountCoding.Coding);
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).FloatID = null;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).FloatTitle = "";
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).SelectedFloat = new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer();

                        #region پیدا کردن گروه مربوط به حساب والد
                        // Fills the hierarchy titles from prefixes of the parent code: 1 digit for
                        // groupAccount, then 3, 5, 10 and 14 for Kol, Moein, Tafzili1 and
                        // Tafzili2. A level longer than the parent code takes the chosen account's
                        // own title when its code has exactly that length, and is empty otherwise.
                        // For example, parent 110 with account 11001 gives groupAccount the title
                        // of code 1, Kol the title of 110, Moein the account's own title, and
                        // Tafzili1 and Tafzili2 empty. Each length test keeps Substring inside the
                        // string.
                        if (frm.AccountCoding.Parent > 0 && frm.AccountCoding.Parent != null)
                        {
                            string parentcode = frm.AccountCoding.Parent.ToString();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).groupAccount = reposit.GetCoding().Where(w => !w.Coding_Recycle && w.Coding_Coding.ToString() == parentcode.Substring(0, 1)).Select(s => s.Coding_Title).FirstOrDefault();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Kol = parentcode.Length < 3 ? (frm.AccountCoding.Coding.ToString().Length == 3 ? frm.AccountCoding.Title : "") : reposit.GetCoding().Where(w => !w.Coding_Recycle && w.Coding_Coding.ToString() == parentcode.Substring(0, 3)).Select(s => s.Coding_Title).FirstOrDefault();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Moein = parentcode.Length < 5 ? (frm.AccountCoding.Coding.ToString().Length == 5 ? frm.AccountCoding.Title : "") : reposit.GetCoding().Where(w => !w.Coding_Recycle && w.Coding_Coding.ToString() == parentcode.Substring(0, 5)).Select(s => s.Coding_Title).FirstOrDefault();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Tafzili1 = parentcode.Length < 10 ? (frm.AccountCoding.Coding.ToString().Length == 10 ? frm.AccountCoding.Title : "") : reposit.GetCoding().Where(w => !w.Coding_Recycle && w.Coding_Coding.ToString() == parentcode.Substring(0, 10)).Select(s => s.Coding_Title).FirstOrDefault();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Tafzili2 = parentcode.Length < 14 ? (frm.AccountCoding.Coding.ToString().Length == 14 ? frm.AccountCoding.Title : "") : reposit.GetCoding().Where(w => !w.Coding_Recycle && w.Coding_Coding.ToString() == parentcode.Substring(0, 14)).Select(s => s.Coding_Title).FirstOrDefault();
                        }
                        #endregion
                        #region سند هوشمند

                        // With the SuggestZeroAccount setting on, the account's Remained balance
                        // is offered as the row's amount. A positive remainder fills the credit
                        // side and a negative one the debit side, both as absolute values, so
                        // Remained -2,500 gives a debit of 2,500. Zero or null fills nothing. Any
                        // error in this block is swallowed, so the account pick still completes.
                        try
                        {
                            ClassSettings cs = new ClassSettings();
                            SettingsGeneral sSG = cs.GetGeneralSetting((int)EnumGeneralSetting.SuggestZeroAccount);
                            if (sSG != null && sSG.SettingsGeneral_boolValue == true)
                            {
                                if (frm.AccountCoding.Remained > 0)
                                {
                                    (grdAccountingDoc.Items[myIndex] as AccontCoding).CreditorAmount = Math.Abs(frm.AccountCoding.Remained ?? 0);
                                    (grdAccountingDoc.Items[myIndex] as AccontCoding).creditorAmountsShow = Math.Abs(frm.AccountCoding.Remained ?? 0);
                                }
                                else if (frm.AccountCoding.Remained < 0)
                                {
                                    (grdAccountingDoc.Items[myIndex] as AccontCoding).DeptorAmount = Math.Abs(frm.AccountCoding.Remained ?? 0);
                                    (grdAccountingDoc.Items[myIndex] as AccontCoding).deptorAmountsShow = Math.Abs(frm.AccountCoding.Remained ?? 0);
                                }
                            }
                        }
                        catch { }
                        #endregion
                        

                        // Rebinding makes the grid read the changed row fields again. The list is
                        // held in ItemSource while UpdateLayoutDataGrid detaches it and is
                        // reattached straight after.
                        var ItemSource = grdAccountingDoc.ItemsSource;
                        UpdateLayoutDataGrid();
                        grdAccountingDoc.ItemsSource = ItemSource;
                        grdAccountingDoc.SelectedIndex = myIndex;
                        // Posted to the dispatcher so the cell change happens after the grid
                        // regenerates its rows for the rebind. The user lands in the same row's
                        // debit cell, ready to type an amount.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myIndex], colBed);
                            this.grdAccountingDoc.Focus();
                            this.grdAccountingDoc.BeginEdit();
                        }));

                    }
                    else
                    {
                        //******  تغییر فوکوس پس از انتخاب کد  ******
                        if (grdAccountingDoc.SelectedIndex == -1)
                            grdAccountingDoc.SelectedIndex = 0;


                        // Without a pick the row keeps its old account, with only the customer
                        // fields cleared, and focus still moves to the debit cell.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myIndex], colBed);
                            this.grdAccountingDoc.Focus();
                            this.grdAccountingDoc.BeginEdit();
                        }));

                    }
                }
                #endregion
                #region Search float Code
                else if (e.Column == colPrimeryFloatCoding || e.Column == colCustomerCode)
                {
                    // Customer search needs an account first; a row whose Coding is zero or less
                    // ignores the click.
                    if ((grdAccountingDoc.Items[myIndex] as AccontCoding).Coding <= 0)
                    {
                        return;
                    }
                    DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer frm = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer(false);
                    // The search is seeded with the row's Coding and run before the dialog opens,
                    // so the list is already filtered when it appears.
                    frm.ucCustomer.PrimeryFloatCoding = (grdAccountingDoc.Items[myIndex] as AccontCoding).Coding;
                    frm.ucCustomer.SearchCustomer();
                    frm.ShowDialog();

                    // A Customer_ID above zero fills the row's customer name, ID and code.
                    // Anything else clears all three, so cancelling the search removes a customer
                    // picked earlier.
                    if (frm.ucCustomer.CustomerCode.Customer_ID > 0)
                    {
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).PrimeryFloatCoding_Title = frm.ucCustomer.CustomerCode.NameFamily;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerID = frm.ucCustomer.CustomerCode.Customer_ID;

                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerCode = frm.ucCustomer.CustomerCode.Code;

                        // Same rebind as after an account pick, restoring the selection from the
                        // SelectedIndex read before unbinding.
                        var ItemSource = grdAccountingDoc.ItemsSource;
                        int SelectedIndex = grdAccountingDoc.SelectedIndex;
                        UpdateLayoutDataGrid();
                        grdAccountingDoc.ItemsSource = ItemSource;
                        grdAccountingDoc.SelectedIndex = SelectedIndex;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myIndex], colBed);
                            this.grdAccountingDoc.Focus();
                            this.grdAccountingDoc.BeginEdit();
                        }));

                    }
                    else
                    {
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).PrimeryFloatCoding_Title = "";
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerID = null;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerCode = null;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myIndex], colBed);
                            this.grdAccountingDoc.Focus();
                            this.grdAccountingDoc.BeginEdit();
                        }));
                    }

                }
                #endregion
                #region بدهکار و بستانکار
                else if (e.Column == colBed)
                {
                    //******  چنانچه در ستون بستانکار مبلغ ثبت شده باشد ویرایش ستون بدهکار لغو می شود  ******
                    if ((grdAccountingDoc.Items[myIndex] as AccontCoding).creditorAmountsShow > 0)
                    {
                        e.Cancel = true;
                    }
                }
                else if (e.Column == colBes)
                {
                    // The credit cell cannot be edited while the row's shown debit is above zero,
                    // so each row keeps a single side.
                    if ((grdAccountingDoc.Items[myIndex] as AccontCoding).deptorAmountsShow > 0)
                    {
                        e.Cancel = true;
                    }
                }
                #endregion
            }
            //===================================================================================================================
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// When the float list appears it takes focus. If the grid has a selected row with a float
        /// choice set, that entry is preselected; otherwise the first entry is. An empty list gets
        /// no selection.
        /// </summary>
        private void lsvFloat_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    //******  چنانچه برای کدینگ شناور مقداری قبلا انتخاب شده باشد لیست کدینگ در آن موقعیت قرار می گیرد  ******
                    if (grdAccountingDoc.SelectedIndex > -1 && (grdAccountingDoc.SelectedItem as AccontCoding).SelectedFloat != null)
                    {
                        (sender as ListView).SelectedItem = (grdAccountingDoc.SelectedItem as AccontCoding).SelectedFloat;
                    }
                    else//******  در غیر این صورت فوکوس به اولین کدینگ شناور داده می شود  ******
                        (sender as ListView).SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the picked float's ID and title into the grid's selected row. The loop walks
        /// lstAccount and acts only at the index equal to SelectedIndex, so it depends on
        /// lstAccount being the list shown in the grid. A selection of -1 writes nothing.
        /// </summary>
        private void lsvFloat_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstAccount.Count; i++)
                    {
                        if (grdAccountingDoc.SelectedIndex == i)
                        {
                            lstAccount[i].FloatID = (((sender as ListView).SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID);
                            lstAccount[i].FloatTitle = (((sender as ListView).SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle);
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
        /// Opens the drop-down as soon as the combo box loads, so the float choices show without an
        /// extra click.
        /// </summary>
        private void cmbfloatCode_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Appends a blank row and starts editing it. Nothing is added when the selected row has
        /// zero on both stored sides, a null CodingAccont or CodingID 0. The Enter handler calls
        /// this only when the last row is selected, so SelectedIndex + 1 is the new row. lstAccount
        /// is first taken from ItemsSource so the field follows whatever list the grid shows.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                lstAccount = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                //اگر مبلغ بدهکار یا بستانکار عدد صفر بود سطر جدید اضافه نشود
                if ((grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount == 0
                    && (grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount == 0)
                    return;
                //اگر نام حساب خالی باشد سطر جدید ایجاد نشود
                if ((grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont == null)
                    return;
                //اگر کد شناسه حساب خالی بود سطر جدید ایجاد نشود
                if ((grdAccountingDoc.SelectedItem as AccontCoding).CodingID == 0)
                    return;

                AccontCoding ItmAccount = new AccontCoding();

                lstAccount.Add(ItmAccount);

                //******  تخصیص لیست حساب ها در دیتاگرید  ******
                int intSelectedIndex = grdAccountingDoc.SelectedIndex + 1;

                // The null step is needed because ItemsSource already holds this same list, and
                // assigning an equal value to a dependency property raises no change, so the grid
                // would not show the new row.
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = lstAccount;


                grdAccountingDoc.Focus();
                //******  تعیین موقعیت فوکوس  ******
                grdAccountingDoc.SelectedIndex = intSelectedIndex;
                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[1]);
                //******  فوکوس دیتاگرید  ******
                grdAccountingDoc.Focus();
                //******  BeginEdit()  ******
                grdAccountingDoc.BeginEdit();
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Escape removes the last row only when its CodingID is 0 and at least one other row
        /// remains, so this never empties the grid. The selection then moves to the new last row.
        /// </summary>
        private void grdAccountingDoc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    //******  حذف آخرین ردیف غیر ازچندین حالت در صورت فشردن کلید طراز  ******
                    if (grdAccountingDoc.Items.Count > 1 && (grdAccountingDoc.Items[grdAccountingDoc.Items.Count - 1] as AccontCoding).CodingID == 0)
                    {
                        List<AccontCoding> lstAccontCoding = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                        lstAccontCoding.Remove(lstAccontCoding[lstAccontCoding.Count - 1]);
                        UpdateLayoutDataGrid();
                        grdAccountingDoc.ItemsSource = lstAccontCoding;
                        grdAccountingDoc.SelectedIndex = grdAccountingDoc.Items.Count - 1;
                        grdAccountingDoc.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// After a cell edit, derives the current row's stored amounts from its shown ones. A zero
        /// shown side zeroes its stored side. A positive shown side is divided by Currencyfee (1
        /// when unset), and the other stored side is set to zero. If both shown sides were
        /// positive, the credit test runs last and leaves only CreditorAmount set. Totals are
        /// refreshed only after edits in the debit or credit column.
        /// </summary>
        private void grdAccountingDoc_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdAccountingDoc.SelectedIndex > -1)
                {

                    // The calculation works on the current cell's item; a null CurrentItem ends it
                    // before anything changes.
                    if (grdAccountingDoc.CurrentItem == null)
                    {
                        return;
                    }
                    AccontCoding acoTemp = grdAccountingDoc.CurrentCell.Item as AccontCoding;
                    //******بدهکار مقادیر فعلی  ******

                    if (acoTemp.creditorAmountsShow == 0) acoTemp.CreditorAmount = 0;
                    if (acoTemp.deptorAmountsShow == 0) acoTemp.DeptorAmount = 0;

                    if (acoTemp.deptorAmountsShow > 0)
                    {
                        // An unset Currencyfee counts as 1, so the amount is kept as shown. For
                        // example, 500000 / 50000 gives 10, and 500000 with no fee stays 500000.
                        acoTemp.DeptorAmount = acoTemp.deptorAmountsShow / (acoTemp.Currencyfee ?? 1);
                        acoTemp.CreditorAmount = 0;
                    }
                    if (acoTemp.creditorAmountsShow > 0)
                    {
                        //******  در بستانکار مقادیر واقعی بصورت ارزی است  ******
                        acoTemp.CreditorAmount = acoTemp.creditorAmountsShow / (acoTemp.Currencyfee ?? 1);
                        acoTemp.DeptorAmount = 0;
                    }
                    if (e.Column == colBed || e.Column == colBes)
                        calculateText();
                }
                else
                {
                    // Without a selected row the edit only resets IsPageUpOrDown.
                    IsPageUpOrDown = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Translates the released key through KeyboardShortcut and runs the matching action;
        /// operations not listed do nothing here. Save-next and save-close are called with a null
        /// sender, which SaveDocument tolerates because it reads _Sender only for Type 3.
        /// Save-print goes through splbtnPrint_Click_1, which supplies a real print button.
        /// </summary>
        private void UserControl_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);               
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SavePrint://چاپ
                        splbtnPrint_Click_1(sender, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveNext://ذخیره و بعدی
                        btnSaveNext_Click(null, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveClose://ذخیره و بستن
                        btnSaveClose_Click(null, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Close://بستن
                        // Closing asks for confirmation only when some row has a Coding above
                        // zero; an untouched form closes at once.
                        var fdsfs = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                        if (fdsfs.Any(y => y.Coding > 0))
                        {
                            if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                            {
                                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSavePrint_Click(object sender, RoutedEventArgs e)
        {
            changeFocuse();
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order from whichever UIElement holds it.
        /// When the focused element is not a UIElement, or nothing has focus, nothing happens.
        /// </summary>
        private void changeFocuse()
        {
            TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
            UIElement a = Keyboard.FocusedElement as UIElement;
            if (a != null)
            {
                a.MoveFocus(request);
            }
        }

        /// <summary>
        /// Prints a saved document after checking the ViewAccountingOrder right, then logs the view
        /// with the value AccountingDocumentPrint returns, or 0 when it returns null. FileName
        /// picks the report file and idDocument the document.
        /// </summary>
        private void PrintDocument(string FileName, int idDocument)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser((int)EnumAccessUser.ViewAccountingOrder))
                {
                    AsanMessageBox.csAsanMessageBox.Show(
                    Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                   Lang.ChangLanguage("Header.Message", "پیام"),
                   MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                decimal IDCode = 0;

                IDCode = new Report.fld_Report.csPrintPrepare().AccountingDocumentPrint(idDocument, 0, FileName, SharedClassStatic.USID, "سند حسابداری", false, false) ?? 0;
                #region ثبت لاگ چاپ سند حسابداری
                new ClassSettings().SaveLog((int)DocumentType.ViewAccountingOrder, idDocument, IDCode); 
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //***********************************************************************************************************
        private System.Drawing.Image LoadImage(Binary image)
        {
            // Copies the stored bytes into a memory stream and builds a System.Drawing image from
            // it; a null Binary returns null.
            if (image != null)
            {
                byte[] data = image.ToArray();

                System.Drawing.Image img;
                //*******************************
                MemoryStream memoryStream = new MemoryStream();

                memoryStream.Write(data, 0, data.Length);

                img = System.Drawing.Image.FromStream(memoryStream);

                return img;
            }
            else
                return null;
        }
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print list is built.
        /// </summary>
        int atf = 3;
        /// <summary>
        /// Files attached to the voucher. The attachment dialog replaces this list, a successful
        /// save stores it against the new document ID, and save-next clears it.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();
        /// <summary>
        /// The dialog starts from the current list, and its lstFileAttach becomes the new list, so
        /// removals made in the dialog take effect. The tooltip then states the file count.
        /// </summary>
        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DefinitionsWindows.winFileAttachment window = new DefinitionsWindows.winFileAttachment(lstFile);
                window.ShowDialog();
                lstFile = window.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //***********************************************************************************************************
        private void UpdateLayoutDataGrid()
        {
            // Commits any open edit so typed values reach the row, cancels whatever could not
            // commit so the grid leaves edit mode, then detaches the list. Every caller here sets
            // ItemsSource again afterwards, either directly or through LoadPage.
            grdAccountingDoc.CommitEdit();
            grdAccountingDoc.CancelEdit();
            grdAccountingDoc.ItemsSource = null;
        }
        /// <summary>
        /// Saves the column layout under the same 72 used when loading it, each time the expander
        /// collapses.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            ClassSettings csclSetting = new ClassSettings();
            csclSetting.SaveSettingsDataGrid(grdAccountingDoc.Columns.ToList(), 72);
        }
        /// <summary>
        /// Rebuilds the print drop-down on each load. The panel is cleared first so repeated loads
        /// do not stack buttons. One button per report file from GetPrintFile is added, and each
        /// button's click saves with Type 3, passing the button itself as the sender.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> lstReportFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstReportFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucRegistrationAccountingRecords_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// A print button saves with Type 3; SaveDocument prints only after the save succeeds.
        /// </summary>
        private void ucRegistrationAccountingRecords_Click(object sender, RoutedEventArgs e)
        {
            SaveDocument(3, sender);
        }
        /// <summary>
        /// The split button's main part uses the first report in its drop-down, and does nothing
        /// when the drop-down has no buttons. DropDownContent is expected to be the StackPanel the
        /// loader fills.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button Bt = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucRegistrationAccountingRecords_Click(Bt, null);
            }
        }

        /// <summary>
        /// Drives keyboard entry in the grid. Enter moves to the next column or row and can add a
        /// row at the end. Right moves back one column. Add multiplies the current amount by 1,000.
        /// Space fills the balancing amount. A digit on a foreign-currency amount opens currency
        /// entry. PageUp and PageDown open the description dictionaries. Cell moves are posted to
        /// the dispatcher so they run after the grid finishes with the key.
        /// </summary>
        private void grdAccountingDoc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Here 1 is the fee and price a row is reset to when the currency dialog reports
            // isTaseir.
            int col = 1;
            try
            {
                // Cleared on every key, so only a PageDown in the description cell leaves it set
                // after this handler.
                IsPageUpOrDown = false;
                //اینتر درد
                if (e.Key == Key.Return && grdAccountingDoc.SelectedIndex > -1)
                {
                    //ذخیره کردن سطر
                    if (grdAccountingDoc.CurrentCell.Column == colDescription && (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox) is TextBox && (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox)?.Text != "")
                        new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary((grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text);
                    //شماره ی ستون جاری به علاوه 1
                    var nextIndex = grdAccountingDoc.CurrentCell.Column.DisplayIndex + 1;
                    //در صورتیکه تعدادستون های قابل مشاهده موجود در دیتاگرید جاری 
                    if (nextIndex < grdAccountingDoc.Columns.Where(w => w.Visibility == Visibility.Visible).Count() || grdAccountingDoc.CurrentCell.Column == colBed || grdAccountingDoc.CurrentCell.Column == colBes)
                    {
                        //منتقل کردن اشارگر به ستون بعدی
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // The target is found by DisplayIndex rather than by position in
                            // Columns, so movement follows the on-screen column order.
                            this.grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == nextIndex).FirstOrDefault());
                            this.grdAccountingDoc.Focus();
                            this.grdAccountingDoc.BeginEdit();
                        }));
                        // Before moving, a non-empty description is stored in the temp dictionary.
                        // Enter stays in the row while the next display index is below the number
                        // of visible columns, and always when leaving debit or credit. With 6
                        // visible columns, Enter at index 4 goes to 5, and at 5 falls to the row
                        // branch. Handled stops the grid's own Enter from also changing rows.
                        e.Handled = true;
                    }
                    //ادامه سطر بعدی
                    else
                    {
                        // On the last row Enter calls AddNewRow, which adds a row only when the
                        // current one is complete. On any other row it moves down and starts
                        // editing at column 1. This branch leaves the key unhandled, so the grid
                        // also processes it.
                        if (grdAccountingDoc.SelectedIndex == grdAccountingDoc.Items.Count - 1)
                        {
                            AddNewRow();
                        }
                        else
                        {
                            grdAccountingDoc.SelectedIndex = grdAccountingDoc.SelectedIndex + 1;

                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                this.grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[1]);
                                this.grdAccountingDoc.Focus();
                                this.grdAccountingDoc.BeginEdit();
                            }));

                        }
                    }
                }
                //جابجایی به سمت چپ
                else if (e.Key == Key.Right)
                {
                    // Right arrow steps to the column one display position lower and stops at 1,
                    // so column 0 is never entered this way. The key is left unhandled.
                    var nextIndex = grdAccountingDoc.CurrentCell.Column.DisplayIndex - 1;
                    if (nextIndex >= 1)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == nextIndex).FirstOrDefault());
                            this.grdAccountingDoc.Focus();
                            this.grdAccountingDoc.BeginEdit();
                        }));
                    }

                }
                else if (e.Key == Key.Add)
                {
                    // The numeric-pad plus in the debit cell of a row with no credit multiplies
                    // both the shown and the stored debit by 1,000 and writes the result into the
                    // editor, so 25 becomes 25000. The credit branch does the same for credit.
                    // Handled keeps the plus sign out of the text; on the opposite side of a
                    // one-sided row the key passes through.
                    if (grdAccountingDoc.CurrentCell.Column == colBed && (grdAccountingDoc.CurrentCell.Item as AccontCoding).creditorAmountsShow == 0)
                    //اگر ستون بدهکار بود
                    {
                        //مبالغ در هزار ضرب شوند
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).deptorAmountsShow *= 1000;
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount *= 1000;
                        //مقادیر در تکست باکس قرار بگیرد
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).deptorAmountsShow.ToString();
                        //سلکت استارت تکست باکس به آخر تکست باکس منتقل شود
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdAccountingDoc.CurrentCell.Column == colBes && (grdAccountingDoc.CurrentCell.Item as AccontCoding).deptorAmountsShow == 0)
                    //اگر ستون بستانکار بود
                    {
                        //مبالغ در هزار ضرب شوند
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).creditorAmountsShow *= 1000;
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount *= 1000;
                        //مقادیر در تکست باکس قرار بگیرد
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).creditorAmountsShow.ToString();
                        //سلکت استارت تکست باکس به آخر تکست باکس منتقل شود
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // Diffrence is the shown credits minus the shown debits over lstAccount. Space
                    // in the debit cell of a row with no credit sets that debit to a positive gap,
                    // and in the credit cell of a row with no debit sets that credit to a negative
                    // gap made positive. Credits 1,500 and debits 1,000 put 500 in debit. Any '/'
                    // in the written number is turned into '.'. Otherwise the space is not
                    // handled.
                    decimal Diffrence = lstAccount.Sum(p => p.creditorAmountsShow) - lstAccount.Sum(p => p.deptorAmountsShow);
                    AccontCoding acoTemp = grdAccountingDoc.CurrentCell.Item as AccontCoding;
                    if (Diffrence > 0 && grdAccountingDoc.CurrentCell.Column == colBed && acoTemp.creditorAmountsShow == 0)
                    {
                        //مقدار اختلاف درون ستون بدهکار قرار داده شود
                        acoTemp.deptorAmountsShow = Diffrence;
                        acoTemp.DeptorAmount = Diffrence;
                        //بستانکار صفر شود
                        acoTemp.CreditorAmount = 0;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = Diffrence.ToString().Replace('/', '.');
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    if (Diffrence < 0 && grdAccountingDoc.CurrentCell.Column == colBes && acoTemp.deptorAmountsShow == 0)
                    {
                        //مقدار اختلاف درون ستون بستانکار قرار داده شود
                        acoTemp.creditorAmountsShow = Diffrence * -1;
                        acoTemp.CreditorAmount = Diffrence * -1;
                        //بدهکار صفر شود
                        acoTemp.DeptorAmount = 0;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (Diffrence * -1).ToString().Replace('/', '.');
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }

                }
                else//تغییر واحد پول
                {
                    var currencyID = (grdAccountingDoc.CurrentCell.Item as AccontCoding)?.CurrencyID;
                    // A digit 1 to 9, from the top row or the number pad, typed in the debit cell
                    // of a row whose CurrencyID is above 1 opens currency entry instead of typing;
                    // 0 is not included. The dialog starts with that digit, taken from the last
                    // character of the key name (D7 and NumPad7 both give 7), and Handled keeps it
                    // out of the cell.
                    if ((grdAccountingDoc.CurrentCell.Column == colBed && currencyID != null && currencyID > 1 && ((e.Key >= Key.D1 && e.Key <= Key.D9) || (e.Key >= Key.NumPad1 && e.Key <= Key.NumPad9))))
                    {
                        int myIndex = grdAccountingDoc.SelectedIndex;
                        winCurrencyAmountSet win = new winCurrencyAmountSet((grdAccountingDoc.SelectedItem as AccontCoding).CurrencyName, false, (grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont);
                        string Value = e.Key.ToString().Substring(e.Key.ToString().Length - 1);
                        win.txtAmount.Text = Value;
                        win.txtAmount.SelectionStart = win.txtAmount.Text.Length;
                        e.Handled = true;
                        // After the modal closes, DeptorAmount and CurrencyPrice are both parsed
                        // from the amount text, the shown debit comes from win.Amount (0 when
                        // null), and Currencyfee from the fee text. An empty amount text gives 0
                        // and 1, and an empty fee gives 1. If decimal.Parse throws on some text,
                        // fields assigned before that point keep their new values and the handler
                        // reports the exception. When isTaseir is set, the row becomes CurrencyID
                        // 1 with price and fee 1.
                        win.ShowDialog();
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).DeptorAmount = decimal.Parse(win.txtAmount.Text != "" ? win.txtAmount.Text : "0");
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).deptorAmountsShow = win.Amount ?? 0;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyPrice = decimal.Parse(win.txtAmount.Text != "" ? win.txtAmount.Text : "1");
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).Currencyfee = decimal.Parse(win.txtcurrencyfee.Text != "" ? win.txtcurrencyfee.Text : "1");

                        //******  بررسی اینکه آیا ارز به ترویج است  ******
                        if (win.isTaseir)
                        {
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyID = 1;
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyPrice = col;
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Currencyfee = col;
                        }

                        grdAccountingDoc.ItemsSource = null;
                        grdAccountingDoc.ItemsSource = lstAccount;
                        grdAccountingDoc.SelectedIndex = myIndex;
                        grdAccountingDoc.Focus();
                    }
                    else if ((grdAccountingDoc.CurrentCell.Column == colBes && currencyID != null && currencyID > 1 && ((e.Key >= Key.D1 && e.Key <= Key.D9) || (e.Key >= Key.NumPad1 && e.Key <= Key.NumPad9))))
                    {
                        // Credit counterpart of the debit branch: the dialog opens in credit mode
                        // and fills CreditorAmount, creditorAmountsShow, price and fee the same
                        // way.
                        int myIndex = grdAccountingDoc.SelectedIndex;
                        winCurrencyAmountSet win = new winCurrencyAmountSet((grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyName, true, (grdAccountingDoc.Items[myIndex] as AccontCoding).CodingAccont);
                        string Value = e.Key.ToString().Substring(e.Key.ToString().Length - 1);
                        win.txtAmount.Text = Value;
                        win.txtAmount.SelectionStart = win.txtAmount.Text.Length;
                        e.Handled = true;
                        win.ShowDialog();
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CreditorAmount = decimal.Parse(win.txtAmount.Text != "" ? win.txtAmount.Text : "0");
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).creditorAmountsShow = win.Amount ?? 0;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyPrice = decimal.Parse(win.txtAmount.Text != "" ? win.txtAmount.Text : "1");
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).Currencyfee = decimal.Parse(win.txtcurrencyfee.Text != "" ? win.txtcurrencyfee.Text : "1");
                        //******  بررسی اینکه آیا ارز به ترویج است  ******
                        if (win.isTaseir)
                        {
                            (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyPrice = col;
                            (grdAccountingDoc.SelectedItem as AccontCoding).Currencyfee = col;
                            (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyID = 1;
                        }

                        grdAccountingDoc.ItemsSource = null;
                        grdAccountingDoc.ItemsSource = lstAccount;
                        grdAccountingDoc.SelectedIndex = myIndex;
                        grdAccountingDoc.Focus();
                    }
                    #region Dictionary
                    else if (e.Key == Key.Prior && grdAccountingDoc.CurrentCell.Column == colDescription)
                    {
                        // PageUp in a description cell opens the fixed dictionary for the
                        // BuyBetweenBranch form on that cell's editor. PageDown, below, opens the
                        // general dictionary and sets IsPageUpOrDown.
                        Classes.csShowDictionary csshowdictionary = new Classes.csShowDictionary();
                        csshowdictionary.dictionarystatic((int)SharedDLL.fld_ControlClass.fld_Tempdictionary.Form.BuyBetweenBranch, (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox));
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Next && grdAccountingDoc.CurrentCell.Column == colDescription)
                    {
                        IsPageUpOrDown = true;
                        Classes.csShowDictionary csshowdictionary = new Classes.csShowDictionary();
                        csshowdictionary.dictionary((grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox));
                        e.Handled = true;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads rows from an existing document into the grid as a starting point. A search report
        /// opens in its own modal window using this control's font. If it leaves idEditDocument
        /// above zero, that document's rows replace lstAccount and the totals are recomputed. The
        /// form's number, date and description are left as they were.
        /// </summary>
        private void btnCopyDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Report.SQLReport.Controls.ShowOperation.UcReportSearchAccountDoc frm = new Report.SQLReport.Controls.ShowOperation.UcReportSearchAccountDoc(false);
                frm.frmPass = Classes.StaticVariable.mainWindows;
                Window win = new Window();
                //تنظیمات فونت و فونت سایز باتنظیمات فونت و فونت سایز فعلی برای پنجره جدید برابر قرار می گیرند
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.Content = frm;
                win.ShowDialog();
                if (frm.idEditDocument > 0)
                {
                    List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> lstAccount = new SharedDLL.DocumentEngine.OperationLoad.GetAccountDocumentOperation().Load_Accounting_Documents_Detail_Edit(frm.idEditDocument, false);
                    this.lstAccount = lstAccount;
                    grdAccountingDoc.ItemsSource = null;
                    grdAccountingDoc.ItemsSource = lstAccount;

                    calculateText();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Numbers rows from 1 as the grid creates them, so the third row gets 3. SaveDocument
        /// copies this Row into each RowDoc, and a rebind after a deletion renumbers the remaining
        /// rows.
        /// </summary>
        private void grdAccountingDoc_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as AccontCoding).Row = (e.Row.GetIndex() + 1);
        }

        /// <summary>
        /// Removes the selected row and recomputes the totals, but never removes the last remaining
        /// row.
        /// </summary>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdAccountingDoc.Items.Count > 1 && grdAccountingDoc.SelectedItem != null)
                {
                    List<AccontCoding> lstAccontCoding = grdAccountingDoc.ItemsSource as List<AccontCoding>;

                    lstAccontCoding.Remove(grdAccountingDoc.SelectedItem as AccontCoding);
                    grdAccountingDoc.ItemsSource = null;
                    grdAccountingDoc.ItemsSource = lstAccontCoding;
                    calculateText();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        bool IsPageUpOrDown = false;
        /// <summary>
        /// Focuses the date picker whenever the control loads.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                dtpDateRegistrationAccountingRecords.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Up arrow in the date picker jumps to row 0 at display index 1 and starts editing, and is
        /// handled so the picker does not react as well. With no rows, Items[0] throws and the
        /// handler reports the exception.
        /// </summary>
        private void dtpDateRegistrationAccountingRecords_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up)
                {
                    grdAccountingDoc.SelectedIndex = 0;
                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[0], grdAccountingDoc.Columns.Where(s => s.DisplayIndex == 1).FirstOrDefault());
                    grdAccountingDoc.Focus();
                    grdAccountingDoc.BeginEdit();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter in the document number box makes the same jump into the first row.
        /// </summary>
        private void txtNoDocuments_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    grdAccountingDoc.SelectedIndex = 0;
                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[0], grdAccountingDoc.Columns.Where(s => s.DisplayIndex == 1).FirstOrDefault());
                    grdAccountingDoc.Focus();
                    grdAccountingDoc.BeginEdit();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// PageDown and PageUp in the header description open the general and the BuyBetweenBranch
        /// dictionaries on this text box, as in the grid's description cell.
        /// </summary>
        private void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Next)
                {
                    Classes.csShowDictionary csshowdictionary = new Classes.csShowDictionary();
                    csshowdictionary.dictionary((sender as TextBox));
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    Classes.csShowDictionary csshowdictionary = new Classes.csShowDictionary();
                    csshowdictionary.dictionarystatic((int)SharedDLL.fld_ControlClass.fld_Tempdictionary.Form.BuyBetweenBranch, (sender as TextBox));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Swaps debit and credit on every row. The stored amounts are set equal to the swapped
        /// shown amounts, with no division by Currencyfee, and the list is rebound so the grid
        /// shows the change.
        /// </summary>
        private void btnReplaceDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<AccontCoding> lstAccontCoding = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                foreach (var item in lstAccontCoding)
                {
                    decimal tempCreditor = item.creditorAmountsShow;
                    decimal tempDebtor = item.deptorAmountsShow;

                    item.deptorAmountsShow = tempCreditor;
                    item.creditorAmountsShow = tempDebtor;
                    item.DeptorAmount = tempCreditor;
                    item.CreditorAmount = tempDebtor;
                }
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = lstAccontCoding;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the selected row's account card in a centered modal window titled with the account
        /// name and code. With no row selected, the cast gives null and the handler reports the
        /// exception.
        /// </summary>
        private void menuAllOperation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region کلیه عملیات
                Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex sl = new Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex(
                   (int)DocumentType.ViewAccountingCodingOrder, (grdAccountingDoc.SelectedItem as AccontCoding).Coding, 0, null, null, false, false, true);
                Window win = new Window();
                win.Title = (grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont + " " + (grdAccountingDoc.SelectedItem as AccontCoding).Coding;
                win.Content = sl;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.ShowDialog();
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A right-click on the description label opens ucRegisterAccountingDev in a separate
        /// non-modal window using this control's font. Nothing is passed between the two.
        /// </summary>
        private void lblDescriptionD_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Design.DefinitionsWindows.fld_OperationRegister.fld_Register.ucRegisterAccountingDev ucControl = new Design.DefinitionsWindows.fld_OperationRegister.fld_Register.ucRegisterAccountingDev();
            Window win = new Window();
            win.Content = ucControl;
            win.FontFamily = this.FontFamily;
            win.FontSize = this.FontSize;
            win.Show();
        }

        //***************************************
        private void CheckMinDate()
        {
            // When CheckAccessFactorBeforDate is on, the picker's earliest date becomes now minus
            // the option's day count, truncated toward zero. A value of 7.9 is negated to -7.9,
            // truncated to -7, and MinDate falls seven days back. The flag and the number are read
            // through two different ClassUserOptions classes. The limit is also shown as the
            // picker's tooltip and as a balloon message.
            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)ShareOptions.CheckAccessFactorBeforDate))
            {
                decimal DayOption = (new DataBase.Class.ClassUserOptions()).CheckOption_DecimalValue((int)ShareOptions.CheckAccessFactorBeforDate) * -1;
                dtpDateRegistrationAccountingRecords.MinDate = DateTime.Now.AddDays((int)Math.Truncate(DayOption));
                dtpDateRegistrationAccountingRecords.ToolTip = Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت سند تا قبل از تاریخ") + " " +
                    dtpDateRegistrationAccountingRecords.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد");
                AsanMessageBox.csAsanMessageBox.ShowBaloon(Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت سند تا قبل از تاریخ") +
                " " + dtpDateRegistrationAccountingRecords.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد"), "");
            }
        }
    }
}
