/*
 * Click handlers on the main window open its reporting screens: invoice views, person and product
 * lists, balance reports at several account levels, kardex and storage reports, and purchase
 * journals. Most handlers follow one sequence: hide btnfileHelp, set the Header key, set TitleForm
 * from Lang.ChangLanguage, build a new report user control whose constructor arguments pick the
 * variant, optionally give it the window through frmPass, show it with openWindowModel, and write
 * an action entry through a new ClassSettings instance's SaveLog. Each click builds a fresh
 * control, and the only state the handlers share is window-level: Header, TitleForm, btnfileHelp,
 * dkp and dkpCenter. Some handlers depart from the sequence by calling OpenNewUc first, leaving
 * the help button alone, skipping the log, or opening no control at all.
 */
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AccountingDataContext;
using BellCenterClient;
using DataBase;
using RestSharp;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;
using Newtonsoft.Json.Linq;
using DevExpress.Xpf.Grid;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    
    public partial class MainWindowsDev
    {
        /// <summary>
        /// Opens the return-from-purchase invoice view by building UcReportSearchFactor with code
        /// 31, dkp and 0. Unlike the three other invoice handlers below, it does not call OpenNewUc
        /// before building the control.
        /// </summary>
        private void RMIReportOpNoteShowReturnBuyFactor_Click_2(object sender, RoutedEventArgs e)
        {
            // Report screens hide the help button as their first step. Handlers that skip this
            // line leave the button in whatever state the previous screen left it.
            btnfileHelp.Visibility = Visibility.Hidden;

            // Header gets a fixed identifier string. TitleForm gets the text that
            // Lang.ChangLanguage returns for a translation key, with Persian title text passed as
            // the second argument.
            Header = "ReportOpNoteShowReturnBuyFactor";
            TitleForm = Lang.ChangLanguage("Main.BackOfficeOperationsViewOfThePurchaseInvoice", "گزارشات دفتر عملیات - مشاهده فاکتور برگشت از خرید");
            // Across the four invoice handlers, only the first constructor argument changes: 31,
            // 32, 1 and 2. The dkp argument and the trailing 0 are the same in all of them.
            Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor controlView = new Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor(31, dkp,0);
            // frmPass gives the control a reference back to this window. It is assigned before
            // openWindowModel runs, so the reference is already in place when the control is
            // opened.
            controlView.frmPass=this;
            // openWindowModel is the single entry point every opening handler in this file uses to
            // display its control.
            openWindowModel(controlView);
            // SaveLog takes a LogActionLog enum value cast to int, then 0 and five nulls. Every
            // logging call in this file has this shape, and only the action value changes.
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportOpNoteShowReturnBuyFactor, 0, null, null, null, null, null);

        }
        /// <summary>
        /// Opens the return-from-sale invoice view with code 32. It follows the same steps as the
        /// return-from-purchase handler, except that OpenNewUc runs before the control is built.
        /// </summary>
        private void RMIReportOpNoteShowReturnSaleFactor_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "ReportOpNoteShowReturnSaleFactor";
            TitleForm = Lang.ChangLanguage("Main.FindSalesInvoiceBackOfficeOperations", "گزارشات دفتر عملیات - مشاهده فاکتور برگشت از فروش");
            // OpenNewUc runs before the new control exists. Whatever it does to the window
            // therefore happens before this control is passed to openWindowModel.
            OpenNewUc();
            Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor controlView = new Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor(32, dkp,0);
            controlView.frmPass=this;
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportOpNoteShowReturnSaleFactor, 0, null, null, null, null, null);
 
        }
        /// <summary>
        /// Opens the purchase invoice view with code 1. This is the only handler in the file that
        /// makes an extra call after opening its control.
        /// </summary>
        private void RMIReportOpNoteShowBuyFactor_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportOpNoteShowBuyFactor";
            TitleForm = Lang.ChangLanguage("Main.ViewThePurchaseInvoiceOffice", "گزارشات دفتر عملیات - مشاهده فاکتور خرید");
            OpenNewUc();
            Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor controlView = new Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor(1, dkp,0);
            controlView.frmPass=this;
            openWindowModel(controlView);
            // Call_SearchFactor gets dkpCenter rather than dkp, plus the same code 1 given to the
            // control. It runs after openWindowModel, so any effect it has comes after the control
            // is opened.
            Call_SearchFactor(dkpCenter, 1);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportOpNoteShowBuyFactor, 0, null, null, null, null, null);

        }        
        /// <summary>
        /// Opens the sale invoice view with code 2, calling OpenNewUc first. Unlike the purchase
        /// handler, it makes no Call_SearchFactor call.
        /// </summary>
        private void RMIReportOpNoteShowSaleFactor_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportOpNoteShowSaleFactor";
            TitleForm = Lang.ChangLanguage("Main.PracticalOfficeSalesInvoice", "گزارشات دفتر - عملیات مشاهده فاکتور فروش");
            OpenNewUc();
            Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor controlView = new Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor(2, dkp,0);
            controlView.frmPass=this;
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportOpNoteShowSaleFactor, 0, null, null, null, null, null);

        }        
      
        /// <summary>
        /// Opens the person-account list as UcReportPersonAccount built with false, with frmPass
        /// set. No OpenNewUc call precedes it.
        /// </summary>
        private void RRMReportListsPersonAccount_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportListsPersonAccount";
            TitleForm = Lang.ChangLanguage("Main.ReportListsTheIndividualAccount", "گزارشات لیستها - حساب اشخاص");
            Report.SQLReport.Controls.List.UcReportPersonAccount controlView = new Report.SQLReport.Controls.List.UcReportPersonAccount(false);
            controlView.frmPass=this;
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportListsPersonAccount, 0, null, null, null, null, null);

        }        
        /// <summary>
        /// Sets Header and TitleForm and writes the reportListsAccountRemained action, but builds
        /// no control and never calls openWindowModel. A click logs the action and changes the
        /// header text, and nothing else.
        /// </summary>
        private void RRBReportListsAccountRemained_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "ReportListsAccountRemained";
            TitleForm = Lang.ChangLanguage("Main.ReportListsBalances", "گزارشات لیستها - مانده حسابها");
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportListsAccountRemained, 0, null, null, null, null, null);

        }
         /// <summary>
         /// Opens the product statistics list with UcReportAmareProduct's parameterless
         /// constructor. This control does not get frmPass.
         /// </summary>
         private void RMIReportListsAmareKalaProduct_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "ReportListsAmareKalaProduct";
            TitleForm = Lang.ChangLanguage("Main.ReportsListsOfGoodsStatistics", "گزارشات لیستها - آمار کالا");
            Report.SQLReport.Controls.List.UcReportAmareProduct controlView = new Report.SQLReport.Controls.List.UcReportAmareProduct();
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportListsAmareKalaProduct, 0, null, null, null, null, null); 
        }

        /// <summary>
        /// Hides the help button and sets Header and TitleForm, and does nothing else. It builds no
        /// control and writes no log entry, and the next four handlers do the same for other ledger
        /// levels.
        /// </summary>
        private void rmiTarazGroupBalanceNew_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "rmiTarazGroupBalanceNew";
            // Uses the same translation key as ReportAllTarazGroup_Click_2, so both produce the
            // same TitleForm text when the key resolves.
            TitleForm = Lang.ChangLanguage("Main.ReportsTheTotalBalanceOfAllGroups", "گزارشات تراز کل - همه گروه ها ");
        }

        /// <summary>
        /// Sets only the help-button state, Header and TitleForm for the general-ledger entry. No
        /// control is opened and no log is written.
        /// </summary>
        private void RadMenuItemKolBalanceNew_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "RadMenuItemKolBalanceNew";
            TitleForm = Lang.ChangLanguage("Main.GeneralLedgerBalanceReports", "گزارشات تراز کل - دفتر کل");
        }

        /// <summary>
        /// Sets only the help-button state, Header and TitleForm for the first detail level. No
        /// view is opened and no log is written.
        /// </summary>
        private void RadMenuItemTafzili1BalanceNew_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "RadMenuItemTafzili1BalanceNew";
            TitleForm = Lang.ChangLanguage("Main.ReportedLevelOfDetail1", "گزارشات تراز - کل تفضیلی 1");
        }

        /// <summary>
        /// Sets only the help-button state, Header and TitleForm for the second detail level. No
        /// view is opened and no log is written.
        /// </summary>
        private void RadMenuItemTafzili2BalanceNew_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "RadMenuItemTafzili2BalanceNew";
            TitleForm = Lang.ChangLanguage("Main.LevelOfDetailedReports2", "گزارشات تراز - کل تفضیلی 2");
        }

        /// <summary>
        /// Sets only the help-button state, Header and TitleForm for the third detail level. No
        /// view is opened and no log is written.
        /// </summary>
        private void RadMenuItemTafzili3BalanceNew_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "RadMenuItemTafzili3BalanceNew";
            TitleForm = Lang.ChangLanguage("Main.LevelOfDetailedReports3", "گزارشات تراز - کل تفضیلی 3");
        }
        
        /// <summary>
        /// Like the other BalanceNew handlers it opens nothing and logs nothing. It also skips
        /// hiding btnfileHelp, so it changes only Header and TitleForm.
        /// </summary>
        private void RadMenuItemMoeinBalanceNew_Click_2(object sender, RoutedEventArgs e)
        {
            Header = "RadMenuItemMoeinBalanceNew";
            TitleForm = Lang.ChangLanguage("Main.ReportsOfSubsidiaryLedgerBalance", "گزارشات تراز کل - دفتر معین");
        }


        #region تراز کل
        //تراز کل همه گروه ها
        private void ReportAllTarazGroup_Click_2(object sender, RoutedEventArgs e)
        {
            // The all-groups balance is the one entry in this region built with
            // UcReportBalance2Columns(1). The ledger-level handlers below use UcTarazHeaderForm
            // instead.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazGroup";
            TitleForm = Lang.ChangLanguage("Main.ReportsTheTotalBalanceOfAllGroups", "گزارشات تراز کل - همه گروه ها");

            Report.SQLReport.Controls.Taraz.UcReportBalance2Columns controlView = new Report.SQLReport.Controls.Taraz.UcReportBalance2Columns(1);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazGroup, 0, null, null, null, null, null);

        }
        //تراز کل دفتر کل
        private void ReportAllTarazKol_Click_2(object sender, RoutedEventArgs e)
        {
            // In UcTarazHeaderForm only the first argument changes between handlers: 3 for the
            // general ledger, 5 for the subsidiary ledger, and 10, 14 and 18 for the three detail
            // levels. The second argument is 1 in each case.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazKol";
            TitleForm = Lang.ChangLanguage("Main.GeneralLedgerBalanceReports", "گزارشات تراز کل - دفتر کل");
            Report.SQLReport.Controls.Taraz.UcTarazHeaderForm controlView = new Report.SQLReport.Controls.Taraz.UcTarazHeaderForm(3, 1);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazKol, 0, null, null, null, null, null);

        }
        //تراز کل دفتر معین
        private void ReportAllTarazMoin_Click_2(object sender, RoutedEventArgs e)
        {
            // Subsidiary ledger balance: UcTarazHeaderForm with first argument 5. Otherwise it
            // follows the general-ledger handler step for step.
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "ReportAllTarazMoin";
            TitleForm = Lang.ChangLanguage("Main.ReportsOfSubsidiaryLedgerBalance", "گزارشات تراز کل - دفتر معین");
            Report.SQLReport.Controls.Taraz.UcTarazHeaderForm controlView = new Report.SQLReport.Controls.Taraz.UcTarazHeaderForm(5, 1);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazMoin, 0, null, null, null, null, null);


        }
        //تراز کل تفضیلی اول 
        private void ReportAllTarazTafziliAval_click_2(object sender, RoutedEventArgs e)
        {
            // First detail level: UcTarazHeaderForm with first argument 10. It logs its own
            // ReportAllTarazTafziliAval action.
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "ReportAllTarazTafziliAval";
            TitleForm = Lang.ChangLanguage("Main.ReportedLevelOfDetail1", "گزارشات تراز کل - تفضیلی 1");
            Report.SQLReport.Controls.Taraz.UcTarazHeaderForm controlView = new Report.SQLReport.Controls.Taraz.UcTarazHeaderForm(10, 1);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazTafziliAval, 0, null, null, null, null, null);
        }
        //تراز کل تفضیلی دوم 
        private void ReportAllTarazTafzili2_click_2(object sender, RoutedEventArgs e)
        {
            // Second detail level: UcTarazHeaderForm with first argument 14. It logs
            // ReportAllTarazTafzili2.
            btnfileHelp.Visibility = Visibility.Hidden;

            Header = "ReportAllTarazTafzili2";
            TitleForm = Lang.ChangLanguage("Main.LevelOfDetailedReports2", "گزارشات تراز کل - تفضیلی 2");
            Report.SQLReport.Controls.Taraz.UcTarazHeaderForm controlView = new Report.SQLReport.Controls.Taraz.UcTarazHeaderForm(14, 1);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazTafzili2, 0, null, null, null, null, null);
        }

        //تراز کل تفضیلی سوم 
        private void ReportAllTarazTafzili3_click_2(object sender, RoutedEventArgs e)
        {
            // Third detail level: UcTarazHeaderForm with first argument 18. It logs
            // ReportAllTarazTafzili3.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazTafzili3";
            TitleForm = Lang.ChangLanguage("Main.LevelOfDetailedReports3", "گزارشات تراز کل - تفضیلی 3");
            Report.SQLReport.Controls.Taraz.UcTarazHeaderForm controlView = new Report.SQLReport.Controls.Taraz.UcTarazHeaderForm(18, 1);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazTafzili3, 0, null, null, null, null, null);
        }

        #region تراز کل 4 ستونی

        #region تراز کل گروه 4 ستونی
        //تراز کل همه گروه ها
        private void rmiTarazGroup4ColAVG_Click_2(object sender, RoutedEventArgs e)
        {
            // Every four-column handler builds Taraz2To8Column from three values. The first is the
            // level code from the two-column handlers (1, 3, 5, 10, 14 or 18). The second is 2 in
            // every handler named AVG and 1 in every handler named FIFO. The third is false
            // everywhere except the trial balance.
            btnfileHelp.Visibility = Visibility.Hidden;
            // Header and title match ReportAllTarazGroup_Click_2 exactly, so those two values do
            // not tell the two all-groups screens apart. The control type and the logged action
            // do.
            Header = "ReportAllTarazGroup";
            TitleForm = Lang.ChangLanguage("Main.ReportsTheTotalBalanceOfAllGroups", "گزارشات تراز کل - همه گروه ها");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(1, 2, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.rmiTarazGroup4ColAVG, 0, null, null, null, null, null);
        }

        //ترازآزمایشی
        private void rmiTraileTaraz4ColAVG_Click_2(object sender, RoutedEventArgs e)
        {
            // The trial balance uses the same codes as the general-ledger AVG handler (3 and 2)
            // and differs only in passing true as the third argument. It writes no log entry.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazTraileTaraz";
            TitleForm = Lang.ChangLanguage("Main.TraileTaraz", "گزارشات تراز کل - تراز آزمایشی");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(3, 2, true);
            openWindowModel(controlView);
        }
        #endregion

        #region تراز کل گروه 4 ستونی
        //تراز کل همه گروه ها
        private void rmiTarazGroup4ColFIFO_Click_2(object sender, RoutedEventArgs e)
        {
            // All-groups FIFO variant with arguments 1, 1 and false. It logs the plain
            // ReportAllTarazGroup action, the same value as the two-column all-groups handler. A
            // log entry therefore cannot show which of the two screens was opened.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazGroup";
            TitleForm = Lang.ChangLanguage("Main.ReportsTheTotalBalanceOfAllGroups", "گزارشات تراز کل - همه گروه ها");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(1, 1, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazGroup, 0, null, null, null, null, null);
        }
        #endregion

        #region دفتر کل 4 ستونی
        //دفتر کل 4ستونی
        private void RadMenuItemKol4colAVG_Click_2(object sender, RoutedEventArgs e)
        {
            // General ledger, AVG variant, with arguments 3, 2 and false. It logs its own
            // RadMenuItemKol4colAVG action.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazKol";
            TitleForm = Lang.ChangLanguage("Main.GeneralLedgerBalanceReports", "گزارشات تراز کل - دفتر کل");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(3, 2, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.RadMenuItemKol4colAVG, 0, null, null, null, null, null);
        }

        //دفتر کل
        private void RadMenuItemKol4colFIFO_Click_2(object sender, RoutedEventArgs e)
        {
            // General ledger, FIFO variant. It leaves btnfileHelp unchanged and logs
            // ReportAllTarazKol, the same action as the two-column general-ledger handler.
            Header = "ReportAllTarazKol";
            TitleForm = Lang.ChangLanguage("Main.GeneralLedgerBalanceReports", "گزارشات تراز کل - دفتر کل");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(3, 1, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazKol, 0, null, null, null, null, null);
        }
        #endregion

        #region دفتر معین 4 ستونی
        //دفتر معین 4ستونی
        private void RadMenuItemMoein4ColAVG_Click_2(object sender, RoutedEventArgs e)
        {
            // Subsidiary ledger, AVG variant, with arguments 5, 2 and false. It logs
            // RadMenuItemMoein4ColAVG.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazMoin";
            TitleForm = Lang.ChangLanguage("Main.ReportsOfSubsidiaryLedgerBalance", "گزارشات تراز کل - دفتر معین");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(5, 2, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.RadMenuItemMoein4ColAVG, 0, null, null, null, null, null);
        }
        //دفتر معین
        private void RadMenuItemMoein4ColFIFO_Click_2(object sender, RoutedEventArgs e)
        {
            // Subsidiary ledger, FIFO variant, with arguments 5, 1 and false. It skips hiding the
            // help button and logs the shared ReportAllTarazMoin action.
            Header = "ReportAllTarazMoin";
            TitleForm = Lang.ChangLanguage("Main.ReportsOfSubsidiaryLedgerBalance", "گزارشات تراز کل - دفتر معین");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(5, 1, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazMoin, 0, null, null, null, null, null);
        }
        #endregion


        #region تفضیلی 1 4 ستونی
        //تفضیلی 1 4ستونی
        private void RadMenuItemTafzili14ColAVG_Click_2(object sender, RoutedEventArgs e)
        {
            // First detail level, AVG variant, with arguments 10, 2 and false. It logs
            // RadMenuItemTafzili14ColAVG.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazTafziliAval";
            TitleForm = Lang.ChangLanguage("Main.ReportedLevelOfDetail1", "گزارشات تراز کل - تفضیلی 1");

            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(10, 2, false);
            openWindowModel(controlView);

            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.RadMenuItemTafzili14ColAVG, 0, null, null, null, null, null);
        }
        //تفضیلی 1
        private void RadMenuItemTafzili14ColFIFO_Click_2(object sender, RoutedEventArgs e)
        {
            // First detail level, FIFO variant, with arguments 10, 1 and false. It leaves the help
            // button as it was and logs ReportAllTarazTafziliAval.
            Header = "ReportAllTarazTafziliAval";
            TitleForm = Lang.ChangLanguage("Main.ReportedLevelOfDetail1", "گزارشات تراز کل - تفضیلی 1");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(10, 1, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazTafziliAval, 0, null, null, null, null, null);
        }
        #endregion


        #region تفضیلی 2 4 ستونی
        //تفضیلی دوم 4ستونی
        private void RadMenuItemTafzili24ColAVG_Click_2(object sender, RoutedEventArgs e)
        {
            // Second detail level, AVG variant, with arguments 14, 2 and false. It logs
            // RadMenuItemTafzili24ColAVG.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazTafzili2";
            TitleForm = Lang.ChangLanguage("Main.LevelOfDetailedReports2", "گزارشات تراز کل - تفضیلی 2");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(14, 2, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.RadMenuItemTafzili24ColAVG, 0, null, null, null, null, null);
        }
        //تفضیلی دوم
        private void RadMenuItemTafzili24ColFIFO_Click_2(object sender, RoutedEventArgs e)
        {
            // Second detail level, FIFO variant, with arguments 14, 1 and false. It skips the
            // help-button step and logs the shared ReportAllTarazTafzili2 action.
            Header = "ReportAllTarazTafzili2";
            TitleForm = Lang.ChangLanguage("Main.LevelOfDetailedReports2", "گزارشات تراز کل - تفضیلی 2");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(14, 1, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazTafzili2, 0, null, null, null, null, null);
        }
        #endregion


        #region تفضیلی 3 4 ستونی
        //تفضیلی 3 4ستونی
        private void RadMenuItemTafzili34ColAVG_Click_2(object sender, RoutedEventArgs e)
        {
            // Third detail level, AVG variant, with arguments 18, 2 and false. It logs
            // RadMenuItemTafzili34ColAVG.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportAllTarazTafzili3";
            TitleForm = Lang.ChangLanguage("Main.LevelOfDetailedReports3", "گزارشات تراز کل - تفضیلی 3");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(18, 2, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.RadMenuItemTafzili34ColAVG, 0, null, null, null, null, null);
        }
        //تفضیلی 3
        private void RadMenuItemTafzili34ColFIFO_Click_2(object sender, RoutedEventArgs e)
        {
            // Third detail level, FIFO variant, with arguments 18, 1 and false. It skips the
            // help-button step and logs the shared ReportAllTarazTafzili3 action.
            Header = "ReportAllTarazTafzili3";
            TitleForm = Lang.ChangLanguage("Main.LevelOfDetailedReports3", "گزارشات تراز کل - تفضیلی 3");
            Report.SQLReport.Controls.Taraz.Taraz2To8Column controlView = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(18, 1, false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.ReportAllTarazTafzili3, 0, null, null, null, null, null);
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Opens the first purchase journal as UcJReportSaleBuy1(1), with frmPass set to this
        /// window before it is shown. It logs reportBuyNote1.
        /// </summary>
        private void RMIReportBuyNote1_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportBuyNote1";
            TitleForm = Lang.ChangLanguage("Main.ReportsOfficesBuy1", "گزارشات دفاتر - دفتر خرید 1");
            Report.SQLReport.Controls.UcJReportSaleBuy1 controlView = new Report.SQLReport.Controls.UcJReportSaleBuy1(1);
            controlView.frmPass=this;
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportBuyNote1, 0, null, null, null, null, null);

        }

        /// <summary>
        /// Opens the product kardex search as UcReportSearchProductCardex(false), after calling
        /// OpenNewUc. The control does not get frmPass.
        /// </summary>
        private void RMIReportCardindexProduct_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportCardindexProduct";
            TitleForm = Lang.ChangLanguage("Main.IllegibleReportsCommodities", "گزارشات کاردکس - کالا");
            OpenNewUc();
            Report.SQLReport.Controls.Kardex.UcReportSearchProductCardex controlView = new Report.SQLReport.Controls.Kardex.UcReportSearchProductCardex(false);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportCardindexProduct, 0, null, null, null, null, null);
        }

        #region فرم جدید کاردکس انبار - موجودی کالا
        /// <summary>
        /// Opens the storage kardex list by building ucReportStorageList with 0, after OpenNewUc.
        /// It logs the StorageproductKardex action.
        /// </summary>
        private void RMIStorageproductKardex_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "StorageproductKardex";
            TitleForm = Lang.ChangLanguage("General.StorageproductKardex", "گزارشات کاردکس - انبار کالا");
            OpenNewUc();
            Report.SQLReport.Controls.Storage.ucReportStorageList controlView = new Report.SQLReport.Controls.Storage.ucReportStorageList(0);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.StorageproductKardex, 0, null, null, null, null, null);
        }
        #endregion

        #region فرم جدید کاردکس انبار تولید - تولید کالا
        /// <summary>
        /// Builds the same ucReportStorageList control with 1 instead of 0. It writes no log entry.
        /// </summary>
        private void RMIStorageproductProduceKardex_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "StorageproductProduceKardex";
            TitleForm = Lang.ChangLanguage("General.StorageproductProduceKardex", "گزارشات کاردکس تولید - انبار کالا");
            OpenNewUc();
            Report.SQLReport.Controls.Storage.ucReportStorageList controlView = new Report.SQLReport.Controls.Storage.ucReportStorageList(1);
            openWindowModel(controlView);
        }
        #endregion

        /// <summary>
        /// Opens the product work report with ProductCardexWithAllItem's parameterless constructor,
        /// after OpenNewUc. It logs productKarkard.
        /// </summary>
        private void RMIReportproductKarKard_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportproductKarKard";
            TitleForm = Lang.ChangLanguage("Main.productKarKard", "گزارشات کارکرد - کالا");
            OpenNewUc();
            Report.SQLReport.Controls.Kardex.ProductCardexWithAllItem controlView = new Report.SQLReport.Controls.Kardex.ProductCardexWithAllItem();
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.productKarkard, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the date-based product statistics view. It leaves btnfileHelp unchanged, reuses
        /// the product-statistics Header and translation key, and logs the same
        /// reportListsAmareKalaProduct action as the plain statistics handler. Only the Persian
        /// text passed to Lang.ChangLanguage and the control type differ.
        /// </summary>
        private void RMIReportListsAmareKalaProductDate_Click_2(object sender, RoutedEventArgs e)
        {
            Header = "ReportListsAmareKalaProduct";
            TitleForm = Lang.ChangLanguage("Main.ReportsListsOfGoodsStatistics", "گزارشات لیستها - آمار کالا بر اساس تاریخ");
            Report.SQLReport.Controls.List.UcReportAmareProductDate controlView = new Report.SQLReport.Controls.List.UcReportAmareProductDate();
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportListsAmareKalaProduct, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens UcReportAmarProduct2 with 1. It shares the Header, translation key and logged
        /// action with the other product-statistics handlers.
        /// </summary>
        private void RadRibbonButtonAmarProduct2_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportListsAmareKalaProduct";
            TitleForm = Lang.ChangLanguage("Main.ReportsListsOfGoodsStatistics", "گزارشات لیستها - آمار کالا");
            Report.SQLReport.Controls.List.UcReportAmarProduct2 controlView = new Report.SQLReport.Controls.List.UcReportAmarProduct2(1);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportListsAmareKalaProduct, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Builds the same UcReportAmarProduct2 control with 2. It gets its own Header and logs the
        /// distinct reportListsAmareKalaProductAtribute action.
        /// </summary>
        private void RadRibbonButtonAmarProductAttribute_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportListsAmareKalaProductAttribute";
            TitleForm = Lang.ChangLanguage("Main.ReportsListsOfGoodsStatistics", "گزارشات لیستها - آمار کالا بر اساس صفات پویا");
            Report.SQLReport.Controls.List.UcReportAmarProduct2 controlView = new Report.SQLReport.Controls.List.UcReportAmarProduct2(2);
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportListsAmareKalaProductAtribute, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens the second purchase journal as UcReportSaleBuy2(1), with frmPass set. Its Header
        /// string and translation key are the same as the first journal's, and only the Persian
        /// text differs. It logs reportBuyNote2, so the log separates the two journals while Header
        /// does not.
        /// </summary>
        private void RMIReportBuyNote2_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportBuyNote1";
            TitleForm = Lang.ChangLanguage("Main.ReportsOfficesBuy1", "گزارشات دفاتر - دفتر خرید 2");

            Report.SQLReport.Controls.UcReportSaleBuy2 controlView = new Report.SQLReport.Controls.UcReportSaleBuy2(1);
            controlView.frmPass=this;
            openWindowModel(controlView);
            new ClassSettings().SaveLog((int)SharedDLL.ClassLogs.LogActionLog.reportBuyNote2, 0, null, null, null, null, null);

        }

    }
}
