/*
 * Opens the report screens behind the main window's report menu and ribbon entries. Each click
 * handler follows the same sequence: collapse btnfileHelp, store a string key in Header, set
 * TitleForm from Lang.ChangLanguage with a resource key and a literal, build a report user
 * control, and hand it to openWindowModel. Most handlers then write a log entry through
 * DataBase.ClassSettings().SaveLog with their own numeric code. Several report classes are shared
 * between handlers and are told apart only by their constructor arguments. Some handlers also call
 * OpenNewUc first, give the control this window through frmPass or frmPassShow, or catch
 * exceptions and pass them to SharedDLL.ClassExceptions.exeption.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Design.DefinitionsWindows;
using SharedDLL.TranslateLanguage.Classes;
using Telerik.Windows.Controls.Docking;

namespace Design
{
    public partial class MainWindowsDev : Window
    {
        #region Menus

        #region Reports
        /// <summary>
        /// Builds UcJReportSaleBuy1 with argument 2. There is no try/catch, so an exception from
        /// the constructor or from openWindowModel leaves the click handler, and the SaveLog call
        /// after it never runs.
        /// </summary>
        private void RMIReportSaleNote1_Click_2(object sender, RoutedEventArgs e)
        {
            // Collapsed rather than Hidden, so the help button also gives up its layout space
            // while this report is shown.
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportSaleNote1";
            // ChangLanguage takes the resource key first and a literal title second. Every handler
            // here uses this two-argument form.
            TitleForm =
                Lang.ChangLanguage("Main.ReportsOfficesSell1", "گزارشات دفاتر - دفتر فروش 1");

            var us = new Report.SQLReport.Controls.UcJReportSaleBuy1(2);
            // frmPass is set before openWindowModel, so the control already holds a reference to
            // this window when it is opened.
            us.frmPass = this;
            openWindowModel(us);
            // The log entry is written only after openWindowModel returns, so a report that fails
            // to build or open records nothing. The trailing 0 and five nulls are the same in
            // every SaveLog call in this file.
            new DataBase.ClassSettings().SaveLog(125, 0, null, null, null, null, null);

        }
        /// <summary>
        /// Opens UcReportSaleBuy2, the class also used by the return-from-purchase and
        /// return-from-sale handlers. All three set frmPass the same way, and the constructor
        /// argument (2 here, 31 and 32 there) is what each control receives to tell them apart.
        /// </summary>
        private void RMIReportSaleNote2_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSaleNote1";
            TitleForm =
                Lang.ChangLanguage("Main.ReportsOfficesSell1", "گزارشات دفاتر - دفتر فروش 2");
            // The argument 2 matches the one given to UcJReportSaleBuy1 in the previous handler,
            // though the two report classes differ.
            var us = new Report.SQLReport.Controls.UcReportSaleBuy2(2);
            us.frmPass = this;
            openWindowModel(us);
            new DataBase.ClassSettings().SaveLog(126, 0, null, null, null, null, null);

        }
        /// <summary>
        /// Unlike most handlers here, the whole sequence sits inside try/catch. An exception from
        /// OpenNewUc, the ucJournal constructor, openWindowModel or SaveLog goes to
        /// ClassExceptions.exeption and does not escape the click event. Steps already done before
        /// the throw, such as the collapsed help button or the new Header, stay in effect.
        /// </summary>
        private void RRBReportJurnalNote1_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;

                Header = "ReportJurnalNote1";
                TitleForm =
                    Lang.ChangLanguage("Main.NewspaperReportsOffices1", "گزارشات دفاتر - دفتر روزنامه1");

                // OpenNewUc runs before the journal control is constructed, so whatever it does to
                // the window is finished before openWindowModel receives the new control.
                OpenNewUc();

                // ucJournal is built with no arguments and gets the window through frmPass before
                // it is opened.
                var uc = new Report.SQLReport.Controls.Jurnals.ucJournal();
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(127, 0, null, null, null, null, null);


            }
            catch (Exception ex)
            {
                // The second argument is an empty string in each of the three catch blocks in this
                // file.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Opens UcReportJournalDetail without calling OpenNewUc and without setting frmPass,
        /// unlike the first journal handler.
        /// </summary>
        private void RMIReportJurnalNote2_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportJurnalNote2";
            TitleForm =
                Lang.ChangLanguage("Main.OfficesNewspaperReports2","گزارشات دفاتر - دفتر روزنامه2");
            var uc = new Report.SQLReport.Controls.Jurnals.UcReportJournalDetail();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(128, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Summarised journal view. The window reference is not passed, and the control is opened
        /// directly.
        /// </summary>
        private void RadMenuItemReportJornalInHeader_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportJornalInHeader";

            TitleForm =
                Lang.ChangLanguage("Main.ReportJornalInHeader","دفتر روزنامه/کل (خلاصه شده)");

            // ucDaftarInSummeryHeader is constructed with 83. That value is independent of the log
            // code 747 written below.
            var uc = new Report.SQLReport.Controls.Daftar.ucDaftarInSummeryHeader(83);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(747, 0, null, null, null, null, null);

        }
        /// <summary>
        /// Return-from-purchase report: the same UcReportSaleBuy2 setup as the sale handler, with
        /// constructor argument 31 and log code 131.
        /// </summary>
        private void RMIReportReturnBuyNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportReturnBuyNote";
            TitleForm =
                Lang.ChangLanguage("Main.ReportsBackFromShoppingOffices","گزارشات دفاتر - دفتر برگشت از خرید");
            var uc = new Report.SQLReport.Controls.UcReportSaleBuy2(31);
            uc.frmPass = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(131, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Return-from-sale report: UcReportSaleBuy2 with argument 32 and log code 132. Only these
        /// arguments, the Header, the title and the log code differ from the previous handler.
        /// </summary>
        private void RMIReportReturnsaleNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportReturnsaleNote";
            TitleForm =
                Lang.ChangLanguage("Main.OfficesReportsSalesReturns",
                    "گزارشات دفاتر - دفتر برگشت از فروش");
            var uc = new Report.SQLReport.Controls.UcReportSaleBuy2(32);
            uc.frmPass = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(132, 0, null, null, null, null, null);
        }
        /// <summary>
        /// UcReportAllCashPay is opened by three handlers in this file, with arguments 0, 3 and 4.
        /// This one passes 0 and sets no frmPass.
        /// </summary>
        private void RMIReportCashNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportCashNote";
            TitleForm = Lang.ChangLanguage("Main.OfficesFundReports","گزارشات دفاتر - دفتر صندوق");
            // Argument 0 is used only here. The cash handlers named for receipts and payments pass
            // 3 and 4.
            var uc = new Report.SQLReport.Controls.UcReportAllCashPay(0);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(129, 0, null, null, null, null, null);
        }
        /// <summary>
        /// UcReportAllPay is shared by this handler and the next one. The handler named for
        /// receipts passes 3 and the one named for payments passes 4, the same pairing used for
        /// UcReportAllCashPay.
        /// </summary>
        private void RMIReportSayerAllReceiveeNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerAllReceiveeNote";

            TitleForm =
                Lang.ChangLanguage("Main.OfficesAndOtherOfficesReceivedReports",
                    "گزارشات دفاتر - دفاتر کل دریافتی");
            // Built with 3 and opened without a window reference.
            var uc = new Report.SQLReport.Controls.UcReportAllPay(3);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(133, 0, null, null, null, null, null);
        }
        private void RMIReportSayerAllPayNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerAllPayNote";

            TitleForm =
                Lang.ChangLanguage("Main.OfficesAndOtherOfficesOfPaymentsReports","گزارشات دفاتر - دفاتر کل پرداختی");
            // Built with 4. Apart from Header, title and log code 134, this is the only difference
            // from the receipts handler above.
            var uc = new Report.SQLReport.Controls.UcReportAllPay(4);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(134, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens UcReportAllCashPay with 3, mirroring the UcReportAllPay receipts handler but on
        /// the cash control.
        /// </summary>
        private void RMIReportSayerAllCashReceiveNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerAllCashReceiveNote";

            TitleForm =
                Lang.ChangLanguage("Main.BoxOfficeReceivedReportsOtherOffices",
                    "گزارشات دفاتر - دفاتر دریافتی صندوق");
            var uc = new Report.SQLReport.Controls.UcReportAllCashPay(3);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(135, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Bank statement report: UcReportBankRemain takes no arguments, and nothing else is passed
        /// to it before it opens.
        /// </summary>
        private void RRBReportBankBankSoratVaziat_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportBankBankSoratVaziat";

            TitleForm =
                Lang.ChangLanguage("Main.BankAccountsBankStatement","گزارشات بانک - صورت وضعیت بانکها");

            var uc = new Report.SQLReport.Controls.Bank.UcReportBankRemain();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(441, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens UcReportAllCashPay with 4, the payments counterpart of the handler that passes 3.
        /// </summary>
        private void RMIReportSayerAllCashPayNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerAllCashPayNote";

            TitleForm =
                Lang.ChangLanguage("Main.OfficesAndOtherFundReports","گزارشات دفاتر - پرداختی صندوق");
            var uc = new Report.SQLReport.Controls.UcReportAllCashPay(4);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(136, 0, null, null, null, null, null);
        }
        /// <summary>
        /// UcReportDiscount is shared by three handlers, with arguments 1, 7 and 10. Only that
        /// argument, Header, title and log code change between them.
        /// </summary>
        private void RMIReportSayerAllDiscountNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerAllDiscountNote";

            TitleForm =
                Lang.ChangLanguage("Main.ReportsFromOtherOfficesDiscounts",
                    "گزارشات دفاتر - تخفیفات");
            // Argument 1 is used by the general discounts entry.
            var uc = new Report.SQLReport.Controls.UcReportDiscount(1);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(137, 0, null, null, null, null, null);
        }
        private void RMIReportSayerAllDiscountReceivNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerAllDiscountReceivNote";

            TitleForm =
                Lang.ChangLanguage("Main.ReportsFromOtherAgenciesGetDiscounts",
                    "گزارشات دفاتر - تخفیفات دریافتی");
            // Argument 7 is used by the handler named for received discounts.
            var uc = new Report.SQLReport.Controls.UcReportDiscount(7);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(138, 0, null, null, null, null, null);
        }
        private void RMIReportSayerAllDiscountPayNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerAllDiscountPayNote";

            TitleForm =
                Lang.ChangLanguage("Main.ReportsFromOtherOfficesDiscountedPay",
                    "گزارشات دفاتر - تخفیفات پرداختی");
            // Argument 10 is used by the handler named for paid discounts.
            var uc = new Report.SQLReport.Controls.UcReportDiscount(10);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(139, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens UcReportDocument with no arguments and no window reference.
        /// </summary>
        private void RMIReportSayerDocumentNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerDocumentNote";

            TitleForm =
                Lang.ChangLanguage("Main.OtherReportsNotaryOffices",
                    "گزارشات دفاتر - دفتر اسناد");
            var uc = new Report.SQLReport.Controls.UcReportDocument();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(140, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens UcReportAllDocument with no arguments.
        /// </summary>
        private void RMIReportSayerAllDocumentsNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportSayerAllDocumentsNote";

            TitleForm =
                Lang.ChangLanguage("OfficesAndOtherLedgerReports", "گزارشات دفاتر - دفتر کل");
            var uc = new Report.SQLReport.Controls.UcReportAllDocument();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(141, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Calls OpenNewUc before building UcReportShowJournalDocument, in the same order as the
        /// other OpenNewUc handlers: the title and Header are set first, then OpenNewUc, then the
        /// control.
        /// </summary>
        private void RRBReportShowJurnalDoc_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportShowJurnalDoc";
            TitleForm =
                Lang.ChangLanguage("Main.ViewDocumentReportsTheNewspaperOffices",
                    "گزارشات دفاتر - نمایش سند روزنامه");

            OpenNewUc();
            var uc = new Report.SQLReport.Controls.UcReportShowJournalDocument();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(403, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Lists permanent documents through UcReportAllPermanentsList, after OpenNewUc has run.
        /// </summary>
        private void RadRibbonDropDownButtonShowPermanents_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ShowAllPermanentDocuments";

            TitleForm =
                Lang.ChangLanguage("General.ShowAllPermanentDocuments",
                    " گزارشات دفاتر - نمایش اسناد قطعی شده");

            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Jurnals.UcReportAllPermanentsList();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(587, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens UcReportDocumentType after OpenNewUc. The Header string here differs from the
        /// handler name.
        /// </summary>
        private void RadRibbonDropDownButtonDocumentType_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ChangeDocumentType";

            TitleForm =
                Lang.ChangLanguage("General.AccountDocumentStatus","گزارشات دفاتر - وضعیت اسناد حسابداری");

            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Jurnals.UcReportDocumentType();
            openWindowModel(uc);

          new DataBase.ClassSettings().SaveLog(749, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Cheque view. Header is assigned after TitleForm here, but both are in place before
        /// OpenNewUc and openWindowModel run.
        /// </summary>
        private void RRBShowCheckPerformance_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            TitleForm =
                Lang.ChangLanguage("General.ChequePreview", " گزارشات اسناد - مشاهده چک");

            Header = "ReportShowCheckPerformance";
            OpenNewUc();
            // UcReportShowChequeOp takes no arguments and is opened without a window reference.
            var uc = new Report.SQLReport.Controls.Document.UcReportShowChequeOp();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(761, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Storage entry and exit slips: UcReportStorage gets this window through frmPass before it
        /// opens.
        /// </summary>
        private void RMIReportStorageHavaleList_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportStorageHavaleList";
            TitleForm =
                Lang.ChangLanguage("Main.StorageReportsTabOfEntryExitGoods",
                    "گزارشات انبارداری - برگه های ورود و خروج کالا");
            var uc = new Report.SQLReport.Controls.Storage.UcReportStorage();
            uc.frmPass = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(143, 0, null, null, null, null, null);

        }
        /// <summary>
        /// Opens UcReportDetailStorage without frmPass.
        /// </summary>
        private void RMIReportStorageHavaleDetail_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportStorageHavaleDetail";
            TitleForm =
                Lang.ChangLanguage("Main.StorageReportsFineEntryExitGoods",
                    "گزارشات انبارداری - ریز ورود و خروج کالا");
            var uc = new Report.SQLReport.Controls.Storage.UcReportDetailStorage();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(144, 0, null, null, null, null, null);
        }
        /// <summary>
        /// UcReportEditHavale, UcReportEditBank and UcReportSearchEdit in this and the next two
        /// handlers are each given frmPass before they open.
        /// </summary>
        private void RMIReportEditsEnterExit_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportEditsEnterExit";
            TitleForm =
                Lang.ChangLanguage("Main.StorageRevisedReport",
                    "گزارشات اصلاحات - جا به جایی کالا");

            var uc = new Report.SQLReport.Controls.Daftar.UcReportEditHavale();
            uc.frmPass = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(150, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Bank-operation edits report, logged under 148.
        /// </summary>
        private void RMIReportEditsBankOperation_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportEditsBankOperation";
            TitleForm = Lang.ChangLanguage("Main.BankingReformReport","گزارشات اصلاحات - عملیات بانکی");
            var uc = new Report.SQLReport.Controls.Daftar.UcReportEditBank();
            uc.frmPass = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(148, 0, null, null, null, null, null);

        }
        /// <summary>
        /// Ledger of edits: opens UcReportSearchEdit with frmPass set and logs 145.
        /// </summary>
        private void RMIReportEditsAllEditNote_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportEditsAllEditNote";
            TitleForm =
                Lang.ChangLanguage("Main.ReformOfTheReformLedgerReports", "گزارشات اصلاحات - دفتر کل اصلاحات");
            var uc = new Report.SQLReport.Controls.Daftar.UcReportSearchEdit();
            uc.frmPass = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(145, 0, null, null, null, null, null);

        }
        /// <summary>
        /// UcReportSearchCardex is shared by four handlers, each passing false, false and a
        /// different first argument: 5 here, and 3, 2 and 1 in the later cardex handlers. These
        /// controls take the window through frmPassShow rather than frmPass.
        /// </summary>
        private void RMIReportCardindexDetailAllOperation_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportCardindexDetailAllOperation";

            TitleForm =
                Lang.ChangLanguage("Main.ReportsAreIllegibleFinePerformances",
                    "گزارشات کاردکس - ریز عملکردها");
            // First argument 5. This handler does not call OpenNewUc, unlike the other three
            // cardex handlers.
            var uc = new Report.SQLReport.Controls.Kardex.UcReportSearchCardex(5, false, false);
            uc.frmPassShow = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(119, 0, null, null, null, null, null);
        }
        /// <summary>
        /// UcReportSearchCurrencyCardex is built with 6 and gets the window through frmPassShow, as
        /// the cardex controls do.
        /// </summary>
        private void RRBCurrencyCustomerCardex_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "CurrencyCustomerCardex";
            TitleForm =
                Lang.ChangLanguage("General.CurrencyCustomerCardex", "گزارشات - صورتحساب اشخاص ارزی");
            var uc =
                new Report.SQLReport.Controls.Kardex.UcReportSearchCurrencyCardex(6);
            uc.frmPassShow = this;
            openWindowModel(uc);
        }
        /// <summary>
        /// Shares UcReportSearchPishFactor with the definite-order handler. Both pass 46 first and
        /// false last, and only the middle argument differs (7 here, 8 there). A failure inside the
        /// try block goes to ClassExceptions.exeption, and log 117 is then skipped.
        /// </summary>
        private void RadRibbonButtonConfirmOrder_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;

                Header = "ConfirmOrderFactor";

                TitleForm = Lang.ChangLanguage("Main.ConfirmOrder", "تایید سفارش");

                // Middle argument 7 is the only constructor difference from the definite-order
                // handler.
                var uc = new Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor(46, 7, false);
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(117, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same structure as the confirm-order handler, with middle argument 8 and log code 118.
        /// </summary>
        private void RadRibbonButtonDefiniteOrder_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Collapsed;

                Header = "DefiniteOrderFactor";

                TitleForm = Lang.ChangLanguage("General.DefiniteOrders", "قطعی کردن سفارش");

                var uc = new Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor(46, 8, false);
                uc.frmPass = this;
                openWindowModel(uc);
                new DataBase.ClassSettings().SaveLog(118, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Bank-operation cardex: OpenNewUc runs first, then UcReportSearchCardex with 3, false,
        /// false.
        /// </summary>
        private void RMIReportCardindexBankOperation_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportCardindexBankOperation";

            TitleForm =
                Lang.ChangLanguage("Main.IllegibleReportsOfBankingOperations",
                    "گزارشات کاردکس - عملیات بانکی");
            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Kardex.UcReportSearchCardex(3, false, false);
            uc.frmPassShow = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(142, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Receive-and-pay cardex: UcReportSearchCardex with first argument 2, logged under 68.
        /// </summary>
        private void RMIReportCardindexReceivePayment_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportCardindexReceivePayment";
            TitleForm =
                Lang.ChangLanguage("Main.PaymentsAreIllegibleReports", "گزارشات کاردکس - دریافت و پرداخت");
            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Kardex.UcReportSearchCardex(2, false, false);
            uc.frmPassShow = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(68, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Buy-and-sell cardex: UcReportSearchCardex with first argument 1, logged under 67.
        /// </summary>
        private void RMIReportCardindexSellBuy_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportCardindexSellBuy";

            TitleForm =
                Lang.ChangLanguage("Main.IllegibleReportsDealing", "گزارشات کاردکس - خرید و فروش");
            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Kardex.UcReportSearchCardex(1, false, false);
            uc.frmPassShow = this;
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(67, 0, null, null, null, null, null);
        }
        private void RRBReportDocumenDocument_Click_2(object sender, RoutedEventArgs e)
        {
            // Returns before changing any state when RadRibbonButtonDocument2 is disabled or not
            // visible, so the report opens only when that ribbon button is both enabled and shown.
            // IsVisible is also false when an ancestor element is hidden or collapsed.
            if(!RadRibbonButtonDocument2.IsEnabled || !RadRibbonButtonDocument2.IsVisible) return;

            btnfileHelp.Visibility = Visibility.Collapsed;
            Header = "ReportDocumenDocument";
            TitleForm =
                Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد ");
            var uc = new Report.SQLReport.Controls.Document.UcReportDocumentCheck(false, 0, true, 0);
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(151, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens ucSearchEditReport from DefinitionsWindows rather than a Report.SQLReport control.
        /// It uses the same Header value and SaveLog code 145 as RMIReportEditsAllEditNote, so code
        /// that reads either value sees the two entries alike.
        /// </summary>
        private void RadRibbonDropDownReportEdit_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportEditsAllEditNote";

            TitleForm = Lang.ChangLanguage(" Main.ReformOfTheReformLedgerReports", "گزارشات اصلاحات دفتر کل اصلاحات");

            // Constructed with no arguments and no window reference.
            var uc = new DefinitionsWindows.fld_Reports.fld_EditReport.ucSearchEditReport();
            openWindowModel(uc);
            new DataBase.ClassSettings().SaveLog(145, 0, null, null, null, null, null);

        }
        /// <summary>
        /// This handler builds no control itself. After OpenNewUc, it hands the work to
        /// Call_SearchFactor, so the screen is opened there rather than through openWindowModel.
        /// </summary>
        private void RRBReportOpNoteShowDocumnet_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Collapsed;

            Header = "ReportOpNoteShowDocumnet";

            TitleForm =
                Lang.ChangLanguage("Main.FindTheOfficeOperations", "گزارشات دفتر عملیات مشاهده عملیات");

            OpenNewUc();
            // dkpCenter and 1 are passed as they stand. Call_SearchFactor is responsible for
            // placing the search view, and SaveLog runs after it returns.
            Call_SearchFactor(dkpCenter, 1);
            new DataBase.ClassSettings().SaveLog(71, 0, null, null, null, null, null);
        }

        #endregion //Reports

        #endregion //Menus
    }
}
