/*
 * Loads one person's time entry and exit records for a single day into an editable list, with one
 * row per shift, and writes the edited list back. The constructor splits each record into a
 * shift-1 row and, when the schedule has a second-shift start, a shift-2 row, and both rows carry
 * the record id. Adding a row appends an unsaved blank row, while deleting a row changes or
 * removes its record in the database at once. Saving checks neighbouring rows for overlap and
 * inserts a new record for every row with a complete entry, placing or splitting its times across
 * the two shift column pairs by the schedule bounds in Ptn. It then deletes every record the rows
 * were loaded from and closes. All handlers share the row list ffg together with the person id and
 * day passed to the constructor.
 */
using Clock.Class;
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for Wintimetest.xaml
    /// </summary>
    public partial class Wintimetest : Window
    {
        public void Dictionary(string Name)
        {

        }

        /// <summary>
        /// Rows bound to the list. Each row holds one shift of a stored record, and both shifts of
        /// a record share the same id; a row with id 0 was added in this window. Every handler
        /// reads and changes this one list.
        /// </summary>
        List<SetTimeclassw> ffg = new List<SetTimeclassw>();
        /// <summary>
        /// Person whose records are shown; the load query filters on it, and it is set on every new
        /// row and inserted record.
        /// </summary>
        int personalIdall = 0;
        /// <summary>
        /// Schedule whose SETSHIFT_* bounds decide how save places times into the shift-1 and
        /// shift-2 columns; the constructor replaces this instance with its argument.
        /// </summary>
        PersonalTableNew Ptn = new PersonalTableNew();
        /// <summary>
        /// The day being edited; loading compares only its date part, and save writes it unchanged
        /// as the record date.
        /// </summary>
        DateTime datetimen;
        /// <summary>
        /// Set in the constructor when the schedule has a second-shift start; only loading reads
        /// it, while save tests the schedule values directly.
        /// </summary>
        bool flagshift2 = false;
        /// <summary>
        /// Supplies the overlap warning text; each lookup passes a key and a fallback text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// The fields are assigned before the query so its filter can use them, and
        /// InitializeComponent runs before lsv is touched. Records are turned into rows and bound
        /// to lsv.
        /// </summary>
        public Wintimetest(PersonalTableNew _Ptn, int _personalIdall, DateTime _datetimen)
        {
            datetimen = _datetimen;
            personalIdall = _personalIdall;
            Ptn = _Ptn;
            InitializeComponent();
            if (Ptn.SETSHIFT_IN2.HasValue)
            {
                flagshift2 = true;
            }
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Matches on the date part only, so any time of day in TIMEENTRYANDEXIT_DATE or
                // _datetimen is ignored; rows follow the order the query returns.
                var P = db.PayRollTimeEntryAndExits.Where(w => w.PERSONALID == personalIdall && w.TIMEENTRYANDEXIT_DATE.Value.Date == datetimen.Date).ToList();
                if (P.Count > 0)
                {
                    foreach (var item in P)
                    {
                        // The shift-1 row; it is added further down only when the record has a
                        // shift-1 entry time.
                        SetTimeclassw ds = new SetTimeclassw();
                        ds.id = item.ID; ;
                        ds.personalid = item.PERSONALID.Value;
                        ds.datetimee = item.TIMEENTRYANDEXIT_DATE.Value;
                        if (item.TIMEENTRYANDEXIT_ENTRYTIME_1.HasValue)
                        {
                            // Builds zero-padded HH:mm text from the TimeSpan and drops seconds,
                            // e.g. 8 h 5 min gives "08:05". The padding keeps the text sort used
                            // by add and save in time order.
                            ds.timeenter1 = (item.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Hours.ToString().Length == 1 ? "0" + item.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Hours.ToString() : item.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Hours.ToString()) + ":" + (item.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Minutes.ToString().Length == 1 ? "0" + item.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Minutes.ToString() : item.TIMEENTRYANDEXIT_ENTRYTIME_1.Value.Minutes.ToString());
                        }

                        if (item.TIMEENTRYANDEXIT_EXTIME_1.HasValue)
                        {
                            ds.timeexit1 = (item.TIMEENTRYANDEXIT_EXTIME_1.Value.Hours.ToString().Length == 1 ? "0" + item.TIMEENTRYANDEXIT_EXTIME_1.Value.Hours.ToString() : item.TIMEENTRYANDEXIT_EXTIME_1.Value.Hours.ToString()) + ":" + (item.TIMEENTRYANDEXIT_EXTIME_1.Value.Minutes.ToString().Length == 1 ? "0" + item.TIMEENTRYANDEXIT_EXTIME_1.Value.Minutes.ToString() : item.TIMEENTRYANDEXIT_EXTIME_1.Value.Minutes.ToString());
                        }
                        // The shift-2 row puts the record's second-shift times into
                        // timeenter1/timeexit1 and keeps the same id as the shift-1 row, which
                        // delete and save use to find the shared record.
                        if (flagshift2)
                        {
                            SetTimeclassw dsd = new SetTimeclassw();
                            dsd.id = item.ID;
                            dsd.personalid = item.PERSONALID.Value;
                            dsd.datetimee = item.TIMEENTRYANDEXIT_DATE.Value;
                            if (item.TIMEENTRYANDEXIT_ENTRYTIME_2.HasValue)
                            {
                                // Same HH:mm formatting as for shift 1, applied to the
                                // second-shift entry.
                                dsd.timeenter1 = (item.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Hours.ToString().Length == 1 ? "0" + item.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Hours.ToString() : item.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Hours.ToString()) + ":" + (item.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Minutes.ToString().Length == 1 ? "0" + item.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Minutes.ToString() : item.TIMEENTRYANDEXIT_ENTRYTIME_2.Value.Minutes.ToString());
                            }

                            if (item.TIMEENTRYANDEXIT_EXTIME_2.HasValue)
                            {
                                dsd.timeexit1 = (item.TIMEENTRYANDEXIT_EXTIME_2.Value.Hours.ToString().Length == 1 ? "0" + item.TIMEENTRYANDEXIT_EXTIME_2.Value.Hours.ToString() : item.TIMEENTRYANDEXIT_EXTIME_2.Value.Hours.ToString()) + ":" + (item.TIMEENTRYANDEXIT_EXTIME_2.Value.Minutes.ToString().Length == 1 ? "0" + item.TIMEENTRYANDEXIT_EXTIME_2.Value.Minutes.ToString() : item.TIMEENTRYANDEXIT_EXTIME_2.Value.Minutes.ToString());
                            }
                            // The shift-2 row is added when the record has a shift-1 or shift-2
                            // entry time, and it goes into the list before its shift-1 row.
                            if (item.TIMEENTRYANDEXIT_ENTRYTIME_1.HasValue || item.TIMEENTRYANDEXIT_ENTRYTIME_2.HasValue)
                            {
                                dsd.shift = 2;
                                ffg.Add(dsd);
                            }

                        }
                        // Records with no shift-1 entry time produce no shift-1 row; their shift-2
                        // times are shown through the shift-2 row above.
                        if (item.TIMEENTRYANDEXIT_ENTRYTIME_1.HasValue)
                        {
                            ds.shift = 1;
                            ffg.Add(ds);
                        }
                    }
                }
                // ItemsSource is the list object itself, so later changes to ffg appear after
                // Items.Refresh.
                lsv.ItemsSource = ffg;
                lsv.Items.Refresh();
            }
        }

        private void lsv_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                if (lsv.SelectedIndex != -1)
                {
                    PayRollTimeEntryAndExit PayRoll = lsv.SelectedItem as PayRollTimeEntryAndExit;
                }
            }
        }

        /// <summary>
        /// Appends an unsaved row with id 0 and no times for the user to fill; it reaches the
        /// database only through save. Because the view is ordered by entry text and a null entry
        /// sorts first, the new row appears at the top.
        /// </summary>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetTimeclassw ds = new SetTimeclassw();
                ds.id = 0;
                ds.personalid = personalIdall;
                ds.datetimee = datetimen;
                ffg.Add(ds);
                // This ordered view is a deferred query over ffg that runs again on each Refresh;
                // delete later rebinds to the unordered ffg.
                lsv.ItemsSource = ffg.OrderBy(p => p.timeenter1);
                lsv.Items.Refresh();
            }
            catch (Exception ex)
            {
                // Errors go to the shared exception reporter and are not rethrown, so the window
                // stays open.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            del();
        }

        /// <summary>
        /// Deletes the selected row. A stored row (id other than 0) is removed from the database at
        /// once and committed, without waiting for Save. When its record still backs another row
        /// with an entry time, only this row's shift columns are cleared; otherwise the record and
        /// its blank rows go.
        /// </summary>
        private void del()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (lsv.SelectedIndex != -1)
                    {
                        SetTimeclassw ds = lsv.SelectedItem as SetTimeclassw;
                        // The row leaves ffg before the check below, so that check sees only the
                        // record's other rows.
                        ffg.Remove(ds);
                        if (ds.id != 0)
                        {
                            var getdel = db.PayRollTimeEntryAndExits.Where(w => w.ID == ds.id).FirstOrDefault();
                            // Example: a record loaded as a shift-1 row at 08:00 and a shift-2 row
                            // at 14:00. Deleting the shift-2 row leaves the shift-1 row with an
                            // entry, so only ENTRYTIME_2 and EXTIME_2 are nulled and the record
                            // stays.
                            if (ffg.Any(a => a.id == ds.id && a.timeenter1 != null))
                            {
                                // A row whose shift is anything other than 2 clears the shift-1
                                // pair instead.
                                if (ds.shift == 2)
                                {
                                    getdel.TIMEENTRYANDEXIT_ENTRYTIME_2 = null;
                                    getdel.TIMEENTRYANDEXIT_EXTIME_2 = null;
                                }
                                else
                                {
                                    getdel.TIMEENTRYANDEXIT_ENTRYTIME_1 = null;
                                    getdel.TIMEENTRYANDEXIT_EXTIME_1 = null;
                                }
                            }
                            else
                            {
                                // No other row of this record has an entry time, so its leftover
                                // rows, such as a blank shift-2 row, are dropped together with the
                                // record.
                                ffg.RemoveAll(a => a.id == ds.id);
                                db.PayRollTimeEntryAndExits.DeleteOnSubmit(getdel);
                            }

                            // Commits the clear or delete immediately, without waiting for save.
                            db.SubmitChanges();
                        }
                        // Rebinds to ffg itself, replacing any ordered view set by the add button.
                        lsv.ItemsSource = ffg;
                        lsv.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// A tunnelling preview event, so the Delete key reaches del before the list handles it;
        /// the effect is the same as the Delete button.
        /// </summary>
        private void lsv_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                del();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves by replacement: it validates the rows, inserts a new record for each usable row,
        /// deletes all the records the rows came from, then closes. Each insert and delete is
        /// submitted on its own, so one that succeeded before an exception stays committed.
        /// </summary>
        private void btnsavelsv_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Sorting by zero-padded HH:mm text puts the rows in time order, and rows with
                    // no entry text come first.
                    List<SetTimeclassw> ddf = ffg.OrderBy(p => p.timeenter1).ToList();
                    // Compares each row's exit with the next row's entry, so the loop stops one
                    // short of the end. An exit may equal the next entry: an exit of 12:00
                    // followed by an entry of 12:00 passes, but 12:30 followed by 12:00 fails.
                    for (int i = 0; i < ddf.Count - 1; i++)
                    {
                        if (ddf[i].timeexit1 != null)
                        {
                            if (!ddf[i].timeexit1.Contains("_"))
                            {
                                // An exit containing '_' counts as unfinished and is skipped by
                                // this check.
                                if (TimeSpan.Parse(ddf[i].timeexit1) > TimeSpan.Parse(ddf[i + 1].timeenter1))
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseEnterTheAmountBeReviewedEliminateInterference", "لطفا مقدار وارد شده بررسی شود تا تداخل رفع گردد"), Lang.ChangLanguage("General.Alarm", "توجه"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                                    // Nothing has been written yet, so the whole save is abandoned
                                    // and the window stays open for correction.
                                    return;
                                }
                            }
                        }
                    }

                    // Each row with a complete entry becomes its own new record, and rows whose
                    // entry is missing or contains '_' are not saved. A record loaded as a shift-1
                    // row and a shift-2 row therefore comes back as two records.
                    for (int i = 0; i < ddf.Count; i++)
                    {
                        if (ddf[i].timeenter1 != null)
                        {
                            if (!ddf[i].timeenter1.Contains("_"))
                            {
                                if (ddf[i].timeexit1 != null)
                                {
                                    if (!ddf[i].timeexit1.Contains("_"))
                                    {
                                        // Splitting needs both the end of shift 1 and the start of
                                        // shift 2; without both, the times go into the shift-1
                                        // columns.
                                        if (Ptn.SETSHIFT_OUT1.HasValue && Ptn.SETSHIFT_IN2.HasValue)
                                        {
                                            PayRollTimeEntryAndExit PayRolls = new PayRollTimeEntryAndExit();
                                            // A span that starts before shift 1 ends and finishes
                                            // after shift 2 starts is split at SETSHIFT_IN2. With
                                            // OUT1 12:00 and IN2 14:00, 08:00–18:00 becomes shift
                                            // 1 08:00–13:59 and shift 2 14:00–18:00. The branches
                                            // are tried in order, so each later branch sees only
                                            // spans the earlier ones rejected.
                                            if (DateTime.Parse(ddf[i].timeenter1).TimeOfDay < Ptn.SETSHIFT_OUT1.Value && DateTime.Parse(ddf[i].timeexit1).TimeOfDay > Ptn.SETSHIFT_IN2.Value)
                                            {
                                                PayRolls.PERSONALID = personalIdall;
                                                PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                                // DateTime.Parse reads the HH:mm text as a
                                                // date-time, and TimeOfDay keeps only the time, so
                                                // "08:05" gives 08:05:00.
                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                // One minute before IN2, so shift 1 ends just before
                                                // shift 2 starts.
                                                PayRolls.TIMEENTRYANDEXIT_EXTIME_1 = Ptn.SETSHIFT_IN2.Value.Add(new TimeSpan(0, -1, 0));

                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_2 = Ptn.SETSHIFT_IN2.Value;
                                                PayRolls.TIMEENTRYANDEXIT_EXTIME_2 = DateTime.Parse(ddf[i].timeexit1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            else if (DateTime.Parse(ddf[i].timeenter1).TimeOfDay < Ptn.SETSHIFT_OUT1.Value && DateTime.Parse(ddf[i].timeexit1).TimeOfDay < Ptn.SETSHIFT_IN2.Value)
                                            {
                                                // A span that starts before OUT1 and ends before IN2
                                                // lies wholly in shift 1, e.g. 08:00–12:30 with the
                                                // bounds above. An exit exactly at IN2 fails both
                                                // this branch and the one above.
                                                PayRolls.PERSONALID = personalIdall;
                                                PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_EXTIME_1 = DateTime.Parse(ddf[i].timeexit1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            else if (DateTime.Parse(ddf[i].timeenter1).TimeOfDay < Ptn.SETSHIFT_IN1.Value && DateTime.Parse(ddf[i].timeexit1).TimeOfDay > Ptn.SETSHIFT_IN2.Value)
                                            {
                                                // Reached only when the entry is not before OUT1. A
                                                // span that starts before SETSHIFT_IN1 and ends
                                                // after IN2 is split at IN2, as in the first branch.
                                                PayRolls.PERSONALID = personalIdall;
                                                PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_EXTIME_1 = Ptn.SETSHIFT_IN2.Value.Add(new TimeSpan(0, -1, 0));
                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_2 = Ptn.SETSHIFT_IN2.Value;
                                                PayRolls.TIMEENTRYANDEXIT_EXTIME_2 = DateTime.Parse(ddf[i].timeexit1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            else if (DateTime.Parse(ddf[i].timeenter1).TimeOfDay > Ptn.SETSHIFT_OUT2.Value)
                                            {
                                                // A span that starts after shift 2 ends
                                                // (SETSHIFT_OUT2) is kept whole in the shift-1
                                                // columns.
                                                PayRolls.PERSONALID = personalIdall;
                                                PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_EXTIME_1 = DateTime.Parse(ddf[i].timeexit1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            else if (DateTime.Parse(ddf[i].timeexit1).TimeOfDay < Ptn.SETSHIFT_IN1.Value)
                                            {
                                                // A span that ends before shift 1 starts is also
                                                // kept whole in the shift-1 columns.
                                                PayRolls.PERSONALID = personalIdall;
                                                PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_EXTIME_1 = DateTime.Parse(ddf[i].timeexit1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            else
                                            {
                                                // Any other span is placed by its entry, as for an
                                                // entry-only record.
                                                PayRolls.PERSONALID = personalIdall;
                                                PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                                // With OUT1 at 12:00, an entry at 13:00 goes to the
                                                // shift-2 columns, while an entry at 11:00, or
                                                // exactly 12:00, goes to shift 1.
                                                if (DateTime.Parse(ddf[i].timeenter1).TimeOfDay > Ptn.SETSHIFT_OUT1.Value)
                                                {
                                                    PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_2 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                    PayRolls.TIMEENTRYANDEXIT_EXTIME_2 = DateTime.Parse(ddf[i].timeexit1).TimeOfDay;
                                                }
                                                else
                                                {
                                                    PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                    PayRolls.TIMEENTRYANDEXIT_EXTIME_1 = DateTime.Parse(ddf[i].timeexit1).TimeOfDay;
                                                }
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            // Queued here and committed by the SubmitChanges after
                                            // the if/else.
                                            db.PayRollTimeEntryAndExits.InsertOnSubmit(PayRolls);
                                        }
                                        else
                                        {
                                            // Without the split bounds, the span is stored whole
                                            // in the shift-1 columns.
                                            PayRollTimeEntryAndExit PayRolls = new PayRollTimeEntryAndExit();
                                            PayRolls.PERSONALID = personalIdall;
                                            PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                            PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                            if (ddf[i].timeexit1 != null)
                                            {
                                                if (!ddf[i].timeexit1.Contains("_"))
                                                    PayRolls.TIMEENTRYANDEXIT_EXTIME_1 = DateTime.Parse(ddf[i].timeexit1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            db.PayRollTimeEntryAndExits.InsertOnSubmit(PayRolls);
                                        }
                                        db.SubmitChanges();
                                    }
                                    else
                                    {
                                        // The exit is present but unfinished, so only the entry
                                        // time is stored and the exit is dropped.
                                        PayRollTimeEntryAndExit PayRolls = new PayRollTimeEntryAndExit();
                                        if (Ptn.SETSHIFT_OUT1.HasValue && Ptn.SETSHIFT_IN2.HasValue)
                                        {
                                            // An entry after shift 1 ends is stored as a shift-2
                                            // entry, otherwise as a shift-1 entry; the no-exit
                                            // case below uses the same rule.
                                            if (DateTime.Parse(ddf[i].timeenter1).TimeOfDay > Ptn.SETSHIFT_OUT1.Value)
                                            {
                                                PayRolls.PERSONALID = personalIdall;
                                                PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_2 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            else
                                            {
                                                PayRolls.PERSONALID = personalIdall;
                                                PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                                PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                                PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            }
                                            db.PayRollTimeEntryAndExits.InsertOnSubmit(PayRolls);
                                        }
                                        else
                                        {
                                            PayRolls.PERSONALID = personalIdall;
                                            PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                            PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                            PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                            db.PayRollTimeEntryAndExits.InsertOnSubmit(PayRolls);
                                        }
                                        db.SubmitChanges();
                                    }
                                }
                                else
                                {
                                    // There is no exit at all, so an entry-only record is inserted
                                    // and placed by the same rule as above.
                                    PayRollTimeEntryAndExit PayRolls = new PayRollTimeEntryAndExit();
                                    if (Ptn.SETSHIFT_OUT1.HasValue && Ptn.SETSHIFT_IN2.HasValue)
                                    {
                                        if (DateTime.Parse(ddf[i].timeenter1).TimeOfDay > Ptn.SETSHIFT_OUT1.Value)
                                        {
                                            PayRolls.PERSONALID = personalIdall;
                                            PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                            PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_2 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                            PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                        }
                                        else
                                        {
                                            PayRolls.PERSONALID = personalIdall;
                                            PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                            PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                            PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                        }
                                        db.PayRollTimeEntryAndExits.InsertOnSubmit(PayRolls);
                                    }
                                    else
                                    {
                                        PayRolls.PERSONALID = personalIdall;
                                        PayRolls.TIMEENTRYANDEXIT_DATE = datetimen;
                                        PayRolls.TIMEENTRYANDEXIT_ENTRYTIME_1 = DateTime.Parse(ddf[i].timeenter1).TimeOfDay;
                                        PayRolls.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                        db.PayRollTimeEntryAndExits.InsertOnSubmit(PayRolls);
                                    }
                                    db.SubmitChanges();
                                }
                            }
                        }
                    }
                    // Removes the records the rows were loaded from, now that their replacements
                    // are inserted. Rows with id 0 were never stored and are skipped. A shift-1
                    // row and its shift-2 row carry the same id, so each id is taken only once here.
                    foreach (var item in ddf.GroupBy(g => g.id).Select(g => g.First()))
                    {
                        // The ids come from all sorted rows, including rows skipped above for a
                        // missing or unfinished entry, so such a record is removed with no
                        // replacement.
                        if (item.id != 0)
                        {
                            // Looks the record up by the id loaded in the constructor, and each
                            // delete is committed on its own.
                            var getdel = db.PayRollTimeEntryAndExits.Where(w => w.ID == item.id).FirstOrDefault();
                            db.PayRollTimeEntryAndExits.DeleteOnSubmit(getdel);
                            db.SubmitChanges();
                        }
                    }

                    // Reached only when every insert and delete succeeded; an exception skips it
                    // and leaves the window open.
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtmask_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
