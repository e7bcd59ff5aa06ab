/*
 * Builds the sales-tracing report: it calls USP_SaleTracing for a date range, sorts the rows with
 * the newest registerDate first, and maps each row to a SaleReportModel with a row number and
 * multi-line cells showing who did each step and when. Holding access rights 24, 25, 26 and 344
 * together unlocks every user's sales; otherwise only the current USID's sales are fetched. The
 * query and the mapping both run inside one try block, so a failure is reported through the shared
 * exception handler and the rows built before it are still returned. Status is PishFactorStatus,
 * replaced by 3 once a havale is registered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Dashboard;
namespace Report.SQLReport.Classess
{
    public class SaleTraceManager
    {
        public void hello()
        {
            var p = 0;

        }
        /// <summary>
        /// StartDate, EndDate and Mode go to the procedure unchanged; either date may be null.
        /// </summary>
        public List<SaleReportModel> SearchSaleTrace(DateTime? StartDate, DateTime? EndDate,int Mode=0)
        {

            List<SaleReportModel> BazarSanj = new List<SaleReportModel>();
            try
            {
                List<USP_SaleTracingResult> SaleTrace = new List<USP_SaleTracingResult>();
                // All four rights are required; if any one is missing, the results are filtered to
                // the current user.
                if( SharedDLL.classes.ClassSettings.CheckAccessUser(24) &&
                    SharedDLL.classes.ClassSettings.CheckAccessUser(25) &&
                    SharedDLL.classes.ClassSettings.CheckAccessUser(26) &&
                    SharedDLL.classes.ClassSettings.CheckAccessUser(344))
               
                { 
                      // Sorting happens in memory after the procedure returns, so row numbers
                      // follow descending registration time and not the procedure's own order.
                      SaleTrace = SharedClassStatic.asan_dbAsan7_Shared.USP_SaleTracing(StartDate, EndDate, null,Mode).OrderByDescending(p=>p.registerDate).ToList();
                }
                else
                    SaleTrace = SharedClassStatic.asan_dbAsan7_Shared.USP_SaleTracing(StartDate, EndDate,SharedDLL.SharedClassStatic.USID,Mode).OrderByDescending(p => p.registerDate).ToList();


               
                int row;

                if (SaleTrace != null)
                {
                    // Numbering starts at 1 and the post-increment moves it to the next row.
                    row = 1;
                    SaleReportModel SaleReport;
                    foreach (var item in SaleTrace)
                    {
                        
                        SaleReport = new SaleReportModel();
                        SaleReport.row = row++;
                        SaleReport.CustomerName = item.CustomerName;
                        SaleReport.PishfactorRegisterSeller = item.Seller;
                        // A compact one-line timestamp such as "yy-MM-dd HH:mm", kept apart from
                        // the three-line user cell built next.
                        SaleReport.PishfactorRegisterTime = item.registerDate.Value.ToString("yy-MM-dd HH:mm");

                        SaleReport.PishfactorRegisterUserName = item.Seller + Environment.NewLine + item.registerDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine + item.registerDate.Value.ToString("HH:mm");
                        SaleReport.DefinateName = (!string.IsNullOrEmpty(item?.definateName) && item!=null && item.DefiniteDate!=null ? item?.definateName + Environment.NewLine + item?.DefiniteDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine + item?.DefiniteDate.Value.ToString("HH:mm") : "");
                        SaleReport.HavaleNumber = (item.Havale_FishID != null ? item.Havale_FishID.Value.ToString("#.#") + Environment.NewLine + (item.RegisterhavaleDate.HasValue ? item.RegisterhavaleDate.Value.ToString("yyyy/MM/dd") : "") : "");
                        SaleReport.ConfirmName = (item!=null && item.ConfirmName!=null ? item?.ConfirmName + Environment.NewLine + item?.ConfirmDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine + item?.ConfirmDate.Value.ToString("HH:mm") : "");
                        // ConfirmDate is kept here as text: a two-digit-year date with the time on
                        // the next line, or "" when unset.
                        SaleReport.ConfirmDate = (item != null && item.ConfirmDate!=null ? item?.ConfirmDate.Value.ToString("yy/MM/dd") + Environment.NewLine + item?.ConfirmDate.Value.ToString("HH:mm") : "");
                        SaleReport.DefinateDate = (item != null && item.DefiniteDate != null ? item?.DefiniteDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine + item?.DefiniteDate.Value.ToString("HH:mm") : "");
                        // Only the invoice number, with no date, unlike the multi-line invoice
                        // cell in the order trace.
                        SaleReport.FactorNumber = (item.Factor_FactorNum != null ? item.Factor_FactorNum.Value.ToString("#.#") : "");
                        SaleReport.HavaleUserName = item.HavaleUserName== null ? "" : item.HavaleUserName + Environment.NewLine+( item.RegisterhavaleDate.HasValue ? item.RegisterhavaleDate.Value.ToString("yyyy/MM/dd") : "");
                        SaleReport.HavaleTime = (item.RegisterhavaleDate.HasValue ? item.RegisterhavaleDate.Value.ToString("yy/MM/dd HH:mm")  : "");
                        SaleReport.PishfactorNumber = item?.pishFactorNumber;
                        // Pairs pishFactorNumber with FactorDate. The line break is always added,
                        // so when both are missing the cell holds only a newline.
                        SaleReport.FactorDetail =(item.pishFactorNumber.HasValue?  item.pishFactorNumber.Value.ToString("#.#") : "")+ Environment.NewLine  + (item.FactorDate.HasValue? item.FactorDate.Value.ToString("yyyy/MM/dd") : "");
                        SaleReport.FactorDate = item?.FactorDate;
                        SaleReport.Remain = item?.Remain;
                        SaleReport.PishfactorReferID = item?.PishfactorReferID;
                        SaleReport.HavaleUserId = item.Havale_USID;
                        SaleReport.UserConfirmId = item.UserConfirmID;
                        SaleReport.UserDefiniteId = item.UserDefiniteID;
                        // An empty or null FailedVerifiedName gives ""; otherwise the cell holds
                        // the name, date and time on separate lines.
                        SaleReport.FailedVerifiedName = (string.IsNullOrEmpty(item.FailedVerifiedName)) ? "" :  item != null && item.FailedVerifiedName != null ? item?.FailedVerifiedName + Environment.NewLine + item?.FailedVerifiedDate.Value.ToString("yyyy/MM/dd") + Environment.NewLine + item?.FailedVerifiedDate.Value.ToString("HH:mm") : "" ;
                        SaleReport.FailedVerifiedUserID = item.FailedVerifiedUserID;
                        SaleReport.CustomerID = item.CustomerID;
                        SaleReport.CustomerCode = item.CustomerCode;
                        SaleReport.Status = item.PishFactorStatus;
                        // A registered havale date overrides the stored status with 3.
                        if (item.RegisterhavaleDate != null) SaleReport.Status = 3;
                        SaleReport.PishFactorID = item.PishFactorID;
                        BazarSanj.Add(SaleReport);

                        SaleReport.FactorID = item.factorId;
                        SaleReport.FactorPrice = item.FactorPrice;
                        SaleReport.FactorClearingDate = item.Factor_ClearingDate != null ? item.Factor_ClearingDate.Value.ToString("yy/MM/dd") : "";
                    }

                }
            }
            catch (Exception es)
            {
                // Any exception is passed to the shared handler with an empty message, and the
                // method goes on to return what was collected so far.
                SharedDLL.ClassExceptions.exeption(es,"");
            }
            return BazarSanj;
        }
    }
}
