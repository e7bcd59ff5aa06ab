/*
 * Opens the screens behind the main window's ribbon and menu items, and manages two companion
 * windows: a chat wall and a dashboard. Most item handlers follow the same steps. They show the
 * help button, set `Header` to a key, and set `TitleForm` from `Lang.ChangLanguage` with a Persian
 * fallback. They then build a user control, pass it to `openWindowModel`, and record an audit
 * entry through `ClassSettings.SaveLog` with a per-screen number. The chat wall is tracked by the
 * `winWall` field and the static `SharedClassStatic.WallIsOpen` flag, which its `Closing` handler
 * resets. The dashboard is tracked by the `dashboard` field, which is null whenever no dashboard
 * is open. Several factory methods build controls for the dashboard and pass them the shared
 * `HubProxy` and `DashBoardConnection`.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using Design.DefinitionsWindows.fld_Storage.fld_Anbargardani;
using Microsoft.AspNet.SignalR.Client;
using SettingPayroll;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Chat;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        #region ******************************************************************* Tools

        /// <summary>
        /// Lists commercial cards. It follows the common sequence: help button, header key,
        /// localized title, open the control, then log. The log call runs only after
        /// `openWindowModel` has returned without throwing. This handler has no try/catch, so any
        /// exception from the constructor or from `openWindowModel` leaves the handler.
        /// </summary>
        private void RRBCommercialCard_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ListSummaryImports";
            TitleForm = Lang.ChangLanguage("General.CommercialCardsList", " سفارشات ارزی - کارت بازرگانی");
            var uc = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucCommercialCardsList();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(967);
        }

        /// <summary>
        /// Opens the currency detail journal report. Unlike the warehouse screens, this control
        /// comes from the `Report.SQLReport` assembly namespace.
        /// </summary>
        private void RRBCurrenctJournalTafzili_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CurrenctJournalTafzili";
            TitleForm = Lang.ChangLanguage("General.CurrenctJournalTafzili", " دفتر روزنامه تفضیلی ارزی");
            var uc = new Report.SQLReport.Controls.List.ucCurrencyJournalTafzili();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(968);
        }

        /// <summary>
        /// Opens the user access limitation report, which is built from the users report control.
        /// The header key set here is reused unchanged by several later handlers.
        /// </summary>
        private void RadRibbonReportUserLimitation_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportUserLimitation";
            TitleForm = Lang.ChangLanguage("General.ReportUserLimitation", "گزارش محدودیت دسترسی کاربران");
            var uc = new Design.DefinitionsWindows.fld_Users.fld_Report.ucShowAllUsers();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(969);

        }

        /// <summary>
        /// Opens `ucWarehouseHandling` with `true`. The same control is opened with `false` by
        /// `radControlPage_ItemClick`, so the constructor flag is the only thing that separates
        /// these two menu entries.
        /// </summary>
        private void radAnbargardani_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "WarehouseHandilng";
            TitleForm = Lang.ChangLanguage("General.Anbargardani", "انبارگردانی");
            var uc = new Design.DefinitionsWindows.fld_Storage.fld_Anbargardani.ucWarehouseHandling(true);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(955);

        }

        /// <summary>
        /// Opens the buy price control without setting `Header`, `TitleForm`, the help button or a
        /// log entry. Those values stay as the previously opened screen left them.
        /// </summary>
        private void RadRibbonButtonNEWTitleFeeBuyProduct_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            var uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucSetBuyPrice();
            openWindowModel(uc);
        }

        /// <summary>
        /// Opens the exception people definition screen. It sets the same header key and title key
        /// as the user limitation report; only the fallback text and the control differ.
        /// </summary>
        private void RadRibbonReportExceptionPeople_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportUserLimitation";
            TitleForm = Lang.ChangLanguage("General.ReportUserLimitation", "مشاهده و افزودن اشخاص استثنا");
            var uc = new Design.DefinitionsWindows.fld_Users.fld_Definitions.ucExceptionPeople();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(956);
        }

        /// <summary>
        /// Opens the sale to sales-return ratio report. It uses the shared header key but has its
        /// own title key.
        /// </summary>
        private void RadRibbonRateSaleToReturnSale_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportUserLimitation";
            TitleForm = Lang.ChangLanguage("General.RateSaleToReturnSale", "نسبت فروش به برگشت از فروش");
            var uc = new Report.SQLReport.Controls.Jurnals.ucRateSaleToReturnSale();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(957);
        }

        /// <summary>
        /// Opens the page control screen. It reuses `ucWarehouseHandling` with `false`, in contrast
        /// to the `true` passed by `radAnbargardani_ItemClick`.
        /// </summary>
        private void radControlPage_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportUserLimitation";
            TitleForm = Lang.ChangLanguage("General.ControlPage", "کنترل برگه ها ");
            var uc = new Design.DefinitionsWindows.fld_Storage.fld_Anbargardani.ucWarehouseHandling(false);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(958);

        }


        /// <summary>
        /// Adapts the DevExpress item click to the routed-event handler of the same name.
        /// </summary>
        private void RRBReportAttachmentFileAttach_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // The cast to `RoutedEventArgs` makes overload resolution pick the variant that takes
            // `RoutedEventArgs`. Without the cast, the call would bind to this method itself and
            // recurse without end.
            RRBReportAttachmentFileAttach_Click_1(sender, (RoutedEventArgs)e);
        }

        /// <summary>
        /// Opens the VoIP calls report. Unlike its neighbours, it writes no `SaveLog` entry.
        /// </summary>
        private void RRBReportVoipCalls_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportVoipCalls";
            TitleForm = Lang.ChangLanguage("Main.ReportVoipCalls", "گزارشات تماس ها");
            var uc = new Report.SQLReport.Controls.Voip.UcReportCalls();
            openWindowModel(uc);
        }


        /// <summary>
        /// Toggles the chat wall. When the shared flag says no wall is open, it builds a new
        /// top-most window hosting `ucChat`; otherwise it brings the existing `winWall` back to the
        /// front.
        /// </summary>
        private void BtnWall_OnClick(object sender, RoutedEventArgs e)
        {

            try
            {

                // `WallIsOpen` is static, so the open state lives outside this window instance.
                // The else branch relies on `winWall` still holding the window that this instance
                // created earlier.
                if (!SharedClassStatic.WallIsOpen)
                {
                    // The window sizes itself to the chat control and starts centred on the
                    // screen. It receives the main window's font family and size so the text
                    // matches.
                    winWall = new Window();
                    winWall.SizeToContent = SizeToContent.WidthAndHeight;
                    winWall.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    var uc = new ucChat();
                    // `frmPass` gives the chat control a reference back to this main window.
                    uc.frmPass = this;
                    winWall.Content = uc;
                    // The flag is raised before `Show`, so a second click during construction
                    // takes the restore path instead of building another wall.
                    SharedClassStatic.WallIsOpen = true;
                    winWall.Topmost = true;
                    winWall.Title = "Chat Room";
                    winWall.FontFamily = FontFamily;
                    winWall.FontSize = FontSize;
                    winWall.Show();
                    winWall.Focus();
                    // When the wall loses activation it stops being top-most and the main window
                    // is activated. The wall therefore only floats above other windows until the
                    // user clicks away from it.
                    winWall.Deactivated += (s3, e3) =>
                    {
                        winWall.Topmost = false;
                        Activate();
                    };

                    // Resizes the chat control to follow the window. The list view keeps a margin
                    // of 240 pixels in width and 140 in height for the surrounding controls.
                    winWall.SizeChanged += (ss, ee) =>
                    {
                        // When maximized, sizes follow the desktop work area rather than the
                        // window. For example, a 1920×1040 work area gives a 1680×900 list view
                        // inside a 1920×1040 control.
                        if (winWall.WindowState == WindowState.Maximized)
                        {
                            uc.myListview.Width = SystemParameters.WorkArea.Width - 240;
                            uc.myListview.Height = SystemParameters.WorkArea.Height - 140;
                            uc.Width = SystemParameters.WorkArea.Width;
                            uc.Height = SystemParameters.WorkArea.Height;
                        }
                        else
                        {
                            // In the normal state the control takes the window's own `Width` and
                            // `Height`. Any failure while assigning the sizes is reported through
                            // `ClassExceptions` and leaves the sizes unchanged.
                            try
                            {
                                uc.Width = winWall.Width;
                                uc.Height = winWall.Height;
                                uc.myListview.Height = winWall.Height - 140;
                                uc.myListview.Width = winWall.Width - 240;
                            }
                            catch (Exception exception)
                            {

                                ClassExceptions.exeption(exception, "");
                            }
                        }

                    };


                    // Clears the shared flag as the wall closes, so the next click builds a fresh
                    // window.
                    winWall.Closing += (s2, e2) =>
                    {
                        SharedClassStatic.WallIsOpen = false;
                    };
                }
                else
                {
                    // On the restore path, a minimized wall is first returned to normal, then made
                    // top-most and focused. The same deactivation behaviour is attached again
                    // here.
                    if (winWall.WindowState == WindowState.Minimized)
                    {
                        winWall.WindowState = WindowState.Normal;
                    }
                    winWall.Topmost = true;
                    winWall.Focus();
                    winWall.Deactivated += (s3, e3) =>
                    {
                        winWall.Topmost = false;
                        Activate();
                    };

                }
            }
            catch (Exception exception)
            {

                // Any error while building or restoring the wall is reported through
                // `ClassExceptions` with an empty message.
                ClassExceptions.exeption(exception, "");
            }
        }

        #endregion
      
        #region **** Function *******

        /// <summary>
        /// Builds the pre-invoice `Factor` control with the argument `33` and `true`. It also
        /// passes the dashboard hub proxy, the connection, the current `dashboard` window and this
        /// window, then sets `frmPass` back to this window.
        /// </summary>
        public UserControl loadRegisterPishFactor()
        {
            var Factor = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(33, true, HubProxy, DashBoardConnection,dashboard,this);
            Factor.frmPass = this;
            return Factor;
        }
        /// <summary>
        /// Returns the current dashboard window. The result is null when no dashboard is open,
        /// because its `Closing` handler clears the field.
        /// </summary>
        public Window ReturnWinDashBoard()
        {
            return dashboard;
        }
        /// <summary>
        /// Opens the dashboard, allowing only one at a time. With a live connection, it creates the
        /// window if none exists and otherwise shows an "already open" message. Without a live
        /// connection, it calls `ConnectAsync` and then checks the state again.
        /// </summary>
        private void BtnDashboard_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DashBoardConnection.State==ConnectionState.Connected)
                {
                    if (dashboard == null)
                    {
                        // The dashboard receives this window plus the shared `HubProxy` and
                        // `DashBoardConnection`, so it talks to the same hub as the factor
                        // controls built below.
                        dashboard = new fld_Dashboard.WinDashboard(this, HubProxy, DashBoardConnection);
                        // Resetting the field on `Closing` is what lets the next click create a
                        // new dashboard. While the field is non-null, clicks only show the
                        // message.
                        dashboard.Closing += (sss, eee) => { dashboard = null; };
                        dashboard.FontFamily = FontFamily;
                        dashboard.FontSize = FontSize;
                        dashboard.Show();  
                    }
                    else
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.Dashboard Window is Opened", "پنجره کارتابل باز می باشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    // After `ConnectAsync` returns, the state is read again. If it is still not
                    // `Connected`, the user is told that the server must be running, and no window
                    // is created.
                    ConnectAsync();

                    if (DashBoardConnection.State == ConnectionState.Connected)
                    {
                        if (dashboard == null)
                        {
                            // This repeats the connected branch above, so a dashboard opened after
                            // reconnecting is wired the same way.
                            dashboard = new fld_Dashboard.WinDashboard(this, HubProxy, DashBoardConnection);
                            dashboard.Closing += (sss, eee) => { dashboard = null; };
                            dashboard.FontFamily = FontFamily;
                            dashboard.FontSize = FontSize;
                            dashboard.Show();
                        }
                        else
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.Dashboard Window is Opened", "پنجره کارتابل باز می باشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.For Use DashBoard Should be Server is Run", "برای استفاده از کارتابل باید سرور اجرا باشد."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                }
              
            }
            catch (Exception exception)
            {
                // Exceptions from connecting or from building the dashboard are reported and
                // swallowed, and the main window stays usable.
                ClassExceptions.exeption(exception,"");
            }

        }

        /// <summary>
        /// Builds the factor search report for dashboard use. It passes the constructor's mode
        /// flags together with the shared hub proxy and connection, then sets `frmPass` to this
        /// window.
        /// </summary>
        public UserControl LoadDashBoardFactors()
        {
            var FactorList = new Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor(2, true, true, HubProxy, DashBoardConnection, true, 1);
            FactorList.frmPass = this;
            return FactorList;
        }


        /// <summary>
        /// Builds the `ucHavale` control for the given factor ID, wired to the hub, the connection,
        /// this window and the current `dashboard`. The `dashboard` field may be null if no
        /// dashboard is open.
        /// </summary>
        public UserControl LoadDashBoardHavale(int FactorID)
        {
            var Havale = new Design.DefinitionsWindows.fld_Storage.fld_Havale.ucHavale(35,true,FactorID,HubProxy,DashBoardConnection,this, dashboard);
            return Havale;
        }

        /// <summary>
        /// Exposes this main window as a plain `Window` to callers that hold only the
        /// dashboard-facing interface.
        /// </summary>
        public Window GetMainWindow()
        {
            return this;
        }


        /// <summary>
        /// Adds a dashboard event message to the top of `lstOpenEvents`, then recolours every row
        /// so the backgrounds alternate by position.
        /// </summary>
        public void AddDashBoardEvent(string message)
        {
            try
            {
                // Inserting at index 0 keeps the newest event first. `MaxWidth` 250 with wrapping
                // keeps long messages inside the side list.
                lstOpenEvents.Items.Insert(0, new TextBlock()
                {
                    MaxWidth = 250,
                    TextWrapping = TextWrapping.Wrap,Text = message
                });
                // Every row is recoloured because inserting at the top shifts each existing row's
                // index by one and so flips its parity. For example, with rows A (0, BurlyWood)
                // and B (1, Aquamarine), inserting C gives C at 0 (BurlyWood), A at 1 (Aquamarine)
                // and B at 2 (BurlyWood).
                foreach (var ii in lstOpenEvents.Items)
                {
                    // The position is looked up with `IndexOf` for each item. Items that are not
                    // `TextBlock` keep their background but still take a position in the
                    // alternation.
                    int a = lstOpenEvents.Items.IndexOf(ii);

                    if (a % 2 == 0)
                    {
                        if (lstOpenEvents.Items[a] as TextBlock != null)
                        {
                            (lstOpenEvents.Items[a] as TextBlock).Background = new SolidColorBrush(Colors.BurlyWood);
                        }
                    }
                    else
                    {
                        if (lstOpenEvents.Items[a] as TextBlock != null)
                        {
                            (lstOpenEvents.Items[a] as TextBlock).Background = new SolidColorBrush(Colors.Aquamarine);
                        }
                    }
                }
            }
            catch (Exception exception)
            {

                // A failure while inserting or colouring is reported and swallowed, so a bad event
                // message does not stop the caller.
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Context-menu action that empties the dashboard event list. The count check only skips
        /// the `Clear` call when the list is already empty.
        /// </summary>
        private void lstOpenEventsEvntRightClick_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstOpenEvents.Items.Count > 0)
                {
                    lstOpenEvents.Items.Clear();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        #endregion

        /// <summary>
        /// Opens the goods statistics per warehouse report. From here on, most handlers wrap the
        /// common sequence in try/catch so that construction errors are reported rather than
        /// escaping.
        /// </summary>
        private void RadRibbonButtonAmarKalaPerStorage_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportAmarKalaPerStorage ";
                TitleForm = Lang.ChangLanguage("General.ucAmarKalaPerStorage", "آمار کالا به تفکیک  انبار ");
                var uc = new Design.DefinitionsWindows.fld_Reports.fld_Store.ucAmarKalaPerStorage();
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(974);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Opens the buy price list definition screen. `OpenNewUc` runs before the new control is
        /// built and handed to `openWindowModel`.
        /// </summary>
        private void RadRibbonButtonListFeeBuyProduct_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "DefinationListFeeBuyProduct";
                TitleForm = Lang.ChangLanguage("Main.DefinationListFeeBuyProduct", "تعاریف گروه - تعیین لیست قیمت خرید");
                OpenNewUc();
                var uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucListSetFeeBuyDev();
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(762);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Opens the customer remaining balances by subgroup report. As in the previous handler,
        /// `OpenNewUc` is called first, and `frmPass` links the report back to this window.
        /// </summary>
        private void RadMenuItemCustomerRemainWithRemain_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "CustomerRemainListWithSubGroupDetail";
                TitleForm = Lang.ChangLanguage("General.AllOperationsWithSubGroup", "لیست اشخاص-مانده زیرگروه ها");
                OpenNewUc();
                var uc = new Report.SQLReport.Controls.Kardex.UcCustomerRemainWithSubGroup();
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(977);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Opens gift card registration. There is no try/catch here, so errors from the control or
        /// from `openWindowModel` propagate out of the handler.
        /// </summary>
        private void RadMenuItemGiftCard_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterGiftCard";
            TitleForm = Lang.ChangLanguage("General.GiftCard", " عملیات ثبت کارت هدیه");
            var uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard.UcDefineGiftCard();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(990);
        }
        /// <summary>
        /// Opens the per-product visitor percentage screen, also without a try/catch.
        /// </summary>
        private void RadMenuItemSetVisitorPercentPerProduct_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SetVisitorPercentPerProduct";
            TitleForm = Lang.ChangLanguage("General.SetVisitorPercentPerProduct", "درصد ویزیتور برای کالا");
            var uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucVisitorPercentPerProduct();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(979);
        }
        /// <summary>
        /// Opens the gift card search and edit screen, with errors reported through
        /// `ClassExceptions`.
        /// </summary>
        private void RadMenuItemEditGiftCard_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "SearchGiftCard";
                TitleForm = Lang.ChangLanguage("General.SearchGiftCard", " عملیات ویرایش کارت هدیه");
                var uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard.UcSearchGiftCard();
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(991);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }

        }
        /// <summary>
        /// Opens the screen that corrects an invoice's settlement status. It sets `frmPass` so the
        /// control can reach this window.
        /// </summary>
        private void RRSetClearingFactor_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "SetClearingFactorStatus";
                TitleForm = Lang.ChangLanguage("General.SetClearingFactorStatus", " اصلاح وضعیت تسویه فاکتور");
                var uc = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucSetClearingFactorStatus();
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(981);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }

        }

      
        /// <summary>
        /// Opens the gift card report, linked back to this window through `frmPass`.
        /// </summary>
        private void RadRibbonDropDownButtonReportGiftCards_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportGiftCards";
                TitleForm = Lang.ChangLanguage("General.ReportGiftCards", "گزارش کارت های هدیه");
                var uc = new Report.SQLReport.Controls.List.ucReportGiftCards();
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(994);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }


      }

        /// <summary>
        /// Opens the installment sponsor search. It writes no log entry.
        /// </summary>
        private void RadRibbonButtonSpansorInstallment_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "InstallmentSponsor";
                TitleForm = Lang.ChangLanguage("General.InstallmentSponsor", " کاردکس ضامن");
                var uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_Installment.ucSearchInstallmentSponsor();
                openWindowModel(uc);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Opens the cheque details editor. Here `Header` receives the fallback title text itself
        /// rather than a key, and no log entry is written.
        /// </summary>
        private void bbiEditCheckDefination_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ویرایش مشخصات چک";
                TitleForm = Lang.ChangLanguage("General.EditChequeDefination", "ویرایش مشخصات چک");
                var uc = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditCheque();
                openWindowModel(uc);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Opens the commerce titles screen, also without a log entry.
        /// </summary>
        private void RadCommerceTitles_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "عناوین بازرگانی";
                TitleForm = Lang.ChangLanguage("Main.CommerceTitles", "عناوین بازرگانی");
                var uc = new ucCommerceTitle();
                openWindowModel(uc);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Opens the cheque delivery log report, linked back to this window.
        /// </summary>
        private void RadMenuItemDeliveryCheque_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportDeliveryCheque";
                TitleForm = Lang.ChangLanguage("General.ReportDeliveryCheque", "گزارش تحویل چک ها");
                var uc = new Report.SQLReport.Controls.Document.ucReportLogCheque();
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(996);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }


        }
     
      
        /// <summary>
        /// Opens the report of invoices without a technical serial. It uses the cheque delivery
        /// header and title keys, with its own fallback text and log number.
        /// </summary>
        private void FactorsHaveNotSerial_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportDeliveryCheque";
                TitleForm = Lang.ChangLanguage("General.ReportDeliveryCheque", " فاکتورهای فاقد سریال فنی");
                var uc = new Report.SQLReport.Controls.fld_Serial.ucFactorsHaveNotSerial();
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(1001);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }
        }
        /// <summary>
        /// Opens the journal of miscellaneous (other) customers, linked back to this window.
        /// </summary>
        private void btnOtherCustomer_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportOtherCustomer";
                TitleForm = Lang.ChangLanguage("General.ReportOtherCustomer", "گزارش اشخاص متفرقه");
                var uc = new Report.SQLReport.Controls.Jurnals.ucOtherCustomerJournal();
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(1002);
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Shows the borrowed cheques and promissory notes as a separate modal window instead of
        /// through `openWindowModel`. Because `ShowDialog` blocks, the log entry is written only
        /// after the dialog closes.
        /// </summary>
        private void RadRibbonGroupBorrowCheque_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "BorrowedCheque";
                TitleForm = Lang.ChangLanguage("General.BorrowedCheque", "چک و سفته های امانی");
                var uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.winBorrowedCheque();
                // The dialog gets a fixed 750×300 size, is centred on the screen, and has its own
                // taskbar entry while it is open.
                uc.Height = 300;
                uc.Width = 750;
                uc.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                uc.frmPass = this;
                uc.ShowInTaskbar = true;
                uc.ShowDialog();
                new DataBase.ClassSettings().SaveLog(1003);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception,"");
            }
        }

        /// <summary>
        /// Opens `UcReportCurrencyOrders` in mode `1`, the currency orders file.
        /// `ImportProductStatus_ItemClick` opens the same control with `2`.
        /// </summary>
        private void ImportProduct_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "OrderCurrncyFile";
                TitleForm = Lang.ChangLanguage("Message.ReportForeignOrders", "پرونده سفارشات ارزی");
                var uc = new UcReportCurrencyOrders(1);
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(966);

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Opens `UcReportCurrencyOrders` in mode `2` for the work-stage view. It reuses the title
        /// key of the handler above with different fallback text, and logs the same number.
        /// </summary>
        private void ImportProductStatus_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "StatusOrderCurrncy";
                TitleForm = Lang.ChangLanguage("Message.ReportForeignOrders", "مراحل انجام کار");
                var uc = new UcReportCurrencyOrders(2);
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(966);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
    }
}
