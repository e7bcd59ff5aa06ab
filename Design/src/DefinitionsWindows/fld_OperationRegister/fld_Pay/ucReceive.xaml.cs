/*
 * A WPF user control for recording a receipt of money, with four constructors for different
 * callers: settling a factor, a prepayment, a plain receipt, and an installment receipt. Each
 * constructor calls InitializeComponent and then Load. Load fills the coding, bank and cash lists,
 * the cash and bank combos, the visitor combo when PrePaymentType is still -1, and the read-only
 * document number. After Load, every constructor reads general setting 445 for the current user to
 * choose between the person combo and the search-customer button. Fields that a constructor
 * assigns before Load, such as PrePaymentType, change what Load builds.
 */
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using DataBase.GetFromDatabase;
    using SharedDLL;
    using SharedDLL.DocumentEngine;
    using SharedDLL.fld_ControlClass;
    using SharedDLL.fld_ControlClass.fld_AccountDocument;
    using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
    using SharedDLL.fld_ControlClass.fld_PrintChequ;
    using SharedDLL.fld_ControlClass.fld_Repository;
    using AccountingDataContext;
    using SharedDLL.DatabaseContext;
    using SharedDLL.TranslateLanguage.Classes;
    using System.Windows.Media;
    using Microsoft.Win32;
    using DataBase;
    using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
    using SharedDLL.fld_ControlClass.fld_Installment;
    using SharedDLL.fld_ControlClass.classes;
    using DataBase.Class;
    using LoadComboBoxes = SharedDLL.LoadComboBoxes;

    /// <summary>
    /// **ucReceive** کلاس مربوط به تعریف و مدیریت دریافت وجه خودمان می باشد
    /// فرم مربوطه تمام کارهای لازم جهت دریافت وجه و نمایش لیست چک  و در نهایت مدیریت ذخیره سازی اطلاعات را از قبیل ذخیره دریافت و چک و نمایش گزارش اجرا را به عهده دارد
    ///<summary>

    public partial class ucReceive : UserControl
    {
        /// <summary>
        /// Public state that the hosting window or other parts of the partial class can read or
        /// replace; lstSaveCheck collects the cheques gathered for saving and is cleared when a new
        /// check panel is built.
        /// </summary>
        public object objParent;
        private System.Windows.Window win;
        public int idSaveRecivePayment { get; set; }
        public List<csListCheckDocument> lstSaveCheck = new List<csListCheckDocument>();
        private List<csCodingfloatReferWithDetail> lstcsCodingfloatReferWithdetail { get; set; }
        private List<csListCheckDocument> lstRasCheck = new List<csListCheckDocument>();
        public int Row = 0;
        public List<csFactorClear> lstClearFactor { get; set; }
        public List<cslstShowReceive> lstReceive = new List<cslstShowReceive>();
        private csPrintRas printras = new csPrintRas();
        private RepositoryService LoadListDb = new RepositoryService();
        public long Customer = -1;
        public bool Flag_Customer = true;

        /// <summary>
        /// Constructor for settling a factor; it stores the caller's options and then shows the
        /// signed remaining balance. customerIdPass is assigned before InitializeComponent, and the
        /// customer tree is told which customer to select (0 when none is passed).
        /// </summary>
        public ucReceive(System.Windows.Window _win, Decimal _TotalAmount, int _FactorID, int? _customerIdPass = null, bool _IsFastAccessFactor = false, DateTime? _dtpfactordate = null, bool _IsQuestionRecieve = false, long _CustomerCodingRecievePay = 0, bool _IsTasvieh = false, int _otherCustomerId = 0)
        {
            customerIdPass = _customerIdPass;
            InitializeComponent();
            try
            {
                flagSearchCustomer = false;
                CustomerCodingRecievePay = _CustomerCodingRecievePay;
                CustomerFrm.TreeDevSelectCustomer(customerIdPass ?? 0);
                this.txbValidate.Visibility = Visibility.Collapsed;
                this.TotalAmount = _TotalAmount;
                this.win = _win;
                IsTasvieh = _IsTasvieh;
                this.factorID = _FactorID;
                this.otherCustomerId = _otherCustomerId;
                this.IsFastAccessFactor = _IsFastAccessFactor;
                this.dtpfactordate = _dtpfactordate;
                this.IsQuestionRecieve = _IsQuestionRecieve;

                // Load runs while PrePaymentType is still -1, so this path gets the visitor combo
                // and fresh cheque and top-up panels.
                Load();
                decimal remain = CalcuteRemain();
                // The sign of the balance picks the label: positive gives Liability, negative
                // gives Credit, zero clears it. Only the magnitude is printed, so -1500 shows as
                // "1,500" with the Credit label. The format "#,##" turns 0 into an empty string.
                if (remain == 0) lblStatus.Content = "";
                else
                    lblStatus.Content = remain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");
                txtRemained.Text = Math.Abs(remain).ToString("#,##");
                // The cash box is only pre-filled with a positive total; a zero or negative total
                // leaves it as it is.
                if (TotalAmount > 0)
                {
                    txtCash.Text = TotalAmount.ToString("#,##");
                }
                var o = LoadListDb.GetSettingsGeneral(445, SharedClassStatic.USID);
                // A missing setting row counts as false, which keeps the person combo visible and
                // the search button hidden.
                bool flag = o?.SettingsGeneral_boolValue ?? false;
                if (flag)
                {
                    this.cmbPersonName.Visibility = Visibility.Collapsed;
                    this.btnSearchCustomer.Visibility = Visibility.Visible;
                    flagSearhCustomer = true;
                }
                else
                {
                    this.cmbPersonName.Visibility = Visibility.Visible;
                    this.btnSearchCustomer.Visibility = Visibility.Collapsed;
                }

                // Settlement mode locks the form to the customer already chosen in CustomerFrm: it
                // hides the combo and the save-and-next button and disables the visitor choice.
                // The search button is also hidden when a factor id is given.
                if (IsTasvieh)
                {
                    txbValidate.Visibility = Visibility.Collapsed;
                    txbCustomer.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    btnSaveToNext.Visibility = Visibility.Collapsed;
                    cmbPersonName.Visibility = Visibility.Collapsed;
                    cmbPersonName.SelectedIndex = 1;
                    cmbVisitorName.IsEnabled = false;
                    if (factorID != 0)
                    {
                        btnSearchCustomer.Visibility = Visibility.Collapsed;
                    }
                    lstClearFactor = new List<csFactorClear>();
                    // Loads the unsettled factors for factorID and sums their RemainAmount. That
                    // sum replaces the _TotalAmount passed in, both on screen and in TotalAmount.
                    // For example, remains of 200 and 300 give 500 in the price text, the cash box
                    // and TotalAmount.
                    lstClearFactor = new GetFactorForLoad().GetNotClearFactorReport(factorID);
                    txbCalcutePrice.Text = lstClearFactor.Sum(w => w.RemainAmount).ToString("#,##");
                    txbCalcutePrice.Visibility = Visibility.Visible;

                    txtCash.Text = lstClearFactor.Sum(w => w.RemainAmount).ToString("#,##");
                    TotalAmount = lstClearFactor.Sum(w => w.RemainAmount);
                }

            }
            catch (Exception ex)
            {
                // The exception is handed to the shared handler and not rethrown, so a failure
                // part-way leaves the control only partly set up.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// تابع مربوط به انتقال فاکتور فروش به فرم دریافت وجه خودمان جهت تسویه فاکتور
        /// </summary>
        public void setCallMathod(int _type, SharedDLL.fld_ControlClass.csCustomer _customer, decimal totalAmount)
        {
            try
            {
                // Only type 1 acts. It assigns the given customer, hides the person combo and the
                // save-and-next button, sets the combo to index 1, and shows the given amount in
                // the price text. Any other type changes nothing.
                if (_type == 1)
                {
                    CustomerFrm.CustomerCode = _customer;
                    this.txbValidate.Visibility = Visibility.Collapsed;
                    this.txbCustomer.Text = _customer.Name + " " + _customer.Family + " " + _customer.Code;
                    this.btnSaveToNext.Visibility = Visibility.Collapsed;
                    cmbPersonName.Visibility = Visibility.Collapsed;
                    cmbPersonName.SelectedIndex = 1;
                    txbCalcutePrice.Text = totalAmount.ToString("#,##");
                    txbCalcutePrice.Visibility = Visibility.Visible;
                    cmbPersonName.IsDropDownOpen = true;
                    cmbPersonName.IsDropDownOpen = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public ucReceive(System.Windows.Window _win, int _PrePaymentType)
        {
            try
            {
                this.win = _win;
                this.PrePaymentType = _PrePaymentType;
                InitializeComponent();
                flagSearchCustomer = false;
                this.txbValidate.Visibility = Visibility.Collapsed;
                Load();
                // The visitor combo is hidden here and was never filled, because Load skips
                // LoadComboVisitor on this path.
                cmbVisitorName.Visibility = Visibility.Collapsed;
                lblVisitorName.Visibility = Visibility.Collapsed;
                cmbVisitorName.Focus();
                // The cheque dock is cleared before the new check panel is added, so only one such
                // panel is shown. The top-up dock is not cleared first.
                dkpPay_ReciveCheck.Children.Clear();
                ucPayReciveCheck ucPayReciveCheck = new ucPayReciveCheck();
                dkpPay_ReciveCheck.Children.Add(ucPayReciveCheck);

                ucTopUpAmount ucTopUpAmount = new ucTopUpAmount();
                dkpTopUpAmount.Children.Add(ucTopUpAmount);
                var a = LoadListDb.GetSettingsGeneral(445, SharedClassStatic.USID);
                bool flag = a?.SettingsGeneral_boolValue ?? false;
                if (flag)
                {
                    this.cmbPersonName.Visibility = Visibility.Collapsed;
                    this.btnSearchCustomer.Visibility = Visibility.Visible;
                    flagSearhCustomer = true;
                }
                else
                {
                    this.cmbPersonName.Visibility = Visibility.Visible;
                    this.btnSearchCustomer.Visibility = Visibility.Collapsed;
                }
                lstSaveCheck.Clear();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// تابع مربوط به مشخص کردن مدل باز شو پایین فرم جهت نمایش طرف حساب
        /// </summary>
#pragma warning disable
        private void LoadComboVisitor()
#pragma warning restore
        {
            // Rebuilds the visitor list in a fixed order: an "Our" item tagged "0", then the
            // visitors from LoadComboBoxes, then a "New" item tagged "General.New". It selects the
            // "Our" item at index 0.
            cmbVisitorName.Items.Clear();
            cmbVisitorName.Items.Add(new System.Windows.Controls.ComboBoxItem()
            {
                Content = Lang.ChangLanguage("General.Our", "خودمان"),
                Tag = "0",
                VerticalContentAlignment = System.Windows.VerticalAlignment.Center,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center
            });
            #region LoadVisitorComboBox
            foreach (System.Windows.Controls.ComboBoxItem item in new LoadComboBoxes().LoadVisitor())
            {
                cmbVisitorName.Items.Add(item);
            }
            System.Windows.Controls.ComboBoxItem cmbiVisitorNew = new System.Windows.Controls.ComboBoxItem();
            cmbiVisitorNew.Content = Lang.ChangLanguage("General.New", "جدید");
            cmbiVisitorNew.Tag = "General.New";
            cmbVisitorName.Items.Add(cmbiVisitorNew);
            cmbVisitorName.SelectedIndex = 0;
            #endregion
        }
        private int factorID = 0;
        private int otherCustomerId = 0;
        /// <summary>
        /// دکمه های میانبر دکمه ها ذخیره و بستن و بازگشت
        /// </summary>
        private void shortcutKey()
        {
            // Writes the shortcut texts next to the buttons. The instalment button's content is
            // appended with +=, so each call adds the key text again.
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
            txbSavePrint.Text = KeyboardShortcut.PKSavePrint;
            txbCancel.Text = KeyboardShortcut.PKClose;
            btnSaveReciveInstalment.Content += KeyboardShortcut.PKSaveClose;
        }

        /// <summary>
        /// رخداد مربوط به کلیک بر روی دکمه جدید جهت ایجاد طرف حساب جدید
        /// </summary>
        private void btnNewVisito()
        {
            try
            {
                // Opens the visitor definition form as a modal dialog, using this control's font.
                // A non-zero idVisitorSave afterwards means a visitor was saved.
                DefinitionsWindows.fld_Definitions.fld_People.ucVisitorDefinition visitor = new DefinitionsWindows.fld_Definitions.fld_People.ucVisitorDefinition(true);
                Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = visitor };
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                win.ShowDialog();
                if (visitor.idVisitorSave != 0)
                {
                    // The combo is rebuilt so it includes the new visitor. The item whose numeric
                    // Tag equals the saved id is then selected; if none was saved, the selection
                    // returns to "Our".
                    LoadComboVisitor();
                    cmbVisitorName.SelectedItem = cmbVisitorName.Items.Cast<System.Windows.Controls.ComboBoxItem>().Where(w => w.Tag != null && Convert.ToInt32(w.Tag) == visitor.idVisitorSave).FirstOrDefault();
                    cmbVisitorName.UpdateLayout();
                }
                else
                {
                    cmbVisitorName.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// تابع مربوط به تعریف قبض کارت اعتباری
        /// </summary>
        public void CreditCardRecive()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public ucReceive()
        {
            InitializeComponent();
            flagSearchCustomer = false;
            try
            {

                Load();
                btnchoosfactorClear.Visibility = Visibility.Visible;

                int a = Convert.ToInt32((cmbVisitorName.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);

                var o = LoadListDb.GetSettingsGeneral(445, SharedClassStatic.USID);
                bool flag = o?.SettingsGeneral_boolValue ?? false;
                if (flag)
                {
                    this.cmbPersonName.Visibility = Visibility.Collapsed;
                    this.btnSearchCustomer.Visibility = Visibility.Visible;
                    flagSearhCustomer = true;
                }
                else
                {
                    this.cmbPersonName.Visibility = Visibility.Visible;
                    this.btnSearchCustomer.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Public values for the installment receipt that the caller can set or read after the
        /// control closes; they are initialised to zero, empty or now.
        /// </summary>
        public AccountingDataContext.RecivePayment recivepayAghsat = new AccountingDataContext.RecivePayment();
        public decimal _totalRecive = 0;
        public decimal _Discount = 0;
        public int AghsatNamber = 0;
        public DateTime _DateRecive = DateTime.Now;
        string RasCheck = "";
        /// <summary>
        /// The path is built from the process's current working directory, not from the
        /// executable's folder.
        /// </summary>
        string path = Environment.CurrentDirectory + "\\debug.txt";
        public decimal _PrePayAmount = 0;
        public List<cslstShowReceive> _lstReceive = new List<cslstShowReceive>();

        public List<csListCheckDocument> _lstSaveCheck = new List<csListCheckDocument>();
        public int? _VisitorID = null;
        public DateTime _Daterecive = DateTime.Now;
        public string _DescRecive = "";
        /// <summary>
        /// Installment constructor. It stores the maximum and already-received amounts and the
        /// clearing flag, then shows the balance of customer _CustomerInstall.
        /// </summary>
        public ucReceive(decimal _MaxRecive, decimal _TotalRecive = 0, bool _Clearing = false, int _CustomerInstall = 0)
        {
            InitializeComponent();
            flagSearchCustomer = false;
            try
            {
                this.Clearing = _Clearing;
                this.MaxRecive = _MaxRecive;
                this.TotalRecive = _TotalRecive;
                this.txbValidate.Visibility = Visibility.Collapsed;
                Load();
                var o = LoadListDb.GetSettingsGeneral(445, SharedClassStatic.USID);
                bool flag = o?.SettingsGeneral_boolValue ?? false;
                if (flag)
                {
                    this.cmbPersonName.Visibility = Visibility.Collapsed;
                    this.btnSearchCustomer.Visibility = Visibility.Visible;
                    flagSearhCustomer = true;
                }
                else
                {
                    this.cmbPersonName.Visibility = Visibility.Visible;
                    this.btnSearchCustomer.Visibility = Visibility.Collapsed;
                }
                // The data context is disposed when the balance has been worked out; the balance
                // is computed only from values read inside this block.
                using (AccountingDataContextDataContext _db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Customer customer = _db.Customers.Where(w => w.Customer_ID == _CustomerInstall).FirstOrDefault();
                    // A null Customer_Remained counts as 0. A zero balance then falls back to the
                    // Coding_Remained of the non-recycled coding row with the customer's coding,
                    // taken from LstCoding. This is why Load must run before this block.
                    decimal remain = customer.Customer_Remained ?? 0;
                    if (remain == 0)
                        remain = LstCoding.Where(w => w.Coding_Coding == customer.Customer_Coding && w.Coding_Recycle == false).Select(s => s.Coding_Remained).FirstOrDefault() ?? 0;

                    // Amounts already in the grid reduce the balance. For example, a balance of
                    // 1000 with grid rows of 300 and 100 shows "400" with the Liability label.
                    if (grdShow.Items.Count > 0)
                    {
                        remain -= (grdShow.ItemsSource as List<cslstShowReceive>).Sum(s => s.Price);
                    }
                    txtRemained.Text = Math.Abs(remain).ToString("#,##");
                    if (remain == 0) lblStatus.Content = "";
                    else lblStatus.Content = remain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// متد مربوط به لود طرف حسابهای، بانکها، صندوق ها و ... جهت استفاده در فرم
        /// </summary>
        private void Load()
        {
            #region Load Combos
            // Each step below has its own try block, so a failure in one combo still lets the
            // others load. The document-number lines at the end are outside any try, so their
            // errors reach the calling constructor's handler.
            try
            {
                //نمایش طرف حساب
                LstCoding = LoadListDb.GetCoding();
                //نمایش بانک ها
                LstBank = LoadListDb.GetBank();
                //نمایش صندوق ها
                LstChash = new List<AccountingDataContext.Cash>();
                // The cash list is filled through the ref argument after being reset to empty, so
                // the cash combo only sees what UserOptionCasheAccessDenny puts in it.
                UserOprionDb.UserOptionCasheAccessDenny(6, 0, ref LstChash);
                var setGen = LoadListDb.GetSettingsGeneral((int)SettingsGeneral_ENUM.ReceivePayment_ShowTime, SharedClassStatic.USID);
                bool ShowTime = setGen?.SettingsGeneral_boolValue ?? false;
                // The registration-time label and picker are shown only when the
                // ReceivePayment_ShowTime setting is true; otherwise they keep their default
                // visibility.
                if (ShowTime)
                {
                    lblTimeSabt.Visibility = Visibility.Visible;
                    tpkStart.Visibility = Visibility.Visible;
                }
                // The cheque and top-up panels and the visitor combo are built here only when
                // PrePaymentType is still -1; the prepayment constructor sets another value first
                // and builds the panels itself.
                if (PrePaymentType == -1)
                {
                    cmbVisitorName.Focus();
                    dkpPay_ReciveCheck.Children.Clear();
                    ucPayReciveCheck ucPayReciveCheck = new ucPayReciveCheck();
                    dkpPay_ReciveCheck.Children.Add(ucPayReciveCheck);

                    ucTopUpAmount ucTopUpAmount = new ucTopUpAmount();
                    dkpTopUpAmount.Children.Add(ucTopUpAmount);
                    lstSaveCheck.Clear();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            try
            {
                if (PrePaymentType == -1)
                    LoadComboVisitor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            try
            {
                LoadComboCash(1);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            try
            {
                LoadComboboxBank(1);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            try
            {
                cmbPersonName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            #endregion
            // The next document number comes from GetFishID(3, null) and is made read-only, so the
            // user cannot edit it.
            txtDocumentNumber.Text = new GetTableFromDataBase().GetFishID(3, null).ToString();
            txtDocumentNumber.IsReadOnly = true;
            ToolTip = Lang.ChangLanguage("General.Reception", "دریافت");
        }
        private DataBase.Class.ClassUserOptions UserOprionDb = new DataBase.Class.ClassUserOptions();

        private List<AccountingDataContext.Bank> LstBank = new List<AccountingDataContext.Bank>();
        private List<AccountingDataContext.Cash> LstChash = new List<AccountingDataContext.Cash>();
        private List<AccountingDataContext.Coding> LstCoding = new List<AccountingDataContext.Coding>();

        private bool flagSearhCustomer = false;
        /// <summary>
        /// تابع مربوط به محاسبه مانده طرف حساب جهت نمایش در فرم دریافت وجه
        /// </summary>
        private void CalcutePrice()
        {
            // Shows TotalAmount minus the sum of the grid's Price values. For example, a total of
            // 1000 with rows of 250 and 150 shows "600". Nothing happens while the grid has no
            // ItemsSource. The cast uses "as", so a source that is not a List<cslstShowReceive>
            // throws, and the handler below catches it.
            try
            {
                #region CalcuteRemainLoadForGrid

                if (grdShow.ItemsSource != null)
                {
                    decimal del = (grdShow.ItemsSource as List<cslstShowReceive>).Sum(s => s.Price);
                    txbCalcutePrice.Text = (TotalAmount - del).ToString("#,##");
                }
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private bool Clearing = false;
        decimal TotalAmount = 0;
        private DateTime DateSet = DateTime.Now;
        /// <summary>
        /// -1 is the default that makes Load build the visitor combo and the cheque and top-up
        /// panels; only the prepayment constructor changes it before Load.
        /// </summary>
        private int PrePaymentType = -1;
        private decimal Sum = 0;
        private Decimal MaxRecive = 0;
        private decimal TotalRecive = 0;
        List<csFileAttach> lstFile = new List<csFileAttach>();
        int atf = 2;

        public bool IsPrintInRecieve = false;
        public object sender_forInstallMentPrint = null;
        bool flagSearchCustomer = false;
        bool flagLoad = false;
        ContextMenu m = new ContextMenu();
        private List<csCodingfloatRefer> lstcsCodingfloatRefer = new List<csCodingfloatRefer>();
        private int portnumber = -1;
        private string refrence = "";
        private RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// A win_OtherCustomer window object is created with every instance of this control,
        /// whether or not it is ever shown.
        /// </summary>
        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer winOtherCustomer = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer();

        /// <summary>
        /// Set from the first constructor before InitializeComponent; a null value makes the
        /// customer tree select id 0.
        /// </summary>
        private int? customerIdPass = null;
        bool IsFastAccessFactor = false;
        bool IsQuestionRecieve = false;
        DateTime? dtpfactordate = null;
        long CustomerCodingRecievePay = 0;
        /// <summary>
        /// True only when the first constructor is called with _IsTasvieh; it turns on settlement
        /// mode, where the factor remains replace the passed total.
        /// </summary>
        bool IsTasvieh = false;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
    }
}
