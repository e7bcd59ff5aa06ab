/*
 * Loads reminder records from the accounting database and turns them into csReminder rows for
 * display or for a periodic check. GetReminderLoad builds a list filtered by date range, by
 * visibility and by one of three selection modes. GetReminderLoadDetail fetches one header and its
 * group, and GetReminderStatus reports the read flag for SharedClassStatic.USID. GetReminderTimer
 * gathers reminders due now from TypeSend values 1, 2 and 3 and then filters them by group, while
 * GetReminderTimerSp gets its list from the stored procedure sp_ReminderForUser. Every method
 * opens a data context in a using block, hands any exception to ClassExceptions.exeption and then
 * returns null.
 */
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Reminder;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// Holds no fields, so each call reads current database rows and depends only on its arguments,
    /// SharedClassStatic.USID and the clock.
    /// </summary>
    public class GetReminder
    {
        /// <summary>
        /// A null firstdate or lastdate drops that side of the FromDate range, so passing both null
        /// keeps every non-recycled header. IsSelectType picks which rows are kept and which
        /// columns are filled.
        /// </summary>
        public List<csReminder> GetReminderLoad(DateTime? firstdate, DateTime? lastdate, int IsSelectType)
        {
            try
            {
                // The context is disposed when this block ends, so every query that reads Db is
                // materialised with ToList before the return.
                using (AccountingDataContext.AccountingDataContextDataContext Db = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Row is incremented inside the projection, before OrderBy runs. Example: if a
                    // header dated later is projected first, it gets row 1 but is listed second.
                    int Row = 1;
                    List<csReminder> newListReminder = new List<csReminder>();
                    // These lists are replaced in one of the two branches below; the detail list
                    // feeds modes 1 and 2 only.
                    List<AccountingDataContext.ReminderHeader> lstReminderHeaderDB = new List<AccountingDataContext.ReminderHeader>();
                    List<AccountingDataContext.ReminderDetail> lstReminderDetailDB = new List<AccountingDataContext.ReminderDetail>();
                    // GroupID is null when no non-recycled user matches or the user has no group.
                    // Then only headers with a null ReminderHeader_GroupUser pass the group test
                    // in the else branch.
                    var GroupID = Db.Users.Where(w => w.Users_ID == SharedClassStatic.USID && (w.Users_Recycle == null || w.Users_Recycle == false)).Select(w => w.Users_GroupID).FirstOrDefault();
                    // A USID of 1 sees headers for every user and group. Any other value sees only
                    // headers whose user is USID or null and whose group is GroupID or null.
                    if (SharedClassStatic.USID == 1)
                    {
                        lstReminderHeaderDB = Db.ReminderHeaders.ToList();
                        // A Recycled value of false or null counts as not recycled, here and in
                        // every other query in this class.
                        lstReminderHeaderDB = Db.ReminderHeaders.Where(w => (w.ReminderHeader_FromDate >= firstdate || firstdate == null) && 
                                                                            (w.ReminderHeader_FromDate <= lastdate || lastdate == null) &&
                                                                             (w.Recycled == false || w.Recycled == null))
                                                                       .ToList();
                        // Detail rows of every user are loaded in this branch, so in mode 1 a
                        // detail written by any user marks the header as reviewed.
                        lstReminderDetailDB = Db.ReminderDetails.ToList();
                    }
                    else
                    {
                        lstReminderHeaderDB = Db.ReminderHeaders.Where(w => (w.ReminderHeader_FromDate >= firstdate || firstdate == null) && 
                                                                            (w.ReminderHeader_FromDate <= lastdate || lastdate == null) &&
                                                                            (w.ReminderHeader_User == SharedClassStatic.USID || w.ReminderHeader_User == null) &&
                                                                            (w.ReminderHeader_GroupUser == GroupID || w.ReminderHeader_GroupUser == null) && 
                                                                            (w.Recycled == false || w.Recycled == null))
                                                                       .ToList();
                        // Only this user's detail rows are kept, so in modes 1 and 2 only a detail
                        // from SharedClassStatic.USID counts.
                        lstReminderDetailDB = Db.ReminderDetails.Where(w => w.ReminderDetail_USID == SharedClassStatic.USID).ToList();
                    }
                    // Only mode 1 fills ReminderHeader_User; modes 2 and 3 leave it unset.
                    if (IsSelectType == 1)
                    {
                        // Mode 1: viss is the first detail row for the header, whatever its IsRead
                        // value, so any detail at all gives the reviewed label. The left joins to
                        // UsersGroups and Users keep headers that have no matching group or user
                        // and put empty names for them.
                        newListReminder = (from dr in lstReminderHeaderDB
                                               join rimd in lstReminderDetailDB on dr.ID equals rimd.ReminderDetail_HeaderID into newremind
                                               let viss = newremind.FirstOrDefault()
                                               join vis in Db.UsersGroups on dr.ReminderHeader_GroupUser equals vis.UsersGroup_ID into newvis
                                               from visgroup in newvis.DefaultIfEmpty()
                                               join visuser in Db.Users on dr.ReminderHeader_User equals visuser.Users_ID into newvisuser
                                               from guser in newvisuser.DefaultIfEmpty()
                                               select new csReminder()
                                               {
                                                   // A null CustomerID is reported as 0.
                                                   row = Row++,
                                                   ReminderHeader_ID = dr.ID,
                                                   ReminderHeader_Customer = dr.ReminderHeader_Customer,
                                                   ReminderHeader_CustomerID = dr.ReminderHeader_CustomerID ?? 0,
                                                   ReminderHeader_Description = dr.ReminderHeader_Description,
                                                   ReminderHeader_FromDate = dr.ReminderHeader_FromDate,
                                                   ReminderHeader_User = guser != null ? guser.Users_UserName : "",
                                                   ReminderHeader_GroupUser = visgroup != null ? visgroup.UsersGroup_Name : "",
                                                   StatusReminde = viss != null ? "بررسی شده" : "بررسی نشده",

                                               }).OrderBy(w => w.ReminderHeader_FromDate).ToList();
                    }
                    else if (IsSelectType == 2)
                    {
                        // بررسی نشده توسط خودم
                        newListReminder = (from dr in lstReminderHeaderDB.ToList().Where(a => lstReminderDetailDB.Any(b => b.ReminderDetail_HeaderID == a.ID && b.ReminderDetail_USID == SharedClassStatic.USID) == false)
                                               join vis in Db.UsersGroups on dr.ReminderHeader_GroupUser equals vis.UsersGroup_ID into newvis
                                               from visgroup in newvis.DefaultIfEmpty()
                                               where dr.USID == SharedClassStatic.USID
                                               select new csReminder()
                                               {
                                                   // Mode 2 keeps headers whose USID field equals
                                                   // SharedClassStatic.USID and that have no detail row
                                                   // from that user, read or not. Example: when USID is
                                                   // 1, a header with a read detail from another user
                                                   // still appears here, because the Any test also
                                                   // matches ReminderDetail_USID.
                                                   row = Row++,
                                                   ReminderHeader_ID = dr.ID,
                                                   ReminderHeader_Customer = dr.ReminderHeader_Customer,
                                                   ReminderHeader_CustomerID = dr.ReminderHeader_CustomerID ?? 0,
                                                   ReminderHeader_Description = dr.ReminderHeader_Description,
                                                   ReminderHeader_FromDate = dr.ReminderHeader_FromDate,
                                                   ReminderHeader_GroupUser = visgroup != null ? visgroup.UsersGroup_Name : "",
                                                   StatusReminde = "بررسی نشده",

                                               }).OrderBy(w => w.ReminderHeader_FromDate).ToList();

                    }
                    else if (IsSelectType == 3)
                    {
                        // بررسی شده توست خودم
                        newListReminder = (from dr in lstReminderHeaderDB
                                               join rimd in Db.ReminderDetails.Where(w => w.ReminderDetail_IsRead == true && w.ReminderDetail_USID == SharedClassStatic.USID) on dr.ID equals rimd.ReminderDetail_HeaderID into newremind
                                               from viss in newremind
                                               join vis in Db.UsersGroups on dr.ReminderHeader_GroupUser equals vis.UsersGroup_ID into newvis
                                               from visgroup in newvis.DefaultIfEmpty()
                                               where dr.USID == SharedClassStatic.USID
                                               select new csReminder()
                                               {
                                                   // Mode 3 uses an inner join with this user's
                                                   // IsRead-true details taken straight from Db, so a
                                                   // header appears once per matching detail. The
                                                   // status test therefore always gives the reviewed
                                                   // label.
                                                   row = Row++,
                                                   ReminderHeader_ID = dr.ID,
                                                   ReminderHeader_Customer = dr.ReminderHeader_Customer,
                                                   ReminderHeader_CustomerID = dr.ReminderHeader_CustomerID ?? 0,
                                                   ReminderHeader_Description = dr.ReminderHeader_Description,
                                                   ReminderHeader_FromDate = dr.ReminderHeader_FromDate,
                                                   ReminderHeader_GroupUser = visgroup != null ? visgroup.UsersGroup_Name : "",
                                                   StatusReminde = viss.ReminderDetail_IsRead == true ? "بررسی شده" : "بررسی نشده",
                                               }).OrderBy(w => w.ReminderHeader_FromDate).ToList();
                    }
                    // When IsSelectType is not 1, 2 or 3, the empty list created above is
                    // returned.
                    return newListReminder;
                }
            }
            catch (Exception ex)
            {
                // Success always returns a list, so a null result marks an exception.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Returns the non-recycled header with ID reminderid, or null if there is none.
        /// GroupUserID is set before the try, so it has a value on every path.
        /// </summary>
        public AccountingDataContext.ReminderHeader GetReminderLoadDetail(int reminderid,out int GroupUserID)
        {
            GroupUserID = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Db = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.ReminderHeader lstReminderHeaderDB = Db.ReminderHeaders.Where(w => w.ID == reminderid && (w.Recycled == false || w.Recycled == null)).FirstOrDefault();
                    if (lstReminderHeaderDB != null && lstReminderHeaderDB.ReminderHeader_GroupUser != null)
                    {
                        // The ID is read back from UsersGroups and not copied from the header. A
                        // header that points at a group missing from UsersGroups therefore leaves
                        // GroupUserID at 0, which is FirstOrDefault's value for int.
                        GroupUserID = Db.UsersGroups.Where(w => w.UsersGroup_ID == lstReminderHeaderDB.ReminderHeader_GroupUser).Select(w => w.UsersGroup_ID).FirstOrDefault();
                    }
                    return lstReminderHeaderDB;
                }
            }
            catch (Exception ex)
            {
                // On failure the return is null and GroupUserID stays 0.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Builds one combined list from three queries plus a weekday check, then keeps an item
        /// only if it passes the group filter at the end. The result has no row numbers.
        /// </summary>
        public List<csReminder> GetReminderTimer()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Db = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // This lookup has no Recycled filter, unlike the one in GetReminderLoad.
                    int? userGroup_ID = Db.Users.Where(w => w.Users_ID == SharedClassStatic.USID).FirstOrDefault().Users_GroupID;
                    List<csReminder> Reminder = new List<csReminder>();
                    DateTime dateTimeNow = DateTime.Now;
                    DateTime StartDate = DateTime.Now;
                    // These bounds, 00:00:00 and 23:59:59 of the current date, select detail rows
                    // logged today for the TypeSend 2 check.
                    DateTime StartDatedaily = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, 0, 0, 0);
                    DateTime EndDatedaily = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, 23, 59, 59);
                    DateTime dsate = new DateTime(dateTimeNow.Year, dateTimeNow.Month, dateTimeNow.Day, 23, 59, 59);
                    List<csReminder> lstReminderOneClick = new List<csReminder>();                    
                    // TypeSend 1: headers that started at or before now and are addressed to this
                    // user or to the user's group. Headers are materialised first, so the left
                    // join runs in memory against detail rows of every user. A header with no
                    // matching detail still yields one row, and a header with two matching details
                    // yields two.
                    lstReminderOneClick = (from r in Db.ReminderHeaders.Where(w => StartDate >= w.ReminderHeader_FromDate &&
                                               w.ReminderHeader_TypeSend == 1
                                               && (w.Recycled == false || w.Recycled == null) &&
                                               (w.ReminderHeader_User == SharedClassStatic.USID || w.ReminderHeader_GroupUser == userGroup_ID)).ToList()
                                           join d in Db.ReminderDetails.Where(w => w.ReminderDetail_IsRead != true)
                                               on r.ID equals d.ReminderDetail_HeaderID into newvis
                                           from vis in newvis.DefaultIfEmpty()
                                           select new csReminder()
                                           {
                                               // Nullable IDs become strings, and a null becomes an
                                               // empty string, which the group filter at the end
                                               // reads as no group. Example: group 4 becomes "4".
                                               ReminderHeader_Customer = r.ReminderHeader_Customer,
                                               ReminderHeader_CustomerID = r.ReminderHeader_CustomerID ?? 0,
                                               ReminderHeader_Description = r.ReminderHeader_Description,
                                               ReminderHeader_FromDate = r.ReminderHeader_FromDate,
                                               ReminderHeader_GroupUser = r.ReminderHeader_GroupUser.ToString(),
                                               ReminderHeader_ID = r.ID,
                                               ReminderHeader_User = r.ReminderHeader_User.ToString()
                                           }).ToList();

                    // TypeSend 2: headers whose window from FromDate to ToDate contains now and
                    // whose user is this user or null; group is not checked here. A header is
                    // dropped once any user has a detail row dated within today's bounds. It
                    // yields at most one row because the joined details are only tested with Any.
                    List<csReminder> lstReminderDailly = (from r in Db.ReminderHeaders.Where(w => (StartDate >= w.ReminderHeader_FromDate) && 
                                                                                                            w.ReminderHeader_TypeSend == 2 && w.ReminderHeader_ToDate >= StartDate &&                                                   
                                                                                                            (w.Recycled == false || w.Recycled == null) &&
                                                                                                            (w.ReminderHeader_User == SharedClassStatic.USID || w.ReminderHeader_User == null)
                                                                                                            ).ToList()
                                                          join d in Db.ReminderDetails.Where(w => w.ReminderDetail_Date >= StartDatedaily && w.ReminderDetail_Date <= EndDatedaily) 
                                                                                                     on r.ID equals d.ReminderDetail_HeaderID into newvis
                                                          where !newvis.Any()
                                                          select new csReminder()
                                                          {
                                                              ReminderHeader_Customer = r.ReminderHeader_Customer,
                                                              ReminderHeader_CustomerID = r.ReminderHeader_CustomerID ?? 0,
                                                              ReminderHeader_Description = r.ReminderHeader_Description,
                                                              ReminderHeader_FromDate = r.ReminderHeader_FromDate,
                                                              ReminderHeader_GroupUser = r.ReminderHeader_GroupUser.ToString(),
                                                              ReminderHeader_ID = r.ID,
                                                              ReminderHeader_User = r.ReminderHeader_User.ToString(),
                                                          }).ToList();

                    // TypeSend 3: the same window and user test, with no detail join here. A null
                    // LoopNumOfDay becomes 0 for the weekday check below.
                    List<csReminder> lstReminderLoop = (from a in Db.ReminderHeaders.Where(w => (StartDate >= w.ReminderHeader_FromDate) &&
                                                                                                      w.ReminderHeader_TypeSend == 3 && w.ReminderHeader_ToDate >= StartDate
                                                                                                     && (w.Recycled == false || w.Recycled == null) &&
                                                                                                        (w.ReminderHeader_User == SharedClassStatic.USID || w.ReminderHeader_User == null)
                                                                                                     ).ToList()
                                                        select new csReminder()
                                                        {
                                                            ReminderHeader_Customer = a.ReminderHeader_Customer,
                                                            ReminderHeader_CustomerID = a.ReminderHeader_CustomerID ?? 0,
                                                            ReminderHeader_Description = a.ReminderHeader_Description,
                                                            ReminderHeader_FromDate = a.ReminderHeader_FromDate,
                                                            ReminderHeader_GroupUser = a.ReminderHeader_GroupUser.ToString(),
                                                            ReminderHeader_ID = a.ID,
                                                            ReminderHeader_LoopNumOfDay = a.ReminderHeader_LoopNumOfDay ?? 0,
                                                            ReminderHeader_User = a.ReminderHeader_User.ToString(),
                                                        }).ToList();

                    foreach (csReminder item in lstReminderLoop)
                    {
                        // A weekly reminder is added only when it has no detail row dated today.
                        // Any detail from today keeps it out of the result.
                        List<AccountingDataContext.ReminderDetail> lstDetail = Db.ReminderDetails.Where(w => w.ReminderDetail_Date.Value.Date == DateTime.Now.Date && w.ReminderDetail_HeaderID == item.ReminderHeader_ID).ToList();
                        if (lstDetail.Count == 0)
                        {
                            // DayOfWeek as an int counts Sunday as 0 through Saturday as 6.
                            // Example: on a Tuesday only headers with LoopNumOfDay 2 are added,
                            // and a null LoopNumOfDay, stored as 0, matches on Sundays.
                            if ((int)DateTime.Now.DayOfWeek == item.ReminderHeader_LoopNumOfDay)
                            {
                                // lstReminderOneClick also serves as the combined list, so the
                                // TypeSend 3 items follow the TypeSend 1 items.
                                lstReminderOneClick.Add(item);
                            }
                        }
                    }
                    // TypeSend 2 items go last, so the final order is TypeSend 1, then 3, then 2.
                    lstReminderOneClick.AddRange(lstReminderDailly);
                    if (lstReminderOneClick != null)
                    {
                        foreach (csReminder item in lstReminderOneClick)
                        {
                            // For USID 1 every item is kept as long as a user row with that ID
                            // exists, whatever its group.
                            if (SharedClassStatic.USID == 1)
                            {
                                AccountingDataContext.User user = Db.Users.Where(w => w.Users_ID == SharedClassStatic.USID).FirstOrDefault();
                                if (user != null)
                                {
                                    Reminder.Add(item);
                                }
                            }
                            else if (!string.IsNullOrEmpty(item.ReminderHeader_GroupUser))
                            {
                                // Otherwise an item with a group string is kept only when this
                                // user's Users_GroupID, as a string, equals it. Example: an item
                                // addressed to this user with group "4" is dropped when the user
                                // is in group 7.
                                AccountingDataContext.User pr = Db.Users.Where(w => w.Users_GroupID.ToString() == item.ReminderHeader_GroupUser && w.Users_ID == SharedClassStatic.USID).FirstOrDefault();
                                if (pr != null)
                                {
                                    Reminder.Add(item);
                                }
                            }
                            else
                            {
                                // An item with an empty group string is kept without any further
                                // test.
                                Reminder.Add(item);
                            }
                        }
                    }
                    // Items keep the combined order, and row is never set for them.
                    return Reminder;
                }
            }
            catch (Exception ex)
            {
                // A null return marks an exception; success returns a list, which may be empty.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Passes SharedClassStatic.USID, today's start and end bounds and the current time to
        /// sp_ReminderForUser on SharedClassStatic.asan_dbAsan7_Shared. It then numbers the
        /// returned rows.
        /// </summary>
        public List<csReminder> GetReminderTimerSp()
        {
            try
            {
                using (new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<csReminder> lstReminderOneClick = new List<csReminder>();
                    int StartRow = 1;
                    DateTime StartDate = DateTime.Now;
                    DateTime StartDatedaily = DateTime.Now;
                    // The bounds are 00:00:00 and 23:59:59 of the current date, as in
                    // GetReminderTimer.
                    DateTime StartDatedailyFull = new DateTime(StartDatedaily.Year, StartDatedaily.Month, StartDatedaily.Day, 0, 0, 0);
                    DateTime EndDatedailyFull = new DateTime(StartDatedaily.Year, StartDatedaily.Month, StartDatedaily.Day, 23, 59, 59);
                    // Nothing is sorted after the projection, so row runs 1, 2, 3 in the order the
                    // procedure returns rows. Null group and user IDs become empty strings.
                    lstReminderOneClick = SharedClassStatic.asan_dbAsan7_Shared.sp_ReminderForUser(SharedClassStatic.USID, StartDatedailyFull, EndDatedailyFull, StartDate)
                                                   .Select(d => new csReminder()
                                                   {
                                                       row = StartRow++,
                                                       ReminderHeader_Customer = d.ReminderHeader_Customer,
                                                       ReminderHeader_CustomerID = d.ReminderHeader_CustomerID ?? 0,
                                                       ReminderHeader_Description = d.ReminderHeader_Description,
                                                       ReminderHeader_FromDate = d.ReminderHeader_FromDate,
                                                       ReminderHeader_GroupUser = d.ReminderHeader_GroupUser.ToString(),
                                                       ReminderHeader_ID = d.ID,
                                                       ReminderHeader_LoopNumOfDay = d.ReminderHeader_LoopNumOfDay ?? 0,
                                                       ReminderHeader_User = d.ReminderHeader_User.ToString(),
                                                   }).ToList();
                    return lstReminderOneClick;
                }
            }
            catch (Exception ex)
            {
                // On any exception the caller receives null instead of a list.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Returns the reviewed label only when the first detail for reminderid from
        /// SharedClassStatic.USID has IsRead true. No row, a null IsRead or false all give the
        /// not-reviewed label.
        /// </summary>
        public string GetReminderStatus(int reminderid) // بررسی شده - بررسی نشده توسط خودم
        {
            try
            {
                string Status = "";
                using (AccountingDataContext.AccountingDataContextDataContext Db = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // FirstOrDefault yields null when no detail row matches, and the test below
                    // treats that the same as false.
                    bool? statusdb = Db.ReminderDetails.Where(w => w.ReminderDetail_HeaderID == reminderid && w.ReminderDetail_USID == SharedClassStatic.USID).Select(w => w.ReminderDetail_IsRead).FirstOrDefault();
                    if (statusdb == true) Status = "بررسی شده"; else Status = "بررسی نشده";
                    return Status;

                }
            }
            catch (Exception ex)
            {
                // Errors return null, which neither status label uses, so callers can tell failure
                // apart from a status.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
    }
}
