/*
 * Shows mission records in a WPF control, with one closeable tab per date, and summary labels for
 * one person above the tabs. Each tab holds a ContentClockMission grid. Adding a tab or changing
 * the selected tab writes the date into the shared ClassDataBaseAsan7.dateTime and then clicks
 * BTNLoad through its automation peer. BTNLoad_Click then reloads the labels from the database for
 * ClassDataBaseAsan7.IDPersonal and that date. The three search boxes copy their text into the
 * static ClassDataBaseAsan7.Auto fields and make every tab reload its grid. Keyboard handlers
 * chain the boxes, the date picker and the grids, so the form can be worked with Return, Escape
 * and Up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FarsiLibrary.Utils;
using Clock.FolderClockDataGrids;
using System.Text.RegularExpressions;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using Clock.Class;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Controls.Primitives;

namespace Clock
{
    /// <summary>
    /// Interaction logic for ClockMission.xaml
    /// </summary>
    public partial class ClockMission : UserControl
    {
        /// <summary>
        /// Holds the most recently created tab; AddTabDataGrid replaces it on each call, while
        /// older tabs stay in TabMain.
        /// </summary>
        SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI;
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        GetTimeDate gtd = new GetTimeDate();
        ChangeTime changetime = new ChangeTime();
        public string dictionewryname = "";
        /// <summary>
        /// Set only from the constructor and passed to each new ContentClockMission.
        /// </summary>
        bool flagisForlag = false;
        /// <summary>
        /// Also passed to each new ContentClockMission.
        /// </summary>
        public int idEdite = 0;
        public DateTime dateTimeset = new DateTime();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ClockMission(bool _flagisForlag = false ,DateTime? datestartv=null,bool flagTypeShift = false,int _idEdite=0)
        {
            // These static values are shared state that the search boxes write; a new control
            // starts them empty.
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            dateTimeset = DateTime.Now;
            idEdite = _idEdite;
            InitializeComponent();
            LabelNpersonal.Content = "";
            LabelName.Content = "";
            LabelFamily.Content = "";
            LabelMissionInMonth.Content = "";
            LabelEndDateMission.Content = "";
            LabelAllManyMission.Content = "";
            flagisForlag = _flagisForlag;
            // The picker is set before LogSetting because AddTabDataGrid reads the tab date from
            // DatePickerTransfer, not from the arguments passed here.
            DatePickerTransfer.SelectedDateTime = dateTimeset;
            if (datestartv != null)
            {
                DatePickerTransfer.SelectedDateTime = datestartv;
                dateTimeset = datestartv.Value;
            }
            LogSetting(flagisForlag, (datestartv ?? dateTimeset), flagTypeShift);
            Keyboard.Focus(AutoCompleteBoxPersonal);
        }

        /// <summary>
        /// None of the three arguments is read; the call only builds a tab from the picker's date,
        /// and any exception goes to ClassExceptions instead of leaving the constructor.
        /// </summary>
        public void LogSetting(bool LogFlag, DateTime dateofset, bool flagTypeShift = false)
        {
            try
            {
                AddTabDataGrid();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        public void AddTabDataGrid()
        {
            TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
            // Title uses the string overload of ShowTime on the picker value's text, while Name
            // below uses the DateTime overload.
            TI.Title = (changetime.ShowTime(DatePickerTransfer.SelectedDateTime.ToString()));
            // Tag keeps the tab's date so TabMain_SelectionChanged can copy it back into
            // ClassDataBaseAsan7.dateTime.
            TI.Tag = DatePickerTransfer.SelectedDateTime.Value;
            TabMain.Items.Add(TI);
            TI.Focus();


            ContentClockMission ca = new ContentClockMission(DatePickerTransfer.SelectedDateTime.Value, this, flagisForlag, idEdite);
            TI.Content = ca;
            // The name is "TI" plus the shown date with every "/" removed; buttonTransfer_Click
            // rebuilds the same string to find an existing tab, so the two expressions must stay
            // the same.
            TI.Name = "TI" + Regex.Replace((changetime.ShowTime(DatePickerTransfer.SelectedDateTime.Value)), "/", "");
            // Set before the click below because BTNLoad_Click reads this shared date.
            ClassDataBaseAsan7.dateTime = DatePickerTransfer.SelectedDateTime.Value;
            // Invoking through the automation peer raises BTNLoad's Click event, so the labels
            // refresh as if the user had pressed the button.
            ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
            IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            invokeProv.Invoke();
        }

        private void TI_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Counts whole days of missions whose MISSION_TYPE is not zero and that overlap StartDate
        /// to EndDate. It then sums the entry-to-exit spans of type-zero missions that lie fully
        /// inside the range, and writes both results to LabelMissionInMonth.
        /// </summary>
        public void calcmissioninmonth(int personalID, DateTime StartDate, DateTime EndDate)
        {
            using (Asan_dbAsan7 basehesab = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                // در این قسمت بایستی روزهای ماموریتی را که تابلو دارند را به دست آوریم.
                var pay_Risklast = (from m in basehesab.PayRollMissions
                                    where m.PERSONALID == personalID && m.MISSION_TYPE != 0 && ((m.MISSION_SDATE.Value.Date >= StartDate.Date && m.MISSION_EDATE.Value.Date <= EndDate.Date)
                                        || (m.MISSION_SDATE.Value.Date <= EndDate.Date && m.MISSION_EDATE.Value.Date > EndDate.Date) || (m.MISSION_SDATE.Value.Date < StartDate.Date && m.MISSION_EDATE.Value.Date >= StartDate.Date))
                                   
                                    select m).ToList();
                // Every date is cut to .Date, so each difference below is a whole number of days
                // and int.Parse of its text gives that number.
                int days = 0;
                if (pay_Risklast.Count != 0)
                {
                    // The else-if order matters. A trip that starts before the month and ends
                    // after it matches the first branch, so it is counted from StartDate to the
                    // earlier of its own end date and EndDate.
                    foreach (var item in pay_Risklast)
                    {
                        // اگر تاریخ شروع مامویت در ماه قبل باشد و تاریخ اتمام مامویت به ماه جاری تعلق داشته باشد.
                        if (item.MISSION_SDATE.Value.Date < StartDate.Date && item.MISSION_EDATE.Value.Date >= StartDate.Date)
                        {
                            // Example: StartDate is the 1st and the mission ends on the 5th, so 4
                            // days apart plus 1 counts 5 days, with both ends included.
                            Double dd = ((item.MISSION_EDATE.Value.Date > EndDate.Date ? EndDate.Date : item.MISSION_EDATE.Value.Date) - StartDate.Date).TotalDays + 1;
                            days += int.Parse((dd).ToString());

                        }
                        // اگر تاریخ شروع ماموریت در ماه جاری باشد و پس از پایان ماه جاری به پایان برسد
                        else if (item.MISSION_EDATE.Value.Date > EndDate.Date && item.MISSION_SDATE.Value.Date <= EndDate.Date)
                        {
                            // dd is the length of the whole range, e.g. 30 for a 30-day month.
                            Double dd = (EndDate.Date - StartDate.Date).TotalDays + 1;
                            int days_w = int.Parse((dd).ToString());
                            DateTime miladi = convertDT.ConvertDateTimeEnglishToPersian(item.MISSION_SDATE.Value.Date);
                            // Counts from the mission's start to the range end, using the day of
                            // month of the date returned by ConvertDateTimeEnglishToPersian. With
                            // a 30-day range and a start day of 25, 30 - 25 + 1 gives 6 days.
                            days += (days_w - miladi.Date.Day) + 1;
                        }
                        // اگر ماموریت به طور کامل در ماه جاری باشد
                        else if (item.MISSION_SDATE.Value.Date >= StartDate.Date && item.MISSION_EDATE.Value.Date <= EndDate.Date)
                        {
                            // Example: a mission from the 10th to the 12th gives 2 + 1 = 3 days.
                            Double dd = (item.MISSION_EDATE.Value.Date - item.MISSION_SDATE.Value.Date).TotalDays + 1;
                            days += int.Parse((dd).ToString());

                        }
                    }
                }

                // The total starts at zero, so a person with no hourly missions is shown with
                // "00:00".
                TimeSpan times = new TimeSpan(0,0,0);
                // در این قسمت بایستی روزهای مرخصی ساعتی ماموریتی را که تابلو دارند را به دست آوریم.
                var pay_Risklast2 = (from m in basehesab.PayRollMissions
                                     where m.PERSONALID == personalID && (m.MISSION_SDATE.Value.Date >= StartDate.Date && m.MISSION_EDATE.Value.Date <= EndDate.Date)
                                     && m.MISSION_TYPE == 0
                                     select m).ToList();
                if (pay_Risklast2.Count != 0)
                {
                    foreach (var item in pay_Risklast2)
                    {
                        // Rows with no entry time or no exit time are skipped.
                        if (item.MISSION_TENTRY != null && item.MISSION_TEXIT != null)
                        {
                            // Example: spans of 1:30 and 2:45 add up to 4:15, which the label
                            // below shows as "04:15".
                            times = times + (item.MISSION_TEXIT.Value - item.MISSION_TENTRY.Value);
                        }
                    }
                }

                 // The hours are taken from TotalHours, so whole days in the total are shown as
                 // hours in the label.
                 LabelMissionInMonth.Content =days.ToString() + Lang.ChangLanguage("General.Day", "روز") +"  و  " + ((int)times.TotalHours).ToString("00") + ":" + times.ToString(@"mm") + Lang.ChangLanguage("General.Hour", "ساعت");
            }
        }

        /// <summary>
        /// Fills the summary labels for the person in ClassDataBaseAsan7.IDPersonal and the date in
        /// ClassDataBaseAsan7.dateTime. If no such person exists, First throws and the catch
        /// clears the labels.
        /// </summary>
        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            using (Asan_dbAsan7 DB_Employee = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                ChangeTime changetime = new ChangeTime();
                try
                {
                    PayRollPersonal RP = DB_Employee.PayRollPersonals.Where(n => n.PERSONALID == (ClassDataBaseAsan7.IDPersonal)).First();
                    LabelNpersonal.Content = RP.PERSONAL_NPERSSONAL.ToString();
                    LabelName.Content = RP.PERSONAL_NAME.ToString();
                    LabelFamily.Content = RP.PERSONAL_FAMILY.ToString();
                    // This query covers all of the person's missions with no date limit; it only
                    // runs when Count and First are called below.
                    var temppayRiskm = DB_Employee.PayRollMissions.Where(w => w.PERSONALID == (ClassDataBaseAsan7.IDPersonal));
                    LabelMissionInMonth.Content ="0";
                    DateTime GetMonthStartDate;
                    DateTime GetMonthEndDate;
                    // Converts ClassDataBaseAsan7.dateTime with ConvertDateTimeEnglishToPersian
                    // and finds the month that holds it; that month's first and last dates bound
                    // calcmissioninmonth.
                    GetMonthStartDate = convertDT.GetfirstDateOfmonth(convertDT.ConvertDateTimeEnglishToPersian(ClassDataBaseAsan7.dateTime));
                    DateTime pdate = convertDT.ConvertDateTimeEnglishToPersian(ClassDataBaseAsan7.dateTime);
                    GetMonthEndDate = convertDT.GetLastDateOfmonth(pdate);
                    // An exception from calcmissioninmonth also lands in the catch below and
                    // clears the labels.
                    calcmissioninmonth(ClassDataBaseAsan7.IDPersonal, GetMonthStartDate, GetMonthEndDate);
                    


                    if (temppayRiskm.Count() != 0)
                    {
                        // Shows the latest MISSION_EDATE among the person's missions.
                        LabelEndDateMission.Content = changetime.ShowTime(temppayRiskm.OrderByDescending(t => t.MISSION_EDATE).First().MISSION_EDATE.Value);
                    }
                    else
                    {
                        LabelEndDateMission.Content = "0";
                    }
                }
                catch
                {
                    LabelNpersonal.Content = "";
                    LabelName.Content = "";
                    LabelFamily.Content = "";
                    LabelMissionInMonth.Content = "";
                    LabelEndDateMission.Content = "";
                }
                try
                {
                    // Counts missions of every person whose start date equals the selected date.
                    // It runs even when the person lookup failed, and on error the label keeps its
                    // previous text.
                    LabelAllManyMission.Content = DB_Employee.PayRollMissions.Where(l => (l.MISSION_SDATE.Value.Date == ClassDataBaseAsan7.dateTime.Date)).Count().ToString();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens a tab for the picker's date, or focuses the tab that already has the same
        /// generated name, so this path never gives one date two tabs.
        /// </summary>
        private void buttonTransfer_Click(object sender, RoutedEventArgs e)
        {
            if (DatePickerTransfer.SelectedDateTime == null)
                return;
            for (int a = 0; a < TabMain.Items.Count; a++)
            {
                if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[a]).Name == ("TI" + Regex.Replace((changetime.ShowTime(DatePickerTransfer.SelectedDateTime.Value)), "/", "")))
                {
                    ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[a]).Focus();
                    return;
                }
            }
            if (DatePickerTransfer.SelectedDateTime != null)
            {
                dateTimeset = DatePickerTransfer.SelectedDateTime.Value;
            }
            AddTabDataGrid();
        }

        private void TabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Also fires when a tab is added or removed. With no selected tab the shared date
            // stays as it was, but the labels are still reloaded.
            SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem SelectedTab = TabMain.SelectedItem as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem;
            if (SelectedTab != null && SelectedTab.Tag is DateTime)
                ClassDataBaseAsan7.dateTime = (DateTime)SelectedTab.Tag;
            ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
            IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            invokeProv.Invoke();
        }

        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            // All three boxes are copied, not only the one that changed, so the shared fields hold
            // all current texts. Each tab's content is then cast to ContentClockMission and told
            // to reload.
            ClassDataBaseAsan7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompleteBoxName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompleteBoxFamily.Text;
            for (int a = 0; a < TabMain.Items.Count; a++)
            {
                ContentClockMission cd = (ContentClockMission)(((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[a]).Content);
                cd.LoadDataGrid();
            }
        }

        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
            // Same steps as AutoCompleteBoxPersonal_TextChanged.
            ClassDataBaseAsan7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompleteBoxName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompleteBoxFamily.Text;
            for (int a = 0; a < TabMain.Items.Count; a++)
            {
                ContentClockMission cd = (ContentClockMission)(((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[a]).Content);
                cd.LoadDataGrid();
            }
        }

        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            // Same steps as AutoCompleteBoxPersonal_TextChanged.
            ClassDataBaseAsan7.AutoPersonal = AutoCompleteBoxPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompleteBoxName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompleteBoxFamily.Text;
            for (int a = 0; a < TabMain.Items.Count; a++)
            {
                ContentClockMission cd = (ContentClockMission)(((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)TabMain.Items[a]).Content);
                cd.LoadDataGrid();
            }
        }
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Text that does not parse as an Int32, such as a letter, throws and is marked
                // handled, so it never enters the box; digits pass.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// One flag is shared by all three search boxes, and every key release flips it, so a
        /// Return moves focus only when an odd number of key releases came before it. Example from
        /// false: the first Return sets it to true, and the second Return moves to the next box and
        /// sets it back to false.
        /// </summary>
        bool focus = false;
        private void AutoCompleteBoxPersonal_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && focus)
            {
                Keyboard.Focus(AutoCompleteBoxName);
                focus =! focus;
            }
            else
            {
                focus = !focus;
            }
        }

        private void AutoCompleteBoxName_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape steps back to the personal box and then still flips the flag in the else
            // branch below.
            if (e.Key == Key.Escape)
                Keyboard.Focus(AutoCompleteBoxPersonal);

            if (e.Key == Key.Return && focus)
            {
                Keyboard.Focus(AutoCompleteBoxFamily);
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }
        }

        private void AutoCompleteBoxFamily_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Keyboard.Focus(AutoCompleteBoxName);

            if (e.Key == Key.Return && focus)
            {
                // Return on the last search box moves focus to the date picker.
                Keyboard.Focus(DatePickerTransfer);
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }
        }

        private void DatePickerTransfer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Passing nulls works because buttonTransfer_Click does not read its arguments.
                // Afterwards, the grid of whichever tab is selected gets focus with its first row
                // selected.
                buttonTransfer_Click(null, null);
                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is UserControl)
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected)
                        {
                            (((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content) as ContentClockMission).dataGrid1.Focus();
                            (((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content) as ContentClockMission).dataGrid1.SelectedIndex = 0;
                        }
                }
            }
            else if (e.Key == Key.Up)
                Keyboard.Focus(AutoCompleteBoxFamily);
        }

        /// <summary>
        /// Escape removes the selected tab, which raises TabMain_SelectionChanged and reloads the
        /// labels, and then returns focus to the date picker.
        /// </summary>
        private void TabMain_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                for (int i = 0; i < TabMain.Items.Count; i++)
                {
                    if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Content is UserControl)
                        if ((TabMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).IsSelected)
                            TabMain.Items.Remove(TabMain.Items[i]);
                }
                DatePickerTransfer.Focus();
            }
        }

    }
}
