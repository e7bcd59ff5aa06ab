/*
 * Shows archived pre-invoices in a grid and lets the user send a selected one back out of the
 * archive, or open it in a tab. A return resets the row's status through ArchivesManagement,
 * reloads the grid, and sends a hub message chosen by the row's ReferId (33 or 46). The
 * right-click handler sets the context menu caption from that same ReferId. A double-click uses
 * reflection to call loadPishFactorConfirm on the frmPass object and places the returned view in a
 * new closable tab.
 */
using System;
using Stimulsoft.Report;
using System.Windows;
using Stimulsoft.Report.Print;
using System.Windows.Interop;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Reflection;
using System.Data.SqlClient;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using System.Data.Entity.Validation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net.NetworkInformation;
using SharedDLL.AsanMessageBox;
using System.Windows.Media.Animation;

namespace Design.fld_Dashboard
{
    /// <summary>
    /// Interaction logic for ucPishfactorArchives.xaml
    /// </summary>
    public partial class ucPishfactorArchives : UserControl
    {

        #region Define

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Object whose loadPishFactorConfirm method is found by reflection on double-click. While
        /// it is null, double-clicking a row does nothing.
        /// </summary>
        public object frmPass = null;

        /// <summary>
        /// MainWindowsDev
        /// </summary>
        MainWindowsDev AsanMainWindow = null;

        /// <summary>
        /// Set by SearchPishFactorArchive, which both constructors call. The return handler can use
        /// it because of that.
        /// </summary>
        ArchivesManagement NewArchivesManagement = null;

        Microsoft.AspNet.SignalR.Client.IHubProxy DashBoardHub = null;
        Microsoft.AspNet.SignalR.Client.HubConnection DashBoardConnection = null;

        WinDashboard WinDashboard = null;
        #endregion

        public ucPishfactorArchives(MainWindowsDev _asanMainWindow, WinDashboard _winDashboard, Microsoft.AspNet.SignalR.Client.IHubProxy _dashBoardHub, Microsoft.AspNet.SignalR.Client.HubConnection _dashBoardConnection)
        {
            AsanMainWindow = _asanMainWindow;
            DashBoardHub = _dashBoardHub;
            DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            InitializeComponent();

            SearchPishFactorArchive();
        }


        /// <summary>
        /// سازنده 
        /// </summary>
        public ucPishfactorArchives()
        {
            InitializeComponent();
            SearchPishFactorArchive();
        }

        #region Method

        /// <summary>
        /// جستجوی پیش فاکتورهای بایگانی شده
        /// </summary>
        public void SearchPishFactorArchive()
        {
            // Each search replaces the manager instance, so later handlers use the latest one.
            NewArchivesManagement = new ArchivesManagement();
            grdPishFactorArchives.ItemsSource = null;
            grdPishFactorArchives.ItemsSource = NewArchivesManagement.GetArchivedPishFactors();
        }
        #endregion
        /// <summary>
        /// برگشت به لیست پیش فاکتورها
        /// </summary>
        private void menuReturnToPishfactorList_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdPishFactorArchives.SelectedItem != null)
                {
                    // The id, ReferId and FactorNumber are all read from the selected row before
                    // the grid is reloaded below. The later steps then do not depend on what is
                    // selected after the reload.
                    int _pishFactorId = ((ArchivesModel)grdPishFactorArchives.SelectedItem).PishFactorID;

                    int? referId = ((ArchivesModel)grdPishFactorArchives.SelectedItem).ReferId;

                    // The grid is reloaded whether or not the status change succeeded.
                    bool result = NewArchivesManagement.ChangeStatusPishfactor(_pishFactorId, 0);

                    decimal? pishFactorId = ((ArchivesModel)grdPishFactorArchives.SelectedItem).FactorNumber;

                    grdPishFactorArchives.ItemsSource = null;
                    grdPishFactorArchives.ItemsSource = NewArchivesManagement.GetArchivedPishFactors();

                    if (result)
                    {
                        // A ReferId of 46 sends the archive-to-order message, and 33 sends the
                        // archive-to-sell message. Any other value sends nothing, but the success
                        // message is still shown. A null FactorNumber makes .Value throw, and the
                        // catch reports it.
                        if (referId == 46)
                        { 
                             new ArchiveManagementHubClient().SendArchiveToOrder(pishFactorId.Value, DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                        }
                        else if (referId == 33)
                        {
                            new ArchiveManagementHubClient().SendArchiveToSell(pishFactorId.Value, DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                        }

                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "وضعیت فاکتور تغییر یافت"),
                                                Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عدم تغییر وضعیت فاکتور"),
                                                    Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void grdPishFactorArchives_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (grdPishFactorArchives.SelectedItem != null)
                {
                    int? referId = ((ArchivesModel)grdPishFactorArchives.SelectedItem).ReferId;
                    // Sets the menu caption before the context menu opens. Any ReferId other than
                    // 33 or 46 leaves whatever caption was set last.
                    if (referId == 33)
                    {
                        menuReturnToPishfactorList.Header = "بازگشت به ردیابی فروش";
                    }
                    else if (referId == 46)
                    {
                        menuReturnToPishfactorList.Header = "بازگشت به ردیابی خرید";
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void grdPishFactorArchives_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {

                if ((grdPishFactorArchives.SelectedItem != null) && (frmPass != null))
                {
                 
                    // GetMethod looks up a public method by name only. If the type has none, the
                    // handler does nothing.
                    var method = frmPass.GetType().GetMethod("loadPishFactorConfirm");

                    if (method != null)
                    {
                        // The arguments are passed in a fixed order: 33, the row's FactorNumber, 6
                        // and true. The returned object becomes the tab's content.
                        var res = method.Invoke(frmPass, new Object[] { 33, ((ArchivesModel)grdPishFactorArchives.SelectedItem).FactorNumber, 6, true });


                        SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem()
                        {
                            Content = res,

                            Tag = ((ArchivesModel)grdPishFactorArchives.SelectedItem).PishFactorID, //id
                            Title = (((ArchivesModel)grdPishFactorArchives.SelectedItem).ReferId == 33 ? Lang.ChangLanguage("General.PishFactor", "پیش فاکتور") :
                                    Lang.ChangLanguage("Message.Orders", "سفارش")) + " " + ((ArchivesModel)grdPishFactorArchives.SelectedItem).FactorNumber.Value.ToString("#.##")
                        };
                        tbcMain.Items.Add(TI);
                        
                            // Focus is queued on the dispatcher, so it happens after the new tab
                            // has been added to tbcMain.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                TI.Focus();
                            }));
                    }

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
