/*
 * Creates salary-advance requests (TypeID 1) in DashboardRequesHelps and moves them through
 * approval. InsertRequestMoney adds a request with a code taken from CreateRequestMoneyCode.
 * ResultRequestMoney does not change the live row's status; it inserts a new row with the same
 * RequestCode and the new status and flags the old row as Recycle, so each code keeps one live row
 * plus a history. AccessUserRequsetMoney ranks the logged-in user's relation to a request, and
 * GetReqestMoney reads one row for display. Each method opens its own data context and logs any
 * exception through ClassExceptions.exeption before returning its default.
 */
using AccountingDataContext;
using System;
using System.Linq;


namespace Design.fld_Dashboard
{
    public class RequestMoneyManagement
    {
        /// <summary>
        /// Builds the logged-in user's display name as the first name, a space, then the family
        /// name.
        /// </summary>
        public string GetFullNameRequestMoney()
        {
            string user = string.Empty;
            try
            {

                using (AccountingDataContextDataContext dataBase = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // If no Users row matches USID, FirstOrDefault returns null and the member
                    // access throws. The exception is logged and the method returns string.Empty,
                    // because user is assigned only after the whole expression succeeds.
                    user = dataBase.Users.FirstOrDefault(k => k.Users_ID == SharedDLL.SharedClassStatic.USID).Users_Name + " " + dataBase.Users.FirstOrDefault(k => k.Users_ID == SharedDLL.SharedClassStatic.USID).Users_Family;
                    return user;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
            return user;
        }

        /// <summary>
        /// Adds a new salary-advance request for the logged-in user with StatusID 0 and TypeID 1.
        /// </summary>
        public long InsertRequestMoney(RequestMoneyModel Model)
        {
            // Returns the new request's code, or 0 when the insert did not run or failed.
            long ret = 0;
            try
            {

                using (AccountingDataContextDataContext dataBase = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    if (Model != null)
                    {
                        // CreateRequestMoneyCode runs while this object is built and opens its own
                        // context, so the code is read from the table before this row is
                        // submitted.
                        DashboardRequesHelp RequestMoney = new DashboardRequesHelp()
                        {
                            Amount = Model.Amount,
                            StatusID = 0,
                            CreateDate = DateTime.Now,
                            Description = Model.Description,
                            TypeID = 1,
                            UserID = SharedDLL.SharedClassStatic.USID,
                            RequestCode=CreateRequestMoneyCode()

                        };

                        dataBase.DashboardRequesHelps.InsertOnSubmit(RequestMoney);
                        dataBase.SubmitChanges();
                        // RequestCode is set on the client side, so its value is at hand right
                        // after SubmitChanges without another read.
                        ret = RequestMoney.RequestCode;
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
        /// Ranks the logged-in user's relation to a request made by RequestUserID. It returns 1 for
        /// the requester, -1 when a TypeID 1 config row has RequestUserID as its SecoundCustomerID,
        /// 2 for the first approver in the TypeID 1 config, 3 for the second approver, and -2
        /// otherwise or after a logged error. The checks run in that order and the first hit
        /// returns.
        /// </summary>
        public int AccessUserRequsetMoney(int RequestUserID)
        {
            int result = -2;
            try
            {
                using (AccountingDataContextDataContext dataBase = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    if (RequestUserID == SharedDLL.SharedClassStatic.USID)
                    {//کاربر سازنده درخواست میتواند پیگیری کند
                        result = 1;
                        return result;
                    }
                    // Unlike the checks after it, this one compares the config with the
                    // requester's ID rather than USID. The result therefore depends on who made
                    // the request: a request by the configured second approver gives -1 to any
                    // other viewer.
                    if (dataBase.DashBoardConfigs.FirstOrDefault(k => k.TypeID == 1 && k.SecoundCustomerID == RequestUserID) != null)
                    {//کاربرای گروه مدیریت مشخصات کاربران خود را میتوانند مشاهده کنند
                        result = -1;
                        return result;
                    }
                    // Only the first TypeID 1 config row is consulted for the approver levels.
                    // When no such row exists, both checks are skipped and the result stays -2.
                    if (dataBase.DashBoardConfigs.FirstOrDefault(k => k.TypeID == 1) != null)
                    {
                        if (SharedDLL.SharedClassStatic.USID == dataBase.DashBoardConfigs.FirstOrDefault(k => k.TypeID == 1).FirstConfirmCustomerID)
                        {
                            result = 2;
                            //سطح تایید تنظیمات1 میتواند درخواست را تایید کنید
                            return result;
                        }
                    }
                    if (dataBase.DashBoardConfigs.FirstOrDefault(k => k.TypeID == 1) != null)
                    {
                        if (SharedDLL.SharedClassStatic.USID ==dataBase.DashBoardConfigs.FirstOrDefault(k => k.TypeID == 1).SecoundCustomerID)
                        {
                            result = 3;
                            //سطح تایید تنظیمات2 میتواند درخواست را تایید کنید
                            return result;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }

            return result;
        }

        /// <summary>
        /// Reads one request by its row ID together with the requester's name. Recycled rows are
        /// not filtered out, so the ID of an older history row still loads.
        /// </summary>
        public RequestMoneyModel GetReqestMoney(long? objectid)
        {
            RequestMoneyModel RequestMoney = new RequestMoneyModel();
            try
            {
                using (AccountingDataContextDataContext dataBase = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // FirstOrDefault replaces the blank model. An ID with no matching row, or a
                    // row whose UserID has no Users row, therefore returns null; the blank model
                    // comes back only when the query throws.
                    RequestMoney = (from requestmoney in dataBase.DashboardRequesHelps.Where(k => k.DashboardRequesHelpID == objectid)
                                    join user in dataBase.Users on requestmoney.UserID equals user.Users_ID
                                    select new RequestMoneyModel
                                      {
                                          Amount = requestmoney.Amount,
                                          CreateDate = requestmoney.CreateDate,
                                          Description = requestmoney.Description,
                                          FullNameUser = user.Users_Name + " " + user.Users_Family,
                                          
                                      }).FirstOrDefault();

                    return RequestMoney;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
            return RequestMoney;
        }

        /// <summary>
        /// Applies one approval step to the row PublicRequestHelpId, chosen by the DashBoardConfig
        /// argument as a StatuRequestMoney value: SecoundConfrim confirms, FirstConfirm makes the
        /// request definite, and FristConfirmOne rejects it. It returns 1, 2 or 4 when the row
        /// already has that step's status. It returns -1 in every other case, including a
        /// successful change, a missing row, an unmatched step value and a logged error.
        /// </summary>
        public int ResultRequestMoney(long? PublicRequestHelpId, RequestMoneyModel requestmoney,int DashBoardConfig)
        {
            try
            {

                using (AccountingDataContextDataContext dataBase = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // SingleOrDefault throws if the ID matches more than one row, which lands in
                    // the catch and returns -1.
                    var oldmoneyrequest = dataBase.DashboardRequesHelps.Where(k => k.DashboardRequesHelpID == PublicRequestHelpId).SingleOrDefault();
                    if (oldmoneyrequest != null)
                    {
                        if (DashBoardConfig == (int)SharedDLL.SharedClassStatic.StatuRequestMoney.SecoundConfrim)
                        {
                            // Only an already Confirmed status stops this step. A row in any other
                            // status, including a definite or rejected one, gets a new confirmed
                            // row.
                            if (oldmoneyrequest.StatusID == (int)SharedDLL.SharedClassStatic.StatusActionType.Confirmed)
                                return 1;
                            else
                            {
                                // In the replacement row the confirmer's Amount replaces the
                                // requested one, and ConfirmUserID and ConfirmDate record who
                                // confirmed and when. UserID and RequestCode are carried over, so
                                // the history stays tied to the same requester and code.
                                DashboardRequesHelp newmoney = new DashboardRequesHelp()
                                {
                                    Amount = requestmoney.Amount,
                                    ConfirmDate = DateTime.Now,
                                    StatusID = (int)SharedDLL.SharedClassStatic.StatusActionType.Confirmed,
                                    ConfirmUserID = SharedDLL.SharedClassStatic.USID,
                                    Description = requestmoney.Description,
                                    TypeID = 1,
                                    UserID = oldmoneyrequest.UserID,
                                    CreateDate=DateTime.Now,
                                    RequestCode=oldmoneyrequest.RequestCode

                                };
                                // The insert and the recycling of the old row go out in one
                                // SubmitChanges call. Afterwards the grid, which hides recycled
                                // rows, shows only the new row.
                                dataBase.DashboardRequesHelps.InsertOnSubmit(newmoney);
                                oldmoneyrequest.Recycle = true;
                                oldmoneyrequest.RecycleDate = DateTime.Now;
                                oldmoneyrequest.RecycleUserID = SharedDLL.SharedClassStatic.USID;
                                dataBase.SubmitChanges();
                            }
                        }
                        else if (DashBoardConfig == (int)SharedDLL.SharedClassStatic.StatuRequestMoney.FirstConfirm)
                        {
                            if (oldmoneyrequest.StatusID == (int)SharedDLL.SharedClassStatic.StatusActionType.Definitioned)
                                return 2;
                            else
                            {
                                // Keeps the requested Amount from the old row and stores the
                                // approver's figure as AcceptAmount. Example: a request for 500
                                // approved at 400 gives a new row with Amount 500 and AcceptAmount
                                // 400.
                                DashboardRequesHelp newmoney = new DashboardRequesHelp()
                                {
                                    AcceptAmount = requestmoney.Amount,
                                    DefiniteDate = DateTime.Now,
                                    StatusID = (int)SharedDLL.SharedClassStatic.StatusActionType.Definitioned,
                                    DefiniteUserID = SharedDLL.SharedClassStatic.USID,
                                    Description = requestmoney.Description,
                                    TypeID = 1,
                                    UserID = oldmoneyrequest.UserID,
                                    CreateDate = DateTime.Now,
                                    Amount=oldmoneyrequest.Amount,
                                    RequestCode = oldmoneyrequest.RequestCode

                                };
                                dataBase.DashboardRequesHelps.InsertOnSubmit(newmoney);
                                oldmoneyrequest.Recycle = true;
                                oldmoneyrequest.RecycleDate = DateTime.Now;
                                oldmoneyrequest.RecycleUserID = SharedDLL.SharedClassStatic.USID;
                                dataBase.SubmitChanges();
                            }

                        }
                        else if (DashBoardConfig == (int)SharedDLL.SharedClassStatic.StatuRequestMoney.FristConfirmOne)
                        {
                            if (oldmoneyrequest.StatusID == (int)SharedDLL.SharedClassStatic.StatusActionType.NotAccept)
                                return 4;
                            else
                            {
                                // The rejection row sets both ConfirmDate and FailedVerifiedDate
                                // to now and records the rejecting user in FailedVerifiedUserID.
                                DashboardRequesHelp newmoney = new DashboardRequesHelp()
                                {
                                    Amount = requestmoney.Amount,
                                    ConfirmDate = DateTime.Now,
                                    StatusID = (int)SharedDLL.SharedClassStatic.StatusActionType.NotAccept,
                                    FailedVerifiedUserID =SharedDLL.SharedClassStatic.USID,
                                    FailedVerifiedDate=DateTime.Now,
                                    Description = requestmoney.Description,
                                    TypeID = 1,
                                    UserID = oldmoneyrequest.UserID,
                                    CreateDate = DateTime.Now,
                                    RequestCode = oldmoneyrequest.RequestCode

                                };
                                dataBase.DashboardRequesHelps.InsertOnSubmit(newmoney);
                                oldmoneyrequest.Recycle = true;
                                oldmoneyrequest.RecycleDate = DateTime.Now;
                                oldmoneyrequest.RecycleUserID = SharedDLL.SharedClassStatic.USID;
                                dataBase.SubmitChanges();
                            }
                        }

                    }


                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
            return -1;

        }
        
        /// <summary>
        /// Returns one more than the largest RequestCode in the whole table, recycled rows
        /// included, or 1 for an empty table, or 0 after a logged error. Example: codes 1 to 7
        /// present give 8. Status changes copy the code into new rows, so several rows can share a
        /// code, but the result is still above every stored code.
        /// </summary>
        public long CreateRequestMoneyCode()
        {
            long ret = 0;
            try
            {

                using (AccountingDataContextDataContext dataBase = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    // Max over an empty table cannot produce a long, so the empty case is handled
                    // first.
                    if (dataBase.DashboardRequesHelps.Count() > 0)
                        ret = (dataBase.DashboardRequesHelps.Max(k => k.RequestCode)) + 1;
                    else ret = 1;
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
