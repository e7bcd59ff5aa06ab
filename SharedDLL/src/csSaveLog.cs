/*
 * Writes one EventLog row stamped with the current time and the user id held in
 * SharedClassStatic.USID. When the caller passes a data context, the row is inserted and submitted
 * through it, so it travels with that context's other pending changes. Otherwise a context is
 * created with GetContaxta(1), used for this single insert and disposed.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using System;
using System.Data.SqlClient;
using System.Windows;

namespace SharedDLL
{
    public class csSaveLog
    {
        /// <summary>
        /// Only EventID is required; Number defaults to 0 and the remaining fields stay null unless
        /// given.
        /// </summary>
        public void SaveLog(int EventID, int Number = 0, decimal? FishID = null, int? Number2 = null, DateTime? StartDate = null, DateTime? EndDate = null, AccountingDataContextDataContext dbCon1 = null)
        {
            try
            {
                if (dbCon1 != null)
                {
                    EventLog aEventLog = new EventLog();
                    aEventLog.EventLog_EventID = EventID;
                    aEventLog.EventLog_Number = Number;
                    aEventLog.EventLog_USID = SharedClassStatic.USID;
                    aEventLog.EventLog_DateTime = DateTime.Now;
                    aEventLog.EventLog_StartDate = StartDate;
                    aEventLog.EventLog_EndDate = EndDate;
                    aEventLog.EventLog_Number2 = Number2;
                    aEventLog.EventLog_FishID = FishID;
                    dbCon1.EventLogs.InsertOnSubmit(aEventLog);
                    try
                    {
                        // SubmitChanges sends every pending change on the caller's context, not
                        // only this row, so an unrelated failing change also fails the log entry.
                        dbCon1.SubmitChanges();
                    }
                    catch
                    {
                        // Deleting a pending insert withdraws it from the context before
                        // rethrowing, so a later submit on the same context does not try this row
                        // again.
                        dbCon1.EventLogs.DeleteOnSubmit(aEventLog);
                        throw;
                    }
                }
                else
                {
                    // The created context is disposed at block end; only this one row is submitted
                    // through it.
                    using (AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        EventLog aEventLog = new EventLog();
                        aEventLog.EventLog_EventID = EventID;
                        aEventLog.EventLog_Number = Number;
                        aEventLog.EventLog_USID = SharedClassStatic.USID;
                        aEventLog.EventLog_DateTime = DateTime.Now;
                        aEventLog.EventLog_StartDate = StartDate;
                        aEventLog.EventLog_EndDate = EndDate;
                        aEventLog.EventLog_Number2 = Number2;
                        aEventLog.EventLog_FishID = FishID;
                        db.EventLogs.InsertOnSubmit(aEventLog);
                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging failures are recorded and shown; with a caller's context they also reach the caller.
                ClassExceptions.exeption(ex);
                if (dbCon1 != null)
                    throw;
            }
        }
    }
}
