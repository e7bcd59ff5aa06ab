/*
 * Code-behind for a payment entry control that loads banks, cash boxes, visitors and account
 * codings, then lets the user pick a customer and the sources of the payment. Each constructor
 * runs InitializeComponent, stops early in the designer, and otherwise calls Load and then
 * CheckOpenWindowSearch. The driver and factor constructors also take a host window, and the
 * factor one computes the amount still owed. Picking a customer in the search window fills
 * CustomerFrm.CustomerCode. That value then drives the currency filter on the bank and cash
 * combos, the float coding lists and the cheque panel. Exceptions are passed to
 * SharedDLL.ClassExceptions.exeption, and TotalAmount is the figure that CalcutePrice compares
 * against the grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SharedDLL.DocumentEngine;
using AccountingDataContext;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data;
using System.Windows.Media.Animation;
using System.Linq;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using DevExpress.Xpf.Grid;
using DataBase;
using DevExpress.Xpf.Bars;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    public partial class ucPay : System.Windows.Controls.UserControl
    {

        #region Properties
        /// <summary>
        /// Set only by the DockPanel constructor, which the parameterless constructor feeds with a
        /// fresh empty panel; the window-based constructors leave it null.
        /// </summary>
        private DockPanel dkpMain;
        /// <summary>
        /// Host window for the driver and factor constructors; it stays null when the control is
        /// built on a DockPanel.
        /// </summary>
        private Window win;
        DocumentEngin1 doc = new DocumentEngin1();
        public List<cslstShowReceive> lstPay = new List<cslstShowReceive>();

        /// <summary>
        /// Customer and owner cheque lists; Load empties both, so each control starts with no
        /// pending cheques.
        /// </summary>
        public List<csCustomerDocumnet> lstSaveCheckCustomer = new List<csCustomerDocumnet>();
        public List<csOwnerDocument> lstSaveCheckOwner = new List<csOwnerDocument>();
        List<ComboBoxItem> lstcomoBank = new List<ComboBoxItem>();

        /// <summary>
        /// Filled in Load; LstCash is narrowed in memory by LoadComboCash each time it is called
        /// with a currency.
        /// </summary>
        List<Bank> LstBank = new List<Bank>();
        List<Cash> LstCash = new List<Cash>();

        ContextMenu m = new ContextMenu();

        List<AccountingDataContext.Coding> LstCoding = new List<AccountingDataContext.Coding>();
        DataBase.Class.ClassUserOptions UserOprionDb = new DataBase.Class.ClassUserOptions();

        List<csListCheckDocument> lstRasCheck = new List<csListCheckDocument>();
        csPrintRas printras = new csPrintRas();
        RepositoryService LoadListDb = new RepositoryService();


        List<csCodingfloatRefer> lstcsCodingfloatRefer = new List<csCodingfloatRefer>();

        List<csCodingfloatReferWithDetail> lstcsCodingfloatReferWithdetail { get; set; }
        public int idSaveRecivePay { get; set; }
        /// <summary>
        /// Reset to false by each constructor and set to true only once a customer is picked in the
        /// search window.
        /// </summary>
        bool flagSearchCustomer = false;
        public bool IsPrintInPay = false;
        bool flagLoad = false;
        /// <summary>
        /// Starts at -1; OpenCustomerInWin overwrites it with the chosen customer's coding, or with
        /// 0 when the returned record has no coding.
        /// </summary>
        public long Customer = -1;
        public bool Flag_Customer = true;
        public decimal Sum = 0;
        /// <summary>
        /// Amount the entered rows are measured against in CalcutePrice; the factor constructor
        /// sets it from its argument and then replaces it with the summed remaining amount of the
        /// factor's uncleared entries.
        /// </summary>
        decimal TotalAmount = 0;
        bool IsDriver = false;
        int factorID = 0;
        int otherCustomerId = 0;
        public decimal SumPrice = 0;
        /// <summary>
        /// Customer id handed in by the factor constructor; when it is null, 0 is passed to
        /// TreeDevSelectCustomer instead.
        /// </summary>
        int? customerIdPass = null;
        bool IsQuestionRecieve = false;
        DateTime? dtpfactordate = null;
        long CustomerCodingRecievePay = 0;
        string RasCheck = "";
        RepositoryService reposit = new RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        List<csOperation> lstOperations = new List<csOperation>();
        public List<csFileAttach> lstFile = new List<csFileAttach>();
        int atf = 2;
        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer winOtherCustomer = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.win_OtherCustomer();

        /// <summary>
        /// Chains to the DockPanel constructor with a fresh empty panel, so the control can be
        /// created without arguments.
        /// </summary>
        public ucPay()
            : this(new System.Windows.Controls.DockPanel())
        {

        }
        public ucPay(DockPanel _dkpMain)
        {
            InitializeComponent();
            // Returns after building the visual tree, so Load and the settings query do not run in
            // the designer.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            try
            {
                dkpMain = _dkpMain;
                flagSearchCustomer = false;
                // If Load's final document-number step throws, the exception lands in this catch
                // and CheckOpenWindowSearch is skipped, leaving both customer pickers at their
                // initial visibility.
                Load();
                CheckOpenWindowSearch();


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        public ucPay(Window _win, bool _IsDriver)
        {
            InitializeComponent();
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            try
            {
                win = _win;
                flagSearchCustomer = false;
                IsDriver = _IsDriver;
                // Driver mode hides the remaining-amount text, the validation text and the normal
                // save and print controls, and shows only the driver save button.
                txbCalcutePrice.Visibility = Visibility.Hidden;
                txbValidate.Visibility = Visibility.Hidden;
                btnSaveToClose.Visibility = Visibility.Hidden;
                btnSaveToNext.Visibility = Visibility.Hidden;
                splbtnPrint.Visibility = Visibility.Hidden;
                btnSaveDriver.Visibility = Visibility.Visible;
                Load();
                CheckOpenWindowSearch();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        public List<csFactorClear> lstClearFactor { get; set; }
        /// <summary>
        /// برای ایجاد دریافت بجزوات فروش و خرید
        /// </summary>
        public ucPay(Window _win, decimal _TotalAmount, int _FactorID,
            int? _customerId = null, DateTime? _dtpfactordate = null, bool _IsQuestionRecieve = false, long _CustomerCodingRecievePay = 0, int _otherCustomerId = 0)
        {
            InitializeComponent();
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            // Assigned outside the try, so the id is kept even if a later step throws.
            customerIdPass = _customerId;
            try
            {
                // Preselects the passed customer in the customer selector, using 0 when no id was
                // given.
                CustomerFrm.TreeDevSelectCustomer(customerIdPass ?? 0);
                TotalAmount = _TotalAmount;
                CustomerCodingRecievePay = _CustomerCodingRecievePay;
                win = _win;
                factorID = _FactorID;
                otherCustomerId = _otherCustomerId;
                dtpfactordate = _dtpfactordate;
                IsQuestionRecieve = _IsQuestionRecieve;
                flagSearchCustomer = false;
                // CalcuteRemain runs here while TotalAmount still holds the caller's amount; the
                // factor lookup below replaces TotalAmount afterwards.
                Load();
                CalcuteRemain();
                CheckOpenWindowSearch();

                lstClearFactor = new List<csFactorClear>();
                //فاکتور خالی
                lstClearFactor = new DataBase.GetFromDatabase.GetFactorForLoad().GetNotClearFactorReport(factorID);

                // The remaining total is shown in the label, prefilled as the cash amount and
                // stored as TotalAmount. With format #,## a sum of 1250000 shows as 1,250,000, and
                // a sum of 0 shows as an empty string.
                txbCalcutePrice.Text = lstClearFactor.Sum(w => w.RemainAmount).ToString("#,##");
                txbCalcutePrice.Visibility = Visibility.Visible;
                txtCash.Text = lstClearFactor.Sum(w => w.RemainAmount).ToString("#,##");
                TotalAmount = lstClearFactor.Sum(w => w.RemainAmount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
        void CheckOpenWindowSearch()
        {
            try
            {
                // General setting 445 for the current user decides which customer picker is shown;
                // a missing row or a null flag counts as false.
                var IsOpenWinSearch = LoadListDb.GetSettingsGeneral(445, SharedDLL.SharedClassStatic.USID);
                bool _IsOpenWinSearch = IsOpenWinSearch == null ? false : (IsOpenWinSearch.SettingsGeneral_boolValue ?? false);
                // True shows the button that opens the search window and false shows the inline
                // person combo, so exactly one of the two is visible.
                if (_IsOpenWinSearch)
                {

                    cmbPersonName.Visibility = Visibility.Hidden;
                    btnSearchCustomer.Visibility = Visibility.Visible;
                }
                else
                {
                    cmbPersonName.Visibility = Visibility.Visible;
                    btnSearchCustomer.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        void OpenCustomerInWin()
        {
            try
            {
                // This local window shadows the win field, so the host window is not changed here.
                var win = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer(false, false);
                win.ShowInTaskbar = true;
                // Modal call: the rest of the method runs only after the search window closes.
                win.ShowDialog();
                // Saves the search window's final width and height under id 88, whether or not a
                // customer was chosen.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 88);
                // Set before the id check, so it drops to 0 whenever the returned record has no
                // coding.
                Customer = win.searchcustomer.Customer_Coding ?? 0;
                // A positive id means a customer was picked; anything else resets the cheque panel
                // and the person combo and hides both float coding panels.
                if (win.searchcustomer.Customer_ID > 0)
                {
                    CustomerFrm.CustomerCode = win.searchcustomer;
                    btnSearchCustomer.Content = win.searchcustomer.NameFamily + " " + win.searchcustomer.Code.Value.ToString();
                    flagSearchCustomer = true;



                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode?.Customer_ID);
                    CalcuteRemain();

                    // The bank and cash combos are rebuilt for the customer's currency, falling
                    // back to currency 1 when none is set.
                    LoadComboboxBank(CustomerFrm.CustomerCode?.Currency_ID ?? 1);
                    LoadComboCash(CustomerFrm.CustomerCode?.Currency_ID ?? 1);


                    txbValidate.Visibility = Visibility.Hidden;
                    // A currency id above 1 shows the currency grid and prefills the rate from
                    // GetFluctuations for the document date; if no rate is found, the price text
                    // keeps its previous value.
                    if (CustomerFrm.CustomerCode?.Currency_ID > 1)
                    {
                        grdCurrency.Visibility = Visibility.Visible;
                        txbCurrency.Text = CustomerFrm.CustomerCode?.Currency;

                        var _fluctuations = new DataBase.GetFromDatabase.GetTableFromDataBase().GetFluctuations(CustomerFrm.CustomerCode?.Currency_ID, dtpDate.SelectedDateTime);
                        if (_fluctuations != null)
                        {
                            txtCurrencyPrice.Text = ((decimal)_fluctuations).ToString("#,##");
                        }
                    }
                    else
                    {
                        grdCurrency.Visibility = Visibility.Hidden;
                        txtCurrencyPrice.Text = "";
                    }


                    // The cheque panel is recreated for the chosen customer id, replacing the
                    // previous instance.
                    dkpPay_ReciveCheck.Children.Clear();
                    ucPayReciveCheck ucRecive = new ucPayReciveCheck(CustomerFrm.CustomerCode?.Customer_ID ?? 0);
                    dkpPay_ReciveCheck.Children.Add(ucRecive);



                    stpFloatCodingCustomer.Visibility = Visibility.Visible;
                    // A selected primary float coding (index above 0) supplies its parent coding;
                    // otherwise the customer's own coding is used, and 0 if that is null.
                    var list = SetFloatReferlist((cmbPrimeryfloatCoding.SelectedIndex > 0 ? (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding : CustomerFrm.CustomerCode?.Customer_Coding) ?? 0);
                    cmbfloatCustomer.ItemsSource = list;
                    // Setting 488 preselects the float entry whose float code matches the
                    // setting's int value. If the setting exists but no entry matches, nothing is
                    // selected; without the setting, the first entry is taken.
                    var codeCostCenter = reposit.GetSettingsGeneral(488, SharedDLL.SharedClassStatic.USID);
                    if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID > 0)
                    {
                        var IsExit = list.Where(w => w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue).FirstOrDefault();
                        if (IsExit != null)
                        {
                            cmbfloatCustomer.SelectedItem = list.ToList().Where(w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID).FirstOrDefault();
                        }
                    }
                    else
                    {
                        cmbfloatCustomer.SelectedIndex = 0;
                    }
                    // A single entry leaves nothing to choose, so the float coding panel is
                    // hidden.
                    if (list.Count == 1)
                    {
                        stpFloatCodingCustomer.Visibility = Visibility.Hidden;
                    }
                    //بررسی حسابهای دیگر
                    Check_otherCustomer(CustomerFrm.CustomerCode);
                    cmbBankPay.Focus();
                }
                else
                {
                    dkpPay_ReciveCheck.Children.Clear();
                    ucPayReciveCheck ucRecive = new ucPayReciveCheck();
                    dkpPay_ReciveCheck.Children.Add(ucRecive);
                    cmbPersonName.SelectedIndex = 0;

                    stpFloatCodingCustomer.Visibility = Visibility.Hidden;
                    stpPrimeryFloatCoding.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        public int bongahNamber = 0;
        void shortcutKey()
        {
            try
            {
                // Each label shows the key text from the shared KeyboardShortcut values for
                // save-next, save-close, save-print and close.
                txbSaveNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                txbSaveClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
                txbSavePrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
                txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        public RecivePayment recivepayBongah = new RecivePayment();
        #region Method
        private void Load()
        {
            try
            {
                // LstCash is reset to empty and then passed by ref to the user-option access call
                // with code 6.
                LstBank = LoadListDb.GetBank();
                LstCash = new List<Cash>();
                UserOprionDb.UserOptionCasheAccessDenny(6, 0, ref LstCash);
                // User option 1529 reveals the registration time label and picker.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1529))
                {
                    lblTimeSabt.Visibility = Visibility.Visible;
                    tpkStart.Visibility = Visibility.Visible;
                }

                LstCoding = LoadListDb.GetCoding();

                cmbVisitorName.Focus();
                // The cheque panel is cleared before a new one is added, while the top-up panel
                // below is added without clearing.
                dkpPay_ReciveCheck.Children.Clear();
                ucPayReciveCheck dkpPay_ReciveCheckss = new ucPayReciveCheck();
                dkpPay_ReciveCheck.Children.Add(dkpPay_ReciveCheckss);

                ucTopUpAmount dkpTopUpAmounts = new ucTopUpAmount();
                dkpTopUpAmount.Children.Add(dkpTopUpAmounts);
                // These selections act on whatever items the combos hold at this point;
                // LoadComboCash below replaces cmbCash's source and selection anyway.
                if (cmbCash.Items.Count > 0)
                    cmbCash.SelectedIndex = 0;
                if (cmbBankPay.Items.Count > 0)
                    cmbBankPay.SelectedIndex = 0;
                if (cmbVisitorName.Items.Count > 0)
                    cmbVisitorName.SelectedIndex = 0;

                lstSaveCheckCustomer.Clear();
                lstSaveCheckOwner.Clear();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            try
            {
                // Each loader has its own try, so a failure in one still lets the others run.
                LoadComboVisitor();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            try
            {
                // Currency 1 is used until a customer with another currency is picked.
                LoadComboCash(1);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            try
            {
                LoadComboboxBank(1);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            try
            {
                cmbPersonName.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            // Outside any try, so a failure here propagates to the calling constructor's catch;
            // the number comes from GetFishID(4) and cannot be edited.
            txtDocumentNumber.Text = new DataBase.GetFromDatabase.GetTableFromDataBase().GetFishID(4).ToString();
            txtDocumentNumber.IsReadOnly = true;
        }

        private void LoadComboCash(int CurrencyID)
        {
            try
            {
                List<ComboBoxItem> lst = new List<ComboBoxItem>();

                // Cash boxes with no currency count as currency 1, and recycled boxes are dropped.
                // Tag holds Cash_ID, and AllowDrop carries the default flag so it can be found
                // after mapping.
                lst = LstCash.Where(w => (w.Cash_CurrencyUnit_ID ?? 1) == CurrencyID && (w.Cash_Recycle != true || w.Cash_Recycle == null)).Select(c =>
                                        new ComboBoxItem { Content = c.Cash_Name, Tag = c.Cash_ID, AllowDrop = c.Cash_IsDefault ?? false }).ToList();
                // The Select and New items both carry Tag 0, so a Tag of 0 never identifies a real
                // cash box.
                lst.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                lst.Insert(lst.Count, new ComboBoxItem { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = 0 });
                // ItemsSource is nulled and then reassigned, which replaces the previous items and
                // their selection.
                cmbCash.ItemsSource = null;
                cmbCash.ItemsSource = lst;
                // A count of 3 means exactly one real cash box sits between Select and New, and
                // that box is chosen. For example, [Select, A, B, New] with B marked default
                // selects B; with no default, the selection becomes null.
                if (lst.Count == 3)
                {
                    cmbCash.SelectedIndex = 1;
                }
                else
                {
                    cmbCash.SelectedItem = lst.Where(w => w.AllowDrop == true).FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }
        void CalcutePrice()
        {
            try
            {
                // With no rows bound, the label keeps its current text.
                if (grdShow.ItemsSource != null)
                {
                    // This local SumPrice shadows the public field, which the method leaves
                    // unchanged. ItemsSource must be a List<cslstShowReceive>; otherwise the cast
                    // throws and the error is reported.
                    var SumPrice = ((List<cslstShowReceive>)grdShow.ItemsSource).Sum(s => s.Price);

                    // Example: TotalAmount 500000 with rows of 200000 and 100000 shows 200,000; a
                    // negative result keeps its minus sign.
                    txbCalcutePrice.Text = (TotalAmount - SumPrice).ToString("#,##");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
    }
}
