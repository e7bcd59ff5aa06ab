/*
 * Shows a leave request form in a dashboard tab, used both to file a new request and to review an
 * existing one. The short constructor prepares an empty form for the current user. The constructor
 * taking a PublicRequestModel fills the form from the stored request, keeps its code and id, and
 * shows review buttons by the viewer's role. Registering validates the fields for the chosen leave
 * type, saves, notifies the hub and closes the tab. Each review button writes a status, sends the
 * matching hub notification and closes the tab.
 */
#pragma warning disable 1591

using System;

namespace Design.fld_Dashboard {
    
    
    /// <summary>
    /// ucVacation
    /// </summary>
    public partial class ucVacation : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        #region Private Variable
        /// <summary>
        /// The main window, hub proxy, hub connection and dashboard window below are kept only to
        /// be handed to VactionManagementHubClient with each notification.
        /// </summary>
        private MainWindowsDev AsanMainWindow = null;

        private Microsoft.AspNet.SignalR.Client.IHubProxy DashBoardHub = null;

        private Microsoft.AspNet.SignalR.Client.HubConnection DashBoardConnection = null;

        private WinDashboard WinDashboard = null;

        /// <summary>
        /// Set only by the review constructor and sent to the hub by the review buttons; it stays 0
        /// on a new-request form.
        /// </summary>
        long RequestCode;

        /// <summary>
        /// Id of the stored request, also set only by the review constructor; the review buttons
        /// pass it to the status update, and on a new-request form it stays null.
        /// </summary>
        System.Nullable<long> RequestHelpID;

        #endregion Private Variable
        /// <summary>
        /// Leave data access: the user and group lookups, loading, request code creation, the
        /// insert and the status updates all go through this object.
        /// </summary>
        Design.fld_Dashboard.fld_Leave.LeaveManagment newLeave = new fld_Leave.LeaveManagment();
        
        /// <summary>
        /// Every message box calls it with a key and a Persian text for that message.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        
        
        #region=========================================================Start Page and Validation

        /// <summary>
        /// New-request form. The fields are assigned before InitializeComponent, but the name and
        /// group boxes are filled only afterwards, once the controls exist; if the user lookup
        /// returns null they are left as they are.
        /// </summary>
        public ucVacation(MainWindowsDev _asanMainWindow, WinDashboard _winDashboard, Microsoft.AspNet.SignalR.Client.IHubProxy _dashBoardHub, Microsoft.AspNet.SignalR.Client.HubConnection _dashBoardConnection) {
            AsanMainWindow = _asanMainWindow;

            DashBoardHub = _dashBoardHub;
            DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            this.InitializeComponent();
            var user = newLeave.GetUserName();
            if (user != null) {
                txbName.Text = user.UserName + " " + user.UserFamily;
                txbGroupName.Text = user.GroupName;
            }
        }

        /// <summary>
        /// Review form. InitializeComponent runs first because the role check and the load both
        /// write to controls. The group box shows the requesting user's group, not the viewer's.
        /// RequestHelpID is stored after the load, which reads the id from its argument instead.
        /// </summary>
        public ucVacation(PublicRequestModel selectedItem, MainWindowsDev _asanMainWindow, WinDashboard _winDashboard, Microsoft.AspNet.SignalR.Client.IHubProxy _dashBoardHub, Microsoft.AspNet.SignalR.Client.HubConnection _dashBoardConnection) {
            InitializeComponent();
            AsanMainWindow = _asanMainWindow;

            DashBoardHub = _dashBoardHub;
            DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            RequestCode = selectedItem.RequestCode;
            SelectedVacationCheckRole(selectedItem);
            LoaducInformationLeave(selectedItem.RequestHelpId);
            txbGroupName.Text = newLeave.GetGroupName(selectedItem.RequestUserId).GroupName;
            RequestHelpID = selectedItem.RequestHelpId;
        }

