/*
 * Tells the SignalR dashboard hub that a salary-advance request was created, confirmed, made
 * definite or rejected, then updates the local dashboard. Each of the four methods works in the
 * same order. It checks that the connection is Connected and invokes the matching hub method with
 * the request code, the logged-in user's ID and the date. It then adds a Persian line to the main
 * window's event log, refreshes the dashboard window, and reruns the search on the control held in
 * SharedClassStatic.DashboardPublicRequest. In any other connection state nothing happens, and
 * exceptions are only logged.
 */
using System;
using SharedDLL;
using Microsoft.AspNet.SignalR.Client;

namespace Design.fld_Dashboard
{
    public class RequestMoneyManagementHubClient
    {
        public void SendRequestMoneyToServer(long RequestCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                // Invoke returns a task that is not awaited here. The log line and refreshes
                // therefore run without waiting for the hub, and a failure on the hub side does
                // not reach this catch.
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    //ارسال پیام به سرور ثبت اطلاعیه مدیر درخواست 
                    HubProxy.Invoke("RegisterRequestMoney", RequestCode, SharedClassStatic.USID, CreateDate);
                    // CreateDate.Value throws when no date is given. The hub call above has
                    // already gone out by then, so only the log line and refreshes are skipped.
                    // The date is shown as year/month/day with 24-hour time.
                    string details = " درخواست مساعده با شماره  " + RequestCode + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید";
                    AsanMainWindow.AddDashBoardEvent(details);
                    // SharedClassStatic.DashboardPublicRequest must hold a UcPublicRequests, or
                    // the cast on the next line throws after the window has already refreshed.
                    _windashboard.RefreshPublicRequest();
                    ((UcPublicRequests)SharedClassStatic.DashboardPublicRequest).searchpublicrequest();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Unlike registration, the confirm, definite and reject calls also send the RequestType
        /// value as a string before the date. Each hub method name has to match the name on the
        /// server.
        /// </summary>
        public void SendConfirmRequestMoneyToServer(long RequestCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    //ارسال پیام به سرور ثبت اطلاعیه مدیر درخواست 
                    HubProxy.Invoke("ConfirmRequestMoney", RequestCode, SharedClassStatic.USID
                        , ((int)SharedClassStatic.RequestType.ConfirmRequest).ToString(),CreateDate);
                    string details = "درخواست مساعده با شماره  " + RequestCode + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "تأیید گردید";
                    AsanMainWindow.AddDashBoardEvent(details);
                    _windashboard.RefreshPublicRequest();
                    ((UcPublicRequests)SharedClassStatic.DashboardPublicRequest).searchpublicrequest();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }


        public void SendDefinitiveRequestMoneyToServer(long RequestCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    //ارسال پیام به سرور ثبت اطلاعیه مدیر درخواست 
                    HubProxy.Invoke("DefiniteRequestMoney", RequestCode, SharedClassStatic.USID,
                        ((int)SharedClassStatic.RequestType.DefiniteRequest).ToString(), CreateDate);
                    string details = "درخواست مساعده با شماره " + RequestCode + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "قطعی گردید";
                    AsanMainWindow.AddDashBoardEvent(details);
                    _windashboard.RefreshPublicRequest();
                    ((UcPublicRequests)SharedClassStatic.DashboardPublicRequest).searchpublicrequest();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }


        public void SendNotAcceptRequestMoneyToServer(long RequestCode, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    //ارسال پیام به سرور ثبت اطلاعیه مدیر درخواست 
                    HubProxy.Invoke("NotAcceptRequestMoney", RequestCode,SharedClassStatic.USID,
                        ((int)SharedClassStatic.RequestType.NotAcceptRequest).ToString(), CreateDate);
                    string details = "  عدم تأیید درخواست مساعده به شماره  " + RequestCode + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss");
                    AsanMainWindow.AddDashBoardEvent(details);
                    _windashboard.RefreshPublicRequest();
                    ((UcPublicRequests)SharedClassStatic.DashboardPublicRequest).searchpublicrequest();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    
    }
}
