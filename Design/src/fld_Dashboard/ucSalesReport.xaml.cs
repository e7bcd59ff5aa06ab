/*
 * Shows sales dashboard rows from SaleTraceManager in grdFactor and lets the user act on the
 * selected row, adding new views as tabs in tbcMain. Double-clicking opens the pre-invoice
 * confirmation view. The context menu can open the issued invoice, reset a row with status 4 or 5
 * to status 0, or archive it with status 10. After the reset or archive, the hub proxy, connection
 * and windows passed to the constructor are handed unchanged to a notification helper. The
 * right-click handler sets whether the confirm menu item is shown for the selected row.
 */
#region Using Directives
using System;
using System.Linq;
using Microsoft.AspNet.SignalR.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Clock.Class;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Dashboard;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using SharedDLL.fld_Control.fld_OnDemandControl;
#endregion

namespace Design.fld_Dashboard
{
    /// <summary>
    /// نماد تعامل برای ucSalesReport.xaml
    /// </summary>
    public partial class ucSalesReport : System.Windows.Controls.UserControl
    {
        #region Definition
        public ucSalesReport(
            MainWindowsDev _gartevelMainWindow,
            WinDashboard _winDashboard,
            IHubProxy _dashBoardHub,
            HubConnection _dashBoardConnection)
        {
            // InitializeComponent must run before SearchSaleReport, because the search writes to
            // grdFactor, which the XAML creates.
            InitializeComponent();
            GartevelMainWindow = _gartevelMainWindow;
            DashBoardHub = _dashBoardHub;
            DashBoardConnection = _dashBoardConnection;
            WinDashboard = _winDashboard;
            // Passing two nulls loads the report with no date bounds.
            SearchSaleReport(null, null);
        }

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public int type = 0;//0>>Main for dashboard <> pishfactorconfirmation
        MainWindowsDev GartevelMainWindow = null;
        IHubProxy DashBoardHub = null;
        HubConnection DashBoardConnection = null;
        WinDashboard WinDashboard = null;
        /// <summary>
        /// One manager instance is kept and reused for every search made by this control.
        /// </summary>
        SaleTraceManager stManager = new SaleTraceManager();

        #endregion

        #region Functions
        public void SearchSaleReport(DateTime? StartDate = null, DateTime? EndDate = null)
        {
            // Clearing the source first makes the grid rebind even if the manager returns the same
            // collection object as before.
            grdFactor.ItemsSource = null;
            grdFactor.ItemsSource = stManager.SearchSaleTrace(StartDate, EndDate, 0); //0>>داشبورد فروش
        }
        #endregion

