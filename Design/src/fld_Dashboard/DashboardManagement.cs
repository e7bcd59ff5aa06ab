/*
 * Sends sale-document events to a SignalR hub and then refreshes the local dashboard to match.
 * Each method follows the same order. If the connection is Connected, it invokes a named hub
 * method with SharedClassStatic.USID, the document number and the date (plus a status where one is
 * passed). It then adds an event line to the main window, reloads the affected dashboard list, and
 * fetches the tab counts once. Those counts go to the window and to the UcReportSearchPishFactor
 * page counters, and finally the shared sales report search reruns.
 */
using DataBase;
using Microsoft.AspNet.SignalR.Client;
using Report.SQLReport.Controls.ShowOperation;
using SharedDLL;
using System;

namespace Design.fld_Dashboard
{
   /// <summary>
   /// Holds no state; every collaborator arrives as a parameter, so callers choose which connection
   /// and windows are updated.
   /// </summary>
   public class DashboardManagement
    {

        public void SendPishFactorToServer(decimal PishFactorNumber, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                // When not Connected, the method does nothing: no hub call, no event line and no
                // refresh.
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    // The Task returned by Invoke is not awaited, so the local refresh steps below
                    // run without waiting for the hub's reply.
                    HubProxy.Invoke("RegisterPishFactor", SharedClassStatic.USID, PishFactorNumber,CreateDate);
                    // The "#.#" format prints 1250m as "1250" and 12.5m as "12.5". A null
                    // CreateDate makes .Value throw after the hub call has already gone out, and
                    // the catch then skips every refresh.
                    string Event = "پیش فاکتور  با شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید";
                    AsanMainWindow.AddDashBoardEvent(Event);
                    _windashboard.RefreshNotVerifyList();
                    // The counts are read once and shared by the tab badges and the report page
                    // counters, so both show the same numbers.
                    SaleTabsCount _saletabcount = _windashboard.GetSaleTabCount();
                    _windashboard.RefreshTabsCount(_saletabcount);
                    // If DashboardSalesReport is not a ucSalesReport, the cast on the next line
                    // yields null and the call throws into the catch, which skips the refresh
                    // below.
                    UcReportSearchPishFactor.RefreshSalePishFactorPageCount(_saletabcount);
                    (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                    UcReportSearchPishFactor.RefreshSaleVerifyPageCount(_saletabcount);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with an empty context string and not rethrown, so callers
                // cannot tell a failed refresh from a success.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Unlike registration, this also passes the status string to the hub, and it refreshes the
        /// verify-and-confirm views.
        /// </summary>
        public void SendVerifiPishfactorToServer(decimal PishfactorNumber, DateTime? CreateDate,string PishFactorStatus, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    HubProxy.Invoke("VerifyPishFactor", SharedClassStatic.USID, PishfactorNumber, PishFactorStatus, CreateDate);
                    string Event = "پیش فاکتور با شماره  " + PishfactorNumber.ToString("#.#") + " تأیید گردید";
                    AsanMainWindow.AddDashBoardEvent(Event);
                    _windashboard.RefreshVerifyAndConfirmList();
                    SaleTabsCount _saletabcount = _windashboard.GetSaleTabCount();
                    _windashboard.RefreshTabsCount(_saletabcount);
                    UcReportSearchPishFactor.RefreshSaleVerifyAndConfirmPageCount(_saletabcount);
                    (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                }
            }
            catch (Exception Exc)
            {
                ClassExceptions.exeption(Exc,"");
            }
        }

        /// <summary>
        /// Same shape as SendVerifiPishfactorToServer; only the hub method name and message differ,
        /// and it refreshes the same verify-and-confirm list.
        /// </summary>
        public void SendNotVerifiPishfactorToServer(decimal PishfactorNumber, DateTime? CreateDate, string PishFactorStatus, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    HubProxy.Invoke("NotVerifyPishFactor", SharedClassStatic.USID, PishfactorNumber,PishFactorStatus, CreateDate);
                    string Event = "عدم تأیید پیش فاکتور با شماره  " + PishfactorNumber.ToString("#.#");
                    AsanMainWindow.AddDashBoardEvent(Event);
                    _windashboard.RefreshVerifyAndConfirmList();
                    SaleTabsCount _saletabcount = _windashboard.GetSaleTabCount();
                    _windashboard.RefreshTabsCount(_saletabcount);
                    UcReportSearchPishFactor.RefreshSaleVerifyAndConfirmPageCount(_saletabcount);
                    (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                }
            }
            catch (Exception Exc)
            {
                ClassExceptions.exeption(Exc,"");
            }
        }

        public void SendConfirmPishFactorToServer(decimal factorNumber, DateTime? CreateDate, string PishfactorStatus, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            // This log write sits outside the try, so it runs on every call, even when
            // disconnected, and any failure in it reaches the caller.
            DashBoardLog.WriteErrorLog("ورود به متد ارسال پیش فاکتور قطعی شده");
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    HubProxy.Invoke("ConfirmPishFactor", SharedClassStatic.USID, factorNumber, PishfactorStatus, CreateDate);
                    string Event = " فاکتور با شماره  " + factorNumber.ToString("#.#") + " صادر گردید";
                    AsanMainWindow.AddDashBoardEvent(Event);
                    // A confirmed document moves between the confirm and factor views, so that
                    // combined list and its page count are refreshed.
                    _windashboard.RefreshConfirmAndFactorList();
                    SaleTabsCount _saletabcount = _windashboard.GetSaleTabCount();
                    _windashboard.RefreshTabsCount(_saletabcount);
                    UcReportSearchPishFactor.RefreshSaleConfirmAndFactorsPageCount(_saletabcount);
                    (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public void SendHavaleToServer(decimal HavaleNumber, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    // The hub method name here does not follow the naming pattern of the other
                    // four calls; it must still match the server hub exactly.
                    HubProxy.Invoke("updatingfactors", SharedClassStatic.USID, HavaleNumber, CreateDate);
                    string Event = " حواله با شماره  " + HavaleNumber.ToString("#.#")+ " صادر گردید";
                    AsanMainWindow.AddDashBoardEvent(Event);
                    _windashboard.RefreshFactorList();
                    SaleTabsCount _saletabcount = _windashboard.GetSaleTabCount();
                    _windashboard.RefreshTabsCount(_saletabcount);
                    // Only the factor page count is updated here, matching the single factor list
                    // reloaded above.
                    UcReportSearchPishFactor.RefreshSaleFactorPageCount(_saletabcount);
                    (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                }
            }
            catch (Exception Exc)
            {
                ClassExceptions.exeption(Exc,"");
            }
        }
    }
}
