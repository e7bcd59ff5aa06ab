/*
 * Handles ribbon and menu commands for the main window, mostly for distribution, currency, cheque,
 * store and report screens. Most handlers follow one sequence: set the help button's visibility,
 * set the Header key and the translated TitleForm, build a user control (often with a mode
 * argument), hand it to openWindowModel, and then record the action through ClassSettings.SaveLog.
 * Header, TitleForm and btnfileHelp are shared window state that each handler overwrites before
 * opening its screen. Other code locks the page behind a modal login and closes the SignalR login
 * hub on shutdown. Some dialogs open on their own and store their final size when they close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using AccountingDataContext;
using System.Data.SqlClient;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Net.Sockets;
using Design.DefinitionsWindows;
using Design.DefinitionsWindows.fld_Definitions;
using SharedDLL;
using Design.DefinitionsWindows.fld_Storage;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using Design.DefinitionsWindows.fld_OperationRegister;
using DataBase.GetFromDatabase;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using Report.SQLReport.Controls.List;
using Microsoft.AspNet.SignalR.Client;
using Design.DefinitionsWindows.fld_Login;
using Clock;
using SharedDLL.DatabaseContext;
using System.Windows.Controls.Primitives;
using Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument;
using Design.DefinitionsWindows.fld_Cheques;
using Report.SQLReport.Controls.ShowOperation;
using Report.SQLReport.Controls.Bank;
using telegram;
using System.Windows.Media.Effects;
using Report.SQLReport.Controls.Document;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using Report.SQLReport;
using System.Drawing.Imaging;
using System.Windows.Media.TextFormatting;
using Telerik.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_Reminder;
using System.ComponentModel.Design;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using StandardPayroll;
using Distribution1;
using Report.SQLReport.Controls;
using Report.SQLReport.Controls.Jurnals;
using Report.SQLReport.Controls.Storage;
using Report.SQLReport.Controls.Kardex;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.DocumentEngine;
using Design.DefinitionsWindows.fld_Reports.fld_Installment;
using Design.DefinitionsWindows.fld_Storage.fld_EditHavale;
using Design.DefinitionsWindows.fld_Produce.fld_registernew;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_MessageProject;
using Design.DefinitionsWindows.fld_Definitions.fld_Cheque;
using Design.DefinitionsWindows.fld_Definitions.fld_Units;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        #region Distribution

        #region Visitors

        /// <summary>
        /// Opens the visitors screen with the help button shown. OpenNewUc runs after the header
        /// and title are set and before the new control is built, and a view log entry is written
        /// last.
        /// </summary>
        private void BarButtonItemDistributionVisitors_OnItemClick(object sender,  ItemClickEventArgs e)
        {
            //====================== Fill Main
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "Visitors";
            TitleForm = Lang.ChangLanguage(Names.Main.Visitors, "ویزیتورها");
            OpenNewUc();

            var contract = new ucVisitors();
            openWindowModel(contract);
            new ClassSettings().SaveLog((int)ProgramLogEnum.DistributionNoteViewVisitors, 0, null, null, null, null, null);
        }
        #endregion
        #region Distribution

        /// <summary>
        /// Shows the distribution ribbon. menuVisible and LoadAccessUserMenu(true) run first, and
        /// then eleven unrelated tabs are hidden. Because the hiding comes after the access load,
        /// those tabs end up hidden whatever that call set.
        /// </summary>
        private void RadMenuDistribution_Click(object sender,ItemClickEventArgs e)
        {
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
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabUsers.IsVisible = false;

        }

        #endregion
        #endregion
        #region RadRibbonProduceOrderDefinite2
        /// <summary>
        /// Opens the produce-order confirmation search in Produce mode with the help button
        /// collapsed. No log entry is written here.
        /// </summary>
        private void RadRibbonProduceOrderDefinite2_Click(object sender,  ItemClickEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ConfirmOrderProduce";
            TitleForm = Lang.ChangLanguage(Names.Main.ConfirmOrder, "مقدمات تولید");

            UcReportSearchPishProduce uc = new UcReportSearchPishProduce(true, (int) ReportTotalStutesEnum.Produce);
            // frmPass gives the control a reference to this window.
            uc.frmPass = this;
            openWindowModel(uc);

        }
        #endregion-----------------

        #region RadMenuItemDefineListNaghliCustomers

        /// <summary>
        /// Opens the list-based customer definition screen, passing ExcelEnum.DefineCustomerEnum as
        /// its mode.
        /// </summary>
        private void RadNewListDefinationCustomer_Click_1(object sender,  ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "DefinationListCustomer";
            TitleForm = Lang.ChangLanguage(Names.Main.DefinationListCustomer, "تعریف لیستی اشخاص");
            UcAddListCustomer uc = new UcAddListCustomer((int)ExcelEnum.DefineCustomerEnum);
            openWindowModel(uc);
        }
        #endregion
        #region Cost Currency Grouped

        /// <summary>
        /// Opens ucSearchCurrencyOrder in ListCurrencyOrders mode. The by-customer handler further
        /// down builds the same control and Header with a different ReportFactorEnum value, title
        /// key and log code.
        /// </summary>
        private void CostCurrencyGrouped_ItemClick(object sender,  ItemClickEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ListCurrencyOrders";
            TitleForm = Lang.ChangLanguage(Names.General.AllCurrencyOrders, "گزارشات - هزینه های ارزی");
            ucSearchCurrencyOrder temp = new ucSearchCurrencyOrder((int)ReportFactorEnum.ListCurrencyOrders);
            openWindowModel(temp);
            new ClassSettings().SaveLog((int)ProgramLogEnum.GeneralNoteCurrencyOrders, 0, null, null, null, null, null);
        }
        #endregion
        #region RadRibbonButton_btnGroupedDocument_Click------------------------------
        /// <summary>
        /// The screen setup and logging run inside try, so any exception goes to
        /// ClassExceptions.exeption with an empty message rather than leaving the handler.
        /// </summary>
        private void btnGroupedDocument_ItemClick(object sender,  ItemClickEventArgs e)
        {

            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportSayerAllDocumentsNote";
                TitleForm = Lang.ChangLanguage(Names.OfficesAndOtherLedgerReports, " گزارشات دفاتر - دفتر کل تجمیع شده");
                ucGroupedDocumentRozname TempPrintJurnal = new ucGroupedDocumentRozname();
                openWindowModel(TempPrintJurnal);
                new ClassSettings().SaveLog((int)Enums.ProgramLog.OfficesNoteGroupedDocumentRozname, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region RadMenuItemCashRiali

        /// <summary>
        /// Opens UcReportAllCashPay with argument 0. The handler below differs only in passing 1
        /// and in its header, title and log code.
        /// </summary>
        private void RadMenuItemCashRiali_Click_2(object sender,  ItemClickEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportCashNoteRiali";
            TitleForm = Lang.ChangLanguage(Names.Main.ReportCashNoteRiali, "گزارشات دفاتر - دفتر صندوق");
            UcReportAllCashPay temp = new UcReportAllCashPay(0);
            openWindowModel(temp);
            new ClassSettings().SaveLog((int)ProgramLogEnum.ReportCashNoteRiali, 0, null, null, null, null, null);
        }
        #endregion

        #region RadMenuItemCashArzi

        /// <summary>
        /// Same report control as the handler above, built with argument 1 instead of 0.
        /// </summary>
        private void RadMenuItemCashArzi_Click_2(object sender,  ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportCashNoteArzi";
            TitleForm = Lang.ChangLanguage(Names.Main.ReportCashNoteArzi, "گزارشات دفاتر - دفتر صندوق ارزی");
            UcReportAllCashPay temp = new UcReportAllCashPay(1);
            openWindowModel(temp);
            new ClassSettings().SaveLog((int)ProgramLogEnum.ReportCashNoteArzi, 0, null, null, null, null, null);
        } 
        #endregion

        #region RadRibbonButtonBankOperationArzi

        /// <summary>
        /// Opens the bank operation report with arguments 3 and true and the help button visible.
        /// OpenNewUc runs before the control is built, and frmPass is set before the control is
        /// handed to openWindowModel.
        /// </summary>
        private void RadRibbonButtonBankOperationArzi_Click_2(object sender,  ItemClickEventArgs e)
        {
            //============Fill Main 

            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportBankBankOperation";
            TitleForm = Lang.ChangLanguage(Names.Main.BankStateBank, "گزارشات بانک - امور بانک");
            OpenNewUc();

            UcReportBankOperation uc = new UcReportBankOperation(3, true);
            uc.frmPass = this;
            openWindowModel(uc);
            new ClassSettings().SaveLog((int)Enums.ProgramLog.ReportBankoperation, 0, null, null, null, null, null);
        } 
        #endregion

        #region UserLock-PageLock
        /// <summary>
        /// Both the button and any other caller go through LockPage.
        /// </summary>
        private void btnUserLock_Click(object sender,  RoutedEventArgs e)
        {
            LockPage();
        }

        /// <summary>
        /// Clears the panel, then shows winLogin modally without window chrome and with exp1
        /// collapsed. After the dialog returns, fonts and menu access are reloaded and the window
        /// is maximized, but only if ClassDataBaseAsan7.ConnectionString is neither null nor empty.
        /// Otherwise the panel stays cleared.
        /// </summary>
        void LockPage()
        {
            try
            {

                PanelFill("");
                Header = "btnPageLock";
                TitleForm = Lang.ChangLanguage(Names.General.PageLock, "قفل صفحه");
                winLogin temp = new winLogin(1, (int)csMore6ConnectionNumbers.DistributionLogin);
                temp.WindowStyle = WindowStyle.None;
                temp.exp1.Visibility = Visibility.Collapsed;
                // The hub connection is dropped before ShowDialog blocks, so it is not left open
                // while the login dialog runs.
                CloseLoginConnection();
                temp.ShowDialog();
                // Checks for both the empty string and null, so either value skips the reload.
                if (ClassDataBaseAsan7.ConnectionString != "" && ClassDataBaseAsan7.ConnectionString != null)
                {
                    loadSettingFont();
                    // Passes false here, whereas the distribution menu handler passes true.
                    LoadAccessUserMenu(false);
                    WindowState = WindowState.Maximized;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        #region RadMenuItemSellAggregation2

        /// <summary>
        /// Opens the aggregated sale report with the help button visible and logs
        /// ReportSaleAggregation2.
        /// </summary>
        private void RadMenuItemSellAggregation2_Click_2(object sender,  ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportSaleAggregation2";
            TitleForm = Lang.ChangLanguage(Names.Main.ReportSaleAggregation, "گزارشات دفاتر - دفتر فروش تجمیعی 2");
            UcReportTotalSaleBuy temp = new UcReportTotalSaleBuy();
            openWindowModel(temp);
            new ClassSettings().SaveLog((int)ProgramLogEnum.ReportSaleAggregation2, 0, null, null, null, null, null);
        }
        #endregion

        #region CostCurrencyGroupedByCustomer

        /// <summary>
        /// Same control and Header as the grouped currency cost handler, but in
        /// ListCurrencyOrdersGroupByCustomer mode with its own title key and log code.
        /// </summary>
        private void CostCurrencyGroupedByCustomer_ItemClick(object sender,  ItemClickEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ListCurrencyOrders";
            TitleForm = Lang.ChangLanguage(Names.General.AllCurrencyOrders2, "2گزارشات - هزینه های ارزی");
            ucSearchCurrencyOrder temp = new ucSearchCurrencyOrder((int)ReportFactorEnum.ListCurrencyOrdersGroupByCustomer);
            openWindowModel(temp);
            new ClassSettings().SaveLog((int)ProgramLogEnum.GeneralNoteCurrencyOrdersGrouped2, 0, null, null, null, null, null);
        }
        #endregion
        #region Reminder

        /// <summary>
        /// Hosts the reminder control in a new centred 565 by 500 window that copies this window's
        /// font family and size. Show is used rather than ShowDialog, so the main window stays
        /// usable while reminders are open.
        /// </summary>
        private void btnReminder_MouseDown(object sender,  RoutedEventArgs e)
        {
            // Reminder1 is handed to the control, and frmPass lets it reach this window.
            ucShowReminder uc = new ucShowReminder(Reminder1);
            uc.frmPass = this;
            Window mn = new Window()
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                FontFamily = FontFamily,
                FontSize = FontSize,
                Content = uc,
                Width = 565,
                Height = 500
            };
            mn.Show();
        }
        #endregion

        #region ChangeFloatWindow

        /// <summary>
        /// Any state other than Collapsed, including Hidden, becomes Collapsed, and Collapsed
        /// becomes Visible. For example, Hidden goes to Collapsed and the next click makes it
        /// Visible.
        /// </summary>
        private void ChangeToolsWindow_Click(object sender,  ItemClickEventArgs e)
        {
            if (RadSplitContainerRight.Visibility == Visibility.Collapsed)
                RadSplitContainerRight.Visibility = Visibility.Visible;
            else
                RadSplitContainerRight.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region RadRibbonButtonTopMinimize_Click

        private void RadRibbonButtonTopMinimize_ItemClick(object sender,  ItemClickEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
        #endregion

        #region RadMenuItemDetailDocument

        /// <summary>
        /// Opens the detailed document report with the help button collapsed and logs
        /// DocumentsReportDetailDocument.
        /// </summary>
        private void RadMenuItemDetailDocument_Click(object sender,  ItemClickEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportDetailDocument";
            TitleForm = Lang.ChangLanguage(Names.Main.ReportDetailDocument, "گزارشات اسناد - ریزعملکرد اسناد");
            UcReportDetailDocument r = new UcReportDetailDocument();
            openWindowModel(r);
            new ClassSettings().SaveLog((int)ProgramLogEnum.DocumentsReportDetailDocument, 0, null, null, null, null, null);
        }
        #endregion
        #region RadRibbonButtonInstallmentNoPay

        /// <summary>
        /// Opens the unpaid installments search with the same Header and title key as the detail
        /// document handler but a different fallback text. Unlike that handler, it writes no log
        /// entry.
        /// </summary>
        private void RadRibbonButtonInstallmentNoPay_Click_1(object sender,  ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportDetailDocument";
            TitleForm = Lang.ChangLanguage(Names.Main.ReportDetailDocument, "گزارشات اقساط - اقساط پرداخت نشده");
            ucSearchRemainInstallment r = new ucSearchRemainInstallment();
            openWindowModel(r);
        }
        #endregion
        #region SeeRealocateAnbardari
        /// <summary>
        /// Returns the relocation edit control for the given havale ID instead of opening it, so
        /// the caller decides where to show it. On an exception it logs the error and returns null,
        /// so callers must accept null.
        /// </summary>
        public UserControl SeeRealocationAnbardari(int havaleID)
        {
            try
            {
                ucEditRelocationHavale temp = new ucEditRelocationHavale(havaleID, 0, true);
                return temp;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        #endregion-------------------
        #region OpenProduceByProdceID
        /// <summary>
        /// Builds a produce register control for ProduceID, passing the ID in two argument
        /// positions along with the title. Like the relocation helper, it returns null after
        /// logging if construction throws.
        /// </summary>
        public UserControl LoadProduceByID(int ProduceID, string title)
        {
            try
            {
                ucProduceRegister temp = new ucProduceRegister(ProduceID, title, false,ProduceID,true);
                return temp;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Builds the bank choices and opens the cheque owner document window modally, but only
        /// when Exit_ChequeOwner returns a non-null, non-empty list. After it closes, the window's
        /// width and height are stored under ReportWindow.OwnerDocument.
        /// </summary>
        private void loadOwnerDocument()
        {
            try
            {
                List<Bank> BankList = reposit.GetBank();

                // A null Bank_CurrencyID is treated as Rial through ??. For example, a bank with a
                // null currency is kept, while a bank whose currency ID differs from Rial is
                // dropped. Each item shows the bank name, the translated branch label and the
                // branch, and its Tag carries Bank_ID for selection.
                List<ComboBoxItem> TempBankList = BankList.Where(w =>(w.Bank_CurrencyID ?? (int)(AccountingDataContext.Enums.CoreCoreCurrencyEnum.Rial)) == (int)(AccountingDataContext.Enums.CoreCoreCurrencyEnum.Rial)).Select(b => new ComboBoxItem()
                {
                    Content = b.Bank_Name + " " + Lang.ChangLanguage(Names.Message.Branch, "شعبه") + " " + b.Bank_Branch,
                    Tag = b.Bank_ID
                }).ToList();

                List<csOwnerDocument> OwnerDocumentList = LoadOperation.Exit_ChequeOwner();
                if (OwnerDocumentList !=null && OwnerDocumentList.Count >0)
                {
                    winOwnerDocument temp = new winOwnerDocument(TempBankList,OwnerDocumentList);
                    temp.ShowDialog();
                    // Width and Height are doubles, and Convert.ToInt32 rounds to the nearest
                    // integer with ties going to even. For example, a width of 812.5 is saved as
                    // 812 and 813.5 as 814.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(temp.Width),Convert.ToInt32(temp.Height), (int)csSettDevGrid.ReportWindow.OwnerDocument);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Works like loadOwnerDocument but with all banks from GetAllBank and no currency filter.
        /// The customer cheque window opens only for a non-empty list, and its size is saved under
        /// ReportWindow.CustomerDocument.
        /// </summary>
        private void loadCustomerDocument()
        {
            try
            {
                List<AllBank> BankList = reposit.GetAllBank();

                // Content is the bank name followed by a space, and Tag holds AllBank_ID.
                List<ComboBoxItem> TempBankList = BankList.Select(b => new ComboBoxItem() { Content = b.AllBank_Name + " ", Tag = b.AllBank_ID }).ToList();
                List<csCustomerDocumnet> OwnerDocumentList = LoadOperation.Exit_ChequeCustomer();
                if (OwnerDocumentList != null && OwnerDocumentList.Count > 0)
                {
                    winCustomerDocumnet temp = new winCustomerDocumnet(TempBankList,OwnerDocumentList);
                    temp.ShowDialog();
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(temp.Width), Convert.ToInt32(temp.Height), (int)csSettDevGrid.ReportWindow.CustomerDocument);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region btnSetOrderPointForGroup
        /// <summary>
        /// Opens the group order-point list, passing true as its mode. Setup and logging run under
        /// try, so failures are reported through ClassExceptions.
        /// </summary>
        private void btnSetOrderPointForGroup_ItemClick(object sender, ItemClickEventArgs e)
        { 
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "DefinationListSetOrderPiont";
                TitleForm = Lang.ChangLanguage(Names.Main.DefinationListSetOrderPiont, "تعاریف گروه - تعیین نقطه سفارش");

                //===================== Fill Main
                OpenNewUc();
                ucListOrderPoint uc = new ucListOrderPoint(true);
                openWindowModel(uc);
                new ClassSettings().SaveLog((int)ProgramLogEnum.GeneralDefinitionListSetOrderPiont, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
         
        }
        #endregion

      


        #region RadBtnMinMaxOrderProductGroupStore_ItemClick
        /// <summary>
        /// Opens the minimum and maximum order point screen for store groups. This handler writes
        /// no log entry, and errors go to ClassExceptions.
        /// </summary>
        private void RadBtnMinMaxOrderProductGroupStore_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "minMaxOrderPointStoreGroup";
                TitleForm = Lang.ChangLanguage(Names.Main.minMaxOrderPointStoreGroup, "نقطه سفارش  جهت گروه انبار");
                OpenNewUc();
                ucMinMaxOrderStoreGroup uc = new ucMinMaxOrderStoreGroup();
                openWindowModel(uc);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region ucProducedProductSerials
        /// <summary>
        /// Opens the produced product serials list with the help button visible, after OpenNewUc.
        /// No log entry is written.
        /// </summary>
        private void RadRibbonucProducedProductSerials_ItemClick(object sender, ItemClickEventArgs e)
        {
            //============Fill Main 
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ProducedProductSerials";
            TitleForm = Lang.ChangLanguage(Names.General.ProducedProductSerials, "لیست سریال های تولید شده");
            OpenNewUc();

            ucProducedProductSerials uc = new ucProducedProductSerials();
            openWindowModel(uc);

        } 
        #endregion

        #region radMenuOrders
        /// <summary>
        /// Opens the pre-invoice search as a report of confirmed orders. IsReport, type and frmPass
        /// are set on the instance before openWindowModel receives it.
        /// </summary>
        private void radMenuOrders_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportOpNoteShowOrders";
            TitleForm = Lang.ChangLanguage(Names.Main.ViewInvoicesOfficeOperations, "گزارشات - مشاهده  سفارش");
            OpenNewUc();
            var factorTemp = new UcReportSearchPishFactor((int)FormNumberEnum.UcReportSearchPishFactor, false);
            factorTemp.frmPass = this;
            factorTemp.IsReport = true;
            factorTemp.type = (int)ReportTotalStutesEnum.ConfrimOrder;
            openWindowModel(factorTemp); 
        }
        #endregion

        #region RadMenuItemEditSMSGroup

        /// <summary>
        /// Opens the SMS group editor and logs GeneralEditSMSGroup, with any exception routed to
        /// ClassExceptions.
        /// </summary>
        private void RadMenuItemEditSMSGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "EditSMSGroup";
                TitleForm = Lang.ChangLanguage(Names.General.EditSMSGroup, "ویرایش گروهای اختصاصی");

                var contract = new ucEditSMSGroup();
                openWindowModel(contract);
                new ClassSettings().SaveLog((int)ProgramLogEnum.GeneralEditSMSGroup, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region lsbGroupAsan_Loaded_1
        /// <summary>
        /// Fills the SMS group list when it loads. Groups whose recycle flag is false or null are
        /// kept and projected to title and id pairs.
        /// </summary>
        private void lsbGroupAsan_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // ToList runs inside the using block, so the query executes before the data
                    // context is disposed. Binding the lazy query instead would enumerate it
                    // against a closed context. If GetContaxta returns something that is not this
                    // context type, db is null and the resulting exception lands in the catch.
                    lsbGroupAsan.ItemsSource = db.SMSCustomerGroups.Where(p => p.SMSCustomerGroup_Recycle == false || p.SMSCustomerGroup_Recycle == null).Select(p => new { title = p.SMSCustomerGroup_Title, id = p.SMSCustomerGroup_Id }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Winmain_Closed
        /// <summary>
        /// On close, the login hub is released first, and then the whole application is shut down
        /// rather than just this window.
        /// </summary>
        void winMain_Closed(object sender, EventArgs e)
        {
            CloseLoginConnection();

            System.Windows.Application.Current.Shutdown();
        }

        /// <summary>
        /// Disposes the shared login hub only when it exists and is Connected. A null or
        /// disconnected hub is left as is.
        /// </summary>
        void CloseLoginConnection()
        {
            if (SharedClassStatic.LoginHubConnection != null && SharedClassStatic.LoginHubConnection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                SharedClassStatic.LoginHubConnection.Dispose();
        }
        #endregion

        #region RRBCurrencyREmain_ItemClick
        /// <summary>
        /// Opens the person account report in the mode selected by true, with frmPass set, and logs
        /// ProgramLog.Live.
        /// </summary>
        private void RRBCurrencyREmain_ItemClick(object sender, ItemClickEventArgs e)
        {
            //============Fill Main
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportListsPersonAccountCurrency";
            TitleForm = Lang.ChangLanguage(Names.Main.ReportListsTheIndividualAccount, " حساب اشخاص ارزی");
            UcReportPersonAccount uc = new UcReportPersonAccount(true);
            uc.frmPass = this;
            openWindowModel(uc);
            new ClassSettings().SaveLog((int)Enums.ProgramLog.Live, 0, null, null, null, null, null);
        }

        #endregion

        #region RadRibbonButtonCheckState_ItemClick
        /// <summary>
        /// Opens winChequeState as a separate modeless window instead of through openWindowModel,
        /// although Header and TitleForm are still updated. btnfileHelp is left as the previous
        /// screen set it.
        /// </summary>
        private void RadRibbonButtonCheckState_ItemClick(object sender, ItemClickEventArgs e)
        {
            //============Fill Main
            Header = "DefinitionChequeState";
            TitleForm = Lang.ChangLanguage(Names.Main.DefinitionChequeState, " وضعیت چک");
            winChequeState uc = new winChequeState();
            uc.Show();
            new ClassSettings().SaveLog((int)ProgramLogEnum.DefinitionChequeState, 0, null, null, null, null, null);
        }

        #endregion

        #region btnReadingAcountList_ItemClick
        /// <summary>
        /// This control takes the window reference through frmpass, in lowercase, rather than
        /// frmPass.
        /// </summary>
        private void btnReadingAcountList_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReadingAccountList";
            TitleForm = Lang.ChangLanguage(Names.Main.ReadingAccountList, "مرور حسابها");
            ucReadingAccountList uc = new ucReadingAccountList();
            uc.frmpass = this;
            openWindowModel(uc);
            new ClassSettings().SaveLog((int)ProgramLogEnum.ReadingAccountList, 0, null, null, null, null, null);
        }

        #endregion

        #region RadMenuItemChequeDelivery_ItemClick
        /// <summary>
        /// Opens the cheque delivery screen with the help button collapsed and logs
        /// ChequesDelivery.
        /// </summary>
        private void RadMenuItemChequeDelivery_ItemClick(object sender, ItemClickEventArgs e)
        {
            //============Fill Main
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ChequeDelivery";
            TitleForm = Lang.ChangLanguage(Names.Main.ChequesDelivery, "تحویل چک ها");
            ucChequeDelivery uc = new ucChequeDelivery();
            openWindowModel(uc);
            new ClassSettings().SaveLog((int)ProgramLogEnum.ChequesDelivery, 0, null, null, null, null, null);
        }
        #endregion

        #region RadRibbonButtonCommercialCard_ItemClick

        /// <summary>
        /// Opens the commercial card list with the Header value that the size handler also uses.
        /// The help button's visibility is not changed.
        /// </summary>
        private void RadRibbonButtonCommercialCard_ItemClick(object sender, ItemClickEventArgs e)
        {
            //============Fill Main
            Header = "DefinitionSizeTitle";
            TitleForm = Lang.ChangLanguage(Names.Main.DefinitionCommercialCard, "کارت بازرگانی");
            ucCommercialCardsList uc = new ucCommercialCardsList();
            openWindowModel(uc); 
            new ClassSettings().SaveLog((int)ProgramLogEnum.DefinitionCommercialCard, 0, null, null, null, null, null);
        }
        #endregion

        #region RadRibbonButtonSize_ItemClick

        /// <summary>
        /// Opens the size title definition screen and logs DefinitionSize.
        /// </summary>
        private void RadRibbonButtonSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            //============Fill Main
            Header = "DefinitionSizeTitle";
            TitleForm = Lang.ChangLanguage(Names.Main.DefinitionSize, "سایز");
            ucSizeTitleIntroduce uc = new ucSizeTitleIntroduce();
            openWindowModel(uc); 
            new ClassSettings().SaveLog((int)ProgramLogEnum.DefinitionSize, 0, null, null, null, null, null);
        }
        #endregion

        #region RadRibbonButtonCodeConfigFloat_ItemClick

        private void RadRibbonButtonCodeConfigFloat_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        #endregion

        #region productKardexProperty_ItemClick

        /// <summary>
        /// Opens the product property kardex and logs KardexProdutProperty, leaving btnfileHelp as
        /// it was.
        /// </summary>
        private void productKardexProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            //============Fill Main
            Header = "KardexProdutProperty";
            TitleForm = Lang.ChangLanguage(Names.Main.KardexProdutProperty, "ویژگی کالا");
            ucKardexProductProperty uc = new ucKardexProductProperty();
            openWindowModel(uc);
            new ClassSettings().SaveLog((int)ProgramLogEnum.KardexProdutProperty, 0, null, null, null, null, null);
        }

        #endregion

        private void RRBSummaryImport_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        



    }
}
