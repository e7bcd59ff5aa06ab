/*
 * Click handlers of the main window's partial class that open report, definition, production and
 * distribution screens. Almost every handler runs the same steps in the same order: set the help
 * button's visibility, set Header to a fixed key, set TitleForm from Lang.ChangLanguage with a
 * resource key and a Persian fallback, build a user control, pass it to openWindowModel, then
 * record the action through ClassSettings.SaveLog with a literal numeric code. Some handlers call
 * OpenNewUc before the control is built. Some set the control's frmPass to this window so the
 * control holds a reference back to it. Apart from these screen openers, one handler hides ribbon
 * tabs for the distribution menu, and another locks or unlocks the settings groups behind a
 * password prompt when the settings tab is selected.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using AccountingDataContext;
using DataBase;
using Design.DefinitionsWindows.fld_OperationRegister;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_Produce.fld_OrderProduce;
using Design.DefinitionsWindows.fld_Produce.fld_ReportProduce;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using Report;
using Report.SQLReport.Controls;
using Report.SQLReport.Controls.Document;
using Report.SQLReport.Controls.fld_Serial;
using Report.SQLReport.Controls.List;
using Report.SQLReport.Controls.ReportMonitoring;
using Report.SQLReport.Controls.ShowOperation;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.Properties;
using StandardPayroll;
using Telerik.Windows.Controls.Docking;
using Button = System.Windows.Controls.Button;
using Clipboard = System.Windows.Clipboard;
using Image = System.Windows.Controls.Image;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using TextBox = System.Windows.Controls.TextBox;

namespace Design
{
    #region Identitys

    public partial class MainWindowsDev : Window
    {
	    #region Report

	    /// <summary>
	    /// Opens the goods statistics report by person. The help button is made visible here, while
	    /// the document report handlers below collapse it.
	    /// </summary>
	    private void RadRibbonButtonAmarProductCustomer_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {

		    btnfileHelp.Visibility = Visibility.Visible;
		    Header = "ReportListsAmareKalaProductCustomer";
		    TitleForm = Lang.ChangLanguage("Main.ReportsListsOfGoodsStatistics", "گزارشات لیستها - آمار کالا بر اساس شخص");
		    var uc = new UcReportAmarProductCustomer();
		    openWindowModel(uc);
		    
		    // SaveLog runs after openWindowModel has been handed the control. Each opener passes
		    // its own literal code; the handlers log the code and do not interpret it.
		    new ClassSettings().SaveLog(734);
	    }

	    /// <summary>
	    /// Opens the accounting document search screen for editing, with only the third constructor
	    /// flag true. frmPass is assigned before openWindowModel, so the control already has the
	    /// window reference when it is handed over.
	    /// </summary>
	    private void RadRibbonButtonEditWithAccount_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {

		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "EditWithSearchAccounting";
		    TitleForm = Lang.ChangLanguage("Main.ReportsListsOfGoodsStatistics", "اصلاحات - بر اساس جستجوی سند");
		    var uc = new UcReportSearchAccountDoc(false, false, true);
		    uc.frmPass = this;
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(716);
	    }

	    #region Documents

	    /// <summary>
	    /// The nine document report handlers below differ only in Header, title, the last
	    /// UcReportDocumentCheck argument (20 through 28) and the log code (752 through 760). The
	    /// first three arguments are always false, 0 and true, and none of these handlers calls
	    /// OpenNewUc.
	    /// </summary>
	    private void RadMenuItemDocumentRecieve_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentRecieve";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد دریافتنی");
		    var uc = new UcReportDocumentCheck(false, 0, true, 20);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(752);
	    }

	    private void RadMenuItemDocumentPay_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentPay";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد پرداختنی مشتری");
		    var uc = new UcReportDocumentCheck(false, 0, true, 21);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(753);
	    }

	    private void RadMenuItemDocumentPayOwner_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentPayOwner";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد پرداختنی خودمان");
		    var uc = new UcReportDocumentCheck(false, 0, true, 22);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(754);
	    }

	    private void RadMenuItemDocumentInAccount_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentInAccount";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد در جریان وصول");
		    var uc = new UcReportDocumentCheck(false, 0, true, 23);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(755);
	    }

	    private void RadMenuItemDocumentVosoul_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentVosoul";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد وصول شده");
		    // This handler passes 25 while the next one passes 24, so the last argument does not
		    // follow the order of the handlers. Each handler's value has to be kept with that
		    // handler.
		    var uc = new UcReportDocumentCheck(false, 0, true, 25);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(756);
	    }

	    private void RadMenuItemDocumentPass_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentPass";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد پاس شده");
		    var uc = new UcReportDocumentCheck(false, 0, true, 24);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(757);
	    }

	    private void RadMenuItemDocumentReturnCustomer_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentReturnCustomer";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد برگشتی مشتری");
		    var uc = new UcReportDocumentCheck(false, 0, true, 26);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(758);
	    }

	    private void RadMenuItemDocumentReturnOwner_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentReturnOwner";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد برگشتی خودمان");
		    var uc = new UcReportDocumentCheck(false, 0, true, 27);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(759);
	    }

	    private void RadMenuItemDocumentRemove_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportDocumenDocumentRemove";
		    TitleForm = Lang.ChangLanguage("Main.ReportDocumentsDocuments", "گزارشات اسناد - اسناد حذف شده");
		    var uc = new UcReportDocumentCheck(false, 0, true, 28);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(760);
	    }
	    
	    #endregion

	    #endregion

	    #region Definition

	    /// <summary>
	    /// OpenNewUc is called before the ucListOrderPoint control is constructed, so it acts
	    /// before the new screen exists. The control is built with a single false argument.
	    /// </summary>
	    private void RadRibbonButtonListSetOrderPoint_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "DefinationListSetOrderPiont";
		    TitleForm = Lang.ChangLanguage("Main.DefinationListSetOrderPiont", "تعاریف گروه - تعیین نقطه سفارش");
		    OpenNewUc();
		    var uc = new ucListOrderPoint(false);
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(763);
	    }

	    #endregion

	    #region Reports

	    /// <summary>
	    /// Opens the production journal report with the help button hidden. OpenNewUc is not called
	    /// on this path.
	    /// </summary>
	    private void RadMenuProduceJournal_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {

		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportProduceJournal";
		    TitleForm = Lang.ChangLanguage("Main.ReportProduceJournal", "گزارشات تولید - دفتر روزنامه");
		    UcReportProduceJournal uc = new UcReportProduceJournal();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(901);
	    }

	    #region SerialInfo

	    /// <summary>
	    /// The three serial-info handlers each build a parameterless control, hide the help button
	    /// and log codes 729, 730 and 731 in turn.
	    /// </summary>
	    private void RadMenuItemNumeratorPrint_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportNumeratorPrint";
		    TitleForm = Lang.ChangLanguage("General.ReportNumeratorPrint", "نمراتورهای چاپ شده");
		    ucSearchNumeratorPrint uc = new ucSearchNumeratorPrint();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(729);
	    }

	    private void RadMenuItemStatusSerial_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportStatusSerial";
		    TitleForm = Lang.ChangLanguage("General.ReportStatusSerial", "عملکردهای سریال");
		    ucSearchStatusSerial uc = new ucSearchStatusSerial();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(730);
	    }

	    private void RadMenuItemNumeratorPrintDoNotUse_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ReportNumeratorPrintDoNotUse";
		    TitleForm = Lang.ChangLanguage("General.ReportNumeratorPrintDoNotUse", "نمراتورهای چاپ شده ولی استفاده نشده");
		    ucNumeratorPrintDoNotUse uc = new ucNumeratorPrintDoNotUse();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(731);
	    }
	    #endregion

	    #endregion

	    #region Buy

	    /// <summary>
	    /// Opens the buy price list definition screen after OpenNewUc, with the help button shown.
	    /// </summary>
	    private void RadRibbonButtonListTitleFeeBuyProduct_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "DefinationListFeeBuyProduct";
		    TitleForm = Lang.ChangLanguage("Main.DefinationListFeeBuyProduct", "تعاریف گروه - تعیین لیست قیمت خرید");
		    OpenNewUc();
		    var uc = new ucListSetFeeBuyFirst();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(762);
	    }
	 #endregion

	    #region ReportMonitoring

	    /// <summary>
	    /// Opens the per-person monitoring report and sets frmPass so the control can reach this
	    /// window. The product monitoring handler below does not set frmPass.
	    /// </summary>
	    private void RadMenuItemReportMonitorCustomer_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "ReportMonitoringCustomer";
		    TitleForm = Lang.ChangLanguage("Main.DefinationListFeeBuyProduct", "گزارش پایش - پایش شخص");
		    OpenNewUc();
		    var uc = new UcReportMonitoringCustomer();
		    uc.frmPass = this;
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(750);
	    }

	    private void RadMenuItemReportMonitorProduct_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "ReportMonitoringProduct";
		    TitleForm = Lang.ChangLanguage("Main.DefinationListFeeBuyProduct", "گزارش پایش - پایش کالا");
		    OpenNewUc();
		    var uc = new UcReportMonitoringProduct();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(751);
	    }
	    #endregion

	    #region Distribution

	    /// <summary>
	    /// Switches the ribbon to the distribution menu. menuVisible and LoadAccessUserMenu(true)
	    /// run first, and then eleven tabs are hidden. Because the hiding comes last, these tabs
	    /// end up hidden even if the access load had set them visible.
	    /// </summary>
	    private void btnMenuDistribution_Click(object sender, RoutedEventArgs e)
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

	    #region Produce

	    /// <summary>
	    /// Opens the production order entry screen with frmPass set to this window. The menu-item
	    /// handler further down opens the same screen.
	    /// </summary>
	    private void RadRibbonProduceOrderSave_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
		 {
			 btnfileHelp.Visibility = Visibility.Visible;
			 Header = "OrderProduceSave";
			 TitleForm = Lang.ChangLanguage("Main.OrderProduceSave", "تولید - ذخیره سفارش");
			 OpenNewUc();
			 var uc = new ucOrderProduce();
			 uc.frmPass = this;
			 openWindowModel(uc);
		 }

		 /// <summary>
		 /// Calls loadPishProduceConfirm with no arguments, so id is null and the parameterless
		 /// ucEditOrderProduce is shown.
		 /// </summary>
		 private void RadRibbonProduceOrderEdit_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
		 {
			 btnfileHelp.Visibility = Visibility.Visible;
			 Header = "OrderProduceEdit";
			 TitleForm = Lang.ChangLanguage("Main.OrderProduceEdit", "تولید - ویرایش سفارش");
			 OpenNewUc();
			 openWindowModel(loadPishProduceConfirm());
			new ClassSettings().SaveLog(888);
		}

		 /// <summary>
		 /// Builds the order edit control. When id is null, the parameterless constructor is used
		 /// and type and SearchPish are ignored. Otherwise id, type (4 unless given) and SearchPish
		 /// go to the three-argument constructor; for example, loadPishProduceConfirm(12) builds
		 /// ucEditOrderProduce(12, 4, null). The UserControl return type lets the result go
		 /// straight into openWindowModel.
		 /// </summary>
		 public UserControl loadPishProduceConfirm(int? id = null, int type = 4, UcReportPishProduce SearchPish = null)
		 {
			 if (!id.HasValue)
			 {
				 ucEditOrderProduce uc = new ucEditOrderProduce();
				 return uc;
			 }
			 else
			 {
				 ucEditOrderProduce uc = new ucEditOrderProduce(id, type, SearchPish);
				 return uc;
			 }
		 }

	    private void RadRibbonButtonPriorityProduce_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "RadRibbonButtonPriorityProduce";
		    TitleForm = Lang.ChangLanguage("General.PriorityProduce", "اولویت سفارش تولید");
		    OpenNewUc();
		    
		    // Opens the production order priority screen; the control takes no arguments.
		    var uc = new ucAddPriorityProduce();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(784);

		}

		#endregion

	    #region "اصطلاحات"

	    /// <summary>
	    /// Runs on every ribbon page change but acts only when the settings tab field is non-null
	    /// and selected and user option 1510 is true. In every other case the groups keep their
	    /// current enabled state.
	    /// </summary>
	    private void RadRibbonViewTop_PageChanged(object sender, RibbonPropertyChangedEventArgs e)
	    {
		    if (RadRibbonTabSettings != null && RadRibbonTabSettings.IsSelected)
		    {
			    if (new ClassUserOptions().CheckOption_BooleanValue(1510))
			    {
				    winInputPassword pass = new winInputPassword();
				    // ShowDialog blocks until the password window closes, so Validate is read only
				    // after the user has finished with it.
				    pass.ShowDialog();
				    if (!pass.Validate)
				    {
					    // When Validate is false, all nine settings groups are disabled. They stay
					    // disabled until a later selection of the tab passes the check.
					    RadRibbonGroupLanguage.IsEnabled = false;
					    RadRibbonGroupStandards.IsEnabled = false;
					    RadRibbonGroupBackupRecovery.IsEnabled = false;
					    RadRibbonGroupPeriod.IsEnabled = false;
					    RadRibbonGroupClosing.IsEnabled = false;
					    RadRibbonGroupTelegram.IsEnabled = false;
					    RadRibbonChangePassword.IsEnabled = false;
					    RadRibbonGroupCompany.IsEnabled = false;
					    RadRibbonGroupMainsetting.IsEnabled = false;
				    }
				    else
				    {
					    RadRibbonGroupLanguage.IsEnabled = true;
					    RadRibbonGroupStandards.IsEnabled = true;
					    RadRibbonGroupBackupRecovery.IsEnabled = true;
					    RadRibbonGroupPeriod.IsEnabled = true;
					    RadRibbonGroupClosing.IsEnabled = true;
					    RadRibbonGroupTelegram.IsEnabled = true;
					    RadRibbonChangePassword.IsEnabled = true;
					    RadRibbonGroupCompany.IsEnabled = true;
					    RadRibbonGroupMainsetting.IsEnabled = true;
						 // LoadAccessUserMenu(true) runs after the nine groups are enabled, so any
						 // state it sets is applied last.
						 LoadAccessUserMenu(true);
				    }
			    }
		    }
	    }

	    #endregion

	    #region Produce

	    /// <summary>
	    /// Opens the same order entry screen as RadRibbonProduceOrderSave_Click, reached from a
	    /// menu item and logged with code 890.
	    /// </summary>
	    private void RadMenuItemSavePishProduce_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
		 {
			 btnfileHelp.Visibility = Visibility.Visible;
			 Header = "OrderProduceSave";
			 TitleForm = Lang.ChangLanguage("Main.OrderProduceSave", "تولید - ذخیره سفارش");
			 OpenNewUc();
			 var uc = new ucOrderProduce();
			 uc.frmPass = this;
			 openWindowModel(uc);
			 new ClassSettings().SaveLog(890);
		 }

		 /// <summary>
		 /// The first confirm, corroborate and second confirm handlers all open UcReportPishProduce
		 /// with true and a second argument. The first confirm passes 2, the second confirm 3 and
		 /// corroborate 4. Only that value, the header, the title and the log code change between
		 /// them.
		 /// </summary>
		 private void RadMenuItemConfirmPishProduce_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
		 {
			 btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ConfirmOrderProduce";
			 TitleForm = Lang.ChangLanguage("Main.ConfirmOrder", "تایید اول سفارش تولید");
			 UcReportPishProduce uc = new UcReportPishProduce(true, 2);
			 uc.frmPass = this;
			 openWindowModel(uc);
			 new ClassSettings().SaveLog(891);
		 }
		 private void RadMenuItemCorroboratePishProduce_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
		 {
			 btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "CorroborateOrderProduce";
			 TitleForm = Lang.ChangLanguage("Main.CorroborateOrder", "قطعی کردن سفارش تولید");
			 UcReportPishProduce uc = new UcReportPishProduce(true, 4);
			 uc.frmPass = this;
			 openWindowModel(uc);
			 new ClassSettings().SaveLog(893);
		 }

		 private void RadMenuItemConfirmPishProduceSecond_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
		 {
			 btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ConfirmOrderProduceSecond";
			 TitleForm =Lang.ChangLanguage("Main.ConfirmOrder", "تایید دوم سفارش تولید");
			 UcReportPishProduce uc = new UcReportPishProduce(true,3);
			 uc.frmPass = this;
			 openWindowModel(uc);
			 new ClassSettings().SaveLog(892);
		 }

		 /// <summary>
		 /// Opens the detailed production order search with frmPass set, logging code 894.
		 /// </summary>
		 private void RadRibbonProduceOrderDefinite_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
		 {
			 btnfileHelp.Visibility = Visibility.Collapsed;
			 Header = "ConfirmOrderProduceSecond";
			 TitleForm = Lang.ChangLanguage("Main.ConfirmOrder", "امور پیشرفته تولید");
			 UcReportSearchPishProduceDetail uc = new UcReportSearchPishProduceDetail();
			 uc.frmPass = this;
			 openWindowModel(uc);
			 new ClassSettings().SaveLog(894);
		 }
		 #endregion

	    #region Distribution

	    /// <summary>
	    /// Opens the send-to-service screen from the Distribution1 namespace after OpenNewUc.
	    /// </summary>
	    private void BarButtonItemSendProduct_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "SendProduct";
		    TitleForm =Lang.ChangLanguage("Main.SendProduct", "ارسال کالا");
		    OpenNewUc();
		    var uc = new Distribution1.ucSendToService();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(803);
	    }

	    private void BarButtonItemReceiveFactors_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "ReceiveFactors";
		    TitleForm =Lang.ChangLanguage("Main.ReceiveFactors", "دریافت فاکتور");
		    OpenNewUc();
		    var uc = new Distribution1.ucReceiveFactors();
		    openWindowModel(uc);
		    new ClassSettings().SaveLog(804);
	    }
	    /// <summary>
	    /// Opens winSetting with Show, which does not block, so SaveLog(805) runs at once while the
	    /// window stays open. Header and TitleForm are still set, but no control is given to
	    /// openWindowModel.
	    /// </summary>
	    private void BarButtonItemDistributionSetting_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "DistributionSetting";
		    TitleForm = Lang.ChangLanguage("Main.DistributionSetting", "تنظیمات");
		    OpenNewUc();
		    var winSetting = new Distribution1.winSetting();
		    winSetting.Show();
		    new ClassSettings().SaveLog(805);
	    }
	    /// <summary>
	    /// Unlike the general settings, this window needs the company details saved first. A
	    /// VisitorCompanyID of 0 shows a warning and nothing else runs, so no window opens and
	    /// nothing is logged.
	    /// </summary>
	    private void BarButtonItemDistributionSettingVisitor_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
	    {
		    btnfileHelp.Visibility = Visibility.Visible;
			 Header = "DistributionVisitorSetting";
		    TitleForm =Lang.ChangLanguage("Main.DistributionSetting", "تنظیمات ویزیتورها");
		    try
		    {
			    if (SharedClassStatic.VisitorCompanyID == 0)
			    {
				    csGartevelMessageBox.Show(Lang.ChangLanguage(
						    "Message. Please Save Information from Setting Window",
						    "لطفا ابتدا از طریق پنجره تنظیمات مشخصات خود را در سیستم ذخیره نمایید "),
					    Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
					    MessageBoxImage.Warning);
			    }
			    else
			    {
				    OpenNewUc();
				    var winSetting = new Distribution1.winExtraSetting();
				    // ShowDialog is modal, so the log entry is written only after the visitor
				    // settings window closes. It reuses code 805 from the general settings
				    // handler.
				    winSetting.ShowDialog();
				    new ClassSettings().SaveLog(805);
			    }
		    }
		    catch (Exception exception)
		    {
			    // Any exception from the ID check, the window or the log call is caught and handed
			    // to ClassExceptions.exeption with an empty string, rather than leaving the
			    // handler directly.
			    ClassExceptions.exeption(exception, "");
		    }
		    
	    }
	    #endregion
    }
          #endregion
}
