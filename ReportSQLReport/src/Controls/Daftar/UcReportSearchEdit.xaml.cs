/*
 * Builds an in-memory list of records flagged Recycle, lets the user filter and page through them,
 * and opens a chosen record in a new tab. The constructor reads invoices, manual accounting
 * documents, bank operations, receive/pay records and storage invoices once, and turns each into a
 * csAllEditDocument row. Each row gets a text label from CreateDescription, which looks up the
 * cached bank, cash, customer and check lists. Search filters that single list with a Dynamic LINQ
 * predicate string built from the form fields, sorts it newest recycle date first, pages it into
 * the grid and returns the matching total to the paging control. ShowinTab checks a permission and
 * then calls a method found by reflection on frmPass to build the tab content. Customer access
 * limits from SharedClassStatic.lstLimitUser decide which customer IDs are hidden or masked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using System.Windows.Controls.Primitives;
using AccountingDataContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;
using Microsoft.Windows.Controls;
using SharedDLL.fld_ControlClass.onDemandClass;
using Report.fld_Report;
using SharedDLL;
using System.Windows.Media.Animation;
using System.Reflection;
using SharedDLL.DatabaseContext;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Media.Effects;
using System.Data.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Windows.Controls.Primitives;
using AccountingDataContext;
using System.Windows.Media.Animation;
using AsanControls;
using SharedDLL.AsanMessageBox;
using Path = System.Windows.Shapes.Path;


namespace Report.SQLReport.Controls.Daftar
{
    using Bank = AccountingDataContext.Bank;
    using Customer = AccountingDataContext.Customer;
    public partial class UcReportSearchEdit : UserControl
    {
        #region Classes

        /// <summary>
        /// Holds every row for all five record kinds; it is filled once in the constructor, and
        /// Search only filters and pages it without querying the database again.
        /// </summary>
        List<csAllEditDocument> lstAllEditReport = new List<csAllEditDocument>();

        /// <summary>
        /// Created with the control but not referenced by any method below.
        /// </summary>
        SharedDLL.GetFromSharedDLL.GetReportLoad LoadOperation = new SharedDLL.GetFromSharedDLL.GetReportLoad();

        private List<BankOperation> lstBankOp;

        private List<AccountingDocument> lstDocument;

        private List<RecivePayment> lstRecivePay;

        private List<Factor> lstFactor;

        private List<Factor> lstStorage;

        /// <summary>
        /// Whole Bank, Cash, Customer and Check tables, cached so that CreateDescription and the
        /// receive/pay customer names can be resolved without further queries.
        /// </summary>
        List<Bank> BankMem;
        List<Cash> CashMem;
        List<Customer> CustomerMem;
        List<Check> CheckMem;

        /// <summary>
        /// Customer IDs that the current user may not see; it stays null when no access limits have
        /// a customer code, and Search then applies no access filtering.
        /// </summary>
        List<int> lstNoAccessCustomerID;
        /// <summary>
        /// When true, rows of restricted customers stay in the list with a restriction label as the
        /// name; when false and lstNoAccessCustomerID is set, Search drops those rows.
        /// </summary>
        bool ShowNoAccessOption = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Readonly, so it can only be assigned in the constructor; it must be created before
        /// PagingInitial hands it to the paging control.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Host object that must expose a public loadShowEditReportConfirm method for ShowinTab to
        /// open records; while it is null, opening does nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Passed to GetPrintFile to pick the print layouts offered in the print drop-down.
        /// </summary>
        int atf = 16;
        /// <summary>
        /// Tag of the last column header sorted, used with AscendingSort to toggle the sort
        /// direction on repeated clicks.
        /// </summary>
        string lastHeader = "";
        bool AscendingSort = true;

        /// <summary>
        /// All loading happens here; if any step throws, the exception is logged and the lists
        /// filled so far are all the control has, because nothing reloads them later.
        /// </summary>
        public UcReportSearchEdit()
        {
            try
            {
                InitializeComponent();

                #region Classes Needed

                // Opens data context 1 only for the duration of the load, so every list is fully
                // materialised with ToList before the using block ends.
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                // Rule taken from the first limit entry: with Access true, the listed code
                // prefixes are the allowed customers and every other customer is blocked; for
                // example, with prefix 12, codes 1205 and 12 pass and 1305 is blocked.
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    lstNoAccessCustomerID = db.Customers.ToList().Where(w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    // With Access false the rule is reversed: customers whose code starts with a
                    // listed prefix are the blocked ones.
                    lstNoAccessCustomerID = db.Customers.ToList().Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }

                // Purchase, sale and both return invoice kinds (refer IDs 1, 2, 31, 32) that are
                // flagged Recycle and have no edit link (EditID 0 or null).
                lstFactor = db.Factors.Where(w => w.Factor_Recycle == true &&  (w.Factor_ReferID == 1 || w.Factor_ReferID == 2 || w.Factor_ReferID == 31 || w.Factor_ReferID == 32) && (w.Factor_EditID == 0 || w.Factor_EditID == null)).ToList();

                // Manual documents use RecycleID rather than an edit ID as the "no link"
                // condition.
                lstDocument = db.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == true && (w.AccountingDocument_RecycleID == 0 || w.AccountingDocument_RecycleID == null)).ToList();

                lstBankOp = db.BankOperations.Where(w => w.BankOperation_Recycle == true && (w.BankOperation_EditID == 0 || w.BankOperation_EditID == null)).ToList();

                // Storage movements (refer IDs 34 to 38) come from the same Factors table as
                // invoices and are told apart only by refer ID and OpType.
                lstStorage = db.Factors.Where(w => w.Factor_Recycle == true && (w.Factor_ReferID == 34 || w.Factor_ReferID == 35 || w.Factor_ReferID == 36 || w.Factor_ReferID == 37 || w.Factor_ReferID == 38) && (w.Factor_EditID == 0 || w.Factor_EditID == null)).ToList();

                // Only refer IDs 3 and 4 are loaded, so the later label choice treats every value
                // other than 3 as a payment.
                lstRecivePay = db.RecivePayments.Where(w => w.RecivePayment_Recycle == true && (w.RecivePayment_ReferID == 3 || w.RecivePayment_ReferID == 4) && (w.RecivePayment_EditID == 0 || w.RecivePayment_EditID == null)).ToList();

                CustomerMem = db.Customers.ToList();

                BankMem = db.Banks.ToList();

                CashMem = db.Cashes.ToList();

                CheckMem = db.Checks.ToList();

                #region Added

                // As in the storage block below, an invoice row with no customer gets an empty
                // name.
                lstAllEditReport.AddRange(lstFactor.Select(f => new csAllEditDocument() { CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(f.Factor_CustomerID.HasValue?f.Factor_CustomerID.Value: 0) ? Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : f.Customer != null ? f.Customer.Customer_Name + " " +  f.Customer.Customer_family : "",
                    CustomerID = f.Factor_CustomerID.HasValue ? f.Factor_CustomerID.Value: 0,
                    Date = f.Factor_FactorDate ?? new DateTime(),
                    DateRecycle = f.Factor_RecycleDateSet ?? new DateTime(),
                    DateSabt = f.Factor_DateSet ?? new DateTime(),
                    FishID =f.Factor_FactorNum != null?f.Factor_FactorNum.Value:0,
                    ID = f.Factor_ID,
                    Operation = CreateDescription(f.Factor_FactorNum != null ? f.Factor_FactorNum.Value : 0, f.Factor_ReferID.HasValue ? f.Factor_ReferID.Value : 0),
                    OpType=Operation.SellBuy
                }));

                // Manual documents carry no customer, so their CustomerID keeps the int default 0
                // and they only pass the access filter if 0 is not a blocked ID.
                lstAllEditReport.AddRange(lstDocument.Select(d => new csAllEditDocument()
                {
                    Date = d.AccountingDocument_DateDoc ?? new DateTime(),

                    DateRecycle = d.AccountingDocument_RecycleDateSet ?? new DateTime(),

                    DateSabt = d.AccountingDocument_DateSet ?? new DateTime(),

                    FishID = d.AccountingDocument_IDCode ?? 0,

                    ID = d.AccountingDocument_ID,

                    Operation =  Lang.ChangLanguage("Message.ManualDocument", "سند دستی"),

                    OpType = Operation.Document
                }));

                // Each bank operation is described from its first detail row only; an operation
                // with no detail rows falls back to zero values.
                lstAllEditReport.AddRange(lstBankOp.Select(b => new csAllEditDocument()
                {
                    Date = b.BankOperation_Date ?? new DateTime(),

                    DateRecycle = b.BankOperation_RecycleDateSet ?? new DateTime(),

                    DateSabt = b.BankOperation_DateSet ?? new DateTime(),

                    FishID = b.BankOperation_FishID ?? 0,

                    ID = b.BankOperation_ID,

                    Operation = CreateDescription(b.BankOperation_FishID ?? 0, b.BankOperationDetails.FirstOrDefault()?.BankOperationDetail_ReferID ?? 0, b.BankOperationDetails.FirstOrDefault()?.BankOperationDetail_BankID ?? 0, b.BankOperationDetails.FirstOrDefault()?.BankOperationDetail_TransactionNumber, b.BankOperationDetails.FirstOrDefault()?.BankOperationDetail_checkID ?? 0, b.BankOperationDetails.FirstOrDefault()?.BankOperationDetail_CustomerID ?? 0),

                    OpType = Operation.Bank
                }));

                // Customer names are looked up in CustomerMem; if no customer matches, both
                // lookups return null and the name becomes a single space.
                lstAllEditReport.AddRange(lstRecivePay.Select(r => new csAllEditDocument()
                {
                    CustomerID = r.RecivePayment_CustomerID ?? 0,  
                    
                    CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(r.RecivePayment_CustomerID ?? 0) ? Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") :  CustomerMem.Where(w => w.Customer_ID == r.RecivePayment_CustomerID).Select(s => s.Customer_Name).FirstOrDefault() + " " + CustomerMem.Where(w => w.Customer_ID == r.RecivePayment_CustomerID).Select(s => s.Customer_family).FirstOrDefault(),

                    Date = r.RecivePayment_Date ?? new DateTime(),

                    DateRecycle = r.RecivePayment_RecycleDateSet ?? new DateTime(),

                    DateSabt = r.RecivePayment_DateSet ?? new DateTime(),

                    FishID = r.RecivePayment_FishID ?? 0,

                    ID = r.RecivePayment_ID,

                    Operation = r.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception", "دریافت") : Lang.ChangLanguage("General.Pay", "پرداخت"),

                    OpType = Operation.RecivePay
                }));

                // Storage rows pass 0 as the number to CreateDescription, which does not use that
                // argument anyway; the label comes from the refer ID alone.
                lstAllEditReport.AddRange(lstStorage.Select(s => new csAllEditDocument()
                {
                    CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(s.Factor_CustomerID.HasValue ? s.Factor_CustomerID.Value : 0) ? Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : s.Customer != null ? s.Customer.Customer_Name + " " + s.Customer.Customer_family : "",
                    CustomerID = s.Factor_CustomerID.HasValue ? s.Factor_CustomerID.Value : 0,
                    Date = s.Factor_FactorDate ?? new DateTime(),
                    DateRecycle = s.Factor_RecycleDateSet ?? new DateTime(),
                    DateSabt = s.Factor_DateSet ?? new DateTime(),
                    ID =  s.Factor_ID ,
                    FishID = s.Factor_FactorNum != null ? s.Factor_FactorNum.Value : 0,
                    Operation = CreateDescription(0, s.Factor_ReferID.HasValue ? s.Factor_ReferID.Value : 0),
                    OpType= Operation.Storage
                }));

                #endregion

                #endregion

                #region Commands

                // Routed command that the paging control raises when the page changes; the binding
                // in PagingInitial routes it to OnChangeIndexCommandHandler.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchEdit));

                #endregion

                #region Initialize Functions

                // Must run after the lists are built, because it performs the first Search.
                PagingInitial();

                #endregion
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        /// <summary>
        /// Wires the paging control to this control's command and fills the grid with page 1 at 20
        /// rows.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                // Initialize paging control
                ucPaging.ChangedIndexCommand = changedIndex;

                // The binding is added to this control's CommandBindings, so the command raised by
                // the child paging control bubbles up and is handled here.
                var command = new CommandBinding() { Command = changedIndex };
                command.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(command);

                // Search returns the count of all matching rows, not just the page, so the paging
                // control can work out how many pages exist.
                ucPaging.TotalCount = Search(1, 20); 
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Re-runs the current filters for whichever page and page size the paging control now
        /// holds.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int index = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = Search(index, pageSize);
        }

        /// <summary>
        /// Maps a refer ID to a translated label; invoice and storage kinds need only Refer, while
        /// bank kinds also use the bank, check, customer and transaction arguments. The fishID
        /// argument is not read, and any exception is logged and leaves the empty string as the
        /// result.
        /// </summary>
        private string CreateDescription(decimal fishID, int Refer, int BankID = 0, string transactionNumber = "", int CheckID = 0, int Customerid = 0)
        {
            string retDescription = "";

            try
            { 
                // Bank cases that look up a bank and a customer or check produce the empty string
                // when either lookup finds nothing; only unknown refer IDs get the error-display
                // label.
                switch (Refer)
                {
                    // Invoice and storage kinds map straight to fixed translated labels, one per
                    // refer ID.
                    case 1:
                        retDescription = Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید");
                        break;
                    case 2:
                        retDescription = Lang.ChangLanguage("General.SellFactor", "فاکتور فروش");
                        break;
                    case 31:
                        retDescription = Lang.ChangLanguage("General.BuysReturns", "برگشت از خرید");
                        break;
                    case 32:
                        retDescription = Lang.ChangLanguage("General.SellsReturn", "برگشت از فروش");
                        break;
                    case 34:
                        retDescription = Lang.ChangLanguage("General.EnterPr", "ورود کالا");
                        break;
                    case 35:
                        retDescription = Lang.ChangLanguage("General.ExitPr", "خروج کالا");
                        break;
                    case 36:
                        retDescription = Lang.ChangLanguage("General.ReturnEnter", "برگشت از ورود");
                        break;
                    case 37:
                        retDescription = Lang.ChangLanguage("General.ReturnExit", "برگشت از خروج");
                        break;
                    case 38:
                        retDescription = Lang.ChangLanguage("General.Relocation", "جابجایی");
                        break;
                    // Cash-to-bank deposit label; the branch part is added only when Bank_Branch
                    // is not an empty string.
                    case 15:
                        var i = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        retDescription = i.Bank_Branch != "" ? String.Format(Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} ----- " + Lang.ChangLanguage("Message.CashBank", "نقدي به بانک"), i.Bank_Name, i.Bank_Branch) : String.Format(Lang.ChangLanguage("General.Bank", "بانک") + " {0} ----- " + Lang.ChangLanguage("Message.CashBank", "نقدي به بانک"), i.Bank_Name);
                        break;
                    case 12:
                        // A transaction number other than "0" is included in the text; with "0"
                        // the bank-fee label is used on both sides of the separator.
                        retDescription = transactionNumber.ToString() != "0" ? String.Format(Lang.ChangLanguage("Message.NoBankTransactionCosts", "هزينه بانک شماره تراکنش") + " {0} ----- " + Lang.ChangLanguage("Message.BankFees", "هزينه بانک"), transactionNumber.ToString()) : String.Format(Lang.ChangLanguage("Message.BankFees", "هزينه بانک") + " ----- " + Lang.ChangLanguage("Message.BankFees", "هزينه بانک"));
                        break;
                    // Needs both the bank and the check; with a branch the text shows bank, branch
                    // and the serial when it is not empty, and without a branch it shows bank name
                    // and serial.
                    case 25:
                        var b = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var ch = CheckMem.Where(w => w.Check_ID == Convert.ToInt32(CheckID)).FirstOrDefault();

                        if (b != null)
                        {
                            if (ch != null)
                            {
                                retDescription = b.Bank_Branch != "" ? ch.Check_SerialID != "" ? String.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}-{2} " + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), b.Bank_Name, b.Bank_Branch, ch.Check_SerialID) : String.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}-" + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), b.Bank_Name, b.Bank_Branch) : String.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} {1}-" + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), b.Bank_Name, ch.Check_SerialID);
                            }
                        }
                        break;
                    // Needs both the bank and the customer; the text holds bank, optional branch
                    // and the customer's first and last name.
                    case 24:
                        var d = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var cu = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();

                        if (d != null)
                        {
                            if (cu != null)
                            {
                                retDescription = d.Bank_Branch != "" ? String.Format(" " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} ----- {2} {3}-" + Lang.ChangLanguage("Message.PassingTheCheque", "پاس کردن چک"), d.Bank_Name, d.Bank_Branch, cu.Customer_Name, cu.Customer_family) : String.Format(" " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} ----- {1} {2}-" + Lang.ChangLanguage("Message.PassingTheCheque", "پاس کردن چک"), d.Bank_Name, cu.Customer_Name, cu.Customer_family);
                            }
                        }
                        break;
                    // Refer IDs 5 and 11 share one label built from customer name, bank name and
                    // branch.
                    case 5:
                    case 11:
                        var e = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var cm = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();

                        if (e != null)
                        {
                            if (cm != null)
                            {
                                retDescription = e.Bank_Branch != "" ? String.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", cm.Customer_Name, cm.Customer_family, e.Bank_Name, e.Bank_Branch) : String.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", cm.Customer_Name, cm.Customer_family, e.Bank_Name, e.Bank_Branch);
                            }
                        }
                        break;
                    case 13:
                        var f = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var cg = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();

                        if (f != null)
                        {
                            if (cg != null)
                            {
                                retDescription = f.Bank_Branch != "" ? String.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", cg.Customer_Name, cg.Customer_family, f.Bank_Name, f.Bank_Branch) : String.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} ",cg.Customer_Name, cg.Customer_family, f.Bank_Name);
                            }
                        }
                        break;
                    case 14:
                        var g = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var ca = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();

                        if (g != null)
                        {
                            if (ca != null)
                            {
                                retDescription = g.Bank_Branch != "" ? String.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", ca.Customer_Name, ca.Customer_family, g.Bank_Name, g.Bank_Branch) : String.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} ", ca.Customer_Name, ca.Customer_family, g.Bank_Name);
                            }
                        }
                        break;
                    case 19:
                        // For this case the Customerid argument is matched against Cash_ID and
                        // only the cash name is shown.
                        var cash = CashMem.Where(c => c.Cash_ID == Customerid).FirstOrDefault();

                        if (cash != null)
                        {
                            retDescription = String.Format("{0} ----- " + Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک"), cash.Cash_Name);
                        }
                        break;
                    case 8:
                        var h = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var ce = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();

                        if (h != null)
                        {
                            if (ce != null)
                            {
                                retDescription = h.Bank_Branch != "" ? String.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", ce.Customer_Name, ce.Customer_family, h.Bank_Name, h.Bank_Branch) : String.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2}", ce.Customer_Name, ce.Customer_family, h.Bank_Name);
                            }
                        }
                        break;
                    case 28:
                    case 29:
                        // A non-empty transaction number is parsed as an int and formatted with
                        // "#.##", so "1234" prints as 1234 and "0" prints as nothing; an empty
                        // number gives a fixed untranslated text.
                        retDescription = transactionNumber.ToString() != "" ? String.Format(Lang.ChangLanguage("Message.TransferTheNumberTransactions", "انتقالي به شماره تراکنش") + " {0}", Convert.ToInt32(transactionNumber).ToString("#.##")) : "انتقالي";
                        break;
                    default:
                        retDescription = Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمايش");
                        break;

                }
            }
            catch (Exception ex)
            {
                // The exception is logged, and the method still returns whatever retDescription
                // held when the error occurred.
                ClassExceptions.exeption(ex, "");
            }

            return retDescription;
        }

        /// <summary>
        /// A manual search always starts again from the first page, using the paging control's
        /// current page size.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();

            ucPaging.TotalCount = Search(ucPaging.PageIndex, ucPaging.PageSize);
        }

        /// <summary>
        /// Filters lstAllEditReport in memory and binds one page to the grid. StartIndex is
        /// 1-based, and the return value is the total number of matching rows, or 0 when validation
        /// fails or an exception is logged.
        /// </summary>
        private int Search(int StartIndex, int RowCount)
        {
            int retCount = 0;

            try
            {
                // Row offset of the page: page 3 with 20 rows skips (3 - 1) * 20 = 40 rows.
                int b = (StartIndex - 1) * RowCount;

                string pass = "";

                decimal FishID = 0;

                // The predicate is a Dynamic LINQ string over csAllEditDocument properties; a
                // number that does not parse is ignored instead of reported.
                if (txtFishID.Text != "" && decimal.TryParse(txtFishID.Text, out FishID))
                {
                    pass = "FishID = " + FishID;
                }

                // The customer filter applies only when the combo's second item is selected and
                // the customer picker holds a real ID above 0.
                if(cmbCustomer.SelectedIndex == 1 && CustomerFrm.CustomerCode.Customer_ID > 0)
                {
                    if (pass != "")
                        pass += " and ";

                    pass += "CustomerID = " + CustomerFrm.CustomerCode.Customer_ID;
                }

                decimal startNum = 0, endNum = 0;

                // The range applies only when both ends are filled and parse; a single filled end
                // is ignored. With 10 and 5 the user is warned and the grid keeps its previous
                // rows.
                if (txtStartNum.Text.Trim() != "" && txtEndNum.Text.Trim() != "" && decimal.TryParse(txtStartNum.Text, out startNum) && decimal.TryParse(txtEndNum.Text, out endNum))
                {
                    if (startNum > endNum)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);

                        // Returns before the grid is touched, so the paging control receives 0
                        // while the grid still shows the last results.
                        return retCount = 0;
                    }
                    else
                    {
                        if (pass != "")
                            pass += " and ";

                        pass += " FishID >= " + startNum + " and FishID <= " + endNum;
                    }
                }

                List<csAllEditDocument> lstForGrid = new List<csAllEditDocument>();

                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // The order check compares date parts only, while the clause below compares
                    // full DateTime values, so a time of day on the end date limits matches on
                    // that day.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);

                        return retCount = 0;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(pass))
                            pass += " and ";

                        // The @0 and @1 placeholders are filled by the Where call below; a missing
                        // start becomes 1 January 1800 and a missing end becomes 100 years from
                        // now, so a single date acts as an open range.
                        pass += "(Date >= @0 and Date <= @1)";
                    }
                }

                List<csAllEditDocument> lstForGridDB;

                // Blocked customers are removed only in list mode; with ShowNoAccessOption true
                // they stay and show the masked name set in the constructor.
                if(lstNoAccessCustomerID != null && ShowNoAccessOption == false)
                {
                    lstForGridDB = lstAllEditReport.Where(w => !lstNoAccessCustomerID.Contains(w.CustomerID)).ToList();
                }
                else
                {
                    lstForGridDB = lstAllEditReport;
                }

                if (pass != "")
                {
                    // The predicate is applied twice, once for the total count and once for the
                    // page, so both use the same filter and date values.
                    retCount = lstForGridDB.AsQueryable().Where(pass, dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1), dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100)).Count();

                    // As in the unfiltered branch, the filtered list is sorted newest recycle
                    // first and then paged.
                    lstForGrid = (from e in lstForGridDB.AsQueryable().Where(pass, dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1), dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100)).OrderByDescending(o => o.DateRecycle).Skip(b).Take(RowCount)
                                  select e).ToList();
                }
                else
                {
                    // With no filters the full list is counted and paged by DateRecycle, newest
                    // first.
                    retCount = lstForGridDB.Count();

                    lstForGrid = (from e in lstForGridDB.OrderByDescending(o => o.DateRecycle).Skip(b).Take(RowCount)
                                  select e).ToList();
                }

                // Clearing the source first makes the grid drop the previous page before the new
                // list is bound.
                grdEditOperations.ItemsSource = null;

                grdEditOperations.ItemsSource = lstForGrid;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return retCount;
        }

        #region menu Click

        /// <summary>
        /// Opens the selected row in a new closeable tab; each record kind has its own permission
        /// number, checked before anything is created.
        /// </summary>
        private void ShowinTab()
        {
            try
            {
                if (grdEditOperations.SelectedItem != null)
                {
                    int pp;

                    // A kind not listed falls to 0, which is then passed to the permission check
                    // like any other number.
                    switch ((grdEditOperations.SelectedItem as csAllEditDocument).OpType)
                    {
                        case Operation.Bank:
                            pp = 286;
                            break;
                        case Operation.Document:
                            pp = 287;
                            break;
                        case Operation.RecivePay:
                            pp = 285;
                            break;
                        case Operation.SellBuy:
                            pp = 284;
                            break;
                        case Operation.Storage:
                            pp = 288;
                            break;
                        default:
                            pp = 0;
                            break;
                    }

                    if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(pp))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        return;
                    }

                    if (grdEditOperations.SelectedItem != null && frmPass != null)
                    {
                        // Found by name with reflection, so a host without a public
                        // loadShowEditReportConfirm method is skipped silently and no tab opens.
                        MethodInfo method = frmPass.GetType().GetMethod("loadShowEditReportConfirm");

                        if (method != null)
                        {
                            // The host builds the content from the record kind and ID; the
                            // returned object becomes the tab content without any type check.
                            object o = method.Invoke(frmPass,
                            new object[] { 
                            (grdEditOperations.SelectedItem as csAllEditDocument).OpType,
                            (grdEditOperations.SelectedItem as csAllEditDocument).ID}
                            );

                            // The tab keeps the record ID in Tag and the row's description as its
                            // title, and a new tab is added on each open, even for the same
                            // record.
                            CloseableTabItem TI = new CloseableTabItem();

                            TI.Content = o;

                            TI.Tag = (grdEditOperations.SelectedItem as csAllEditDocument).ID;

                            TI.Title = (grdEditOperations.SelectedItem as csAllEditDocument).Operation;

                            tbcMain.Items.Add(TI);

                            // Focus is queued on the dispatcher so it runs after the new tab has
                            // been added and laid out.
                            this.Dispatcher.BeginInvoke((Action)(() => { TI.Focus(); }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");                
            }
        }

        #endregion
        
        /// <summary>
        /// Searches on every key release with page 1 and a fixed 20 rows, whatever page size the
        /// paging control holds.
        /// </summary>
        private void txtFishID_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();

            ucPaging.TotalCount = Search(1, 20);
        }

        /// <summary>
        /// Rebuilds the print drop-down on each Loaded event from the layouts for atf, and routes
        /// every button to ucSearchEditReport_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> lstReportFiles = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);

                foreach (Report.fld_Report.csReportFilePrint rep in lstReportFiles)
                {
                    stpPrint.Children.Add(rep.pButton);
                }

                // Each child is cast to Button, so everything GetPrintFile returns must be a
                // Button.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchEditReport_Click;
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the rows on the grid, so only the current page (in its current column order) is
        /// sent to the report, not every match.
        /// </summary>
        private void ucSearchEditReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printing has its own permission number, 509, separate from opening records; the
                // same number is used for the log entry written after printing.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(509))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    return;
                }

                // The button's Tag identifies the report file and its Content is passed on as the
                // pattern text.
                string r = ((Button)sender).Tag.ToString();

                string RepTypeForusmicroPattern = ((Button)sender).Content.ToString();

                new Report.fld_Report.csPrintPrepare().EslahatKol(r, SharedDLL.SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,this.ToolTip?.ToString(), grdEditOperations.ItemsSource as List<csAllEditDocument>, RepTypeForusmicroPattern);

                new SharedDLL.fld_ControlClass.onDemandClass.csForSetting().SaveLog(509, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first layout in the
        /// drop-down; with no layouts nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button b = (Button)(splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;

                // The routed event args are passed as null; the print handler does not read them.
                ucSearchEditReport_Click(b, null);
            }
        }

        /// <summary>
        /// Sorts only the rows currently bound to the grid, that is the current page; the next
        /// Search replaces them with the default newest-recycle order.
        /// </summary>
        private void lsvEditOperations_Click(object sender, RoutedEventArgs e)
        {
            // A click whose source is not a column header is ignored.
            System.Windows.Controls.GridViewColumnHeader myHeader = e.OriginalSource as System.Windows.Controls.GridViewColumnHeader;
            if (myHeader == null)
                return;
            List<csAllEditDocument> allEdit ;
            // Clicking the same header while ascending switches to descending; any other click,
            // including a third click on the same header, sorts ascending. For example Date, Date,
            // Date gives ascending, descending, ascending.
            if (myHeader.Tag.ToString() == lastHeader && AscendingSort)
                AscendingSort = false;
            else
                AscendingSort = true;
            allEdit = (grdEditOperations.ItemsSource as List<csAllEditDocument>);
            if (myHeader != null)
            {
                if (myHeader.Role != System.Windows.Controls.GridViewColumnHeaderRole.Padding)
                {

                    List<csAllEditDocument> archives = grdEditOperations.ItemsSource as List<csAllEditDocument>;
                    // Header Tags map to row properties; an unknown Tag leaves the list as it is
                    // and it is reassigned unchanged.
                    switch (myHeader.Tag.ToString())
                    {
                        case "Des":
                            if (AscendingSort)
                                archives = (from x in allEdit orderby x.Operation ascending select x).ToList();
                            else
                                archives = (from x in allEdit orderby x.Operation descending select x).ToList();
                            break;
                        case "Number":
                            if (AscendingSort)
                                archives = (from x in allEdit orderby x.FishID ascending select x).ToList();
                            else
                                archives = (from x in allEdit orderby x.FishID descending select x).ToList();

                            break;
                        case "Date":
                            if (AscendingSort)
                                archives = (from x in allEdit orderby x.Date ascending select x).ToList();
                            else
                                archives = (from x in allEdit orderby x.Date descending select x).ToList();
                            break;
                        case "CustomerCompanyName":
                            if (AscendingSort)
                                archives = (from x in allEdit orderby x.CustomerName ascending select x).ToList();
                            else
                                archives = (from x in allEdit orderby x.CustomerName descending select x).ToList();

                            break;
                        case "LastEdit":
                            if (AscendingSort)
                                archives = (from x in allEdit orderby x.DateRecycle ascending select x).ToList();
                            else
                                archives = (from x in allEdit orderby x.DateRecycle descending select x).ToList();
                            break;
                        case "DateSet":
                            if (AscendingSort)
                                archives = (from x in allEdit orderby x.DateSabt ascending select x).ToList();
                            else
                                archives = (from x in allEdit orderby x.DateSabt descending select x).ToList();
                            break;
                        default:
                            break;
                    }

                    // A new sorted list replaces ItemsSource, so the print handler afterwards sees
                    // the rows in this order.
                    grdEditOperations.ItemsSource = archives;

                    lastHeader = myHeader.Tag.ToString();
                }
            }
        }

        /// <summary>
        /// Space opens or closes the customer drop-down, but while it is open with search text
        /// present, the key is left alone so it reaches the search box; Return moves focus on.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;

                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;

                    e.Handled = true;
                }
            }
            else if(e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order from whichever element has focus;
        /// without a focused UIElement nothing moves.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Prints the grid as shown, using the viewdev element and the same permission number 509
        /// as report printing.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdEditOperations, viewdev, 509);
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Double-clicking a row and pressing Enter on the grid both open the selected record
        /// through ShowinTab.
        /// </summary>
        private void grdEditOperations_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ShowinTab();
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdEditOperations_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    ShowinTab();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// KeyboardShortcut.getKey stores the operation for the pressed key in a static property
        /// that is read straight after; only the search shortcut is handled here.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey(((int)e.Key));
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        // The shortcut honours the button's enabled state, so it cannot search
                        // while the button is disabled.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
