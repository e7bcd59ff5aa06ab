/*
 * Lists public requests in a grid and opens each request, or a new advance or leave request, in a
 * closable tab of tbcMain. The grid is filled when the control is built and again when the tab
 * control loads. The dashboard window, main window and SignalR hub objects are kept only to pass
 * on to each child form. Close and register handlers on the child forms and their tab headers
 * reload the grid. Every handler sends its exceptions to SharedDLL.ClassExceptions.exeption.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using PrintClasses;
using System.Data.Objects;
using Stimulsoft.Report.Print;
using SharedDLL.fld_Control;
using SharedDLL;
using System.Windows.Forms;
using Stimulsoft.Report;
using System.Data.SqlClient;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.AsanMessageBox;
using System.Data.Objects.SqlClient;
namespace Design.fld_Dashboard
{
    public partial class UcPublicRequests : System.Windows.Controls.UserControl
    {

        #region Define Variables

        /// <summary>
        /// Gives message text from a key and a default text for the message boxes shown below.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// MainWindowsDev
        /// </summary>
        MainWindowsDev AsanMainWindow = null;
        /// <summary>
        /// This field and the next two are never used here except to pass them to the UcRequestHelp
        /// and ucVacation forms.
        /// </summary>
        Microsoft.AspNet.SignalR.Client.IHubProxy DashBoardHub = null;
        Microsoft.AspNet.SignalR.Client.HubConnection DashBoardConnection = null;
        WinDashboard WinDashboard = null;
        #endregion

        #region Constructor
        public UcPublicRequests(MainWindowsDev _asanMainWindow, WinDashboard _winDashboard, Microsoft.AspNet.SignalR.Client.IHubProxy _dashBoardHub, Microsoft.AspNet.SignalR.Client.HubConnection _dashBoardConnection)
        {
            AsanMainWindow = _asanMainWindow;
            DashBoardHub = _dashBoardHub;
            DashBoardConnection = _dashBoardConnection;
            this.WinDashboard = _winDashboard;
            InitializeComponent();
            // Fills the grid right away, so it has rows before tbcMain_Loaded fills it again.
            searchpublicrequest();
        }
        #endregion

        #region Method Private
        /// <summary>
        /// جستجوی اولیه در ثبت
        /// </summary>
        public void searchpublicrequest()
        {
            try
            {
                // Each call builds a new PublicReuestManagement. If the query throws, the grid
                // keeps its old ItemsSource and the error is only reported.
                grdFactor.ItemsSource = new PublicReuestManagement().GetlsvPublicRequest();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion



        #region Event
        /// <summary>
        /// پر کردن گرید بعد ازلود تب
        /// </summary>
        private void tbcMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                grdFactor.ItemsSource = new PublicReuestManagement().GetlsvPublicRequest();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// باز کردن درخواست ها
        /// </summary>
        private void grdFactor_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
            // A double-click with no selected row does nothing.
            if (grdFactor.SelectedItem != null)
            {
                PublicRequestModel publicRequestModel = grdFactor.SelectedItem as PublicRequestModel;
                // The access check runs for every request type, but only advance requests (TypeID
                // 1) use the result. The values -1 and -2 mean access is denied. If the selected
                // row is not a PublicRequestModel, publicRequestModel is null and this line
                // throws, and the outer catch reports it.
                int time = new RequestMoneyManagement().AccessUserRequsetMoney(publicRequestModel.RequestUserId);

                if (publicRequestModel.TypeID == 1)
                {
                    try
                    {
                        // Only an access result other than -1 and -2 opens the advance form;
                        // either of those two shows the no-access message.
                        if (time != -2 && time != -1)
                        {
                            UcRequestHelp formUcRequestHelp = new UcRequestHelp(publicRequestModel, AsanMainWindow, WinDashboard, DashBoardHub, DashBoardConnection);
                            TabItem tbcitem = new TabItem()
                            {
                                Content = formUcRequestHelp,
                                Height = 40
                            };

                            // The closable header gets both the tab control and the tab, so its
                            // close handler can act on this tab.
                            UcClosableTab closetab = new UcClosableTab(tbcMain, tbcitem);
                            closetab.lblName.Content = "فرم درخواست مساعده";
                            tbcitem.Header = closetab;

                            tbcMain.Items.Add(tbcitem);
                            // Closing from the header moves focus back to the search tab and
                            // reloads the list. ItemsSource is cleared first so that the grid
                            // binds the new list from empty.
                            closetab.btnClose.Click += (send11, e11) =>
                            {
                                tbcitemsearch.Focus();
                                grdFactor.ItemsSource = null;
                                grdFactor.ItemsSource = new PublicReuestManagement().GetlsvPublicRequest();
                            };

                            // The focus call is queued on the dispatcher, so it runs after the
                            // added tab has been processed, not while it is still being added.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                tbcitem.Focus();
                            }));


                            // Calling btnClose_Click_1 directly does not raise btnClose.Click. The
                            // header lambda above therefore does not run, which is why the reload
                            // is repeated here before the header's close handler is called.
                            formUcRequestHelp.btnClose.Click += (ss, ee) =>
                            {
                                grdFactor.ItemsSource = null;
                                grdFactor.ItemsSource = new PublicReuestManagement().GetlsvPublicRequest();
                                closetab.btnClose_Click_1(ss, ee);
                            };

                            // Reloads the list as soon as the request is opened, without waiting
                            // for the tab to close.
                            grdFactor.ItemsSource = new PublicReuestManagement().GetlsvPublicRequest();

                        }
                        else
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.You do not have access to see this request", "شما دسترسی به دیدن این درخواست را ندارید ."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex);
                    }
                }
                else if (publicRequestModel.TypeID == 2)
                {
                    // Leave requests (TypeID 2) open without using the access result, and closing
                    // their tab refocuses the search tab but does not reload the grid. Other
                    // TypeID values open nothing.
                    ucVacation formvap = new ucVacation(publicRequestModel, AsanMainWindow, WinDashboard, DashBoardHub, DashBoardConnection);
                    TabItem tbcitem = new TabItem()
                    {
                        Content = formvap,
                        Height = 40
                    };

                    UcClosableTab closetab = new UcClosableTab(tbcMain, tbcitem);
                    closetab.lblName.Content = "فرم مرخصی";
                    tbcitem.Header = closetab;

                    tbcMain.Items.Add(tbcitem);
                    closetab.btnClose.Click += (send11, e11) =>
                    {
                        tbcitemsearch.Focus();
                    };

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        tbcitem.Focus();
                    }));


                    formvap.btnCloseLeave.Click += (ss, ee) =>
                    {
                        // The header's close handler is called with null sender and arguments.
                        closetab.btnClose_Click_1(null, null);
                    };
                }
            }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        ///درخواست مرخصی جدید
        /// </summary>
        private void btnVacationRequest_Click(object sender, RoutedEventArgs e)
        {
            // This single manager instance is captured by the register lambda below and reused on
            // every register click.
            PublicReuestManagement newPublicReuestManagement = new PublicReuestManagement();
            try
            {
                // The constructor without a PublicRequestModel opens an empty form for a new leave
                // request.
                ucVacation formvap = new ucVacation(AsanMainWindow, WinDashboard, DashBoardHub, DashBoardConnection);
                TabItem tbcitem = new TabItem()
                {
                    Content = formvap,
                    Height = 40
                };
                UcClosableTab closetab = new UcClosableTab(tbcMain, tbcitem);

                closetab.lblName.Content = "فرم درخواست مرخصی";
                tbcitem.Header = closetab;

                tbcMain.Items.Add(tbcitem);
                closetab.btnClose.Click += (send11, e11) =>
                {
                    tbcitemsearch.Focus();
                };

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    tbcitem.Focus();
                }));


                // Registering a leave reloads the list while the form stays open; only
                // btnCloseLeave closes the tab.
                formvap.btnRegisterLeave.Click += (ss, ee) =>
                {
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = newPublicReuestManagement.GetlsvPublicRequest();
                };

                formvap.btnCloseLeave.Click += (ss, ee) =>
                {
                    closetab.btnClose_Click_1(null, null);
                };

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        ///درخواست مساعده جدید
        /// </summary>
        private void btnPublicRequests_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens an empty advance request form in its own tab.
                UcRequestHelp formUcRequestHelp = new UcRequestHelp(AsanMainWindow, WinDashboard, DashBoardHub, DashBoardConnection);
                TabItem tbcitem = new TabItem()
                {
                    Content = formUcRequestHelp,
                    Height = 40
                };
                UcClosableTab closeTab = new UcClosableTab(tbcMain, tbcitem);

                closeTab.lblName.Content = "فرم درخواست مساعده";
                tbcitem.Header = closeTab;

                tbcMain.Items.Add(tbcitem);
                closeTab.btnClose.Click += (send11, e11) =>
                {
                    tbcitemsearch.Focus();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = new PublicReuestManagement().GetlsvPublicRequest();
                };

                // The form's own close button only refocuses the search tab and reloads the list.
                // Unlike the double-click path, it does not call the header's close handler.
                formUcRequestHelp.btnClose.Click += (ss, ee) =>
                {
                    tbcitemsearch.Focus();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = new PublicReuestManagement().GetlsvPublicRequest();
                };

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    tbcitem.Focus();
                }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// بروزرسانی گرید 
        /// </summary>
        private void btnPublicRequestsUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Refreshes the list on demand, using the same query as the constructor and
                // tbcMain_Loaded.
                grdFactor.ItemsSource = new PublicReuestManagement().GetlsvPublicRequest();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
    }
}
