/*
 * Registers a courier request with the SignalR hub, then logs it on the main window and refreshes
 * the dashboard courier views, only while the connection is up.
 */
using System;
using Microsoft.AspNet.SignalR.Client;

namespace Design.fld_Dashboard
{
    public class DashboardCourierManagementHubClient
    {
        public void SendToCourier(long CourierCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    // Here the courier code comes before USID, unlike in the archive hub calls;
                    // the returned Task is not awaited.
                    HubProxy.Invoke("RegisterCourier", CourierCode, SharedDLL.SharedClassStatic.USID, CreateDate);

                    // A null CreateDate makes .Value throw after the request has been sent, which
                    // skips both refreshes.
                    string text = "درخواست پیک به شماره " + CourierCode + "در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید";
                    AsanMainWindow.AddDashBoardEvent(text);
                    _windashboard.RefreshCourier();
                    (SharedDLL.SharedClassStatic.DashboardCourier as UcDashboardCourier).GetlsvDashboardCourier();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
    }
}
