/*
 * Shows the dashboard's courier list in the grdCourier grid. The constructor keeps the main
 * window, dashboard window, hub proxy and connection it is given, builds the XAML controls, then
 * loads the list once. GetlsvDashboardCourier is public, so it can be called again to reload.
 */
using Microsoft.AspNet.SignalR.Client;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.fld_Dashboard
{
    public partial class UcDashboardCourier : UserControl
    {
        #region Variable
        MainWindowsDev AsanMainWindow = null;
        //---------
        IHubProxy DashBoardHub = null;
        HubConnection DashBoardConnection = null;

        WinDashboard WinDashboard = null;
        #endregion
        public UcDashboardCourier(MainWindowsDev _asanMainWindow, WinDashboard _winDashboard, IHubProxy _dashBoardHub, HubConnection _dashBoardConnection)
        {
            this.AsanMainWindow = _asanMainWindow;
            this.DashBoardHub = _dashBoardHub;
            this.DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            // InitializeComponent must run before the load, because GetlsvDashboardCourier writes
            // to grdCourier, which exists only after it.
            InitializeComponent();
            GetlsvDashboardCourier();
        }

        public void GetlsvDashboardCourier()
        {
            List<CourierModel> list = new List<CourierModel>();
            try
            {
                list = new DashboardCourierManagement().GetlsvDashBoardCourier();
                grdCourier.ItemsSource = null;
                grdCourier.ItemsSource = list;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
