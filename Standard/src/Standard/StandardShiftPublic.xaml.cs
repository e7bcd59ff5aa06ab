/*
 * Edits one weekly shift timetable. Each day from Saturday to Friday has two shifts, and each
 * shift has an entry and an exit time picker. The times are kept in the first
 * PayRollSetShiftPublic row of the shared LINQ to SQL context. On load, setFirstLoadData first
 * turns every stored 00:00 into null in the public and private shift tables. defaulValue then
 * copies the row into the pickers, or fills defaults when the table is empty, and shows or
 * collapses the two shift grids. BtnSAVE_Click checks every pair day by day before updating or
 * inserting the row, and small handlers clear pickers and normalise picked times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using System.Data.Linq.SqlClient;
using Microsoft.Win32;

namespace Standard
{
    /// <summary>
    /// Interaction logic for StandardShiftPublic.xaml
    /// </summary>
    public partial class StandardShiftPublic : UserControl
    {
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Raised only by defaulValue while it reads stored times or fills defaults, and read at
        /// its end to decide whether grdShift1 and grdShift2 are shown. Nothing in this class sets
        /// them back to false.
        /// </summary>
        bool shift1 = false;
        bool shift2 = false;
        /// <summary>
        /// Supplies the localised text for every message box in BtnSAVE_Click. Each call passes a
        /// lookup key and a default text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// InitializeComponent builds the pickers, grids, check boxes and buttons declared in the
        /// XAML. Every named control the other methods touch exists only after it has run.
        /// </summary>
        public StandardShiftPublic()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Replaces this control's merged resource dictionaries with the single one found at Name,
        /// which may be a relative or an absolute URI. Clear runs before the new dictionary is
        /// built and its Source is set. If loading from Name throws, the control is left with no
        /// merged dictionaries, and resources from any earlier dictionary are dropped either way.
        /// </summary>
        public void Dictionary(string Name)
        {
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }
        /// <summary>
        /// Fills the 28 pickers, fourteen entry/exit pairs, from the first public shift row, or
        /// with fixed defaults when the table has no rows. It then uses shift1 and shift2 to show
        /// or collapse the two shift grids. Any exception, such as a failed query or a parse error,
        /// goes to the message box at the end and skips the remaining steps, so grid visibility may
        /// be left as declared in XAML.
        /// </summary>
        private void defaulValue()
        {
            // The query is deferred: q.Count() and every q.First() below each run it against the
            // database. Through the context's identity tracking, each First() call yields the same
            // row object.
            var q = from SSH in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPublics
                    select SSH;

            try
            {
                // Any nonzero count takes this branch, and only the first row is ever read. A
                // table with several rows is shown exactly as if it held just that first one.
                if (q.Count() != 0)
                {
                    // Each column follows one pattern: null empties the picker, and a stored
                    // TimeSpan becomes a DateTime for the picker. TimeSpan.ToString() gives text
                    // such as "08:30:00", which DateTime.Parse reads as today at 08:30, so the
                    // date part the picker shows is always the current day.
                    if (q.First().SETSHIFTPUBLIC_INSAT1 != null)
                    {
                        // A stored shift-1 entry time raises shift1, which later keeps grdShift1
                        // visible. Example: INSAT1 = 07:45:00 gives the picker today 07:45 and
                        // shift1 = true.
                        TxtINSAT1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INSAT1.Value.ToString());
                        shift1 = true;
                    }
                    else
                        TxtINSAT1.Value = null;


                    // The shift-2 entry column raises shift2 in the same way. A single stored
                    // shift-2 entry is enough to keep grdShift2 visible.
                    if (q.First().SETSHIFTPUBLIC_INSAT2 != null)
                    {
                        TxtINSAT2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INSAT2.Value.ToString());
                        shift2 = true;
                    }
                    else
                        TxtINSAT2.Value = null;

                    // Exit columns only fill their pickers and never touch shift1 or shift2. A row
                    // with only exit times stored would therefore leave both flags false.
                    if (q.First().SETSHIFTPUBLIC_OUTSAT1 != null)
                        TxtOUTSAT1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTSAT1.Value.ToString());
                    else
                        TxtOUTSAT1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTSAT2 != null)
                        TxtOUTSAT2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTSAT2.Value.ToString());
                    else
                        TxtOUTSAT2.Value = null;

                    // Sunday repeats Saturday's pattern. The flags are only ever set to true, so
                    // one stored entry time on any of these days keeps that shift's grid visible,
                    // even if every other day's columns are null.
                    if (q.First().SETSHIFTPUBLIC_INSUN1 != null)
                    {
                        TxtINSUN1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INSUN1.Value.ToString());
                        shift1 = true;
                    }
                    else
                        TxtINSUN1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_INSUN2 != null)
                    {
                        TxtINSUN2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INSUN2.Value.ToString());
                        shift2 = true;
                    }
                    else
                        TxtINSUN2.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTSUN1 != null)
                        TxtOUTSUN1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTSUN1.Value.ToString());
                    else
                        TxtOUTSUN1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTSUN2 != null)
                        TxtOUTSUN2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTSUN2.Value.ToString());
                    else
                        TxtOUTSUN2.Value = null;

                    // Monday's four columns follow the same null-or-parse pattern. The entry
                    // columns feed the same two flags.
                    if (q.First().SETSHIFTPUBLIC_INMON1 != null)
                    {
                        TxtINMON1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INMON1.Value.ToString());
                        shift1 = true;
                    }
                    else
                        TxtINMON1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_INMON2 != null)
                    {
                        TxtINMON2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INMON2.Value.ToString());
                        shift2 = true;
                    }
                    else
                        TxtINMON2.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTMON1 != null)
                        TxtOUTMON1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTMON1.Value.ToString());
                    else
                        TxtOUTMON1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTMON2 != null)
                        TxtOUTMON2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTMON2.Value.ToString());
                    else
                        TxtOUTMON2.Value = null;

                    // Tuesday's entry columns likewise raise shift1 and shift2 when stored.
                    if (q.First().SETSHIFTPUBLIC_INTUE1 != null)
                    {
                        TxtINTUE1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INTUE1.Value.ToString());
                        shift1 = true;
                    }
                    else
                        TxtINTUE1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_INTUE2 != null)
                    {
                        TxtINTUE2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INTUE2.Value.ToString());
                        shift2 = true;
                    }
                    else
                        TxtINTUE2.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTTUE1 != null)
                        TxtOUTTUE1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTTUE1.Value.ToString());
                    else
                        TxtOUTTUE1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTTUE2 != null)
                        TxtOUTTUE2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTTUE2.Value.ToString());
                    else
                        TxtOUTTUE2.Value = null;

                    // Thursday is read before Wednesday here. BtnSAVE_Click checks the days in
                    // that same order.
                    if (q.First().SETSHIFTPUBLIC_INTHUR1 != null)
                    {
                        TxtINTHUR1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INTHUR1.Value.ToString());
                        shift1 = true;
                    }
                    else
                        TxtINTHUR1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_INTHUR2 != null)
                    {
                        // The parse and the flag update share one line here but run in the same
                        // order as on the other days.
                        TxtINTHUR2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INTHUR2.Value.ToString()); shift2 = true;
                    }
                    else
                        TxtINTHUR2.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTTHUR1 != null)
                        TxtOUTTHUR1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTTHUR1.Value.ToString());
                    else
                        TxtOUTTHUR1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTTHUR2 != null)
                        TxtOUTTHUR2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTTHUR2.Value.ToString());
                    else
                        TxtOUTTHUR2.Value = null;

                    // Wednesday's columns follow the identical pattern to the days above.
                    if (q.First().SETSHIFTPUBLIC_INWEN1 != null)
                    {
                        TxtINWEN1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INWEN1.Value.ToString());
                        shift1 = true;
                    }
                    else
                        TxtINWEN1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_INWEN2 != null)
                    {
                        TxtINWEN2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INWEN2.Value.ToString());
                        shift2 = true;
                    }
                    else
                        TxtINWEN2.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTWEN1 != null)
                        TxtOUTWEN1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTWEN1.Value.ToString());
                    else
                        TxtOUTWEN1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTWEN2 != null)
                        TxtOUTWEN2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTWEN2.Value.ToString());
                    else
                        TxtOUTWEN2.Value = null;

                    if (q.First().SETSHIFTPUBLIC_INFRI1 != null)
                        TxtINFRI1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INFRI1.Value.ToString());
                    else
                        TxtINFRI1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_INFRI2 != null)
                    {
                        TxtINFRI2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_INFRI2.Value.ToString());
                        shift1 = true;
                    }
                    else
                        TxtINFRI2.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTFRI1 != null)
                    {
                        TxtOUTFRI1.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTFRI1.Value.ToString());
                        shift2 = true;
                    }
                    else
                        TxtOUTFRI1.Value = null;

                    if (q.First().SETSHIFTPUBLIC_OUTFRI2 != null)
                        TxtOUTFRI2.Value = DateTime.Parse(q.First().SETSHIFTPUBLIC_OUTFRI2.Value.ToString());
                    else
                        TxtOUTFRI2.Value = null;
                }
                else
                {
                    // With no row yet, every day gets the same two shifts, 09:00–17:00 and
                    // 18:00–22:00, each parsed as today at that time. These defaults pass every
                    // check in BtnSAVE_Click: 09:00 < 17:00, 18:00 < 22:00, and 18:00 is not
                    // before 17:00. Saving without edits therefore inserts them as the first row.
                    // Nothing is written to the database here.
                    TxtINSAT1.Value = DateTime.Parse("9:00");
                    TxtINSAT2.Value = DateTime.Parse("18:00");
                    TxtOUTSAT1.Value = DateTime.Parse("17:00");
                    TxtOUTSAT2.Value = DateTime.Parse("22:00");
                    TxtINSUN1.Value = DateTime.Parse("9:00");
                    TxtINSUN2.Value = DateTime.Parse("18:00");
                    TxtOUTSUN1.Value = DateTime.Parse("17:00");
                    TxtOUTSUN2.Value = DateTime.Parse("22:00");
                    TxtINMON1.Value = DateTime.Parse("9:00");
                    TxtINMON2.Value = DateTime.Parse("18:00");
                    TxtOUTMON1.Value = DateTime.Parse("17:00");
                    TxtOUTMON2.Value = DateTime.Parse("22:00");
                    TxtINTUE1.Value = DateTime.Parse("9:00");
                    TxtINTUE2.Value = DateTime.Parse("18:00");
                    TxtOUTTUE1.Value = DateTime.Parse("17:00");
                    TxtOUTTUE2.Value = DateTime.Parse("22:00");
                    TxtINTHUR1.Value = DateTime.Parse("9:00");
                    TxtINTHUR2.Value = DateTime.Parse("18:00");
                    TxtOUTTHUR1.Value = DateTime.Parse("17:00");
                    TxtOUTTHUR2.Value = DateTime.Parse("22:00");
                    TxtINWEN1.Value = DateTime.Parse("9:00");
                    TxtINWEN2.Value = DateTime.Parse("18:00");
                    TxtOUTWEN1.Value = DateTime.Parse("17:00");
                    TxtOUTWEN2.Value = DateTime.Parse("22:00");
                    TxtINFRI1.Value = DateTime.Parse("9:00");
                    TxtINFRI2.Value = DateTime.Parse("18:00");
                    TxtOUTFRI1.Value = DateTime.Parse("17:00");
                    TxtOUTFRI2.Value = DateTime.Parse("22:00");
                    // Both shifts now hold times, so both grids end up visible.
                    shift1 = true;
                    shift2 = true;

                }
                // A shift whose flag stayed false has its grid collapsed and its check box ticked,
                // so the box agrees with the collapsed grid. A true flag only makes the grid
                // visible and leaves the box as it was.
                if (shift1)
                {
                    grdShift1.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    grdShift1.Visibility = System.Windows.Visibility.Collapsed;
                    // Changing IsChecked from false to true raises the box's Checked event.
                    chkshift1.IsChecked = true;
                }
                if (shift2)
                {
                    grdShift2.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    grdShift2.Visibility = System.Windows.Visibility.Collapsed;
                    chkshift2.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                // A fixed note is appended to the exception text. Pickers already filled before
                // the failure keep their values.
                MessageBox.Show(ex.Message + "خطا در لود فرم standardpublicshift");
            }
        }

        /// <summary>
        /// setFirstLoadData must run first, so stored 00:00 times are already null when defaulValue
        /// reads the row and chooses which grids to show. In the reverse order, a midnight would
        /// appear as a real time and would raise the shift flag for its entry column.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Cleans both shift tables and submits before anything is displayed.
            setFirstLoadData();
            // Reads the cleaned first row, or fills defaults, and sets grid visibility.
            defaulValue();
        }


        /// <summary>
        /// Validates all pickers and writes them into the single settings row. Days are checked in
        /// the order Saturday, Sunday, Monday, Tuesday, Thursday, Wednesday, Friday, with shift 1
        /// before shift 2 on each day. The first failed rule shows a message and returns before
        /// SubmitChanges. The update and insert branches contain the same checks and differ only in
        /// where the row comes from and in the InsertOnSubmit call.
        /// </summary>
        private void BtnSAVE_Click(object sender, RoutedEventArgs e)
        {
            // The table is treated as one settings row. Only the first row returned is updated,
            // and a new row is inserted only when the table is empty. There is no OrderBy, so if
            // several rows exist the database decides which one comes first.
            var qu = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPublics.Select(s => s).FirstOrDefault();
            if (qu != null)
            {
                // Assignments in this branch go straight onto the entity fetched from the shared
                // context. Any exception from them or from SubmitChanges is caught by the handler
                // at the end of the branch.
                try
                {
                    // USID is copied as text from ClassDataBaseGartevel7 before any check runs. A
                    // later validation return still leaves the click without a submit.
                    qu.USID = ClassDataBaseGartevel7.USID.ToString();
                    // Three cases per pair: both pickers filled (checked and stored), exactly one
                    // filled (rejected), or both empty (columns set to null).
                    if (TxtINSAT1.Value != null && TxtOUTSAT1.Value != null)
                    {
                        // Only TimeOfDay is compared, so the pickers' date parts play no role. The
                        // test is strict. 09:00 to 09:00 is rejected, and a shift that crosses
                        // midnight, such as 22:00 to 06:00, is rejected too, because 22:00 is not
                        // less than 06:00.
                        if (TxtINSAT1.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                        {
                            // Before shift 1 is stored, shift 2's entry is checked against shift
                            // 1's exit. Example: with 09:00–17:00 and a shift-2 entry of 16:30,
                            // 16:30 < 17:00 shows the message and returns before shift 2's own
                            // pair is examined. An empty shift-2 entry skips this check.
                            if (TxtINSAT2.Value != null && TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                // Only the time of day goes into the row. An entry of today 08:15
                                // and an exit of 16:45 are stored as 08:15:00 and 16:45:00.
                                qu.SETSHIFTPUBLIC_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            // The entry is equal to or later than the exit, so the save stops here
                            // and nothing is submitted.
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftShiftSaturdayDepartureTimeShouldBeLess", "ساعت ورودی شیفت 1 شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINSAT1.Value == null && TxtOUTSAT1.Value != null || TxtINSAT1.Value != null && TxtOUTSAT1.Value == null)
                    {
                        // Reached only when the two pickers are not both filled. Because && binds
                        // tighter than ||, the condition is true when exactly one is empty, e.g.
                        // entry 08:00 with no exit. The save ends here.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ShiftSaturdayEachInputAndOutputFieldsBeFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        // Both pickers empty saves the shift as two nulls and overwrites whatever
                        // times the row held for it before.
                        qu.SETSHIFTPUBLIC_INSAT1 = null;
                        qu.SETSHIFTPUBLIC_OUTSAT1 = null;
                    }
                    // Shift 2 gets the same three-way handling as shift 1. Its cross-check looks
                    // back at shift 1's exit instead of forward.
                    if (TxtINSAT2.Value != null && TxtOUTSAT2.Value != null)
                    {
                        if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT2.Value.Value.TimeOfDay)
                        {
                            // The reverse check needs only shift 1's exit. If that exit is empty,
                            // shift 2 is judged on its own pair alone. Touching shifts are allowed
                            // because the test is strict: an entry of 17:00 after an exit of 17:00
                            // is stored.
                            if (TxtOUTSAT1.Value != null && TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                // Both shift-2 columns are replaced together from the same click,
                                // so an entry and an exit never come from different saves.
                                qu.SETSHIFTPUBLIC_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            // Shift 2's entry is not strictly before its exit, for example 22:00
                            // to 18:00, so the click returns here.
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2Shift2SaturdayDepartureTimeShouldLess", "ساعت ورودی  شیفت 2 شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINSAT2.Value == null && TxtOUTSAT2.Value != null || TxtINSAT2.Value != null && TxtOUTSAT2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2SaturdayEachInputAndOutputFieldsMust", "فیلد ورودی و خروجی شیفت 2 شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        // An empty shift 2 is stored as null on both columns. When shift 1 is
                        // filled, this is how a single-shift day is saved.
                        qu.SETSHIFTPUBLIC_INSAT2 = null;
                        qu.SETSHIFTPUBLIC_OUTSAT2 = null;
                    }
                    // Sunday applies Saturday's three rules: both pickers or neither, entry
                    // strictly before exit, and shift 2's entry not before shift 1's exit.
                    // Example: 07:00–15:00 followed by 15:00–23:00 passes, because 15:00 < 15:00
                    // is false.
                    if (TxtINSUN1.Value != null && TxtOUTSUN1.Value != null)
                    {
                        if (TxtINSUN1.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                        {
                            // This test uses Sunday's own pickers only. A Saturday shift never
                            // affects Sunday's checks.
                            if (TxtINSUN2.Value != null && TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1SundayTheExit", "ساعت ورودی شیفت 1 یکشنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINSUN1.Value == null && TxtOUTSUN1.Value != null || TxtINSUN1.Value != null && TxtOUTSUN1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1SundayEveryInputOutput", "فیلد ورودی و خروجی شیفت 1 یکشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INSUN1 = null;
                        qu.SETSHIFTPUBLIC_OUTSUN1 = null;
                    }
                    if (TxtINSUN2.Value != null && TxtOUTSUN2.Value != null)
                    {
                        // Example failure: a Sunday shift 2 of 15:00 to 14:00 fails this strict
                        // comparison and shows the shift-2 message.
                        if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTSUN1.Value != null && TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2SundayExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINSUN2.Value == null && TxtOUTSUN2.Value != null || TxtINSUN2.Value != null && TxtOUTSUN2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2SundayEveryInputAndOutput", "فیلد ورودی و خروجی شیفت 2 یکشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INSUN2 = null;
                        qu.SETSHIFTPUBLIC_OUTSUN2 = null;
                    }
                    // Example of the both-or-neither rule: a Monday entry of 08:00 with its exit
                    // cleared reaches the else-if and stops the save, even if every Saturday and
                    // Sunday pair has already passed. Those earlier pairs have been assigned to
                    // qu, but this click does not submit them.
                    if (TxtINMON1.Value != null && TxtOUTMON1.Value != null)
                    {
                        if (TxtINMON1.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                        {
                            if (TxtINMON2.Value != null && TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                // These assignments run only after Monday shift 1 and the
                                // cross-check against Monday shift 2's entry have both passed.
                                qu.SETSHIFTPUBLIC_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1HourShiftsMonday", "ساعت ورودی شیفت 1 دوشنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINMON1.Value == null && TxtOUTMON1.Value != null || TxtINMON1.Value != null && TxtOUTMON1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputAndOutputFieldsMustMondayTogether", "فیلد ورودی و خروجی شیفت 1 دوشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INMON1 = null;
                        qu.SETSHIFTPUBLIC_OUTMON1 = null;
                    }

                    // If Monday shift 1 is empty, TxtOUTMON1 is null and the cross-check is
                    // skipped, so a lone afternoon shift such as 13:00–18:00 is accepted as shift
                    // 2.
                    if (TxtINMON2.Value != null && TxtOUTMON2.Value != null)
                    {
                        if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTMON1.Value != null && TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2MondayDeparture", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINMON2.Value == null && TxtOUTMON2.Value != null || TxtINMON2.Value != null && TxtOUTMON2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2MondayInputOutputFilled", "فیلد ورودی و خروجی شیفت 2 دوشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INMON2 = null;
                        qu.SETSHIFTPUBLIC_OUTMON2 = null;
                    }

                    // Tuesday is checked before Thursday and Wednesday, so a Tuesday error is
                    // reported first even when a later day is also wrong. Only one message is
                    // shown per click.
                    if (TxtINTUE1.Value != null && TxtOUTTUE1.Value != null)
                    {
                        if (TxtINTUE1.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                        {
                            if (TxtINTUE2.Value != null && TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1TuesdayExit", "ساعت ورودی شیفت 1 سه شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINTUE1.Value == null && TxtOUTTUE1.Value != null || TxtINTUE1.Value != null && TxtOUTTUE1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFilledTuesday", "فیلد ورودی و خروجی شیفت 1 سه شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INTUE1 = null;
                        qu.SETSHIFTPUBLIC_OUTTUE1 = null;
                    }
                    // Accepted Tuesday shift-2 times are written only if every earlier pair in
                    // this click has already passed.
                    if (TxtINTUE2.Value != null && TxtOUTTUE2.Value != null)
                    {
                        if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTTUE1.Value != null && TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTTUE2 = TxtOUTTUE2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExitLess", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINTUE2.Value == null && TxtOUTTUE2.Value != null || TxtINTUE2.Value != null && TxtOUTTUE2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2TuesdayInputAndOutputFields", "فیلد ورودی و خروجی شیفت 2 سه شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INTUE2 = null;
                        qu.SETSHIFTPUBLIC_OUTTUE2 = null;
                    }

                    // Thursday comes fifth in the save order, after Tuesday and before Wednesday,
                    // matching the order defaulValue reads the columns.
                    if (TxtINTHUR1.Value != null && TxtOUTTHUR1.Value != null)
                    {
                        if (TxtINTHUR1.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                        {
                            if (TxtINTHUR2.Value != null && TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                // Example: a Thursday shift 1 of 06:30–14:30 stores 06:30:00 and
                                // 14:30:00.
                                qu.SETSHIFTPUBLIC_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1ThursdayExit", "ساعت ورودی شیفت 1 پنج شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINTHUR1.Value == null && TxtOUTTHUR1.Value != null || TxtINTHUR1.Value != null && TxtOUTTHUR1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 1 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INTHUR1 = null;
                        qu.SETSHIFTPUBLIC_OUTTHUR1 = null;
                    }

                    // With Thursday shift 1 at 06:30–14:30, a shift-2 entry of 14:00 fails the
                    // cross-check, while 14:30 or later passes it.
                    if (TxtINTHUR2.Value != null && TxtOUTTHUR2.Value != null)
                    {
                        if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTTHUR1.Value != null && TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit2", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINTHUR2.Value == null && TxtOUTTHUR2.Value != null || TxtINTHUR2.Value != null && TxtOUTTHUR2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 2 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INTHUR2 = null;
                        qu.SETSHIFTPUBLIC_OUTTHUR2 = null;
                    }

                    // Wednesday is checked after Thursday but uses the same three rules.
                    if (TxtINWEN1.Value != null && TxtOUTWEN1.Value != null)
                    {
                        if (TxtINWEN1.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                        {
                            if (TxtINWEN2.Value != null && TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1WednesdayExitShould", "ساعت ورودی شیفت 1 چهار شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINWEN1.Value == null && TxtOUTWEN1.Value != null || TxtINWEN1.Value != null && TxtOUTWEN1.Value == null)
                    {
                        // The key passed here has its own name, but the default text shown refers
                        // to Wednesday's shift 1, matching the fields tested.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ZeroShiftInputAndOutputFieldsEmptySaturday", "فیلد ورودی و خروجی شیفت 1 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INWEN1 = null;
                        qu.SETSHIFTPUBLIC_OUTWEN1 = null;
                    }

                    // Wednesday shift 2, including the skip of the cross-check when shift 1's exit
                    // is empty.
                    if (TxtINWEN2.Value != null && TxtOUTWEN2.Value != null)
                    {
                        if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTWEN1.Value != null && TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayExitShould", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINWEN2.Value == null && TxtOUTWEN2.Value != null || TxtINWEN2.Value != null && TxtOUTWEN2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2FourthSaturdayEachInputOutput", "فیلد ورودی و خروجی شیفت 2 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INWEN2 = null;
                        qu.SETSHIFTPUBLIC_OUTWEN2 = null;
                    }

                    // Friday is the last day checked. Reaching it means all twelve earlier pairs
                    // have been accepted and written to qu.
                    if (TxtINFRI1.Value != null && TxtOUTFRI1.Value != null)
                    {
                        if (TxtINFRI1.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                        {
                            if (TxtINFRI2.Value != null && TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                // Friday shift 1 is stored only after its own order check and the
                                // forward check against Friday shift 2's entry.
                                qu.SETSHIFTPUBLIC_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1FridayDepartureLess", "ساعت ورودی شیفت 1 جمعه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINFRI1.Value == null && TxtOUTFRI1.Value != null || TxtINFRI1.Value != null && TxtOUTFRI1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1FridayInputAndOutputFieldsFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 جمعه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INFRI1 = null;
                        qu.SETSHIFTPUBLIC_OUTFRI1 = null;
                    }

                    // Friday shift 2 is the last of the fourteen pairs. Once it passes, nothing
                    // else can stop the save except an exception.
                    if (TxtINFRI2.Value != null && TxtOUTFRI2.Value != null)
                    {
                        if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTFRI1.Value != null && TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture2", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINFRI2.Value == null && TxtOUTFRI2.Value != null || TxtINFRI2.Value != null && TxtOUTFRI2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2FridayEveryInputAndOutput2", "فیلد ورودی و خروجی شیفت 2 جمعه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INFRI2 = null;
                        qu.SETSHIFTPUBLIC_OUTFRI2 = null;
                    }
                    // The set time is stamped only after all fourteen pairs have passed, with the
                    // local clock at the moment of saving.
                    qu.SETSHIFTPUBLIC_DATESET = DateTime.Now;
                    // SubmitChanges writes every pending change tracked by the shared context, not
                    // just this row, so any other unsaved edits made through gartevel_dbGartevel7
                    // go out with it.
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    // The success message is reached only when no check returned early and no
                    // submit threw.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SuccessfullySavedSettings", "تنظیمات با موفقیت ذخیره شد"), "", MessageBoxButton.OK);
                }
                catch (Exception ex)
                {
                    // Exceptions from any assignment or from SubmitChanges end up here. The
                    // message is shown with a fixed note appended, and the success box is skipped.
                    MessageBox.Show(ex.Message + "خطا در ذخیره setshiftpublic");
                }
            }
            else
            {
                try
                {
                    // In the insert branch the new entity is not attached to the context until
                    // InsertOnSubmit near the end. Any validation return before that discards it
                    // and leaves the database and the context untouched.
                    PayRollSetShiftPublic qs = new PayRollSetShiftPublic();
                    // Pointing qu at the new object lets the per-day blocks below write through qu
                    // exactly as the update branch does. qs is the reference given to
                    // InsertOnSubmit, and both names refer to the same object.
                    qu = qs;
                    // The new row's USID is taken from the same source as in the update branch.
                    qs.USID = ClassDataBaseGartevel7.USID.ToString();
                    // The checks in this branch match the update branch check for check, in the
                    // same day order and with the same messages. A rule change has to be made in
                    // both places.
                    if (TxtINSAT1.Value != null && TxtOUTSAT1.Value != null)
                    {
                        if (TxtINSAT1.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                        {
                            if (TxtINSAT2.Value != null && TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INSAT1 = TxtINSAT1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTSAT1 = TxtOUTSAT1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftShiftSaturdayDepartureTimeShouldBeLess", "ساعت ورودی شیفت 1 شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINSAT1.Value == null && TxtOUTSAT1.Value != null || TxtINSAT1.Value != null && TxtOUTSAT1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ShiftSaturdayEachInputAndOutputFieldsBeFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INSAT1 = null;
                        qu.SETSHIFTPUBLIC_OUTSAT1 = null;
                    }

                    // As in the update branch, an empty Saturday shift-1 exit lets shift 2 pass on
                    // its own pair alone.
                    if (TxtINSAT2.Value != null && TxtOUTSAT2.Value != null)
                    {
                        if (TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTSAT1.Value != null && TxtINSAT2.Value.Value.TimeOfDay < TxtOUTSAT1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShiftSaturdayFromToShiftMore", "ساعت ورودی شیفت 2 شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INSAT2 = TxtINSAT2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTSAT2 = TxtOUTSAT2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2Shift2SaturdayDepartureTimeShouldLess", "ساعت ورودی  شیفت 2 شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINSAT2.Value == null && TxtOUTSAT2.Value != null || TxtINSAT2.Value != null && TxtOUTSAT2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2SaturdayEachInputAndOutputFieldsMust", "فیلد ورودی و خروجی شیفت 2 شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INSAT2 = null;
                        qu.SETSHIFTPUBLIC_OUTSAT2 = null;
                    }

                    // For a fresh row, Sunday columns left unfilled end as null through the
                    // both-empty branch. They are set explicitly, not left at a default.
                    if (TxtINSUN1.Value != null && TxtOUTSUN1.Value != null)
                    {
                        if (TxtINSUN1.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                        {
                            if (TxtINSUN2.Value != null && TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INSUN1 = TxtINSUN1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTSUN1 = TxtOUTSUN1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1SundayTheExit", "ساعت ورودی شیفت 1 یکشنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINSUN1.Value == null && TxtOUTSUN1.Value != null || TxtINSUN1.Value != null && TxtOUTSUN1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1SundayEveryInputOutput", "فیلد ورودی و خروجی شیفت 1 یکشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INSUN1 = null;
                        qu.SETSHIFTPUBLIC_OUTSUN1 = null;
                    }

                    if (TxtINSUN2.Value != null && TxtOUTSUN2.Value != null)
                    {
                        if (TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTSUN1.Value != null && TxtINSUN2.Value.Value.TimeOfDay < TxtOUTSUN1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ShiftSundayTheExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INSUN2 = TxtINSUN2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTSUN2 = TxtOUTSUN2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2SundayExitShould", "ساعت ورودی شیفت 2 یکشنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINSUN2.Value == null && TxtOUTSUN2.Value != null || TxtINSUN2.Value != null && TxtOUTSUN2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2SundayEveryInputAndOutput", "فیلد ورودی و خروجی شیفت 2 یکشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INSUN2 = null;
                        qu.SETSHIFTPUBLIC_OUTSUN2 = null;
                    }

                    // The Monday rules are the same as in the update branch. For example,
                    // 08:00–12:00 and 13:00–17:00 both pass, since 13:00 is not before 12:00.
                    if (TxtINMON1.Value != null && TxtOUTMON1.Value != null)
                    {
                        if (TxtINMON1.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                        {
                            if (TxtINMON2.Value != null && TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INMON1 = TxtINMON1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTMON1 = TxtOUTMON1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1HourShiftsMonday", "ساعت ورودی شیفت 1 دوشنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINMON1.Value == null && TxtOUTMON1.Value != null || TxtINMON1.Value != null && TxtOUTMON1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputAndOutputFieldsMustMondayTogether", "فیلد ورودی و خروجی شیفت 1 دوشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INMON1 = null;
                        qu.SETSHIFTPUBLIC_OUTMON1 = null;
                    }

                    if (TxtINMON2.Value != null && TxtOUTMON2.Value != null)
                    {
                        if (TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTMON1.Value != null && TxtINMON2.Value.Value.TimeOfDay < TxtOUTMON1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2HourShiftsMonday", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INMON2 = TxtINMON2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTMON2 = TxtOUTMON2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2MondayDeparture", "ساعت ورودی شیفت 2 دوشنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINMON2.Value == null && TxtOUTMON2.Value != null || TxtINMON2.Value != null && TxtOUTMON2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2MondayInputOutputFilled", "فیلد ورودی و خروجی شیفت 2 دوشنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INMON2 = null;
                        qu.SETSHIFTPUBLIC_OUTMON2 = null;
                    }

                    // Tuesday in the new row follows the same three-way rule. A half-filled pair
                    // stops the insert before anything is queued.
                    if (TxtINTUE1.Value != null && TxtOUTTUE1.Value != null)
                    {
                        if (TxtINTUE1.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                        {
                            if (TxtINTUE2.Value != null && TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INTUE1 = TxtINTUE1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTTUE1 = TxtOUTTUE1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1TuesdayExit", "ساعت ورودی شیفت 1 سه شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINTUE1.Value == null && TxtOUTTUE1.Value != null || TxtINTUE1.Value != null && TxtOUTTUE1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFilledTuesday", "فیلد ورودی و خروجی شیفت 1 سه شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INTUE1 = null;
                        qu.SETSHIFTPUBLIC_OUTTUE1 = null;
                    }

                    if (TxtINTUE2.Value != null && TxtOUTTUE2.Value != null)
                    {
                        if (TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTTUE1.Value != null && TxtINTUE2.Value.Value.TimeOfDay < TxtOUTTUE1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExit", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INTUE2 = TxtINTUE2.Value.Value.TimeOfDay;
                                // The new row receives Tuesday shift 2 only after its pair and
                                // cross-check have passed.
                                qu.SETSHIFTPUBLIC_OUTTUE2 =TxtOUTTUE2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2TuesdayExitLess", "ساعت ورودی شیفت 2 سه شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINTUE2.Value == null && TxtOUTTUE2.Value != null || TxtINTUE2.Value != null && TxtOUTTUE2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2TuesdayInputAndOutputFields", "فیلد ورودی و خروجی شیفت 2 سه شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INTUE2 = null;
                        qu.SETSHIFTPUBLIC_OUTTUE2 = null;
                    }

                    // Thursday is again checked before Wednesday in this branch.
                    if (TxtINTHUR1.Value != null && TxtOUTTHUR1.Value != null)
                    {
                        if (TxtINTHUR1.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                        {
                            if (TxtINTHUR2.Value != null && TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INTHUR1 = TxtINTHUR1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTTHUR1 = TxtOUTTHUR1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1ThursdayExit", "ساعت ورودی شیفت 1 پنج شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINTHUR1.Value == null && TxtOUTTHUR1.Value != null || TxtINTHUR1.Value != null && TxtOUTTHUR1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 1 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INTHUR1 = null;
                        qu.SETSHIFTPUBLIC_OUTTHUR1 = null;
                    }

                    if (TxtINTHUR2.Value != null && TxtOUTTHUR2.Value != null)
                    {
                        if (TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTTHUR1.Value != null && TxtINTHUR2.Value.Value.TimeOfDay < TxtOUTTHUR1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INTHUR2 = TxtINTHUR2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTTHUR2 = TxtOUTTHUR2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2ThursdayExit2", "ساعت ورودی شیفت 2 پنج شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINTHUR2.Value == null && TxtOUTTHUR2.Value != null || TxtINTHUR2.Value != null && TxtOUTTHUR2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2InputAndOutputFieldsEmptyThursday", "فیلد ورودی و خروجی شیفت 2 پنج شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INTHUR2 = null;
                        qu.SETSHIFTPUBLIC_OUTTHUR2 = null;
                    }

                    // Wednesday in the insert path uses the same message keys as in the update
                    // path.
                    if (TxtINWEN1.Value != null && TxtOUTWEN1.Value != null)
                    {
                        if (TxtINWEN1.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                        {
                            if (TxtINWEN2.Value != null && TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INWEN1 = TxtINWEN1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTWEN1 = TxtOUTWEN1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1WednesdayExitShould", "ساعت ورودی شیفت 1 چهار شنبه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINWEN1.Value == null && TxtOUTWEN1.Value != null || TxtINWEN1.Value != null && TxtOUTWEN1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ZeroShiftInputAndOutputFieldsEmptySaturday", "فیلد ورودی و خروجی شیفت 1 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INWEN1 = null;
                        qu.SETSHIFTPUBLIC_OUTWEN1 = null;
                    }

                    if (TxtINWEN2.Value != null && TxtOUTWEN2.Value != null)
                    {
                        if (TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTWEN1.Value != null && TxtINWEN2.Value.Value.TimeOfDay < TxtOUTWEN1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayFrom1Should", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INWEN2 = TxtINWEN2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTWEN2 = TxtOUTWEN2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2WednesdayExitShould", "ساعت ورودی شیفت 2 چهار شنبه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINWEN2.Value == null && TxtOUTWEN2.Value != null || TxtINWEN2.Value != null && TxtOUTWEN2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2FourthSaturdayEachInputOutput", "فیلد ورودی و خروجی شیفت 2 جهار شنبه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INWEN2 = null;
                        qu.SETSHIFTPUBLIC_OUTWEN2 = null;
                    }

                    // The new row's Friday shift 1 is checked last but one, just before Friday
                    // shift 2.
                    if (TxtINFRI1.Value != null && TxtOUTFRI1.Value != null)
                    {
                        if (TxtINFRI1.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                        {
                            if (TxtINFRI2.Value != null && TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INFRI1 = TxtINFRI1.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTFRI1 = TxtOUTFRI1.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift1FridayDepartureLess", "ساعت ورودی شیفت 1 جمعه از ساعت خروج شیفت1 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINFRI1.Value == null && TxtOUTFRI1.Value != null || TxtINFRI1.Value != null && TxtOUTFRI1.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift1FridayInputAndOutputFieldsFilledEmptyTogether", "فیلد ورودی و خروجی شیفت 1 جمعه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INFRI1 = null;
                        qu.SETSHIFTPUBLIC_OUTFRI1 = null;
                    }

                    // Friday shift 2 is the final pair, and passing it leads to the insert below.
                    if (TxtINFRI2.Value != null && TxtOUTFRI2.Value != null)
                    {
                        if (TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI2.Value.Value.TimeOfDay)
                        {
                            if (TxtOUTFRI1.Value != null && TxtINFRI2.Value.Value.TimeOfDay < TxtOUTFRI1.Value.Value.TimeOfDay)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت1 باید بیشتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                                return;
                            }
                            else
                            {
                                qu.SETSHIFTPUBLIC_INFRI2 = TxtINFRI2.Value.Value.TimeOfDay;
                                qu.SETSHIFTPUBLIC_OUTFRI2 = TxtOUTFRI2.Value.Value.TimeOfDay;
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.InputShift2FridayDeparture2", "ساعت ورودی شیفت 2 جمعه از ساعت خروج شیفت2 باید کمتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                            return;
                        }
                    }
                    else if (TxtINFRI2.Value == null && TxtOUTFRI2.Value != null || TxtINFRI2.Value != null && TxtOUTFRI2.Value == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Shift2FridayEveryInputAndOutput2", "فیلد ورودی و خروجی شیفت 2 جمعه هر دو باهم باید  پر یا خالی باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Question);
                        return;
                    }
                    else
                    {
                        qu.SETSHIFTPUBLIC_INFRI2 = null;
                        qu.SETSHIFTPUBLIC_OUTFRI2 = null;
                    }
                    // Stamped only after every pair has passed, as in the update branch.
                    qu.SETSHIFTPUBLIC_DATESET = DateTime.Now;
                    // InsertOnSubmit only queues qs in the shared context. The row reaches the
                    // table at the SubmitChanges on the next line, together with any other pending
                    // changes.
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPublics.InsertOnSubmit(qs);
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    // Shown only when the insert and the submit completed without an exception.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SuccessfullySavedSettings", "تنظیمات با موفقیت ذخیره شد"), "", MessageBoxButton.OK);
                }
                catch (Exception ex)
                {
                    // Catches failures from the assignments, InsertOnSubmit or SubmitChanges, and
                    // shows them with a fixed note appended.
                    MessageBox.Show(ex.Message + "خطا در ذخیره SETSHIFTPUBLIC");
                }
            }
        }

        /// <summary>
        /// Lets through only typed text that Convert.ToInt32 can parse. A typed "7" passes, while
        /// ":", a letter, "-" or a space makes it throw, and the input is swallowed.
        /// </summary>
        private void TxtINSAT1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // The parsed number is discarded; the call serves only as a test. A pasted digit
                // run too large for Int32 throws OverflowException and is blocked like any other
                // non-number.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                // Setting Handled stops the text from reaching the picker.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears one picker chosen by the clicked button's name. The button's name without its
        /// first character must equal the picker's name.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // If the button's name is empty, Substring(1) throws. A name that matches nothing,
                // or matches something other than a TimePicker, makes "as" return null and the
                // .Value assignment throw. Both cases end in the message below and clear nothing.
                string z= (sender as Button).Name.ToString().Substring(1);
                (this.FindName(z) as Microsoft.Windows.Controls.TimePicker).Value = null;
            }
            catch (Exception ex)
            {
                // The exception text is shown with a fixed note; no picker changes.
                MessageBox.Show(ex.Message + "TimePickerخطا در خذف محتوای ");
            }

        }

        /// <summary>
        /// Ticking the shift-1 box empties every TimePicker inside grdShift1 and then collapses the
        /// grid. BtnSAVE_Click reads picker values whether or not their grid is visible, so the
        /// cleared pickers are saved as nulls.
        /// </summary>
        private void chkshift1_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The loop variable is typed Control, so every child of grdShift1 is cast to
                // Control. A child that is not a Control throws InvalidCastException; pickers
                // after it stay filled and the grid stays visible while the message is shown.
                foreach (Control ctr in grdShift1.Children)
                {
                    // Only TimePicker children are cleared. Other controls in the grid keep their
                    // state.
                    if (ctr is Microsoft.Windows.Controls.TimePicker)
                    {
                        (ctr as Microsoft.Windows.Controls.TimePicker).Value = null;
                    }
                }
                // Collapsing comes after clearing, so a failure during the loop leaves the grid
                // visible.
                grdShift1.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The same clearing and collapsing for grdShift2, with the same cast rule for its
        /// children.
        /// </summary>
        private void chkshift2_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (Control ctr in grdShift2.Children)
                {
                    if (ctr is Microsoft.Windows.Controls.TimePicker)
                    {
                        (ctr as Microsoft.Windows.Controls.TimePicker).Value = null;
                    }
                }
                // A hidden grdShift2 means its pickers are null and are saved as nulls by
                // BtnSAVE_Click.
                grdShift2.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unticking only shows grdShift1 again. Its pickers stay empty until filled by hand, and
        /// defaulValue's defaults are not restored.
        /// </summary>
        private void chkshift1_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                grdShift1.Visibility = System.Windows.Visibility.Visible;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unticking only shows grdShift2 again, with its pickers still empty.
        /// </summary>
        private void chkshift2_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                grdShift2.Visibility = System.Windows.Visibility.Visible;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Turns every stored 00:00 into null in each row of PayRollSetShiftPublics and
        /// PayRollSetShiftPrivates, across all 28 entry and exit columns of each, then submits
        /// once. After this, midnight reads as an empty time. A shift saved as 00:00 to 06:00
        /// passes BtnSAVE_Click's checks but comes back on the next load with an empty entry.
        /// </summary>
        private void setFirstLoadData()
        {

            try
            {
                // Enumerating the table runs a query and returns tracked entities. The nulls set
                // below are recorded as changes and written by the single SubmitChanges at the
                // end.
                var shiftp = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPublics;
                if (shiftp != null)
                {
                    foreach (var q in shiftp)
                    {
                        // TimeSpan.Parse("00:00") is midnight. Comparing a null column with it is
                        // false, so only columns that actually hold 00:00 are changed; null and
                        // other times are left alone.
                        if (q.SETSHIFTPUBLIC_INFRI1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INFRI1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INFRI2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INFRI2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INMON1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INMON1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INMON2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INMON2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INSAT1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INSAT1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INSAT2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INSAT2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INSUN1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INSUN1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INSUN2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INSUN2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INTHUR1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INTHUR1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INTHUR2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INTHUR2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INTUE1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INTUE1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INTUE2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INTUE2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INWEN1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INWEN1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_INWEN2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_INWEN2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTFRI1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTFRI1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTFRI2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTFRI2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTMON1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTMON1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTMON2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTMON2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTSAT1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTSAT1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTSAT2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTSAT2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTSUN1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTSUN1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTSUN2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTSUN2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTTHUR1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTTHUR1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTTHUR2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTTHUR2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTTUE1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTTUE1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTTUE2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTTUE2 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTWEN1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTWEN1 = null;
                        }
                        if (q.SETSHIFTPUBLIC_OUTWEN2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPUBLIC_OUTWEN2 = null;
                        }
                    }
                }
                // The private shift table gets exactly the same midnight-to-null treatment. Apart
                // from this cleanup, the control does not touch PayRollSetShiftPrivates.
                var shiftsp = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPrivates;
                if (shiftsp != null)
                {
                    foreach (var q in shiftsp)
                    {
                        if (q.SETSHIFTPRIVATE_INFRI1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INFRI1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INFRI2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INFRI2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INMON1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INMON1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INMON2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INMON2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INSAT1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INSAT1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INSAT2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INSAT2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INSUN1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INSUN1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INSUN2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INSUN2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INTHUR1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INTHUR1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INTHUR2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INTHUR2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INTUE1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INTUE1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INTUE2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INTUE2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INWEN1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INWEN1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_INWEN2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_INWEN2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTFRI1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTFRI1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTFRI2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTFRI2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTMON1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTMON1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTMON2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTMON2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTSAT1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTSAT1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTSAT2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTSAT2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTSUN1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTSUN1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTSUN2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTSUN2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTTHUR1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTTHUR1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTTHUR2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTTHUR2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTTUE1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTTUE1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTTUE2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTTUE2 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTWEN1 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTWEN1 = null;
                        }
                        if (q.SETSHIFTPRIVATE_OUTWEN2 == TimeSpan.Parse("00:00"))
                        {
                            q.SETSHIFTPRIVATE_OUTWEN2 = null;
                        }
                    }
                }
                // One submit covers both tables. If it throws, the message below is shown, and
                // UserControl_Loaded still goes on to call defaulValue.
                ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            }
            catch (Exception ex)
            {
                // Shows only the exception text, with no note appended.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// When TxtINSAT2's context menu closes, the picker is set to today's date at 05:00,
        /// replacing whatever it held.
        /// </summary>
        private void TxtINSAT2_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            try
            {
                // TimeSpan(5, 0, 0).ToString() gives "05:00:00", and DateTime.Parse adds the
                // current date. The result is read back into tt.
                TxtINSAT2.Value = DateTime.Parse(new TimeSpan(5, 0, 0).ToString());
                var tt = TxtINSAT2.Value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TxtINSAT2_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {

        }

        /// <summary>
        /// Normalises a picker's new value so that only its time of day remains, on today's date.
        /// Any picker that raises ValueChanged can share this handler, since it acts on sender.
        /// </summary>
        private void Timp_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                // A cleared picker, where NewValue is null, is left alone. A value on some date at
                // 14:30 gives TimeOfDay text "14:30:00", which DateTime.Parse turns into today at
                // 14:30. Assigning Value raises this handler again, but the second pass computes
                // the same value.
                if (e.NewValue != null)
                {
                    (sender as Microsoft.Windows.Controls.TimePicker).Value = DateTime.Parse(((DateTime)e.NewValue).TimeOfDay.ToString());
                }
            }
            catch (Exception ex)
            {
                // Shows only the exception text, for example when sender is not a TimePicker and
                // "as" yields null.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
