/*
 * This is the main application window's code-behind. The constructor reads a language id and a
 * comma-separated setting line from text files in the working directory, and empties or creates
 * the RepFile folder. It then shows the login dialog and builds the interface only when login
 * leaves a non-empty connection string. Building the interface means merging an optional theme,
 * translating, and running estimateAccesAndOther, which chains the per-user loading steps. It also
 * starts a 30-second clock and, when option 1520 allows, a background refresh thread. Pop-up
 * notifications share one ToolTip whose content is a ListBox, and each message is paired with its
 * own 7-second timer through a Guid tag. The two exit buttons call SaveToolbarLayout, warn about
 * the panels counted in objectListsnew, and shut the application down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Globalization;
using DevExpress.Xpf.Ribbon;
using System.IO;
using SharedDLL.GartevelMessageBox;
using Microsoft.AspNet.SignalR.Client;
using System.Windows.Controls.Primitives;
using DataBase.Class;
using ClassUserOptions = SharedDLL.fld_ControlClass.classes.ClassUserOptions;
using ucToolTipMessage = SharedDLL.AsanMessageBox.ucToolTipMessage;
using System.Windows.Markup;
using System.Windows.Threading;
using Design.Classes;
using AccountingDataContext;
using DataBase;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL.fld_ControlClass.fld_Reminder;
using SharedDLL.fld_ControlClass.classes;
using Design.DefinitionsWindows.fld_Dashboard;
using Design.DefinitionsWindows.fld_Login;
using Design.DefinitionsWindows;
using Report;
using System.Windows.Controls.Ribbon;
using SharedDLL.TranslateLanguage;
using SharedDLL;
using DevExpress.Xpf.Grid;
using System.Data.Linq;
using System.Net.NetworkInformation;
using SharedDLL.fld_ControlClass.fld_Repository;
using DevExpress.Xpf.Bars;
using Standard.Class;
using DataBase.GetFromDatabase;
using FarsiLibrary.Utils;
using SharedDLL.fld_ControlClass.fld_PishFactor;
namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        public IHubProxy HubProxy { get; set; }
        public HubConnection DashBoardConnection { get; set; }
        public string Header { get; set; }
        public string TitleForm { get; set; }
        void HideSmsPanel()
        {
            try
            {
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Shows a message in the shared tooltip, stacking it under any messages already visible,
        /// and schedules its removal after 7 seconds through Timer_Tick.
        /// </summary>
        public void ShowMessage_ToolTip(string message)
        {
            try
            {

                // The tooltip is created on first use and reused afterwards, so every message
                // lands in the same pop-up.
                if (castToolTip == null)
                    castToolTip = new ToolTip();

                // The Guid is stored both on the message control and on its timer, which is how
                // Timer_Tick finds the message that belongs to the timer that fired.
                Guid guid = Guid.NewGuid();
                DispatcherTimer timer;
                // While the pop-up is open, its existing ListBox is appended to. Otherwise a fresh
                // ListBox replaces the content, dropping anything left over from an earlier
                // pop-up.
                if (castToolTip.IsOpen)
                {
                    var toolTip = new ucToolTipMessage(message);
                    toolTip.Tag = guid;
                    (castToolTip.Content as ListBox).Items.Add(toolTip);
                }
                else
                {
                    ListBox listB = new ListBox();
                    var toolTip = new ucToolTipMessage(message);

                    toolTip.Tag = guid;

                    listB.Items.Add(toolTip);
                    castToolTip.Content = listB;
                }
                // The placement is reapplied on every call: to the right of a fixed rectangle at
                // 50,100.
                castToolTip.Placement = PlacementMode.Right;
                castToolTip.PlacementRectangle = new Rect(50, 100, 0, 0);
                castToolTip.IsOpen = true;

                // Each call gets its own timer. Three quick messages therefore run three
                // independent 7-second countdowns.
                timer = new DispatcherTimer();

                timer.Interval = TimeSpan.FromSeconds(7.0);
                timer.Tick += Timer_Tick;
                timer.Tag = guid;
                timer.Start();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
           
        }

        /// <summary>
        /// Removes the message whose Guid matches the firing timer, or closes the pop-up when only
        /// one message is left.
        /// </summary>
        void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                var listBox = (castToolTip.Content as ListBox);
                if (listBox == null)
                    return;

                DispatcherTimer timer = sender as DispatcherTimer;

                // With a single item left, whichever timer fires closes and empties the tooltip.
                // Example: messages A and B are shown; A's tick removes A by Guid, and B's tick
                // then hits this branch and closes the pop-up.
                if (listBox.Items.Count == 1)
                {
                    castToolTip.IsOpen = false;
                    castToolTip.Content = null;
                    timer.Stop();
                }
                else
                {
                    // The search matches the message Tag against the timer Tag by string form. On
                    // a match the timer is stopped, so each timer removes at most one message.
                    for (int i = listBox.Items.Count - 1; i >= 0; i--)
                    {
                        if ((listBox.Items[i] as ucToolTipMessage).Tag.ToString() == timer.Tag.ToString())
                        {
                            listBox.Items.RemoveAt(i);
                            timer.Stop();
                            return;
                        }

                    }

                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }
       
        /// <summary>
        /// Runs the startup sequence. The file settings are read before the login dialog, which
        /// receives the language id. Everything after login depends on the connection string it
        /// sets.
        /// </summary>
        public MainWindowsDev()
        {
            try
            {
                // Registers this window with the message-box library before any dialog can be
                // shown.
                SharedDLL.AsanMessageBox.csAsanMessageBox.mainWindow = this;
                ClassExceptions.flagShowException = true;

                // The first line of Language.dll is parsed as an integer. A missing file, an empty
                // file or a non-numeric line all fall back to language 1. Example: a file whose
                // first line is 2 sets both static language ids to 2, while a line "abc" sets both
                // to 1.
                if (File.Exists(Environment.CurrentDirectory + "\\Language.dll"))
                {
                    var lines = File.ReadLines(Environment.CurrentDirectory + "\\Language.dll");
                    if (lines.Any())
                    {
                        try
                        {
                            ClassDataBaseGartevel7.LanguageId = Convert.ToInt32(lines.FirstOrDefault());
                            SharedClassStatic.LanguageId = Convert.ToInt32(lines.FirstOrDefault());
                        }
                        catch (Exception)
                        {
                            ClassDataBaseGartevel7.LanguageId = 1;
                            SharedClassStatic.LanguageId = 1;
                        }
                    }
                    else
                    {
                        ClassDataBaseGartevel7.LanguageId = 1;
                        SharedClassStatic.LanguageId = 1;
                    }
                }
                else
                {
                    ClassDataBaseGartevel7.LanguageId = 1;
                    SharedClassStatic.LanguageId = 1;
                }

                // Every top-level file in RepFile is deleted on each start. If the folder is
                // missing, it is created instead.
                if (Directory.Exists(Environment.CurrentDirectory + "\\RepFile"))
                {
                    string[] filePaths = Directory.GetFiles(Environment.CurrentDirectory + "\\RepFile");
                    foreach (string filePath in filePaths)
                    {
                        File.Delete(filePath);
                    }
                }
                else
                {
                    Directory.CreateDirectory(Environment.CurrentDirectory + "\\RepFile");
                }
                // load ctp:
                if (File.Exists(Environment.CurrentDirectory + "\\ctp.dll"))
                {
                    using (StreamReader sr = File.OpenText(Environment.CurrentDirectory + "\\ctp.dll"))
                    {
                        string[] lines = File.ReadAllLines(Environment.CurrentDirectory + "\\ctp.dll");
                        try
                        {
                            if (lines[0] != null)
                            {
                                // The first line is split on commas: field 0 becomes EmployeeCount
                                // and field 1 becomes softwareType. Example: "25,3" gives
                                // EmployeeCount 25 and softwareType 3, the value IsPermitOpenForm
                                // checks. A short or unparsable line throws into the empty catch,
                                // and softwareType is parsed first, so a bad field 0 still leaves
                                // softwareType set.
                                var ss = lines[0].Split(',');
                                SharedClassStatic.softwareType = int.Parse(ss[1]);
                                SharedClassStatic.EmployeeCount = int.Parse(ss[0]);
                            }
                        }
                        catch { }
                    }
                }
            

                // The login dialog is modal. Nothing below runs until it closes.
                Design.DefinitionsWindows.fld_Login.winLogin login = new Design.DefinitionsWindows.fld_Login.winLogin(ClassDataBaseGartevel7.LanguageId, 1);

                login.ShowDialog();
                // A null or empty connection string skips InitializeComponent and all interface
                // setup. The flags and permission list after this block are still filled either
                // way.
                if (ClassDataBaseGartevel7.ConnectionString != "" && ClassDataBaseGartevel7.ConnectionString != null)
                {
                    InitializeComponent();
                    StaticVariable.mainWindows = this;

                    // The file is loaded as XAML that must yield a ResourceDictionary, which is
                    // merged into the application resources. The stream is disposed as soon as
                    // loading finishes.
                    if (File.Exists(Environment.CurrentDirectory + "\\Themestest.dll"))
                    {
                        using (var stream = new FileStream(Environment.CurrentDirectory + "\\Themestest.dll", FileMode.Open))
                        {
                            System.Windows.ResourceDictionary r = (System.Windows.ResourceDictionary)XamlReader.Load(stream);
                            Application.Current.Resources.MergedDictionaries.Add(r);
                        }
                    }
                    else
                    {
                    }



                    // Lang must be assigned here, because LoadAllLanguage, the exit dialogs and
                    // the maximize button all read from it.
                    Lang = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu;
                    new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);

                    // This call sits after translation and before the culture change. It fills
                    // menus, permissions, user labels and panel settings.
                    estimateAccesAndOther();

                    this.WindowState = System.Windows.WindowState.Maximized;
                    // The Persian culture is set on the UI thread only, after the interface has
                    // been built.
                    Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                    Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
                    //clock
                    DispatcherTimer dispatcherTimer = new DispatcherTimer();
                    dispatcherTimer.Tick += new System.EventHandler(dispatcherTimer_Tick);
                    // The clock label refreshes every 30 seconds, so the shown minute can lag by
                    // up to that much.
                    dispatcherTimer.Interval = new TimeSpan(0, 0, 30);
                    dispatcherTimer.Start();
                   
                    // Fills the clock label once right away, so it is not empty until the first
                    // tick. Parts are not zero-padded, so five past nine shows as 9:5.
                    txbDatetime.Content = pccalander.GetYear(DateTime.Now) + "/" + pccalander.GetMonth(DateTime.Now) + "/" + pccalander.GetDayOfMonth(DateTime.Now) + "  " + DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;

                    // The next pre-invoice id from PishFactor_Helper is stored in a static field
                    // for use elsewhere.
                    SharedClassStatic.MaxPishFactorID = new PishFactor_Helper().NewPishFactorID();

                    // The boolean value of option 1520 decides whether the refresh thread starts.
                    // RefreshPishFactor then reads the integer value of the same option as the
                    // interval.
                    if(new ClassUserOptions().CheckOption_BooleanValue(1520))
                    {
                        PishFactorThread = new Thread(RefreshPishFactor);
                        PishFactorThread.Start();
                    }
                }

                // These assignments run whether or not login succeeded.
                flagItem = true;
                flagSec = true;

                // Fills the form permission list that IsPermitOpenForm searches.
                fillListOfPermission _fplp = new fillListOfPermission();
                _fplp.FillLstPermisionAll();
                this.lstPermisionDesignMain = _fplp.lstPermisionDesign;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Runs on its own thread. It starts a TimerRefresh with the integer value of option 1520
        /// and this window. A value of zero or less starts nothing.
        /// </summary>
        private void RefreshPishFactor()
        {
            try
            {
                var optionIntValue = new ClassUserOptions().CheckOption_intValue(1520);
                if (optionIntValue > 0)
                {
                    PishFactorTimer = new TimerRefresh();
                    PishFactorTimer.StartTimer(optionIntValue, this);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Reloads everything tied to the logged-in user, in order: message frames, menu access,
        /// fonts, user options, user labels, data settings and panel settings. Passing true makes
        /// LoadAccessUserMenu reset menu items to their defaults first.
        /// </summary>
        public void estimateAccesAndOther(bool _flagLoadFeomChange = false)
        {
            try
            {
                LoadFrame();
                LoadAccessUserMenu(_flagLoadFeomChange);
                loadSettingFont();
                LoadlstUserOption();
                // If no user row matches USID, the next line throws a null reference. The catch
                // then skips the remaining steps, including SettingOfPanel.
                var currentUser = ClassDataBaseGartevel7.gartevel_dbGartevel7.Users.Where(w => w.Users_ID == ClassDataBaseGartevel7.USID).FirstOrDefault();
                txbUserType.Content = currentUser.Users_Name + " " + currentUser.Users_Family;
                txbUserName.Content = currentUser.Users_UserName;
                txbAccounting.Content = ClassDataBaseGartevel7.AccountName;
                HideSmsPanel();
                new csAllMethod().LoadDataSetting();
                SettingOfPanel();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        DataBase.GetFromDatabase.UsersOperationSaveAndLoad LoadOperation = new DataBase.GetFromDatabase.UsersOperationSaveAndLoad();
        RepositoryService reposit = new RepositoryService();
        bool win = true;
        int CountObjectform = 1;
        int countOfPanelForm = 0;
        public int WinOpenModUc = 0;
        public string TrainingFile = "";

        List<DataBase.ClassPof> PermisionSetforProject = new List<DataBase.ClassPof>();
        List<DataBase.ClassPof> lstPermisionDesignMain = new List<DataBase.ClassPof>();
        bool LimitCountOpenPannel = false;
        /// <summary>
        /// Replaces SettingLoadPanel, which RadSplitContainerRight_Loaded reads. Because the
        /// constructor runs this before the Loaded event, the list is already filled when that
        /// handler runs.
        /// </summary>
        public void SettingOfPanel()
        {
            try
            {
                SettingLoadPanel = new GetCodeConfig().LoadGeneralSettingMainWindow();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        List<AccountingDataContext.SettingsGeneral> SettingLoadPanel = new List<AccountingDataContext.SettingsGeneral>();


        System.Globalization.PersianCalendar pccalander = new System.Globalization.PersianCalendar();


        /// <summary>
        /// Reads two settings: code 301 set to true collapses the right split container, and code
        /// 304 set to true sets LimitCountOpenPannel. An empty list changes nothing. A row with a
        /// null code makes .Value throw, and the catch then skips the remaining checks.
        /// </summary>
        private void RadSplitContainerRight_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SettingLoadPanel.Count > 0)
                {
                    ///panel
                    if (SettingLoadPanel.Where(w => w.SettingsGeneral_Code.Value == 301).FirstOrDefault() != null)
                        if (SettingLoadPanel.Where(w => w.SettingsGeneral_Code.Value == 301).FirstOrDefault().SettingsGeneral_boolValue == true)
                        {
                            RadSplitContainerRight.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    ///count panels
                    if (SettingLoadPanel.Where(w => w.SettingsGeneral_Code.Value == 304).FirstOrDefault() != null)
                        if (SettingLoadPanel.Where(w => w.SettingsGeneral_Code.Value == 304).FirstOrDefault().SettingsGeneral_boolValue == true)
                        {
                            LimitCountOpenPannel = true;
                        }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        string KeyNameOfSelectedInsearchFrm = "";
        /// <summary>
        /// load pms and feature sms
        /// </summary>
        private void LoadFrame()
        {
            try
            {
                //////////////loda all frame
                lstAllMessage.ItemsSource = null;
                // Each ItemsSource is set to null before a new collection is assigned, so a reload
                // fully replaces the previous list.
                lstAllMessage.ItemsSource = new csAllMethod().LoadAllFrame();
                //////////////loda gruop frame
                lstPrivatePhone.ItemsSource = null;
                lstPrivatePhone.ItemsSource = new csAllMethod().PhoneBookGroupList();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Builds the language submenu. Persian (id 1) and English (id 2) are fixed entries, and
        /// database languages are added only for ids above 2, which avoids duplicating the first
        /// two. Each item's Tag holds its id, and the submenu caption is set to whichever entry
        /// matches the current LanguageId.
        /// </summary>
        private void LoadAllLanguage()
        {
            try
            {

                DevExpress.Xpf.Bars.BarButtonItem brw2 = new DevExpress.Xpf.Bars.BarButtonItem();
                brw2.Content = Lang.ChangLanguage(" General.Persian", "فارسی");
                brw2.Tag = 1;
                brw2.ItemClick += brw_ItemClick;
                BarSubItemLanguage.Items.Add(brw2);
                if (ClassDataBaseGartevel7.LanguageId == 1)
                {
                    BarSubItemLanguage.Content = brw2.Content.ToString();
                }

                DevExpress.Xpf.Bars.BarButtonItem brw1 = new DevExpress.Xpf.Bars.BarButtonItem();
                brw1.Content = "English";
                brw1.Tag = 2;
                brw1.ItemClick += brw_ItemClick;
                BarSubItemLanguage.Items.Add(brw1);
                if (ClassDataBaseGartevel7.LanguageId == 2)
                {
                    BarSubItemLanguage.Content = brw1.Content.ToString();
                }

                foreach (AccountingDataContext.Language Lang in ClassDataBaseGartevel7.gartevel_dbGartevel7.Languages)
                {
                    if (Lang.Language_ID > 2)
                    {
                        DevExpress.Xpf.Bars.BarButtonItem brw = new DevExpress.Xpf.Bars.BarButtonItem();
                        brw.Content = Lang.Language_Title;
                        brw.Tag = Lang.Language_ID;
                        brw.ItemClick += brw_ItemClick;
                        BarSubItemLanguage.Items.Add(brw);
                        if (Lang.Language_ID == ClassDataBaseGartevel7.LanguageId)
                        {
                            BarSubItemLanguage.Content = Lang.Language_Title;
                        }
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Saves the chosen language id to Language.dll, which the constructor reads on the next
        /// start. Example: with language 1 active, clicking English (Tag 2) rewrites the file to
        /// contain 2. The restart message is shown even when the same language is picked again.
        /// </summary>
        private void brw_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                BarSubItemLanguage.Content = (sender as DevExpress.Xpf.Bars.BarButtonItem).Content.ToString();
                if (ClassDataBaseGartevel7.LanguageId != Convert.ToInt32((sender as DevExpress.Xpf.Bars.BarButtonItem).Tag.ToString()))
                {
                    ClassDataBaseGartevel7.LanguageId = Convert.ToInt32((sender as DevExpress.Xpf.Bars.BarButtonItem).Tag.ToString());
                    if (File.Exists(Environment.CurrentDirectory + "\\Language.dll"))
                    {
                        File.Delete(Environment.CurrentDirectory + "\\Language.dll");
                    }
                    TextWriter w = new StreamWriter(Environment.CurrentDirectory + "\\Language.dll");
                    w.WriteLine(ClassDataBaseGartevel7.LanguageId);
                    w.Close();
                }
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Lang", "برای تغییر زبان از برنامه خارج و مجددا وارد شوید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                         MessageBoxImage.Information);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Besides updating the clock, this asks WPF to re-evaluate CanExecute on every command
        /// every 30 seconds.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                txbDatetime.Content = pccalander.GetYear(DateTime.Now) + "/" + pccalander.GetMonth(DateTime.Now) + "/" + pccalander.GetDayOfMonth(DateTime.Now) + "  " + DateTime.Now.TimeOfDay.Hours + ":" + DateTime.Now.TimeOfDay.Minutes;
                CommandManager.InvalidateRequerySuggested();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Applies the current user's access entries. Each AccessUsers_KeyName is looked up with
        /// FindName against the names declared in XAML, and keys with no matching element are
        /// skipped. Elements are passed to controls_Visibility_Enable with their NoAccesstype value
        /// and mode 2.
        /// </summary>
        private void LoadAccessUserMenu(bool _callFromChange = false)
        {
            try
            {
                // On a reload triggered by a change, every known key is first passed through
                // controls_Visibility_Defult before this user's entries are applied.
                if (_callFromChange)
                    LoadAccessUserMenuDefult();

                var _lst_user_pm = new RepositoryService().GetAccessUser(SharedClassStatic.USID);

                ClassRibboonPermissionAndLanguage prst = new ClassRibboonPermissionAndLanguage();
                if (_lst_user_pm.Count > 0)
                {
                    foreach (var item in _lst_user_pm)
                    {
                        var element = this.FindName(item.AccessUsers_KeyName);
                        if (element != null)
                            prst.controls_Visibility_Enable(element, item.AccessUsers_NoAccesstype.Value, 2);
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Lazily walks the visual tree depth-first and returns each descendant of type T, yielding
        /// a node before its own descendants. Example: for a Grid holding a StackPanel that holds a
        /// Button, asking for FrameworkElement yields the StackPanel, then the Button. A null root
        /// yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildrenMain<T>(DependencyObject depObj)
    where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildrenMain<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// Takes access rows whose Recycle flag is false or null and keeps the first row for each
        /// KeyName, so each element is reset once. It passes them to controls_Visibility_Defult
        /// with mode 2, and a null NoAccesstype makes .Value throw into the catch. UpdateLayout
        /// runs after the try block, so it runs even when the loop fails.
        /// </summary>
        public void LoadAccessUserMenuDefult()
        {
            try
            {
                var _lst_user_pm = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.AccessUsers
                     .Where(w => w.AccessUsers_Recycle == false || w.AccessUsers_Recycle == null)
                    .GroupBy(item => item.AccessUsers_KeyName)
                    .Select(g => g.First())
                    .ToList();

                ClassRibboonPermissionAndLanguage prst = new ClassRibboonPermissionAndLanguage();
                foreach (var item in _lst_user_pm)
                {
                    var element = this.FindName(item.AccessUsers_KeyName);
                    if (element != null)
                    {
                        // A hidden RibbonPage is skipped, and later keys are still processed.
                        // The UpdateLayout below still runs.
                        if (element is RibbonPage)
                            if (!(element as RibbonPage).IsVisible)
                                continue;

                        prst.controls_Visibility_Defult(element, item.AccessUsers_NoAccesstype.Value, 2);
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }

            this.UpdateLayout();
        }



        /// <summary>
        /// If RadRibbonTabOperationRegister is disabled or hidden, selects the first visible and
        /// enabled tab from index 1 onward. If no such tab exists, the selection stays as it was.
        /// </summary>
        private void GotonextEnableTab()
        {
            try
            {
                if (!RadRibbonTabOperationRegister.IsEnabled || !RadRibbonTabOperationRegister.IsVisible)
                {
                    for (int i = 1; i < RadRibbonViewTop.Items.Count; i++)
                    {
                        if (RadRibbonViewTop.Items[i].IsVisible && RadRibbonViewTop.Items[i].IsEnabled)
                        {
                            RadRibbonViewTop.Items[i].IsSelected = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        private Design.fld_Dashboard.WinDashboard dashboard = null;

        /// <summary>
        /// SaveToolbarLayout runs before the question is asked, so it runs even when the user
        /// answers No. A non-empty objectListsnew adds the count of open windows to the prompt.
        /// Answering Yes closes the window and then shuts down the application.
        /// </summary>
        private void BTN_Exit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveToolbarLayout("layout1.xml", RadRibbonViewTop);
                String Message = "";
                if (objectListsnew.Count > 0)
                    Message = " تعداد " + " " + objectListsnew.Count + "   عدد پنجره بسته نشده دارید " + "\n";

                if (csGartevelMessageBox.Show(Message + "آیا از برنامه خارج می شوید ؟", Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }

                this.Close();
                Application.Current.Shutdown();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Behaves the same as BTN_Exit_Click: save layout, confirm with the open-window count,
        /// then close and shut down.
        /// </summary>
        private void BTN_Top_Close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveToolbarLayout("layout1.xml", RadRibbonViewTop);
                String Message = "";
                if (objectListsnew.Count > 0)
                    Message = " تعداد " + " " + objectListsnew.Count + "   عدد پنجره بسته نشده دارید " + "\n";

                if (csGartevelMessageBox.Show(Message + "آیا از برنامه خارج می شوید ؟", Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }

                this.Close();
                Application.Current.Shutdown();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// win is true while the window is in the normal state, and each click flips it and the
        /// button caption. scrItem's height becomes the split container's height minus 100, clamped
        /// at zero. Example: 700 gives 600, and 80 gives 0. The resize is skipped while the
        /// container has no measured height.
        /// </summary>
        private void BTN_Top_Maximize_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (win)
                {
                    win = false;
                    RadRibbonButtonTopMaximize2.Content = Lang.ChangLanguage("Message.ZoomOut", "کوچک نمایی");
                    if (RadSplitContainerRight.ActualHeight > 0) scrItem.Height = Math.Max(0, RadSplitContainerRight.ActualHeight - 100);
                    UpdateLayout();
                    this.WindowState = System.Windows.WindowState.Maximized;
                }
                else
                {
                    win = true;
                    RadRibbonButtonTopMaximize2.Content = Lang.ChangLanguage("Main.Maximize", "بزرگ نمایی");
                    if (RadSplitContainerRight.ActualHeight > 0) scrItem.Height = Math.Max(0, RadSplitContainerRight.ActualHeight - 100);
                    UpdateLayout();
                    this.WindowState = System.Windows.WindowState.Normal;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        private void BTN_Top_Minimize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// Sets the first grid row to 54 units while the ribbon is minimized and 150 otherwise, so
        /// the content below moves with the ribbon.
        /// </summary>
        private void RBN_Top_MinimizedChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (RadRibbonViewTop.IsMinimized)
                    GRD_Main.RowDefinitions[0].Height = new GridLength(54);
                else
                    GRD_Main.RowDefinitions[0].Height = new GridLength(150);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
        #region Reminder
        List<csReminder> Reminder1 = new List<csReminder>();

        #endregion

        #region MenuPanel
        ContextMenu PanelItemMenu = new ContextMenu();
        public List<listobj> objectListsnew = new List<listobj>();
        #endregion
        #region Event PanelMenu


        ContextMenu PanelItemMenuEvent = new ContextMenu();
        int CountObjectEventform = 1;
        public object ObjextAllSetting = new object();
        #endregion

        bool flagAutoBqack = false;
        bool IsSystemDeleteData = false;
        string Frame = "";
        int? ReadyGroupId = null;
        int? ReadyGroupPhoneID = null;
        int? Refer = null;
        List<DataBase.ClassPof> lstPermita = new List<DataBase.ClassPof>();

        /// <summary>
        /// Only softwareType 3 restricts forms. A form is allowed when the permission list has an
        /// entry with its namespace and IdSoftwareType 3 or 1. Example: with type 3, a form whose
        /// only entry has IdSoftwareType 2 is refused. Every other software type returns true, and
        /// an exception returns false.
        /// </summary>
        public bool IsPermitOpenForm(string _nameFrm)
        {
            try
            {
                var isPermitOpenForm = true;
                if (SharedClassStatic.softwareType == 3)
                {
                    var permission = lstPermisionDesignMain.Where(w => ((w.IdSoftwareType == 3 || w.IdSoftwareType == 1) && w.FormNameSpace == _nameFrm)).FirstOrDefault();
                    if (permission != null)
                    {
                        isPermitOpenForm = true;
                    }
                    else
                    {
                        isPermitOpenForm = false;
                    }
                }
                return isPermitOpenForm;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        int x = 0;
        string ValueTheme = "";
        private Standard.Class.ConvertorDateAndTime DTconvert = new Standard.Class.ConvertorDateAndTime();
    }
}
