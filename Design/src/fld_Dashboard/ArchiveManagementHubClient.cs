/*
 * Tells a SignalR hub when a PishFactor or order moves into or out of the archive, then logs the
 * change on the main window and refreshes the dashboard views that show those records. All four
 * methods take the same steps in the same order: check the connection, invoke a hub method with
 * the user's USID, the number, a status string and the date, add a text event, refresh the archive
 * list and tab counts, rerun the archive and report searches, then update the report page count.
 * The sale methods refresh the sale counts and sales report, and the order methods refresh the
 * order counts and order report. Nothing is sent or refreshed while disconnected, and exceptions
 * go to the shared exception handler.
 */
using System;
using Microsoft.AspNet.SignalR.Client;

namespace Design.fld_Dashboard
{
    public class ArchiveManagementHubClient
    {
        public void SendSellToArchive(decimal PishFactorNumber, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                // When the state is anything other than Connected (connecting, reconnecting or
                // disconnected), the method does nothing, not even the local refreshes.
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    // The status "10" is sent as a string, and 10 is the status that
                    // GetArchivedPishFactors filters on. Invoke returns a Task that is not
                    // awaited, so the refreshes below start without waiting for the server, and a
                    // failure of the call does not reach this catch.
                    HubProxy.Invoke("ArchiveSalePishFactor", SharedDLL.SharedClassStatic.USID, PishFactorNumber, "10", CreateDate);

                    // CreateDate must have a value: if it is null, .Value throws after the hub
                    // call has already gone out, and no refresh runs. "#.#" drops trailing zeros
                    // and keeps at most one decimal, so 1234 gives "1234" and 12.34 gives "12.3".
                    string text = " وضعیت پیش فاکتور  با شماره   " + PishFactorNumber.ToString("#.#") +
                                  " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") +
                                  " به آرشیو تغییر کرد ";
                    AsanMainWindow.AddDashBoardEvent(text);

                    _windashboard.RefreshArchive();
                    // The count is read once and reused for the tab badge and the report page
                    // count, so both show the same number.
                    var saleTabCount = _windashboard.GetSaleTabCount();
                    _windashboard.RefreshTabsCount(saleTabCount);

                    (SharedDLL.SharedClassStatic.DashboardArchives as ucPishfactorArchives).SearchPishFactorArchive();
                    (SharedDLL.SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();

                    Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor.RefreshSalePishFactorPageCount(saleTabCount);
                }
            }
            catch (Exception exc)
            {
                // Any exception ends the method here and skips the steps after it. This includes a
                // null CreateDate, or a shared control of another type, which the as cast turns
                // into null.
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Reverse of SendSellToArchive: it calls ReturnArchiveSalePishFactor with status "0" and
        /// then does the same sale-side refreshes.
        /// </summary>
        public void SendArchiveToSell(decimal PishFactorNumber, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    HubProxy.Invoke("ReturnArchiveSalePishFactor", SharedDLL.SharedClassStatic.USID, PishFactorNumber, "0", CreateDate);

                    string text = "وضعیت آرشیو  پیش فاکتور با شماره " + PishFactorNumber.ToString("#.#") + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "به پیش فاکتور تغییر کرد";
                    AsanMainWindow.AddDashBoardEvent(text);
                    _windashboard.RefreshArchive();
                    var saleTabCount = _windashboard.GetSaleTabCount();
                    _windashboard.RefreshTabsCount(saleTabCount);

                    (SharedDLL.SharedClassStatic.DashboardArchives as ucPishfactorArchives).SearchPishFactorArchive();
                    (SharedDLL.SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();

                    Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor.RefreshSalePishFactorPageCount(saleTabCount);

                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Order counterpart of SendSellToArchive: it sends the same status "10", but refreshes the
        /// order tab counts, the order report and the order page count instead of the sale ones.
        /// </summary>
        public void SendOrderToArchive(decimal PishFactorNumber, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    HubProxy.Invoke("ArchiveOrderPishFactor", SharedDLL.SharedClassStatic.USID, PishFactorNumber, "10", CreateDate);

                    string text = " وضعیت  سفارش  با شماره   " + PishFactorNumber.ToString("#.#") +
                                  " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") +
                                  " به آرشیو تغییر کرد ";
                    AsanMainWindow.AddDashBoardEvent(text);

                    _windashboard.RefreshArchive();
                    // Despite its name, saleTabCount holds the order tab count here.
                    var saleTabCount = _windashboard.GetOrderTabCount();
                    _windashboard.RefreshOrderTabsCount(saleTabCount);

                    (SharedDLL.SharedClassStatic.DashboardArchives as ucPishfactorArchives).SearchPishFactorArchive();
                    (SharedDLL.SharedClassStatic.DashboardOrderReport as Design.fld_Order.ucOrdersReport).GetOrderReport();

                    Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor.RefreshOrderPishFactorPageCount(saleTabCount);
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        public void SendArchiveToOrder(decimal PishFactorNumber, DateTime? CreateDate, IHubProxy HubProxy, HubConnection DashBoardConnection, MainWindowsDev AsanMainWindow, WinDashboard _windashboard)
        {
            try
            {
                if (DashBoardConnection.State == ConnectionState.Connected)
                {
                    // Sends the same hub method and status "0" as SendArchiveToSell; only the
                    // message text and the order-side refreshes differ.
                    HubProxy.Invoke("ReturnArchiveSalePishFactor", SharedDLL.SharedClassStatic.USID, PishFactorNumber, "0", CreateDate);

                    string text = "وضعیت آرشیو با شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " + CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به سفارش خرید تغییر کرد ";
                    AsanMainWindow.AddDashBoardEvent(text);
                    _windashboard.RefreshArchive();
                    var saleTabCount = _windashboard.GetOrderTabCount();
                    _windashboard.RefreshOrderTabsCount(saleTabCount);

                    (SharedDLL.SharedClassStatic.DashboardArchives as ucPishfactorArchives).SearchPishFactorArchive();
                    (SharedDLL.SharedClassStatic.DashboardOrderReport as Design.fld_Order.ucOrdersReport).GetOrderReport();

                    Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor.RefreshOrderPishFactorPageCount(saleTabCount);

                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }


    }
}
