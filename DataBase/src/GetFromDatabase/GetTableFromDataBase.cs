/*
 * Loads one receive/payment voucher and everything a form needs to show or edit it: its detail
 * rows, the linked accounting document and its float codings, the document's status, the checks on
 * the voucher, the status of each bank-operation row, display rows for bank/cash/discount lines,
 * and the customer's remaining balance. Control runs in this order: find the voucher, resolve its
 * accounting document, call CheckDocumentStatus, scan check rows, then bank-operation rows, then
 * read the customer. A single database context is opened for the whole call. The result is true
 * unless the voucher is missing, an exception is caught, or a check on the voucher has a later
 * live performance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        /// <summary>
        /// گرفتن اطلاعات دریافت وپرداخت جاری
        /// </summary>
        /// <param name="IdPay">آیدی در جدول دریافت پرداخت</param>
        /// <param name="referId">مرجع دریافت وپرداخت(دریافت مبلغ کم دریافت براساس کد حسابداری)</param>
        /// <param name="Number">شماره دریافت و پرداخت</param>
        /// <param name="lstCustomer">لیست مشتریان</param>
        /// <param name="_BankMem">لیست بانک ها</param>
        /// <param name="_AllBankMem">لیست حساب تفصیلی بانک ها</param>
        /// <param name="_CashMem">لیست صندوق ها</param>
        /// <param name="RecivePay">اشیاء برگشت داده شده دریافت و پرداخت</param>
        /// <param name="RecivePayDetail">اشیاء برگشت داده شده جزئیات دریافت و پرداخت</param>
        /// <param name="IdCode">آیدی کد آموزشی</param>
        /// <param name="lstBankOpStatus">شیء برگشت داده شده نمایش چک ها</param>
        /// <param name="Checkpay">لیست چک های دریافت شده دریافت و پرداخت</param>
        /// <param name="DocumentPay">وضعیت سند دریافت و پرداخت</param>
        /// <param name="_PrimeryFloatCoding">تفصيلي انتخابي يک کدينگ</param>
        /// <param name="lstcsCodingfloatRefer">لیست تفصیلی های منتخاب همراه کدینگ شان</param>
        /// <returns>نتیحه تابع</returns>
        public bool GetRecivePayment(int IdPay,int referId,decimal? Number,List<SharedDLL.fld_ControlClass.csCustomer> lstCustomer,
            List<AccountingDataContext.Bank> _BankMem, List<AccountingDataContext.AllBank> _AllBankMem, List<AccountingDataContext.Cash> _CashMem,
            out AccountingDataContext.RecivePayment RecivePay, out List<AccountingDataContext.RecivePaymentDetail> RecivePayDetail,
            out decimal? IdCode, out List<BankOperationStatus> lstBankOpStatus, out List<AccountingDataContext.Check> Checkpay,
            out ClassSettings.DocumentStatus DocumentPay, out decimal idCodeDefiniteDoc, out SharedDLL.fld_ControlClass.csCustomer Customerd,
            out decimal Remained, out List<AccountingDataContext.CheckPerformance> checkPerformances,
            out List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstcsCodingfloatRefer,
            out List<SharedDLL.DocumentEngine.cslstShowReceive> lstcslstShowReceive, out long? _PrimeryFloatCoding, bool isReport = false)
        {
            // Every out parameter is assigned before the try block, so each exit path satisfies
            // the compiler and callers get empty lists and zeros when loading stops early;
            // RecivePay and Customerd can still end up null because FirstOrDefault overwrites
            // them.
            RecivePayDetail = new List<AccountingDataContext.RecivePaymentDetail>();
            RecivePay = new AccountingDataContext.RecivePayment();
            lstBankOpStatus = new List<BankOperationStatus>();
            Customerd = new SharedDLL.fld_ControlClass.csCustomer();
            Checkpay = new List<AccountingDataContext.Check>();
            checkPerformances = new List<AccountingDataContext.CheckPerformance>();
            IdCode = 0;
            Remained = 0;
            idCodeDefiniteDoc = 0;
            _PrimeryFloatCoding = 0;
            DocumentPay = ClassSettings.DocumentStatus.Temporary;
            lstcsCodingfloatRefer = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer>();
            lstcslstShowReceive = new List<SharedDLL.DocumentEngine.cslstShowReceive>();
            // Tri-state result: null means no failure was recorded and the method returns true;
            // false is set by a missing voucher, a caught exception, or a check that already has a
            // later performance.
            bool? flag = null;
            try
            {
                // The context comes back through an as-cast, so if it is not an
                // AccountingDataContextDataContext, DB is null, the first query throws, and the
                // catch block returns false.
                using (var DB = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // With IdPay zero the voucher is found by refer and number, skipping recycled
                    // rows; a lookup by ID does not filter on the recycle flag.
                    if (IdPay == 0)
                    {
                        RecivePay = DB.RecivePayments.FirstOrDefault(w => w.RecivePayment_ReferID == referId && (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_FishID == Number);
                    }
                    else
                    {
                        RecivePay = DB.RecivePayments.Where(w => w.RecivePayment_ID == IdPay).FirstOrDefault();
                    }

                    if (RecivePay != null)
                    {
                        // The voucher must have a customer ID; if it is null, .Value throws and
                        // the call ends in the catch block with false.
                        int idcustomer = RecivePay.RecivePayment_CustomerID.Value;
                        RecivePayDetail = RecivePay.RecivePaymentDetails.ToList();
                        long IDCode = RecivePay.RecivePayment_ID;
                        // A voucher without its own accounting document falls back to the document
                        // of its first non-recycled bank operation, and to 0 if that is also
                        // missing.
                        long AccountID = RecivePay.RecivePayment_AccountDoc_ID.HasValue ? RecivePay.RecivePayment_AccountDoc_ID.Value : 0;

                        if (AccountID == 0)
                        {
                            AccountID = DB.BankOperations.Where(w => w.BankOperation_RecivePaymentID == IDCode && (w.BankOperation_Recycle == false || w.BankOperation_Recycle == null)).Select(w => w.BankOperation_AccDocumentID).FirstOrDefault() ?? 0;
                        }

                        //گرفتن سند حسابداری قبض دریافت و پرداخت
                        var AccountDoc = DB.AccountingDocuments.FirstOrDefault(w => w.AccountingDocument_ID == AccountID);
                        // IdCode may be overwritten later by the bank-operation loop, so it only
                        // keeps this value when the voucher has no bank-operation rows.
                        IdCode = AccountDoc == null ? 0 : AccountDoc.AccountingDocument_IDCode;

                        if (AccountDoc != null)
                        {
                            //ریختن اطلاعات تفصیلی انتخابی کدینگ در یک متغیر جداگانه
                            var customerCodingID = RecivePay.RecivePayment_CustomerCodingID;
                            // The document detail whose coding equals the voucher's customer
                            // coding supplies _PrimeryFloatCoding; if none matches, it stays 0.
                            var firstAccDocDetail = AccountDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == customerCodingID).FirstOrDefault();
                            if (firstAccDocDetail != null) _PrimeryFloatCoding = firstAccDocDetail.AccountingDocDetail_Coding;

                            //اطلاعات تفصیلی های کدینگ های شماره سند 
                            foreach (var item in AccountDoc.AccountingDocDetails)
                            {
                                // One entry per document detail; null coding or float IDs become
                                // 0, and selectedID starts equal to the float code ID.
                                lstcsCodingfloatRefer.Add(
                                    new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer()
                                    {
                                        CodingfloatRefer_Coding = item.AccountingDocDetail_Coding == null ? 0 : item.AccountingDocDetail_Coding.Value,
                                        CodingfloatRefer_floatCodeID = item.AccountingDocDetail_floatCodeID == null ? 0 : item.AccountingDocDetail_floatCodeID.Value,
                                        selectedID = item.AccountingDocDetail_floatCodeID == null ? 0 : item.AccountingDocDetail_floatCodeID.Value,
                                    }
                                    );
                            }

                        }
                        // The status is computed from the voucher ID together with the caller's
                        // referId, not the voucher's stored refer, and also yields the definite
                        // document code.
                        DocumentPay = CheckDocumentStatus(RecivePay.RecivePayment_ID, referId, out idCodeDefiniteDoc, DB);
                        //علامت گذاری جزئیات دریافت و پرداخت که پاس شده اند یا نه
                        //بررسی تزریق چک جدید بعنوان دریافت و پرداخت
                        var lstRPDetailCheque = RecivePay.RecivePaymentDetails.Where(w => w.BankOperation != null).ToList();
                        bool check = false;
                        string t = "";
                        foreach (var item in RecivePay.RecivePaymentDetails)
                        {
                            //اگر یک چک بادرایافتی در لیست بود
                            if (item.Check != null)
                            {
                                /*چک مورد نظر بدون جزئیات چک انتخاب می شود که آخرین جزئیات چک را داشته باشد
                                 آخرین جزئیات چک به معنی معین کردن شی بازگشت آخرین جزئیات چک نیست *
                                 بلکه ترتیب آن باید حداکثر ترتیب را داشته باشد و معاوس آن باطل نشده باشد*/
                                var checkPerformance = item.Check.CheckPerformances
                                    .Where(q => q.CheckPerformance_OrderID > item.Check.CheckPerformances
                                   .Where(p => p.CheckPerformance_ID == item.RecivePaymentDetail_CheckPerformanceID)
                                   .Max(p => p.CheckPerformance_OrderID)
                                   && (q.CheckPerformance_Recycle == false || q.CheckPerformance_Recycle == null))
                                   .FirstOrDefault();
                                // A non-recycled performance whose order exceeds that of the
                                // performance this row points to means the check has moved on. For
                                // example, if the row's performance has order 2 and a live one
                                // with order 3 exists, that one is recorded, the result becomes
                                // false, and the serial is appended to the warning text.
                                if (checkPerformance != null)
                                {
                                    checkPerformances.Add(checkPerformance);
                                    check = true;
                                    flag = false;
                                    t += item.Check.Check_SerialID.ToString() + " , ";
                                }
                                // The step before this row's performance is order minus one;
                                // chPerid takes the ReferID of the live performance at that order,
                                // or 0 if none is found.
                                var chPer = item.Check.CheckPerformances.Where(p => p.CheckPerformance_ID == item.RecivePaymentDetail_CheckPerformanceID).FirstOrDefault();
                                var chPer_order = chPer == null ? null : chPer.CheckPerformance_OrderID - 1;
                                int chPerid = item.Check.CheckPerformances
                                   .Where(p => p.CheckPerformance_OrderID == chPer_order && (p.CheckPerformance_Recycle == false || p.CheckPerformance_Recycle == null))
                                   .FirstOrDefault()?.CheckPerformance_ReferID ?? 0;

                                // The check is returned as it stood before this voucher: its
                                // current refer is kept in Check_RecycleUSID, and if a previous
                                // performance exists its refer replaces Check_ReferID. For
                                // example, with the current refer 5 and the previous performance's
                                // refer 4, RecycleUSID becomes 5 and ReferID becomes 4. These are
                                // edits to the loaded entity only, and the method never calls
                                // SubmitChanges.
                                item.Check.Check_RecycleUSID = item.Check.Check_ReferID;
                                if (chPerid > 0) item.Check.Check_ReferID = chPerid;

                                Checkpay.Add(item.Check);

                            }
                        }

                        // چنانچه چکی در لیست موجود باشد
                        if (check && !isReport)
                        {
                            // The warning is shown only outside report mode, but the false result
                            // from the scan stands either way.
                            string massage = string.Format("چکی در این عملیات می باشدکه روی آن عملیات انجام شده است .ابتدا عملیات های بعدی چک  را باطل نمایید.\n شماره چک ها : {0}", t);
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(massage, "هشدار", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        }

                        // Each bank-operation row adds one status entry, one display row and the
                        // float codings of its accounting document.
                        foreach (var item in lstRPDetailCheque)
                        {
                            Decimal idCodeDefiniteDocument = 0;
                            // Status is checked per bank operation, using the row's own refer;
                            // null IDs are passed as 0.
                            ClassSettings.DocumentStatus Dstatus = CheckDocumentStatus(item.RecivePaymentDetail_BankOperationID == null ? 0 : item.RecivePaymentDetail_BankOperationID.Value,
                                item.RecivePaymentDetail_ReferID == null ? 0 : item.RecivePaymentDetail_ReferID.Value, out idCodeDefiniteDocument, DB);
                            // Transaction number and description come from the bank-operation
                            // detail this row points to, and are null when no detail matches.
                            lstBankOpStatus.Add(
                                new BankOperationStatus()
                                {
                                    BankOpID = item.RecivePaymentDetail_BankOperationID == null ? 0 : item.RecivePaymentDetail_BankOperationID.Value,
                                    DocStatus = Dstatus,
                                    idCodeDoc = idCodeDefiniteDocument,
                                    RecivePaymentId=item.RecivePaymentDetail_ID,
                                    AccountingDocumentId= AccountDoc==null?0: AccountDoc.AccountingDocument_ID,
                                    TransactionNumber = item.BankOperation.BankOperationDetails.Where(w => w.BankOperationDetail_ID == item.RecivePaymentDetail_BankOperationDetailID).FirstOrDefault()?
                                    .BankOperationDetail_TransactionNumber,
                                    Description = item.BankOperation.BankOperationDetails.Where(w => w.BankOperationDetail_ID == item.RecivePaymentDetail_BankOperationDetailID).FirstOrDefault()?
                                    .BankOperationDetail_Description
                                });

                            // Refers 8 and 11 describe and code the row from the bank list, 6 from
                            // the cash list, and 7 with no source ID; any other refer gets the
                            // error text and a null coding. IDCode for refers 8 and 11 is read
                            // from the status entry added just above for the same detail ID, so
                            // that entry must be added first. Titles follow the same codes: 5, 8
                            // and 11 use Message.CashBank, 6 uses Message.GetCash, 7 uses
                            // General.DisFac, and anything else uses Message.TheCheque. A null
                            // currency becomes 1. BankName reads the bank name and branch through
                            // two separate lookups in _BankMem.
                            lstcslstShowReceive.Add(
                                new SharedDLL.DocumentEngine.cslstShowReceive()
                                {
                                    DetailID = item.RecivePaymentDetail_ID,
                                    CurrencyID = item.RecivePaymentDetail_CurrencyID == null ? 1 : item.RecivePaymentDetail_CurrencyID.Value,
                                    Description = item.BankOperation.BankOperationDetails.Where(w => w.BankOperationDetail_ID == item.RecivePaymentDetail_BankOperationDetailID).FirstOrDefault()?.BankOperationDetail_Description,
                                    Price = item.RecivePaymentDetail_Amount == null ? 0 : item.RecivePaymentDetail_Amount.Value,
                                    DescriptionAll = item.RecivePaymentDetail_ReferID == 8 || item.RecivePaymentDetail_ReferID == 11 ? CreateDesc(item.RecivePaymentDetail_ReferID, item.RecivePaymentDetail_BankID, _BankMem, _AllBankMem, _CashMem) :
                                    item.RecivePaymentDetail_ReferID == 6 ? CreateDesc(item.RecivePaymentDetail_ReferID, item.RecivePaymentDetail_CashID, _BankMem, _AllBankMem, _CashMem) :
                                    item.RecivePaymentDetail_ReferID == 7 ? CreateDesc(item.RecivePaymentDetail_ReferID, 0, _BankMem, _AllBankMem, _CashMem) : "خطا در نمایش ",
                                    Refer = item.RecivePaymentDetail_ReferID == null ? 0 : item.RecivePaymentDetail_ReferID.Value,
                                    BankID = item.RecivePaymentDetail_BankID,
                                    BankName = _BankMem.Where(w => w.Bank_ID == item.RecivePaymentDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault() + " " + Lang.ChangLanguage("Message.Branch", "شعبه")
                                    + " " + _BankMem.Where(w => w.Bank_ID == item.RecivePaymentDetail_BankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                                    CashID = item.RecivePaymentDetail_CashID,
                                    Coding = item.RecivePaymentDetail_ReferID == 11 || item.RecivePaymentDetail_ReferID == 8 ? _BankMem.Where(w => w.Bank_ID == item.RecivePaymentDetail_BankID).Select(s => s.Bank_Coding).FirstOrDefault() :
                                    item.RecivePaymentDetail_ReferID == 6 ? _CashMem.Where(w => w.Cash_ID == item.RecivePaymentDetail_CashID).Select(s => s.Cash_Coding).FirstOrDefault() : null,
                                    IDCode = item.RecivePaymentDetail_ReferID == 11 || item.RecivePaymentDetail_ReferID == 8 ? lstBankOpStatus.Where(w => w.RecivePaymentId == item.RecivePaymentDetail_ID).FirstOrDefault().idCodeDoc : (decimal?)null,
                                    TitleReceive = item.RecivePaymentDetail_ReferID == 5 || item.RecivePaymentDetail_ReferID == 11 || item.RecivePaymentDetail_ReferID == 8 ? Lang.ChangLanguage("Message.CashBank", "نقدی به بانک") :
                                    item.RecivePaymentDetail_ReferID == 6 ? Lang.ChangLanguage("Message.GetCash", "دریافت نقدی") :
                                    item.RecivePaymentDetail_ReferID == 7 ? Lang.ChangLanguage("General.DisFac", "تخفیف") : Lang.ChangLanguage("Message.TheCheque", "دریافت چک"),
                                    BankOpID = item.RecivePaymentDetail_BankOperationID,
                                    AccDocID = item.RecivePaymentDetail_ReferID == 11 || item.RecivePaymentDetail_ReferID == 8 ? item.BankOperation.BankOperation_AccDocumentID : item.RecivePayment.RecivePayment_AccountDoc_ID,
                                    TransactionNumber = item.BankOperation.BankOperationDetails.Where(w => w.BankOperationDetail_ID == item.RecivePaymentDetail_BankOperationDetailID).FirstOrDefault()?
                                    .BankOperationDetail_TransactionNumber
                                }
                                    );

                            // Each row's bank-operation document overwrites IdCode, so after the
                            // loop IdCode holds the code of the last row's document, or 0 if that
                            // row has none.
                            var acc = DB.AccountingDocuments.Where(w => w.AccountingDocument_ID == item.BankOperation.BankOperation_AccDocumentID).FirstOrDefault();
                            IdCode = acc == null ? 0 : acc.AccountingDocument_IDCode;
                            if (acc != null)
                            {
                                // These codings are appended after the voucher document's codings,
                                // so the same document can contribute its entries twice.
                                foreach (var detailitem in acc.AccountingDocDetails)
                                {
                                    lstcsCodingfloatRefer.Add(
                                        new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer()
                                        {
                                            CodingfloatRefer_Coding = detailitem.AccountingDocDetail_Coding == null ? 0 : detailitem.AccountingDocDetail_Coding.Value,
                                            CodingfloatRefer_floatCodeID = detailitem.AccountingDocDetail_floatCodeID == null ? 0 : detailitem.AccountingDocDetail_floatCodeID.Value,
                                            selectedID = detailitem.AccountingDocDetail_floatCodeID == null ? 0 : detailitem.AccountingDocDetail_floatCodeID.Value,
                                        }
                                        );
                                }

                            }

                        }

                        //خواندن اطلاعات مشتری انتخابی در قبض دریافت و پرداخت
                        if (lstCustomer != null)
                        {
                            // The voucher's customer must be present in lstCustomer; otherwise
                            // Customerd is null, the next line throws, and the method returns
                            // false.
                            Customerd = lstCustomer.Where(w => w.Customer_ID == idcustomer).FirstOrDefault();
                            long codingcustomer = Customerd.Customer_Coding == null ? 0 : Customerd.Customer_Coding.Value;
                            // The remaining balance is Coding_Remained of the coding whose number
                            // equals the customer's coding, or 0 when no such row exists or the
                            // value is null; the same query runs twice.
                            Remained = DB.Codings.Where(w => w.Coding_Coding == codingcustomer).Select(s => s.Coding_Remained).FirstOrDefault() == null ? 0 :
                                DB.Codings.Where(w => w.Coding_Coding == codingcustomer).Select(s => s.Coding_Remained).FirstOrDefault().Value;
                        }


                    }
                    else
                    {
                        // A voucher that is not found returns false, and the other outputs keep
                        // their initial values.
                        IdCode = 0;
                        flag = false;
                    }

                }

            }
            catch (Exception ex)
            {
                // The exception is passed to the shared handler; any outputs already filled before
                // the failure are returned as they are.
                SharedDLL.ClassExceptions.exeption(ex, "");
                flag = false;
            }
            // Only an explicit false fails the call; a flag left null becomes true.
            return flag == null ? true : flag.Value;
        }
    }
}
