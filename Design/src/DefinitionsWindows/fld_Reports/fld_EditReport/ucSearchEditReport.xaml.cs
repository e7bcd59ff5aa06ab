/*
 * Gathers factor, storage factor, manual document, bank operation and receipt/payment records that
 * have the Recycle flag set and a zero or null edit ID into one in-memory list, then lets the user
 * filter, page, sort, open and print it. The constructor reads every source once from
 * ClassDataBaseAsan7. It turns each record into a csAllEditDocument, with a readable label from
 * CreateDescription, and stores it in lstAllEditReport. Search filters that list with a string
 * predicate, orders it and returns one page, while ucPaging raises the changedIndex command to ask
 * for other pages. Customer access limits built in the constructor either hide rows or mask names,
 * depending on an option.
 */
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using FarsiLibrary.WPF.Controls;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_EditReport
{
    /// <summary>
    /// Interaction logic for ucSearchEditReport.xaml
    /// </summary>
    public partial class ucSearchEditReport : UserControl
    {
        #region Declaration



        /// <summary>
        /// Every row shown in the list view comes from here. It is filled only in the constructor,
        /// so Search filters a snapshot and later database changes appear only in a newly built
        /// control.
        /// </summary>
        List<csAllEditDocument> lstAllEditReport = new List<csAllEditDocument>();
        /// <summary>
        /// Source records read once in the constructor and then projected into lstAllEditReport;
        /// nothing reads them again afterwards.
        /// </summary>
        List<BankOperation> lstBankOp;
        List<AccountingDocument> lstDocument;
        List<RecivePayment> lstRecivePay;
        List<Factor> lstFactor;
        /// <summary>
        /// Holds Factor rows too, but only the Comming, Going, return and Relocation refer types,
        /// so no factor falls into both this list and lstFactor.
        /// </summary>
        List<Factor> lstStorage;

        /// <summary>
        /// Full in-memory copies of banks, cashes, customers and checks. CreateDescription and the
        /// receipt/payment name lookup search them instead of querying for each row.
        /// </summary>
        List<Bank> BankMem;
        List<Cash> CashMem;
        List<Customer> CustomerMem;
        List<Check> CheckMem;

        /// <summary>
        /// Customer IDs the user may not see. It stays null when no limit row carries a customer
        /// code, and null turns off every access check in this control.
        /// </summary>
        List<int> lstNoAccessCustomerID = null;
        /// <summary>
        /// When true, restricted rows stay visible with the customer name replaced by a restriction
        /// label. When false and lstNoAccessCustomerID is not null, Search drops those rows.
        /// </summary>
        bool ShowNoAccessOption = false;
        /// <summary>
        /// Created in the constructor and handed to ucPaging; page changes reach
        /// OnChangeIndexCommandHandler through the binding added in PagingInitial.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile in splbtnPrint_Loaded_1 to get the print buttons.
        /// </summary>
        int atf = 16;
        /// <summary>
        /// Together with AscendingSort, holds the column-sort state that lsvEditOperations_Click
        /// reads and updates between header clicks.
        /// </summary>
        string lastHeader = "";
        bool AscendingSort = true;
        #endregion


        #region Methods

        public ucSearchEditReport()
        {
            // Any exception stops the remaining steps, including creating the command and setting
            // up paging. It is passed to ClassExceptions.exeption, so the view may stay empty or
            // only partly built.
            try
            {
                InitializeComponent();
                    #region check no access custoemers
                    // First cannot fail here, because the Any test already proved the list
                    // non-empty. The first limit row's Access flag decides how all codes are read.
                    // With true, customers whose code starts with none of the limit codes become
                    // no-access. Example: codes 12 and 45 allow customer code 1234 and block 130.
                    if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) &&
                        (SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true))
                    {
                        // The whole Customers table is loaded and tested in memory. Customer code
                        // and limit code are compared as strings, so the test is a textual prefix
                        // match.
                        lstNoAccessCustomerID = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList().Where(w =>
                            !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue &&
                            w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
                            .Select(s => s.Customer_ID).ToList();
                    }
                    else
                        if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue) &&
                        (SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false))
                    {
                        // With Access false, the codes list blocked prefixes instead. Code 12 now
                        // blocks customer 1234 and leaves 130 visible.
                        lstNoAccessCustomerID = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList().Where(w =>
                            SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode.HasValue &&
                            w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
                            .Select(s => s.Customer_ID).ToList();
                    }
                    // Read once here. Together with lstNoAccessCustomerID, it decides whether
                    // names are masked in the projections below and whether rows are hidden in
                    // Search.
                    ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
                    #endregion
                    #region select
                    // Keeps only Factor rows with the Recycle flag set, one of the four buy/sell
                    // or return refer types, and an edit ID of zero or null.
                    lstFactor = ClassDataBaseAsan7.asan_dbAsan7.Factors.
                        Where(w => w.Factor_Recycle == true &&
                        (w.Factor_ReferID == (int)csFactor.ReferType.BuyFactor ||
                        w.Factor_ReferID == (int)csFactor.ReferType.SellFactor ||
                        w.Factor_ReferID == (int)csFactor.ReferType.BuyArrivalFactor ||
                        w.Factor_ReferID == (int)csFactor.ReferType.SellArrivalFactor) &&
                        ((w.Factor_EditID == 0) || w.Factor_EditID == null)).ToList();

                    // Manual documents apply the zero-or-null test to their RecycleID column, not
                    // to an edit ID.
                    lstDocument = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.
                        Where(w => w.AccountingDocument_Recycle == true &&
                        ((w.AccountingDocument_RecycleID == 0) || w.AccountingDocument_RecycleID == null)).ToList();

                    // Bank operations are filtered only by the Recycle flag and the edit ID; their
                    // refer type comes later from the first detail row.
                    lstBankOp = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.
                        Where(w => w.BankOperation_Recycle == true &&
                        ((w.BankOperation_EditID == 0) || w.BankOperation_EditID == null)).ToList();

                    lstStorage = ClassDataBaseAsan7.asan_dbAsan7.Factors.
                        Where(w => w.Factor_Recycle == true && ((w.Factor_ReferID == (int)csFactor.ReferType.Comming) || (w.Factor_ReferID == (int)csFactor.ReferType.Going)
                           || (w.Factor_ReferID == (int)csFactor.ReferType.OutProductReturn) || (w.Factor_ReferID == (int)csFactor.ReferType.InProductReturn)
                           || (w.Factor_ReferID == (int)csFactor.ReferType.Relocation)) && ((w.Factor_EditID == 0) || w.Factor_EditID == null)).ToList();

                    // Only receipt/payment rows with refer type ReferCr or ReferCust, the Recycle
                    // flag set and a zero or null edit ID are included.
                    lstRecivePay = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_Recycle == true &&
                        ((w.RecivePayment_ReferID == (int)(csRecivePayment.ReferType.ReferCr)) || (w.RecivePayment_ReferID == (int)(csRecivePayment.ReferType.ReferCust)))
                        && ((w.RecivePayment_EditID == 0) || w.RecivePayment_EditID == null)).ToList();

                    #endregion
                    #region Convert to lists
                    // These caches must be filled before the AddToList projections run, because
                    // CreateDescription and the receipt/payment name lookup read them while rows
                    // are built.
                    CustomerMem = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList();
                    BankMem = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                    CashMem = ClassDataBaseAsan7.asan_dbAsan7.Cashes.ToList();
                    CheckMem = ClassDataBaseAsan7.asan_dbAsan7.Checks.ToList();
                    #endregion
                    #region AddToList
                    // Sources are projected one after another. The AddRange order only sets the
                    // stored order, since Search always sorts by DateRecycle before paging.
                    lstAllEditReport.AddRange(lstFactor.Select(f =>
                        {
                            csAllEditDocument cs = new csAllEditDocument();
                            // The name is masked only when the access list exists, the option is
                            // on and the customer is blocked; a null customer ID is tested as 0.
                            // Otherwise a missing Customer reference gives an empty name.
                            cs.CustomerName = lstNoAccessCustomerID != null && ShowNoAccessOption &&
                                lstNoAccessCustomerID.Contains(f.Factor_CustomerID ?? 0) ?
                                Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : f.Customer != null ? f.Customer.Customer_Name + " " + f.Customer.Customer_family : "";
                            // A factor with no customer gets CustomerID 0, so a customer filter in
                            // Search never matches it.
                            cs.CustomerID = f.Factor_CustomerID ?? 0;
                            // Null dates become DateTime.MinValue, so such rows come last in
                            // Search's descending DateRecycle order and first when the user sorts
                            // a column ascending.
                            cs.Date = (f.Factor_FactorDate ?? DateTime.MinValue);
                            cs.DateRecycle = (f.Factor_RecycleDateSet ?? DateTime.MinValue);
                            cs.DateSabt = (f.Factor_DateSet ?? DateTime.MinValue);
                            cs.FishID = f.Factor_FactorNum ?? 0;
                            cs.ID = f.Factor_ID;
                            // The label depends only on the refer type, which picks one of the
                            // fixed factor labels in CreateDescription.
                            cs.Operation = CreateDescription(f.Factor_FactorNum ?? 0, f.Factor_ReferID ?? 0);
                            // OpType later decides which form ID ShowinTab checks and what is
                            // passed to ucShowEditReport.
                            cs.OpType = Operation.SellBuy;
                            return cs;
                        }));

                    // Manual documents set no CustomerID or CustomerName, and each one shows the
                    // same fixed manual-document label.
                    lstAllEditReport.AddRange(lstDocument.Select(d =>
                        {
                            csAllEditDocument cs = new csAllEditDocument();
                            // Null document dates fall back to DateTime.MinValue, as in the other
                            // projections.
                            cs.Date = d.AccountingDocument_DateDoc ?? DateTime.MinValue;
                            cs.DateRecycle = (d.AccountingDocument_RecycleDateSet ?? DateTime.MinValue);
                            cs.DateSabt = (d.AccountingDocument_DateSet ?? DateTime.MinValue);
                            cs.FishID = d.AccountingDocument_IDCode ?? 0;
                            cs.ID = d.AccountingDocument_ID;
                            cs.Operation = Lang.ChangLanguage("Message.ManualDocument", "سند دستی");
                            cs.OpType = Operation.Document;
                            return cs;
                        }));
                    lstAllEditReport.AddRange(lstBankOp.Select(b =>
                        {
                            csAllEditDocument cs = new csAllEditDocument();
                            cs.Date = b.BankOperation_Date ?? DateTime.MinValue;
                            cs.DateRecycle = (b.BankOperation_RecycleDateSet ?? DateTime.MinValue);
                            cs.DateSabt = (b.BankOperation_DateSet ?? DateTime.MinValue);
                            cs.FishID = b.BankOperation_FishID ?? 0;
                            cs.ID = b.BankOperation_ID;
                            // The description is built from the first detail row only; a bank
                            // operation with no details falls back to zero values.
                            AccountingDataContext.BankOperationDetail firstDetail = b.BankOperationDetails.FirstOrDefault();
                            // Bank, transaction number, check and customer all come from that one
                            // detail, and the detail's refer type picks the CreateDescription
                            // branch.
                            cs.Operation = CreateDescription((b.BankOperation_FishID ?? 0), (firstDetail?.BankOperationDetail_ReferID ?? 0), (firstDetail?.BankOperationDetail_BankID ?? 0),
                                (firstDetail?.BankOperationDetail_TransactionNumber),
                                (firstDetail?.BankOperationDetail_checkID ?? 0),
                                (firstDetail?.BankOperationDetail_CustomerID ?? 0));
                            cs.OpType = Operation.Bank;
                            return cs;
                        }));

                    lstAllEditReport.AddRange(lstRecivePay.Select(r =>
                        {
                            csAllEditDocument cs = new csAllEditDocument();
                            cs.CustomerID = r.RecivePayment_CustomerID ?? 0;
                            // The name comes from CustomerMem, not from a navigation property.
                            // When no customer matches, both lookups return null and the
                            // concatenation yields a single space.
                            cs.CustomerName = lstNoAccessCustomerID != null && ShowNoAccessOption &&
                                lstNoAccessCustomerID.Contains(r.RecivePayment_CustomerID ?? 0) ?
                                Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") :
                                CustomerMem.Where(w => w.Customer_ID == r.RecivePayment_CustomerID).Select(s => s.Customer_Name).FirstOrDefault() + " " +
                                CustomerMem.Where(w => w.Customer_ID == r.RecivePayment_CustomerID).Select(s => s.Customer_family).FirstOrDefault();
                            cs.Date = r.RecivePayment_Date ?? DateTime.MinValue;
                            cs.DateRecycle = r.RecivePayment_RecycleDateSet ?? DateTime.MinValue;
                            cs.DateSabt = r.RecivePayment_DateSet ?? DateTime.MinValue;
                            cs.FishID = r.RecivePayment_FishID ?? 0;
                            cs.ID = r.RecivePayment_ID;
                            // A refer ID of 3 gets the reception label; any other included refer
                            // type gets the pay label.
                            cs.Operation = (r.RecivePayment_ReferID == 3) ? Lang.ChangLanguage("General.Reception", "دریافت") :
                                Lang.ChangLanguage("General.Pay", "پرداخت");
                            cs.OpType = Operation.RecivePay;
                            return cs;
                        }));

                    lstAllEditReport.AddRange(lstStorage.Select(s =>
                        {
                            csAllEditDocument cs = new csAllEditDocument();
                            // Masking works exactly as for buy/sell factors, testing a null
                            // customer ID as 0.
                            cs.CustomerName = lstNoAccessCustomerID != null && ShowNoAccessOption &&
                                lstNoAccessCustomerID.Contains(s.Factor_CustomerID ?? 0) ?
                                Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") :
                                s.Customer != null ? s.Customer.Customer_Name + " " + s.Customer.Customer_family : "";
                            cs.CustomerID = s.Factor_CustomerID ?? 0;
                            cs.Date = s.Factor_FactorDate ?? DateTime.MinValue;
                            cs.DateRecycle = s.Factor_RecycleDateSet ?? DateTime.MinValue;
                            cs.DateSabt = s.Factor_DateSet ?? DateTime.MinValue;
                            cs.ID = s.Factor_ID;
                            cs.FishID = s.Factor_FactorNum ?? 0;
                            // Storage rows pass 0 as the number, so the label is only the
                            // refer-type text from CreateDescription.
                            cs.Operation = CreateDescription(0, (s.Factor_ReferID ?? 0));
                            cs.OpType = Operation.Storage;
                            return cs;
                        }));
                    #endregion
                    // Must exist before PagingInitial, which hands it to ucPaging and binds it.
                    changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditReport));
                    // Runs the first search, so page 1 is shown as soon as the control is built.
                    PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void PagingInitial()
        {
            try
            {
                // The pager raises this command on page changes. The CommandBinding added to this
                // control's CommandBindings routes it to OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding commandBinding = new CommandBinding(changedIndex);
                commandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                CommandBindings.Add(commandBinding);
                // The page size is parsed from the selected combo item's text, and a non-numeric
                // item makes int.Parse throw into the catch below. Search returns the filtered
                // total, which becomes the pager's count.
                ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Reruns the current filters for the pager's new page index and size, and refreshes the
        /// pager's total with the filtered count. Search catches its own exceptions.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int PageNumber = ucPaging.PageIndex;
            int PageSize = ucPaging.PageSize;
            ucPaging.TotalCount = Search(PageNumber, PageSize);
        }

        /// <summary>
        /// Returns a display label for a refer type. Factor types get fixed labels, and bank types
        /// combine bank, branch, check, customer or cash names from the in-memory caches. A failure
        /// is logged and the label built so far, normally empty, is returned.
        /// </summary>
        private string CreateDescription(decimal fishID, int Refer, int BankID = 0, string transactionNumber = "", int CheckID = 0, int Customerid = 0)
        {
            string returnData = "";
            try
            {
                // C# requires distinct case constants, so no factor refer type shares a number
                // with a bank refer type in this switch.
                switch (Refer)
                {
                    case (int)csFactor.ReferType.BuyFactor:
                        returnData = Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید");
                        break;
                    case (int)csFactor.ReferType.SellFactor:
                        returnData = Lang.ChangLanguage("General.SellFactor", "فاکتور فروش");
                        break;
                    case (int)csFactor.ReferType.BuyArrivalFactor:
                        returnData = Lang.ChangLanguage("General.BuysReturns", "برگشت از خرید");
                        break;
                    case (int)csFactor.ReferType.SellArrivalFactor:
                        returnData = Lang.ChangLanguage("General.SellsReturn", "برگشت از فروش");
                        break;
                    case (int)csFactor.ReferType.Comming:
                        returnData = Lang.ChangLanguage("General.EnterPr", "ورود کالا");
                        break;
                    case (int)csFactor.ReferType.Going:
                        returnData = Lang.ChangLanguage("General.ExitPr", "خروج کالا");
                        break;
                    case (int)csFactor.ReferType.InProductReturn:
                        returnData = Lang.ChangLanguage("General.ReturnEnter", "برگشت از ورود");
                        break;
                    case (int)csFactor.ReferType.OutProductReturn:
                        returnData = Lang.ChangLanguage("General.ReturnExit", "برگشت از خروج");
                        break;
                    case (int)csFactor.ReferType.Relocation:
                        returnData = Lang.ChangLanguage("General.Relocation", "جابجایی");
                        break;
                    case (int)csBankOperation.ReferType.ReferDepositReception:
                        // The branch name is inserted only when Bank_Branch is not an empty
                        // string.
                        var bank = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        returnData = bank.Bank_Branch != "" ?
                            string.Format(Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} ----- " + Lang.ChangLanguage("Message.CashBank", "نقدي به بانک") + "",
                            bank.Bank_Name, bank.Bank_Branch) : string.Format(Lang.ChangLanguage("General.Bank", "بانک") + " {0} ----- " + Lang.ChangLanguage("Message.CashBank", "نقدي به بانک") + "", bank.Bank_Name);
                        break;
                    case (int)csBankOperation.ReferType.ReferCost:
                        // A transaction number of "0" gives the plain fee label twice, joined by
                        // the dashes; any other value is written into the message.
                        returnData = (transactionNumber.ToString() != "0"
                          ? string.Format(Lang.ChangLanguage("Message.NoBankTransactionCosts", "هزينه بانک شماره تراکنش") + " {0} ----- " + Lang.ChangLanguage("Message.BankFees", "هزينه بانک") + "",
                                      transactionNumber.ToString())
                                    : string.Format(Lang.ChangLanguage("Message.BankFees", "هزينه بانک") + " ----- " + Lang.ChangLanguage("Message.BankFees", "هزينه بانک")));
                        break;
                    case (int)csBankOperation.ReferType.ReferCheckBank:
                        var bank2 = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        // The check is matched by Check_ID equal to the CheckID argument.
                        var check = CheckMem.Where(w => w.Check_ID == Convert.ToInt32(CheckID)).FirstOrDefault();
                        // Unless both a matching bank and a matching check are found, the label
                        // stays empty.
                        if (bank2 != null)
                        {
                            if (check != null)
                            {
                                // Three layouts are possible: branch with serial, branch without
                                // serial, and no branch with the serial placed after the bank
                                // name.
                                returnData = bank2.Bank_Branch != ""
                                    ? check.Check_SerialID != ""
                                       ? string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " +
                                                 Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}-{2} " + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک") + "", bank2.Bank_Name, bank2.Bank_Branch, check.Check_SerialID)
                                       : string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " +
                                                 Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}-" + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک") + "", bank2.Bank_Name, bank2.Bank_Branch)
                                    : string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} {1}-" + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک") + "",
                                        bank2.Bank_Name, check.Check_SerialID);
                            }
                        }
                        break;
                    case (int)csBankOperation.ReferType.ReferCheck:
                        var bank3 = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var customer = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();
                        // Needs both a matching bank and a matching customer; otherwise the label
                        // stays empty.
                        if (bank3 != null)
                        {
                            if (customer != null)
                            {
                                // With a branch, the text holds bank, branch, then customer name
                                // and family; without one, the branch part is left out.
                                returnData = bank3.Bank_Branch != ""
                                    ? string.Format(" " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} ----- {2} {3}-" + Lang.ChangLanguage("Message.PassingTheCheque", "پاس کردن چک") + "",
                                                bank3.Bank_Name, bank3.Bank_Branch, customer.Customer_Name, customer.Customer_family)
                                        : string.Format(" " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} ----- {1} {2}-" + Lang.ChangLanguage("Message.PassingTheCheque", "پاس کردن چک") + "",
                                                bank3.Bank_Name, customer.Customer_Name, customer.Customer_family);

                            }
                        }
                        break;
                    // Both refer types share one layout: customer name and family, then bank and
                    // branch.
                    case (int)csBankOperation.ReferType.ReferCustomerCheckReceiptBank:
                    case (int)csBankOperation.ReferType.ReferCustomerCheckForPayBank:
                        var bank4 = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var customer2 = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();
                        if (bank4 != null)
                        {
                            if (customer2 != null)
                            {
                                returnData = bank4.Bank_Branch != ""
                                    ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customer2.Customer_Name, customer2.Customer_family, bank4.Bank_Name, bank4.Bank_Branch)
                                        : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customer2.Customer_Name, customer2.Customer_family, bank4.Bank_Name, bank4.Bank_Branch);

                            }
                        }
                        break;
                    case (int)csBankOperation.ReferType.ReferCustomerCheckReceiptBankRefusal:
                        var bank5 = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var customer3 = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();
                        if (bank5 != null)
                        {
                            if (customer3 != null)
                            {
                                // Without a branch, only the customer and the bank name are shown.
                                returnData = bank5.Bank_Branch != ""
                                    ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customer3.Customer_Name, customer3.Customer_family, bank5.Bank_Name, bank5.Bank_Branch)
                                        : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} ", customer3.Customer_Name, customer3.Customer_family, bank5.Bank_Name);
                            }
                        }
                        break;
                    case (int)csBankOperation.ReferType.ReferCustomerCheckReceiptCashRefusal:
                        var bank6 = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var customer4 = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();
                        if (bank6 != null)
                        {
                            if (customer4 != null)
                            {
                                returnData = bank6.Bank_Branch != ""
                                    ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customer4.Customer_Name, customer4.Customer_family, bank6.Bank_Name, bank6.Bank_Branch)
                                        : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} ", customer4.Customer_Name, customer4.Customer_family, bank6.Bank_Name);
                            }
                        }
                        break;
                    case (int)csBankOperation.ReferType.ReferPayment:
                        // The cash is found by matching Cash_ID to the Customerid argument; with
                        // no match, the label stays empty.
                        var cash = CashMem.Where(c => c.Cash_ID == Customerid).FirstOrDefault();
                        if (cash != null)
                            returnData = string.Format("{0} ----- " + Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک") + "", cash.Cash_Name);
                        break;
                    case (int)csBankOperation.ReferType.ReferCustomerCheckForPayBankPative:
                        var bank7 = BankMem.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                        var customer5 = CustomerMem.Where(c => c.Customer_ID == Customerid).FirstOrDefault();
                        if (bank7 != null)
                        {
                            if (customer5 != null)
                            {
                                // Same layout as the refusal cases: customer first, then bank,
                                // with the branch only when it is not empty.
                                returnData = bank7.Bank_Branch != ""
                                    ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customer5.Customer_Name, customer5.Customer_family, bank7.Bank_Name, bank7.Bank_Branch)
                                        : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2}", customer5.Customer_Name, customer5.Customer_family, bank7.Bank_Name);
                            }
                        }
                        break;
                    case (int)csBankOperation.ReferType.ReferTrasefCash:
                    case (int)csBankOperation.ReferType.ReferTrasefBank:
                        // Both transfer types share one label. The number is converted to int and
                        // formatted with "#.##", so "1500" shows as 1500 and "0" as an empty
                        // number. An empty string falls back to the fixed transfer text.
                        returnData = (transactionNumber.ToString() != ""
                          ? string.Format(Lang.ChangLanguage("Message.TransferTheNumberTransactions", "انتقالي به شماره تراکنش") + " {0}", Convert.ToInt32(transactionNumber).ToString("#.##"))
                                    : "انتقالي");
                        break;
                    default:
                        // Refer types not listed above get the display-error label.
                        returnData = Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمايش");
                        break;

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return returnData;
        }

        #region Events in View


        private void lsvAllEdit_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Enter on the list opens the selected row in a new tab, like a double click.
            if (e.Key == Key.Enter)
            {
                ShowinTab();
            }
        }

        private void lsvAllEdit_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            // A double click opens the selected row the same way Enter does.
            ShowinTab();
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // A new search always starts from the first page and uses the pager's page size.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(ucPaging.PageIndex, ucPaging.PageSize);
        }

        /// <summary>
        /// StartIndex is a 1-based page number and RowCount is the page size. The filled fields
        /// become clauses of one string predicate, joined with "and". Returns the total filtered
        /// count for the pager, or 0 after a validation message or an exception.
        /// </summary>
        private int Search(int StartIndex, int RowCount)
        {
            int count = 0;
            try
            {
                // Example: page 1 gives startrow 0, so the first RowCount rows are taken.
                int startrow = (StartIndex - 1) * RowCount;
                string where = "";
                decimal id;
                // A number that does not parse is ignored rather than reported. Example: "12"
                // gives "FishID = 12".
                if (txtFishID.Text != "" && decimal.TryParse(txtFishID.Text, out id))
                {
                    where = "FishID = " + id;
                }
                // Index 1 of the customer combo turns on the customer filter, and only a selected
                // customer with an ID above 0 adds a clause, for example "FishID = 12 and
                // CustomerID = 5".
                if (cmbCustomer.SelectedIndex == 1 && CustomerFrm.CustomerCode.Customer_ID > 0)
                {
                    if (where != "")
                        where += " and ";
                    where += "CustomerID = " + CustomerFrm.CustomerCode.Customer_ID;
                }

                // The range applies only when both bounds are filled and both parse. An inverted
                // range shows an error and returns 0 without changing the list. Example: 10 and 20
                // append "FishID >= 10 and FishID <= 20".
                if (txtStartNum.Text.Trim() != "" && txtEndNum.Text.Trim() != "")
                {
                    decimal startNum, endNum;
                    if (decimal.TryParse(txtStartNum.Text, out startNum) && decimal.TryParse(txtEndNum.Text, out endNum))
                    {
                        if (startNum > endNum)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"),
                                MessageBoxButton.OK, MessageBoxImage.Hand);
                            return 0;
                        }
                        if (where != "")
                            where += " and ";
                        where = "" + where + " FishID >= " + startNum + " and FishID <= " + endNum;
                    }
                }

                List<csAllEditDocument> lstAllEditreport1, lstAllEditreport2;
                // A single chosen date is enough to add the date clause; the empty side is
                // replaced by a default bound further down.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // The check compares calendar days only, while the filter itself compares full
                    // date-time values.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"),
                                MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (!string.IsNullOrEmpty(where)) where += " and ";
                    where += "(Date >= @0 and Date <= @1)";
                }

                lstAllEditreport1 = new List<csAllEditDocument>();
                // Restricted customers are removed here only when masking is off. With masking on,
                // they stay and show the restriction label set in the constructor.
                if (lstNoAccessCustomerID != null && !ShowNoAccessOption)
                    lstAllEditreport2 = lstAllEditReport.Where(w => !lstNoAccessCustomerID.Contains(w.CustomerID)).ToList();
                else
                    lstAllEditreport2 = this.lstAllEditReport;

                if (where != "")
                {
                    // The string predicate runs on the in-memory list through AsQueryable, once to
                    // count every match for the pager and once more to fetch the page. Both dates
                    // are always passed; the defaults 1800-01-01 and a date 100 years ahead make
                    // an open side unlimited.
                    count = lstAllEditreport2.AsQueryable().Where(where, dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1), dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100)).Count();
                    // With a filter, the filtered list is sorted newest-edit first before paging.
                    lstAllEditreport1 = lstAllEditreport2.AsQueryable().Where(where, dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1), dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100))
                        .OrderByDescending(o => o.DateRecycle).Skip(startrow).Take(RowCount).ToList();
                }
                else
                {
                    // Without any clause, the count is the whole list after the optional access
                    // filter.
                    count = lstAllEditreport2.Count;
                    // Without a filter the whole list is sorted newest-edit first before paging,
                    // the same order as filtered results. Example:
                    // page 3 of size 20 skips 40 rows and takes rows 41 to 60.
                    lstAllEditreport1 = lstAllEditreport2.OrderByDescending(o => o.DateRecycle).Skip(startrow).Take(RowCount).ToList();
                }
                // ItemsSource is cleared and then set to the new page list, which printing and
                // header sorting read back later.
                lsvEditOperations.ItemsSource = null;
                lsvEditOperations.ItemsSource = lstAllEditreport1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return count;
        }


        /// <summary>
        /// Opens only the selected row, and each call adds a new tab even if that row is already
        /// open.
        /// </summary>
        private void ShowinTab()
        {
            try
            {
                if (lsvEditOperations.SelectedItem != null)
                {
                    // Each OpType maps to a fixed form ID that ClassSettings.CheckAccessUser
                    // checks; an unmapped type gives 0.
                    int formID = (lsvEditOperations.SelectedItem as csAllEditDocument).OpType == Operation.Bank ? 286
                        : (lsvEditOperations.SelectedItem as csAllEditDocument).OpType == Operation.Document ? 287
                        : (lsvEditOperations.SelectedItem as csAllEditDocument).OpType == Operation.RecivePay ? 285
                        : (lsvEditOperations.SelectedItem as csAllEditDocument).OpType == Operation.SellBuy ? 284
                        : (lsvEditOperations.SelectedItem as csAllEditDocument).OpType == Operation.Storage ? 288
                        : 0;
                    // When access is denied, a message is shown and nothing opens.
                    if (!ClassSettings.CheckAccessUser(formID))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    TabItem tab = new TabItem();
                    Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab ClosableTab = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tab);

                    // The tab title is the row's Operation label from CreateDescription.
                    ClosableTab.lblName.Content = (lsvEditOperations.SelectedItem as csAllEditDocument).Operation;
                    // The detail view receives only the row's OpType and record ID.
                    DefinitionsWindows.fld_Reports.fld_EditReport.ucShowEditReport find = new DefinitionsWindows.fld_Reports.fld_EditReport.ucShowEditReport((lsvEditOperations.SelectedItem as csAllEditDocument).OpType, (lsvEditOperations.SelectedItem as csAllEditDocument).ID);

                    tab.Content = find;
                    tab.Header = ClosableTab;
                    // The tab is marked selected before it joins tbcMain, so it becomes the active
                    // tab once added.
                    tab.IsSelected = true;
                    tbcMain.Items.Add(tab);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void txtFishID_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Each key release in the number box reruns the search from page 1, reading the page
            // size straight from the page-size combo.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }


        #endregion

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops repeated Loaded events from stacking duplicate buttons.
                stpPrint.Children.Clear();
                // Each returned entry carries a ready button; its Tag later names the report file
                // that ucSearchEditReport_Click loads.
                List<csReportFilePrint> piList = new csReportFilePrint().GetPrintFile(atf);
                foreach (var item in piList)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child button gets the same print handler, which tells them apart by
                // sender.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchEditReport_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Shared by every print button; the sender's Tag names the report file to load.
        /// </summary>
        private void ucSearchEditReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The access check comes first, so a denied user changes no culture and loads no
                // report.
                if (!ClassSettings.CheckAccessUser(509))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Sets both the culture and the UI culture of the current thread to
                // PersianCulture, which also affects later formatting on this thread.
                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                // A date left unset is passed to the header as null.
                DateTime? DateRepFrom = null;
                DateTime? DateRepTo = null;
                if (dtpStart.SelectedDateTime != null)
                {
                    DateRepFrom = dtpStart.SelectedDateTime.Value;
                }
                if (dtpEnd.SelectedDateTime != null)
                {
                    DateRepTo = dtpEnd.SelectedDateTime.Value;
                }
                DataBase.fld_Report.csCompanyReport c = new DataBase.fld_Report.csCompanyReport();
                var name = "";
                var tel_fax = "";
                decimal? addbtn = null;
                var SubName = this.ToolTip?.ToString();
                // The header gets an empty name and phone, the control's tooltip as subtitle, the
                // date range, and the current user name, or "" when there is none.
                DataBase.fld_Report.csHeaderReport h = new DataBase.fld_Report.csHeaderReport(name, tel_fax, addbtn, SubName, DateRepFrom, DateRepTo, null, "", (ClassDataBaseAsan7.UserName == null) ? "" : ClassDataBaseAsan7.UserName);
                List<csAllEditDocument> tb1 = new List<csAllEditDocument>();
                // Only the page currently shown, in its current sort order, is sent to the report.
                tb1 = (lsvEditOperations.ItemsSource as List<csAllEditDocument>);

                StiReport Report = new StiReport();
                var item = (sender as Button).Tag.ToString();
                // The file is read from RepFile under the process's current working directory.
                Report.Load(Environment.CurrentDirectory + "\\RepFile\\" + item);

                // These names must match the business-object names used by the loaded report
                // template.
                Report.RegBusinessObject("RepairNote", tb1);
                Report.RegBusinessObject("Header", h);
                Report.RegBusinessObject("Company", c);

                // The report is rendered before Show, so the preview displays the filled data.
                Report.Render();
                Report.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first report button in the
            // dropdown and does nothing when there is none.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button bu = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // Null event arguments are passed; the print handler does not read them.
                ucSearchEditReport_Click(bu, null);
            }
        }

        /// <summary>
        /// Sorts only the rows of the current page, in memory. A page change or a new search brings
        /// back Search's DateRecycle order.
        /// </summary>
        private void lsvEditOperations_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
            List<csAllEditDocument> fld_p = lsvEditOperations.ItemsSource as List<csAllEditDocument>;
            if (headerClicked == null || headerClicked.Tag == null)
                return;
            // Clicking the same header while ascending switches to descending; any other click
            // goes back to ascending. Example: Date, Date, Date gives ascending, descending,
            // ascending.
            if (headerClicked.Tag.ToString() == lastHeader && AscendingSort) AscendingSort = false;
            else
                AscendingSort = true;
            if (headerClicked != null)
            {
                // Padding headers, the filler past the last column, are ignored.
                if (headerClicked.Role != GridViewColumnHeaderRole.Padding)
                {
                    List<csAllEditDocument> lst = lsvEditOperations.ItemsSource as List<csAllEditDocument>;
                    // Header Tags map to csAllEditDocument properties. An unknown Tag keeps the
                    // current list but still becomes lastHeader.
                    switch (headerClicked.Tag.ToString())
                    {
                        case "Des":
                            if (AscendingSort == true)
                                lst = fld_p.OrderBy(x => x.Operation).ToList();
                            else lst = fld_p.OrderByDescending(x => x.Operation).ToList();
                            break;
                        case "Number":
                            if (AscendingSort == true)
                                lst = fld_p.OrderBy(x => x.FishID).ToList();
                            else lst = fld_p.OrderByDescending(x => x.FishID).ToList();
                            break;
                        case "Date":
                            if (AscendingSort == true)
                                lst = fld_p.OrderBy(x => x.Date).ToList();
                            else lst = fld_p.OrderByDescending(x => x.Date).ToList();
                            break;
                        case "CustomerCompanyName":
                            if (AscendingSort == true)
                                lst = fld_p.OrderBy(x => x.CustomerName).ToList();
                            else lst = fld_p.OrderByDescending(x => x.CustomerName).ToList();
                            break;
                        case "LastEdit":
                            if (AscendingSort == true)
                                lst = fld_p.OrderBy(x => x.DateRecycle).ToList();
                            else lst = fld_p.OrderByDescending(x => x.DateRecycle).ToList();
                            break;

                        case "DateSet":
                            if (AscendingSort == true)
                                lst = fld_p.OrderBy(x => x.DateSabt).ToList();
                            else lst = fld_p.OrderByDescending(x => x.DateSabt).ToList();
                            break;
                        default:
                            break;
                    }
                    lsvEditOperations.ItemsSource = lst;
                    lastHeader = headerClicked.Tag.ToString();
                }
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed dropdown. When the dropdown is open, Space closes it only if
            // the customer search box is empty, so spaces can still be typed into a search.
            // Setting Handled stops the combo's own space handling.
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
            else if (e.Key == Key.Return)
            {
                // Return moves keyboard focus to the next control in tab order.
                GoToNextTab();
            }
        }

        /// <summary>
        /// Moves focus from the focused element to the next one in tab order; nothing happens when
        /// the focused element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion
    }
}
