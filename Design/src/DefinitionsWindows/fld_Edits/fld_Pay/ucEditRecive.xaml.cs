/*
 * Provides a WPF user control for opening a receive record to enter, edit or view it. Each
 * constructor builds the XAML and works out, from the shared user-limit list, which customer IDs
 * the current user may not see. It then uses a per-user setting to pick either the customer combo
 * box or the search-window button, and calls LoadPage. LoadPage fills the visitor combo, installs
 * fresh cheque and top-up child controls and, when a record ID was given, loads that record. The
 * report constructor collapses the editing and saving controls and leaves printing visible, so the
 * record can only be viewed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Data;
using AccountingDataContext;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.DocumentEngine;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using DataBase;
using DataBase.GetFromDatabase;
using Design.Classes;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    public partial class ucEditRecive : UserControl
    {
        #region *** 1) Declaration ***
        /// <summary>
        /// Delegates to the panel overload with a new empty DockPanel and a new ucReceive, so both
        /// references are non-null even when the control is created without arguments.
        /// </summary>
        public ucEditRecive()
            : this(new DockPanel(), new ucReceive())
        {
        }
        /// <summary>
        /// Opens the control without a record ID, so LoadPage only resets the fields and loads
        /// nothing. Afterwards the top-up panel is filled again and customer, visitor and search
        /// selection are disabled.
        /// </summary>
        public ucEditRecive(DockPanel _dkp, ucReceive _receive)
        {
            InitializeComponent();
            Receive = _receive;
            dkp = _dkp;

            // Each constructor repeats this access computation. The whole Customers table is read
            // into memory first, because the prefix test on ToString runs as LINQ to Objects.
            using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // If any limit entry has a customer code and the first entry's access flag is
                // true, the codes act as an allow list. Every customer whose code, as text, starts
                // with none of them is blocked. Example: with limit codes 12 and 30, customer 4101
                // is blocked but 1205 and 3007 are not.
                if ((SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true))
                {
                    lstNoAccessCustomerID = (db.Customers.ToList().Where(w => !(SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue &&
                    w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))))).Select(s => s.Customer_ID).ToList();
                }
                else
                {
                    // With the first entry's flag false, the codes act as a deny list, so
                    // customers whose code starts with any of them are blocked. With codes 12 and
                    // 30, 1205 is blocked and 4101 is not. If no entry has a code, neither branch
                    // runs and the list stays null.
                    if ((SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false))
                    {
                        lstNoAccessCustomerID = (db.Customers.ToList().Where(w => (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue &&
                    w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))))).Select(s => s.Customer_ID).ToList();
                    }
                }
            }


            CheckOpenWindowSearch();

            LoadPage();
            // LoadPage has already put a top-up control in this panel, so clearing first leaves
            // only the new one.
            dkpTopUpAmount.Children.Clear();
            ucTopUpAmount Retop = new ucTopUpAmount();

            dkpTopUpAmount.Children.Add(Retop);
            // In this mode the customer and visitor cannot be changed, whichever of the combo or
            // search button CheckOpenWindowSearch left visible.
            cmbPersonName.IsEnabled = false;
            cmbVisitorName.IsEnabled = false;
            btnSearchCustomer.IsEnabled = false;

        }
        /// <summary>
        /// Opens an existing record by ID. Report true gives a view-only screen. _isReportEdit
        /// skips installing the cheque and top-up child controls, both here and in LoadPage.
        /// </summary>
        public ucEditRecive(int _idrecive, decimal FishID, ucReceive _receive, bool Report = false , bool _isReportEdit = false )
        {
            InitializeComponent();
            Receive = _receive;
            idRe = _idrecive;
            isReportEdit = _isReportEdit;
            if (Report)
            {
                btnSearch.Visibility = Visibility.Collapsed;
                grdButton.Visibility = Visibility.Collapsed;
            }
            // The custom format "#.##" rounds to at most two decimals and drops trailing zeros:
            // 1250 shows as "1250", 12.5 as "12.5" and 12.345 as "12.35". The box is read-only
            // because the number identifies the loaded record.
            txtDocumentNumber.Text = FishID.ToString("#.##");
            txtDocumentNumber.IsReadOnly = true;

            isReport = Report;
            CheckOpenWindowSearch();
            if(!isReportEdit)
            {

                ucTopUpAmount Retop = new ucTopUpAmount();


                dkpTopUpAmount.Children.Add(Retop);

            }
            // This block runs after CheckOpenWindowSearch, so the combo and the search button both
            // end up collapsed whatever the setting says. Calling CheckOpenWindowSearch after it
            // would make one of them visible again.
            if (Report)
            {
                CustomerFrm.flagLoad = true;
                cmbPersonName.Visibility = Visibility.Collapsed;
                btnSearchCustomer.Visibility = Visibility.Collapsed;
                txbCheckEmpty.Visibility = Visibility.Collapsed;
                cmbVisitorName.Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Visible;
                grpOperation.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;
                btnSaveToClose.Visibility = Visibility.Collapsed;
                btnSaveToNext.Visibility = Visibility.Collapsed;
                splbtnEditPrint.Visibility = Visibility.Collapsed;
                // Replaces the main window's title with a fixed caption for view mode.
                Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text = "مشاهده دریافت";
                dtpDate.Visibility = Visibility.Collapsed;
                grdButton.Visibility = Visibility.Collapsed;
                grdShow.IsReadOnly = true;
                btnCancel.Visibility = Visibility.Collapsed;

            }

            using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                if ((SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true))
                {
                    lstNoAccessCustomerID = (db.Customers.ToList().Where(w => !(SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue &&
                    w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))))).Select(s => s.Customer_ID).ToList();
                }
                else
                {
                    if ((SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false))
                    {
                        lstNoAccessCustomerID = (db.Customers.ToList().Where(w => (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue &&
                    w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))))).Select(s => s.Customer_ID).ToList();
                    }
                }
            }

            // idRe is already set, so LoadPage ends by loading this record.
            LoadPage();
        }
        /// <summary>
        /// Opens an existing record with an explicit payment type. All work sits inside try, so a
        /// failure goes to ClassExceptions.exeption instead of leaving the constructor. LoadPage
        /// acts only while Paymenttype is -1, so for any other value its body is skipped. That is
        /// why the visitor list and the child controls are filled here directly.
        /// </summary>
        public ucEditRecive(int _idrecive, decimal FishID, int _paymenttype, ucReceive _receive)
        {
            try
            {
                InitializeComponent();
                Receive = _receive;
                idRe = _idrecive;
                Paymenttype = _paymenttype;
                txtDocumentNumber.Text = FishID.ToString("#.##");
                txtDocumentNumber.IsReadOnly = true;
                LoadComboBoxes _lstVisitor = new LoadComboBoxes();
                foreach (ComboBoxItem item in _lstVisitor.LoadVisitor())
                {
                    cmbVisitorName.Items.Add(item);
                }

                dkpPay_ReciveCheck.Children.Clear();
                ucPayReciveCheck lucpaycheckrecive = new ucPayReciveCheck();

                dkpPay_ReciveCheck.Children.Add(lucpaycheckrecive);
                ucTopUpAmount Retop = new ucTopUpAmount();

                dkpTopUpAmount.Children.Add(Retop);


                // Clears the main window's ObjextAllSetting before the access list and page are
                // set up.
                StaticVariable.mainWindows.ObjextAllSetting = null;
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if ((SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true))
                    {
                        lstNoAccessCustomerID = (db.Customers.ToList().Where(w => !(SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue &&
                        w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))))).Select(s => s.Customer_ID).ToList();
                    }
                    else
                    {
                        if ((SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false))
                        {
                            lstNoAccessCustomerID = (db.Customers.ToList().Where(w => (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue &&
                        w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))))).Select(s => s.Customer_ID).ToList();
                        }
                    }
                }

                CheckOpenWindowSearch();

                LoadPage();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region *** 2) Property ***
        private DockPanel dkp;
        /// <summary>
        /// IDs of customers the current user is barred from; null when no limit entry carries a
        /// customer code.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        private ucReceive Receive;
        List<Bank> BankMem = new List<Bank>();
        List<Cash> CashMem = new List<Cash>();
        List<AllBank> AllBankMem = new List<AllBank>();
        List<CurrencyUnit> CurrencyUnitMem = new List<CurrencyUnit>();
        List<Visitor> VisitorMem = new List<Visitor>();
        List<int?> BankOPID = new List<int?>();
        List<int?> CheckID = new List<int?>();
 
        /// <summary>
        /// FishID here is a field and is not the constructor parameter of the same name, which only
        /// feeds the document number text.
        /// </summary>
        int ReciveID = 0;
        int AccountID = 0;
        decimal FishID = 0;
        decimal? IDCode;
        public List<decimal> ReceiveAccountID = new List<decimal>();
        public DateTime _Daterecive;
        public List<csListCheckDocument> _lstSaveCheck;
        csCustomer LoadedCustomer;
        private List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatReferWithDetail> lstcsCodingfloatReferWithdetail { get; set; }
        #endregion

        #region *** 3) Method ***
        private long? accountCoding = 0;

        /// <summary>
        /// Reads general setting 445 for the current user (SharedClassStatic.USID). True shows only
        /// the search button, while false or no setting at all shows only the combo box. If an
        /// exception occurs it goes to the shared handler and visibility stays as the XAML set it.
        /// </summary>
        private void CheckOpenWindowSearch()
        {
            try
            {


                var SettingFrmSearchPeopel = reposit.GetSettingsGeneral(445, SharedClassStatic.USID);


                if (SettingFrmSearchPeopel != null && SettingFrmSearchPeopel.SettingsGeneral_boolValue == true)
                {
                    cmbPersonName.Visibility = Visibility.Collapsed;
                    btnSearchCustomer.Visibility = Visibility.Visible;

                }
                else
                {
                    cmbPersonName.Visibility = Visibility.Visible;
                    btnSearchCustomer.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// باز کردن پنجره انتخاب مشتری
        /// </summary>
        private bool flagSearchCustomer = false;
        /// <summary>
        /// Shows winSearchCustomer modally, then saves the window's final size under grid setting
        /// 88 whatever the outcome. Only a customer ID above zero counts as a choice. It is stored
        /// in CustomerFrm.CustomerCode, the button shows the name followed by the code,
        /// flagSearchCustomer is set, focus moves to the visitor combo and the empty-customer hint
        /// is hidden.
        /// </summary>
        private void OpenCustomerInWin()
        {
            try
            {
                winSearchCustomer WinSearchPer = new winSearchCustomer(false, false);
                WinSearchPer.ShowInTaskbar = true;
                WinSearchPer.ShowDialog();
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(WinSearchPer.Width)
                    , Convert.ToInt32(WinSearchPer.Height), 88);
                if (WinSearchPer.searchcustomer.Customer_ID > 0)
                {
                    CustomerFrm.CustomerCode = WinSearchPer.searchcustomer;
                    btnSearchCustomer.Content = WinSearchPer.searchcustomer.NameFamily + " " + WinSearchPer.searchcustomer.Code.Value.ToString();
                    flagSearchCustomer = true;
                    cmbVisitorName.Focus();
                    txbCheckEmpty.Visibility = Visibility.Collapsed;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// لود کردن لیست
        /// </summary>
        private void LoadPage()
        {
            try
            {          
                // Everything is skipped unless Paymenttype still holds its default of -1. Only the
                // payment-type constructor assigns it.
                if (Paymenttype == -1)
                {
                    // In report mode the visitor combo is collapsed, so it is left unfilled.
                    if (!isReport)
                    {

                        LoadComboBoxes _lstVisitor = new LoadComboBoxes();
                        foreach (ComboBoxItem item in _lstVisitor.LoadVisitor())
                        {
                            cmbVisitorName.Items.Add(item);
                        }


                    }
                    if (!isReportEdit)
                    {

                        // Clearing each panel before adding keeps exactly one cheque control and
                        // one top-up control, even when a constructor already added one.
                        dkpPay_ReciveCheck.Children.Clear();
                        ucPayReciveCheck lucpaycheckrecive = new ucPayReciveCheck();

                        dkpPay_ReciveCheck.Children.Add(lucpaycheckrecive);

                        dkpTopUpAmount.Children.Clear();
                        ucTopUpAmount Retop = new ucTopUpAmount();

                        dkpTopUpAmount.Children.Add(Retop);

                    }

                    // These defaults are set before LoadRecive runs, so a new entry starts from
                    // the first combo items and an empty request number.
                    cmbPersonName.SelectedIndex = 0;
                    cmbVisitorName.SelectedIndex = 0;
                    txtRequestNumber.Text = "";
                    txtDocumentNumber.Focus();
                    // A zero idRe means no record was passed in; otherwise the record is loaded
                    // through LoadRecive with 0 as its first argument.
                    if (idRe != 0)
                        LoadRecive(0, idRe);

              


                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        string RasCheck = "";
        public int ReciveNewID = 0;
        public decimal _PrePayAmount = 0;
        public List<cslstShowReceive> _lstReceive = new List<cslstShowReceive>();
        List<csListCheckDocument> lstRasCheck = new List<csListCheckDocument>();
        public System.Nullable<int> _VisitorID = null;
        public string _DescRecive = "";
        public decimal _TotlalAmount = 0;
        public bool isChanged_for_Installment = false;

        private int _ReciveID = 0;
        /// <summary>
        /// ReciveClass and RecivePayment instances are created with the control and held for its
        /// whole lifetime.
        /// </summary>
        public ReciveClass classrecieve = new ReciveClass();
        public RecivePayment recivepayInstall = new RecivePayment();
        /// <summary>
        /// فایل های ضمائم فاکتور
        /// </summary>
        private List<csFileAttach> lstFile = new List<csFileAttach>();
        bool isFirstLoad = true;
        SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintRas printras = new SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintRas();
        bool flagLoad = false;
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        public int Row = 0;
        public decimal Remained = 0;
        public decimal Remained_Document = 0;
        public List<cslstShowReceive> lstReceive = new List<cslstShowReceive>();
        /// <summary>
        /// Starts at -1 until a customer is assigned.
        /// </summary>
        public long Customer = -1;
        public bool Flag_Customer = true;
        private decimal Sum = 0;
        /// <summary>
        /// Record ID passed by the ID constructors; zero for the panel constructor, and LoadPage
        /// loads a record only when it is nonzero.
        /// </summary>
        int idRe = 0;
        /// <summary>
        /// Set by the second constructor's Report argument. It stops LoadPage from filling the
        /// visitor combo.
        /// </summary>
        bool isReport = false;
        /// <summary>
        /// When true, LoadPage and the second constructor leave the cheque and top-up panels
        /// untouched.
        /// </summary>
        bool isReportEdit = false;
        /// <summary>
        /// -1 is the gate value that lets LoadPage run; the payment-type constructor overwrites it.
        /// </summary>
        private int Paymenttype = -1;
        private DateTime? ReciveDate = null;
        private bool isReturnOwnerChek = false;
        private ClassSettings.DocumentStatus DocumentPay = ClassSettings.DocumentStatus.Receive;
        private win_OtherCustomer winOtherCustomer = new win_OtherCustomer();
        private List<DataBase.GetFromDatabase.BankOperationStatus> lstBankOpStatus = new List<BankOperationStatus>();
        private decimal idCodeDefiniteDoc = 0;
        #region *** 4 - Event ***
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();
        List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstCodingfloatRefer = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer>();
        #endregion
    }
}
