/*
 * Reads receipt and payment records and their detail lines from the accounting database and shapes
 * them into lists for display and for building accounting documents. GetMainRecivePay and
 * GetMainRecivePayPaging return header rows with the customer name, visitor, total amount and
 * currency. The other three methods start from one payment's detail lines and split the check
 * lines into own checks (detail ReferID 7) and customer checks (ReferID 6). Those lines are turned
 * into check documents, summary rows or display rows. They rely on helpers of the same partial
 * class, such as GetRecivePaymentById, GetRecivePaymentDetails, GetListBank, GetCheckByID and
 * CalculateRas.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_RecivePay;
using System.Linq.Expressions;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// کلاس گرفتن جداول از دیتابیس
    /// </summary>
    public partial class GetTableFromDataBase
    {
        /// <summary>
        /// گرفتن لیست دریافت و پرداخت جدول اصلی
        /// </summary>
        /// <param name="referid"></param>
        /// <param name="lstNoAccessCustomerID"></param>
        /// <param name="ShowNoAccessOption"></param>
        /// <returns>یک لیست از کلاس های کلاس دریافت و پرداخت</returns>
        public List<ClassRecivePay> GetMainRecivePay(int Referid, List<int> lstNoAccessCustomerID, bool ShowNoAccessOption)
        {
            // Any exception inside the query or the projection makes the method return null rather
            // than a partial list.
            try
            {
                // The projection below reads dbCon.Customers, dbCon.CurrencyUnits and navigation
                // properties, so it is finished with ToList before this context is disposed.
                using (var dbCon = new AccountingDataContextDataContext(_conStr))
                {
                    // Referid 0 selects every payment; a positive value keeps only rows with that
                    // ReferID (for example 3 keeps only the rows labelled as receptions below).
                    // The rows are loaded into memory here, so the later filter and join run in
                    // memory.
                    var query = (from f in dbCon.RecivePayments
                                 where (Referid == 0 || (Referid > 0 && f.RecivePayment_ReferID == Referid))
                                 select f).ToList();

                    // Payments whose customer is in the no-access list are dropped only when
                    // ShowNoAccessOption is set; a null customer ID is compared as 0.
                    if (ShowNoAccessOption)
                        query = query.Where(w => !lstNoAccessCustomerID.Contains(w.RecivePayment_CustomerID ?? 0)).ToList();

                    // This is an inner join on customer ID with a null ID mapped to 0, so a
                    // payment with no matching customer row is left out. Operation shows reception
                    // only for ReferID 3 and pay for every other value. CurrencyName is "..." when
                    // there are no details or when the first detail's currency ID is 1 or less;
                    // for example, currency ID 2 looks up the title of currency unit 2. Rows are
                    // returned newest first by payment ID.
                    return query.Join(dbCon.Customers, f => f.RecivePayment_CustomerID ?? 0, c => c.Customer_ID, (f, c) => new ClassRecivePay
                    {
                        CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(f.RecivePayment_CustomerID ?? 0)
                                           ? Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی")
                                           : c.Customer_Name + " " + c.Customer_family,
                        Date = f.RecivePayment_Date.Value.Date,
                        Description = f.RecivePayment_Description,
                        ReferID = f.RecivePayment_ReferID ?? 0,
                        Operation = f.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception", "دریافت") : Lang.ChangLanguage("General.Pay", "پرداخت"),
                        RecivePayID = f.RecivePayment_ID,
                        RecivePayNumber = f.RecivePayment_FishID,
                        VisitorName = f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : "",
                        TotalAmount = f.RecivePaymentDetails == null ? 0 : f.RecivePaymentDetails.Sum(s => s.RecivePaymentDetail_Amount),
                        DateSabt = f.RecivePayment_DateSet,
                        CurrencyName = !f.RecivePaymentDetails.Any()
                                       ?
                                       "..."
                                       :
                                       f.RecivePaymentDetails[0].RecivePaymentDetail_CurrencyID > 1
                                       ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == f.RecivePaymentDetails[0].RecivePaymentDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                        Vaziyat = f.RecivePayment_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : ""
                    }).OrderByDescending(w => w.RecivePayID).ToList();
                }
            }
            catch { return null; }
        }

        /// <summary>
        /// گرفتن لیست دریافت و پرداخت جدول اصلی بر اساس صفحه بندی
        /// </summary>
        /// <param name="referid"></param>
        /// <returns>یک لیست از کلاس های کلاس دریافت و پرداخت</returns>
        public List<ClassRecivePay> GetMainRecivePayPaging(int Referid, int NumberRow, int skiprow, List<int> lstNoAccessCustomerID, bool ShowNoAccessOption)
        {
            // Any exception returns null.
            try
            {
                // The context stays open until the projection has run, because the projection
                // reads tables and navigation properties through it.
                using (var dbCon = new AccountingDataContextDataContext(_conStr))
                {
                    // Filtering, ordering and paging run in the database, so each page is cut
                    // after the access filter. For example, NumberRow 20 and skiprow 2 skip 40
                    // rows and take rows 41 to 60, newest ID first.
                    var query = (from f in dbCon.RecivePayments
                                 where ((Referid == 0 || (Referid > 0 && f.RecivePayment_ReferID == Referid)) && (!ShowNoAccessOption || !lstNoAccessCustomerID.Contains(f.RecivePayment_CustomerID ?? 0)))
                                 orderby f.RecivePayment_ID descending
                                 select f).Skip(NumberRow * skiprow).Take(NumberRow).ToList();


                    // The in-memory join keeps the page's descending ID order, but a payment
                    // without a matching customer drops out, so a page can hold fewer than
                    // NumberRow rows.
                    return query.Join(dbCon.Customers, f => f.RecivePayment_CustomerID ?? 0, c => c.Customer_ID, (f, c) => new ClassRecivePay
                            {
                                CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(f.RecivePayment_CustomerID ?? 0)
                                                   ? "محدودیت دسترسی"
                                                   : c.Customer_Name + " " + c.Customer_family,
                                Date = f.RecivePayment_Date.Value.Date,
                                Description = f.RecivePayment_Description,
                                ReferID = f.RecivePayment_ReferID ?? 0,
                                Operation = f.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception", "دریافت") : Lang.ChangLanguage("General.Pay", "پرداخت"),
                                RecivePayID = f.RecivePayment_ID,
                                RecivePayNumber = f.RecivePayment_FishID,
                                VisitorName = f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : "",
                                TotalAmount = f.RecivePaymentDetails == null ? 0 : f.RecivePaymentDetails.Sum(s => s.RecivePaymentDetail_Amount),
                                DateSabt = f.RecivePayment_DateSet,
                                CurrencyName = !f.RecivePaymentDetails.Any()
                                               ?
                                               "..."
                                               :
                                               f.RecivePaymentDetails[0].RecivePaymentDetail_CurrencyID > 1
                                               ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == f.RecivePaymentDetails[0].RecivePaymentDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "...",
                                Vaziyat = f.RecivePayment_Recycle == true ? Lang.ChangLanguage("Message.Deleted", "حذف شده") : ""
                            }).ToList();
                }
            }
            catch { return null; }

        }

        /// <summary>
        /// Returns the checks attached to one payment as csListCheckDocument items. Customer checks
        /// (detail ReferID 6) come first, then own checks (detail ReferID 7).
        /// </summary>
        public List<csListCheckDocument> GetListCheckOwnerByRecivePaymentID(int ID)
        {
            // Any exception here yields an empty list, not null.
            try
            {
                using (var dbCon = new AccountingDataContextDataContext(_conStr))
                {
                    // The payment header is read only for its recycle flag in the filter below.
                    var recive = GetRecivePaymentById(ID);
                    // These check performance records decide which customer checks are locked for
                    // editing.
                    var checkPerformances = GetCheckPerformanceByReceivePayment(ID);

                    // The recycle test uses only the loaded header. With
                    // Constants.ShowDeletedItems off, rows are returned only when the payment's
                    // recycle flag is exactly false; a true or null flag leaves the query empty.
                    // Only details that are linked to a check row are kept.
                    var query = (from r in dbCon.RecivePayments
                                 from c in r.RecivePaymentDetails
                                 join ch in dbCon.Checks on c.RecivePaymentDetail_CheckID equals ch.Check_ID
                                 where r.RecivePayment_ID == ID && (c.RecivePaymentDetail_ReferID == 7 || c.RecivePaymentDetail_ReferID == 6) && (Constants.ShowDeletedItems ? true : !recive.RecivePayment_Recycle == true)
                                 select new { c, ch }).ToList();

                    var CashMem = GetListCash();
                    // Bank rows are held in memory to resolve the bank name, branch and combo list
                    // for each own check.
                    var BankMem = GetListBank();

                    // Each own check gets its own full list of banks for the bank combo. A check
                    // with no matching bank gets null name and branch.
                    var owners = query.Where(w => w.c.RecivePaymentDetail_ReferID == 7).Select(c => new csOwnerDocument()
                    {
                        Amount = c.c.RecivePaymentDetail_Amount ?? 0,
                        CheckID = c.ch.Check_ID,
                        BankID = c.ch.Check_AllBankID ?? 0,
                        Checking = c.ch.Check_checking,
                        Branch = BankMem.Where(w => w.Bank_ID == c.ch.Check_AllBankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                        DateClandar = c.ch.Check_CalendarDate ?? DateTime.Now,
                        BankName = BankMem.Where(w => w.Bank_ID == c.ch.Check_AllBankID).Select(s => s.Bank_Name).FirstOrDefault(),
                        ReferID = c.ch.Check_ReferID ?? 0,
                        Description = c.ch.Check_Description,
                        SerialID = c.ch.Check_SerialID,
                        IsNewCheque = false,
                        ListComboBankName = BankMem.Select(b => new csComboBank(b.Bank_ID, b.Bank_Name, b.Bank_AccountNumber)).ToList()
                    }).ToList();

                    // Each customer check runs its own customer query, and the first match is
                    // taken. If no customer matches, FirstOrDefault adds a null entry to the list.
                    // Enable is false when the check's ReferID is 21 or a performance record of
                    // this payment points at the check.
                    var customers = query.Where(w => w.c.RecivePaymentDetail_ReferID == 6).Select(a => dbCon.Customers.Where(w => w.Customer_ID == a.ch.Check_CustomerID).Select(cu => new csCustomerDocumnet()
                    {
                        AllBankID = Convert.ToInt32(a.ch.Check_AllBankID),
                        Amount = a.c.RecivePaymentDetail_Amount ?? 0,
                        CheckID = a.ch.Check_ID,
                        CustomerID = a.ch.Check_CustomerID ?? 0,
                        DateClandar = a.ch.Check_CalendarDate ?? DateTime.Now,
                        Description = a.c.RecivePaymentDetail_Description,
                        ReferID = a.ch.Check_ReferID ?? 0,
                        RowID = a.ch.Check_RowID,
                        Select = true,
                        SerialID = a.ch.Check_SerialID,
                        CustomerName = cu.Customer_Name + " " + cu.Customer_family,
                        DeliverDate = a.ch.Check_DeliveryDate,
                        CurrencyID = a.ch.Check_CurrencyID ?? 1,
                        IsNewCheque = false,
                        Enable = a.ch.Check_ReferID == 21 || checkPerformances.Any(q => q.CheckPerformance_CheckID == a.ch.Check_ID) ? false : true,
                        CheckPerformanceID = a.c.RecivePaymentDetail_CheckPerformanceID
                    })).ToList().Select(s => s.FirstOrDefault()).ToList();

                    // The two typed lists are combined into one list of the shared base type.
                    var saveList = new List<csListCheckDocument>();
                    saveList.AddRange(customers);
                    saveList.AddRange(owners);

                    // A new copy of the combined list is returned.
                    return saveList.ToList();
                }

            }
            catch { return new List<csListCheckDocument>(); }
        }

        /// <summary>
        /// Builds the summary rows used when an accounting document is sent for a payment. Row 22
        /// covers own checks, row 21 covers customer checks, and row 74 covers the check documents
        /// produced by csService. This method has no try block, so failures in the helpers reach
        /// the caller.
        /// </summary>
        public List<csListCheckDocument> GetListCheckForDocumentSend(int ReceivePaymentID)
        {
            // The payment date feeds CalculateRas; when the date is null, the current time is used
            // instead.
            var recive = GetRecivePaymentById(ReceivePaymentID);
            var checkPerformances = GetCheckPerformanceByReceivePayment(ReceivePaymentID);

            var CashMem = GetListCash();
            var BankMem = GetListBank();

            // The detail lines drive everything below; their first entry also supplies SecondID
            // for the summary text.
            var lstBankOpStatus = GetRecivePaymentDetails(ReceivePaymentID);
            // For each own-check detail, GetCheckByID is queried and only the first check it
            // returns is kept; a detail with no check becomes a null entry.
            var lstSaveCheckOwner = lstBankOpStatus
                .Where(w => w.RecivePaymentDetail_ReferID == 7).Select(c => GetCheckByID(c.RecivePaymentDetail_CheckID ?? 0)
                    .Select(ch => new csOwnerDocument()
                    {
                        Amount = c.RecivePaymentDetail_Amount ?? 0,
                        CheckID = ch.Check_ID,
                        BankID = ch.Check_AllBankID ?? 0,
                        Checking = ch.Check_checking,
                        Branch = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                        DateClandar = ch.Check_CalendarDate ?? DateTime.Now,
                        BankName = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Name).FirstOrDefault(),
                        ReferID = ch.Check_ReferID ?? 0,
                        Description = ch.Check_Description,
                        SerialID = ch.Check_SerialID,
                        IsNewCheque = false,
                        ListComboBankName = BankMem.Select(b => new csComboBank(b.Bank_ID, b.Bank_Name, b.Bank_AccountNumber)).ToList()
                    })).ToList()
                .Select(x => x.FirstOrDefault()).ToList();

            // Customer checks resolve their customer through GetCustomerByID. Enable follows the
            // same rule as in GetListCheckOwnerByRecivePaymentID: ReferID 21 or an existing
            // performance record disables the check.
            var lstSaveCheckCustomer = lstBankOpStatus
                .Where(w => w.RecivePaymentDetail_ReferID == 6).Select(c => GetCheckByID(c.RecivePaymentDetail_CheckID ?? 0)
                    .Select(ch => new
                    {
                        cu = GetCustomerByID(ch.Check_CustomerID ?? 0),
                        ch,
                        c
                    })
                    .Select(a => new csCustomerDocumnet()
                    {
                        AllBankID = Convert.ToInt32(a.ch.Check_AllBankID),
                        Amount = a.c.RecivePaymentDetail_Amount ?? 0,
                        CheckID = a.ch.Check_ID,
                        CustomerID = a.ch.Check_CustomerID ?? 0,
                        DateClandar = a.ch.Check_CalendarDate ?? DateTime.Now,
                        Description = a.c.RecivePaymentDetail_Description,
                        ReferID = a.ch.Check_ReferID ?? 0,
                        RowID = a.ch.Check_RowID,
                        Select = true,
                        SerialID = a.ch.Check_SerialID,
                        CustomerName = a.cu.Customer_Name + " " + a.cu.Customer_family,
                        DeliverDate = a.ch.Check_DeliveryDate,
                        CurrencyID = a.ch.Check_CurrencyID ?? 1,
                        IsNewCheque = false,
                        Enable = (a.ch.Check_ReferID == 21 || checkPerformances.Any(q => q.CheckPerformance_CheckID == a.ch.Check_ID)) ? false : true,
                        CheckPerformanceID = a.c.RecivePaymentDetail_CheckPerformanceID,
                    })).ToList()
                .Select(x => x.FirstOrDefault()).ToList();
            // CalculateRas returns the due date used in the text; its two out values are not used
            // here.
            decimal sss, sdd;
            var saveList = new List<csListCheckDocument>();
            // This row exists only when there is at least one own check. Because that check came
            // from a detail line, lstBankOpStatus[0] is present. For example, three own checks
            // give "3 <label> <SecondID> <due date>".
            if (lstSaveCheckOwner.Count > 0)
                saveList.Add(new csListCheckDocument()
                {
                    IDCode = 22,
                    Amount = lstSaveCheckOwner.Sum(s => s.Amount),
                    Description = lstSaveCheckOwner.Count + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک به رأس") + " " + lstBankOpStatus[0].SecondID + " " + CalculateRas(lstSaveCheckOwner, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString()
                });

            // Same layout as the own-check row, but for customer checks under IDCode 21.
            if (lstSaveCheckCustomer.Count > 0)
                saveList.Add(new csListCheckDocument()
                {
                    IDCode = 21,
                    Amount = lstSaveCheckCustomer.Sum(s => s.Amount),
                    Description = lstSaveCheckCustomer.Count + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک مشتری به رأس") + " " + lstBankOpStatus[0].SecondID + " " + CalculateRas(lstSaveCheckCustomer, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString()
                });

            csService cService = new csService();
            // Both check lists, which may contain null entries, are passed to the service to build
            // the check document rows.
            var saveSanadDarYaftHa = cService.CreatechecksanadDarYaftHa(lstSaveCheckCustomer, lstSaveCheckOwner, false);

            // A null or empty result from the service adds no row 74. Otherwise the row carries
            // the summed amount, the count and the documents themselves.
            if (saveSanadDarYaftHa != null && saveSanadDarYaftHa.Count() > 0)
                saveList.Add(new csListCheckDocument() { IDCode = 74, Amount = saveSanadDarYaftHa.Sum(w => w.Amount), Description = saveSanadDarYaftHa.Count + " " + Constants.EditCheckDocument, CheckDocuments = saveSanadDarYaftHa });

            return saveList;
        }

        /// <summary>
        /// گرفتن لیست صفحه حساب
        /// </summary>
        /// <param name="RecivePaymentID">آیدی دریافت و پرداخت</param>
        /// <returns>یک لیست از کلاس های صفحه حساب</returns>
        public List<cslstShowReceive> GetListReceive(int RecivePaymentID)
        {
            // A payment without detail lines returns null before any connection is opened.
            var lstBankOpStatus = GetRecivePaymentDetails(RecivePaymentID);
            if (lstBankOpStatus == null || lstBankOpStatus.Count == 0)
                return null;

            // Any exception in the block returns null.
            try
            {
                using (var dbCon = new AccountingDataContextDataContext(_conStr))
                {
                    // The header supplies the payment date for CalculateRas and the accounting
                    // document ID used for non-bank rows.
                    var recive = GetRecivePaymentById(RecivePaymentID);

                    // Performance records of this payment lock the matching customer checks below.
                    var Checkperformances = GetCheckPerformanceByReceivePayment(RecivePaymentID);
                    // Cash and bank rows are kept in memory to resolve codes and names for each
                    // detail line.
                    var CashMem = GetListCash();
                    var BankMem = GetListBank();

                    // listDetail produces the rows. lstBankOpStatus is searched separately, by
                    // detail ID, for the accounting document data of bank lines.
                    var listDetail = GetRecivePaymentDetails(RecivePaymentID);

                    // The in-memory details are joined to the Checks table in memory, so an
                    // own-check line without a check row is dropped.
                    var saveCheckOwner = listDetail.Where(w => w.RecivePaymentDetail_ReferID == 7)
                        .Join(dbCon.Checks, c => c.RecivePaymentDetail_CheckID ?? 0, ch => ch.Check_ID, (c, ch) => new csOwnerDocument()
                            {
                                Amount = c.RecivePaymentDetail_Amount ?? 0,
                                CheckID = ch.Check_ID,
                                BankID = ch.Check_AllBankID ?? 0,
                                Checking = ch.Check_checking,
                                Branch = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                                DateClandar = ch.Check_CalendarDate ?? DateTime.Now,
                                BankName = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Name).FirstOrDefault(),
                                ReferID = ch.Check_ReferID ?? 0,
                                Description = ch.Check_Description,
                                SerialID = ch.Check_SerialID,
                                IsNewCheque = false,
                                ListComboBankName = BankMem.Select(b => new csComboBank(b.Bank_ID, b.Bank_Name, b.Bank_AccountNumber)).ToList()
                            }).ToList();

                    // Customer checks need both a check row and a customer row. A line missing
                    // either one is dropped by the inner joins.
                    var saveCheckCustomer = listDetail.Where(w => w.RecivePaymentDetail_ReferID == 6)
                        .Join(dbCon.Checks, c => c.RecivePaymentDetail_CheckID ?? 0, ch => ch.Check_ID, (c, ch) => new { c, ch })
                        .Join(dbCon.Customers, a => a.ch.Check_CustomerID ?? 0, cu => cu.Customer_ID, (a, cu) => new csCustomerDocumnet()
                            {
                                AllBankID = Convert.ToInt32(a.ch.Check_AllBankID),
                                Amount = a.c.RecivePaymentDetail_Amount ?? 0,
                                CheckID = a.ch.Check_ID,
                                CustomerID = a.ch.Check_CustomerID ?? 0,
                                DateClandar = a.ch.Check_CalendarDate ?? DateTime.Now,
                                Description = a.c.RecivePaymentDetail_Description,
                                ReferID = a.ch.Check_ReferID ?? 0,
                                RowID = a.ch.Check_RowID,
                                Select = true,
                                SerialID = a.ch.Check_SerialID,
                                CustomerName = cu.Customer_Name + " " + cu.Customer_family,
                                DeliverDate = a.ch.Check_DeliveryDate,
                                CurrencyID = a.ch.Check_CurrencyID ?? 1,
                                IsNewCheque = false,
                                Enable = (a.ch.Check_ReferID == 21 || Checkperformances.Any(q => q.CheckPerformance_CheckID == a.ch.Check_ID)) ? false : true,
                                CheckPerformanceID = a.c.RecivePaymentDetail_CheckPerformanceID
                            }).ToList();

                    decimal sss, sdd;
                    var query = new List<cslstShowReceive>();
                    // Own-check summary row with Refer 22, currency 1, and the count, label and
                    // due date in DescriptionAll.
                    if (saveCheckOwner.Count > 0)
                        query.Add(new cslstShowReceive { Description = null, DescriptionAll = saveCheckOwner.Count + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک به رأس") + " " + CalculateRas(saveCheckOwner, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString(), Price = saveCheckOwner.Sum(s => s.Amount), CurrencyID = 1, Refer = 22 });

                    // Customer-check summary row with Refer 21, built the same way.
                    if (saveCheckCustomer.Count > 0)
                        query.Add(new cslstShowReceive { Description = null, DescriptionAll = saveCheckCustomer.Count + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک مشتری به رأس") + " " + CalculateRas(saveCheckCustomer, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString(), Price = saveCheckCustomer.Sum(s => s.Amount), CurrencyID = 1, Refer = 21 });

                    // Every detail line gets its own row, including check lines. Coding comes from
                    // the bank for ReferID 8 and from the cash box for ReferID 9, and is null
                    // otherwise. DescriptionAll uses CreateDesc for 8, 9 and 10 and the error
                    // label for any other ReferID, such as 6 or 7. For ReferID 8, AccDocID and
                    // IDCode come from the lstBankOpStatus entry whose RecivePaymentId equals the
                    // detail ID; if none matches, the access throws and the catch returns null.
                    // Other lines take the payment's document ID and IDCode 0.
                    query.AddRange(listDetail.Select(d => new cslstShowReceive
                    {
                        Description = d.RecivePaymentDetail_Description ?? "",
                        Coding = d.RecivePaymentDetail_ReferID == 8 ? BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Coding).FirstOrDefault() : (d.RecivePaymentDetail_ReferID == 9 ? CashMem.Where(w => w.Cash_ID == d.RecivePaymentDetail_CashID).Select(s => s.Cash_Coding).FirstOrDefault() : new long?()),
                        Price = d.RecivePaymentDetail_Amount ?? 0,
                        DescriptionAll = d.RecivePaymentDetail_ReferID == 8 ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_BankID) : (d.RecivePaymentDetail_ReferID == 9 ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_CashID) : (d.RecivePaymentDetail_ReferID == 10 ? CreateDesc(d.RecivePaymentDetail_ReferID, 0) : Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمایش"))),
                        Refer = d.RecivePaymentDetail_ReferID ?? 0,
                        BankID = d.RecivePaymentDetail_BankID,
                        BankName = d.RecivePaymentDetail_ReferID == 8 ? BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault() + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Branch).FirstOrDefault() : "",
                        CashID = d.RecivePaymentDetail_CashID,
                        NameReceive = CashMem.Where(w => w.Cash_ID == d.RecivePaymentDetail_CashID).Select(s => s.Cash_Name).FirstOrDefault(),
                        BankOpID = d.RecivePaymentDetail_BankOperationID,
                        AccDocID = d.RecivePaymentDetail_ReferID == 8 ? lstBankOpStatus.Where(w => w.RecivePaymentId == d.RecivePaymentDetail_ID).FirstOrDefault().AccountingDocumentId : recive.RecivePayment_AccountDoc_ID,
                        IDCode = d.RecivePaymentDetail_ReferID == 8 ? lstBankOpStatus.Where(w => w.RecivePaymentId == d.RecivePaymentDetail_ID).FirstOrDefault().idCodeDoc : (decimal?)0,
                        CurrencyID = d.RecivePaymentDetail_CurrencyID ?? 1,
                    }
                ));
                    // Row order is the own-check summary, then the customer-check summary, then
                    // one row per detail line in the order GetRecivePaymentDetails returned them.
                    return query;
                }
            }
            catch { return null; }
        }
    }
}
