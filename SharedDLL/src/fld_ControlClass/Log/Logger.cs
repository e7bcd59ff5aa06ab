/*
 * Writes one EventLog row per call, storing the event ID, the numbers, an optional fish ID and
 * date range, the value in SharedClassStatic.USID and the local time. A caller can pass an open
 * AccountingDataContextDataContext so the row is written inside its own unit of work. Otherwise
 * the method opens a context of its own and disposes it when done. Every exception is swallowed,
 * so logging never interrupts the caller, and a failed write leaves no trace.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;

namespace SharedDLL.fld_ControlClass.Log
{
    public class Logger
    {
        public void SaveLog(int EventID, int Number, decimal? FishID = null,
                           int? Number2 = null, DateTime? StartDate = null, DateTime? EndDate = null, AccountingDataContextDataContext dbCon1 = null)
        {
            try
            {
                if (dbCon1 != null)
                {
                    EventLog ev = new EventLog();
                    ev.EventLog_EventID = EventID;
                    ev.EventLog_Number = Number;
                    ev.EventLog_USID = SharedClassStatic.USID;
                    ev.EventLog_DateTime = DateTime.Now;
                    ev.EventLog_StartDate = StartDate;
                    ev.EventLog_EndDate = EndDate;
                    ev.EventLog_Number2 = Number2;
                    ev.EventLog_FishID = FishID;
                    dbCon1.EventLogs.InsertOnSubmit(ev);
                    // SubmitChanges on a caller's context also saves any other changes already
                    // pending on it, so when the caller invokes this affects what gets committed.
                    dbCon1.SubmitChanges();
                }
                else
                {

                    using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        EventLog ev = new EventLog();
                        ev.EventLog_EventID = EventID;
                        ev.EventLog_Number = Number;
                        ev.EventLog_USID = SharedClassStatic.USID;
                        ev.EventLog_DateTime = DateTime.Now;
                        ev.EventLog_StartDate = StartDate;
                        ev.EventLog_EndDate = EndDate;
                        ev.EventLog_Number2 = Number2;
                        ev.EventLog_FishID = FishID;
                        dbCon.EventLogs.InsertOnSubmit(ev);
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch { }
        }

    }
}
