/*
 * Shows, for one day, a grid of active personnel marked with their leaves and missions, and lets
 * the user open a leave dialog for a person or withdraw a full-day leave. LoadDataGrid builds the
 * rows from the database. It filters active people by the text filters held in
 * ClassDataBaseGartevel7, then overlays leave text (BILL_STATE 1) and mission text (BILL_STATE 2).
 * Missions are applied last, so they win. In edit mode it instead shows only the person of one
 * leave record. Many handlers copy the shown date into ClassDataBaseGartevel7.dateTime, and after
 * a selection or deletion they press the parent ClockLeaveDay's BTNLoad button so the parent
 * refreshes.
 */
using Clock.Class;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using DataBase.Class;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for ContentClockLeaveDay.xaml
    /// </summary>
    public partial class ContentClockLeaveDay : UserControl
    {

        /// <summary>
        /// Parent view whose BTNLoad button is pressed from code to refresh it; only the
        /// parameterized constructor sets it.
        /// </summary>
        private ClockLeaveDay clockLeaveDay;
        ChangeTime changetime = new ChangeTime();
        /// <summary>
        /// The day being shown. Every query compares only its Date part, and it is pushed into
        /// ClassDataBaseGartevel7.dateTime before shared state is used.
        /// </summary>
        DateTime dateTimeAll = new DateTime();
        /// <summary>
        /// When true together with a nonzero idEditeLog, LoadDataGrid shows just the person of
        /// leave record idEditeLog instead of the full list. When true, the constructor also skips
        /// its log entry.
        /// </summary>
        public bool flagisForlag = false;
        public int idEditeLog = 0;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Stores the date, the parent and the mode before LoadDataGrid runs, because the load
        /// reads all of them. The log entry with the date is written only when flagisForlag is
        /// false.
        /// </summary>
        public ContentClockLeaveDay(DateTime _dateTimeAll, ClockLeaveDay _ClockLeaveDay, bool _flagisForlag = false, int _idEditeLog = 0)
        {
            InitializeComponent();
            flagisForlag = _flagisForlag;
            idEditeLog = _idEditeLog;
            clockLeaveDay = _ClockLeaveDay;
            dateTimeAll = _dateTimeAll;
            ClassDataBaseGartevel7.dateTime = dateTimeAll;


            LoadDataGrid();
            if (flagisForlag == false)
                new ClassSettings().SaveLog(1564, 0, null, null, dateTimeAll, null);
        }


        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Only builds the XAML tree; no rows are loaded, and clockLeaveDay and the date keep their
        /// default values.
        /// </summary>
        public ContentClockLeaveDay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the grid's items from scratch on each call. Any exception is passed to
        /// SharedDLL.ClassExceptions.exeption, and because ItemsSource is assigned last, the grid
        /// then keeps its previous items.
        /// </summary>
        public void LoadDataGrid()
        {
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                try
                {
                    ChangeTime ch = new ChangeTime();
                    ClassDataBaseGartevel7.dateTime = dateTimeAll;
                    List<PersonalTableNew> Source = new List<PersonalTableNew>();


                    // List mode runs unless flagisForlag is set together with a record ID, so
                    // flagisForlag with idEditeLog 0 still shows the full list.
                    if (flagisForlag == false || idEditeLog == 0)
                    {//------------------------------------------------PAYROLL Personal
                        IQueryable<PayRollPersonal> per;

                        // Builds a dynamic LINQ predicate from the non-empty filters and joins
                        // them with &&. Example: AutoPersonal "12", AutoFamily empty, AutoName
                        // "abc" gives and = "", and1 = " && ", and a =
                        // "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                        string autoPersonal = (ClassDataBaseGartevel7.AutoPersonal == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)");
                        string autoFamily = (ClassDataBaseGartevel7.AutoFamily == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)");
                        string and = (autoPersonal != string.Empty && autoFamily != string.Empty ? " && " : "");
                        string autoName = (ClassDataBaseGartevel7.AutoName == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)");
                        string and1 = (autoPersonal + and + autoFamily != string.Empty && autoName != string.Empty ? " && " : "");
                        string a = autoPersonal + and + autoFamily + and1 + autoName;
                        // Only people with PERSONAL_STATE false are listed; the else branch
                        // rebuilds this same query.
                        per = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false);
                        if (a != string.Empty)
                        {
                            // The three filter values bind to @0, @1 and @2 by position, so unused
                            // values are still passed. A null filter is not equal to string.Empty,
                            // so its clause is kept and bound to an empty string, which Contains
                            // matches for any non-null column.
                            per = per.AsQueryable().Where(a, ClassDataBaseGartevel7.AutoPersonal ?? "", ClassDataBaseGartevel7.AutoFamily ?? "", ClassDataBaseGartevel7.AutoName ?? "");
                        }
                        else
                            per = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false);




                        // Every person starts with BILL_STATE 0 and no leave or mission text. The
                        // overlays below change only the matching entries.
                        foreach (PayRollPersonal temp in per)
                        {
                            Source.Add(new PersonalTableNew()
                            {
                                PERSONALID = temp.PERSONALID,
                                PERSONAL_NPERSSONAL = temp.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = temp.PERSONAL_NAME,
                                PERSONAL_FAMILY = temp.PERSONAL_FAMILY,
                                BILL_STATE = 0,

                            });
                        }
                        //-------------------------- Leave Day ----------------------//
                        List<PayRollLeave> lst = db.PayRollLeaves.Where(l => l.LEAVE_DATESTART.Value.Date <= dateTimeAll.Date && l.LEAVE_DATEEND.Value.Date >= dateTimeAll.Date && l.LEAVE_FULLTIME == true && (l.LEAVE_Recycle == false || l.LEAVE_Recycle == null)).ToList();
                        // Full-day leaves (lst) must cover the shown date, while hourly leaves
                        // (lst2) must start on it. Leaves whose LEAVE_Recycle flag is true are
                        // skipped in both.
                        List<PayRollLeave> lst2 = db.PayRollLeaves.Where(l => l.LEAVE_DATESTART.Value.Date == dateTimeAll.Date && l.LEAVE_FULLTIME == false && (l.LEAVE_Recycle == false || l.LEAVE_Recycle == null)).ToList();
                        // For each person, only the first matching leave of each kind is used, and
                        // the hourly one is applied second. Example: a full-day leave and a
                        // 09:00–11:00 leave on the same day leave PERSON_ADDRESS with the hourly
                        // range and BILL_STATE 1.
                        for (int i1 = 0; i1 < Source.Count(); i1++)
                        {
                            if (lst.Count > 0)
                            {
                                var row = lst.Where(w => w.PERSONALID == Source[i1].PERSONALID).FirstOrDefault();
                                if (row != null)
                                {
                                    Source[i1].LEAVE_DATESTART = row.LEAVE_DATESTART;
                                    Source[i1].LEAVE_DATEEND = row.LEAVE_DATEEND;
                                    string ot = " " + Lang.ChangLanguage("Fixed.LeaveDaily", "مرخصی روزانه");
                                    Source[i1].PERSON_ADDRESS = ot;
                                    Source[i1].BILL_STATE = 1;
                                }
                            }
                            if (lst2.Count > 0)
                            {
                                var row = lst2.Where(w => w.PERSONALID == Source[i1].PERSONALID).FirstOrDefault();
                                if (row != null)
                                {
                                    Source[i1].LEAVE_DATESTART = row.LEAVE_DATESTART;
                                    Source[i1].LEAVE_DATEEND = row.LEAVE_DATEEND;
                                    // Formats the start and end times as two-digit hours and
                                    // minutes joined by a literal colon.
                                    string Shomaresatend = row.LEAVE_STIME.Value.ToString(@"hh\:mm");
                                    string Shomaresatex = row.LEAVE_ETIME.Value.ToString(@"hh\:mm");
                                    string por = (" " + Lang.ChangLanguage("Fixed.LeaveAClock", "مرخصی از ساعت") + Shomaresatend + " " + Lang.ChangLanguage("General.To", "تا") + " " + Shomaresatex);
                                    Source[i1].PERSON_ADDRESS = por;
                                    Source[i1].BILL_STATE = 1;
                                }
                            }
                        }
                        //-------------------------- Mission  Day ----------------------//
                        List<PayRollMission> lstMission = db.PayRollMissions.Where(m => (m.MISSION_Recycle == false || m.MISSION_Recycle == null) && m.MISSION_EDATE.Value.Date >= dateTimeAll.Date && m.MISSION_SDATE.Value.Date <= dateTimeAll.Date).ToList();
                        // Missions whose date range covers the shown day replace any leave text
                        // and set BILL_STATE 2. The break stops at the first matching person row,
                        // and a later mission for the same person overwrites an earlier one.
                        for (int i1 = 0; i1 < lstMission.Count(); i1++)
                        {
                            for (int i = 0; i < Source.Count(); i++)
                            {
                                if (lstMission[i1].PERSONALID == Source[i].PERSONALID)
                                {
                                    Source[i].MISSION_SDATE = lstMission[i1].MISSION_SDATE;
                                    Source[i].MISSION_EDATE = lstMission[i1].MISSION_EDATE;
                                    Source[i].MISSION_TENTRY = lstMission[i1].MISSION_TENTRY;
                                    Source[i].MISSION_TEXIT = lstMission[i1].MISSION_TEXIT;
                                    Source[i].MISSION_TYPE = lstMission[i1].MISSION_TYPE;
                                    // Type 0 is shown as an entry–exit time range. Any other type
                                    // is shown as a date range made from the ShowTime output of
                                    // the yyyy/MM/dd dates.
                                    if (lstMission[i1].MISSION_TYPE == 0)
                                    {
                                        string sotEnter = lstMission[i1].MISSION_TENTRY.Value.ToString(@"hh\:mm");
                                        string sotExit = lstMission[i1].MISSION_TEXIT.Value.ToString(@"hh\:mm");
                                        string soe = (" " + Lang.ChangLanguage("Fixed.TheMissionTheHour", "ماموریت از ساعت") + sotEnter + " " + Lang.ChangLanguage("General.To", "تا") + " " + sotExit);
                                        Source[i].PERSON_ADDRESS = soe;
                                        Source[i].BILL_STATE = 2;
                                    }
                                    else
                                    {
                                        string history = ch.ShowTime(lstMission[i1].MISSION_SDATE.Value.Date.ToString("yyyy/MM/dd"));
                                        string histor2 = ch.ShowTime(lstMission[i1].MISSION_EDATE.Value.Date.ToString("yyyy/MM/dd"));
                                        string hi = (" " + Lang.ChangLanguage("Fixed.TheMissionOfHistory", "ماموریت از تاریخ") + history + " " + Lang.ChangLanguage("General.To", "تا") + " " + histor2);
                                        Source[i].PERSON_ADDRESS = hi;
                                        Source[i].BILL_STATE = 2;
                                    }
                                    break;
                                }
                            }
                        }



                        // A second pass over the same covering missions, joined with personnel and
                        // sorted by end date descending. It rewrites the text with the
                        // Fixed.TheMissionOf label. Every matching mission is applied in turn, so
                        // the last one in this order, with the earliest end date, is what remains
                        // for a person. The mission date and time fields set in the first pass are
                        // left unchanged.
                        var latestLceNo1 =
                                (from n1 in db.PayRollPersonals
                                 join n2 in db.PayRollMissions on n1.PERSONALID equals n2.PERSONALID
                                 where n2.MISSION_EDATE.Value.Date >= dateTimeAll.Date && n2.MISSION_SDATE.Value.Date <= dateTimeAll.Date && (n2.MISSION_Recycle == false || n2.MISSION_Recycle == null)
                                 orderby n2.MISSION_EDATE descending
                                 select n2).ToList();

                        if (latestLceNo1 != null)
                        {
                            for (int i1 = 0; i1 < Source.Count; i1++)
                            {
                                for (int i2 = 0; i2 < latestLceNo1.Count(); i2++)
                                {
                                    // Repeats the query's date-range test on the loaded rows and
                                    // matches the mission to the person.
                                    if (latestLceNo1[i2].MISSION_EDATE.Value.Date >= dateTimeAll.Date && latestLceNo1[i2].MISSION_SDATE.Value.Date <= dateTimeAll.Date && latestLceNo1[i2].PERSONALID == Source[i1].PERSONALID)
                                    {
                                        if (latestLceNo1[i2].MISSION_TYPE == 0)
                                        {
                                            string sotEnter = latestLceNo1[i2].MISSION_TENTRY.Value.ToString(@"hh\:mm");
                                            string sotExit = latestLceNo1[i2].MISSION_TEXIT.Value.ToString(@"hh\:mm");
                                            string soe = (" " + Lang.ChangLanguage("Fixed.TheMissionOf", "ماموریت از") + " " + sotEnter + " " + Lang.ChangLanguage("General.To", "تا") + " " + sotExit);
                                            Source[i1].PERSON_ADDRESS = soe;
                                            Source[i1].BILL_STATE = 2;
                                        }
                                        else
                                        {
                                            string s = ch.ShowTime(latestLceNo1[i2].MISSION_SDATE.Value.Date.ToString("yyyy/MM/dd"));
                                            string e = ch.ShowTime(latestLceNo1[i2].MISSION_EDATE.Value.Date.ToString("yyyy/MM/dd"));
                                            string se = (" " + Lang.ChangLanguage("Fixed.TheMissionOf", "ماموریت از") + " " + s + " " + Lang.ChangLanguage("General.To", "تا") + " " + e);
                                            Source[i1].PERSON_ADDRESS = se;
                                            Source[i1].BILL_STATE = 2;
                                        }
                                    }
                                }


                            }

                        }
                    }
                    else
                    {
                        // Edit mode shows one row for leave record idEditeLog, labelled hourly or
                        // daily according to LEAVE_FULLTIME. If the record is not found, the list
                        // stays empty.
                        PayRollLeave results = db.PayRollLeaves.Where(w => w.ID == idEditeLog).FirstOrDefault();
                        if (results != null)
                        {
                            // The person is looked up without the PERSONAL_STATE filter, so an
                            // inactive person can appear here.
                            PayRollPersonal row = db.PayRollPersonals.Where(w => w.PERSONALID == results.PERSONALID).FirstOrDefault();

                            string save = "";
                            if (results.LEAVE_FULLTIME == false)
                            {
                                string Shomaresatend = results.LEAVE_STIME.Value.ToString(@"hh\:mm");
                                string Shomaresatex = results.LEAVE_ETIME.Value.ToString(@"hh\:mm");
                                save = (Lang.ChangLanguage("Fixed.LeaveAClock", "مرخصی از ساعت") + Shomaresatend + " " + Lang.ChangLanguage("General.To", "تا") + " " + Shomaresatex);
                            }
                            else
                            {
                                save = Lang.ChangLanguage("Fixed.LeaveDaily", "مرخصی روزانه");
                            }

                            Source.Add(new PersonalTableNew()
                            {
                                PERSONALID = row.PERSONALID,
                                PERSONAL_NPERSSONAL = row.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = row.PERSONAL_NAME,
                                PERSONAL_FAMILY = row.PERSONAL_FAMILY,
                                LEAVE_DATESTART = results.LEAVE_DATESTART,
                                LEAVE_DATEEND = results.LEAVE_DATEEND,
                                PERSON_ADDRESS = save,
                                BILL_STATE = 1

                            });
                        }
                    }
                    // Clearing ItemsSource first makes the grid drop its old rows and generate new
                    // ones, which also reruns DataGrid1_LoadingRow for their colors.
                    DataGrid1.ItemsSource = null;
                    DataGrid1.ItemsSource = Source;
                    ClassDataBaseGartevel7.dateTime = dateTimeAll;
                }
                catch (Exception ex)
                {
                    SharedDLL.ClassExceptions.exeption(ex, "");
                }
            }
        }
        public void InsertDayLeave(PersonalTableNew pt)
        {



        }
        /// <summary>
        /// Withdraws the person's full-day leave for the shown day, then makes the parent reload.
        /// </summary>
        public void DeleteDayLeave(PersonalTableNew pt)
        {
            ClassDataBaseGartevel7.dateTime = dateTimeAll;
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Matches a daily leave whose range covers the date of dateTimeAll, using the same
                // date-only comparisons as the listing. The withdrawal is a soft
                // delete: the row is kept and flagged as recycled, along with when and by whom.
                var row = db.PayRollLeaves.Where(n => n.PERSONALID == pt.PERSONALID && n.LEAVE_DATESTART.Value.Date <= dateTimeAll.Date && n.LEAVE_DATEEND.Value.Date >= dateTimeAll.Date && n.LEAVE_FULLTIME == true
                    && (n.LEAVE_Recycle == false || n.LEAVE_Recycle == null)).FirstOrDefault();
                // When there is no such full-day leave, for example when the person has only an
                // hourly leave, nothing is changed, logged or reloaded.
                if (row == null)
                    return;
                row.LEAVE_Recycle = true;
                row.LEAVE_RecycleDateSet = DateTime.Now;
                row.LEAVE_RecycleUSID = ClassDataBaseGartevel7.USID;
                // SubmitChanges writes the three recycle fields in one update, before the log
                // entry records the leave's ID and LEAVE_DATEIN.
                db.SubmitChanges();
                new ClassSettings().SaveLog(1561, row.ID, null, 0, row.LEAVE_DATEIN, null);


                // Raises BTNLoad's Click through the UI Automation Invoke pattern, as if the user
                // pressed it, so the parent reloads.
                ButtonAutomationPeer peer = new ButtonAutomationPeer(clockLeaveDay.BTNLoad);
                IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                invokeProv.Invoke();


            }

        }

        /// <summary>
        /// Colors each row as it is generated: BILL_STATE 1 (leave) and 2 (mission) get fixed
        /// tints, and 0 or any other value gets white. White is set explicitly because row
        /// containers can be reused for other items. If the item is not a PersonalTableNew, model
        /// is null, the access throws, and the empty catch leaves the background unchanged.
        /// </summary>
        private void DataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                ChangeTime ch = new ChangeTime();
                ClassDataBaseGartevel7.dateTime = dateTimeAll;
                PersonalTableNew model = e.Row.Item as PersonalTableNew;
                if (model.BILL_STATE == 0)
                    e.Row.Background = new SolidColorBrush(Colors.White);
                else if (model.BILL_STATE == 1)
                    e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFB1E4C1");
                else if (model.BILL_STATE == 2)
                    e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFB8EAE8");
                else
                    e.Row.Background = new SolidColorBrush(Colors.White);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each new selection puts the person's ID in ClassDataBaseGartevel7.IDPersonal and presses
        /// the parent's BTNLoad so the parent shows that person. Any failure is silently ignored.
        /// </summary>
        private void DataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassDataBaseGartevel7.dateTime = dateTimeAll;
            if (DataGrid1.SelectedItems.Count != 0)
            {
                try
                {
                    ClassDataBaseGartevel7.IDPersonal = (DataGrid1.SelectedItem as PersonalTableNew).PERSONALID;
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(clockLeaveDay.BTNLoad);
                    IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    invokeProv.Invoke();

                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Does the same hand-off as DataGrid1_SelectionChanged when the grid loads with a
        /// selection already present.
        /// </summary>
        private void DataGrid1_Loaded(object sender, RoutedEventArgs e)
        {
            ClassDataBaseGartevel7.dateTime = dateTimeAll;
            if (DataGrid1.SelectedItems.Count != 0)
            {
                try
                {
                    ClassDataBaseGartevel7.IDPersonal = (DataGrid1.SelectedItem as PersonalTableNew).PERSONALID;
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(clockLeaveDay.BTNLoad);
                    IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    invokeProv.Invoke();

                }
                catch
                {

                }
            }
        }

        private void UserControl_Unloaded_1(object sender, RoutedEventArgs e)
        {

            // Clearing the selection on unload means a later DataGrid1_Loaded finds nothing
            // selected and does not press BTNLoad.
            DataGrid1.SelectedIndex = -1;

        }

        /// <summary>
        /// Selects the first row when the grid gets focus, which raises SelectionChanged and the
        /// parent reload. ContainerFromItem returns null when that row has not been generated, such
        /// as when it is scrolled out under virtualization, and then nothing is selected.
        /// </summary>
        private void DataGrid1_GotFocus(object sender, RoutedEventArgs e)
        {

            if (DataGrid1.Items.Count > 0)
            {
                var row = DataGrid1.ItemContainerGenerator.ContainerFromItem(DataGrid1.Items[0]) as DataGridRow;
                if (row != null) row.IsSelected = true;
            }
        }

        /// <summary>
        /// Opens WinLeavSave modally for the selected person, with the mode string "leave" and the
        /// shown date, and copies this control's font to it. ShowDialog blocks until the window
        /// closes, after which the grid is rebuilt to show any change.
        /// </summary>
        private void DataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (DataGrid1.SelectedIndex != -1)
                {
                    PersonalTableNew model = DataGrid1.SelectedItem as PersonalTableNew;

                    // Name and family are joined with three spaces to form the dialog's display
                    // name.
                    string fullname = model.PERSONAL_NAME + "   " + model.PERSONAL_FAMILY;
                    var p = new WinLeavSave(clockLeaveDay, model.PERSONALID,
                        fullname,
                       "leave", dateTimeAll);
                    p.FontSize = this.FontSize;
                    p.FontFamily = this.FontFamily;
                    p.ShowDialog();
                    LoadDataGrid();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }



        }



    }
}
