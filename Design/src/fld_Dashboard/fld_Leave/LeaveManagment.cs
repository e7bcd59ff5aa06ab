/*
 * Reads and writes leave requests held as DashboardRequesHelp rows, and looks up user, group and
 * dashboard settings around them. Each method opens its own data context through
 * GetContaxt().GetContaxta(1, ""), runs one query or save, and disposes it, so calls share no
 * state beyond the Lang translator and the static current user id SharedClassStatic.USID.
 * Exceptions are handed to ClassExceptions.exeption and swallowed, so callers get a default value
 * (empty model, null, false or 0) instead of an error. A status change never edits a request in
 * place: UpdateAndSaveDashboardRequestHelp marks the current row recycled and inserts a copy
 * carrying the new status.
 */
using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.fld_Dashboard.fld_Leave
{
    public class LeaveManagment
    {
        /// <summary>
        /// Translator used to build the title and text of the message box shown after an insert.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();


        /// <summary>
        /// Returns the leave request with the given id plus its user's name; an empty LeaveModel
        /// comes back when ObjectID is null or the query throws, and null when no row matches,
        /// because FirstOrDefault replaces the initial instance.
        /// </summary>
        public LeaveModel LoadLeave(long? ObjectID)
        {
            LeaveModel _resualt = new LeaveModel();
            try
            {
                if (ObjectID!=null)
                {

                    // The inner join with Users means a request whose UserID matches no user also
                    // yields null.
                    using (AccountingDataContextDataContext MyContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        //---------استعلام داده
                        _resualt = (from RequestHelp in MyContext.DashboardRequesHelps
                                    join User in MyContext.Users on RequestHelp.UserID equals User.Users_ID
                                    where RequestHelp.DashboardRequesHelpID == ObjectID
                                    select new LeaveModel
                                    {
                                       UserName = User.Users_Name,
                                       UserFamily = User.Users_Family,
                                       CreateDate = RequestHelp.CreateDate,

                                       DayCount = RequestHelp.LeaveDayCount,
                                       EndDate = RequestHelp.LeaveEndDate,
                                       StartHour = RequestHelp.LeaveStartHour,
                                       EndHour = RequestHelp.LeaveEndHour,
                                       Description = RequestHelp.Description,
                                       UserID = RequestHelp.UserID,
                                       TypeID = RequestHelp.TypeID,
                                       StartDate = RequestHelp.LeaveStartDate,
                                       LeaveTypeID = RequestHelp.LeaveType

                                    }).FirstOrDefault();

                    }
                }
            }
            catch (Exception EX)
            {
                ClassExceptions.exeption(EX, "");
            }
            return _resualt;
        }


        //ثبت درخواست مرخصی
        public void InsertDashboardRequestHelp(AccountingDataContext.DashboardRequesHelp newRequestHelp)
        {
            try
            {
                // A null request is ignored silently, with no save and no message.
                if (newRequestHelp != null)
                {
                    using (AccountingDataContextDataContext MyContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        //----------درج درخواست مرخصی
                        MyContext.DashboardRequesHelps.InsertOnSubmit(newRequestHelp);
                        // If the save throws, control jumps to the catch and the message box below
                        // is skipped, so it appears only after a successful insert.
                        MyContext.SubmitChanges();


                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "مرخصی ثبت گردید."), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);

                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        //بازگرداندن اسم کاربر جاری
        public LeaveModel GetUserName()
        {
            try
            {
                using (AccountingDataContextDataContext MyContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Reads the current user's name and group name; the inner join with
                    // UsersGroups means a user without a matching group gives null, as does an
                    // unknown id.
                    return (from User in MyContext.Users
                            join Group in MyContext.UsersGroups on User.Users_GroupID equals Group.UsersGroup_ID
                            where User.Users_ID == SharedClassStatic.USID
                            select new LeaveModel
                            {
                                UserName = User.Users_Name,
                                UserFamily = User.Users_Family,
                                GroupName = Group.UsersGroup_Name,

                            }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only when an exception was caught; a query that finds nothing returns null
            // from inside the using block instead.
            return new LeaveModel();
        }
        //بازگرداندن نام گروه بر اساس UserID
        public LeaveModel GetGroupName(int UserIDRequest)
        {
            try
            {
                using (AccountingDataContextDataContext MyContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Same join as GetUserName but for an explicit user id, and only GroupName is
                    // filled.
                    return (from User in MyContext.Users
                            join Group in MyContext.UsersGroups on User.Users_GroupID equals Group.UsersGroup_ID
                            where User.Users_ID == UserIDRequest
                            select new LeaveModel
                            {

                                GroupName = Group.UsersGroup_Name,

                            }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return new LeaveModel();
        }
        //بازگرداندن کانفیگ داشبورد
        public AccountingDataContext.DashBoardConfig LoadConfig()
        {
            AccountingDataContext.DashBoardConfig _Resualt = new AccountingDataContext.DashBoardConfig();
            try
            {
                using (AccountingDataContextDataContext MyContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // FirstOrDefault overwrites the pre-created instance, so null is returned when
                    // no row has TypeID 2; the new DashBoardConfig survives only if the context
                    // creation or this query throws.
                    _Resualt = MyContext.DashBoardConfigs.Where(X => X.TypeID == 2).FirstOrDefault();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _Resualt;
        }
        //بروزرسانی و ارجاع درخواست در داشبورد بر اساس ID درخواست
        public bool UpdateAndSaveDashboardRequestHelp(long? RequestHelpID, int StatusID)
        {
            try
            {
                using (AccountingDataContextDataContext MyContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    //جوداکردن درخواست با استفاده از شماره آن
                    DashboardRequesHelp _EditRequestHelp = MyContext.DashboardRequesHelps.Where(X => X.DashboardRequesHelpID == RequestHelpID).SingleOrDefault();
                    //برگشت زدن رکورد قبلی
                    

                    DashboardRequesHelp ed = _EditRequestHelp;

                    // ed and _EditRequestHelp are the same tracked object, so these recycle fields
                    // and the status stamps below land on the old row, while the copy inserted
                    // below starts with Recycle, RecycleDate and RecycleUserID null.
                    _EditRequestHelp.Recycle = true;
                    _EditRequestHelp.RecycleUserID = SharedClassStatic.USID;
                    _EditRequestHelp.RecycleDate = DateTime.Now;

                    //ثبت درخواست جدید
                    AccountingDataContext.DashboardRequesHelp _NewdashboardRequesHelp = new AccountingDataContext.DashboardRequesHelp()
                    {
                        Amount = ed.Amount,
                        CreateDate = ed.CreateDate,
                        Description = ed.Description,
                        GroupManagementConfirmDate = ed.GroupManagementConfirmDate,
                        GroupManagementID = ed.GroupManagementID,
                        Recycle = null,
                        RecycleDate = null,
                        RecycleUserID = null,
                        UserID = ed.UserID,
                        StatusID = StatusID,
                        TypeID = ed.TypeID,
                        RequestCode = ed.RequestCode,
                        LeaveDayCount = ed.LeaveDayCount,
                        LeaveStartDate = ed.LeaveStartDate,
                        LeaveEndDate = ed.LeaveEndDate,
                        LeaveStartHour = ed.LeaveStartHour,
                        LeaveEndHour = ed.LeaveEndHour,
                        LeaveType = ed.LeaveType

                    };
                    // StatusID 1, 2 and 4 each stamp a different pair of date and user fields on
                    // the old row with the current time and SharedClassStatic.USID; any other
                    // value stamps nothing there but is still stored on the new row.
                    if (StatusID == 1)
                    {
                        ed.ConfirmDate = DateTime.Now;
                        ed.ConfirmUserID = SharedClassStatic.USID;
                    }
                    if (StatusID == 2)
                    {
                        ed.DefiniteDate = DateTime.Now;
                        ed.DefiniteUserID = SharedClassStatic.USID;
                    }
                    if (StatusID == 4)
                    {
                        ed.FailedVerifiedDate = DateTime.Now;
                        ed.FailedVerifiedUserID = SharedClassStatic.USID;
                    }
                    //افزودن درخواست به ساختار داده داشبورد
                    MyContext.DashboardRequesHelps.InsertOnSubmit(_NewdashboardRequesHelp);
                    // This single SubmitChanges writes both the edits to the tracked old row and
                    // the insert of the copy.
                    MyContext.SubmitChanges();
                    return true;


                }


            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the save is logged here and false is returned,
                // so true means the submit completed.
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }


        /// <summary>
        /// Returns the next request code as the largest stored RequestCode plus one; for example
        /// stored codes 3, 8 and 5 give 9, an empty table gives 1, and 0 comes back only when the
        /// query throws.
        /// </summary>
        public long CreateRequestVacationCode() {

            long code = 0;
            try
            {
                using (AccountingDataContextDataContext MyContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // The Count check keeps Max from running over an empty table.
                    if (MyContext.DashboardRequesHelps.Count() > 0) code = MyContext.DashboardRequesHelps.Max(k => k.RequestCode) + 1;
                    else code = 1;

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return code;
        }
    }
}
