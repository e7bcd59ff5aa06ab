/*
 * Pushes order workflow events to the dashboard SignalR hub and then refreshes the local dashboard
 * views. All four methods share one pattern. When the hub connection is Connected, each calls a
 * named hub method with the current user's USID, the order number, an optional status string and
 * the date. It then adds an event line to the main window, refreshes the order lists and tab
 * counters, and reloads the shared order report. In any other connection state nothing happens,
 * and exceptions never reach the caller.
 */
using AccountingDataContext;
using Design.fld_Dashboard;
using Microsoft.AspNet.SignalR.Client;
using Report.SQLReport.Controls.ShowOperation;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Dashboard;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using Report.SQLReport.Classess;
using System;
using telegram;
//-------------------
//OrderManagement
//-------------------
namespace Design.fld_Order
{
    /// <summary>
    /// Holds no state: callers pass the hub proxy, connection and windows on every call, so an
    /// instance can be created per use as ucOrdersReport does.
    /// </summary>
    public class OrderManagement
    {

        public void SendRegisterOrderToServer(decimal RegisterOrderNumber, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                // Checked first, so while disconnected neither the server nor the local dashboard
                // is updated and the caller gets no indication that the event was dropped.
                if (DashBoardConnection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                {
                    // The task returned by Invoke is not awaited, so the local refresh below runs
                    // without waiting for the server, and a server-side failure does not reach
                    // this catch block.
                    HubProxy.Invoke("RegisterOrder", new object[] { SharedClassStatic.USID, RegisterOrderNumber, CreateDate });
                    // The "#.#" format drops insignificant zeros: 1205 prints as "1205", 12.5 as
                    // "12.5" and 0 as an empty string. CreateDate.Value throws on a null date
                    // after the hub call has already gone out, so the event line and refreshes are
                    // then skipped.
                    string EventText = "سفارش با شماره  " + RegisterOrderNumber.ToString("#.#") + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید";
                    AsanMainWindow.AddDashBoardEvent(EventText);
                    _windashboard.RefreshVerifyAndConfirmOrders();
                    // Counts are read once and handed to both the dashboard and
                    // UcReportSearchPishFactor so both show the same numbers.
                    SaleTabsCount tabscount = _windashboard.GetOrderTabCount();
                    _windashboard.RefreshOrderTabsCount(tabscount);
                    (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport(null, null);
                    Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor.RefreshOrderVerifyPageCount(tabscount);
                }
            }
            catch (Exception ex)
            {
                // A null CreateDate, or a DashboardOrderReport that is null or not a
                // ucOrdersReport, ends here with an empty context string.
                ClassExceptions.exeption(ex, "");
            }
        }

        public void SendVerifyOrderToServer(decimal OrdersNumber, string OrderStatus, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                {
                    HubProxy.Invoke("VerifyOrder", new object[] { SharedClassStatic.USID, OrdersNumber, OrderStatus, CreateDate });
                    string EventText = "سفارش  با شماره  " + OrdersNumber.ToString("#.#") + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "تایید گردید";
                    AsanMainWindow.AddDashBoardEvent(EventText);
                    _windashboard.RefreshVerifyAndConfirmOrders();
                    SaleTabsCount tabscount = _windashboard.GetOrderTabCount();
                    _windashboard.RefreshOrderTabsCount(tabscount);
                    UcReportSearchPishFactor.RefreshOrderVerifyAndConfirmPageCount(tabscount);
                    (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport(null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public void SendNotVerifiPishfactorToServer(decimal OrderNumber, string PishFactorStatus, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                {
                    HubProxy.Invoke("NotVerifyOrder", new object[] { SharedClassStatic.USID, OrderNumber, PishFactorStatus, CreateDate });
                    string EventText = "عدم تأیید سفارش با شماره  در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + OrderNumber.ToString("#.#");
                    AsanMainWindow.AddDashBoardEvent(EventText);
                    _windashboard.RefreshVerifyAndConfirmOrders();
                    SaleTabsCount tabscount = _windashboard.GetOrderTabCount();
                    _windashboard.RefreshOrderTabsCount(tabscount);
                    UcReportSearchPishFactor.RefreshOrderVerifyAndConfirmPageCount(tabscount);
                    (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport(null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public void SendConfirmOrdersToServer(decimal OrdersNumber, string OrderStatus, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                {
                    HubProxy.Invoke("ConfirmOrder", new object[] { SharedClassStatic.USID, OrdersNumber, OrderStatus, CreateDate });
                    string EventText = " سفارش با شماره  " + OrdersNumber.ToString("#.#") + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "قطعی گردید";
                    AsanMainWindow.AddDashBoardEvent(EventText);
                    // Refreshes only the confirmed list, where the other methods refresh verified
                    // and confirmed together, and updates the confirm-and-factors page count.
                    _windashboard.RefreshConfirmOrders();
                    SaleTabsCount tabscount = _windashboard.GetOrderTabCount();
                    _windashboard.RefreshOrderTabsCount(tabscount);
                    UcReportSearchPishFactor.RefreshOrderConfirmAndFactorsPageCount(tabscount);
                    (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport(null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




    }
}
