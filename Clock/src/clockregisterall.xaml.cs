/*
 * Opens one tab per date, each holding a UcAllPersonalCycle for that day. It also shows counts of
 * personnel, entries, exits, full-day leaves and missions for the date last loaded. The
 * constructor goes through LogSetting and Formopen to AddTabCycle, which either focuses a tab
 * whose name encodes the date or builds a new one, stores the date in the static
 * ClassDataBaseGartevel7.dateTime, and programmatically clicks BTNLoad so loadLabels1 recounts
 * from the database. That static date and the static search texts are the state shared with the
 * tab contents. The four colour pickers save to the first PayRollTool row and reload the tabs'
 * grids, and the two radio buttons rebuild the current date's tab.
 */
using Clock.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using System.Windows.Threading;
using System.Text.RegularExpressions;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;
using Clock.FolderClockDataGrids;
using Clock.FolderClockRegisterAll;

namespace Clock
{
    /// <summary>
    /// Interaction logic for ClockRegisterAll.xaml
    /// </summary>
    public partial class ClockRegisterAll : UserControl
    {
        #region#property
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;

        GetTimeDate gtd = new GetTimeDate();
        ChangeTime changetime = new ChangeTime();


        public Boolean flagisnull = false;
        /// <summary>
        /// Set when the cycle radio button rebuilds the tab; rdoregular_Checked acts only while
        /// this is true and then clears it, so checking the regular option without a prior cycle
        /// check leaves the tabs as they are.
        /// </summary>
        Boolean flagchangerdo = false;

        /// <summary>
        /// Passed unchanged to every tab content this control creates; only the constructor sets
        /// it.
        /// </summary>
        bool flagisForlag = false;
        /// <summary>
        /// idEdite and TypeOfOperation come from the constructor and are handed to every
        /// UcAllPersonalCycle that AddTabCycle creates.
        /// </summary>
        public int idEdite = 0;
        public int TypeOfOperation = 0;
        /// <summary>
        /// Date of the tab that Formopen opens next; after construction only LogSetting and
        /// DatePickerTransfer_DropDownClosed change it.
        /// </summary>
        public DateTime dateTimeset = new DateTime();
        /// <summary>
        /// Guard read by CheckNextNumber, which builds a tab only while this is true and clears it
        /// afterwards, so a call not preceded by AddTabItemToTabControl does nothing.
        /// </summary>
        bool countinu = false;
        #endregion
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ClockRegisterAll(bool _flagisForlag = false, DateTime? datestartv = null, bool flagTypeShift = false, int _idEdite = 0, int _TypeOfOperation = 0)
        {
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            TypeOfOperation = _TypeOfOperation;
            // These search texts are static and outlive any one instance, so they are cleared
            // before the first tab is built and no earlier search text is present for it.
            ClassDataBaseGartevel7.AutoFamily = "";
            ClassDataBaseGartevel7.AutoName = "";
            ClassDataBaseGartevel7.AutoPersonal = "";
            new csLanguageManage().ConvertLanguage(this, 2);
            InitializeComponent();
            DatePickerTransfer.SelectedDateTime = DateTime.Now;
            dateTimeset = DateTime.Now;
            GridColor.Visibility = Visibility.Hidden;
            // With no start date the current time set just above is used, so the first tab's date
            // carries a time of day as well.
            LogSetting(flagisForlag, datestartv ?? dateTimeset, flagTypeShift, _TypeOfOperation);
        }
        #region#Action


        public void Dictionary(string Name)
        {

        }

