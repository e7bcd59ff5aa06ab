/*
 * Deletes receive documents and records receive detail rows through a LINQ to SQL data context.
 * DeleteReceiveWithID loads the receive row and its detail rows, collects the related bank
 * operation and check ids, and hands them to DeleteRecivePayment. DeleteReciveAndPay takes those
 * ids directly from the caller. Both submit the context's pending changes only when
 * DeleteRecivePayment returns true. SaveRecivePaymentDetail fills a detail entity and queues it
 * for insert, leaving the submit to its caller.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using SharedDLL.DatabaseContext;
using AccountingDataContext;


namespace SharedDLL.DocumentEngine
{
    public partial class InsertRecivePayment
    {
        /// <summary>
        /// حذف کردن یک سند دریافت از پایگاه داده
        /// </summary>
        /// <param name="id">شماره سند دریافت</param>
        /// <param name="dbCon1">ارتباط اصلی با پایگاه داده</param>
        /// <returns>درست : موفقیت آمیز / نادرست : عدم موفقیت</returns>
       
        public bool DeleteReceiveWithID(int id  , AccountingDataContext.AccountingDataContextDataContext dbCon1=null)
        {
            // Stays false unless DeleteRecivePayment succeeds and SubmitChanges completes without
            // throwing, so every other path reports failure.
            bool result = false;
            try
            {
                // A context passed in by the caller is used and submitted but not disposed here;
                // otherwise a new context is created and disposed inside the using block.
                if (dbCon1 != null)
                {
                    // When no row has this id, FirstOrDefault gives null and reading its ReferID
                    // throws; the catch below then logs the exception and the method returns
                    // false.
                    var payment = dbCon1.RecivePayments.Where(p => p.RecivePayment_ID == id).FirstOrDefault();
                    // Only rows whose refer id is the Recive kind are deleted; any other kind
                    // returns false with nothing deleted or submitted.
                    if (payment.RecivePayment_ReferID != (int)MyEnums.enuRecivepaymenttype.Recive)
                    {
                        return false;
                    }
                    // The query is deferred and runs separately for each ToList below, so both
                    // lists reflect the database when those calls execute.
                    var paymentdetail = dbCon1.RecivePaymentDetails.Where(p => p.RecivePaymentDetail_RecivePaymentID == id);
                    // Null and zero ids are excluded; for detail rows with bank operation ids 5,
                    // null and 0, the list is [5].
                    List<int?> bankOperations = paymentdetail.Where(p => p.RecivePaymentDetail_BankOperationID > 0).Select(p => p.RecivePaymentDetail_BankOperationID).ToList();
                    // Checks are kept only if their Check row's refer id is OpenReceipt, so detail
                    // rows tied to checks of any other refer kind are not passed on for deletion.
                    List<int?> checkIDSell = paymentdetail.Where(p => p.RecivePaymentDetail_CheckID > 0 && p.Check.Check_ReferID == (int)MyEnums.enuCheksRefer.OpenReceipt).Select(p => p.RecivePaymentDetail_CheckID).ToList();
                    // Both performance lists are passed to DeleteRecivePayment as null.
                    List<int?> customerCheckPerformance = null;
                    List<int?> ownCheckPerformance = null;
                    // A receive document with no accounting document id is passed as 0.
                    int accountDocumentID = payment.RecivePayment_AccountDoc_ID??0;
                    int receivePaymentID = id;
                    var result2 = DeleteRecivePayment(bankOperations, checkIDSell,customerCheckPerformance, ownCheckPerformance, accountDocumentID, receivePaymentID,false, dbCon1,false);
                    if (result2)
                    {
                        // SubmitChanges writes every change pending on this context, including
                        // anything the caller queued before this call on a shared context.
                        dbCon1.SubmitChanges();
                        result = true;
                    }

                }
                else
                {
                    // The dbCon1 parameter is reused as the using variable, so this locally
                    // created context is disposed at the end of the block.
                    using (dbCon1 = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        var payment = dbCon1.RecivePayments.Where(p => p.RecivePayment_ID == id).FirstOrDefault();
                        if (payment.RecivePayment_ReferID != (int)MyEnums.enuRecivepaymenttype.Recive)
                        {
                            return false;
                        }
                        var paymentdetail = dbCon1.RecivePaymentDetails.Where(p => p.RecivePaymentDetail_RecivePaymentID == id);
                        List<int?> bankOperations = paymentdetail.Where(p => p.RecivePaymentDetail_BankOperationID > 0).Select(p => p.RecivePaymentDetail_BankOperationID).ToList();
                        List<int?> checkIDSell = paymentdetail.Where(p => p.RecivePaymentDetail_CheckID > 0 && p.Check.Check_ReferID == (int)MyEnums.enuCheksRefer.OpenReceipt).Select(p => p.RecivePaymentDetail_CheckID).ToList();
                        List<int?> customerCheckPerformance = null;
                        List<int?> ownCheckPerformance = null;
                        int accountDocumentID = payment.RecivePayment_AccountDoc_ID ?? 0;
                        int receivePaymentID = id;
                        var result2 = DeleteRecivePayment(bankOperations, checkIDSell, customerCheckPerformance, ownCheckPerformance, accountDocumentID, receivePaymentID, false, dbCon1,false);
                        if (result2)
                        {
                            dbCon1.SubmitChanges();
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers only see false.
                ClassExceptions.exeption(ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// حذف کردن اسناد دریافت و پرداخت
        /// </summary>
        /// <param name="BankOpID">ای دی های عملیات بانکی</param>
        /// <param name="CheckID">ای دی های عملیات چک</param>
        /// <param name="CustomerCheckPerformance">ای دی های چک واگذاری به مشتری</param>
        /// <param name="OwnCheckPerformance">ای دی های وصول چک خودمان</param>
        /// <param name="AccountDocumentID">ای دی سند حسابداری</param>
        /// <param name="RecivePaymentID">ای دی کد دریافت و پرداخت</param>
        /// <param name="dbCon1">ارتباط اصلی با پایگاه داده</param>
        /// <returns>درست : موفقیت آمیز / نادرست : عدم موفقیت</returns>
        public bool DeleteReciveAndPay(List<int?> BankOpID,List<int?> CheckID,List<int?> CustomerCheckPerformance,List<int?> OwnCheckPerformance,int AccountDocumentID,int RecivePaymentID,AccountingDataContext.AccountingDataContextDataContext dbCon1 = null)
        {
            // Unlike DeleteReceiveWithID, this method does not load the document or check its
            // refer kind; it trusts the ids it is given.
            bool result = false;
            try
            {
                if (dbCon1 != null)
                {
                    var result2 = DeleteRecivePayment(BankOpID, CheckID, CustomerCheckPerformance, OwnCheckPerformance, AccountDocumentID, RecivePaymentID, false, dbCon1,false);
                    if (result2)
                    {
                        dbCon1.SubmitChanges();
                        result = true;
                    }

                }
                else
                {
                    // The local db1 is disposed at the end of the block, so changes must be
                    // submitted inside it.
                    using (AccountingDataContextDataContext db1 = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        var result2 = DeleteRecivePayment(BankOpID, CheckID, CustomerCheckPerformance, OwnCheckPerformance, AccountDocumentID, RecivePaymentID, false, db1,false);
                        if (result2)
                        {
                            db1.SubmitChanges();
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in DeleteRecivePayment or SubmitChanges are logged and reported as
                // false.
                ClassExceptions.exeption(ex);
                result = false;
            }

            return result;
        }

       

        /// <summary>
        /// ذخیره ی جزئیات یک سند دریافت
        /// </summary>
        /// <param name="recivedetail">سند دریافت</param>
        /// <param name="dbCon">ارتباط اصلی با پایگاه داده</param>
        /// <param name="bankoperationSub">عملیات بانکی مبدا</param>
        /// <param name="check">چک</param>
        /// <param name="BankID">ای دی بانک</param>
        /// <param name="CheckID">ای دی چک</param>
        /// <param name="Amount">مبلغ</param>
        /// <param name="Refer">مرجع</param>
        /// <param name="CashID">ای دی صندوق</param>
        /// <param name="BankOperation">عملیات بانکی</param>
        /// <param name="Description">شرح</param>
        /// <param name="CheckPerformanceID">ای دی سند واگذاری/وصول چک</param>
        /// <param name="recivepay">سند دریافت</param>
        /// <param name="CurrencyID">ای دی ارز</param>
        /// <param name="CurrencyPrice"> قیمت ارز</param>
        private void SaveRecivePaymentDetail(
            AccountingDataContext.RecivePaymentDetail recivedetail,
            AccountingDataContextDataContext dbCon,
            AccountingDataContext.BankOperation bankoperationSub,
            AccountingDataContext.Check check,
            decimal? Amount,
            int Refer,
            int? BankID,
            int? CheckID,
            int? CashID,
            int? BankOperation,
            string Description,
            int? CheckPerformanceID,
            AccountingDataContext.RecivePayment recivepay,int CurrencyID = 1, decimal CurrencyPrice = 1)
        {
            // The CheckID and BankOperation id arguments are not read here; the links come from
            // the check and bankoperationSub entities. Nothing is written to the database until
            // the caller calls SubmitChanges.
            try
            {
                // Assigning the entity references rather than raw ids lets LINQ to SQL fill the
                // foreign key columns at submit time, after the related rows have keys.
                recivedetail.RecivePayment = recivepay;
                recivedetail.RecivePaymentDetail_Amount = Amount;
                recivedetail.RecivePaymentDetail_ReferID = Refer;
                recivedetail.Check = check;
                recivedetail.RecivePaymentDetail_CashID = CashID;
                recivedetail.RecivePaymentDetail_BankID = BankID;
                recivedetail.BankOperation = bankoperationSub;
                recivedetail.RecivePaymentDetail_Description = Description;
                // With the default arguments the detail is stored with currency id 1 and currency
                // price 1.
                recivedetail.RecivePaymentDetail_CurrencyID = CurrencyID;
                recivedetail.RecivePaymentDetail_CurrencyPrice = CurrencyPrice;
                recivedetail.RecivePaymentDetail_CheckPerformanceID = CheckPerformanceID;
                // The row is only queued for insert on dbCon; submitting a different context would
                // not save it.
                dbCon.RecivePaymentDetails.InsertOnSubmit(recivedetail);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller continues as if the detail
                // had been queued.
                ClassExceptions.exeption(ex);
            }
        }
    }
}
