/*
 * Handles main-window menu and button events: closing the centre dock's content, locking the page
 * and logging in again, and opening storage, settings, cheque, invoice and SMS screens. Most open
 * handlers follow the same steps: show btnfileHelp, set Header and TitleForm, build a new user
 * control, pass it to openWindowModel, then write a log entry with ClassSettings.SaveLog. The SMS
 * list handlers share the fields Frame, ReadyGroupId, Refer and ReadyGroupPhoneID. Each selection
 * handler updates some of these fields and then rebuilds the customer list through
 * csAllMethod.CreateListCustomer. The lock handler clears the current user's open screens, shows a
 * blocking login dialog, and reloads fonts and menu access only when a connection string exists
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Threading;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using System.IO.IsolatedStorage;
using DevExpress.Xpf.Docking;
using WPFTaskbarNotifier;
using Design.DefinitionsWindows.fld_MessageProject;
using System.Windows.Ink;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using Timer = System.Timers.Timer;
using SharedDLL.AsanMessageBox;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindows2.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {

        /// <summary>
        /// Clears everything in dkpCenter and collapses stpMaxMin. It asks for confirmation only
        /// when the first child requires it according to Question_required_forColse; answering No
        /// leaves all content in place.
        /// </summary>
        private void lblClose_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The Count test runs first, so Children[0] is read only when at least one child
            // exists, because && stops on false. With no children the else branch runs, where
            // clearing an empty collection does nothing.
            if (dkpCenter.Children.Count > 0 && Question_required_forColse(dkpCenter.Children[0]))
            {
                if (csAsanMessageBox.Show("ازبسته شدن پنجره اطمینان دارید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    // Every child is removed, not only the first one that triggered the question.
                    dkpCenter.Children.Clear();

                    stpMaxMin.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // No confirmation is needed here, either because the centre is empty or because
                // the first child does not ask for one.
                dkpCenter.Children.Clear();

                stpMaxMin.Visibility = Visibility.Collapsed;
            }
        }


        //lock page in main windows
        private void btnPageLock_Click(object sender, RoutedEventArgs e)
        {
            // Any exception in the sequence, including one from inside the login dialog, is passed
            // to SharedDLL.ClassExceptions.exeption instead of leaving the handler.
            try
            {
                // Header is set before the prompt, so it keeps this value even if the user answers
                // No.
                Header = "btnPageLock";
                // Open work is counted as the entries in objectListsnew whose userId equals the
                // current USID, plus the children of dkpCenter. If either count is above zero, the
                // user is asked before anything is closed.
                if (objectListsnew.Where(w => w.userId == DataBase.ClassDataBaseAsan7.USID).ToList().Count > 0 || dkpCenter.Children.Count > 0)
                {
                    // The number shown is the sum of both counts formatted with "#.#". For
                    // example, 2 list entries and 1 docked child give "3". The branch condition
                    // guarantees the sum is at least 1.
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", (objectListsnew.Where(w => w.userId == DataBase.ClassDataBaseAsan7.USID).ToList().Count + dkpCenter.Children.Count).ToString("#.#") + " صفحه بسته نشده داریم. آیا صفحات بسته شوند؟"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNo,
                        MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        // Close all frame belonging to current user that be locked
                        objectListsnew.RemoveAll(w => w.userId == DataBase.ClassDataBaseAsan7.USID);
                        // The whole lstOpenWindows list is emptied after this user's entries are
                        // removed from objectListsnew.
                        lstOpenWindows.Items.Clear();

                        if (dkpCenter.Children.Count > 0) dkpCenter.Children.Clear();
                        // The login connection is closed before the login dialog appears, so the
                        // dialog starts without the previous session's connection.
                        CloseLoginConnection();

                        // The login window is built with argument 1, no border, exp1 hidden and no
                        // taskbar entry. ShowDialog blocks this handler until the dialog closes.
                        DefinitionsWindows.fld_Login.winLogin winlogin = new DefinitionsWindows.fld_Login.winLogin(1);
                        winlogin.WindowStyle = WindowStyle.None;
                        winlogin.exp1.Visibility = Visibility.Collapsed;
                        winlogin.ShowInTaskbar = false;
                        winlogin.ShowDialog();

                        // After the dialog, a non-null, non-empty ConnectionString is the only
                        // condition for reloading fonts and menu access and maximizing. Otherwise
                        // the window stays as it was.
                        if (DataBase.ClassDataBaseAsan7.ConnectionString != "" && DataBase.ClassDataBaseAsan7.ConnectionString != null)
                        {
                            loadSettingFont();
                            LoadAccessUserMenu(false);

                            WindowState = WindowState.Maximized;
                        }

                    }
                    else
                    {
                        // Answering No returns with nothing closed and no login shown.
                        return;
                    }
                }
                else
                {
                    // else Re Login
                    DefinitionsWindows.fld_Login.winLogin winlogin = new DefinitionsWindows.fld_Login.winLogin(1);
                    // With nothing open, the lock skips the question and goes straight to a new
                    // login with the same dialog settings.
                    winlogin.WindowStyle = WindowStyle.None;
                    winlogin.exp1.Visibility = Visibility.Collapsed;
                    winlogin.ShowInTaskbar = false;

                    // Here the connection is closed after the dialog object is built but still
                    // before ShowDialog, which matches the first branch where it also precedes the
                    // dialog.
                    CloseLoginConnection();
                    winlogin.ShowDialog();
                    // Same check as the first branch: the reload and maximize happen only when
                    // login left a connection string.
                    if (DataBase.ClassDataBaseAsan7.ConnectionString != "" && DataBase.ClassDataBaseAsan7.ConnectionString != null)
                    {
                        loadSettingFont();
                        LoadAccessUserMenu(false);

                        WindowState = WindowState.Maximized;
                    }
                }
            }
            catch (Exception exception)
            {
                // Logged through the shared handler, so a failed lock or login leaves the main
                // window open.
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }


        private void RadRibbonButtonInformations_Click_1(object sender, RoutedEventArgs e)
        {
            // Shown with Show, not ShowDialog, so the main window stays usable while the account
            // window is open.
            DefinitionsWindows.fld_Help.fld_AboutUs.AccountInformations informations = new DefinitionsWindows.fld_Help.fld_AboutUs.AccountInformations();
            informations.Show();
        }



        #region انبارداری / انتقال کالا

        //  Open form st current product
        private void RRBStorageTransferProductSt_Click(object sender, RoutedEventArgs e)
        {
            // The steps here repeat in most handlers below: show help, set Header and title,
            // create a new control on every click, open it, then log.
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageTransferProductSt";

            TitleForm = Lang.ChangLanguage("Main.StorageAndTransportOfGoods", "انبارداری انتقال کالا");

            // A new ucTransferProduct is created on each click, so earlier state in a previous
            // instance is not reused.
            DefinitionsWindows.fld_Storage.fld_Havale.ucTransferProduct showCurrentProductSt = new DefinitionsWindows.fld_Storage.fld_Havale.ucTransferProduct();
            openWindowModel(showCurrentProductSt);

            (new DataBase.ClassSettings()).SaveLog(453);
        }


        //   Open form register product
        private void RMIStorageTransferProductRegister_Click(object sender, RoutedEventArgs e)
        {
            // Opens only when RadMenuItemSaveTransferProduct is both visible and enabled. The
            // non-short-circuit & evaluates both properties. If either is false, nothing opens and
            // nothing is logged.
            if (RadMenuItemSaveTransferProduct.IsVisible & RadMenuItemSaveTransferProduct.IsEnabled)
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "StorageTransferProductRegister";

                TitleForm = Lang.ChangLanguage("Main.StorageAndTransportOfGoodsRegistration", "ثبت انتقال کالا ");

                // This is the same parameterless ucTransferProduct as the StorageTransferProductSt
                // handler, and it logs the same number 453. Only Header and title differ.
                DefinitionsWindows.fld_Storage.fld_Havale.ucTransferProduct showTransferProductRegister = new DefinitionsWindows.fld_Storage.fld_Havale.ucTransferProduct();
                openWindowModel(showTransferProductRegister);

                (new DataBase.ClassSettings()).SaveLog(453);


            }
        }


        //Open form edit product transfer
        private void RMIStorageTransferProductEdit_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageTransferProductEdit";

            TitleForm = Lang.ChangLanguage("Main.StorageAndTransportOfGoodsToEdit", "ویرایش انتقال کالا");

            // Passing true is the only difference from the register and view handlers, which use
            // the parameterless constructor.
            DefinitionsWindows.fld_Storage.fld_Havale.ucTransferProduct showTransferProductEdit = new DefinitionsWindows.fld_Storage.fld_Havale.ucTransferProduct(true);
            openWindowModel(showTransferProductEdit);

            (new DataBase.ClassSettings()).SaveLog(454);
        }


        //Open report bedehi kala 
        private void RRBReportStorageBedehiKala_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageBedehiKala";

            // The title comes from Lang.ChangLanguage with a lookup key and a second text, in the
            // same way as every other screen here.
            TitleForm = Lang.ChangLanguage("Main.FindDemandsOrLiabilitiesGoodsInventoryReports", "گزارشات انبارداری - مشاهده طلب یا بدهی کالا");

            DefinitionsWindows.fld_Reports.fld_Store.UcReportBedehiKalaStore showReportBedehiKala = new DefinitionsWindows.fld_Reports.fld_Store.UcReportBedehiKalaStore();
            openWindowModel(showReportBedehiKala);

            (new DataBase.ClassSettings()).SaveLog(455);
        }

        #endregion

        #region تنظیمات / تنظیمات استاندارد2

        //open Setting edit All bank setting 
        private void RRBSettingInformationAutoTarmim_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SettingInformationAutoTarmim";

            TitleForm = Lang.ChangLanguage("Main.SettingAutoRepairInformation", "تنظیمات ترمیم اتوماتیک اطلاعات");

            // The auto-repair settings control is opened in the centre like the other screens.
            DefinitionsWindows.fld_Settings.fld_Standard.ucAutoTarmim ShowSettingAutoTarmim = new DefinitionsWindows.fld_Settings.fld_Standard.ucAutoTarmim();
            openWindowModel(ShowSettingAutoTarmim);

            (new DataBase.ClassSettings()).SaveLog(451);
        }


        //Open ReportDocumenChequAvrageReport chequ 
        private void RRBReportDocumenChequAvrage_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportDocumenChequAvrageReport";

            // Uses the same lookup key as RadRibbonButtonRasChequ, with a different second text.
            TitleForm = Lang.ChangLanguage("Main.ReportDocumentsTheHeadOfTheCheque", "گزارشات اسناد - رأس گیری چک");

            // Value 3 is passed to ucCalcuteChequAvrage. RadRibbonButtonRasChequ opens the same
            // control with 1, and each path logs a different number.
            int flag = 3;
            DefinitionsWindows.fld_Reports.fld_DocumentCkeck.ucCalcuteChequAvrage ShowCalCuteChequAvrage = new DefinitionsWindows.fld_Reports.fld_DocumentCkeck.ucCalcuteChequAvrage(flag);
            openWindowModel(ShowCalCuteChequAvrage);

            (new DataBase.ClassSettings()).SaveLog(442);
        }

        private void RadRibbonButtonRasChequ_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportDocumenChequAvrageSave";

            TitleForm = Lang.ChangLanguage("Main.ReportDocumentsTheHeadOfTheCheque", "ثبت رأس گیری چک - رأس گیری چک");

            int flag = 1;
            // Same control as the report handler above but built with flag 1, under Header
            // "ReportDocumenChequAvrageSave".
            DefinitionsWindows.fld_Reports.fld_DocumentCkeck.ucCalcuteChequAvrage ShowCalCuteChequAvrage = new DefinitionsWindows.fld_Reports.fld_DocumentCkeck.ucCalcuteChequAvrage(flag);
            openWindowModel(ShowCalCuteChequAvrage);

            (new DataBase.ClassSettings()).SaveLog(713);
        }
        #endregion

        #region Message Send SMS Project
        private void RadMenuItemSingleSend_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SingleSendMessage";

            TitleForm = Lang.ChangLanguage("General.SendMessagesIndividual", "ارسال پیامک تکی");
            // Opens the single-send screen and, unlike the list-send handler, leaves the side
            // message pane unchanged.
            Design.DefinitionsWindows.fld_MessageProject.ucSingleSendMessage singleSendMessage = new Design.DefinitionsWindows.fld_MessageProject.ucSingleSendMessage();
            openWindowModel(singleSendMessage);
            (new DataBase.ClassSettings()).SaveLog(473);
        }



        #region List

        private void radpanelbaritemData_Loaded(object sender, RoutedEventArgs e)
        {
            // flagItem makes this body run only once. Loaded can fire again whenever the panel
            // re-enters the visual tree, and clearing the flag stops buttons from being created
            // twice.
            if (flagItem)
            {
                // Builds the buttons for the data panel by passing 1 to CreateButton; the
                // secretary panel passes 2.
                new DefinitionsWindows.fld_MessageProject.Classes.csAllMethod().CreateButton(1);
                if (RadSplitContainerRight.ActualHeight > 0)
                {
                    // Leaves 100 units of the right container for other content and clamps at
                    // zero. For example, a 600-high container gives 500, and an 80-high one gives
                    // 0. When ActualHeight is 0, for instance before layout, scrItem keeps its
                    // current height.
                    scrItem.Height = Math.Max(0, RadSplitContainerRight.ActualHeight - 100);
                }
                // Forces a layout pass so the new buttons and height are measured immediately.
                UpdateLayout();
                flagItem = false;
            }
        }

        private void radpanelbaritemSecretary_Loaded(object sender, RoutedEventArgs e)
        {
            // Same one-time guard as the data panel, using flagSec, with no height adjustment.
            if (flagSec)
            {
                new DefinitionsWindows.fld_MessageProject.Classes.csAllMethod().CreateButton(2);
                UpdateLayout();
                flagSec = false;
            }
        }

        private void lstEditMessage_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void lstAllMessage_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {

            // SelectedIndex is -1 when the selection is cleared, and that change is ignored.
            if (lstAllMessage.SelectedIndex != -1)
            {
                // Switches the side pane from the message list to the group list so the user can
                // pick recipients next.
                rpbiMessageList.Expanded = false;
                radpanelbaritemGroupList.Expanded = true;
                // The selected item must be a csManageMessage. Its Message becomes the shared
                // Frame used by later group selections.
                Frame = (lstAllMessage.SelectedItem as DefinitionsWindows.fld_MessageProject.Classes.csManageMessage).Message;
                // Rebuilds the customer list using the new Frame and whatever group id, Refer and
                // phone id the group handlers last stored.
                new Design.DefinitionsWindows.fld_MessageProject.Classes.csAllMethod().CreateListCustomer(Frame, this.ReadyGroupId, Refer, this.ReadyGroupPhoneID);
            }
        }

        private void lstReadyGroup_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (lstReadyGroup.SelectedIndex != -1)
            {
                // Stores the row position, not a data value, as the group id, and sets Refer to 1
                // so the list build knows this list supplied the id.
                ReadyGroupId = lstReadyGroup.SelectedIndex;
                Refer = 1;
                new Design.DefinitionsWindows.fld_MessageProject.Classes.csAllMethod().CreateListCustomer(Frame, this.ReadyGroupId, Refer, this.ReadyGroupPhoneID);
            }
        }

        private void lsbGroupAsan_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (lsbGroupAsan.SelectedIndex != -1)
            {
                // Here the id comes from SelectedValue. A null value becomes 0, and a non-numeric
                // value makes int.Parse throw FormatException. Refer is set to 2 to mark this list
                // as the source.
                ReadyGroupId = int.Parse(lsbGroupAsan.SelectedValue?.ToString() ?? "0");
                Refer = 2;
                new Design.DefinitionsWindows.fld_MessageProject.Classes.csAllMethod().CreateListCustomer(Frame, this.ReadyGroupId, Refer, this.ReadyGroupPhoneID);
            }
        }

        #endregion

        #region Frame Create

        //open frame message send menu
        private void RadMenuItemCreateFrame_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CreateFrameMessage";

            TitleForm = Lang.ChangLanguage("DataBase.MoldInquiry", "ساخت قالب پیام");
            // Each click passes null, 1 and a fresh ListView to ucFrameMessage.
            Design.DefinitionsWindows.fld_MessageProject.ucFrameMessage frameMessage = new ucFrameMessage(null, 1, new ListView());
            openWindowModel(frameMessage);
            (new DataBase.ClassSettings()).SaveLog(461);

            // After the control opens, the side message pane accepts selection and the raw-data
            // item is shown expanded next to the frame editor.
            RadPaneMessage.AllowSelection = true;
            rpbiRawData.Visibility = Visibility.Visible;
            rpbiRawData.Expanded = true;
        }

        //open secretary message send
        private void RadMenuItemSecretary_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CreateSecretary";

            TitleForm = Lang.ChangLanguage("General.Secretary", "ساخت منشی هوشمند");
            // Built with the same argument pattern as the frame editor: null, 1 and a new
            // ListView.
            Design.DefinitionsWindows.fld_MessageProject.ucSecretary secretary = new ucSecretary(null, 1, new ListView());
            openWindowModel(secretary);
            (new DataBase.ClassSettings()).SaveLog(463);

            // Shows and expands the secretary item in the side pane alongside the new secretary
            // screen.
            RadPaneMessage.AllowSelection = true;
            rpbiSeretary.Visibility = Visibility.Visible;
            rpbiSeretary.Expanded = true;


        }
        //create secretary admin
        private void RadMenuItemSecretaryAdmin_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CreateSecretaryAdmin";
            TitleForm = Lang.ChangLanguage("General.SecretaryAdmin", "ساخت منشی هوشمند مدیر");
            // Same arguments as the secretary screen, but this handler leaves the side pane
            // unchanged.
            DefinitionsWindows.fld_MessageProject.ucSecretaryAdmin secretaryAdmin = new ucSecretaryAdmin(null, 1, new ListView());
            openWindowModel(secretaryAdmin);
            (new DataBase.ClassSettings()).SaveLog(464);
        }

        //create edit frame message send menu
        private void RadMenuItemCreateEditFrame_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CreateEditFrame";

            TitleForm = Lang.ChangLanguage("DataBase.EditTheMessageFormat", "ویرایش قالب پیام");
            // The edit frame screen is a report control built with no arguments, unlike the create
            // screen.
            Design.DefinitionsWindows.fld_MessageProject.ucReportFrame reportFrame = new ucReportFrame();
            openWindowModel(reportFrame);
            (new DataBase.ClassSettings()).SaveLog(467);
        }
        private void RadMenuItemEditSecretary_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditSecretary";

            TitleForm = Lang.ChangLanguage("DataBase.EditClerkSmartSMS", "ویرایش منشی هوشمند");
            // Editing a secretary opens the report form with no arguments.
            Design.DefinitionsWindows.fld_MessageProject.ucReportSecretary reportSecretary = new ucReportSecretary();
            openWindowModel(reportSecretary);
            (new DataBase.ClassSettings()).SaveLog(469);
        }

        private void RadMenuItemEditSecretaryAdmin_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditSecretaryAdmin";

            TitleForm = Lang.ChangLanguage("DataBase.SmartSecretaryEditSMSManager", "ویرایش منشی هوشمند مدیر");
            // The admin secretary edit screen opens as a report control with no arguments.
            Design.DefinitionsWindows.fld_MessageProject.ucReportAdminSecretary reportAdminSecretary = new ucReportAdminSecretary();
            openWindowModel(reportAdminSecretary);
            (new DataBase.ClassSettings()).SaveLog(470);
        }




        private void RadRibbonButtonSavePishFactor_Click1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RgisterPishFactor";
            TitleForm = Lang.ChangLanguage("Main.RegistrationInvoice", "ثبت پیش فاکتور");

            // Factor is built with 33 and 0, and frmPass is given this window before the control
            // is opened.
            DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor showPishFactor = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(33, 0);
            showPishFactor.frmPass = this;
            openWindowModel(showPishFactor);
            (new DataBase.ClassSettings()).SaveLog(24);
        }



        private void RadMenuItemPoll_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "MessagePoll";

            TitleForm = Lang.ChangLanguage("General.Poll", "ثبت مسابقه نظر سنجی پیامک");
            // Poll creation uses the null, 1, new ListView argument pattern of the other create
            // screens.
            Design.DefinitionsWindows.fld_MessageProject.ucpoll poll = new ucpoll(null, 1, new ListView());
            openWindowModel(poll);
            (new DataBase.ClassSettings()).SaveLog(465);
        }
        private void RadMenuItemEditPoll_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "MessageEditPoll";

            TitleForm = Lang.ChangLanguage("DataBase.EditSMSContestPolls", "ویرایش مسابقه نظرسنجی پیامک");
            // ucReportPoll with 1 opens the poll edit screen. The received-poll report opens the
            // same control with 2.
            Design.DefinitionsWindows.fld_MessageProject.ucReportPoll reportPoll = new ucReportPoll(1);
            openWindowModel(reportPoll);
            (new DataBase.ClassSettings()).SaveLog(471);

        }

        #endregion

        #region Send List

        private void RadMenuItemSendList_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SendListMessage";

            TitleForm = Lang.ChangLanguage("DataBase.SendSMSPeopleList", "ارسال پیامک لیست اشخاص");
            // Opens the list-send screen and then rearranges the side pane for choosing a message
            // and groups.
            Design.DefinitionsWindows.fld_MessageProject.ucCustomerListSend customerListSend = new ucCustomerListSend();
            openWindowModel(customerListSend);
            (new DataBase.ClassSettings()).SaveLog(472);

            // The message list is shown and expanded, both group lists are shown, and raw data is
            // hidden. This is the layout that the list and group selection handlers above work
            // with.
            rpbiMessageList.Visibility = System.Windows.Visibility.Visible;
            RadPaneMessage.AllowSelection = true;
            rpbiMessageList.Expanded = true;
            radpanelbaritemGroupList.Visibility = Visibility.Visible;
            rpbiGroupListActive.Visibility = Visibility.Visible;
            rpbiRawData.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// These Selected handlers set Header and TitleForm but open a modal winDateToDate
        /// directly, not through openWindowModel, and write no log entry.
        /// </summary>
        private void ReciveDoc_Selected(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "MessageReciveDocList";

            TitleForm = Lang.ChangLanguage("General.ReciveDoc", "پیامک لیست گروههای آماده اسناد دریافتی");
            DefinitionsWindows.fld_MessageProject.winDateToDate frm = new DefinitionsWindows.fld_MessageProject.winDateToDate();
            frm.ShowDialog();
        }

        private void DarJaryan_Selected(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "MessageDarJaryanVosulList";

            TitleForm = Lang.ChangLanguage("General.DarJaryan", "پیامک لیست گروههای آماده اسناد درجریان وصول");
            DefinitionsWindows.fld_MessageProject.winDateToDate frm = new DefinitionsWindows.fld_MessageProject.winDateToDate();
            frm.ShowDialog();
        }
        private void birthDate_Selected(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "General.BirthDate";

            // Uses the same lookup key as DarJaryan_Selected with a different second text, while
            // Header is "General.BirthDate".
            TitleForm = Lang.ChangLanguage("General.DarJaryan", "پیامک لیست گروههای آماده متولدین بازه زمانی خاص");
            DefinitionsWindows.fld_MessageProject.winDateToDate frm = new DefinitionsWindows.fld_MessageProject.winDateToDate();
            frm.ShowDialog();
        }

        private void ListViewItem_Selected(object sender, RoutedEventArgs e)
        {

            // Only the modal date dialog is shown; Header and TitleForm keep their previous
            // values.
            DefinitionsWindows.fld_MessageProject.winDateToDate frm = new DefinitionsWindows.fld_MessageProject.winDateToDate();
            frm.ShowDialog();

        }

        //خلاصه پیامهای ارسالی کالا - Esme byd Product
        private void personProduct_Selected(object sender, RoutedEventArgs e)
        {
            // Shows the product list as a modal dialog without changing Header, TitleForm or help
            // visibility.
            DefinitionsWindows.fld_MessageProject.winProductList frm = new DefinitionsWindows.fld_MessageProject.winProductList();
            frm.ShowDialog();


        }
        #endregion

        #region Report Send
        private void RadMenuItemReportMessage_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportSendMessage";

            TitleForm = Lang.ChangLanguage("General.SendReport", "گزارش پیامهای ارسالی");
            // The sent-message report opens with the same sequence as the other screens: help,
            // Header, title, control, log.
            ucSendReport sendReport = new ucSendReport();
            openWindowModel(sendReport);
            (new DataBase.ClassSettings()).SaveLog(476);
        }

        /// <summary>
        /// report normal message send 
        /// </summary>
        private void RadMenuItemReportNotSendMessageDelay_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportNotSendMessageDelay";

            TitleForm = Lang.ChangLanguage("General.ListNotSendMessageDelay", "گزارش پیامهای ارسال نشده زمانی");
            // ucNotSendMessage is built with 1 here and with 2 in the Fast handler below, and each
            // path logs a different number.
            ucNotSendMessage frm = new ucNotSendMessage(1);
            openWindowModel(frm);
            (new DataBase.ClassSettings()).SaveLog(479);
        }

        private void RadMenuItemReportNotSendMessageFast_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportNotSendMessageFast_Click";

            TitleForm = Lang.ChangLanguage("Message.ListMessageNotSendImmediate", "گزارش پیامهای ارسال نشده فوری");
            // Same control as the delayed report with argument 2 and log 478.
            ucNotSendMessage frm = new ucNotSendMessage(2);
            openWindowModel(frm);
            (new DataBase.ClassSettings()).SaveLog(478);
        }
        //add new form Recive Message. 
        private void RadMenuItemReportReciveMessage_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportReciveMessage";

            TitleForm = Lang.ChangLanguage("General.ListMessageRecive", "گزارش پیامهای دریافتی");
            // Received messages open ucReciveMessage with 0.
            ucReciveMessage frm = new ucReciveMessage(0);
            openWindowModel(frm);
            (new DataBase.ClassSettings()).SaveLog(477);
        }
        private void RadMenuItemReportReciveMessagepoll_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReciveMessagepoll";

            TitleForm = Lang.ChangLanguage("Message.ListReciveMessagePoll", "گزارش پیامهای دریافتی نظرسنجی");
            // The received-poll report reuses ucReportPoll with 2. The poll edit handler opens it
            // with 1.
            ucReportPoll reportPoll = new ucReportPoll(2);
            openWindowModel(reportPoll);
            (new DataBase.ClassSettings()).SaveLog(481);
        }
        private void RadMenuItemReportSendMessageSecretary_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportSendMessageSecretary";

            TitleForm = Lang.ChangLanguage("General.SecretarySendMessageReport", "گزارشات پیامهای ارسالی منشی هوشمند");
            // The secretary send report is built with 7 and logged as 482.
            ucSendReportSecretary sendReportSecretary = new ucSendReportSecretary(7);
            openWindowModel(sendReportSecretary);
            (new DataBase.ClassSettings()).SaveLog(482);
        }

        #endregion
        #endregion

    }
}
