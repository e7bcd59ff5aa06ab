/*
 * Shows a grid of orders loaded through OrderTraceManager and offers per-row actions from a search
 * button and a context menu. The constructor stores the main window, the dashboard window and the
 * SignalR hub proxy and connection, then loads the unfiltered list. Those four references are
 * later passed to OrderManagement and ArchiveManagementHubClient, so status changes made here are
 * broadcast to the hub and reflected on the dashboard. Actions that change data write to the
 * database before notifying the hub. Every handler hands its exceptions to
 * ClassExceptions.exeption.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using AccountingDataContext;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.fld_Dashboard;
using Microsoft.AspNet.SignalR.Client;
using Design.fld_Order;
using SharedDLL.AsanMessageBox;
using telegram;
using SharedDLL.DatabaseContext;
using DevExpress.Xpf.Grid;
using Design.fld_Dashboard;
using SharedDLL.Classes;
using Report;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Design.fld_Order
{
    /// <summary>
    /// Interaction logic for ucOrdersReport.xaml
    /// </summary>
    public partial class ucOrdersReport : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        public int type = 0;
        MainWindowsDev AsanMainWindow = null;
        IHubProxy DashBoardHub = null;
        HubConnection DashBoardConnection = null;
        WinDashboard WinDashboard = null;

        OrderTraceManager stManager = new OrderTraceManager();

        public ucOrdersReport(MainWindowsDev _asanMainWindow, WinDashboard _winDashboard, IHubProxy _dashBoardHub, HubConnection _dashBoardConnection)
        {
            InitializeComponent();
            this.AsanMainWindow = _asanMainWindow;
            this.DashBoardHub = _dashBoardHub;
            this.DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            GetOrderReport(null, null);

        }


        /// <summary>
        /// Both dates null gives the unfiltered list. ItemsSource is cleared before the query, so
        /// if SearchOrderTrace throws, the grid is left empty rather than showing the previous
        /// rows.
        /// </summary>
        public void GetOrderReport(DateTime? StartDate = null, DateTime? EndDate = null)
        {
            try
            {
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = stManager.SearchOrderTrace(StartDate, EndDate, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        

        /// <summary>
        /// جستجوی سفارشات
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Filtering applies only when both pickers have a value; with either one empty the
                // full list is loaded. The start is cut to midnight of its day, while the end is
                // passed with its picked time unchanged.
                if(dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime !=null)
                {
                    GetOrderReport(dtpStart.SelectedDateTime.Value.Date, dtpEnd.SelectedDateTime.Value);
                }
                else
                {
                    GetOrderReport(null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region MouseDoubleClick
        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedItem != null && AsanMainWindow != null)
                {
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region MenuArchives_Click
        private void MenuArchives_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selected row is cast to the SharedDLL OrderReportModel. With no selection,
                // or a row of another type, the cast yields null and the property access throws
                // into the catch below.
                int PishFactorID = (grdFactor.SelectedItem as SharedDLL.fld_ControlClass.fld_Dashboard.OrderReportModel).PishFactorID;
                decimal? PishFactorNumber = (grdFactor.SelectedItem as SharedDLL.fld_ControlClass.fld_Dashboard.OrderReportModel).pishFactorNumber;
                ArchivesManagement AM = new ArchivesManagement();
                // Status 10 is written first; the hub notice, reload and tab refresh run only when
                // that change reports success.
                bool IsTrue = AM.ChangeStatusPishfactor(PishFactorID, 10);
                if (IsTrue==true)
                {
                    ArchiveManagementHubClient AHCM = new ArchiveManagementHubClient();
                    // The nullable number is cast to decimal only after the status change is
                    // saved, so a null number stops the rest of this branch but not the archive
                    // itself.
                    AHCM.SendOrderToArchive((decimal)PishFactorNumber, DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                    GetOrderReport(null, null);
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "وضعیت فاکتور تغییر یافت"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    SaleTabsCount tabscount=WinDashboard.GetOrderTabCount();
                    WinDashboard.RefreshOrderTabsCount(tabscount);
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عدم تغییر وضعیت فاکتور"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region MenuConfirmForManager_Click
        private void MenuConfirmForManager_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var SelectRow = grdFactor.SelectedItem as OrderReportModel;
                if (SelectRow != null)
                {
                    // grdFactor_MouseRightButtonDown uses this same status test to show the menu
                    // item, so the two checks must change together.
                    if (SelectRow.Status==5 || SelectRow.Status==4)
                    {
                        using (var db = new GetContaxt().GetContaxta(0, "") as AccountingDataContextDataContext)
                        {
                            // Matches by order number, not ID, and takes the first row with refer
                            // ID 46 whose recycle flag is null or false; when none matches, the
                            // handler ends silently.
                            var result = db.PishFactors.FirstOrDefault(w => w.PishFactor_FactorNum == SelectRow.pishFactorNumber && w.PishFactor_ReferID == 46 && (w.PishFactor_Recycle == null || w.PishFactor_Recycle == false));
                            //نمایندگان:اگر هیچ حرکتی از سفارش مورد نظر صورت نگرفته باشد از قبیل تأیید کنترل اعتبار قسمت بانک ویا توزیع قطعی شود
                            //و یا آرشیو شده باشند امکان ارجاع آن به مرحله تأیید اولیه کارشناسان فروش وجود دارد
                            if (result != null)
                            {
                                // The status is reset to 0 and the resending user and time are
                                // recorded. SubmitChanges runs before the hub call, so other
                                // clients are notified only of a saved change.
                                result.PishFactor_Status = 0;
                                result.PishFactor_ResendUserID = SharedClassStatic.USID;
                                result.PishFactor_ResendDate = DateTime.Now;
                                db.SubmitChanges();
                                OrderManagement om = new OrderManagement();
                                // Sends status "1" through the verify path, which also reloads the
                                // dashboard's shared order report. When the hub is disconnected
                                // that refresh is skipped, but the database change stays.
                                om.SendVerifyOrderToServer((decimal)SelectRow.pishFactorNumber, "1", DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                                string EventText = "سفارش با شماره " + SelectRow.pishFactorNumber.Value.ToString("#.#") + " در تاریخ " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " توسط  " + SharedClassStatic.UserFullName + " تأیید و برای مدیر فروش ارسال شد";
                                PishFactorHistoiesManagement ph = new PishFactorHistoiesManagement();
                                // The history row uses refer ID 46, type 1 and the EventText built
                                // above, and is written after the hub notice.
                                ph.InsertHistory(result.PishFactor_ID, SelectRow.pishFactorNumber, 46, 1, "تأیید و ارسال برای مدیر فروش", EventText);
                            }
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Main.You have not Permission to Confirm this Order", "شمااجازه تأیید این سفارش را ندارید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region grdFactor_MouseRightButtonDown
        private void grdFactor_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var SelectRow = grdFactor.SelectedItem as OrderReportModel;
                if (SelectRow != null)
                {
                    // Only toggles MenuConfirmForManager; with no selected row, the menu keeps
                    // whatever visibility an earlier right-click left.
                    if ((SelectRow.Status == 4 || SelectRow.Status==5))
                    {
                        MenuConfirmForManager.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        MenuConfirmForManager.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region MenueSeeFactor_Click
        private void MenueSeeFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var SelectRow = grdFactor.SelectedItem as OrderReportModel;
                if (SelectRow != null)
                {
                    // An empty Factor_FactorNum is treated as no factor issued yet, so a warning
                    // is shown instead of opening the editor; a null FactorID is passed as 0.
                    if (!string.IsNullOrEmpty(SelectRow.Factor_FactorNum))
                    {
                        ucEditFactor factor = new ucEditFactor(SelectRow.FactorID ?? 0, 2, true, false, true);
                        System.Windows.Controls.TabItem tbcitem = new System.Windows.Controls.TabItem
                        {
                            Content = factor,
                            Height = 40,

                        };

                        UcClosableTab ClosableTab = new UcClosableTab(tbcMain, tbcitem);
                        ClosableTab.lblName.Content = " مشاهده فاکتور ";
                        tbcitem.Header = ClosableTab;
                        ClosableTab.btnClose.Click += (send11, e11) =>
                        {
                            // Closing the tab returns focus to the tab control.
                            tbcMain.Focus();
                        };
                        tbcMain.Items.Add(tbcitem);
                        // Focus is queued on the dispatcher so it runs after the new tab has been
                        // added to tbcMain and can take focus.
                        Dispatcher.BeginInvoke(new Action(() => { tbcitem.Focus(); }));
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Still no factor has been send", "هنوز فاکتوری صادر نگردیده است"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
