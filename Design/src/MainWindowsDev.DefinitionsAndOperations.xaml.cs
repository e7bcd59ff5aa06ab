/*
 * Ribbon and menu click handlers for the main window that open definition, editing, banking,
 * warehouse, kardex, visitor and operations-report screens. Most handlers follow the same order:
 * set the help button's visibility, set Header, set TitleForm from Lang.ChangLanguage (given a key
 * and a literal text), build a user control, hand it to openWindowModel, and call
 * ClassSettings().SaveLog with a number. Some handlers also call OpenNewUc before building the
 * control. The group handlers instead load data, clear dkpCenter and show a separate window. All
 * handlers share the window's Header, TitleForm, btnfileHelp and dkpCenter state, so whichever
 * handler runs last decides what they hold.
 */
using System.Linq;
using System.Windows;
using AccountingDataContext;
using Design.DefinitionsWindows;
using Design.DefinitionsWindows.fld_Definitions;
using Design.DefinitionsWindows.fld_Definitions.fld_Bank;
using Design.DefinitionsWindows.fld_Definitions.fld_Groups;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Edits.fld_Operation;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;
using Design.DefinitionsWindows.fld_Reports.fld_Store;
using Design.DefinitionsWindows.fld_Users.fld_Edit;
using System.Windows.Controls;
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_Definitions.fld_Units;
using Microsoft.AspNet.SignalR.Client;
using Report.SQLReport.Controls.Bank;
using Report.SQLReport.Controls.Jurnals;
using Report.SQLReport.Controls.Kardex;
using Report.SQLReport.Controls.ShowOperation;
using Report.SQLReport.Controls.Visitor;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;


namespace Design
{
	/// <summary>
	/// Interaction logic for MainWindowsDev.xaml
	/// </summary>
	public partial class MainWindowsDev
	{
        #region đ Open windows & uc

