/*
 * Finds an existing bank-operation accounting document, shows its rows in a grid and lets the user
 * edit, delete, save or print them. A document can be found from a typed number, from the search
 * dialog, or from a bank operation id given to the constructor. Each of these paths ends in
 * LoadBankOperation, which fetches the document and picks a type-specific row loader, icon,
 * caption and column layout from its reference type, storing that type in Refer. Later actions
 * read this shared state: double-clicking a row opens the edit window that matches Refer, and
 * deletion sends Accounting_ID, BankOperation_ID and the check ids captured during loading.
 * Printing saves first and prints only when the save reports success. Each edit window, each
 * deletion and printing is gated by a user access check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using SharedDLL;
using System.Windows.Media.Imaging;
using AccountingDataContext;
using AsanControls;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;
using Report;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Edits.fld_Register
{
    /// <summary>
    /// Interaction logic for ucEditBankOperation.xaml
    /// </summary>
    public partial class ucEditBankOperation
    {
        #region Fields
        /// <summary>
        /// Rows of the loaded document. Each load replaces this list with the one returned by the
        /// type-specific loader and binds it to grdShow. The same instance is handed to the edit
        /// windows, and a successful delete removes the selected row from it.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Bank.csOperation> LstItemsEdit = new List<SharedDLL.fld_ControlClass.fld_Bank.csOperation>();
        private List<SharedDLL.DocumentEngine.Person> LstHavale = new List<SharedDLL.DocumentEngine.Person>();
        /// <summary>
        /// Id of the loaded accounting document. Every deletion sends it, and the print call
        /// receives it.
        /// </summary>
        private int Accounting_ID = -1;
        /// <summary>
        /// Filled only by the transfer-by-check loader, through ref, and sent only with that type's
        /// deletion.
        /// </summary>
        private int Receive_ID = -1;
        /// <summary>
        /// Set from the document's number in every loading branch. Deletions send it, and the
        /// Loaded handler checks that it still exists when it is above zero.
        /// </summary>
        private int BankOperation_ID = -1;
        /// <summary>
        /// Check and check-performance ids come back by ref from the check and transfer-by-check
        /// loaders, and the check-related deletions send them.
        /// </summary>
        private int CheckID = -1;
        private bool Flag_Edit = false;
        private bool Flag_Delete = false;
        /// <summary>
        /// Document code shown in the number box after a load, formatted with "#.##".
        /// </summary>
        private decimal IDCODE = -1;
        private long BankCoding = -1;
        private int BankID = -1;
        /// <summary>
        /// Reference type of the loaded document; it stays -1 until a branch sets it. The
        /// double-click handler, AddOperation and the date handler all branch on it, so it must
        /// match the rows currently in the grid.
        /// </summary>
        private int Refer = -1;
        /// <summary>
        /// Date for a passed or collected check. The check loaders seed it and the date handler
        /// replaces it when the user picks a new date.
        /// </summary>
        private DateTime? ChangeDate;
        private string BankName = "";
        /// <summary>
        /// Destination bank id, filled by the two transfer loaders through ref.
        /// </summary>
        private int BankIdDestination = -1;
        /// <summary>
        /// Raised by the date handler once the user changes the date of a check operation.
        /// </summary>
        private bool FlagChangeDate = false;
        /// <summary>
        /// The currency panel appears only when CurrencyID is above 1. With the default of 1 it
        /// stays collapsed and the price box is emptied.
        /// </summary>
        private int CurrencyID = 1;
        private decimal CurrencyPrice = 1;
        List<decimal> lstAmount = new List<decimal>();
        /// <summary>
        /// Single loader instance shared by every document lookup, every row loader and the
        /// existence check in the Loaded handler.
        /// </summary>
        DataBase.GetFromDatabase.GetBankOperationLoad LoadOperation = new DataBase.GetFromDatabase.GetBankOperationLoad();
        private SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposity = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        /// <summary>
        /// Customer codings the current user is not allowed to see. Load reads this list once, and
        /// each document lookup receives it.
        /// </summary>
        List<long> lstNoAccessCustomerCoding;
        /// <summary>
        /// Access event ids. SetEvent overwrites both whenever a loaded document has one of the
        /// types it maps, and the delete handler checks EventIDDelete before anything else.
        /// </summary>
        private int EventIDEdit = 0;
        private int EventIDDelete = 0;

        private bool IsEditAll = false;
        private int CheckPerformanceID = 0;
        private int RecieveID = 0;
        /// <summary>
        /// Nullable id filled by the draft loader. When it comes back non-null, the save button and
        /// the delete column are hidden for that document.
        /// </summary>
        private int? recieveID = 0;
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// PrintBankOp reads this right after calling SaveOperation to decide whether to go on and
        /// print.
        /// </summary>
        private bool IsSuccssed = false;
        /// <summary>
        /// Print-group key passed to GetPrintFile, which lists the print layouts offered in the
        /// print drop-down.
        /// </summary>
        int atf = (int)SharedDLL.fld_ControlClass.fld_Print.csBtnPrint.ویرایش_عملیات_بانکی;
        #endregion

        /// <summary>
        /// This constructor starts an empty screen for typing or searching a number. The edit and
        /// delete events are supplied here, and SetEvent may later replace them.
        /// </summary>
        public ucEditBankOperation(int _EventID = 0, int _EventIDDelete = 0)
        {
            InitializeComponent();
            try
            {
                EventIDEdit = _EventID;
                EventIDDelete = _EventIDDelete;
                // Load sets the date to now, disables saving until a document loads, and fetches
                // the restricted codings that the lookup needs.
                Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens an existing bank operation by id. Load prepares the screen, and
        /// LoadBankOperationByID writes the document number into the box and loads it. Report mode
        /// hides the search button and locks the date and number. Edit-all mode enables saving and
        /// the grid, makes the number read-only, shows the delete column, and loads the document a
        /// second time.
        /// </summary>
        public ucEditBankOperation(int _IDBankOp, bool IsReport = false, bool _IsEditAll = false, int _EventIDEdit = 0, int _EventIDDelete = 0)
        {
            InitializeComponent();
            try
            {
                EventIDEdit = _EventIDEdit;
                EventIDDelete = _EventIDDelete;
                // Load must run before the document is loaded, because the lookup reads the
                // restricted codings list that Load fills.
                Load();
                IsEditAll = _IsEditAll;
                LoadBankOperationByID(_IDBankOp);
                if (IsReport)
                {
                    btnSearch.Visibility = Visibility.Collapsed;

                    dtpDateEdit.IsEnabled = false;
                    txtDocumentNumber.IsEnabled = false;
                }
                if (_IsEditAll)
                {
                    btnSave.IsEnabled = true;
                    grdShow.IsEnabled = true;

                    txtDocumentNumber.IsReadOnly = true;
                    btnSearch.Visibility = Visibility.Collapsed;
                    colDelete.Visibility = Visibility.Visible;

                    // Uses id 0, as the Enter-key path does, with the number that
                    // LoadBankOperationByID already placed in the text box.
                    LoadBankOperation(0);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void Load()
        {
            try
            {
                // Both amount columns start visible; each loaded type later collapses the one that
                // does not apply to it.
                colDebtor.Visibility = colCreditor.Visibility = Visibility.Visible;
                dtpDateEdit.SelectedDateTime = DateTime.Now;
                btnSave.IsEnabled = false;
                lstNoAccessCustomerCoding = new DataBase.GetFromDatabase.GetDocumentAccountSaveAndLoad().LoadlistLimitUser();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtDocumentNumber_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing Enter loads the document whose number was typed. Blank or
                // whitespace-only text is ignored, so no empty lookup is started.
                if (e.Key == Key.Return)
                {
                    if (txtDocumentNumber.Text.Trim() != "")
                        LoadBankOperation(0);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Maps a reference type to the edit and delete access event ids for that kind of
        /// operation. Miscellaneous and Miscellaneous2 share one pair. Any other type, such as
        /// Transfer_ByCheck or receive, leaves the earlier ids untouched, including those given to
        /// the constructor.
        /// </summary>
        void SetEvent(int Refer)
        {
            if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payedDraft)
            {
                EventIDEdit = (int)csTankhahForm.ویرایش_پرداخت_از_بانک;
                EventIDDelete = (int)csTankhahForm.حذف_پرداخت_از_بانک;
            }
            else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.draft)
            {
                EventIDEdit = (int)csTankhahForm.ویرایش_دریافت_از_بانک;
                EventIDDelete = (int)csTankhahForm.حذف_دریافت_از_بانک;
            }
            else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassCheck)
            {
                EventIDEdit = (int)csTankhahForm.ویرایش_پاس_کردن_چک;
                EventIDDelete = (int)csTankhahForm.حذف_پاس_کردن_چک;
            }
            else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassSandogh)
            {
                EventIDEdit = (int)csTankhahForm.ویرایش_پاس_کردن_چک_صندوق;
                EventIDDelete = (int)csTankhahForm.حذف_پاس_کردن_چک_صندوق;
            }
            else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Cost)
            {
                EventIDEdit = (int)csTankhahForm.ویرایش_هزینه;
                EventIDDelete = (int)csTankhahForm.حذف_هزینه;
            }
            else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous || Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous2)
            {
                EventIDEdit = (int)csTankhahForm.ویرایش_تغییر_محل_صرف_هزینه;
                EventIDDelete = (int)csTankhahForm.حذف_تغییر_محل_صرف_هزینه;
            }
            else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer)
            {
                EventIDEdit = (int)csTankhahForm.ویرایش_انتقال_بین_2_بانک;
                EventIDDelete = (int)csTankhahForm.حذف_انتقال_بین_2_بانک;
            }
        }
        /// <summary>
        /// Loads one document into the screen. Current rows are dropped and the grid is unbound
        /// first. GetEditDocument then finds the document from idDocument, the restricted codings
        /// and the typed number, and returns the number to display through ref. A found document's
        /// reference type picks the loader, icon, caption and visible amount column. When nothing
        /// is found, a message appears and saving is disabled.
        /// </summary>
        public void LoadBankOperation(int idDocument)
        {
            try
            {
                if (LstItemsEdit != null)
                    LstItemsEdit.Clear();
                // Save and delete are made visible again on every load, because a draft with a
                // linked receive hides them for that document only.
                btnSave.Visibility = Visibility.Visible;
                colDelete.Visibility = Visibility.Visible;
                UpdateLayoutDataGrid();
                AccountingDocument AccDoc = new AccountingDocument();
                string DocumentNumber = "";
                AccDoc = LoadOperation.GetEditDocument(idDocument, lstNoAccessCustomerCoding, txtDocumentNumber.Text.Trim(), ref DocumentNumber);
                // Written even when no document is found, so the box always shows the number the
                // lookup returned.
                txtDocumentNumber.Text = DocumentNumber;
                if (AccDoc != null)
                {
                    // A missing reference type becomes 0, which SetEvent does not map, so the
                    // earlier event ids stay in place.
                    SetEvent(AccDoc.AccountingDocument_ReferID ?? 0);
                    dtpDateEdit.SelectedDateTime = AccDoc.AccountingDocument_DateDoc;
                    btnSave.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    grdShow.IsEnabled = true;
                    Accounting_ID = AccDoc.AccountingDocument_ID;
                    // Value throws when the code is null. The outer catch then reports the error
                    // and skips the type switch and the currency step.
                    IDCODE = AccDoc.AccountingDocument_IDCode.Value;
                    // The types listed first match but do nothing. For them Refer, the rows and
                    // the columns keep their earlier state, and the grid stays unbound after the
                    // clear above.
                    switch (AccDoc.AccountingDocument_ReferID)
                    {
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.receive:
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.pay:
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.firstPeriodToAccount_Chequentity:
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.firstPeriodToAccount_ReceivedCheck:
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.AmountAndFee:
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.firstPeriodOfPersonelCheck_Receive:
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.firstPeriodOfPersonelCheck_Pay:
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.firstPeriodToAccount_PayedCheque:
                            break;
                        #region CashToBank
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payFromBank:
                            try
                            {
                                Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payFromBank;

                                // In every branch below, the document number serves as the bank
                                // operation id. Value throws if it is null, and the branch's
                                // catch, or the outer one where a branch has none, reports it.
                                BankOperation_ID = AccDoc.AccountingDocument_Number.Value;

                                imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Money.png", UriKind.RelativeOrAbsolute));
                                txbButtton.Text = "نقدی";
                                btn.Visibility = Visibility.Visible;
                                // The loader returns the rows and fills the bank name, coding and
                                // id through ref. The cash edit window later receives BankName.
                                LstItemsEdit = LoadOperation.GetCashEdit(AccDoc, ref BankName, ref BankCoding, ref BankID);
                                // Unbinds the grid again before the new list is attached, so no
                                // pending edit is open when ItemsSource changes.
                                UpdateLayoutDataGrid();
                                colCreditor.Visibility = Visibility.Collapsed;
                                colDebtor.Visibility = Visibility.Visible;
                                colDescription.Visibility = Visibility.Visible;
                                colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                                // For example, an IDCODE of 1520 shows as "1520" and 15.5 as
                                // "15.5". A zero code shows as empty text, because "#" prints no
                                // digit for zero.
                                txtDocumentNumber.Text = IDCODE.ToString("#.##");
                                grdShow.ItemsSource = LstItemsEdit;
                            }
                            catch (Exception ex)
                            {
                                SharedDLL.ClassExceptions.exeption(ex);
                            }
                            break;
                        #endregion
                        #region BankToCash
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payToBank:
                            try
                            {
                                Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payToBank;

                                BankOperation_ID = AccDoc.AccountingDocument_Number.Value;

                                imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Bank_b_Sanbdogh.png", UriKind.RelativeOrAbsolute));
                                txbButtton.Text = Lang.ChangLanguage("General.HarvestingBank", "بانک به صندوق");
                                btn.Visibility = Visibility.Visible;
                                LstItemsEdit = LoadOperation.GetCashBankEdit(AccDoc, ref BankName, ref BankCoding, ref BankID);
                                UpdateLayoutDataGrid();
                                colCreditor.Visibility = Visibility.Visible;
                                colDebtor.Visibility = Visibility.Collapsed;
                                colDescription.Visibility = Visibility.Visible;
                                colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                                txtDocumentNumber.Text = IDCODE.ToString("#.##");
                                grdShow.ItemsSource = LstItemsEdit;
                            }
                            catch (Exception ex)
                            {
                                SharedDLL.ClassExceptions.exeption(ex);
                            }
                            break;
                        #endregion
                        #region CheckCollected
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassCheck:
                            try
                            {
                                Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassCheck;

                                imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Check.png", UriKind.RelativeOrAbsolute));
                                txbButtton.Text = Lang.ChangLanguage("Message.Collected", "وصول شده");
                                btn.Visibility = Visibility.Visible;
                                btn.BorderBrush = null;

                                BankOperation_ID = AccDoc.AccountingDocument_Number.Value;
                                // This local variable hides the field so it can be passed by ref.
                                // Its value is then copied into both the date picker and the
                                // field.
                                DateTime? ChangeDate = null;
                                // Besides the rows, this check loader returns the operation date,
                                // the check and performance ids and the bank through ref. The
                                // pass-check deletion needs those ids later.
                                LstItemsEdit = LoadOperation.GetPassCheckEdit(AccDoc, BankOperation_ID, ref ChangeDate, ref CheckID, ref CheckPerformanceID, ref BankID, ref BankCoding);
                                dtpDateEdit.SelectedDateTime = ChangeDate;
                                this.ChangeDate = ChangeDate;
                                UpdateLayoutDataGrid();
                                colCreditor.Visibility = Visibility.Collapsed;
                                colDebtor.Visibility = Visibility.Visible;
                                colDescription.Visibility = Visibility.Visible;
                                colTitle.Header = Lang.ChangLanguage("General.ChequeNumber", "شماره چک");
                                txtDocumentNumber.Text = IDCODE.ToString("#.##");
                                grdShow.ItemsSource = LstItemsEdit;
                            }
                            catch (Exception ex)
                            {
                                SharedDLL.ClassExceptions.exeption(ex);
                            }
                            break;
                        #endregion
                        #region CheckPass
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassSandogh:
                            try
                            {
                                Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassSandogh;
                                imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Check.png", UriKind.RelativeOrAbsolute));
                                txbButtton.Text = Lang.ChangLanguage("General.PassBy", "پاس شده");
                                btn.Visibility = Visibility.Visible;
                                btn.BorderBrush = null;
                                BankOperation_ID = AccDoc.AccountingDocument_Number.Value;
                                DateTime? ChangeDate = null;
                                LstItemsEdit = LoadOperation.GetCheckEdit(AccDoc, BankOperation_ID, ref ChangeDate, ref CheckID, ref CheckPerformanceID, ref BankID, ref BankCoding);
                                dtpDateEdit.SelectedDateTime = ChangeDate;
                                this.ChangeDate = ChangeDate;
                                UpdateLayoutDataGrid();
                                colCreditor.Visibility = Visibility.Collapsed;
                                colDebtor.Visibility = Visibility.Visible;
                                // Unlike the collected-check branch, the description column is
                                // hidden for this type.
                                colDescription.Visibility = Visibility.Collapsed;
                                colTitle.Header = Lang.ChangLanguage("General.ChequeNumber", "شماره چک");
                                txtDocumentNumber.Text = IDCODE.ToString("#.##");
                                grdShow.ItemsSource = LstItemsEdit;
                            }
                            catch (Exception ex)
                            {
                                SharedDLL.ClassExceptions.exeption(ex);
                            }
                            break;
                        #endregion
                        #region Draft
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payedDraft:
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.draft:
                            try
                            {

                                // Both draft types share this branch, so Refer takes the
                                // document's actual type, and the caption chooses between the two
                                // labels from it.
                                Refer = AccDoc.AccountingDocument_ReferID ?? 0;

                                imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Bank.png", UriKind.RelativeOrAbsolute));
                                txbButtton.Text = Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.draft ? "حواله" : "پرداخت از بانک";
                                btn.Visibility = Visibility.Visible;

                                BankOperation_ID = AccDoc.AccountingDocument_Number.Value;

                                // recieveID comes back from this loader. A non-null value below
                                // makes the document read-only on this screen by hiding save and
                                // delete.
                                LstItemsEdit = LoadOperation.GetHavaleEdit(AccDoc, BankOperation_ID, ref BankName, ref BankCoding, ref BankID, ref recieveID);
                                colCreditor.Visibility = Visibility.Collapsed;
                                colDebtor.Visibility = Visibility.Visible;
                                colDescription.Visibility = Visibility.Visible;
                                colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                                txtDocumentNumber.Text = IDCODE.ToString("#.##");
                                grdShow.ItemsSource = LstItemsEdit;
                                // recieveID starts at 0, not null, so the controls are hidden
                                // unless the loader sets it to null.
                                if (recieveID != null)
                                {
                                    btnSave.Visibility = Visibility.Collapsed;
                                    colDelete.Visibility = Visibility.Collapsed;
                                }
                            }
                            catch (Exception ex)
                            {
                                SharedDLL.ClassExceptions.exeption(ex);
                            }
                            break;
                        #endregion
                        #region Cost
                        // This branch has no try of its own. A failure here reaches the outer
                        // catch and also skips the currency step after the switch.
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Cost:
                            Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Cost;

                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Money.png", UriKind.RelativeOrAbsolute));
                            txbButtton.Text = Lang.ChangLanguage("General.Cost", "هزینه");
                            btn.Visibility = Visibility.Visible;

                            BankOperation_ID = AccDoc.AccountingDocument_Number.Value;

                            LstItemsEdit = LoadOperation.GetCostEdit(AccDoc, BankOperation_ID, ref BankName, ref BankCoding, ref BankID);
                            colCreditor.Visibility = Visibility.Visible;
                            colDebtor.Visibility = Visibility.Collapsed;
                            colDescription.Visibility = Visibility.Visible;
                            txtDocumentNumber.Text = IDCODE.ToString("#.##");
                            colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                            grdShow.ItemsSource = LstItemsEdit;
                            break;
                        #endregion
                        #region CashToCash
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous:
                            Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous;

                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Money.png", UriKind.RelativeOrAbsolute));
                            txbButtton.Text = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
                            btn.Visibility = Visibility.Visible;
                            btn.BorderBrush = null;
                            BankOperation_ID = AccDoc.AccountingDocument_Number.Value;
                            // The debit-side miscellaneous loader fills only the coding and bank
                            // id; BankName keeps its earlier value.
                            LstItemsEdit = LoadOperation.GetMiscellaneousBedEdit(AccDoc, BankOperation_ID, ref BankCoding, ref BankID);
                            grdShow.ItemsSource = LstItemsEdit;
                            txtDocumentNumber.Text = IDCODE.ToString("#.##");
                            colCreditor.Visibility = Visibility.Collapsed;
                            colDebtor.Visibility = Visibility.Visible;
                            colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                            break;
                        #endregion
                        #region BankToBank
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous2:
                            Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous2;

                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Money.png", UriKind.RelativeOrAbsolute));
                            txbButtton.Text = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
                            btn.Visibility = Visibility.Visible;
                            btn.BorderBrush = null;
                            BankOperation_ID = AccDoc.AccountingDocument_Number.Value;
                            // The credit-side miscellaneous loader matches the one above. This
                            // branch does not rewrite the number box, so it keeps the number
                            // GetEditDocument returned.
                            LstItemsEdit = LoadOperation.GetMiscellaneousBesEdit(AccDoc, BankOperation_ID, ref BankCoding, ref BankID);
                            grdShow.ItemsSource = LstItemsEdit;
                            colDebtor.Visibility = Visibility.Collapsed;
                            colCreditor.Visibility = Visibility.Visible;
                            colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                            break;
                        #endregion
                        #region Transfer
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer:
                            Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer;

                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Money.png", UriKind.RelativeOrAbsolute));
                            txbButtton.Text = Lang.ChangLanguage("General.Trans", "انتقالی");
                            btn.Visibility = Visibility.Visible;
                            btn.BorderBrush = null;
                            BankOperation_ID = AccDoc.AccountingDocument_Number.Value;
                            // Also fills the destination bank id. The edit window later receives
                            // it as the selected row's BankID instead.
                            LstItemsEdit = LoadOperation.GetTransferNoCheckEdit(AccDoc, BankOperation_ID, ref BankName, ref BankCoding, ref BankID, ref BankIdDestination);
                            grdShow.ItemsSource = LstItemsEdit;
                            colDebtor.Visibility = Visibility.Collapsed;
                            colCreditor.Visibility = Visibility.Visible;
                            txtDocumentNumber.Text = IDCODE.ToString("#.##");
                            colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                            break;
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer_ByCheck:
                            try
                            {
                                Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer_ByCheck;

                                imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Check.png", UriKind.RelativeOrAbsolute));
                                txbButtton.Text = Lang.ChangLanguage("General.Trans", "انتقالی");
                                btn.Visibility = Visibility.Visible;
                                btn.BorderBrush = null;
                                BankOperation_ID = AccDoc.AccountingDocument_Number.Value;
                                // This loader fills the most outputs: bank, destination bank,
                                // check, check performance and receive ids. The transfer-by-check
                                // deletion sends all of them.
                                LstItemsEdit = LoadOperation.GetTransferByCheckEdit(AccDoc, BankOperation_ID, ref BankName, ref BankCoding, ref BankID, ref BankIdDestination, ref CheckID, ref CheckPerformanceID, ref Receive_ID);
                                grdShow.ItemsSource = LstItemsEdit;
                                colDebtor.Visibility = Visibility.Collapsed;
                                colCreditor.Visibility = Visibility.Visible;
                                txtDocumentNumber.Text = IDCODE.ToString("#.##");
                                colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                            }
                            catch (Exception ex)
                            {
                                SharedDLL.ClassExceptions.exeption(ex);
                            }
                            break;
                            #endregion
                    }
                    // Runs after every branch that did not throw. It shows the currency unit and
                    // price only for ids above 1.
                    if (CurrencyID > 1)
                    {
                        grdCurrency.Visibility = Visibility.Visible;
                        // For example, a price of 1250000 shows as "1,250,000".
                        txtCurrencyPrice.Text = CurrencyPrice.ToString("#,##");
                        // Takes the currency title from the repository list. An id with no match
                        // sets the text to null.
                        txbCurrency.Text = reposity.GetCurrencyUnit().Where(w => w.CurrencyUnit_ID == CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                    }
                    else
                    {
                        grdCurrency.Visibility = Visibility.Collapsed;
                        txtCurrencyPrice.Text = "";
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DocumentNumberWrong", "شماره سند اشتباه است"), "", MessageBoxButton.OK);
                    // After a failed lookup, saving is disabled and the type button is hidden, but
                    // grid and print keep any state from an earlier document.
                    btnSave.IsEnabled = false;
                    btn.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btn_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Opens the edit window for the selected row. AddOperation runs first and covers
        /// payFromBank, payToBank, draft and Cost; the chain below covers the miscellaneous and
        /// transfer types. Other types, such as PassCheck, open no window. Each window receives
        /// grdShow and the LstItemsEdit instance the grid is bound to.
        /// </summary>
        private void grdShow_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, so a double-click on empty space
                // does nothing.
                if (grdShow.SelectedIndex != -1)
                {
                    AddOperation(0);
                    #region EditCash
                    // Both miscellaneous types require the same edit right and open the same
                    // window with their own reference type.
                    if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous)
                    {
                        if (DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.ویرایش_تغییر_محل_صرف_هزینه))
                        {
                            winMiscellaneous ewc = new winMiscellaneous(true, (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous, grdShow, CurrencyID, LstItemsEdit);
                            ewc.ShowDialog();
                            // Set after the modal window closes, whatever the user did in it.
                            Flag_Edit = true;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                    }
                    #endregion
                    #region BankToBank
                    else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous2)
                    {
                        if (DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.ویرایش_تغییر_محل_صرف_هزینه))
                        {
                            winMiscellaneous ewc = new winMiscellaneous(true, (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous2, grdShow, CurrencyID, LstItemsEdit);
                            ewc.ShowDialog();
                            Flag_Edit = true;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                    }
                    #endregion
                    #region Transfer
                    else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer)
                    {
                        if (DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.ویرایش_انتقال_بین_2_بانک))
                        {
                            // The selected row's BankID goes to the window next to the document's
                            // bank. Value throws if the row has none, and the outer catch reports
                            // it. The only argument that differs from the Transfer_ByCheck branch
                            // is 0 here instead of 1.
                            winTransfer wt = new winTransfer(true, BankName, BankID, (grdShow.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).BankID.Value, grdShow, 0, CurrencyID, LstItemsEdit);
                            wt.ShowDialog();
                            Flag_Edit = true;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                    }
                    #endregion
                    else if (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer_ByCheck)
                    {
                        if (DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.ویرایش_انتقال_بین_2_بانک))
                        {
                            winTransfer wt = new winTransfer(true, BankName, BankID, (grdShow.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation).BankID.Value, grdShow, 1, CurrencyID, LstItemsEdit);
                            wt.ShowDialog();
                            Flag_Edit = true;
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                            return;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Opens the edit window for the four types it handles, after checking the matching edit
        /// right. On denial it shows a message and returns. The caller's chain then finds no match
        /// for these types, so nothing else opens. Other types fall through the switch untouched.
        /// </summary>
        private void AddOperation(int StatusID)
        {
            switch (Refer)
            {
                #region EditCash
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payFromBank:
                    if (DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.ویرایش_پرداخت_از_بانک))
                    {
                        // Cash windows open only for StatusID 0, while the draft and cost windows
                        // receive StatusID as it is; the shown caller always passes 0.
                        if (StatusID == 0)
                        {
                            // The first argument, true here and false for payToBank, is the only
                            // difference between the two cash windows.
                            winCashOperation ewc = new winCashOperation(true, grdShow, true, BankName, StatusID, CurrencyID, LstItemsEdit);
                            ewc.ShowDialog();
                        }
                        // Set whenever access is granted, even when StatusID skips the window.
                        Flag_Edit = true;
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    }
                    break;
                #endregion
                #region CashToBank
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payToBank:
                    if (DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.ویرایش_دریافت_از_بانک))
                    {
                        if (StatusID == 0)
                        {
                            winCashOperation ewc = new winCashOperation(false, grdShow, true, BankName, StatusID, CurrencyID, LstItemsEdit);
                            ewc.ShowDialog();
                        }
                        Flag_Edit = true;
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    }
                    break;
                #endregion
                #region Draft
                // payedDraft is not listed here, so documents of that type load through the draft
                // branch but open no edit window.
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.draft:
                    if (DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.ویرایش_حواله))
                    {
                        winDraft winE = new winDraft(true, grdShow, StatusID, BankName, CurrencyID, LstItemsEdit);
                        winE.ShowDialog();
                        Flag_Edit = true;
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    }
                    break;
                #endregion
                #region Cost
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Cost:
                    if (DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.ویرایش_هزینه))
                    {
                        winCost ewc = new winCost(true, grdShow, StatusID, BankName, LstItemsEdit);
                        ewc.ShowDialog();
                        Flag_Edit = true;
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    }
                    break;
                    #endregion
            }
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SaveOperation does the actual saving; any exception it throws is reported here
                // instead of reaching WPF.
                SaveOperation();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Deletes the selected row's operation. The user needs EventIDDelete, then the delete
        /// right for the row's type, then must confirm. Every type sends Accounting_ID,
        /// BankOperation_ID and a fixed numeric code to Delete_Document_BankOperation_ShareToCheck.
        /// The check types also send CheckID and CheckPerformanceID, and transfer-by-check adds
        /// Receive_ID.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The true branch is empty: with access granted, execution simply continues to the
                // row handling.
                if (DataBase.ClassSettings.CheckAccessUser(EventIDDelete)) { }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Flag stays false unless a delete call runs and returns true. A declined
                // confirmation, or a type not listed, therefore removes nothing from the list.
                bool Flag = false;
                if (grdShow.SelectedIndex != -1)
                {
                    SharedDLL.fld_ControlClass.fld_Bank.csOperation OP = grdShow.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation;
                    // Branches on the row's own ReferID, not on Refer. A selected item that is not
                    // a csOperation gives a null OP, and the outer catch reports the exception.
                    switch (OP.ReferID)
                    {
                        #region EditCash
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payFromBank:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_پرداخت_از_بانک))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                // Cash deletions pass null for every check-related argument.
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, null, 15, null, null, null);
                            }
                            break;
                        #endregion
                        #region CashToBank
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payToBank:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_دریافت_از_بانک))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, null, 19, null, null, null);
                            }
                            break;
                        #endregion
                        #region Check Pass & Collect
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassCheck:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_دریافت_از_بانک))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                // The collected and passed check cases send CheckID in the third
                                // argument and CheckPerformanceID in the last, with different
                                // fixed codes.
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, CheckID, 25, null, null, CheckPerformanceID);
                            }
                            break;
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassSandogh:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_دریافت_از_بانک))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, CheckID, 24, null, null, CheckPerformanceID);
                            }
                            break;
                        #endregion
                        #region Draft
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.draft:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_حواله))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, null, 11, null, null, null);
                            }
                            break;
                        #endregion
                        #region Cost
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Cost:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_هزینه))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, null, 12, null, null, null);
                            }
                            break;
                        #endregion
                        #region CashToCash
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous:
                        // Both miscellaneous types share one right, one confirmation and one
                        // delete code.
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous2:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_تغییر_محل_صرف_هزینه))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, null, 14, null, null, null);
                            }
                            break;
                        #endregion
                        #region Transfer
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_انتقال_بین_2_بانک))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, null, 18, null, null, null);
                            }
                            break;
                        case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer_ByCheck:
                            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.حذف_انتقال_بین_2_بانک))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                                return;
                            }
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید عملیات بانکی مورد نظر حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                // Here CheckID goes in the fifth argument, not the third used by
                                // the pass-check cases, and Receive_ID comes before
                                // CheckPerformanceID.
                                Flag = new DataBase.SaveToDatabase.InsertEditBankOperation().Delete_Document_BankOperation_ShareToCheck(Accounting_ID, BankOperation_ID, null, 24, CheckID, Receive_ID, CheckPerformanceID);
                            }
                            break;
                            #endregion
                    }
                    // Set once a row was selected, whether or not the deletion ran or succeeded.
                    Flag_Delete = true;
                    if (Flag)
                    {
                        // IndexOf returns -1 when the selected object is not in LstItemsEdit; then
                        // the list and the grid are left as they are.
                        int index = LstItemsEdit.IndexOf(grdShow.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.csOperation);
                        if (index != -1)
                        {
                            LstItemsEdit.RemoveAt(index);
                            // The grid is unbound before the same list is bound again, so it
                            // redraws without the deleted row. List<T> raises no change
                            // notifications of its own.
                            UpdateLayoutDataGrid();
                            grdShow.ItemsSource = LstItemsEdit;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closing goes through the main window's closeWin after a warning prompt;
                // answering No keeps the screen open.
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    Classes.StaticVariable.mainWindows.closeWin(this);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Records a new date only for passed or collected checks, storing it in ChangeDate and
        /// raising FlagChangeDate. For other types a valid date is ignored here. A cleared date
        /// prompts the user whatever the type.
        /// </summary>
        private void dtpDateEdit_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            try
            {
                if (dtpDateEdit.SelectedDateTime.HasValue && (Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassCheck || Refer == (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassSandogh))
                {
                    ChangeDate = dtpDateEdit.SelectedDateTime.Value;
                    FlagChangeDate = true;
                }
                else if (!dtpDateEdit.SelectedDateTime.HasValue)
                {
                    csAsanMessageBox.Show( Lang.ChangLanguage("Message.PleaseEnterDates", "لطفاً تاریخ را وارد کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Opens a document from a bank operation id. The report helper returns the document number
        /// and its date, the number is formatted into the text box, and LoadBankOperation(0) then
        /// loads the document from that number.
        /// </summary>
        public void LoadBankOperationByID(int idBankOp)
        {
            try
            {
                DateTime? DateDoc = DateTime.Now;
                Report.SQLReport.Classess.ClassFillMyForm FillMyForm = new Report.SQLReport.Classess.ClassFillMyForm();
                var bnkOprtnWD = FillMyForm.GetBankOperationWithDt(idBankOp, out DateDoc);
                // Value throws when the helper returns no number. The catch reports it and nothing
                // is loaded.
                txtDocumentNumber.Text = bnkOprtnWD.DocumentNumber.Value.ToString("#.##");
                UpdateLayoutDataGrid();
                dtpDateEdit.SelectedDateTime = DateDoc;
                // LoadBankOperation makes the delete column visible again, unless the document is
                // a draft with a linked receive.
                colDelete.Visibility = Visibility.Collapsed;
                LoadBankOperation(0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Sets the icon, caption and column layout for a reference type without loading rows or
        /// ids. Some branches set Refer and others leave it as it was. 26 and 27 return at once
        /// like receive and pay, and 28 and 29 both set Refer to Transfer. Each image load has its
        /// own empty catch, so a missing image keeps the old icon while the captions and columns
        /// still change.
        /// </summary>
        private void CheckSwitch(int? Referid)
        {

            // A null Referid matches no case and leaves the screen as it was.
            switch (Referid)
            {
                #region EditCash
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.receive:
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.pay:
                case 26:
                case 27:
                    return;
                #endregion
                #region cash
                #region CashToBank
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payFromBank:
                    try
                    {
                        try
                        {
                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Sandogh_b_BAnk.png", UriKind.RelativeOrAbsolute));
                        }
                        catch (Exception)
                        {

                        }
                        txbButtton.Text = "نقدی";
                        btn.Visibility = Visibility.Visible;
                        colCreditor.Visibility = Visibility.Collapsed;
                        colDebtor.Visibility = Visibility.Visible;
                        colDescription.Visibility = Visibility.Visible;
                        colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");

                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex);
                    }
                    break;
                #endregion
                #region BankToCash
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.payedDraft:
                    try
                    {
                        try
                        {
                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Bank_b_Sanbdogh.png", UriKind.RelativeOrAbsolute));
                        }
                        catch (Exception)
                        {

                        }
                        txbButtton.Text = Lang.ChangLanguage("General.HarvestingBank", "بانک به صندوق");
                        btn.Visibility = Visibility.Visible;
                        colCreditor.Visibility = Visibility.Visible;
                        colDebtor.Visibility = Visibility.Collapsed;
                        colDescription.Visibility = Visibility.Visible;
                        colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");

                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex);
                    }
                    break;
                #endregion
                #region CheckCollected
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassCheck:
                    try
                    {
                        // Refer is set here before the image load, so the date handler and
                        // double-click logic see PassCheck even if the icon fails to load.
                        Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassCheck;

                        try
                        {
                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Money.png", UriKind.RelativeOrAbsolute));
                        }
                        catch (Exception)
                        {

                        }
                        txbButtton.Text = Lang.ChangLanguage("Message.Collected", "وصول شده");
                        btn.Visibility = Visibility.Visible;
                        btn.BorderBrush = null;
                        colCreditor.Visibility = Visibility.Collapsed;
                        colDebtor.Visibility = Visibility.Visible;
                        colDescription.Visibility = Visibility.Visible;
                        colTitle.Header = Lang.ChangLanguage("General.ChequeNumber", "شماره چک");

                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex);
                    }
                    break;
                #endregion
                #region CheckPass
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.PassSandogh:
                    try
                    {
                        try
                        {
                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/CheckPass.png", UriKind.RelativeOrAbsolute));
                        }
                        catch (Exception)
                        {

                        }
                        txbButtton.Text = Lang.ChangLanguage("General.PassBy", "پاس شده");
                        btn.Visibility = Visibility.Visible;
                        btn.BorderBrush = null;
                        colCreditor.Visibility = Visibility.Collapsed;
                        colDebtor.Visibility = Visibility.Visible;
                        colDescription.Visibility = Visibility.Collapsed;
                        colTitle.Header = Lang.ChangLanguage("General.ChequeNumber", "شماره چک");

                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex);
                    }
                    break;
                #endregion
                #endregion
                #region check
                #region Draft
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.draft:
                    try
                    {
                        try
                        {
                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Bank.png", UriKind.RelativeOrAbsolute));
                        }
                        catch (Exception)
                        {

                        }
                        txbButtton.Text = Lang.ChangLanguage("General.Draft", "حواله");
                        btn.Visibility = Visibility.Visible;
                        colCreditor.Visibility = Visibility.Collapsed;
                        colDebtor.Visibility = Visibility.Visible;
                        colDescription.Visibility = Visibility.Visible;
                        colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex);
                    }
                    break;
                #endregion
                #region Cost
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Cost:
                    try
                    {
                        imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Koli/New_AddRowsmall16-16.png", UriKind.RelativeOrAbsolute));
                    }
                    catch (Exception)
                    {

                    }
                    txbButtton.Text = Lang.ChangLanguage("General.Cost", "هزینه");
                    btn.Visibility = Visibility.Visible;
                    colCreditor.Visibility = Visibility.Visible;
                    colDebtor.Visibility = Visibility.Collapsed;
                    colDescription.Visibility = Visibility.Visible;
                    colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                    break;
                #endregion
                #region CashToCash
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous:
                    // Assigned before the image load, so a failed icon still leaves Refer set for
                    // the miscellaneous editing paths.
                    Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous;
                    try
                    {
                        imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Money.png", UriKind.RelativeOrAbsolute));
                    }
                    catch (Exception)
                    {

                    }
                    txbButtton.Text = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
                    btn.Visibility = Visibility.Visible;
                    btn.BorderBrush = null;
                    colCreditor.Visibility = Visibility.Collapsed;
                    colDebtor.Visibility = Visibility.Visible;
                    colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                    break;
                #endregion
                #region BankToBank
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous2:
                    Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Miscellaneous2;

                    try
                    {
                        imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/NewIcon/Different/Money.png", UriKind.RelativeOrAbsolute));
                    }
                    catch (Exception)
                    {

                    }
                    txbButtton.Text = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
                    btn.Visibility = Visibility.Visible;
                    btn.BorderBrush = null;
                    colDebtor.Visibility = Visibility.Collapsed;
                    colCreditor.Visibility = Visibility.Visible;
                    colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                    break;
                #endregion
                #region Transfer
                case 28:
                case 29:
                    // Both numeric cases map to Transfer, so later double-clicks open the transfer
                    // window in its non-check mode.
                    Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer;
                    try
                    {
                        imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/EntegalBank.png", UriKind.RelativeOrAbsolute));
                    }
                    catch (Exception)
                    {

                    }
                    txbButtton.Text = Lang.ChangLanguage("General.Trans", "انتقالی");
                    btn.Visibility = Visibility.Visible;
                    btn.BorderBrush = null;
                    colDebtor.Visibility = Visibility.Collapsed;
                    colCreditor.Visibility = Visibility.Visible;
                    colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                    break;
                case (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer_ByCheck:
                    try
                    {
                        Refer = (int)SharedDLL.fld_ControlClass.fld_Reference.RefrenceName.Transfer_ByCheck;
                        try
                        {
                            imgButton.Source = new BitmapImage(new Uri("pack://application:,,,/Media;component/image/EntegalBank.png", UriKind.RelativeOrAbsolute));
                        }
                        catch (Exception)
                        {

                        }
                        txbButtton.Text = Lang.ChangLanguage("General.Trans", "انتقالی");
                        btn.Visibility = Visibility.Visible;
                        btn.BorderBrush = null;
                        colDebtor.Visibility = Visibility.Collapsed;
                        colCreditor.Visibility = Visibility.Visible;
                        colTitle.Header = Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش");
                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex);
                    }
                    break;
                    #endregion
            }
            #endregion
        }




        /// <summary>
        /// Commits and then cancels any open grid edit, so ItemsSource is not swapped in the middle
        /// of an edit. Clearing it to null lets the next assignment of a List, even the same
        /// instance, rebuild all rows.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            grdShow.CommitEdit();
            grdShow.CancelEdit();
            grdShow.ItemsSource = null;
        }

        private void txtDocumentNumber_Loaded(object sender, RoutedEventArgs e)
        {
            // Focuses the number box as soon as it loads, so the user can type a document number
            // and press Enter right away.
            txtDocumentNumber.Focus();
        }

        /// <summary>
        /// Shows the bank operation detail report in a modal window with this control's font. After
        /// it closes, a non-zero idEditDocument is loaded through LoadBankOperation, which then
        /// uses the id rather than the typed number.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window win = new Window();
                Report.SQLReport.Controls.Bank.UcReportBankOperationDetail ucbank = new Report.SQLReport.Controls.Bank.UcReportBankOperationDetail(null, 0, true);
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                win.Content = ucbank;
                win.ShowDialog();
                // A zero id counts as no choice, and the current document stays on screen.
                if (ucbank.idEditDocument != 0)
                {
                    LoadBankOperation(ucbank.idEditDocument);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps buttons and Click handlers from piling up when Loaded fires
                // again, for example when the control is shown once more.
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> csRFs = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);

                foreach (Report.fld_Report.csReportFilePrint item in csRFs)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Handlers are attached only here, right after the rebuild. This loop casts every
                // child to Button, which works because only pButton items were added above.
                foreach (Button itm in stpPrint.Children)
                {
                    itm.Click += Print_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Prints the current document with the chosen layout file. It needs the print right, runs
        /// SaveOperation first and continues only if IsSuccssed is set. After a print that returns
        /// a document, it logs the print with that document's id and code.
        /// </summary>
        private void PrintBankOp(string FileName)
        {
            try
            {
                if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.دسترسی_چاپ_عملیات_بانکی))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                SaveOperation();
                if (IsSuccssed)
                {
                    List<SharedDLL.fld_ControlClass.fld_Bank.csBankOperation> ListAll = grdShow.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Bank.csBankOperation>;
                    // The grid's items are passed as a csOperation list; an ItemsSource of any
                    // other type would arrive as null.
                    AccountingDocument AccountingDocument = new Report.fld_Report.csPrintPrepare().PrintEditBankOperation(FileName, "عملیات بانکی", SharedDLL.SharedClassStatic.USID, Accounting_ID, grdShow.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Bank.csOperation>);
                    if (AccountingDocument != null)
                    {
                        // Logged only when the print step returns a document, using the returned
                        // document's id and code rather than the fields.
                        new DataBase.ClassSettings().SaveLog((int)SharedDLL.fld_ControlClass.fld_Log.csLogFormDescription.پرینت_عملیات_بانکی_ویرایش, AccountingDocument.AccountingDocument_ID, AccountingDocument.AccountingDocument_IDCode);

                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void Print_Click(object sender, RoutedEventArgs e)
        {
            // Each print button's Tag holds the layout file name that GetPrintFile attached to it.
            string FileName = (sender as Button).Tag.ToString();

            PrintBankOp(FileName);
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first drop-down button is used, so the default print is whichever
                // layout GetPrintFile lists first. With no layouts, nothing prints.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    string FileName = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();

                    PrintBankOp(FileName);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Shows the configured shortcut text beside the save, print and close buttons.
        /// </summary>
        private void shortcutKey()
        {
            txbEdit.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
            txbPrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKPrint;
            txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
        }

        private void UcEditBankOperation_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Without the print right the method returns after the message. The shortcut labels
            // and the existence check below are then skipped, but the screen stays open.
            if (!DataBase.ClassSettings.CheckAccessUser((int)csTankhahForm.دسترسی_چاپ_عملیات_بانکی))
            {
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            shortcutKey();
            txtDocumentNumber.Focus();
            // BankOperation_ID is above zero here only if a document loaded before the control
            // appeared, as with the id constructor. When the existence check returns null, saving,
            // printing and the grid are all disabled.
            if (BankOperation_ID > 0)
            {
                // This local variable hides the LstItemsEdit field, so the check leaves the grid's
                // rows untouched.
                var LstItemsEdit = LoadOperation.GetCheckExitID(BankOperation_ID);
                if (LstItemsEdit == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سند قبلا حذف یا ویرایش شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    btnSave.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                    grdShow.IsEnabled = false;
                }
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey records the pressed key's mapped action in KeyboardShortcut.KeyOperation,
                // which the switch then reads. Keys with no mapped action fall through every case.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.btnPrint:
                        // Calls the drop-down's default print directly; the null event args are
                        // never read by that handler.
                        splbtnPrint_Click(sender, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.btnClose:
                        if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                        {
                            Classes.StaticVariable.mainWindows.closeWin(this);
                        }
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.btnEditSave:
                        // Saves through the same SaveOperation as the save button, without its try
                        // block, and then returns focus to the number box for the next lookup.
                        SaveOperation();
                        txtDocumentNumber.Focus();
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
