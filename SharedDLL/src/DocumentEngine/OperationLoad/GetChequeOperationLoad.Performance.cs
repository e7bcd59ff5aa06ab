using System;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetChequeOperationLoad
    {
        /// <summary>
        /// One cheque history entry (CheckPerformance) for the edit screen, with its accounting
        /// document loaded. The out values describe that document: ReferNo its reference text,
        /// DocYear its year (Persian calendar), DocSNo its number, Title its document type title;
        /// ExitPrimaryCode is true when it has a line on the cheques-in-collection account
        /// (ChequesInSuspense). Null (and empty out values) when the entry does not exist.
        /// </summary>
        public CheckPerformance GetChequPerformance(int performanceId, out string ReferNo, out int? DocYear, out int? DocSNo,
            out string Title, out bool ExitPrimaryCode)
        {
            ReferNo = "";
            DocYear = null;
            DocSNo = null;
            Title = "";
            ExitPrimaryCode = false;
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    DataLoadOptions options = new DataLoadOptions();
                    options.LoadWith<CheckPerformance>(p => p.AccountingDocument);
                    dbCon.LoadOptions = options;

                    CheckPerformance performance = dbCon.CheckPerformances.FirstOrDefault(w => w.CheckPerformance_ID == performanceId);
                    if (performance == null || performance.AccountingDocument == null)
                        return performance;

                    AccountingDocument doc = performance.AccountingDocument;
                    ReferNo = doc.AccountingDocument_DocumentReferance ?? "";
                    if (doc.AccountingDocument_DateDoc != null)
                        DocYear = new PersianCalendar().GetYear(doc.AccountingDocument_DateDoc.Value);
                    DocSNo = doc.AccountingDocument_Number;
                    Title = dbCon.DocumentTypes.Where(w => w.DocumentType_ID == doc.AccountingDocument_DocumentType)
                        .Select(s => s.DocumentType_Title).FirstOrDefault() ?? "";
                    long inCollection = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.ChequesInSuspense, dbCon);
                    ExitPrimaryCode = dbCon.AccountingDocDetails.Any(a => a.AccountingDocDetail_AccDocumentID == doc.AccountingDocument_ID
                                                                         && a.AccountingDocDetail_Coding == inCollection);
                    return performance;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        /// <summary>
        /// The cheque when it still exists and is not recycled; null when it was deleted since it
        /// was shown.
        /// </summary>
        public Check GetCheckExitID(int chequeId)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.Checks.FirstOrDefault(w => w.Check_ID == chequeId && (w.Check_Recycle == null || w.Check_Recycle == false));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        /// <summary>
        /// The cheque when it may be handed back (عودت): a received customer cheque still in hand
        /// (state 20, as the receipt engine stores it) and not recycled; an empty list otherwise.
        /// </summary>
        public System.Collections.Generic.List<Check> GetAllChequOdat(int chequeId)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.Checks.Where(w => w.Check_ID == chequeId && w.Check_ReferID == 20
                                                   && (w.Check_Recycle == null || w.Check_Recycle == false)).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return new System.Collections.Generic.List<Check>();
            }
        }
    }
}
