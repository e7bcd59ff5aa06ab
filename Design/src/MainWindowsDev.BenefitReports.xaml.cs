/*
 * Menu and label handlers of the main window that open report, chart, serial, edit and installment
 * screens, together with the helpers that place and remove those screens. Each handler sets the
 * help button's visibility, a Header key and a localized TitleForm, builds a user control, hands
 * it to openWindowModel and, in most cases, records an operation code through
 * ClassSettings.SaveLog. openWindowModel translates the control and asks IsPermitOpenForm. It then
 * docks the control in dkpCenter when WinOpenModUc is 0, or shows it in its own maximized
 * WinUserControlInSide when it is 1. closeWin undoes either placement, and
 * lblUsertoWin_MouseLeftButtonUp moves a docked control into a window. TitleForm must be set
 * before openWindowModel runs, because that method reads it for the caption and tooltip.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Installment;
using Design.DefinitionsWindows.fld_Reports.fld_AttachFile;
using Design.DefinitionsWindows.fld_Reports.fld_Balance;
using Design.DefinitionsWindows.fld_Reports.fld_Benefit;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_CostsChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_DocomentsChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_payAndReciveChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_Productprofit;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductstatisticsChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart;
using Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_VisitorsChart;
using Design.DefinitionsWindows.fld_Reports.fld_Products;
using Design.DefinitionsWindows.fld_Reports.fld_Store;
using Report.SQLReport.Controls.Daftar;
using Report.SQLReport.Controls.fld_Serial;
using ucSearchSerialsNew = Report.SQLReport.Controls.fld_Serial.ucSearchSerialsNew;
using Report.SQLReport.Controls.List;
using Report.SQLReport.Controls.Taraz;
using SharedDLL;
using SharedDLL.Classes;
using SharedDLL.TranslateLanguage.Classes;

namespace Design
{

    public partial class MainWindowsDev
    {

        /// <summary>
        /// Pattern shared by most handlers below: the help button is collapsed, TitleForm comes
        /// from Lang.ChangLanguage with a key and inline text, and the log entry is written only
        /// after openWindowModel returns. The log therefore records the menu action whether or not
        /// the permission check let the screen appear.
        /// </summary>
        private void RRBReportAttachmentFileAttach_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportAttachmentFileAttach";
            TitleForm = Lang.ChangLanguage("Main.FindAviaryAviaryReports", "گزارشات ضمائم - مشاهده ضمائم");
            ucAllAttachFiles ctl = new ucAllAttachFiles();
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportAttachmentFileAttach);
        }

     

        /// <summary>
        /// Same sequence as the attachment report; UcReportCashRemained is built with no argument
        /// and gets no reference back to this window.
        /// </summary>
        private void RRBReportListsCashRemained_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportListsCashRemained";
            TitleForm = Lang.ChangLanguage("Main.ReportListsTheRemainingFunds", "گزارشات لیستها - مانده صندوق ها");
            UcReportCashRemained ctl = new UcReportCashRemained();
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportListsCashRemained);
        }
        /// <summary>
        /// ucTaraznamehAll is built with the argument 3 and, unlike the two handlers above,
        /// receives this window through frmPass before openWindowModel is called, so the reference
        /// is already set when the control is docked or wrapped.
        /// </summary>
        private void RadMenuItemTarazKol_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "RadMenuItemTarazKol";
            TitleForm = Lang.ChangLanguage("Main.AlignmentOfTheTwoColumnReports", "گزارشات تراز کل");
            Report.SQLReport.Controls.Taraz.ucTaraznamehAll ctl = new Report.SQLReport.Controls.Taraz.ucTaraznamehAll(3);
            ctl.frmPass = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportRadMenuItemTarazKol);
        }

        /// <summary>
        /// Controls from Report.SQLReport.Controls.ProfitAndLoss take this window through
        /// frmPassShow rather than frmPass; the property name differs between control families, so
        /// match it to the control type when adding a handler.
        /// </summary>
        private void RadMenuItemProductBenfit_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportProductBenfitAVG";
            TitleForm = Lang.ChangLanguage("General.BenefitProduct", "گزارش آمار سوددهی کالا ");
            Report.SQLReport.Controls.ProfitAndLoss.UcReportBenfitProduct ctl = new Report.SQLReport.Controls.ProfitAndLoss.UcReportBenfitProduct();
            ctl.frmPassShow = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportProductBenfitAVG);
        }
        /// <summary>
        /// ucBenefitCustomers backs four menu items: this one passes 1, and the customer-products,
        /// visitors and product-visitors handlers pass 2, 3 and 4. The constructor argument is the
        /// only thing that separates the controls they open, while Header, title key and log code
        /// are set separately in each handler.
        /// </summary>
        private void RadMenuItemBenefitCustomers_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportBenefitCustomersAVG";
            TitleForm = Lang.ChangLanguage("General.BenefitCustomers", "گزارش آمار سوددهی اشخاص ");
            Report.SQLReport.Controls.ProfitAndLoss.ucBenefitCustomers ctl = new Report.SQLReport.Controls.ProfitAndLoss.ucBenefitCustomers(1);
            ctl.frmPassShow = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportBenefitCustomersAVG);
        }
        private void RadMenuItemBenefitCustomerProducts_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportBenefitCustomerProducts";
            TitleForm = Lang.ChangLanguage("General.BenefitCustomerProducts", "آمار سود دهی کالا به تفکیک اشخاص ");
            Report.SQLReport.Controls.ProfitAndLoss.ucBenefitCustomers ctl = new Report.SQLReport.Controls.ProfitAndLoss.ucBenefitCustomers(2);
            ctl.frmPassShow = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportBenefitCustomerProducts);
        }
        /// <summary>
        /// Uses the separate class ucBenefitProductCustomers, so there is no selector argument and
        /// no frmPassShow assignment here.
        /// </summary>
        private void RadMenuItemBenefitProductCustomers_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportBenefitProductCustomers";
            TitleForm = Lang.ChangLanguage("General.BenefitProductCustomers", "سود اشخاص به نسبت یک کالا");
            ucBenefitProductCustomers ctl = new ucBenefitProductCustomers();
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportBenefitProductCustomers);
        }

        /// <summary>
        /// Unlike its neighbours this handler does not set btnfileHelp, so the help button keeps
        /// whatever visibility the previously opened screen left it with.
        /// </summary>
        private void RadMenuItemBenefitVisitors_Click(object sender, RoutedEventArgs e)
        {
            Header = "ReportBenefitVisitors";
            TitleForm = Lang.ChangLanguage("General.BenefitVisitors", "آمار سوددهی ویزیتور");
            Report.SQLReport.Controls.ProfitAndLoss.ucBenefitCustomers ctl = new Report.SQLReport.Controls.ProfitAndLoss.ucBenefitCustomers(3);
            ctl.frmPassShow = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportBenefitVisitors);
        }

        private void RadMenuItemBenefitProductVisitors_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportBenefitProductVisitors";
            TitleForm = Lang.ChangLanguage("General.BenefitProductVisitors", "سود ویزیتورها به نسبت یک کالا");
            Report.SQLReport.Controls.ProfitAndLoss.ucBenefitCustomers ctl = new Report.SQLReport.Controls.ProfitAndLoss.ucBenefitCustomers(4);
            ctl.frmPassShow = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportBenefitProductVisitors);
        }
        #region FiFo
        /// <summary>
        /// The FiFo handlers open their own controls with no back-reference and make no SaveLog
        /// call, so opening these screens writes no operation record from here.
        /// </summary>
        private void RadMenuItemFiFoBenefitProduct_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportFiFoBenefitProduct";
            TitleForm = Lang.ChangLanguage("General.FifoBenefitProduct", "آمار سوددهی کالا به روش فایفو");
            ucFiFoBenefitProducts ctl = new ucFiFoBenefitProducts();
            openWindowModel(ctl);

        }
        private void RadMenuItemFiFoBenefitCustomerProducts_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportFiFoBenefitCustomerProducts";
            // The key General.BenefitCustomerProducts is also used by the non-FiFo
            // customer-products handler, so both screens get the same translated caption whenever
            // that key resolves; the same sharing applies to the next two FiFo handlers.
            TitleForm = Lang.ChangLanguage("General.BenefitCustomerProducts", "سود اجناس به نسبت یک شخص");
            ucFiFoBenefitCustomerProducts ctl = new ucFiFoBenefitCustomerProducts();
            openWindowModel(ctl);
        }

        private void RadMenuItemFiFoBenefitCustomers_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportFiFoBenefitCustomers";
            TitleForm = Lang.ChangLanguage("General.BenefitCustomers", "آمار سوددهی اشخاص");
            ucFiFoBenefitCustomers ctl = new ucFiFoBenefitCustomers();
            openWindowModel(ctl);
        }

        private void RadMenuItemFiFoBenefitProductCustomers_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportFiFoBenefitProductCustomers";
            TitleForm = Lang.ChangLanguage("General.BenefitProductCustomers", "سود اشخاص به نسبت یک کالا");
            ucFiFoBenefitProductCustomers ctl = new ucFiFoBenefitProductCustomers();
            openWindowModel(ctl);
        }

        private void RadMenuItemFiFoBenefitVisitors_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportFiFoBenefitVisitors";
            TitleForm = Lang.ChangLanguage("General.FifoBenefitVisitors", "آمار سوددهی ویزیتور");
            ucFiFoBenefitVisitors ctl = new ucFiFoBenefitVisitors();
            openWindowModel(ctl);
        }
        #endregion

        #region balance
        /// <summary>
        /// Only handler in the balance region; it follows the collapse, title, open and log
        /// sequence with ucBalanceProduct.
        /// </summary>
        private void RadMenuItemBalanceProduct_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportBalanceProduct";
            TitleForm = Lang.ChangLanguage("General.BalanceProduct", "تراز کالا");
            ucBalanceProduct ctl = new ucBalanceProduct();
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportBalanceProduct);
        }

        #endregion

        #region Chart
        /// <summary>
        /// Chart handlers wrap the whole sequence in try/catch and pass failures to
        /// ClassExceptions.exeption. A throw while constructing the chart control therefore skips
        /// openWindowModel and the SaveLog call instead of escaping the click event.
        /// </summary>
        private void RRBReportChartSetMain_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportChartSetMain";
                TitleForm = Lang.ChangLanguage("General.ChecksChart", " نمودار - چک");
                ReportChartsMaker ctl = new ReportChartsMaker();
                openWindowModel(ctl);
                // The log code here is ReportChartChecks, tied to the cheque title, while the
                // control type is ReportChartsMaker; search by log code, not by class name, when
                // tracing this screen.
                new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportChartChecks);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same guarded sequence for the sale and buy chart; the log code ReportChartSaleBuy
        /// reverses the word order used in Header.
        /// </summary>
        private void RRBReportChartBuySale_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportChartBuySale";
                TitleForm = Lang.ChangLanguage("General.SellBuy", "نمودار - خرید و فروش");
                UcReportSaleBuyChart ctl = new UcReportSaleBuyChart();
                openWindowModel(ctl);
                new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportChartSaleBuy);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Header uses BedBes while the control and the log code use PayRecive for the same screen,
        /// so a search for one name will not find the other.
        /// </summary>
        private void RRBReportChartBedBes_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportChartBedBes";
                TitleForm = Lang.ChangLanguage("General.BedBesChart", "نمودار - بدهکار بستانکار");
                UcPayAndReciveChart ctl = new UcPayAndReciveChart();
                openWindowModel(ctl);
                new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportChartPayRecive);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Guarded sequence for the product statistics chart, logged as
        /// ReportChartProductStatistic.
        /// </summary>
        private void RRBReportProductStatisticsChart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportProductStatisticsChart";
                TitleForm = Lang.ChangLanguage("General.ProductAmare", "نمودار - آمار کالا");
                UcProductStatisticChart ctl = new UcProductStatisticChart();
                openWindowModel(ctl);
                new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportChartProductStatistic);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Guarded sequence for the product profit chart, logged as ReportChartProductProfit.
        /// </summary>
        private void RRBReportProductprofitChart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportProductprofitChart";
                TitleForm = Lang.ChangLanguage("General.BenefitProducte", "نمودار - سود کالاها");
                UcProductprofitChart ctl = new UcProductprofitChart();
                openWindowModel(ctl);
                new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportChartProductProfit);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Guarded sequence for the visitor chart; its title key General.Visitor is generic, so
        /// changing that key's translation affects every screen that uses it.
        /// </summary>
        private void RRBReportVisitorChart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportVisitorChart";
                TitleForm = Lang.ChangLanguage("General.Visitor", "نمودار - ویزیتور");
                UcVisitorsChart ctl = new UcVisitorsChart();
                openWindowModel(ctl);
                new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportChartVisitors);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Guarded sequence for the costs chart, logged as ReportChartCost.
        /// </summary>
        private void RRBReportCostsChart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportCostsChart";
                TitleForm = Lang.ChangLanguage("General.Cost", "نمودار - هزینه");
                UcCostsChart ctl = new UcCostsChart();
                openWindowModel(ctl);
                new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportChartCost);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion

        #region Serial
        /// <summary>
        /// ucSearchSerialsNew here resolves through the using alias to the type in
        /// Report.SQLReport.Controls.fld_Serial, so no other type of that name from the imported
        /// namespaces can be picked up.
        /// </summary>
        private void RadMenuItemProductSerialSearch_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "SearchSerials";
            TitleForm = Lang.ChangLanguage("General.SearchSerials", "جستجوی سریال فنی کالاها");
            ucSearchSerialsNew ctl = new ucSearchSerialsNew();
            ctl.frmPass = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.RadMenuItemProductSerialSearch);
        }

        /// <summary>
        /// ucAllSerialProduct gets no frmPass, unlike the serial search control above.
        /// </summary>
        private void RadMenuItemSerialProduct_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportSerialProduct";
            TitleForm = Lang.ChangLanguage("General.ShowAllPermanentDocuments", "سریالهای فنی کالا");
            ucAllSerialProduct ctl = new ucAllSerialProduct();
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportSerialProduct);
        }

        #endregion

        /// <summary>
        /// The event args type is DevExpress.Xpf.Bars.ItemClickEventArgs, so this handler must stay
        /// wired to a DevExpress bar item rather than to a WPF routed click.
        /// </summary>
        private void RadMenuItemAverageProfitLoss_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "RadMenuItemAverageProfitLoss";
                TitleForm = Lang.ChangLanguage("General.AverageProfitLoss", "تراز سود و زیان");
                // OpenNewUc runs before the control is built, and again inside openWindowModel
                // when the docked mode is active.
                OpenNewUc();
                // ucTarazProfitLoss receives 2 here and 1 in the FiFo handler below; that argument
                // is all that separates the two profit-and-loss screens opened from this file.
                ucTarazProfitLoss ctl = new ucTarazProfitLoss(2);
                openWindowModel(ctl);
                new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.RadMenuItemAverageProfitLoss);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void RadMenuItemFiFoProfitLoss_ItemClick_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;
                // Header starts with a space, so any code that compares Header to this key must
                // include that leading space.
                Header = " RadMenuItemProfitLossFIFO";
                TitleForm = Lang.ChangLanguage("General.FiFoProfitLoss", "تراز سود و زیان");
                List<AccountingDataContext.UsersGroup> ListgrpAccess = LoadOperation.Fill_User_Group();
                OpenNewUc();
                ucTarazProfitLoss ctl = new ucTarazProfitLoss(1);
                // No SaveLog call follows, so this screen leaves no operation record.
                openWindowModel(ctl);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #region Warehousing


        /// <summary>
        /// From here on the handlers make btnfileHelp visible. OpenNewUc is called before
        /// construction, as in the profit-and-loss handlers.
        /// </summary>
        private void RRBReportStorageAmarProduct_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageAmarProduct";
            TitleForm = Lang.ChangLanguage("Main.ReportsStatisticsWarehousingOfGoods", "گزارشات انبارداری - آمار کالا");
            OpenNewUc();
            UcAmarProductStorageStore ctl = new UcAmarProductStorageStore();
            openWindowModel(ctl);
            // The log code StorageProductSettle differs from the Header text, so the two cannot be
            // matched by name.
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.StorageProductSettle);
        }

        /// <summary>
        /// The edit-report controls receive this window through frmPass before openWindowModel, so
        /// the reference exists during the permission check and the placement.
        /// </summary>
        private void RMIReportEditsSaleBuyFactors_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportEditsSaleBuyFactors";
            TitleForm = Lang.ChangLanguage("Main.FactorsReformReportsDealing", "گزارشات اصلاحات - فاکتورهای خرید و فروش");
            UcReportEditFactor ctl = new UcReportEditFactor();
            ctl.frmPass = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportEditsSaleBuyFactor);
        }

        /// <summary>
        /// Same sequence for accounting document edits; the log code uses ReportEditsDaftar.
        /// </summary>
        private void RMIReportEditsAccountDocument_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportEditsAccountDocument";
            TitleForm = Lang.ChangLanguage("Main.ReportsReformAccountingDocuments", "گزارشات اصلاحات - اسناد حسابداری");
            UcReportEditDocument ctl = new UcReportEditDocument();
            ctl.frmPass = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportEditsDaftar);
        }

        /// <summary>
        /// Same sequence for receive and pay edits, logged as ReportEditRecivePay.
        /// </summary>
        private void RMIReportEditsRecivePay_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportEditsRecivePay";
            TitleForm = Lang.ChangLanguage("Main.PayReformReportsReceived", "گزارشات اصلاحات - دریافت وپرداخت");
            UcReportEditRecivePay ctl = new UcReportEditRecivePay();
            ctl.frmPass = this;
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.ReportEditRecivePay);
        }

        /// <summary>
        /// Storage corrections report; like the statistics report it calls OpenNewUc first and gets
        /// no frmPass.
        /// </summary>
        private void RRBReportStorageEditReportNote_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportStorageEditReportNote";
            TitleForm = Lang.ChangLanguage("Main.OfficeStorageReportCorrections", "گزارشات انبارداری - دفتر اصلاحات");
            OpenNewUc();
            UcSearchEditstorageStore ctl = new UcSearchEditstorageStore();
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.StorageReportEdits);
        }


        #endregion

        #region Instalments

        /// <summary>
        /// ucRegisterInstallment is handed dkpCenter itself, the same panel that openWindowModel
        /// clears and fills in docked mode.
        /// </summary>
        private void RRBInstalmentInstalmentNewInstalment_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "InstalmentInstalmentNewInstalment";
            TitleForm = Lang.ChangLanguage("Main.NewInstallmentPaymentInstallments", "صدور قسط جدید");
            OpenNewUc();
            ucRegisterInstallment ctl = new ucRegisterInstallment(dkpCenter);
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.InstallmentInstalmentNewInstalment);
        }

        #endregion

        #region Edits
        /// <summary>
        /// Cheque-to-account edit screen, built without arguments and logged as
        /// EditOPCheckIntoAccount.
        /// </summary>
        private void RRBEditOPCheckIntoAccount_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditOPCheckIntoAccount";
            TitleForm = Lang.ChangLanguage("Main.EditTheChequeAccount", "ویرایش عملیات چک به حساب");
            ucEditShareToCheck ctl = new ucEditShareToCheck();
            openWindowModel(ctl);
            new ClassSettings().SaveLog((Int32)ClassSaveLog.OperationNames.EditOPCheckIntoAccount);
        }


        #endregion

        /// <summary>
        /// Clicking this label only calls PanelFill with an empty string; what is shown afterwards
        /// depends on PanelFill.
        /// </summary>
        private void lblUsettoMain_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PanelFill("");
        }
        #region Methods

        #region User Control Functions
        /// <summary>
        /// Removes a screen from wherever it was placed, testing three cases in order: a DockPanel
        /// parent, a TabItem parent, then any other host window. accessQuestion defaults to true
        /// and is copied onto WinUserControlInSide.AccessQuestion just before Close, so the value
        /// is already in place when that window's closing logic runs.
        /// </summary>
        public void closeWin(UserControl uc, bool accessQuestion = true)
        {
            try
            {
                // A null control is ignored and nothing is closed.
                if (uc != null)
                {
                    if (uc.Parent is DockPanel)
                    {
                        // Only the panel named dkpCenter is emptied in place; a control inside any
                        // other DockPanel falls to the else branch, and its whole hosting window
                        // is closed.
                        if ((uc.Parent as DockPanel).Name == "dkpCenter")
                        {
                            // Clear removes every child, not only uc, which matches
                            // openWindowModel keeping a single docked screen.
                            dkpCenter.Children.Clear();
                            stpMaxMin.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            Window win = Window.GetWindow(uc);
                            // AccessQuestion is set only when the host is a WinUserControlInSide;
                            // any other window is closed without it.
                            if (win is WinUserControlInSide)
                            {
                                (win as WinUserControlInSide).AccessQuestion = accessQuestion;
                            }
                            win.Close();
                        }
                    }
                    else
                        if (uc.Parent is TabItem)
                        {
                            ((uc.Parent as TabItem).Parent as TabControl).Items.Remove((uc.Parent as TabItem));
                        }
                        else
                        {
                            Window win = Window.GetWindow(uc);
                            if (win is WinUserControlInSide)
                            {
                                (win as WinUserControlInSide).AccessQuestion = accessQuestion;
                            }
                            win.Close();
                        }
                }
            }
            finally { }
        }
        /// <summary>
        /// Shows a screen in the mode held by WinOpenModUc. Language conversion and UpdateLayout
        /// run before the permission check, so a refused control is still translated before the
        /// method returns with nothing shown. Exceptions are passed to ClassExceptions.exeption and
        /// not rethrown, so calling handlers go on to their SaveLog call.
        /// </summary>
        public void openWindowModel(UserControl uctowin)
        {
            try
            {
                csLanguageManage Language = new csLanguageManage();
                Language.ConvertLanguage(uctowin);
                uctowin.UpdateLayout();
                // The permission lookup is keyed on uctowin.ToString(), so it depends on the
                // string each control type produces.
                if (!IsPermitOpenForm(uctowin.ToString())) return;
                // Docked mode: OpenNewUc runs, then dkpCenter is emptied before the new control is
                // added, so at most one docked screen exists at a time.
                if (WinOpenModUc == 0)
                {
                    OpenNewUc();
                    dkpCenter.Children.Clear();
                    dkpCenter.Children.Add(uctowin);
                    // TitleForm is read here, so a handler that set it after calling
                    // openWindowModel would show the previous screen's title.
                    uctowin.ToolTip = TitleForm;
                    txbTitleOpenForm.Focus();
                    txbTitleOpenForm.Text = TitleForm;
                }
                else
                    if (WinOpenModUc == 1)
                    {
                        // Window mode: the control is wrapped in a new maximized
                        // WinUserControlInSide with TitleForm as title and tooltip and shown with
                        // Show, which does not block the main window.
                        WinUserControlInSide Win = new WinUserControlInSide(uctowin, this);
                        Win.WindowState = System.Windows.WindowState.Maximized;
                        Win.Title = TitleForm;
                        Win.ToolTip = TitleForm;
                        Win.Show();
                        stpMaxMin.Visibility = Visibility.Collapsed;
                    }
                // HideSmsPanel runs after either placement, and also when WinOpenModUc is neither
                // 0 nor 1 and nothing was shown.
                HideSmsPanel();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        public void FillPSVS()
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Copies this window's FontFamily and FontSize onto another window, so a screen moved out
        /// of the main window keeps the same text appearance.
        /// </summary>
        public void fontForAllWin(Window wins)
        {
            wins.FontFamily = this.FontFamily;
            wins.FontSize = this.FontSize;


        }
        #endregion


        /// <summary>
        /// Detaches the docked screen and reopens it in its own window. If dkpCenter has no
        /// children, nothing happens.
        /// </summary>
        private void lblUsertoWin_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (dkpCenter.Children.Count > 0)
            {
                UserControl uc = dkpCenter.Children[0] as UserControl;
                // The control is removed from dkpCenter before the window is built, because a WPF
                // element can have only one parent; it must be free before WinUserControlInSide
                // receives it.
                dkpCenter.Children.Clear();
                WinUserControlInSide Win = new WinUserControlInSide(uc, this);
                Win.ShowActivated = true;
                // Owner ties the new window to the main one: WPF keeps an owned window above its
                // owner and minimizes and closes it along with the owner.
                Win.Owner = this;
                fontForAllWin(Win);
                Win.Show();
                // stpMaxMin is hidden, as closeWin also does when dkpCenter is emptied.
                stpMaxMin.Visibility = Visibility.Collapsed;
            }
        }


        #endregion
    }
}
