/*
 * Shows a grid of active personnel for one day and lets the user open a manual overtime or absence
 * entry for any of them. The constructor loads the personnel list once, then builds the grid rows
 * by matching each person against that day's non-recycled entries of the chosen type. Text boxes
 * filter these rows in memory, and a radio button can limit the view to people who already have an
 * entry. Changing the date or closing the entry dialog rebuilds the rows from the database. Rows
 * that have an entry are highlighted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using DataBase.Class;
using SharedDLL;

namespace Clock
{
    /// <summary>
    /// Interaction logic for ClockOvertime.xaml
    /// </summary>
    public partial class ClockOvertime
    {
        /// <summary>
        /// Entry kind shown in this view, matched against TypeOverTimeOrAbsent; 0 also selects log
        /// code 1590 instead of 1600.
        /// </summary>
        private int TypeOverTimeAndAbsent = 0;

        /// <summary>
        /// When true and idEdite is nonzero, LoadPersons shows only the single entry whose ID is
        /// idEdite. When true, it also skips writing the view log.
        /// </summary>
        private bool flagisForlag = false;
        //برای ویرایش ساعت اضافه کاری
        public int idEdite = 0;
        /// <summary>
        /// Day whose entries are shown; only its Date part is compared with OVERTIME_DATE.
        /// </summary>
        public DateTime datetime = new DateTime();
        /// <summary>
        /// Rows bound to dtgMain, rebuilt from scratch on every LoadPersons call; searchPersons
        /// filters this list without touching the database.
        /// </summary>
        private List<Class.PersonalTableNew> Source = new List<Class.PersonalTableNew>();
        public string dictionewryname = "";

        /// <summary>
        /// Persons with PERSONAL_STATE false, read once in the constructor and not refreshed on
        /// later reloads.
        /// </summary>
        private List<PayRollPersonal> Q1 = new List<PayRollPersonal>();
        /// <summary>
        /// InitializeComponent must run before DatePickerTransfer is touched. Q1 must be filled
        /// before LogSetting, because LoadPersons reads it. If datestartv is given, it replaces the
        /// current time as the shown day.
        /// </summary>
        public ClockOvertime(int _TypeOverTimeAndAbsent, bool _flagisForlag = false, DateTime? datestartv = null, bool flagTypeShift = false, int _idEdite = 0)
        {
            TypeOverTimeAndAbsent = _TypeOverTimeAndAbsent;
            InitializeComponent();
            datetime = DateTime.Now;
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            DatePickerTransfer.SelectedDateTime = datetime;

            if (datestartv != null)
            {
                DatePickerTransfer.SelectedDateTime = datestartv;
                datetime = datestartv.Value;
            }
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                Q1 = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
            }
            LogSetting(_flagisForlag, datestartv == null ? datetime : datestartv.Value, flagTypeShift);
        }

        /// <summary>
        /// Loads the grid through LoadPersons and reports any exception through
        /// ClassExceptions.exeption instead of throwing.
        /// </summary>
        public void LogSetting(bool LogFlag, DateTime dateofset, bool flagTypeShift = false)
        {
            try
            {
                LoadPersons();
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex); }
        }
        void searchPersons()
        {
            try
            {
                var PER_NPERSSONAL = AutoCompletPersonal.Text == string.Empty ? "" : ("PERSONAL_NPERSSONAL.Contains(@0)");
                var PERSONAL_FAMILY = AutoCompletFamily.Text == string.Empty ? "" : ("PERSONAL_FAMILY.Contains(@1)");
                var amprsand1 = (PER_NPERSSONAL == string.Empty || PERSONAL_FAMILY == string.Empty) ? "" : " && ";
                var PERSONAL_NAME = AutoCompletName.Text == string.Empty ? "" : ("PERSONAL_NAME.Contains(@2)");
                // A second && is needed only when at least one earlier clause exists and the name
                // clause is present.
                var amprsand2 = (PER_NPERSSONAL + amprsand1 + PERSONAL_FAMILY == string.Empty || PERSONAL_NAME == string.Empty) ? "" : " && ";
                var txt = PER_NPERSSONAL + amprsand1 + PERSONAL_FAMILY + amprsand2 + PERSONAL_NAME;
                var values = new object[] { AutoCompletPersonal.Text ?? "", AutoCompletFamily.Text ?? "", AutoCompletName.Text ?? "" };

                if (txt != string.Empty)
                {
                    // rdochose limits the rows to people with a recorded entry, which is marked by
                    // a non-null TIMINGPUBLIC_DESCRIPTION.
                    if (rdochose.IsChecked == true)
                    {
                        var c = Source.Where(w => w.TIMINGPUBLIC_DESCRIPTION != null).ToList().AsQueryable().Where(txt, values).ToList();
                        dtgMain.ItemsSource = c;
                    }
                    else
                    {
                        var c = Source.AsQueryable().Where(txt, values).ToList();
                        dtgMain.ItemsSource = c;
                    }
                }
                else
                {
                    // With all three boxes empty, no predicate is built and the unfiltered or
                    // entry-only list is shown directly.
                    if (rdochose.IsChecked == true)
                    {
                        dtgMain.ItemsSource = Source.Where(w => w.TIMINGPUBLIC_DESCRIPTION != null).ToList();
                    }
                    else
                    {
                        dtgMain.ItemsSource = Source;
                    }

                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Rebuilds Source and rebinds the grid. Any active text filter is not reapplied here, so
        /// the grid shows every row until the next search runs.
        /// </summary>
        void LoadPersons()
        {

            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                try
                {
                    Source = new List<Class.PersonalTableNew>();

                    // List mode: one row per person in Q1, with entry data attached where that day
                    // has an entry of this kind. Null OVERTIME_recycled counts as not recycled.
                    if (flagisForlag == false || idEdite == 0)
                    {
                        var overTimes = db.PayRollovertimeManuals.Where(w => (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null) && w.OVERTIME_DATE.Value.Date == datetime.Date && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent).ToList();
                        foreach (var item in Q1)
                        {
                            Source.Add(new Class.PersonalTableNew { PERSONALID = item.PERSONALID, PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL, PERSONAL_NAME = item.PERSONAL_NAME, PERSONAL_FAMILY = item.PERSONAL_FAMILY });
                        }
                        for (int i = 0; i < Source.Count; i++)
                        {
                            // If a person has several entries that day, only the first match is
                            // shown.
                            var overTime = overTimes.Where(w => w.PERSONALID == Source[i].PERSONALID).FirstOrDefault();
                            if (overTime != null)
                            {
                                // Display text is the hours value followed by a fixed unit label.
                                var desc = overTime.OVERTIME_TIME.Value.ToString() + "  ساعت ";

                                Source[i].TIMINGPUBLIC_DESCRIPTION = overTime.OVERTIME_Description;
                                Source[i].DesctiptionSet = desc;
                            }
                        }

                        // A log is written only outside edit mode. The code is 1590 for kind 0 and
                        // 1600 for every other kind, with the shown day attached.
                        if (flagisForlag == false)
                        {
                            if (TypeOverTimeAndAbsent == 0)
                            {
                                new ClassSettings().SaveLog(1590, 0, null, null, datetime);
                            }
                            else
                            {
                                new ClassSettings().SaveLog(1600, 0, null, null, datetime);
                            }
                        }
                        dtgMain.ItemsSource = Source;

                    }
                    else
                    {
                        // Edit mode: a single row is built from the entry with ID idEdite and its
                        // person from Q1. If no such entry exists, the grid keeps its previous
                        // source.
                        var overTime = db.PayRollovertimeManuals.Where(w => w.ID == idEdite).FirstOrDefault();
                        if (overTime != null)
                        {
                            var Person = Q1.Where(w => w.PERSONALID == overTime.PERSONALID).FirstOrDefault();
                            var desc = overTime.OVERTIME_TIME.Value.ToString() + "  ساعت ";
                            Source.Add(new Class.PersonalTableNew
                            {
                                PERSONALID = Person.PERSONALID,
                                PERSONAL_NPERSSONAL = Person.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = Person.PERSONAL_NAME,
                                PERSONAL_FAMILY = Person.PERSONAL_FAMILY,
                                TIMINGPUBLIC_DESCRIPTION = overTime.OVERTIME_Description,
                                DesctiptionSet = desc
                            });

                            dtgMain.ItemsSource = Source;
                        }
                    }
                }
                catch (Exception ex)
                { ClassExceptions.exeption(ex); }
            }
        }

        /// <summary>
        /// Opens the entry window for the selected person, day and kind. ShowDialog blocks until
        /// that window closes, so the following LoadPersons picks up whatever it saved.
        /// </summary>
        private void dtgMain_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (dtgMain.SelectedIndex != -1)
                {
                    var pers = dtgMain.SelectedItem as Class.PersonalTableNew;
                    var OverFrm = new FolderClockDataGrids.WinOverTimeManual(this, pers.PERSONALID, pers.PERSONAL_NAME + " " + pers.PERSONAL_FAMILY, datetime, TypeOverTimeAndAbsent);
                    OverFrm.FontFamily = this.FontFamily;
                    OverFrm.FontSize = this.FontSize;
                    OverFrm.ShowDialog();
                    LoadPersons();
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// All three filter boxes share the same search, so editing any one of them reapplies every
        /// active filter.
        /// </summary>
        private void AutoCompletName_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                searchPersons();
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex); }
        }

        private void AutoCompletFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                searchPersons();
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex); }
        }

        private void AutoCompletPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                searchPersons();
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Accepts typed text only when Convert.ToInt32 can parse it. Anything else throws, and
        /// marking the event handled drops that input.
        /// </summary>
        private void AutoCompletPersonal_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            { e.Handled = true; }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Colours each row as it is loaded, using the same non-null description test as the
        /// entry-only filter. Both branches set a colour, so a reused row container does not keep
        /// the colour of its previous item.
        /// </summary>
        private void dtgMain_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                var v = e.Row.Item as Clock.Class.PersonalTableNew;
                if (v != null)
                {
                    if (v.TIMINGPUBLIC_DESCRIPTION != null)
                        e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.GreenYellow);
                    else
                        e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Takes only the date part of the picked value and reloads from the database, so the rows
        /// reflect the new day's entries.
        /// </summary>
        private void DatePickerTransfer_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerTransfer.SelectedDateTime != null)
                {
                    datetime = DatePickerTransfer.SelectedDateTime.Value.Date;
                    LoadPersons();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }

        }

        /// <summary>
        /// Updates the shown day from the picker but only refilters the rows already in Source.
        /// Rows for a new day are loaded only when LoadPersons runs.
        /// </summary>
        private void rdoAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerTransfer.SelectedDateTime != null)
                {
                    datetime = DatePickerTransfer.SelectedDateTime.Value.Date;
                    searchPersons();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Same as rdoAll_Checked. Once rdochose is checked, searchPersons keeps only rows that
        /// have an entry.
        /// </summary>
        private void rdochose_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerTransfer.SelectedDateTime != null)
                {
                    datetime = DatePickerTransfer.SelectedDateTime.Value.Date;
                    searchPersons();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }
    }

}
