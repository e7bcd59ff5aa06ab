/*
 * Lets a user record missions for one employee and see what is already on file around the chosen
 * dates. MissionDaycalc reads the employee's in/out cycles, leaves and missions in the From–To
 * range, skips recycled rows, and rebuilds CLM as the grid's source. The date pickers and mode
 * radio buttons call it again when they change. btnSave_Click checks the entered dates or times,
 * refuses a mission that overlaps a stored one, inserts the rows and reloads the grid.
 * Right-clicking a selected row offers delete, which flags the matching leave, cycle or mission
 * row as recycled, logs it and drops it from CLM. The masked time boxes keep validin/validout and
 * tin/texit, which the save reads.
 */
using MaskedTextBox.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinMissionSave.xaml
    /// </summary>
    public partial class WinMissionSave :Window
    {
        ClockMission clocmission;
        /// <summary>
        /// Employee whose cycles, leaves and missions are read, saved and deleted; stays 0 when the
        /// parameterless constructor is used.
        /// </summary>
        int personalID = 0;
        /// <summary>
        /// Reference date: both pickers start on it, a From change in one-day mode resets it to the
        /// picked day, and every delete passes it to SaveLog.
        /// </summary>
        DateTime dateTimeAll= new DateTime();
        /// <summary>
        /// Shown as the window title on load.
        /// </summary>
        string namefamilyp = "";
        string formnaame = "";
        string SetAllTextVacation = "";
        /// <summary>
        /// Only builds and translates the window; personalID stays 0 and the grid is not filled
        /// until a picker or mode change calls MissionDaycalc.
        /// </summary>
        public WinMissionSave()
        {
            InitializeComponent();

            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
       
        }
        /// <summary>
        /// Stores the caller's values before InitializeComponent, then puts both pickers on
        /// _dateTimeAll so the grid first shows that single day.
        /// </summary>
        public WinMissionSave(ClockMission _clocmission,int _Personalid, string _namefamilyp,string _formname, DateTime _dateTimeAll)
        {
            clocmission = _clocmission;
            personalID = _Personalid;
            namefamilyp = _namefamilyp;
            formnaame = _formname;
            dateTimeAll = _dateTimeAll;
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            this.dtpto.SelectedDateTime = System.DateTime.Now;
            this.dtpFrom.SelectedDateTime = System.DateTime.Now;
            // The queries use only the date part, so the time of dateTimeAll does not narrow the
            // range.
            this.dtpFrom.SelectedDateTime = dateTimeAll;
            this.dtpto.SelectedDateTime = dateTimeAll;
            MissionDaycalc();
        }
        /// <summary>
        /// Shared translator for every label this window builds; the delete handler matches row
        /// types against the same translated texts.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
       
        /// <summary>
        /// Rows shown in dtgLeavesave; MissionDaycalc replaces it with a new list, and the delete
        /// handler removes from it and refreshes.
        /// </summary>
        List<Clock.Class.ClassCheckMissionLeave> CLM = new List<Class.ClassCheckMissionLeave>();
        /// <summary>
        /// One context menu reused by every right-click; its items are cleared and rebuilt each
        /// time.
        /// </summary>
        System.Windows.Controls.ContextMenu m = new System.Windows.Controls.ContextMenu();
        /// <summary>
        /// Rebuilds CLM in a fixed order: in/out cycles, then leaves, then missions, each limited
        /// to personalID, not recycled, and within the picked dates.
        /// </summary>
        public void MissionDaycalc()
        {
            try
            {
                // One data context serves all three queries and is disposed once the grid has been
                // given its source.
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    CLM = new List<Class.ClassCheckMissionLeave>();

                    // Returns only when both pickers are empty, and then the grid keeps its
                    // previous source because ItemsSource is not reassigned.
                    if (!dtpFrom.SelectedDateTime.HasValue && !dtpto.SelectedDateTime.HasValue)
                    {
                        return;
                    }

                    // Cycles and leaves share this inner try, so a failure there shows a message
                    // and the missions are still loaded below.
                    try
                    {
                            // A cycle is picked only by the date of its entry time, so a cycle
                            // entered the day before From and closed inside the range is not
                            // listed.
                            var findInOut = db.PayRollInOutCycles.Where(w => w.PERSONALID == personalID
                                                                     && (w.INOUTCTCLE_IN.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && w.INOUTCTCLE_IN.Value.Date <= dtpto.SelectedDateTime.Value.Date)
                                                                     && (w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null )).ToList();
                            if (findInOut.Count > 0)
                            {
                                foreach (var item in findInOut)
                                {
                                    Clock.Class.ClassCheckMissionLeave bj = new Class.ClassCheckMissionLeave();
                                    bj.personalid = personalID;
                                    bj.RowDeleteID = item.INOUTCTCLE_ID;
                                    bj.Typelm = Lang.ChangLanguage("Fixed.NormalEntryAndExit", "ورود و خروج عادی");
                                    // Times are written as hour:minute without padding, so 08:05
                                    // shows as 8:5; a cycle with no exit leaves the text after the
                                    // 'to' label empty.
                                    bj.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") +
                                                   "  " + item.INOUTCTCLE_IN.Value.Hour + ":" + item.INOUTCTCLE_IN.Value.Minute + "  " +
                                                   Lang.ChangLanguage("Fixed.Hours", "تا ساعت") +
                                                   "  " + (item.INOUTCTCLE_OUT.HasValue ? item.INOUTCTCLE_OUT.Value.Hour + ":" + item.INOUTCTCLE_OUT.Value.Minute : "");

                                    bj.datefrom = item.INOUTCTCLE_IN.Value;
                                    CLM.Add(bj);
                                }
                            }
                            // The four tests cover every way two date ranges can overlap: leave
                            // start inside, leave end inside, To inside the leave, or From inside
                            // the leave. With From on the 5th and To on the 7th, a leave from the
                            // 3rd to the 10th fails the first two tests but passes the third.
                            var findLeave = db.PayRollLeaves.Where(w => w.PERSONALID == personalID && (w.LEAVE_Recycle==false || w.LEAVE_Recycle==null) &&(
                                                                      (w.LEAVE_DATESTART.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && w.LEAVE_DATESTART.Value.Date <= dtpto.SelectedDateTime.Value.Date) ||
                                                                      (w.LEAVE_DATEEND.Value.Date <= dtpto.SelectedDateTime.Value.Date && w.LEAVE_DATEEND.Value.Date >= dtpFrom.SelectedDateTime.Value.Date) ||
                                                                      (dtpto.SelectedDateTime.Value.Date <= w.LEAVE_DATEEND.Value.Date && dtpto.SelectedDateTime.Value.Date >= w.LEAVE_DATESTART.Value.Date) ||
                                                                      (dtpFrom.SelectedDateTime.Value.Date >= w.LEAVE_DATESTART.Value.Date && dtpFrom.SelectedDateTime.Value.Date <= w.LEAVE_DATEEND.Value.Date))).ToList();

                            if (findLeave.Count>0)
                            {
                                foreach (var item in findLeave)
                                {
                                    Clock.Class.ClassCheckMissionLeave lm = new Class.ClassCheckMissionLeave();
                                    lm.personalid = personalID;
                                    lm.RowDeleteID = item.ID;
                                    // A full-time leave gets no hour text; only hourly leaves show
                                    // their start and end times.
                                    if (item.LEAVE_FULLTIME == true)
                                    {
                                        lm.Typelm = Lang.ChangLanguage("Fixed.LeaveDaily", "مرخصی روزانه");
                                    }
                                    else
                                    {
                                        lm.Typelm = Lang.ChangLanguage("Fixed.VacationTime", "مرخصی ساعتی");
                                        lm.definetion = "  " + Lang.ChangLanguage("Fixed.AsHour", "از ساعت") + "  " + item.LEAVE_STIME.Value.Hours + ":" + item.LEAVE_STIME.Value.Minutes + "  "
                                                                         + Lang.ChangLanguage("Fixed.Hours", "تا ساعت") +"  " + item.LEAVE_ETIME.Value.Hours +":"+item.LEAVE_ETIME.Value.Minutes;
                                    }
                                    // Type codes 0 to 3 map to the four leave kinds; any other
                                    // value leaves Typeleavem unset.
                                    if(item.LEAVE_TYPELEAVE==0)
                                    {
                                    lm.Typeleavem = Lang.ChangLanguage("Fixed.LeaveIncentive", "مرخصی تشویقی");
                                     }
                                    else if (item.LEAVE_TYPELEAVE == 1)
                                     {
                                      lm.Typeleavem = Lang.ChangLanguage("Fixed.PaidLeave", "مرخصی استحقاقی");
                                      }
                                    else if (item.LEAVE_TYPELEAVE == 2)
                                     {
                                     lm.Typeleavem = Lang.ChangLanguage("Fixed.SickLeave", "مرخصی استعلاجی");
                                     }
                                    else if (item.LEAVE_TYPELEAVE == 3)
                                    {
                                    lm.Typeleavem = Lang.ChangLanguage("Fixed.UnpaidLeave", "مرخصی بدون حقوق");
                                      }
                                lm.datefrom = item.LEAVE_DATESTART.Value;
                                    lm.dateto = item.LEAVE_DATEEND.Value;
                                    CLM.Add(lm);
                                }
                            }
                    }
                    catch (Exception ex)
                    {
                        // Shows the exception text with a fixed suffix instead of using the shared
                        // handler, then falls through to the mission query.
                        MessageBox.Show(ex.Message+"خطا در بررسی تداخل مرخصی ساعتی در ماموریت روزانه ");
                    }

                    // Uses the same four-way overlap as the leaves, sorted by MISSION_INDATETIME
                    // so missions appear in time order after the cycles and leaves.
                    var findMission = db.PayRollMissions.Where(w => w.PERSONALID == personalID && (w.MISSION_Recycle == false || w.MISSION_Recycle == null) && (
                                                              (w.MISSION_SDATE.Value.Date >= dtpFrom.SelectedDateTime.Value.Date && w.MISSION_SDATE.Value.Date <= dtpto.SelectedDateTime.Value.Date) ||
                                                              (w.MISSION_EDATE.Value.Date <= dtpto.SelectedDateTime.Value.Date && w.MISSION_EDATE.Value.Date >= dtpFrom.SelectedDateTime.Value.Date) ||
                                                              (dtpto.SelectedDateTime.Value.Date <= w.MISSION_EDATE.Value.Date && dtpto.SelectedDateTime.Value.Date >= w.MISSION_SDATE.Value.Date) ||
                                                              (dtpFrom.SelectedDateTime.Value.Date >= w.MISSION_SDATE.Value.Date && dtpFrom.SelectedDateTime.Value.Date <= w.MISSION_EDATE.Value.Date))).OrderBy(w=>w.MISSION_INDATETIME).ToList();
                    if (findMission.Count>0)
                    {
                        foreach (var item in findMission)
                        {
                            Clock.Class.ClassCheckMissionLeave PLM = new Class.ClassCheckMissionLeave();
                            PLM.personalid = personalID;
                            PLM.RowDeleteID = item.ID;
                            // Only hourly missions (type 0) get hour text; types 1 and 2 carry
                            // their kind in Typeleavem, and other type values leave both labels
                            // unset.
                            if (item.MISSION_TYPE == 0)
                            {
                                PLM.Typelm = Lang.ChangLanguage("General.Mission", "ماموریت");
                                PLM.definetion ="  "+Lang.ChangLanguage("Fixed.AsHour","از ساعت")+"  "  +item.MISSION_TENTRY.Value.Hours + ":"+ item.MISSION_TENTRY.Value.Minutes+
                                                "  تا ساعت  "+ item.MISSION_TEXIT.Value.Hours+":"+ item.MISSION_TEXIT.Value.Minutes ;
                                PLM.Typeleavem = Lang.ChangLanguage("Fixed.MissionTime", "ماموریت ساعتی");
                            }
                            else if(item.MISSION_TYPE == 1)
                            {
                                PLM.Typeleavem= Lang.ChangLanguage("Fixed.MissionDailyShifts", "ماموریت شیفتی روزانه");
                                PLM.Typelm = Lang.ChangLanguage("General.Mission", "ماموریت");
                            }
                            else if(item.MISSION_TYPE == 2)
                            {
                                PLM.Typelm = Lang.ChangLanguage("General.Mission", "ماموریت");
                                PLM.Typeleavem = Lang.ChangLanguage("Fixed.Mission24", "ماموریت 24 ساعته");
                            }
                            // Rows with a stored in/out moment show it, and rows without one fall
                            // back to their start and end dates. The else branch reads
                            // MISSION_OUTDATETIME.Value, so it expects both moments to be stored
                            // together, as btnSave_Click does.
                            if (item.MISSION_INDATETIME==null)
                            {
                                PLM.datefrom = item.MISSION_SDATE.Value;
                                PLM.dateto = item.MISSION_EDATE.Value;
                            }
                            else
                            {
                                PLM.datefrom = item.MISSION_INDATETIME.Value;
                                PLM.dateto = item.MISSION_OUTDATETIME.Value;
                                
                            }
                            CLM.Add(PLM);
                    }
                    }

                    // Assigning the new list instance is what makes the grid show the fresh rows.
                    dtgLeavesave.ItemsSource = CLM;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Sets the employee name given to the constructor as the window title.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Title = namefamilyp;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// In one-day mode the To picker follows From, and dateTimeAll becomes the new day before
        /// the grid reloads; in many-day mode only the reload happens.
        /// </summary>
        private void dtpFrom_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (rdoManyday.IsChecked == true)
                {
                    MissionDaycalc();
                }
                else
                {
                    this.dtpto.SelectedDateTime = dtpFrom.SelectedDateTime.Value.Date;
                    dateTimeAll = dtpFrom.SelectedDateTime.Value.Date;
                    MissionDaycalc();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Stores one mission for the employee. Hourly mode (type 0) takes the two masked times on
        /// the From day. The day modes store a daily shift mission (type 1), or a 24-hour mission
        /// (type 2) when the second entry of cmbtypeleave is picked; one-day mode covers the From
        /// day, many-day mode From to To, a daily shift mission as one row a day holding that day's
        /// shift, a 24-hour one as whole days. A mission that overlaps a stored one is refused. After
        /// saving the grid is rebuilt.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A missing From date stops the save before any mode is checked.
                if (dtpFrom.SelectedDateTime == null)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.SelectDate", "تاریخ را انتخاب کنید"), "", MessageBoxButton.OK);
                    return;
                }
                // Dates are stripped of their time; end equals start except in many-day mode.
                DateTime start = dtpFrom.SelectedDateTime.Value.Date;
                DateTime end = start;
                int missionType;
                if (rdotime.IsChecked == true)
                {
                    // Both flags are set only by the TextChanged handlers after load, so each box
                    // must have been edited into a valid time.
                    if (validin != true || validout != true)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.EnterTheTimeCorrectly", "ساعت را درست وارد کنید"), "", MessageBoxButton.OK);
                        return;
                    }
                    // Parsed again here so a box edited without losing focus still counts; this
                    // also overwrites the values that LostFocus stored.
                    tin = TimeSpan.Parse(txtmaskin.Text);
                    texit = TimeSpan.Parse(txtmaskout.Text);
                    // An exit equal to or before the entry is refused, so an hourly mission cannot
                    // run past midnight; 22:00 to 02:00 is rejected.
                    if (tin >= texit)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.EnterTheTimeCorrectly", "ساعت را درست وارد کنید"), "", MessageBoxButton.OK);
                        return;
                    }
                    missionType = 0;
                }
                else
                {
                    if (rdoManyday.IsChecked == true)
                    {
                        // One-day mode skips this check and keeps end at start.
                        if (dtpto.SelectedDateTime == null || dtpto.SelectedDateTime.Value.Date < start)
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.ToDateMustNotBeBeforeFromDate", "تا تاریخ نباید قبل از از تاریخ باشد"), "", MessageBoxButton.OK);
                            return;
                        }
                        end = dtpto.SelectedDateTime.Value.Date;
                    }
                    // Index 1 of cmbtypeleave means a 24-hour mission (type 2); index 0, or no
                    // selection (-1), means a daily shift mission (type 1).
                    missionType = cmbtypeleave.SelectedIndex == 1 ? 2 : 1;
                }
                using (var db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // Loads the stored, non-recycled missions whose date span meets start..end:
                    // stored end not before start and stored start not after end.
                    var stored = db.PayRollMissions.Where(n1 => n1.PERSONALID == personalID && n1.MISSION_EDATE.Value.Date >= start && n1.MISSION_SDATE.Value.Date <= end && (n1.MISSION_Recycle == false || n1.MISSION_Recycle == null)).ToList();
                    // Two hourly missions on one day clash only when their times overlap.
                    bool clash = stored.Any(p => missionType != 0 || p.MISSION_TYPE != 0 || (p.MISSION_TENTRY < texit && p.MISSION_TEXIT > tin));
                    if (clash)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.ThisMissionOverlapsAStoredMission", "این ماموریت با ماموریت ثبت شده تداخل دارد"), "", MessageBoxButton.OK);
                        return;
                    }
                    // Daily shift missions loop from start to end, one row per day; hourly and
                    // 24-hour missions run once, for start. A shift mission from the 3rd to the
                    // 5th adds three rows.
                    for (DateTime day = start; day <= (missionType == 1 ? end : start); day = day.AddDays(1))
                    {
                        AccountingDataContext.PayRollMission mission = new AccountingDataContext.PayRollMission();
                        mission.PERSONALID = personalID;
                        mission.MISSION_TYPE = missionType;
                        mission.MISSION_SDATE = day;
                        // A 24-hour mission spans start to end in one row; the other types begin
                        // and end on their own day.
                        mission.MISSION_EDATE = missionType == 1 ? day : end;
                        // The moments the cyclic cardex, state and slip read, as the leave window stores them:
                        // the typed times, the day's shift (one row a day) or whole days.
                        DateTime dayIn = missionType == 0 ? start + tin : start;
                        // A whole-day span ends one second before the midnight after end, so a
                        // mission ending on the 7th gets 23:59:59 on the 7th.
                        DateTime dayOut = missionType == 0 ? start + texit : end.AddDays(1).AddSeconds(-1);
                        if (missionType == 1)
                        {
                            // Daily shift rows replace both moments with that day's shift, read
                            // through WinLeavSave.DayShift for the looped day.
                            WinLeavSave.DayShift(personalID, day, out dayIn, out dayOut);
                        }
                        mission.MISSION_INDATETIME = dayIn;
                        mission.MISSION_OUTDATETIME = dayOut;
                        // TENTRY and TEXIT are stored only for hourly missions, which matches
                        // MissionDaycalc reading them only for type 0.
                        if (missionType == 0)
                        {
                            mission.MISSION_TENTRY = tin;
                            mission.MISSION_TEXIT = texit;
                        }
                        mission.MISSION_DATESET = DateTime.Now;
                        mission.MISSION_Recycle = false;
                        mission.USID = DataBase.ClassDataBaseGartevel7.USID.ToString();
                        db.PayRollMissions.InsertOnSubmit(mission);
                    }
                    // All new rows go out in one SubmitChanges call; if it throws, the shared
                    // handler runs and the grid is not reloaded.
                    db.SubmitChanges();
                }
                // Reloads so the new rows, and anything else in the picked range, appear.
                MissionDaycalc();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Reloads after the To date changes; To is not checked against From here, only when
        /// saving.
        /// </summary>
        private void dtpto_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                MissionDaycalc();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Shows the To picker and the mission kind list and hides stptime; it does not reload, so
        /// the grid keeps its range until a picker closes.
        /// </summary>
        private void rdoManyday_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                dtpto.Visibility = Visibility.Visible;
                lblTo.Visibility = Visibility.Visible;
                stptime.Visibility = Visibility.Hidden;
                lblfrom.Content = Lang.ChangLanguage("General.AsDate", "از تاریخ");
                
                cmbtypeleave.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// One-day mode pins To to From and reloads, so the grid shows only the From day.
        /// </summary>
        private void rdoOneday_Checked(object sender, RoutedEventArgs e)
        {
            dtpto.Visibility = Visibility.Hidden;
            lblTo.Visibility = Visibility.Hidden;
            stptime.Visibility = Visibility.Hidden;
            lblfrom.Content = Lang.ChangLanguage("General.Date", "تاریخ");
            cmbtypeleave.Visibility = Visibility.Visible;
            dtpto.SelectedDateTime = dtpFrom.SelectedDateTime;
            MissionDaycalc();
        }

        /// <summary>
        /// Attaches the delete menu only when a row is selected; Items.Clear drops the old item and
        /// a new one is built each time, so each item has its Click handler hooked once.
        /// </summary>
        private void dtgLeavesave_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if(dtgLeavesave.SelectedIndex!=-1)
                {
                    m.Items.Clear();
                    MenuItem m_item_delete = new MenuItem();
                    m_item_delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                    m_item_delete.Click += M_item_delete_Click;
                    m.Items.Add(m_item_delete);
                    dtgLeavesave.ContextMenu = m;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Picks the table from the row's Typelm text: leave rows contain the General.Leave text,
        /// cycle rows contain the Fixed.Normal text, and anything else is treated as a mission.
        /// This depends on the labels built in MissionDaycalc sharing those words in the active
        /// language.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    Class.ClassCheckMissionLeave s = dtgLeavesave.SelectedItem as Class.ClassCheckMissionLeave;
                    if (s.Typelm.Contains(Lang.ChangLanguage("General.Leave","مرخصی")))
                    {
                        // Leaves and missions are looked up by ID alone; the cycle lookup below
                        // also requires the row not to be recycled yet.
                        var find = db.PayRollLeaves.Where(w => w.ID == s.RowDeleteID).FirstOrDefault();

                        if (find != null)
                        {
                            // Deletion is a soft delete: the row is flagged as recycled with the
                            // time and user, and MissionDaycalc's queries then skip it.
                            find.LEAVE_Recycle = true;
                            find.LEAVE_RecycleDateSet = DateTime.Now;
                            find.LEAVE_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                            db.SubmitChanges();
                            DataBase.ClassSettings classSettings = new DataBase.ClassSettings();
                            // Each table logs with its own action code, along with the row ID and
                            // dateTimeAll.
                            classSettings.SaveLog(1561, find.ID, null, 0, dateTimeAll);
                            // CLM is still the grid's source, so removing the row and refreshing
                            // updates the view without a new query.
                            CLM.Remove(s);
                            dtgLeavesave.ItemsSource = CLM;
                            dtgLeavesave.Items.Refresh();
                        }
                    }
                    else if (s.Typelm.Contains(Lang.ChangLanguage("Fixed.Normal", "عادی")))
                    {
                        var find = db.PayRollInOutCycles.Where(w => w.INOUTCTCLE_ID == s.RowDeleteID && (w.INOUTCTCLE_Recycle==false || w.INOUTCTCLE_Recycle==null)).FirstOrDefault();

                        if (find != null)
                        {
                            find.INOUTCTCLE_Recycle = true;
                            find.INOUTCTCLE_RecycleDateSet= DateTime.Now;
                            find.INOUTCTCLE_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                            db.SubmitChanges();
                            DataBase.ClassSettings classSettings = new DataBase.ClassSettings();
                            classSettings.SaveLog(1620, find.INOUTCTCLE_ID, null, 0, dateTimeAll);
                            CLM.Remove(s);
                            dtgLeavesave.ItemsSource = CLM;
                            dtgLeavesave.Items.Refresh();
                        }
                    }
                    else
                    {
                        // Any row that is neither a leave nor a cycle lands here.
                        var find = db.PayRollMissions.Where(w => w.ID == s.RowDeleteID).FirstOrDefault();
                        if (find != null)
                        {
                            find.MISSION_Recycle = true;
                            find.MISSION_RecycleDateSet = DateTime.Now;
                            find.MISSION_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                            db.SubmitChanges();
                            DataBase.ClassSettings classSettings = new DataBase.ClassSettings();
                            classSettings.SaveLog(1566, find.ID, null, 0, dateTimeAll);
                            CLM.Remove(s);
                            dtgLeavesave.ItemsSource = CLM;
                            dtgLeavesave.Items.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Colours rows by index, even ones light sky blue and odd ones white; it runs each time a
        /// row loads, so reused rows get recoloured.
        /// </summary>
        private void dtgLeavesave_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                if (e.Row.GetIndex() % 2 == 0)
                {
                    e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightSkyBlue);
                }
                else
                {
                    e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Validity of the entry time box, set only by txtmaskin_TextChanged; btnSave_Click refuses
        /// an hourly save while it is false.
        /// </summary>
        bool validin = false;
        /// <summary>
        /// Ignores changes before the window has loaded, so the initial text does not set the flag;
        /// colours the box green when it is valid and red otherwise.
        /// </summary>
        private void txtmaskout_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.IsLoaded) return;
            validout = txtmaskout.IsTextValid();

            txtmaskout.Foreground = (validout == true) ?
                         System.Windows.Media.Brushes.Green : System.Windows.Media.Brushes.Red;
        }

        /// <summary>
        /// Hourly mode hides the To picker and the kind list, shows stptime, pins To to From and
        /// reloads that day.
        /// </summary>
        private void rdotime_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                dtpto.Visibility = Visibility.Hidden;
                lblTo.Visibility = Visibility.Hidden;
                stptime.Visibility = Visibility.Visible;
                lblfrom.Content = Lang.ChangLanguage("General.Date", "تاریخ");
                cmbtypeleave.Visibility = Visibility.Hidden;
                dtpto.SelectedDateTime = dtpFrom.SelectedDateTime;
                MissionDaycalc();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Validity of the exit time box, set only by txtmaskout_TextChanged.
        /// </summary>
        bool validout=false;
        /// <summary>
        /// Works like the exit box: once the window has loaded, the flag and the colour follow
        /// IsTextValid.
        /// </summary>
        private void txtmaskin_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.IsLoaded) return;

            validin = txtmaskin.IsTextValid();

            txtmaskin.Foreground = (validin == true) ?
                          System.Windows.Media.Brushes.Green : System.Windows.Media.Brushes.Red;
        }
        /// <summary>
        /// Entry and exit times of an hourly mission; set on lost focus and again on save, and read
        /// by the clash test.
        /// </summary>
        TimeSpan tin;
        TimeSpan texit;
        /// <summary>
        /// Parses only valid text, so an invalid box keeps the previous tin.
        /// </summary>
        private void txtmaskin_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (validin == true)
                {
                    tin = TimeSpan.Parse(txtmaskin.Text);
                }
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Works like the entry box, for texit.
        /// </summary>
        private void txtmaskout_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (validout == true)
                {
                    texit = TimeSpan.Parse(txtmaskout.Text);
                }
            }

            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }

}
