/*
 * Answers permission questions about the logged-in user, whose ID is the static
 * SharedClassStatic.USID, for the dashboard's requests, and builds the rows of the request grid.
 * Each public method opens its own data context and reads Users, DashBoardConfigs or
 * DashboardRequesHelps. Any exception is passed to ClassExceptions.exeption, and the method then
 * returns its starting value: false, a blank config object or an empty list. The permission checks
 * share no state except USID, which each of them compares against. GetlsvPublicRequest joins
 * requests to user names and turns each StatusID into a label through TypeStatus.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System.Windows;
using SharedDLL;

namespace Design.fld_Dashboard
{
    public class PublicReuestManagement
    {
        /// <summary>
        /// کاربر را بررسی میکند که آیا مشمول گروه مدیریت است یا خیر 
        /// </summary>
        public bool IsGroupManagementForRequestedVacation(int requestUser)
        {
            // Starts false, so a missing user, a user with no group manager, or a logged exception
            // all read as not in the management group.
            bool ret = false;
            try
            {
                using (AccountingDataContextDataContext dataBase = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {


                    // Looks up the requesting user, not the logged-in one. The check below asks
                    // whether the logged-in user is that person's group manager. Example: user 5
                    // whose GroupManagementUserID is 12 gives true only when USID is 12.
                    User requestUserSearch = dataBase.Users.FirstOrDefault(y => y.Users_ID == requestUser);

                    if (requestUserSearch != null)
                    {
                        if (requestUserSearch.GroupManagementUserID == SharedClassStatic.USID && requestUserSearch.GroupManagementUserID != null)
                        {
                            ret = true;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return ret;
        }

        /// <summary>
        /// مرخصی که کاربر درخواست کرده مال خودشه یا خیر
        /// </summary>
        public bool IsMyVacation(int requestUser)
        {
            bool ret = false;
            try
            {
                using (AccountingDataContextDataContext dataBase = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // The result depends only on comparing the request's user ID with USID.
                    if (requestUser == SharedClassStatic.USID)
                        ret = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return ret;
        }

        /// <summary>
        /// کاربری که وارد شده آیا دسترسی به مدیریت مرخصی ها را دارد یا خیر
        /// </summary>
        public bool IsVacationManagement()
        {
            bool ret = false;
            try
            {
                using (AccountingDataContextDataContext dataBase = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                   // Only the first TypeID 2 config row is read. Unlike
                   // AccessUserToVerifyVacation, only its SecoundCustomerID slot counts; being the
                   // first or third approver does not make the user a manager here.
                   DashBoardConfig dashBoardConfig = dataBase.DashBoardConfigs.FirstOrDefault(y => y.TypeID == 2);

                    if (dashBoardConfig != null)
                    {
                        if (dashBoardConfig.SecoundCustomerID == SharedClassStatic.USID && dashBoardConfig.SecoundCustomerID != null)
                        {
                            ret = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return ret;
        }



        /// <summary>
        /// Turns a stored StatusID into the Persian label shown in the grid's StatusType column.
        /// The checks are separate ifs, and an ID that matches none of them leaves the empty
        /// string.
        /// </summary>
        private string TypeStatus(int StatusId)
        {
            string StatusType = ""; 
            try
            {
                if (StatusId == (int)SharedClassStatic.StatusActionType.NotConfirmed)
                    StatusType = "تایید نشده";
                if (StatusId == (int)SharedClassStatic.StatusActionType.Confirmed)
                    StatusType = "تایید شده";
                if (StatusId == (int)SharedClassStatic.StatusActionType.Definitioned)
                    StatusType = " قطعی شده ";
                if (StatusId == 3)
                    StatusType = "رد شده";
            }
            catch (Exception ex )
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return StatusType;
        }


        /// <summary>
        /// در صورتی که میخواهد درخواست مساعده خود را تین کند آیا سطح کاربر کاربری یست که بتواند آن را در یافت یا خیر
        /// </summary>
        /// <returns></returns>
        public bool AccessUserToVerifyVacation()
        {
            bool ret = false;
            try
            {
                using (AccountingDataContextDataContext dataBase = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // True when any TypeID 2 config row names the logged-in user in any of its
                    // three approval slots. Every matching row counts, not only the first.
                    if (dataBase.DashBoardConfigs.Any(X => X.TypeID == 2 && (X.FirstConfirmCustomerID == SharedClassStatic.USID || X.SecoundCustomerID == SharedClassStatic.USID ||
                         X.ThirdCustomerID==SharedClassStatic.USID)))
                    {
                        ret = true;
                        return ret;
                    }

                    return ret;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
            return ret;
        }




        /// <summary>
        /// مقدار های اکانفیکجر را میخواند
        /// </summary>
        /// <returns></returns>
        public DashBoardConfig GetDashBoardConfigType2()
        {
            // The blank object is returned only if reading fails. When the query succeeds but no
            // TypeID 2 row exists, FirstOrDefault replaces it with null, so callers must handle
            // null.
            DashBoardConfig DashBoardConfig = new DashBoardConfig();
          
            try
            {
                using (AccountingDataContextDataContext dataBase = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    DashBoardConfig = dataBase.DashBoardConfigs.Where(X => X.TypeID == 2).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
           
            return DashBoardConfig;
        }

        /// <summary>
        /// لیست درخواست های جاری (مساعده و مرخصی) برای گرید درخواست ها
        /// Live rows only (recycled history rows are left out), newest first, numbered from 1;
        /// the user names come from the Users table. An error gives an empty list.
        /// </summary>
        public List<PublicRequestModel> GetlsvPublicRequest()
        {
            List<PublicRequestModel> ret = new List<PublicRequestModel>();
            try
            {
                using (AccountingDataContextDataContext dataBase = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // The requester is an inner join, so a request whose UserID has no Users row
                    // is dropped from the grid. The confirmer, definer, rejecter and group manager
                    // are left joins through DefaultIfEmpty, so a step not yet taken gives a null
                    // name rather than losing the row. Each name is the first name, a space, then
                    // the family name.
                    var rows = (from request in dataBase.DashboardRequesHelps
                                where request.Recycle != true
                                join user in dataBase.Users on request.UserID equals user.Users_ID
                                join confirm in dataBase.Users on request.ConfirmUserID equals confirm.Users_ID into confirms
                                from confirm in confirms.DefaultIfEmpty()
                                join definite in dataBase.Users on request.DefiniteUserID equals definite.Users_ID into definites
                                from definite in definites.DefaultIfEmpty()
                                join failed in dataBase.Users on request.FailedVerifiedUserID equals failed.Users_ID into faileds
                                from failed in faileds.DefaultIfEmpty()
                                join manager in dataBase.Users on request.GroupManagementID equals manager.Users_ID into managers
                                from manager in managers.DefaultIfEmpty()
                                orderby request.CreateDate descending
                                select new
                                {
                                    request,
                                    FullNameUser = user.Users_Name + " " + user.Users_Family,
                                    ConfirmFullName = confirm == null ? null : confirm.Users_Name + " " + confirm.Users_Family,
                                    DefiniteFullName = definite == null ? null : definite.Users_Name + " " + definite.Users_Family,
                                    FailedVerified = failed == null ? null : failed.Users_Name + " " + failed.Users_Family,
                                    GroupManagementFullName = manager == null ? null : manager.Users_Name + " " + manager.Users_Family
                                }).ToList();

                    // Numbering runs after ToList in the sorted order, so the newest request gets
                    // Row 1, the next gets 2, and so on.
                    int row = 0;
                    foreach (var item in rows)
                    {
                        row++;
                        ret.Add(new PublicRequestModel
                        {
                            RequestHelpId = item.request.DashboardRequesHelpID,
                            RequestCode = item.request.RequestCode,
                            Row = row,
                            RequestUserId = item.request.UserID,
                            // TypeID 1 is a salary-advance request, 2 a leave request.
                            TypeRequest = item.request.TypeID == 1 ? "مساعده" : item.request.TypeID == 2 ? "مرخصی" : "",
                            Amount = item.request.Amount,
                            AcceptAmount = item.request.AcceptAmount,
                            Description = item.request.Description,
                            StatusType = TypeStatus(item.request.StatusID),
                            FullNameUser = item.FullNameUser,
                            ConfirmFullName = item.ConfirmFullName,
                            DefiniteFullName = item.DefiniteFullName,
                            FailedVerified = item.FailedVerified,
                            GroupManagementFullName = item.GroupManagementFullName,
                            ConfirmDate = item.request.ConfirmDate,
                            DefiniteDate = item.request.DefiniteDate,
                            GroupManagementConfirmDate = item.request.GroupManagementConfirmDate,
                            CreateDate = item.request.CreateDate,
                            FailedVerifiedDate = item.request.FailedVerifiedDate,
                            TypeID = item.request.TypeID,
                            StatusID = item.request.StatusID
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return ret;
        }
    
    }
}
