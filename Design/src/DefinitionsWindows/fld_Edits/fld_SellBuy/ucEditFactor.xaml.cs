/*
 * A WPF user control that shows a sale or purchase invoice: a detail grid, a customer, a date,
 * totals and visitor values. The parameterless constructor only builds the XAML. The (account id,
 * FishID, refer id) constructor opens a read-only viewer; it loads either a currency order or an
 * invoice, chosen by the refer kind, and then locks the inputs. The instalment constructor fills
 * the controls from an instalment invoice object and works out which customers the current user
 * may not see. Both of the richer constructors share state through CustomerFrm's selected customer
 * and SharedClassStatic's user limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using System.Windows.Threading;
using DevExpress.Xpf.LayoutControl;
using AccountingDataContext;
using AsanControls;
using Stimulsoft.Report.Components;
using SharedDLL.DocumentEngine.InsertOperation;
using DataBase.Class;
using DataBase.GetFromDatabase;
using Design.Classes;
using System.Windows.Documents;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using DataBase;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_CustomerClub;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditFactor.xaml
    /// </summary>
    public partial class ucEditFactor : UserControl
    {
        #region fileds
        /// <summary>
        /// Invoice FishID; the instalment constructor copies it from the instalment object, and it
        /// stays 0 otherwise.
        /// </summary>
        decimal factorFishID = 0;
        bool isreadOnlyColumn = false;
        ClassFactorDetail fdClass = new ClassFactorDetail();
        /// <summary>
        /// Public and created up front. It is a different field from instalmentFactor below, which
        /// only the instalment constructor assigns.
        /// </summary>
        public SharedDLL.fld_ControlClass.fld_Installment.csInstalmentFactor installmentFactor = new SharedDLL.fld_ControlClass.fld_Installment.csInstalmentFactor();
        SharedDLL.fld_ControlClass.fld_Installment.csInstalmentFactor instalmentFactor;
        /// <summary>
        /// Ids of customers hidden from the current user. It stays null unless lstLimitUser holds
        /// at least one entry with a customer code.
        /// </summary>
        List<int> lstNoAccessCustomerID;
        public object frmPass;
        /// <summary>
        /// Document-engine refer kind passed to the viewer constructor, for example the
        /// currency-invoice kind.
        /// </summary>
        int ReferFactor;
        decimal FactorHavaleNumer;
        int OtherCustomerId;

        public SharedDLL.fld_Control.fld_SearchControl.ucSearchProduct SearchProductFactor { get; set; }
        /// <summary>
        /// The instalment constructor points this at the same list object the grid is bound to, so
        /// changes through either are seen by both.
        /// </summary>
        List<ClassFactorDetail> lstfactor = new List<ClassFactorDetail>();
        List<ClassFactorDetail> lstPreFactor = new List<ClassFactorDetail>();
        List<StoreProduct> lststore = new List<StoreProduct>();
        List<Visitor> lstVisitor = new List<Visitor>();
        Customer DealerCustomer = new Customer();
        Factor factorEdit = new Factor();
        CurrencyOrder CurrOrderEdit = new CurrencyOrder();
        Havale HavaleFactor = new Havale();
        List<ClassFactorDetail.csVisitor> lstVisitorDetail = new List<ClassFactorDetail.csVisitor>();
        bool OpenFormEdit = false;
        ClassUserOptions UserOprionDb = new ClassUserOptions();

        private List<csDiscountCard> DiscountCards = new List<csDiscountCard>();
        bool willInsertDocumentforDiscountCard = false;

        InsertEditFactor.FactorStatus status = InsertEditFactor.FactorStatus.Else;
        List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstcsCodingfloatRefer = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer>();
        RepositoryService reposit = new RepositoryService();
        GetFactorForLoad LoadFactorItem = new GetFactorForLoad();
        GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();
        bool PermissionContinueEnterInfo = true;
        int EventIDEdit = 0, EventIDDelete = 0, idaccount = 0;
        bool IsCurrencyFactor = false;
        int DocumentEditID = 0;
        /// <summary>
        /// isReport is set true only by the read-only viewer constructor. flagSearhCustomer becomes
        /// true when setting 445 switches customer selection to the search button.
        /// </summary>
        bool isReport = false, flagSearhCustomer = false, IsOpenWinSaleProduct = false;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        bool IsEditAll = false;
        bool flagShowFactor = false;
        bool isPermiteosetDeicountok = true;
        int idFactor = 0;
        bool canUserEdit_op464 = true;
        bool isEditInstalment = false;
        /// <summary>
        /// isEditInstalment marks a control built from an instalment invoice. isReciveInstalment
        /// decides whether the customer is fixed (true) or still choosable (false).
        /// </summary>
        bool isReciveInstalment = false;
        int visitorID = 0;
        public decimal Discount = 0, Tax = 0, Avarez = 0;
        DateTime?  FactorDate = null;
        AccountingDocument DocumentPrev = new AccountingDocument();
        List<FactorDetail> _FactorDetailold = new List<FactorDetail>();
        bool IsFromHavale = false, havalefinish = false, iSDeleteHavaleFactor = false;
        string User_Name = "";
        int currencyAccDocID = 0;
        /// <summary>
        /// Units read from the repository by both non-default constructors before any invoice data
        /// is shown.
        /// </summary>
        List<Unit> unitMem = new List<Unit>();
        Window winSearchCustomer = new Window();
        bool IsSerialSuccssed = true;
        string unit = "";
        int select = 0;
        bool IsPageUpOrDown = false;
        int FactorID = 0;
        List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();
        int atf = 1;
        double IsDiscountCustomer = 0;
        bool isFirstLoad = true;
        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer winOtherCustomer = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer();
        long? visitorCoding = null;
        bool flagLoadRemain = false;
        bool flagBeforRemain = false;
        bool flagLoad = true;
        bool canOpenSerialWin = true;
        bool flag_only_for_first_time_Load_it_print = false;
        SharedDLL.fld_ControlClass.csProduct ProductSearch = new SharedDLL.fld_ControlClass.csProduct();
        List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatReferWithDetail> lstcsCodingfloatReferWithdetail { get; set; }
        #endregion
        #region Constructor
        public ucEditFactor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ایجاد نمایشگر فاکتور ارزی
        /// </summary>
        public ucEditFactor(int _idaccount, decimal FishID, int referId)
        {
            // Named controls exist only after InitializeComponent, so this must run before any of
            // them is touched.
            InitializeComponent();
            unitMem = reposit.GetUnit();
            ReferFactor = referId;
            colAdd.Visibility = Visibility.Collapsed;
            MenuFile.IsEnabled = false;
            menuCustomer.IsEnabled = false;
            menuPreviosFactor.IsEnabled = false;
            menubenefitfactor.IsEnabled = false;
            menusefareshnum.IsEnabled = false;
            menuRecieveType.IsEnabled = false;
            menuClearing.IsEnabled = false;
            menuFactorGroup.IsEnabled = false;
            menuBeforRemain.IsEnabled = false;
            menuRemain.IsEnabled = false;
            btnSearch.Visibility = Visibility.Collapsed;
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            isReport = true;
            // A currency-invoice refer id loads a currency order by account id and FishID. Any
            // other refer id loads a regular invoice.
            if (referId == (int)eDocumentEngine.VahedFaktorArzi_51)
            {
                LoadCurrencyOrder(_idaccount, FishID);
            }
            else
            {
                // LoadFactor receives the account id as an argument. The idaccount field is
                // assigned only afterwards, so code that reads the field during loading sees 0. A
                // false result closes the hosting window through the main window.
                bool _resualt = LoadFactor(0, _idaccount);
                if (_resualt == false) Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
            AccountingDataContext.SettingsGeneral _checkOperation = reposit.GetSettingsGeneral(445, SharedClassStatic.USID);
            bool _Visitor = _checkOperation?.SettingsGeneral_boolValue ?? false;
            idaccount = _idaccount;
            // The rest of the constructor makes the view read-only: edit and delete are hidden,
            // only plain print is offered, and every value input is locked.
            btnDelete.Visibility = Visibility.Collapsed;
            btnEdit.Visibility = Visibility.Collapsed;
            splbtnEditPrint.Visibility = Visibility.Collapsed;
            splbtnPrint.Visibility = Visibility.Visible;
            // The null-conditional access means an unset customer gives a text of only spaces
            // rather than throwing.
            txbCustomerName.Text = CustomerFrm.CustomerCode?.Name + " " + CustomerFrm.CustomerCode?.Family + " " + CustomerFrm.CustomerCode?.Code;
            cmbSearchPeopel.Visibility = Visibility.Collapsed;
            btnSearchCustomer.Visibility = Visibility.Collapsed;
            cmbVisitor.Visibility = Visibility.Collapsed;
            txtTax.IsReadOnly = true;
            txtDues.IsReadOnly = true;
            txtFactorNumber.IsReadOnly = true;
            grdFactorSale.IsReadOnly = true;
            txtVisitorPer.IsReadOnly = true;
            txtVisitorAmount.IsReadOnly = true;
            dtpDate.IsEnabled = false;
            txtCurrencyPrice.IsReadOnly = true;
            lblShowError.Visibility = Visibility.Collapsed;
            if (referId == (int)eDocumentEngine.facturFrosh_2 && isReport == false)
            {
                menuCustomerClub.Visibility = System.Windows.Visibility.Visible;
            }
        }
        /// <summary>
        /// ایجاد فاکتور
        /// </summary>
        public ucEditFactor(SharedDLL.fld_ControlClass.fld_Installment.csInstalmentFactor _factor, bool _isReciveInstalment)
        {
            try
            {
                // Plain fields are assigned before InitializeComponent. Nothing here touches a
                // named XAML element until that call has run.
                instalmentFactor = _factor;
                FactorID = _factor.FactorID;
                factorFishID = _factor.FishID;
                isEditInstalment = true;
                isReciveInstalment = _isReciveInstalment;
                InitializeComponent();
                unitMem = reposit.GetUnit();
                List<SharedDLL.fld_ControlClass.csCustomer> _CustomerNoAccess = CustomerFrm.lstAllCustomer;
                AccountingDataContext.SettingsGeneral _checkOperation = reposit.GetSettingsGeneral(445, SharedDLL.SharedClassStatic.USID);
                bool _Visitor = _checkOperation?.SettingsGeneral_boolValue ?? false;
                // When setting 445 is on, customers are picked through the search button instead
                // of the combo.
                if (_Visitor)
                {
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    btnSearchCustomer.Visibility = Visibility.Visible;
                    flagSearhCustomer = true;
                }
                else
                {
                    cmbSearchPeopel.Visibility = Visibility.Visible;
                    btnSearchCustomer.Visibility = Visibility.Collapsed;
                }
                new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
                LoadComboVisitor();
                // The first limit entry's access flag decides the mode for the whole list. True
                // makes the codes an allow-list of prefixes, so every customer whose code starts
                // with none of them is collected as no-access. For example, with prefix 10, a
                // customer with code 1012 stays visible and one with code 2001 is listed.
                if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => !SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }
                else
                {
                    // With the flag false the codes become a block-list: customers whose code
                    // starts with any prefix are no-access. If no entry has a code, the list is
                    // left null.
                    if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                    {
                        lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                    }
                }
                // If no customer has the instalment's CustomerID, CUSTOMER is null. The next line
                // then throws and the catch below reports it, leaving the control only partly
                // filled.
                SharedDLL.fld_ControlClass.csCustomer CUSTOMER = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == _factor.CustomerID).FirstOrDefault();
                CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == CUSTOMER.Customer_ID).FirstOrDefault();
                // When receiving an instalment, the customer is shown as fixed text and both ways
                // of changing it are hidden. Otherwise the text block is cleared and the name goes
                // to CustomerFrm's search label.
                if (isReciveInstalment)
                {
                    txbCustomerName.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    btnSearchCustomer.Visibility = Visibility.Collapsed;
                }
                else
                {
                    txbCustomerName.Text = "";
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                }
                lstfactor = _factor.FactorDetail;
                grdFactorSale.ItemsSource = _factor.FactorDetail;
                dtpDate.SelectedDateTime = _factor.FactorDate;
                txtFactorDescription.Text = _factor.Description;
                // "0.##" drops trailing zeros, so a FishID of 1203.50 shows as "1203.5" and 15
                // shows as "15".
                txtFactorNumber.Text = _factor.FishID.ToString("0.##");
                txttotallAmount.Text = _factor.TotalAmount.ToString();
                // "#,##" groups thousands, so 1500000 shows as "1,500,000". A value of 0 formats
                // to an empty string, and a missing value leaves the box null.
                txtVisitorAmount.Text =_factor.VisitorAmount.HasValue ?_factor.VisitorAmount.Value.ToString("#,##") : null;
                // At most two decimals are kept, so 7.5 shows as "7.5".
                txtVisitorPer.Text = _factor.VisitorPercent.HasValue ? _factor.VisitorPercent.Value.ToString("0.##"):null;
                IspermitToSetDiscount();
                // Applies the saved grid column settings stored under id 66 to this grid's
                // columns.
                new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), 66, false);
                // Looks up the customer by the instalment invoice's customer id.
                SharedDLL.fld_ControlClass.csCustomer _customer = _CustomerNoAccess.Where(w => w.Customer_ID == _factor.CustomerID).FirstOrDefault();
                cmbSearchPeopel.IsDropDownOpen = true;
                cmbSearchPeopel.IsDropDownOpen = false;
                // This reassigns the same customer CustomerFrm received above. _CustomerNoAccess
                // is the full customer list, not a filtered one.
                CustomerFrm.CustomerCode = _customer;
                CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                cmbSearchPeopel.SelectedIndex = 1;

            }
            catch (Exception ex)
            {
                // The exception is reported with an empty message and not rethrown, so the control
                // is still created, possibly with only some fields filled.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

    }
}
