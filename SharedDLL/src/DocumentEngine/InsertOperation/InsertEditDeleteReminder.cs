/*
 * Stores reminder headers and their per-day read details through LINQ to SQL. Removal is a soft
 * delete that sets the Recycled flag, date and user rather than deleting rows. DeleteReminderBase
 * does this recycling on a context the caller supplies, so DeleteReminder and EditReminder share
 * it. EditReminder recycles the old header and inserts the new one inside one transaction, linking
 * them through Recycled_ID. Every public method logs failures through ClassExceptions.exeption and
 * returns 0, so 0 means nothing was saved.
 */
using AccountingDataContext;
using System;
using System.Linq;
using System.Data.Linq.SqlClient;
using System.Transactions;
using SharedDLL.DatabaseContext;




namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditDeleteReminder
    {


        public int SaveReminder(ReminderHeader _reminderheader)
        {
            int _reminderheaderID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    dbCon.ReminderHeaders.InsertOnSubmit(_reminderheader);
                    dbCon.SubmitChanges();
                    // The ID is read after SubmitChanges because the database assigns it on
                    // insert.
                    _reminderheaderID = _reminderheader.ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _reminderheaderID = 0;
            }
            return _reminderheaderID;
        }


        public int DeleteReminder(int _reminderheaderID)
        {
            int _reminderID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                     // DeleteReminderBase catches its own errors, so a missing or already recycled
                     // header comes back here as 0 rather than as an exception.
                     _reminderID = DeleteReminderBase(_reminderheaderID, dbCon);

                   
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _reminderID = 0;
            }
            return _reminderID;

        }


        public int DeleteReminderBase(int _reminderheaderID, AccountingDataContextDataContext dbCon)
        {
            int _reminderID = 0;
            try
            {
                // Only headers whose Recycled is false or null match, so an already recycled ID
                // finds nothing. The null result then throws on the next line, and the catch turns
                // that into a 0 return.
                ReminderHeader _header = dbCon.ReminderHeaders.Where(w => (w.ID == _reminderheaderID) && ((w.Recycled == false) || (w.Recycled == null))).FirstOrDefault();
                _header.Recycled = true;
                _header.Recycle_Date = DateTime.Now;
                _header.Recycle_USID = SharedClassStatic.USID;
                // The context comes from the caller, so EditReminder can run this submit inside
                // its own transaction scope on the same context.
                dbCon.SubmitChanges();
                _reminderID = _header.ID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _reminderID = 0;
            }
            return _reminderID;

        }

        public int EditReminder(ReminderHeader _reminderheader, int _reminderheaderID)
        {
            int _reminderID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    using (TransactionScope _Trans = new TransactionScope())
                    {
                        int ReminderRecycleID = DeleteReminderBase(_reminderheaderID, dbCon);
                        // When the recycle returns 0, the new header is not inserted and the scope
                        // is disposed without Complete, so nothing from this scope is committed.
                        if (ReminderRecycleID > 0)
                        {
                            _reminderheader.Recycled_ID = ReminderRecycleID;
                            dbCon.ReminderHeaders.InsertOnSubmit(_reminderheader);
                            dbCon.SubmitChanges();
                            // Complete must be called before the scope is disposed; without it,
                            // both the recycle and the insert would be rolled back.
                            _Trans.Complete();
                            _reminderID = _reminderheader.ID;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _reminderID = 0;
            }
            return _reminderID;

        }

        public int InsertReminderDetail(ReminderDetail _reminderdetail)
        {
            int _reminderdetailID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    DateTime dateNow = DateTime.Now;
                    DateTime StartDatedaily = new DateTime(dateNow.Year, dateNow.Month, dateNow.Day, 0, 0, 0);
                    DateTime EndDatedaily = new DateTime(dateNow.Year, dateNow.Month, dateNow.Day, 23, 59, 59);
                    // Looks for any detail of the same header read today, after midnight and up to
                    // 23:59:59. For example, a detail read at 10:15 today blocks the insert, and
                    // the method returns 0, the same value it returns on failure.
                    var q = dbCon.ReminderDetails.Where(w => (w.ReminderDetail_HeaderID == _reminderdetail.ReminderDetail_HeaderID) && w.ReminderDetail_ReadDate > StartDatedaily && w.ReminderDetail_ReadDate <= EndDatedaily).FirstOrDefault();
                    if (q == null)
                    {
                        dbCon.ReminderDetails.InsertOnSubmit(_reminderdetail);
                        dbCon.SubmitChanges();
                        _reminderdetailID = _reminderdetail.ID;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _reminderdetailID = 0;
            }
            return _reminderdetailID;

        }

    }
}
