/*
 * A WPF panel for editing a per-day work schedule, one stored row per calendar day holding entry
 * and exit times, a shift count and a shift-type code. Rows stored under id 0 form a shared
 * default year, and an employee with no rows of their own is shown those shared rows until the
 * first save copies them into a year of their own. The page shown in the grid lives in
 * lstshiftcycle: fillList loads it, the time boxes and the shift-type combo edit it in place, and
 * saveListItem and CallAllSave write it back. Each database step opens its own data context from
 * the same connection string and submits before the next step reads.
 */
using Standard.Class;
using DataBase;
using System.Collections.Generic;
using System.Globalization;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
namespace Standard.FolderStandardUserControl
{
    /// <summary>
    /// Interaction logic for CyclicShiftContent.xaml
    /// </summary>
    public partial class CyclicShiftContent : UserControl
    {
        /// <summary>
        /// Whose schedule is edited: 0 means the shared default rows, and any other value is one
        /// employee's rows. It also decides which branch fillList takes and whether the
        /// automatic-fill button is shown.
        /// </summary>
        int personalid = 0;
        /// <summary>
        /// Gives the first and last day of the year containing a date; firstLoad uses it to size
        /// the generated year.
        /// </summary>
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        /// <summary>
        /// The rows of the current grid page, bound to the grid. The time and combo handlers change
        /// these objects in place, and saveListItem and CallAllSave read them back, so the edits
        /// persist only if a save runs before fillList replaces the list.
        /// </summary>
        List<ClassShiftCyclic> lstshiftcycle = new List<ClassShiftCyclic>();
        /// <summary>
        /// Set by fillList: true when the grid shows rows not owned by the current id (the shared
        /// branch), false when it shows the id's own rows.
        /// </summary>
        bool FromPublic = false;
        /// <summary>
        /// Routed command handed to the pager; executing it reloads the page the pager now points
        /// at.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// The four shift types (codes 0 to 3) with translated names, used to fill the shift-type
        /// combo in each row.
        /// </summary>
        List<NobatList> lstnobat = new List<NobatList>();
        /// <summary>
        /// Total row count of the last query, kept in a field because SetShiftFromPublic sets it
        /// and fillList returns it to the pager.
        /// </summary>
        int countDb = 0;
        /// <summary>
        /// Raw database rows of the current page before they are mapped into lstshiftcycle.
        /// </summary>
        List<PayRollSetShiftCyclic> lstdbCycle = new List<PayRollSetShiftCyclic>();
        System.Globalization.PersianCalendar ptcal = new System.Globalization.PersianCalendar();
        /// <summary>
        /// Builds the panel for one id. The order matters: InitializeComponent must run before any
        /// named control is touched, and the command binding must exist before the first page load
        /// so later page changes reach OnChangeIndexCommandHandler.
        /// </summary>
        public CyclicShiftContent(int _personalId)
        {

            personalid = _personalId;
            InitializeComponent();
            // The automatic-fill button copies shared rows onto an employee, so it is hidden when
            // editing the shared rows themselves.
            if (personalid == 0)
            {
                btnSetShiftAuto.Visibility = System.Windows.Visibility.Collapsed;
            }

            Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString);
            csLanguageManage clange = new csLanguageManage();
            // Translates the control's own texts before the shift-type names below are built with
            // the same language manager.
            clange.ConvertLanguage(this);
            // Each name comes from a translation key, with the literal as the fallback text;
            // NobatName maps the same codes to the same keys.
            NobatList nobat0 = new NobatList()
            {
                CodeNobat = 0,
                NameNobat = Lang.ChangLanguage("PayRoll.NoShift", "بدون نوبت کاری")
            };
            NobatList nobat1 = new NobatList()
            {
                CodeNobat = 1,
                NameNobat = Lang.ChangLanguage("PayRoll.MorningAndEvening", "صبح و عصر")
            };
            NobatList nobat2 = new NobatList()
            {
                CodeNobat = 2,
                NameNobat = Lang.ChangLanguage("PayRoll.MorningAfternoonAndEvening", "صبح و عصر و شب")
            };
            NobatList nobat3 = new NobatList()
            {
                CodeNobat = 3,
                NameNobat = Lang.ChangLanguage("PayRoll.AfternoonAndEveningMorningAndEvening", "عصر و شب / صبح و شب")
            };
            // List index equals CodeNobat here, so the combo's item order matches the codes.
            lstnobat = new List<NobatList>();
            lstnobat.Add(nobat0);
            lstnobat.Add(nobat1);
            lstnobat.Add(nobat2);
            lstnobat.Add(nobat3);