        /// <summary>
        /// The register button is always hidden here. The owner of the request gets no review
        /// buttons. A group manager of the requester who also manages vacations gets all three. A
        /// group manager alone gets verify-to-manager and reject, and a vacation manager alone gets
        /// reject and accept. For any other viewer, none are made visible here.
        /// </summary>
        public void SelectedVacationCheckRole(PublicRequestModel selectedItem) {
            try {
                var publicReuestManagement = new PublicReuestManagement();
                btnRegisterLeave.Visibility = System.Windows.Visibility.Hidden;
                if (publicReuestManagement.IsMyVacation(selectedItem.RequestUserId)) {
                } else {
                    if (publicReuestManagement.IsGroupManagementForRequestedVacation(selectedItem.RequestUserId) && publicReuestManagement.IsVacationManagement()) {
                        btnNoVerify_SentToUser.Visibility = System.Windows.Visibility.Visible;
                        btnVerify_SendToManager.Visibility = System.Windows.Visibility.Visible;
                        btnAccept_SendToInsert.Visibility = System.Windows.Visibility.Visible;
                    } else

                        if (publicReuestManagement.IsGroupManagementForRequestedVacation(selectedItem.RequestUserId)) {
                        btnVerify_SendToManager.Visibility = System.Windows.Visibility.Visible;
                        btnNoVerify_SentToUser.Visibility = System.Windows.Visibility.Visible;
                    } else

                                                if (publicReuestManagement.IsVacationManagement()) {
                        btnNoVerify_SentToUser.Visibility = System.Windows.Visibility.Visible;
                        btnAccept_SendToInsert.Visibility = System.Windows.Visibility.Visible;
                    }
                }

            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// LeaveTypeID 1 is hourly, 2 is one day and 3 is several days, the same numbering
        /// SaveVacation writes to LeaveType; any other value leaves every radio button as it was.
        /// Nothing is filled when the lookup returns null.
        /// </summary>
        public void LoaducInformationLeave(System.Nullable<long> RequestHelpId) {
            try {
                var dy = newLeave.LoadLeave(RequestHelpId);
                if (dy != null) {
                    txbName.Text = dy.UserName + " " + dy.UserFamily;
                    txtDescription.Text = dy.Description;
                    if (dy.StartDate.HasValue)
                        dtpFrom.SelectedDateTime = dy.StartDate;
                    if (dy.LeaveTypeID == 1) {
                        if (dy.EndHour.HasValue)
                            tpkEndHour.Value = new System.DateTime(2018, 1, 1, dy.EndHour.Value.Hours, dy.EndHour.Value.Minutes, dy.EndHour.Value.Seconds);
                        if (dy.StartHour.HasValue)
                            tpkStartHour.Value = new System.DateTime(2018, 1, 1, dy.StartHour.Value.Hours, dy.StartHour.Value.Minutes, dy.StartHour.Value.Seconds);
                        rdotime.IsChecked = true;
                    }
                    if (dy.LeaveTypeID == 2) {
                        rdoOneday.IsChecked = true;
                    }
                    if (dy.LeaveTypeID == 3) {
                        if (dy.EndDate.HasValue)
                            dtpto.SelectedDateTime = dy.EndDate;
                        rdoManyday.IsChecked = true;
                    }
                }
            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        #endregion=========================================================End Page and Validation

        /// <summary>
        /// Several-day layout: start and end dates shown, hour pickers hidden. All three handlers
        /// set the same six controls, so each choice fully replaces the previous layout.
        /// </summary>
        private void rdoManyday_Checked(object sender, System.Windows.RoutedEventArgs e) {
            try {
                lblfromDate.Content = "از تاریخ";
                lblFromTime.Visibility = System.Windows.Visibility.Hidden;
                lblToTime.Visibility = System.Windows.Visibility.Hidden;
                tpkEndHour.Visibility = System.Windows.Visibility.Hidden;
                tpkStartHour.Visibility = System.Windows.Visibility.Hidden;
                dtpto.Visibility = System.Windows.Visibility.Visible;
                lblTo.Visibility = System.Windows.Visibility.Visible;
            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// One-day layout: only the start date stays visible.
        /// </summary>
        private void rdoOneday_Checked(object sender, System.Windows.RoutedEventArgs e) {
            try {
                lblfromDate.Content = "تاریخ";
                lblFromTime.Visibility = System.Windows.Visibility.Hidden;
                lblToTime.Visibility = System.Windows.Visibility.Hidden;
                tpkEndHour.Visibility = System.Windows.Visibility.Hidden;
                tpkStartHour.Visibility = System.Windows.Visibility.Hidden;
                dtpto.Visibility = System.Windows.Visibility.Hidden;
                lblTo.Visibility = System.Windows.Visibility.Hidden;
            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Hourly layout: one date plus start and end hour pickers.
        /// </summary>
        private void rdotime_Checked(object sender, System.Windows.RoutedEventArgs e) {
            try {
                lblfromDate.Content = "تاریخ";
                lblFromTime.Visibility = System.Windows.Visibility.Visible;
                lblToTime.Visibility = System.Windows.Visibility.Visible;
                tpkEndHour.Visibility = System.Windows.Visibility.Visible;
                tpkStartHour.Visibility = System.Windows.Visibility.Visible;
                dtpto.Visibility = System.Windows.Visibility.Hidden;
                lblTo.Visibility = System.Windows.Visibility.Hidden;
            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        
        #region====================================in Side Page Leave

        /// <summary>
        /// The three checks are separate ifs, so with no radio button checked nothing happens. In
        /// each valid branch, a zero from SaveVacation means the save failed: no notification is
        /// sent and the tab stays open. Otherwise the hub is told about the new request with the
        /// current time, and the tab closes.
        /// </summary>
        private void btnRegisterLeave_Click(object sender, System.Windows.RoutedEventArgs e) {//==================================Register leave request
            try {
                if (rdotime.IsChecked == true) {
                    if (dtpFrom.SelectedDateTime == null || tpkStartHour.Value == null || tpkEndHour.Value == null) {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "لطفا تاریخ و ساعت شروع و پایان را وارد کنید. "), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    } else {
                        var RequestVacationCode = SaveVacation();
                        if (RequestVacationCode == 0) return;
                        VactionManagementHubClient newHub = new VactionManagementHubClient();
                        newHub.SendRequestVacationToServer(RequestVacationCode, System.DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                        btnCloseLeave_Click(sender, e);
                    }
                }
                if (rdoOneday.IsChecked == true) {
                    if (dtpFrom.SelectedDateTime == null) {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "لطفا تاریخ را وارد کنید. "), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    } else {
                        long RequestVacationCode = SaveVacation();
                        if (RequestVacationCode == 0) return;
                        VactionManagementHubClient newHub = new VactionManagementHubClient();
                        newHub.SendRequestVacationToServer(RequestVacationCode, System.DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                        btnCloseLeave_Click(sender, e);
                    }
                }
                if (rdoManyday.IsChecked == true) {
                    if (dtpFrom.SelectedDateTime == null || dtpto.SelectedDateTime == null) {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "لطفا تاریخ شروع و پایان را وارد کنید. "), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);

                    } else {
                        // The start must be strictly earlier, so equal dates are rejected and a
                        // single day has to be filed with the one-day option. Nulls are already
                        // excluded by the check above.
                        if (dtpFrom.SelectedDateTime < dtpto.SelectedDateTime) {
                            long RequestVacationCode = SaveVacation();
                            if (RequestVacationCode == 0) return;
                            VactionManagementHubClient newHub = new VactionManagementHubClient();
                            newHub.SendRequestVacationToServer(RequestVacationCode, System.DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                            btnCloseLeave_Click(sender, e);
                        } else {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "تاریخ شروع باید کوچک تر از تاریخ پایان باشد. "), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                        }
                    }
                }
            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the new request code. If the insert fails or anything throws, the error is logged
        /// and 0 is returned, so the caller sends no notification and keeps the tab open.
        /// </summary>
        public long SaveVacation() {
            long ReturnValue = 0;
            try {
                AccountingDataContext.DashboardRequesHelp newVacation = new AccountingDataContext.DashboardRequesHelp() {
                    CreateDate = System.DateTime.Now
                };

                // Hourly leave has no day count, and one-day leave counts 1. Several-day leave
                // counts the whole days of the difference, truncated by the int cast, without
                // adding the end day. Start and end three days apart at the same hour give 3; a
                // span of two and a half days gives 2.
                if (rdotime.IsChecked != true)
                    if (rdoOneday.IsChecked != true) {
                        newVacation.LeaveDayCount = (int?)((dtpto.SelectedDateTime - dtpFrom.SelectedDateTime))?.TotalDays;
                    } else {
                        newVacation.LeaveDayCount = 1;

                    } else {
                    newVacation.LeaveDayCount = null;

                    }
                // These fields are copied whatever the leave type, so values still held by hidden
                // controls are stored too.
                newVacation.Description = txtDescription.Text;
                newVacation.LeaveStartDate = dtpFrom.SelectedDateTime;
                newVacation.LeaveEndDate = dtpto.SelectedDateTime;
                newVacation.LeaveEndHour = tpkEndHour.Value != null ? tpkEndHour.Value.Value.TimeOfDay : (System.Nullable<System.TimeSpan>)null;
                newVacation.LeaveStartHour = tpkStartHour.Value != null ? tpkStartHour.Value.Value.TimeOfDay : (System.Nullable<System.TimeSpan>)null;
                newVacation.UserID = SharedDLL.SharedClassStatic.USID;
                // Falls back to 3 when neither hourly nor one-day is checked.
                newVacation.LeaveType = rdotime.IsChecked == true ? 1 : (rdoOneday.IsChecked == true ? 2 : 3);
                newVacation.TypeID = 2;
                // Status 0 comes before the 1, 2 and 4 values that the review buttons write.
                newVacation.StatusID = 0;
                // The code is created before the insert and is what this method returns, not the
                // database identity.
                newVacation.RequestCode = newLeave.CreateRequestVacationCode();

                var result = newVacation;
                newLeave.InsertDashboardRequestHelp(result);
                // The form is cleared only after the insert succeeds. If the insert fails, no
                // identity comes back and the user's entries stay in place.
                if (result.DashboardRequesHelpID == 0) return ReturnValue;
                ClearLeaveInformation();
                ReturnValue = result.RequestCode;
            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return ReturnValue;
        }

        /// <summary>
        /// Resets only the entry fields; the leave type choice and the name and group boxes keep
        /// their values.
        /// </summary>
        public void ClearLeaveInformation() {
            txtDescription.Text = null;
            dtpFrom.SelectedDateTime = null;
            dtpto.SelectedDateTime = null;
            tpkEndHour.Value = null;
            tpkStartHour.Value = null;

        }

        #endregion====================================in Side Page Leave

        
        #region=========================================================Button Undo and send

        /// <summary>
        /// Accept stores status 2 and sends the definite notification. The message box shows before
        /// the hub call, and the hub gets the current time, so the dashboard event shows when the
        /// action happened rather than when the request was made. On failure the tab stays open.
        /// </summary>
        private void btnAccept_SendToInsert_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (newLeave.UpdateAndSaveDashboardRequestHelp(RequestHelpID, 2)) {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "پذیرش و ارسال برای ثبت انجام شد."), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
                VactionManagementHubClient newHub = new VactionManagementHubClient();
                newHub.SendDefiniteRequestVacationToServer(RequestCode, System.DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                btnCloseLeave_Click(sender, e);
            } else {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عملیات با شکست مواجه شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);

            }
        }

        /// <summary>
        /// Reject stores status 4 and sends the not-accepted notification, in the same order as
        /// accept.
        /// </summary>
        private void btnNoVerify_SentToUser_Click(object sender, System.Windows.RoutedEventArgs e) {

            if (newLeave.UpdateAndSaveDashboardRequestHelp(RequestHelpID, 4)) {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عدم تایید و ارسال به کاربر انجام شد."), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
                VactionManagementHubClient newHub = new VactionManagementHubClient();
                newHub.SendNotAcceptRequestVacationToServer(RequestCode, System.DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                btnCloseLeave_Click(sender, e);
            } else {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عملیات با شکست مواجه شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);

            }

        }

        /// <summary>
        /// Verify stores status 1 and sends the confirm notification, in the same order as accept.
        /// </summary>
        private void btnVerify_SendToManager_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (newLeave.UpdateAndSaveDashboardRequestHelp(RequestHelpID, 1)) {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "تایید و ارسال به مدیر گروه انجام شد."), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
                VactionManagementHubClient newHub = new VactionManagementHubClient();
                newHub.SendConfirmRequestVacationToServer(RequestCode, System.DateTime.Now, DashBoardHub, DashBoardConnection, AsanMainWindow, WinDashboard);
                btnCloseLeave_Click(sender, e);
            } else {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عملیات با شکست مواجه شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);

            }
        }
        #endregion=========================================================Button Undo and send

      
        /// <summary>
        /// The other handlers also call this directly. It removes the hosting tab from its
        /// TabControl; when the control is not the content of a TabItem, nothing happens.
        /// </summary>
        private void btnCloseLeave_Click(object sender, System.Windows.RoutedEventArgs e) {
            try {
                var tabItem = this.Parent as System.Windows.Controls.TabItem;
                if (tabItem != null)
                    (tabItem.Parent as System.Windows.Controls.TabControl).Items.Remove(tabItem);
            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}

#pragma warning restore 1591
