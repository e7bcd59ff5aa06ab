/*
 * Sets the document type of one accounting document, found by ID, in its own data context and
 * saves it with a single SubmitChanges.
 */
using System;
using System.Linq;
using AccountingDataContext;
using System.Windows;
using System.Transactions;
using SharedDLL.AsanMessageBox;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class csUpdateDocumentType
    {
        /// <summary>
        /// Any failure, including a document ID that matches nothing, propagates to the caller.
        /// </summary>
        public void UpdateDocumentType(int _DocumentID, int _DocumentTypeID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    AccountingDocument _AccountingDoc = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == _DocumentID).FirstOrDefault();
                    _AccountingDoc.AccountingDocument_DocumentType = _DocumentTypeID;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace; by the time it runs, the using
                // block has already disposed the context.
                throw;
            }
            
        }
    }
}
