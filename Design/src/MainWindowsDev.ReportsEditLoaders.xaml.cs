/*
 * Handles ribbon and menu clicks on the main window. Each click updates the window's shared state:
 * the help button's visibility, Header, and a TitleForm translated through Lang.ChangLanguage. It
 * then builds a report, definition or settings control, hands it to openWindowModel, and usually
 * writes a numbered entry through ClassSettings.SaveLog. Some handlers wrap this in try/catch and
 * send failures to ClassExceptions.exeption, while others let exceptions escape. The public
 * Loaded... methods build editor controls for a given id without opening them. Two other handlers
 * save the ribbon layout to layout.xml and restore it.
 */
using DataBase;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using DevExpress.Xpf.Bars;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;

using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows;

namespace Design
{
    public partial class MainWindowsDev : Window
    {
        /// <summary>
        /// Opens the currency-file report. The steps here recur in most handlers below: set help
        /// visibility, set Header, translate TitleForm, construct the control, pass it to
        /// openWindowModel, then log the click with a fixed number.
        /// </summary>
        private void ReportImportProduct_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The help button belongs to the window, not to the opened control. Each handler
                // therefore sets it explicitly, either Visible or Collapsed; otherwise the value
                // left by the previous click would stay.
                this.btnfileHelp.Visibility = Visibility.Visible;

                Header = "ReportImportProduct";
                // ChangLanguage takes a resource key and a Persian text. Their pairing is what the
                // "key - text" comments near each SaveLog call record.
                TitleForm = Lang.ChangLanguage("Message.ReportForeignOrders", "گزارش پرونده ارزی");
                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucReportImortProductCurrncy reportEdit = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucReportImortProductCurrncy();

                // SaveLog comes after openWindowModel inside the same try. If construction or
                // opening throws, the click is not logged.
                openWindowModel(reportEdit);

