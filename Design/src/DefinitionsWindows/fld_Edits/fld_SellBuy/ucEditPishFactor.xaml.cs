/*
 * A WPF user control for viewing and editing a factor record, with a customer picker and a
 * document grid. Each constructor stores its arguments in fields and calls InitializeComponent. It
 * then runs SetPermission, which builds the list of customer IDs the user may not reach, and
 * CheckOpenWindowSearch, which chooses between a searchable combo box and a button that opens a
 * search dialog. The type argument decides which buttons and print captions appear. When the
 * dialog is used, OpenCustomerInWin records the chosen customer and moves focus into the grid for
 * entry.
 */
using AccountingDataContext;
using Design.fld_Dashboard;
using DevExpress.Xpf.Grid;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditPishFactor : UserControl
    {
        #region Declaration
        /// <summary>
        /// Holds the _Refer argument of the constructors that take one, and stays 0 when the
        /// default or the view-only constructor is used.
        /// </summary>
        private int ReferFactor;
        private int EventIDEdit = 0;
        private int EventIDDelete = 0;
        private int FactorId_ForPrintstatus = 0;
        List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatReferWithDetail> lstcsCodingfloatReferWithdetail { get; set; }
        public HubConnection DashBoardConnection = null;
        public IHubProxy DashBoardProxy = null;
        private WinDashboard winDashboard = null;
        private List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstfactor = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
        private List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstPreFactor = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
        private List<StoreProduct> lststore = new List<StoreProduct>();
        private List<Visitor> lstVisitor = new List<Visitor>();
        List<Unit> lstUnit = new List<Unit>();
        private List<CurrencyUnit> lstCurrencyUnit = new List<CurrencyUnit>();
        private Customer DealerCustomer = new Customer();
        private PishFactor pishfactorEdit = new PishFactor();
        private DataBase.Class.ClassUserOptions UserOprionDb = new DataBase.Class.ClassUserOptions();
        private SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct LoadAttribute = new SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct();
        private List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstcsCodingfloatRefer = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer>();
        /// <summary>
        /// Stays null unless some user limit entry carries a customer code prefix, because
        /// SetPermission fills it only in that case.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        bool flagSearchCustomer = false;
        bool IsDashBoard = false;
        /// <summary>
        /// Reads user settings, such as setting 445 in CheckOpenWindowSearch.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        DataBase.GetFromDatabase.GetFactorForLoad LoadFactorItem = new DataBase.GetFromDatabase.GetFactorForLoad();
        SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail fdClass = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail();
        bool IsOpenWinSaleProduct = false;
        bool isSumProductWithSameName = false, isDontShowBuyPrice = false, canUserEdit_op464 = true;
        /// <summary>
        /// Holds the _num argument; the constructors that do not take one leave it at 0.
        /// </summary>
        decimal factorNumber = 0;
        /// <summary>
        /// Defaults to 3. Any other value hides btnSearch in the constructors that check it, and
        /// the view-only constructor sets it to 0.
        /// </summary>
        int type = 3;
        public object frmPass;
        public MainWindowsDev AsanMainWindow = null;
        double IsDiscountCustomer = 0;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private Nullable<int> visitorID = 0;
        bool IsReport = false;
        bool flagLoad = true;
        bool IsPageUpOrDown = false;
        System.Windows.Window winSearchCustomer = new System.Windows.Window();
        bool IsSerialSuccssed = true;
        private string unit = "";
        private int select = 0;
        private SharedDLL.fld_ControlClass.csProduct ProductSearch = new SharedDLL.fld_ControlClass.csProduct();
        int PishFactorID = 0;
        private List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();
        int atf = 1;
        private Nullable<long> visitorCoding = null;
        private bool FirstLoad_Flag = true, isfirstLoad = true;
        private Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer winOtherCustomer = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer();
        private int OtherCustomerID = 0;
        #endregion
        #region Load
        /// <summary>
        /// نمایش فاکتور جدید
        /// </summary>
        public ucEditPishFactor()
        {
            // Any exception in this constructor goes to the shared exception handler rather than
            // up to the caller.
            try
            {

                InitializeComponent();

                txtFactorNumber.Focus();
                SetPermission();
                CheckOpenWindowSearch();
                txbBtnPrint.Text = "چاپ";
                VisibilityForToolsMenu();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// ویرایش فاکتور پیش
        /// </summary>
        /// <param name="_idpishfactor"></param>
        public ucEditPishFactor(int _idpishfactor, decimal FishID)
        {
            InitializeComponent();
            SetPermission();
            // The load runs before the controls below are locked, so data is filled in while they
            // are still enabled. The first argument is 0 here, whereas the chaining constructor
            // passes a factor number.
            LoadPishFactor(0, _idpishfactor);
            CheckOpenWindowSearch();
            cmbVisitor.IsEnabled = false;
            cmbSearchPeopel.IsEnabled = false;
            btnSearchCustomer.IsEnabled = false;
            type = 0;
            grdMain.IsEnabled = false;
            // The custom format "#.##" keeps at most two decimals and drops trailing zeros. For
            // example, 1250 becomes "1250", 12.5 becomes "12.5", and 0 becomes an empty string.
            txtFactorNumber.Text = FishID.ToString("#.##");
            // The grid, the number box, the customer pickers and the edit, delete and cancel
            // actions are all disabled or hidden, so this constructor gives a view-only screen
            // with only a print button, which also starts disabled.
            grdFactorSale.IsReadOnly = true;
            txtFactorNumber.IsReadOnly = true;
            btnCansel.IsEnabled = false;
            btnDelete.Visibility = Visibility.Collapsed;
            btnEdit.Visibility = Visibility.Collapsed;
            splbtnPrint.Visibility = Visibility.Collapsed;
            splbtnJustPrint.Visibility = Visibility.Visible;
            splbtnJustPrint.IsEnabled = false;
            MenuDelete.Visibility = Visibility.Collapsed;
            txtFactorNumber.Focus();
            txbBtnPrint.Text = "چاپ";
            VisibilityForToolsMenu();
        }
        /// <summary>
        /// نمایش فاکتور خرید از فاکتور پیش
        /// </summary>
        public ucEditPishFactor(int _Refer, int ID, decimal factnumb) : this(_Refer)
        {
            LoadPishFactor(factnumb, ID);
            txbBtnPrint.Text = "چاپ";
        }

        /// <summary>
        /// نمایش فاکتور پیش جدید با ایجاد کدینگ
        /// </summary>
        /// <param name="_Refer"></param>
        public ucEditPishFactor(int _Refer)
        {
            ReferFactor = _Refer;
            InitializeComponent();
            SetPermission();
            txtFactorNumber.Focus();
            CheckOpenWindowSearch();
            txbBtnPrint.Text = "چاپ";
            cmbSearchPeopel.IsEnabled = false;
            cmbfloat.IsEnabled = false;
            cmbVisitor.IsEnabled = false;
            cmbfloatVisitor.IsEnabled = false;
            cmbPrimeryfloatCoding.IsEnabled = false;
            VisibilityForToolsMenu();
        }
        public ucEditPishFactor(decimal _num, int _Refer, int _type, bool _IsReport = false)
        {
            // The fields are set before InitializeComponent, so the type checks below already see
            // the caller's values.
            ReferFactor = _Refer;
            factorNumber = _num;
            type = _type;
            IsReport = _IsReport;

            InitializeComponent();
            txbBtnPrint.Text = "چاپ";
            // Types 4 and 7 get one combined print caption and types 5 and 8 get another. Every
            // other type keeps the plain caption set just above.
            if (type == 4 || type == 7)
            {
                txbBtnPrint.Text = "تایید و چاپ";
            }
            if (type == 5 || type == 8)
            {
                txbBtnPrint.Text = "قطعی و چاپ";
            }
            txtFactorNumber.Focus();
            CheckOpenWindowSearch();
            if (type != 3)
            {
                btnSearch.Visibility = Visibility.Collapsed;
            }
            SetPermission();
            VisibilityForToolsMenu();
        }

        public ucEditPishFactor(decimal _num, int _Refer, int _type, IHubProxy hubProxy, HubConnection hubConnection, bool _IsDashBoard, MainWindowsDev _window, WinDashboard _windashboard, bool _IsReport = false)
        {
            // This overload also keeps the SignalR hub proxy and connection and the main and
            // dashboard windows in public or private fields for later use. Unlike the overload
            // above, it leaves the print caption plain for every type.
            ReferFactor = _Refer;
            factorNumber = _num;
            type = _type;
            IsReport = _IsReport;
            IsDashBoard = _IsDashBoard;
            AsanMainWindow = _window;
            winDashboard = _windashboard;
            InitializeComponent();
            DashBoardConnection = hubConnection;
            DashBoardProxy = hubProxy;
            txtFactorNumber.Focus();
            CheckOpenWindowSearch();
            if (type != 3)
            {
                btnSearch.Visibility = Visibility.Collapsed;
            }
            SetPermission();
            txbBtnPrint.Text = "چاپ";
            VisibilityForToolsMenu();

        }


        /// <summary>
        /// For example, with a limit prefix 12 and customers coded 1234 and 5600: if the first
        /// limit entry has Access true, 5600 lands in the no-access list; if it is false, 1234
        /// does. Matching is by string prefix, so prefix 12 also matches code 120.
        /// </summary>
        private void SetPermission()
        {
            // The access flag is read from the first limit entry, even when a later entry is the
            // one that carries the code.
            if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
            {
                lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => !SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
            }
            else if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
            {
                lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
            }
        }
        #endregion

        #region Method

        private void CheckOpenWindowSearch()
        {
            try
            {
                // If setting 445 is missing for the current user, or its bool value is null, it
                // counts as false and the combo box is shown.
                SettingsGeneral settingOpenWindow = reposit.GetSettingsGeneral(445, SharedDLL.SharedClassStatic.USID);
                bool isOpenInWindow = settingOpenWindow != null && (settingOpenWindow.SettingsGeneral_boolValue ?? false);
                // Exactly one of the two customer pickers is visible after this runs.
                if (isOpenInWindow)
                {
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    btnSearchCustomer.Visibility = Visibility.Visible;
                }
                else
                {
                    cmbSearchPeopel.Visibility = Visibility.Visible;
                    btnSearchCustomer.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void OpenCustomerInWin()
        {
            try
            {
                // The two false arguments go to the search window's constructor.
                Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer winSearch = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer(false, false);
                winSearch.ShowInTaskbar = true;
                // ShowDialog blocks until the dialog closes, so the size saved below is the size
                // the user left it at.
                winSearch.ShowDialog();
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(winSearch.Width), Convert.ToInt32(winSearch.Height), 88);
                // A Customer_ID of 0 or less means nothing was picked, and the current customer,
                // discount and button text stay as they were.
                if (winSearch.searchcustomer.Customer_ID > 0)
                {
                    // The discount percent is read from the customer just picked. So
                    // IsDiscountCustomer holds the discount of the customer chosen in this
                    // pick, or 0 when that customer has none.
                    CustomerFrm.CustomerCode = winSearch.searchcustomer;
                    IsDiscountCustomer = winSearch.searchcustomer.DiscountPercent ?? 0;
                    btnSearchCustomer.Content = winSearch.searchcustomer.NameFamily + " " + winSearch.searchcustomer.Code.Value.ToString();
                    // The button text shows the chosen customer's name followed by its code, in
                    // place of the hidden combo box.
                    flagSearchCustomer = true;
                    grdFactorSale.SelectedIndex = 0;
                    // The cursor moves to the first row, in the column displayed third
                    // (DisplayIndex 2), and BeginEdit opens that cell so typing can start at once.
                    // If the grid has no rows, Items[0] throws and the catch reports it.
                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[0], grdFactorSale.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                    grdFactorSale.Focus();
                    grdFactorSale.BeginEdit();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region Shortcut Key
        /// <summary>
        /// Fills each shortcut label from the shared KeyboardShortcut strings, so the displayed
        /// keys follow the shared shortcut definitions.
        /// </summary>
        void shortcutKey()
        {
            txbEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
            txbPrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKPrint;
            txbEditAndPrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
            txbDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
            txbClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            txbConfirm.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
            txbCorroborate.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
        }
        #endregion
    }
}