        /// <summary>
        /// Opens the user search control to edit which codes each user may access. No OpenNewUc
        /// call comes first here; the control goes straight to openWindowModel.
        /// </summary>
        private void RRBUsersUsersLimitationToCodeEdit_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "UsersUsersLimitationToCodeEdit";
            // The string from Lang.ChangLanguage becomes the window title; it is set before the
            // control is created, so the title is already in place when openWindowModel runs.
            TitleForm = Lang.ChangLanguage("Main.EditUsersLimitAccessToTheCode", "کاربران - ویرایش محدودیت دسترسی کاربران به کدها"); ;
            var ucSearchU = new ucSearchUsers(true);
            openWindowModel(ucSearchU);
            new ClassSettings().SaveLog(448);
        }
        /// <summary>
        /// Opens the banking operation control. It receives dkpCenter and the value 1, and
        /// OpenNewUc runs before it is built.
        /// </summary>
        private void RRBRegOpBankingOperations_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegOpBankingOperations";
            TitleForm = Lang.ChangLanguage("Main.RegisterOnlineBanking", " عملیات بانکی");
            OpenNewUc();
            var banking = new ucBankOperation(dkpCenter, 1);
            openWindowModel(banking);
            new ClassSettings().SaveLog(108);
        }
        /// <summary>
        /// Opens the shared check-into-account control, built with the value 23. No OpenNewUc call
        /// is made before openWindowModel.
        /// </summary>
        private void RRBRegOpCheckIntoAccount_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegOpCheckIntoAccount";
            TitleForm =  Lang.ChangLanguage("Main.ChequeRecord", "ثبت عملیات چک به حساب");
            var checkIntoAccount = new ucShareCheckIntoAccount(23);
            openWindowModel(checkIntoAccount);
            new ClassSettings().SaveLog(107);
        }
        /// <summary>
        /// Opens a new accounting document entry screen using the control's parameterless
        /// constructor. Call_AccountDoc builds the same control type with a target panel.
        /// </summary>
        private void RRBRegOpAccountingDocument_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegOpAccountingDocument";
            TitleForm = Lang.ChangLanguage("Main.RecordAccountingDocument", " ثبت سند حسابداری");
            OpenNewUc();
            var accountingDoc = new ucRegistrationAccountingRecords();
            openWindowModel(accountingDoc);
            new ClassSettings().SaveLog(21);
        }
        /// <summary>
        /// Static, so other code can put the accounting document screen into any DockPanel without
        /// a MainWindowsDev instance. The control is built before the panel is cleared, so if its
        /// constructor throws, the panel keeps its old content.
        /// </summary>
        public static void Call_AccountDoc(DockPanel dkp)
		{
            var accountingDoc = new ucRegistrationAccountingRecords(dkp);
            // Clearing first leaves the panel with exactly one child, the new control, rather than
            // stacking it on top of earlier screens.
            dkp.Children.Clear();
			dkp.Children.Add(accountingDoc);
		}
        /// <summary>
        /// Opens the accounting document editing screen. loadAccountingDocumentConfirm is called
        /// with null, true and false, and its result is passed directly to openWindowModel as the
        /// content to show.
        /// </summary>
        private void RRBEditOpAccountingDocument_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditOpAccountingDocument";
            // The localisation key is the same one used by the registration handler above; only
            // the literal text differs.
            TitleForm = Lang.ChangLanguage("Main.RecordAccountingDocument", "ویرایش عملیات سند حسابداری");
            OpenNewUc();
            openWindowModel(loadAccountingDocumentConfirm(null, true, false));
            new ClassSettings().SaveLog(46);
		}
        /// <summary>
        /// Static counterpart of Call_AccountDoc for the edit screen. It builds
        /// ucEditAccountingDocument with the panel, then replaces everything in that panel with it.
        /// </summary>
        public static void Call_EditAccountDocument(DockPanel dkp)
		{
			var accountingDoc = new ucEditAccountingDocument(dkp);
            dkp.Children.Clear();
			dkp.Children.Add(accountingDoc);
		}
        /// <summary>
        /// Opens the visitor definition control, built with false.
        /// </summary>
        private void RMIDefinationVisitorVisitorDefination_Click(object sender, RoutedEventArgs e)
        {
            // Returns before any state is changed if the new-visitor menu item is disabled or not
            // visible. In that case Header, TitleForm and the help button stay as they were, and
            // no log is written.
            if (RadMenuItemNewVisitor.IsEnabled == false || RadMenuItemNewVisitor.IsVisible == false) return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationVisitorVisitorDefination";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsDefinitionVisitorsVisitor" , " تعریف ویزیتور ");
            var visitorDefination = new ucVisitorDefinition(false);
            openWindowModel(visitorDefination);
            new ClassSettings().SaveLog(154);
        }

        /// <summary>
        /// Opens visitor editing. The control is given dkpCenter, and no OpenNewUc call precedes
        /// it.
        /// </summary>
        private void RMIDefinationVisitorEditVisitor_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationVisitorEditVisitor";
            TitleForm = Lang.ChangLanguage("Main.UpdatedDefinitionsVisitorsVisitor", " ویرایش ویزیتور");
            var visitorEdit = new ucEditVisitor(dkpCenter);
            openWindowModel(visitorEdit);
            new ClassSettings().SaveLog(155);
        }

        /// <summary>
        /// Opens warehouse definition. OpenNewUc runs first, then the control is built with
        /// dkpCenter.
        /// </summary>
        private void RMIDefinationStorageDefination_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationStorageDefination";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsDefineWarehouseWarehouse", " تعریف انبار");
            OpenNewUc();
            var storageDefinition = new ucStorageDefinition(dkpCenter);
            openWindowModel(storageDefinition);
            new ClassSettings().SaveLog(397);
        }
        /// <summary>
        /// Opens warehouse editing, with the same sequence as the definition handler above but a
        /// different control and log number.
        /// </summary>
        private void RMIDefinationStorageEditStorage_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationStorageEditStorage";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsWarehouseWarehouseEdition", " ویرایش انبار");
            OpenNewUc();
            var storageEdit = new ucStorageEdit(dkpCenter);
            openWindowModel(storageEdit);
            new ClassSettings().SaveLog(398);
        }

        /// <summary>
        /// Opens bank editing with dkpCenter, without an OpenNewUc call.
        /// </summary>
        private void RMIDefinationBankEditBank_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationBankEditBank";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsEditBankBank", " ویرایش بانک");
            var bankEdit = new ucBankEdit(dkpCenter);
            openWindowModel(bankEdit);
            new ClassSettings().SaveLog(159);
        }
        /// <summary>
        /// Opens cash box definition. The ucCash control gets dkpCenter and two false flags, the
        /// same argument pattern ucBankDefinition receives below.
        /// </summary>
        private void RRBDefinationCashDifination_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationCashDifination";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsFundFundDefinition", "تعریف صندوق");
            var cashDefinition = new ucCash(dkpCenter, false, false);
            openWindowModel(cashDefinition);
            new ClassSettings().SaveLog(160);
        }

        /// <summary>
        /// Opens visitor group definitions. The control takes no panel argument.
        /// </summary>
        private void RRBDefinationGroupVisitorGroup_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationGroupVisitorGroup";
            TitleForm =  Lang.ChangLanguage("Main.DefinitionsOfVisitor", "تعاریف گروه ویزیتور");
            OpenNewUc();
            var visitorGroup = new ucvvisitorGroup();
            openWindowModel(visitorGroup);
            new ClassSettings().SaveLog(162);
        }
        
        /// <summary>
        /// Loads the account groups first and passes that list into a separate winAddAccountGroup
        /// window, rather than putting a control into dkpCenter.
        /// </summary>
        private void RadRibbonButtonAccountGroup_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RadRibbonButtonAccountGroup";
            TitleForm =  Lang.ChangLanguage("General.AccountGroup", "گروه حساب");
            // The data is read before OpenNewUc and before the window exists, so the window starts
            // with the list as it was at this moment.
            var accountGroup = LoadOperation.Fill_Account_Group();
            OpenNewUc();
            var frmInsert = new winAddAccountGroup(accountGroup);
            // dkpCenter is emptied while the group window is shown on its own, so nothing else is
            // left in the center area behind it.
            dkpCenter.Children.Clear();
            // Show is non-modal and returns at once, so SaveLog below runs while the window is
            // still open.
            frmInsert.Show();
            new ClassSettings().SaveLog(163
                );
        }
        /// <summary>
        /// Same flow as the account group handler, for account types. Here TitleForm is assigned
        /// before Header; that order has no effect because both are plain assignments.
        /// </summary>
        private void RadRibbonButtonAccountType_Click_1(object sender, RoutedEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Visible;
            TitleForm =  Lang.ChangLanguage("General.AccountType", "نوع حساب");
            Header = "RadRibbonButtonAccountType";
            var accountType = LoadOperation.Fill_Account_Type();
            OpenNewUc();
            var frmInsert = new winAddAccountType(accountType);
            dkpCenter.Children.Clear();
            frmInsert.Show();
            new ClassSettings().SaveLog(164);

        }

        /// <summary>
        /// Same flow for customer groups. The Header value here starts with a space, unlike the
        /// other handlers.
        /// </summary>
        private void RadRibbonButtonCustomerGroup_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = " RadRibbonButtonCustomerGroup";
            TitleForm =  Lang.ChangLanguage("General.CustomerGroup", "گروه مشتری");
            var customerGroup = LoadOperation.Fill_Customer_Group();
            OpenNewUc();
            var frmInsert = new winAddCustomerGroup(customerGroup);
            dkpCenter.Children.Clear();
            frmInsert.Show();
            new ClassSettings().SaveLog(165);
        }

        /// <summary>
        /// Opens the currency unit window. It sets no Header, TitleForm or help button state, so
        /// those keep whatever the previous handler left.
        /// </summary>
        private void RadRibbonButtonfMonetaryUnit_Click_1(object sender, RoutedEventArgs e)
        {
            
            OpenNewUc();
            // Keeps only units whose recycle flag is null or false. For example, units flagged
            // null, false and true give a list with the first two only.
            var monetaryUnit = reposit.GetCurrencyUnit().Where(c => c.CurrencyUnit_Receyle == null || c.CurrencyUnit_Receyle == false).ToList();
            var frmInsert = new winAddCurrencyUnit(monetaryUnit);
            // ShowDialog is modal and blocks until the window closes, so the log entry is written
            // only after the user is done, unlike the Show calls above.
            frmInsert.ShowDialog();
            new ClassSettings().SaveLog(166);
        }

        /// <summary>
        /// Opens the fluctuation price control inside dkpCenter through openWindowModel.
        /// </summary>
        private void RadRibbonButtonFluctuation_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "Fluctuationt";
            TitleForm =  Lang.ChangLanguage("General.Fluctuationt", "قیمت ارز");
            var fluctuation = new ucFluctuationCommodityPrice(dkpCenter);
            openWindowModel(fluctuation);
            new ClassSettings().SaveLog(168);
        }


        #endregion

        #region đ EditBankingRegisteration

        /// <summary>
        /// Opens banking operation editing. loadBankOperationConfirm receives 0, null, true, false,
        /// 0, 0, and its return value becomes the shown content.
        /// </summary>
        private void RRBEditBankingOperation_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditBankingOperation";
            TitleForm =  Lang.ChangLanguage("Main.EditBanking", "ویرایش عملیات بانکی");
            openWindowModel(loadBankOperationConfirm(0, null, true, false, 0, 0));
            new ClassSettings().SaveLog(113);
        }
        #endregion

        #region بانک
        
        /// <summary>
        /// Opens bank definition with dkpCenter and two false flags.
        /// </summary>
        private void RRBDefinationBankDefination_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationBankDefination";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsDefinitionBankBank", "تعاریف بانک تعریف بانک");
            var bankDefinition = new ucBankDefinition(dkpCenter, false, false);
            openWindowModel(bankDefinition);
            new ClassSettings().SaveLog(158);
        }
        
        /// <summary>
        /// Opens the warehouse draft report using a parameterless control. OpenNewUc runs before
        /// it.
        /// </summary>
        private void RRBStorageReportShowHavaleAll_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageReportShowHavaleAll";
            TitleForm =  Lang.ChangLanguage("Main.StorageDraftReport", "گزارشات انبارداری - مشاهده حواله");
            OpenNewUc();
            var ucReportEnterExitAllStore = new UcReportEnterExitProductStore();
            openWindowModel(ucReportEnterExitAllStore);
            new ClassSettings().SaveLog(184);
        }
        /// <summary>
        /// Opens the bank operations report built with 2 and false.
        /// </summary>
        private void RRBReportBankBankOperation_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportBankBankOperation";
            TitleForm =  Lang.ChangLanguage("Main.BankStateBank", "گزارشات بانک - امور بانک");
            OpenNewUc();
            // The object initializer assigns frmPass after the constructor finishes, so the
            // constructor cannot use it; only later code in the control sees the reference back to
            // this window.
            var ucReportOpBank = new UcReportBankOperation(2, false) {frmPass = this};
            openWindowModel(ucReportOpBank);
            new ClassSettings().SaveLog(142);
        }

        
        #endregion

        #region انبارداری

        /// <summary>
        /// Opens the warehouse report of entries and exits split by product and date.
        /// </summary>
        private void RMIStorageReportEnterExitSaprateProductAndDate_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageReportEnterExitSaprateProductAndDate";
            TitleForm =  Lang.ChangLanguage("Main.StorageReportsSeparateFineEntryExitGoodsHistory", "گزارشات انبارداری - ریز ورورد و خروج به تفکیک کالا و تاریخ");
            OpenNewUc();
            var ucgroupByDateEnterExitProductStore = new UcReportEnterExitGroupDateProductStore();
            openWindowModel(ucgroupByDateEnterExitProductStore);
            new ClassSettings().SaveLog(186);
        }
        #endregion

        #region گزارشات کاردکس
        /// <summary>
        /// کلیه عملکردها
        /// </summary>
        private void ReportCardindexAllOpretion_Click_2(object sender, RoutedEventArgs e)
        {
            // Report handlers hide the help button, while the definition handlers above show it.
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportCardindexAllOpretion";
            TitleForm =  Lang.ChangLanguage("Main.AllReportsAreIllegibleFunctions", "گزارشات کاردکس - کلیه عملکردها");
            OpenNewUc();
            // Kardex search control built with 4 and false. frmPassShow is set after construction
            // through the initializer.
            var ucMasterdetailcardex = new UcReportSearchCardex(4, false) {frmPassShow = this};
            openWindowModel(ucMasterdetailcardex);
            new ClassSettings().SaveLog(66);
        }
        /// <summary>
        /// Kardex report using the same first argument, 4, as the previous handler, plus true and a
        /// third argument, true.
        /// </summary>
        private void ReportCardindexAllOpretionWithRemainMonthly_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "RadMenuItemAllOperationsWithRemainMonthly2";
            TitleForm =  Lang.ChangLanguage("Main.AllOperationsWithRemainMonthly" , "گزارشات کاردکس - کلیه عملکردها با مانده ماهیانه");
            OpenNewUc();
            // The three-argument constructor is used only here among the kardex handlers.
            var ucMasterdetailcardex = new UcReportSearchCardex(4, true, true) { frmPassShow = this };
            openWindowModel(ucMasterdetailcardex);
        }
        /// <summary>
        /// کلیه عملکردها2
        /// </summary>
        private void ReportCardindexAllOpretion2_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportCardindexAllOpretion";
            TitleForm =  Lang.ChangLanguage("Main.AllReportsAreIllegibleFunctions", "گزارشات کاردکس - کلیه عملکردها2");
            OpenNewUc();
            var ucMasterdetailcardex = new UcReportSearchCardex(6, true){ frmPassShow = this };
            openWindowModel(ucMasterdetailcardex);
            new ClassSettings().SaveLog(725);
        }
        /// <summary>
        /// خلاصه شده با جزئیات
        /// </summary>
        private void RMIReportMasterDetailCardex_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportMasterDetailCardex";
            TitleForm =  Lang.ChangLanguage("Main.AllReportMasterDetailCardex", "گزارشات کاردکس - خلاصه شده با جزئیات");
            OpenNewUc();
            // Kardex report built with 7 and false, wired back to this window through frmPassShow.
            var ucMasterdetailcardex = new UcReportSearchCardex(7, false) { frmPassShow = this };
            openWindowModel(ucMasterdetailcardex);
            new ClassSettings().SaveLog(724);
        }
        #endregion گزارشات کاردکس

        #region VisitorReport
        /// <summary>
        /// Visitor product-by-product sales report. It neither calls OpenNewUc nor passes this
        /// window to the control.
        /// </summary>
        private void RMIReportVisitorProductByProductNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportVisitorProductByProductNote";
            TitleForm =  Lang.ChangLanguage("Main.VisitorBureauReportsSalesGoods", "گزارشات امور ویزیتور دفتر فروش کالا به کالا");
            var ucReportSellVisitorProductByProductNote = new UcReportSellVisitorProductByProduct();
            openWindowModel(ucReportSellVisitorProductByProductNote);
            new ClassSettings().SaveLog(440);
        }
        /// <summary>
        /// Visitor customer-by-customer sales report, with the same sequence as the product report.
        /// </summary>
        private void RMIReportVisitorCustomerByCustomerNote_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportVisitorCustomerByCustomerNote";
            TitleForm =  Lang.ChangLanguage("Main.SalesOfficePersonTheVisitorReports", "گزارشات امور ویزیتور دفتر فروش شخص به شخص");
            var ucReportSellVisitorCustomerByCustomerNote = new UcReportSellVisitorCustomerByCustomer();
            openWindowModel(ucReportSellVisitorCustomerByCustomerNote);
            new ClassSettings().SaveLog(439);
        }

            /// <summary>
            /// Visitor invoice-by-invoice sales report. Unlike the other two visitor reports, it
            /// gives the control a frmPass reference to this window.
            /// </summary>
            private void RMIReportVisitorFactorByFactor_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportVisitorFactorByFactorNote";
            TitleForm =  Lang.ChangLanguage("Main.TheVisitorBureauReportsSalesToInvoice", "گزارشات امور ویزیتور دفتر فروش فاکتور به فاکتور");
            var ucReportSellVisitorFactorByFactorNote = new UcReportSellVisitorFactorByFactor() { frmPass = this };
            openWindowModel(ucReportSellVisitorFactorByFactorNote);
            new ClassSettings().SaveLog(438);
        }

        #endregion VisitorReport

        #region OPRreport

        /// <summary>
        /// Accounting document search report built with true and linked back through frmPass.
        /// </summary>
        private void RMIReportOpNoteShowAccountDoc_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportOpNoteShowAccountDoc";
            TitleForm =  Lang.ChangLanguage("Main.OperationsOfficeAccountingDocuments", "گزارشات دفتر عملیات - مشاهده اسناد حسابداری");
            var ucReportSearchAccountDoc = new UcReportSearchAccountDoc(true) { frmPass = this };
            openWindowModel(ucReportSearchAccountDoc);
            new ClassSettings().SaveLog(76);
        }
        /// <summary>
        /// Shows the general received and paid ledger control. It reuses the Header, localisation
        /// key and log number 76 of the handler above, and only the literal title text and the
        /// control differ.
        /// </summary>
        private void RMIReportOpNoteShowAccountDoc_Click_22222(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportOpNoteShowAccountDoc";
            TitleForm = Lang.ChangLanguage("Main.OperationsOfficeAccountingDocuments", "گزارشات دفتر عملیات - دفتر کل دریافتی و پرداختی");
            var ucReportSearchAccountDoc = new ucAllReceivePayment() { frmPass = this };
            openWindowModel(ucReportSearchAccountDoc);
            new ClassSettings().SaveLog(76);
        }
        /// <summary>
        /// Receive and payment report. OpenNewUc runs before the control is created with a frmPass
        /// link.
        /// </summary>
        private void RMIReportOpNoteShowRecivePay_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportOpNoteShowRecivePay";
            TitleForm =  Lang.ChangLanguage("Main.VisitTheOfficeOfPayments", "گزارشات دفتر عملیات - مشاهده دریافت و پرداخت");
            OpenNewUc();
            var ucReportSearchAccountDoc = new UcReportSearchRecivePayment2() { frmPass = this };
            openWindowModel(ucReportSearchAccountDoc);
            new ClassSettings().SaveLog(75);
        }
        /// <summary>
        /// Pro-forma invoice search report, built with 33, 6 and true and linked back through
        /// frmPass.
        /// </summary>
        private void RMIReportOpNoteShowPishFactor_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Hidden;
            Header = "ReportOpNoteShowPishFactor";
            TitleForm =  Lang.ChangLanguage("Main.ViewInvoicesOfficeOperations", "گزارشات دفتر عملیات - مشاهده پیش فاکتور");
            OpenNewUc();
            var ucReportSearchAccountDoc = new UcReportSearchPishFactor(33, 6, true) { frmPass = this };
            openWindowModel(ucReportSearchAccountDoc);
            new ClassSettings().SaveLog(77);
        }

        #endregion OPRreport
	}
}
