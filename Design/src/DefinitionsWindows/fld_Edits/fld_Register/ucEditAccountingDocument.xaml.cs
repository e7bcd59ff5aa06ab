/*
 * A WPF editor control that loads a saved accounting document by number or by internal id, shows
 * its header and debit/credit rows in a grid, and lets permitted users edit, delete, copy, print
 * or attach files to it. LoadDocument fills the header, the shared row list lstAccounting (also
 * the grid's ItemsSource) and the status, reference and edit-date flags, and LoadPage then sets
 * the starting view mode. Grid events change rows in place, and calculateText refreshes the totals
 * from them. EditFactor validates the rows, splits them into debit and credit RowDoc lists, saves
 * them through DocumentEngin1.EditDocument, and then reopens, prints or closes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Register;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Report.fld_Report;
using Report.SQLReport.Controls.CardIndex;
using Report.SQLReport.Controls.ShowOperation;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_Project;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DatabaseContext;
using Window = System.Windows.Window;

namespace Design.DefinitionsWindows.fld_Edits.fld_Register
{
    /// <summary>
    /// Interaction logic for ucEditAccountingDocument.xaml
    /// </summary>
    public partial class ucEditAccountingDocument
    {
        public DockPanel dkpMain;
        /// <summary>
        /// Header of the currently loaded document, replaced by each successful LoadDocument.
        /// EditFactor reads its IDCode, ID and DocumentType when saving, and delete acts only when
        /// its ID is above 0. Starting with a fresh instance keeps those paths from reading a null
        /// header before any load.
        /// </summary>
        private AccountingDocument Account = new AccountingDocument();
        /// <summary>
        /// Loader shared by LoadPage, LoadDocument, SearchA and the Loaded handler. It supplies the
        /// restricted-coding list, reads documents by number or by id, and checks whether a
        /// document ID still exists.
        /// </summary>
        private readonly GetDocumentAccountSaveAndLoad LoadOperation = new GetDocumentAccountSaveAndLoad();
        /// <summary>
        /// Source of the user and coding tables. They supply the author name and fill the account
        /// level titles after an account is picked.
        /// </summary>
        private readonly RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Report mode, set by the id constructors. It hides the row-changing menus, skips the
        /// edit-date warning and the still-exists check on Loaded, keeps the ReferID 62 exception
        /// from applying, and is passed on to the attachment window.
        /// </summary>
        private bool isReport = false;
        /// <summary>
        /// Passed through to Load_Accounting_Documents_Detail_Edit when the rows are loaded.
        /// </summary>
        private bool isEslahat = false;
        private bool isCopy = false;
        /// <summary>
        /// Cleared by LoadDocument when the document date is earlier than the last allowed edit
        /// date (outside report mode), and EditFactor refuses to save while it is false. Each load
        /// sets it back to true first, so it reflects only the current document.
        /// </summary>
        private bool canUserEdit_op464 = true;
        /// <summary>
        /// Internal document id given to the id constructors, 0 otherwise. It picks grid-settings
        /// key 74 instead of 73 and sends LoadPage into the locked view branch. It is assigned
        /// after the constructor's LoadDocument call but before LoadPage, so LoadPage already sees
        /// it.
        /// </summary>
        private int idaccount = 0;
        /// <summary>
        /// ID of the loaded document. The print buttons print this document, and the Loaded handler
        /// checks that it still exists.
        /// </summary>
        private int DocumentEditID = 0;
        /// <summary>
        /// Set by the id constructors. It reveals edit, delete and both print buttons after
        /// LoadPage has hidden them, and makes a successful save or delete close the control
        /// instead of reopening or reloading it.
        /// </summary>
        private bool IsEditAll = false;

        //for edit document
        private decimal DocNumber;

        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Status of a document loaded by number: AccountingDocument_DefinateStatus 2 maps to
        /// IsConform, 1 to Daeim and anything else to IsNotConform. Loads by id leave it unchanged,
        /// so there it keeps its previous value, which is IsNotConform for a new control.
        /// </summary>
        private ClassSettings.DocumentStatus documentStatus = ClassSettings.DocumentStatus.IsNotConform;

        /// <summary>
        /// Author and reference ids copied from the loaded header, with null becoming 0. Userid1
        /// finds the author name, and referid1 must be 0 for btnCopy_Click to copy the rows.
        /// </summary>
        public int Userid1 = 0, referid1 = 0;

        /// <summary>
        /// Row list of the loaded document. LoadDocument assigns the same list object to the grid's
        /// ItemsSource, so changes written here by the float list, the Space key and the currency
        /// dialogs show up in the grid once it is rebound.
        /// </summary>
        private List<AccontCoding> lstAccounting;

        //Store value that user has no permission for accounting code
        private List<long> lstNoAccessCustomerCoding;

        private decimal Fishid;
        /// <summary>
        /// True only when LoadDocument's status and reference check passed and the ReferID 62
        /// exception did not apply. btnEdit_Click_1 does nothing while it is false.
        /// </summary>
        private bool EditCheck = false;
        private int accNewID = 0;

        /// <summary>
        /// Key passed to GetPrintFile to fill both print drop-downs with report buttons.
        /// </summary>
        private int atf = 3;

        /// <summary>
        /// Set when PageDown opens the description dictionary.
        /// </summary>
        private bool IsPageUpOrDown = false;

        /// <summary>
        /// Blank editor. With DocNumber and idaccount both 0, LoadPage clears the fields and waits
        /// for a document number to be typed.
        /// </summary>
        public ucEditAccountingDocument()
        {
            InitializeComponent();

            new csLanguageManage().ConvertLanguage(this);
            LoadPage();
        }

        /// <summary>
        /// Opens the document with internal id _idaccount. LoadDocument runs first, then LoadPage
        /// runs with idaccount set, which locks the header and grid and hides edit, delete and
        /// edit-print. IsEditAll then turns those controls back on.
        /// </summary>
        public ucEditAccountingDocument(int _idaccount, decimal FishID, bool _isReport = false, bool _isEslahat = false, bool _IsEditAll = false)
        {
            InitializeComponent();
            isReport = _isReport;
            isEslahat = _isEslahat;
            IsEditAll = _IsEditAll;
            // Report mode hides delete, replace and insert-row before anything loads, so the rows
            // can only be viewed.
            if (isReport)
            {
                menuDelete.Visibility = Visibility.Collapsed;
                btnReplace.Visibility = Visibility.Collapsed;
                menuInsertRow.Visibility = Visibility.Collapsed;
            }

            new csLanguageManage().ConvertLanguage(this);

            // The id is passed directly because the idaccount field is still 0 at this point.
            // LoadDocument(0, id) takes the id path and skips the status messages shown for number
            // loads.
            LoadDocument(0, _idaccount);

            idaccount = _idaccount;
            LoadPage();
            // LoadPage has just collapsed these controls and made the grid read-only because
            // idaccount is non-zero, so this block must stay after it.
            if (IsEditAll)
            {
                btnDelete.Visibility = Visibility.Visible;
                splbtnEditPrint.Visibility = Visibility.Visible;
                splbtnPrint.Visibility = Visibility.Visible;
                grdAccountingDoc.IsReadOnly = false;
                btnEdit.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same sequence as the id constructor above, except that ucDaftarEslahat first collapses
        /// most action buttons. In report mode this variant hides delete and replace but leaves
        /// insert-row visible.
        /// </summary>
        public ucEditAccountingDocument(bool _isDafatEslaht, int _idaccount, decimal FishID, bool _isReport = false,
            bool _isEslahat = false, bool _IsEditAll = false)
        {
            InitializeComponent();
            isReport = _isReport;
            isEslahat = _isEslahat;
            IsEditAll = _IsEditAll;
            if (isReport)
            {
                menuDelete.Visibility = Visibility.Collapsed;
                btnReplace.Visibility = Visibility.Collapsed;
            }

            ucDaftarEslahat();

            new csLanguageManage().ConvertLanguage(this);
            LoadDocument(0, _idaccount);

            idaccount = _idaccount;
            LoadPage();

            // This block runs after ucDaftarEslahat, so btnEdit and splbtnPrint come back even
            // though that method collapsed them.
            if (IsEditAll)
            {
                btnDelete.Visibility = Visibility.Visible;
                splbtnEditPrint.Visibility = Visibility.Visible;
                splbtnPrint.Visibility = Visibility.Visible;
                grdAccountingDoc.IsReadOnly = false;
                btnEdit.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Collapses attach, cancel, copy, edit, replace, search and print. Delete and edit-print
        /// are left to LoadPage and IsEditAll.
        /// </summary>
        private void ucDaftarEslahat()
        {
            try
            {
                btnAttachFile.Visibility = Visibility.Collapsed;
                btnCancel.Visibility = Visibility.Collapsed;
                btnCopy.Visibility = Visibility.Collapsed;
                btnEdit.Visibility = Visibility.Collapsed;
                btnReplace.Visibility = Visibility.Collapsed;
                btnSearch.Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens a document by its number. DocNumber is set before LoadPage, so LoadPage loads that
        /// number and then switches to the locked view.
        /// </summary>
        public ucEditAccountingDocument(decimal _Num)
        {
            DocNumber = _Num;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this);
            LoadPage();
        }

        /// <summary>
        /// Blank editor that also keeps the given DockPanel in dkpMain. Loading works as in the
        /// parameterless constructor.
        /// </summary>
        public ucEditAccountingDocument(DockPanel _dkpMain)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this);
            dkpMain = _dkpMain;
            LoadPage();
        }

        /// <summary>
        /// Sets the starting mode. Both branches first reload the restricted-coding list and the
        /// column layout saved under key 73 (no id) or 74 (with id). With no number and no id, the
        /// form is cleared and the edit actions are disabled. Otherwise the document is loaded by
        /// number when one is set, and the header and grid are locked for viewing.
        /// </summary>
        void LoadPage()
        {
            try
            {
                lstNoAccessCustomerCoding = LoadOperation.LoadlistLimitUser();
                new ClassSettings().LoadSettingsDataGrid(grdAccountingDoc.Columns.ToList(), idaccount == 0 ? 73 : 74);
                if (DocNumber == 0 && idaccount == 0)
                {
                    // Detaches any previous rows before the fields are emptied. The totals are
                    // cleared directly rather than through calculateText, which needs a bound row
                    // list.
                    UpdateLayoutDataGrid();
                    btnEdit.IsEnabled = false;
                    btnDelete.IsEnabled = false;
                    splbtnEditPrint.IsEnabled = false;
                    txtNoDocuments.Focus();
                    txtDescription.Text = "";
                    txtNoDocuments.Text = "";
                    txtAccountDifferences.Text = "";
                    txtTotalCredit.Text = "";
                    txtTotalDebt.Text = "";
                }
                else
                {
                    // If this number is not found, LoadDocument sets DocNumber to 0 and calls
                    // LoadPage again, which takes the blank branch. Control then returns here and
                    // the lines below still run, which is why the number text is set only if
                    // DocNumber is still non-zero.
                    if (DocNumber != 0)
                    {
                        LoadDocument(DocNumber);
                    }

                    txtDescription.IsReadOnly = true;
                    txtNoDocuments.IsReadOnly = true;
                    dtpDateRegistrationAccountingRecords.IsEnabled = false;
                    btnDelete.Visibility = Visibility.Collapsed;
                    btnEdit.Visibility = Visibility.Collapsed;
                    splbtnEditPrint.Visibility = Visibility.Collapsed;
                    btnSearch.Visibility = Visibility.Hidden;
                    grdAccountingDoc.IsReadOnly = true;
                    // The format "#,##" groups thousands: 12345 shows as 12,345.
                    if(DocNumber != 0) txtNoDocuments.Text = DocNumber.ToString("#,##");
                    Fishid = DocNumber;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Loads one document. When idaccount1 is 0 it loads by number, also setting documentStatus
        /// and showing status warnings; otherwise it loads by internal id, which also returns the
        /// author display name. It then fills the header fields, rows, totals and attachments, and
        /// decides which actions stay enabled from the status, ReferID and edit-date limit. A
        /// document that cannot be found resets DocNumber and hands the form back to LoadPage.
        /// </summary>
        void LoadDocument(decimal DocNumber, int idaccount1 = 0)
        {
            try
            {
                lstNoAccessCustomerCoding = LoadOperation.LoadlistLimitUser();
                // Access check 99 comes before any loading. When it fails, the form keeps whatever
                // it showed before.
                if (!ClassSettings.CheckAccessUser(99))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                var h = new AccountingDocument();
                // Filled only by the id loader. It stays empty on the number path, so the author
                // name is looked up further down.
                string userNameAndUsername = "";
                if (idaccount1 == 0)
                {
                    h = LoadOperation.Load_Accounting_Documents_Edit(DocNumber, lstNoAccessCustomerCoding);
                    if (h != null)
                    {
                        // Example: DefinateStatus 1 gives Daeim and DefinateStatus 2 gives
                        // IsConform, and both lock the document below. A value of 0 or null gives
                        // IsNotConform and enables editing.
                        this.documentStatus = h.AccountingDocument_DefinateStatus == 2 ? ClassSettings.DocumentStatus.IsConform : (h.AccountingDocument_DefinateStatus == 1 ? ClassSettings.DocumentStatus.Daeim : ClassSettings.DocumentStatus.IsNotConform);
                        //مدیریت سطوح دسترسی: اثر گذار
                        if (documentStatus == ClassSettings.DocumentStatus.Daeim)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentNumber", "سند حسابداری شماره") + " " + h.AccountingDocument_IDCode.Value.ToString("0.##") + " " + Lang.ChangLanguage("Message.DaeimNotDelOrEdit", "به حالت دائم تبدیل شده و قابل حذف یا ویرایش نیست") + " \n" + Lang.ChangLanguage("Message.ForEditChangeMov", "برای ویرایش ابتدا باید به حالت موقت تبدیل شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            btnDelete.IsEnabled = btnAttachFile.IsEnabled = btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = dtpDateRegistrationAccountingRecords.IsEnabled = false;
                            grdAccountingDoc.IsReadOnly = true;
                        }
                        else if (documentStatus == ClassSettings.DocumentStatus.IsConform)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentNumber", "سند حسابداری شماره") + " " + h.AccountingDocument_IDCode.Value.ToString("0.##") + " " + Lang.ChangLanguage("Message.GhatiNotDelOrEdit", "به حالت قطعی تبدیل شده و قابل حذف یا ویرایش نیست"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            btnDelete.IsEnabled = btnAttachFile.IsEnabled = btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = dtpDateRegistrationAccountingRecords.IsEnabled = false;
                            grdAccountingDoc.IsReadOnly = true;
                        }
                        else
                        {
                            // Unconfirmed document: everything, including replace, is enabled
                            // here. The ReferID and edit rules further down can disable it again.
                            btnDelete.IsEnabled = btnAttachFile.IsEnabled = btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = dtpDateRegistrationAccountingRecords.IsEnabled = btnReplace.IsEnabled = true;
                            grdAccountingDoc.IsReadOnly = false;
                        }
                    }
                }
                else
                    h = LoadOperation.Load_Accounting_Documents_Id_Edit(idaccount1, lstNoAccessCustomerCoding, out userNameAndUsername);

                // A not-found result from either loader lands in the else branch, which clears
                // DocNumber and reruns LoadPage.
                if (h != default(AccountingDocument))
                {
                    // Reset on every load so that a limit hit on an earlier document does not
                    // carry over.
                    canUserEdit_op464 = true;
                    var dateLastEditOperation = new GetFactorForLoad().GetLastEditOperation();
                    // When a last-edit date exists and the document is dated before it, the user
                    // is warned and EditFactor is blocked. A document dated one day before the
                    // returned date is blocked; one dated the same day is not. Report mode skips
                    // the check.
                    if (dateLastEditOperation != null && h.AccountingDocument_DateDoc < dateLastEditOperation && !isReport)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ عملیات کوچکتر از تاریخ مجاز برای ویرایش است"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        canUserEdit_op464 = false;
                    }

                    DocumentEditID = h.AccountingDocument_ID;
                    this.Userid1 = h.AccountingDocument_USID ?? 0;
                    this.referid1 = h.AccountingDocument_ReferID ?? 0;
                    // From here on, Account is this document, and EditFactor and delete act on its
                    // ID.
                    this.Account = h;
                    dtpDateRegistrationAccountingRecords.SelectedDateTime = h.AccountingDocument_DateDoc;
                    // The document is editable only when unconfirmed and without a reference.
                    // Trace: ReferID 0 passes both clauses; ReferID null passes only if
                    // AccountingDocument_Number is also null; ReferID 5 fails, which locks edit,
                    // delete, replace and the amount columns.
                    if (documentStatus == ClassSettings.DocumentStatus.IsNotConform &&
                        ((h.AccountingDocument_Number == null || h.AccountingDocument_ReferID == 0) &&
                         (h.AccountingDocument_ReferID == 0 || h.AccountingDocument_ReferID == null)))
                    {
                        btnDelete.IsEnabled = btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = true;
                        colBed.IsReadOnly = colBes.IsReadOnly = false;
                        EditCheck = true;
                    }
                    else
                    {
                        btnDelete.IsEnabled = btnReplace.IsEnabled = btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = false;
                        colBed.IsReadOnly = colBes.IsReadOnly = true;
                        EditCheck = false;
                    }

                    // The number path leaves the name empty, so it is built from the user table as
                    // Name Family(UserName). If no user matches, the null parts become empty
                    // strings and the result is a space followed by empty parentheses.
                    if (userNameAndUsername == "")
                    {
                        var m = reposit.GetUser().Where(p => p.Users_ID == Userid1).FirstOrDefault();
                        userNameAndUsername = m?.Users_Name + " " + m?.Users_Family + "(" + m?.Users_UserName + ")";
                    }

                    // The format "0.##" drops trailing zeros: 1200.50 shows as 1200.5, and 1200
                    // shows as 1200.
                    txtNoDocuments.Text = h.AccountingDocument_IDCode.Value.ToString("0.##");
                    txtDescription.Text = h.AccountingDocument_Description;
                    txbUserName.Text = userNameAndUsername;
                    // Registration time is shown as year/month/day - hour:minute, and is empty
                    // when not set.
                    txbDateSet.Text = h.AccountingDocument_DateSet == null ? "" : h.AccountingDocument_DateSet?.ToString("yyyy/MM/dd - HH:mm");
                    // Rows come from a separate loader keyed by the document ID, with isEslahat
                    // passed through unchanged.
                    List<AccontCoding> d =
                        new GetAccountDocumentOperation().Load_Accounting_Documents_Detail_Edit(h.AccountingDocument_ID, isEslahat);
                    // Ends any open cell edit and detaches the old rows before the new list is
                    // bound.
                    UpdateLayoutDataGrid();
                    // A row with CodingID 0 clears the description and disables printing.
                    if (d.Any(w => w.CodingID == 0))
                    {
                        txtDescription.Text = "";
                        splbtnPrint.IsEnabled = false;
                    }
                    grdAccountingDoc.ItemsSource = d;
                    // Reference and status decide the action buttons again after the checks above,
                    // including on the id path where documentStatus was not refreshed. Any ReferID
                    // above 0 disables edit, delete, attach and edit-print, and a DefinateStatus
                    // above 0 does the same.
                    if (h.AccountingDocument_ReferID > 0)
                    {
                        btnEdit.IsEnabled = btnDelete.IsEnabled = btnAttachFile.IsEnabled = splbtnEditPrint.IsEnabled = false;
                    }
                    else
                    {
                        btnEdit.IsEnabled = btnDelete.IsEnabled = btnAttachFile.IsEnabled = splbtnEditPrint.IsEnabled = true;
                        if (h.AccountingDocument_DefinateStatus > 0)
                        {
                            btnEdit.IsEnabled = btnDelete.IsEnabled = btnAttachFile.IsEnabled = splbtnEditPrint.IsEnabled = false;
                        }
                    }

                    // Exception for ReferID 62 when the current user id is 1, outside report mode
                    // and while the document is unconfirmed. Delete is re-enabled, but editing,
                    // edit-print and the amount columns stay locked.
                    if (documentStatus == ClassSettings.DocumentStatus.IsNotConform && h.AccountingDocument_ReferID == 62 && SharedClassStatic.USID == 1 && !isReport)
                    {
                        btnDelete.IsEnabled = true;
                        btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = EditCheck = false;
                        colBed.IsReadOnly = colBes.IsReadOnly = true;
                    }
                    // Same list object as ItemsSource, so later handlers edit rows through either
                    // reference.
                    this.lstAccounting = d;

                    // Totals are computed from the shown amounts of the rows just bound.
                    calculateText();
                    // Attachments for this document ID replace lstFile, and EditFactor writes them
                    // to the saved document.
                    lstFile =
                        new ClassAttachmentFile().LoadFileAttach(
                            h.AccountingDocument_ID, 0);
                    //Save log
                    new ClassSettings().SaveLog(99, h.AccountingDocument_ID,
                        h.AccountingDocument_IDCode, null, null, null);
                }
                else
                {
                    // With DocNumber at 0, LoadPage clears the form, or locks it again when
                    // idaccount is set.
                    this.DocNumber = 0;
                    LoadPage();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Replaces in-cell editing of some columns with dialogs. Account columns open the account
        /// search and copy the picked account, its currency and its level titles into the row.
        /// Customer columns open the customer search. Debit and credit cells refuse to open when
        /// the other side of the row already has an amount. After a pick, focus moves to the debit
        /// cell of the same row.
        /// </summary>
        private void grdAccountingDoc_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Currency fee and price given to a newly picked account, so its shown and stored
            // amounts start equal.
            const int con = 1;
            try
            {
                // Index captured before any dialog, because rebinding the grid below resets
                // SelectedIndex.
                var myIndex = grdAccountingDoc.SelectedIndex;
                if (e.Column == colTitle || e.Column == colCoding)
                {
                    winSearcheAccountName wSearchAccount = new winSearcheAccountName();
                    wSearchAccount.ShowDialog();

                    // Codings used in the code configuration are refused, and the method returns
                    // before the row is touched.
                    var checkIsComplexInCodeConfig = new GetCoding().GetCodingInCodeConfig(wSearchAccount.AccountCoding.Coding);
                    if (checkIsComplexInCodeConfig)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "این کد در قسمت کدهای اصلی استفاده شده است. از این کدینگ در منوی ثبت عملیات استفاده کنید"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // Remembers the search window size under key 104. The row's customer fields
                    // are then cleared whether or not an account is picked.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(wSearchAccount.Width), Convert.ToInt32(wSearchAccount.Height), 104);
                    ((grdAccountingDoc.Items[myIndex] as AccontCoding)).PrimeryFloatCoding_Title = "";
                    (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerID = null;
                    (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerCode = 0;
                    // An ID above 0 means an account was picked. Its title, customer code, coding,
                    // currency and float list replace the row's values, and the chosen float is
                    // reset.
                    if (wSearchAccount.AccountCoding.ID > 0)
                    {
                        if (grdAccountingDoc.SelectedIndex == -1)
                            grdAccountingDoc.SelectedIndex = 0;

                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CodingAccont = wSearchAccount.AccountCoding.Title;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerCode = wSearchAccount.AccountCoding.Customer_CustomerCode;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CodingID = wSearchAccount.AccountCoding.ID ?? 0;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).Coding = wSearchAccount.AccountCoding.Coding;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyID = wSearchAccount.AccountCoding.CurrencyID;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).Currencyfee = con;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CurrencyPrice = con;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).lstFloat = new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(wSearchAccount.AccountCoding.Coding);
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).FloatID = null;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).FloatTitle = "";
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).SelectedFloat = new csCodingfloatRefer();
                        if (wSearchAccount.AccountCoding.Parent != 0 && wSearchAccount.AccountCoding.Parent != null)
                        {
                            // Level titles come from prefixes of the parent code: lengths 1, 3, 5,
                            // 10 and 14 give groupAccount, Kol, Moein, Tafzili1 and Tafzili2 from
                            // non-recycled codings. When the parent is shorter than a level, that
                            // level gets the picked account's own title if its coding has exactly
                            // that length, and an empty string otherwise. Example: parent 10101
                            // with picked coding 1010100001 gives the titles of 1, 101 and 10101,
                            // then the picked title for Tafzili1 and an empty Tafzili2.
                            var parentcode = wSearchAccount.AccountCoding.Parent.ToString();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).groupAccount =
                                reposit.GetCoding().Where(w => w.Coding_Recycle == false && w.Coding_Coding.ToString() == parentcode.Substring(0, 1)).
                                Select(s => s.Coding_Title).FirstOrDefault();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Kol = parentcode.Length < 3 ? (wSearchAccount.AccountCoding.Coding.ToString().Length != 3 ? "" : wSearchAccount.AccountCoding.Title) : reposit.GetCoding().Where(w => w.Coding_Recycle == false && w.Coding_Coding.ToString() == parentcode.Substring(0, 3)).Select(s => s.Coding_Title).FirstOrDefault();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Moein = parentcode.Length < 5 ? (wSearchAccount.AccountCoding.Coding.ToString().Length != 5 ? "" : wSearchAccount.AccountCoding.Title) : reposit.GetCoding().Where(w => w.Coding_Recycle == false && w.Coding_Coding.ToString() == parentcode.Substring(0, 5)).Select(s => s.Coding_Title).FirstOrDefault();

                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Tafzili1 = parentcode.Length < 10 ? (wSearchAccount.AccountCoding.Coding.ToString().Length != 10 ? "" : wSearchAccount.AccountCoding.Title) : reposit.GetCoding().Where(w => w.Coding_Recycle == false && w.Coding_Coding.ToString() == parentcode.Substring(0, 10)).Select(s => s.Coding_Title).FirstOrDefault();
                            (grdAccountingDoc.Items[myIndex] as AccontCoding).Tafzili2 = parentcode.Length < 14 ? (wSearchAccount.AccountCoding.Coding.ToString().Length != 14 ? "" : wSearchAccount.AccountCoding.Title) : reposit.GetCoding().Where(w => w.Coding_Recycle == false && w.Coding_Coding.ToString() == parentcode.Substring(0, 14)).Select(s => s.Coding_Title).FirstOrDefault();
                        }
                        // Detaching and reattaching the same list makes the grid redraw the row
                        // with its new values.
                        var itemsSource = grdAccountingDoc.ItemsSource;
                        UpdateLayoutDataGrid();
                        grdAccountingDoc.ItemsSource = itemsSource;
                        grdAccountingDoc.SelectedIndex = myIndex;
                        grdAccountingDoc.Focus();
                        // Deferred through the dispatcher, so the focus move and BeginEdit on the
                        // debit cell run only after this event and the rebind have finished.
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myIndex], colBed);
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                    else
                    {
                        // Cancelled search: the row keeps its old account, and focus still moves
                        // on to the debit cell.
                        if (grdAccountingDoc.SelectedIndex == -1)
                            grdAccountingDoc.SelectedIndex = 0;
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myIndex], colBed);
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                else if (e.Column == colPrimeryFloatCoding || e.Column == colCustomerCode)
                {
                    // The customer search is filtered by the row's coding before the dialog opens.
                    winSearchCustomer win = new winSearchCustomer(false, false);
                    win.ucCustomer.PrimeryFloatCoding = (grdAccountingDoc.Items[myIndex] as AccontCoding).Coding;
                    win.ucCustomer.SearchCustomer();
                    win.ShowDialog();
                    // A Customer_ID above 0 means a customer was picked; otherwise the row's
                    // customer fields are emptied.
                    if (win.ucCustomer.CustomerCode.Customer_ID > 0)
                    {
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).PrimeryFloatCoding_Title = win.ucCustomer.CustomerCode.NameFamily;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerID = win.ucCustomer.CustomerCode.Customer_ID;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerCode = win.ucCustomer.CustomerCode.Code;

                        var s = grdAccountingDoc.ItemsSource;
                        UpdateLayoutDataGrid();
                        grdAccountingDoc.ItemsSource = s;
                        grdAccountingDoc.SelectedIndex = myIndex;
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myIndex], colBed);
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                    else
                    {
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).PrimeryFloatCoding_Title = "";
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerID = null;
                        (grdAccountingDoc.Items[myIndex] as AccontCoding).CustomerCode = null;
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myIndex], colBed);
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                else if (e.Column == colBed)
                {
                    // A row holds either a debit or a credit. Editing the debit cell is refused
                    // when a credit amount is already shown, and the credit cell below works the
                    // same way.
                    if ((grdAccountingDoc.Items[myIndex] as AccontCoding).creditorAmountsShow > 0)
                    {
                        e.Cancel = true;
                    }
                }
                else if (e.Column == colBes)
                {
                    if ((grdAccountingDoc.Items[myIndex] as AccontCoding).deptorAmountsShow > 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Focuses the float list when it appears and preselects the row's current float. It picks
        /// the first entry instead when the row has no float or no row is selected.
        /// </summary>
        private void lsvFloat_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    if ((grdAccountingDoc.SelectedIndex > -1) &&
                        ((grdAccountingDoc.SelectedItem as AccontCoding).SelectedFloat != null))
                    {
                        (sender as ListView).SelectedItem = (grdAccountingDoc.SelectedItem as AccontCoding).SelectedFloat;
                    }

                    else (sender as ListView).SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Copies the picked float's ID and title into lstAccounting at the grid's selected index.
        /// The loop matches exactly one index, or none when nothing is selected.
        /// </summary>
        private void lsvFloat_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstAccounting.Count; i++)
                    {
                        if (grdAccountingDoc.SelectedIndex == i)
                        {
                            lstAccounting[i].FloatID = ((sender as ListView).SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID;
                            lstAccounting[i].FloatTitle = ((sender as ListView).SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeTitle;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the drop-down as soon as the combo box loads, so a value can be picked without an
        /// extra click.
        /// </summary>
        private void cmbfloatCode_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Recomputes stored amounts from shown amounts when a cell edit ends. The stored amount is
        /// the shown amount divided by Currencyfee (a null fee counts as 1), and the other side is
        /// zeroed, so a row keeps one side only. If both shown amounts are above 0, the credit side
        /// is applied last and wins. Example: shown debit 500 with fee 2 gives DeptorAmount 250 and
        /// CreditorAmount 0. Totals refresh only after a debit or credit cell.
        /// </summary>
        private void grdAccountingDoc_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // There is nothing to recompute when no row is current.
                if (grdAccountingDoc.CurrentItem == null)
                {
                    return;
                }

                var obj = grdAccountingDoc.CurrentCell.Item as AccontCoding;
                if (obj.creditorAmountsShow == 0) obj.CreditorAmount = 0;
                if (obj.deptorAmountsShow == 0) obj.DeptorAmount = 0;
                if (obj.deptorAmountsShow > 0)
                {
                    obj.DeptorAmount = obj.deptorAmountsShow / (obj.Currencyfee ?? 1);
                    obj.CreditorAmount = 0;
                }

                if (obj.creditorAmountsShow > 0)
                {
                    obj.CreditorAmount = obj.creditorAmountsShow / (obj.Currencyfee ?? 1);
                    obj.DeptorAmount = 0;
                }

                if (e.Column == colBed || e.Column == colBes)
                    calculateText();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation, then closes this control through the main window.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"),
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) ==
                MessageBoxResult.Yes)
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }
        }

        /// <summary>
        /// Escape drops a trailing blank row (CodingID 0) such as one left by AddNewRow, but never
        /// the only row, so the grid is not emptied. Example: 4 rows with the last one unassigned
        /// become 3, and the new last row is selected.
        /// </summary>
        private void grdAccountingDoc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    if (grdAccountingDoc.Items.Count > 1)
                    {
                        if ((grdAccountingDoc.Items[grdAccountingDoc.Items.Count - 1] as AccontCoding).CodingID == 0)
                        {
                            var d = (List<AccontCoding>)grdAccountingDoc.ItemsSource;
                            d.Remove(d[d.Count - 1]);
                            UpdateLayoutDataGrid();
                            grdAccountingDoc.ItemsSource = d;
                            grdAccountingDoc.SelectedIndex = grdAccountingDoc.Items.Count - 1;
                            grdAccountingDoc.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Enter loads the typed number when it parses as a decimal: 1200 loads, while 12a does
        /// nothing. PageUp opens the document search.
        /// </summary>
        private void txtNoDocuments_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (txtNoDocuments.Text.Trim() != "" &&
                    Decimal.TryParse(txtNoDocuments.Text.Trim(), out decimal result))
                    LoadDocument(Convert.ToDecimal(txtNoDocuments.Text.Trim()));
            }
            else if (e.Key == Key.Prior)
            {
                SearchA();
            }
        }


        /// <summary>
        /// Saves the edited rows. Type 1 reopens a blank editor, 2 closes and prints with the
        /// report named by _Sender's Tag, and 3 closes; IsEditAll always forces 3. Checks run in
        /// this order: access 59, the edit-date flag, building the row lists, then date, coding,
        /// amount and balance validation, the optional CodingMahiatDiffrence check, and finally the
        /// save. Any failed check returns without saving.
        /// </summary>
        void EditFactor(int type, object _Sender)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(59))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                if (!canUserEdit_op464)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ عملیات  کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                 // Totals are refreshed from the current rows before saving.
                 calculateText();
                // Debit rows go to lstRowDocs and credit rows to lstRowDocsMahian, and
                // EditDocument receives them as two lists.
                List<RowDoc> lstRowDocs = new List<RowDoc>();
                List<RowDoc> lstRowDocsMahian = new List<RowDoc>();
                foreach (var item1 in grdAccountingDoc.Items)
                {
                        // A row without a picked customer falls back to the first non-recycled
                        // customer whose Customer_Coding equals the row's coding, read through a
                        // new data context per row. If none is found, the value stays null.
                        var customerID = (item1 as AccontCoding)?.CustomerID;
                        if (customerID == null)
                        {
                            using (var context = new GetContaxt().GetContaxta(1, "") as
                                AccountingDataContextDataContext)
                            {
                                customerID = context?.Customers.FirstOrDefault(p =>
                                    p.Customer_Coding == ((AccontCoding) item1).Coding &&
                                    (p.Customer_Recycle == false ||
                                    p.Customer_Recycle == null))?.Customer_ID;
                            }
                        }
                    // A non-zero shown debit makes a debit row; otherwise a non-zero shown credit
                    // makes a credit row. A row with both counts only as debit, and a row with
                    // neither is skipped. The stored amount is the shown amount divided by the
                    // fee: shown 300 with fee 3 gives 100.
                    if ((item1 as AccontCoding).deptorAmountsShow != 0)
                    {
                        lstRowDocs.Add(new RowDoc
                        {
                            AccDocumentID = null,
                            CodingID = (item1 as AccontCoding).Coding,
                            Description = (item1 as AccontCoding).Description,
                            Row = (item1 as AccontCoding).Row,
                            DebtorAmount = (item1 as AccontCoding).deptorAmountsShow / ((item1 as AccontCoding).Currencyfee ?? 1),
                            DebtorAmountShow = (item1 as AccontCoding).deptorAmountsShow,
                            CreditorAmount = 0,
                            CreditorAmountShow = 0,
                            Count = 0,
                            CurrencyID = (item1 as AccontCoding).CurrencyID ?? 0,
                            Currencyfee = (item1 as AccontCoding).Currencyfee ?? 1,
                            FloatID = (item1 as AccontCoding).SelectedFloat?.CodingfloatRefer_floatCodeID ?? 0,
                            Customer_ID = customerID
                        });
                    }

                    else if ((item1 as AccontCoding).creditorAmountsShow != 0)
                    {
                        // Credit rows mirror the debit rows, with the amounts on the other side.
                        lstRowDocsMahian.Add(new RowDoc
                        {
                            AccDocumentID = null,
                            CodingID = (item1 as AccontCoding).Coding,
                            Description = (item1 as AccontCoding).Description,
                            Row = (item1 as AccontCoding).Row,
                            CreditorAmountShow =
                                (item1 as AccontCoding).creditorAmountsShow,
                            DebtorAmountShow = 0,
                            DebtorAmount = 0,
                            CreditorAmount =
                                (item1 as AccontCoding).creditorAmountsShow / ((item1 as AccontCoding).Currencyfee ?? 1),
                            Count = 0,
                            CurrencyID = (item1 as AccontCoding).CurrencyID ?? 0,
                            Currencyfee = (item1 as AccontCoding).Currencyfee ?? 1,
                            FloatID = (item1 as AccontCoding).SelectedFloat?.CodingfloatRefer_floatCodeID ?? 0,
                            Customer_ID = customerID
                        });
                    }
                }

                // An empty grid skips all validation and saving without a message.
                if (grdAccountingDoc.Items.Count > 0)
                {
                    // Validation reads the bound list, which is the same object as lstAccounting
                    // after a load.
                    var list = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                    if (dtpDateRegistrationAccountingRecords.SelectedDateTime == null)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterDateDocument", "لطفاً تاریخ سند را وارد کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }

                    // Every row needs an account. A blank row added with Enter must be filled in,
                    // or removed with Escape, first.
                    if (list.Any(a => a.CodingID == 0))
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.AccountNameDescriptionYourAccountAndFillAllRows", "نام حساب / شرح حساب را در تمامی ردیفها پر کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }

                    // Uses stored amounts. The message names the first row whose debit and credit
                    // are both 0, by its Row and account name.
                    if (list.Any(a => a.DeptorAmount == 0 && a.CreditorAmount == 0))
                    {
                        var e1 = list.FirstOrDefault(a => a.DeptorAmount == 0 && a.CreditorAmount == 0);
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ForRegisterDocEnterAmount", "برای ثبت سند باید یکی از مبالغ بدهکار یا بستانکار پر شود" + Environment.NewLine + "ردیف :" + e1.Row + " نام حساب : " + e1.CodingAccont), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }

                    // The document must balance on shown amounts: debits of 1,000 and 500 against
                    // one credit of 1,500 pass, while a credit of 1,499 stops the save.
                    if (list.Sum(s => s.deptorAmountsShow) != list.Sum(s => s.creditorAmountsShow))
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.BetweenDebtorAndCreditorAccountsBeZero", "اختلاف حساب بدهکار و بستانکار باید صفر باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }

                    // Receives the saved document's id from EditDocument. Attachments, the log and
                    // printing all use it.
                    int docID = 0;

                    // Option 1504 enables CodingMahiatDiffrence over the two row lists, and a
                    // false result stops the save.
                    if (new ClassUserOptions().CheckOption_BooleanValue(1504))
                    {
                        if (!new csGeneralSettingControlOperation().CodingMahiatDiffrence(lstRowDocs , lstRowDocsMahian))
                        {
                            return;
                        }
                    }

                    // The project operation type defaults to 1. Option 1431 replaces it with
                    // LoadPreviousProject for the document's type, with a null type counting as 1.
                    int operationTypeForProject = 1;
                    if (new ClassUserOptions().CheckOption_BooleanValue(1431))
                    {
                        operationTypeForProject =
                            new csDefinitProject().LoadPreviousProject(true, null, Account.AccountingDocument_DocumentType ?? 1);
                    }

                    DocumentEngin1 d = new DocumentEngin1();
                    // Replaces the existing document. The row lists, the header's IDCode and ID,
                    // the chosen date, the current time and the description go in. A result above
                    // 0 means success, and docID receives the saved id.
                    int oID = d.EditDocument(lstRowDocs,lstRowDocsMahian, 0, null, Account.AccountingDocument_IDCode,
                        dtpDateRegistrationAccountingRecords.SelectedDateTime.Value, DateTime.Now,
                        txtDescription.Text, out docID,
                        Account.AccountingDocument_ID, operationTypeForProject);
                    if (oID > 0)
                    {
                        //save setting
                        new ClassSettings().SaveSettingsDataGrid(grdAccountingDoc.Columns.ToList(), 73);
                        // Attachments are written against docID, the id returned by the save, not
                        // the id that was loaded.
                        new ClassAttachmentFile().EditFileAttach(lstFile, docID, 0, false);

                        new ClassSettings().SaveLog(59,
                            Account.AccountingDocument_ID, Account.AccountingDocument_IDCode, docID, null, null);


                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.InformationEditedSuccessfully", "اطلاعات با موفقیت ویرایش شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        // Callers using IsEditAll get the editor closed after saving, whichever
                        // button was used.
                        if (IsEditAll)
                            type = 3;
                        switch (type)
                        {
                            // Save and new: this control closes and a blank editor opens in its
                            // place.
                            case 1:
                                ucEditAccountingDocument ed = new ucEditAccountingDocument();
                                StaticVariable.mainWindows.closeWin(this, true);
                                StaticVariable.mainWindows.openWindowModel(ed);
                                break;
                            // Save and print: the control closes, a blank editor opens unless
                            // option 1532 is set, and then the report named by the button's Tag is
                            // printed for docID. _Sender must be a Button with a Tag here.
                            case 2:
                                StaticVariable.mainWindows.closeWin(this, false);
                                if (!new ClassUserOptions().CheckOption_BooleanValue(1532))
                                {
                                    ucEditAccountingDocument ed1 = new ucEditAccountingDocument();
                                    StaticVariable.mainWindows.openWindowModel(ed1);
                                }
                                PrintDocument((_Sender as Button).Tag.ToString(), docID);
                                break;
                            case 3:
                                StaticVariable.mainWindows.closeWin(this, true);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Ignored unless LoadDocument marked the document editable.
        /// </summary>
        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            if (EditCheck)
                EditFactor(1, sender);
        }

        /// <summary>
        /// Deletes the loaded document after access check 102 and a Yes answer. A
        /// DeleteDocumentDirect result above 0 counts as success: the action is logged, then
        /// IsEditAll callers close, and other callers rerun LoadPage with the current DocNumber and
        /// idaccount.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(102))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // An ID of 0 means nothing is loaded, so there is nothing to delete.
                if (Account.AccountingDocument_ID > 0)
                {
                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoyouWantDeleteDocument", "آیا میخواهید سند را حذف کنید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        int res = new DocumentEngin1().DeleteDocumentDirect(Account.AccountingDocument_ID);
                        if (res > 0)
                        {
                            //Save log
                            new ClassSettings().SaveLog(102,
                                Account.AccountingDocument_ID, Account.AccountingDocument_IDCode, null, null, null);
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentWasDeleted", "سند مورد نظر حذف شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            if (IsEditAll)
                            {
                                StaticVariable.mainWindows.closeWin(this, true);
                            }
                            else
                            {
                                LoadPage();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Totals use shown amounts. The difference is always the larger total minus the smaller
        /// one, so it has no sign: debits 1,500 and credits 1,200 show 300. With the #,#.####
        /// format a value of 0 prints as an empty string, so a balanced document shows an empty
        /// difference box.
        /// </summary>
        void calculateText()
        {
            try
            {
                decimal creditorAmount = 0;
                decimal DebtorAmount = 0;

                creditorAmount = (grdAccountingDoc.ItemsSource as List<AccontCoding>).Sum(s => s.creditorAmountsShow);
                DebtorAmount = (grdAccountingDoc.ItemsSource as List<AccontCoding>).Sum(s => s.deptorAmountsShow);
                txtTotalCredit.Text = creditorAmount.ToString("#,#.####");
                txtTotalDebt.Text = DebtorAmount.ToString("#,#.####");
                if (creditorAmount < DebtorAmount)
                {
                    var result = DebtorAmount - creditorAmount;
                    txtAccountDifferences.Text = result.ToString("#,#.####");
                }
                else
                {
                    var result = creditorAmount - DebtorAmount;
                    txtAccountDifferences.Text = result.ToString("#,#.####");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Appends a blank row after the last one, but only when the selected row already has an
        /// account and a stored debit or credit, then starts editing the second column of the new
        /// row. Example: 3 rows with index 2 selected give a 4th row with row1 set to 4, selected
        /// at index 3.
        /// </summary>
        void AddNewRow()
        {
            try
            {
                // Points lstAccounting at the current list, so the blank row is added to the list
                // the grid shows.
                lstAccounting = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                if ((grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount == 0 && (grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount == 0)
                    return;
                if ((grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont == null)
                    return;
                if ((grdAccountingDoc.SelectedItem as AccontCoding).CodingID == 0)
                    return;
                AccontCoding dRow = new AccontCoding();
                dRow.row1 = (grdAccountingDoc.ItemsSource as List<AccontCoding>).Count + 1;
                lstAccounting.Add(dRow);

                int tempSelectedIndex = grdAccountingDoc.SelectedIndex + 1;
                // Setting ItemsSource to null first forces the grid to rebuild with the appended
                // row.
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = lstAccounting;
                grdAccountingDoc.Items.Refresh();

                grdAccountingDoc.Focus();
                grdAccountingDoc.SelectedIndex = tempSelectedIndex;
                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns[1]);
                grdAccountingDoc.Focus();
                grdAccountingDoc.BeginEdit();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Numbers each row's Row as 1, 2, 3 and so on in list order, then refreshes the grid view.
        /// </summary>
        void CalcuteRow()
        {
            try
            {
                int loops = 0;
                if (grdAccountingDoc.ItemsSource != null)
                {
                    foreach (var item in grdAccountingDoc.ItemsSource)
                    {
                        loops = loops + 1;
                        (item as AccontCoding).Row = loops;
                    }
                }
                grdAccountingDoc.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Save and print from the edit-print button, where the button's Tag names the report.
        /// </summary>
        private void btnEditPrint_Click(object sender, RoutedEventArgs e)
        {
            EditFactor(2, sender);
        }


        /// <summary>
        /// Prints one document after access check 23. AccountingDocumentPrint receives the document
        /// id, the report file name and the current user, and the number it returns (0 when null)
        /// is logged together with the id.
        /// </summary>
        void PrintDocument(string FileName,int idDocument)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(23))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                var p = new csPrintPrepare().AccountingDocumentPrint(idDocument, 0, FileName, SharedClassStatic.USID,
                    "سند حسابداری");
                decimal idDoc = p ?? 0;
                new ClassSettings().SaveLog(23, idDocument, idDoc, null, null, null);
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e);
            }
        }

        /// <summary>
        /// Turns a database binary into an image, or returns null when there is none. The
        /// MemoryStream is left open because System.Drawing images read from their source stream
        /// for as long as they exist.
        /// </summary>
        System.Drawing.Image LoadImage(Binary image)
        {
            if (image != null)
            {
                Byte[] byteBLOBData = image.ToArray();
                System.Drawing.Image img;
                MemoryStream ms = new MemoryStream();
                ms.Write(byteBLOBData, 0, byteBLOBData.Length);
                ms.Position = 0;
                img = System.Drawing.Image.FromStream(ms);
                return img;
            }

            return null;
        }

        /// <summary>
        /// Attachments of the loaded document. LoadDocument fills it, the attachment dialog
        /// replaces it, and a successful save writes it.
        /// </summary>
        private List<csFileAttach> lstFile = new List<csFileAttach>();

        /// <summary>
        /// Edits the attachment list in a dialog, keeps the dialog's list as the new one, and shows
        /// its count in the tooltip.
        /// </summary>
        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winFileAttachment w = new winFileAttachment(lstFile, idaccount, 0, isReport);
                w.ShowDialog();
                lstFile = w.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " +
                    Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Commits, then cancels, any pending edit and detaches the rows. Changing ItemsSource
        /// during an open edit transaction throws in WPF, so rebinds that follow an edit call this
        /// first.
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            grdAccountingDoc.CommitEdit();
            grdAccountingDoc.CancelEdit();
            grdAccountingDoc.ItemsSource = null;
        }

        /// <summary>
        /// Opens the document search in a modal window that uses this control's font. When the
        /// search returns an id, the document is loaded by id. The number loader is then queried
        /// with DocNumber to set the enabled state of the actions, the date picker and the whole
        /// grid from status and ReferID.
        /// </summary>
        void SearchA()
        {
            try
            {
                var frm = new UcReportSearchAccountDoc(false, true);
                var win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                win.Content = frm;
                win.ShowDialog();

                // A value of 0 means the search closed without a document being chosen.
                if (frm.idEditDocument != 0)
                {
                    LoadDocument(0, frm.idEditDocument);
                    var h = LoadOperation.Load_Accounting_Documents_Edit(DocNumber, lstNoAccessCustomerCoding);
                    if (h != null)
                    {
                        var status = h.AccountingDocument_DefinateStatus == 2 ? ClassSettings.DocumentStatus.IsConform : (h.AccountingDocument_DefinateStatus == 1 ? ClassSettings.DocumentStatus.Daeim : ClassSettings.DocumentStatus.IsNotConform);
                        //مدیریت سطوح دسترسی: اثر گذار
                        if (status == ClassSettings.DocumentStatus.Daeim)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentNumber", "سند حسابداری شماره") + " " + h.AccountingDocument_IDCode.Value.ToString("0.##") + " " + Lang.ChangLanguage("Message.DaeimNotDelOrEdit", "به حالت دائم تبدیل شده و قابل حذف یا ویرایش نیست") + " \n" + Lang.ChangLanguage("Message.ForEditChangeMov", "برای ویرایش ابتدا باید به حالت موقت تبدیل شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            btnDelete.IsEnabled = btnAttachFile.IsEnabled = btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = dtpDateRegistrationAccountingRecords.IsEnabled = grdAccountingDoc.IsEnabled = false;
                        }
                        else if (status == ClassSettings.DocumentStatus.IsConform)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentNumber", "سند حسابداری شماره") + " " + h.AccountingDocument_IDCode.Value.ToString("0.##") + " " + Lang.ChangLanguage("Message.GhatiNotDelOrEdit", "به حالت قطعی تبدیل شده و قابل حذف یا ویرایش نیست") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            btnDelete.IsEnabled = btnAttachFile.IsEnabled = btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = dtpDateRegistrationAccountingRecords.IsEnabled = grdAccountingDoc.IsEnabled = false;
                        }
                        else
                        {
                            btnDelete.IsEnabled = btnAttachFile.IsEnabled = btnEdit.IsEnabled = splbtnEditPrint.IsEnabled = dtpDateRegistrationAccountingRecords.IsEnabled = grdAccountingDoc.IsEnabled = true;
                        }

                        // A ReferID above 0 disables edit, delete, attach, edit-print and the
                        // amount columns; otherwise they are enabled again, overriding the status
                        // block above.
                        if (h.AccountingDocument_ReferID > 0)
                        {
                            btnEdit.IsEnabled = btnDelete.IsEnabled = btnAttachFile.IsEnabled = splbtnEditPrint.IsEnabled = false;
                            colBed.IsReadOnly = colBes.IsReadOnly = true;
                        }
                        else
                        {
                            btnEdit.IsEnabled = btnDelete.IsEnabled = btnAttachFile.IsEnabled = splbtnEditPrint.IsEnabled = true;
                            colBed.IsReadOnly = colBes.IsReadOnly = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchA();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Saves the column layout under the same 73/74 key that LoadPage reads.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            new ClassSettings().SaveSettingsDataGrid(grdAccountingDoc.Columns.ToList(), idaccount == 0 ? 73 : 74);
        }

        private void txtNoDocuments_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNoDocuments.Focus();
        }

        private void EditPrint_Click(object sender, RoutedEventArgs e)
        {
            EditFactor(2, sender);
        }

        /// <summary>
        /// Prints the loaded document (DocumentEditID) with the report whose name is in the clicked
        /// menu button's Tag.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            PrintDocument((sender as Button).Tag.ToString(), DocumentEditID);
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first report in its
        /// drop-down. Nothing happens when the list is empty.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button v = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);
                PrintDocument(v.Tag.ToString(), DocumentEditID);
            }
        }

        /// <summary>
        /// Blocks any typed character that decimal.Parse rejects. Digits pass, while letters, a
        /// lone minus sign or a lone decimal point are dropped.
        /// </summary>
        private void txtNoDocuments_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {

                decimal.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Removes the selected row from the bound list, rebinds and recalculates the totals. It
        /// has no effect without a selection.
        /// </summary>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdAccountingDoc.Items.Count > 0 && grdAccountingDoc.SelectedItem != null)
                {
                    var d = (List<AccontCoding>)grdAccountingDoc.ItemsSource;
                    d.Remove((grdAccountingDoc.SelectedItem as AccontCoding));
                    grdAccountingDoc.ItemsSource = null;
                    grdAccountingDoc.ItemsSource = d;
                    calculateText();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Keyboard handling for the grid. Enter and Left move to the next editable column or row,
        /// adding a row at the end; Right, Up and Down move between cells. Numpad Add multiplies an
        /// amount by 1000, and Space fills in the balancing amount. A digit on an amount with
        /// currency id above 1 opens the currency dialog, and PageUp or PageDown in the description
        /// opens a dictionary.
        /// </summary>
        private void grdAccountingDoc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Currency fee and price for an amount the currency dialog marks with isTaseir.
            // CurrencyID is set to 1 at the same time.
            const int cus = 1;
            try
            {
                if ((e.Key == Key.Return || e.Key == Key.Left) && grdAccountingDoc.SelectedIndex > -1)
                {
                    // Example: from a cell at DisplayIndex 2 the search starts at 3 and takes the
                    // first editable column, in Columns order, whose DisplayIndex is 3 or more.
                    int displayIndex = grdAccountingDoc.CurrentCell.Column.DisplayIndex + 1;
                    var NextCol = grdAccountingDoc.Columns.Where(w => w.DisplayIndex >= displayIndex && w.IsReadOnly == false).FirstOrDefault();
                    // Moves right within the row when such a column exists and the target index is
                    // below the visible column count, and always does so from a debit or credit
                    // cell. Otherwise the last row adds a new row, and any other row jumps to the
                    // next row's first editable column.
                    if (NextCol != null && (displayIndex < grdAccountingDoc.Columns.Where(w => w.Visibility == Visibility.Visible).Count() || grdAccountingDoc.CurrentCell.Column == colBed || grdAccountingDoc.CurrentCell.Column == colBes))
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                            {
                                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, NextCol);
                                grdAccountingDoc.Focus();
                                grdAccountingDoc.BeginEdit();
                            }));
                        // Handled, so the grid's own handling of the key does not also run.
                        e.Handled = true;
                    }
                    else if (grdAccountingDoc.SelectedIndex == grdAccountingDoc.Items.Count - 1)
                    {
                        // AddNewRow adds nothing when the current row lacks an account or an
                        // amount.
                        AddNewRow();
                    }
                    else
                    {
                        // myindex holds the index after the increment.
                        int myindex = ++grdAccountingDoc.SelectedIndex;
                        Dispatcher.BeginInvoke((Action)(() =>
                            {

                                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.Items[myindex], grdAccountingDoc.Columns.Where(w => w.IsReadOnly == false).OrderBy(p => p.DisplayIndex).FirstOrDefault());
                                grdAccountingDoc.Focus();
                                grdAccountingDoc.BeginEdit();
                            }));
                    }
                }
                else if (e.Key == Key.Right)
                {
                    // Right steps to the column at the previous display index, but only down to
                    // index 1, so the first column is never targeted.
                    int displayIndex = grdAccountingDoc.CurrentCell.Column.DisplayIndex - 1;

                    if (displayIndex >= 1)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == displayIndex).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Down)
                {
                    // Up and Down keep the same display column on the new row, and column 0 is not
                    // re-entered.
                    int displayIndex = grdAccountingDoc.CurrentCell.Column.DisplayIndex;
                    grdAccountingDoc.SelectedIndex++;
                    if (displayIndex >= 1)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == displayIndex).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Up)
                {
                    int displayIndex = grdAccountingDoc.CurrentCell.Column.DisplayIndex;
                    grdAccountingDoc.SelectedIndex--;
                    if (displayIndex >= 1)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem, grdAccountingDoc.Columns.Where(w => w.DisplayIndex == displayIndex).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Add)
                {
                    // Numpad Add multiplies the shown and stored amount by 1000 and rewrites the
                    // editing text box, so 25 becomes 25000.
                    if (grdAccountingDoc.CurrentCell.Column == colBed)
                    {
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).deptorAmountsShow = (grdAccountingDoc.CurrentCell.Item as AccontCoding).deptorAmountsShow * 1000;
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount = (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount * 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).deptorAmountsShow.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdAccountingDoc.CurrentCell.Column == colBes)
                    {
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).creditorAmountsShow = (grdAccountingDoc.CurrentCell.Item as AccontCoding).creditorAmountsShow * 1000;
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount = (grdAccountingDoc.CurrentCell.Item as AccontCoding).CreditorAmount * 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).creditorAmountsShow.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // Space fills in the amount that balances the document: credits minus debits
                    // over lstAccounting. Credits of 1,500 and debits of 1,000 give 500, which
                    // goes into a debit cell of a row without a credit. A negative value is made
                    // positive and goes into a credit cell of a row without a debit. The shown and
                    // stored amounts are both set to it.
                    decimal Diffrince = lstAccounting.Sum(p => p.creditorAmountsShow) - lstAccounting.Sum(p => p.deptorAmountsShow);
                    var obj = grdAccountingDoc.CurrentCell.Item as AccontCoding;
                    if (Diffrince > 0 && grdAccountingDoc.CurrentCell.Column == colBed && obj.creditorAmountsShow == 0)
                    {
                        obj.deptorAmountsShow = Diffrince;
                        obj.DeptorAmount = Diffrince;
                        obj.CreditorAmount = 0;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = Diffrince.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    if (Diffrince < 0 && grdAccountingDoc.CurrentCell.Column == colBes && obj.deptorAmountsShow == 0)
                    {
                        obj.creditorAmountsShow = Diffrince * -1;
                        obj.CreditorAmount = Diffrince * -1;
                        obj.DeptorAmount = 0;

                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (Diffrince * -1).ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (grdAccountingDoc.CurrentCell.Column == colBed &&
                    (grdAccountingDoc.CurrentCell.Item as AccontCoding).CurrencyID != null &&
                    (grdAccountingDoc.CurrentCell.Item as AccontCoding).CurrencyID > 1 &&
                    ((e.Key >= Key.D1 && e.Key <= Key.D9) ||
                     (e.Key >= Key.NumPad1 && e.Key <= Key.NumPad9)))
                {
                    // A digit 1-9 typed into a debit cell of a row with CurrencyID above 1 opens
                    // the currency amount dialog, seeded with that digit. Zero is outside these
                    // ranges, so it is typed normally.
                    int k = grdAccountingDoc.SelectedIndex;
                    winCurrencyAmountSet w = new winCurrencyAmountSet(
                        (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyName, false,
                        (grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont);

                    // The digit is the last character of the key name: D7 and NumPad7 both give 7.
                    var key = e.Key.ToString().Substring(e.Key.ToString().Length - 1);
                    w.txtAmount.Text = key;
                    w.txtAmount.SelectionStart = w.txtAmount.Text.Length;
                    e.Handled = true;
                    w.ShowDialog();
                    // Dialog result: the stored amount comes from txtAmount (empty gives 0), the
                    // shown amount from Amount (null gives 0), CurrencyPrice from txtAmount (empty
                    // gives 1), and Currencyfee from txtcurrencyfee (empty gives 1).
                    grdAccountingDoc.SelectedIndex = k;
                    (grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount = Decimal.Parse(w.txtAmount.Text != "" ? w.txtAmount.Text : "0");
                    (grdAccountingDoc.SelectedItem as AccontCoding).deptorAmountsShow = w.Amount ?? 0;
                    (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyPrice = Decimal.Parse(w.txtAmount.Text != "" ? w.txtAmount.Text : "1");
                    (grdAccountingDoc.SelectedItem as AccontCoding).Currencyfee = Decimal.Parse(w.txtcurrencyfee.Text != "" ? w.txtcurrencyfee.Text : "1");
                    // With isTaseir, the row drops to currency 1 with price and fee set to 1.
                    if (w.isTaseir)
                    {
                        (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyPrice = cus;
                        (grdAccountingDoc.SelectedItem as AccontCoding).Currencyfee = cus;
                        (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyID = 1;
                    }
                    // Rebinding lstAccounting redraws the changed row, and the previous selection
                    // is restored.
                    grdAccountingDoc.ItemsSource = null;
                    grdAccountingDoc.ItemsSource = lstAccounting;
                    grdAccountingDoc.SelectedIndex = k;
                    grdAccountingDoc.Focus();
                }
                else if (grdAccountingDoc.CurrentCell.Column == colBes && (grdAccountingDoc.CurrentCell.Item as AccontCoding).CurrencyID != null
                     && (grdAccountingDoc.CurrentCell.Item as AccontCoding).CurrencyID > 1 &&
                     ((e.Key >= Key.D1 && e.Key <= Key.D9) || (e.Key >= Key.NumPad1 && e.Key <= Key.NumPad9)))
                {
                    // Credit-side twin of the branch above; the dialog is opened with true instead
                    // of false.
                    int k = grdAccountingDoc.SelectedIndex;
                    winCurrencyAmountSet w = new winCurrencyAmountSet((grdAccountingDoc.SelectedItem as AccontCoding).CurrencyName, true,
                        (grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont);
                    var key = e.Key.ToString().Substring(e.Key.ToString().Length - 1);
                    w.txtAmount.Text = key;
                    w.txtAmount.SelectionStart = w.txtAmount.Text.Length;
                    e.Handled = true;
                    w.ShowDialog();
                    (grdAccountingDoc.SelectedItem as AccontCoding).CreditorAmount = Decimal.Parse(w.txtAmount.Text != "" ? w.txtAmount.Text : "0");
                    (grdAccountingDoc.SelectedItem as AccontCoding).creditorAmountsShow = w.Amount ?? 0;
                    (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyPrice = Decimal.Parse(w.txtAmount.Text != "" ? w.txtAmount.Text : "1");
                    (grdAccountingDoc.SelectedItem as AccontCoding).Currencyfee = Decimal.Parse(w.txtcurrencyfee.Text != "" ? w.txtcurrencyfee.Text : "1");
                    if (w.isTaseir)
                    {
                        (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyPrice = cus;
                        (grdAccountingDoc.SelectedItem as AccontCoding).Currencyfee = cus;
                        (grdAccountingDoc.SelectedItem as AccontCoding).CurrencyID = 1;
                    }
                    grdAccountingDoc.ItemsSource = null;
                    grdAccountingDoc.ItemsSource = lstAccounting;
                    grdAccountingDoc.SelectedIndex = k;
                    grdAccountingDoc.Focus();
                }
                else if (e.Key == Key.Prior && grdAccountingDoc.CurrentCell.Column == colDescription)
                {
                    // PageUp in a description cell opens the dictionary with 3 for the editing
                    // text box. PageDown opens the other dictionary and sets IsPageUpOrDown.
                    new csShowDictionary().dictionarystatic(3, grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Next && grdAccountingDoc.CurrentCell.Column == colDescription)
                {
                    IsPageUpOrDown = true;
                    new csShowDictionary().dictionary(grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Edit-and-print from the split button's main part. It passes the first button of
        /// splbtnPrint's drop-down as the sender, so EditFactor prints with that button's Tag.
        /// </summary>
        private void splbtnEditPrint_Click(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button v = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);
                EditFactor(2, v);
            }
        }


        /// <summary>
        /// Shows the current key bindings next to their buttons.
        /// </summary>
        void shortcutKey()
        {
            txbEditNext.Text = KeyboardShortcut.PKSaveNext;
            txbPrint.Text = KeyboardShortcut.PKPrint;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbClose.Text = KeyboardShortcut.PKClose;
        }

        /// <summary>
        /// On load, focuses the number box and shows the shortcuts. For a loaded document outside
        /// report mode, GetCheckExitID confirms the ID still exists. If it does not, the user is
        /// told the document was deleted or changed, and the grid, edit, delete and both print
        /// buttons are disabled.
        /// </summary>
        private void UcEditAccountingDocument_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtNoDocuments.Focus();
                shortcutKey();
                //Alert Message for next user
                if (DocumentEditID > 0 && !isReport)
                {
                    var avlEntity = LoadOperation.GetCheckExitID(DocumentEditID);
                    if (avlEntity == null)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سند قبلا حذف یا ویرایش شده است"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                            MessageBoxImage.Information);
                        grdAccountingDoc.IsEnabled = false;
                        btnEdit.IsEnabled = false;
                        splbtnPrint.IsEnabled = false;
                        splbtnEditPrint.IsEnabled = false;
                        btnDelete.IsEnabled = false;
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Maps the key through KeyboardShortcut, which sets KeyOperation, and runs the matching
        /// action only when its button is visible and enabled, so shortcuts follow the same gating
        /// as clicks. The handlers receive a null event argument and do not read it. IserMore and
        /// IserSaveNext do nothing here.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.IserDelete:
                        if (btnDelete.Visibility == Visibility.Visible && btnDelete.IsEnabled == true)
                        {
                            btnDelete_Click_1(sender, null);
                        }

                        break;
                    case KeyOperationM.IserEdit:
                        if (btnEdit.Visibility == Visibility.Visible && btnEdit.IsEnabled == true)
                        {
                            btnEdit_Click_1(sender, null);
                        }

                        break;
                    case KeyOperationM.IserSavePrint:
                        if (splbtnEditPrint.Visibility == Visibility.Visible && splbtnEditPrint.IsEnabled == true)
                        {
                            splbtnEditPrint_Click(sender, null);
                        }

                        break;
                    case KeyOperationM.IserPrint:
                        if (splbtnPrint.Visibility == Visibility.Visible && splbtnPrint.IsEnabled == true)
                        {
                            splbtnPrint_Click_1(sender, null);
                        }

                        break;
                    case KeyOperationM.IserClose:
                        if (btnCancel.Visibility == Visibility.Visible && btnCancel.IsEnabled == true)
                        {
                            btnCancel_Click(sender, null);
                        }

                        break;
                    case KeyOperationM.IserMore:
                        break;
                    case KeyOperationM.IserSaveNext:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Fills the edit-print drop-down with one button per report from GetPrintFile(atf), each
        /// wired to EditPrint_Click. The panel is cleared first, so a repeated Loaded event
        /// rebuilds it rather than appending to it.
        /// </summary>
        private void SplbtnEditPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpEditPrint.Children.Clear();
                var lstReport = new csReportFilePrint().GetPrintFile(atf);
                foreach (var item in lstReport)
                {
                    stpEditPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpEditPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(EditPrint_Click);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Fills the print drop-down the same way, with each button wired to Print_Click.
        /// </summary>
        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var lstReport = new csReportFilePrint().GetPrintFile(atf);
                foreach (var item in lstReport)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(Print_Click);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Copies only documents whose referid1 is 0: the row list goes to a new registration
        /// control shown in a modal window. Other documents get a warning instead.
        /// </summary>
        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            if (referid1 == 0)
            {
                ucRegistrationAccountingRecords uc = new ucRegistrationAccountingRecords(lstAccounting);
                Window win = new Window();
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.Content = uc;
                win.ShowDialog();
            }

            else
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "تنها سندهایی که دستی ثبت شده اند قابلیت تکثیر دارند"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Replace debtor And creditor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReplaceDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var items = (grdAccountingDoc.ItemsSource as List<AccontCoding>);
                foreach (var item in items)
                {
                    // Swaps the sides of every row. Stored amounts take the old shown values, so
                    // shown debit 200 with credit 0 becomes debit 0 and credit 200, with
                    // CreditorAmount 200.
                    var creditor = item.creditorAmountsShow;
                    var debtor = item.deptorAmountsShow;
                    item.deptorAmountsShow = item.creditorAmountsShow;
                    item.creditorAmountsShow = debtor;
                    item.DeptorAmount = creditor;
                    item.CreditorAmount = debtor;
                }
                // Rebinding shows the swapped values.
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = items;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        private void menuAllOperation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdAccountingDoc.ItemsSource != null)
                {
                    // Opens the card index report for the selected row's coding
                    // (UcReportCustomerCardex with 4), titled with the account name and coding.
                    var groupAccount = new UcReportCustomerCardex(4, (grdAccountingDoc.SelectedItem as AccontCoding).Coding);
                    Window win = new Window();
                    win.Title = (grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont + " " + (grdAccountingDoc.SelectedItem as AccontCoding).Coding;
                    win.Content = groupAccount;
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win.FontSize = this.FontSize;
                    win.FontFamily = this.FontFamily;
                    win.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void menuInsertRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Inserts a blank row before the selected one, rebinds, points lstAccounting at
                // the list and refreshes the totals.
                if (grdAccountingDoc.SelectedIndex >= 0)
                {
                    var lst = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                    lst.Insert(grdAccountingDoc.SelectedIndex, new AccontCoding());
                    grdAccountingDoc.ItemsSource = null;
                    grdAccountingDoc.ItemsSource = lst;
                    lstAccounting = lst;
                    calculateText();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        private void menuSortRows_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Numbers Row as 1, 2, 3 and so on in the list's current order; 3 rows become 1,
                // 2, 3.
                int loops = 1;
                var lst = grdAccountingDoc.ItemsSource as List<AccontCoding>;
                foreach (var item in lst)
                {
                    item.Row = loops++;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }
    }
}
