/*
 * Runs edit-time checks against the accounting database: whether a currency order has live
 * deliveries dated after a cost date, whether a live factor row exists, and the status of an
 * accounting document. Each method opens its own context from GetContaxta(1) and disposes it
 * before returning. On any exception it passes it to ClassExceptions.exeption and returns its
 * default: false, null, or Temporary with code 0.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data.SqlClient;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using dll = SharedDLL.DatabaseContext;
namespace DataBase.GetFromDatabase
{
    public partial class GetCurrencyorderLoad
    {

        public bool GetDeliveryAfterCost(DateTime? _datetimeCost, int orderID)
        {
            bool Check = false;
            try
            {
                using (AccountingDataContextDataContext dbContext = new dll.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // The comparison is strict, so a delivery dated exactly at _datetimeCost does
                    // not count. Rows with Recycle true are ignored.
                    Check = dbContext.DeliverCurrencyOrders.Where(w => (w.DeliverCurrencyOrder_OrderID == orderID) && w.DeliverCurrencyOrder_Date > _datetimeCost
                        && (w.DeliverCurrencyOrder_Recycle == false || w.DeliverCurrencyOrder_Recycle == null)).Any();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Check;
        }

        public AccountingDataContext.Factor GetCheckExitID(int? _Factor_ID)
        {

            Factor factor = null;
            try
            {


                using (AccountingDataContextDataContext dbContext = new dll.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Returns the first matching factor, or null when none exists or the match is
                    // recycled.
                    factor = dbContext.Factors.Where(c =>
                            (c.Factor_ID == _Factor_ID) && (c.Factor_Recycle == null || c.Factor_Recycle == false)).FirstOrDefault();


                    return factor;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        public DocumentStatus CheckDocumentStatus(int OperationID, int Refer, out decimal DocumentIDCode)
        {
            DocumentStatus status = DocumentStatus.Temporary;
            // The out value is set before the try so that an exception still leaves it at 0.
            DocumentIDCode = 0;
            try
            {
                using (AccountingDataContextDataContext dbContext = new dll.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Any rows with the same number and refer ID yield only the first match.
                    AccountingDocument Doc = dbContext.AccountingDocuments.Where(w => w.AccountingDocument_Number == OperationID && w.AccountingDocument_ReferID == Refer).FirstOrDefault();

                    // A DefinateStatus of 2 maps to Definite and 1 to Permenent. Any other value,
                    // or no document, keeps Temporary and code 0. For example, status 1 with a
                    // null IDCode gives Permenent and code 0.
                    if (Doc != null && Doc.AccountingDocument_DefinateStatus == 2)
                    {
                        status = DocumentStatus.Definite;
                        DocumentIDCode = Doc.AccountingDocument_IDCode == null ? 0 : Doc.AccountingDocument_IDCode.Value;
                    }
                    else if (Doc != null && Doc.AccountingDocument_DefinateStatus == 1)
                    {
                        status = DocumentStatus.Permenent;
                        DocumentIDCode = Doc.AccountingDocument_IDCode == null ? 0 : Doc.AccountingDocument_IDCode.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return status;
        }
    }

}
