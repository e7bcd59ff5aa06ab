/*
 * Adds one row to the invoice history table for a change to a pre-invoice, stamped with the
 * current time and the user id in SharedClassStatic.USID. Each call opens and disposes its own
 * data context and saves right away.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL;
using System;
using System.Linq.Dynamic;

namespace Design.fld_Dashboard
{
    public class PishFactorHistoiesManagement
    {
        //ثبت در تاریخچه فاکتور ها
        public void InsertHistory(int? _pishFactorID, decimal? _pishFactorNumber, int? _pishFactorReferID, int? _pishFactorStatus, string _pishFactorEvent, string _description)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // All nullable arguments pass through unchanged, so a null id, number, refer
                    // id or status is saved as null.
                    PishFactorHistory1 his = new PishFactorHistory1
                    {
                        CreateDate = DateTime.Now,
                        UserID = SharedClassStatic.USID,
                        PishFactorID = _pishFactorID,
                        PishFactorStatus = _pishFactorStatus,
                        PishFactorEvent = _pishFactorEvent,
                        PishFactorNumber = _pishFactorNumber,
                        PishFactorReferID = _pishFactorReferID,
                        StatusDescription = _description
                    };
                    db.PishFactorHistory1s.InsertOnSubmit(his);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the void caller cannot tell whether the
                // history row was saved.
                ClassExceptions.exeption(ex);
            }
        }
    }
}
