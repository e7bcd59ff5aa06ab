/*
 * Loads order-tracing rows from the Usp_OrderTracing stored procedure for a date range and turns
 * each row into an OrderReportModel for display. Users holding access rights 117, 118 and 109 get
 * every user's orders through a null user filter; all others are limited to their own USID. Rows
 * are numbered from 1 in the order the procedure returns them. Several columns join a user name
 * with a date and a time on separate lines, so one grid cell shows who did a step and when. Status
 * comes from PishFactorStatus unless a havale was registered, which forces it to 3.
 */
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Dashboard;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public class OrderTraceManager
    {
        /// <summary>
        /// StartDate, EndDate and Mode pass straight to the procedure, and either date may be null.
        /// Nothing is caught here, so a database failure reaches the caller.
        /// </summary>
        public List<OrderReportModel> SearchOrderTrace(DateTime? StartDate, DateTime? EndDate,int Mode=0)
        {


            List<OrderReportModel> bazarsanjsearch = new List<OrderReportModel>();
            List<Usp_OrderTracingResult> OrderTrce = new List<Usp_OrderTracingResult>();
            // All three rights must be granted; if any one is missing, the query is narrowed to
            // the current user.
            if (SharedDLL.classes.ClassSettings.CheckAccessUser(117) &&
                  SharedDLL.classes.ClassSettings.CheckAccessUser(118) &&
                  SharedDLL.classes.ClassSettings.CheckAccessUser(109))
                OrderTrce =
                    SharedClassStatic.asan_dbAsan7_Shared.Usp_OrderTracing(StartDate, EndDate,null,Mode).ToList();
            else
                OrderTrce = SharedClassStatic.asan_dbAsan7_Shared.Usp_OrderTracing(StartDate, EndDate,SharedDLL.SharedClassStatic.USID,Mode).ToList();

            //بازار سنجی
            if (OrderTrce != null)
            {
                // Row counter; the pre-increment below makes the first row 1.
                int i = 0;
                foreach (var item in OrderTrce)
                {
                    OrderReportModel newOrderSer = new OrderReportModel();
                    newOrderSer.factornumber = item.Factor_FactorNum;
                    newOrderSer.row = ++i;
                    newOrderSer.CustomerName = item.CustomerName;
                    // registerDate is read with .Value, so each row needs a registration date. The
                    // cell holds the buyer name, the date as yyyy/MM/dd and the time as HH:mm,
                    // each on its own line.
                    newOrderSer.BuyRegister = item.BuyRegister + Environment.NewLine + item.registerDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine + item.registerDate.Value.ToString("HH:mm");
                    // Filled only when definateName is non-empty and DefiniteDate is set;
                    // otherwise it is an empty string.
                    newOrderSer.definateName = (!string.IsNullOrEmpty(item?.definateName) && item!=null && item.DefiniteDate!=null ? item?.definateName + Environment.NewLine + item?.DefiniteDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine+ item?.DefiniteDate.Value.ToString("HH:mm") : "");
                    // The "#.#" format drops the decimal point for whole numbers, so 1234 prints
                    // as "1234"; the havale registration date follows on a second line when
                    // present.
                    newOrderSer.Havale_FishID = (item.Havale_FishID != null ? item.Havale_FishID.Value.ToString("#.#") + Environment.NewLine + (item.RegisterhavaleDate.HasValue ? item.RegisterhavaleDate.Value.ToString("yyyy/MM/dd") : "") : "");
                    // Only ConfirmName is checked, so ConfirmDate is expected to be set whenever a
                    // confirmer name exists.
                    newOrderSer.ConfirmName = (item != null && item.ConfirmName!=null ? item?.ConfirmName + Environment.NewLine + item?.ConfirmDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine + item?.ConfirmDate.Value.ToString("HH:mm") : "");
                    newOrderSer.Factor_FactorNum = (item.Factor_FactorNum != null ? item.Factor_FactorNum.Value.ToString("#.#") + Environment.NewLine + item?.FactorDate.Value.ToString("yyyy/MM/dd")+Environment.NewLine+ item?.FactorDate.Value.ToString("HH:mm"):"");
                    // The havale user cell carries the registration date but no time, unlike the
                    // other user columns.
                    newOrderSer.HavaleUserName = item.HavaleUserName == null ? "" : item.HavaleUserName + Environment.NewLine + (item.RegisterhavaleDate.HasValue ? item.RegisterhavaleDate.Value.ToString("yyyy/MM/dd") : "");
                    newOrderSer.definatedate = item.DefiniteDate;
                    newOrderSer.pishFactorNumber = item.pishFactorNumber;
                    // FactorDate is filled from the invoice date.
                    newOrderSer.FactorDate = item?.FactorDate;
                    newOrderSer.Remain = item?.Remain;
                    newOrderSer.PishfactorReferID = item?.PishfactorReferID;
                    newOrderSer.HavaleUserId = item.Havale_USID;
                    newOrderSer.UserConfirmID = item.UserConfirmID;
                    newOrderSer.UserDefiniteID = item.UserDefiniteID; 
                    // An empty or null FailedVerifiedName gives ""; otherwise the name is followed
                    // by the failure date and time on separate lines.
                    newOrderSer.FailedVerifiedName = (string.IsNullOrEmpty(item.FailedVerifiedName)) ? "" :  item != null && item.FailedVerifiedName != null ? item?.FailedVerifiedName + Environment.NewLine + item?.FailedVerifiedDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine + item?.FailedVerifiedDate.Value.ToString("HH:mm") : "" ;
                    newOrderSer.FailedVerifiedUserID = item.FailedVerifiedUserID;
                    newOrderSer._CustomerID = item.CustomerID;
                    newOrderSer.CustomerCode = item.CustomerCode;
                    newOrderSer.PishFactorStatus = item.PishFactorStatus;
                    newOrderSer.PishFactorID = item.PishFactorID;
                    // A row with PishFactorStatus 1 and no RegisterhavaleDate keeps status 1; any
                    // registered havale date sets status 3, whatever the stored status.
                    if (item.RegisterhavaleDate == null) newOrderSer.Status = item.PishFactorStatus;
                    else newOrderSer.Status = 3;
                    newOrderSer.FactorID = item.factorId;
                    newOrderSer.RegisterDate = item.registerDate;
                    newOrderSer.ConfirmDate = item.ConfirmDate;
                    newOrderSer.FactorPrice = item.FactorPrice;
                    // The clearing date uses a two-digit year (yy/MM/dd), unlike the four-digit
                    // dates in the other columns.
                    newOrderSer.FactorClearingDate = item.Factor_ClearingDate != null ? item.Factor_ClearingDate.Value.ToString("yy/MM/dd") : "";
                    newOrderSer.BuyRegisterName =  item.BuyRegister;
                    bazarsanjsearch.Add(newOrderSer);
                }

            }

            // Returns an empty list when the procedure yields no rows.
            return bazarsanjsearch;
        }
    }
}
