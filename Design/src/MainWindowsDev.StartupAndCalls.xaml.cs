/*
 * Runs the main window's start-up sequence and opens its working screens. On load,
 * MainWindows_Loaded reads database settings and user options and pushes shared values into
 * SharedDLL.SharedClassStatic: the chat server address, fonts and visitor credentials. It then
 * builds the menus, may show modal report windows, and finally restores the saved ribbon layout.
 * loadSettingFont and LoadlstUserOption fill font, window-mode and per-user option state from the
 * database. The click handlers share one pattern: show the help button, set Header and a
 * translated TitleForm, build a control, pass it to openWindowModel and usually write a log entry;
 * the static Call_ methods instead put a control straight into a given DockPanel.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Microsoft.AspNet.SignalR.Client;
using SettingPayroll;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    public partial class MainWindowsDev : Window, IStyleConnector
    {
        #region Fields
        /// <summary>
        /// تابع ارجاع به نسخه اسمبلی
        /// </summary>
        /// <returns></returns>
        public string BackAssembly()
        {
            return "pack://application:,,,/Design;component/";
        }
        #endregion Fields




        #region Events
        /// <summary>
        /// Every step runs inside one try block, so an exception at any point skips all later
        /// steps, including the modal reports and the layout restore, and is only handed to
        /// ClassExceptions.exeption.
        /// </summary>
        private void MainWindows_Loaded(object sender, RoutedEventArgs e)
        {
            // LoadAllLanguage comes first so that text lookups made by the later menu steps can
            // use the loaded language data.
            try
            {
                //این قسمت زبان شناسی نرم افزار است
                LoadAllLanguage();

                //کد های مربوط به چت آنلاین                
                AccountingDataContext.ServerSetting server = new fld_DashBoardSetting.DashBoardSettingManagement().GetDashBoardSetting();
                // The chat connection is attempted only when a dashboard server row exists and its
                // address is non-empty; otherwise ChatServerUrl keeps whatever value it already
                // had.
                if (server != null)
                {
                    SharedDLL.SharedClassStatic.ChatServerUrl = server.ServerAddress;
                    if (!string.IsNullOrEmpty(SharedDLL.SharedClassStatic.ChatServerUrl))
                    {
                        ConnectAsync();
                    }
                }
               
                // The handle is read from WindowInteropHelper, which is only valid once the window
                // has been created, so this part belongs in Loaded rather than the constructor.
                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                // Reads the current GWL_STYLE bits, clears the single bit 0x00080000 with a
                // bitwise AND, and writes the rest back unchanged.
                SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~0x00080000);
                // The company id is fixed to 1 here for every session before any later step reads
                // it.
                DataBase.ClassDataBaseAsan7.CompanyID = 1;

                // تنظیم اندازه فونت و سایز فونت در سرتاسر برنامه
                SharedDLL.SharedClassStatic.fontfamily = FontFamily;
                SharedDLL.SharedClassStatic.fontsize = this.FontSize;

                // Switches the Windows Forms input language to the culture with LCID 1065 for this
                // process, so typing starts in that layout.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(CultureInfo.GetCultureInfo(1065));
                menu();
                ChooseLanguage();

                // بارگذاری کردن برگه منو
                Load_Menus();
                // Menus must be loaded before reminders and before lstAccessMenu is queried, since
                // both rely on the menu data.
                GetReminder();

                var resultMenu = from p in lstAccessMenu
                                 where p.SelectedAccess != AccessloadFactor.NothingAccess
                                 select p;

                // Empties the central dock panel so the start screen shows only the background.
                dkpCenter.Children.Clear();
                //background
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(2000))
                {
                    // Option 2000 is read twice: its boolean turns the custom background on, and
                    // its string holds the image file path.
                    string filepath = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_StringValue(2000);
                    var f = new System.IO.FileInfo(filepath);
                    // Checking that the file exists first keeps a missing or moved image from
                    // throwing and aborting the rest of start-up.
                    if (f.Exists)
                    {
                        var bitmapImage = new BitmapImage(new Uri(filepath));
                        var image = new BitmapImage(new Uri(filepath));
                        imgBackground.ImageSource = image;
                    }
                }

                // When a distribution row exists, its company id, user name and password are
                // copied into static fields for later visitor operations; without one, those
                // fields are left as they were.
                AccountingDataContext.Distribution dbD = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDistribution().GetDistribution();
                if (dbD != null)
                {
                    SharedDLL.SharedClassStatic.VisitorCompanyID = dbD.CompanyID;
                    SharedDLL.SharedClassStatic.VisitorUserName = dbD.UserName;
                    SharedDLL.SharedClassStatic.VisitorPassword = dbD.Password;
                }
                // Option 1517 loads both owner and customer documents, always in that order.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1517))
                {
                    loadOwnerDocument();
                    loadCustomerDocument();
                }

                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1518))
                {

                    // The three report windows are shown with ShowDialog, which blocks, so each
                    // must be closed before the next optional report and the layout restore run.
                    Window window1 = new Window();
                    window1.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    window1.FontSize = this.FontSize;
                    window1.FontFamily = this.FontFamily;
                    // The arguments false and 82 are passed through unchanged to the report
                    // control.
                    Report.SQLReport.Controls.Kardex.ucMinMaxOrderProduct _ucMinMaxOrderProduct = new Report.SQLReport.Controls.Kardex.ucMinMaxOrderProduct(false, 82);

                    window1.Content = _ucMinMaxOrderProduct;
                    window1.ShowDialog();
                }

                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1521))
                {

                    Window window1 = new Window();
                    window1.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    window1.FontSize = this.FontSize;
                    window1.FontFamily = this.FontFamily;
                    Report.SQLReport.Controls.List.ucMinMaxOrderStoreGroup _ucMinMaxOrderStoreGroup = new Report.SQLReport.Controls.List.ucMinMaxOrderStoreGroup();

                    window1.Content = _ucMinMaxOrderStoreGroup;
                    window1.ShowDialog();
                }

                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(511))
                {
                    Window window1 = new Window();
                    window1.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    window1.FontSize = this.FontSize;
                    window1.FontFamily = this.FontFamily;
                    // Reads setting 511 for the current user as a nullable decimal. A missing row
                    // or null value becomes 0, and the cast truncates, e.g. 7.9 becomes 7. A
                    // result of 0 then falls back to the 10-day default.
                    int dayCount = 0;
                    using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        dayCount = (int)(db.SettingsGenerals.Where(a=>a.SettingsGeneral_Code == 511 && a.SettingsGeneral_USID == SharedDLL.SharedClassStatic.USID).Select(a=>a.SettingsGeneral_DecimalValue).FirstOrDefault() ?? 0);
                    if(dayCount == 0) dayCount = 10; //مقدار پیشفرض
                    // dayCount is at least 1 here, so the "#.##" format prints it as a plain
                    // integer, e.g. 10 gives "10".
                    window1.Title = "فاکتورهای فروش تسویه نشده تا " + dayCount.ToString("#.##") + " روز آینده ";
                    Report.SQLReport.Controls.ShowOperation.UcReportClearingDateFactor _ucMinMaxOrderStoreGroup = new Report.SQLReport.Controls.ShowOperation.UcReportClearingDateFactor(dayCount);
                    window1.Content = _ucMinMaxOrderStoreGroup;
                    window1.ShowDialog();
                }

                // The existence check and RestoreLayout both work relative to the current
                // directory, so the layout is restored only if a layout.xml saved there earlier is
                // present.
                if (System.IO.File.Exists(Environment.CurrentDirectory + "\\layout.xml"))
                {
                    RadRibbonViewTop.RestoreLayout("layout.xml");
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion Events
        /// <summary>
        /// Copies this window's font family and size onto another window so that dialogs match the
        /// main window.
        /// </summary>
        public void SetWinFont(Window wintarget) {
            wintarget.FontFamily = this.FontFamily;
            wintarget.FontSize = this.FontSize;
        }
        /// <summary>
        /// Reads every general setting once and then picks out the window-open mode, four font
        /// values and the border setting from that single list.
        /// </summary>
        public void loadSettingFont()
        {
            try
            {
                List<SettingsGeneral> lst = new DataBase.GetFromDatabase.GetCodeConfig().LoadGeneralSetting();
                var AllwinOpenModUc = (from w in lst
                                       where w.SettingsGeneral_Code == 103
                                       select w).FirstOrDefault();
                // Setting 103 stores 1 in WinOpenModUc when its boolean is true and 0 otherwise;
                // if the row is absent, WinOpenModUc keeps its previous value.
                if (AllwinOpenModUc != null)
                {
                    if (AllwinOpenModUc.SettingsGeneral_boolValue == true)
                        WinOpenModUc = 1;
                    else
                        WinOpenModUc = 0;
                }
                var loadFontName = (from w in lst
                                    where (w.SettingsGeneral_Name == "FontSize" || w.SettingsGeneral_Name == "FontName" ||
                                    w.SettingsGeneral_Name == "FontNameMenu" || w.SettingsGeneral_Name == "FontSizeMenu")
                                    select w).ToList();
                // The four font rows are picked by name with no user filter, so when several rows
                // share a name, the first one in the list wins.
                if (loadFontName.Count > 0)
                {
                    var FontName = (from w in loadFontName
                                    where w.SettingsGeneral_Name == "FontName"
                                    select w).FirstOrDefault();
                    var FontSize = (from w in loadFontName
                                    where w.SettingsGeneral_Name == "FontSize"
                                    select w).FirstOrDefault();


                    var FontNameMenu = (from w in loadFontName
                                        where w.SettingsGeneral_Name == "FontNameMenu"
                                        select w).FirstOrDefault();

                    var FontSizeMenu = (from w in loadFontName
                                        where w.SettingsGeneral_Name == "FontSizeMenu"
                                        select w).FirstOrDefault();

                    if (FontSize != null)
                    {
                        // The integer value goes through a string into a double, e.g. 12 becomes
                        // "12" and then 12.0; it is applied to the window and stored in
                        // ClassDataBaseAsan7 so other code can read the same size.
                        this.FontSize = double.Parse(FontSize.SettingsGeneral_intValue.ToString());
                        DataBase.ClassDataBaseAsan7.FontSizeP = double.Parse(FontSize.SettingsGeneral_intValue.ToString());
                    }

                    if (FontName != null)
                    {
                        this.FontFamily = new FontFamily(FontName.SettingsGeneral_StringValue);
                        DataBase.ClassDataBaseAsan7.FontNameP = FontName.SettingsGeneral_StringValue;
                    }
                    // The menu font settings apply only to the ribbon, so it can use a different
                    // font from the window body.
                    if (FontNameMenu != null)
                    {
                        (this.RadRibbonViewTop).FontFamily = new FontFamily(FontNameMenu.SettingsGeneral_StringValue);
                    }

                    if (FontSizeMenu != null)
                    {
                        (this.RadRibbonViewTop).FontSize = double.Parse(FontSizeMenu.SettingsGeneral_intValue.ToString());
                    }
                }

                // Unlike the font rows, the border setting 432 is matched against the current
                // user's USID.
                var setBorderWindow = (from w in lst
                                       where w.SettingsGeneral_Code == 432 && w.SettingsGeneral_USID == DataBase.ClassDataBaseAsan7.USID
                                       select w).FirstOrDefault();

                if (setBorderWindow != null)
                {
                    // True removes the window frame and false restores a single border; only an
                    // explicit true or false changes the style.
                    if (setBorderWindow.SettingsGeneral_boolValue == true)
                        this.WindowStyle = System.Windows.WindowStyle.None;
                    else if (setBorderWindow.SettingsGeneral_boolValue == false)
                        this.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
                }


            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Replaces the shared per-user option list with the rows whose UserId matches the current
        /// USID, so later option checks for this user read from memory.
        /// </summary>
        public void LoadlstUserOption()
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The list is reset to empty first, so if the query below throws, the shared
                    // list stays empty rather than keeping the previous user's rows.
                    SharedDLL.SharedClassStatic.lstUserOptionDetail = new List<UserOptionDetail>();
                    SharedDLL.SharedClassStatic.lstUserOptionDetail = db.UserOptionDetails.Where(w => w.UserId == SharedDLL.SharedClassStatic.USID).ToList();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }



        #region OpenUCWindow 
        private void ChooseLanguage()
        {
            try
            {
                if (Design.SettingLanguage.Default.TypeLanguage.ToString() == "Farsi")
                {

                }
                else if (Design.SettingLanguage.Default.TypeLanguage.ToString() == "English")
                {

                }
                else if (Design.SettingLanguage.Default.TypeLanguage.ToString() == "Arabic")
                {

                }

                RefreshLanguage();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Set Change language
        /// </summary>
        private void RefreshLanguage()
        {

        }

        /// <summary>
        /// Unlike most handlers here, this one does not call OpenNewUc and writes no log entry
        /// before opening the quick product definition control.
        /// </summary>
        private void RDBFastDefineCommodity_Click(object sender, RoutedEventArgs e)
        {
           
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationProductFastDefination";
            TitleForm = Lang.ChangLanguage("Main.ProductDefinitionsQuickDefinitionGoods", "تعاریف کالاها تعریف سریع کالا");
            var ctrl = new DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucFastDefineCommodity(false);
            openWindowModel(ctrl);

        }
        private void RadRibbonSplitButton_Buy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "BuyFactor";
                TitleForm = Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید");
                // OpenNewUc runs before the new control is built, so the previous screen is
                // handled before the factor replaces it.
                OpenNewUc();
                var c = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(1, 0);
                // The factor keeps a reference back to this window through frmPass.
                c.frmPass = this;
                openWindowModel(c);
                // The first SaveLog argument differs per screen; the second is always 0 in these
                // handlers.
                new DataBase.ClassSettings().SaveLog(1, 0);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Removes everything from the given panel and adds a new factor control; refer is passed
        /// through as the factor kind, as the buy handler passes 1 and the sell handler passes 2.
        /// </summary>
        public static void Call_Factor(DockPanel dkp, int refer)
        {
            var ctrl = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(refer, 0);
            dkp.Children.Clear();
            dkp.Children.Add(ctrl);
        }

        private void BTN_Coding_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SettingsStandardCoding";
            TitleForm = Lang.ChangLanguage("Message.CodingStandardConfigurationProgram", "تنظیمات استاندارد کدینگ برنامه");
            var ctrl = new DefinitionsWindows.fld_Coding.ucCoding();
            openWindowModel(ctrl);
            new DataBase.ClassSettings().SaveLog(173, 0);
        }

        private void CKBX_ShowIcon_Unchecked(object sender, RoutedEventArgs e)
        {

        }
        private void RRBReception_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "receiveReg";
            TitleForm = Lang.ChangLanguage("General.Reception", " ثبت دریافت");
            OpenNewUc();
            var c = new DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive();
            openWindowModel(c);
            new DataBase.ClassSettings().SaveLog(15, 0);
        }
        /// <summary>
        /// Same pattern as Call_Factor: any existing children of dkp are removed before the receive
        /// control is added.
        /// </summary>
        public static void Call_Recive(DockPanel dkp)
        {
            var ctrl = new DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive();
            dkp.Children.Clear();
            dkp.Children.Add(ctrl);
        }
        private void RRBSettingsCompanyProfile_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SettingsCompanyProfile";
            TitleForm = Lang.ChangLanguage("Message.SettingTheStandardSourceCode", "شرکت");
            OpenNewUc();
            var ctrl = new DefinitionsWindows.fld_Settings.fld_Company.ucIdentifi();

            openWindowModel(ctrl);
            new DataBase.ClassSettings().SaveLog(175, 0);
        }
        private void RMIDefinationProductDefination_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing unless the new-product menu item is both visible and enabled, so this
            // handler follows the state applied to that item.
            if (RadMenuItemNewProduct.IsVisible == false || RadMenuItemNewProduct.IsEnabled == false)
                return;

            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationProductDefination";
            TitleForm = Lang.ChangLanguage("Message.ProductDefinitionsDefinitionOfGoods", " تعریف کالا");
            var ctrl = new DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity();
            openWindowModel(ctrl);
            new DataBase.ClassSettings().SaveLog(156, 0);
        }
        /// <summary>
        /// Opens the same product definition control and log entry as the menu-item handler above,
        /// but without the visibility check.
        /// </summary>
        private void RRBDefinationProductDefination_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationProductDefination";
            TitleForm = Lang.ChangLanguage("Message.ProductDefinitionsDefinitionOfGoods", " تعریف کالا");
            var ctrl = new DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity();
            openWindowModel(ctrl);
            new DataBase.ClassSettings().SaveLog(156, 0);
        }


        private void RMIDefinationEditProduct_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationEditProduct";
            TitleForm = Lang.ChangLanguage("Main.ProductDefinitionsEditGoods", " ویرایش کالا");
            var ctrl = new DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucEditCommodity();
            openWindowModel(ctrl);
            new DataBase.ClassSettings().SaveLog(157, 0);
        }
        private void RMIDefinationCustomerEditCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationCustomerEditCustomer";
            TitleForm = Lang.ChangLanguage("Main.UpdatedDefinitionsOfThosePersons", " ویرایش اشخاص");
            var ctrl = new ucEditPeople();
            openWindowModel(ctrl);
            new DataBase.ClassSettings().SaveLog(153, 0);
        }
        /// <summary>
        /// The pay control receives dkpCenter, the panel of this window, so it can work with that
        /// panel.
        /// </summary>
        private void RRBPay_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "PayReg";

            TitleForm = Lang.ChangLanguage("Main.RegistrationPayment", "ثبت پرداخت");
            OpenNewUc();
            var c = new DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay(dkpCenter);
            openWindowModel(c);
            new DataBase.ClassSettings().SaveLog(16, 0);
        }
        /// <summary>
        /// The given panel is passed both to the pay control and as its host, so the control gets
        /// the panel it is placed in.
        /// </summary>
        public static void Call_pay(DockPanel dkp)
        {
            var ctrl = new DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay(dkp);
            dkp.Children.Clear();
            dkp.Children.Add(ctrl);
        }

        /// <summary>
        /// Sell uses kind 2, compared with 1 on the buy path, and calls OpenNewUc nowhere before
        /// opening.
        /// </summary>
        private void RadRibbonSplitButtonSell_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SellFactor";
            TitleForm = Lang.ChangLanguage("General.SellFactor", "فاکتور فروش");
            var c = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(2, 0);
            c.frmPass = this;
            openWindowModel(c);
            new DataBase.ClassSettings().SaveLog(2, 0);
        }
        /// <summary>
        /// Exits unless the edit-sell menu item is visible and enabled, then opens the
        /// confirmation-based factor list for kind 2.
        /// </summary>
        private void RRBEditSellFactor_Click_1(object sender, RoutedEventArgs e)
        {
            if (RadMenuItemEditSell.IsVisible == false || RadMenuItemEditSell.IsEnabled == false)
                return;

            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditSellFactor";
            TitleForm = Lang.ChangLanguage("Main.EditTheSalesFactor", "ویرایش فاکتور فروش");
            OpenNewUc();
            openWindowModel(loadFactorConfirm(2, null, false, false, true, false));
            new DataBase.ClassSettings().SaveLog(42, 0);
        }
        /// <summary>
        /// The buy-side counterpart of the edit-sell handler: the same guard, using kind 1 for
        /// loadFactorConfirm.
        /// </summary>
        private void RRBEditBuyFactor_Click_1(object sender, RoutedEventArgs e)
        {
            if (RMIEditBuyFactor.IsEnabled == false || RMIEditBuyFactor.IsVisible == false)
                return;

            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditBuyFactor";
            TitleForm = Lang.ChangLanguage("Main.EditThePurchaseInvoice", "ویرایش فاکتور خرید");
            OpenNewUc();
            openWindowModel(loadFactorConfirm(1, null, false, false, true, false));
            new DataBase.ClassSettings().SaveLog(40, 0);
        }

        /// <summary>
        /// Puts an edit-factor control for the given kind into dkp after removing whatever the
        /// panel held.
        /// </summary>
        public static void Call_EditFactor(DockPanel dkp, int refer)
        {
            var ctrl = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(refer, 0);
            dkp.Children.Clear();
            dkp.Children.Add(ctrl);
        }

        /// <summary>
        /// ucCodeConfig is given dkpCenter, and the panel is emptied before openWindowModel shows
        /// the control.
        /// </summary>
        private void RRBSettingsStandardCodeConfig_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SettingsStandardCodeConfig";
            TitleForm = Lang.ChangLanguage("Message.SettingTheStandardSourceCode", "تنظیمات استاندارد کدهای اصلی");
            OpenNewUc();
            var ctrl = new DefinitionsWindows.fld_Coding.ucCodeConfig(dkpCenter);

            dkpCenter.Children.Clear();
            openWindowModel(ctrl);
            new DataBase.ClassSettings().SaveLog(174, 0);
        }
        public static void Call_SearchFactor(DockPanel dkp, int refer)
        {
        }


        private void RMIReportOpNoteShowBuyFactor_Click_1(object sender, RoutedEventArgs e)
        {
        }
        #endregion OpenUCWindow
    }
}