        /// <summary>
        /// Moves the picker and dateTimeset to dateofset and opens or focuses that date's tab
        /// through Formopen; exceptions go to ClassExceptions.exeption rather than to the caller.
        /// </summary>
        public void LogSetting(Boolean LogFlag, DateTime dateofset, bool flagTypeShift = false, int _TypeOfOperation = 0)
        {
            try
            {
                DatePickerTransfer.SelectedDateTime = dateofset;
                dateTimeset = dateofset;
                Formopen();
            }

            catch (Exception xcp)
            {
                ClassExceptions.exeption(xcp, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 Db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Colours are kept as strings in the first PayRollTool row; with no row the
                    // pickers keep the values they already have.
                    PayRollTool TabletoolsGet = Db.PayRollTools.FirstOrDefault();
                    if (TabletoolsGet != null)
                    {
                        // ConvertFromString reads the "#AARRGGBB" text that Color.ToString writes
                        // in the picker handlers; a string it cannot parse throws here, the catch
                        // below takes it, and the remaining pickers are left unset.
                        ColorPickerPersent.SelectedColor = (Color)ColorConverter.ConvertFromString(TabletoolsGet.Tools_ColorPersent);
                        ColorPickerAbsent.SelectedColor = (Color)ColorConverter.ConvertFromString(TabletoolsGet.Tools_ColorAbsent);
                        ColorPickerLeave.SelectedColor = (Color)ColorConverter.ConvertFromString(TabletoolsGet.Tools_ColorLeave);
                        ColorPickerMission.SelectedColor = (Color)ColorConverter.ConvertFromString(TabletoolsGet.Tools_ColorMission);
                    }
                    var timer = new DispatcherTimer();
                    timer.Interval = new TimeSpan(0, 1, 0);
                    timer.Start();

                }
            }
            catch (Exception f)
            {
                ClassExceptions.exeption(f, "");
            }
        }
        /// <summary>
        /// Sets the guard and builds a ContentRegisterAll tab for dateTimeset through
        /// CheckNextNumber.
        /// </summary>
        private void AddTabItemToTabControl()
        {
            countinu = true;
            CheckNextNumber();
        }
        /// <summary>
        /// Unlike AddTabCycle, this does not look for an existing tab with the same name, so two
        /// calls for one date add two tabs with equal names; the content receives this control as a
        /// constructor argument.
        /// </summary>
        private void CheckNextNumber()
        {
            if (countinu)
            {
                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem tabItem = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                tabItem.Title = changetime.ShowTime(dateTimeset.ToString());
                TabControlMain.Items.Add(tabItem);
                tabItem.Focus();
                ContentRegisterAll ucreg = new ContentRegisterAll(dateTimeset, this, flagisForlag);
                tabItem.Content = ucreg;
                // The slashes are stripped because a WPF element name must be a valid identifier;
                // AddTabCycle and the radio handlers find a date's tab by comparing against this
                // name.
                tabItem.Name = "TI" + (Regex.Replace(changetime.ShowTime(dateTimeset), "/", ""));
                ClassDataBaseGartevel7.dateTime = dateTimeset;
                // Invoking the button's automation peer raises BTNLoad's Click, so loadLabels1
                // runs through the same handler a user click would.
                ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
                IInvokeProvider invokeProvider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                invokeProvider.Invoke();
                countinu = false;
            }
        }
        #endregion
        #region#EventControl