                //Message.ReportForeignOrders  - گزارش پرونده ارزی
                new ClassSettings().SaveLog(966);

            }
            catch (Exception ex)
            {
                // Every exception is forwarded with an empty second argument and then swallowed.
                // The click handler returns normally and the UI keeps running.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the borrowed-cheque report. Unlike most handlers, it gives the control a reference
        /// back to this window before opening it.
        /// </summary>
        private void RadRibbonGroupReportBorrowCheque_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Visible;

                Header = "ReportOtherCustomer";
                TitleForm = Lang.ChangLanguage("General.ReportBorrowedCheque", "گزارش چک های امانی");

                Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucReportBorrowedCheque reportBorrowChqOprt = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucReportBorrowedCheque();
                // frmPass is set before openWindowModel, so the control already holds the main
                // window by the time it is shown.
                reportBorrowChqOprt.frmPass = this;

                openWindowModel(reportBorrowChqOprt);

                //General.ReportBorrowedCheque - گزارش چک های امانی
                new ClassSettings().SaveLog(1004);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the detailed packing statistics list from the SQL report controls and logs it.
        /// </summary>
        private void RadMenuItemReportProductPacking_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportProductPacking";
                TitleForm = Lang.ChangLanguage("General.ReportProductPacking", "آمار ریز بسته بندی");
                Report.SQLReport.Controls.List.ucReportProductPacking reportProduct = new Report.SQLReport.Controls.List.ucReportProductPacking();
                openWindowModel(reportProduct);

                //General.ReportProductPacking - آمار ریز بسته بندی
                new ClassSettings().SaveLog(1006);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This handler has no try/catch. An exception from OpenNewUc, the constructor or
        /// openWindowModel leaves the event handler instead of going to ClassExceptions.
        /// </summary>
        private void productKarKardAnbardari_ItemClick(object sender, ItemClickEventArgs e)
        {

            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "گزارشات کارکردانبار کالا";
            TitleForm = Lang.ChangLanguage("Main.productKarKardAnabrdari", "گزارشات کارکردانبار کالا");
            // OpenNewUc runs after the header and title are set and before the control is
            // constructed. The same order is used in RadDefiniteAndEditProject_ItemClick.
            OpenNewUc();
            Report.SQLReport.Controls.fld_Packing.ucProductFlowAnbardari reportProduct = new Report.SQLReport.Controls.fld_Packing.ucProductFlowAnbardari();
            openWindowModel(reportProduct);

            //Main.productKarKardAnabrdari - گزارشات کارکردانبار کالا
            new ClassSettings().SaveLog(1008);
        }


        /// <summary>
        /// Opens the price-inquiry control, but only if the control says it may open.
        /// </summary>
        private void RadRibbonButtonEstealamPrice_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Visible;
                Header = "EstealamPrice";
                //استعلام قیمت
                TitleForm = Lang.ChangLanguage("Message.EstealamPrice", "استعلام قیمت");
                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.UcImportProductCalendar EstealamPrice = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.UcImportProductCalendar();
                // isOpenForm is read right after the constructor returns. When it is false, the
                // control is dropped without being opened or logged, although Header and TitleForm
                // have already changed.
                if (EstealamPrice.isOpenForm)
                {
                    openWindowModel(EstealamPrice);

                    //Message.EstealamPrice - استعلام قیمت
                    new ClassSettings().SaveLog(1012);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// تعریف پروژه
        /// </summary>
        private void RadDefiniteAndEditProject_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Like the other handler without try/catch, any failure here propagates out of the
            // click event.
            this.btnfileHelp.Visibility = Visibility.Visible;
            Header = "تعریف پروژه";

            //تعریف پروژه
            TitleForm = Lang.ChangLanguage("General.RadDefiniteAndEditProject", "تعریف پروژه");
            OpenNewUc();
            // This is a Window, not a UserControl. It bypasses openWindowModel and is shown on its
            // own, centred and with its own taskbar entry.
            Design.DefinitionsWindows.fld_Definitions.fld_Project.winSaveProject reportProjectSystem = new Design.DefinitionsWindows.fld_Definitions.fld_Project.winSaveProject();
            reportProjectSystem.ShowInTaskbar = true;
            reportProjectSystem.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the project window closes. The SaveLog call below therefore
            // runs only after the user has finished with it.
            reportProjectSystem.ShowDialog();
            //General.RadDefiniteAndEditProject - تعریف پروژه

            new ClassSettings().SaveLog(1009);
        }

        /// <summary>
        /// Opens the control for clearing transactional data, guarded by the check on
        /// objectListsnew for the current user's open pages.
        /// </summary>
        private void RRBSettingInformationClearOperation_Click2(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Visible;
                Header = "SettingInformationClear";
                TitleForm = Lang.ChangLanguage("Main.ClearOptions", "تنظیمات پاک کردن اطلاعات گردشی2");

                //اگر فورمی غیر از فورم اصلی باز باشد کود زیر اجرا می شود
                if (objectListsnew.Where(w => w.userId == ClassDataBaseAsan7.USID).ToList().Count > 0)
                {
                    // Reached when at least one entry in objectListsnew has the current USID as
                    // its userId. The warning is shown and the method returns before
                    // ucDeleteInformation is created, so nothing opens and nothing is logged.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", "قبل از پاک کردن اطلاعات باید تمام صفحات بسته شده باشند"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // The constructor argument 2 is passed as-is. The guard above must stay ahead of
                // this line so the control is never built while other pages remain open.
                Design.DefinitionsWindows.fld_Settings.fld_Standard.ucDeleteInformation ucDeleteInformation = new Design.DefinitionsWindows.fld_Settings.fld_Standard.ucDeleteInformation(2);

                openWindowModel(ucDeleteInformation);

                //Main.ClearOptions - تنظیمات پاک کردن اطلاعات گردشی2
                new ClassSettings().SaveLog(767);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the summary buy/sell chart. The help button is collapsed for this chart.
        /// </summary>
        private void btnchartSaleBuy_summary_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportChartBuySale";
                TitleForm = Lang.ChangLanguage("General.SellBuy", "نمودار - خرید و فروش");
                Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.uc_chartSaleBuy_summary ucChart = new Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.uc_chartSaleBuy_summary();

                openWindowModel(ucChart);

                //General.SellBuy - خرید و فروش
                new ClassSettings().SaveLog(736);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the surplus report. The control class is shared with ReportKasrTakhlyh_ItemClick.
        /// </summary>
        private void ReportBishBod_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportBishBod";
                TitleForm = Lang.ChangLanguage("Message.ReportBishBod", "گزارش بیش بود");
                // Passing 2 here, versus 1 in ReportKasrTakhlyh_ItemClick, is what separates the
                // two reports. Apart from Header and TitleForm, the handlers are otherwise
                // identical.
                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.UcReportBishBodKasrTakhlih UcReportEdit = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.UcReportBishBodKasrTakhlih(2);

                openWindowModel(UcReportEdit);

                //Message.ReportBishBod - گزارش بیش بود
                new ClassSettings().SaveLog(966);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the unloading-shortfall report through the same UcReportBishBodKasrTakhlih class,
        /// constructed with 1.
        /// </summary>
        private void ReportKasrTakhlyh_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportKasrTakhlih";
                TitleForm = Lang.ChangLanguage("Message.ReportKasrTakhlih", "گزارش کسر تخلیه");
                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.UcReportBishBodKasrTakhlih UcReportEdit = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.UcReportBishBodKasrTakhlih(1);

                openWindowModel(UcReportEdit);

                //Message.ReportKasrTakhlih - گزارش کسر تخلیه
                new ClassSettings().SaveLog(966);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the virtual product profit/loss report. No SaveLog call follows, so this opening
        /// leaves no log entry.
        /// </summary>
        private void btnVirtualProfitLoss_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportVirtuaBenefitLoss";
                TitleForm = Lang.ChangLanguage("General.ReportVirtuaBenefitLoss", "سود مجازی کالا");
                Report.SQLReport.Controls.ProfitAndLoss.ucVirtualBenefitLoss virtualProductsBenefitLoss = new Report.SQLReport.Controls.ProfitAndLoss.ucVirtualBenefitLoss();
                openWindowModel(virtualProductsBenefitLoss);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the received and paid documents journal and logs it once the control has been
        /// handed to openWindowModel.
        /// </summary>
        private void btnAsnadDaryafti_pardakhti_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ReportchequesJournalReceivePay";
                TitleForm = Lang.ChangLanguage("General.ReportchequesJournalReceivePay", "دفتر اسناد دریافتی و پرداختی");
                Report.SQLReport.Controls.Jurnals.ucJournalAsnadPayReceive journalAsnad = new Report.SQLReport.Controls.Jurnals.ucJournalAsnadPayReceive();

                openWindowModel(journalAsnad);

                //General.ReportchequesJournalReceivePay - دفتر اسناد دریافتی و پرداختی
                new ClassSettings().SaveLog(1010);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// تراز کل کلاسیک
        /// </summary>
        private void btnAsan6Taraz_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The classic trial balance opens inside try/catch like the reports above. No SaveLog
            // call follows it.
            try
            {
                this.btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "TarazAsan6";
                TitleForm = Lang.ChangLanguage("General.ReportchequesJournalReceivePay", "تراز کل کلاسیک");
                Report.SQLReport.Controls.Taraz.ucAsan6Taraz taraz = new Report.SQLReport.Controls.Taraz.ucAsan6Taraz();

                openWindowModel(taraz);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds, without opening, the factor-edit report for the given FactorID. The caller
        /// decides where the control is placed.
        /// </summary>
        public UserControl LoadedUcReportEditFactor(int FactorID)
        {
            try
            {
                Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucReportEditFactor reportEditFactor = new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.ucReportEditFactor(FactorID);
                return reportEditFactor;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only when the constructor threw and the exception was passed to
            // ClassExceptions. Callers must expect null rather than an exception.
            return null;
        }

        /// <summary>
        /// Builds an accounting-document editor in a reduced form. There is no try/catch, so
        /// constructor failures go straight to the caller.
        /// </summary>
        public UserControl LoadedEditAccountingDocument(int? documentid)
        {
            if (documentid == null)
            {
                // A null id uses the parameterless constructor. The same ten elements are
                // collapsed as in the else branch, so a change to that list has to be made in both
                // places.
                ucEditAccountingDocument udoc = new ucEditAccountingDocument();
                udoc.btnAttachFile.Visibility = Visibility.Collapsed;
                udoc.btnCancel.Visibility = Visibility.Collapsed;
                udoc.btnCopy.Visibility = Visibility.Collapsed;
                udoc.btnDelete.Visibility = Visibility.Collapsed;
                udoc.btnEdit.Visibility = Visibility.Collapsed;
                udoc.btnReplace.Visibility = Visibility.Collapsed;
                udoc.btnSearch.Visibility = Visibility.Collapsed;
                udoc.splbtnEditPrint.Visibility = Visibility.Collapsed;
                udoc.splbtnPrint.Visibility = Visibility.Collapsed;
                udoc.menucontext.Visibility = Visibility.Collapsed;
                return udoc;
            }
            else
            {
                // A non-null id is cast and passed with fixed arguments 0, true, false, false. The
                // casting is safe because the null case was handled above.
                ucEditAccountingDocument udoc = new ucEditAccountingDocument((int)documentid, 0, true, false, false);
                // Attach, cancel, copy, delete, edit, replace, search, both print split buttons
                // and the context menu are all collapsed. What remains is the document view
                // without those actions.
                udoc.btnAttachFile.Visibility = Visibility.Collapsed;
                udoc.btnCancel.Visibility = Visibility.Collapsed;
                udoc.btnCopy.Visibility = Visibility.Collapsed;
                udoc.btnDelete.Visibility = Visibility.Collapsed;
                udoc.btnEdit.Visibility = Visibility.Collapsed;
                udoc.btnReplace.Visibility = Visibility.Collapsed;
                udoc.btnSearch.Visibility = Visibility.Collapsed;
                udoc.splbtnEditPrint.Visibility = Visibility.Collapsed;
                udoc.splbtnPrint.Visibility = Visibility.Collapsed;
                udoc.menucontext.Visibility = Visibility.Collapsed;
                return udoc;
            }
        }

        /// <summary>
        /// Returns the receive/pay edit view for the given id. It returns null, after logging
        /// through ClassExceptions, if construction throws.
        /// </summary>
        public UserControl LoadeducShowEditRecivePay(int RecivpaymentId)
        {
            try
            {
                return new Design.DefinitionsWindows.fld_Reports.fld_RecivePay.ucShowEditRecivePay(RecivpaymentId);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return null;
        }

        /// <summary>
        /// Same contract as LoadeducShowEditRecivePay, but for a bank operation id: the control, or
        /// null after a logged exception.
        /// </summary>
        public UserControl LoadeducShowbankoperation(int BankOperationId)
        {
            try
            {
                return new Design.DefinitionsWindows.fld_Reports.fld_Bank.ucReportEditBank(BankOperationId);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// IsReport defaults to true and IsEditAll to false. When AccountingDocID is null, both
        /// flags are ignored and a plain parameterless editor is returned. Unlike
        /// LoadedEditAccountingDocument, no buttons are hidden in either branch.
        /// </summary>
        public UserControl loadAccountingDocumentConfirmForDaftarEslahat(int? AccountingDocID = null, bool IsReport = true, bool IsEditAll = false)
        {
            if (AccountingDocID == null)
            {
                ucEditAccountingDocument udoc = new ucEditAccountingDocument();
                return udoc;
            }
            else
            {
                // The leading true selects a different constructor overload than the one used in
                // LoadedEditAccountingDocument. The id, 0, IsReport, false and IsEditAll follow it
                // in that order.
                ucEditAccountingDocument udoc = new ucEditAccountingDocument(true, (int)AccountingDocID, 0, IsReport, false, IsEditAll);
                return udoc;
            }

        }

        /// <summary>
        /// Opens the manager dashboard for sales and receipts. It is wrapped in try/catch and not
        /// logged.
        /// </summary>
        private void btnControlSale_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "ControlSale";
                TitleForm = Lang.ChangLanguage("General.SaleControl", "کنترل فروش");
                Report.SQLReport.Controls.ManagerDashboard.ucSell_ReceiveManagerDashboard ucControlSale = new Report.SQLReport.Controls.ManagerDashboard.ucSell_ReceiveManagerDashboard();

                openWindowModel(ucControlSale);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the current ribbon layout instead of opening a control. Header and TitleForm are
        /// still updated first.
        /// </summary>
        private void RadRibbonMyDesctop_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "MyDesktop";
                TitleForm = Lang.ChangLanguage("General.MyDesktop", "ذخیره میزکار");
                // The bare file name "layout.xml" has no directory. The saved file therefore lands
                // wherever the ribbon control resolves relative names, and RadChseItem_ItemClick
                // looks for it under the working directory.
                RadRibbonViewTop.SaveLayout("layout.xml");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Restores the ribbon layout saved by RadRibbonMyDesctop_ItemClick, or warns when no saved
        /// layout is found.
        /// </summary>
        private void RadChseItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "MyDesktop";
                TitleForm = Lang.ChangLanguage("General.MyDesktop", " بازیابی میز کار");
                // The existence check joins Environment.CurrentDirectory and "\\layout.xml". If
                // the working directory changes between saving and restoring, the warning branch
                // runs even though a file was written.
                if (File.Exists(Environment.CurrentDirectory + "\\layout.xml"))
                {
                    // RestoreLayout gets the same relative name that SaveLayout used, not the full
                    // path built for the check above.
                    RadRibbonViewTop.RestoreLayout("layout.xml");

                }
                else
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.Layout", "میزکار یافت نشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the profit-margin control only for users who pass the access check. There is no
        /// try/catch, so failures in the check or in opening escape the handler.
        /// </summary>
        private void RadRibbonButtonSetProfitForProducts_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The same number is written again as a literal in the SaveLog call below. Changing
            // csId does not change what gets logged.
            int csId = 1076;
            // CheckAccessUser receives the id and null. When it returns false, nothing is
            // constructed or opened.
            if (csForSetting.CheckAccessUser(csId, null))
            {
                this.btnfileHelp.Visibility = Visibility.Collapsed;
                Header = "SetProfitForProducts";
                TitleForm = Lang.ChangLanguage("General.SetProfitForProducts", "تعیین حاشیه سود");
                Design.DefinitionsWindows.fld_Product.ucSetProfitForProducts ucSetProfitForProducts = new Design.DefinitionsWindows.fld_Product.ucSetProfitForProducts();

                openWindowModel(ucSetProfitForProducts);

                //General.SetProfitForProducts - تعیین حاشیه سود
                new ClassSettings().SaveLog(1076);
            }
            else
            {
                // The denial message is shown with an empty caption, and the method ends without
                // any log entry.
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// This is the first of several currency-order report handlers. None of them has a
        /// try/catch, and each one logs a distinct number after opening its control.
        /// </summary>
        private void ReportContainer_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportContainer";
            TitleForm = Lang.ChangLanguage("General.ReportContainer", "گزارش کانتینر");
            Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucReportContainers ucReportContainers = new Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucReportContainers();

            openWindowModel(ucReportContainers);

            //General.ReportContainer - گزارش کانتینر
            new ClassSettings().SaveLog(1081);
        }
        /// <summary>
        /// Opens the account-information report for currency orders and logs the opening.
        /// </summary>
        private void ReportAccountIncurrencyOrders_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportAccountIncurrencyOrders";
            TitleForm = Lang.ChangLanguage("General.ReportAccountIncurrencyOrders", "گزارش اطلاعات حساب");
            Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucRepAccountInCurrencyOrders ucRepAccountInCurrencyOrders = new Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucRepAccountInCurrencyOrders();

            openWindowModel(ucRepAccountInCurrencyOrders);

            //General.ReportAccountIncurrencyOrders - گزارش اطلاعات حساب
            new ClassSettings().SaveLog(1082);
        }
        /// <summary>
        /// Opens the report of issued bank transfers within currency orders.
        /// </summary>
        private void ReportBankHavale_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportAccountIncurrencyOrders";
            TitleForm = Lang.ChangLanguage("General.ReportBankHavale", "گزارش حواله های بانکی صادر شده");
            Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucRepBankHavaleInCurrencyOrd ucRepBankHavaleInCurrencyOrd = new Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucRepBankHavaleInCurrencyOrd();

            openWindowModel(ucRepBankHavaleInCurrencyOrd);

            //General.ReportBankHavale - گزارش حواله های بانکی صادر شده
            new ClassSettings().SaveLog(1083);
        }
        /// <summary>
        /// Opens the insurance and inspection report for currency orders.
        /// </summary>
        private void ReportInsurance_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportInsurance";
            TitleForm = Lang.ChangLanguage("General.ReportInsurance", "گزارش بیمه و بازرسی");
            Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucRepInsuranceInCurrencyOrd ucRepInsuranceInCurrencyOrd = new Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucRepInsuranceInCurrencyOrd();

            openWindowModel(ucRepInsuranceInCurrencyOrd);

            //General.ReportInsurance - گزارش بیمه و بازرسی
            new ClassSettings().SaveLog(1084);
        }
        /// <summary>
        /// Opens the summary-status report for currency orders.
        /// </summary>
        private void ReportSummeryStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportSummeryStatus";
            TitleForm = Lang.ChangLanguage("General.ReportSummeryStatus", "گزارش خلاصه وضعیت");
            Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucRepSummeryStatusInCurrrencyOrd ucRepSummeryStatusInCurrrencyOrd = new Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucRepSummeryStatusInCurrrencyOrd();

            openWindowModel(ucRepSummeryStatusInCurrrencyOrd);

            //General.ReportSummeryStatus - گزارش خلاصه وضعیت
            new ClassSettings().SaveLog(1085);
        }

        /// <summary>
        /// Opens the commerce product summary. Its SaveLog call carries no key/text comment, unlike
        /// its neighbours.
        /// </summary>
        private void ReportSummeryAllReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportSummeryAllCommerce";
            TitleForm = Lang.ChangLanguage("General.ReportSummeryAllCommerce", "گزارش خلاصه وضعیت");
            Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucReportCommerceProduct vucRepSummeryAllCurrrencyOrd = new Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucReportCommerceProduct();

            openWindowModel(vucRepSummeryAllCurrrencyOrd);

            new ClassSettings().SaveLog(1093);
        }
        /// <summary>
        /// Opens the customer-club discount rules. No log entry is written and no try/catch
        /// surrounds it.
        /// </summary>
        private void BtnDiscountRule_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "CustomerClubRules";
            TitleForm = Lang.ChangLanguage("General.ReportSummeryAllCommerce", "قوانین کارت تخفیف");
            Design.DefinitionsWindows.fld_CustomerClub.ucCustomerClubRules customerClubRules = new Design.DefinitionsWindows.fld_CustomerClub.ucCustomerClubRules();

            openWindowModel(customerClubRules);
        }
        /// <summary>
        /// Opens the currency-allocation status report. The opening is not logged.
        /// </summary>
        private void ReportSummeryTakhsisiArz_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "SummeryTakhsisiArz";
            TitleForm = Lang.ChangLanguage("General.SummeryTakhsisiArz", "گزارش وضعیت تخصیص ارز");
            Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucReportTakhsisArz vucRepSummeryAllCurrrencyOrd = new Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders.ucReportTakhsisArz();

            openWindowModel(vucRepSummeryAllCurrrencyOrd);
        }


        /// <summary>
        /// Opens product cost registration in rials. The opening is not logged, unlike the
        /// discount-card handlers below.
        /// </summary>
        private void BbiProductCostRiali_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ProductCost";
            TitleForm = Lang.ChangLanguage("General.ProductCost", "ثبت هزینه کالا");
            Design.DefinitionsWindows.fld_OperationRegister.fld_ProductCostRiali.ucProductCostRiali vucProductCost = new Design.DefinitionsWindows.fld_OperationRegister.fld_ProductCostRiali.ucProductCostRiali();

            openWindowModel(vucProductCost);
        }

