/*
 * Shows one money request as a user control, either as a blank form where an amount and
 * description are entered, or as an existing request loaded for review. The first constructor
 * prepares the entry form and fills in the requester's name. The second takes the user, request
 * code and request id from a PublicRequestModel, and lets the access level returned by
 * RequestMoneyManagement decide which action buttons appear. Each action writes through
 * RequestMoneyManagement first and only then notifies the dashboard hub through
 * RequestMoneyManagementHubClient, passing the hub proxy, connection and windows held in the
 * fields. Saving, sending to finance and finalizing end by calling btnClose_Click, which removes
 * the control's tab or closes its window.
 */
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Forms;
using Brushes = System.Windows.Media.Brushes;
using System.Windows;
using Microsoft.AspNet.SignalR.Client;
using Button = System.Windows.Controls.Button;
using Color = System.Windows.Media.Color;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using UserControl = System.Windows.Controls.UserControl;

namespace Design.fld_Dashboard
{
    /// <summary>
    /// درخواست های مساعده
    /// </summary>
    public partial class UcRequestHelp : UserControl
    {
        #region Declarations
        MainWindowsDev GartevelMainWindow = null;
        /// <summary>
        /// The hub proxy and connection are only stored here and are handed unchanged to every
        /// RequestMoneyManagementHubClient call below.
        /// </summary>
        private IHubProxy DashBoardHub = null;
        HubConnection DashBoardConnection = null;
        private WinDashboard WinDashboard = null;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Set only by the review constructor; it is the user whose access level LoadeRequestMoney
        /// asks for.
        /// </summary>
        int UserID;
        long? ObjectID;
        /// <summary>
        /// RequestHelpId identifies the stored request for GetReqestMoney and ResultRequestMoney,
        /// while RequestCode is what the review actions' hub notifications carry. On the entry form
        /// both keep their defaults, null and 0.
        /// </summary>
        long? RequestHelpId;
        long RequestCode;
        #endregion

        /// <summary>
        /// کلیک روی منوی درخواست مساعده
        /// </summary>
        public UcRequestHelp(MainWindowsDev _gartevelMainWindow, WinDashboard _winDashboard, Microsoft.AspNet.SignalR.Client.IHubProxy _dashBoardHub, HubConnection _dashBoardConnection)
        {
            this.GartevelMainWindow = _gartevelMainWindow;
            this.DashBoardHub = _dashBoardHub;
            this.DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            InitializeComponent();

            // A new request only needs the save button, so the review buttons are hidden whatever
            // the XAML sets.
            btnNotAccept.Visibility = Visibility.Hidden;
            btnSendToFinancial.Visibility = Visibility.Hidden;
            btnAcceptDefinitive.Visibility = Visibility.Hidden;
            btnSaveHelp.Visibility = Visibility.Visible;
            // GetFullNameRequestMoney takes no user id, so the name shown does not depend on any
            // loaded request.
            LoadeUserRequsetMoney();
        }
        public UcRequestHelp(PublicRequestModel PublicRequest, MainWindowsDev _gartevelMainWindow, WinDashboard _winDashboard, Microsoft.AspNet.SignalR.Client.IHubProxy _dashBoardHub, HubConnection _dashBoardConnection)
        {
            this.GartevelMainWindow = _gartevelMainWindow;
            this.DashBoardHub = _dashBoardHub;
            this.DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            InitializeComponent();
            // These fields must be filled before LoadeRequestMoney runs, because every granted
            // branch there loads the request by RequestHelpId.
            UserID = PublicRequest.RequestUserId;
            RequestCode = PublicRequest.RequestCode;
            RequestHelpId = PublicRequest.RequestHelpId;
            LoadeRequestMoney(UserID);
        }

