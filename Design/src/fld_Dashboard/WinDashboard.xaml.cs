/*
 * Builds and refreshes a dashboard window whose tabs each hold a report or work-list control,
 * gated per tab by ClassSettings.CheckAccessUser; when a check fails, the tab is collapsed
 * instead. On load, the Pishfactor, factor, factor report, courier and public request tabs are
 * built from worker threads. Those threads marshal onto the main window's dispatcher with a
 * blocking Invoke. The order and archive tabs are built inline on the UI thread. Each built
 * control is kept in a field and published to a static slot in SharedDLL.SharedClassStatic, and
 * the public Refresh methods queue searches on those controls through BeginInvoke so any thread
 * can call them. Tab header counts come from the usp_DashBoardTabsCount stored procedure once the
 * content has rendered.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.AspNet.SignalR.Client;
using System.Threading;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System.Windows.Controls.Primitives;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL.classes;
using Report.SQLReport.Controls.ShowOperation;
using Design.fld_Order;
using Design.fld_Dashboard.fld_FactorReport;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;




namespace Design.fld_Dashboard
{
    /// <summary>
    /// Interaction logic for WinDashboard.xaml
    /// </summary>
    public partial class WinDashboard : Window
    {
        /// <summary>
        /// Main application window. Its Dispatcher is the target of most UI updates in this class,
        /// and it is handed to child controls and editors through constructors and frmPass.
        /// </summary>
        MainWindowsDev MainWindow = null;
        /// <summary>
        /// The hub proxy and the connection below are received from the caller and passed unchanged
        /// to each child control and editor; this class never calls them itself.
        /// </summary>
        IHubProxy DashBoardHub = null;
        HubConnection DashBoardConnection = null;

        /// <summary>
        /// Pishfactor work lists for the verify and confirm tabs. Each stays null when the user
        /// lacks that tab's access right, because its builder then only collapses the tab.
        /// </summary>
        UcReportSearchPishFactor
            ucVerifyPishfactor = null,
            ucConfirmPishfactor = null;
        /// <summary>
        /// Factor list for the factors tab; like the lists above, it stays null when the access
        /// check fails.
        /// </summary>
        UcReportSearchFactor ucfactors = null;
        /// <summary>
        /// Archive control; it is assigned only when the LockTabDashboardArchive check passes in
        /// GetArchiveList.
        /// </summary>
        ucPishfactorArchives PishfactorArchives = null;
        /// <summary>
        /// Sales report control, built with no access check. Its tbcMain also hosts the editor tabs
        /// opened by btn_RegisterPishfactor_Click.
        /// </summary>
        ucSalesReport ucsalereport = null;
        /// <summary>
        /// Orders report control, built with no access check. Its tbcMain hosts the editor tabs
        /// opened by btnRegisterOrder_Click.
        /// </summary>
        ucOrdersReport ucOrderReport = null;
        /// <summary>
        /// Order verify and confirm lists reuse the Pishfactor list control, constructed with the
        /// Orders form name and order list types.
        /// </summary>
        UcReportSearchPishFactor ucVerifyOrder = null, ucConfirmOrder = null;
        //-----------for public requests
        UcPublicRequests UcPublicReqest = null;
        /// <summary>
        /// Replaced by a new UcMessenger on each click of btnRequestMessenger, so every click opens
        /// a separate instance.
        /// </summary>
        UserControl UcMessenger = null;
        /// <summary>
        /// Courier tab control; it stays null when LockTabDashboardTabCourie is denied.
        /// </summary>
        UcDashboardCourier UcCourier = null;
        /// <summary>
        /// Factor report control; unlike the other tab controls, it is not published to
        /// SharedClassStatic.
        /// </summary>
        ucFactorReport UCFactorReport = null;

        /// <summary>
        /// Only stores the collaborators. Tabs are built later in the Loaded handler, once
        /// InitializeComponent has created the named group boxes and tab items they fill.
        /// </summary>
        public WinDashboard(MainWindowsDev _mainWindow, IHubProxy _dashBoardHub, HubConnection _dashBoardConnection)
        {
            // Must run first so that the group boxes, tab items and count text blocks used by
            // every other method exist.
            InitializeComponent();
            MainWindow = _mainWindow; DashBoardHub = _dashBoardHub; DashBoardConnection = _dashBoardConnection;
        }

        #region Thread and General Functions

        #region All

        /// <summary>
        /// Runs on the UI thread. Pishfactor, factor, courier and public request builders go to
        /// worker threads whose Dispatcher.Invoke calls wait until this handler returns and frees
        /// the UI thread. The order and archive builders run inline, so their controls already
        /// exist when this handler ends.
        /// </summary>
        private void WinDashboard_OnLoaded(object sender, RoutedEventArgs e)
        {
            LoadTabs();
            LoadTabsOrders();
            LoadTabFactor();
            LoaducArchive();
            LoadTabCourier();
            LoadTabPublicReqest();
        }
        /// <summary>
        /// Counts are queried after rendering, so the database calls do not delay the first paint.
        /// Each query runs synchronously here, and the results are written back through
        /// BeginInvoke.
        /// </summary>
        private void WinDashboard_OnContentRendered(object sender, EventArgs e)
        {
            RefreshTabsCount(GetSaleTabCount());
            RefreshOrderTabsCount(GetOrderTabCount());
        }
        /// <summary>
        /// Thread handles assigned by the Load methods, kept so the Closed handler can reach them.
        /// </summary>
        Thread
           ThreadVerifyPishfactor = null, ThreadConfirmPishfactor = null, ThreadFactors = null, ThreadSalereport = null,
           ThreadOrderList, ThreadOrderVerifyList, ThreadOrderConfirmList, ThreadCourier, ThreadOrderReport
           , ThreadPublicReqest, ThreadFactorReport
        ;
        /// <summary>
        /// Calls Abort on each thread field when the window closes.
        /// </summary>
        private void windowDashBoard_Closed(object sender, EventArgs e)
        {
            ThreadVerifyPishfactor.Abort();
            ThreadConfirmPishfactor.Abort();
            ThreadFactors.Abort();
            ThreadSalereport.Abort();
            ThreadOrderList.Abort();
            ThreadOrderVerifyList.Abort(); ThreadOrderConfirmList.Abort();
            ThreadCourier.Abort(); ThreadOrderList.Abort(); ThreadOrderReport.Abort();
            ThreadPublicReqest.Abort();
            ThreadFactorReport.Abort();
        }
        #endregion

        #region Pishfactor

        /// <summary>
        /// Starts one worker thread per builder. The try block only covers creating and starting
        /// the threads; each builder handles its own failures on its thread.
        /// </summary>
        public void LoadTabs()
        {
            try
            {
                //------------ابزار تایید
                ThreadVerifyPishfactor = new Thread(GetVerifyPishfactor);
                ThreadVerifyPishfactor.Start();
                ThreadConfirmPishfactor = new Thread(GetConfirmPishfactor);
                ThreadConfirmPishfactor.Start();
                ThreadFactors = new Thread(GetFactors);
                ThreadFactors.Start();
                ThreadSalereport = new Thread(GetSalereport);
                ThreadSalereport.Start();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Runs on a worker thread. WPF controls must be created on the dispatcher thread, so the
        /// whole construction is sent there with Invoke, which blocks this thread until the UI
        /// thread has run it.
        /// </summary>
        private void GetSalereport()
        {
            MainWindow.Dispatcher.Invoke(
                new Action(
                        () =>
                        {
                            // Passes this dashboard so the report can reach the dashboard's public
                            // members.
                            ucsalereport = new ucSalesReport(MainWindow, this, DashBoardHub, DashBoardConnection);
                            grbSalesReport.Content = ucsalereport;
                            // Publishes the control so code outside this window can reach the same
                            // instance.
                            SharedDLL.SharedClassStatic.DashboardSalesReport = ucsalereport;
                        }
                        )
                    );
        }

        /// <summary>
        /// The access check runs on the worker thread, and only the UI work is marshalled. On
        /// denial, BeginInvoke queues the collapse without waiting, since the thread has nothing
        /// left to do afterwards.
        /// </summary>
        private void GetConfirmPishfactor()
        {
            try
            {
            if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabPishFactorConfirmPishFactor))
            {
                MainWindow.Dispatcher.Invoke(
                       new Action(
                               () =>
                               {
                                   // Builds the Pishfactor list in ConfirmPishFactor mode. The
                                   // remaining literal arguments are passed as they stand.
                                   ucConfirmPishfactor =
                                       new UcReportSearchPishFactor(
                                           (int)SharedDLL.FormName.PishFactor,
                                           (int)SharedDLL.ListType.ConfirmPishFactor,
                                           false, DashBoardHub, DashBoardConnection, true, false);
                                   // frmPass is set before the control enters the visual tree, so
                                   // it is already available when the control loads.
                                   ucConfirmPishfactor.frmPass = this.MainWindow;
                                   // The confirm list is hosted in grbVerifiPishFactor; the verify
                                   // list below goes into grbVerifiNoVerifiPishFactor.
                                   grbVerifiPishFactor.Content = ucConfirmPishfactor;
                                   SharedDLL.SharedClassStatic.DashboardConfirmPishfactor = ucConfirmPishfactor;
                               }
                               )
                           );
            }
            else
                MainWindow.Dispatcher.BeginInvoke(
                    new Action(
                            () =>
                            {
                                tabItemConfirmPishFactor.Visibility = Visibility.Collapsed;
                            }
                            )
                        );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Same pattern as GetConfirmPishfactor, using the verify access right, the
        /// VerifyPishFactor list type and its own group box and tab item.
        /// </summary>
        private void GetVerifyPishfactor()
        {
            try
            {
            if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabPishFactorVerifyPishFactor))
            {
                MainWindow.Dispatcher.Invoke(
                       new Action(
                               () =>
                               {
                                   ucVerifyPishfactor =
                                       new UcReportSearchPishFactor(
                                           (int)SharedDLL.FormName.PishFactor,
                                           (int)SharedDLL.ListType.VerifyPishFactor,
                                           false, DashBoardHub, DashBoardConnection, true, false);
                                   ucVerifyPishfactor.frmPass = this.MainWindow;
                                   grbVerifiNoVerifiPishFactor.Content = ucVerifyPishfactor;
                                   SharedDLL.SharedClassStatic.DashboardVerifyPishfactor = ucVerifyPishfactor;
                               }
                               )
                           );
            }
            else
                MainWindow.Dispatcher.BeginInvoke(
                new Action(
                        () =>
                        {
                            tabItemVerifyPishFactor.Visibility = Visibility.Collapsed;
                        }
                        )
                    );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Defers the refresh through the main dispatcher, so the access check, search and focus
        /// run after this click has finished processing.
        /// </summary>
        private void btnVerifyPishFactorUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                           new Action(
                                   () =>
                                   {
                                       RefreshPishfactor((int)SharedDLL.fld_AccessList.LockTabPishFactorVerifyPishFactor, ucVerifyPishfactor);
                                   }
                                   )
                               );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Same as the verify button, using the confirm access right and the confirm list.
        /// </summary>
        private void btnConfirmPishFactorUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                           new Action(
                                   () =>
                                   {
                                       RefreshPishfactor((int)SharedDLL.fld_AccessList.LockTabPishFactorConfirmPishFactor, ucConfirmPishfactor);
                                   }
                                   )
                               );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Queues a re-query of the sales report, both Pishfactor lists and the factor list as one
        /// dispatcher operation, so they run back to back in that order on the UI thread.
        /// </summary>
        public void RefreshAllUserControls()
        {
            MainWindow.Dispatcher.BeginInvoke(
               new Action(
                       () =>
                       {
                           ucsalereport.SearchSaleReport();
                           ucVerifyPishfactor.SearchPishFactor();
                           ucConfirmPishfactor.SearchPishFactor();
                           ucfactors.SearchBuyFactor(true);
                       }
                       )
                   );
        }

        /// <summary>
        /// Opens a Factor editor in Pishfactor mode as a new closable tab inside the sales report's
        /// tab control. The editor receives this dashboard and the main window.
        /// </summary>
        private void btn_RegisterPishfactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor AddPishFactorWindow = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor((int)SharedDLL.FormName.PishFactor, true, DashBoardHub, DashBoardConnection, this, this.MainWindow);
                AddPishFactorWindow.frmPass = this.MainWindow;
                // The editor becomes the tab's content; the header is assigned from UcClosableTab
                // below.
                System.Windows.Controls.TabItem tbci = new TabItem() { Content = AddPishFactorWindow, Height = 40 };
                // UcClosableTab receives both the hosting tab control and the item it heads.
                var tab1 = new UcClosableTab(ucsalereport.tbcMain, tbci);
                tab1.lblName.Content = "ثبت پیش فاکتور";
                tbci.Header = tab1;
                // When the tab is closed, focus returns to the sales report tab of this window.
                tab1.btnClose.Click += new RoutedEventHandler((object send11, RoutedEventArgs e11) => { this.tabItemSalesReport.Focus(); });
                ucsalereport.tbcMain.Items.Add(tbci);
                // Focus is deferred until after the item has been added and can be laid out;
                // focusing it immediately could act on an item that is not yet in the visual tree.
                this.Dispatcher.BeginInvoke(new Action(() => { tbci.Focus(); }));
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The outer BeginInvoke checks for null on the UI thread. It then queues the search and
        /// the focus as two further operations, so the report is re-queried before it takes focus
        /// when both dispatchers are the same UI thread.
        /// </summary>
        private void btn_SalesReportUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                                  new Action(
                                          () =>
                                          {

                                              if (ucsalereport != null)
                                              {
                                                  MainWindow.Dispatcher.BeginInvoke(
                                                 new Action(
                                                         () =>
                                                         {
                                                             ucsalereport.SearchSaleReport();
                                                         }
                                                         )
                                                     );
                                                  this.Dispatcher.BeginInvoke(
                                                     new Action(
                                                             () =>
                                                             {
                                                                 ucsalereport.Focus();
                                                             }
                                                             )
                                                         );
                                              }

                                          }
                                          )
                                      );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Queues a re-query of the confirm Pishfactor list and then the factor list. Both are
        /// dereferenced directly inside the queued action.
        /// </summary>
        public void RefreshConfirmAndFactorList()
        {
            MainWindow.Dispatcher.BeginInvoke(
               new Action(
                       () =>
                       {


                           ucConfirmPishfactor.SearchPishFactor();
                           ucfactors.SearchBuyFactor(true);

                       }
                       )
                   );

        }

        /// <summary>
        /// The null-conditional call skips the refresh when the factor tab was collapsed and its
        /// control never built.
        /// </summary>
        public void RefreshFactorList()
        {
            MainWindow.Dispatcher.BeginInvoke(
               new Action(
                       () =>
                       {
                           ucfactors?.SearchBuyFactor(true);
                       }
                       )
                   );
        }

        /// <summary>
        /// Re-queries only the verify Pishfactor list and skips it if it was never built.
        /// </summary>
        public void RefreshNotVerifyList()
        {
            MainWindow.Dispatcher.BeginInvoke(
              new Action(
                      () =>
                      {
                          ucVerifyPishfactor?.SearchPishFactor();
                      }
                      )
                  );
        }

        /// <summary>
        /// Re-queries the verify list and then the confirm list, skipping either one that was never
        /// built.
        /// </summary>
        public void RefreshVerifyAndConfirmList()
        {
            MainWindow.Dispatcher.BeginInvoke(
              new Action(
                      () =>
                      {
                          ucVerifyPishfactor?.SearchPishFactor();
                          ucConfirmPishfactor?.SearchPishFactor();
                      }
                      )
                  );
        }

        /// <summary>
        /// Re-queries only the confirm Pishfactor list and skips it if it was never built.
        /// </summary>
        public void RefreshConfirmList()
        {
            MainWindow.Dispatcher.BeginInvoke(
              new Action(
                      () =>
                      {
                          ucConfirmPishfactor?.SearchPishFactor();
                      }
                      )
                  );
        }
        /// <summary>
        /// بروز رسانی شماره تب ها
        /// </summary>
        /// <param name="counts">آبجکتی که شماره های تب ها را مقدار دهی میکند</param>
        public void RefreshTabsCount(SharedDLL.SaleTabsCount counts)
        {
            // The counts are read inside the queued action, so the text blocks are always written
            // on the main dispatcher thread. Each value is wrapped in parentheses; for example, a
            // RegisteredPishFactorCount of 7 shows as "(7)".
            try
            {
                MainWindow.Dispatcher.BeginInvoke(new Action(() =>
                {
                    /*بروز رسانی شماره تب های فروش */
                    txbPishFactorCount.Text = "(" + counts.RegisteredPishFactorCount.ToString() + ")";
                    // The verify tab shows the not-verified count, and the confirm tab below shows
                    // the verified count. ConfirmedPishFactorCount is not displayed here.
                    txbVerifyPishFactorCount.Text = "(" + counts.NotVerifiedPishFactorCount.ToString() + ")";
                    txbConfirmPishFactorCount.Text = "(" + counts.VerifiedPishFactorCount.ToString() + ")";
                    /*---------------------------------------------*/
                    txbFactorWithoutRemittanceCount.Text = "(" + counts.FactorCount.ToString() + ")";
                }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// گرفتن شماره تب های فروش
        /// </summary>
        /// <returns>شماره تب های فروش</returns>
        public SharedDLL.SaleTabsCount GetSaleTabCount()
        {
            // Runs synchronously on the calling thread. A user holding all four rights (register,
            // verify, confirm, factors) gets totals across users through a null user filter.
            // Anyone missing one of them gets counts limited to SharedClassStatic.USID. For
            // example, a user without the confirm right sees only their own counts.
            SharedDLL.usp_DashBoardTabsCountResult saleTabCounts = new SharedDLL.usp_DashBoardTabsCountResult();
            if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabPishFactorRegisterPishFactor) && ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabPishFactorVerifyPishFactor)
                && ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabPishFactorConfirmPishFactor) && ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabDashboardFactorsInDashboard))
                saleTabCounts = SharedDLL.SharedClassStatic.gartevel_dbGartevel7_Shared.usp_DashBoardTabsCount((int)SharedDLL.FormName.PishFactor, null).FirstOrDefault();
            else
                saleTabCounts = SharedDLL.SharedClassStatic.gartevel_dbGartevel7_Shared.usp_DashBoardTabsCount((int)SharedDLL.FormName.PishFactor, SharedDLL.SharedClassStatic.USID).FirstOrDefault();
            SharedDLL.SaleTabsCount saleTabsCount = new SharedDLL.SaleTabsCount();
            // Copies the stored procedure's row into SaleTabsCount field by field; the mapping is
            // one to one, with NotVerified going to NotVerifiedPishFactorCount.
            saleTabsCount = new SharedDLL.SaleTabsCount()
            /*--انتصاب شماره تب ها به آرگومنت مورد نظر در صورت دسترسی از مشتری--*/
            {
                RegisteredPishFactorCount = saleTabCounts.RegisterdePishFactors,
                VerifiedPishFactorCount = saleTabCounts.VerifiedCount,
                ConfirmedPishFactorCount = saleTabCounts.ConfirmedCount,
                FactorCount = saleTabCounts.factorCount,
                NotVerifiedPishFactorCount = saleTabCounts.NotVerified
            };
            /*------------------------------------------------------------------*/
            return saleTabsCount;
        }

        /// <summary>
        /// Queues a re-query of the factor list on the main dispatcher.
        /// </summary>
        private void btnWithoutHavaleFactorUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                                  new Action(
                                          () =>
                                          {
                                              ucfactors.SearchBuyFactor(true);
                                          }
                                          )
                                      );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The access check runs on the worker thread. When it passes, the factor list is built on
        /// the UI thread through a blocking Invoke; otherwise the tab is collapsed.
        /// </summary>
        private void GetFactors()
        {
            try
            {
            if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabDashboardFactorsInDashboard))

                MainWindow.Dispatcher.Invoke(
                  new Action(
                          () =>
                          {
                              // The literal arguments 2, true, true, true and 1 are passed to
                              // UcReportSearchFactor as they stand.
                              ucfactors =
                                        new UcReportSearchFactor(
                                            2,
                                            true,
                                            true, DashBoardHub, DashBoardConnection, true, 1);
                              ucfactors.frmPass = this.MainWindow;
                              grbFactors.Content = ucfactors;
                              SharedDLL.SharedClassStatic.DashboardFactors = ucfactors;
                          }
                          )
                      );
            else
                MainWindow.Dispatcher.BeginInvoke(
                new Action(
                        () =>
                        {
                            tabItemWithoutHavaleFactor.Visibility = Visibility.Collapsed;
                        }
                        )
                    );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }
        #endregion
        #region Orders

        /// <summary>
        /// Each Thread object is stored for the Closed handler, and the builder is called directly
        /// on the UI thread. There, Dispatcher.Invoke runs its lambda inline, so any exception from
        /// these builders reaches this catch block.
        /// </summary>
        private void LoadTabsOrders()
        {
            try
            {
                //------------ابزار تایید
                ThreadOrderVerifyList = new Thread(GetVerifyOrder);
                GetVerifyOrder();
                ThreadOrderConfirmList = new Thread(GetConfirmOrder);
                GetConfirmOrder();
                ThreadOrderReport = new Thread(GetOrderReport);
                GetOrderReport();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Builds the orders report with no access check, in the same way as GetSalereport.
        /// </summary>
        private void GetOrderReport()
        {
            MainWindow.Dispatcher.Invoke(
                    new Action(
                            () =>
                            {
                                ucOrderReport = new ucOrdersReport(MainWindow, this, DashBoardHub, DashBoardConnection);
                                grbOrderReport.Content = ucOrderReport;
                                SharedDLL.SharedClassStatic.DashboardOrderReport = ucOrderReport;
                            }
                            )
                        );
        }

        /// <summary>
        /// Same pattern as the Pishfactor builders, using the Orders form name and the ConfirmOrder
        /// list type. This builder has no try block of its own; when it is called from
        /// LoadTabsOrders, the caller's catch handles its failures.
        /// </summary>
        private void GetConfirmOrder()
        {
            if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabOrdersConfirmOrders))
            {
                MainWindow.Dispatcher.Invoke(
              new Action(
                      () =>
                      {
                          ucConfirmOrder =
                              new UcReportSearchPishFactor(
                                  (int)SharedDLL.FormName.Orders,
                                  (int)SharedDLL.ListType.ConfirmOrder,
                                  false, DashBoardHub, DashBoardConnection, true, false);
                          ucConfirmOrder.frmPass = this.MainWindow;
                          // The confirm orders list is hosted in grbVerifyOrders; the verify
                          // orders list goes into grbVerifyNoVerifyOrders.
                          grbVerifyOrders.Content = ucConfirmOrder;
                          SharedDLL.SharedClassStatic.DashboardConfirmOrder = ucConfirmOrder;
                      }
                      )
                  );
            }
            else
                MainWindow.Dispatcher.BeginInvoke(
            new Action(
                    () =>
                    {
                        tabItemConfirmOrders.Visibility = Visibility.Collapsed;
                    }
                    )
                );
        }

        /// <summary>
        /// Builds the order verify list in VerifyOrder mode, or collapses tabItemVerifyOrders when
        /// LockTabOrdersVerifyOrders is denied.
        /// </summary>
        public void GetVerifyOrder()
        {
            if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabOrdersVerifyOrders))
            {
                MainWindow.Dispatcher.Invoke(
              new Action(
                      () =>
                      {
                          ucVerifyOrder =
                              new UcReportSearchPishFactor(
                                  (int)SharedDLL.FormName.Orders,
                                  (int)SharedDLL.ListType.VerifyOrder,
                                  false, DashBoardHub, DashBoardConnection, true, false);
                          ucVerifyOrder.frmPass = this.MainWindow;
                          grbVerifyNoVerifyOrders.Content = ucVerifyOrder;
                          SharedDLL.SharedClassStatic.DashboardVerifyOrder = ucVerifyOrder;
                      }
                      )
                  );
            }
            else
                MainWindow.Dispatcher.BeginInvoke(
            new Action(
                    () =>
                    {
                        tabItemVerifyOrders.Visibility = Visibility.Collapsed;
                    }
                    )
                );
        }

        /// <summary>
        /// Calls RefreshPishfactor directly rather than through BeginInvoke. Only the search and
        /// focus inside it are queued, so the access check runs during the click itself.
        /// </summary>
        private void btnVerifyOrdersUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshPishfactor((int)SharedDLL.fld_AccessList.LockTabOrdersVerifyOrders, ucVerifyOrder);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Same as the verify orders button, using the confirm orders right and list.
        /// </summary>
        private void btnConfirmOrdersUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshPishfactor((int)SharedDLL.fld_AccessList.LockTabOrdersConfirmOrders, ucConfirmOrder);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Same selection as GetSaleTabCount, but for the Orders form name. It needs the verify
        /// orders, confirm orders and LockTabPishFactorCheckHasMandeh rights to drop the per-user
        /// filter.
        /// </summary>
        public SharedDLL.SaleTabsCount GetOrderTabCount()
        {
            SharedDLL.usp_DashBoardTabsCountResult orderTabsCounts = new SharedDLL.usp_DashBoardTabsCountResult();

            if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabOrdersVerifyOrders) && ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabOrdersConfirmOrders) && ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabPishFactorCheckHasMandeh))
                orderTabsCounts = SharedDLL.SharedClassStatic.gartevel_dbGartevel7_Shared.usp_DashBoardTabsCount((int)SharedDLL.FormName.Orders, null).FirstOrDefault();
            else
                orderTabsCounts = SharedDLL.SharedClassStatic.gartevel_dbGartevel7_Shared.usp_DashBoardTabsCount((int)SharedDLL.FormName.Orders, SharedDLL.SharedClassStatic.USID).FirstOrDefault();
            // Reuses SaleTabsCount for orders with the same field mapping; RefreshOrderTabsCount
            // reads three of its fields.
            SharedDLL.SaleTabsCount saleTabsCount = new SharedDLL.SaleTabsCount()
            /*--انتصاب شماره تب ها به آرگومنت مورد نظر. در صورت دسترسی از مشتری--*/
            {
                RegisteredPishFactorCount = orderTabsCounts.RegisterdePishFactors,
                VerifiedPishFactorCount = orderTabsCounts.VerifiedCount,
                ConfirmedPishFactorCount = orderTabsCounts.ConfirmedCount,
                FactorCount = orderTabsCounts.factorCount,
                NotVerifiedPishFactorCount = orderTabsCounts.NotVerified
            };
            /*------------------------------------------------------------------*/
            return saleTabsCount;
        }
        /// <summary>
        /// بروز رسانی شماره تب ها
        /// </summary>
        /// <param name="counts">آبجکتی که شماره های تب ها را مقدار دهی میکند</param>
        public void RefreshOrderTabsCount(SharedDLL.SaleTabsCount counts)
        {
            // Writes the three order tab counts in the "(n)" form on the main dispatcher. As with
            // sales, the verify tab shows the not-verified count and the confirm tab shows the
            // verified count.
            try
            {
                MainWindow.Dispatcher.BeginInvoke(new Action(() =>
                {
                    /*بروز رسانی شماره تب های فروش */
                    txbOrdersCount.Text = "(" + counts.RegisteredPishFactorCount.ToString() + ")";
                    txbVerifyOrdersCount.Text = "(" + counts.NotVerifiedPishFactorCount.ToString() + ")";
                    txbConfirmOrderCount.Text = "(" + counts.VerifiedPishFactorCount.ToString() + ")";
                    /*---------------------------------------------*/
                }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Queues re-queries of both order lists and the orders report as one UI operation, in that
        /// order.
        /// </summary>
        public void RefreshAllOrderUserControls()
        {
            MainWindow.Dispatcher.BeginInvoke(
               new Action(
                       () =>
                       {
                           ucVerifyOrder.SearchPishFactor();
                           ucConfirmOrder.SearchPishFactor();
                           ucOrderReport.GetOrderReport();
                       }
                       )
                   );

        }

        /// <summary>
        /// Same flow as the sales report button: null check on the UI thread, then the report query
        /// and the focus are queued as two separate operations.
        /// </summary>
        private void btnOrderUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                                  new Action(
                                          () =>
                                          {
                                              if (ucOrderReport != null)
                                              {
                                                  MainWindow.Dispatcher.BeginInvoke(
                                                 new Action(
                                                         () =>
                                                         {
                                                             ucOrderReport.GetOrderReport();
                                                         }
                                                         )
                                                     );
                                                  this.Dispatcher.BeginInvoke(
                                                     new Action(
                                                             () =>
                                                             {
                                                                 ucOrderReport.Focus();
                                                             }
                                                             )
                                                         );
                                              }

                                          }
                                          )
                                      );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens a Factor editor in Orders mode as a closable tab inside the orders report's tab
        /// control. Closing the tab returns focus to tabItemOrdersReport.
        /// </summary>
        private void btnRegisterOrder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Factor AddPishFactorWindow = new Factor(
                    (int)SharedDLL.FormName.Orders,
                    true,
                    DashBoardHub,
                    DashBoardConnection,
                    this,
                    MainWindow);
                AddPishFactorWindow.frmPass = MainWindow;

                TabItem tbci = new TabItem() { Content = AddPishFactorWindow, Height = 40 };
                var tab1 = new UcClosableTab(ucOrderReport.tbcMain, tbci);
                tab1.lblName.Content = "ثبت  سفارش";
                tbci.Header = tab1;
                tab1.btnClose.Click += new RoutedEventHandler((object send11, RoutedEventArgs e11) => { tabItemOrdersReport.Focus(); });
                ucOrderReport.tbcMain.Items.Add(tbci);
                // Focus is deferred until the newly added tab item can be laid out.
                this.Dispatcher.BeginInvoke(new Action(() => { tbci.Focus(); }));
            }


            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same behaviour as btnOrderUpdate_Click: the orders report is reloaded and then focused.
        /// </summary>
        private void btnOrderReportUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                                  new Action(
                                          () =>
                                          {
                                              if (ucOrderReport != null)
                                              {
                                                  MainWindow.Dispatcher.BeginInvoke(
                                                 new Action(
                                                         () =>
                                                         {
                                                             ucOrderReport.GetOrderReport();
                                                         }
                                                         )
                                                     );
                                                  this.Dispatcher.BeginInvoke(
                                                     new Action(
                                                             () =>
                                                             {
                                                                 ucOrderReport.Focus();
                                                             }
                                                             )
                                                         );
                                              }

                                          }
                                          )
                                      );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Reloads the sales report tab (the pre-invoices registered for this user), as its update
        /// button does; the main window calls it when the hub reports a pre-invoice for the user.
        /// </summary>
        public void GetUserPishFactor()
        {
            // Unlike the Refresh methods, this calls the report directly instead of through a
            // dispatcher, so it runs on whichever thread invokes it.
            try
            {
                if (ucsalereport != null)
                {
                    ucsalereport.SearchSaleReport();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Reloads the orders report tab, as its update button does; the main window calls it when
        /// the hub reports an order for the user.
        /// </summary>
        public void GetOrderUserPishFactor()
        {
            // Like GetUserPishFactor, this calls the orders report directly on the invoking thread
            // and does nothing while the report is null.
            try
            {
                if (ucOrderReport != null)
                {
                    ucOrderReport.GetOrderReport();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Queues a re-query of the confirm orders list; the control is dereferenced without a null
        /// check.
        /// </summary>
        public void RefreshConfirmOrders()
        {
            MainWindow.Dispatcher.BeginInvoke(
              new Action(
                      () =>
                      {
                          ucConfirmOrder.SearchPishFactor();
                      }
                      )
                  );
        }

        /// <summary>
        /// Queues the verify orders re-query and then the confirm orders re-query as one operation.
        /// </summary>
        public void RefreshVerifyAndConfirmOrders()
        {
            MainWindow.Dispatcher.BeginInvoke(
              new Action(
                      () =>
                      {
                          ucVerifyOrder.SearchPishFactor();
                          ucConfirmOrder.SearchPishFactor();
                      }
                      )
                  );
        }

        public void RefreshNotVerifyListOrder()
        {
            try
            {
                // The try block only covers queuing; an exception raised later inside the queued
                // search does not reach this catch.
                MainWindow.Dispatcher.BeginInvoke(
                  new Action(
                          () =>
                          {
                              ucVerifyOrder.SearchPishFactor();
                          }
                          )
                      );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        #endregion

        /// <summary>
        /// Re-checks the access right at refresh time. When the list exists, it queues its search
        /// and then its focus, so the refreshed list ends up focused.
        /// </summary>
        private void RefreshPishfactor(int AccessID, UcReportSearchPishFactor Pishfactor)
        {
            try
            {
                // The right is checked again here, not only when the tab was built, so a right
                // that is no longer granted stops the refresh.
                if (ClassSettings.CheckAccessUser(AccessID))
                {
                    if (Pishfactor != null)
                    {
                        MainWindow.Dispatcher.BeginInvoke(
                       new Action(
                               () =>
                               {
                                   Pishfactor.SearchPishFactor();
                               }
                               )
                           );
                        this.Dispatcher.BeginInvoke(
                           new Action(
                                   () =>
                                   {
                                       Pishfactor.Focus();
                                   }
                                   )
                               );
                    }
                }
                else
                    MainWindow.Dispatcher.BeginInvoke(
                        new Action(
                                () =>
                                {
                                    tabItemArchine.Visibility = Visibility.Collapsed;
                                }
                                )
                            );

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// As with the order tabs, the Thread object is only stored, and GetArchiveList runs
        /// directly on the UI thread, so the archive control exists when this returns.
        /// </summary>
        public void LoaducArchive()
        {
            ThreadOrderList = new Thread(GetArchiveList);
            GetArchiveList();
        }

        /// <summary>
        /// When LockTabDashboardArchive passes, builds the archive control on the main dispatcher
        /// and publishes it; otherwise collapses tabItemArchine.
        /// </summary>
        public void GetArchiveList()
        {
            try
            {
                if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabDashboardArchive))
                {
                    MainWindow.Dispatcher.Invoke(
                   new Action(
                           () =>
                           {
                               PishfactorArchives = new ucPishfactorArchives(MainWindow, this, DashBoardHub, DashBoardConnection);
                               grbArchive.Content = PishfactorArchives;
                               SharedDLL.SharedClassStatic.DashboardArchives = PishfactorArchives;
                           }
                           )
                       );
                }
                else
                    MainWindow.Dispatcher.BeginInvoke(
                        new Action(
                                () =>
                                {
                                    tabItemArchine.Visibility = Visibility.Collapsed;
                                }
                                )
                            );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Reloads the archive grid from ArchivesManagement on the UI thread. Clearing ItemsSource
        /// first makes the grid drop its current rows before it binds the new list.
        /// </summary>
        private void btnArchive_Click(object sender, RoutedEventArgs e)
        {
            ArchivesManagement Archives = new ArchivesManagement();
            PishfactorArchives.grdPishFactorArchives.ItemsSource = null;
            PishfactorArchives.grdPishFactorArchives.ItemsSource = Archives.GetArchivedPishFactors();
        }

        /// <summary>
        /// Queues a search on the archive control through the main dispatcher, so any thread can
        /// call it.
        /// </summary>
        public void RefreshArchive()
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                                  new Action(
                                          () =>
                                          {
                                              PishfactorArchives.SearchPishFactorArchive();
                                          }
                                          )
                                      );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }



        /// <summary>
        /// Opens a new messenger control as a closable tab directly in this window's tbcDashboard
        /// rather than inside a report control. Closing it returns focus to the request messenger
        /// tab.
        /// </summary>
        private void btnRequestMessenger_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UcMessenger = new UcMessenger(MainWindow, this, DashBoardHub, DashBoardConnection);
                TabItem tbci = new TabItem() { Content = UcMessenger, Height = 40 };
                var tab1 = new UcClosableTab(this.tbcDashboard, tbci);
                tab1.lblName.Content = "ثبت درخواست پیک";
                tbci.Header = tab1;
                this.tbcDashboard.Items.Add(tbci);
                tab1.btnClose.Click += new RoutedEventHandler((object send11, RoutedEventArgs e11) => { this.tabItemRequestMessenger.Focus(); });
                // Deferred so that focus goes to the tab after it has been added to tbcDashboard.
                this.Dispatcher.BeginInvoke(new Action(() => { tbci.Focus(); }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Builds the courier tab on a worker thread, like the Pishfactor tabs.
        /// </summary>
        public void LoadTabCourier()
        {
            try
            {
                ThreadCourier = new Thread(GetCourier);
                ThreadCourier.Start();

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// When LockTabDashboardTabCourie passes, builds the courier control through a blocking
        /// Invoke and publishes it; otherwise collapses the request messenger tab.
        /// </summary>
        private void GetCourier()
        {
            try
            {
                if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabDashboardTabCourie))
                {
                    MainWindow.Dispatcher.Invoke(
                                new Action(
                                        () =>
                                        {
                                            UcCourier = new UcDashboardCourier(MainWindow, this, DashBoardHub, DashBoardConnection);
                                            // The courier control is hosted in
                                            // grbRecuestMessenger, inside the tab that the else
                                            // branch collapses.
                                            grbRecuestMessenger.Content = UcCourier;
                                            SharedDLL.SharedClassStatic.DashboardCourier = UcCourier;
                                        }
                                        )
                                    );

                }
                else
                    MainWindow.Dispatcher.BeginInvoke(
                        new Action(
                                () =>
                                {
                                    tabItemRequestMessenger.Visibility = Visibility.Collapsed;
                                }
                                )
                            );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Queues a reload of the courier list; UcCourier is dereferenced inside the queued action.
        /// </summary>
        public void RefreshCourier()
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                           new Action(
                                   () =>
                                   {
                                       UcCourier.GetlsvDashboardCourier();
                                   }
                                   )
                               );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Builds the public requests tab on its own worker thread.
        /// </summary>
        public void LoadTabPublicReqest()
        {
            try
            {
                ThreadPublicReqest = new Thread(GetPublicReqest);
                ThreadPublicReqest.Start();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// When LockTabDashboardPublicReqest passes, builds the public requests control on the main
        /// dispatcher and publishes it; otherwise collapses TabPublicRequests.
        /// </summary>
        private void GetPublicReqest()
        {
            try
            {
                if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabDashboardPublicReqest))
                {
                    MainWindow.Dispatcher.Invoke(
                             new Action(
                                     () =>
                                     {
                                         UcPublicReqest = new UcPublicRequests(MainWindow, this, DashBoardHub, DashBoardConnection);
                                         grbPublicRequests.Content = UcPublicReqest;
                                         SharedDLL.SharedClassStatic.DashboardPublicRequest = UcPublicReqest;
                                     }
                                     )
                                 );
                }
                else
                    MainWindow.Dispatcher.BeginInvoke(
                        new Action(
                                () =>
                                {
                                    TabPublicRequests.Visibility = Visibility.Collapsed;
                                }
                                )
                            );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Queues a search on the public requests control through the main dispatcher.
        /// </summary>
        public void RefreshPublicRequest()
        {
            try
            {
                MainWindow.Dispatcher.BeginInvoke(
                                 new Action(
                                         () =>
                                         {
                                             UcPublicReqest.searchpublicrequest();
                                         }
                                         )
                                     );
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Builds the factor report tab on its own worker thread.
        /// </summary>
        public void LoadTabFactor()
        {
            try
            {
                ThreadFactorReport = new Thread(GetFactorReport);
                ThreadFactorReport.Start();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// When LockTabDashboardTabFactorReport passes, builds the factor report control with no
        /// constructor arguments and places it in grbOrderReportsInReportFactor; otherwise
        /// collapses tabItemFactorReport.
        /// </summary>
        private void GetFactorReport()
        {
            try
            {
                if (ClassSettings.CheckAccessUser((int)SharedDLL.fld_AccessList.LockTabDashboardTabFactorReport))
                {
                    MainWindow.Dispatcher.Invoke(
                                  new Action(
                                          () =>
                                          {
                                              UCFactorReport = new ucFactorReport();
                                              grbOrderReportsInReportFactor.Content = UCFactorReport;
                                          }
                                          )
                                      );
                }
                else
                    MainWindow.Dispatcher.BeginInvoke(
                        new Action(
                                () =>
                                {
                                    tabItemFactorReport.Visibility = Visibility.Collapsed;
                                }
                                )
                            );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btnFactorReportUpdate_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