        /// <summary>
        /// Shared entry point for the constructor path, the transfer button, Enter in the date
        /// picker and rdoregular_Checked; it only wraps AddTabCycle in exception reporting.
        /// </summary>
        public void Formopen()
        {
            try
            {
                AddTabCycle();

            }
            catch (Exception X) { ClassExceptions.exeption(X, ""); }
        }
        /// <summary>
        /// Opens or focuses the tab for dateTimeset, so the picker's value is used only once
        /// DatePickerTransfer_DropDownClosed has copied it.
        /// </summary>
        private void ButtonTransferDate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Formopen();
            }
            catch (Exception X) { ClassExceptions.exeption(X, ""); }



        }
        /// <summary>
        /// تابع بارگزاری نهایی
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            // loadLabels1 has no try/catch of its own, so a database failure propagates out of
            // this click handler.
            loadLabels1();
        }
        /// <summary>
        /// Switching tabs re-runs loadLabels1 through the automation peer; the counts come from
        /// ClassDataBaseGartevel7.dateTime, not from the tab that was selected.
        /// </summary>
        private void TabControlMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
            IInvokeProvider invokeProvider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            invokeProvider.Invoke();

        }

        private void CheckBoxColor_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBoxColor_Unchecked(object sender, RoutedEventArgs e)
        {
            // Each tab's content is cast to ContentRegisterAll and reloaded with the shared static
            // date; nothing here catches, so a failing cast or load propagates before GridColor is
            // hidden.
            for (int i = 0; i < TabControlMain.Items.Count; i++)
            {
                ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Content).LoadDataGrid(ClassDataBaseGartevel7.dateTime);
            }
            GridColor.Visibility = Visibility.Hidden;
        }

        private void ColorPickerPersent_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            try
            {
                // Writes the colour as Color.ToString text, for example "#FF00FF00" for opaque
                // green, into the first PayRollTool row, saves it, then reloads every tab's grid.
                // First throws on an empty table; that error and any cast or load error are
                // swallowed by the empty catch, and the reload stops at the failing tab.
                using (Gartevel_dbGartevel7 Db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollTool TabletoolsGet = Db.PayRollTools.First();
                    TabletoolsGet.Tools_ColorPersent = ColorPickerPersent.SelectedColor.ToString();
                    Db.SubmitChanges();
                    for (int i = 0; i < TabControlMain.Items.Count; i++)
                    {
                        ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Content).LoadDataGrid(ClassDataBaseGartevel7.dateTime);
                    }
                }
            }
            catch
            {

            }
        }

        private void ColorPickerAbsent_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            try
            {
                using (Gartevel_dbGartevel7 Db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // FirstOrDefault returns null on an empty table, so the next line throws
                    // NullReferenceException, which the empty catch also swallows.
                    PayRollTool TabletoolsGet = Db.PayRollTools.FirstOrDefault();
                    TabletoolsGet.Tools_ColorAbsent = ColorPickerAbsent.SelectedColor.ToString();
                    Db.SubmitChanges();
                    for (int i = 0; i < TabControlMain.Items.Count; i++)
                    {
                        ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Content).LoadDataGrid(ClassDataBaseGartevel7.dateTime);
                    }
                }
            }
            catch
            {

            }
        }

        private void ColorPickerLeave_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            try
            {
                using (Gartevel_dbGartevel7 Db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollTool TabletoolsGet = Db.PayRollTools.First();
                    TabletoolsGet.Tools_ColorLeave = ColorPickerLeave.SelectedColor.ToString();
                    Db.SubmitChanges();
                    for (int i = 0; i < TabControlMain.Items.Count; i++)
                    {
                        ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Content).LoadDataGrid(ClassDataBaseGartevel7.dateTime);
                    }
                }
            }
            catch
            {

            }
        }

        private void ColorPickerMission_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            try
            {
                using (Gartevel_dbGartevel7 Db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollTool TabletoolsGet = Db.PayRollTools.First();
                    TabletoolsGet.Tools_ColorMission = ColorPickerMission.SelectedColor.ToString();
                    Db.SubmitChanges();
                    for (int i = 0; i < TabControlMain.Items.Count; i++)
                    {
                        ((ContentRegisterAll)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Content).LoadDataGrid(ClassDataBaseGartevel7.dateTime);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns the person's two in-times and two out-times for the date's weekday, in the order
        /// in1, in2, out1, out2; for a Monday that is INMON1, INMON2, OUTMON1, OUTMON2. Each value
        /// is read with .Value, so a null shift time throws InvalidOperationException instead of
        /// giving zero.
        /// </summary>
        public TimeSpan[] ShowDayOfWeek(DateTime dateTimeSelection, PersonalTableNew PT)
        {
            TimeSpan[] personalshift = new TimeSpan[4];

            if (dateTimeSelection.DayOfWeek == DayOfWeek.Saturday)
            {
                personalshift[0] = PT.SETSHIFTPRIVATE_INSAT1.Value;
                personalshift[1] = PT.SETSHIFTPRIVATE_INSAT2.Value;
                personalshift[2] = PT.SETSHIFTPRIVATE_OUTSAT1.Value;
                personalshift[3] = PT.SETSHIFTPRIVATE_OUTSAT2.Value;
                return personalshift;
            }
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Sunday)
            {
                personalshift[0] = PT.SETSHIFTPRIVATE_INSUN1.Value;
                personalshift[1] = PT.SETSHIFTPRIVATE_INSUN2.Value;
                personalshift[2] = PT.SETSHIFTPRIVATE_OUTSUN1.Value;
                personalshift[3] = PT.SETSHIFTPRIVATE_OUTSUN2.Value;
                return personalshift;
            }
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Monday)
            {
                personalshift[0] = PT.SETSHIFTPRIVATE_INMON1.Value;
                personalshift[1] = PT.SETSHIFTPRIVATE_INMON2.Value;
                personalshift[2] = PT.SETSHIFTPRIVATE_OUTMON1.Value;
                personalshift[3] = PT.SETSHIFTPRIVATE_OUTMON2.Value;
                return personalshift;
            }
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Tuesday)
            {
                personalshift[0] = PT.SETSHIFTPRIVATE_INTUE1.Value;
                personalshift[1] = PT.SETSHIFTPRIVATE_INTUE2.Value;
                personalshift[2] = PT.SETSHIFTPRIVATE_OUTTUE1.Value;
                personalshift[3] = PT.SETSHIFTPRIVATE_OUTTUE2.Value;
                return personalshift;
            }
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Wednesday)
            {
                personalshift[0] = PT.SETSHIFTPRIVATE_INWEN1.Value;
                personalshift[1] = PT.SETSHIFTPRIVATE_INWEN2.Value;
                personalshift[2] = PT.SETSHIFTPRIVATE_OUTWEN1.Value;
                personalshift[3] = PT.SETSHIFTPRIVATE_OUTWEN2.Value;
                return personalshift;
            }
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Thursday)
            {
                personalshift[0] = PT.SETSHIFTPRIVATE_INTHUR1.Value;
                personalshift[1] = PT.SETSHIFTPRIVATE_INTHUR2.Value;
                personalshift[2] = PT.SETSHIFTPRIVATE_OUTTHUR1.Value;
                personalshift[3] = PT.SETSHIFTPRIVATE_OUTTHUR2.Value;
                return personalshift;
            }
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Friday)
            {
                personalshift[0] = PT.SETSHIFTPRIVATE_INFRI1.Value;
                personalshift[1] = PT.SETSHIFTPRIVATE_INFRI2.Value;
                personalshift[2] = PT.SETSHIFTPRIVATE_OUTFRI1.Value;
                personalshift[3] = PT.SETSHIFTPRIVATE_OUTFRI2.Value;
                return personalshift;
            }
            // Each of the seven named weekdays returns above, so this array of zero TimeSpans is
            // returned only for a DayOfWeek value outside that range.
            return personalshift;
        }
        /// <summary>
        /// Recomputes the five counts for ClassDataBaseGartevel7.dateTime, not for dateTimeset or
        /// the selected tab.
        /// </summary>
        public void loadLabels1()
        {
            LabelDate.Content = changetime.ShowTime(ClassDataBaseGartevel7.dateTime);
            using (Gartevel_dbGartevel7 Db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Counts only personnel whose PERSONAL_STATE is false; this total does not depend
                // on the date.
                LabelAllPersonal.Content =
                Db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).Count().ToString();
                // Entry and exit rows match only when their stored date equals dateTime exactly,
                // time of day included. A row counts as entered when its second entry time is set,
                // and as exited when its second exit time is set.
                LabelPersonalEnter.Content = Db.PayRollTimeEntryAndExits.Where(n => n.TIMEENTRYANDEXIT_DATE == ClassDataBaseGartevel7.dateTime && n.TIMEENTRYANDEXIT_ENTRYTIME_2 != null).Count().ToString();
                LabelPersonalExit.Content = Db.PayRollTimeEntryAndExits.Where(n => n.TIMEENTRYANDEXIT_DATE == ClassDataBaseGartevel7.dateTime && n.TIMEENTRYANDEXIT_EXTIME_2 != null).Count().ToString();
                // Only full-time leaves count. Each leave bound is cut to its date but dateTime is
                // not, so with a dateTime of 10:00 a leave whose end date is that same day fails
                // the end test, because midnight is earlier than 10:00.
                LabelPersonalLeave.Content = Db.PayRollLeaves.Where(n => n.LEAVE_FULLTIME == true && n.LEAVE_DATESTART.Value.Date <= ClassDataBaseGartevel7.dateTime && n.LEAVE_DATEEND.Value.Date >= ClassDataBaseGartevel7.dateTime).Count().ToString();
                // Missions compare dates on both sides, so a mission covering the day counts
                // whatever the time; missions of type 0 are excluded.
                LabelpersonalmissionShow.Content = Db.PayRollMissions.Where(n => n.MISSION_SDATE.Value.Date <= ClassDataBaseGartevel7.dateTime.Date && n.MISSION_EDATE.Value.Date >= ClassDataBaseGartevel7.dateTime.Date && n.MISSION_TYPE != 0).Count().ToString();
            }
        }

        #endregion
        private void TabControlMain_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }
        private void DatePickerTransfer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the tab for dateTimeset by the same path as the transfer button; passing
            // null arguments works because ButtonTransferDate_Click does not read them.
            if (e.Key == System.Windows.Input.Key.Enter)
                ButtonTransferDate_Click(null, null);
        }
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Rejects any typed text that Convert.ToInt32 cannot parse: "7" passes, while "a"
                // throws FormatException, and setting Handled keeps that character out of the box.
                Convert.ToInt32(e.Text);
            }
            catch { e.Handled = true; }
        }
        public void filterPerson()
        {
            try
            {
                for (int i = 0; i < TabControlMain.Items.Count; i++)
                {
                    if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Focusable)
                    {
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        private void AutoCompleteBoxPersonal_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                searchtextbox();
            }
            catch (Exception x)
            { ClassExceptions.exeption(x, ""); }
        }

        /// <summary>
        /// The personnel box filters on both TextChanged and KeyUp, so one keystroke can run the
        /// filter twice.
        /// </summary>
        private void AutoCompleteBoxPersonal_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                searchtextbox();
            }
            catch (Exception x)
            { ClassExceptions.exeption(x, ""); }

        }



        private void AutoCompleteBoxName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                searchtextbox();
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        private void AutoCompleteBoxFamily_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                searchtextbox();
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        /// <summary>
        /// All three search texts are copied into the static ClassDataBaseGartevel7 fields before
        /// any tab is filtered, since filterSeratch takes no arguments. Each tab's content is cast
        /// to UcAllPersonalCycle; a tab holding other content throws, and the catch ends filtering
        /// at that tab.
        /// </summary>
        private void searchtextbox()
        {


            try
            {
                ClassDataBaseGartevel7.AutoPersonal = AutoCompleteBoxPersonal.Text;
                ClassDataBaseGartevel7.AutoName = AutoCompleteBoxName.Text;
                ClassDataBaseGartevel7.AutoFamily = AutoCompleteBoxFamily.Text;
                for (int i = 0; i < TabControlMain.Items.Count; i++)
                {
                    ((UcAllPersonalCycle)((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Content).filterSeratch();
                }
            }
            catch (Exception x)
            { ClassExceptions.exeption(x, ""); }

        }
        #region before

        #region#cycle
        /// <summary>
        /// Rebuilds the tab whose name matches the picker's current date. It is removed first
        /// because AddTabCycle would otherwise find the name and only focus the old tab.
        /// SelectedDateTime.Value throws when the picker is empty, and nothing here catches it.
        /// </summary>
        private void rdoCycle_Checked(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < TabControlMain.Items.Count; i++)
            {
                if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Name == "TI" + (Regex.Replace(changetime.ShowTime(DatePickerTransfer.SelectedDateTime.Value), "/", "")))
                {
                    TabControlMain.Items.Remove((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]);
                }
            }
            AddTabCycle();
            flagchangerdo = true;
        }
        /// <summary>
        /// The tab name is the key: when a tab for dateTimeset already exists it is only focused,
        /// and BTNLoad is not invoked, so the labels are not recounted.
        /// </summary>
        private void AddTabCycle()
        {
            try
            {
                for (int i = 0; i < TabControlMain.Items.Count; i++)
                {
                    if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Name == "TI" + (Regex.Replace(changetime.ShowTime(dateTimeset), "/", "")))
                    {
                        ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Focus();
                        return;
                    }
                }
                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem tabItem = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                tabItem.Title = changetime.ShowTime(dateTimeset.ToString());
                TabControlMain.Items.Add(tabItem);
                tabItem.Focus();
                UcAllPersonalCycle ucreg = new UcAllPersonalCycle(dateTimeset, flagisForlag, idEdite, TypeOfOperation);
                tabItem.Content = ucreg;
                tabItem.Name = "TI" + (Regex.Replace(changetime.ShowTime(dateTimeset), "/", ""));
                // The shared static date must be set before BTNLoad is invoked, because
                // loadLabels1 computes every count from ClassDataBaseGartevel7.dateTime, not from
                // dateTimeset.
                ClassDataBaseGartevel7.dateTime = dateTimeset;
                ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
                IInvokeProvider invokeProvider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                invokeProvider.Invoke();
                countinu = false;
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        /// <summary>
        /// Acts only after a cycle check has set flagchangerdo. It removes the tab for the picker's
        /// date, reopens it through Formopen and clears the flag, so a second regular check does
        /// nothing.
        /// </summary>
        private void rdoregular_Checked(object sender, RoutedEventArgs e)
        {
            if (flagchangerdo)
            {
                for (int i = 0; i < TabControlMain.Items.Count; i++)
                {
                    if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]).Name == "TI" + (Regex.Replace(changetime.ShowTime(DatePickerTransfer.SelectedDateTime.Value), "/", "")))
                    {
                        TabControlMain.Items.Remove((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabControlMain.Items[i]);
                    }
                }
                Formopen();
                flagchangerdo = false;
            }
        }
        #endregion

        private void DatePickerTransfer_DropDownClosed(object sender, EventArgs e)
        {
            // A closed drop-down with no selection leaves dateTimeset at its previous value; a new
            // date takes effect only when Formopen next runs.
            if (DatePickerTransfer.SelectedDateTime != null)
                dateTimeset = DatePickerTransfer.SelectedDateTime.Value;
        }
        #endregion

        public delegate void NextPrimeDelegate();
    }
}
