/*
 * Three helpers that each get a context from DatabaseContext.GetContaxt().GetContaxta(1, ""): an
 * access check against AccessUsers, an EventLog writer and a lookup in SettingsGenerals. The
 * writer and the lookup use SharedClassStatic.USID, and the check uses it only when no user is
 * passed. Errors go to ClassExceptions.exeption in the first two and are swallowed in the lookup,
 * so callers never see an exception.
 */
using System;
using System.Linq;
using System.Linq.Dynamic;
using System.Windows;
using AccountingDataContext;
using System.Windows.Controls;

namespace SharedDLL.fld_ControlClass.onDemandClass
{
    public class csForSetting
    {
        public static bool CheckAccessUser(int _idForAccess,int? _USID=null)
        {
            bool valid=false;
            try
            {
                using (var db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext )
                {
                    if (_USID == null)
                        _USID = SharedClassStatic.USID;
                    // A matching row means the event is blocked for that user. For example, user 5
                    // with a row for event 12 gets false, and with no such row gets true.
                    AccessUser access = db.AccessUsers.Where(w => w.AccessUsers_USID == _USID && w.AccessUsers_EventID == _idForAccess).FirstOrDefault();

                    if (access == null)
                    {
                        valid = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error leaves valid at false, so a failed query denies access.
                ClassExceptions.exeption(ex);
            }
            return valid;
        }
        public void SaveLog(int EventID, int Number = 0, decimal? FishID = null,
                            int? Number2 = null, DateTime? StartDate = null, DateTime? EndDate = null, AccountingDataContextDataContext dbCon = null)
        {
            try
            {
                // When a caller's context is passed, SubmitChanges also saves whatever else is
                // pending on it.
                if (dbCon == null)
                    dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext;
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
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        public SettingsGeneral GetGeneralSetting(int code)
        {
            SettingsGeneral general = new SettingsGeneral();
            try
            {
                using (var db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    db.SettingsGenerals.FirstOrDefault();
                    if (db.SettingsGenerals != null)
                        general = db.SettingsGenerals.
                        Where(w => w.SettingsGeneral_Code == code && w.SettingsGeneral_USID == SharedClassStatic.USID).FirstOrDefault();
                }
            }
            catch { }
            // Returns null when no row has this code for the current user, and returns the initial
            // empty SettingsGeneral only if the query throws.
            return general;
        }

    }
}
