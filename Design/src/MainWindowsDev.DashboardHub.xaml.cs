/*
 * Keeps a SignalR connection to the dashboard hub and turns server pushes into live updates of
 * this window's dashboard. ConnectAsync builds the connection from the shared server URL, starts
 * it, logs the user in with their dashboard access, and registers one handler per server event.
 * Every handler moves onto the UI thread and checks that the dashboard and the shared static
 * controls it uses are set. It then reloads those controls, shows a taskbar popup and logs the
 * same message through AddDashBoardEvent. Sale and order handlers then read tab counts once and
 * pass that one result to both the static page counters and the dashboard tabs.
 */
#region Usings

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using Microsoft.AspNet.SignalR.Client;
using System.Windows.Threading;
using Design.Properties;
using Design.fld_Dashboard;
using SharedDLL;
using DataBase;

using Design.fld_Order;
using Microsoft.Win32;
using System.Management;






using Telerik.Windows.Controls.Docking;
using System.Windows.Controls.Primitives;
using System.Data.Linq;

using System.Windows.Threading;

using AsanControls;
using Report.SQLReport.Controls.ShowOperation;
using Microsoft.AspNet.SignalR.Client.Transports;

#endregion

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        #region Properties



        /// <summary>
        /// Because this is async void, callers cannot await it or observe its exceptions, and
        /// everything after Start runs whenever the connection completes. Each call builds a new
        /// connection and proxy and overwrites DashBoardConnection and HubProxy. A second call
        /// therefore leaves the first connection referenced by nothing in this method.
        /// </summary>
        private async void ConnectAsync()
        {
            // With no hub URL configured, the method does nothing. The window then runs without
            // any live dashboard events.
            if (!string.IsNullOrEmpty(SharedClassStatic.ChatServerUrl))
            {
                // This only builds the connection object; no network traffic happens until Start
                // below.
                DashBoardConnection = new HubConnection(SharedClassStatic.ChatServerUrl);
                // The SignalR client requires hub proxies to be created before the connection
                // starts, so this line must stay ahead of Start. The name passed here has to match
                // the hub name the server exposes.
                HubProxy = DashBoardConnection.CreateHubProxy("DashBoardHub");

                // Any exception thrown anywhere in this block, including from Start, ends in the
                // empty catch at the bottom. The method then returns silently, with no popup, log
                // entry or second attempt.
                try
                {
                    // The await resumes on the captured synchronization context. When ConnectAsync
                    // is called from the UI thread, the login and the registrations below also run
                    // on that thread.
                    await DashBoardConnection.Start();
                    // Login and handler registration happen only if the state reads Connected
                    // right after Start. In any other state the method returns without either.
                    if (DashBoardConnection.State == ConnectionState.Connected)
                    {
                        // The Task returned by Invoke is not awaited, so the handler registrations
                        // below do not wait for the server's answer. GetUserDashboardAccess is
                        // evaluated here, before the call is sent, together with the user name and
                        // USID.
                        HubProxy.Invoke("Login", SharedClassStatic.UserName, SharedClassStatic.USID, GetUserDashboardAccess());
                        // فروش
                        HubProxy.On("UpdateVerifyList",
                            delegate(decimal pishFactorID, DateTime? CreateDate)
                            {
                                // SignalR client callbacks arrive on a background thread, but WPF
                                // controls may only be touched by the thread that owns them.
                                // Dispatcher.Invoke runs the block on this window's UI thread and
                                // blocks the callback thread until the block finishes.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // Events that arrive while no dashboard exists are dropped.
                                    // Nothing is reloaded, shown or logged, and the events are not
                                    // replayed later.
                                    if (dashboard != null)
                                    {
                                        // Only the verify list is checked here. That shared field
                                        // must hold a UcReportSearchPishFactor, because the as
                                        // cast yields null for any other type and the call on it
                                        // then throws inside Dispatcher.Invoke.
                                        if (SharedClassStatic.DashboardVerifyPishfactor != null)
                                        {
                                            (SharedClassStatic.DashboardVerifyPishfactor as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                                            // A fresh notifier is created for every event, each
                                            // with a single NotifyObject. Several events in a row
                                            // therefore produce several separate popups.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // "#.#" drops a zero fraction and keeps at most one
                                            // decimal digit: 1205m gives "1205", 12.34m gives
                                            // "12.3", and 0 gives no digits at all. In the date
                                            // pattern, "/" and ":" are replaced by the current
                                            // culture's separators. CreateDate.Value throws on a
                                            // null date, and that ends the handler before the
                                            // popup.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "پیش فاکتور", "پیش فاکتور  با شماره  " + pishFactorID.ToString("#.#") + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید"));
                                            // Every handler calls Show and then Notify on its new
                                            // notifier, in this order.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log receives the same text as the popup body.
                                            // The dashboard event list and the popup therefore
                                            // read alike.
                                            AddDashBoardEvent("پیش فاکتور  با شماره  " + pishFactorID.ToString("#.#") + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید");
                                            // Tab counts are read only after the lists above have
                                            // been reloaded. The single SaleTabsCount result then
                                            // feeds both the static page counter and the dashboard
                                            // tabs, so the two show identical numbers.
                                            SaleTabsCount Result = dashboard.GetSaleTabCount();
                                            // This static call updates only the verify page
                                            // counter, because a new quote only reaches the verify
                                            // list. The handlers for verify and reject events
                                            // below use the verify-and-confirm variant instead.
                                            UcReportSearchPishFactor.RefreshSaleVerifyPageCount(Result);
                                            // This pushes the same counts to the dashboard's tab
                                            // headers.
                                            dashboard.RefreshTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );
                        // This event is sent to the user a quote was registered for; the user's
                        // list is reloaded only when the dashboard exists, and the popup is always
                        // shown.
                        HubProxy.On("UpdateUserPishFactor",
                            delegate(decimal pishFactorID, DateTime? CreateDate)
                            {
                                // Same UI-thread hop as above. No tab counts are read or refreshed
                                // for this event, unlike the list-level sale handlers.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    if (dashboard != null)
                                        dashboard.GetUserPishFactor();
                                    // When no dashboard exists, this popup and the
                                    // AddDashBoardEvent call below still run. AddDashBoardEvent
                                    // can therefore be reached here while dashboard is null.
                                    ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                    // The message has the same shape as the registration popup,
                                    // with a different closing phrase.
                                    taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                        "پیش فاکتور", "پیش فاکتور  با شماره  " + pishFactorID.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " برای شما ثبت گردید"));
                                    // Show and then Notify, in the same order as every other
                                    // handler.
                                    taskbarNotifier.Show();
                                    taskbarNotifier.Notify();

                                    // The log text matches the popup body exactly.
                                    AddDashBoardEvent("پیش فاکتور  با شماره  " + pishFactorID.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " برای شما ثبت گردید");
                                }));
                            }
                                            );
                        // The verify event reloads three views: the verify list, the confirm list
                        // and the sales report. A verified quote therefore changes both list
                        // counters.
                        HubProxy.On("UpdateVerifyPishFactorList",
                            delegate(decimal pishFactorID, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because the block touches WPF
                                // controls.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // The verify and confirm lists are checked; the sales report
                                    // is assumed present with them.
                                    if (dashboard != null && SharedClassStatic.DashboardVerifyPishfactor != null &&
                                        SharedClassStatic.DashboardConfirmPishfactor != null)
                                    {
                                        (SharedClassStatic.DashboardVerifyPishfactor as UcReportSearchPishFactor).SearchPishFactor();
                                        (SharedClassStatic.DashboardConfirmPishfactor as UcReportSearchPishFactor).SearchPishFactor();
                                        (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                                        // A separate popup is created for this event. No state is
                                        // shared with the notifiers of other events.
                                        ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                        // The number and date are formatted exactly as in the
                                        // registration handler, so "#.#" and the culture
                                        // separators apply here too.
                                        taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                            "پیش فاکتور", "پیش فاکتور  با شماره  " + pishFactorID.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "تأیید شد"));
                                        // Show and Notify are called in the usual order.
                                        taskbarNotifier.Show();
                                        taskbarNotifier.Notify();


                                        // The log text is the popup body without the popup's
                                        // heading.
                                        AddDashBoardEvent("پیش فاکتور  با شماره  " + pishFactorID.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "تأیید شد");

                                        // Counts are read after all three reloads have run.
                                        SaleTabsCount Result = dashboard.GetSaleTabCount();
                                        // The verify-and-confirm counter variant matches the two
                                        // lists reloaded above. Both counters get updated from the
                                        // one result.
                                        UcReportSearchPishFactor.RefreshSaleVerifyAndConfirmPageCount(Result);
                                        // Dashboard tabs get the same counts as the page counters.
                                        dashboard.RefreshTabsCount(Result);
                                    }


                                }));

                            }
                                            );

                        // The rejection event follows the verify handler step for step: same
                        // guard, same reloads and same counter update. Only its message differs,
                        // putting the rejection phrase first with no closing status word.
                        HubProxy.On("UpdateNotVerifyPishFactorList",
                            delegate(decimal pishFactorID, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because the block reloads controls.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    // With no dashboard the event is dropped entirely.
                                    if (dashboard != null)
                                    {
                                        // The confirm and verify lists are checked; the sales
                                        // report is assumed present with them.
                                        if (SharedClassStatic.DashboardConfirmPishfactor != null && SharedClassStatic.DashboardVerifyPishfactor != null)
                                        {
                                            (SharedClassStatic.DashboardVerifyPishfactor as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardConfirmPishfactor as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();

                                            // A new notifier is created per rejection.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The text concatenation places the number directly
                                            // before the date phrase, with the same "#.#" and date
                                            // formats as the other handlers.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "پیش فاکتور", "عدم تأیید پیش فاکتور  با شماره  " + pishFactorID.ToString("#.#") + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss")));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();

                                            // The log text is the popup body.
                                            AddDashBoardEvent("عدم تأیید پیش فاکتور  با شماره  " + pishFactorID.ToString("#.#") + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss"));
                                            // Counts are read after the reloads.
                                            SaleTabsCount Result = dashboard.GetSaleTabCount();
                                            // A rejected quote leaves the verify flow, so both the
                                            // verify and the confirm counters are refreshed.
                                            UcReportSearchPishFactor.RefreshSaleVerifyAndConfirmPageCount(Result);
                                            // The same result goes to the tabs.
                                            dashboard.RefreshTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );
                        // This handler runs when an invoice is issued. Its first argument is an
                        // invoice number and is formatted with "#.#" like the quote numbers.
                        HubProxy.On("UpdateConfirmPishFactorList",
                            delegate(decimal factorNumber, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because the block reloads shared
                                // controls.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    // Events with no dashboard are ignored.
                                    if (dashboard != null)
                                    {
                                        // The guard checks the invoice and confirm lists; the
                                        // sales report must also be set.
                                        if (SharedClassStatic.DashboardFactors != null && SharedClassStatic.DashboardConfirmPishfactor != null)
                                        {
                                            (SharedClassStatic.DashboardConfirmPishfactor as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardFactors as UcReportSearchFactor).SearchBuyFactor(true);
                                            (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                                            // A separate popup is created for each issued invoice.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // Here the label and message start with a space.
                                            // Otherwise the format is the same as the other sale
                                            // messages.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                " فاکتور", " فاکتور  با شماره  " + factorNumber.ToString("#.#") + " در تاریخ  " +
                  CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "صادر گردید"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text is the same message with one space less
                                            // after the word for invoice.
                                            AddDashBoardEvent(" فاکتور با شماره  " + factorNumber.ToString("#.#") + " در تاریخ  " +
                  CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "صادر گردید");
                                            // Counts are read after the confirm list, the invoice
                                            // list and the sales report have been reloaded.
                                            SaleTabsCount Result = dashboard.GetSaleTabCount();
                                            // This counter variant covers the confirm and invoice
                                            // pages, the two lists this event changes.
                                            UcReportSearchPishFactor.RefreshSaleConfirmAndFactorsPageCount(Result);
                                            // The tabs get the same counts.
                                            dashboard.RefreshTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );

                        // The event name is written here in all lowercase, and the server must
                        // call it by a matching name. The first argument is a dispatch number and
                        // is formatted with "#.#".
                        HubProxy.On("updatefactorlist",
                            delegate(decimal HavaleID, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed here as in every handler.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // Dashboard and DashboardFactors are checked;
                                    // DashboardSalesReport is assumed present with them.
                                    if (dashboard != null && SharedClassStatic.DashboardFactors != null)
                                    {
                                        (SharedClassStatic.DashboardFactors as UcReportSearchFactor).SearchBuyFactor(true);
                                        // A new notifier is created for the dispatch message.
                                        ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                        // The label, number and date are formatted the same way as
                                        // in the sale handlers.
                                        taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                            "حواله ", "حواله با شماره  " + HavaleID.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "صادر شد"));
                                        // Show and then Notify are called.
                                        taskbarNotifier.Show();
                                        taskbarNotifier.Notify();
                                        // The log text matches the popup body apart from spacing.
                                        AddDashBoardEvent("حواله  با شماره  " + HavaleID.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "صادر شد");

                                        // Counts are read after only the invoice list has been
                                        // reloaded. The sales report reload comes last in this
                                        // handler.
                                        SaleTabsCount Result = dashboard.GetSaleTabCount();
                                        // Only the invoice page counter is refreshed for this
                                        // event.
                                        UcReportSearchPishFactor.RefreshSaleFactorPageCount(Result);
                                        // The sales report is reloaded only after the tab counts
                                        // have been updated. That order differs from the other
                                        // sale handlers, which reload it before the popup.
                                        dashboard.RefreshTabsCount(Result);
                                        (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();

                                    }
                                }));
                            }
                                            );


                        //سفارش
                        HubProxy.On("UpdateOrderList",
                            delegate(decimal OrderNumber, DateTime? CreateDate)
                            {
                                // The order handlers mirror the sale handlers. They use the order
                                // fields of SharedClassStatic, the order report, GetOrderTabCount
                                // and RefreshOrderTabsCount, while the counts still come back as a
                                // SaleTabsCount.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // Orders that arrive while no dashboard is open are dropped.
                                    if (dashboard != null)
                                    {
                                        // The order verify list is held as a
                                        // UcReportSearchPishFactor too, so the same search control
                                        // type serves both quotes and orders. Only this list is
                                        // checked before the order report is used.
                                        if (SharedClassStatic.DashboardVerifyOrder != null)
                                        {
                                            (SharedClassStatic.DashboardVerifyOrder as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport();
                                            // A fresh popup is created for each new order.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The order number is formatted with "#.#" as well.
                                            // 3071m prints "3071".
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "سفارش", "سفارش  با شماره  " + OrderNumber.ToString("#.#") + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log gets the same text as the popup.
                                            AddDashBoardEvent("سفارش  با شماره  " + OrderNumber.ToString("#.#") + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید");
                                            // Order counts come from a separate method from sale
                                            // counts, but they return the same type.
                                            SaleTabsCount Result = dashboard.GetOrderTabCount();
                                            // Only the order verify counter is refreshed, because
                                            // a new order lands on the verify list.
                                            UcReportSearchPishFactor.RefreshOrderVerifyPageCount(Result);
                                            // Order tabs are refreshed from the same result,
                                            // separately from the sale tabs.
                                            dashboard.RefreshOrderTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );
                        // This event is sent to the user an order was registered for; the user's
                        // list is reloaded only when the dashboard is open.
                        HubProxy.On("UpdateOrderUserPishFactor",
                            delegate(decimal pishFactorID, DateTime? CreateDate)
                            {
                                // The UI-thread hop is followed by a per-user reload. No counts
                                // are refreshed for this event.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    // The user's own order list is reloaded only when a dashboard
                                    // exists.
                                    if (dashboard != null)
                                        dashboard.GetOrderUserPishFactor();
                                    // The popup below is still shown when dashboard is null.
                                    ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                    // The parameter is named like a quote ID but holds the order
                                    // number, formatted with "#.#".
                                    taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                        "سفارش", "سفارش  با شماره  " + pishFactorID.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " برای شما ثبت گردید"));
                                    // Show and then Notify are called.
                                    taskbarNotifier.Show();
                                    taskbarNotifier.Notify();

                                    // AddDashBoardEvent runs even when dashboard is null, just as
                                    // in the per-user quote handler.
                                    AddDashBoardEvent("سفارش  با شماره  " + pishFactorID.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " برای شما ثبت گردید");
                                }));
                            }
                                            );

                        // Order verification reloads both order lists and the order report, like
                        // the quote verify handler.
                        HubProxy.On("UpdateVerifyOrderList",
                            delegate(decimal OrderNumber, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because the block reloads controls.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // Events with no dashboard are ignored.
                                    if (dashboard != null)
                                    {
                                        // The guard checks the confirm and verify lists.
                                        if (SharedClassStatic.DashboardConfirmOrder != null && SharedClassStatic.DashboardVerifyOrder != null)
                                        {
                                            (SharedClassStatic.DashboardVerifyOrder as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardConfirmOrder as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport();
                                            // A new notifier is created per verified order.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // Same number and date formats as the other order
                                            // messages.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "سفارش", "سفارش  با شماره  " + OrderNumber.ToString("#.#") + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "تأیید شد"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text is the popup body.
                                            AddDashBoardEvent("سفارش  با شماره  " + OrderNumber.ToString("#.#") + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "تأیید شد");

                                            // Counts are read after the three reloads.
                                            SaleTabsCount Result = dashboard.GetOrderTabCount();
                                            // Both order counters, verify and confirm, are
                                            // refreshed from one result.
                                            UcReportSearchPishFactor.RefreshOrderVerifyAndConfirmPageCount(Result);
                                            // The order tabs get the same numbers.
                                            dashboard.RefreshOrderTabsCount(Result);
                                        }
                                    }


                                }));

                            }
                                            );

                        // Order rejection repeats the order verify handler, with a different
                        // message.
                        HubProxy.On("UpdateNotVerifyOrderList",
                            delegate(decimal OrderNumber, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because controls are reloaded.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    // With no dashboard, nothing happens.
                                    if (dashboard != null)
                                    {
                                        // The confirm and verify lists are checked.
                                        if (SharedClassStatic.DashboardConfirmOrder != null && SharedClassStatic.DashboardVerifyOrder != null)
                                        {
                                            (SharedClassStatic.DashboardVerifyOrder as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardConfirmOrder as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport();

                                            // A new notifier is created per rejection.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The rejection phrase comes first and no closing
                                            // status word follows, the same shape as the quote
                                            // rejection message.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "سفارش", "عدم تأیید سفارش  با شماره  " + OrderNumber.ToString("#.#") + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss")));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();

                                            // The log text is the popup body.
                                            AddDashBoardEvent("عدم تأیید سفارش  با شماره  " + OrderNumber.ToString("#.#") + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss"));
                                            // Counts are read after the reloads.
                                            SaleTabsCount Result = dashboard.GetOrderTabCount();
                                            // Rejection refreshes the same two order counters as
                                            // verification.
                                            UcReportSearchPishFactor.RefreshOrderVerifyAndConfirmPageCount(Result);
                                            // The order tabs are updated from the same result.
                                            dashboard.RefreshOrderTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );
                        // Order finalisation also reloads DashboardFactors, the same shared
                        // invoice list that quote confirmation reloads. So finalising an order
                        // refreshes an invoice view too.
                        HubProxy.On("UpdateConfirmOrderList",
                            delegate(decimal OrderNumber, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed here as in every handler.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    // Orders finalised with no dashboard open are not shown.
                                    if (dashboard != null)
                                    {
                                        // The guard checks the shared invoice list and the order
                                        // confirm list; the order report must also exist.
                                        if (SharedClassStatic.DashboardFactors != null && SharedClassStatic.DashboardConfirmOrder != null)
                                        {
                                            (SharedClassStatic.DashboardConfirmOrder as UcReportSearchPishFactor).SearchPishFactor();
                                            (SharedClassStatic.DashboardFactors as UcReportSearchFactor).SearchBuyFactor(true);
                                            (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport();
                                            // A new popup is created per finalised order.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The label and message start with a space, like the
                                            // invoice message above.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                " سفارش", " سفارش  با شماره  " + OrderNumber.ToString("#.#") + " در تاریخ  " +
                  CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "قطعی گردید"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text is the popup body with one space less
                                            // after the word for order.
                                            AddDashBoardEvent(" سفارش با شماره  " + OrderNumber.ToString("#.#") + " در تاریخ  " +
                  CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "قطعی گردید");
                                            // Counts are read after the confirm list, the invoice
                                            // list and the order report have been reloaded.
                                            SaleTabsCount Result = dashboard.GetOrderTabCount();
                                            // The order confirm and invoice counters match the two
                                            // lists this event reloads.
                                            UcReportSearchPishFactor.RefreshOrderConfirmAndFactorsPageCount(Result);
                                            // The order tabs get the same counts.
                                            dashboard.RefreshOrderTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );
                        // آرشیو بین سفارش و پیش فاکتور
                        HubProxy.On("ArchiveSalePishFactor",
                            delegate(decimal PishFactorNumber, DateTime? CreateDate)
                            {
                                // The archive handlers check only DashboardArchives before
                                // reloading both the report and the archive list.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    // Archive moves that arrive with no dashboard are dropped.
                                    if (dashboard != null)
                                    {
                                        // The archive list must hold a ucPishfactorArchives, or
                                        // the as cast yields null and the call throws.
                                        if (SharedClassStatic.DashboardArchives != null)
                                        {
                                            (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                                            (SharedClassStatic.DashboardArchives as ucPishfactorArchives).SearchPishFactorArchive();
                                            // A new notifier is created per archive move.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The popup and the log below use slightly different
                                            // closing phrases for the same move.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "پیش فاکتور", "پیش فاکتور  با شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به وضعیت آرشیو تغییر کرد"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text is a shorter form of the popup message.
                                            AddDashBoardEvent("پیش فاکتور  با شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به آرشیو تغییر کرد");
                                            // Sale counts are read after the report and the
                                            // archive list have been reloaded.
                                            SaleTabsCount Result = dashboard.GetSaleTabCount();
                                            // Moving a quote into the archive changes the quote
                                            // page count, so only that counter is refreshed.
                                            UcReportSearchPishFactor.RefreshSalePishFactorPageCount(Result);
                                            // The sale tabs are refreshed with the same numbers.
                                            dashboard.RefreshTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );
                        // This is the reverse of ArchiveSalePishFactor: a record goes from the
                        // archive back to a quote. The guard, reloads and counters are identical;
                        // only the texts differ.
                        HubProxy.On("SaleTracingPishFactor",
                            delegate(decimal PishFactorNumber, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because the block reloads controls.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    // With no dashboard the event is ignored.
                                    if (dashboard != null)
                                    {
                                        // The same archive-only guard as the forward move.
                                        if (SharedClassStatic.DashboardArchives != null)
                                        {
                                            (SharedClassStatic.DashboardSalesReport as ucSalesReport).SearchSaleReport();
                                            (SharedClassStatic.DashboardArchives as ucPishfactorArchives).SearchPishFactorArchive();
                                            // A new notifier is created per move.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The popup label names the archive, and the message
                                            // starts with the number phrase.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "آرشیو", "به شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به وضعیت پیش فاکتور تغییر کرد"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text is a shorter form of the popup message.
                                            AddDashBoardEvent("آرشیو  با شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به پیش فاکتور تغییر کرد");
                                            // Counts are read after both reloads.
                                            SaleTabsCount Result = dashboard.GetSaleTabCount();
                                            // The same quote page counter is refreshed as for the
                                            // forward move, since either direction changes it.
                                            UcReportSearchPishFactor.RefreshSalePishFactorPageCount(Result);
                                            // The sale tabs are updated from the same counts.
                                            dashboard.RefreshTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );
                        // This is the order counterpart of ArchiveSalePishFactor. It reloads the
                        // order report instead of the sales report and updates order counts and
                        // order tabs.
                        HubProxy.On("ArchiveOrderPishFactor",
                     delegate(decimal PishFactorNumber, DateTime? CreateDate)
                     {
                         // The UI-thread hop is needed here as in every handler.
                         Dispatcher.Invoke(new Action(() =>
                         {
                             // Events with no dashboard are dropped.
                             if (dashboard != null)
                             {
                                 // Only the archive list is checked before both reloads.
                                 if (SharedClassStatic.DashboardArchives != null)
                                 {
                                     (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport();
                                     (SharedClassStatic.DashboardArchives as ucPishfactorArchives).SearchPishFactorArchive();
                                     // A new notifier is created per archived order.
                                     ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                     // The order number is formatted with "#.#" like the other
                                     // order numbers.
                                     taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                         "سفارش", "سفارش  با شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " +
                   CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به وضعیت آرشیو تغییر کرد"));
                                     // Show and then Notify are called.
                                     taskbarNotifier.Show();
                                     taskbarNotifier.Notify();


                                     // The log text is a shorter form of the popup message.
                                     AddDashBoardEvent("سفارش  با شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به آرشیو تغییر کرد");
                                     // Order counts are read after the reloads.
                                     SaleTabsCount Result = dashboard.GetOrderTabCount();
                                     // Archiving an order refreshes the order page counter.
                                     UcReportSearchPishFactor.RefreshOrderPishFactorPageCount(Result);
                                     // The order tabs get the same numbers.
                                     dashboard.RefreshOrderTabsCount(Result);
                                 }
                             }
                         }));
                     }
                                     );
                        // This is the reverse of ArchiveOrderPishFactor: a record goes from the
                        // archive back to an order. It uses the same guard, reloads and counters.
                        HubProxy.On("OrderTracingPishFactor",
                            delegate(decimal PishFactorNumber, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because the block reloads controls.
                                Dispatcher.Invoke(new Action(() =>
                                {
                                    // With no dashboard nothing happens.
                                    if (dashboard != null)
                                    {
                                        // The archive-only guard is the same as the forward move.
                                        if (SharedClassStatic.DashboardArchives != null)
                                        {
                                            (SharedClassStatic.DashboardOrderReport as ucOrdersReport).GetOrderReport();
                                            (SharedClassStatic.DashboardArchives as ucPishfactorArchives).SearchPishFactorArchive();

                                            // A new notifier is created per move.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The popup label names the archive, and the closing
                                            // phrase names the order state.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "آرشیو", "به شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به وضعیت سفارش تغییر کرد"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();

                                            // The log text is a shorter form of the popup message.
                                            AddDashBoardEvent("آرشیو  با شماره  " + PishFactorNumber.ToString("#.#") + " در تاریخ  " +
                          CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " به سفارش تغییر کرد");
                                            // Order counts are read after both reloads.
                                            SaleTabsCount Result = dashboard.GetOrderTabCount();
                                            // The same order page counter is refreshed in both
                                            // directions.
                                            UcReportSearchPishFactor.RefreshOrderPishFactorPageCount(Result);
                                            // The order tabs are updated from the same result.
                                            dashboard.RefreshOrderTabsCount(Result);
                                        }
                                    }
                                }));
                            }
                                            );
                        // پیک ها
                        HubProxy.On("UpdateCourierList",
                            delegate(long CourierCode, DateTime? CreateDate)
                            {
                                // The courier and request handlers take a long code, which is
                                // concatenated as plain digits (42 gives "42") instead of using
                                // "#.#". None of them read or refresh tab counts.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // Courier events with no dashboard are dropped.
                                    if (dashboard != null)
                                    {
                                        // The courier list must hold a UcDashboardCourier for the
                                        // cast below to succeed.
                                        if (SharedClassStatic.DashboardCourier != null)
                                        {
                                            (SharedClassStatic.DashboardCourier as UcDashboardCourier).GetlsvDashboardCourier();
                                            // A new popup is created per courier entry.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The long code needs no format string; its digits are
                                            // inserted as they are.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "پیک", "با شماره  " + CourierCode + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text names the courier and uses different
                                            // spacing from the popup.
                                            AddDashBoardEvent("پیک    با شماره" + CourierCode + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید");
                                        }
                                    }
                                }));
                            }
                                            );
                        // درخواست مساعده
                        HubProxy.On("UpdateRequestMoney",
                            delegate(long RequestCode, DateTime? CreateDate)
                            {
                                // The cash-advance request handlers, including the three
                                // registered after this one, all reload the same shared public
                                // request list. They differ only in event name and message.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // Requests that arrive with no dashboard are ignored.
                                    if (dashboard != null)
                                    {
                                        // The shared request field must hold a UcPublicRequests
                                        // for the cast below.
                                        if (SharedClassStatic.DashboardPublicRequest != null)
                                        {
                                            (SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                                            // A new notifier is created per request.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The request code is inserted as plain long digits.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                " درخواست مساعده ", " به شماره  " + RequestCode + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text adds the request type to the message.
                                            AddDashBoardEvent("درخواست مساعده به شماره " + RequestCode + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید");
                                        }
                                    }
                                }));
                            }
                                            );
                        // This handler runs when a cash-advance request is approved. The guard,
                        // the reload and the long code handling match the handler above.
                        HubProxy.On("UpdateConfirmRequestMoney",
                            delegate(long RequestCode, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because the block reloads the
                                // request list.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // With no dashboard the event is dropped.
                                    if (dashboard != null)
                                    {
                                        // Same request-list guard as the other request handlers.
                                        if (SharedClassStatic.DashboardPublicRequest != null)
                                        {
                                            (SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                                            // A new popup is created per approval.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // Only the closing phrase differs from the
                                            // registration message.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "  درخواست مساعده", " با شماره " + RequestCode + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " تأیید شد"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text is the popup message with the request
                                            // type added.
                                            AddDashBoardEvent(" درخواست مساعده   با شماره" + RequestCode + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " تأیید شد");
                                        }
                                    }
                                }));
                            }
                                            );
                        // This handler runs when a cash-advance request becomes final. It is
                        // otherwise identical to the approval handler.
                        HubProxy.On("UpdateDefiniteRequestMoney",
                            delegate(long RequestCode, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed here as in every handler.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // Events with no dashboard are ignored.
                                    if (dashboard != null)
                                    {
                                        // Same request-list guard.
                                        if (SharedClassStatic.DashboardPublicRequest != null)
                                        {
                                            (SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                                            // A new notifier is created per event.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // Only the closing phrase differs.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                " درخواست مساعده ", " با شماره " + RequestCode + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " قطعی شد"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text carries the request type and the same
                                            // closing phrase.
                                            AddDashBoardEvent("درخواست مساعده با شماره" + RequestCode + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " قطعی شد");
                                        }
                                    }
                                }));
                            }
                                            );

                        // This handler runs when a cash-advance request is rejected. The rejection
                        // phrase moves into the popup label, and the message has no closing word.
                        HubProxy.On("UpdateNotAcceptRequestMoney",
                            delegate(long RequestCode, DateTime? CreateDate)
                            {
                                // The UI-thread hop is needed because the block reloads the list.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // With no dashboard nothing happens.
                                    if (dashboard != null)
                                    {
                                        // Same request-list guard.
                                        if (SharedClassStatic.DashboardPublicRequest != null)
                                        {
                                            (SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                                            // A new popup is created per rejection.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The label carries the rejection wording, and the
                                            // message is only the number and date.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                "   عدم تأیید درخواست  مساعده ", " با شماره " + RequestCode + " در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss")));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text puts the rejection wording before the
                                            // number.
                                            AddDashBoardEvent(" عدم تأیید درخواست  مساعده با شماره  " + RequestCode + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss"));
                                        }
                                    }
                                }));
                            }
                                 );
                        // درخواست مرخصی

                        HubProxy.On("UpdateRequestVacation",
                            delegate(long RequestCode, DateTime? CreateDate)
                            {
                                // The leave-request handlers reload the same public request list
                                // as the cash-advance handlers. This first one still takes a long
                                // code.
                                Dispatcher.Invoke(new Action(() =>
                                {

                                    // Leave requests that arrive with no dashboard are dropped.
                                    if (dashboard != null)
                                    {
                                        // Same request-list guard as the other request handlers.
                                        if (SharedClassStatic.DashboardPublicRequest != null)
                                        {
                                            (SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                                            // A new notifier is created per leave request.
                                            ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                            // The long code is inserted as plain digits.
                                            taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                " درخواست مرخصی ", "به شماره " + RequestCode + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید"));
                                            // Show and then Notify are called.
                                            taskbarNotifier.Show();
                                            taskbarNotifier.Notify();


                                            // The log text joins the request type and the number
                                            // phrase without a space.
                                            AddDashBoardEvent("درخواست مرخصیبه شماره " + RequestCode + "در تاریخ  " +
                              CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "ثبت گردید");
                                        }
                                    }
                                }));
                            }
                                            );
                        // From here on the code is a decimal, not a long. Concatenation prints a
                        // decimal's default text, which keeps its scale: 15m gives "15" and 15.0m
                        // gives "15.0", with no "#.#" trimming.
                        HubProxy.On("UpdateConfirmRequestVacation",
                                   delegate(decimal RequestCode, DateTime? CreateDate)
                                   {
                                       // The UI-thread hop is needed because the block reloads
                                       // controls.
                                       Dispatcher.Invoke(new Action(() =>
                                       {

                                           // With no dashboard the event is ignored.
                                           if (dashboard != null)
                                           {
                                               // Same request-list guard.
                                               if (SharedClassStatic.DashboardPublicRequest != null)
                                               {
                                                   (SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                                                   // A new popup is created per approval.
                                                   ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                                   // The decimal code is inserted unformatted, as
                                                   // described above.
                                                   taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                                       " درخواست مرخصی ", "به شماره " + RequestCode + "در تاریخ  " +
                                     CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "تأیید گردید "));
                                                   // Show and then Notify are called.
                                                   taskbarNotifier.Show();
                                                   taskbarNotifier.Notify();


                                                   // The log text is the same as the popup message.
                                                   AddDashBoardEvent("درخواست مرخصیبه شماره " + RequestCode + "در تاریخ  " +
                                     CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "تأیید گردید ");
                                               }
                                           }
                                       }));
                                   }
                                                    );
                        // The final-state leave handler matches the approval handler except for
                        // its closing phrase.
                        HubProxy.On("UpdateDefiniteRequestVacation",
                  delegate(decimal RequestCode, DateTime? CreateDate)
                  {
                      // The UI-thread hop is needed here as in every handler.
                      Dispatcher.Invoke(new Action(() =>
                      {

                          // Events with no dashboard are dropped.
                          if (dashboard != null)
                          {
                              // Same request-list guard.
                              if (SharedClassStatic.DashboardPublicRequest != null)
                              {
                                  (SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                                  // A new notifier is created per event.
                                  ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                  // The decimal code is printed with its default text.
                                  taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                      " درخواست مرخصی ", "به شماره " + RequestCode + "در تاریخ  " +
                    CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "قطعی گردید "));
                                  // Show and then Notify are called.
                                  taskbarNotifier.Show();
                                  taskbarNotifier.Notify();


                                  // The log text is the same as the popup message.
                                  AddDashBoardEvent("درخواست مرخصیبه شماره " + RequestCode + "در تاریخ  " +
                    CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "قطعی گردید ");
                              }
                          }
                      }));
                  }
                                   );
                        // The rejected-leave handler is the last registration. Like the other
                        // request handlers, it reloads only the request list and touches no
                        // counts.
                        HubProxy.On("UpdateNotAcceptRequestVacation",
                   delegate(decimal RequestCode, DateTime? CreateDate)
                   {
                       // The UI-thread hop is needed because the block reloads the list.
                       Dispatcher.Invoke(new Action(() =>
                       {

                           // With no dashboard nothing happens.
                           if (dashboard != null)
                           {
                               // Same request-list guard.
                               if (SharedClassStatic.DashboardPublicRequest != null)
                               {
                                   (SharedClassStatic.DashboardPublicRequest as UcPublicRequests).searchpublicrequest();
                                   // A new popup is created per rejection.
                                   ExampleTaskbarNotifier taskbarNotifier = new ExampleTaskbarNotifier();

                                   // The decimal code is inserted unformatted, followed by the
                                   // rejection phrase.
                                   taskbarNotifier.NotifyContent.Add(new NotifyObject(
                                       " درخواست مرخصی ", "به شماره " + RequestCode + "در تاریخ  " +
                     CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + " رد گردید "));
                                   // Show and then Notify are called.
                                   taskbarNotifier.Show();
                                   taskbarNotifier.Notify();


                                   // The log text ends in the rejection phrase with different
                                   // spacing from the popup.
                                   AddDashBoardEvent("درخواست مرخصیبه شماره " + RequestCode + "در تاریخ  " +
                     CreateDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "رد گردید  ");
                               }
                           }
                       }));
                   }
                                    );

                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion
    }
}
