/*
 * Reads bank operations for the edit/delete history views. GetAllEditBank follows the edit chain
 * forward. Each newer version stores the id it replaced in BankOperation_EditID. Found versions
 * are collected in the instance lists, and a recycled final version goes in a separate list. Those
 * lists persist on the object, so results from several calls pile up unless the caller uses a
 * fresh instance. The other methods build per-line report rows, find an operation by its
 * accounting document, or wrap a single operation in a list. Each method opens its own data
 * context and reports failures through ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Report.SQLReport.Controls.Daftar
{
    public class ReportDocumentBankManagement
    {
        /// <summary>
        /// Newer versions in chain order, oldest first, appended by GetAllEditBank and never
        /// cleared here.
        /// </summary>
        public List<AccountingDataContext.BankOperation> lstAllEditDocument = new List<BankOperation>();
        /// <summary>
        /// Gets at most one entry per top-level GetAllEditBank call: the chain's last version, if
        /// it is marked recycled.
        /// </summary>
        public List<AccountingDataContext.BankOperation> lstAllEditDocumentDel = new List<BankOperation>();
        /// <summary>
        /// Recursive walk. Example: operation 5 was edited into 8 (EditID 5), and 8 into 12 (EditID
        /// 8). Call(5) adds 8, call(8) adds 12, and call(12) finds no successor, so it checks
        /// whether 12 is recycled. Each level opens its own context while the outer ones stay open.
        /// </summary>
        public void GetAllEditBank(int BankID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // FirstOrDefault follows only one successor when several rows share the same
                    // EditID.
                    var lst = db.BankOperations.FirstOrDefault(k => k.BankOperation_EditID == BankID);
                    if (lst != null)
                    {
                        lstAllEditDocument.Add(lst);
                        GetAllEditBank(lst.BankOperation_ID);
                    }
                    else
                    {
                        // The recycle check runs only on the chain's last id, so a recycled
                        // version in the middle of the chain is not added here.
                        var lst1 = db.BankOperations.Where(k => k.BankOperation_ID == BankID && k.BankOperation_Recycle == true).FirstOrDefault();
                        if (lst1 != null)
                            lstAllEditDocumentDel.Add(lst1);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure at any level stops the walk, but entries already added to the lists
                // remain.
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// One row per line of the bank operation, for the edit/delete history views: bank,
        /// amount, transaction number, description, refer and customer of the line, with the
        /// operation's creator, creation time and accounting document code on every row. The
        /// editing user and time come from the newer version that replaced the operation, or,
        /// when none exists, from its recycle data. An unknown id gives an empty list.
        /// </summary>
        public List<csReprotBankOpretionModelcs> getlsvBankOperation(int bankOperationId)
        {
            var lst = new List<csReprotBankOpretionModelcs>();
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    BankOperation operation = db.BankOperations.FirstOrDefault(k => k.BankOperation_ID == bankOperationId);
                    if (operation == null)
                        return lst;
                    // Looks one level ahead only: the version that directly replaced this
                    // operation, if any.
                    BankOperation newer = db.BankOperations.FirstOrDefault(k => k.BankOperation_EditID == bankOperationId);
                    // The edit user comes from the replacing version if there is one; otherwise it
                    // falls back to the operation's recycle user.
                    int? editUser = newer != null ? newer.BankOperation_USID : operation.BankOperation_RecycleUSID;
                    string userName = db.Users.Where(w => w.Users_ID == operation.BankOperation_USID).Select(w => w.Users_UserName).FirstOrDefault();
                    string userEdited = db.Users.Where(w => w.Users_ID == editUser).Select(w => w.Users_UserName).FirstOrDefault();
                    decimal? documentCode = db.AccountingDocuments.Where(w => w.AccountingDocument_ID == operation.BankOperation_AccDocumentID).Select(w => w.AccountingDocument_IDCode).FirstOrDefault();
                    // The detail lines are loaded into a list first, so the per-line customer and
                    // bank lookups run as separate queries after this one has finished.
                    foreach (BankOperationDetail detail in db.BankOperationDetails.Where(w => w.BankOperationDetail_BankOperationID == bankOperationId).ToList())
                    {
                        AccountingDataContext.Customer customer = db.Customers.FirstOrDefault(w => w.Customer_ID == detail.BankOperationDetail_CustomerID);
                        // DeteSet is the replacement's set time or the recycle time, while
                        // CreateDate is the operation's own set time. For CustomerName, a customer
                        // with name "A" and a null family gives "A " after concatenation, and Trim
                        // makes it "A".
                        lst.Add(new csReprotBankOpretionModelcs
                        {
                            Subject = db.Banks.Where(w => w.Bank_ID == detail.BankOperationDetail_BankID).Select(w => w.Bank_Name).FirstOrDefault(),
                            Amount = detail.BankOperationDetail_Amount,
                            Description = detail.BankOperationDetail_Description,
                            Transction = detail.BankOperationDetail_TransactionNumber,
                            UserName = userName,
                            DeteSet = newer != null ? newer.BankOperation_DateSet : operation.BankOperation_RecycleDateSet,
                            DocumentCode = documentCode,
                            UserEdited = userEdited,
                            ReferBankOpration = detail.BankOperationDetail_ReferID,
                            CreateDate = operation.BankOperation_DateSet,
                            CustomerName = customer != null ? (customer.Customer_Name + " " + customer.Customer_family).Trim() : null
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the rows built so far are still returned.
                ClassExceptions.exeption(ex);
            }
            return lst;
        }

        /// <summary>
        /// Finds an operation by accounting document id rather than its own id. Returns the first
        /// match, or null when none matches or the query fails.
        /// </summary>
        public BankOperation GrtBankOperation(int documentId)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var lst = db.BankOperations.FirstOrDefault(k => k.BankOperation_AccDocumentID == documentId);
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
        /// Returns a one-element list. The element is null when no operation has this id. On
        /// failure the method returns null instead of an empty list.
        /// </summary>
        public List<AccountingDataContext.BankOperation> getDocument(int bankId)
        {
            var lst = new List<BankOperation>();
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var lst1 = db.BankOperations.FirstOrDefault(k => k.BankOperation_ID == bankId);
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
    }
}
