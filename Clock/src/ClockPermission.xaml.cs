/*
 * Shows the active staff for one working date, marks who holds an overtime permission that day,
 * and opens an editor dialog for the person picked in the grid. On Loaded the control caches
 * persons whose PERSONAL_STATE is false. LoadPersons then builds the Source rows from those
 * persons and the day's permissions, or, in edit mode, from one permission record. Three text
 * boxes and a radio button filter Source in memory through searchPersons. The date picker and
 * radio buttons reload and refilter, and closing the editor dialog reloads from the database.
 */
using Clock.Class;
using DataBase;
using DataBase.Class;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using TimaxDev;
namespace Clock
{
    /// <summary>
    /// Interaction logic for ClockPermission.xaml
    /// </summary>
    public partial class ClockPermission : UserControl
    {
        /// <summary>
        /// Together with idEdite, decides whether LoadPersons lists everyone (false, or idEdite of
        /// 0) or only the person on one permission record.
        /// </summary>
        private bool flagisForlag = false;
        /// <summary>
        /// ID of the permission record to show in edit mode; 0 means no record, so the full list is
        /// built even when flagisForlag is true.
        /// </summary>
        public int idEdite = 0;
        public DateTime dateTimeset = new DateTime();
        /// <summary>
        /// Rows bound to dtgMain, rebuilt by LoadPersons and narrowed by searchPersons without
        /// changing the list itself.
        /// </summary>
        private List<PersonalTableNew> Source = new List<PersonalTableNew>();
        public string dictionewryname = "";
        /// <summary>
        /// Persons whose PERSONAL_STATE is false, read once on Loaded; LoadPersons finds nothing to
        /// list if it runs before that.
        /// </summary>
        private List<PayRollPersonal> Q1 = new List<PayRollPersonal>();
        /// <summary>
        /// Working date for permission queries and for the editor dialog; the picker handlers store
        /// only its date part.
        /// </summary>
        private DateTime datetime = new DateTime();
        /// <summary>
        /// The start date defaults to now unless datestartv is given, and the picker shows the same
        /// value.
        /// </summary>
        public ClockPermission(bool _flagisForlag = false, DateTime? datestartv = null, bool flagTypeShift = false, int _idEdite = 0)
        {
            InitializeComponent();
            dateTimeset = DateTime.Now;
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            DatePickerTransfer.SelectedDateTime = dateTimeset;
            if (datestartv != null)
            {
                DatePickerTransfer.SelectedDateTime = datestartv;
                dateTimeset = datestartv.Value;
            }
            // The start date passed here is datestartv when given, otherwise the current time set
            // above.
            LogSetting(flagisForlag, datestartv ?? dateTimeset, flagTypeShift);
        }
        /// <summary>
        /// Its only action is AddTabDataGrid, which does nothing unless a grid row is selected.
        /// </summary>
        public void LogSetting(bool LogFlag, DateTime dateofset, bool flagTypeShift = false)
        {
            try
            {
                AddTabDataGrid();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void searchPersons()
        {
            try
            {
                // Each filled box adds a Contains clause, and the joiners add " && " only when
                // clauses exist on both sides. With only family and name filled, npersonal and
                // and1 are empty, and2 is " && ", and the result is "PERSONAL_FAMILY.Contains(@1)
                // && PERSONAL_NAME.Contains(@2)".
                string npersonal = AutoCompletPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string family = AutoCompletFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string and1 = (npersonal == string.Empty || family == string.Empty) ? "" : " && ";
                string name = AutoCompletName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                string and2 = ((npersonal + and1 + family) == string.Empty || name == string.Empty) ? "" : " && ";
                string checkgroup = npersonal + and1 + family + and2 + name;
                // All three texts are always passed, so @0, @1 and @2 keep their positions
                // whichever clauses are present.
                object[] values = new object[] { AutoCompletPersonal.Text ?? "", AutoCompletFamily.Text ?? "", AutoCompletName.Text ?? "" };
                if (checkgroup != string.Empty)
                {
                    // When rdochose is checked, only rows with a permission date pass, meaning
                    // those holding a permission for the working date.
                    if (rdochose.IsChecked ?? false)
                    {
                        var query1 = Source.Where(w => w.TIMINGPUBLIC_DATE != null).ToList();
                        // The string-based Where reads checkgroup as the predicate and fills its
                        // placeholders from values.
                        var result = query1.AsQueryable().Where(checkgroup, values).ToList();
                        dtgMain.ItemsSource = result;
                    }
                    else
                    {
                        var result = Source.AsQueryable().Where(checkgroup, values).ToList();
                        dtgMain.ItemsSource = result;
                    }
                }
                else
                {
                    if (rdochose.IsChecked ?? false)
                    {
                        dtgMain.ItemsSource = Source.Where(w => w.TIMINGPUBLIC_DATE != null).ToList();
                    }
                    else
                    {
                        // With no filter and rdochose unchecked, the grid is bound straight to
                        // Source.
                        dtgMain.ItemsSource = Source;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void LoadPersons()
        {
            try
            {
                using (Asan_dbAsan7 con = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    Source = new List<PersonalTableNew>();
                    // List mode: one row for each cached person, with the permission times filled
                    // in where a permission exists.
                    if (!flagisForlag || idEdite == 0)
                    {
                        // Permissions count for the working date when their date part matches and
                        // the recycled flag is false or null.
                        var OvertimePermiss = con.PayRollOverTimepermissions.Where(w => w.OVERTIMEPERMISS_DATE.Value.Date == datetime.Date && (w.OVERTIMEPERMISS_RECYCLED == false || w.OVERTIMEPERMISS_RECYCLED == null)).ToList();
                        foreach (var person in Q1)
                        {
                            Source.Add(new PersonalTableNew
                            {
                                PERSONALID = person.PERSONALID,
                                PERSONAL_NPERSSONAL = person.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = person.PERSONAL_NAME,
                                PERSONAL_FAMILY = person.PERSONAL_FAMILY
                            });
                        }
                        for (int i = 0; i < Source.Count; i++)
                        {
                            // If a person has several permissions that day, only the first match
                            // supplies the times.
                            var overtime = OvertimePermiss.Where(w => w.PERSONALID == Source[i].PERSONALID).FirstOrDefault();
                            if (overtime != null)
                            {
                                Source[i].TIMINGPUBLIC_ENTER1 = overtime.OVERTIMEPERMISS_FROMTIME;
                                Source[i].TIMINGPUBLIC_EXIT1 = overtime.OVERTIMEPERMISS_TOTIME;
                                Source[i].TIMINGPUBLIC_DATE = overtime.OVERTIMEPERMISS_DATE;
                            }
                        }
                        dtgMain.ItemsSource = Source;
                    }
                    else
                    {
                        // Edit mode: the single permission with ID idEdite is loaded, whatever its
                        // date, and matched to its person in Q1.
                        var permiss = con.PayRollOverTimepermissions.Where(w => w.ID == idEdite).FirstOrDefault();
                        if (permiss != null)
                        {
                            var person = Q1.Where(w => w.PERSONALID == permiss.PERSONALID).FirstOrDefault();
                            Source.Add(new PersonalTableNew
                            {
                                PERSONALID = person.PERSONALID,
                                PERSONAL_NPERSSONAL = person.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = person.PERSONAL_NAME,
                                PERSONAL_FAMILY = person.PERSONAL_FAMILY,
                                TIMINGPUBLIC_ENTER1 = permiss.OVERTIMEPERMISS_FROMTIME,
                                TIMINGPUBLIC_EXIT1 = permiss.OVERTIMEPERMISS_TOTIME,
                                TIMINGPUBLIC_DATE = permiss.OVERTIMEPERMISS_DATE
                            });
                            // The grid is rebound only when the permission exists, so a missing
                            // record leaves the previous binding in place.
                            dtgMain.ItemsSource = Source;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// A double-click opens the editor for the selected row.
        /// </summary>
        private void dtgMain_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                AddTabDataGrid();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Passes the selected person's ID, "name family" and the working date to the editor
        /// dialog, copying this control's font.
        /// </summary>
        public void AddTabDataGrid()
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, so nothing opens.
                if (dtgMain.SelectedIndex != -1)
                {
                    var per = dtgMain.SelectedItem as PersonalTableNew;
                    FolderClockDataGrids.WinPermissionOvertime win = new FolderClockDataGrids.WinPermissionOvertime(this,per.PERSONALID, per.PERSONAL_NAME + " " + per.PERSONAL_FAMILY, datetime);
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    // ShowDialog blocks until the editor closes, so the reload below sees any
                    // change saved there.
                    win.ShowDialog();
                    // LoadPersons rebinds the grid to the full Source, so the text and radio
                    // filters are not applied again here.
                    LoadPersons();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The three text handlers all rerun the same in-memory filter.
        /// </summary>
        private void AutoCompletName_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                searchPersons();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void AutoCompletFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                searchPersons();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void AutoCompletPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                searchPersons();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Typed text that int.Parse rejects, such as a letter, is marked handled and never reaches
        /// the box, so it accepts digits only.
        /// </summary>
        private void AutoCompletPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The working date is set to the start date on load, and the picker is set to match.
                datetime = dateTimeset;
                DatePickerTransfer.SelectedDateTime = dateTimeset;
                using (Asan_dbAsan7 con = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Persons are cached before LoadPersons, which reads Q1 and never queries
                    // persons itself.
                    Q1 = con.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                }
                LoadPersons();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        } private void BTNLoad_Click(object sender, RoutedEventArgs e)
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
        /// Colors rows by permission: sky blue when the item has a permission date, white
        /// otherwise.
        /// </summary>
        private void dtgMain_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                var item = e.Row.Item as PersonalTableNew;
                if (item != null)
                {
                    if (item.TIMINGPUBLIC_DATE != null)
                    {
                        e.Row.Background = new SolidColorBrush(Colors.SkyBlue);
                    }
                    else
                    {
                        // Both branches set a color, so a row's background follows its current
                        // item rather than an earlier one.
                        e.Row.Background = new SolidColorBrush(Colors.White);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// A picked date becomes the working date: the list is rebuilt for that day and the
        /// filters are applied again. Closing the picker with no date keeps the current list.
        /// </summary>
        private void DatePickerTransfer_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                // A picker closed with no date skips the reload.
                if (DatePickerTransfer.SelectedDateTime.HasValue)
                {
                    dateTimeset = DatePickerTransfer.SelectedDateTime.Value;
                    datetime = DatePickerTransfer.SelectedDateTime.Value.Date;
                    // The list is rebuilt for the new date before the current filter texts and
                    // radio choice are applied to it.
                    LoadPersons();
                    searchPersons();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Selecting "all" reloads for the picker's date and refilters; searchPersons reads the
        /// radio state to skip the permission-only rule.
        /// </summary>
        private void rdoAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerTransfer.SelectedDateTime != null)
                {
                    datetime = DatePickerTransfer.SelectedDateTime.Value.Date;
                    LoadPersons();
                    searchPersons();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// Selecting this option reloads for the picker's date, then searchPersons keeps only rows
        /// with a permission date.
        /// </summary>
        private void rdochose_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerTransfer.SelectedDateTime != null)
                {
                    datetime = DatePickerTransfer.SelectedDateTime.Value.Date;
                    LoadPersons();
                    searchPersons();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
    }
}
