/*
 * Follows chains of edited invoices (Factor rows) and of manual accounting documents, and looks up
 * single rows by ID. The two chain walkers recurse through successor links and append each
 * successor to public lists owned by the instance. Nothing shown clears these lists, so entries
 * from earlier walks on the same instance remain. Every method opens its own data context through
 * GetContaxt with the fixed arguments 1 and "". Exceptions are passed to ClassExceptions.exeption
 * and are not rethrown.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.Classes;
using SharedDLL.DatabaseContext;
using ClassExceptions = SharedDLL.ClassExceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Controls.Daftar
{
    public class CsDocumentManagement
    {
        /// <summary>
        /// Successors found by GetAllDocument, in chain order from the starting document outward.
        /// </summary>
        public List<Factor> lstAllEditDocument = new List<Factor>();
        /// <summary>
        /// Receives at most one entry per walk: the chain's final Factor, and only if it is flagged
        /// as recycled.
        /// </summary>
        public List<Factor> lstAllEditDocumentDel = new List<Factor>();
        public List<AccountingDocument> lstAllEditDocumentManual = new List<AccountingDocument>();
        public List<AccountingDocument> lstAllEditDocumentManualDel = new List<AccountingDocument>();

        /// <summary>
        /// for edit document
        /// </summary>
        /// <param name="documentID"></param>
        public void GetAllDocument(int documentID)
        {
            try
            {
                // The context stays open while the recursive call below runs, so a chain of n
                // edits holds n contexts open at its deepest point.
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Finds the Factor whose Factor_EditID points at documentID. For example,
                    // starting at 10, where row 11 has EditID 10 and row 12 has EditID 11, rows 11
                    // and 12 are added in that order.
                    var cnt = db.Factors.FirstOrDefault(k => k.Factor_EditID == documentID);
                    if (cnt != null)
                    {
                        lstAllEditDocument.Add(cnt);
                        GetAllDocument(cnt.Factor_ID);
                    }
                    else
                    {
                        // With no successor, documentID is the end of the chain. In the example
                        // above, row 12 is also added to the Del list if its Factor_Recycle is
                        // true, so it can appear in both lists.
                        var cnt1 = db.Factors.Where(k => k.Factor_ID == documentID && k.Factor_Recycle == true).FirstOrDefault();
                        if(cnt1!=null)
                        lstAllEditDocumentDel.Add(cnt1);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// for Factor_AccountDocID
        /// </summary>
        /// <param name="documentID"></param>
        /// <returns></returns>
        public Factor GetFactor(int documentID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                   // Returns the first Factor linked to this accounting document ID, or null when
                   // none matches or the query fails.
                   var cnt = db.Factors.FirstOrDefault(k=> k.Factor_AccountDocID == documentID);
                    return cnt;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        public List<Factor> getDocument(int documentId)
        {
            List<Factor> lstxFactor = new List<Factor>();

            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    var cnt = db.Factors.FirstOrDefault(k => k.Factor_ID == documentId);


                    // If no row has this ID, FirstOrDefault gives null and the returned list holds
                    // one null entry; null itself is returned only after a caught exception.
                    lstxFactor.Add(cnt);
                    return lstxFactor;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// for edit document maual
        /// </summary>
        /// <param name="documentID"></param>
        public void GetAllDocumentManual(int documentID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Same walk as GetAllDocument, but the link to a successor is
                    // AccountingDocument_RecycleID rather than an edit ID.
                    var cnt = db.AccountingDocuments.FirstOrDefault(k => k.AccountingDocument_RecycleID == documentID);
                    if (cnt != null)
                    {
                        lstAllEditDocumentManual.Add(cnt);
                        GetAllDocumentManual(cnt.AccountingDocument_ID);
                    }
                    else
                    {
                        var cnt1 = db.AccountingDocuments.Where(k => k.AccountingDocument_ID == documentID && k.AccountingDocument_Recycle == true).FirstOrDefault();
                        if (cnt1 != null)
                            lstAllEditDocumentManualDel.Add(cnt1);
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        public List<AccountingDocument> getDocumentManual(int documentId)
        {
            List<AccountingDocument> lstxFactor = new List<AccountingDocument>();

            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // As in getDocument, a missing ID yields a one-element list that contains
                    // null.
                    var cnt = db.AccountingDocuments.FirstOrDefault(k => k.AccountingDocument_ID == documentId);


                    lstxFactor.Add(cnt);
                    return lstxFactor;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

    }
}
