/*
 * Builds LINQ to SQL data contexts picked by an integer id and keeps the disposable ones so that
 * disposing the factory disposes them too. InsertPermitManager uses the factory's accounting
 * context to treat one LockTables row per table title as a shared lock. Lock creates or claims
 * that row and waits while another holder's lock is still fresh, and Unlock clears the row's flag.
 */
using System;
using System.Linq;

namespace SharedDLL.DatabaseContext
{
    public class GetContaxt : IDisposable
    {
        /// <summary>
        /// The contexts this instance handed out; disposing the instance disposes them, so a
        /// caller that wraps the GetContaxt in a using block need not dispose each context.
        /// </summary>
        private readonly System.Collections.Generic.List<IDisposable> created = new System.Collections.Generic.List<IDisposable>();

        public void Dispose()
        {
            foreach (IDisposable context in created)
                context.Dispose();
            created.Clear();
        }

        /// <summary>
        /// The default id 1 gives the accounting context. Only results that implement IDisposable
        /// are tracked, so the bare object returned for unknown ids is never added to the list.
        /// </summary>
        public object GetContaxta(int _dataContextId = 1, string DefaultConnectionString = "")
        {
            object context = CreateContaxt(_dataContextId, DefaultConnectionString);
            if (context is IDisposable)
                created.Add((IDisposable)context);
            return context;
        }

        private object CreateContaxt(int _dataContextId, string DefaultConnectionString)
        {
            // Only an exact empty string falls back to SharedClassStatic.AsanConnectionString. A
            // null argument is not equal to "" and is passed on unchanged.
            var ConnectionStringToUse = DefaultConnectionString != "" ? DefaultConnectionString : SharedClassStatic.AsanConnectionString;

            switch (_dataContextId)
            {
                case 1:
                    return new AccountingDataContext.AccountingDataContextDataContext(ConnectionStringToUse);
                case 4:
                    return new PayRollDataContext.PayRollDataContextDataContext(ConnectionStringToUse);
                case 6:
                    // Id 6 ignores the chosen connection string and always uses
                    // SharedClassStatic.BaseConnectionAttach.
                    return new SharedAttachmentDataBaseDataContext(SharedClassStatic.BaseConnectionAttach);
                default:
                    // Unknown ids such as 2 return a plain object, so a caller that casts with
                    // "as" gets null.
                    return new object();
            }

        }
        /// <summary>
        /// The context made here is not added to the tracked list, so disposing this GetContaxt
        /// leaves it open and the caller must dispose it.
        /// </summary>
        public object CreateDataContext(string ConnectionString)
        {
            return new AccountingDataContext.AccountingDataContextDataContext(ConnectionString);
        }
    }

    public static class InsertPermitManager
    {
        /// <summary>
        /// Every path that returns gives true, so the caller blocks until the lock is held. For
        /// example, if a lock was stamped at 10:00:00, other callers retry every half second and
        /// take it over after 10:00:30.
        /// </summary>
        public static bool Lock(string TableName, int code)
        {
            using (AccountingDataContext.AccountingDataContextDataContext DbMF = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
            {
                // Rows are matched by title alone, and the code value is only stored.
                var chk = DbMF.LockTables.FirstOrDefault(p => p.LockTable_Title == TableName);
                if (chk == null)
                {
                    AccountingDataContext.LockTable OBJ = new AccountingDataContext.LockTable()
                    {
                        LockTable_Code = code,
                        LockTable_isLocked = true,
                        LockTable_LastTime = DateTime.Now,
                        LockTable_LastUser = SharedClassStatic.USID,
                        LockTable_Title = TableName
                    };

                    DbMF.LockTables.InsertOnSubmit(OBJ);
                    DbMF.SubmitChanges();
                    return true;
                }
                else
                {
                    if (chk.LockTable_isLocked == false)
                    {
                        chk.LockTable_Code = code;
                        chk.LockTable_isLocked = true;
                        chk.LockTable_LastTime = DateTime.Now;
                        chk.LockTable_LastUser = SharedClassStatic.USID;
                        chk.LockTable_Title = TableName;
                        DbMF.SubmitChanges();
                        return true;
                    }
                    else
                    {
                        // A lock older than 30 seconds counts as stale, and this takes it over by
                        // writing the row with the new holder's values.
                        if (chk.LockTable_LastTime.AddSeconds(30) < DateTime.Now)
                        {
                            // The row's locked flag and title are already set, so only the
                            // holder's values and the time are rewritten.
                            chk.LockTable_Code = code;
                            chk.LockTable_LastTime = DateTime.Now;
                            chk.LockTable_LastUser = SharedClassStatic.USID;
                            DbMF.SubmitChanges();
                            return true;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(500);
                            // The retry runs inside this using block, so each pending attempt
                            // keeps its context open until the whole chain returns.
                            return Lock(TableName, code);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears the flag whatever code or user holds the row. If no row exists for the title, it
        /// does nothing.
        /// </summary>
        public static void Unlock(string TableName, int code)
        {
            using (AccountingDataContext.AccountingDataContextDataContext DbMF = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
            {
                var chk = DbMF.LockTables.FirstOrDefault(p => p.LockTable_Title == TableName);
                if (chk != null)
                {
                    chk.LockTable_isLocked = false;
                    DbMF.SubmitChanges();
                }
            }
        }
    }

    class SampleCode
    {
        void Sample()
        {
            // With no arguments this uses id 1, and the "as" cast yields the accounting context.
            using (AccountingDataContext.AccountingDataContextDataContext DbMF = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
            {

            }
        }
    }
}
