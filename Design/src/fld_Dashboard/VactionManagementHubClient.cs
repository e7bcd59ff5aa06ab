/*
 * Sends leave-request state changes to the SignalR dashboard hub and mirrors each one locally.
 * Each method takes the hub proxy and connection from its caller and invokes one named hub method,
 * but only while the connection reports Connected. It then adds a Persian event line to the main
 * window's dashboard, refreshes the dashboard window's public requests and re-runs the search on
 * the shared public-request control. In any other connection state the call does nothing and gives
 * no feedback; an exception goes to the shared exception handler instead of the caller.
 */
using System;
using Microsoft.AspNet.SignalR.Client;

namespace Design.fld_Dashboard
{
    public class VactionManagementHubClient
    {

       

        #region

        /// <summary>
        /// Registers a newly saved request: the hub receives the request code, the current user id
        /// from the shared static and the creation time, in that order.
        /// </summary>
        public void SendRequestVacationToServer(long RequestCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, Design.fld_Dashboard.WinDashboard _windashboard)
        {
            try
            {

                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                     // Invoke returns a task that is not awaited, so the local event and refreshes
                     // run without waiting for the server, and a server-side failure never reaches
                     // the catch below.
                     HubProxy.Invoke("RegisterRequestVacation", RequestCode, SharedDLL.SharedClassStatic.USID, CreateDate);

                    // CreateDate.Value throws when CreateDate is null, after the hub call, so the
                    // server is still notified while the event line and refreshes are skipped and
                    // the exception is logged. The slashes in the format become the current
                    // culture's date separator.
                    string dd = " درخواست مرخصی با شماره   " + RequestCode + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید";

                    AsanMainWindow.AddDashBoardEvent(dd);
                    _windashboard.RefreshPublicRequest();
                  
                    (SharedDLL.SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        public void SendConfirmRequestVacationToServer(long RequestCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, Design.fld_Dashboard.WinDashboard _windashboard)
        {
            try
            {

                // The code is widened to decimal before sending, unlike the registration call,
                // which passes the long as is.
                decimal requestCode = Convert.ToDecimal(RequestCode);

                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    // Status "1" matches the value the verify button stores before it calls this
                    // method.
                    HubProxy.Invoke("ConfirmRequestVacation",SharedDLL.SharedClassStatic.USID, requestCode , "1", CreateDate);

                    string dd = " درخواست مرخصی با شماره   " + requestCode + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " تأیید گردید";

                    AsanMainWindow.AddDashBoardEvent(dd);
                    _windashboard.RefreshPublicRequest();
                    (SharedDLL.SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        public void SendDefiniteRequestVacationToServer(long RequestCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, Design.fld_Dashboard.WinDashboard _windashboard)
        {
            try
            {

                decimal requestCode = Convert.ToDecimal(RequestCode);

                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    // Status "2" is the value the accept button stores for a finalized request.
                    HubProxy.Invoke("DefiniteRequestVacation", SharedDLL.SharedClassStatic.USID, requestCode, "2", CreateDate);

                    string dd = " درخواست مرخصی با شماره   " + requestCode + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " قطعی و ارسال به کاربر";

                    AsanMainWindow.AddDashBoardEvent(dd);
                    _windashboard.RefreshPublicRequest();
                    (SharedDLL.SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        public void SendNotAcceptRequestVacationToServer(long RequestCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, Design.fld_Dashboard.WinDashboard _windashboard)
        {
            try
            {

                decimal requestCode = Convert.ToDecimal(RequestCode);

                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    // Status "4" is the value the reject button stores; like the other review
                    // statuses, it reaches the server as a string.
                    HubProxy.Invoke("NotAcceptRequestVacation", SharedDLL.SharedClassStatic.USID, requestCode, "4", CreateDate);

                    string dd = " درخواست مرخصی با شماره   " + requestCode + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "لغو و به کاربر ارسال گردید";

                    AsanMainWindow.AddDashBoardEvent(dd);
                    _windashboard.RefreshPublicRequest();
                    (SharedDLL.SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        #endregion
    }
}
