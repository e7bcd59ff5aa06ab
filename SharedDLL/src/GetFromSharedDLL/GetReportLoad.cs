/*
 * Reads customers, factors, products, bank operations and mark records through the accounting data
 * context, and saves and deletes marks. Each public method opens its own context with
 * GetContaxta(1, ""), runs LINQ queries, and returns entities, a flag or a number. Except in
 * Load_Report_Search_Edit, exceptions go to ClassExceptions.exeption and the method returns null,
 * false or 0. Marks form a header Mark per customer, form number and user ID, with MarkDetail rows
 * linked to it. SaveMarks first clears old details, either all of them through DeleteMarksBase or
 * listed ones through the range deletes, which reuse its context, and then inserts the new
 * details.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.GetFromSharedDLL
{
    /// <summary>
    /// Has no fields, so calls share no state apart from the static values read from
    /// SharedClassStatic.
    /// </summary>
    public class GetReportLoad
    {

        #region U_int_Customer_Coding
        /// <summary>
        /// مشخصات طرف حساب و کالا توسط کد پارسکد 
        /// </summary>
        /// <param name="_Customer_Coding"></param>
        /// <returns></returns>
        public AccountingDataContext.Customer Load_Customer_Coding(long? _Customer_Coding, int? _Customer_ID, out decimal? remain)
        {
            // Set before the try, so the out value is 0 even when the query throws and null is
            // returned.
            remain = 0;
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The customer is looked up by _Customer_ID, not by coding; _Customer_Coding
                    // is only passed to the stored procedure. A recycled customer gives a null
                    // model, but remain is still filled.
                    var model = dbCon.Customers.Where(w => w.Customer_ID == _Customer_ID && (w.Customer_Recycle == null || w.Customer_Recycle == false)).FirstOrDefault();
                    // The remaining balance comes from a stored procedure on
                    // SharedClassStatic.asan_dbAsan7_Shared, not from dbCon. Only the first row is
                    // used, and a null RemainAll becomes 0.
                    var model2 = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerRemainAmountAll(_Customer_ID, _Customer_Coding).FirstOrDefault();
                    if (model2 != null)
                        remain = model2.RemainAll ?? 0;
                    return model;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return null;
        }
        /// <summary>
        /// مشخصات طرف حساب و کالا توسط کد پارسکد 
        /// </summary>
        /// <param name="_Customer_Coding"></param>
        /// <returns></returns>
        public AccountingDataContext.Customer Load_Customer_Coding2(long? _Customer_Coding, int? _Customer_ID, out decimal? remain)
        {
            remain = 0;
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Here the lookup is by coding, and the result is the first matching customer
                    // that is not recycled.
                    var model = dbCon.Customers.Where(w => w.Customer_Coding == _Customer_Coding && (w.Customer_Recycle == null || w.Customer_Recycle == false)).FirstOrDefault();
                    // When no customer matches, the stored procedure is not called and the method
                    // returns null with remain left at 0.
                    if (model != null)
                    {
                        // The ID of the customer just found is passed with the coding, so the
                        // balance belongs to that customer.
                        var model2 = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerRemainAmountAll(model.Customer_ID, _Customer_Coding).FirstOrDefault();
                        if (model2 != null) remain = model2.RemainAll ?? 0;
                        return model;
                    }
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return null;
        }
        #endregion

        #region U_void_Load_Filter_Search
        /// <summary>
        /// بارگزاری فرم جستجو
        /// </summary>
        public void Load_Report_Search_Edit(out List<AccountingDataContext.Factor> List_Factor,
            out List<AccountingDataContext.AccountingDocument> List_Accounting_Document, out List<AccountingDataContext.BankOperation> List_Bank_Operations,
            out List<AccountingDataContext.Factor> List_Storage, out List<AccountingDataContext.RecivePayment> List_Recive_Payments,
            out List<AccountingDataContext.Customer> List_Customers, out List<AccountingDataContext.Bank> List_Bank, out List<AccountingDataContext.Cash> List_Cash,
            out List<AccountingDataContext.Check> List_Checks)
        {
            // There is no try/catch here, so unlike the other methods, a query failure reaches the
            // caller.
            using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // These empty lists are all replaced by the query results below.
                List_Factor = new List<AccountingDataContext.Factor>();
                List_Accounting_Document = new List<AccountingDataContext.AccountingDocument>();
                List_Bank_Operations = new List<AccountingDataContext.BankOperation>();
                List_Storage = new List<AccountingDataContext.Factor>();
                List_Recive_Payments = new List<AccountingDataContext.RecivePayment>();
                List_Customers = new List<AccountingDataContext.Customer>();
                List_Bank = new List<AccountingDataContext.Bank>();
                List_Cash = new List<AccountingDataContext.Cash>();
                List_Checks = new List<AccountingDataContext.Check>();
                // Selects recycled factors with refer ID 1, 2, 31 or 32 that have no edit link;
                // both 0 and null count as no edit link.
                List_Factor = dbCon.Factors.Where(w => w.Factor_Recycle == true && (w.Factor_ReferID == 1 || w.Factor_ReferID == 2 || w.Factor_ReferID == 31 || w.Factor_ReferID == 32) && (w.Factor_EditID == 0 || w.Factor_EditID == null)).ToList();
                // For documents, the second test is on the RecycleID column rather than an edit
                // ID.
                List_Accounting_Document = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == true && (w.AccountingDocument_RecycleID == 0 || w.AccountingDocument_RecycleID == null)).ToList();
                List_Bank_Operations = dbCon.BankOperations.Where(w => w.BankOperation_Recycle == true && (w.BankOperation_EditID == 0 || w.BankOperation_EditID == null)).ToList();
                // List_Storage also holds Factor rows and differs from List_Factor only in its
                // refer IDs, 34 to 38.
                List_Storage = dbCon.Factors.Where(w => w.Factor_Recycle == true && (w.Factor_ReferID == 34 || w.Factor_ReferID == 35 || w.Factor_ReferID == 36 || w.Factor_ReferID == 37 || w.Factor_ReferID == 38) && (w.Factor_EditID == 0 || w.Factor_EditID == null)).ToList();
                List_Recive_Payments = dbCon.RecivePayments.Where(w => w.RecivePayment_Recycle == true && (w.RecivePayment_ReferID == 3 || w.RecivePayment_ReferID == 4) && (w.RecivePayment_EditID == 0 || w.RecivePayment_EditID == null)).ToList();
                // These four lists are unfiltered, so recycled rows are included.
                List_Customers = dbCon.Customers.ToList();
                List_Bank = dbCon.Banks.ToList();
                List_Cash = dbCon.Cashes.ToList();
                List_Checks = dbCon.Checks.ToList();
            }
        }
        #endregion

        #region U_void_Load_Product_ID
        /// <summary>
        /// بارگزاری کالا بر اساس شماره سریال کالا
        /// </summary>
        /// <param name="_Product_ID"></param>
        /// <returns></returns>
        public AccountingDataContext.Product Load_Product_ID(int _Product_ID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // No Recycle filter is applied, so a recycled product is still returned.
                    var model = dbCon.Products.Where(w => w.Product_ID == _Product_ID).FirstOrDefault();
                    return model;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return null;
        }
        /// <summary>
        /// بارگزاری کالا بر اساس شماره سریال کالا
        /// </summary>
        /// <param name="_Product_ID"></param>
        /// <returns></returns>
        public List<AccountingDataContext.StoreProduct> Load_Store_Product_ID(int _Product_ID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Returns an empty list when the product has no store rows; null comes back
                    // only after an exception.
                    var model = dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == _Product_ID).ToList();
                    return model;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return null;
        }
        #endregion

        #region U_void_Load_Product_All
        /// <summary>
        /// بارگزاری کالا
        /// </summary>
        public List<AccountingDataContext.Product> Load_Product_All()
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Both false and null count as not recycled.
                    var model = dbCon.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null).ToList();
                    return model;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return null;
        }
        #endregion

        #region Load Marks
        /// <summary>
        /// ذخیره کردن چک های مورد نظر در جدول علامت گذاری
        /// </summary>
        /// <returns></returns>
        public bool SaveMarks(List<long> lstmarks, int customerID, int FormID, int _USIDMark, List<long> Range = null, List<string> lstMark2 = null, List<string> Range2 = null)
        {
            try
            {
                // All deletes and inserts below share this one context, so the helper deletes run
                // on it too.
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    bool flag1;
                    bool flag2;
                    // With no ranges, DeleteMarksBase removes the whole header and all of its
                    // details, so the new list replaces the old set. With ranges, only the listed
                    // codes or unique IDs are removed, and the header and other details stay.
                    if (Range == null && Range2 == null)
                    {
                        flag1 = DeleteMarksBase(customerID, FormID, dbCon, _USIDMark);
                        // On this path there is no second deletion, so the second flag counts as
                        // success.
                        flag2 = true;
                    }
                    else
                    {
                        // Either range list may be null, and both deletions treat null as nothing
                        // to delete.
                        flag1 = DeleteMarksRange(Range, customerID, FormID, dbCon, _USIDMark);
                        flag2 = DeleteMarksRange_Mark2(Range2, customerID, FormID, dbCon, _USIDMark);
                    }
                    // Inserts happen only if both deletions returned true. Batches that a range
                    // delete submitted before it failed stay deleted.
                    if (flag1 && flag2)
                    {

                        AccountingDataContext.Mark model = new AccountingDataContext.Mark();
                        List<AccountingDataContext.MarkDetail> mark2 = new List<AccountingDataContext.MarkDetail>();
                        // After DeleteMarksBase has submitted its deletion, this finds no header,
                        // so a new one is created. On the range path, the existing active header
                        // is reused.
                        AccountingDataContext.Mark FirstMark = dbCon.Marks.Where(w => w.Mark_CustomerID == customerID && w.Mark_FormNumber == FormID && w.Mark_USID == _USIDMark && (w.Mark_Recycle == false || w.Mark_Recycle == null)).FirstOrDefault();
                        if (FirstMark == null)
                        {
                            // ایجاد سربرگ علامت گزاری
                            model.Mark_CustomerID = customerID;
                            model.Mark_FormNumber = FormID;
                            model.Mark_USID = _USIDMark;
                            dbCon.Marks.InsertOnSubmit(model);
                        }
                        else
                            model = FirstMark;

                        // lstmarks sets the count, and lstMark2 is read at the same index, so it
                        // needs at least that many entries. Example: lstmarks {5, 7} with lstMark2
                        // {"a", ""} gives one detail with unique ID "a" and one with document code
                        // 7.
                        for (int i = 0; i < lstmarks.Count; i++)
                        {
                            // ایجاد علامت گزاری
                            AccountingDataContext.MarkDetail markDetail = new AccountingDataContext.MarkDetail();
                            if (lstMark2 != null && lstMark2[i] != null && lstMark2[i] != "")
                                markDetail.MarKDetail_uniqeID = lstMark2[i];
                            else
                                markDetail.MarkDetail_DocumentCodeID = lstmarks[i];
                            // Linking through the association lets a new header and its details be
                            // inserted by the same SubmitChanges, without setting
                            // MarkDetail_MarkID by hand.
                            markDetail.Mark = model;
                            mark2.Add(markDetail);
                        }
                        // One submit stores the new header, if any, and all of the details
                        // together.
                        dbCon.MarkDetails.InsertAllOnSubmit(mark2);
                        dbCon.SubmitChanges();
                        return true;
                    }
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            // Reached after an exception or when a deletion returned false.
            return false;
        }


        /// <summary>
        /// Deletes details whose unique ID is in MarkRange, in batches of 2000, on the caller's
        /// context. Each batch is submitted on its own.
        /// </summary>
        private bool DeleteMarksRange_Mark2(List<string> MarkRange, int customerID, int FormID, AccountingDataContext.AccountingDataContextDataContext dbCon, int _MarkUSID)
        {
            try
            {
                // A null list means there is nothing to delete, which counts as success.
                if (MarkRange == null)
                    return true;

                var FirstMark = dbCon.Marks.Where(w => w.Mark_CustomerID == customerID && w.Mark_FormNumber == FormID && w.Mark_USID == _MarkUSID && (w.Mark_Recycle == false || w.Mark_Recycle == null)).FirstOrDefault();
                // With no active header, nothing is deleted and the result is still true.
                if (FirstMark != null)
                {
                    var z = 0;
                    // z is 1 whenever the count is 2000 or more. Example: 4500 gives 4500/2000 = 2
                    // plus 1, so j runs 0 to 3, covering items 0–1999, 2000–3999 and 4000–4499,
                    // then an empty batch. 1500 gives a single pass with j = 0.
                    if (Math.Floor((double)MarkRange.Count() / 2000) == 0)
                        z = 0;
                    else
                        z = 1;

                    for (int j = 0; j <= (MarkRange.Count() / 2000) + z; j++)
                    {
                        // Each batch puts at most 2000 values into the Contains filter, which
                        // bounds the IN list sent to the database.
                        var Range2 = MarkRange.Skip(j * 2000).Take(2000);
                        // Matches on the header's customer, user and form through the association
                        // rather than on FirstMark's ID. Details under any header with those
                        // values, including a recycled one, can therefore match.
                        var markDetail = dbCon.MarkDetails.Where(w => Range2.Contains(w.MarKDetail_uniqeID) && w.Mark.Mark_CustomerID == customerID && w.Mark.Mark_USID == _MarkUSID && w.Mark.Mark_FormNumber == FormID).ToList();
                        dbCon.MarkDetails.DeleteAllOnSubmit(markDetail);
                        // Submitting each batch separately means earlier batches stay deleted if a
                        // later one throws.
                        dbCon.SubmitChanges();
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return false;
        }
        /// <summary>
        ///  گزارش جستجو
        ///  ذخیره اطلاعات علامت گزاری -  لیست دراپ داون
        /// </summary>
        /// <param name="lstmarks">مقدار دراپ داون</param>
        /// <param name="customerID">شماره طرف حساب</param>
        /// <param name="FormID">فرم شماره</param>
        /// <returns></returns>
        public bool SaveMarksSelect(long lstmarks, int customerID, int FormID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var lstmarkdetail = new List<AccountingDataContext.MarkDetail>();
                    // Unlike SaveMarks, the header is found with SharedClassStatic.USID and
                    // without a Recycle filter, and no existing details are removed. Saving the
                    // same code twice adds two details.
                    AccountingDataContext.Mark FirstMark = dbCon.Marks.Where(w => w.Mark_CustomerID == customerID && w.Mark_FormNumber == FormID && w.Mark_USID == SharedClassStatic.USID).FirstOrDefault();
                    if (FirstMark == null)
                    {
                        // ایجاد سربرگ علامت گزاری
                        var model = new AccountingDataContext.Mark();
                        model.Mark_CustomerID = customerID;
                        model.Mark_FormNumber = FormID;
                        model.Mark_USID = SharedClassStatic.USID;
                        dbCon.Marks.InsertOnSubmit(model);

                        // ایجاد علامت گزاری
                        AccountingDataContext.MarkDetail markDetail = new AccountingDataContext.MarkDetail();
                        markDetail.MarkDetail_DocumentCodeID = lstmarks;
                        // The new header and its first detail are inserted together by the single
                        // SubmitChanges below.
                        markDetail.Mark = model;
                        dbCon.MarkDetails.InsertOnSubmit(markDetail);
                    }
                    else
                    {
                        // ایجاد علامت گزاری
                        AccountingDataContext.MarkDetail markDetail = new AccountingDataContext.MarkDetail();
                        markDetail.MarkDetail_DocumentCodeID = lstmarks;
                        markDetail.Mark = FirstMark;
                        dbCon.MarkDetails.InsertOnSubmit(markDetail);
                    }
                    // Reached by both branches; either a header with one detail, or one detail
                    // under the existing header, is stored.
                    dbCon.SubmitChanges();
                    return true;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return false;
        }
        /// <summary>
        /// Deletes the first detail with this document code under this customer, form and the
        /// current user.
        /// </summary>
        public bool DeleteMarksBaseSelect(int customerID, int FormID, long MarkID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Takes only the first matching detail. If none matches, the null passed to
                    // DeleteOnSubmit throws, which is logged and returns false.
                    var markDetail = dbCon.MarkDetails.Where(w => w.MarkDetail_DocumentCodeID == MarkID && w.Mark.Mark_CustomerID == customerID && w.Mark.Mark_FormNumber == FormID && w.Mark.Mark_USID == SharedClassStatic.USID).FirstOrDefault();
                    dbCon.MarkDetails.DeleteOnSubmit(markDetail);
                    dbCon.SubmitChanges();
                    return true;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return false;
        }
        /// <summary>
        /// Works like DeleteMarksRange_Mark2 but matches MarkDetail_DocumentCodeID against the long
        /// values, in batches of 2000, on the caller's context.
        /// </summary>
        public bool DeleteMarksRange(List<long> MarkRange, int customerID, int FormID, AccountingDataContext.AccountingDataContextDataContext dbCon, int _MarkUSID)
        {
            try
            {
                // A null list means there is nothing to delete and returns true.
                if (MarkRange == null)
                    return true;

                var FirstMark = dbCon.Marks.Where(w => w.Mark_CustomerID == customerID && w.Mark_FormNumber == FormID && w.Mark_USID == _MarkUSID && (w.Mark_Recycle == false || w.Mark_Recycle == null)).FirstOrDefault();
                if (FirstMark != null)
                {

                    var z = 0;
                    // Same batch count as in DeleteMarksRange_Mark2: a count below 2000 gives one
                    // pass, and 2000 or more adds an extra, possibly empty, pass.
                    if (Math.Floor((double)MarkRange.Count() / 2000) == 0)
                        z = 0;
                    else
                        z = 1;

                    for (int j = 0; j <= (MarkRange.Count() / 2000) + z; j++)
                    {
                        var MarkRange2 = MarkRange.Skip(j * 2000).Take(2000);
                        // As in the string version, matching goes through the header fields, not
                        // through FirstMark's ID.
                        var markDetail = dbCon.MarkDetails.Where(w => MarkRange2.Contains((long)w.MarkDetail_DocumentCodeID) && w.Mark.Mark_CustomerID == customerID && w.Mark.Mark_USID == _MarkUSID && w.Mark.Mark_FormNumber == FormID).ToList();
                        dbCon.MarkDetails.DeleteAllOnSubmit(markDetail);
                        dbCon.SubmitChanges();
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return false;
        }
        /// <summary>
        /// Removes the first active header for this customer, form and user, together with all its
        /// details, on the caller's context.
        /// </summary>
        public bool DeleteMarksBase(int customerID, int FormID, AccountingDataContext.AccountingDataContextDataContext dbCon, int _USIDMark)
        {
            try
            {
                var FirstMark = dbCon.Marks.Where(w => w.Mark_CustomerID == customerID && w.Mark_FormNumber == FormID && w.Mark_USID == _USIDMark && (w.Mark_Recycle == false || w.Mark_Recycle == null)).FirstOrDefault();
                // When there is no active header, nothing is deleted and true is returned, so
                // SaveMarks goes on to create a new one.
                if (FirstMark != null)
                {

                    // Details are selected by this header's ID, so details under other headers are
                    // not touched.
                    var markDetail = dbCon.MarkDetails.Where(w => w.MarkDetail_MarkID == FirstMark.Mark_ID).ToList();
                    dbCon.MarkDetails.DeleteAllOnSubmit(markDetail);
                    dbCon.Marks.DeleteOnSubmit(FirstMark);
                    // The details and the header are removed in one submit.
                    dbCon.SubmitChanges();
                }
                return true;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return false;
        }
        /// <summary>
        /// بارگزاری چک های علامت گذاری شده
        /// </summary>
        /// <returns></returns>
        public List<AccountingDataContext.MarkDetail> LoadMarks(int customerID, int FormID, int _USID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<AccountingDataContext.MarkDetail> markDetail = new List<AccountingDataContext.MarkDetail>();
                    // Only the first active header is read; its details are returned whatever
                    // their own state.
                    var mark = dbCon.Marks.Where(w => (w.Mark_Recycle == false || w.Mark_Recycle == null) && w.Mark_CustomerID == customerID && w.Mark_FormNumber == FormID && w.Mark_USID == _USID).FirstOrDefault();
                    if (mark != null)
                        markDetail = dbCon.MarkDetails.Where(w => w.MarkDetail_MarkID == mark.Mark_ID).ToList();
                    // Returns an empty list when no active header exists; null means an exception
                    // was logged.
                    return markDetail;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return null;
        }
        #endregion

        #region Funation U_Load_Currency_ID
        /// <summary>
        /// بارگزاری ارزچک صورتحساب بانکی
        /// </summary>
        /// <param name="documentID"></param>
        /// <returns></returns>
        public AccountingDataContext.CostCurrency LoadCostCurrency(long? documentID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Returns the first non-recycled cost-currency row for the document, or null
                    // when none is found.
                    var costCurrency = dbCon.CostCurrencies.Where(w => (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null) && w.CostCurrency_DocumentID == documentID).FirstOrDefault();
                    return costCurrency;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return null;
        }
        #endregion

        #region Funation U_Load_Tash
        /// <summary>
        /// بارگزاری شماره تراکنش مالی
        /// </summary>
        /// <param name="bankID"></param>
        /// <returns></returns>
        public int? LoadBankPay(long? bankID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var bank = dbCon.BankOperations.Where(w => (w.BankOperation_Recycle == false || w.BankOperation_Recycle == null) && w.BankOperation_ID == bankID).FirstOrDefault();
                    // Only a positive RecivePaymentID is returned; zero, negative or null values
                    // fall through to 0. When no active operation matches, bank is null and
                    // reading it throws, which is logged and also gives 0.
                    if (bank.BankOperation_RecivePaymentID > 0)
                        return bank.BankOperation_RecivePaymentID;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return 0;
        }
        /// <summary>
        /// Runs the same query and reads the same RecivePaymentID field as LoadBankPay, so both
        /// return the same value for the same ID.
        /// </summary>
        public int? LoadBankRecieve(long? bankID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var bank = dbCon.BankOperations.Where(w => (w.BankOperation_Recycle == false || w.BankOperation_Recycle == null) && w.BankOperation_ID == bankID).FirstOrDefault();
                    if (bank.BankOperation_RecivePaymentID > 0)
                        return bank.BankOperation_RecivePaymentID;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return 0;
        }

        public int CheckTasvieh(int? factorID)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var factor = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ID == factorID).FirstOrDefault();
                    // A null clear status gives 0. A missing or recycled factor makes factor null
                    // and throws, which is logged and also returns 0, so 0 does not tell these
                    // cases apart.
                    return factor.Factor_ClearStatus ?? 0;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return 0;
        }
        #endregion
    }
}
