/*
 * Drives the main window's ribbon: module buttons choose which ribbon tabs are shown and which one
 * is selected, and ribbon items open screens. A module handler calls menuVisible and then
 * LoadAccessUserMenu(true), hides the tabs of the other modules and selects its own tab.
 * btnMenuAll_Click works differently: it clears the tabs with menuNoneVisible and then turns on
 * the combined tab sets of every Menu element that reports IsVisible. Most screen handlers show
 * btnfileHelp, set the shared Header and TitleForm members, call OpenNewUc and openWindowModel
 * with a new control, and then call SaveLog on a new ClassSettings with a number fixed for that
 * screen. Some handlers return early when the matching menu item is hidden or disabled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MarkupConverter;
using AccountingDataContext;
using DataBase;
using DevExpress.Xpf.Printing;
using Design.DefinitionsWindows.fld_Reports;
using Design.DefinitionsWindows.fld_Reports.DesignAllReport;
using Design.DefinitionsWindows.fld_Definitions;
using Design.DefinitionsWindows.fld_Definitions.fld_Groups;
using Design.DefinitionsWindows.fld_Users;
using Design.DefinitionsWindows.fld_Users.fld_Definitions;
using Design.DefinitionsWindows.fld_Settings;
using Design.DefinitionsWindows.fld_Bongah;
using Design.DefinitionsWindows.fld_Reports.fld_Bongah;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Core;
using SettingPayroll;
using Design.DefinitionsWindows.fld_Settings.fld_Period;
using Clock;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;
using DevExpress.Xpf.Ribbon;
using DevExpress.XtraPrinting;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using Personals;
using Report;
using ReportPayroll;
using RestSharp;
using SharedDLL;
using Standard;
using StandardPayroll;
using WPFTaskbarNotifier;
using Validation;
using DevExpress.Xpf.Charts;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        #region تعریف متد تکرار شونده برای نمایش منوها
        /// <summary>
        /// The module buttons all share this shape. menuVisible runs first, then
        /// LoadAccessUserMenu(true); after that, the tabs of other modules are hidden and the
        /// module's own tab is selected. The hiding comes after LoadAccessUserMenu, so it overrides
        /// whatever visibility that call gives these tabs, and moving the hide lines above it would
        /// let the call decide them instead. This handler leaves RadRibbonTab out of the hidden
        /// list and selects it.
        /// </summary>
        private void btnMenuCurrencyBuy_Click(object sender, RoutedEventArgs e)
        {
            #region بهینه سازی منوها
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTab.IsSelected = true;
            #endregion
        }

        /// <summary>
        /// Same sequence as btnMenuCurrencyBuy_Click, except that RadRibbonTab joins the hidden
        /// tabs and RadRibbonTabProduce is the tab that is left alone and then selected.
        /// </summary>
        private void btnMenuProduce_Click(object sender, RoutedEventArgs e)
        {
            #region بهینه سازی منوها
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTabProduce.IsSelected = true;
            #endregion
        }
        /// <summary>
        /// Unlike the other module handlers, this one leaves RadRibbonTabMessage off the hidden
        /// list, so the message tab keeps whatever state the two earlier calls gave it;
        /// RadRibbonTabSettings ends up selected.
        /// </summary>
        private void btnMenuSettings_Click(object sender, RoutedEventArgs e)
        {
            #region بهینه سازی منوها
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTabSettings.IsSelected = true;
            #endregion
        }
        /// <summary>
        /// The message view hides more than the other module views: RadRibbonTabUsers,
        /// RadRibbonTabSettings and RadRibbonTabHelp are hidden here as well, while the other
        /// module handlers leave them as the earlier calls set them.
        /// </summary>
        private void btnMenuMessage_Click(object sender, RoutedEventArgs e)
        {
            #region بهینه سازی منوها

            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabUsers.IsVisible = false;
            RadRibbonTabSettings.IsVisible = false;
            RadRibbonTabHelp.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTabMessage.IsSelected = true;
            #endregion
        }
        /// <summary>
        /// RadRibbonTabBongah is the one tab of the module group missing from the hidden list, so
        /// it keeps the state set by the earlier calls and is then selected.
        /// </summary>
        private void btnBongah_Click(object sender, RoutedEventArgs e)
        {
            #region بهینه سازی منوها
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTabBongah.IsSelected = true;
            #endregion
        }
        /// <summary>
        /// Same as btnBongah_Click with the roles of RadRibbonTabBongah and RadRibbonTabInstalment
        /// swapped: the instalment tab is the one kept and selected.
        /// </summary>
        private void btnMenuAghsat_Click(object sender, RoutedEventArgs e)
        {
            #region بهینه سازی منوها
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTabInstalment.IsSelected = true;
            #endregion          
        }
        #endregion

        /// <summary>
        /// Rebuilds the ribbon for the combined view. menuNoneVisible runs first, then each Menu
        /// element that currently reports IsVisible turns on its own set of tabs. The blocks only
        /// ever set IsVisible to true, so the result is the union of all the sets: a tab listed
        /// under several modules is shown as soon as any one of them is visible.
        /// </summary>
        private void btnMenuAll_Click(object sender, RoutedEventArgs e)
        {
            #region بهینه سازی منوها
            menuNoneVisible();
            if (MenuAccounting.IsVisible)
            {
                RadRibbonTabOperationRegister.IsVisible = true;

                RadRibbonTabEdits.IsVisible = true;
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;

                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }
            if (MenuPayRoll.IsVisible)
            {
                RRTPayRollRegisterTab.IsVisible = true;
                RRTPayRollRulesTab.IsVisible = true;

                RRTPayRollReportsMainTab.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }
            if (MenuStorage.IsVisible)
            {
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTabStore.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }
            if (MenuBongah.IsVisible)
            {
                RadRibbonTabOperationRegister.IsVisible = true;

                RadRibbonTabEdits.IsVisible = true;
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;

                RadRibbonTabBongah.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }
            if (MenuCurrencyBuy.IsVisible)
            {
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTab.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }

            // MenuProduce adds only the reports, definitions and produce tabs, so
            // RadRibbonTabUsers, RadRibbonTabSettings and RadRibbonTabHelp appear only if some
            // other visible module turns them on. Example: if only MenuProduce and MenuMessage are
            // visible, the tabs turned on are RadRibbonTabReports2, RadRibbonTabDefinitions,
            // RadRibbonTabProduce, RadRibbonTabMessage and RibbonTabCRM.
            if (MenuProduce.IsVisible)
            {
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTabProduce.IsVisible = true;
            }

            // MenuSettings also turns on RadRibbonTabMessage, so the message tab appears when
            // either MenuSettings or MenuMessage is visible.
            if (MenuSettings.IsVisible)
            {
                RadRibbonTabMessage.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }

            if (MenuAghsat.IsVisible)
            {
                RadRibbonTabOperationRegister.IsVisible = true;
                RadRibbonTabEdits.IsVisible = true;
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTabInstalment.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }

            if (MenuMessage.IsVisible)
            {
                RadRibbonTabMessage.IsVisible = true;
            }
            if (MenuDistribution.IsVisible)
            {
                RadRibbonTabDistribution.IsVisible = true;
            }
            // RibbonTabCRM is set visible no matter what the Menu elements report.
            RibbonTabCRM.IsVisible = true;
            // In this handler LoadAccessUserMenu(true) is called last, after all tab visibility
            // has been assembled; the single-module handlers call it before they hide tabs.
            LoadAccessUserMenu(true);
            #endregion

        }


        #region بنگاه

        #region تغییر پسورد

        /// <summary>
        /// Header and TitleForm are set and OpenNewUc runs as for other screens. The form itself,
        /// however, is a separate window opened with Show, which does not block. This handler
        /// therefore reaches SaveLog(769) as soon as the window appears, not when it closes.
        /// </summary>
        private void RRBChangePassword_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ChangePassword";
            TitleForm = Lang.ChangLanguage("Message.ChangePassword", "تغییر رمز");
            OpenNewUc();
            winChangePassword frmPass = new winChangePassword();
            frmPass.Show();
            new ClassSettings().SaveLog(769);
        }

        #endregion

        #region قیمت اندازه بنگاه

        /// <summary>
        /// The screen handlers below share one order. They make btnfileHelp visible, then set
        /// Header to a fixed key for the screen and TitleForm from Lang.ChangLanguage with a key
        /// and a Persian text. Next they call OpenNewUc, build the control, pass it to
        /// openWindowModel and finally call SaveLog with the screen's number. Header and TitleForm
        /// are always assigned before OpenNewUc and openWindowModel run.
        /// </summary>
        private void RRBSizePrice_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "BongahSizePrice";
            TitleForm = Lang.ChangLanguage("Main.BongahSizePrice", "بنگاه - قیمت اندازه");
            OpenNewUc();
            var ucSizePrice = new ucSizePrice();
            openWindowModel(ucSizePrice);
            new ClassSettings().SaveLog(620);
        }

        #endregion

        #region معرفی ورود بنگاه

        /// <summary>
        /// Returns when the RadMenuItemSaveEnterBongah menu item is hidden or disabled, so this
        /// ribbon button opens the entry form only when that menu item is both visible and enabled.
        /// Example: if the item is visible but disabled, the first test is false and the second is
        /// true, so the method returns before Header is touched.
        /// </summary>
        private void RRBstorageEnterExiteRegBongah_Click(object sender, ItemClickEventArgs e)
        {
            if (!RadMenuItemSaveEnterBongah.IsVisible || !RadMenuItemSaveEnterBongah.IsEnabled) return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "storageEnterExiteRegBongahEnter";
            // Main.StorageEntryExitRegistration is the key for all four entry and exit register
            // and edit titles; only the Persian text passed with it differs between them.
            TitleForm = Lang.ChangLanguage("Main.StorageEntryExitRegistration", "بنگاه- ثبت حواله ورود");
            OpenNewUc();
            // The entry form is built with 34 and 56, and the exit handler uses 35 and 57. The two
            // edit handlers pass the same pairs to loadBongahConfirm, which keeps register and
            // edit of one kind on the same values. FrmPass receives this window.
            var ucStorageEnterExitReg = new ucHavaleBongah(34, 56) { FrmPass = this };
            openWindowModel(ucStorageEnterExitReg);
            new ClassSettings().SaveLog(604);
        }

        #endregion

        #region ویرایش حواله ورود

        private void RMIstorageEnterExitEditeBongah_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "storageEnterExiteRegBongahEditEnter";
            TitleForm = Lang.ChangLanguage("Main.StorageEntryExitRegistration", "بنگاه- ویرایش حواله ورود");
            OpenNewUc();
            // The edit screen is not constructed here: loadBongahConfirm returns the control for
            // the entry values 34 and 56, with null as its middle argument, and openWindowModel
            // shows whatever it returns.
            openWindowModel(loadBongahConfirm(34, null, 56));
            new ClassSettings().SaveLog(610);
        }

        #endregion

        #region تعاریف راننده

        private void RRBDriver_Click(object sender, ItemClickEventArgs e)
        {
            // Same guard as the entry form, applied to RadMenuItemNewDriver. Here IsEnabled is
            // tested first, which makes no difference because either failing test returns.
            if (!RadMenuItemNewDriver.IsEnabled || !RadMenuItemNewDriver.IsVisible) return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "BongahDriver";
            TitleForm = Lang.ChangLanguage("Main.BongahDriver", "بنگاه - ثبت راننده");
            OpenNewUc();
            var ucDriver = new ucDrivers();
            openWindowModel(ucDriver);
            new ClassSettings().SaveLog(621);
        }

        #endregion

        #region تعاریف راننده(مشاهده و ویرایش)

        /// <summary>
        /// The driver edit screen has no guard, so it opens whatever the state of
        /// RadMenuItemNewDriver is.
        /// </summary>
        private void RMIDefinationBankEditDriver_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "BongahDriverEdit";
            TitleForm = Lang.ChangLanguage("Main.BongahDriverEdit", "بنگاه - ویرایش راننده");
            OpenNewUc();
            var ucDriverEditor = new ucDriverEdit();
            openWindowModel(ucDriverEditor);
            new ClassSettings().SaveLog(622);
        }

        #endregion

        #region معرفی خروج بنگاه

        private void RRBstorageEnterExitExitBongah_Click(object sender, ItemClickEventArgs e)
        {
            // Guard on RadMenuItemSaveExitHavaleBongah, the exit counterpart of the entry guard.
            if (!RadMenuItemSaveExitHavaleBongah.IsEnabled || !RadMenuItemSaveExitHavaleBongah.IsVisible) return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "storageEnterExiteRegBongahExit";
            TitleForm = Lang.ChangLanguage("Main.StorageEntryExitRegistration", "بنگاه- ثبت حواله خروج");
            OpenNewUc();
            // Built with 35 and 57, the pair that the exit edit handler also passes to
            // loadBongahConfirm.
            var ucStorageEnterExitReg = new ucHavaleBongah(35, 57) { FrmPass = this };
            openWindowModel(ucStorageEnterExitReg);
            new ClassSettings().SaveLog(605);
        }

        #endregion

        #region ویرایش حواله خروج

        private void RMIstorageEnterExitExiteBongahEdit_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "storageEnterExiteRegBongahEditExit";
            TitleForm = Lang.ChangLanguage("Main.StorageEntryExitRegistration", "بنگاه- ویرایش حواله خروج");
            OpenNewUc();
            // Exit counterpart of the entry edit handler, using 35 and 57 in place of 34 and 56.
            openWindowModel(loadBongahConfirm(35, null, 57));
            new ClassSettings().SaveLog(611);
        }

        #endregion

        #region اطلاعات حساب

        private void BBIAccountingInformation_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "BBIAccountingInformation";
            TitleForm = Lang.ChangLanguage("InformationOfAccount", "اطلاعات حساب سیستم");
            OpenNewUc();
            ucAccountInformation ucAccountInfomation = new ucAccountInformation();
            openWindowModel(ucAccountInfomation);
            new ClassSettings().SaveLog(774);
        }

        #endregion

        #region ثبت انتقال کالا

        /// <summary>
        /// Guarded by RadMenuItemSaveTransferProductBongah. This handler and the edit handler below
        /// call openWindowModel without calling OpenNewUc first, unlike the other screens in this
        /// region.
        /// </summary>
        private void RMIBongahTransferProductRegister_Click(object sender, ItemClickEventArgs e)
        {
            if (!RadMenuItemSaveTransferProductBongah.IsVisible || !RadMenuItemSaveTransferProductBongah.IsEnabled) return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "BongahTransferProductRegisterSave";
            TitleForm = Lang.ChangLanguage("Main.BongahAndTransportOfGoodsRegistration", "ثبت انتقال کالا ");
            var ucTransferProduct = new ucTransferBongah(38);
            openWindowModel(ucTransferProduct);
            new ClassSettings().SaveLog(606);
        }

        #endregion

        #region ویرایش انتقال کالا

        private void RMIBongahTransferProductEdit_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "BongahTransferProductRegisterEdit";
            TitleForm = Lang.ChangLanguage("Main.BongahAndTransportOfGoodsRegistration", "ویرایش انتقال کالا ");
            // Register and edit use the same control type and the same value 38. The edit form's
            // extra arguments true, false and 0 are the only difference between the two.
            var ucTransferProductEdit = new ucTransferBongah(38, true, false, 0);
            openWindowModel(ucTransferProductEdit);
            new ClassSettings().SaveLog(612);
        }

        #endregion

        #region Reports
        #region گزارش ها انبار

        /// <summary>
        /// All the report handlers here use "ReportStorageEditReportNote" as Header and
        /// Main.OfficeStorageReportCorrections as the title key, so those two values do not tell
        /// the reports apart. What does differ is the control type, its constructor argument, the
        /// Persian title text and the SaveLog number.
        /// </summary>
        private void RRBReportBongahEditReportNote_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageEditReportNote";
            TitleForm = Lang.ChangLanguage("Main.OfficeStorageReportCorrections", "گزارشات بنگاه - مشاهده حواله");
            OpenNewUc();
            // frmPass receives this window, as FrmPass does for the entry and exit forms; 0 and
            // false are passed to the report control as they are.
            UcReportEnterExitBongah frmReportEnterExitBongah = new UcReportEnterExitBongah(0, false)
            {
                frmPass = this
            };
            openWindowModel(frmReportEnterExitBongah);
            new ClassSettings().SaveLog(626);
        }

        private void RadRibbonButtonCustomerProductBongah_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageEditReportNote";
            TitleForm = Lang.ChangLanguage("Main.OfficeStorageReportCorrections", "بنگاه-کاردکس تعدادی");
            OpenNewUc();
            // UcReportPersonProductBongah is built with 1 here, 2 in the person cardex handler and
            // 3 in the detail cardex handler; that argument is the only constructor difference
            // among the three reports sharing this class.
            UcReportPersonProductBongah frmReportProductBongah = new UcReportPersonProductBongah(1);
            openWindowModel(frmReportProductBongah);
            new ClassSettings().SaveLog(627);
        }

        private void RadRibbonButtonProductBongah_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageEditReportNote";
            TitleForm = Lang.ChangLanguage("Main.OfficeStorageReportCorrections", "گزارشات بنگاه - لیست کالا");
            OpenNewUc();
            // Likewise, UcReportProductBongah takes 1 here and 2 in the product cardex handler.
            UcReportProductBongah frmReportProductBongah = new UcReportProductBongah(1);
            openWindowModel(frmReportProductBongah);
            new ClassSettings().SaveLog(628);
        }

        private void RadRibbonButtonCustomerCardexBongah_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageEditReportNote";
            TitleForm = Lang.ChangLanguage("Main.OfficeStorageReportCorrections", "گزارشات بنگاه - کاردکس اشخاص");
            OpenNewUc();
            UcReportPersonProductBongah frmReportProductBongah = new UcReportPersonProductBongah(2);
            openWindowModel(frmReportProductBongah);
            new ClassSettings().SaveLog(630);
        }

        private void RadRibbonButtonProductCardexBongah_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageEditReportNote";
            TitleForm = Lang.ChangLanguage("Main.OfficeStorageReportCorrections", "گزارشات بنگاه - کاردکس کالا");
            OpenNewUc();
            UcReportProductBongah frmReportCardexProductBongah = new UcReportProductBongah(2);
            openWindowModel(frmReportCardexProductBongah);
            new ClassSettings().SaveLog(632);
        }

        private void RadRibbonButtonStoreBongah_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageEditReportNote";
            TitleForm = Lang.ChangLanguage("Main.OfficeStorageReportCorrections", "گزارشات بنگاه - لیست موجودی انبار");
            OpenNewUc();
            UcReportStoreBongah frmReportStoreBongah = new UcReportStoreBongah();
            openWindowModel(frmReportStoreBongah);
            new ClassSettings().SaveLog(629);
        }

        private void RadRibbonButtonDetailCardexBongah_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageEditReportNote";
            TitleForm = Lang.ChangLanguage("Main.OfficeStorageReportCorrections", "بنگاه-کاردکس ریزعملکرداشخاص");
            OpenNewUc();
            UcReportPersonProductBongah frmReportDetailCardexBongah = new UcReportPersonProductBongah(3);
            openWindowModel(frmReportDetailCardexBongah);
            new ClassSettings().SaveLog(631);
        }

        /// <summary>
        /// ShowDialog blocks until winShowMinCountBongah is closed, so SaveLog(633) runs only after
        /// the user closes it. This handler does not touch Header, TitleForm or btnfileHelp and
        /// does not call OpenNewUc.
        /// </summary>
        private void RadRibbonMinCountProductBongah_Click(object sender, ItemClickEventArgs e)
        {
            winShowMinCountBongah ShowMinCountBongah = new winShowMinCountBongah();
            ShowMinCountBongah.ShowDialog();
            new ClassSettings().SaveLog(633);
        }

        #endregion
        #endregion

        #endregion

        #region بازکردن ماشین حساب ویندوز

        /// <summary>
        /// Passing only the name "Calc" to Process.Start leaves it to the system to find the
        /// program. If starting it throws, the exception is caught and handed to
        /// ClassExceptions.exeption with an empty string instead of leaving the click handler.
        /// </summary>
        private void RadRibbonButtonCalculator_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("Calc");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// About screen; follows the shared screen order and logs with 773.
        /// </summary>
        private void BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "BBIAboutUs";
            TitleForm = Lang.ChangLanguage("About us", "درباره ما");
            OpenNewUc();
            ucAboutUs ucAboutUs = new ucAboutUs();
            openWindowModel(ucAboutUs);
            new ClassSettings().SaveLog(773);
        }

        private void RadRibbonButtonTitleFeeSale_Click_1(object sender, ItemClickEventArgs e)//تعاریف عنوان لیست قیمت
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ListPriceTitleGroup";
            TitleForm = Lang.ChangLanguage("Main.ListPriceTitleGroup", "تعاریف گروه عنوان لیست قیمت");
            OpenNewUc();
            ucTitlePriceList ucTitlePriceList = new ucTitlePriceList();
            openWindowModel(ucTitlePriceList);
            new ClassSettings().SaveLog(657);
        }
        /// <summary>
        /// Sets Header and TitleForm and opens the control without calling OpenNewUc or SaveLog.
        /// </summary>
        private void RadRibbonReportExportImport_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SettingPrintManegmentExportImport";
            TitleForm = Lang.ChangLanguage("Main.PrintManagementSettings", "تنظیمات مدیریت چاپ اکسپورت و ایمپورت");
            ucExportImportReport ucPrintMenegmentSetting = new ucExportImportReport();
            openWindowModel(ucPrintMenegmentSetting);
        }

        private void RadRibbonButtonSimpleAccounting_Click_1(object sender, ItemClickEventArgs e)// تعریف کدینگ حسابداری
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationSimpleAccount";
            TitleForm = Lang.ChangLanguage("Main.DefinationSimpleAccount", "تعریف کدینگ حسابداری");
            OpenNewUc();
            ucAddSimpleAccount ucAddSimpleAccount = new ucAddSimpleAccount();
            openWindowModel(ucAddSimpleAccount);
            new ClassSettings().SaveLog(658);
        }
        private void RadRibbonTransferExcel_Click(object sender, ItemClickEventArgs e)
        {


        }
        /// <summary>
        /// Like the transfer handlers, this calls openWindowModel without a preceding OpenNewUc; it
        /// then logs with 660.
        /// </summary>
        private void RRadRibbonButtonNewPeriodStart_Click(object sender, ItemClickEventArgs e)//دوره جدید
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RRadRibbonButtonNewPeriodStart";
            TitleForm = Lang.ChangLanguage("General.NewPeriodStart", "دوره جدید");
            AddPayRollBeginingDoc ucAddPayRollBeginingDoc = new AddPayRollBeginingDoc();
            openWindowModel(ucAddPayRollBeginingDoc);
            new ClassSettings().SaveLog(660);
        }

        /// <summary>
        /// Follows the shared order through OpenNewUc and openWindowModel, but no SaveLog call
        /// follows.
        /// </summary>
        private void RadRibbonButtonDocumentType_OnItemClicknButtonDocumentType(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationDocumentType";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsOfDocumentType", "تعریف  نوع سند");
            OpenNewUc();
            ucDocumentType ucDocumentType = new ucDocumentType();
            openWindowModel(ucDocumentType);
        }
    }
}