            // The pager raises this command when its page changes; the handler bound below reloads
            // rows for the new page index and size.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(CyclicShiftContent));
            gridPaging1.ChangedIndexCommand = changedIndex;
            CommandBinding CommandChangedIndex = new CommandBinding(changedIndex);
            CommandChangedIndex.Executed += OnChangeIndexCommandHandler;
            this.CommandBindings.Add(CommandChangedIndex);
            // Index 0 is the year prompt; firstLoad does nothing to the database while the picker
            // stays there and is enabled.
            cmbYear.SelectedIndex = 0;
            // Asks whether a shared default year already exists (any live row under id 0). Live
            // rows are those whose RECYCLED flag is false or null, and that filter recurs in every
            // query here.
            PayRollSetShiftCyclic payrollSetshiftCyc = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == 0 && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault();
            if (payrollSetshiftCyc != null)
            {
                // With a shared year already stored, no second one may be created, so the year
                // picker and its save button are locked. A locked picker also makes firstLoad
                // proceed when an employee year is seeded later.
                cmbYear.IsEnabled = false;
                btnSaveDate.IsEnabled = false;
                gridPaging1.TotalCount = fillList(1, 14);
            }
            else
            {
                // No shared year yet. On first display the picker is at index 0 and enabled, so
                // firstLoad only disables the save buttons; the year is created later by
                // btnSaveDate_Click once a year is picked.
                firstLoad(0);
                gridPaging1.TotalCount = fillList(1, 14);
            }
        }
        /// <summary>
        /// Inserts one row per day for a whole year under _PERSONALID, each with 09:00 to 17:00,
        /// shift count 1 except Fridays (count 0), and shift type 0. It runs only when a year has
        /// been picked or the picker is locked; otherwise it disables the save buttons and writes
        /// nothing. Errors are shown in a message box.
        /// </summary>
        private void firstLoad(int _PERSONALID = 0)
        {
            try
            {
                Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString);

                // A locked picker means the shared year already exists, so an employee year may be
                // seeded even though the picker is still at its prompt.
                if (cmbYear.SelectedIndex > 0 || cmbYear.IsEnabled == false)
                {


                    DateTime dtNow = DateTime.Now;
                    // Each picker index selects a fixed reference instant. Only its year position
                    // matters, because convertDT turns it into the start and end of the year that
                    // contains it. Index 0 is the "choose year" prompt and keeps the current date,
                    // except that an employee's year follows the year of the company default.
                    if (cmbYear.SelectedIndex == 1)
                    {
                        dtNow = DateTime.ParseExact("2017-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (cmbYear.SelectedIndex == 2)
                    {
                        dtNow = DateTime.ParseExact("2018-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (cmbYear.SelectedIndex == 3)
                    {
                        dtNow = DateTime.ParseExact("2019-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (cmbYear.SelectedIndex == 4)
                    {
                        dtNow = DateTime.ParseExact("2020-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (cmbYear.SelectedIndex == 5)
                    {
                        dtNow = DateTime.ParseExact("2021-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (cmbYear.SelectedIndex == 6)
                    {
                        dtNow = DateTime.ParseExact("2022-01-31 14:40:52,531", "yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // For an employee, the year comes from the earliest live shared row, so the
                    // employee's days cover the same year as the shared ones. When no such row or
                    // date exists, the picker's instant is kept.
                    if (_PERSONALID != 0)
                    {
                        PayRollSetShiftCyclic publicFirst = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == 0 && (w.RECYCLED == false || w.RECYCLED == null)).OrderBy(w => w.SETSHIFTCICLIC_DATETIMEIN).FirstOrDefault();
                        if (publicFirst != null && publicFirst.SETSHIFTCICLIC_DATETIMEIN != null)
                            dtNow = publicFirst.SETSHIFTCICLIC_DATETIMEIN.Value;
                    }
                    DateTime yearstarts = convertDT.Getyearstarts(dtNow);
                    DateTime yearEnd = convertDT.GetyearEnd(dtNow);
                    // Inclusive day count: a year whose start and end are 365 days apart in dates
                    // yields 366 rows, and one whose bounds are 364 days apart yields 365.
                    double countDayof = (yearEnd - yearstarts).TotalDays + 1;
                    // Every generated day starts at 09:00 and ends at 17:00 on the same date; both
                    // stamps advance one day per loop step.
                    DateTime dtIn = new DateTime(yearstarts.Year, yearstarts.Month, yearstarts.Day, 9, 0, 0);
                    DateTime dtex = new DateTime(yearstarts.Year, yearstarts.Month, yearstarts.Day, 17, 0, 0);
                    for (int i = 0; i < countDayof; i++)
                    {
                        PayRollSetShiftCyclic tt = new PayRollSetShiftCyclic();

                        tt.SETSHIFTCICLIC_DATETIMEIN = dtIn;
                        tt.SETSHIFTCICLIC_DATETIMEOUT = dtex;
                        // Fridays are generated as non-working days (shift count 0). fillList
                        // shows blank times for these, and saveListItem keeps them at 0 unless
                        // both times are filled in.
                        if (dtIn.DayOfWeek == DayOfWeek.Friday)
                        {
                            tt.SETSHIFTCICLIC_NubmerOfShift = 0;

                        }
                        else
                        {
                            tt.SETSHIFTCICLIC_NubmerOfShift = 1;
                        }
                        // Shift type 0 is the first entry of lstnobat, so every new day starts
                        // with that type.
                        tt.SETSHIFTCICLIC_NOBAT = 0;
                        tt.PERSONALID = _PERSONALID;
                        tt.RECYCLE_PARENTID = 0;
                        tt.RECYCLED = false;
                        tt.DATESET = DateTime.Now;
                        dtIn = dtIn.AddDays(1);
                        dtex = dtex.AddDays(1);
                        dbBasic.PayRollSetShiftCyclics.InsertOnSubmit(tt);

                    }
                    // All days of the year are inserted in one submit, so a failure leaves none of
                    // them stored.
                    dbBasic.SubmitChanges();
                    DateTime yearEnd2 = convertDT.GetyearEnd(dtNow);
                    btnSave.IsEnabled = true;
                    btnSaveToLast.IsEnabled = true;
                    btnFromToDate.IsEnabled = true;
                    // After a year is created the picker and the create button are frozen, and the
                    // three save buttons are enabled for editing.
                    cmbYear.IsEditable = false;
                    btnSaveDate.IsEnabled = false;
                }
                else
                {
                    // Prompt still selected with an unlocked picker: nothing to edit yet, so
                    // saving stays disabled.
                    btnSave.IsEnabled = false;
                    btnSaveToLast.IsEnabled = false;
                    btnFromToDate.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Seeds an employee's own year when they have none. It generates default days via
        /// firstLoad, writes the shared rows currently in view over the matching dates via
        /// saveListItem, then reloads the page so the grid shows the employee's own rows. If the
        /// employee already has rows it does nothing.
        /// </summary>
        private void PrivatefirstLoad()
        {
            try
            {
                using (Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<PayRollSetShiftCyclic> lstPayrollSetShiftCycPerson = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && (w.RECYCLED == false || w.RECYCLED == null)).ToList();
                    if (lstPayrollSetShiftCycPerson.Count == 0)
                    {
                        // firstLoad must run first, because saveListItem only updates existing
                        // rows and has nothing to update until the employee's year exists.
                        firstLoad(personalid);
                        saveListItem();
                        FromPublic = false;
                        fillList(gridPaging1.PageIndex, gridPaging1.PageSize);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Maps a shift-type code to its translated name; a code outside 0 to 3 gives an empty
        /// string. A null code is turned into 0 by the callers.
        /// </summary>
        private string NobatName(int _Nobatt)
        {
            string NobatsName = "";
            if (_Nobatt == 0)
                NobatsName = Lang.ChangLanguage("PayRoll.NoShift", "بدون نوبت کاری");
            else if (_Nobatt == 1)
                NobatsName = Lang.ChangLanguage("PayRoll.MorningAndEvening", "صبح و عصر");
            else if (_Nobatt == 2)
                NobatsName = Lang.ChangLanguage("PayRoll.MorningAfternoonAndEvening", "صبح و عصر و شب");
            else if (_Nobatt == 3)
                NobatsName = Lang.ChangLanguage("PayRoll.AfternoonAndEveningMorningAndEvening", "عصر و شب / صبح و شب");

            return NobatsName;
        }
        /// <summary>
        /// Pager callback: reloads using the pager's current one-based page index and size, and
        /// hands the new total back to the pager.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int startRow = gridPaging1.PageIndex;
            int CountRow = gridPaging1.PageSize;
            gridPaging1.TotalCount = fillList(startRow, CountRow);
        }
        /// <summary>
        /// Loads one page into the grid and returns the total row count for the pager, or 0 after
        /// an error. There are three cases: the id has its own rows, the id is 0 with no shared
        /// rows, or an employee without rows, who gets the shared rows.
        /// </summary>
        private int fillList(int _StartRow, int _CountRow)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // One row is enough to know whether the id has its own schedule.
                    PayRollSetShiftCyclic listperson = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault();
                    if (listperson != null)
                    {
                        FromPublic = false;
                        // Page numbers are one-based: page 3 with size 14 skips 28 rows.
                        int startrow = (_StartRow - 1) * _CountRow;
                        countDb = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && (w.RECYCLED == false || w.RECYCLED == null)).Count();
                        lstdbCycle = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && (w.RECYCLED == false || w.RECYCLED == null)).Skip(startrow).Take(14).ToList();
                        // Each row becomes a grid item with the day name and the shift-type name
                        // filled in. For working days the times become zero-padded "HH:mm" text: 9
                        // hours 0 minutes gives "09" + ":" + "00" = "09:00". Rows with shift count
                        // 0 get empty time strings, which the save methods treat as a non-working
                        // day.
                        lstshiftcycle = (from PayRollSetshiftCyc in lstdbCycle
                                         where PayRollSetshiftCyc.PERSONALID == personalid && (PayRollSetshiftCyc.RECYCLED == false || PayRollSetshiftCyc.RECYCLED == null)
                                         select new ClassShiftCyclic
                                         {
                                             idShiftCycle = PayRollSetshiftCyc.SETSHIFTCICLIC_ID,
                                             PERSONALID = PayRollSetshiftCyc.PERSONALID.Value,
                                             DateTimeIn = PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value,
                                             DateTimeExit = PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT,
                                             NOBAT = PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT,
                                             NOBATName = NobatName(PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT == null ? 0 : PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT.Value),
                                             DayName = DayOfWeekName(PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Date),
                                             NubmerOfShift = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift,
                                             stDateTimeIn = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift != 0 ? (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString()) + ":" + (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString()) : "",
                                             stDateTimeExit = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift != 0 ? (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString()) + ":" + (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString()) : "",

                                         }).ToList();
                        dtglistpersonal.ItemsSource = lstshiftcycle;
                        return countDb;
                    }
                    // From here on the id has no rows of its own, so whatever is shown comes from
                    // the shared set.
                    FromPublic = true;
                    // Reached only when the first query found no rows for id 0 either, so this
                    // query yields a count of 0 and an empty grid.
                    if (personalid == 0)
                    {
                        int startrow = (_StartRow - 1) * _CountRow;
                        countDb = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == 0 && (w.RECYCLED == false || w.RECYCLED == null)).Count();
                        lstdbCycle = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == 0 && (w.RECYCLED == false || w.RECYCLED == null)).Skip(startrow).Take(14).ToList();
                        lstshiftcycle = (from PayRollSetshiftCyc in lstdbCycle
                                         where PayRollSetshiftCyc.PERSONALID == 0 && (PayRollSetshiftCyc.RECYCLED == false || PayRollSetshiftCyc.RECYCLED == null)
                                         select new ClassShiftCyclic
                                         {
                                             idShiftCycle = PayRollSetshiftCyc.SETSHIFTCICLIC_ID,
                                             PERSONALID = PayRollSetshiftCyc.PERSONALID.Value,
                                             DateTimeIn = PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value,
                                             DateTimeExit = PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT,
                                             NOBAT = PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT,
                                             NOBATName = NobatName(PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT == null ? 0 : PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT.Value),
                                             DayName = DayOfWeekName(PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Date),
                                             NubmerOfShift = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift,
                                             stDateTimeIn = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift != 0 ? (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString()) + ":" + (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString()) : "",
                                             stDateTimeExit = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift != 0 ? (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString()) + ":" + (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString()) : "",
                                         }).ToList();
                        dtglistpersonal.ItemsSource = lstshiftcycle;
                        return countDb;
                    }

                    // An employee without rows sees the shared rows; SetShiftFromPublic fills
                    // countDb, which is then returned.
                    SetShiftFromPublic(_StartRow, _CountRow, dbBasic);
                    return countDb;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return 0;
        }
        /// <summary>
        /// Shows one page of the shared rows (id 0) but stamps each grid item with the current
        /// personalid, so a later save writes them as this employee's data. Unlike fillList it
        /// takes _CountRow rows, which lets the automatic-fill button pull a whole year onto one
        /// screen. Nothing is written to the database here.
        /// </summary>
        private void SetShiftFromPublic(int _StartRow, int _CountRow, Gartevel_dbGartevel7 db)
        {
            // Same one-based paging as fillList: page 1 with 365 rows skips 0 and takes up to 365.
            int startrow = (_StartRow - 1) * _CountRow;
            countDb = db.PayRollSetShiftCyclics.Where(w => w.PERSONALID == 0 && (w.RECYCLED == false || w.RECYCLED == null)).Count();
            lstdbCycle = db.PayRollSetShiftCyclics.Where(w => w.PERSONALID == 0 && (w.RECYCLED == false || w.RECYCLED == null)).Skip(startrow).Take(_CountRow).ToList();

            lstshiftcycle = (from PayRollSetshiftCyc in lstdbCycle
                             where PayRollSetshiftCyc.PERSONALID == 0 && (PayRollSetshiftCyc.RECYCLED == false || PayRollSetshiftCyc.RECYCLED == null)
                             select new ClassShiftCyclic
                             {
                                 // The item keeps the shared row's id, which the time handlers use
                                 // to find it in lstshiftcycle, while PERSONALID is set to the
                                 // employee.
                                 idShiftCycle = PayRollSetshiftCyc.SETSHIFTCICLIC_ID,
                                 PERSONALID = personalid,
                                 DateTimeIn = PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value,
                                 DateTimeExit = PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT,
                                 NOBAT = PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT,
                                 NOBATName = NobatName(PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT == null ? 0 : PayRollSetshiftCyc.SETSHIFTCICLIC_NOBAT.Value),
                                 DayName = DayOfWeekName(PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Date),
                                 NubmerOfShift = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift,
                                 stDateTimeIn = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift != 0 ? (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Hour.ToString()) + ":" + (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEIN.Value.Minute.ToString()) : "",
                                 stDateTimeExit = PayRollSetshiftCyc.SETSHIFTCICLIC_NubmerOfShift != 0 ? (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Hour.ToString()) + ":" + (PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString().Length != 1 ? PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString() : "0" + PayRollSetshiftCyc.SETSHIFTCICLIC_DATETIMEOUT.Value.Minute.ToString()) : "",
                             }).ToList();


            dtglistpersonal.ItemsSource = lstshiftcycle;

        }
        /// <summary>
        /// Colours rows by their index within the grid. Odd rows are white. Even rows up to index 6
        /// are pink and later even rows sky blue, so a 14-row page has pink at 0, 2, 4, 6 and sky
        /// blue at 8, 10, 12.
        /// </summary>
        private void dtglistpersonal_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            try
            {
                int k = e.Row.GetIndex();
                if (k % 2 == 0)
                {
                    if (k > 6)
                        e.Row.Background = new SolidColorBrush(Colors.SkyBlue);
                    else
                        e.Row.Background = new SolidColorBrush(Colors.Pink);
                }
                else
                {
                    e.Row.Background = new SolidColorBrush(Colors.White);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Entry-time box of the selected row. Complete "HH:mm" text sets the entry time on the
        /// row's own date, then moves the exit date to keep the pair ordered. Incomplete text
        /// clears both time strings, which makes the day non-working on save.
        /// </summary>
        private void txtmaskin_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // A '_' left in the masked text means not every digit was typed.
                if (!(sender as MaskedTextBox.Control.MaskedTextBox).Text.Contains("_"))
                {
                    ClassShiftCyclic select = (dtglistpersonal.SelectedItem as ClassShiftCyclic);
                    ClassShiftCyclic tt = lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault();
                    lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().stDateTimeIn = (sender as MaskedTextBox.Control.MaskedTextBox).Text;

                    // Hours come from characters 0 to 1 and minutes from characters 3 to 4 of the
                    // "HH:mm" text. The date stays the row's existing entry date.
                    lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn = new DateTime(tt.DateTimeIn.Value.Date.Year, tt.DateTimeIn.Value.Date.Month, tt.DateTimeIn.Value.Date.Day, int.Parse((sender as MaskedTextBox.Control.MaskedTextBox).Text.Substring(0, 2)), int.Parse((sender as MaskedTextBox.Control.MaskedTextBox).Text.Substring(3, 2)), 0);
                    // Entry now after exit: if both are on the same date, the shift runs past
                    // midnight and the exit moves to the next day. Entering 22:00 with an exit of
                    // 06:00 on the same date gives an exit of 06:00 next day. If the dates already
                    // differ, nothing changes.
                    if (lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn.Value > lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value)
                    {
                        if (lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn.Value.Date ==lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.Date)
                            lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit = lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.AddDays(1);

                    }
                    else if (lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn.Value.Date == lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.Date) { }
                    else if (lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn.Value.TimeOfDay > lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.TimeOfDay)
                    {
                        // Dates differ and the entry time of day is later than the exit time of
                        // day: this is a past-midnight shift, so the exit is kept on its date with
                        // seconds dropped.
                        lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit = new DateTime(tt.DateTimeExit.Value.Date.Year, tt.DateTimeExit.Value.Date.Month, tt.DateTimeExit.Value.Date.Day, tt.DateTimeExit.Value.Hour, tt.DateTimeExit.Value.Minute, 0);
                    }
                    else
                    {
                        // Dates differ but the exit time of day is not earlier than the entry
                        // time, so the shift no longer crosses midnight and the exit moves back
                        // one day. Entry 08:00 on day D with an exit of 16:00 on D+1 becomes an
                        // exit of 16:00 on D.
                        DateTime dt;
                        dt = lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.Date;
                        dt = dt.AddDays(-1);
                        lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit = new DateTime(dt.Year, dt.Month, dt.Day, tt.DateTimeExit.Value.Hour, tt.DateTimeExit.Value.Minute, 0);
                    }
                }
                else
                {
                    // Half-typed text clears both times, so saveListItem stores this day with
                    // shift count 0.
                    ClassShiftCyclic select = (dtglistpersonal.SelectedItem as ClassShiftCyclic);
                    lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().stDateTimeIn = "";
                    lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().stDateTimeExit = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Exit-time box of the selected row. It mirrors txtmaskin_LostFocus, but here the typed
        /// time replaces the exit time on the exit's current date, and the same date adjustments
        /// then follow.
        /// </summary>
        private void txtmaskex_LostFocus(object sender, RoutedEventArgs e)
        {

            try
            {
                if (!(sender as MaskedTextBox.Control.MaskedTextBox).Text.Contains("_"))
                {
                    ClassShiftCyclic select = (dtglistpersonal.SelectedItem as ClassShiftCyclic);
                    // The text is stored before the DateTime is rebuilt, so the "HH:mm" string and
                    // the value stay in step.
                    lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().stDateTimeExit = (sender as MaskedTextBox.Control.MaskedTextBox).Text;
                    ClassShiftCyclic tt = lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault();
                    // Example: entry 22:00 on D and exit typed as 06:00 on D. The next check sees
                    // entry after exit on the same date, so the exit becomes 06:00 on D+1.
                    lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit = new DateTime(tt.DateTimeExit.Value.Date.Year, tt.DateTimeExit.Value.Date.Month, tt.DateTimeExit.Value.Date.Day, int.Parse((sender as MaskedTextBox.Control.MaskedTextBox).Text.Substring(0, 2)), int.Parse((sender as MaskedTextBox.Control.MaskedTextBox).Text.Substring(3, 2)), 0);
                    if (lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn.Value > lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value)
                    {
                        if (lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn.Value.Date == lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.Date)
                            lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit = lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.AddDays(1);

                    }
                    else if (lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn.Value.Date == lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.Date) { }
                    else if (lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeIn.Value.TimeOfDay > lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.TimeOfDay)
                    {
                        lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit = new DateTime(tt.DateTimeExit.Value.Date.Year, tt.DateTimeExit.Value.Date.Month, tt.DateTimeExit.Value.Date.Day, tt.DateTimeExit.Value.Hour, tt.DateTimeExit.Value.Minute, 0);
                    }
                    else
                    {
                        DateTime dt;
                        dt = lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit.Value.Date;
                        dt = dt.AddDays(-1);
                        lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().DateTimeExit = new DateTime(dt.Year, dt.Month, dt.Day, tt.DateTimeExit.Value.Hour, tt.DateTimeExit.Value.Minute, 0);
                    }
                }
                else
                {
                    // As in the entry handler, incomplete text blanks both times and marks the row
                    // non-working for the next save.
                    ClassShiftCyclic select = (dtglistpersonal.SelectedItem as ClassShiftCyclic);
                    lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().stDateTimeIn = "";
                    lstshiftcycle.Where(w => w.idShiftCycle == select.idShiftCycle).FirstOrDefault().stDateTimeExit = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Writes the rows in view back to the database for personalid. Each grid item is matched
        /// to the stored row of the same entry date, not by id, which lets shared rows shown to an
        /// employee update the employee's own rows. A day with both time strings set is saved as
        /// working with its times and shift type; otherwise only its shift count is set to 0 and
        /// its times are left as stored. It then submits, writes a log entry and shows a success
        /// message.
        /// </summary>
        private void saveListItem()
        {
            try
            {
                using (Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The date range of the view limits the query to the stored rows that can
                    // match. An empty view makes Min throw; the catch shows the message and
                    // nothing is saved.
                    var firstDate = lstshiftcycle.Min(w => w.DateTimeIn.Value.Date);
                    var lastDate = lstshiftcycle.Max(w => w.DateTimeIn.Value.Date);
                    List<PayRollSetShiftCyclic> lstPayRollSetShitCyc = dbBasic.PayRollSetShiftCyclics
                        .Where(w => w.PERSONALID == personalid && ((w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= firstDate && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= lastDate))
                        && (w.RECYCLED == false || w.RECYCLED == null)).ToList();
                    for (int i = 0; i < lstshiftcycle.Count; i++)
                    {
                        // Matching is by calendar date of entry. If a shown day has no stored row
                        // for this id, the next access throws, the catch shows the message, and
                        // none of the changes are submitted.
                        PayRollSetShiftCyclic paySetShiftCyc = lstPayRollSetShitCyc.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == lstshiftcycle[i].DateTimeIn.Value.Date).FirstOrDefault();
                        // Both time strings must be present for a working day, since a cleared box
                        // blanks both of them.
                        if (lstshiftcycle[i].stDateTimeExit != "" && lstshiftcycle[i].stDateTimeIn != "")
                        {
                            paySetShiftCyc.SETSHIFTCICLIC_DATETIMEIN = lstshiftcycle[i].DateTimeIn;
                            paySetShiftCyc.SETSHIFTCICLIC_DATETIMEOUT = lstshiftcycle[i].DateTimeExit;
                            paySetShiftCyc.SETSHIFTCICLIC_NubmerOfShift = 1;
                            paySetShiftCyc.SETSHIFTCICLIC_NOBAT = lstshiftcycle[i].NOBAT;
                            paySetShiftCyc.PERSONALID = personalid;
                            paySetShiftCyc.RECYCLE_PARENTID = 0;
                            paySetShiftCyc.RECYCLED = false;
                            paySetShiftCyc.DATESET = System.DateTime.Now;
                        }
                        else
                        {
                            paySetShiftCyc.PERSONALID = personalid;
                            paySetShiftCyc.RECYCLE_PARENTID = 0;
                            paySetShiftCyc.RECYCLED = false;
                            paySetShiftCyc.SETSHIFTCICLIC_NubmerOfShift = 0;
                            paySetShiftCyc.DATESET = DateTime.Now;
                        }

                    }
                    // All updated days go out in one submit after the loop.
                    dbBasic.SubmitChanges();

                    DataBase.ClassSettings user = new ClassSettings();
                    // Records the save in the application log under a fixed action code.
                    user.SaveLog(1697, 0, null, null, null, null, null);


                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Successfully", "با موفقيت ثبت شد"), "", System.Windows.MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Saves the page in view. An employee with no rows of their own first gets a seeded year
        /// through PrivatefirstLoad, which also saves the view; otherwise the view is written
        /// directly.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollSetShiftCyclic listperson = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault();
                    if (listperson != null)
                    {
                        saveListItem();
                    }
                    else
                    {
                        PrivatefirstLoad();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void dtglistpersonal_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }

        /// <summary>
        /// Returns the translated name of the weekday of _Date. The ifs are independent, but only
        /// one can match since a date has a single weekday.
        /// </summary>
        string DayOfWeekName(DateTime _Date)
        {
            string DayName = "";
            if (_Date.DayOfWeek == DayOfWeek.Saturday)
            {
                DayName = Lang.ChangLanguage("General.Saturday", "شنبه");
            }
            if (_Date.DayOfWeek == DayOfWeek.Sunday)
            {
                DayName = Lang.ChangLanguage("General.Sunday", "یکشنبه");
            }
            if (_Date.DayOfWeek == DayOfWeek.Monday)
            {
                DayName = Lang.ChangLanguage("General.Monday", "دوشنبه");
            }
            if (_Date.DayOfWeek == DayOfWeek.Tuesday)
            {
                DayName = Lang.ChangLanguage("General.Tuesday", "سه شنبه");
            }
            if (_Date.DayOfWeek == DayOfWeek.Wednesday)
            {
                DayName = Lang.ChangLanguage("General.Wednesday", "چهارشنبه");
            }
            if (_Date.DayOfWeek == DayOfWeek.Thursday)
            {
                DayName = Lang.ChangLanguage("General.Thursday", "پنجشنبه");
            }
            if (_Date.DayOfWeek == DayOfWeek.Friday)
            {
                DayName = Lang.ChangLanguage("General.Friday", "جمعه");
            }
            return DayName;
        }

        /// <summary>
        /// Saves the view and repeats it as a cycle over the rest of the employee's stored year.
        /// </summary>
        private void btnSaveToLast_Click(object sender, RoutedEventArgs e)
        {
            CallAllSave();
        }

        /// <summary>
        /// "Save to the end of the year": the rows in view are saved, and then repeated as a cycle
        /// over every later stored day of the employee. Day k after the first shown day takes the
        /// shown row k modulo the number of shown rows, so a two-week page repeats every two weeks.
        /// Each later day keeps its own date and takes the row's entry and exit times of day (an exit
        /// earlier than the entry falls on the next day), its shift count and its shift type.
        /// </summary>
        private void CallAllSave()
        {
            try
            {
                // An empty view has no pattern to repeat, so nothing is saved.
                if (lstshiftcycle == null || lstshiftcycle.Count == 0)
                    return;
                using (Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && (w.RECYCLED == false || w.RECYCLED == null)).FirstOrDefault() == null)
                    {
                        // The employee has no own year yet: it is seeded from the rows in view first.
                        PrivatefirstLoad();
                    }
                    else
                    {
                        saveListItem();
                    }
                }
                // The pattern is ordered by entry time so that row 0 is the first day in view and
                // the modulo index lines up with dates.
                List<ClassShiftCyclic> pattern = lstshiftcycle.Where(w => w.DateTimeIn.HasValue).OrderBy(w => w.DateTimeIn.Value).ToList();
                if (pattern.Count == 0)
                    return;
                // firstDate anchors the cycle. lastDate marks where the saved view ends, and only
                // days after it are rewritten.
                DateTime firstDate = pattern.First().DateTimeIn.Value.Date;
                DateTime lastDate = pattern.Last().DateTimeIn.Value.Date;
                using (Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Runs in a second context after the first one has submitted, so it reads the
                    // rows just saved or seeded.
                    List<PayRollSetShiftCyclic> later = dbBasic.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date > lastDate && (w.RECYCLED == false || w.RECYCLED == null)).ToList();
                    foreach (PayRollSetShiftCyclic day in later)
                    {
                        DateTime date = day.SETSHIFTCICLIC_DATETIMEIN.Value.Date;
                        // Example: with 14 pattern rows, a stored day 17 days after firstDate
                        // takes row 17 % 14 = 3, the fourth day in view.
                        ClassShiftCyclic source = pattern[(int)((date - firstDate).TotalDays) % pattern.Count];
                        // Only a row with both time strings and both DateTime values counts as
                        // working; any other row sets the later day's shift count to 0 and leaves
                        // its times unchanged.
                        bool working = source.stDateTimeIn != "" && source.stDateTimeExit != "" && source.DateTimeIn.HasValue && source.DateTimeExit.HasValue;
                        if (working)
                        {
                            DateTime timeIn = date + source.DateTimeIn.Value.TimeOfDay;
                            DateTime timeOut = date + source.DateTimeExit.Value.TimeOfDay;
                            if (timeOut < timeIn)
                                timeOut = timeOut.AddDays(1);
                            day.SETSHIFTCICLIC_DATETIMEIN = timeIn;
                            day.SETSHIFTCICLIC_DATETIMEOUT = timeOut;
                            day.SETSHIFTCICLIC_NubmerOfShift = 1;
                            day.SETSHIFTCICLIC_NOBAT = source.NOBAT;
                        }
                        else
                        {
                            day.SETSHIFTCICLIC_NubmerOfShift = 0;
                        }
                        // Every rewritten day gets a fresh set time, whether or not it is working.
                        day.DATESET = DateTime.Now;
                    }
                    dbBasic.SubmitChanges();
                }
                // Reloads the current page so the grid shows the stored result.
                fillList(gridPaging1.PageIndex, gridPaging1.PageSize);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the date-range shift window for the same id as a modal dialog; this panel reloads
        /// nothing after it closes.
        /// </summary>
        private void btnFromToDate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinShiftSetFromDtToDate win = new WinShiftSetFromDtToDate(personalid);
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the row's shift-type combo from lstnobat each time it loads, with the code in Tag
        /// and the translated name as content, then opens the list. The items are cleared first so
        /// repeated loads do not duplicate entries; any error is ignored.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).Items.Clear();
                for (int i = 0; i < lstnobat.Count; i++)
                {
                    ComboBoxItem cmbi = new ComboBoxItem();
                    cmbi.Tag = lstnobat[i].CodeNobat;
                    cmbi.Content = lstnobat[i].NameNobat;
                    (sender as ComboBox).Items.Add(cmbi);
                }
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch
            {

            }

        }

        private void cmbStorage_DropDownClosed(object sender, EventArgs e)
        {
        }
        private void dtglistpersonal_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Lets only digits into the grid's cells: text that int.Parse rejects, such as a letter or
        /// a colon, is marked handled and never reaches the cell.
        /// </summary>
        private void dtglistpersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int textnumber = int.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies the chosen shift type's name and its code (parsed from Tag) into the grid's
        /// current item, then rebinds the grid so the row shows the new name. The change stays in
        /// memory until a save.
        /// </summary>
        private void cmbStorage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            try
            {
                // -1 means no item is selected, for example while the combo is being refilled, so
                // nothing is copied.
                if ((sender as ComboBox).SelectedIndex != -1)
                {
                    (dtglistpersonal.CurrentItem as ClassShiftCyclic).NOBATName = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString();
                    (dtglistpersonal.CurrentItem as ClassShiftCyclic).NOBAT = int.Parse(((sender as ComboBox).SelectedItem as ComboBoxItem).Tag.ToString());
                    dtglistpersonal.ItemsSource = null;
                    dtglistpersonal.ItemsSource = lstshiftcycle;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Creates the shared year for the year picked in cmbYear, then shows its first page.
        /// firstLoad writes nothing while the prompt is still selected, and locks the picker once
        /// it has created the year.
        /// </summary>
        private void btnSaveDate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                firstLoad(0);
                gridPaging1.TotalCount = fillList(1, 14);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Shows up to 365 shared rows at once under the current employee id and hides the pager,
        /// so one save can copy the whole shared year. Nothing is written until a save button is
        /// pressed.
        /// </summary>
        private void btnSetShiftAuto_Click(object sender, RoutedEventArgs e)
        {
            using (Gartevel_dbGartevel7 dbBasic = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Page 1 with size 365 skips nothing and returns up to 365 shared rows in one
                // grid.
                SetShiftFromPublic(1, 365, dbBasic);
                // With every row already on one page, paging is turned off by hiding the pager.
                gridPaging1.Visibility = Visibility.Collapsed;
            }
        }
    }
}
