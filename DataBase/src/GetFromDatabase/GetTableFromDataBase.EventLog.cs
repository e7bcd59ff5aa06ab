/*
 * Reads event-log rows for display, one page at a time, with a text description built for each
 * row. GetActionUserDetailForEdit loads every customer, product and user into lists of the same
 * types the two loaders take as customerMem, productMem and userMem and pass to CreateDesc.
 * LoadEventActionUser keeps only one user's rows. LoadEventActionNoUser keeps rows of all users
 * and joins each to its user to add the user name. Both loaders count the matching rows into
 * TotalRowCount, then fetch one page ordered by event time; on an exception they log it and return
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DatabaseContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using AccountingDataContext;
using System.Data;
using System.Data.SqlClient;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        /// <summary>
        /// Returns true only when all three tables were read. On an exception it returns false, and
        /// each ref list holds either its fresh empty list or the rows already loaded before the
        /// failure.
        /// </summary>
        public bool GetActionUserDetailForEdit(ref List<Customer> _Customer, ref List<Product> _Product, ref List<User> _User)
        {
            bool res = false;
            // The lists are replaced before the query so the caller never gets null back, even
            // when the connection fails.
            _Customer = new List<Customer>();
            _Product = new List<Product>();
            _User = new List<User>();
            try
            {
                // The context is disposed when the using block ends, so each table is copied into
                // a list by ToList inside it.
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, StringKeys.Sttings.connectionString) as AccountingDataContextDataContext)
                {
                    _Customer = db.Customers.ToList();

                    _Product = db.Products.ToList();
                    _User = db.Users.ToList();
                    res = true;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, this.ToString() + "/" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return res;

        }

        public List<csEventLog> LoadEventActionUser(User user, DateTime? StartDate, DateTime? EndDate,int initialRow, int RowCount, List<Customer> customerMem, List<Product> productMem, List<User> userMem, bool? _typeAction, ref int TotalRowCount)
        {
            // Reset first so that a failed query leaves a total of zero alongside the null result.
            TotalRowCount = 0;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, StringKeys.Sttings.connectionString) as AccountingDataContextDataContext)
                {
                    int cnt = 1;
                    // _typeAction null keeps every row, true keeps rows with EventLog_Number above
                    // zero, and false keeps rows whose number is exactly zero, so negative numbers
                    // appear only for null. Only the date part of the event time is compared, so
                    // rows from any time on the EndDate day are included.
                    TotalRowCount = db.EventLogs.Where(w => w.EventLog_USID == user.Users_ID && w.EventLog_DateTime.Value.Date >= StartDate && w.EventLog_DateTime.Value.Date <= EndDate && (_typeAction == null || (_typeAction == true && w.EventLog_Number > 0) || (_typeAction == false && w.EventLog_Number == 0))).Count();
                    // The filter must stay identical to the count above, or TotalRowCount will not
                    // match the pages. The sort comes before Skip and Take, so initialRow 20 with
                    // RowCount 10 gives the 21st to 30th matching rows in time order.
                    List<EventLog> res = db.EventLogs.Where(w => w.EventLog_USID == user.Users_ID && w.EventLog_DateTime.Value.Date >= StartDate && w.EventLog_DateTime.Value.Date <= EndDate && (_typeAction == null || (_typeAction == true && w.EventLog_Number > 0) || (_typeAction == false && w.EventLog_Number == 0))).Select(e => e).OrderBy(o => o.EventLog_DateTime).Skip(initialRow).Take(RowCount).ToList();
                     List<csEventLog> vv = (from e in res
                                            select new csEventLog()
                                            {
                                                // cnt starts at 1 on every call, so row numbers
                                                // restart at 1 on each page instead of continuing
                                                // from initialRow + 1.
                                                row = cnt++,
                                                Desc = CreateDesc(e.Event.Event_Description, e.EventLog_FishID ?? (decimal)0, e.EventLog_StartDate, e.EventLog_EndDate, e.EventLog_Number, e.EventLog_EventID ?? 0,customerMem,productMem,userMem),
                                                Date = e.EventLog_DateTime.Value.Date.ToShortDateString(),
                                                Time = e.EventLog_DateTime.Value.ToShortTimeString(),
                                                Number = e.EventLog_Number,
                                                Number2 = e.EventLog_Number2,
                                                FishID = e.EventLog_FishID,
                                                EventID = e.EventLog_EventID,
                                                startDate = e.EventLog_StartDate,
                                                endDate = e.EventLog_EndDate,
                                                LongDescription = e.EventLog_Description
                                            }).ToList();
                   // The list is fully built before the return leaves the using block, so it does
                   // not depend on the disposed context.
                   return vv;
                     
                    
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, this.ToString() + "/" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            // Reached only after a logged exception; a query that succeeds with no matches returns
            // an empty list instead.
            return null;

        }

        public List<csEventLog> LoadEventActionNoUser(User user, DateTime? StartDate, DateTime? EndDate, int initialRow, int RowCount, List<Customer> customerMem, List<Product> productMem, List<User> userMem, bool?  _typeAction, ref int TotalRowCount)
        {
            TotalRowCount = 0;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, StringKeys.Sttings.connectionString) as AccountingDataContextDataContext)
                {
                    // This count has no join, so log rows whose EventLog_USID matches no user are
                    // counted here but dropped by the inner join below, and the total can exceed
                    // the rows that can actually be paged.
                    TotalRowCount = db.EventLogs.Where(w => w.EventLog_DateTime.Value.Date >= StartDate && w.EventLog_DateTime.Value.Date <= EndDate && (_typeAction == null || (_typeAction == true && w.EventLog_Number > 0) || (_typeAction == false && w.EventLog_Number == 0))).Count();

                    var res = db.EventLogs.Where(w => w.EventLog_DateTime.Value.Date >= StartDate && w.EventLog_DateTime.Value.Date <= EndDate && (_typeAction == null || (_typeAction == true && w.EventLog_Number > 0) || (_typeAction == false && w.EventLog_Number == 0))).OrderBy(o => o.EventLog_DateTime).Join(db.Users, e => e.EventLog_USID, u => u.Users_ID,
                                  (e, u) => new csEventLog()
                                  {
                                      Desc = CreateDesc(e.Event.Event_Description, e.EventLog_FishID ?? (decimal)0, e.EventLog_StartDate, e.EventLog_EndDate, e.EventLog_Number, e.EventLog_EventID ?? 0, customerMem, productMem, userMem),
                                      Date = e.EventLog_DateTime.Value.Date.ToShortDateString(),
                                      Time = e.EventLog_DateTime.Value.ToShortTimeString(),
                                      Number = e.EventLog_Number,
                                      Number2 = e.EventLog_Number2,
                                      FishID = e.EventLog_FishID,
                                      EventID = e.EventLog_EventID,
                                      startDate = e.EventLog_StartDate,
                                      endDate = e.EventLog_EndDate,
                                      userName = u.Users_UserName,
                                      LongDescription = e.EventLog_Description,


                                  }).Skip(initialRow).Take(RowCount).ToList();
                    // The second projection only numbers the rows of the page, starting at 1 for
                    // each call; every other field is copied unchanged.
                    int cnt = 1;
                    return res.Select
                        (e => new csEventLog()
                        {
                            row = cnt++,
                            Desc = e.Desc,
                            Date = e.Date,
                            Time = e.Time,
                            Number = e.Number,
                            Number2 = e.Number2,
                            FishID = e.FishID,
                            EventID = e.EventID,
                            startDate = e.startDate,
                            endDate = e.endDate,
                            userName = e.userName,
                            LongDescription = e.LongDescription,
                        }).ToList();
                        


                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, this.ToString() + "/" + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return null;

        }
    }
}
