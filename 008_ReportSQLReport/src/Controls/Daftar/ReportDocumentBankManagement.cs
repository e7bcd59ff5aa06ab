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
    /// <summary>
    /// Looks up bank operations by ID or by accounting document and walks their edit chain into the
    /// two public lists.
    /// </summary>
    public class ReportDocumentBankManagement
    {
        /// <summary>
        /// Appended in chain order by GetAllEditBank and never cleared, so a second walk on the
        /// same instance mixes chains.
        /// </summary>
        public List<AccountingDataContext.BankOperation> lstAllEditDocument = new List<BankOperation>();
        public List<AccountingDataContext.BankOperation> lstAllEditDocumentDel = new List<BankOperation>();
        /// <summary>
        /// BankOperation_EditID on a newer row holds the ID of the row it replaced; recursion
        /// follows that link until no newer row exists.
        /// </summary>
        public void GetAllEditBank(int BankID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var lst = db.BankOperations.FirstOrDefault(k => k.BankOperation_EditID == BankID);
                    if (lst != null)
                    {
                        lstAllEditDocument.Add(lst);
                        // One context is opened per level, and a cycle in EditID values would
                        // recurse until the stack overflows.
                        GetAllEditBank(lst.BankOperation_ID);
                    }
                    else
                    {
                        // Checked only on the last version of the chain, so at most one recycled
                        // row is recorded per walk.
                        var lst1 = db.BankOperations.Where(k => k.BankOperation_ID == BankID && k.BankOperation_Recycle == true).FirstOrDefault();
                        if (lst1 != null)
                            lstAllEditDocumentDel.Add(lst1);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        public BankOperation GrtBankOperation(int documentId)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // First operation posted under this accounting document, or null.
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
        /// The list holds a null entry when no operation has this ID; null is returned only after
        /// an exception.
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
