/*
 * Finds device punches that are not saved and are linked to no person (DEVICE_PersonalId 0), and
 * lets the user assign them to the employee who holds the same card. Window_Loaded_1 calls
 * LoadUnknonp, which fills dtgunknon with one row per such card id. Double-clicking a card sets
 * CardId and calls loadpersons, which rebuilds Source with one row per punch and binds it to dtg.
 * btnSave_Click reads Source[0].PERSONALID and writes it onto the same filtered punches. Saving
 * therefore depends on a card having been double-clicked first, because CardId and Source are the
 * shared state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;
using Clock.Class;
using SharedDLL.TranslateLanguage.Classes;
namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinUnkoenEmployee.xaml
    /// </summary>
    public partial class WinUnkoenEmployee : Window
    {
        AccountingDataContext.PayRollPersonal op = new AccountingDataContext.PayRollPersonal();
        /// <summary>
        /// Rows for the card currently selected, rebuilt by each call to loadpersons. btnSave_Click
        /// relies on every row of one load carrying the same PERSONALID. The list stays empty until
        /// a card is double-clicked.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        int personalId = 0;
        /// <summary>
        /// Card id chosen in dtgunknon. It stays 0 until a double-click, and it filters both
        /// loadpersons and btnSave_Click.
        /// </summary>
        long CardId = 0;
        /// <summary>
        /// Supplies localized texts by key, falling back to the literal passed alongside each key.
        /// </summary>
        readonly csLanguageManage Lang = new csLanguageManage();
        public WinUnkoenEmployee()
        {
            InitializeComponent();
            csLanguageManage cl = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            cl.ConvertLanguage(this, 2);
        }
        #region Language
        //***Language******
        public void Dictionary(string Name)
        {
        }
        #endregion

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Groups the unsaved, unlinked punches by DEVICE_CARDID, so each card appears once however
        /// many punches it has.
        /// </summary>
        private void LoadUnknonp()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var source = (from d in db.PayRollDeviceEOCs
                                  where d.DEVICE_ISSAVE == false
                                  && d.DEVICE_PersonalId == 0
                                  group d by d.DEVICE_CARDID into g
                                  select new { cardidper = g.Key });
                    List<devicelist> lst = new List<devicelist>();
                    foreach (var item in source)
                    {
                        devicelist r = new devicelist();
                        r.cardidp = item.cardidper.Value;
                        lst.Add(r);
                    }
                    // Any failure in the query or the loop reaches the catch below, which reports
                    // it, and dtgunknon is then left unchanged.
                    dtgunknon.ItemsSource = lst;
                }
            }
            catch (Exception exc) { SharedDLL.ClassExceptions.exeption(exc, ""); }
        }
        /// <summary>
        /// Builds the punch rows for CardId. It loads that card's unsaved, unlinked punches and
        /// looks up a PayRollPersonal with the same card and PERSONAL_STATE false, then makes one
        /// row per punch. When an employee is found, it also fills each row's weekly shift times
        /// and picks out the times for that row's weekday.
        /// </summary>
        private void loadpersons()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Replaced rather than cleared, so rows from a previously selected card never
                    // carry over.
                    Source = new List<PersonalTableNew>();

                    List<AccountingDataContext.PayRollPersonal> payrollpersonal = new List<AccountingDataContext.PayRollPersonal>();
                    List<AccountingDataContext.PayRollDeviceEOC> payrolldeviceeocC = new List<AccountingDataContext.PayRollDeviceEOC>();
                    // Same filter as LoadUnknonp, narrowed to the selected card. These are the
                    // punches that btnSave_Click later links.
                    payrolldeviceeocC = (from d in db.PayRollDeviceEOCs
                                         where d.DEVICE_ISSAVE == false
                                         && d.DEVICE_PersonalId == 0
                                         && d.DEVICE_CARDID == CardId select d).ToList();

                    // FirstOrDefault takes the first matching employee if several share the card,
                    // and gives null when none does. Both the row contents and the shift step
                    // depend on this null check.
                    var personaldetail = (from b in db.PayRollPersonals
                                          where b.PERSONAL_STATE == false
                                          && b.PERSONAL_CARDID == CardId
                                          select b).FirstOrDefault();

                    // The name line is shown only when a matching employee exists, and is hidden
                    // otherwise.
                    if (personaldetail != null)
                    {
                        txbNamefamily.Visibility = Visibility.Visible;
                        txbNamefamily.Text = personaldetail.PERSONAL_NAME + "  " + personaldetail.PERSONAL_FAMILY;
                    }
                    else
                    {
                        txbNamefamily.Visibility = Visibility.Hidden;
                    }
                    foreach (var item in payrolldeviceeocC)
                    {

                        if (personaldetail != null)
                        {
                            // Row for a known employee. BILL_DATESET is the punch date with its
                            // time of day dropped, and LOAN_ID holds the punch's DEVICE_ID
                            // converted to int. The employee's number and PERSONALID are copied
                            // onto every row.
                            Source.Add(new PersonalTableNew()
                            {
                                BILL_DATESET = item.DEVICE_DATETIME.Value.Date,
                                TIMINGPRIVATE_EXIT1 = item.DEVICE_Time,
                                TIMINGPRIVATE_DESCRIPTION = item.DEVICE_TYPEREC1,
                                TIMINGPUBLIC_DESCRIPTION = item.DEVICE_TYPEREC2,
                                DEVICE_STUTUS = item.DEVICE_stutus,
                                LOAN_ID = Convert.ToInt32(item.DEVICE_ID),
                                DEVICESAVE_STUTUS = true,
                                PERSONAL_NPERSSONAL = personaldetail.PERSONAL_NPERSSONAL,
                                PERSONALID = personaldetail.PERSONALID
                            });
                        }
                        else
                        {
                            // Row for a card with no matching employee. PERSONALID 0 is the value
                            // that makes btnSave_Click refuse to save, and the number column shows
                            // the localized anonymous label instead.
                            Source.Add(new PersonalTableNew()
                            {
                                BILL_DATESET = item.DEVICE_DATETIME.Value.Date,
                                TIMINGPRIVATE_EXIT1 = item.DEVICE_Time,
                                TIMINGPRIVATE_DESCRIPTION = item.DEVICE_TYPEREC1,
                                TIMINGPUBLIC_DESCRIPTION = item.DEVICE_TYPEREC2,
                                DEVICE_STUTUS = item.DEVICE_stutus,
                                LOAN_ID = Convert.ToInt32(item.DEVICE_ID),
                                DEVICESAVE_STUTUS = false,
                                PERSONAL_NPERSSONAL = Lang.ChangLanguage("PayRoll.Anonymous", "ناشناس"),
                                PERSONALID = 0
                            });
                        }
                    }

                    // Both shift tables are loaded fully into memory, so the per-row lookups below
                    // run without further queries.
                    var shiftP = db.PayRollSetShiftPrivates.ToList();


                    var shiftA = db.PayRollSetShiftPublics.ToList();
                    var statuspublic = db.PayRollLegalStatusPublics.FirstOrDefault();
                    var statusprivate = db.PayRollLegalStatusPrivates.ToList();

                    // Shift times are filled only when an employee matched. Rows for an unknown
                    // card keep their shift fields unset.
                    if (personaldetail != null)
                    {
                        for (int i = 0; i < Source.Count(); i++)
                        {
                            // The private shift is looked up by PERSONALID. All rows here share
                            // one PERSONALID, so every row gets the same shift, or every row falls
                            // back to the public shift.
                            var data = shiftP.Where(w => w.PERSONALID == Source[i].PERSONALID).FirstOrDefault();
                            if (data != null)
                            {
                                Source[i].SETSHIFTPRIVATE_INSAT1 = data.SETSHIFTPRIVATE_INSAT1;
                                Source[i].SETSHIFTPRIVATE_INSAT2 = data.SETSHIFTPRIVATE_INSAT2;
                                Source[i].SETSHIFTPRIVATE_OUTSAT1 = data.SETSHIFTPRIVATE_OUTSAT1;
                                Source[i].SETSHIFTPRIVATE_OUTSAT2 = data.SETSHIFTPRIVATE_OUTSAT2;

                                Source[i].SETSHIFTPRIVATE_INSUN1 = data.SETSHIFTPRIVATE_INSUN1;
                                Source[i].SETSHIFTPRIVATE_INSUN2 = data.SETSHIFTPRIVATE_INSUN2;
                                Source[i].SETSHIFTPRIVATE_OUTSUN1 = data.SETSHIFTPRIVATE_OUTSUN1;
                                Source[i].SETSHIFTPRIVATE_OUTSUN2 = data.SETSHIFTPRIVATE_OUTSUN2;

                                Source[i].SETSHIFTPRIVATE_INMON1 = data.SETSHIFTPRIVATE_INMON1;
                                Source[i].SETSHIFTPRIVATE_INMON2 = data.SETSHIFTPRIVATE_INMON2;
                                Source[i].SETSHIFTPRIVATE_OUTMON1 = data.SETSHIFTPRIVATE_OUTMON1;
                                Source[i].SETSHIFTPRIVATE_OUTMON2 = data.SETSHIFTPRIVATE_OUTMON2;

                                Source[i].SETSHIFTPRIVATE_INTUE1 = data.SETSHIFTPRIVATE_INTUE1;
                                Source[i].SETSHIFTPRIVATE_INTUE2 = data.SETSHIFTPRIVATE_INTUE2;
                                Source[i].SETSHIFTPRIVATE_OUTTUE1 = data.SETSHIFTPRIVATE_OUTTUE1;
                                Source[i].SETSHIFTPRIVATE_OUTTUE2 = data.SETSHIFTPRIVATE_OUTTUE2;

                                Source[i].SETSHIFTPRIVATE_INTHUR1 = data.SETSHIFTPRIVATE_INTHUR1;
                                Source[i].SETSHIFTPRIVATE_INTHUR2 = data.SETSHIFTPRIVATE_INTHUR2;
                                Source[i].SETSHIFTPRIVATE_OUTTHUR1 = data.SETSHIFTPRIVATE_OUTTHUR1;
                                Source[i].SETSHIFTPRIVATE_OUTTHUR2 = data.SETSHIFTPRIVATE_OUTTHUR2;

                                Source[i].SETSHIFTPRIVATE_INWEN1 = data.SETSHIFTPRIVATE_INWEN1;
                                Source[i].SETSHIFTPRIVATE_INWEN2 = data.SETSHIFTPRIVATE_INWEN2;
                                Source[i].SETSHIFTPRIVATE_OUTWEN1 = data.SETSHIFTPRIVATE_OUTWEN1;
                                Source[i].SETSHIFTPRIVATE_OUTWEN2 = data.SETSHIFTPRIVATE_OUTWEN2;

                                Source[i].SETSHIFTPRIVATE_INFRI1 = data.SETSHIFTPRIVATE_INFRI1;
                                Source[i].SETSHIFTPRIVATE_INFRI2 = data.SETSHIFTPRIVATE_INFRI2;
                                Source[i].SETSHIFTPRIVATE_OUTFRI1 = data.SETSHIFTPRIVATE_OUTFRI1;
                                Source[i].SETSHIFTPRIVATE_OUTFRI2 = data.SETSHIFTPRIVATE_OUTFRI2;


                            }
                            else
                            {
                                // With no private shift, the first row of PayRollSetShiftPublics
                                // is used. If that table is empty, the index throws and the catch
                                // reports it before dtg is rebound.
                                Source[i].SETSHIFTPRIVATE_INSAT1 = shiftA[0].SETSHIFTPUBLIC_INSAT1;
                                Source[i].SETSHIFTPRIVATE_INSAT2 = shiftA[0].SETSHIFTPUBLIC_INSAT2;
                                Source[i].SETSHIFTPRIVATE_OUTSAT1 = shiftA[0].SETSHIFTPUBLIC_OUTSAT1;
                                Source[i].SETSHIFTPRIVATE_OUTSAT2 = shiftA[0].SETSHIFTPUBLIC_OUTSAT2;

                                Source[i].SETSHIFTPRIVATE_INSUN1 = shiftA[0].SETSHIFTPUBLIC_INSUN1;
                                Source[i].SETSHIFTPRIVATE_INSUN2 = shiftA[0].SETSHIFTPUBLIC_INSUN2;
                                Source[i].SETSHIFTPRIVATE_OUTSUN1 = shiftA[0].SETSHIFTPUBLIC_OUTSUN1;
                                Source[i].SETSHIFTPRIVATE_OUTSUN2 = shiftA[0].SETSHIFTPUBLIC_OUTSUN2;

                                Source[i].SETSHIFTPRIVATE_INMON1 = shiftA[0].SETSHIFTPUBLIC_INMON1;
                                Source[i].SETSHIFTPRIVATE_INMON2 = shiftA[0].SETSHIFTPUBLIC_INMON2;
                                Source[i].SETSHIFTPRIVATE_OUTMON1 = shiftA[0].SETSHIFTPUBLIC_OUTMON1;
                                Source[i].SETSHIFTPRIVATE_OUTMON2 = shiftA[0].SETSHIFTPUBLIC_OUTMON2;

                                Source[i].SETSHIFTPRIVATE_INTUE1 = shiftA[0].SETSHIFTPUBLIC_INTUE1;
                                Source[i].SETSHIFTPRIVATE_INTUE2 = shiftA[0].SETSHIFTPUBLIC_INTUE2;
                                Source[i].SETSHIFTPRIVATE_OUTTUE1 = shiftA[0].SETSHIFTPUBLIC_OUTTUE1;
                                Source[i].SETSHIFTPRIVATE_OUTTUE2 = shiftA[0].SETSHIFTPUBLIC_OUTTUE2;

                                Source[i].SETSHIFTPRIVATE_INTHUR1 = shiftA[0].SETSHIFTPUBLIC_INTHUR1;
                                Source[i].SETSHIFTPRIVATE_INTHUR2 = shiftA[0].SETSHIFTPUBLIC_INTHUR2;
                                Source[i].SETSHIFTPRIVATE_OUTTHUR1 = shiftA[0].SETSHIFTPUBLIC_OUTTHUR1;
                                Source[i].SETSHIFTPRIVATE_OUTTHUR2 = shiftA[0].SETSHIFTPUBLIC_OUTTHUR2;

                                Source[i].SETSHIFTPRIVATE_INWEN1 = shiftA[0].SETSHIFTPUBLIC_INWEN1;
                                Source[i].SETSHIFTPRIVATE_INWEN2 = shiftA[0].SETSHIFTPUBLIC_INWEN2;
                                Source[i].SETSHIFTPRIVATE_OUTWEN1 = shiftA[0].SETSHIFTPUBLIC_OUTWEN1;
                                Source[i].SETSHIFTPRIVATE_OUTWEN2 = shiftA[0].SETSHIFTPUBLIC_OUTWEN2;

                                Source[i].SETSHIFTPRIVATE_INFRI1 = shiftA[0].SETSHIFTPUBLIC_INFRI1;
                                Source[i].SETSHIFTPRIVATE_INFRI2 = shiftA[0].SETSHIFTPUBLIC_INFRI2;
                                Source[i].SETSHIFTPRIVATE_OUTFRI1 = shiftA[0].SETSHIFTPUBLIC_OUTFRI1;
                                Source[i].SETSHIFTPRIVATE_OUTFRI2 = shiftA[0].SETSHIFTPUBLIC_OUTFRI2;

                            }
                        }
                        // Second pass: exactly one of the seven DayOfWeek branches matches each
                        // row's date. That branch copies the day's two in times and two out times
                        // into SETSHIFT_IN1/IN2/OUT1/OUT2. For example, a punch dated on a Tuesday
                        // takes INTUE1, INTUE2, OUTTUE1 and OUTTUE2.
                        for (int i = 0; i < Source.Count(); i++)
                        {

                            // BILL_DATESET.Value assumes the date was set. It always is here,
                            // because every row gets it from DEVICE_DATETIME above.
                            if (Source[i].BILL_DATESET.Value.DayOfWeek == DayOfWeek.Saturday)
                            {
                                Source[i].SETSHIFT_IN1 = Source[i].SETSHIFTPRIVATE_INSAT1;
                                Source[i].SETSHIFT_IN2 = Source[i].SETSHIFTPRIVATE_INSAT2;

                                Source[i].SETSHIFT_OUT1 = Source[i].SETSHIFTPRIVATE_OUTSAT1;
                                Source[i].SETSHIFT_OUT2 = Source[i].SETSHIFTPRIVATE_OUTSAT2;
                            }
                            if (Source[i].BILL_DATESET.Value.DayOfWeek == DayOfWeek.Sunday)
                            {
                                Source[i].SETSHIFT_IN1 = Source[i].SETSHIFTPRIVATE_INSUN1;
                                Source[i].SETSHIFT_IN2 = Source[i].SETSHIFTPRIVATE_INSUN2;

                                Source[i].SETSHIFT_OUT1 = Source[i].SETSHIFTPRIVATE_OUTSUN1;
                                Source[i].SETSHIFT_OUT2 = Source[i].SETSHIFTPRIVATE_OUTSUN2;
                            }
                            if (Source[i].BILL_DATESET.Value.DayOfWeek == DayOfWeek.Monday)
                            {
                                Source[i].SETSHIFT_IN1 = Source[i].SETSHIFTPRIVATE_INMON1;
                                Source[i].SETSHIFT_IN2 = Source[i].SETSHIFTPRIVATE_INMON2;

                                Source[i].SETSHIFT_OUT1 = Source[i].SETSHIFTPRIVATE_OUTMON1;
                                Source[i].SETSHIFT_OUT2 = Source[i].SETSHIFTPRIVATE_OUTMON2;
                            }
                            if (Source[i].BILL_DATESET.Value.DayOfWeek == DayOfWeek.Tuesday)
                            {
                                Source[i].SETSHIFT_IN1 = Source[i].SETSHIFTPRIVATE_INTUE1;
                                Source[i].SETSHIFT_IN2 = Source[i].SETSHIFTPRIVATE_INTUE2;

                                Source[i].SETSHIFT_OUT1 = Source[i].SETSHIFTPRIVATE_OUTTUE1;
                                Source[i].SETSHIFT_OUT2 = Source[i].SETSHIFTPRIVATE_OUTTUE2;
                            }
                            if (Source[i].BILL_DATESET.Value.DayOfWeek == DayOfWeek.Wednesday)
                            {
                                Source[i].SETSHIFT_IN1 = Source[i].SETSHIFTPRIVATE_INWEN1;
                                Source[i].SETSHIFT_IN2 = Source[i].SETSHIFTPRIVATE_INWEN2;

                                Source[i].SETSHIFT_OUT1 = Source[i].SETSHIFTPRIVATE_OUTWEN1;
                                Source[i].SETSHIFT_OUT2 = Source[i].SETSHIFTPRIVATE_OUTWEN2;
                            }
                            if (Source[i].BILL_DATESET.Value.DayOfWeek == DayOfWeek.Thursday)
                            {
                                Source[i].SETSHIFT_IN1 = Source[i].SETSHIFTPRIVATE_INTHUR1;
                                Source[i].SETSHIFT_IN2 = Source[i].SETSHIFTPRIVATE_INTHUR2;

                                Source[i].SETSHIFT_OUT1 = Source[i].SETSHIFTPRIVATE_OUTTHUR1;
                                Source[i].SETSHIFT_OUT2 = Source[i].SETSHIFTPRIVATE_OUTTHUR2;
                            }
                            if (Source[i].BILL_DATESET.Value.DayOfWeek == DayOfWeek.Friday)
                            {
                                Source[i].SETSHIFT_IN1 = Source[i].SETSHIFTPRIVATE_INFRI1;
                                Source[i].SETSHIFT_IN2 = Source[i].SETSHIFTPRIVATE_INFRI2;

                                Source[i].SETSHIFT_OUT1 = Source[i].SETSHIFTPRIVATE_OUTFRI1;
                                Source[i].SETSHIFT_OUT2 = Source[i].SETSHIFTPRIVATE_OUTFRI2;
                            }
                        }
                    }
                    // Newest date first, and within one date by TIMINGPRIVATE_EXIT1 ascending. The
                    // grid binds to this ordered sequence over Source, not to Source itself.
                    dtg.ItemsSource = Source.OrderByDescending(w => w.BILL_DATESET).ThenBy(w => w.TIMINGPRIVATE_EXIT1);

                }
            }
            catch (Exception exc)
            { ClassExceptions.exeption(exc, ""); }
        }

        /// <summary>
        /// Links the unlinked, unsaved punches of CardId to the employee shown, then reports success.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The first row stands for all rows, since one load gives them all the same
                // PERSONALID. If no card was double-clicked, Source is empty, indexing throws, and
                // the catch below reports it.
                if (Source[0].PERSONALID == 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.RegistrationIsNotPossibleForStrangers", "ثبت برای افراد ناشناس امکان پذیر نمی باشد"),
                                                    Lang.ChangLanguage("General.Alarm", "توجه"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The punches are queried again instead of being taken from Source, so any punch
                // matching the filter when saving is linked too, even one that arrived after the
                // grid was loaded.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Same filter as the load query, so only the unlinked, unsaved punches on the
                    // card get the new PERSONALID.
                    var payrolldeviceeocC = (from d in db.PayRollDeviceEOCs
                                             where d.DEVICE_ISSAVE == false
                                             && d.DEVICE_PersonalId == 0
                                             && d.DEVICE_CARDID == CardId
                                             select d).ToList();

                    for (int i = 0; i < payrolldeviceeocC.Count; i++)
                    {
                        // Once linked, these punches no longer match DEVICE_PersonalId == 0. They
                        // drop out of both grids' queries, but neither grid is reloaded here.
                        payrolldeviceeocC[i].DEVICE_PersonalId = Source[0].PERSONALID;

                    }
                    // All changed punches are written in a single SubmitChanges call. The success
                    // message is shown only after that call returns without throwing.
                    db.SubmitChanges();
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "",
                        MessageBoxButton.OK);
                }

            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }

        /// <summary>
        /// Selecting a card and loading its punches happen together, which is the only point where
        /// CardId changes.
        /// </summary>
        private void dtgunknon_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex -1 means no row is selected, so CardId and the punch grid are left
                // as they were.
                if (dtgunknon.SelectedIndex == -1) return;
                // The selected row is cast with as; a row of any other type would give null here
                // and throw, and the catch reports it.
                CardId = (dtgunknon.SelectedItem as devicelist).cardidp;
                loadpersons();
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }

        /// <summary>
        /// Filling the card list when the window loads is the starting point for the whole flow.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadUnknonp();
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }
    }
    /// <summary>
    /// Row type for dtgunknon, holding a single card id. LoadUnknonp creates it with the
    /// parameterless constructor and then sets cardidp.
    /// </summary>
    public class devicelist
    {
        public long cardidp { get; set; }
        public devicelist(long _cardidp)
        {

            cardidp = _cardidp;
        }
        public devicelist() { }
    }
}
