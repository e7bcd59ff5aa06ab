/*
 * Ribbon and menu click handlers for the main window, covering CRM calls, product attributes,
 * accounting coding and cost-center codes, trust (amanat) product exit and return, ledger, cardex,
 * cheque and payroll reports, reminders and window chrome. Most handlers follow one sequence: show
 * the help button, set Header to a key and TitleForm to text from Lang.ChangLanguage (a resource
 * key plus fallback text), often call OpenNewUc, build a user control and hand it to
 * openWindowModel, then record the action with ClassSettings().SaveLog and a numeric id. A few
 * handlers show a separate modal window with ShowDialog instead of openWindowModel. GetReminder
 * starts a timer-driven reminder check on csThreadReminder when a user option is set.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Design.DefinitionsWindows.fld_CRM;
using Design.DefinitionsWindows.fld_Coding;
using Design.DefinitionsWindows.fld_AmanatKala;
using Standard.Class;
using DataBase;
using Design.DefinitionsWindows.fld_Produce.fld_registernew;
using Design.Classes;
using SharedDLL.fld_ControlClass.fld_CRM;
using SharedDLL.fld_ControlClass.fld_Reminder;
using SharedDLL.fld_ControlClass.classes;


namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    public partial class MainWindowsDev
    {
        /// <summary>
        /// Opens the customer search control for CRM call registration; OpenNewUc runs before the
        /// new control is built and handed to openWindowModel, and the action is logged as 661.
        /// </summary>
        private void BarButtonItemCallRegister_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CustomerRegisterCRM";
            TitleForm = Lang.ChangLanguage("Main.CustomerRegisterCRM", "ثبت تماس مشتریان");
            OpenNewUc();
            var uc = new ucSearchCustomerCRM();
            openWindowModel(uc);
            new ClassSettings().SaveLog(661);

        }

        /// <summary>
        /// Public entry point that shows the contact-entry control for a given classContactCRM in
        /// its own modal tool window rather than through openWindowModel, and logs nothing.
        /// </summary>
        public void OpenWinCRMcontact(classContactCRM _cs)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            var uc = new ucinsertContactCRM(_cs);
            var win=new Window();
            // The description box height is fixed before the window is sized, so
            // SizeToContent.WidthAndHeight grows the window to fit a 350-unit description area.
            uc.rtbDescription.Height = 350;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Content = uc;
            win.SizeToContent = SizeToContent.WidthAndHeight;
            win.WindowStyle = WindowStyle.ToolWindow;
            // ShowDialog blocks the caller until the contact window closes, so code after a call
            // to this method runs only once the user is done.
            win.ShowDialog(); 
        }
      
        /// <summary>
        /// Opens the CRM contact report and logs it as 662.
        /// </summary>
        private void BarButtonItemCustomerCallReportCRM_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CustomerCallReportCRM";
            TitleForm = Lang.ChangLanguage("General.CustomerCallReport", "گزارش تماس مشتریان");
            OpenNewUc();
            // The report control receives this window instance through its constructor.
            var uc = new Report.SQLReport.Controls.CRM.BaseCRM.ucReportContactCRM(this);
            openWindowModel(uc);
            new ClassSettings().SaveLog(662);


        }



         /// <summary>
         /// Opens the product attribute definition control after OpenNewUc and logs it as 663.
         /// </summary>
         private void RadRibbonButtonAttributeProduct_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationAttributeProduct";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsOfAttributeProduct", "تعریف  خصوصیت کالا"); 
            OpenNewUc();
            var uc = new DefinitionsWindows.fld_Definitions.fld_Groups.ucAttributeDefinition();
            openWindowModel(uc);
            new ClassSettings().SaveLog(663);
               
        }

        /// <summary>
        /// Unlike the CRM handlers, the coding handlers in this group do not call OpenNewUc before
        /// building their control; they log 664, 665 and 666 in turn.
        /// </summary>
        private void RadRibbonButtonChangeOperationCoding_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ChangeOperationCoding";
            TitleForm = Lang.ChangLanguage("Message.ChangeOperationCoding", "تغییر عملکرد کدینگ حسابداری");   
            var uc = new DefinitionsWindows.fld_Coding.ucChangeOperationCoding();
            openWindowModel(uc);
            new ClassSettings().SaveLog(664);
        }

        private void RadRibbonButtonAttachCodingTofloat_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "AttachCodingTofloat";
            TitleForm = Lang.ChangLanguage("General.AttachCodingTofloat", "اتصال مرکزهزینه به کدینگ");
            var uc = new DefinitionsWindows.fld_Coding.ucCodingfloatRefer();
            openWindowModel(uc);
            new ClassSettings().SaveLog(665);
        }

        private void RadRibbonButtonDefinationFloatCode_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationFloatCode";
            TitleForm = Lang.ChangLanguage("General.DefinationFloatCode", "کدهای مرکز هزینه");
            var uc = new DefinitionsWindows.fld_Coding.ucDefinationfloatCode();
            openWindowModel(uc);
            new ClassSettings().SaveLog(666);
        }


        /// <summary>
        /// Opens the trust product exit control with a null constructor argument and logs 646;
        /// RadMenuItemRegister_OnItemClick below runs the same steps with the same header, title
        /// and log id.
        /// </summary>
        private void ProductExitClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "TrustExitProduct";
            TitleForm = Lang.ChangLanguage("Main.TrustExitProduct", "خروج کالا");
            OpenNewUc();
            var uc = new DefinitionsWindows.fld_AmanatKala.ucAmanatExitProduct(null);
            openWindowModel(uc);
            new ClassSettings().SaveLog(646);
        }


        /// <summary>
        /// The amount-range model is a window, not a user control: ShowDialog shows it modally
        /// outside openWindowModel, and no SaveLog call is made, although Header and TitleForm are
        /// still updated.
        /// </summary>
        private void RadMenuItemamanatKalaRange_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "AmanatKalaRange";
            TitleForm = Lang.ChangLanguage("General.AmanatRangeAmount", "تعریف بازه مبلغی");
            OpenNewUc();
            var uc = new DefinitionsWindows.fld_AmanatKala.WinAddAmanatCalculateModel();
            uc.ShowDialog();
        }

        /// <summary>
        /// The trust return control is built with false here and logged as 650; the edit handler
        /// below builds the same control with true and logs 652, so the flag is what separates
        /// return from edit.
        /// </summary>
        private void ReturnProductClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "TrustReturnProduct";
            TitleForm = Lang.ChangLanguage("Main.TrustReturnProduct", "بازگشت کالا");
            OpenNewUc();
            var uc = new DefinitionsWindows.fld_AmanatKala.ucAmanatReturnProduct(false);
            openWindowModel(uc);
            new ClassSettings().SaveLog(650);
        }
        
        private void RadMenuItemEdit_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "TrustEditReturnProduct";
            TitleForm = Lang.ChangLanguage("Main.TrustEditReturnProduct", "ویرایش کالا");
            OpenNewUc();
            var uc = new DefinitionsWindows.fld_AmanatKala.ucAmanatReturnProduct(true);
            openWindowModel(uc);
            new ClassSettings().SaveLog(652);
        }

        /// <summary>
        /// Same as ProductExitClick: same header key, title, null argument and log id 646.
        /// </summary>
        private void RadMenuItemRegister_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "TrustExitProduct";
            TitleForm = Lang.ChangLanguage("Main.TrustExitProduct", "خروج کالا");
            OpenNewUc();
            var uc = new DefinitionsWindows.fld_AmanatKala.ucAmanatExitProduct(null);
            openWindowModel(uc);
            new ClassSettings().SaveLog(646);
        }

        /// <summary>
        /// Opens ledger report variant 1 with argument 3; neither this handler nor the variant 2
        /// handler below calls SaveLog.
        /// </summary>
        private void RadMenuItemPishfactorSefaresh1_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportPishfactorSefaresh";
            TitleForm = Lang.ChangLanguage("Main.ReportsOfficesPishfactorSefaresh1", "گزارشات دفاتر - دفتر پیش فاکتور / سفارش 1");
            var uc = new Report.SQLReport.Controls.UcJReportSaleBuy1(3);
            openWindowModel(uc);
        }

        private void RadMenuItemPishfactorSefaresh2_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportPishfactorSefaresh";
            TitleForm = Lang.ChangLanguage("Main.ReportsOfficesPishfactorSefaresh2", "گزارشات دفاتر - دفتر پیش فاکتور / سفارش 2");
            var uc = new Report.SQLReport.Controls.UcReportSaleBuy2(3);
            // Variant 2 gets a reference to this window through frmPass after construction and
            // before it is shown; variant 1 is not given one.
            uc.frmPass = this;
            openWindowModel(uc);
        }

        /// <summary>
        /// Opens the reminder calendar control and logs 667.
        /// </summary>
        private void RadRibbonButtonReminder_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DesignReminder";
            TitleForm = Lang.ChangLanguage("Main.DesignReminder", "ثبت عملیات / یادآوری");
            var uc = new DefinitionsWindows.fld_Reminder.ucReminderCalender();
            openWindowModel(uc);
            new ClassSettings().SaveLog(667);
        }

        private void RadRibbonButtonReminder1_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
        }



        /// <summary>
        /// Reminders run only when user option 454 is on as a boolean and its integer value, read
        /// through a different ClassUserOptions class, is greater than zero; that integer is passed
        /// to StartTimer as remind.
        /// </summary>
        private void GetReminder()
        {
            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(454))
            {
                int remind = new DataBase.Class.ClassUserOptions().CheckOption_intValue(454);
                if (remind > 0)//if timer selected only active tardecode
                {
                    List<csReminder> lstreminds = new List<csReminder>();
                    // The start date handed to the reminder timer is the current time converted by
                    // DTconvert into a Persian date string.
                    string dateNow = DTconvert.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
                    // Inside this method the local variable named Thread shadows
                    // System.Threading.Thread, so Thread here means the csThreadReminder instance.
                    SharedDLL.fld_ControlClass.fld_Reminder.csThreadReminder Thread = new SharedDLL.fld_ControlClass.fld_Reminder.csThreadReminder();
                    // The reminder thread gets this window through frmPass before StartTimer is
                    // called, so the reference is set by the time the timer starts.
                    Thread.frmPass = this;
                    Thread.StartTimer(dateNow, remind, out lstreminds);
                }
            }
        }

        /// <summary>
        /// Opens the store stock statistics list report and logs 682.
        /// </summary>
        private void RadRibbonButtonAmarMojodiStore_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportListsAmareMojodiStore";
            TitleForm = Lang.ChangLanguage("Main.ReportListsAmareMojodiStore", "گزارشات لیستها - آمار موجودی انبار");
            var uc = new Report.SQLReport.Controls.List.UcReportMojodiStore();
            openWindowModel(uc);
            new ClassSettings().SaveLog(682);
        }

        /// <summary>
        /// Toggles the window frame: SingleBorderWindow becomes None, and any other style, None
        /// included, becomes SingleBorderWindow; WindowState is not touched.
        /// </summary>
        private void BTN_Top_FullScreen_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            if (this.WindowStyle == WindowStyle.SingleBorderWindow)
            {
                this.WindowStyle = WindowStyle.None;
            }
            else
            {
                this.WindowStyle = WindowStyle.SingleBorderWindow;
            }
        }

        /// <summary>
        /// Telegram settings open as a modal dialog, and SaveLog(668) runs only after that dialog
        /// closes because ShowDialog blocks.
        /// </summary>
        private void RadRibbonButtonNewTelegram_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportSettingTelegram";
            TitleForm = Lang.ChangLanguage("Main.SettingTelegram", "تنظیمات تلگرام"); 
            var uc = new telegram.TelegramValidation();
            uc.ShowDialog();
            new ClassSettings().SaveLog(668);
        }

        /// <summary>
        /// Each Thread.Sleep(100) blocks the UI thread for 100 ms between opening and closing
        /// controls; closeWin is called on the shared StaticVariable.mainWindows instance rather
        /// than on this.
        /// </summary>
        private void RadRibbonGroupCallRegistertest_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportListsAmareMojodiStore";
            TitleForm = Lang.ChangLanguage("Main.ReportListsAmareMojodiStore", "گزارشات لیستها - آمار موجودی انبار");
            // The production register control receives this window through frmPass after
            // construction.
            var uc = new DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister(0,1,false,0);
            uc.frmPass = this;
            openWindowModel(uc);
            Thread.Sleep(100);
            StaticVariable.mainWindows.closeWin(uc, true);

            Thread.Sleep(100);
            var winBar = new Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceFormul();
            openWindowModel(uc);
            Thread.Sleep(100);
            StaticVariable.mainWindows.closeWin(winBar, true);

         

            // Logged as 669 after the open/close sequence above completes.
            new ClassSettings().SaveLog(669);
        }

        /// <summary>
        /// Opens the production formula control through openWindowModel; no OpenNewUc or SaveLog
        /// call is made.
        /// </summary>
        private void RadRibbonGroupCallRegistertest2_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportListsAmareMojodiStore";
            TitleForm = Lang.ChangLanguage("Main.ReportListsAmareMojodiStore", "گزارشات لیستها - آمار موجودی انبار");
            var uc1 = new DefinitionsWindows.fld_Produce.fld_registernew.ucProduceFormul();
            openWindowModel(uc1);
        }

        /// <summary>
        /// The min/max order point control takes a flag and the value 82; false here gives the
        /// minimum order point view, logged 670.
        /// </summary>
        private void RadRibbonButtonMinOrderProduct_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "MinOrderProduct";
            TitleForm = Lang.ChangLanguage("General.MinOrderProduct", "پایین ترین نقطه سفارش کالا");
            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Kardex.ucMinMaxOrderProduct(false, 82);
            openWindowModel(uc);
            new ClassSettings().SaveLog(670);
        }

        /// <summary>
        /// Same control with the flag set to true for the maximum order point view, logged 671.
        /// </summary>
        private void RadRibbonButtonMaxOrderProduct_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "MaxOrderProduct";
            TitleForm = Lang.ChangLanguage("General.MaxOrderProduct", "بالا ترین نقطه سفارش کالا");
            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Kardex.ucMinMaxOrderProduct(true, 82);
            openWindowModel(uc);
            new ClassSettings().SaveLog(671);
        }

        /// <summary>
        /// Opens the cardex report of pre-invoiced products after OpenNewUc and logs 727.
        /// </summary>
        private void RMIReportCardindexProductPishFactor_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportCardindexProductPishFactor";
            TitleForm = Lang.ChangLanguage("Main.IllegibleReportsCommodities", "گزارشات کاردکس - کالاهای پیش فاکتور شده");
            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Kardex.UcReportCardexPishFactor();
            openWindowModel(uc);
            new ClassSettings().SaveLog(727);
        }

        /// <summary>
        /// Opens the same pre-invoiced cardex report with the same header and title as
        /// RMIReportCardindexProductPishFactor_Click_2, but without a SaveLog call.
        /// </summary>
        private void RadUcMainPageDashboard_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportCardindexProductPishFactor";
            TitleForm = Lang.ChangLanguage("Main.IllegibleReportsCommodities", "گزارشات کاردکس - کالاهای پیش فاکتور شده");
            OpenNewUc();
            var uc = new Report.SQLReport.Controls.Kardex.UcReportCardexPishFactor();
            openWindowModel(uc);
        }

        /// <summary>
        /// The background image is swapped only while dkpCenter has no children, so clicking while
        /// a control is docked there does nothing.
        /// </summary>
        private void pic1_click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dkpCenter.Children.Count == 0)
                {
                    // The pack URI loads the image from the Media assembly's resources; a missing
                    // resource or decode failure throws and lands in the catch below.
                    imgBackground.ImageSource = new BitmapImage(new Uri("pack://application:,,,/Media;component/imageNew/Background3.jpg"));
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the shared ClassExceptions.exeption handler with an empty
                // message instead of propagating to the event system.
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// Same rule as pic1_click, loading the other background image when dkpCenter is empty.
        /// </summary>
        private void pic2_click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dkpCenter.Children.Count == 0)
                {
                    imgBackground.ImageSource = new BitmapImage(new Uri("pack://application:,,,/Media;component/imageNew/Background2.jpg"));
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }





        /// <summary>
        /// Builds a path under the folder of the running executable; for an executable in C:\App
        /// with filename a.txt and foldername Data the result is C:\App\Data\a.txt.
        /// </summary>
        private static string GetDestinationPath(string filename, string foldername)
        {
            string run = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            // The directory is concatenated into the format string itself, and {0} is filled by
            // foldername.
            run = String.Format(run + "\\{0}\\" + filename, foldername);
            return run;
        }

        /// <summary>
        /// Opens the report of float codes attached to accounting coding and logs 672.
        /// </summary>
        private void RRBReportListFloatToCoding_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportListFloatToCoding";
            TitleForm = Lang.ChangLanguage("Main.ReportListFloatToCoding", "گزارشات کدهای شناور - اتصال به کدینگ");
            var uc = new Report.SQLReport.Controls.FloatCoding.UcReportFloatToCoding();
            openWindowModel(uc);
            new ClassSettings().SaveLog(672);
        }

        /// <summary>
        /// Opens cheque printing and logs 673.
        /// </summary>
        private void RadRibbonButtonPrintChequ_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportListPrintChequ";
            TitleForm = Lang.ChangLanguage("Main.ReportListPrintChequ", "ثبت عملیات چک - چاپ چک");
            var uc = new DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPrintAllChequ();
            openWindowModel(uc);
            new ClassSettings().SaveLog(673);
        }

        /// <summary>
        /// Opens the cheque averaging calculation control with mode argument 2 for editing and logs
        /// 674.
        /// </summary>
        private void RadRibbonButtonEditRasChequ_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportDocumenChequAvrageEdit";
            TitleForm = Lang.ChangLanguage("Main.ReportDocumentsTheHeadOfTheCheque", "ویرایش رأس گیری چک - رأس گیری چک");
            var uc = new DefinitionsWindows.fld_Reports.fld_DocumentCkeck.ucCalcuteChequAvrage(2);
            openWindowModel(uc);
            new ClassSettings().SaveLog(674);
        }





        /// <summary>
        /// UcReportSaleAggregation takes 1 for the aggregated purchase ledger here (log 675) and 2
        /// for the aggregated sales ledger below (log 676).
        /// </summary>
        private void RadMenuItemBuyAggregation_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportBuyAggregation1";
            TitleForm = Lang.ChangLanguage("Main.ReportsBuyAggregation", "گزارشات دفاتر - دفتر خرید تجمیعی");
            var uc = new Report.SQLReport.Controls.UcReportSaleAggregation(1);
            openWindowModel(uc);
            new ClassSettings().SaveLog(675);
        }

        private void RadMenuItemSellAggregation_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportSaleAggregation1";
            TitleForm = Lang.ChangLanguage("Main.ReportSaleAggregation", "گزارشات دفاتر - دفتر فروش تجمیعی");
            var uc = new Report.SQLReport.Controls.UcReportSaleAggregation(2);
            openWindowModel(uc);
            new ClassSettings().SaveLog(676);
        }

        /// <summary>
        /// Opens the report of the company's own cheques and logs 677.
        /// </summary>
        private void RMIReportOwnerCheque_Click_2(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportOwnerDocument";
            TitleForm = Lang.ChangLanguage("Main.ReportOwnerDocumentCheque", "گزارشات اسناد - چک خودمان");
            var uc = new Report.SQLReport.Controls.fld_AverageChequ.UcReportOwnerCheque();
            openWindowModel(uc);
            new ClassSettings().SaveLog(677);
        }

        /// <summary>
        /// Opens the sale price list setup after OpenNewUc and logs 678.
        /// </summary>
        private void RadRibbonButtonListTitleFeeSaleProduct_Click_1(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationListFeeSaleProduct";
            TitleForm = Lang.ChangLanguage("Main.DefinationListFeeSaleProduct", "تعاریف گروه - تعیین لیست قیمت");
            OpenNewUc();
            var uc = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucSetNewSalePriceDev();
            openWindowModel(uc);
            new ClassSettings().SaveLog(678);
        }

        /// <summary>
        /// Payroll leave summary report; unlike most handlers, SaveLog(1691) runs before
        /// openWindowModel, so the action is recorded even if opening the control throws.
        /// </summary>
        private void PayRollRetortLeaveSummary_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "PayRoll Leave inSummary";
            TitleForm = Lang.ChangLanguage("PayRoll.PayRoll_Leave_inSummary", "خلاصه مرخصی های استفاده شده ");
            OpenNewUc();
            var uc = new ReportPayroll.FolderReportUserControls.uc_leave_in_summary();
            new ClassSettings().SaveLog(1691);
            openWindowModel(uc);
        }

        /// <summary>
        /// Opens automatic formula production after OpenNewUc and logs 679.
        /// </summary>
        private void RadRibbonAutomaticFormulProduce_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ProduceAutomaticFormul";
            TitleForm = Lang.ChangLanguage("Main.ProduceAutomaticFormul", "تولید - تولید اتوماتیک فرمول");
            OpenNewUc();
            var uc = new DefinitionsWindows.fld_Produce.fld_registernew.ucAutomaticFormul();
            openWindowModel(uc);
            new ClassSettings().SaveLog(679);
        }
    }

}