        /// <summary>
        /// بارگذاری نام و نام خانوادگی کاربر درخواست کننده مساعده
        /// </summary>
        private void LoadeUserRequsetMoney()
        {
            try
            {
                TxbNameUserRequested.Text = new RequestMoneyManagement().GetFullNameRequestMoney();

            }
            catch (Exception ex)
            {
                // On failure the error goes to the shared handler and the name box keeps its
                // previous text.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// ذخیره درخواست مساعده
        /// </summary>
        private void btnSaveHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A blank or whitespace-only amount goes straight to the warning in the else
                // branch.
                if (!string.IsNullOrEmpty(txtAmount.Text.Trim()))
                {
                    decimal amount;
                    // If the text does not parse, the user is warned and nothing is stored.
                    bool CorrectAmount = decimal.TryParse(txtAmount.Text.Trim(), out amount);
                    if (!CorrectAmount)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "لطفا ابتدا مبلغ درخواستی را وارد کنید  ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // Only amount and description are set here; the model's other members keep
                    // their defaults.
                    RequestMoneyModel moneyReq = new RequestMoneyModel()
                    {
                        Amount = amount,
                        Description = txtDescription.Text.Trim(),

                    };
                    long ResultCode = new RequestMoneyManagement().InsertRequestMoney(moneyReq);
                    // A result of 0 is taken as nothing inserted and ends the click with no
                    // message, leaving the entered text in place.
                    if (ResultCode == 0) return;
                    // The notification carries the code returned by the insert, so it is only sent
                    // once the insert has produced a non-zero code.
                    new RequestMoneyManagementHubClient().SendRequestMoneyToServer(ResultCode, DateTime.Now, DashBoardHub, DashBoardConnection, GartevelMainWindow, this.WinDashboard);

                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "درخواست مساعده با موفقعیت ثبت گردید  ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    txtAmount.Text = string.Empty;
                    txtDescription.Text = string.Empty;
                    // Reuses the close handler to remove the tab or close the window once the
                    // request is stored.
                    btnClose_Click(sender, e);
                }
                else
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "لطفا ابتدا مبلغ درخواستی را وارد کنید  ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بارگذاری درخواست مساعده کاربر
        /// </summary>
        /// تعیین کاربران دخالت در تایید درخواست مساعده
        /// ******** 1 -> کاربر درخواست کننده -> نمایش اظهارات درخواست مساعده و عدم نمایش دکمه های تایید
        /// ******** 2 -> کاربر مجاز به تایید درخواست مساعده
        /// ******** 3 -> کاربر مجاز به قطعی کردن درخواست مساعده
        private void LoadeRequestMoney(int _userIdREquestMoney)
        {
            try
            {
                // The returned level picks the buttons: 2 may reject or send to finance, 3 may
                // reject or finalize, -1 has no access. Any other value matches no branch and
                // leaves the buttons as the XAML defines them.
                if (new RequestMoneyManagement().AccessUserRequsetMoney(_userIdREquestMoney) == 1)
                {
                    btnNotAccept.Visibility = Visibility.Hidden;
                    btnSendToFinancial.Visibility = Visibility.Hidden;
                    btnAcceptDefinitive.Visibility = Visibility.Hidden;
                    btnSaveHelp.Visibility = Visibility.Hidden;
                    // Only this branch locks the amount; in branches 2 and 3 it stays editable, so
                    // a reviewer's edited amount is what the action handlers send.
                    txtAmount.IsEnabled = false;
                    LoadeUserRequestMoney(RequestHelpId);
                }
                else if (new RequestMoneyManagement().AccessUserRequsetMoney(_userIdREquestMoney) == 2)
                {
                    btnNotAccept.Visibility = Visibility.Visible;
                    btnSendToFinancial.Visibility = Visibility.Visible;
                    btnAcceptDefinitive.Visibility = Visibility.Hidden;
                    btnSaveHelp.Visibility = Visibility.Hidden;
                    LoadeUserRequestMoney(RequestHelpId);
                }
                else if (new RequestMoneyManagement().AccessUserRequsetMoney(_userIdREquestMoney) == 3)
                {
                    btnNotAccept.Visibility = Visibility.Visible;
                    btnSendToFinancial.Visibility = Visibility.Hidden;
                    btnAcceptDefinitive.Visibility = Visibility.Visible;
                    btnSaveHelp.Visibility = Visibility.Hidden;
                    LoadeUserRequestMoney(RequestHelpId);
                }
                else if (new RequestMoneyManagement().AccessUserRequsetMoney(_userIdREquestMoney) == -1)
                {
                    // For -1 nothing is loaded, so the fields stay empty and every button is
                    // hidden.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عدم دسترسی به تایید ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    btnNotAccept.Visibility = Visibility.Hidden;
                    btnSendToFinancial.Visibility = Visibility.Hidden;
                    btnAcceptDefinitive.Visibility = Visibility.Hidden;
                    btnSaveHelp.Visibility = Visibility.Hidden;
                }

            }
            catch (Exception ex)
            {
                // A failure leaves the buttons at whatever visibility the branch had reached.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// بارگذاری درخواست مساعده کاربر
        /// </summary>
        private void LoadeUserRequestMoney(long? RequestHelpId)
        {
            try
            {
                // A null result leaves the fields untouched.
                RequestMoneyModel moneyReq = new RequestMoneyManagement().GetReqestMoney(RequestHelpId);
                if (moneyReq != null)
                {
                    TxbNameUserRequested.Text = moneyReq.FullNameUser;
                    // The "#,##" format groups digits with the current culture's separator, e.g.
                    // 2500000 becomes 2,500,000 under an English culture, and a zero amount
                    // becomes an empty string. The handlers read this text back with
                    // decimal.TryParse, whose default number style accepts that group separator.
                    txtAmount.Text = moneyReq.Amount != null ? string.Format("{0:#,##}", moneyReq.Amount.Value) : string.Empty;
                    txtDescription.Text = moneyReq.Description;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// ارسال به مالی با کلیک کاربر مجاز به تایید
        /// </summary>
        private void btnSendToFinancial_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal amount;
                // CorrectAmount is not checked: text that fails to parse, such as the empty string
                // shown for a zero amount, leaves amount at 0, and that 0 goes into the model.
                bool CorrectAmount = decimal.TryParse(txtAmount.Text.Trim(), out amount);
                RequestMoneyModel moneyReq = new RequestMoneyModel()
                {
                    Amount = amount,
                    Description = txtDescription.Text,

                };
                // Action 1 sends to finance. A return of 1 is treated as already approved, and
                // nothing is notified; any other return value takes the success path.
                if (new RequestMoneyManagement().ResultRequestMoney(RequestHelpId, moneyReq, 1) == 1)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("This request has already been approved", " این درخواست  قبلا تأیید شده است   ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("A request for approval was sent to Mali", "درخواست مساعده تأیید و به مالی ارسال گردید  ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    // The notification uses RequestCode from the PublicRequestModel, not
                    // RequestHelpId.
                    new RequestMoneyManagementHubClient().SendConfirmRequestMoneyToServer(RequestCode, DateTime.Now, DashBoardHub, DashBoardConnection, GartevelMainWindow, this.WinDashboard);
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// قطعی با کلیک کاربر حسابدار
        /// </summary>
        private void btnAcceptDefinitive_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal amount;
                bool CorrectAmount = decimal.TryParse(txtAmount.Text.Trim(), out amount);
                RequestMoneyModel moneyReq = new RequestMoneyModel()
                {
                    Amount = amount,
                    Description = txtDescription.Text,

                };
                // Action 2 finalizes; here the already-done return value is 2.
                if (new RequestMoneyManagement().ResultRequestMoney(RequestHelpId, moneyReq, 2) == 2)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("This request has already been approved", " این درخواست  قبلا قطعی شده است   ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("The request was approved and sent to the user", "درخواست مساعده قطعی و به کاربر ارسال گردید  ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    // Sent after the success message, carrying the same RequestCode as the other
                    // review actions.
                    new RequestMoneyManagementHubClient().SendDefinitiveRequestMoneyToServer(RequestCode, DateTime.Now, DashBoardHub, DashBoardConnection, GartevelMainWindow, this.WinDashboard);
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// عدم تایید
        /// </summary>
        private void btnNotAccept_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal amount;
                bool CorrectAmount = decimal.TryParse(txtAmount.Text.Trim(), out amount);
                RequestMoneyModel moneyReq = new RequestMoneyModel()
                {
                    Amount = amount,
                    Description = txtDescription.Text,

                };
                // Action 3 rejects, but its already-rejected return value is 4, not 3, so the
                // returned codes do not simply echo the action number.
                if (new RequestMoneyManagement().ResultRequestMoney(RequestHelpId, moneyReq, 3) == 4)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("This request has already been approved", " این درخواست  قبلا رد شده است   ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عدم تایید درخواست مساعده   ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    // Unlike the other two actions, rejection does not call btnClose_Click, so the
                    // control stays open afterwards.
                    new RequestMoneyManagementHubClient().SendNotAcceptRequestMoneyToServer(RequestCode, DateTime.Now, DashBoardHub, DashBoardConnection, GartevelMainWindow, this.WinDashboard);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بستن ظاهر سیستم اطلاع رسانی
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hosted as a tab, the control removes its own TabItem from the owning
                // TabControl's Items, which assumes the TabItem's Parent is a TabControl.
                if (this.Parent is System.Windows.Controls.TabItem)
                {
                    (((this.Parent as System.Windows.Controls.TabItem).Parent as System.Windows.Controls.TabControl).Items).Remove(this.Parent as System.Windows.Controls.TabItem);
                }
                else
                {
                    // Otherwise the whole Window containing the control is closed, not just the
                    // control.
                    Window win = Window.GetWindow(this);
                    win.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure while closing, e.g. Window.GetWindow returning null when the control
                // has no containing window, goes to the shared handler.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
