/*
 * Lists active employees (PERSONAL_STATE false) in a WPF DataGrid together with any mission that
 * covers the chosen date, or shows one mission when the control is opened for a log entry. The
 * constructor stores the date and the owning ClockMission, then calls LoadDataGrid. Row loading
 * colours or disables each row from that employee's missions. Selecting a row copies its
 * PERSONALID into ClassDataBaseGartevel7.IDPersonal and clicks the owner's BTNLoad through UI
 * automation. Double-click opens WinMissionSave and then reloads the grid. DeleteMission marks the
 * day's mission as recycled. Most handlers first reset the shared ClassDataBaseGartevel7.dateTime
 * to this control's date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;
using Clock.Class;
using DataBase;
using DataBase.Class;

namespace Clock.FolderClockDataGrids
{
    public partial class ContentClockMission : UserControl
    {
        /// <summary>
        /// Owning view whose BTNLoad button is clicked programmatically. Only the parameterized
        /// constructor sets it.
        /// </summary>
        ClockMission clockmission;
        DateTime dateTimeAll = new DateTime();
        /// <summary>
        /// With a nonzero idEditeLog, this switches LoadDataGrid to single-mission mode. It also
        /// stops the constructor from writing its log entry.
        /// </summary>
        public bool flagisForlag = false;
        public int idEditeLog = 0;
        public ContentClockMission(DateTime _dateTimeAll,ClockMission _clockmission,bool _flagisForlag=false,int _idEditeLog=0)
        {
            flagisForlag = _flagisForlag;
            idEditeLog = _idEditeLog;
            dateTimeAll = _dateTimeAll;
            // The shared static date is set before InitializeComponent, so it already holds this
            // control's date while the XAML is built.
            ClassDataBaseGartevel7.dateTime = dateTimeAll;
            InitializeComponent();
            dateTimeAll = _dateTimeAll;
            clockmission = _clockmission;

            // A log entry is written only when the control is not opened from a log.
            if(!flagisForlag)
            new ClassSettings().SaveLog(1570, 0, null, null, dateTimeAll);
            LoadDataGrid();
        }
        public ContentClockMission()
        {

            InitializeComponent();
           
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        public void LoadDataGrid()
        {
            using (Gartevel_dbGartevel7 dbClass = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                ChangeTime changetime = new ChangeTime();

                ClassDataBaseGartevel7.dateTime = dateTimeAll;
                IQueryable<PayRollPersonal> queriPersonal;
                List<PersonalTableNew> objtemp = new List<PersonalTableNew>();
                // Builds a dynamic LINQ filter from the three search boxes. The placeholders @0,
                // @1 and @2 always bind to the personnel number, family and name. For example,
                // number "12", empty family and name "x" give "PERSONAL_NPERSSONAL.Contains(@0) &&
                // PERSONAL_NAME.Contains(@2)". A null search value is not equal to string.Empty,
                // so its clause is still added, is bound to "" and matches every row.
                string queryau = ClassDataBaseGartevel7.AutoPersonal == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string queryau1 = ClassDataBaseGartevel7.AutoFamily == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string queryAndor = (queryau == string.Empty || queryau1 == string.Empty) ? "" : " && ";
                string queryau2 = ClassDataBaseGartevel7.AutoName == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                // " && " is added only when some earlier clause exists and the name clause is
                // non-empty. This keeps the string from starting or ending with an operator.
                string queryAndand2 = (queryau + queryAndor + queryau1 == string.Empty || queryau2 == string.Empty) ? "" : " && ";
                var queryResult = queryau + queryAndor + queryau1 + queryAndand2 + queryau2;
                // List mode runs unless the control came from a log and has a nonzero mission id.
                if (!flagisForlag || idEditeLog == 0)
                {
                    if (queryResult != string.Empty)
                        queriPersonal = (dbClass.PayRollPersonals.Where(queryResult, ClassDataBaseGartevel7.AutoPersonal ?? "", ClassDataBaseGartevel7.AutoFamily ?? "", ClassDataBaseGartevel7.AutoName ?? "").Where(p => p.PERSONAL_STATE == false));
                    else
                        queriPersonal = (dbClass.PayRollPersonals.Where(w => w.PERSONAL_STATE == false));

                    // Enumerating the query runs it. Only the four identity fields are copied, and
                    // the mission fields stay empty until the matching step below.
                    foreach (PayRollPersonal p in queriPersonal)
                    {
                        objtemp.Add(new PersonalTableNew()
                        {
                            PERSONALID = p.PERSONALID,
                            PERSONAL_NPERSSONAL = p.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = p.PERSONAL_NAME,
                            PERSONAL_FAMILY = p.PERSONAL_FAMILY

                        });
                    }

                    // Missions whose start-to-end date range includes the chosen day and whose
                    // recycle flag is false or null.
                    List<PayRollMission> lstMission = dbClass.PayRollMissions.Where(l => l.MISSION_SDATE.Value.Date <= dateTimeAll.Date && l.MISSION_EDATE.Value.Date >= dateTimeAll.Date && (l.MISSION_Recycle == false || l.MISSION_Recycle == null)).ToList();
                    // Each mission fills the first row with the same PERSONALID. If one employee
                    // has several missions covering the day, a later mission in the list
                    // overwrites an earlier one. Employees without such a mission keep empty
                    // mission columns.
                    for (int j = 0; j < lstMission.Count(); j++)
                    {
                        for (int i = 0; i < objtemp.Count(); i++)
                        {
                            if (lstMission[j].PERSONALID == objtemp[i].PERSONALID)
                            {
                                // Dates go through ChangeTime.ShowTime as text and are parsed
                                // back, so what the grid shows depends on ShowTime's output
                                // format.
                                objtemp[i].MISSION_SDATE = Convert.ToDateTime(changetime.ShowTime((lstMission[j].MISSION_SDATE.ToString())));
                                objtemp[i].MISSION_EDATE = Convert.ToDateTime(changetime.ShowTime((lstMission[j].MISSION_EDATE.ToString())));
                                objtemp[i].MISSION_TENTRY = lstMission[j].MISSION_TENTRY;
                                objtemp[i].MISSION_TEXIT = lstMission[j].MISSION_TEXIT;
                                break;
                            }

                        }
                    }
                    // The grid is cleared before binding the new list, so it drops the previous
                    // rows.
                    dataGrid1.ItemsSource = null;
                    dataGrid1.ItemsSource = objtemp;
                    ClassDataBaseGartevel7.dateTime = dateTimeAll;
                }
                else
                {
                    // Looks up the mission by ID alone, whatever its date or recycle flag.
                    PayRollMission onemission = dbClass.PayRollMissions.Where(w => w.ID == idEditeLog).FirstOrDefault();
                    if (onemission != null)
                    {
                        PayRollPersonal personal = dbClass.PayRollPersonals.Where(w => w.PERSONAL_STATE == false && onemission.PERSONALID == w.PERSONALID).FirstOrDefault();
                        string messionaddress = "";
                        // MISSION_TYPE 0 gets a label with entry and exit times, formatted as
                        // TimeSpan "hh:mm" (8:30 becomes "08:30"). Type 1 gets the daily label,
                        // and any other value gets the 24-hour label.
                        if (onemission.MISSION_TYPE == 0)
                        {
                            string timeEntry = onemission.MISSION_TENTRY.Value.ToString(@"hh\:mm");
                            string timeExit = onemission.MISSION_TEXIT.Value.ToString(@"hh\:mm");
                            messionaddress = "ماموریت از ساعت" + timeEntry + " تا " + timeExit;
                        }
                        else
                        {
                            if (onemission.MISSION_TYPE == 1)
                            {
                                messionaddress = "ماموریت روزانه ";
                            }
                            else
                            {
                                messionaddress = "ماموریت 24 ساعته";
                            }
                        }

                        // personal is null when the employee is inactive or missing, and then no
                        // row is added.
                        if (personal != null)
                        objtemp.Add(new PersonalTableNew()
                        {
                            PERSONALID = personal.PERSONALID,
                            PERSONAL_NPERSSONAL = personal.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = personal.PERSONAL_NAME,
                            PERSONAL_FAMILY = personal.PERSONAL_FAMILY,
                            MISSION_SDATE = Convert.ToDateTime(changetime.ShowTime((onemission.MISSION_SDATE.ToString()))),
                            MISSION_EDATE = Convert.ToDateTime(changetime.ShowTime((onemission.MISSION_EDATE.ToString()))),
                            MISSION_TENTRY = onemission.MISSION_TENTRY,
                            MISSION_TEXIT = onemission.MISSION_TEXIT,
                            PERSON_ADDRESS = messionaddress

                        });
                        // Rebinding happens whenever the mission exists, even with no added row,
                        // which leaves an empty grid. If the mission is missing, the grid is left
                        // as it was.
                        dataGrid1.ItemsSource = null;
                        dataGrid1.ItemsSource = objtemp;
                        ClassDataBaseGartevel7.dateTime = dateTimeAll;
                    }
                }
            }
        }
        /// <summary>
        /// Soft-deletes the caller's mission: the flag, time and user are set instead of removing
        /// the row. Only a mission that starts on the chosen day is matched, so one that began
        /// earlier and spans this day is left alone.
        /// </summary>
        public void DeleteMission(PersonalTableNew pt)
        {
            using (Gartevel_dbGartevel7 dc = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                ClassDataBaseGartevel7.dateTime = dateTimeAll;
                var queri = dc.PayRollMissions.Where(n => n.PERSONALID == pt.PERSONALID && n.MISSION_SDATE.Value.Date == dateTimeAll.Date && (n.MISSION_Recycle == false || n.MISSION_Recycle == null));
                // No mission that day means nothing is written and no log entry is made.
                if (queri.Count() == 0)
                {
                    return;
                }

                queri.FirstOrDefault().MISSION_Recycle = true;
                queri.FirstOrDefault().MISSION_RecycleDateSet = DateTime.Now;
                queri.FirstOrDefault().MISSION_RecycleUSID = ClassDataBaseGartevel7.USID;
                dc.SubmitChanges();
                new ClassSettings().SaveLog(1566, 0, null, null, dateTimeAll);
                // Clicks the owner's BTNLoad through its automation peer so the owner reloads as
                // if the user had pressed it.
                System.Windows.Automation.Peers.ButtonAutomationPeer peerClose = new System.Windows.Automation.Peers.ButtonAutomationPeer(clockmission.BTNLoad);
                System.Windows.Automation.Provider.IInvokeProvider iInvokeProvBTNEdit = peerClose.GetPattern(System.Windows.Automation.Peers.PatternInterface.Invoke) as System.Windows.Automation.Provider.IInvokeProvider;
                iInvokeProvBTNEdit.Invoke();
            }
        }

        /// <summary>
        /// If a row is already selected when the grid loads, this publishes its employee and
        /// refreshes the owner, as the selection handler does. Failures, such as a selected item
        /// that is not a PersonalTableNew, are ignored.
        /// </summary>
        private void dataGrid1_Loaded(object sender, RoutedEventArgs e)
        {
            ClassDataBaseGartevel7.dateTime = dateTimeAll;
            if (dataGrid1.SelectedItems.Count != 0)
            {
                try
                {
                    ClassDataBaseGartevel7.IDPersonal = (dataGrid1.SelectedItem as PersonalTableNew).PERSONALID;
                    System.Windows.Automation.Peers.ButtonAutomationPeer peerClose = new System.Windows.Automation.Peers.ButtonAutomationPeer(clockmission.BTNLoad);
                    System.Windows.Automation.Provider.IInvokeProvider iInvokeProvBTNEdit = peerClose.GetPattern(System.Windows.Automation.Peers.PatternInterface.Invoke) as System.Windows.Automation.Provider.IInvokeProvider;
                    iInvokeProvBTNEdit.Invoke();
                }
                catch
                {
                }
            }
         
        }
        /// <summary>
        /// Queries each row's employee for all non-recycled missions, newest end date first, joined
        /// to PayRollPersonals. The first mission that decides the row wins. Starting on the chosen
        /// day tints the row; starting earlier but still running disables the row. Example: for the
        /// 10th, a mission running from the 9th to the 12th disables the row. Any database error
        /// leaves the row as it is.
        /// </summary>
        private void dataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {

                using (Gartevel_dbGartevel7 dc = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    ChangeTime changetime = new ChangeTime();
                    ClassDataBaseGartevel7.dateTime = dateTimeAll;
                    var join = from n1 in dc.PayRollPersonals
                               join n2 in dc.PayRollMissions on n1.PERSONALID equals n2.PERSONALID
                               select new { n1, n2 };

                    List<PayRollMission> result = join.Where(n => n.n2.PERSONALID == (e.Row.Item as PersonalTableNew).PERSONALID && (n.n2.MISSION_Recycle == false || n.n2.MISSION_Recycle == null)).Select(n => n.n2).OrderByDescending(d => d.MISSION_EDATE).ToList();
                    // Background and IsEnabled are reset first because the DataGrid can reuse row
                    // containers, which would otherwise keep an earlier row's colour or disabled
                    // state.
                    e.Row.Background = new SolidColorBrush(Colors.White);
                    e.Row.IsEnabled = true;
                    if (result != null)
                    {
                        for (int i = 0; i < result.Count(); i++)
                        {
                            if (result[i].MISSION_SDATE != null && result[i].MISSION_EDATE != null)
                            {
                                if (result[i].MISSION_SDATE.Value.Date == dateTimeAll.Date)
                                {
                                    e.Row.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFB8EAE8");
                                    break;
                                }
                                else if (result[i].MISSION_EDATE.Value.Date >= dateTimeAll.Date && result[i].MISSION_SDATE.Value.Date < dateTimeAll.Date)
                                {
                                    e.Row.IsEnabled = false;
                                    break;
                                }
                                else
                                {
                                    // A mission that does not cover the day keeps the row white
                                    // and enabled, and the loop goes on to older missions.
                                    e.Row.Background = new SolidColorBrush(Colors.White);
                                    e.Row.IsEnabled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any selection change publishes the selected employee's id to the shared state and clicks
        /// BTNLoad so the owner shows that employee.
        /// </summary>
        private void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassDataBaseGartevel7.dateTime = dateTimeAll;
            if (dataGrid1.SelectedItems.Count != 0)
            {
                try
                {
                    ClassDataBaseGartevel7.IDPersonal = (dataGrid1.SelectedItem as PersonalTableNew).PERSONALID;
                    System.Windows.Automation.Peers.ButtonAutomationPeer peerClose = new System.Windows.Automation.Peers.ButtonAutomationPeer(clockmission.BTNLoad);
                    System.Windows.Automation.Provider.IInvokeProvider iInvokeProvBTNEdit = peerClose.GetPattern(System.Windows.Automation.Peers.PatternInterface.Invoke) as System.Windows.Automation.Provider.IInvokeProvider;
                    iInvokeProvBTNEdit.Invoke();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// The selection is cleared on unload, so dataGrid1_Loaded finds no selected row when the
        /// control is shown again.
        /// </summary>
        private void UserControl_Unloaded_1(object sender, RoutedEventArgs e)
        {
            dataGrid1.SelectedIndex = -1;
        }

        /// <summary>
        /// Opens the modal mission editor for the selected employee. It passes the name and family
        /// joined by three spaces, the "Mission" mode and this control's date, and copies this
        /// control's font.
        /// </summary>
        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            try
            {
                if (dataGrid1.SelectedIndex != -1)
                {
                    PersonalTableNew row = (dataGrid1.SelectedItem as PersonalTableNew);
                    WinMissionSave winMissionSave = new WinMissionSave(clockmission, row.PERSONALID, (row.PERSONAL_NAME + "   " + row.PERSONAL_FAMILY), "Mission",dateTimeAll);
                    winMissionSave.FontSize = this.FontSize;
                    winMissionSave.FontFamily = this.FontFamily;
                    winMissionSave.ShowDialog();
                    // Reloads after the dialog closes so edits made there appear in the grid.
                    LoadDataGrid();
                }
            }
            catch (Exception ex)
            {
                // Errors here are passed to ClassExceptions.exeption.
                ClassExceptions.exeption(ex,"");
            }


          

        }
    }
}