        /// <summary>
        /// Lists issued discount cards and logs the opening.
        /// </summary>
        private void BarButtonDiscountCard_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "DiscountCard";
            TitleForm = Lang.ChangLanguage("General.DiscountCard", "کارت تخفیف های صادرشده");
            Design.DefinitionsWindows.fld_CustomerClub.ucCreatedDiscountedCard ucCreatedDiscountedCard = new Design.DefinitionsWindows.fld_CustomerClub.ucCreatedDiscountedCard();

            openWindowModel(ucCreatedDiscountedCard);

            //General.DiscountCard - کارت تخفیف های صادرشده
            new ClassSettings().SaveLog(1094);
        }

        /// <summary>
        /// Lists used discount cards. It shares the Header "DiscountCard" and the title key with
        /// BarButtonDiscountCard_ItemClick, but passes different fallback text and log number.
        /// </summary>
        private void BarButtonDiscountUsedCard_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "DiscountCard";
            TitleForm = Lang.ChangLanguage("General.DiscountCard", "کارت تخفیف های استفاده شده");
            Design.DefinitionsWindows.fld_CustomerClub.ucUsedDisountedCard ucUsedDiscountedCard = new Design.DefinitionsWindows.fld_CustomerClub.ucUsedDisountedCard();

            openWindowModel(ucUsedDiscountedCard);

            //General.DiscountCard - کارت تخفیف های استفاده شده
            new ClassSettings().SaveLog(1096);
        }
        /// <summary>
        /// Opens the product-cost editor paired with BbiProductCostRiali_ItemClick. The opening is
        /// not logged.
        /// </summary>
        private void BbiEditCostProductRiali_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "EditProductCost";
            TitleForm = Lang.ChangLanguage("General.ProductCost", "ویرایش هزینه کالا");
            Design.DefinitionsWindows.fld_OperationRegister.fld_ProductCostRiali.ucEditProductCostRiali vucEditProductCost = new Design.DefinitionsWindows.fld_OperationRegister.fld_ProductCostRiali.ucEditProductCostRiali();

            openWindowModel(vucEditProductCost);
        }
        /// <summary>
        /// Opens archived pre-invoices. Like the borrowed-cheque report, it hands the control this
        /// window through frmPass before opening.
        /// </summary>
        private void RadMenuItemArchivedPishFactor_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ArchivedPishFactor";
            TitleForm = Lang.ChangLanguage("General.ArchivedPishFactor", "پیش فاکتورهای آرشیو شده");
            Design.fld_Dashboard.ucPishfactorArchives ucPishfactorArchives = new Design.fld_Dashboard.ucPishfactorArchives();
            ucPishfactorArchives.frmPass = this;

            openWindowModel(ucPishfactorArchives);
        }
    }
}
