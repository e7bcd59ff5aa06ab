/*
 * Shows every listed staff member for one date in an editable grid, fills each row with that day's
 * clock record, leave, mission, weekly shift and day timing, works out lateness and overtime per
 * shift, and writes edited times back to the database. Loading the control runs LoadDataGrid,
 * which builds plain PersonalTableNew rows through one data context and binds them, and LoadingRow
 * then styles each row through ChangeColorRow2. Edits arrive through four handlers: BeginningEdit
 * opens the time picker, CellEditEnding checks the order of times, saves through
 * InsertTimeEntryAndExit and queues a reload, PreviewKeyDown handles Enter, Space, Back and
 * Delete, and a double-click opens the record window. State is shared through datetimeAll, the
 * static fields of ClassDataBaseGartevel7 (search text, last loaded date, counters), EXTIME_1flag
 * between the edit check and the save, flagTwoShift between loading and keyboard navigation, and
 * the owner's flagisnull, which the picker sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Clock.Class;
using Clock.FolderClockDataGrids;
using DataBase;
using DataBase.Class;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Clock.FolderClockRegisterAll
{
    /// <summary>
    /// Interaction logic for ContentRegisterAll.xaml
    /// </summary>
    public partial class ContentRegisterAll : UserControl
    {
        /// <summary>
        /// The one date this screen works on. Every database filter, every new or updated record
        /// and every shift lookup uses it, while the argument of LoadDataGrid only picks the
        /// weekday. Only the first constructor sets it.
        /// </summary>
        DateTime datetimeAll;
        /// <summary>
        /// The owning window. LoadDataGrid writes its leave label and clicks its BTNLoad, every
        /// TimePickerManual receives it, and PreviewKeyDown reads and resets its flagisnull after a
        /// picker closes.
        /// </summary>
        ClockRegisterAll clockregisterall;
        GetTimeDate gtd = new GetTimeDate();
        bool flagdoubleclick = false;
        bool flagisForlag = false;
        DateTime cellvaluetime;
        /// <summary>
        /// Translation lookup used for messages and also for finding columns. The handlers compare
        /// a column's header text with the translated string, so the grid's headers must come from
        /// the same keys and the same language, or no branch matches.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// dataGrid1_CellEditEnding sets this when an exit 1 is not later than entry 1, and
        /// InsertTimeEntryAndExit reads it, storing exit 1 empty and skipping that value's parse
        /// check. It is cleared only at the start of the next edit, so a save from the Back or
        /// Delete keys runs with whatever value the last edit left.
        /// </summary>
        bool EXTIME_1flag = false;
        bool EXTIME_2flag = false;
        int datagriditemscount;
        /// <summary>
        /// Starts true and only LoadDataGrid sets it, to false, when it removes the second-shift
        /// columns. Nothing sets it back to true. After an exit 1 entry, PreviewKeyDown reads it to
        /// decide between staying on the row for entry 2 and moving to the next row's entry 1.
        /// </summary>
        bool flagTwoShift = true;
        /// <summary>
        /// Screen for one date. _clockregisterall must be non-null, because the load writes to its
        /// labels and clicks its BTNLoad. _flagisForlag suppresses the open log entry.
        /// </summary>
        public ContentRegisterAll(DateTime _datetimeAll, ClockRegisterAll _clockregisterall, bool _flagisForlag = false)
        {
            flagisForlag = _flagisForlag;
            InitializeComponent();
            // Owner and date are stored for later use. Nothing reads them until the Loaded handler
            // runs LoadDataGrid.
            clockregisterall = _clockregisterall;
            datetimeAll = _datetimeAll;
        }

        /// <summary>
        /// This overload sets neither datetimeAll nor clockregisterall. Loading with it leaves the
        /// date at DateTime.MinValue and the owner null.
        /// </summary>
        public ContentRegisterAll(DateTime _cellvaluetime, bool _flagisForlag = false)
        {
            flagisForlag = _flagisForlag;
            InitializeComponent();
            cellvaluetime = _cellvaluetime;
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // LoadDataGrid filters by datetimeAll and uses its argument only for the weekday of
            // timings and column bindings. Passing datetimeAll keeps both parts on the same day.
            LoadDataGrid(datetimeAll);
            // The row handler is attached right after the first load. From then on it restyles
            // rows whenever the grid generates row containers, including after each reload that
            // resets ItemsSource.
            dataGrid1.LoadingRow += new EventHandler<DataGridRowEventArgs>(dataGrid1_LoadingRow);
            // Focusing the grid and selecting the first row gives the keyboard and edit handlers a
            // SelectedItem to work with from the start.
            dataGrid1.Focus();
            dataGrid1.SelectedIndex = 0;

            // The screen-open entry is logged only when the screen is not opened with
            // _flagisForlag.
            if (!flagisForlag)
                new ClassSettings().SaveLog((int)FixedTables.FixedTableLog.اعمال_و_ذخيره_حضور_و_غياب_فردي, 0, null, null, datetimeAll, null, null);
        }

        /// <summary>
        /// Handler for row generation. It only forwards to ChangeColorRow2, which reads the item's
        /// record count and its leave and mission fields to set the row's style and IsEnabled.
        /// </summary>
        public void dataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            ChangeColorRow2(e);
        }

        private void ChangeColorRow1(DataGridRowEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 gartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollTool tool = gartevel.PayRollTools.FirstOrDefault();
                    PersonalTableNew pt = new PersonalTableNew();
                    pt = e.Row.Item as PersonalTableNew;
                    if (pt != null)
                    {
                        if (pt.BILL_AAD > 1)
                        {
                            e.Row.FontWeight = FontWeights.Bold;
                            e.Row.Foreground = new SolidColorBrush(Colors.Red);
                            pt.TIMEENTRYANDEXIT_ENTRYTIME_1 = null;
                            pt.TIMEENTRYANDEXIT_EXTIME_1 = null;
                            pt.TIMEENTRYANDEXIT_ENTRYTIME_2 = null;
                            pt.TIMEENTRYANDEXIT_EXTIME_2 = null;
                            pt.ABSENT_VALUETIME_1 = null;
                            pt.OVERTIME_VALUETIME_1 = null;
                            e.Row.ToolTip = Lang.ChangLanguage("Fixed.ToViewDoubleClickEntryAndExit", "برای مشاهده ورود و خروج شخص دابل کلیک کنید");
                        }
                        else
                        {
                            e.Row.FontWeight = FontWeights.Normal;
                            e.Row.Foreground = new SolidColorBrush(Colors.Black);
                            e.Row.ToolTip = null;
                        }
                        if (pt.TIMEENTRYANDEXIT_DATE != null)
                        {
                            e.Row.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(tool.Tools_ColorPersent));
                        }
                        else
                        {
                            e.Row.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(tool.Tools_ColorAbsent));
                        }
                        if (pt.LEAVE_FULLTIME == true)
                        {
                            if (pt.LEAVE_DATESTART.Value.Date <= datetimeAll.Date && pt.LEAVE_DATEEND.Value.Date >= datetimeAll.Date)
                            {
                                e.Row.IsEnabled = false;
                                e.Row.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(tool.Tools_ColorLeave));
                            }
                            else
                            {
                                e.Row.IsEnabled = true;
                                e.Row.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(tool.Tools_ColorPersent));
                            }
                        }
                        else
                        {
                            if (pt.MISSION_SDATE != null)
                            {
                                if (pt.MISSION_EDATE.Value.Date >= datetimeAll.Date && pt.MISSION_SDATE.Value.Date <= datetimeAll.Date
                                    && pt.MISSION_TYPE != 0)
                                {
                                    e.Row.IsEnabled = false;
                                    e.Row.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(tool.Tools_ColorMission));
                                }
                                else
                                {
                                    e.Row.IsEnabled = true;
                                    e.Row.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(tool.Tools_ColorPersent));
                                }
                            }
                            else
                            {
                                e.Row.IsEnabled = true;
                                e.Row.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(tool.Tools_ColorPersent));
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
        /// This sets the row style and enabled state. Rows with more than one record get red bold
        /// text and blanked times. Rows covered on the date by a full-day leave, or by a mission
        /// whose type is not 0, are disabled.
        /// </summary>
        private void ChangeColorRow2(DataGridRowEventArgs e)
        {
            PersonalTableNew pt = new PersonalTableNew();
            pt = e.Row.Item as PersonalTableNew;
            // BILL_AAD holds the number of active clock records for the person and day.
            // LoadDataGrid sets it, and the double-click handler refreshes it after its window
            // closes. With more than one record, the six time and result fields are cleared on the
            // bound item itself, not just hidden. This happens after LoadDataGrid has counted
            // lateness and overtime, so the shared counters still include the cleared values.
            if (pt.BILL_AAD > 1)
            {
                e.Row.FontWeight = FontWeights.Bold;
                e.Row.Foreground = new SolidColorBrush(Colors.Red);
                pt.TIMEENTRYANDEXIT_ENTRYTIME_1 = null;
                pt.TIMEENTRYANDEXIT_EXTIME_1 = null;
                pt.TIMEENTRYANDEXIT_ENTRYTIME_2 = null;
                pt.TIMEENTRYANDEXIT_EXTIME_2 = null;
                pt.ABSENT_VALUETIME_1 = null;
                pt.OVERTIME_VALUETIME_1 = null;
                e.Row.ToolTip = Lang.ChangLanguage("Fixed.ToViewDoubleClickEntryAndExit", "برای مشاهده ورود و خروج شخص دابل کلیک کنید");
            }
            else
            {
                // Both branches set weight, colour and tooltip, so the row's look depends only on
                // the current item even when the same row container is styled again.
                e.Row.FontWeight = FontWeights.Normal;
                e.Row.Foreground = new SolidColorBrush(Colors.Black);
                e.Row.ToolTip = null;
            }
            if (pt != null)
            {
                // A full-day leave decides the row on its own. When LEAVE_FULLTIME is true the
                // mission fields are not looked at, even if a mission also covers the same date.
                if (pt.LEAVE_FULLTIME == true)
                {
                    // Leave and mission ranges are compared on dates only, so both the start and
                    // end days are inclusive.
                    if (pt.LEAVE_DATESTART.Value.Date <= datetimeAll.Date && pt.LEAVE_DATEEND.Value.Date >= datetimeAll.Date && pt.LEAVE_FULLTIME == true)
                    {
                        // A disabled row takes no mouse or keyboard input. This keeps the edit,
                        // key and double-click handlers from acting on a person on leave for the
                        // date.
                        e.Row.IsEnabled = false;
                    }
                    else
                    {
                        e.Row.IsEnabled = true;
                    }
                }
                else
                {
                    // MISSION_SDATE stays null for people with no mission matched for the date.
                    // The null test keeps .Value from being read for them, and their row stays
                    // enabled.
                    if (pt.MISSION_SDATE != null)
                    {
                        // An hourly mission (type 0) leaves the row enabled, so clock times can
                        // still be entered around it. Any other type covering the date disables
                        // it.
                        if (pt.MISSION_EDATE.Value.Date >= datetimeAll.Date && pt.MISSION_SDATE.Value.Date <= datetimeAll.Date && pt.MISSION_TYPE != 0)
                        {
                            e.Row.IsEnabled = false;
                        }
                        else
                        {
                            e.Row.IsEnabled = true;
                        }
                    }
                    else
                    {
                        e.Row.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Editing is refused for rows with more than one record. Otherwise the column is matched
        /// by translated header and a manual time picker opens at the mouse position. Type codes
        /// are 1 = entry 1, 2 = exit 1, 3 = entry 2, 4 = exit 2.
        /// </summary>
        private void dataGrid1_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Setting e.Cancel stops the editor from opening, so CellEditEnding never runs for a
            // multi-record row. Those records are reached through the double-click window instead.
            if ((dataGrid1.SelectedItem as PersonalTableNew).BILL_AAD > 1)
            {
                e.Cancel = true;
            }
            else
            {
                int type = 0;
                // The pointer position is read here and handed to the picker as its placement.
                Point point = Mouse.GetPosition(null);

                // Columns are identified by translated header text, not by the column object. A
                // header change in the XAML or in the translation table stops these branches from
                // matching without any error, and type then stays 0.
                if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHour1", "ساعت ورود1"))
                {
                    type = 1;
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut1", "ساعت خروج1"))
                {
                    // Exit 1 can be edited only after entry 1 exists.
                    if (((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                        type = 2;
                    else
                    {
                        // Refusing exit 1 without entry 1 returns before any picker is created.
                        // e.Cancel is not set, so the grid's own editor still opens for the cell.
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterHourEntry", "لطفا ساعت ورود 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                        return;
                    }
                }

                // This starts a new if chain instead of continuing the one above. A header can
                // match only one of the texts, so at most one branch across the two chains sets
                // type.
                if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHours2", "ساعت ورود2"))
                {
                    // Entry 2 is blocked while entry 1 is set without exit 1. It is allowed when
                    // both shift 1 times are empty.
                    if (((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_EXTIME_1 == null && ((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                    {
                        // Entry 2 is refused while shift 1 is open. Example: entry 1 at 08:00 with
                        // no exit 1 shows this message, while both empty or both set let entry 2
                        // go ahead.
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAtExit1", "لطفا ساعت خروج 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                        return;
                    }
                    // Entry 2 and exit 2 are prefilled with the current time of day before the
                    // picker opens.
                    type = 3;
                    ((PersonalTableNew)dataGrid1.SelectedItem).TIMEENTRYANDEXIT_ENTRYTIME_2 = DateTime.Now.TimeOfDay;
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.ExitHours2", "ساعت خروج2"))
                {
                    // Exit 2 is refused with a message while entry 2 is empty, just as exit 1
                    // depends on entry 1. In that case nothing is prefilled and no picker opens.
                    if (((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_ENTRYTIME_2 != null)
                    {
                        type = 4;
                        ((PersonalTableNew)dataGrid1.SelectedItem).TIMEENTRYANDEXIT_EXTIME_2 = DateTime.Now.TimeOfDay;
                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAHourEntry2", "لطفا ساعت ورود 2 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                        return;
                    }
                }
                // The list holds only the current row. ShowDayOfWeek reads that row's
                // SETSHIFTPRIVATE fields for the weekday of datetimeAll, and LoadDataGrid has
                // already merged those from the weekly shift and the day timing.
                List<PersonalTableNew> lstp = new List<PersonalTableNew>();
                lstp.Add(((PersonalTableNew)dataGrid1.CurrentItem));
                // The picker receives the person's four scheduled times in ShowDayOfWeek order.
                // Type stays 0 for columns not matched above.
                TimePickerManual timepickermanual = new TimePickerManual(clockregisterall, point.X, point.Y, type, ShowDayOfWeek(datetimeAll, lstp.First()));
                // ShowDialog blocks this handler until the picker closes. The picker gets the
                // owner window and reports back through it.
                timepickermanual.ShowDialog();
            }
        }

        /// <summary>
        /// This saves a finished cell edit. EXTIME_1flag and EXTIME_2flag are reset for every edit,
        /// so a rejected exit affects only this save.
        /// </summary>
        private void dataGrid1_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                EXTIME_1flag = false;
                EXTIME_2flag = false;
                // The reload is posted with BeginInvoke, so it runs after this handler returns and
                // after the grid finishes the edit, and the saves below reach the database before
                // the grid is rebuilt from it. It is posted before any check, so even a refused or
                // failed edit ends with a fresh load. ClassDataBaseGartevel7.dateTime holds the
                // date LoadDataGrid last loaded.
                Dispatcher.BeginInvoke(new Action(() => LoadDataGrid(ClassDataBaseGartevel7.dateTime)));
                if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut1", "ساعت خروج1"))
                {
                    if (((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                    {
                        // With entry 1 set and exit 1 empty, this falls through and nothing is
                        // saved for the column.
                        if (((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_EXTIME_1 != null)
                        {
                            // Exit 1 must be strictly later than entry 1. An equal or earlier
                            // value is saved as an empty exit and then cleared from the row.
                            if (((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_EXTIME_1 > ((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_ENTRYTIME_1)
                                InsertTimeEntryAndExit((PersonalTableNew)dataGrid1.CurrentItem);
                            else
                            {
                                // Example: entry 08:00 with exit 08:00 fails the strict test. The
                                // flag is set, and the record is written with entry 08:00 and an
                                // empty exit 1. The flag also keeps the parse check from running
                                // on the rejected value.
                                EXTIME_1flag = true;
                                // The flag must be set before this call, because
                                // InsertTimeEntryAndExit reads it while it builds or updates the
                                // record.
                                InsertTimeEntryAndExit((PersonalTableNew)dataGrid1.CurrentItem);
                                ((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_EXTIME_1 = null;
                                // Returning here leaves EXTIME_1flag set until the next edit
                                // begins and resets it.
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Exit 1 typed without entry 1 is refused. The message shows, the exit is
                        // cleared on the row in memory and nothing is written, and the queued
                        // reload then shows the stored state.
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterHourEntry", "لطفا ساعت ورود 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                        ((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_EXTIME_1 = null;
                        return;
                    }
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHours2", "ساعت ورود2"))
                {
                    // Entry 2 is saved only when entry 1 exists. Otherwise the edit is silently
                    // not stored.
                    if (((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                    {
                        InsertTimeEntryAndExit((PersonalTableNew)dataGrid1.CurrentItem);
                    }
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("Fixed.ExitHours2", "ساعت خروج2"))
                {
                    if (((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_ENTRYTIME_2 != null)
                    {
                        // When entry 2 exists the whole row is saved, so exit 2 is written
                        // together with the other three times currently on the row.
                        InsertTimeEntryAndExit((PersonalTableNew)dataGrid1.SelectedItem);
                    }
                    else
                    {
                        // Exit 2 without entry 2 is refused with a message and not saved. The
                        // typed value is not cleared here, and it stays on the row until the
                        // queued reload replaces it.
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAHourEntry2", "لطفا ساعت ورود 2 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a failed cast or a database error, go to the shared
                // exception reporter. The reload was posted first, so it still runs.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the grid for datetimeAll in stages. It selects the staff, then adds the day's
        /// clock records, leaves, missions, weekly shifts and per-day timings, then lateness and
        /// overtime, then the counters, the column layout and the bindings. dateTimeSelection only
        /// picks the weekday for timing overrides and column bindings, while every date filter uses
        /// datetimeAll. Besides the grid, it writes the owner's leave label and the shared static
        /// fields.
        /// </summary>
        public void LoadDataGrid(DateTime dateTimeSelection)
        {
            // One context serves the whole build and is disposed at the end. The rows are plain
            // PersonalTableNew copies, so later grid edits reach the database only through
            // InsertTimeEntryAndExit.
            using (Gartevel_dbGartevel7 gartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                ChangeTime changeTime = new ChangeTime();
                List<PayRollPersonal> pp = new List<PayRollPersonal>();
                // This builds a Dynamic LINQ filter from the search boxes that are filled in. The
                // placeholders keep fixed positions (@0 number, @1 family, @2 name), so all three
                // arguments are always passed even when a clause is left out.
                string aa = ClassDataBaseGartevel7.AutoPersonal == String.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string bb = ClassDataBaseGartevel7.AutoFamily == String.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string _and = aa != String.Empty && bb != String.Empty ? " && " : "";
                string cc = ClassDataBaseGartevel7.AutoName == String.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                // Example: only number and name filled gives "PERSONAL_NPERSSONAL.Contains(@0) &&
                // PERSONAL_NAME.Contains(@2)". The " && " is added only between non-empty parts.
                string _and2 = (aa + _and + bb) != String.Empty && cc != String.Empty ? " && " : "";
                // A search box holding null is not equal to String.Empty, so its clause is kept,
                // and the ?? below then passes an empty string, which every Contains matches.
                // Example: with only the family box filled, the query is just
                // PERSONAL_FAMILY.Contains(@1), and @0 and @2 are passed but unused.
                string query = aa + _and + bb + _and2 + cc;
                if (query != string.Empty)
                {
                    // Only staff with PERSONAL_STATE false are listed, and anyone with a legal
                    // status row where LEGALSTATUSPRIVATE_Negahbani is true is excluded. This
                    // applies with or without the search filter.
                    pp = gartevel.PayRollPersonals.Where(query, ClassDataBaseGartevel7.AutoPersonal ?? "", ClassDataBaseGartevel7.AutoFamily ?? "", ClassDataBaseGartevel7.AutoName ?? "").Where(w => w.PERSONAL_STATE == false && !(w.PayRollLegalStatusPrivates.Where(p => p.PERSONALID == w.PERSONALID && p.LEGALSTATUSPRIVATE_Negahbani == true).FirstOrDefault() != null)).ToList();
                }
                else
                {
                    // ToList ends the database query here. Every later match of people against
                    // clock records, leaves, missions and shifts is done in memory on this list.
                    pp = gartevel.PayRollPersonals.Where(w => w.PERSONAL_STATE == false && !(w.PayRollLegalStatusPrivates.Where(p => p.PERSONALID == w.PERSONALID && p.LEGALSTATUSPRIVATE_Negahbani == true).FirstOrDefault() != null)).ToList();
                }
                // source.Source becomes the grid's ItemsSource at the end. Each entry starts with
                // only the person's ID, number, name and family, and the stages below fill in the
                // rest.
                PersonalTableSource source = new PersonalTableSource();
                source.Source = new List<PersonalTableNew>();
                // Holidays are matched on the date part of datetimeAll. Only the count of public
                // holiday rows is used, while the private holiday rows also supply the people to
                // list.
                List<PayRollVacationsPublic> vp = gartevel.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == datetimeAll.Date).ToList();
                List<PayRollVacationsPrivate> vpr = gartevel.PayRollVacationsPrivates.Where(w => w.VACTIONSPRIVATE_HOLIDAY.Value.Date == datetimeAll.Date).ToList();
                // When the date is exactly one public holiday and at least one private holiday row
                // exists, only the people named in those private rows are listed. In every other
                // case all matched staff are listed with BILL_STATE 0.
                if (vpr.Count != 0 && vp.Count == 1)
                {
                    // The private holiday rows drive the outer loop, so rows appear in the order
                    // of those holiday rows, and a person named in two of them is listed twice.
                    // BILL_STATE is not set in this branch.
                    for (int i = 0; i < vpr.Count; i++)
                    {
                        foreach (var item in pp)
                        {
                            if (item.PERSONALID == vpr[i].PERSONALID)
                            {
                                source.Source.Add(new PersonalTableNew()
                                 {
                                     PERSONALID = item.PERSONALID,
                                     PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                     PERSONAL_NAME = item.PERSONAL_NAME,
                                     PERSONAL_FAMILY = item.PERSONAL_FAMILY
                                 });
                            }
                        }
                    }
                }
                else
                {
                    // This branch keeps the order of the staff query, with one row per person.
                    foreach (var item in pp)
                    {
                        source.Source.Add(new PersonalTableNew()
                        {
                            PERSONALID = item.PERSONALID,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                            BILL_STATE = 0
                        });
                    }
                }

                // This compares the full DateTime with datetimeAll, not just .Date as the other
                // queries here do. Records are found only when the stored date matches datetimeAll
                // including its time part.
                List<PayRollTimeEntryAndExit> tae = gartevel.PayRollTimeEntryAndExits.Where(t => t.TIMEENTRYANDEXIT_DATE == datetimeAll && (t.TIMEENTRYANDEXIT_Recycle == false || t.TIMEENTRYANDEXIT_Recycle == null)).ToList();
                // Each record is copied into the first row with the same PERSONALID. If a person
                // has several records, the later ones overwrite the earlier, so the row shows the
                // last one.
                for (int i = 0; i < tae.Count(); i++)
                {
                    for (int j = 0; j < source.Source.Count(); j++)
                    {
                        if (tae[i].PERSONALID == source.Source[j].PERSONALID)
                        {
                            source.Source[j].TIMEENTRYANDEXIT_ENTRYTIME_1 = tae[i].TIMEENTRYANDEXIT_ENTRYTIME_1;
                            source.Source[j].TIMEENTRYANDEXIT_EXTIME_1 = tae[i].TIMEENTRYANDEXIT_EXTIME_1;
                            source.Source[j].TIMEENTRYANDEXIT_ENTRYTIME_2 = tae[i].TIMEENTRYANDEXIT_ENTRYTIME_2;
                            source.Source[j].TIMEENTRYANDEXIT_EXTIME_2 = tae[i].TIMEENTRYANDEXIT_EXTIME_2;
                            // TIMEENTRYANDEXIT_DATE is set only for people who have a record for
                            // the date, so it stays null for everyone else.
                            source.Source[j].TIMEENTRYANDEXIT_DATE = tae[i].TIMEENTRYANDEXIT_DATE;
                            break;
                        }
                    }
                }
                // c is local and starts at zero on each load, so the label shows only this date's
                // leave matches.
                int c = 0;
                // A leave covers the date when start ≤ date ≤ end, compared on dates only.
                // Recycled leaves are skipped.
                List<PayRollLeave> ll = gartevel.PayRollLeaves.Where(l => (l.LEAVE_Recycle == false || l.LEAVE_Recycle == null) && l.LEAVE_DATESTART.Value.Date <= datetimeAll.Date && l.LEAVE_DATEEND.Value.Date >= datetimeAll.Date).ToList();
                // Leaves are matched to people the same way as clock records. The first row with
                // the ID takes the leave, and a second leave for the same person overwrites the
                // fields and text of the first.
                for (int i = 0; i < ll.Count(); i++)
                {
                    for (int j = 0; j < source.Source.Count(); j++)
                    {
                        if (ll[i].PERSONALID == source.Source[j].PERSONALID)
                        {
                            source.Source[j].LEAVE_DATESTART = ll[i].LEAVE_DATESTART;
                            source.Source[j].LEAVE_DATEEND = ll[i].LEAVE_DATEEND;
                            source.Source[j].LEAVE_ETIME = ll[i].LEAVE_ETIME;
                            source.Source[j].LEAVE_STIME = ll[i].LEAVE_STIME;
                            source.Source[j].LEAVE_FULLTIME = ll[i].LEAVE_FULLTIME;
                            // Full-day leave sets BILL_STATE to 1. That stops the double-click
                            // detail window, and the description shows the converted begin and end
                            // dates.
                            if (ll[i].LEAVE_FULLTIME == true)
                            {
                                source.Source[j].BILL_STATE = 1;
                                // In a .NET format string, '/' stands for the current culture's
                                // date separator. The text passed to ShowTime therefore follows
                                // the machine's culture settings.
                                string BeginDate = ll[i].LEAVE_DATESTART.Value.Date.ToString("yyyy/MM/dd");
                                BeginDate = changeTime.ShowTime(BeginDate);
                                string EndDate = ll[i].LEAVE_DATEEND.Value.Date.ToString("yyyy/MM/dd");
                                EndDate = changeTime.ShowTime(EndDate);
                                string Description = " " + Lang.ChangLanguage("Fixed.LeaveOn", "مرخصی از تاریخ") + " " + BeginDate + " "
                                    + Lang.ChangLanguage("General.To", "تا") + " " + EndDate;
                                // PERSON_ADDRESS carries the row's leave or mission description. A
                                // later match for the same person replaces it.
                                source.Source[j].PERSON_ADDRESS = Description;
                                // c counts matched leave rows, full-day and hourly alike, not
                                // distinct people. It is shown on the owner's LabelPersonalLeave.
                                c++;
                            }
                            else
                            {
                                // Hourly leave reads both times with .Value, so an hourly leave
                                // row needs LEAVE_STIME and LEAVE_ETIME set. A null here throws
                                // out of LoadDataGrid, which has no catch of its own. The hh\:mm
                                // format drops seconds, so 09:05:30 shows as 09:05.
                                string StartTime = ll[i].LEAVE_STIME.Value.ToString(@"hh\:mm");
                                string EndTime = ll[i].LEAVE_ETIME.Value.ToString(@"hh\:mm");
                                string Description = " " + Lang.ChangLanguage("Fixed.LeaveAClock", "مرخصی از ساعت") + StartTime + " "
                                    + Lang.ChangLanguage("General.To", "تا") + " " + EndTime;
                                source.Source[j].PERSON_ADDRESS = Description;
                                c++;
                            }
                            break;
                        }
                    }
                }
                // The label is set before missions are read, so missions never count toward it.
                // The write needs clockregisterall, which only the first constructor supplies.
                clockregisterall.LabelPersonalLeave.Content = c;
                // Missions are filtered like leaves: not recycled, and covering datetimeAll by
                // date part.
                List<PayRollMission> mm = gartevel.PayRollMissions.Where(m => (m.MISSION_Recycle == false || m.MISSION_Recycle == null) && m.MISSION_EDATE.Value.Date >= datetimeAll.Date && m.MISSION_SDATE.Value.Date <= datetimeAll.Date).ToList();
                for (int i = 0; i < mm.Count(); i++)
                {
                    for (int j = 0; j < source.Source.Count(); j++)
                    {
                        // Matching follows the leave loop. The first row with the ID takes the
                        // mission, and a later mission for the same person overwrites the earlier
                        // one.
                        if (mm[i].PERSONALID == source.Source[j].PERSONALID)
                        {
                            source.Source[j].MISSION_SDATE = mm[i].MISSION_SDATE;
                            source.Source[j].MISSION_EDATE = mm[i].MISSION_EDATE;
                            source.Source[j].MISSION_TENTRY = mm[i].MISSION_TENTRY;
                            source.Source[j].MISSION_TEXIT = mm[i].MISSION_TEXIT;
                            source.Source[j].MISSION_TYPE = mm[i].MISSION_TYPE;
                            // MISSION_TYPE 0 is shown as an hourly mission by its times. Any other
                            // type is shown by dates and sets BILL_STATE to 1, and the row is
                            // disabled in ChangeColorRow2.
                            if (mm[i].MISSION_TYPE == 0)
                            {
                                // An hourly mission reads MISSION_TENTRY and MISSION_TEXIT with
                                // .Value, so both must be set whenever MISSION_TYPE is 0.
                                string StartTime = mm[i].MISSION_TENTRY.Value.ToString(@"hh\:mm");
                                string EndTime = mm[i].MISSION_TEXIT.Value.ToString(@"hh\:mm");
                                string Description = " " + Lang.ChangLanguage("Fixed.TheMissionTheHour", "ماموریت از ساعت") + StartTime + " "
                                    + Lang.ChangLanguage("General.To", "تا") + " " + EndTime;
                                // A mission matched after a leave overwrites the leave text in
                                // PERSON_ADDRESS, because the mission loop runs later.
                                source.Source[j].PERSON_ADDRESS = Description;
                            }
                            else
                            {
                                // BILL_STATE 1 blocks the double-click window for this row, as
                                // with full-day leave. The row is also disabled when it is styled.
                                source.Source[j].BILL_STATE = 1;
                                string BeginDate = mm[i].MISSION_SDATE.Value.Date.ToString("yyyy/MM/dd");
                                BeginDate = changeTime.ShowTime(BeginDate);
                                string EndDate = mm[i].MISSION_EDATE.Value.Date.ToString("yyyy/MM/dd");
                                EndDate = changeTime.ShowTime(EndDate);
                                string Description = " " + Lang.ChangLanguage("Fixed.TheMissionOfHistory", "ماموریت از تاریخ") + BeginDate + " "
                                    + Lang.ChangLanguage("General.To", "تا") + " " + EndDate;
                                source.Source[j].PERSON_ADDRESS = Description;
                            }
                            break;
                        }
                    }
                }
                // All private shift rows are read, not only those of listed people. The inner
                // break stops at the first listed row with the ID, and a later shift row for the
                // same person overwrites the earlier one.
                List<PayRollSetShiftPrivate> spp = gartevel.PayRollSetShiftPrivates.ToList();
                for (int i = 0; i < spp.Count; i++)
                {
                    for (int j = 0; j < source.Source.Count; j++)
                    {
                        if (spp[i].PERSONALID == source.Source[j].PERSONALID)
                        {
                            // Each weekday has four fields: entry and exit for shift 1 and for
                            // shift 2. ShowDayOfWeek later reads them in the order entry 1, entry
                            // 2, exit 1, exit 2.
                            source.Source[j].SETSHIFTPRIVATE_INSAT1 = spp[i].SETSHIFTPRIVATE_INSAT1;
                            source.Source[j].SETSHIFTPRIVATE_INSAT2 = spp[i].SETSHIFTPRIVATE_INSAT2;
                            source.Source[j].SETSHIFTPRIVATE_OUTSAT1 = spp[i].SETSHIFTPRIVATE_OUTSAT1;
                            source.Source[j].SETSHIFTPRIVATE_OUTSAT2 = spp[i].SETSHIFTPRIVATE_OUTSAT2;
                            source.Source[j].SETSHIFTPRIVATE_INSUN1 = spp[i].SETSHIFTPRIVATE_INSUN1;
                            source.Source[j].SETSHIFTPRIVATE_INSUN2 = spp[i].SETSHIFTPRIVATE_INSUN2;
                            source.Source[j].SETSHIFTPRIVATE_OUTSUN1 = spp[i].SETSHIFTPRIVATE_OUTSUN1;
                            source.Source[j].SETSHIFTPRIVATE_OUTSUN2 = spp[i].SETSHIFTPRIVATE_OUTSUN2;
                            source.Source[j].SETSHIFTPRIVATE_INMON1 = spp[i].SETSHIFTPRIVATE_INMON1;
                            source.Source[j].SETSHIFTPRIVATE_INMON2 = spp[i].SETSHIFTPRIVATE_INMON2;
                            source.Source[j].SETSHIFTPRIVATE_OUTMON1 = spp[i].SETSHIFTPRIVATE_OUTMON1;
                            source.Source[j].SETSHIFTPRIVATE_OUTMON2 = spp[i].SETSHIFTPRIVATE_OUTMON2;
                            source.Source[j].SETSHIFTPRIVATE_INTUE1 = spp[i].SETSHIFTPRIVATE_INTUE1;
                            source.Source[j].SETSHIFTPRIVATE_INTUE2 = spp[i].SETSHIFTPRIVATE_INTUE2;
                            source.Source[j].SETSHIFTPRIVATE_OUTTUE1 = spp[i].SETSHIFTPRIVATE_OUTTUE1;
                            source.Source[j].SETSHIFTPRIVATE_OUTTUE2 = spp[i].SETSHIFTPRIVATE_OUTTUE2;
                            source.Source[j].SETSHIFTPRIVATE_INTHUR1 = spp[i].SETSHIFTPRIVATE_INTHUR1;
                            source.Source[j].SETSHIFTPRIVATE_INTHUR2 = spp[i].SETSHIFTPRIVATE_INTHUR2;
                            source.Source[j].SETSHIFTPRIVATE_OUTTHUR1 = spp[i].SETSHIFTPRIVATE_OUTTHUR1;
                            source.Source[j].SETSHIFTPRIVATE_OUTTHUR2 = spp[i].SETSHIFTPRIVATE_OUTTHUR2;
                            source.Source[j].SETSHIFTPRIVATE_INWEN1 = spp[i].SETSHIFTPRIVATE_INWEN1;
                            source.Source[j].SETSHIFTPRIVATE_INWEN2 = spp[i].SETSHIFTPRIVATE_INWEN2;
                            source.Source[j].SETSHIFTPRIVATE_OUTWEN1 = spp[i].SETSHIFTPRIVATE_OUTWEN1;
                            source.Source[j].SETSHIFTPRIVATE_OUTWEN2 = spp[i].SETSHIFTPRIVATE_OUTWEN2;
                            source.Source[j].SETSHIFTPRIVATE_INFRI1 = spp[i].SETSHIFTPRIVATE_INFRI1;
                            source.Source[j].SETSHIFTPRIVATE_INFRI2 = spp[i].SETSHIFTPRIVATE_INFRI2;
                            source.Source[j].SETSHIFTPRIVATE_OUTFRI1 = spp[i].SETSHIFTPRIVATE_OUTFRI1;
                            source.Source[j].SETSHIFTPRIVATE_OUTFRI2 = spp[i].SETSHIFTPRIVATE_OUTFRI2;
                            break;
                        }
                    }
                }
                // spb[0] is read for every row, so at least one public shift row must exist
                // whenever there are staff to show. Only the first row is ever used.
                List<PayRollSetShiftPublic> spb = gartevel.PayRollSetShiftPublics.ToList();
                // Every row gets the same public shift values. They are copied into the
                // SETSHIFTPUBLIC fields, which the fallback below reads.
                for (int j = 0; j < source.Source.Count; j++)
                {
                    source.Source[j].SETSHIFTPUBLIC_INSAT1 = spb[0].SETSHIFTPUBLIC_INSAT1;
                    source.Source[j].SETSHIFTPUBLIC_INSAT2 = spb[0].SETSHIFTPUBLIC_INSAT2;
                    source.Source[j].SETSHIFTPUBLIC_OUTSAT1 = spb[0].SETSHIFTPUBLIC_OUTSAT1;
                    source.Source[j].SETSHIFTPUBLIC_OUTSAT2 = spb[0].SETSHIFTPUBLIC_OUTSAT2;
                    source.Source[j].SETSHIFTPUBLIC_INSUN1 = spb[0].SETSHIFTPUBLIC_INSUN1;
                    source.Source[j].SETSHIFTPUBLIC_INSUN2 = spb[0].SETSHIFTPUBLIC_INSUN2;
                    source.Source[j].SETSHIFTPUBLIC_OUTSUN1 = spb[0].SETSHIFTPUBLIC_OUTSUN1;
                    source.Source[j].SETSHIFTPUBLIC_OUTSUN2 = spb[0].SETSHIFTPUBLIC_OUTSUN2;
                    source.Source[j].SETSHIFTPUBLIC_INMON1 = spb[0].SETSHIFTPUBLIC_INMON1;
                    source.Source[j].SETSHIFTPUBLIC_INMON2 = spb[0].SETSHIFTPUBLIC_INMON2;
                    source.Source[j].SETSHIFTPUBLIC_OUTMON1 = spb[0].SETSHIFTPUBLIC_OUTMON1;
                    source.Source[j].SETSHIFTPUBLIC_OUTMON2 = spb[0].SETSHIFTPUBLIC_OUTMON2;
                    source.Source[j].SETSHIFTPUBLIC_INTUE1 = spb[0].SETSHIFTPUBLIC_INTUE1;
                    source.Source[j].SETSHIFTPUBLIC_INTUE2 = spb[0].SETSHIFTPUBLIC_INTUE2;
                    source.Source[j].SETSHIFTPUBLIC_OUTTUE1 = spb[0].SETSHIFTPUBLIC_OUTTUE1;
                    source.Source[j].SETSHIFTPUBLIC_OUTTUE2 = spb[0].SETSHIFTPUBLIC_OUTTUE2;
                    source.Source[j].SETSHIFTPUBLIC_INTHUR1 = spb[0].SETSHIFTPUBLIC_INTHUR1;
                    source.Source[j].SETSHIFTPUBLIC_INTHUR2 = spb[0].SETSHIFTPUBLIC_INTHUR2;
                    source.Source[j].SETSHIFTPUBLIC_OUTTHUR1 = spb[0].SETSHIFTPUBLIC_OUTTHUR1;
                    source.Source[j].SETSHIFTPUBLIC_OUTTHUR2 = spb[0].SETSHIFTPUBLIC_OUTTHUR2;
                    source.Source[j].SETSHIFTPUBLIC_INWEN1 = spb[0].SETSHIFTPUBLIC_INWEN1;
                    source.Source[j].SETSHIFTPUBLIC_INWEN2 = spb[0].SETSHIFTPUBLIC_INWEN2;
                    source.Source[j].SETSHIFTPUBLIC_OUTWEN1 = spb[0].SETSHIFTPUBLIC_OUTWEN1;
                    source.Source[j].SETSHIFTPUBLIC_OUTWEN2 = spb[0].SETSHIFTPUBLIC_OUTWEN2;
                    source.Source[j].SETSHIFTPUBLIC_INFRI1 = spb[0].SETSHIFTPUBLIC_INFRI1;
                    source.Source[j].SETSHIFTPUBLIC_INFRI2 = spb[0].SETSHIFTPUBLIC_INFRI2;
                    source.Source[j].SETSHIFTPUBLIC_OUTFRI1 = spb[0].SETSHIFTPUBLIC_OUTFRI1;
                    source.Source[j].SETSHIFTPUBLIC_OUTFRI2 = spb[0].SETSHIFTPUBLIC_OUTFRI2;
                }
                // which records whether the person has any private shift row. It is reset for each
                // person before the search.
                bool which = false;
                for (int i = 0; i < source.Source.Count; i++)
                {

                    // BILL_AAD is the number of non-recycled entry/exit records for this person
                    // among those loaded for the date. A value above 1 makes the row read-only,
                    // blanks its times in the row style, and routes viewing to the double-click
                    // window.
                    source.Source[i].BILL_AAD = tae.Where(w => w.PERSONALID == source.Source[i].PERSONALID).ToList().Count;
                    which = false;
                    // The search does not stop at the first match, and one match is enough to mark
                    // the person.
                    for (int j = 0; j < spp.Count; j++)
                    {
                        if (spp[j].PERSONALID == source.Source[i].PERSONALID)
                        {
                            which = true;
                        }
                    }
                    // The public shift fills in only for people with no private shift row at all.
                    // A person with a private row keeps any nulls in it.
                    if (which == false)
                    {
                        // Example: with no private row and a public Saturday entry 1 of 08:00,
                        // SETSHIFTPRIVATE_INSAT1 becomes 08:00. From here on, the private fields
                        // are the only source for ShowDayOfWeek and for the rebound columns.
                        if (source.Source[i].SETSHIFTPRIVATE_INSAT1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INSAT1 != null)
                                source.Source[i].SETSHIFTPRIVATE_INSAT1 = source.Source[i].SETSHIFTPUBLIC_INSAT1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INSAT2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INSAT2 != null)
                                source.Source[i].SETSHIFTPRIVATE_INSAT2 = source.Source[i].SETSHIFTPUBLIC_INSAT2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTSAT1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTSAT1 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTSAT1 = source.Source[i].SETSHIFTPUBLIC_OUTSAT1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTSAT2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTSAT2 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTSAT2 = source.Source[i].SETSHIFTPUBLIC_OUTSAT2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INSUN1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INSUN1 != null)
                                source.Source[i].SETSHIFTPRIVATE_INSUN1 = source.Source[i].SETSHIFTPUBLIC_INSUN1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INSUN2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INSUN2 != null)
                                source.Source[i].SETSHIFTPRIVATE_INSUN2 = source.Source[i].SETSHIFTPUBLIC_INSUN2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTSUN1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTSUN1 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTSUN1 = source.Source[i].SETSHIFTPUBLIC_OUTSUN1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTSUN2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTSUN2 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTSUN2 = source.Source[i].SETSHIFTPUBLIC_OUTSUN2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INMON1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INMON1 != null)
                                source.Source[i].SETSHIFTPRIVATE_INMON1 = source.Source[i].SETSHIFTPUBLIC_INMON1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INMON2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INMON2 != null)
                                source.Source[i].SETSHIFTPRIVATE_INMON2 = source.Source[i].SETSHIFTPUBLIC_INMON2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTMON1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTMON1 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTMON1 = source.Source[i].SETSHIFTPUBLIC_OUTMON1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTMON2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTMON2 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTMON2 = source.Source[i].SETSHIFTPUBLIC_OUTMON2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INTUE1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INTUE1 != null)
                                source.Source[i].SETSHIFTPRIVATE_INTUE1 = source.Source[i].SETSHIFTPUBLIC_INTUE1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INTUE2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INTUE2 != null)
                                source.Source[i].SETSHIFTPRIVATE_INTUE2 = source.Source[i].SETSHIFTPUBLIC_INTUE2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTTUE1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTTUE1 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTTUE1 = source.Source[i].SETSHIFTPUBLIC_OUTTUE1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTTUE2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTTUE2 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTTUE2 = source.Source[i].SETSHIFTPUBLIC_OUTTUE2.Value;
                        // The weekday abbreviations SAT, SUN, MON, TUE, WEN, THUR and FRI must
                        // match across these copies, ShowDayOfWeek and the column bindings,
                        // because each place names the fields on its own.
                        if (source.Source[i].SETSHIFTPRIVATE_INWEN1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INWEN1 != null)
                                source.Source[i].SETSHIFTPRIVATE_INWEN1 = source.Source[i].SETSHIFTPUBLIC_INWEN1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INWEN2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INWEN2 != null)
                                source.Source[i].SETSHIFTPRIVATE_INWEN2 = source.Source[i].SETSHIFTPUBLIC_INWEN2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTWEN1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTWEN1 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTWEN1 = source.Source[i].SETSHIFTPUBLIC_OUTWEN1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTWEN2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTWEN2 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTWEN2 = source.Source[i].SETSHIFTPUBLIC_OUTWEN2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INTHUR1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INTHUR1 != null)
                                source.Source[i].SETSHIFTPRIVATE_INTHUR1 = source.Source[i].SETSHIFTPUBLIC_INTHUR1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INTHUR2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INTHUR2 != null)
                                source.Source[i].SETSHIFTPRIVATE_INTHUR2 = source.Source[i].SETSHIFTPUBLIC_INTHUR2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTTHUR1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTTHUR1 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTTHUR1 = source.Source[i].SETSHIFTPUBLIC_OUTTHUR1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTTHUR2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTTHUR2 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTTHUR2 = source.Source[i].SETSHIFTPUBLIC_OUTTHUR2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INFRI1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INFRI1 != null)
                                source.Source[i].SETSHIFTPRIVATE_INFRI1 = source.Source[i].SETSHIFTPUBLIC_INFRI1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_INFRI2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_INFRI2 != null)
                                source.Source[i].SETSHIFTPRIVATE_INFRI2 = source.Source[i].SETSHIFTPUBLIC_INFRI2.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTFRI1 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTFRI1 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTFRI1 = source.Source[i].SETSHIFTPUBLIC_OUTFRI1.Value;
                        if (source.Source[i].SETSHIFTPRIVATE_OUTFRI2 == null)
                            if (source.Source[i].SETSHIFTPUBLIC_OUTFRI2 != null)
                                source.Source[i].SETSHIFTPRIVATE_OUTFRI2 = source.Source[i].SETSHIFTPUBLIC_OUTFRI2.Value;
                    }
                }
                // The timing rows are matched on this screen's date, datetimeAll.
                List<PayRollTimingPrivate> tpp = gartevel.PayRollTimingPrivates.Where(w => w.TIMINGPRIVATE_DATE.Value.Date == datetimeAll.Date).ToList();
                // Each private timing for the date is copied onto its person without a break. With
                // two timing rows for one person, the later one wins.
                for (int i = 0; i < source.Source.Count; i++)
                {
                    foreach (var j in tpp)
                    {
                        if (source.Source[i].PERSONALID == j.PERSONALID)
                        {
                            source.Source[i].TIMINGPRIVATE_DATE = j.TIMINGPRIVATE_DATE;
                            source.Source[i].TIMINGPRIVATE_DESCRIPTION = j.TIMINGPRIVATE_DESCRIPTION;
                            source.Source[i].TIMINGPRIVATE_ENTER1 = j.TIMINGPRIVATE_ENTER1;
                            source.Source[i].TIMINGPRIVATE_EXIT1 = j.TIMINGPRIVATE_EXIT1;
                            source.Source[i].TIMINGPRIVATE_ENTER2 = j.TIMINGPRIVATE_ENTER2;
                            source.Source[i].TIMINGPRIVATE_EXIT2 = j.TIMINGPRIVATE_EXIT2;
                        }
                    }
                }
                // Public timings are matched on the date part of datetimeAll. Only the first row
                // found is used, and it applies to every person.
                List<PayRollTimingPublic> tpb = gartevel.PayRollTimingPublics.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == datetimeAll.Date).ToList();
                if (tpb.Count != 0)
                {
                    for (int i = 0; i < source.Source.Count; i++)
                    {
                        source.Source[i].TIMINGPUBLIC_DATE = tpb.First().TIMINGPUBLIC_DATE;
                        source.Source[i].TIMINGPUBLIC_DESCRIPTION = tpb.First().TIMINGPUBLIC_DESCRIPTION;
                        source.Source[i].TIMINGPUBLIC_ENTER1 = tpb.First().TIMINGPUBLIC_ENTER1;
                        source.Source[i].TIMINGPUBLIC_EXIT1 = tpb.First().TIMINGPUBLIC_EXIT1;
                        source.Source[i].TIMINGPUBLIC_ENTER2 = tpb.First().TIMINGPUBLIC_ENTER2;
                        source.Source[i].TIMINGPUBLIC_EXIT2 = tpb.First().TIMINGPUBLIC_EXIT2;
                    }
                }
                // Day-specific timing replaces the weekly shift for the selected weekday. A
                // private timing for the person wins. The public timing applies only when no
                // private timing matched.
                which = false;
                bool flag = false;
                // Example: on a Monday with a private timing of enter 09:00, exit 13:00 and an
                // empty second shift, the Monday private fields become 09:00, 13:00, null and
                // null. Timing values are copied even when null, so an empty second shift in a
                // timing removes shift 2 for that day.
                for (int i = 0; i < source.Source.Count; i++)
                {
                    flag = false;
                    foreach (var j in tpp)
                    {
                        if (source.Source[i].PERSONALID == j.PERSONALID)
                        {
                            // Only the weekday of dateTimeSelection decides which four fields
                            // change. The timing itself was matched on datetimeAll, so both must
                            // name the same day.
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Saturday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INSAT1 = j.TIMINGPRIVATE_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTSAT1 = j.TIMINGPRIVATE_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INSAT2 = j.TIMINGPRIVATE_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTSAT2 = j.TIMINGPRIVATE_EXIT2;
                                flag = true;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Sunday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INSUN1 = j.TIMINGPRIVATE_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTSUN1 = j.TIMINGPRIVATE_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INSUN2 = j.TIMINGPRIVATE_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTSUN2 = j.TIMINGPRIVATE_EXIT2;
                                flag = true;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Monday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INMON1 = j.TIMINGPRIVATE_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTMON1 = j.TIMINGPRIVATE_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INMON2 = j.TIMINGPRIVATE_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTMON2 = j.TIMINGPRIVATE_EXIT2;
                                flag = true;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Tuesday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INTUE1 = j.TIMINGPRIVATE_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTTUE1 = j.TIMINGPRIVATE_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INTUE2 = j.TIMINGPRIVATE_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTTUE2 = j.TIMINGPRIVATE_EXIT2;
                                flag = true;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Wednesday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INWEN1 = j.TIMINGPRIVATE_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTWEN1 = j.TIMINGPRIVATE_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INWEN2 = j.TIMINGPRIVATE_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTWEN2 = j.TIMINGPRIVATE_EXIT2;
                                flag = true;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Thursday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INTHUR1 = j.TIMINGPRIVATE_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTTHUR1 = j.TIMINGPRIVATE_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INTHUR2 = j.TIMINGPRIVATE_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTTHUR2 = j.TIMINGPRIVATE_EXIT2;
                                flag = true;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Friday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INFRI1 = j.TIMINGPRIVATE_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTFRI1 = j.TIMINGPRIVATE_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INFRI2 = j.TIMINGPRIVATE_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTFRI2 = j.TIMINGPRIVATE_EXIT2;
                                flag = true;
                            }
                        }
                    }
                    // With neither timing the weekly shift values filled in above stay in place.
                    if (flag == false)
                    {
                        // The public timing also overwrites without a null check. An empty public
                        // second shift therefore makes the day one-shift for everyone without a
                        // private timing, and that later removes the shift 2 columns.
                        if (tpb.Count != 0)
                        {
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Saturday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INSAT1 = tpb.First().TIMINGPUBLIC_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTSAT1 = tpb.First().TIMINGPUBLIC_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INSAT2 = tpb.First().TIMINGPUBLIC_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTSAT2 = tpb.First().TIMINGPUBLIC_EXIT2;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Sunday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INSUN1 = tpb.First().TIMINGPUBLIC_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTSUN1 = tpb.First().TIMINGPUBLIC_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INSUN2 = tpb.First().TIMINGPUBLIC_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTSUN2 = tpb.First().TIMINGPUBLIC_EXIT2;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Monday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INMON1 = tpb.First().TIMINGPUBLIC_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTMON1 = tpb.First().TIMINGPUBLIC_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INMON2 = tpb.First().TIMINGPUBLIC_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTMON2 = tpb.First().TIMINGPUBLIC_EXIT2;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Tuesday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INTUE1 = tpb.First().TIMINGPUBLIC_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTTUE1 = tpb.First().TIMINGPUBLIC_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INTUE2 = tpb.First().TIMINGPUBLIC_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTTUE2 = tpb.First().TIMINGPUBLIC_EXIT2;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Wednesday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INWEN1 = tpb.First().TIMINGPUBLIC_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTWEN1 = tpb.First().TIMINGPUBLIC_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INWEN2 = tpb.First().TIMINGPUBLIC_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTWEN2 = tpb.First().TIMINGPUBLIC_EXIT2;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Thursday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INTHUR1 = tpb.First().TIMINGPUBLIC_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTTHUR1 = tpb.First().TIMINGPUBLIC_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INTHUR2 = tpb.First().TIMINGPUBLIC_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTTHUR2 = tpb.First().TIMINGPUBLIC_EXIT2;
                            }
                            if (dateTimeSelection.DayOfWeek == DayOfWeek.Friday)
                            {
                                source.Source[i].SETSHIFTPRIVATE_INFRI1 = tpb.First().TIMINGPUBLIC_ENTER1;
                                source.Source[i].SETSHIFTPRIVATE_OUTFRI1 = tpb.First().TIMINGPUBLIC_EXIT1;
                                source.Source[i].SETSHIFTPRIVATE_INFRI2 = tpb.First().TIMINGPUBLIC_ENTER2;
                                source.Source[i].SETSHIFTPRIVATE_OUTFRI2 = tpb.First().TIMINGPUBLIC_EXIT2;
                            }
                        }
                    }
                }

                #region

                // From here, ShowDayOfWeek(datetimeAll, row) reflects the weekly shift, the public
                // fallback and any day timing. It serves as the schedule for both lateness and
                // overtime.
                for (int i = 0; i < source.Source.Count; i++)
                {
                    // Hourly leave that starts before the scheduled exit of shift 1 ([2]) is
                    // treated as leave inside shift 1. Only the first such leave for the person on
                    // this date is used.
                    PayRollLeave lp = gartevel.PayRollLeaves.Where(w => w.PERSONALID == source.Source[i].PERSONALID && w.LEAVE_FULLTIME == false && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null) && w.LEAVE_DATESTART.Value.Date == datetimeAll.Date && w.LEAVE_STIME < ShowDayOfWeek(datetimeAll, source.Source[i])[2]).FirstOrDefault();
                    // Hourly leave that starts at or after the scheduled exit of shift 1 is
                    // treated as shift 2 leave. The two queries split on the same boundary, so one
                    // leave never counts for both shifts.
                    PayRollLeave pl = gartevel.PayRollLeaves.Where(w => w.PERSONALID == source.Source[i].PERSONALID && w.LEAVE_FULLTIME == false && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null) && w.LEAVE_DATESTART.Value.Date == datetimeAll.Date && w.LEAVE_STIME.Value >= ShowDayOfWeek(datetimeAll, source.Source[i])[2]).FirstOrDefault();
                    // With no shift 1 leave, lateness is entry time minus scheduled entry, and
                    // only when the entry is later. For example, 08:25 against 08:00 gives 00:25.
                    // An entry at or before 08:00 leaves ABSENT_VALUETIME_1 null.
                    if (lp == null)
                    {
                        // Nullable TimeSpan comparisons are false when either side is null, so a
                        // person with no entry 1 gets no lateness.
                        if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 > ShowDayOfWeek(datetimeAll, source.Source[i])[0])
                            source.Source[i].ABSENT_VALUETIME_1 = source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 - ShowDayOfWeek(datetimeAll, source.Source[i])[0];
                    }
                    else
                    {
                        // If the leave has no end time or the person has no entry 1, no lateness
                        // is set at all for shift 1.
                        if (lp.LEAVE_ETIME != null && source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                        {
                            // The person arrived while the leave was still running. The part of
                            // the leave already used, from leave start to arrival, is not counted
                            // as lateness.
                            if (lp.LEAVE_ETIME >= source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 && lp.LEAVE_STIME <= source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1)
                            {
                                // Example: scheduled 08:00, leave 08:00 to 10:00, arrival 09:30.
                                // Here timespan is 01:30, and lateness is 09:30 - 08:00 - 01:30 =
                                // 00:00.
                                TimeSpan timespan = ((TimeSpan)source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 - (TimeSpan)lp.LEAVE_STIME);
                                if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 > ShowDayOfWeek(datetimeAll, source.Source[i])[0])
                                    source.Source[i].ABSENT_VALUETIME_1 = source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 - ShowDayOfWeek(datetimeAll, source.Source[i])[0] - timespan;
                            }
                            else if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 >= lp.LEAVE_ETIME && lp.LEAVE_STIME >= ShowDayOfWeek(datetimeAll, source.Source[i])[0])
                            {
                                // Example: scheduled 08:00, leave 09:00 to 10:00, arrival 10:30.
                                // Lateness is 10:30 - 08:00 - 01:00 = 01:30.
                                TimeSpan timespan = ((TimeSpan)lp.LEAVE_ETIME - (TimeSpan)lp.LEAVE_STIME);
                                if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 > ShowDayOfWeek(datetimeAll, source.Source[i])[0])
                                    source.Source[i].ABSENT_VALUETIME_1 = source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 - ShowDayOfWeek(datetimeAll, source.Source[i])[0] - timespan;
                            }
                            else
                            {
                                // In this remaining case no leave is deducted. Example: scheduled
                                // 08:00, leave 07:00 to 08:30 and arrival 09:00 give 09:00 - 08:00
                                // = 01:00.
                                if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 > ShowDayOfWeek(datetimeAll, source.Source[i])[0])
                                    source.Source[i].ABSENT_VALUETIME_1 = source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_1 - ShowDayOfWeek(datetimeAll, source.Source[i])[0];
                            }
                        }
                    }
                    // Shift 2 uses scheduled entry 2, which is 00:00 on a day without shift 2, and
                    // then any entry 2 counts in full. Example: entry 2 at 14:10 with no shift 2
                    // scheduled gives a lateness of 14:10.
                    if (pl == null)
                    {
                        if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 > ShowDayOfWeek(datetimeAll, source.Source[i])[1])
                            source.Source[i].ABSENT_VALUETIME_2 = source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 - ShowDayOfWeek(datetimeAll, source.Source[i])[1];
                    }
                    else
                    {
                        // This mirrors the shift 1 rules above, using scheduled entry 2 ([1]) and
                        // the shift 2 leave.
                        if (pl.LEAVE_ETIME != null && source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 != null)
                        {
                            if (pl.LEAVE_ETIME >= source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 && pl.LEAVE_STIME <= source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2)
                            {
                                // Example: scheduled entry 2 at 14:00, leave 14:00 to 15:00 and
                                // arrival 14:40 give a timespan of 00:40 and a lateness of 14:40 -
                                // 14:00 - 00:40 = 00:00.
                                TimeSpan timespan = ((TimeSpan)source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 - (TimeSpan)pl.LEAVE_STIME);
                                if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 > ShowDayOfWeek(datetimeAll, source.Source[i])[1])
                                    source.Source[i].ABSENT_VALUETIME_2 = source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 - ShowDayOfWeek(datetimeAll, source.Source[i])[1] - timespan;
                            }
                            else if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 >= pl.LEAVE_ETIME && pl.LEAVE_STIME >= ShowDayOfWeek(datetimeAll, source.Source[i])[1])
                            {
                                // Example: scheduled entry 2 at 14:00, leave 14:30 to 15:00 and
                                // arrival 15:20. The leave length of 00:30 is deducted, giving
                                // 15:20 - 14:00 - 00:30 = 00:50.
                                TimeSpan timespan = ((TimeSpan)pl.LEAVE_ETIME - (TimeSpan)pl.LEAVE_STIME);
                                if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 > ShowDayOfWeek(datetimeAll, source.Source[i])[1])
                                    source.Source[i].ABSENT_VALUETIME_2 = source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 - ShowDayOfWeek(datetimeAll, source.Source[i])[1] - timespan;
                            }
                            else
                            {
                                // Otherwise the full difference counts, as in the shift 1
                                // fallback.
                                if (source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 > ShowDayOfWeek(datetimeAll, source.Source[i])[1])
                                    source.Source[i].ABSENT_VALUETIME_2 = source.Source[i].TIMEENTRYANDEXIT_ENTRYTIME_2 - ShowDayOfWeek(datetimeAll, source.Source[i])[1];
                            }
                        }
                    }
                }
                // Overtime is the time past the scheduled exit of each shift, set only when the
                // exit is later. Example: exit 17:30 against scheduled 16:00 gives 01:30. On a
                // one-shift day [3] is 00:00, so any exit 2 counts in full.
                for (int i = 0; i < source.Source.Count; i++)
                {
                    // With no exit 1 the comparison is false and OVERTIME_VALUETIME_1 stays null,
                    // so the counter below skips the row.
                    if (source.Source[i].TIMEENTRYANDEXIT_EXTIME_1 > ShowDayOfWeek(datetimeAll, source.Source[i])[2])
                        source.Source[i].OVERTIME_VALUETIME_1 = source.Source[i].TIMEENTRYANDEXIT_EXTIME_1 - ShowDayOfWeek(datetimeAll, source.Source[i])[2];
                    if (source.Source[i].TIMEENTRYANDEXIT_EXTIME_2 > ShowDayOfWeek(datetimeAll, source.Source[i])[3])
                        source.Source[i].OVERTIME_VALUETIME_2 = source.Source[i].TIMEENTRYANDEXIT_EXTIME_2 - ShowDayOfWeek(datetimeAll, source.Source[i])[3];
                }
                // These are shared totals for the whole grid and are reset on every load. The
                // overtime counters count rows with a positive overtime. The absent counters count
                // rows whose lateness was set, even when it came out as zero.
                ClassDataBaseGartevel7.ManyOfOverTime1 = 0;
                ClassDataBaseGartevel7.ManyOfAbsent1 = 0;
                ClassDataBaseGartevel7.ManyOfOverTime2 = 0;
                ClassDataBaseGartevel7.ManyOfAbsent2 = 0;
                for (int i = 0; i < source.Source.Count; i++)
                {
                    // Example: rows with lateness 00:25, 00:00 and none give ManyOfAbsent1 = 2,
                    // while rows with overtime 01:30 and none give ManyOfOverTime1 = 1.
                    if (source.Source[i].OVERTIME_VALUETIME_1 > new TimeSpan(0, 0, 0))
                        ClassDataBaseGartevel7.ManyOfOverTime1++;
                    if (source.Source[i].OVERTIME_VALUETIME_2 > new TimeSpan(0, 0, 0))
                        ClassDataBaseGartevel7.ManyOfOverTime2++;
                    if (source.Source[i].ABSENT_VALUETIME_1 != null)
                    {
                        ClassDataBaseGartevel7.ManyOfAbsent1++;
                    }
                    if (source.Source[i].ABSENT_VALUETIME_2 != null)
                        ClassDataBaseGartevel7.ManyOfAbsent2++;
                }
                // The grid is treated as two-shift as soon as any row has a non-zero scheduled
                // entry 2 for the selected day. The inner check is never reached after the break
                // and has no effect.
                int flagtwoshift = 0;
                for (int i = 0; i < source.Source.Count(); i++)
                {
                    // Example: if two rows have a scheduled entry 2 of 00:00 and a third has
                    // 14:00, the loop stops at the third and the grid stays two-shift.
                    if (ShowDayOfWeek(datetimeAll.Date, source.Source[i])[1] != new TimeSpan(0, 0, 0))
                    {
                        flagtwoshift = 1;
                        break;
                    }
                    if (flagtwoshift == 1)
                    {
                        break;
                    }
                }
                if (flagtwoshift == 0)
                {
                    // The columns are removed through their x:Name fields. After this, the display
                    // indexes after absence 2 shift left by five. The Enter navigation in
                    // PreviewKeyDown depends on flagTwoShift to choose the right offsets.
                    dataGrid1.Columns.Remove(TIMEENTRYANDEXIT_ENTRYTIME_2);
                    // Columns.Remove returns false for a column already removed, so a later
                    // one-shift load changes nothing. Nothing here adds the columns back, so they
                    // stay removed for the rest of this control's life.
                    dataGrid1.Columns.Remove(SETSHIFTPUBLIC_INMON2);
                    dataGrid1.Columns.Remove(TIMEENTRYANDEXIT_EXTIME_2);
                    dataGrid1.Columns.Remove(SETSHIFTPUBLIC_OUTMON2);
                    dataGrid1.Columns.Remove(OVERTIME_VALUETIME_2);
                    // flagTwoShift changes only here, after the columns are gone, so the key
                    // handler's offsets match the remaining layout.
                    flagTwoShift = false;
                    // This clicks the owner's BTNLoad through its automation peer, so that
                    // button's handler runs as if pressed. It runs on every load that finds a
                    // one-shift day.
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(clockregisterall.BTNLoad);
                    // GetPattern with PatternInterface.Invoke returns the button peer's
                    // IInvokeProvider, and its Invoke makes the button raise Click.
                    IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    invokeProv.Invoke();
                }
                // The "normal hours" columns are rebound to the person-specific SETSHIFTPRIVATE
                // fields of the selected weekday, in place of the public Monday binding from the
                // XAML. Columns are found by their translated header text, so the translation keys
                // must match the XAML headers.
                if (dateTimeSelection.DayOfWeek == DayOfWeek.Saturday)
                {
                    for (int i = 0; i < dataGrid1.Columns.Count; i++)
                    {
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn1", "ساعت کاری عادی ورود1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INSAT1");
                            // DispalyBinding ends up holding the path of the last column rebound
                            // in this loop.
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INSAT1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours", "ساعت کاری عادی خروج1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTSAT1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTSAT1";
                        }
                        // Only the shift 2 bindings get StringFormat hh\:mm, so 14:00:00 shows as
                        // 14:00. The shift 1 bindings are created without a format.
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn", "ساعت کاری عادی ورود2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INSAT2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INSAT2";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours2", "ساعت کاری عادی خروج2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTSAT2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTSAT2";
                        }
                    }
                }
                // Sunday repeats the Saturday rebinding with the SUN fields. The weekday tests
                // exclude each other, so only one of the seven blocks runs per load.
                if (dateTimeSelection.DayOfWeek == DayOfWeek.Sunday)
                {
                    for (int i = 0; i < dataGrid1.Columns.Count; i++)
                    {
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn1", "ساعت کاری عادی ورود1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INSUN1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INSUN1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours", "ساعت کاری عادی خروج1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTSUN1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTSUN1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn", "ساعت کاری عادی ورود2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INSUN2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INSUN2";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours2", "ساعت کاری عادی خروج2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTSUN2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTSUN2";
                        }
                    }
                }
                if (dateTimeSelection.DayOfWeek == DayOfWeek.Monday)
                {
                    for (int i = 0; i < dataGrid1.Columns.Count; i++)
                    {
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn1", "ساعت کاری عادی ورود1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INMON1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INMON1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours", "ساعت کاری عادی خروج1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTMON1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTMON1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn", "ساعت کاری عادی ورود2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INMON2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INMON2";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours2", "ساعت کاری عادی خروج2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTMON2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTMON2";
                        }
                    }
                }
                if (dateTimeSelection.DayOfWeek == DayOfWeek.Tuesday)
                {
                    for (int i = 0; i < dataGrid1.Columns.Count; i++)
                    {
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn1", "ساعت کاری عادی ورود1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INTUE1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INTUE1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours", "ساعت کاری عادی خروج1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTTUE1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTTUE1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn", "ساعت کاری عادی ورود2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INTUE2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INTUE2";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours2", "ساعت کاری عادی خروج2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTTUE2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTTUE2";
                        }
                    }
                }
                // Wednesday's fields are spelled WEN here, as in ShowDayOfWeek and the copy loops.
                // A binding path that names no property leaves the cells blank instead of
                // throwing.
                if (dateTimeSelection.DayOfWeek == DayOfWeek.Wednesday)
                {
                    for (int i = 0; i < dataGrid1.Columns.Count; i++)
                    {
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn1", "ساعت کاری عادی ورود1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INWEN1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INWEN1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours", "ساعت کاری عادی خروج1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTWEN1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTWEN1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn", "ساعت کاری عادی ورود2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INWEN2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INWEN2";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours2", "ساعت کاری عادی خروج2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTWEN2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTWEN2";
                        }
                    }
                }
                if (dateTimeSelection.DayOfWeek == DayOfWeek.Thursday)
                {
                    for (int i = 0; i < dataGrid1.Columns.Count; i++)
                    {
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn1", "ساعت کاری عادی ورود1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INTHUR1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INTHUR1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours", "ساعت کاری عادی خروج1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTTHUR1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTTHUR1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn", "ساعت کاری عادی ورود2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INTHUR2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INTHUR2";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours2", "ساعت کاری عادی خروج2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTTHUR2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTTHUR2";
                        }
                    }
                }
                // Friday completes the weekday set. Any date matches exactly one block, so the
                // normal-hours columns found by header are rebound on every load.
                if (dateTimeSelection.DayOfWeek == DayOfWeek.Friday)
                {
                    for (int i = 0; i < dataGrid1.Columns.Count; i++)
                    {
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn1", "ساعت کاری عادی ورود1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INFRI1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INFRI1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours", "ساعت کاری عادی خروج1"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTFRI1");
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTFRI1";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.NormalWorkingHoursIn", "ساعت کاری عادی ورود2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_INFRI2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_INFRI2";
                        }
                        if (dataGrid1.Columns[i].Header.ToString() == Lang.ChangLanguage("Fixed.OutOfNormalWorkingHours2", "ساعت کاری عادی خروج2"))
                        {
                            ((DataGridTextColumn)dataGrid1.Columns[i]).Binding = new Binding("SETSHIFTPRIVATE_OUTFRI2") { StringFormat = @"hh\:mm" };
                            ClassDataBaseGartevel7.DispalyBinding = "SETSHIFTPRIVATE_OUTFRI2";
                        }
                    }
                }
                // Clearing ItemsSource first makes the grid rebuild its rows, and so rerun
                // LoadingRow, even when the same list type is assigned again.
                dataGrid1.ItemsSource = null;
                // Each load creates a new list. Rows from the previous load are dropped, along
                // with any in-memory changes that were not saved.
                dataGrid1.ItemsSource = source.Source;
                // Refresh makes the view re-read the items after the column bindings were swapped.
                dataGrid1.Items.Refresh();
                #endregion
                // From here on, ClassDataBaseGartevel7.dateTime holds this screen's date. The
                // reload calls after edits pass it back in.
                ClassDataBaseGartevel7.dateTime = datetimeAll;
            }
        }

        /// <summary>
        /// This walks SelectedItems by the full item count and takes no action on what it finds.
        /// </summary>
        public void lblLoad()
        {
            datagriditemscount = dataGrid1.Items.Count;
            for (int i = 0; i < dataGrid1.Items.Count; i++)
            {
                if ((dataGrid1.SelectedItems[i] as PersonalTableNew).TIMEENTRYANDEXIT_ENTRYTIME_1 == null)
                {
                }
            }
        }

        /// <summary>
        /// There are three paths. If entry 1 is empty, the day's active record is recycled
        /// (soft-deleted). If there is no active record, one is inserted. Otherwise the first
        /// active record is overwritten with all four times. Each path writes an audit log entry.
        /// </summary>
        public void InsertTimeEntryAndExit(PersonalTableNew pt)
        {
            try
            {
                // Each save opens its own context, so the changes submitted here do not depend on
                // any load's context.
                using (Gartevel_dbGartevel7 gartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Unlike LoadDataGrid, this matches the day on .Date. Recycled records are
                    // ignored, so a recycled day can get a new record.
                    IQueryable<PayRollTimeEntryAndExit> q = gartevel.PayRollTimeEntryAndExits.Where(n => n.PERSONALID == pt.PERSONALID && n.TIMEENTRYANDEXIT_DATE.Value.Date == datetimeAll.Date && (n.TIMEENTRYANDEXIT_Recycle == false || n.TIMEENTRYANDEXIT_Recycle == null));
                    if (pt.TIMEENTRYANDEXIT_ENTRYTIME_1 == null)
                    {
                        // With entry 1 empty and no active record for the day, nothing is written
                        // and no log entry is made.
                        if (q.Count() != 0)
                        {
                            // Records are never deleted here. They are flagged recycled with the
                            // time and the user, and the loads skip them from then on.
                            q.FirstOrDefault().TIMEENTRYANDEXIT_Recycle = true;
                            // Each FirstOrDefault call queries again, and the data context returns
                            // the object it already tracks for the same row. All these assignments
                            // therefore land on one record before the single SubmitChanges.
                            q.FirstOrDefault().TIMEENTRYANDEXIT_RecycleDateSet = DateTime.Now;
                            q.FirstOrDefault().TIMEENTRYANDEXIT_RecycleUSID = ClassDataBaseGartevel7.USID;
                            // The ID is read before the submit. The record keeps it after being
                            // flagged, and the log entry uses it.
                            var recycledId = q.FirstOrDefault().ID;
                            gartevel.SubmitChanges();
                            new ClassSettings().SaveLog((int)FixedTables.FixedTableLog.حذف_ورود_و_خروج_فردي, recycledId, null, 0, null, null);
                        }
                    }
                    else if (q.Count() == 0)
                    {
                        // In this branch entry 1 is already known to be set, because the first
                        // branch took every empty entry 1. These checks only decide which parse
                        // checks run.
                        if (pt.TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                        {
                            if (pt.TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                            {
                                // These parse round trips change nothing. A value that fails to
                                // parse throws, and the outer catch reports it, so nothing is
                                // saved.
                                TimeSpan.Parse(pt.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.ToString());
                            }
                            if (pt.TIMEENTRYANDEXIT_EXTIME_1 != null)
                            {
                                if (!EXTIME_1flag)
                                {
                                    TimeSpan.Parse(pt.TIMEENTRYANDEXIT_EXTIME_1.Value.ToString());
                                }
                            }
                        }
                        if (pt.TIMEENTRYANDEXIT_ENTRYTIME_2 != null)
                        {
                            TimeSpan.Parse(pt.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.ToString());
                        }
                        if (pt.TIMEENTRYANDEXIT_EXTIME_2 != null)
                        {
                            TimeSpan.Parse(pt.TIMEENTRYANDEXIT_EXTIME_2.Value.ToString());
                        }
                        // The new record takes the person's ID, the current user from
                        // ClassDataBaseGartevel7.USID stored as text, and the time of the save in
                        // TIMEENTRYANDEXIT_DATESET.
                        PayRollTimeEntryAndExit PP = new PayRollTimeEntryAndExit();
                        PP.PERSONALID = pt.PERSONALID;
                        PP.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                        PP.USID = ClassDataBaseGartevel7.USID.ToString();
                        PP.TIMEENTRYANDEXIT_ENTRYTIME_1 = pt.TIMEENTRYANDEXIT_ENTRYTIME_1;
                        // EXTIME_1flag is set by CellEditEnding when exit 1 is not after entry 1.
                        // In that case exit 1 is stored empty instead of the rejected value.
                        if (EXTIME_1flag == false)
                            PP.TIMEENTRYANDEXIT_EXTIME_1 = pt.TIMEENTRYANDEXIT_EXTIME_1;
                        else
                            PP.TIMEENTRYANDEXIT_EXTIME_1 = null;
                        PP.TIMEENTRYANDEXIT_ENTRYTIME_2 = pt.TIMEENTRYANDEXIT_ENTRYTIME_2;
                        PP.TIMEENTRYANDEXIT_EXTIME_2 = pt.TIMEENTRYANDEXIT_EXTIME_2;
                        if (PP.TIMEENTRYANDEXIT_ENTRYTIME_1 == null && PP.TIMEENTRYANDEXIT_EXTIME_1 != null)
                            pt.TIMEENTRYANDEXIT_ENTRYTIME_1 = PP.TIMEENTRYANDEXIT_ENTRYTIME_1 = PP.TIMEENTRYANDEXIT_EXTIME_1;
                        // The record gets datetimeAll including its time part. LoadDataGrid
                        // compares against that same value exactly when it reads records back.
                        PP.TIMEENTRYANDEXIT_DATE = datetimeAll;
                        gartevel.PayRollTimeEntryAndExits.InsertOnSubmit(PP);
                        gartevel.SubmitChanges();
                        // The log takes the ID that SubmitChanges gave the new record, so the log
                        // line must follow the submit.
                        new ClassSettings().SaveLog((int)FixedTables.FixedTableLog.افزودن_ورود_و_خروج_فردي, PP.ID, null, 0, null, null);
                    }
                    else
                    {
                        // The update path runs the same parse checks as the insert path before it
                        // touches the record.
                        if (pt.TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                        {
                            if (pt.TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                            {
                                TimeSpan.Parse(pt.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.ToString());
                            }
                            if (pt.TIMEENTRYANDEXIT_EXTIME_1 != null)
                                if (!EXTIME_1flag)
                                {
                                    TimeSpan.Parse(pt.TIMEENTRYANDEXIT_EXTIME_1.Value.ToString());
                                }
                        }
                        if (pt.TIMEENTRYANDEXIT_ENTRYTIME_2 != null)
                        {
                            TimeSpan.Parse(pt.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.ToString());
                        }
                        if (pt.TIMEENTRYANDEXIT_EXTIME_2 != null)
                        {
                            TimeSpan.Parse(pt.TIMEENTRYANDEXIT_EXTIME_2.Value.ToString());
                        }
                        // Only the first active record is updated. Any other active records for
                        // the day are left as they are.
                        q.First().PERSONALID = pt.PERSONALID;
                        q.First().TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                        q.First().USID = ClassDataBaseGartevel7.USID.ToString();
                        // Entry 1 is set in this branch, and exit 1 again follows EXTIME_1flag.
                        q.First().TIMEENTRYANDEXIT_ENTRYTIME_1 = pt.TIMEENTRYANDEXIT_ENTRYTIME_1;
                        if (EXTIME_1flag == false)
                            q.First().TIMEENTRYANDEXIT_EXTIME_1 = pt.TIMEENTRYANDEXIT_EXTIME_1;
                        else
                            q.First().TIMEENTRYANDEXIT_EXTIME_1 = null;
                        q.First().TIMEENTRYANDEXIT_ENTRYTIME_2 = pt.TIMEENTRYANDEXIT_ENTRYTIME_2;
                        q.First().TIMEENTRYANDEXIT_EXTIME_2 = pt.TIMEENTRYANDEXIT_EXTIME_2;
                        // The date is written again from datetimeAll, so a record found by its
                        // date part ends up with the screen's full DateTime.
                        q.First().TIMEENTRYANDEXIT_DATE = datetimeAll;
                        gartevel.SubmitChanges();
                        // q.First() runs again after the submit. The updated row is still active
                        // and on the same day, so it is found again and its ID is logged.
                        new ClassSettings().SaveLog((int)FixedTables.FixedTableLog.افزودن_ورود_و_خروج_فردي, q.First().ID, null, 0, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Changes already submitted stay saved, even if the log call that follows fails
                // and the exception lands here.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the four scheduled shift times for the weekday of dateTimeSelection, read only
        /// from the SETSHIFTPRIVATE_* fields. LoadDataGrid has already filled those fields from the
        /// public shift, or from the day's timing, where needed.
        /// </summary>
        public TimeSpan[] ShowDayOfWeek(DateTime dateTimeSelection, PersonalTableNew PT)
        {
            // Slot order is fixed and every caller indexes by position: [0] scheduled entry of
            // shift 1, [1] scheduled entry of shift 2, [2] scheduled exit of shift 1, [3]
            // scheduled exit of shift 2. A slot whose shift field is null stays TimeSpan.Zero, so
            // a one-shift day reports [1] and [3] as 00:00.
            TimeSpan[] SHIFTSPACELARGE = new TimeSpan[4];
            // Example: on a Monday with INMON1 at 08:00, OUTMON1 at 16:00 and both MON2 fields
            // null, the result is [08:00, 00:00, 16:00, 00:00].
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Saturday)
            {
                if (PT.SETSHIFTPRIVATE_INSAT1 != null)
                    SHIFTSPACELARGE[0] = PT.SETSHIFTPRIVATE_INSAT1.Value;
                if (PT.SETSHIFTPRIVATE_INSAT2 != null)
                    SHIFTSPACELARGE[1] = PT.SETSHIFTPRIVATE_INSAT2.Value;
                if (PT.SETSHIFTPRIVATE_OUTSAT1 != null)
                    SHIFTSPACELARGE[2] = PT.SETSHIFTPRIVATE_OUTSAT1.Value;
                if (PT.SETSHIFTPRIVATE_OUTSAT2 != null)
                    SHIFTSPACELARGE[3] = PT.SETSHIFTPRIVATE_OUTSAT2.Value;
                // Every call builds a fresh array. LoadDataGrid calls this several times per row,
                // and each call repeats the same lookup.
                return SHIFTSPACELARGE;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Sunday)
            {
                if (PT.SETSHIFTPRIVATE_INSUN1 != null)
                    SHIFTSPACELARGE[0] = PT.SETSHIFTPRIVATE_INSUN1.Value;
                if (PT.SETSHIFTPRIVATE_INSUN2 != null)
                    SHIFTSPACELARGE[1] = PT.SETSHIFTPRIVATE_INSUN2.Value;
                if (PT.SETSHIFTPRIVATE_OUTSUN1 != null)
                    SHIFTSPACELARGE[2] = PT.SETSHIFTPRIVATE_OUTSUN1.Value;
                if (PT.SETSHIFTPRIVATE_OUTSUN2 != null)
                    SHIFTSPACELARGE[3] = PT.SETSHIFTPRIVATE_OUTSUN2.Value;
                return SHIFTSPACELARGE;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Monday)
            {
                if (PT.SETSHIFTPRIVATE_INMON1 != null)
                    SHIFTSPACELARGE[0] = PT.SETSHIFTPRIVATE_INMON1.Value;
                if (PT.SETSHIFTPRIVATE_INMON2 != null)
                    SHIFTSPACELARGE[1] = PT.SETSHIFTPRIVATE_INMON2.Value;
                if (PT.SETSHIFTPRIVATE_OUTMON1 != null)
                    SHIFTSPACELARGE[2] = PT.SETSHIFTPRIVATE_OUTMON1.Value;
                if (PT.SETSHIFTPRIVATE_OUTMON2 != null)
                    SHIFTSPACELARGE[3] = PT.SETSHIFTPRIVATE_OUTMON2.Value;

                return SHIFTSPACELARGE;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Tuesday)
            {
                if (PT.SETSHIFTPRIVATE_INTUE1 != null)
                    SHIFTSPACELARGE[0] = PT.SETSHIFTPRIVATE_INTUE1.Value;
                if (PT.SETSHIFTPRIVATE_INTUE2 != null)
                    SHIFTSPACELARGE[1] = PT.SETSHIFTPRIVATE_INTUE2.Value;
                if (PT.SETSHIFTPRIVATE_OUTTUE1 != null)
                    SHIFTSPACELARGE[2] = PT.SETSHIFTPRIVATE_OUTTUE1.Value;
                if (PT.SETSHIFTPRIVATE_OUTTUE2 != null)
                    SHIFTSPACELARGE[3] = PT.SETSHIFTPRIVATE_OUTTUE2.Value;
                return SHIFTSPACELARGE;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Wednesday)
            {
                if (PT.SETSHIFTPRIVATE_INWEN1 != null)
                    SHIFTSPACELARGE[0] = PT.SETSHIFTPRIVATE_INWEN1.Value;
                if (PT.SETSHIFTPRIVATE_INWEN2 != null)
                    SHIFTSPACELARGE[1] = PT.SETSHIFTPRIVATE_INWEN2.Value;
                if (PT.SETSHIFTPRIVATE_OUTWEN1 != null)
                    SHIFTSPACELARGE[2] = PT.SETSHIFTPRIVATE_OUTWEN1.Value;
                if (PT.SETSHIFTPRIVATE_OUTWEN2 != null)
                    SHIFTSPACELARGE[3] = PT.SETSHIFTPRIVATE_OUTWEN2.Value;

                return SHIFTSPACELARGE;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Thursday)
            {
                if (PT.SETSHIFTPRIVATE_INTHUR1 != null)
                    SHIFTSPACELARGE[0] = PT.SETSHIFTPRIVATE_INTHUR1.Value;
                if (PT.SETSHIFTPRIVATE_INTHUR2 != null)
                    SHIFTSPACELARGE[1] = PT.SETSHIFTPRIVATE_INTHUR2.Value;
                if (PT.SETSHIFTPRIVATE_OUTTHUR1 != null)
                    SHIFTSPACELARGE[2] = PT.SETSHIFTPRIVATE_OUTTHUR1.Value;
                if (PT.SETSHIFTPRIVATE_OUTTHUR2 != null)
                    SHIFTSPACELARGE[3] = PT.SETSHIFTPRIVATE_OUTTHUR2.Value;

                return SHIFTSPACELARGE;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Friday)
            {
                if (PT.SETSHIFTPRIVATE_INFRI1 != null)
                    SHIFTSPACELARGE[0] = PT.SETSHIFTPRIVATE_INFRI1.Value;
                if (PT.SETSHIFTPRIVATE_INFRI2 != null)
                    SHIFTSPACELARGE[1] = PT.SETSHIFTPRIVATE_INFRI2.Value;
                if (PT.SETSHIFTPRIVATE_OUTFRI1 != null)
                    SHIFTSPACELARGE[2] = PT.SETSHIFTPRIVATE_OUTFRI1.Value;
                if (PT.SETSHIFTPRIVATE_OUTFRI2 != null)
                    SHIFTSPACELARGE[3] = PT.SETSHIFTPRIVATE_OUTFRI2.Value;

                return SHIFTSPACELARGE;
            }
            else
                return SHIFTSPACELARGE;
        }

        private void dataGrid1_KeyUp(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// This is a depth-first search of the visual tree. It returns the first descendant of type
        /// TRet, or null when there is none.
        /// </summary>
        public static TRet GetVisualChild<TRet>(DependencyObject Target)
        where TRet : DependencyObject
        {
            // VisualTreeHelper throws on a null element, so a null target returns null first.
            // PreviewKeyDown passes a row container that may be null.
            if (Target == null) return default(TRet);
            for (int index = 0; index < VisualTreeHelper.GetChildrenCount(Target); index++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(Target, index);
                // A match is returned before its own subtree is searched. Otherwise a child's
                // subtree is searched before its next sibling, so the result is the first match in
                // depth-first order, which need not be the shallowest.
                if (child != null && child is TRet)
                    return (TRet)child;
                TRet sub = GetVisualChild<TRet>(child);
                if (sub != null)
                    return sub;
            }
            return default(TRet);
        }

        /// <summary>
        /// This handles the keyboard for rows that have at most one record. Back/Delete clears the
        /// current time column and saves. Space moves down a row. Enter opens the time picker and
        /// then jumps to the next column to fill.
        /// </summary>
        private void dataGrid1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // PreviewKeyDown tunnels before the grid and its cells handle the key. Returning
                // without setting Handled leaves multi-record rows to the grid's default key
                // handling.
                if (((PersonalTableNew)dataGrid1.SelectedItem).BILL_AAD > 1)
                {
                    return;
                }
                else
                {
                    // The grid can virtualize cells, so the cell may not exist yet. It is scrolled
                    // into view and looked up again, because its screen position places the
                    // picker.
                    DependencyObject row = ((DataGrid)e.Source).ItemContainerGenerator.ContainerFromItem(((DataGrid)e.Source).CurrentCell.Item);
                    // A row's cells live in its DataGridCellsPresenter, found by walking the row's
                    // visual tree. That presenter's generator then maps the current item to a cell
                    // container.
                    DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);

                    DependencyObject cellObject = presenter.ItemContainerGenerator.ContainerFromItem(((DataGrid)e.Source).CurrentCell.Item);
                    DataGridCell cell = cellObject as DataGridCell;
                    if (cell == null)
                    {
                        ((DataGrid)e.Source).ScrollIntoView(row, ((DataGrid)e.Source).CurrentCell.Column);

                        cellObject = presenter.ItemContainerGenerator.ContainerFromItem(((DataGrid)e.Source).CurrentCell.Item);
                        cell = cellObject as DataGridCell;
                    }


                    // PointToScreen gives the cell's top-left corner in screen pixels, which
                    // becomes the picker's position for edits opened from the keyboard.
                    Point point = cell.PointToScreen(new Point(0, 0));
                    // Back and Delete on the four time columns clear the value on the row and save
                    // at once through InsertTimeEntryAndExit, without the checks of the edit
                    // handler.
                    if ((e.Key == Key.Back || e.Key == Key.Delete))
                    {
                        if (((DataGrid)e.Source).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHour1", "ساعت ورود1") &&
                            dataGrid1.SelectedItems.Count > 0)
                        {
                            // Each branch returns after handling the first selected item.
                            for (int i = 0; i < dataGrid1.SelectedItems.Count; i++)
                            {
                                (dataGrid1.SelectedItems[i] as PersonalTableNew).TIMEENTRYANDEXIT_ENTRYTIME_1 = null;
                                // Clearing entry 1 sends InsertTimeEntryAndExit down its recycle
                                // path. The day's active record is soft-deleted with all its
                                // times, not only its entry 1.
                                InsertTimeEntryAndExit((PersonalTableNew)dataGrid1.CurrentItem);
                                dataGrid1.Items.Refresh();
                                return;
                            }
                        }
                        else if (((DataGrid)e.Source).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHours2", "ساعت ورود2") &&
                            dataGrid1.SelectedItems.Count > 0)
                        {
                            for (int i = 0; i < dataGrid1.SelectedItems.Count; i++)
                            {
                                (dataGrid1.SelectedItems[i] as PersonalTableNew).TIMEENTRYANDEXIT_ENTRYTIME_2 = null;
                                // With entry 1 still set, the record is saved with entry 2 empty
                                // and the other three times rewritten from the row.
                                InsertTimeEntryAndExit((PersonalTableNew)dataGrid1.CurrentItem);
                                dataGrid1.Items.Refresh();
                                return;
                            }
                        }
                        else if (((DataGrid)e.Source).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut1", "ساعت خروج1") &&
                            dataGrid1.SelectedItems.Count > 0)
                        {
                            for (int i = 0; i < dataGrid1.SelectedItems.Count; i++)
                            {
                                (dataGrid1.SelectedItems[i] as PersonalTableNew).TIMEENTRYANDEXIT_EXTIME_1 = null;
                                (dataGrid1.SelectedItems[i] as PersonalTableNew).OVERTIME_VALUETIME_1 = null;
                                // No reload follows, only Items.Refresh. Overtime 1 is therefore
                                // cleared by hand, so the row shows no value for an exit that no
                                // longer exists.
                                InsertTimeEntryAndExit((PersonalTableNew)dataGrid1.SelectedItems[i]);
                                dataGrid1.Items.Refresh();
                                return;
                            }

                        }
                        else if (((DataGrid)e.Source).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.ExitHours2", "ساعت خروج2") &&
                            dataGrid1.SelectedItems.Count > 0)
                        {
                            for (int i = 0; i < dataGrid1.SelectedItems.Count; i++)
                            {
                                (dataGrid1.SelectedItems[i] as PersonalTableNew).TIMEENTRYANDEXIT_EXTIME_2 = null;
                                (dataGrid1.SelectedItems[i] as PersonalTableNew).OVERTIME_VALUETIME_2 = null;
                                // Shift 2 follows the same pattern: the exit and its overtime are
                                // cleared on the row, the record is saved, and the grid redraws
                                // from memory.
                                InsertTimeEntryAndExit((PersonalTableNew)dataGrid1.CurrentItem);
                                dataGrid1.Items.Refresh();
                                return;
                            }
                        }
                        // This stops Back/Delete reaching the cell editor on columns not handled
                        // above.
                        e.Handled = true;
                    }
                    // lstp is filled by whichever Enter branch runs and is passed to ShowDayOfWeek
                    // for the picker.
                    List<PersonalTableNew> lstp = new List<PersonalTableNew>();
                    if (e.Key == Key.Space)
                    {
                        // Space first moves the selection one row down. The current cell is then
                        // kept on the same column for that row.
                        int before = dataGrid1.SelectedIndex;
                        // Changing SelectedIndex does not by itself move CurrentCell to the new
                        // row. The branches below set CurrentCell for the newly selected item.
                        dataGrid1.SelectedIndex = before + 1;
                        if (((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHour1", "ساعت ورود1"))
                        {
                            DataGridCellInfo info = dataGrid1.CurrentCell;
                            int nextcolumnindex = info.Column.DisplayIndex;
                            if (nextcolumnindex < dataGrid1.Columns.Count)
                            {
                                DataGridColumn nextcolumn = dataGrid1.ColumnFromDisplayIndex(nextcolumnindex);
                                // Handled stops the grid from also applying the Space key after
                                // the current cell has been set.
                                e.Handled = true;
                                dataGrid1.CurrentCell = new DataGridCellInfo(dataGrid1.SelectedItem, nextcolumn);
                            }
                        }
                        else if (((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut1", "ساعت خروج1") && ((PersonalTableNew)dataGrid1.CurrentItem).TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                        {
                            // For exit 1, the move happens only when the row in CurrentItem has
                            // entry 1. Otherwise Space is left unhandled and the grid processes
                            // it.
                            DataGridCellInfo info = dataGrid1.CurrentCell;
                            int nextcolumnindex = info.Column.DisplayIndex;
                            if (nextcolumnindex < dataGrid1.Columns.Count)
                            {
                                DataGridColumn nextcolumn = dataGrid1.ColumnFromDisplayIndex(nextcolumnindex);
                                e.Handled = true;
                                dataGrid1.CurrentCell = new DataGridCellInfo(dataGrid1.SelectedItem, nextcolumn);
                            }
                        }
                    }
                    if (e.Key == Key.Return)
                    {
                        if (e.Source != null)
                        {
                            if (((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHour1", "ساعت ورود1"))
                            {
                                // The index is saved because LoadDataGrid replaces ItemsSource,
                                // which drops the selection, and it is restored after the reload.
                                int save = dataGrid1.SelectedIndex;
                                lstp.Add(((PersonalTableNew)dataGrid1.CurrentItem));
                                // Type 1 tells the picker it is filling entry 1. The schedule
                                // comes from the current row's merged shift fields.
                                TimePickerManual timepickermanual = new TimePickerManual(clockregisterall, point.X, point.Y, 1, ShowDayOfWeek(datetimeAll, (lstp.First())));
                                timepickermanual.ShowDialog();
                                // flagisnull is set by the picker when nothing was chosen. No
                                // reload or move happens then.
                                if (clockregisterall.flagisnull)
                                    return;
                                // The grid is rebuilt from the database after the picker closes.
                                // Any value the picker stored then appears, with fresh lateness
                                // and overtime.
                                LoadDataGrid(ClassDataBaseGartevel7.dateTime);
                                dataGrid1.Focus();
                                dataGrid1.SelectedIndex = save;
                                DataGridCellInfo info = dataGrid1.CurrentCell;
                                // From entry 1 (display index 3), +3 lands on exit 1 (index 6).
                                int nextcolumnindex = info.Column.DisplayIndex + 3;
                                // The offsets in this handler assume the XAML display order of the
                                // two-shift layout: entry 1 at 3, exit 1 at 6, entry 2 at 10 and
                                // exit 2 at 12. Reordering or adding columns shifts where each
                                // jump lands.
                                if (nextcolumnindex < dataGrid1.Columns.Count)
                                {
                                    DataGridColumn nextcolumn = dataGrid1.ColumnFromDisplayIndex(nextcolumnindex);
                                    // Handled keeps the grid from also running its own Enter move
                                    // after the current cell was placed here.
                                    e.Handled = true;
                                    dataGrid1.CurrentCell = new DataGridCellInfo(dataGrid1.SelectedItem, nextcolumn);
                                }
                            }
                            else if (((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut1", "ساعت خروج1"))
                            {
                                if (((PersonalTableNew)(dataGrid1.CurrentItem)).TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                                {
                                    lstp.Add(((PersonalTableNew)dataGrid1.CurrentItem));
                                    int save = dataGrid1.SelectedIndex;
                                    TimePickerManual timepickermanual = new TimePickerManual(clockregisterall,
                                        point.X, point.Y, 2, ShowDayOfWeek(datetimeAll, (lstp.First())));
                                    timepickermanual.ShowDialog();
                                    if (clockregisterall.flagisnull)
                                        return;
                                    LoadDataGrid(ClassDataBaseGartevel7.dateTime);
                                    dataGrid1.Focus();
                                    // After exit 1 on a two-shift day the same row is kept and +4
                                    // moves to entry 2 (index 10). On a one-shift day the next row
                                    // is selected and -3 returns to entry 1 (index 3).
                                    if (flagTwoShift)
                                    {
                                        dataGrid1.SelectedIndex = save;
                                    }
                                    else
                                    {
                                        // On a one-shift day the next row is selected, so entry
                                        // continues with the next person's entry 1.
                                        dataGrid1.SelectedIndex = save + 1;
                                    }
                                    DataGridCellInfo info = dataGrid1.CurrentCell;
                                    if (flagTwoShift)
                                    {
                                        int nextcolumnindex = info.Column.DisplayIndex + 4;
                                        if (nextcolumnindex < dataGrid1.Columns.Count)
                                        {
                                            DataGridColumn nextcolumn = dataGrid1.ColumnFromDisplayIndex(nextcolumnindex);
                                            e.Handled = true;
                                            dataGrid1.CurrentCell = new DataGridCellInfo(dataGrid1.SelectedItem, nextcolumn);
                                        }
                                    }
                                    else
                                    {
                                        int nextcolumnindex = info.Column.DisplayIndex - 3;
                                        if (nextcolumnindex < dataGrid1.Columns.Count)
                                        {
                                            DataGridColumn nextcolumn = dataGrid1.ColumnFromDisplayIndex(nextcolumnindex);
                                            e.Handled = true;
                                            dataGrid1.CurrentCell = new DataGridCellInfo(dataGrid1.SelectedItem, nextcolumn);
                                        }
                                    }
                                }
                                else
                                {
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterHourEntry", "لطفا ساعت ورود 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                            else if (((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHours2", "ساعت ورود2"))
                            {
                                if (((PersonalTableNew)(dataGrid1.CurrentItem)).TIMEENTRYANDEXIT_EXTIME_1 == null &&
                                    ((PersonalTableNew)(dataGrid1.CurrentItem)).TIMEENTRYANDEXIT_ENTRYTIME_1 != null)
                                {
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAtExit1", "لطفا ساعت خروج 1 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                                else
                                {
                                    // save keeps the row index across the reload. Entry 2 is then
                                    // prefilled with the current time of day before the picker
                                    // opens, as in BeginningEdit.
                                    int save = dataGrid1.SelectedIndex;
                                    (dataGrid1.SelectedItem as PersonalTableNew).TIMEENTRYANDEXIT_ENTRYTIME_2 = DateTime.Now.TimeOfDay;
                                    lstp.Add(((PersonalTableNew)dataGrid1.CurrentItem));
                                    TimePickerManual timepickermanual = new TimePickerManual(clockregisterall,
                                        point.X, point.Y, 3, ShowDayOfWeek(datetimeAll, (lstp.First())));
                                    timepickermanual.ShowDialog();
                                    if (clockregisterall.flagisnull)
                                        return;
                                    LoadDataGrid(ClassDataBaseGartevel7.dateTime);
                                    dataGrid1.Focus();
                                    // The same row is kept, because exit 2 comes next for this
                                    // person.
                                    dataGrid1.SelectedIndex = save;
                                    DataGridCellInfo info = dataGrid1.CurrentCell;
                                    // From entry 2 (index 10), +2 lands on exit 2 (index 12).
                                    int nextcolumnindex = info.Column.DisplayIndex + 2;
                                    DataGridColumn nextcolumn = dataGrid1.ColumnFromDisplayIndex(nextcolumnindex);
                                    e.Handled = true;
                                    dataGrid1.CurrentCell = new DataGridCellInfo(dataGrid1.SelectedItem, nextcolumn);
                                }
                            }
                            else if (((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.ExitHours2", "ساعت خروج2"))
                            {
                                if (((PersonalTableNew)(dataGrid1.CurrentItem)).TIMEENTRYANDEXIT_ENTRYTIME_2 != null)
                                {
                                    // save keeps the row index across the reload. Exit 2 is then
                                    // prefilled with the current time of day before the picker
                                    // opens.
                                    int save = dataGrid1.SelectedIndex;
                                    (dataGrid1.SelectedItem as PersonalTableNew).TIMEENTRYANDEXIT_EXTIME_2 = DateTime.Now.TimeOfDay;
                                    lstp.Add(((PersonalTableNew)dataGrid1.CurrentItem));
                                    TimePickerManual timepickermanual = new TimePickerManual(clockregisterall,
                                        point.X, point.Y, 4, ShowDayOfWeek(datetimeAll, (lstp.First())));
                                    timepickermanual.ShowDialog();
                                    if (clockregisterall.flagisnull)
                                        return;
                                    LoadDataGrid(ClassDataBaseGartevel7.dateTime);
                                    dataGrid1.Focus();
                                    // After exit 2 the next row is selected, so the Enter flow
                                    // starts over at that person's entry 1.
                                    dataGrid1.SelectedIndex = save + 1;
                                    DataGridCellInfo info = dataGrid1.CurrentCell;
                                    // From exit 2 (index 12), -9 goes to entry 1 (index 3) on the
                                    // next row.
                                    int nextcolumnindex = info.Column.DisplayIndex - 9;
                                    if (nextcolumnindex < dataGrid1.Columns.Count)
                                    {
                                        DataGridColumn nextcolumn = dataGrid1.ColumnFromDisplayIndex(nextcolumnindex);
                                        e.Handled = true;
                                        dataGrid1.CurrentCell = new DataGridCellInfo(dataGrid1.SelectedItem, nextcolumn);
                                    }
                                }
                                else
                                {
                                    // Exit 2 without entry 2 is refused, and the picker is not
                                    // opened.
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterAHourEntry2", "لطفا ساعت ورود 2 را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                        }
                        // This reset runs only for Enter on a column not handled above. The
                        // handled branches return before reaching it.
                        clockregisterall.flagisnull = false;
                    }
                }
            }
            catch
            {
            }
        }

        private void dataGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This opens the per-person record window. For rows with at most one record, double-clicks
        /// on entry 1, exit 1 and exit 2 are ignored, since those columns use the picker.
        /// </summary>
        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, and then nothing happens.
                if (dataGrid1.SelectedIndex != -1)
                {
                    PersonalTableNew PT = dataGrid1.SelectedItem as PersonalTableNew;
                    if (PT.BILL_AAD <= 1)
                        if (((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.LoginHour1", "ساعت ورود1") ||
                            ((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut1", "ساعت خروج1") ||
                            ((DataGrid)(e.Source)).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.ExitHours2", "ساعت خروج2"))
                            return;

                    // Rows marked with full-day leave or a day-range mission (BILL_STATE 1) do not
                    // open the window.
                    if (PT.BILL_STATE == 0)
                    {
                        // The record window gets the row, the person's ID and the date without its
                        // time part. ShowDialog blocks until it closes.
                        Wintimetest wintimetest = new Wintimetest(PT, PT.PERSONALID, datetimeAll.Date);
                        wintimetest.ShowDialog();
                        using (Gartevel_dbGartevel7 gartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                        {
                            // The record count is taken again after the window closes, because it
                            // may have added or recycled records. Here the day is matched on
                            // .Date.
                            PT.BILL_AAD = gartevel.PayRollTimeEntryAndExits.Where(w => w.PERSONALID == PT.PERSONALID && datetimeAll.Date == w.TIMEENTRYANDEXIT_DATE.Value.Date && (w.TIMEENTRYANDEXIT_Recycle == false || w.TIMEENTRYANDEXIT_Recycle == null)).ToList().Count();
                        }
                        // Only BILL_AAD is refreshed, not the times or the lateness. Items.Refresh
                        // regenerates the rows, which reruns LoadingRow, so a row that now has
                        // several records turns red with blank times.
                        dataGrid1.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
