/*
 * Gives the edit/delete history views their data for receive/payment records, in the same way the
 * bank version does for bank operations. GetAllEditBank follows the chain of newer versions
 * through RecivePayment_EditID and fills two instance lists that persist across calls.
 * getLsvRecivedPayMant turns the payment's accounting document lines into report rows. The
 * remaining methods fetch one payment by id or by accounting document id, or its first detail
 * line. Each method opens its own data context, and failures go to ClassExceptions.exeption.
 */
using AccountingDataContext;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Report.SQLReport.Controls.Daftar
{
    public class csReportPayMentManagement
    {
        /// <summary>
        /// Newer payment versions in chain order, appended by GetAllEditBank and never cleared
        /// here, so repeated calls on one instance accumulate entries.
        /// </summary>
        public List<RecivePayment> lstAllEditDocument = new List<RecivePayment>();
        /// <summary>
        /// Gets at most one entry per top-level walk: the final version, if it is recycled.
        /// </summary>
        public List<RecivePayment> lstAllEditDocumentDel = new List<RecivePayment>();

        /// <summary>
        /// Despite the name, this walks payment versions. Example: payment 3 edited into 7 (EditID
        /// 3) adds 7, then the call for 7 finds no successor and adds 7 to the deleted list if it
        /// is recycled.
        /// </summary>
        public void GetAllEditBank(int peymentId)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Only one successor is followed when several rows carry the same EditID.
                    RecivePayment lst = db.RecivePayments.FirstOrDefault(k => k.RecivePayment_EditID == peymentId);
                    if (lst != null)
                    {
                        lstAllEditDocument.Add(lst);
                        GetAllEditBank(lst.RecivePayment_ID);
                    }
                    else
                    {
                        // Only the last version in the chain is checked for recycling.
                        RecivePayment lst1 = db.RecivePayments.Where(k => k.RecivePayment_ID == peymentId && k.RecivePayment_Recycle == true).FirstOrDefault();
                        if (lst1 != null)
                            lstAllEditDocumentDel.Add(lst1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries added before a failure stay in the lists.
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The list holds one element, which is null when the id is unknown. The method returns
        /// null only if the query fails.
        /// </summary>
        public List<RecivePayment> getDocument(int RecivedPayMentID)
        {
            var lst = new List<RecivePayment>();
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    RecivePayment lst1 = db.RecivePayments.FirstOrDefault(k => k.RecivePayment_ID == RecivedPayMentID);
                    lst.Add(lst1);
                    return lst;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        /// <summary>
        /// One row per line of the payment's accounting document, for the edit/delete history
        /// view: account coding, amount (debtor or creditor side) and description, with the
        /// payment's creator, creation time and document code on every row. The editing user and
        /// time come from the newer version that replaced the payment, or, when none exists, from
        /// its recycle data. An unknown id gives an empty list.
        /// </summary>
        public List<csReprotBankOpretionModelcs> getLsvRecivedPayMant(int paymentID)
        {
            var lst = new List<csReprotBankOpretionModelcs>();
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    RecivePayment payment = db.RecivePayments.FirstOrDefault(k => k.RecivePayment_ID == paymentID);
                    if (payment == null)
                        return lst;
                    // Finds the version that directly replaced this payment. It supplies the edit
                    // user and time when present.
                    RecivePayment newer = db.RecivePayments.FirstOrDefault(k => k.RecivePayment_EditID == paymentID);
                    int? editUser = newer != null ? newer.RecivePayment_USID : payment.RecivePayment_RecycleUSID;
                    string userName = db.Users.Where(w => w.Users_ID == payment.RecivePayment_USID).Select(w => w.Users_UserName).FirstOrDefault();
                    string userEdited = db.Users.Where(w => w.Users_ID == editUser).Select(w => w.Users_UserName).FirstOrDefault();
                    decimal? documentCode = db.AccountingDocuments.Where(w => w.AccountingDocument_ID == payment.RecivePayment_AccountDoc_ID).Select(w => w.AccountingDocument_IDCode).FirstOrDefault();
                    // Rows come from the payment's accounting document lines, not from its
                    // RecivePaymentDetails. Transction, ReferBankOpration and CustomerName stay
                    // null.
                    foreach (AccountingDocDetail detail in db.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == payment.RecivePayment_AccountDoc_ID).ToList())
                    {
                        // Amount prefers the debtor side. A null debtor is treated as 0, so the
                        // creditor amount is used. Example: debtor 0 and creditor 500 gives 500,
                        // and debtor 300 gives 300 whatever the creditor is.
                        lst.Add(new csReprotBankOpretionModelcs
                        {
                            Subject = detail.AccountingDocDetail_Coding.ToString(),
                            Amount = (detail.AccountingDocDetail_DebtorAmount ?? 0) != 0 ? detail.AccountingDocDetail_DebtorAmount : detail.AccountingDocDetail_CreditorAmount,
                            Description = detail.AccountingDocDetail_Description,
                            UserName = userName,
                            DeteSet = newer != null ? newer.RecivePayment_DateSet : payment.RecivePayment_RecycleDateSet,
                            DocumentCode = documentCode,
                            UserEdited = userEdited,
                            CreateDate = payment.RecivePayment_DateSet
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows built before a failure are still returned.
                ClassExceptions.exeption(ex);
            }
            return lst;
        }

        /// <summary>
        /// Looks up by the payment's own id. Returns null when none matches or the query fails.
        /// </summary>
        public RecivePayment GrtRecivePayment(int paymentID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return db.RecivePayments.FirstOrDefault(k => k.RecivePayment_ID == paymentID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        /// <summary>
        /// Looks up by accounting document id, returning the first payment linked to that document.
        /// </summary>
        public RecivePayment GrtRecivePay(int documentId)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    RecivePayment payment = db.RecivePayments.FirstOrDefault(k => k.RecivePayment_AccountDoc_ID == documentId);
                    return payment;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns only the first detail line of the payment, even when it has several.
        /// </summary>
        public RecivePaymentDetail GrtRecivePaymentDetail(int paymentID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    {
                        return db.RecivePaymentDetails.FirstOrDefault(k => k.RecivePaymentDetail_RecivePaymentID == paymentID);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }
    }
}
