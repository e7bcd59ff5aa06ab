/*
 * Shows, for one day, every active staff member who passes the legal-status check with their
 * cyclic shift, clock-in/out, leave and mission data, and lets the user edit or delete those clock
 * records in a data grid. FillLists reads the day's rows from the database into Source and binds
 * it to dtgAll; filterSeratch narrows that same Source by the shared search fields. Double-click
 * or Enter on the arrival or exit cell opens a time dialog, and the picked time is written
 * straight to the row and saved through SetTime and InsertTimeEntryAndExit. Rows with several
 * records, or clicks on other columns, open the multi-record window instead and then reload the
 * whole list. In log mode the list is replaced by the one logged record, or by an edited record
 * and its earlier version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;
using DataBase.Class;
using Clock.Class;
using SharedDLL.AsanMessageBox;
using System.IO;
using Stimulsoft.Report;
using SharedDLL.Payroll;
namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for UcAllPersonalCycle.xaml
    /// </summary>
    public partial class UcAllPersonalCycle : UserControl
    {
        /// <summary>
        /// Staff loaded by the last FillLists call; the log-mode branches look people up here
        /// before querying the staff table.
        /// </summary>
        List<PayRollPersonal> personalAll = new List<PayRollPersonal>();
        /// <summary>
        /// Day being shown; every query in FillLists and every dialog opened from the grid compare
        /// against its Date part only.
        /// </summary>
        DateTime datetimday = DateTime.Now;
        /// <summary>
        /// When true, the control shows a logged change instead of a normal day. This stops the
        /// constructor from writing its view log and enables the log-mode rebuild in FillLists and
        /// the row highlight in dtgAll_LoadingRow.
        /// </summary>
        public bool flagisForlag = false;
        /// <summary>
        /// Record ID named by the log entry; log mode takes effect only when this is greater than
        /// zero.
        /// </summary>
        public int idEditeLog = 0;
        /// <summary>
        /// Kind of logged change, compared with ClassSettings.EnumTypeOfOperation. Only Insert is
        /// treated on its own; every other value goes to the edit/delete branch in FillLists.
        /// </summary>
        public int TypeOfOperation = 0;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Rows currently built for the day. Both FillLists and filterSeratch bind the grid to this
        /// list or to a filtered copy of it.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        public UcAllPersonalCycle(DateTime _datetimday, bool _flagisForlag = false, int _idEditeLog = 0, int _TypeOfOperation = 0)//0=Null    1=Insert   2=Edite   3=delet
        {
            TypeOfOperation = _TypeOfOperation;
            flagisForlag = _flagisForlag;
            idEditeLog = _idEditeLog;
            datetimday = _datetimday;
            // Language conversion is applied before InitializeComponent, so it runs before the
            // XAML content is created.
            new csLanguageManage().ConvertLanguage(this);
            InitializeComponent();
            // A view is logged only in normal mode, so opening the control to inspect a logged
            // change does not add a new log entry.
            if (!flagisForlag)
                new ClassSettings().SaveLog(1616/*نمایش تب پرسنلی متدیک*/, 0, null, 0, datetimday);
        }
        public void filterSeratch()
        {
            try
            {
                // Each search field adds a Contains clause only when it is not empty; i, j and l
                // hold the clauses for staff number, family name and name.
                string i = ClassDataBaseAsan7.AutoPersonal == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string j = ClassDataBaseAsan7.AutoFamily == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                // Adds the joining " && " only when both neighbours are non-empty. Example: staff
                // number "12", family empty and name "Ali" give k = "" and m = " && ", so n is
                // "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                string k = (i == string.Empty) || (j == string.Empty) ? "" : " && ";
                string l = ClassDataBaseAsan7.AutoName == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                string m = (i + k + j == string.Empty) || (l == string.Empty) ? "" : " && ";
                string n = i + k + j + m + l;
                if (n != string.Empty)
                {
                    // A null search value is passed as "", so a parameter that the predicate does
                    // not use is never null.
                    var z = Source.AsQueryable().Where(n,
                        ClassDataBaseAsan7.AutoPersonal ?? "",
                        ClassDataBaseAsan7.AutoFamily ?? "",
                        ClassDataBaseAsan7.AutoName ?? "").ToList();
                    // The filtered result is a new List, so later edits through the grid change
                    // the same row objects that Source holds.
                    dtgAll.ItemsSource = z;
                    dtgAll.Items.Refresh();
                }
                else
                {
                    // With no search text the grid shows the full Source without copying it.
                    dtgAll.ItemsSource = Source;
                    dtgAll.Items.Refresh();
                }
            }
            catch (Exception exp)
            {
                // Errors, including a malformed predicate, are reported and leave the grid as it
                // was.
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Rebuilds Source for datetimday from the database and binds it to dtgAll; every dialog
        /// and the delete action call it again to refresh. The day's in/outs, shifts, leaves and
        /// missions are each read in one query, then matched to staff in memory.
        /// </summary>
        private void FillLists()
        {
            using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                try
                {
                    // Keeps staff whose PERSONAL_STATE is false and whose first non-recycled
                    // legal-status row has LEGALSTATUSPRIVATE_Negahbani set to true.
                    personalAll = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false &&
                       w.PayRollLegalStatusPrivates.Where(p => p.PERSONALID == w.PERSONALID && (p.LEGALSTATUSPRIVATE_Recycle == false || p.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault().LEGALSTATUSPRIVATE_Negahbani == true
                        ).ToList();


                    // Clock records are matched by the date of their IN time only, and recycled
                    // (soft-deleted) records are skipped. An exit on the next day still counts for
                    // the day of its arrival.
                    List<PayRollInOutCycle> inOuts = db.PayRollInOutCycles.Where(w => w.INOUTCTCLE_IN.Value.Date == datetimday.Date && (w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null)).ToList();
                    // Per-person shifts for the day; PERSONALID 0 is excluded here and read
                    // separately below.
                    List<PayRollSetShiftCyclic> shifts = db.PayRollSetShiftCyclics.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == datetimday.Date
                        && w.PERSONALID > 0 && (w.RECYCLED == false || w.RECYCLED == null)).ToList();
                    // The day's shift stored with PERSONALID 0. It is used for anyone who has no
                    // shift of their own; if there is none, both shift times stay null.
                    PayRollSetShiftCyclic shiftAllee = db.PayRollSetShiftCyclics.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == datetimday.Date
                        && w.PERSONALID == 0 && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault();
                    // Leaves for the day. Only full-time leaves are used per person below.
                    List<PayRollLeave> leave = db.PayRollLeaves.Where(w => w.LEAVE_DATEIN.Value.Date == datetimday.Date
                     && w.PERSONALID > 0 && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                    // Missions for the day. Only missions with MISSION_TYPE greater than zero are
                    // used per person below.
                    List<PayRollMission> missions = db.PayRollMissions.Where(w => w.MISSION_INDATETIME.Value.Date == datetimday.Date
                       && w.PERSONALID > 0 && (w.MISSION_Recycle == false || w.MISSION_Recycle == null)).ToList();


                    // A fresh list is built on each call, so rows left from an earlier call or
                    // from a filter do not carry over.
                    Source = new List<PersonalTableNew>();
                    foreach (PayRollPersonal item in personalAll)
                    {

                        // Only the first matching shift is used if a person has several on the
                        // same day.
                        PayRollSetShiftCyclic shiftAlle = shifts.Where(w => w.PERSONALID == item.PERSONALID).FirstOrDefault();
                        // All of the person's clock records for the day; their count decides
                        // whether times are shown on the row or only through the multi-record
                        // window.
                        List<PayRollInOutCycle> inOutAlles = inOuts.Where(w => w.PERSONALID == item.PERSONALID).ToList();
                        // Only a full-day leave marks the row.
                        PayRollLeave leaves = leave.Where(w => w.PERSONALID == item.PERSONALID && w.LEAVE_FULLTIME == true).FirstOrDefault();
                        // Checked after the leave, so a day with both a full-day leave and a
                        // mission ends up with the mission label.
                        PayRollMission missionss = missions.Where(w => w.PERSONALID == item.PERSONALID && w.MISSION_TYPE > 0).FirstOrDefault();
                        string employmentHolidayRecord = "";
                        // A non-empty label here later disables the row in dtgAll_LoadingRow.
                        if (leaves != null)
                        {
                            employmentHolidayRecord = "مرخصی روزانه";
                        }
                        if (missionss != null)
                        {
                            employmentHolidayRecord = "ماموریت روزانه";
                        }
                        // The two row shapes differ only in where the shift times come from: the
                        // person's own shift, or else the PERSONALID 0 shift. Shift times are left
                        // null when NubmerOfShift is zero or less.
                        if (shiftAlle != null)
                        {
                            Source.Add(new PersonalTableNew
                            {
                                PERSONALID = item.PERSONALID,
                                PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = item.PERSONAL_NAME,
                                PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                                BILL_STATE = 0,
                                InShiftCycle_DATETIME = shiftAlle.SETSHIFTCICLIC_NubmerOfShift > 0 ? shiftAlle.SETSHIFTCICLIC_DATETIMEIN : null,
                                OutShiftCycle_DATETIME = shiftAlle.SETSHIFTCICLIC_NubmerOfShift > 0 ? shiftAlle.SETSHIFTCICLIC_DATETIMEOUT : null,
                                InCycle_DATETIME = inOutAlles.Count == 1 ? inOutAlles.FirstOrDefault().INOUTCTCLE_IN : null,
                                OutCycle_DATETIME = inOutAlles.Count == 1 ? inOutAlles.FirstOrDefault().INOUTCTCLE_OUT : null,
                                DBId = inOutAlles.Count == 1 ? inOutAlles.FirstOrDefault().INOUTCTCLE_ID : 0,
                                RecycleId = inOutAlles.Count > 0 ? inOutAlles.FirstOrDefault().INOUTCTCLE_RecycleID : 0,
                                BILL_AAD = inOutAlles.Count,
                                EMPLOYMENT_TRECORDS = employmentHolidayRecord
                            });
                        }
                        else
                        {
                            // Times, DBId and RecycleId follow the same count rules as the branch
                            // above. With exactly one record, its times and ID are shown. With two
                            // or more, DBId is 0, BILL_AAD holds the count, and RecycleId comes
                            // from the first record.
                            Source.Add(new PersonalTableNew
                            {
                                PERSONALID = item.PERSONALID,
                                PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = item.PERSONAL_NAME,
                                PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                                BILL_STATE = 0,
                                InShiftCycle_DATETIME = shiftAllee == null ? null : (shiftAllee.SETSHIFTCICLIC_NubmerOfShift > 0 ? shiftAllee.SETSHIFTCICLIC_DATETIMEIN : null),
                                OutShiftCycle_DATETIME = shiftAllee == null ? null : (shiftAllee.SETSHIFTCICLIC_NubmerOfShift > 0 ? shiftAllee.SETSHIFTCICLIC_DATETIMEOUT : null),
                                InCycle_DATETIME = inOutAlles.Count == 1 ? inOutAlles.FirstOrDefault().INOUTCTCLE_IN : null,
                                OutCycle_DATETIME = inOutAlles.Count == 1 ? inOutAlles.FirstOrDefault().INOUTCTCLE_OUT : null,
                                DBId = inOutAlles.Count == 1 ? inOutAlles.FirstOrDefault().INOUTCTCLE_ID : 0,
                                RecycleId = inOutAlles.Count > 0 ? inOutAlles.FirstOrDefault().INOUTCTCLE_RecycleID : 0,
                                BILL_AAD = inOutAlles.Count,
                                EMPLOYMENT_TRECORDS = employmentHolidayRecord
                            });
                        }

                    }



                    //نمایش تغییر و ویرایش و یا اضافه عملیات در ورود و خروج پرسنل
                    if (flagisForlag && idEditeLog > 0)
                    {
                        // Insert: the list is replaced by one row for the inserted record alone.
                        if (TypeOfOperation == (int)ClassSettings.EnumTypeOfOperation.Insert)
                        {
                            // The day's rows are dropped; only the logged record is shown.
                            Source = new List<PersonalTableNew>();
                            // The logged record is read even if it is recycled or belongs to
                            // another day, because it comes straight from idEditeLog.
                            var InOutAlleee = db.PayRollInOutCycles.Where(w => idEditeLog == w.INOUTCTCLE_ID).FirstOrDefault();
                            // The person is looked up in personalAll first, then in the whole
                            // staff table when not in the active-staff list above.
                            var itemPerson = personalAll.Where(w => w.PERSONALID == InOutAlleee.PERSONALID).FirstOrDefault()
                                ?? db.PayRollPersonals.Where(w => w.PERSONALID == InOutAlleee.PERSONALID).FirstOrDefault();
                            // BILL_AAD is 1, so the row stays editable like a single-record row.
                            Source.Add(new PersonalTableNew()
                            {
                                PERSONALID = itemPerson.PERSONALID,
                                PERSONAL_NPERSSONAL = itemPerson.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = itemPerson.PERSONAL_NAME,
                                PERSONAL_FAMILY = itemPerson.PERSONAL_FAMILY,
                                BILL_STATE = 0,
                                InCycle_DATETIME = InOutAlleee.INOUTCTCLE_IN,
                                OutCycle_DATETIME = InOutAlleee.INOUTCTCLE_OUT,
                                DBId = InOutAlleee.INOUTCTCLE_ID,
                                BILL_AAD = 1,
                                DesctiptionSet = "ثبت شده"
                            });
                        }
                        else
                        {
                            // Edit or delete: keeps the day rows whose first record's RecycleId
                            // points at the logged ID.
                            Source = Source.Where(w => w.RecycleId== idEditeLog).ToList();
                            // No row points at the logged ID, so the logged record itself is shown
                            // under the delete label.
                            if (Source.Count == 0)
                            {
                                // Reads the logged record by ID, the same way as the insert
                                // branch.
                                var InOutAlleee = db.PayRollInOutCycles.Where(w => idEditeLog == w.INOUTCTCLE_ID).FirstOrDefault();
                                var itemPerson = personalAll.Where(w => w.PERSONALID == InOutAlleee.PERSONALID).FirstOrDefault()
                                    ?? db.PayRollPersonals.Where(w => w.PERSONALID == InOutAlleee.PERSONALID).FirstOrDefault();
                                Source.Add(new PersonalTableNew()
                                {
                                    PERSONALID = itemPerson.PERSONALID,
                                    PERSONAL_NPERSSONAL = itemPerson.PERSONAL_NPERSSONAL,
                                    PERSONAL_NAME = itemPerson.PERSONAL_NAME,
                                    PERSONAL_FAMILY = itemPerson.PERSONAL_FAMILY,
                                    BILL_STATE = 0,
                                    InCycle_DATETIME = InOutAlleee.INOUTCTCLE_IN,
                                    OutCycle_DATETIME = InOutAlleee.INOUTCTCLE_OUT,
                                    DBId = InOutAlleee.INOUTCTCLE_ID,
                                    BILL_AAD = 1,
                                    DesctiptionSet = "حذف شده"
                                });
                            }
                            else
                            {
                                // The matching day row gets the edited label, and a second row
                                // with the record its RecycleId points to is appended after it.
                                Source.FirstOrDefault().DesctiptionSet = "ویرایش شده";
                                // Looks up the earlier version by the first row's RecycleId, which
                                // at this point equals idEditeLog.
                                var inOutCycle = db.PayRollInOutCycles.Where(w => Source.FirstOrDefault().RecycleId == w.INOUTCTCLE_ID).FirstOrDefault();
                                // This appended row has index 1, which dtgAll_LoadingRow paints
                                // bold red in log mode.
                                Source.Add(new PersonalTableNew()
                                {
                                    PERSONALID = Source.FirstOrDefault().PERSONALID,
                                    PERSONAL_NPERSSONAL = Source.FirstOrDefault().PERSONAL_NPERSSONAL,
                                    PERSONAL_NAME = Source.FirstOrDefault().PERSONAL_NAME,
                                    PERSONAL_FAMILY = Source.FirstOrDefault().PERSONAL_FAMILY,
                                    BILL_STATE = 0,
                                    InCycle_DATETIME = inOutCycle.INOUTCTCLE_IN,
                                    OutCycle_DATETIME = inOutCycle.INOUTCTCLE_OUT,
                                    DBId = inOutCycle.INOUTCTCLE_ID,
                                    BILL_AAD = 1,
                                    DesctiptionSet = "قبل از ویرایش"
                                });
                            }
                        }
                    }
                    // Any exception while building the list is reported, leaving the grid with
                    // whatever Source held before.
                    dtgAll.ItemsSource = Source;
                    // Refresh redraws the rows, since the same row objects may be shown again
                    // after their fields change.
                    dtgAll.Items.Refresh();

                }
                catch (Exception exp)
                {
                    SharedDLL.ClassExceptions.exeption(exp, "");
                }
            }
        }
        /// <summary>
        /// The list is loaded each time the control is loaded, not in the constructor, so the grid
        /// exists before ItemsSource is set.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            FillLists();
        }

        /// <summary>
        /// Styles each row as it is created, based on its record count, log mode and leave/mission
        /// label.
        /// </summary>
        private void dtgAll_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                //تشخیص ردیف های پرسنلی که اطلاعات دارند با بولد کردن
                PersonalTableNew Rep = new PersonalTableNew();
                Rep = (PersonalTableNew)e.Row.Item;
                // A row with more than one clock record is shown bold red, and its own times are
                // cleared. The individual times can then only be seen and edited in the
                // multi-record window.
                if (Rep.BILL_AAD > 1)
                {
                    e.Row.FontWeight = FontWeights.Bold;
                    e.Row.Foreground = new SolidColorBrush(Colors.Red);
                    // The times are cleared on the row object itself, so Source loses them until
                    // the next FillLists.
                    Rep.InCycle_DATETIME = null;
                    Rep.OutCycle_DATETIME = null;
                    e.Row.ToolTip = Lang.ChangLanguage("Fixed.ToViewDoubleClickEntryAndExit", "برای مشاهده ورود و خروج شخص دابل کلیک کنید");
                }
                else
                {
                    e.Row.FontWeight = FontWeights.Normal;
                    e.Row.Foreground = new SolidColorBrush(Colors.Black);
                    e.Row.ToolTip = null;
                }

                // In log mode the second row, the earlier version added by FillLists, is
                // highlighted too.
                if (idEditeLog > 0 && flagisForlag && e.Row.GetIndex() == 1)
                {
                    e.Row.FontWeight = FontWeights.Bold;
                    e.Row.Foreground = new SolidColorBrush(Colors.Red);
                }
                // Rows with a leave or mission label are disabled, so their times cannot be
                // selected or edited in the grid.
                if (Rep.EMPLOYMENT_TRECORDS != null)
                {
                    if (Rep.EMPLOYMENT_TRECORDS != "")
                    {
                        e.Row.IsEnabled = false;
                    }
                    else
                    {
                        e.Row.IsEnabled = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts editing from a double-click. On a single-record row, the arrival and exit columns
        /// open a time dialog. Everything else opens WinMultiInOutCycle for the person and then
        /// reloads the list.
        /// </summary>
        private void dtgAll_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Nothing happens when no row is selected.
                if (dtgAll.SelectedIndex != -1)
                {
                    PersonalTableNew personalData = (dtgAll.SelectedItem as PersonalTableNew);
                    // Rows with zero or one record are edited in place; BILL_AAD greater than 1
                    // goes to the multi-record window.
                    if (personalData.BILL_AAD <= 1)
                    {
                        // Columns are recognised by comparing their header text with the
                        // translated labels. A header that does not match either label falls
                        // through to the multi-record window.
                        if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود")
                            || (e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج"))
                        {
                            // Finds the cell of the current column: first the row container, then
                            // its cells presenter, then the cell in that presenter.
                            DependencyObject dependencyObject = (e.Source as DataGrid).ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                            DataGridCellsPresenter aa1 = GetVisualChild<DataGridCellsPresenter>(dependencyObject);

                            // Looks up the cell inside the presenter found above.
                            DependencyObject cell = aa1.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                            DataGridCell cell1 = cell as DataGridCell;
                            // A cell that is not realised yet is scrolled into view once, then
                            // looked up again.
                            if (cell1 == null)
                            {
                                (e.Source as DataGrid).ScrollIntoView(dependencyObject, (e.Source as DataGrid).CurrentCell.Column);
                                cell = aa1.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                                cell1 = cell as DataGridCell;
                            }
                            Point r1 = cell1.PointToScreen(new Point());
                            if (dtgAll.SelectedIndex != -1)
                            {
                                int indexSelect = dtgAll.SelectedIndex;
                                if (e.Source != null)
                                {
                                    if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود"))
                                    {
                                        // The dialog gets the day, 0 for the arrival column, and
                                        // the row's current arrival time.
                                        winTimeSpanDate winTimeSPnDat = new winTimeSpanDate(datetimday, 0, ((e.Source as DataGrid).SelectedItem as PersonalTableNew).InCycle_DATETIME);
                                        winTimeSPnDat.FontFamily = FontFamily;
                                        winTimeSPnDat.FontSize = FontSize;
                                        winTimeSPnDat.ShowDialog();
                                        // The row that was selected before the dialog is selected
                                        // again, so the time below is written to that row.
                                        dtgAll.SelectedIndex = indexSelect;
                                        // Only a confirmed dialog changes the row. Seconds are set
                                        // to zero, and the whole row is saved right away through
                                        // SetTime.
                                        if (winTimeSPnDat.FlagDateOk == true)
                                        {
                                            ((e.Source as DataGrid).SelectedItem as PersonalTableNew).InCycle_DATETIME =
                                               new DateTime(
                                                   winTimeSPnDat.DateTimeSave.Date.Year,
                                                   winTimeSPnDat.DateTimeSave.Date.Month,
                                                   winTimeSPnDat.DateTimeSave.Date.Day,
                                                   winTimeSPnDat.DateTimeSave.TimeOfDay.Hours,
                                                   winTimeSPnDat.DateTimeSave.TimeOfDay.Minutes, 0);

                                            //گرفتن زمان آستانه
                                            SetTime();
                                        }

                                        // Refresh shows the new time even though the row object
                                        // was changed outside the grid's own editing.
                                        dtgAll.Items.Refresh();
                                        dtgAll.Focus();
                                        DataGridCellInfo currentCellInfo = dtgAll.CurrentCell;
                                        // After the arrival column, focus moves one column to the
                                        // right. The bound check stops a move past the last
                                        // column.
                                        int currentDisplayIndex = currentCellInfo.Column.DisplayIndex + 1;
                                        // Make sure the index isn't out of range
                                        if (currentDisplayIndex < dtgAll.Columns.Count)
                                        {
                                            DataGridColumn nextColumn = dtgAll.ColumnFromDisplayIndex(currentDisplayIndex);
                                            e.Handled = true;
                                            dtgAll.CurrentCell = new DataGridCellInfo(dtgAll.SelectedItem, nextColumn);
                                        }
                                    }
                                    else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج"))
                                    {
                                        // An exit time can only be set once the row has an arrival
                                        // time; otherwise a message is shown and nothing is
                                        // changed.
                                        if ((dtgAll.CurrentItem as PersonalTableNew).InCycle_DATETIME.HasValue == true)
                                        {
                                            // The exit dialog gets 1 and, like the arrival dialog,
                                            // the row's arrival time.
                                            winTimeSpanDate winTimeSPnDat = new winTimeSpanDate(datetimday, 1, ((e.Source as DataGrid).SelectedItem as PersonalTableNew).InCycle_DATETIME);
                                            winTimeSPnDat.FontFamily = FontFamily;
                                            winTimeSPnDat.FontSize = FontSize;
                                            winTimeSPnDat.ShowDialog();
                                            if (winTimeSPnDat.FlagDateOk == true)
                                            {
                                                ((e.Source as DataGrid).SelectedItem as PersonalTableNew).OutCycle_DATETIME =
                                                   new DateTime(
                                                       winTimeSPnDat.DateTimeSave.Date.Year,
                                                       winTimeSPnDat.DateTimeSave.Date.Month,
                                                       winTimeSPnDat.DateTimeSave.Date.Day,
                                                       winTimeSPnDat.DateTimeSave.TimeOfDay.Hours,
                                                       winTimeSPnDat.DateTimeSave.TimeOfDay.Minutes,
                                                       0);
                                                //گرفتن زمان آستانه
                                                SetTime();

                                            }

                                            dtgAll.Items.Refresh();
                                            dtgAll.Focus();
                                            // After an exit edit, the next row is selected so
                                            // entry can continue down the list.
                                            dtgAll.SelectedIndex = indexSelect + 1;

                                            DataGridCellInfo currentCellInfo = dtgAll.CurrentCell;
                                            // The current cell moves one display index to the
                                            // left, from the exit column back toward the arrival
                                            // column.
                                            int incColumnDisplayIndex = currentCellInfo.Column.DisplayIndex - 1;
                                            // Make sure the index isn't out of range
                                            if (incColumnDisplayIndex < dtgAll.Columns.Count)
                                            {
                                                DataGridColumn nextColumn = dtgAll.ColumnFromDisplayIndex(incColumnDisplayIndex);
                                                e.Handled = true;
                                                dtgAll.CurrentCell = new DataGridCellInfo(dtgAll.SelectedItem, nextColumn);
                                            }
                                        }
                                        else
                                        {
                                            // The return leaves the selection and the current cell
                                            // as they were.
                                            csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterArrivalTime", "لطفا ساعت ورود  را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other columns on a single-record row also open the multi-record
                            // window. The list is reloaded afterwards so counts and times match
                            // the database.
                            WinMultiInOutCycle winMultiInOut = new WinMultiInOutCycle(datetimday, personalData.PERSONALID);
                            winMultiInOut.ShowDialog();
                            FillLists();
                        }
                    }
                    else
                    {
                        // Rows with several records are only edited here; FillLists then recounts
                        // them.
                        WinMultiInOutCycle winMultiInOut = new WinMultiInOutCycle(datetimday, personalData.PERSONALID);
                        winMultiInOut.ShowDialog();
                        FillLists();
                    }
                }
                else
                { }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Saves the selected row through InsertTimeEntryAndExit; both time dialogs call it after a
        /// confirmed edit.
        /// </summary>
        private void SetTime()
        {
            //گرفتن زمان آستانه
            InsertTimeEntryAndExit((PersonalTableNew)dtgAll.SelectedItem);
        }
        /// <summary>
        /// Depth-first search of the visual tree that returns the first descendant of type TRet in
        /// pre-order. A null target, or no match, returns null.
        /// </summary>
        public static TRet GetVisualChild<TRet>(DependencyObject Target) where TRet : DependencyObject
        {
            // A null start, such as a row container that is not generated yet, ends the search at
            // once.
            if (Target == null) return default(TRet);

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(Target); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(Target, i);
                // A direct child of the right type wins before any of its own children are
                // searched.
                if (child != null && child is TRet) return (TRet)child;
                // Searches this child's subtree before moving on to the next sibling.
                TRet potentialDesiredChild = GetVisualChild<TRet>(child);
                if (potentialDesiredChild != null) return potentialDesiredChild;
            }

            return default(TRet);
        }

        /// <summary>
        /// The Enter key runs the same editing flow as a double-click on the current cell. Any
        /// other key is left to the grid.
        /// </summary>
        private void dtgAll_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dtgAll.SelectedIndex != -1)
                {
                    // Only Enter is handled, and only when a row is selected.
                    if (e.Key == Key.Enter)
                    {
                        PersonalTableNew personalData = (dtgAll.SelectedItem as PersonalTableNew);
                        // Same rule as the double-click: more than one record sends the user to
                        // the multi-record window.
                        if (personalData.BILL_AAD <= 1)
                        {
                            // The column is again recognised by its translated header text.
                            if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود")
                                || (e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج"))
                            {
                                DependencyObject dependencyObject = (e.Source as DataGrid).ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                                DataGridCellsPresenter aa1 = GetVisualChild<DataGridCellsPresenter>(dependencyObject);

                                DependencyObject cell = aa1.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                                DataGridCell cell1 = cell as DataGridCell;
                                if (cell1 == null)
                                {
                                    (e.Source as DataGrid).ScrollIntoView(dependencyObject, (e.Source as DataGrid).CurrentCell.Column);
                                    cell = aa1.ItemContainerGenerator.ContainerFromItem((e.Source as DataGrid).CurrentCell.Item);
                                    cell1 = cell as DataGridCell;
                                }
                                Point r1 = cell1.PointToScreen(new Point());
                                if (dtgAll.SelectedIndex != -1)
                                {
                                    int indexSelect = dtgAll.SelectedIndex;
                                    if (e.Source != null)
                                    {
                                        if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود"))
                                        {
                                            // Arrival edit, identical to the double-click branch:
                                            // 0 for arrival, the current arrival time, and seconds
                                            // set to zero on save.
                                            winTimeSpanDate winTimeSPnDat = new winTimeSpanDate(datetimday, 0, ((e.Source as DataGrid).SelectedItem as PersonalTableNew).InCycle_DATETIME);
                                            winTimeSPnDat.FontFamily = FontFamily;
                                            winTimeSPnDat.FontSize = FontSize;
                                            winTimeSPnDat.ShowDialog();
                                            dtgAll.SelectedIndex = indexSelect;
                                            if (winTimeSPnDat.FlagDateOk == true)
                                            {
                                                ((e.Source as DataGrid).SelectedItem as PersonalTableNew).InCycle_DATETIME =
                                                   new DateTime(
                                                       winTimeSPnDat.DateTimeSave.Date.Year,
                                                       winTimeSPnDat.DateTimeSave.Date.Month,
                                                       winTimeSPnDat.DateTimeSave.Date.Day,
                                                       winTimeSPnDat.DateTimeSave.TimeOfDay.Hours,
                                                       winTimeSPnDat.DateTimeSave.TimeOfDay.Minutes, 0);

                                                //گرفتن زمان آستانه
                                                SetTime();
                                            }

                                            dtgAll.Items.Refresh();
                                            dtgAll.Focus();
                                            DataGridCellInfo currentCellInfo = dtgAll.CurrentCell;
                                            int currentDisplayIndex = currentCellInfo.Column.DisplayIndex + 1;
                                            // Make sure the index isn't out of range
                                            if (currentDisplayIndex < dtgAll.Columns.Count)
                                            {
                                                DataGridColumn nextColumn = dtgAll.ColumnFromDisplayIndex(currentDisplayIndex);
                                                // Marking Enter handled keeps the grid from doing
                                                // its own Enter move after focus has been moved to
                                                // the next column.
                                                e.Handled = true;
                                                dtgAll.CurrentCell = new DataGridCellInfo(dtgAll.SelectedItem, nextColumn);
                                            }
                                        }
                                        else if ((e.Source as DataGrid).CurrentCell.Column.Header.ToString() == Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج"))
                                        {
                                            // As with the double-click, the exit needs an arrival
                                            // time first.
                                            if ((dtgAll.CurrentItem as PersonalTableNew).InCycle_DATETIME.HasValue == true)
                                            {
                                                winTimeSpanDate winTimeSPnDat = new winTimeSpanDate(datetimday, 1, ((e.Source as DataGrid).SelectedItem as PersonalTableNew).InCycle_DATETIME);
                                                winTimeSPnDat.FontFamily = FontFamily;
                                                winTimeSPnDat.FontSize = FontSize;
                                                winTimeSPnDat.ShowDialog();
                                                if (winTimeSPnDat.FlagDateOk == true)
                                                {
                                                    ((e.Source as DataGrid).SelectedItem as PersonalTableNew).OutCycle_DATETIME =
                                                       new DateTime(
                                                           winTimeSPnDat.DateTimeSave.Date.Year,
                                                           winTimeSPnDat.DateTimeSave.Date.Month,
                                                           winTimeSPnDat.DateTimeSave.Date.Day,
                                                           winTimeSPnDat.DateTimeSave.TimeOfDay.Hours,
                                                           winTimeSPnDat.DateTimeSave.TimeOfDay.Minutes,
                                                           0);
                                                    //گرفتن زمان آستانه
                                                    SetTime();

                                                }


                                                dtgAll.Items.Refresh();
                                                dtgAll.Focus();
                                                // Moves to the next row, then one column to the
                                                // left, the same as the double-click path.
                                                dtgAll.SelectedIndex = indexSelect + 1;

                                                DataGridCellInfo currentCellInfo = dtgAll.CurrentCell;
                                                int incColumnDisplayIndex = currentCellInfo.Column.DisplayIndex - 1;
                                                // Make sure the index isn't out of range
                                                if (incColumnDisplayIndex < dtgAll.Columns.Count)
                                                {
                                                    DataGridColumn nextColumn = dtgAll.ColumnFromDisplayIndex(incColumnDisplayIndex);
                                                    e.Handled = true;
                                                    dtgAll.CurrentCell = new DataGridCellInfo(dtgAll.SelectedItem, nextColumn);
                                                }
                                            }
                                            else
                                            {
                                                // Shown when Enter is pressed on the exit column of
                                                // a row with no arrival time.
                                                csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterArrivalTime", "لطفا ساعت ورود  را وارد فرمایید") + " !", "", MessageBoxButton.OK);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Enter on any other column of a single-record row opens the
                                // multi-record window and then reloads.
                                WinMultiInOutCycle winMultiInOut = new WinMultiInOutCycle(datetimday, personalData.PERSONALID);
                                winMultiInOut.ShowDialog();
                                FillLists();
                            }
                        }
                        else
                        {
                            WinMultiInOutCycle winMultiInOut = new WinMultiInOutCycle(datetimday, personalData.PERSONALID);
                            winMultiInOut.ShowDialog();
                            FillLists();
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Prints the rows now bound to the grid, so an active search filter also limits the
        /// printout.
        /// </summary>
        private void MenuPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                StiReport stimulsoftReport = new StiReport();
                // Nothing is printed, and no message is shown, when the PrintPayRoll folder is
                // missing under the current directory.
                if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                {
                    HeaderReport ReportHeader1 = new HeaderReport("ورود و خروج", "", null, null);
                    stimulsoftReport.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\EnterAndExit.mrt");
                    stimulsoftReport.RegBusinessObject("HeaderRep", "HeaderRep", "HeaderRep", ReportHeader1);
                    // The cast works because both FillLists and filterSeratch always bind a List
                    // of PersonalTableNew.
                    stimulsoftReport.RegBusinessObject("lstPersonal", "lstPersonal", "lstPersonal", (List<PersonalTableNew>)dtgAll.ItemsSource);
                    stimulsoftReport.Compile();
                    stimulsoftReport.Show();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Soft-deletes the clock record of the selected row by setting its recycle flag, then logs
        /// the action and reloads.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var ssp = (dtgAll.SelectedItem as PersonalTableNew);
                    // DBId is set only on rows with exactly one record, so a row with several
                    // records or none matches nothing here and nothing changes.
                    var qw = db.PayRollInOutCycles.Where(w => w.INOUTCTCLE_ID == ssp.DBId).FirstOrDefault();
                    if (qw != null)
                    {
                        // The record is flagged, time-stamped and tagged with the user instead of
                        // being removed. FillLists and the day queries skip recycled records.
                        qw.INOUTCTCLE_Recycle = true;
                        qw.INOUTCTCLE_RecycleDateSet = DateTime.Now;
                        qw.INOUTCTCLE_RecycleUSID = ClassDataBaseAsan7.USID;
                        // Changes are saved before logging, so the log is only written after a
                        // successful save.
                        db.SubmitChanges();
                        // The log entry refers to the deleted record's ID.
                        new ClassSettings().SaveLog(1613/*حذف ورود و خروج*/, qw.INOUTCTCLE_ID, null, null, datetimday);
                        // A reload drops the deleted record from the row counts and times.
                        FillLists();
                    }
                }

            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Saves the arrival and departure of one person of the day's cyclic-shift list: the record the row
        /// was loaded from (DBId) gets the row's times; a row with no record yet becomes a new
        /// record, whose ID is then kept on the row.
        /// </summary>
        public void InsertTimeEntryAndExit(PersonalTableNew pt)
        {
            try
            {
                // With no selected row there is nothing to save.
                if (pt == null)
                    return;
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // A row without a DBId, or whose DBId matches no record, is treated as new.
                    PayRollInOutCycle record = pt.DBId > 0 ? db.PayRollInOutCycles.FirstOrDefault(w => w.INOUTCTCLE_ID == pt.DBId) : null;
                    if (record == null)
                    {
                        // A new record is created only when the row has at least one time, so
                        // saving an empty row writes nothing.
                        if (pt.InCycle_DATETIME == null && pt.OutCycle_DATETIME == null)
                            return;
                        // A new record starts with only the person's ID. The day comes from the IN
                        // time written below.
                        record = new PayRollInOutCycle();
                        record.PERSONALID = pt.PERSONALID;
                        db.PayRollInOutCycles.InsertOnSubmit(record);
                    }
                    // Both times are always copied, so a null on the row also clears that time on
                    // an existing record.
                    record.INOUTCTCLE_IN = pt.InCycle_DATETIME;
                    record.INOUTCTCLE_OUT = pt.OutCycle_DATETIME;
                    // Every save stamps the current time and user, whether it updates or inserts.
                    record.DATESET = DateTime.Now;
                    record.USID = ClassDataBaseGartevel7.USID.ToString();
                    // One SubmitChanges writes the insert or update together with the stamps.
                    db.SubmitChanges();
                    // The record's ID, now set for an insert too, is copied back to the row. A
                    // second edit of the same row then updates this record instead of inserting
                    // another.
                    pt.DBId = record.INOUTCTCLE_ID;
                }
            }
            catch (Exception ex)
            {
                // Any failure while saving is reported, and the row keeps the time the user
                // picked.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
