/*
 * Handles the main window's ribbon and menu clicks for messaging, reports, currency orders, email,
 * payroll and settings, each by building a control and handing it to openWindowModel. Most
 * handlers keep one order: show the help button, set Header and TitleForm, create the control,
 * pass it to openWindowModel, then record the action through ClassSettings.SaveLog with a
 * handler-specific code. Header and TitleForm are shared window state that CallTrainingFile later
 * reads, so each handler must set them before the user asks for help or the training window opens
 * for the previous screen. The phone-list selection handler instead feeds ReadyGroupId, Refer and
 * ReadyGroupPhoneID into csAllMethod.CreateListCustomer. Warnings 0612 (obsolete member use) and
 * 1591 (missing XML comment) are silenced for the whole file and restored after the namespace.
 */
#pragma warning disable 0612, 1591
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Windows;
using System.Windows.Controls;
using Design.DefinitionsWindows.fld_MessageProject;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using DataBase;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale;
using SharedDLL.TranslateLanguage;
using Clock;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;
using ucEditLanguage = TranslateLanguage.ucEditLanguage;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>


    public partial class MainWindowsDev
    {
        #region System Information & Settings
        /// <summary>
        /// Opens the secretary send report; the same ucSendReportSecretary class also backs the
        /// poll report below, and only the constructor argument differs (8 here, 0 there).
        /// </summary>
        private void RadMenuItemReportSendMessageSecretaryAdmin_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "ReportSendMessageSecretaryAdmin";
            // TitleForm comes from Lang.ChangLanguage with a resource key and a Persian text as
            // second argument; it is later handed to the training window as its title.
            TitleForm = Lang.ChangLanguage("General.SecretaryAdminSendMessageReport", "گزارشات پیامهای ارسالی منشی مدیر");
            // The control is built before openWindowModel so the window receives a fully
            // constructed instance.
            DefinitionsWindows.fld_MessageProject.ucSendReportSecretary User = new DefinitionsWindows.fld_MessageProject.ucSendReportSecretary(8);
            openWindowModel(User);
            // Logged after the control is opened, so a constructor exception here skips the log
            // entry and, without a try block, reaches the caller of the click event.
            new ClassSettings().SaveLog(483, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Same flow as the secretary report, but constructs ucSendReportSecretary with 0 and logs
        /// a different code.
        /// </summary>
        private void RadMenuItemReportSendMessagePoll_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "ReportSendMessagePoll";
            TitleForm = Lang.ChangLanguage("Message.ListMessageSendPoll", "گزارش پیامهای ارسالی نظرسنجی");
            DefinitionsWindows.fld_MessageProject.ucSendReportSecretary User = new DefinitionsWindows.fld_MessageProject.ucSendReportSecretary(0);
            openWindowModel(User);
            new ClassSettings().SaveLog(480, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the message settings control; Header "MessageSetting" becomes the key the help
        /// button passes to CallTrainingFile.
        /// </summary>
        private void RadRibbonButtonSetting_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "MessageSetting";
            TitleForm = Lang.ChangLanguage("General.Setting", "تنظیمات پیامک");
            DefinitionsWindows.fld_MessageProject.ucSetting User = new ucSetting();
            openWindowModel(User);
            new ClassSettings().SaveLog(485, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the control for building custom message groups, then logs the action.
        /// </summary>
        private void RadMenuItemAsanGroup_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "CreateAsanGroup";
            TitleForm = Lang.ChangLanguage("General.AsanGroup", "پیامک ساخت گروههای اختصاصی");
            DefinitionsWindows.fld_MessageProject.ucGartevelGroup User = new DefinitionsWindows.fld_MessageProject.ucGartevelGroup();
            openWindowModel(User);
            new ClassSettings().SaveLog(466, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the broadcast send control and logs it with its own code.
        /// </summary>
        private void RadMenuItemBroadCastSend_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "BroadCastSendMessage";
            TitleForm = Lang.ChangLanguage("General.RegionSend", "ارسال انبوه پیامک");
            DefinitionsWindows.fld_MessageProject.SendBroadCast User = new DefinitionsWindows.fld_MessageProject.SendBroadCast();
            openWindowModel(User);
            new ClassSettings().SaveLog(474, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the region send control; its Lang key differs from the one used by the broadcast
        /// handler.
        /// </summary>
        private void RadMenuItemRegionSend_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "RegionSendMessage";
            TitleForm = Lang.ChangLanguage("General.BroadCastSend", "ارسال منطقه ای پیامک");
            DefinitionsWindows.fld_MessageProject.ucSendRegion User = new DefinitionsWindows.fld_MessageProject.ucSendRegion();
            openWindowModel(User);
            new ClassSettings().SaveLog(475, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens the private phone book control with arguments (null, 1, null), while the edit
        /// entry below opens ucReportPhoneBookPrivate instead.
        /// </summary>
        private void RadMenuItemCreatePhoneBook_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "CreatePhoneBookMessage";
            TitleForm = Lang.ChangLanguage("General.PrivatePhone", "دفتر تلفن اختصاصی پیامک");
            DefinitionsWindows.fld_MessageProject.ucPrivatePhoneBook User = new ucPrivatePhoneBook(null, 1, null);
            openWindowModel(User);
            new ClassSettings().SaveLog(462, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Shares TitleForm with the create handler but sets a different Header, so each entry
        /// still gets its own help key.
        /// </summary>
        private void RadMenuItemEditPhoneBook_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "EditPhoneBookMessage";
            TitleForm = Lang.ChangLanguage("General.PrivatePhone", "دفتر تلفن اختصاصی پیامک");
            DefinitionsWindows.fld_MessageProject.ucReportPhoneBookPrivate User = new ucReportPhoneBookPrivate();
            openWindowModel(User);
            new ClassSettings().SaveLog(468, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Rebuilds the customer list for the chosen private phone group whenever the list
        /// selection changes.
        /// </summary>
        private void lstPrivatePhone_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, for example when the list is
            // emptied; skipping that case avoids reading SelectedItem when nothing is chosen.
            if (lstPrivatePhone.SelectedIndex != -1)
            {
                // The selected item is read as csManageMessage and its Id stored in the shared
                // ReadyGroupPhoneID field that CreateListCustomer receives.
                ReadyGroupPhoneID = (lstPrivatePhone.SelectedItem as csManageMessage).Id;
                // Refer is set to 2 before the call so CreateListCustomer gets this mode together
                // with ReadyGroupId and the new phone group id.
                Refer = 2;
                // Frame is passed as the target in which csAllMethod.CreateListCustomer builds the
                // list.
                new csAllMethod().CreateListCustomer(Frame, ReadyGroupId, Refer, ReadyGroupPhoneID);
            }
        }
        /// <summary>
        /// Returns to the dashboard; unlike the other handlers it neither shows the help button nor
        /// writes a log entry.
        /// </summary>
        private void RadRibbonButtonMainPage_Click(object sender, RoutedEventArgs e)
        {
            Header = "MainPageGadjet";
            TitleForm = Lang.ChangLanguage("Main.MainPage", "صفحه اصلی");
            DefinitionsWindows.fld_Dashboard.ucDashboard User = new DefinitionsWindows.fld_Dashboard.ucDashboard();
            openWindowModel(User);
        }
        #endregion


        #region Training

        //***************  File Help  ********

        private void lblfile_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The label passes the TrainingFile field, whereas btnfileHelp_Click passes Header, so
            // the two help entry points can open different training files.
            CallTrainingFile(TrainingFile);
        }

        /// <summary>
        /// Opens a training window for the given key, choosing between the authoring window and the
        /// viewer by the logged-in user name.
        /// </summary>
        private void CallTrainingFile(string _frmName)
        {
            // Any exception from building or showing either window goes to
            // ClassExceptions.exeption instead of leaving the click handler.
            try
            {
                // Both sides are lowered before comparing, so the user name matches the special
                // literal in any letter case.
                if (ClassDataBaseAsan7.UserName.ToLower() == "AsanTrainingMake".ToLower())
                {
                    // The authoring window takes Header and TitleForm and ignores _frmName, so it
                    // always works on the screen opened last.
                    WinTrainingMake frm = new WinTrainingMake(Header, TitleForm);
                    // Show opens the window without blocking, so the main window stays usable
                    // while it is open.
                    frm.Show();
                }
                else
                {

                    // Other users get the viewer for _frmName, titled with the current TitleForm.
                    WinTraining frm = new WinTraining(_frmName, TitleForm);
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnfileHelp_Click(object sender, RoutedEventArgs e)
        {
            // Header was set by whichever handler opened the current screen, so the help opened
            // here belongs to that screen.
            CallTrainingFile(this.Header);
        }


        #endregion

        /// <summary>
        /// Opens the message summary report and logs it.
        /// </summary>
        private void RadMenuItemReportMessageSumary_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "ReportMessageSumary";
            TitleForm = Lang.ChangLanguage("General.SumaryReport", "خلاصه گزارشات پیامک");
            SumaryReport User = new SumaryReport();
            openWindowModel(User);
            new ClassSettings().SaveLog(484, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the data conversion control; here OpenNewUc runs before the control is built.
        /// </summary>
        private void RRBConvertAsn6To7_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            TitleForm = Lang.ChangLanguage("Main.InformationEasyToEasyConvert", "تبدیل اطلاعات اسان 6 به اسان 7");
            // Header is set after TitleForm here, reversing the order of most handlers; both are
            // set before anything reads them.
            Header = "ConvertAsan6InfoToAsan7";
            this.OpenNewUc();
            Design.ConvertAsan6ToAsan7.UcSyncAsanOldToNew User = new Design.ConvertAsan6ToAsan7.UcSyncAsanOldToNew();
            // Unlike most handlers, the log entry is written before openWindowModel, so it is
            // recorded even if opening the control fails.
            new ClassSettings().SaveLog(516, 0, null, null, null, null, null);
            openWindowModel(User);
        }

        /// <summary>
        /// Opens a new buy invoice; the whole body is inside a try block so failures go to
        /// ClassExceptions.exeption.
        /// </summary>
        private void RadMenuItemBuy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Returns without opening anything when the menu item is hidden or disabled, so
                // the form and log entry only follow from an available item.
                if (!RadMenuItemBuy.IsVisible || !RadMenuItemBuy.IsEnabled)
                    return;
                //--
                this.btnfileHelp.Visibility = Visibility.Visible;
                //--
            Header = "BuyFactor";
            TitleForm = Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید");
            // OpenNewUc runs before the Factor control is built, the same order the conversion
            // handler uses.
            this.OpenNewUc();
            // Factor is built with (1, 0); the sell handler uses (2, 0) and the currency order
            // handlers (51, 0), so one class serves these forms.
            Factor User = new Factor(1, 0);
            // frmPass gives the control a reference to this window, set before the control is
            // opened.
            User.frmPass = this;
            openWindowModel(User);
            new ClassSettings().SaveLog(1, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens a new sell invoice; unlike the buy handler it has no try block and does not call
        /// OpenNewUc.
        /// </summary>
        private void RadMenuItemSell_Click(object sender, RoutedEventArgs e)
        {
            // Same guard as the buy item: a hidden or disabled sell item opens nothing and logs
            // nothing.
            if (!RadMenuItemSell.IsVisible || !RadMenuItemSell.IsEnabled)
                return;
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "SellFactor";
            TitleForm = Lang.ChangLanguage("General.SellFactor", "فاکتور فروش");
            Factor User = new Factor(2, 0);
            User.frmPass = this;
            openWindowModel(User);
            new ClassSettings().SaveLog(2, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the control for moving money between cash boxes and logs the action.
        /// </summary>
        private void RRBnRelocationCash_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "RelocationCash";
            TitleForm = Lang.ChangLanguage("General.RelocationCash", "انتقال وجه بین صندوق ها");
            DefinitionsWindows.fld_OperationRegister.fld_Pay.ucCashRelocation User = new DefinitionsWindows.fld_OperationRegister.fld_Pay.ucCashRelocation();
            openWindowModel(User);
            new ClassSettings().SaveLog(707, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Right-clicking the help button opens the training list, only for the special user name
        /// matched in CallTrainingFile; others get no response.
        /// </summary>
        private void btnfileHelp_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (ClassDataBaseAsan7.UserName.ToLower() == "AsanTrainingMake".ToLower())
                {
                    fld_Training.WinTrainingList frm = new fld_Training.WinTrainingList();
                    // ShowDialog blocks the main window until the list window is closed, unlike
                    // the Show calls in CallTrainingFile.
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the visitor profit per product report; no log entry is written for this one.
        /// </summary>
        private void RadMenuItemFiFoBenefitProductVisitors_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "FiFoBenefitProductVisitors";
            TitleForm = Lang.ChangLanguage("General.ProductVisitors", "سود ویزیتورها به نسبت یک کالا");
            DefinitionsWindows.fld_Reports.fld_Benefit.ucFiFoBenefitProductVisitors User = new DefinitionsWindows.fld_Reports.fld_Benefit.ucFiFoBenefitProductVisitors();
            openWindowModel(User);
        }

        /// <summary>
        /// Opens the language editor from the aliased TranslateLanguage namespace; it writes no log
        /// entry.
        /// </summary>
        private void RadRibbonButtonAddLanguage_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "SettingAddLanguage";
            TitleForm = Lang.ChangLanguage("General.LanguageManagment", "تنظیمات مدیریت زبان");
            ucEditLanguage User = new ucEditLanguage();
            openWindowModel(User);
        }

        /// <summary>
        /// Opens the database update control with a fixed, untranslated TitleForm; the help button
        /// is left as it is and nothing is logged.
        /// </summary>
        private void RadRibbonButtonUpdateData_Click(object sender, RoutedEventArgs e)
        {
            TitleForm = "UPDATE";
            Header = "RadRibbonButtonUpdateDatas";
            DefinitionsWindows.fld_Settings.fld_Standard.ucUpdateDataBase frmupd = new DefinitionsWindows.fld_Settings.fld_Standard.ucUpdateDataBase();
            openWindowModel(frmupd);
        }

        /// <summary>
        /// Opens the cash and bank balance chart; the try block sends construction or opening
        /// errors to ClassExceptions.exeption.
        /// </summary>
        private void RRBReportBankAndCashRemind_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //--
                this.btnfileHelp.Visibility = Visibility.Visible;
                //--
                Header = "ReportBankAndCashRemind";
                TitleForm = Lang.ChangLanguage("General.CasheAndBankRemain", "نمودار - موجودی صندوق و بانک");
                DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.UcRemainBankAndCash User = new DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart.UcRemainBankAndCash();
                openWindowModel(User);
                new ClassSettings().SaveLog(743, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the invoice profit chart with the same guarded pattern as the balance chart.
        /// </summary>
        private void RRBReportFactorsProfitChart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //--
                this.btnfileHelp.Visibility = Visibility.Visible;
                //--
                Header = "ReportFactorsProfitChart";
                TitleForm = Lang.ChangLanguage("General.FactorsBenifet", "نمودار - سود فاکتورها");
                DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductprofitChart.UcFactorsProfit User = new DefinitionsWindows.fld_Reports.fld_Charts.fld_ProductprofitChart.UcFactorsProfit();
                openWindowModel(User);
                new ClassSettings().SaveLog(744, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Opens the produced and consumed goods chart, also wrapped in a try block.
        /// </summary>
        private void RRBReportProduceAndConsumeChart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //--
                this.btnfileHelp.Visibility = Visibility.Visible;
                //--
                Header = "ReportProduceAndConsumeChart";
                TitleForm = Lang.ChangLanguage("General.ProduceAndConsumeProduct", "نمودار - کالاهای تولیدی و مصرفی");
                DefinitionsWindows.fld_Reports.fld_Charts.fld_ProduceChart.UcProduceAndConsumChart User = new DefinitionsWindows.fld_Reports.fld_Charts.fld_ProduceChart.UcProduceAndConsumChart();
                openWindowModel(User);
                new ClassSettings().SaveLog(745, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The ribbon split button and the menu item below open the same currency order form with
        /// the same log code; only the menu item checks visibility and enabled state first.
        /// </summary>
        private void RadRibbonSplitButtonCurrencyOrder_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "RegisterCurrencyOrder";
            TitleForm = Lang.ChangLanguage("DataBase.OrderCurrency", "ثبت سفارشات ارزی");
            // The Factor argument 51 matches the one used by the currency order edit form and the
            // currency buy report further down.
            Factor User = new Factor(51, 0);
            User.frmPass = this;
            openWindowModel(User);
            new ClassSettings().SaveLog(560, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Menu entry for registering a currency order; a hidden or disabled item opens nothing.
        /// </summary>
        private void RadMenuItemRegisterCurrencyOrder_Click(object sender, RoutedEventArgs e)
        {
            if (!RadMenuItemRegisterCurrencyOrder.IsVisible || !RadMenuItemRegisterCurrencyOrder.IsEnabled)
                return;
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "RegisterCurrencyOrder";
            TitleForm = Lang.ChangLanguage("DataBase.OrderCurrency", "ثبت سفارشات ارزی");
            Factor User = new Factor(51, 0);
            User.frmPass = this;
            openWindowModel(User);
            new ClassSettings().SaveLog(560, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens ucSearchCurrencyOrder with argument 3; the same search control is reused by
        /// several handlers below with arguments 4, 1, 5 and 9.
        /// </summary>
        private void RRBCurrencyCost_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "RegisterCurrencyCost";
            TitleForm = Lang.ChangLanguage("General.CurrencyCost", "ثبت هزینه های ارزی");
            DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder User = new DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder(3);
            openWindowModel(User);
            new ClassSettings().SaveLog(562, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Same search control as the cost handler, constructed with 4 and logged with its own
        /// code.
        /// </summary>
        private void RRBDeliverOrder_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "DeliverOrder";
            TitleForm = Lang.ChangLanguage("General.DeliverOrderArz", "تحویل سفارشات ارزی");
            DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder User = new DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder(4);
            openWindowModel(User);
            new ClassSettings().SaveLog(563, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the sell notification control for currency orders and logs it.
        /// </summary>
        private void RRBCurrencyOrderNotifySell_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "CurrencyOrderNotifySell";
            TitleForm = Lang.ChangLanguage("General.CurrencyOrderNotifySell", "اعلام فروش  سفارشات ارزی");
            DefinitionsWindows.fld_OperationRegister.fld_CurrencySale.ucOrderSellNotify User = new ucOrderSellNotify();
            openWindowModel(User);
            new ClassSettings().SaveLog(777, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Uses the search control with argument 1 and, unlike the other search-control handlers,
        /// sets frmPass so the control can reach this window.
        /// </summary>
        private void RRBListCurrencyOrders_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "ListCurrencyOrders";
            TitleForm = Lang.ChangLanguage("General.AllCurrencyOrders", "گزارشات - سفارشات ارزی");
            DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder User = new DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder(1);
            User.frmPass = this;
            openWindowModel(User);
            new ClassSettings().SaveLog(565, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the generic factor report search with (51, false, 0) and passes this window
        /// through frmPass.
        /// </summary>
        private void RRBListCurrencyBuy_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "ListCurrencyBuy";
            TitleForm = Lang.ChangLanguage("General.AllCurrencyBuy", "گزارشات - خریدهای ارزی");
            Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor User = new Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor(51, false, 0);
            User.frmPass = this;
            openWindowModel(User);
            new ClassSettings().SaveLog(566, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the currency statistics control with argument 86; no log entry is written.
        /// </summary>
        private void RRBCurrencyBuyAmar_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "CurrencyBuyAmarProduct";
            TitleForm = Lang.ChangLanguage("General.CurrencyBuyAmar", "گزارشات - آمار کالاهای ارزی");
            DefinitionsWindows.fld_OperationRegister.fld_CurrencySale.ucCurrencyOrderAmar User = new ucCurrencyOrderAmar(86);
            openWindowModel(User);
        }

        /// <summary>
        /// Opens the user email settings control and logs it.
        /// </summary>
        private void RadRibbonEmailUsers_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "EmailUsers";
            TitleForm = Lang.ChangLanguage("General.EmailUser", "ایمیل کاربران");
            DefinitionsWindows.fld_Settings.fld_Email.UcEmailSetting User = new DefinitionsWindows.fld_Settings.fld_Email.UcEmailSetting();
            openWindowModel(User);
            new ClassSettings().SaveLog(770, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the email sending control; it writes no log entry.
        /// </summary>
        private void RRBSendEmail_Click_1(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "SendEmail";
            TitleForm = Lang.ChangLanguage("General.Email", "ارسال ایمیل");
            DefinitionsWindows.fld_Settings.fld_Email.UcSendEmail User = new DefinitionsWindows.fld_Settings.fld_Email.UcSendEmail();
            openWindowModel(User);
        }

        /// <summary>
        /// Uses the currency order search control with argument 5 for attachments and logs with its
        /// own code.
        /// </summary>
        private void RRBAddAttachment_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "AddAttachment";
            TitleForm = Lang.ChangLanguage("General.AddAttachment", " افزودن ضمائم");
            DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder User = new DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder(5);
            openWindowModel(User);
            new ClassSettings().SaveLog(564, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Takes DevExpress ItemClickEventArgs instead of RoutedEventArgs, so it is bound to a
        /// DevExpress bar item rather than a WPF routed click.
        /// </summary>
        private void RRBTaxAndComplication_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "ListCurrencyOrders";
            TitleForm = Lang.ChangLanguage("General.TaxAndComplication", "مالیات و عوارض");
            // The search control is constructed with 9 for this screen.
            DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder User = new DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchCurrencyOrder(9);
            openWindowModel(User);
            new ClassSettings().SaveLog(836, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens ucEditFactor with (51, 0), the same code pair the register form uses, and passes
        /// this window through frmPass.
        /// </summary>
        private void RadMenuItemEditCurrencyOrder_Click(object sender, RoutedEventArgs e)
        {
            //--
            this.btnfileHelp.Visibility = Visibility.Visible;
            //--
            Header = "EditCurrencyOrder";
            TitleForm = Lang.ChangLanguage("Message.EditForeignOrders", "ویرایش سفارشات ارزی");
            ucEditFactor User = new ucEditFactor(51, 0);
            User.frmPass = this;
            openWindowModel(User);
            new ClassSettings().SaveLog(561, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the daily attendance control; this TitleForm is a literal Persian string, not
        /// looked up through Lang.
        /// </summary>
        private void RMIPayRollregAllPersonal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //--
                this.btnfileHelp.Visibility = Visibility.Visible;
                //--
                TitleForm = "ثبت ورود و خروج روزانه";
                Header = "RMIPayRollregAllPersonal";
                this.OpenNewUc();
                // ClockRegisterAll gets (false, null, false, 0, 0); the leave and mission handlers
                // below pass a similar argument list without the last 0.
                ClockRegisterAll User = new Clock.ClockRegisterAll(false, null, false, 0, 0);
                openWindowModel(User);
                // Unlike the other handlers, the payroll entries pass DateTime.Now as the fifth
                // SaveLog argument.
                new ClassSettings().SaveLog(1501, 0, null, null, DateTime.Now, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the leave registration control with the same try, OpenNewUc and timed log flow as
        /// the attendance handler.
        /// </summary>
        private void RMIPayRollregLeave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //--
                this.btnfileHelp.Visibility = Visibility.Visible;
                //--
                TitleForm = "ثبت مرخصی";
                Header = "RMIPayRollregLeave";
                this.OpenNewUc();
                ClockLeaveDay User = new Clock.ClockLeaveDay(false, null, false, 0);
                openWindowModel(User);
                new ClassSettings().SaveLog(1502, 0, null, null, DateTime.Now, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the mission registration control in the same way; any exception goes to
        /// ClassExceptions.exeption.
        /// </summary>
        private void RMIPayRollregMission_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //--
                this.btnfileHelp.Visibility = Visibility.Visible;
                //--
                TitleForm = "ثبت ماموریت";
                Header = "RMIPayRollregMission";
                this.OpenNewUc();
                ClockMission User = new Clock.ClockMission(false, null, false, 0);
                openWindowModel(User);
                new ClassSettings().SaveLog(1503, 0, null, null, DateTime.Now, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
#pragma warning restore 0612, 1591
