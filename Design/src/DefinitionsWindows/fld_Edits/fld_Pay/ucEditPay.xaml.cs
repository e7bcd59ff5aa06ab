/*
 * Hosts the screen for editing an existing payment. A constructor first fills the no-access
 * customer ID list from the user's customer-code limits. LoadPage then fills the visitor combo,
 * places a fresh cheque control and a top-up control, resets the inputs and, when a payment ID was
 * given, loads that payment. The constructor that takes a payment ID can switch to view-only
 * report mode or cheque-correction mode, hiding edit and save buttons and making the grid
 * read-only. PreLoadPay resets the screen and uses FindVisualChildren to walk the visual tree and
 * disable the buttons. SetFloatReferlist builds the detailed-account referral list for a coding,
 * headed by a placeholder entry.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Microsoft.Win32;
using System.Windows.Threading;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL.Model;
using AsanControls;
using FarsiLibrary.Utils;
using SharedDLL.fld_Control.fld_SearchControl;
using System.Threading;
using DataBase.GetFromDatabase;
using AccountingDataContext;
using SharedDLL.DocumentEngine;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System.Data.SqlClient;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using DataBase;
using System.Windows.Documents;
using SharedDLL.fld_ControlClass.fld_Account;
using SharedDLL.fld_ControlClass.fld_Customer;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditPay.xaml
    /// </summary>
    public partial class ucEditPay : UserControl
    {

        #region Load Page
        List<AccountingDataContext.Bank> BankMem;
        List<AccountingDataContext.Cash> CashMem;
        List<AccountingDataContext.AllBank> AllBankMem;
        List<AccountingDataContext.Visitor> VisitorMem;
        List<AccountingDataContext.CurrencyUnit> CurrencyUnitMem = new List<AccountingDataContext.CurrencyUnit>();
        List<int?> BankOPID = new List<int?>();
        List<int?> OwnerCheckPerformanceID = new List<int?>();
        List<int?> CheckCustomerPerformanceID = new List<int?>();
        int PayID = 0;
        int AccountID = 0;
        decimal FishID = 0;
        decimal? IDCode = null;


        List<csCodingfloatReferWithDetail> lstcsCodingfloatReferWithdetail
        {
            get;
            set;
        }

        /// <summary>
        /// Customer IDs the current user may not access. The constructors fill it from the user's
        /// code-prefix limits, and it stays empty when no limit carries a customer code.
        /// </summary>
        private List<int> lstNoAccessCustomerID = new List<int>();
        /// <summary>
        /// Dock panel handed in by the DockPanel constructor; the other constructors leave it null.
        /// </summary>
        DockPanel dkp;
        SharedDLL.fld_ControlClass.csCustomer LoadedCustomer;

        List<csListCheckDocument> lstRasCheck = new List<csListCheckDocument>();
        bool flagSearchCustomer = false;


        #region Constructor

        public ucEditPay(DockPanel _dkp)
        {
            InitializeComponent();
            dkp = _dkp;
            // When any limit has a customer code, only the Access flag of the first limit entry
            // picks the mode. With true, the codes act as an allow list: a customer is blocked
            // unless its code starts with some limit code. With false, they act as a block list.
            // Example: limit code 12 and customer code 1203, which starts with "12", is allowed
            // under true and blocked under false.
            if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
            else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();

            // idPayss is still 0 here, so LoadPage only prepares an empty screen; the person,
            // visitor and customer-search controls are then disabled and the empty-cheque text
            // hidden.
            LoadPage();
            CheckOpenWindowSearch();
            cmbPersonName.IsEnabled = false;
            cmbVisitorName.IsEnabled = false;
            btnSearchCustomer.IsEnabled = false;
            txbCheckEmpty.Visibility = System.Windows.Visibility.Hidden;
        }

        #endregion

        #region LoadComboVisitor
        /// <summary>
        /// تازه سازی کمبو بازاریاب ها
        /// </summary>
        void LoadComboVisitor()
        {

            // Rebuilt from scratch on each call. A placeholder at index 0 and a New entry at the
            // end, both tagged 0, bracket the visitors returned by LoadVisitor, and the selection
            // returns to the placeholder.
            cmbVisitorName.Items.Clear();
            cmbVisitorName.Items.Add(new ComboBoxItem()
            {
                Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                Tag = 0,
                VerticalContentAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Center
            });
            foreach (ComboBoxItem item in new LoadComboBoxes().LoadVisitor())
            {
                cmbVisitorName.Items.Add(item);
            }
            ComboBoxItem ComboboxVisitor = new ComboBoxItem();
            ComboboxVisitor.Content = Lang.ChangLanguage("General.New", "جدید");
            ComboboxVisitor.Tag = 0;
            cmbVisitorName.Items.Add(ComboboxVisitor);
            cmbVisitorName.SelectedIndex = 0;
        }

        #endregion

        #region LoadPage
        /// <summary>
        /// بارگزاری صفحه
        /// </summary>

        void LoadPage()
        {
            try
            {
                // In report mode the visitor combo is hidden, so it isn't filled; isReport
                // therefore has to be set before LoadPage runs.
                if (!isReport)
                    LoadComboVisitor();




                // Clearing first keeps a single cheque control in this panel if LoadPage runs
                // again.
                dkpPay_ReciveCheck.Children.Clear();
                ucPayReciveCheck ucChequPay = new ucPayReciveCheck();
                dkpPay_ReciveCheck.Children.Add(ucChequPay);
                ucTopUpAmount ucTopUpAmount = new ucTopUpAmount();
                dkpTopUpAmount.Children.Add(ucTopUpAmount);

                cmbPersonName.SelectedIndex = 0;
                cmbVisitorName.SelectedIndex = 0;

                txtRequestNumber.Text = "";
                txtDocumentNumber.Focus();


                #region Receive data from database if user used search window

                // A nonzero payment ID, stored by the ID constructor before it calls LoadPage,
                // loads that payment into the freshly reset controls.
                if (idPayss != 0)
                    LoadPay(0, idPayss);
                #endregion

            }
            catch (Exception exx)
            {
                ClassExceptions.exeption(exx, "");
            }
        }

        #endregion

        #region PreLoadPay
        /// <summary>
        /// لود کردن قبل از سیو و اجرا
        /// </summary>
        void PreLoadPay()
        {
            try
            {
                // Every Button anywhere in this control's visual tree is disabled first, so only
                // the search button and the print panel re-enabled below stay usable. Reversing
                // the order would let the blanket disable undo them.
                foreach (var item in FindVisualChildren<Button>(this))
                {
                    item.IsEnabled = false;
                }
                splEditbtnPrint.IsEnabled = false;
                splbtnPrint.IsEnabled = true;
                // Clears the bank operation statuses together with the sum, the person and visitor
                // selections and the description, then refreshes the grid layout.
                lstBankOpStatus.Clear();
                btnSearch.IsEnabled = true;
                txbSum.Text = "";
                cmbPersonName.SelectedIndex = 0;
                cmbVisitorName.SelectedIndex = 0;
                UpdateLayoutDataGrid();
                txtDesc.Text = "";
                txtDocumentNumber.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// عمق دیدی برای پیده کردن همه کنترل های هر کاربر کنترل
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            // Walks depth-first, yielding each matching child before its descendants and never the
            // starting object itself; a null start yields nothing. Results are produced lazily as
            // the caller enumerates. Example: a Grid holding a StackPanel with Button A, followed
            // by Button B, yields A and then B.
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    // Recursion runs for every child, matched or not, so buttons nested inside
                    // panels or other buttons are still found.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
        bool isFirstLoad = true;
        /// <summary>
        /// تنظیم لیست ارجاع تفصیلی ها
        /// </summary>
        public List<csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                List<csCodingfloatRefer> _keyvalue;

                _keyvalue = new List<csCodingfloatRefer>();
                // Index 0 is a placeholder with ID 0 placed ahead of the referrals for the given
                // coding; if the loader returns three referrals, the list holds four entries.
                _keyvalue.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });

                _keyvalue.AddRange(new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());





                return _keyvalue;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // On failure the exception is logged and null is returned, so callers get null
                // rather than an empty list.
                return null;
            }
        }
        #region Constructor
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public ucEditPay()
        {
            InitializeComponent();
            // Unlike the other constructors, this one neither fills the no-access list nor calls
            // LoadPage, so no child controls or payment are loaded.
            CheckOpenWindowSearch();
            cmbPersonName.IsEnabled = false;
            cmbVisitorName.IsEnabled = false;
            btnSearchCustomer.IsEnabled = false;
        }
        /// <summary>
        /// سازنده دیگر کلاس
        /// </summary>
        /// <param name="_idPay">کد تراکنش</param>
        /// <param name="FishID">شماره سند</param>
        public ucEditPay(int _idPay, decimal FishID, bool _isReport = false, bool _isEditCheck = false, bool _IsEslahCheque = false)
        {
            InitializeComponent();


            // Stored before LoadPage so that LoadPage loads this payment.
            idPayss = _idPay;
            IsEslahCheque = _IsEslahCheque;
            if (_isReport == true)
            {
                btnSearch.Visibility = System.Windows.Visibility.Hidden;
            }
            isEditCheck = _isEditCheck;

            // The "#.##" format drops trailing zeros and keeps at most two decimals, so 1250 shows
            // as "1250" and 12.3 as "12.3". It runs before the Persian culture is set below, so
            // the culture in effect on entry formats it.
            txtDocumentNumber.Text = FishID.ToString("#.##");
            txtDocumentNumber.IsReadOnly = true;

            // تنظیم ویژگی های زبان فارسی

            Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
            Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();


            isReport = _isReport;

            CheckOpenWindowSearch();
            if (isReport == true)
            {
                // Report mode makes the screen view-only. It raises CustomerFrm's static load
                // flag, hides the customer, visitor and date inputs plus the operation, delete,
                // save and edit-print controls, retitles the main window and makes the grid
                // read-only.
                CustomerFrm.flagLoad = true;
                cmbPersonName.Visibility = System.Windows.Visibility.Hidden;
                btnSearchCustomer.Visibility = Visibility.Hidden;
                cmbVisitorName.Visibility = System.Windows.Visibility.Hidden;
                txbCheckEmpty.Visibility = System.Windows.Visibility.Hidden;
                splbtnPrint.Visibility = System.Windows.Visibility.Visible;
                splbtnPrint.IsEnabled = true;
                grpOperation.Visibility = System.Windows.Visibility.Hidden;
                btnDelete.Visibility = System.Windows.Visibility.Hidden;
                btnSaveToClose.Visibility = System.Windows.Visibility.Hidden;
                grdButton.Visibility = Visibility.Hidden;
                btnSaveToNext.Visibility = Visibility.Hidden;
                splEditbtnPrint.Visibility = Visibility.Hidden;

                Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("Message.AllPayments", "مشاهده پرداخت");
                dtpDate.Visibility = Visibility.Hidden;

                grdShow.IsReadOnly = true;
            }
            //بررسی دسترسی به کنترل سند
            if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
            else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();

            LoadPage();

            // Cheque-correction mode is applied after LoadPage. It hides the save, edit-print and
            // payment-type buttons and locks the grid, whatever LoadPage left visible.
            if (IsEslahCheque == true)
            {
                splEditbtnPrint.Visibility = Visibility.Hidden;
                btnSaveToNext.Visibility = System.Windows.Visibility.Hidden;
                btnSaveToClose.Visibility = System.Windows.Visibility.Hidden;
                btnCash.Visibility = System.Windows.Visibility.Hidden;
                btnBankPay.Visibility = System.Windows.Visibility.Hidden;
                btnDocument.Visibility = System.Windows.Visibility.Hidden;
                btnDocumentCustomer.Visibility = Visibility.Hidden;
                btnDiscount.Visibility = System.Windows.Visibility.Hidden;
                grdShow.IsReadOnly = true;
            }

        }

        #endregion

        #region Load Login Data For Receipt Or Payment

        bool flagLoad = false;
        #region Fields


        decimal Sum = 0;
        #region PayID
        /// <summary>
        /// ID of the payment being edited. 0 means none, and LoadPage loads a payment only when it
        /// is nonzero.
        /// </summary>
        int idPayss = 0;

        #endregion


        /// <summary>
        /// View-only mode set by the ID constructor; besides hiding inputs, it makes LoadPage skip
        /// filling the visitor combo.
        /// </summary>
        bool isReport = false;
        bool isEditCheck = false;
        /// <summary>
        /// Cheque-correction mode from the ID constructor, applied after LoadPage.
        /// </summary>
        bool IsEslahCheque = false;
        DateTime? PayDate = null;
        #endregion

        ClassSettings.DocumentStatus DocumentPay = ClassSettings.DocumentStatus.AccountApproved;
        decimal idCodeDefiniteDoc = 0;

        /// <summary>
        /// Bank operation statuses; PreLoadPay empties this list.
        /// </summary>
        private List<BankOperationStatus> lstBankOpStatus = new List<BankOperationStatus>();
        List<csCodingfloatRefer> lstCodingfloatRefer = new List<csCodingfloatRefer>();

        bool isLoadSucsess = false;
        string RasCheck = "";
        bool UpdateFromCode = false;
        #endregion

        #region Receive Control
        /// <summary>
        /// Created together with the control, before any constructor body runs, as are the print
        /// helper and the other-customer window below.
        /// </summary>
        Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay ucpay = new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay();
        //این تنظیمات مربوط به کنترل ردیفها
        public int Row = 0;
        public decimal Remained = 0;
        public decimal Remained_Document = 0;
        public List<cslstShowReceive> lstReceive = new List<cslstShowReceive>();

        #endregion

        int PayNewID = 0;


        private List<ComboBoxItem> lstComboBank = new List<ComboBoxItem>();

        List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();
        csLanguageManage Lang = new csLanguageManage();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new RepositoryService();
        public long Customer = -1;
        public bool Flag_Customer = true;



        csPrintRas printras = new csPrintRas();



        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer winOtherCustomer = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer();
    }
}
