/*
 * Shows one person's unsaved device punches so they can be edited and turned into entry and exit
 * records. The constructor fills the left list (Q2) with active staff flagged in the private
 * legal-status table. Double-clicking a person calls loadpersons, which reads that person's
 * unsaved punches, can mark near-duplicate punches as saved, attaches the weekday's shift times
 * and binds the rows to dtg, grouped by day. The context-menu insert and delete and the
 * across-midnight checkbox change only the in-memory Source list and rebind it. btnSave_Click
 * pairs each day's punches into PayRollTimeEntryAndExit rows, marks that day's device punches as
 * saved and reloads, so saved days drop out of the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup.Primitives;
using System.Data.Linq;
using DataBase;
using SharedDLL;
using Clock.Class;
using Clock;
using DataBase;
using SharedDLL.GartevelMessageBox;
using System.ComponentModel;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinNegahbanInterExite.xaml
    /// </summary>
    public partial class WinNegahbanInterExite : Window
    {
        /// <summary>
        /// Time for an inserted row. M_item_Insert_Click passes this window to TimePickerManual
        /// and, once that dialog closes, reads only the time-of-day part of this value.
        /// </summary>
        public DateTime savetimer;
        /// <summary>
        /// Private legal-status rows whose LEGALSTATUSPRIVATE_Negahbani flag is true. The
        /// constructor uses their PERSONALID values to choose which people go into Q2.
        /// </summary>
        List<PayRollLegalStatusPrivate> leagalpriv = new List<PayRollLegalStatusPrivate>();
        PayRollPersonal op = new PayRollPersonal();
        /// <summary>
        /// Rows now shown in dtg for the selected person. loadpersons builds it; insert, delete and
        /// the across-midnight checkbox change it in place; dtg_LoadingRow and btnSave_Click read
        /// it. None of these changes reach the database until save.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// One context menu reused for dtg. Its items are cleared and rebuilt on every right-click,
        /// so click handlers do not pile up on old items.
        /// </summary>
        ContextMenu m = new ContextMenu();
        /// <summary>
        /// Must be true before the window loads for Window_Loaded_1 to read the duplicate-punch
        /// setting. While it is false, minrmov stays 0 and loadpersons keeps every punch.
        /// </summary>
        public bool flagload = false;
        /// <summary>
        /// Gap in minutes up to which two consecutive punches count as one; 0 turns the check off.
        /// It is set from the setting text plus one, so a stored 2 gives 3.
        /// </summary>
        double minrmov = 0;
        public WinNegahbanInterExite()
        {
            InitializeComponent();

            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Each flagged legal-status row adds the matching personal row with PERSONAL_STATE
                // false to Q2. A legal-status row without such a person adds nothing, and two
                // legal-status rows for the same person add that person twice.
                leagalpriv = db.PayRollLegalStatusPrivates.Where(w => w.LEGALSTATUSPRIVATE_Negahbani == true).ToList();
                List<PayRollPersonal> Per = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                foreach (var item in leagalpriv){
                    PayRollPersonal P = Per.Where(w => w.PERSONALID == item.PERSONALID).FirstOrDefault();
                    if (P != null){
                        // Q2 is already an empty list here, though it is declared below, because
                        // field initializers run before the constructor body.
                        Q2.Add(P);
                    }
                }
                
                // dtgPersons is bound to Q2 itself, so its SelectedItem is a PayRollPersonal,
                // which the double-click and save handlers cast to.
                dtgPersons.ItemsSource = Q2;
            }
        }

        /// <summary>
        /// People listed in dtgPersons. loadpersons also joins punches to this list for the name
        /// fields, so a punch whose person is missing here produces no row.
        /// </summary>
        List<PayRollPersonal> Q2 = new List<PayRollPersonal>();
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Unless flagload was set before loading, nothing is read and minrmov stays 0.
            if (flagload)
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The duplicate-removal rule is a system setting found by its English name. It
                    // applies only when the row exists, its flag is true and its
                    // SETTINGSYSTEM_SHARH text is not empty.
                    PayRollSettingSystem PR = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "deviceenterexitsameremove").FirstOrDefault();
                    if (PR != null)
                    {
                        if (PR.SETTINGSYSTEM_FLAG == true)
                        {
                            if (PR.SETTINGSYSTEM_SHARH != "")
                            {
                                // The text is parsed as minutes and one is added, so "2" gives 3.
                                // Text that does not parse throws out of this handler, which has
                                // no catch.
                                minrmov = double.Parse(PR.SETTINGSYSTEM_SHARH) + 1;
                            }
                        }
                    }
               
                }
            }
        }
        /// <summary>
        /// Rebuilds Source and dtg for one person. Only device punches with DEVICE_ISSAVE false are
        /// read, so punches already saved or dropped as duplicates do not come back.
        /// </summary>
        private void loadpersons(int personalId)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {

                    // An empty public-shift table gives an empty shift, so the list still loads.
                    PayRollLegalStatusPublic PU = db.PayRollLegalStatusPublics.FirstOrDefault();
                    PayRollSetShiftPublic WW = new PayRollSetShiftPublic();
                    WW = db.PayRollSetShiftPublics.FirstOrDefault() ?? new PayRollSetShiftPublic();
                    Source = new List<PersonalTableNew>();
                    List<PayRollDeviceEOC> Mandanyan = new List<PayRollDeviceEOC>();
                    List<PayRollDeviceEOC> noathmandanyan = new List<PayRollDeviceEOC>();
                    PayRollSetShiftPrivate PS = new PayRollSetShiftPrivate();
                    // PS is null when the person has no private shift; the public shift WW is then
                    // used for every row.
                    PS = db.PayRollSetShiftPrivates.Where(w => w.PERSONALID == personalId).FirstOrDefault();
                    // The unsaved punches of this person only. Near-duplicates are removed from
                    // this list before it is turned into rows.
                    Mandanyan = db.PayRollDeviceEOCs.Where(w => w.DEVICE_ISSAVE == false && w.DEVICE_PersonalId == personalId).ToList();

                    // The near-duplicate pass and its save run only when SETSHIFTPUBLIC_INMON2 of
                    // the public shift is null. This includes the empty shift used when no public
                    // row exists.
                    if (WW.SETSHIFTPUBLIC_INMON2 == null)
                    {
                        if (minrmov > 0)
                        {
                            // Q2 is scanned, but Mandanyan holds only punches of personalId, so
                            // only that person's punches are checked.
                            for (int k = 0; k < Q2.Count; k++)
                            {
                                List<PayRollDeviceEOC> Uniqheush = Mandanyan.Where(w => w.DEVICE_PersonalId == Q2[k].PERSONALID).ToList();
                                if (Uniqheush.Count > 0)
                                {
                                    // Sorting by time lets each punch be compared with the one
                                    // right after it.
                                    Uniqheush = Uniqheush.OrderBy(p => p.DEVICE_DATETIME).ToList();
                                    for (int i = 0; i < Uniqheush.Count; i++)
                                    {
                                        if (i < Uniqheush.Count - 1)
                                        {
                                            // If the next punch is within minrmov minutes, the
                                            // earlier one is dropped and the later one is skipped
                                            // as a starting point. With minrmov 3 and punches
                                            // 08:00, 08:02, 08:03, 17:00, 08:00 is dropped and the
                                            // loop jumps to 08:03. That is more than 3 minutes
                                            // before 17:00, so 08:02, 08:03 and 17:00 remain.
                                            if (((DateTime)Uniqheush[i + 1].DEVICE_DATETIME - (DateTime)Uniqheush[i].DEVICE_DATETIME).TotalMinutes <= minrmov)
                                            {
                                                noathmandanyan.Add(Uniqheush[i]);
                                                // Removal is from Mandanyan only. Uniqheush keeps
                                                // its items, so the indices i and i+1 stay valid.
                                                Mandanyan.Remove(Uniqheush[i]);
                                                i = i + 1;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        // Dropped punches are marked as saved, not deleted. They came from this
                        // data context, so SubmitChanges writes the flag, and later loads leave
                        // them out.
                        foreach (var item in noathmandanyan.ToList())
                        {
                            item.DEVICE_ISSAVE = true;
                        }
                        db.SubmitChanges();
                    }
                    // Each remaining punch is joined to its person in Q2. One row comes out per
                    // matching pair, so a person listed twice in Q2 gets each punch twice.
                    var Ds = Mandanyan.Join(Q2,one=>one.DEVICE_PersonalId,two=>two.PERSONALID,(one,two)=> new {one,two}).Where(a=> a.two.PERSONALID == a.one.DEVICE_PersonalId).Select(a=> new {
                    a.one.DEVICE_DATETIME,
                    a.one.DEVICE_CARDID,
                    a.one.DEVICE_stutus,
                    a.one.DEVICE_Time,
                    a.one.DEVICE_TYPEREC1,
                    a.one.DEVICE_TYPEREC2,
                    a.one.DEVICE_ID,
                    a.two.PERSONALID,
                    a.two.PERSONAL_NAME,
                    a.two.PERSONAL_NPERSSONAL,
                    a.two.PERSONAL_FAMILY

                });
                    foreach (var lu in Ds)
                    {
                        // PersonalTableNew fields are reused here. BILL_DATESET holds the punch
                        // day without its time, TIMINGPRIVATE_EXIT1 the punch time and LOAN_ID the
                        // device row id. DEVICESAVE_STUTUS true marks the row for save and for the
                        // across-midnight step.
                        Source.Add(new PersonalTableNew
                        {
                            PERSONALID = lu.PERSONALID,
                            BILL_DATESET = lu.DEVICE_DATETIME.Value.Date,
                            TIMINGPRIVATE_EXIT1 = lu.DEVICE_Time,
                            TIMINGPRIVATE_DESCRIPTION = lu.DEVICE_TYPEREC1,
                            TIMINGPUBLIC_DESCRIPTION = lu.DEVICE_TYPEREC2,
                            DEVICE_STUTUS = lu.DEVICE_stutus,
                            LOAN_ID = Convert.ToInt32(lu.DEVICE_ID),
                            DEVICESAVE_STUTUS = true,
                            PERSONAL_NPERSSONAL = lu.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = lu.PERSONAL_NAME,
                            PERSONAL_FAMILY = lu.PERSONAL_FAMILY
                        });
                    }


                    // Every row gets all seven days of shift times: from the person's private
                    // shift when there is one, and from the public shift otherwise.
                    for (int i = 0; i < Source.Count(); i++)
                    {

                        PayRollSetShiftPrivate SH = PS;
                        if (SH != null)
                        {
                            Source[i].SETSHIFTPRIVATE_INSAT1 = SH.SETSHIFTPRIVATE_INSAT1;
                            Source[i].SETSHIFTPRIVATE_INSAT2 = SH.SETSHIFTPRIVATE_INSAT2;
                            Source[i].SETSHIFTPRIVATE_OUTSAT1 = SH.SETSHIFTPRIVATE_OUTSAT1;
                            Source[i].SETSHIFTPRIVATE_OUTSAT2 = SH.SETSHIFTPRIVATE_OUTSAT2;

                            Source[i].SETSHIFTPRIVATE_INSUN1 = SH.SETSHIFTPRIVATE_INSUN1;
                            Source[i].SETSHIFTPRIVATE_INSUN2 = SH.SETSHIFTPRIVATE_INSUN2;
                            Source[i].SETSHIFTPRIVATE_OUTSUN1 = SH.SETSHIFTPRIVATE_OUTSUN1;
                            Source[i].SETSHIFTPRIVATE_OUTSUN2 = SH.SETSHIFTPRIVATE_OUTSUN2;

                            Source[i].SETSHIFTPRIVATE_INMON1 = SH.SETSHIFTPRIVATE_INMON1;
                            Source[i].SETSHIFTPRIVATE_INMON2 = SH.SETSHIFTPRIVATE_INMON2;
                            Source[i].SETSHIFTPRIVATE_OUTMON1 = SH.SETSHIFTPRIVATE_OUTMON1;
                            Source[i].SETSHIFTPRIVATE_OUTMON2 = SH.SETSHIFTPRIVATE_OUTMON2;
                            Source[i].SETSHIFTPRIVATE_INTUE1 = SH.SETSHIFTPRIVATE_INTUE1;
                            Source[i].SETSHIFTPRIVATE_INTUE2 = SH.SETSHIFTPRIVATE_INTUE2;
                            Source[i].SETSHIFTPRIVATE_OUTTUE1 = SH.SETSHIFTPRIVATE_OUTTUE1;
                            Source[i].SETSHIFTPRIVATE_OUTTUE2 = SH.SETSHIFTPRIVATE_OUTTUE2;

                            Source[i].SETSHIFTPRIVATE_INTHUR1 = SH.SETSHIFTPRIVATE_INTHUR1;
                            Source[i].SETSHIFTPRIVATE_INTHUR2 = SH.SETSHIFTPRIVATE_INTHUR2;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR1 = SH.SETSHIFTPRIVATE_OUTTHUR1;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR2 = SH.SETSHIFTPRIVATE_OUTTHUR2;

                            Source[i].SETSHIFTPRIVATE_INWEN1 = SH.SETSHIFTPRIVATE_INWEN1;
                            Source[i].SETSHIFTPRIVATE_INWEN2 = SH.SETSHIFTPRIVATE_INWEN2;
                            Source[i].SETSHIFTPRIVATE_OUTWEN1 = SH.SETSHIFTPRIVATE_OUTWEN1;
                            Source[i].SETSHIFTPRIVATE_OUTWEN2 = SH.SETSHIFTPRIVATE_OUTWEN2;

                            Source[i].SETSHIFTPRIVATE_INFRI1 = SH.SETSHIFTPRIVATE_INFRI1;
                            Source[i].SETSHIFTPRIVATE_INFRI2 = SH.SETSHIFTPRIVATE_INFRI2;
                            Source[i].SETSHIFTPRIVATE_OUTFRI1 = SH.SETSHIFTPRIVATE_OUTFRI1;
                            Source[i].SETSHIFTPRIVATE_OUTFRI2 = SH.SETSHIFTPRIVATE_OUTFRI2;

                        }
                        else
                        {
                            Source[i].SETSHIFTPRIVATE_INSAT1 = WW.SETSHIFTPUBLIC_INSAT1;
                            Source[i].SETSHIFTPRIVATE_INSAT2 = WW.SETSHIFTPUBLIC_INSAT2;
                            Source[i].SETSHIFTPRIVATE_OUTSAT1 = WW.SETSHIFTPUBLIC_OUTSAT1;
                            Source[i].SETSHIFTPRIVATE_OUTSAT2 = WW.SETSHIFTPUBLIC_OUTSAT2;

                            Source[i].SETSHIFTPRIVATE_INSUN1 = WW.SETSHIFTPUBLIC_INSUN1;
                            Source[i].SETSHIFTPRIVATE_INSUN2 = WW.SETSHIFTPUBLIC_INSUN2;
                            Source[i].SETSHIFTPRIVATE_OUTSUN1 = WW.SETSHIFTPUBLIC_OUTSUN1;
                            Source[i].SETSHIFTPRIVATE_OUTSUN2 = WW.SETSHIFTPUBLIC_OUTSUN2;

                            Source[i].SETSHIFTPRIVATE_INMON1 = WW.SETSHIFTPUBLIC_INMON1;
                            Source[i].SETSHIFTPRIVATE_INMON2 = WW.SETSHIFTPUBLIC_INMON2;
                            Source[i].SETSHIFTPRIVATE_OUTMON1 = WW.SETSHIFTPUBLIC_OUTMON1;
                            Source[i].SETSHIFTPRIVATE_OUTMON2 = WW.SETSHIFTPUBLIC_OUTMON2;
                            Source[i].SETSHIFTPRIVATE_INTUE1 = WW.SETSHIFTPUBLIC_INTUE1;
                            Source[i].SETSHIFTPRIVATE_INTUE2 = WW.SETSHIFTPUBLIC_INTUE2;
                            Source[i].SETSHIFTPRIVATE_OUTTUE1 = WW.SETSHIFTPUBLIC_OUTTUE1;
                            Source[i].SETSHIFTPRIVATE_OUTTUE2 = WW.SETSHIFTPUBLIC_OUTTUE2;

                            Source[i].SETSHIFTPRIVATE_INTHUR1 = WW.SETSHIFTPUBLIC_INTHUR1;
                            Source[i].SETSHIFTPRIVATE_INTHUR2 = WW.SETSHIFTPUBLIC_INTHUR2;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR1 = WW.SETSHIFTPUBLIC_OUTTHUR1;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR2 = WW.SETSHIFTPUBLIC_OUTTHUR2;

                            Source[i].SETSHIFTPRIVATE_INWEN1 = WW.SETSHIFTPUBLIC_INWEN1;
                            Source[i].SETSHIFTPRIVATE_INWEN2 = WW.SETSHIFTPUBLIC_INWEN2;
                            Source[i].SETSHIFTPRIVATE_OUTWEN1 = WW.SETSHIFTPUBLIC_OUTWEN1;
                            Source[i].SETSHIFTPRIVATE_OUTWEN2 = WW.SETSHIFTPUBLIC_OUTWEN2;

                            Source[i].SETSHIFTPRIVATE_INFRI1 = WW.SETSHIFTPUBLIC_INFRI1;
                            Source[i].SETSHIFTPRIVATE_INFRI2 = WW.SETSHIFTPUBLIC_INFRI2;
                            Source[i].SETSHIFTPRIVATE_OUTFRI1 = WW.SETSHIFTPUBLIC_OUTFRI1;
                            Source[i].SETSHIFTPRIVATE_OUTFRI2 = WW.SETSHIFTPUBLIC_OUTFRI2;
                        }

                    }

                    // The four shift times for the weekday of the row's own date are copied into
                    // SETSHIFT_IN1, IN2, OUT1 and OUT2; a Monday row, for example, takes the INMON
                    // fields. Save reads SETSHIFT_IN2 to decide whether the day has a second
                    // shift.
                    for (int i = 0; i < Source.Count(); i++)
                    {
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
                    // The grid uses the default view of Source, so the grouping and sort set on
                    // this view apply to dtg: newest day first, and punches within a day from
                    // earliest to latest.
                    ICollectionView view = CollectionViewSource.GetDefaultView(Source);
                    view.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                    view.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                    view.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                    dtg.DataContext = view;
                    dtg.ItemsSource = Source;
   
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");   
            }
        }

        /// <summary>
        /// Double-clicking a person in the left list loads that person's punches into dtg.
        /// </summary>
        private void dtgPersons_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (dtgPersons.SelectedIndex != -1)
                {
                    PayRollPersonal Emp = dtgPersons.SelectedItem as PayRollPersonal;

                    loadpersons(Emp.PERSONALID);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Colours each row by how many rows in Source share its person and day. Exactly one gives
        /// light pink, any other odd count gives light goldenrod yellow and an even count gives
        /// white. An odd count leaves one punch of the day without a partner when save pairs them,
        /// so 3 punches give yellow and 4 give white.
        /// </summary>
        private void dtg_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
              
                    var K = Source.Where(w => w.PERSONALID == (e.Row.Item as PersonalTableNew).PERSONALID);
                    int c = K.Where(p => p.BILL_DATESET.Value.Date == (e.Row.Item as PersonalTableNew).BILL_DATESET.Value.Date).ToList().Count;

                    if (c == 1)
                    {
                        e.Row.Background = new SolidColorBrush(Colors.LightPink);
                    }
                    else
                    {
                        if (c % 2 != 0)
                        {
                            e.Row.Background = new SolidColorBrush(Colors.LightGoldenrodYellow);
                        }
                        else
                        {
                            e.Row.Background = new SolidColorBrush(Colors.White);
                        }
                    }



            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");   
            }
        }


       
        //این متد جهت نمایش قائمه منو کلیک راست هست
        private void dtg_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {

            try
            {

                // The menu is built only while a row is selected, because both items act on
                // dtg.SelectedItem.
                if (dtg.SelectedIndex != -1)
                {
                    m.Items.Clear();
                    MenuItem M_item_delete = new MenuItem();
                    M_item_delete.Header = Lang.ChangLanguage("Fixed.RemoveRow", "حذف ردیف");
                    M_item_delete.Click += M_item_delete_Click;
                    m.Items.Add(M_item_delete);


                    MenuItem M_item_Insert = new MenuItem();
                    M_item_Insert.Header = Lang.ChangLanguage("Fixed.AddRow", "اضافه کردن ردیف");
                    M_item_Insert.Click += M_item_Insert_Click;
                    m.Items.Add(M_item_Insert);


                    dtg.ContextMenu = m;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds a punch to the selected row's day at a time picked in TimePickerManual. The new row
        /// copies the person, date, descriptions, status and LOAN_ID of the selected row. It is
        /// added only to Source, not to the device table.
        /// </summary>
        private void M_item_Insert_Click(object sender, RoutedEventArgs e)
        {
            

            try
            {

                PersonalTableNew Person = dtg.SelectedItem as PersonalTableNew;
                int index = dtg.SelectedIndex;
                TimePickerManual tm = new TimePickerManual(this);
                tm.ShowDialog();
                PersonalTableNew Pers = new PersonalTableNew();
                Pers.TIMINGPRIVATE_EXIT1 = savetimer.TimeOfDay;
                Pers.BILL_DATESET = Person.BILL_DATESET;
                Pers.PERSONALID = Person.PERSONALID;
                Pers.TIMINGPRIVATE_DESCRIPTION = Person.TIMINGPRIVATE_DESCRIPTION;
                Pers.TIMINGPUBLIC_DESCRIPTION = Person.TIMINGPUBLIC_DESCRIPTION;
                Pers.DEVICE_STUTUS = Person.DEVICE_STUTUS;
                Pers.LOAN_ID = Person.LOAN_ID;
                Pers.DEVICESAVE_STUTUS = true;
                Pers.PERSONAL_NPERSSONAL = Person.PERSONAL_NPERSSONAL;
                Pers.PERSONAL_NAME = Person.PERSONAL_NAME;
                Pers.PERSONAL_FAMILY = Person.PERSONAL_FAMILY;
                Pers.SETSHIFT_IN1 = Person.SETSHIFTPRIVATE_INSAT1;
                Pers.SETSHIFT_IN2 = Person.SETSHIFTPRIVATE_INSAT2;
                Pers.SETSHIFT_OUT1 = Person.SETSHIFTPRIVATE_OUTSAT1;
                Pers.SETSHIFT_OUT2 = Person.SETSHIFTPRIVATE_OUTSAT2;
                Source.Add(Pers);
                // This query is just a new sequence to bind. The order shown in the grid comes
                // from the sort descriptions added to its view below: day descending, then time
                // ascending.
                var OrderDesc = Source.OrderByDescending(p => p.BILL_DATESET).OrderBy(p => p.TIMINGPRIVATE_EXIT1);
                // ItemsSource is cleared first, so the grid drops the old view before the new
                // query and its view are bound.
                dtg.ItemsSource = null;
                var synlist = CollectionViewSource.GetDefaultView(OrderDesc);
                synlist.GroupDescriptions.Clear();
                synlist.SortDescriptions.Clear();
                synlist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                synlist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                synlist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                dtg.DataContext = synlist;
                dtg.ItemsSource = OrderDesc;
                dtg.Items.Refresh();
                dtg.Focus();
                // Selects the position after the old selection. Because the view re-sorts, this is
                // the new row only if its time sorts directly after the old selection.
                dtg.SelectedIndex = index + 1;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Removes the selected row from Source only; its device punch stays unsaved. Save marks
        /// every device punch of a saved day, so a deleted punch from such a day does not return.
        /// If every row of a day is deleted, that day is not saved and its punches come back on the
        /// next load.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            

            try
            {


                PersonalTableNew XX = dtg.SelectedItem as PersonalTableNew;
                int index = dtg.SelectedIndex;
                Source.Remove(XX);
                var OrderDesc = Source.OrderByDescending(p => p.BILL_DATESET).OrderBy(p => p.TIMINGPRIVATE_EXIT1);
                dtg.ItemsSource = null;
                var synlist = CollectionViewSource.GetDefaultView(OrderDesc);
                synlist.GroupDescriptions.Clear();
                synlist.SortDescriptions.Clear();
                synlist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                synlist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                synlist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                dtg.DataContext = synlist;
                dtg.ItemsSource = OrderDesc;
                dtg.Items.Refresh();
                dtg.Focus();
                // Selects the row before the deleted position. If the first row was deleted this
                // is -1, which leaves nothing selected.
                dtg.SelectedIndex = index - 1;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Splits work across midnight. Days are taken in date order. For each day whose next
        /// calendar day also has punches, an exit at 23:59 is added on the first day and an entry
        /// at 00:01 is added on the next, so each day can pair on its own.
        /// </summary>
        private void chkExiteInOtherDay_Checked(object sender, RoutedEventArgs e)
        {

            try
            {

                List<PersonalTableNew> pp = new List<PersonalTableNew>();
                // pp is the same list object as Source, so the added rows join Source and are
                // shown, coloured and saved like device rows.
                pp = Source;
                List<PersonalTableNew> AAA = new List<PersonalTableNew>();
                AAA = Source.Where(w => w.DEVICESAVE_STUTUS == true).ToList();
                // Groups are sorted from oldest to newest day. r[h+1] is therefore the next day
                // that has punches, which is not always the next calendar day.
                var r = (from o in AAA
                         group o by o.BILL_DATESET.Value
                             into op
                             orderby op.Key
                             select new
                             {
                                 op.Key,
                                 dfg = op.ToList()

                             }).ToList();
                for (int h = 0; h < r.Count; h++)
                {
                    if (h < r.Count - 1)
                    {
                        // firstent is the latest punch of the earlier day, and lastexit, below, is
                        // the earliest punch of the later day. Only their person, description,
                        // status and shift fields are copied into the added rows.
                        PersonalTableNew firstent = r[h].dfg.OrderBy(p => p.TIMINGPRIVATE_EXIT1).ToList().Last();
                        // A gap between days adds nothing; punches on the 1st and the 3rd give no
                        // rows. A last punch at 20:00 and a first punch at 04:00 the next day add
                        // 23:59 and 00:01, so the days pair as 20:00–23:59 and 00:01–04:00.
                        if (r[h + 1].dfg.Count > 0 && r[h + 1].Key.Date == r[h].Key.Date.AddDays(1))
                        {
                            PersonalTableNew lastexit = r[h + 1].dfg.OrderBy(p => p.TIMINGPRIVATE_EXIT1).ToList().First();
                            pp.Add(new PersonalTableNew
                            {
                                PERSONALID = firstent.PERSONALID,
                                BILL_DATESET = firstent.BILL_DATESET.Value.Date,
                                TIMINGPRIVATE_EXIT1 = new TimeSpan(23, 59, 00),
                                TIMINGPRIVATE_DESCRIPTION = firstent.TIMINGPRIVATE_DESCRIPTION,
                                TIMINGPUBLIC_DESCRIPTION = firstent.TIMINGPUBLIC_DESCRIPTION,
                                DEVICE_STUTUS = firstent.DEVICE_STUTUS,
                                DEVICESAVE_STUTUS = true,
                                PERSONAL_NPERSSONAL = firstent.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = firstent.PERSONAL_NAME,
                                PERSONAL_FAMILY = firstent.PERSONAL_FAMILY,
                                SETSHIFT_IN1 = firstent.SETSHIFT_IN1,
                                SETSHIFT_IN2 = firstent.SETSHIFT_IN2,
                                SETSHIFT_OUT1 = firstent.SETSHIFT_OUT1,
                                SETSHIFT_OUT2 = firstent.SETSHIFT_OUT2
                            });
                            pp.Add(new PersonalTableNew
                            {
                                PERSONALID = lastexit.PERSONALID,
                                BILL_DATESET = lastexit.BILL_DATESET.Value.Date,
                                TIMINGPRIVATE_EXIT1 = new TimeSpan(00, 1, 00),
                                TIMINGPRIVATE_DESCRIPTION = lastexit.TIMINGPRIVATE_DESCRIPTION,
                                TIMINGPUBLIC_DESCRIPTION = lastexit.TIMINGPUBLIC_DESCRIPTION,
                                DEVICE_STUTUS = lastexit.DEVICE_STUTUS,
                                DEVICESAVE_STUTUS = true,
                                PERSONAL_NPERSSONAL = lastexit.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = lastexit.PERSONAL_NAME,
                                PERSONAL_FAMILY = lastexit.PERSONAL_FAMILY,
                                SETSHIFT_IN1 = lastexit.SETSHIFT_IN1,
                                SETSHIFT_IN2 = lastexit.SETSHIFT_IN2,
                                SETSHIFT_OUT1 = lastexit.SETSHIFT_OUT1,
                                SETSHIFT_OUT2 = lastexit.SETSHIFT_OUT2
                            });
                        }
                    }
                }

                // Each run of this handler adds new rows, and nothing here removes rows added by
                // an earlier run. The grid is then rebound as in insert and delete.
                var OrderDesc = pp.OrderByDescending(p => p.BILL_DATESET).OrderBy(p => p.TIMINGPRIVATE_EXIT1);
               
                dtg.ItemsSource = null;
                var synlist = CollectionViewSource.GetDefaultView(OrderDesc);
                synlist.GroupDescriptions.Clear();
                synlist.SortDescriptions.Clear();
                synlist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                synlist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                synlist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                dtg.DataContext = synlist;
                dtg.ItemsSource = OrderDesc;
                dtg.Items.Refresh();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Turns the rows in Source into PayRollTimeEntryAndExit records one day at a time, then
        /// reloads the selected person.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {

                    List<PersonalTableNew> Members = new List<PersonalTableNew>();
                    Members = Source.Where(w => w.DEVICESAVE_STUTUS == true).ToList();
                    // Rows are grouped by day. Every row in Source belongs to the loaded person,
                    // so each group is one person's punches for one day.
                    var Jameh = (from o in Members
                                 group o by o.BILL_DATESET.Value
                                     into op

                                 select new
                                 {
                                     op.Key,
                                     dfg = op.ToList()
                                 }).ToList();


                    for (int i = 0; i < Jameh.Count; i++)
                    {

                        List<PersonalTableNew> bb = new List<PersonalTableNew>();
                        // bb lists the day's punches from earliest to latest. The SETSHIFT_IN2 of
                        // its first row decides whether the day is treated as having a second
                        // shift.
                        bb = Jameh[i].dfg.OrderBy(p => p.TIMINGPRIVATE_EXIT1).ToList();
                        TimeSpan? mintime = bb.Min(p => p.TIMINGPRIVATE_EXIT1);
                        TimeSpan? maxtime = bb.Max(p => p.TIMINGPRIVATE_EXIT1);

                        if (bb.FirstOrDefault().SETSHIFT_IN2 != null)
                        {
                            // With a second shift and more than two punches, one record holds both
                            // shifts: earliest, second, third and latest punch. 08:00, 12:00,
                            // 13:00, 17:00 give entry 08:00, exit 12:00, entry 13:00, exit 17:00.
                            // With five punches, the fourth is not stored.
                            if (bb.Count() > 2)
                            {
                                PayRollTimeEntryAndExit TT = new PayRollTimeEntryAndExit();
                                TT.TIMEENTRYANDEXIT_ENTRYTIME_1 = bb.Min(p => p.TIMINGPRIVATE_EXIT1);
                                TT.TIMEENTRYANDEXIT_EXTIME_1 = bb[1].TIMINGPRIVATE_EXIT1;
                                TT.TIMEENTRYANDEXIT_ENTRYTIME_2 = bb[2].TIMINGPRIVATE_EXIT1;
                                TT.TIMEENTRYANDEXIT_EXTIME_2 = bb.Max(p => p.TIMINGPRIVATE_EXIT1);
                                TT.PERSONALID = bb[1].PERSONALID;
                                TT.TIMEENTRYANDEXIT_DATE = Jameh[i].Key;
                                // DATESET stamps the time of saving. The punch day goes in
                                // TIMEENTRYANDEXIT_DATE.
                                TT.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                TT.USID = ClassDataBaseGartevel7.USID.ToString();
                                db.PayRollTimeEntryAndExits.InsertOnSubmit(TT);
                                // Every device punch of this person on this date is marked saved,
                                // including punches deleted from the grid. The whole day then
                                // leaves the next load.
                                var dris = db.PayRollDeviceEOCs.Where(w => w.DEVICE_PersonalId == bb.FirstOrDefault().PERSONALID
                                  && w.DEVICE_DATETIME.Value.Date == Jameh[i].Key.Date);
                                foreach (var item in dris)
                                {
                                    item.DEVICE_ISSAVE = true;
                                }
                            }
                            else
                            {
                                // A day with a second shift but at most two punches, such as 08:00
                                // and 17:00, is stored as pairs like a single-shift day.
                                List<PersonalTableNew> aa = new List<PersonalTableNew>();
                                aa = Jameh[i].dfg.OrderBy(w => w.TIMINGPRIVATE_EXIT1).ToList();
                                // Sorted punches are paired as (0,1), (2,3) and so on. A last
                                // punch without a partner is saved as an entry without exit.
                                for (int k = 0; k < aa.Count; k = k + 2)
                                {
                                    PayRollTimeEntryAndExit T = new PayRollTimeEntryAndExit();
                                    T.TIMEENTRYANDEXIT_ENTRYTIME_1 = aa[k].TIMINGPRIVATE_EXIT1;
                                    T.TIMEENTRYANDEXIT_EXTIME_1 = k + 1 < aa.Count ? aa[k + 1].TIMINGPRIVATE_EXIT1 : null;
                                    T.PERSONALID = aa[k].PERSONALID;
                                    T.TIMEENTRYANDEXIT_DATE = Jameh[i].Key;
                                    T.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                    T.USID = ClassDataBaseGartevel7.USID.ToString();

                                    db.PayRollTimeEntryAndExits.InsertOnSubmit(T);
                                    // This query runs again for each pair and marks the same day's
                                    // punches each time.
                                    var Paigir = db.PayRollDeviceEOCs.Where(w => w.DEVICE_PersonalId == bb.FirstOrDefault().PERSONALID
                                      && w.DEVICE_DATETIME.Value.Date == Jameh[i].Key.Date);

                                    foreach (var item in Paigir)
                                    {
                                        item.DEVICE_ISSAVE = true;
                                    }

                                }

                            }

                        }
                        else
                        {
                            List<PersonalTableNew> aa = new List<PersonalTableNew>();
                            aa = Jameh[i].dfg.OrderBy(w => w.TIMINGPRIVATE_EXIT1).ToList();
                            // Single-shift days use the same pairing: 08:00, 12:00, 17:00 become
                            // (08:00, 12:00) and (17:00, no exit).
                            for (int k = 0; k < aa.Count; k = k + 2)
                            {
                                PayRollTimeEntryAndExit T = new PayRollTimeEntryAndExit();
                                T.TIMEENTRYANDEXIT_ENTRYTIME_1 = aa[k].TIMINGPRIVATE_EXIT1;
                                T.TIMEENTRYANDEXIT_EXTIME_1 = k + 1 < aa.Count ? aa[k + 1].TIMINGPRIVATE_EXIT1 : null;
                                T.PERSONALID = aa[k].PERSONALID;
                                // Sets the record's date and the time it was stored.
                                T.TIMEENTRYANDEXIT_DATE = Jameh[i].Key;
                                T.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                T.USID = ClassDataBaseGartevel7.USID.ToString();

                                db.PayRollTimeEntryAndExits.InsertOnSubmit(T);
                                var Paigir = db.PayRollDeviceEOCs.Where(w => w.DEVICE_PersonalId == bb.FirstOrDefault().PERSONALID
                                  && w.DEVICE_DATETIME.Value.Date == Jameh[i].Key.Date);

                                foreach (var item in Paigir)
                                {
                                    item.DEVICE_ISSAVE = true;
                                }

                            }
                        }
                        // Changes are submitted per day. If a later day throws, the days already
                        // submitted stay saved and the success message is not shown.
                        db.SubmitChanges();
                    }
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                    PayRollPersonal Emp = dtgPersons.SelectedItem as PayRollPersonal;

                    // Reloading reads only punches that are still unsaved, so the days just saved
                    // drop out of the grid.
                    loadpersons(Emp.PERSONALID);

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
