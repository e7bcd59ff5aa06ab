/*
 * Switches the main window between module views, applies the theme, and sets the right-hand panel
 * layout from general settings. At startup menu() runs visiblemenu(), which hides every module
 * menu item except MenuAll, exits unless the lock files exist, and passes the decoded serial to
 * AccessMenu. It then opens the default accounting view. Each module handler follows the same
 * pattern: show every ribbon tab, apply LoadAccessUserMenu(true), hide the tabs outside that
 * module, then select the module's first tab. Theme state lives in ValueTheme and the one-shot
 * flag x, which ThemeName, RestoreToolbarLayout and SaveToolbarLayout share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using AccountingDataContext;
using Clock;
using DataBase;
using DataBase.GetFromDatabase;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.LayoutControl;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.Win32;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.Properties;
using unvell.ReoGrid.DataFormat;
using System.Xml;
using System.ComponentModel;
using System.Windows.Controls;
using DevExpress.Xpf.Charts;
using Design.DefinitionsWindows.fld_Users.fld_Definitions;
using Report;
using SettingPayroll;
using Stimulsoft.Report.Export;
using static System.Runtime.Remoting.RemotingServices;
using CheckBox = System.Windows.Controls.CheckBox;
using MarkupConverter;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindows.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        /// <summary>
        /// Applies the startup rules for the right-hand pane group from general settings 301, 302
        /// and 303, all read from the local list load.
        /// </summary>
        private void RadPaneGroupRight_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                List<AccountingDataContext.SettingsGeneral> load = new List<AccountingDataContext.SettingsGeneral>();
                if (load.Where(w => w.SettingsGeneral_Code == 301).FirstOrDefault() != null)
                {                                                                             //آیا فرم های راست در ابتدای ورود باز باشند
                    if (load.Where(w => w.SettingsGeneral_Code == 301).FirstOrDefault().SettingsGeneral_boolValue == false)
                    {
                        // Only reached when setting 301 exists and is false. A missing 302 entry,
                        // or a null int value in it, throws here and the catch below logs it.
                        countOfPanelForm = load.Where(w => w.SettingsGeneral_Code == 302).FirstOrDefault().SettingsGeneral_intValue.Value;

                        if (load.Where(w => w.SettingsGeneral_Code == 303).FirstOrDefault().SettingsGeneral_boolValue == false)
                        {
                            // With 303 false, every pane in the group is deactivated. The as-cast
                            // means any item that is not a LayoutPanel throws a null reference,
                            // which also lands in the catch.
                            foreach (var item in RadPaneGroupRight.Items)
                            {
                                (item as LayoutPanel).IsActive = false;
                            }
                            RadPaneGroupRight.UpdateLayout();
                        }
                        else
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookups is logged and swallowed, so the pane group keeps the
                // state its markup gave it.
                ClassExceptions.exeption(ex, "");

            }

        }

        /// <summary>
        /// Same rules as RadPaneGroupRight_Loaded, but reads the SettingLoadPanel member rather
        /// than a local list. It stores the setting-302 count in countOfPanelForm and, when 303 is
        /// false, deactivates every pane in RadPaneGroupRight.
        /// </summary>
        private void LayoutPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each setting is found by code with FirstOrDefault. Only 301 is null-checked; 302
                // and 303 are assumed present once 301 exists.
                if (SettingLoadPanel.Where(w => w.SettingsGeneral_Code == 301).FirstOrDefault() != null)
                {
                    if (SettingLoadPanel.Where(w => w.SettingsGeneral_Code == 301).FirstOrDefault().SettingsGeneral_boolValue == false)
                    {
                        countOfPanelForm = SettingLoadPanel.Where(w => w.SettingsGeneral_Code == 302).FirstOrDefault().SettingsGeneral_intValue.Value;

                        if (SettingLoadPanel.Where(w => w.SettingsGeneral_Code == 303).FirstOrDefault().SettingsGeneral_boolValue == false)
                        {
                            foreach (var item in RadPaneGroupRight.Items)
                            {
                                (item as LayoutPanel).IsActive = false;
                            }
                            // UpdateLayout forces a layout pass at once, so the deactivated panes
                            // are laid out before the handler returns.
                            RadPaneGroupRight.UpdateLayout();
                        }
                        else
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        /// <summary>
        /// The getter loads the theme from setting 447 on its first call and caches it; the setter
        /// applies and records any theme.
        /// </summary>
        public string ThemeName
        {
            get
            {
                // The lookup runs only when ValueTheme is not the empty string; a null ValueTheme
                // also passes this test.
                if (ValueTheme != "")
                {
                    // x works as a one-shot flag. It is set to 1 below, so the database is read at
                    // most once and later gets only reapply ValueTheme.
                    if (x == 0)
                    {
                        GetCodeConfig get = new GetCodeConfig();
                        AccountingDataContext.SettingsGeneral setting = get.LoadGeneralSettingCodeTheme(447);
                        if (setting != null)
                        {
                            if (setting.SettingsGeneral_boolValue == true)
                            {
                                ValueTheme = setting.SettingsGeneral_StringValue;
                                // Assigning ThemeName here goes through the setter, which
                                // normalises the value and overwrites ValueTheme. For example, if
                                // setting 447 holds "Office2016White", ValueTheme first becomes
                                // that string and the setter then replaces it with "Deep Blue".
                                ThemeName = setting.SettingsGeneral_StringValue;
                            }
                            else
                            {
                                // Setting 447 exists but is switched off, so the fixed default
                                // theme is used instead of its string.
                                ThemeName = "Deep Blue";
                                ValueTheme = "Deep Blue";
                            }
                        }
                        else
                        {
                            ThemeName = "Deep Blue";
                            ValueTheme = "Deep Blue";
                        }
                    }

                    // The getter returns ApplicationThemeHelper.ApplicationThemeName rather than
                    // ValueTheme, so it reports the theme the helper actually holds after this
                    // assignment.
                    x = 1;
                    ApplicationThemeHelper.ApplicationThemeName = ValueTheme;
                }

                return ApplicationThemeHelper.ApplicationThemeName;


            }
            // A null value and "Office2016White" are both mapped to "Deep Blue" before the theme
            // is applied. UpdateApplicationThemeName pushes the new name to the open windows, and
            // ValueTheme is updated last.
            set
            {
                if (value == null || value == "Office2016White")
                    value = "Deep Blue";
                ApplicationThemeHelper.ApplicationThemeName = value;
                ApplicationThemeHelper.UpdateApplicationThemeName();
                ValueTheme = value;
            }
        }


        /// <summary>
        /// Raises PropertyChanged with the given property name, and only when at least one handler
        /// is attached.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Pressing Enter in the search box runs callFormToExec. Marking the event handled stops
        /// the key from reaching other handlers.
        /// </summary>
        private void SearchEnter(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                callFormToExec();
                e.Handled = true;
            }
        }

        #region RadRibbonBeginingDocument_Click
        /// <summary>
        /// Opens the opening-document form. The help button, localized title and Header key are all
        /// set before OpenNewUc and openWindowModel run.
        /// </summary>
        private void RadRibbonBeginingDocument_Click(object sender, ItemClickEventArgs e)
        {
            try
            {

                btnfileHelp.Visibility = Visibility.Visible;
                // Lang.ChangLanguage takes a resource key and a Persian fallback text.
                TitleForm = Lang.ChangLanguage("General.BeginingDocument", "سند افتتاحیه");
                Header = "RadRibbonBeginingDocument";
                OpenNewUc();
                DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument.UcBeginingDocument ue = new DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument.UcBeginingDocument() { };
                openWindowModel(ue);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }

        }
        #endregion RadRibbonBeginingDocument_Click
        /// <summary>
        /// Loads the user groups and hands them to a separate winUserGroup window instead of
        /// hosting a control in the main area.
        /// </summary>
        private void RadRibbonButtonDefinitionGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            // The Header string starts with a space, unlike the other handlers' keys.
            Header = " RadRibbonButtonCustomerGroup";
            TitleForm = Lang.ChangLanguage("General.CustomerGroup", "گروه کاربر");
            List<AccountingDataContext.UsersGroup> Index = LoadOperation.Fill_User_Group();
            OpenNewUc();
            winUserGroup userGroupWindow = new winUserGroup(Index);
            // dkpCenter is emptied before the window is shown, so nothing stays in the central
            // area while the group window is open.
            dkpCenter.Children.Clear();
            // Show is modeless, so this handler writes log entry 764 right away without waiting
            // for the window to close.
            userGroupWindow.Show();
            new ClassSettings().SaveLog(764);
        }
        #region ToolBarRibbon

        /// <summary>
        /// Reloads only the theme, from setting 447, using the same rules as the ThemeName getter.
        /// The fileName and ribbon arguments are not read in the body.
        /// </summary>
        private void RestoreToolbarLayout(string fileName, DevExpress.Xpf.Ribbon.RibbonControl ribbon)
        {
            try
            {
                GetCodeConfig get = new GetCodeConfig();
                // Going through ThemeName's setter also applies the theme and updates ValueTheme.
                // Any exception is logged and the current theme is kept.
                AccountingDataContext.SettingsGeneral setting = get.LoadGeneralSettingCodeTheme(447);

                if (setting != null)
                {
                    if (setting.SettingsGeneral_boolValue == true)
                    {
                        ValueTheme = setting.SettingsGeneral_StringValue;
                        ThemeName = setting.SettingsGeneral_StringValue;
                    }
                    else
                    {
                        ThemeName = "Deep Blue";
                        ValueTheme = "Deep Blue";
                    }
                }
                else
                {
                    ThemeName = "Deep Blue";
                    ValueTheme = "Deep Blue";
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }

        ///// <summary>Saves the ToolbarItemLinks to a xml file</summary>
        private void SaveToolbarLayout(string fileName, DevExpress.Xpf.Ribbon.RibbonControl ribbon)
        {
            try
            {

                // Writes the ribbon's quick-access toolbar links to fileName as a UTF-16 XML
                // document with a ToolbarItemLinks root element.
                using (XmlWriter writer = new XmlTextWriter(fileName, Encoding.Unicode))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("ToolbarItemLinks");
                    foreach (var item in ribbon.ToolbarItemLinks)
                    {
                        // Each link is written as its own XAML fragment into the same writer, so
                        // the file holds one child element per link in ribbon order.
                        System.Windows.Markup.XamlWriter.Save(item, writer);
                    }
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Close();
                }

                // Reads setting 447 for the current user, SharedClassStatic.USID, to decide
                // whether the theme is saved too.
                AccountingDataContext.SettingsGeneral setting = reposit.GetSettingsGeneral(447, SharedClassStatic.USID);

                // The theme is saved back only when ValueTheme is non-empty and setting 447 exists
                // and is switched on. This keeps a user who turned the saved theme off from having
                // it re-enabled here.
                if (ValueTheme != "" && setting != null && setting.SettingsGeneral_boolValue == true)
                {
                    // SaveGenralSetting stores ValueTheme as the string value of code 447 for this
                    // user, with a Persian label for the display theme.
                    new DataBase.ClassSettings().SaveGenralSetting(0, 0, ValueTheme, null, "تم صفحه نمایش", true, 447, SharedClassStatic.USID);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }
        /// <summary>
        /// Returns the whole text of the file. StreamReader detects the encoding from a byte-order
        /// mark and otherwise reads UTF-8.
        /// </summary>
        public string ReadFileToString(string filePath)
        {
            StreamReader sr = new StreamReader(filePath);
            string line = sr.ReadToEnd();
            sr.Close();
            return line;
        }
        /// <summary>
        /// Removes every character except ASCII letters, digits, underscore and dot; for example
        /// "my file-1.xml" becomes "myfile1.xml". A null argument makes Regex.Replace throw
        /// ArgumentNullException.
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {
            return System.Text.RegularExpressions.Regex.Replace(str, "[^a-zA-Z0-9_.]", string.Empty,
                                                   System.Text.RegularExpressions.RegexOptions.Compiled);
        }

        #endregion ToolBarRibbon
        /// <summary>
        /// Hides every module ribbon tab. RibbonTabCRM is set twice and ends hidden.
        /// </summary>
        private void menuNoneVisible()
        {
            RadRibbonTabOperationRegister.IsVisible = false;
            RadRibbonTabEdits.IsVisible = false;
            RadRibbonTabReports2.IsVisible = false;
            RadRibbonTabDefinitions.IsVisible = false;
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
            RadRibbonTabSettings.IsVisible = false;
            RibbonTabCRM.IsVisible = true;
            RadRibbonTabHelp.IsVisible = false;
            RibbonTabCRM.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
        }

        /// <summary>
        /// Shows every module ribbon tab. The module handlers call this first and then hide the
        /// tabs they do not need.
        /// </summary>
        private void menuVisible()
        {
            RadRibbonTabOperationRegister.IsVisible = true;
            RadRibbonTabEdits.IsVisible = true;
            RadRibbonTabReports2.IsVisible = true;
            RadRibbonTabDefinitions.IsVisible = true;
            RadRibbonTabStore.IsVisible = true;
            RadRibbonTabBongah.IsVisible = true;
            RadRibbonTabInstalment.IsVisible = true;
            RadRibbonTabAmanat.IsVisible = true;
            RadRibbonTabProduce.IsVisible = true;
            RadRibbonTab.IsVisible = true;
            RRTPayRollRegisterTab.IsVisible = true;
            RRTPayRollRulesTab.IsVisible = true;
            RRTPayRollReportsMainTab.IsVisible = true;
            RadRibbonTabMessage.IsVisible = true;
            RadRibbonTabUsers.IsVisible = true;
            RadRibbonTabSettings.IsVisible = true;
            RibbonTabCRM.IsVisible = true;
            RadRibbonTabHelp.IsVisible = true;
            RibbonTabCRM.IsVisible = true;
            RadRibbonTabDistribution.IsVisible = true;
        }

        /// <summary>
        /// Resets the module menu so only MenuAll shows, checks for the lock files, and passes the
        /// decoded serial to AccessMenu.
        /// </summary>
        private void visiblemenu()
        {
            MenuAccounting.IsVisible = false;
            MenuPayRoll.IsVisible = false;
            MenuStorage.IsVisible = false;
            MenuBongah.IsVisible = false;
            MenuCurrencyBuy.IsVisible = false;
            MenuProduce.IsVisible = false;
            MenuSettings.IsVisible = false;
            MenuAll.IsVisible = true;
            MenuMessage.IsVisible = false;
            MenuAghsat.IsVisible = false;
            MenuDistribution.IsVisible = false;

            // Both paths are built from the process working directory, not the executable's
            // folder, so starting the program from elsewhere changes where the files are looked
            // for.
            if (!System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + "\\ConvertGartevel6.Dll"))
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Lang", "ابتدا فایل قفل برنامه را تهیه کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                Close(); Application.Current.Shutdown();
            }
            bool no = System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + "\\gartevel7.ir");
            if (!no)
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Lang", "ابتدا قفل برنامه را تهیه کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                Close(); Application.Current.Shutdown();
            }
            // The lock file's text is passed through ConvertGartevel6.Convert6.Get, and the result
            // goes to AccessMenu as the serial.
            var text = System.IO.File.ReadAllText(System.IO.Directory.GetCurrentDirectory() + "\\gartevel7.ir");
            string serial = ConvertGartevel6.Convert6.Get(text);
            this.AccessMenu(serial);
        }

        /// <summary>
        /// Startup entry for the menus: runs the licence and menu setup, hides ShowMenu, then opens
        /// the default accounting view.
        /// </summary>
        private void menu()
        {
            try
            {
                visiblemenu();

                //ما در ابتدا ورودی برای حسابداری منظر میکنیم به همین دلیل مجوز را چک نمی کنیم
                bool show = true;
                ShowMenu.IsVisible = false;

                // show is set to true and never changed, so the accounting default view is always
                // applied.
                if (show == true)
                {

                    RadMenuAccountingDefault_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the setup is logged, and the window stays open with
                // whatever menu state was reached.
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Default accounting view, also used at startup. The accounting, users, settings, help and
        /// CRM tabs stay visible, and every other module tab is hidden, including distribution.
        /// </summary>
        private void RadMenuAccountingDefault_Click(object sender, ItemClickEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);
            // These hides run after LoadAccessUserMenu, so the listed tabs end hidden whatever
            // that call set for them.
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
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTabOperationRegister.IsSelected = true;
        }
        /// <summary>
        /// Accounting together with payroll. The accounting tabs, all three payroll tabs and the
        /// distribution tab stay visible, and the register tab of payroll is selected.
        /// </summary>
        private void RadMenuAccountingPayRoll_Click(object sender, ItemClickEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RRTPayRollRegisterTab.IsSelected = true;
        }
        /// <summary>
        /// Same as the default accounting view, except the distribution tab is left visible.
        /// </summary>
        private void RadMenuAccounting_Click(object sender, ItemClickEventArgs e)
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
            RadRibbonTabOperationRegister.IsSelected = true;
        }
        /// <summary>
        /// Payroll only. The four accounting tabs are also hidden, leaving the payroll tabs plus
        /// users, settings, help, CRM and distribution.
        /// </summary>
        private void RadMenuPayRoll_Click(object sender, ItemClickEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabOperationRegister.IsVisible = false;
            RadRibbonTabEdits.IsVisible = false;
            RadRibbonTabReports2.IsVisible = false;
            RadRibbonTabDefinitions.IsVisible = false;
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RRTPayRollRegisterTab.IsSelected = true;

        }
        /// <summary>
        /// Storage view. Definitions stays visible next to Store, and so do the Amanat and
        /// distribution tabs, since neither is hidden here.
        /// </summary>
        private void RadMenuStorage_Click(object sender, ItemClickEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabOperationRegister.IsVisible = false;
            RadRibbonTabEdits.IsVisible = false;
            RadRibbonTabReports2.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabStore.IsSelected = true;
        }
        /// <summary>
        /// View for RadRibbonTab. Reports2 and Definitions stay visible beside it, and RadRibbonTab
        /// is selected.
        /// </summary>
        private void RadMenuCurrencyBuy_Click(object sender, ItemClickEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabOperationRegister.IsVisible = false;
            RadRibbonTabEdits.IsVisible = false;
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTab.IsSelected = true;

        }
        /// <summary>
        /// Produce view. It also hides users, settings and help, so besides Produce only Reports2,
        /// Definitions, CRM and distribution remain.
        /// </summary>
        private void RadMenuProduce_Click(object sender, ItemClickEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabOperationRegister.IsVisible = false;
            RadRibbonTabEdits.IsVisible = false;
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabUsers.IsVisible = false;
            RadRibbonTabSettings.IsVisible = false;
            RadRibbonTabHelp.IsVisible = false;
            RadRibbonTabProduce.IsSelected = true;
        }
        /// <summary>
        /// Settings view. Message, users, settings, help, CRM and distribution stay visible.
        /// </summary>
        private void RadMenuSettings_Click(object sender, ItemClickEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);

            RadRibbonTabOperationRegister.IsVisible = false;
            RadRibbonTabEdits.IsVisible = false;
            RadRibbonTabReports2.IsVisible = false;
            RadRibbonTabDefinitions.IsVisible = false;
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabSettings.IsSelected = true;
        }
        /// <summary>
        /// Message view. It hides everything the settings view hides plus users, settings and help,
        /// leaving Message, CRM and distribution.
        /// </summary>
        private void RadMenuMessage_Click(object sender, ItemClickEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);

            RadRibbonTabOperationRegister.IsVisible = false;
            RadRibbonTabEdits.IsVisible = false;
            RadRibbonTabReports2.IsVisible = false;
            RadRibbonTabDefinitions.IsVisible = false;
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabUsers.IsVisible = false;
            RadRibbonTabSettings.IsVisible = false;
            RadRibbonTabHelp.IsVisible = false;
            RadRibbonTabMessage.IsSelected = true;
        }
        /// <summary>
        /// Bongah view, wired to a routed event rather than a ribbon item click. It keeps the
        /// accounting tabs next to Bongah, users, settings, help, CRM and distribution.
        /// </summary>
        private void RadMenuBongah_Click(object sender, RoutedEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);

            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabBongah.IsSelected = true;
        }
        /// <summary>
        /// Builds the tab set as a union. It starts with every tab hidden and turns tabs on for
        /// each module whose menu item is visible at that moment. For example, if only MenuStorage
        /// and MenuMessage are visible, the result is Definitions, Store, Users, Settings, Help and
        /// Message.
        /// </summary>
        private void RadMenuAll_Click(object sender, ItemClickEventArgs e)
        {
            menuNoneVisible();
            // The checks read the menu items' current visibility, so the result depends on
            // visiblemenu and AccessMenu having run earlier.
            if (MenuAccounting.IsVisible)
            {
                RadRibbonTabOperationRegister.IsVisible = true;
                RadRibbonTabEdits.IsVisible = true;
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }
            if (MenuPayRoll.IsVisible)
            {
                RRTPayRollRegisterTab.IsVisible = true;
                RRTPayRollRulesTab.IsVisible = true;
                RRTPayRollReportsMainTab.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }
            if (MenuStorage.IsVisible)
            {
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTabStore.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }
            if (MenuBongah.IsVisible)
            {
                RadRibbonTabOperationRegister.IsVisible = true;
                RadRibbonTabEdits.IsVisible = true;
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTabBongah.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }
            if (MenuCurrencyBuy.IsVisible)
            {
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTab.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }

            // Produce adds its tab with Reports2 and Definitions only; it does not turn on users,
            // settings or help.
            if (MenuProduce.IsVisible)
            {
                RadRibbonTabReports2.IsVisible = true;
                RadRibbonTabDefinitions.IsVisible = true;
                RadRibbonTabProduce.IsVisible = true;
            }

            if (MenuSettings.IsVisible)
            {
                RadRibbonTabMessage.IsVisible = true;
                RadRibbonTabUsers.IsVisible = true;
                RadRibbonTabSettings.IsVisible = true;
                RadRibbonTabHelp.IsVisible = true;
            }

            // None of the branches here turns on the Instalment, Amanat, CRM or distribution tabs.
            if (MenuMessage.IsVisible)
            {
                RadRibbonTabMessage.IsVisible = true;
            }

            // LoadAccessUserMenu runs after the union here, whereas the single-module handlers
            // call it before their hides.
            LoadAccessUserMenu(true);
        }
        /// <summary>
        /// Button version of the default accounting view, with the same visible and hidden tabs as
        /// RadMenuAccountingDefault_Click.
        /// </summary>
        private void btnMenuAccounting_Click(object sender, RoutedEventArgs e)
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
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTabOperationRegister.IsSelected = true;
        }
        /// <summary>
        /// Button version of accounting with payroll. Unlike RadMenuAccountingPayRoll_Click, it
        /// also hides the distribution tab.
        /// </summary>
        private void btnMenuPayRoll_Click(object sender, RoutedEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabStore.IsVisible = false;
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
            RRTPayRollRegisterTab.IsSelected = true;
        }
        /// <summary>
        /// Button version of storage. Unlike RadMenuStorage_Click, it keeps the accounting tabs
        /// visible and hides Amanat and distribution.
        /// </summary>
        private void btnMenuStorage_Click(object sender, RoutedEventArgs e)
        {
            menuVisible();
            LoadAccessUserMenu(true);
            RadRibbonTabBongah.IsVisible = false;
            RadRibbonTabInstalment.IsVisible = false;
            RadRibbonTabAmanat.IsVisible = false;
            RadRibbonTabProduce.IsVisible = false;
            RadRibbonTab.IsVisible = false;
            RRTPayRollRegisterTab.IsVisible = false;
            RRTPayRollRulesTab.IsVisible = false;
            RRTPayRollReportsMainTab.IsVisible = false;
            RadRibbonTabMessage.IsVisible = false;
            RadRibbonTabDistribution.IsVisible = false;
            RadRibbonTabStore.IsSelected = true;
        }

    }
}