        #region Event
        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The main window is required because it builds the confirmation view; without it
                // the double-click does nothing.
                if (grdFactor.SelectedItem != null && GartevelMainWindow != null)
                {
                    // The value 33 is the same one later compared with PishfactorReferID and
                    // written to the history record.
                    var pishfactorUc = GartevelMainWindow.loadPishFactorConfirm(33, (grdFactor.SelectedItem as SaleReportModel).PishfactorNumber, 6, true);//پیش فاکتور و داشبورد خودم
                    CloseableTabItem TI = new CloseableTabItem
                    {
                        Content = pishfactorUc,
                        Tag = (grdFactor.SelectedItem as SaleReportModel).PishfactorNumber,
                        Title = (grdFactor.SelectedItem as SaleReportModel).CustomerName
                    };
                    // This replaces the CustomerName title set just above, so the tab shows the
                    // document kind and number. For example, a ReferID of 33 and number 1205 gives
                    // the translated "pre-invoice" text followed by "1205"; any other ReferID
                    // gives the "order" text. The "#.##" format drops the trailing zeros, so 12.50
                    // becomes "12.5".
                    TI.Title =
                        ((grdFactor.SelectedItem as SaleReportModel).PishfactorReferID == 33 ?
                        Lang.ChangLanguage("General.PishFactor", "پیش فاکتور")
                        : Lang.ChangLanguage("Message.Orders", "سفارش")
                        ) + " " +
                        (grdFactor.SelectedItem as SaleReportModel).PishfactorNumber.Value.ToString("#.##");
                    tbcMain.Items.Add(TI);

                    // Focus is queued on the dispatcher, so it runs after this handler returns and
                    // the newly added tab is in place.
                    Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex);
            }
        }

        private void MenuConfirmForManager_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedRow = grdFactor.SelectedItem as SaleReportModel;
                if (selectedRow != null)
                {
                    // Only rows with status 4 or 5 may be sent back to the start of confirmation;
                    // every other status gets the permission warning below.
                    if (selectedRow.Status == 5 || selectedRow.Status == 4) //( 5>> تأیید مدیرحسابداری ) 
                    {
                        // The context is disposed when the using block ends, after the changes are
                        // submitted.
                        using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                        {
                            // A null recycle flag counts as not recycled, so only live
                            // pre-invoices with this number match.
                            var pishfactor = context.PishFactors.FirstOrDefault(w =>
                                w.PishFactor_FactorNum == selectedRow.PishfactorNumber &&
                                (w.PishFactor_Recycle == null || w.PishFactor_Recycle == false)
                            );
                            if (pishfactor != null)
                            {
                                // The status, resending user and resend time are all set before
                                // SubmitChanges, so they are saved together in one submit.
                                pishfactor.PishFactor_Status = 0;//تأیید سفارش ها توسط مدیر فروش ( 0 >>شروع مراحل تأیید)
                                pishfactor.PishFactor_ResendUserID = SharedClassStatic.USID;
                                pishfactor.PishFactor_ResendDate = DateTime.Now;
                                context.SubmitChanges();

                                var dashboardManagement = new DashboardManagement();
                                // The hub notification is sent only after the database change has
                                // been saved; a missing number is sent as 0.
                                dashboardManagement.SendVerifiPishfactorToServer(
                                   selectedRow.PishfactorNumber ?? 0, DateTime.Now,
                                   "1", DashBoardHub, DashBoardConnection, GartevelMainWindow , WinDashboard); // 1>> sales managers Page
                                // This timestamp comes from a separate DateTime.Now call, so it
                                // can differ slightly from the saved ResendDate.
                                var result = "پیش فاکتور با شماره " + selectedRow.PishfactorNumber.Value.ToString("#.#") + " در تاریخ " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") +
                                           " توسط  " + SharedClassStatic.UserFullName + " تأیید و برای مدیر فروش ارسال شد";
                                // The history row links the stored pre-invoice ID and number with
                                // the same 33 value used when opening the confirmation view.
                                new PishFactorHistoiesManagement().InsertHistory
                                    (
                                        pishfactor.PishFactor_ID,
                                        selectedRow.PishfactorNumber,
                                        33,
                                        1,
                                        "تأیید و ارسال برای مدیر فروش",
                                        result
                                    );
                            }
                        }
                    }
                    else
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Main.You have not Permission to Confirm this PishFactor", "شمااجازه تأیید این پیش فاکتور را ندارید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void MenuArchives_Click(object sender, RoutedEventArgs e)
        {
            var selectedRow = grdFactor.SelectedItem as SaleReportModel;
            // Returning early here protects the archiveFactorNumber.Value read below.
            if (selectedRow == null || selectedRow.PishfactorNumber == null)
                return;
            var editSell = selectedRow.PishFactorID;
            var archiveManagement = new ArchivesManagement();
            var archiveFactorNumber = selectedRow.PishfactorNumber;

            // Sets status 10 on the record with this PishFactorID. Only a true result leads to the
            // hub notification and the reload.
            bool ChangeStatus = archiveManagement.ChangeStatusPishfactor(editSell, 10);
            if (ChangeStatus)//بایگانی فروش
            {
                new ArchiveManagementHubClient().SendSellToArchive(archiveFactorNumber.Value, DateTime.Now, DashBoardHub, DashBoardConnection, GartevelMainWindow, WinDashboard);
                // This reload passes no dates, so any date range the user searched with is
                // dropped.
                SearchSaleReport(null, null);
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "وضعیت فاکتور تغییر یافت"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عدم تغییر وضعیت فاکتور"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void grdFactor_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var selectedRow = grdFactor.SelectedItem as SaleReportModel;
                if (selectedRow != null)
                {
                    // Runs on right-button down, so the confirm item's visibility matches the row
                    // that is selected at that moment.
                    if (selectedRow.Status == 4 || selectedRow.Status == 5)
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
                ClassExceptions.exeption(ex);
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A range is applied only when both pickers have a value; if either is empty,
                // everything is loaded.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null)
                {
                    // The start is truncated to midnight, while the end keeps its time of day. For
                    // example, a start picked at 14:30 still includes that whole day.
                    SearchSaleReport(dtpStart.SelectedDateTime.Value.Date, dtpEnd.SelectedDateTime.Value);
                }
                else
                {
                    SearchSaleReport(null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void MenueSeeFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedRow = grdFactor.SelectedItem as SaleReportModel;
                if (selectedRow != null)
                {
                    // An empty FactorNumber means no invoice has been issued for this row yet, so
                    // the warning is shown instead.
                    if (selectedRow.FactorNumber.Count() > 0)
                    {
                        // A missing FactorID is passed to the editor as 0.
                        ucEditFactor WinEditFactor = new ucEditFactor(selectedRow.FactorID ?? 0, 2,
                        true, false, true, false, null);

                        System.Windows.Controls.TabItem tbcitem = new System.Windows.Controls.TabItem
                        {
                            Content = WinEditFactor,
                            Height = 40
                        };

                        // UcClosableTab becomes the tab header and supplies the close button and
                        // the name label.
                        UcClosableTab _UcClosableTab = new UcClosableTab(tbcMain, tbcitem);
                        _UcClosableTab.lblName.Content = " مشاهده فاکتور ";
                        tbcitem.Header = _UcClosableTab;

                        //btn Close
                        _UcClosableTab.btnClose.Click += (object send11, RoutedEventArgs e11) =>
                        {
                            // After the tab is closed, focus moves back to the tab control.
                            tbcMain.Focus();
                        };

                        tbcMain.Items.Add(tbcitem);

                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // Queued like the double-click case, so focus is applied after the tab
                            // has been added.
                            tbcitem.Focus();
                        }));
                    }
                    else
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Still no factor has been send", "هنوز فاکتوری صادر نگردیده است"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
    }
}
