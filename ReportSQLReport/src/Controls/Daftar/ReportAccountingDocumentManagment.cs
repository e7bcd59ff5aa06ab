/*
 * Looks up the records linked to one accounting document id: its invoice row and its
 * receive/payment row, which comes back as a small csRecivePay. Each method opens its own data
 * context. If anything throws, the exception goes to ClassExceptions.exeption and the method
 * returns null.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace Report.SQLReport.Controls.Daftar
{
    public class ReportAccountingDocumentManagment
    {
        /// <summary>
        /// Returns the first invoice whose account document id equals documentId. Returns null when
        /// none matches or the query fails.
        /// </summary>
        public Factor GetFactor(decimal? documentId)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    {
                        return db.Factors.FirstOrDefault(k => k.Factor_AccountDocID == documentId);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        public SharedDLL.fld_ControlClass.classes.csRecivePay GetRecivePayment(decimal? documentId)
        {
            try
            {
                using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    {
                        RecivePayment payment = db.RecivePayments.FirstOrDefault(k => k.RecivePayment_AccountDoc_ID == documentId);
                        // Only the id, request number and description are copied. When no payment
                        // matches, reading payment's fields throws, so the catch runs and null is
                        // returned.
                        SharedDLL.fld_ControlClass.classes.csRecivePay recive = new SharedDLL.fld_ControlClass.classes.csRecivePay()
                        {
                            RecivePayID = payment.RecivePayment_ID,
                            RecivePayNumber = payment.RecivePayment_RequestNumber,
                            Description = payment.RecivePayment_Description
                        };
                        return recive;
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
