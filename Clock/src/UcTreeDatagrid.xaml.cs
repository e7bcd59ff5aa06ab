/*
 * Loads clock punches not yet marked as saved, keeps those of staff with PERSONAL_STATE false,
 * gives each punch the shift times of its weekday, and shows them in a DataGrid grouped by person
 * and day. The Loaded handler reads the duplicate-window setting into minrmov and then calls
 * loadpersons, but only after the host has set flagload to true. loadpersons and DayleFill rebuild
 * the shared Source list from the database; the insert, delete, day and "All" handlers only
 * refilter or edit Source in memory. btnSave_Click walks Source per person and per day, turns
 * pairs of punches into attendance, leave or mission records, marks the day's device rows as saved
 * and reloads, so saved punches leave the grid.
 */
using DataBase;
using SharedDLL;
using Clock.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Data;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Windows.Threading;
using SharedDLL.TranslateLanguage.Classes;
using AsanMessageBox = SharedDLL.AsanMessageBox;
namespace Clock
{
    /// <summary>
    /// Interaction logic for UcTreeDatagrid.xaml
    /// </summary>
    public partial class UcTreeDatagrid : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the elements declared in the markup, which the handlers
        /// below use by name, such as dtg, rdochosen and DatePickerTransfer. No data is read here;
        /// the first load waits for the Loaded event and for flagload.
        /// </summary>
        public UcTreeDatagrid()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Public gate that the host sets. It is false by default, so UserControl_Loaded_1 and
        /// rdoall_Checked_1 do nothing until it is true. It must be set before the control raises
        /// Loaded, or the first load is skipped.
        /// </summary>
        public bool flagload = false;



        /// <summary>
        /// Holds the last Uri string passed to Dictionary, exactly as given.
        /// </summary>
        private string dictioneryname = "";
        /// <summary>
        /// This replaces all merged dictionaries with the one at the given Uri, and remembers its
        /// name.
        /// </summary>
        public void Dictionary(string Name)
        {
            dictioneryname = Name;
            // Clearing first keeps exactly one merged dictionary on this control, so calling
            // Dictionary twice replaces the resources rather than stacking both sets.
            this.Resources.MergedDictionaries.Clear();
            // RelativeOrAbsolute lets the name be either a full Uri or a relative path. A string
            // that cannot form a Uri throws from the Uri constructor, and this method has no
            // catch, so the error reaches the caller.
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }


        PayRollPersonal op = new PayRollPersonal();

        /// <summary>
        /// The in-memory punch rows behind the grid. loadpersons and DayleFill replace it with a
        /// new list, the insert and delete handlers change it in place, and btnSave_Click and
        /// dtg_LoadingRow read it. The filtered lists bound in "Chosen day" mode are separate lists
        /// built from it.
        /// </summary>
        List<Class.PersonalTableNew> Source = new List<Class.PersonalTableNew>();
        /// <summary>
        /// The duplicate window in minutes. 0 turns duplicate removal off. Only
        /// UserControl_Loaded_1 sets it, and the value is kept for the life of the control.
        /// </summary>
        double minrmov = 0;

        /// <summary>
        /// Rebuilds Source from every unsaved punch in the database and binds the grid to it. It
        /// drops near-duplicate punches, joins with staff, copies shift times, drops Negahbani
        /// staff, picks the weekday shift and then groups the view. Any exception goes to
        /// ClassExceptions.exeption and is not rethrown. When that happens, Source may already hold
        /// a partly built list while the grid is still bound to the previous one.
        /// </summary>
        private void loadpersons()
        {
            // All device and staff entities below are tracked by this one LINQ to SQL context.
            // That is why setting DEVICE_ISSAVE on them and calling SubmitChanges updates the
            // database rows.
            using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                try
                {


                    List<PayRollSetShiftPublic> setsp = new List<PayRollSetShiftPublic>();
                    // Every general shift row is loaded, but only setsp[0] is read below.
                    setsp = db.PayRollSetShiftPublics.ToList();


                    // Source is replaced, not cleared, so a filtered list that an earlier handler
                    // built from the old Source keeps its items until the grid is rebound.
                    Source = new List<Class.PersonalTableNew>();
                    List<PayRollPersonal> Q2 = new List<PayRollPersonal>();
                    List<PayRollDeviceEOC> mainDeviceEoc = new List<PayRollDeviceEOC>();
                    List<PayRollDeviceEOC> listremove = new List<PayRollDeviceEOC>();

                    // Reads unsaved punches for all dates in one query. Every later step works on
                    // this in-memory list, so it reflects the database only as of this moment.
                    mainDeviceEoc = db.PayRollDeviceEOCs.Where(w => w.DEVICE_ISSAVE == false).ToList();
                    // Only staff with PERSONAL_STATE false take part. Their punches go through
                    // duplicate removal, and the join below keeps only their punches.
                    Q2 = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();


                    // Duplicate removal runs only when the setting is enabled and non-empty.
                    // Otherwise minrmov stays 0 and every unsaved punch is kept.
                    if (minrmov > 0)
                    {
                        // Duplicates are looked for per person. Punches of people not in Q2 never
                        // enter this loop, so they are never dropped here.
                        for (int i = 0; i < Q2.Count; i++)
                        {

                            // listd is its own list, so removing entries from mainDeviceEoc inside
                            // the loop does not shift the indices being walked. Punches of one
                            // person across all dates are compared, so the last punch of one day
                            // and the first of the next are also a pair.
                            List<PayRollDeviceEOC> listd = mainDeviceEoc.Where(w => w.DEVICE_PersonalId == Q2[i].PERSONALID).ToList();
                            if (listd.Count > 0)
                            {
                                // The punches must be in time order so that each pair compared
                                // below is two consecutive punches of one person.
                                listd = listd.OrderBy(p => p.DEVICE_DATETIME).ToList();
                                for (int j = 0; j < listd.Count; j++)
                                {
                                    // This guard keeps j + 1 in range. The last punch of each
                                    // person is never the earlier member of a pair, so it is
                                    // always kept.
                                    if (j < listd.Count - 1)
                                    {
                                        // Both times are rebuilt with the seconds set to zero, so
                                        // the gap is measured in whole clock minutes. For example,
                                        // 08:00:59 and 08:03:00 give 3 minutes, not 2.01.
                                        DateTime dd = new DateTime(listd[j + 1].DEVICE_DATETIME.Value.Year, listd[j + 1].DEVICE_DATETIME.Value.Month, listd[j + 1].DEVICE_DATETIME.Value.Day, listd[j + 1].DEVICE_Time.Value.Hours, listd[j + 1].DEVICE_Time.Value.Minutes, 0);
                                        // The order comes from DEVICE_DATETIME, but the minutes
                                        // compared come from DEVICE_Time, with the date part taken
                                        // from DEVICE_DATETIME. If either value is null, .Value
                                        // throws and the whole load ends in the catch below.
                                        DateTime ddd = new DateTime(listd[j].DEVICE_DATETIME.Value.Year, listd[j].DEVICE_DATETIME.Value.Month, listd[j].DEVICE_DATETIME.Value.Day, listd[j].DEVICE_Time.Value.Hours, listd[j].DEVICE_Time.Value.Minutes, 0);
                                        // TotalMinutes is a double, so the comparison with minrmov
                                        // below is a plain numeric test. For example, 08:00 and
                                        // 08:03 give 3.0, which is within a window of 3.
                                        var result = (dd - ddd).TotalMinutes;
                                        // When two consecutive punches are within minrmov minutes,
                                        // the earlier one is dropped and the later one is kept.
                                        // The extra j++ skips the kept punch, so it is never
                                        // compared with the punch after it. Three punches at
                                        // 08:00, 08:02 and 08:04 with minrmov 3 therefore lose
                                        // only the 08:00 punch.
                                        if (result <= minrmov)
                                        {
                                            listremove.Add(listd[j]);
                                            // Taking the punch out of mainDeviceEoc keeps it out
                                            // of the join below. listremove keeps it so that it
                                            // can be flagged in the database.
                                            mainDeviceEoc.Remove(listd[j]);
                                            j++;                                            
                                        }
                                    }
                                }
                            }
                        }
                    }

                   

                    // Dropped punches are flagged as saved in the database, not deleted. This
                    // keeps them out of later loads, because both loaders read only rows where
                    // DEVICE_ISSAVE is false.
                    foreach (PayRollDeviceEOC items in listremove)
                    {
                        items.DEVICE_ISSAVE = true;
                    }
                    // This commits the duplicate flags before the grid is built. They stay
                    // committed even if a later step in this method fails.
                    db.SubmitChanges();

                    // This is an inner join on person id. Punches whose person is not in Q2
                    // (PERSONAL_STATE false) are left out of the grid, but they are not marked as
                    // saved.
                    var join = from one in mainDeviceEoc
                               from two in Q2
                               where two.PERSONALID == one.DEVICE_PersonalId
                               select new
                               {
                                   // The join yields one row per matching pair of punch and staff
                                   // row. If Q2 held two rows with the same PERSONALID, each of
                                   // that person's punches would appear twice.
                                   DEVICE_DATETIME = one.DEVICE_DATETIME,
                                   PC = one.DEVICE_CARDID,
                                   DEVICE_stutus = one.DEVICE_stutus,
                                   DEVICE_Time = one.DEVICE_Time,
                                   PCStuts1 = one.DEVICE_TYPEREC1,
                                   PCStuts2 = one.DEVICE_TYPEREC2,
                                   DEVICE_ID = one.DEVICE_ID,
                                   PERSONALID = two.PERSONALID,
                                   PERSONAL_NAME = two.PERSONAL_NAME,
                                   PERSONAL_NPERSSONAL = two.PERSONAL_NPERSSONAL,
                                   PERSONAL_FAMILY = two.PERSONAL_FAMILY,
                               };


                    // Convert.ToInt32 throws OverflowException for a DEVICE_ID outside the Int32
                    // range, and that ends the load in the catch. Btn save never reads LOAN_ID; it
                    // finds device rows by person and day.
                    foreach (var items in join)
                    {
                        // BILL_DATESET keeps only the calendar day and TIMINGPRIVATE_EXIT1 keeps
                        // the punch time. LOAN_ID carries the device row id, and DEVICESAVE_STUTUS
                        // true marks the row as one that Save should process.
                        Source.Add(new PersonalTableNew()
                        {
                            PERSONALID = items.PERSONALID,
                            BILL_DATESET = items.DEVICE_DATETIME.Value.Date,
                            TIMINGPRIVATE_EXIT1 = items.DEVICE_Time,
                            TIMINGPRIVATE_DESCRIPTION = (items.PCStuts1),
                            TIMINGPUBLIC_DESCRIPTION = (items.PCStuts2),
                            DEVICE_STUTUS = items.DEVICE_stutus,
                            LOAN_ID = Convert.ToInt32(items.DEVICE_ID),
                            DEVICESAVE_STUTUS = true,
                            PERSONAL_NPERSSONAL = items.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = items.PERSONAL_NAME,
                            PERSONAL_FAMILY = items.PERSONAL_FAMILY


                        });
                    }






                    List<PayRollSetShiftPrivate> setsprivate = new List<PayRollSetShiftPrivate>();
                    // All personal shift rows are loaded once and then searched in memory for each
                    // punch, rather than queried per row.
                    setsprivate = db.PayRollSetShiftPrivates.ToList();

                    PayRollLegalStatusPublic legalp = db.PayRollLegalStatusPublics.FirstOrDefault();


                    // Read only for the Negahbani filter below.
                    List<PayRollLegalStatusPrivate> legalprivate = db.PayRollLegalStatusPrivates.ToList();


                    //برای بروز رسانی لیست شیفت اشخاص طبق شیفت کاری هر شخص


                    for (int i = 0; i < Source.Count(); i++)
                    {

                        // A personal shift row, when one exists, takes the place of the general
                        // shift for every weekday. The first row found for the person is used.
                        PayRollSetShiftPrivate items = setsprivate.Where(w => w.PERSONALID == Source[i].PERSONALID).FirstOrDefault();
                        if (items != null)
                        {
                            // Each of the seven weekdays has an IN and an OUT time for period 1
                            // and for period 2. All 28 values are copied onto the row so that the
                            // weekday choice further down works from the row alone.
                            Source[i].SETSHIFTPRIVATE_INSAT1 = items.SETSHIFTPRIVATE_INSAT1;
                            Source[i].SETSHIFTPRIVATE_INSAT2 = items.SETSHIFTPRIVATE_INSAT2;
                            Source[i].SETSHIFTPRIVATE_OUTSAT1 = items.SETSHIFTPRIVATE_OUTSAT1;
                            Source[i].SETSHIFTPRIVATE_OUTSAT2 = items.SETSHIFTPRIVATE_OUTSAT2;
                            Source[i].SETSHIFTPRIVATE_INSUN1 = items.SETSHIFTPRIVATE_INSUN1;
                            Source[i].SETSHIFTPRIVATE_INSUN2 = items.SETSHIFTPRIVATE_INSUN2;
                            Source[i].SETSHIFTPRIVATE_OUTSUN1 = items.SETSHIFTPRIVATE_OUTSUN1;
                            Source[i].SETSHIFTPRIVATE_OUTSUN2 = items.SETSHIFTPRIVATE_OUTSUN2;
                            Source[i].SETSHIFTPRIVATE_INMON1 = items.SETSHIFTPRIVATE_INMON1;
                            Source[i].SETSHIFTPRIVATE_INMON2 = items.SETSHIFTPRIVATE_INMON2;
                            Source[i].SETSHIFTPRIVATE_OUTMON1 = items.SETSHIFTPRIVATE_OUTMON1;
                            Source[i].SETSHIFTPRIVATE_OUTMON2 = items.SETSHIFTPRIVATE_OUTMON2;
                            Source[i].SETSHIFTPRIVATE_INTUE1 = items.SETSHIFTPRIVATE_INTUE1;
                            Source[i].SETSHIFTPRIVATE_INTUE2 = items.SETSHIFTPRIVATE_INTUE2;
                            Source[i].SETSHIFTPRIVATE_OUTTUE1 = items.SETSHIFTPRIVATE_OUTTUE1;
                            Source[i].SETSHIFTPRIVATE_OUTTUE2 = items.SETSHIFTPRIVATE_OUTTUE2;
                            Source[i].SETSHIFTPRIVATE_INTHUR1 = items.SETSHIFTPRIVATE_INTHUR1;
                            Source[i].SETSHIFTPRIVATE_INTHUR2 = items.SETSHIFTPRIVATE_INTHUR2;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR1 = items.SETSHIFTPRIVATE_OUTTHUR1;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR2 = items.SETSHIFTPRIVATE_OUTTHUR2;
                            Source[i].SETSHIFTPRIVATE_INWEN1 = items.SETSHIFTPRIVATE_INWEN1;
                            Source[i].SETSHIFTPRIVATE_INWEN2 = items.SETSHIFTPRIVATE_INWEN2;
                            Source[i].SETSHIFTPRIVATE_OUTWEN1 = items.SETSHIFTPRIVATE_OUTWEN1;
                            Source[i].SETSHIFTPRIVATE_OUTWEN2 = items.SETSHIFTPRIVATE_OUTWEN2;
                            Source[i].SETSHIFTPRIVATE_INFRI1 = items.SETSHIFTPRIVATE_INFRI1;
                            Source[i].SETSHIFTPRIVATE_INFRI2 = items.SETSHIFTPRIVATE_INFRI2;
                            Source[i].SETSHIFTPRIVATE_OUTFRI1 = items.SETSHIFTPRIVATE_OUTFRI1;
                            Source[i].SETSHIFTPRIVATE_OUTFRI2 = items.SETSHIFTPRIVATE_OUTFRI2;

                        }
                        else
                        {
                            // Without a personal shift, the first general shift row is used. This
                            // needs at least one PayRollSetShiftPublic row whenever Source has
                            // items; otherwise indexing setsp[0] throws.
                            Source[i].SETSHIFTPRIVATE_INSAT1 = setsp[0].SETSHIFTPUBLIC_INSAT1;
                            Source[i].SETSHIFTPRIVATE_INSAT2 = setsp[0].SETSHIFTPUBLIC_INSAT2;
                            Source[i].SETSHIFTPRIVATE_OUTSAT1 = setsp[0].SETSHIFTPUBLIC_OUTSAT1;
                            Source[i].SETSHIFTPRIVATE_OUTSAT2 = setsp[0].SETSHIFTPUBLIC_OUTSAT2;
                            Source[i].SETSHIFTPRIVATE_INSUN1 = setsp[0].SETSHIFTPUBLIC_INSUN1;
                            Source[i].SETSHIFTPRIVATE_INSUN2 = setsp[0].SETSHIFTPUBLIC_INSUN2;
                            Source[i].SETSHIFTPRIVATE_OUTSUN1 = setsp[0].SETSHIFTPUBLIC_OUTSUN1;
                            Source[i].SETSHIFTPRIVATE_OUTSUN2 = setsp[0].SETSHIFTPUBLIC_OUTSUN2;
                            Source[i].SETSHIFTPRIVATE_INMON1 = setsp[0].SETSHIFTPUBLIC_INMON1;
                            Source[i].SETSHIFTPRIVATE_INMON2 = setsp[0].SETSHIFTPUBLIC_INMON2;
                            Source[i].SETSHIFTPRIVATE_OUTMON1 = setsp[0].SETSHIFTPUBLIC_OUTMON1;
                            Source[i].SETSHIFTPRIVATE_OUTMON2 = setsp[0].SETSHIFTPUBLIC_OUTMON2;
                            Source[i].SETSHIFTPRIVATE_INTUE1 = setsp[0].SETSHIFTPUBLIC_INTUE1;
                            Source[i].SETSHIFTPRIVATE_INTUE2 = setsp[0].SETSHIFTPUBLIC_INTUE2;
                            Source[i].SETSHIFTPRIVATE_OUTTUE1 = setsp[0].SETSHIFTPUBLIC_OUTTUE1;
                            Source[i].SETSHIFTPRIVATE_OUTTUE2 = setsp[0].SETSHIFTPUBLIC_OUTTUE2;
                            Source[i].SETSHIFTPRIVATE_INTHUR1 = setsp[0].SETSHIFTPUBLIC_INTHUR1;
                            Source[i].SETSHIFTPRIVATE_INTHUR2 = setsp[0].SETSHIFTPUBLIC_INTHUR2;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR1 = setsp[0].SETSHIFTPUBLIC_OUTTHUR1;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR2 = setsp[0].SETSHIFTPUBLIC_OUTTHUR2;
                            Source[i].SETSHIFTPRIVATE_INWEN1 = setsp[0].SETSHIFTPUBLIC_INWEN1;
                            Source[i].SETSHIFTPRIVATE_INWEN2 = setsp[0].SETSHIFTPUBLIC_INWEN2;
                            Source[i].SETSHIFTPRIVATE_OUTWEN1 = setsp[0].SETSHIFTPUBLIC_OUTWEN1;
                            Source[i].SETSHIFTPRIVATE_OUTWEN2 = setsp[0].SETSHIFTPUBLIC_OUTWEN2;
                            Source[i].SETSHIFTPRIVATE_INFRI1 = setsp[0].SETSHIFTPUBLIC_INFRI1;
                            Source[i].SETSHIFTPRIVATE_INFRI2 = setsp[0].SETSHIFTPUBLIC_INFRI2;
                            Source[i].SETSHIFTPRIVATE_OUTFRI1 = setsp[0].SETSHIFTPUBLIC_OUTFRI1;
                            Source[i].SETSHIFTPRIVATE_OUTFRI2 = setsp[0].SETSHIFTPUBLIC_OUTFRI2;
                        }

                    }


                    // Staff whose private legal status has Negahbani set to true are removed from
                    // the grid entirely. A null value counts the same as false here.
                    List<PayRollLegalStatusPrivate> legalprivate2 = legalprivate.Where(w => w.LEGALSTATUSPRIVATE_Negahbani.HasValue).ToList();

                    legalprivate2 = legalprivate2.Where(w => w.LEGALSTATUSPRIVATE_Negahbani == true).ToList();

                    foreach (PayRollLegalStatusPrivate itemneg in legalprivate2)
                    {
                        // find holds this person's rows. When it is empty, the Except below still
                        // returns a new list with equal rows merged.
                        List<PersonalTableNew> find = Source.Where(w => w.PERSONALID == itemneg.PERSONALID).ToList();
                        // Except compares by reference and also removes duplicates, so it yields a
                        // new list without this person's rows.
                        Source = Source.Except(find).ToList();


                    }


                    // This picks the shift of the punch's own weekday out of the seven copied
                    // days. The later grouping and Save read only the SETSHIFT_* fields.
                    for (int i = 0; i < Source.Count; i++)
                    {
                        // BILL_DATESET always has a value on rows built here, because it was set
                        // from DEVICE_DATETIME.Value.Date above. Exactly one of the seven tests
                        // matches each row, so every row gets the four SETSHIFT_* values for its
                        // own weekday.
                        if (Source[i].BILL_DATESET.Value.DayOfWeek == DayOfWeek.Saturday)
                        {
                            Source[i].SETSHIFT_IN1 = Source[i].SETSHIFTPRIVATE_INSAT1;
                            Source[i].SETSHIFT_IN2 = Source[i].SETSHIFTPRIVATE_INSAT2;
                            Source[i].SETSHIFT_OUT1 = Source[i].SETSHIFTPRIVATE_OUTSAT1;
                            Source[i].SETSHIFT_OUT2 = Source[i].SETSHIFTPRIVATE_OUTSAT2;
                        }

                        // Sunday uses the SUN fields. A row keeps the SETSHIFT_* values of
                        // whichever single weekday test matches it.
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


                    // The view is grouped by personnel number, then family name, then day, with
                    // the newest day first and punches in time order within a day.
                    var personeclist = CollectionViewSource.GetDefaultView(Source);
                    // Grouping by personnel number first keeps two people with the same family
                    // name apart. The family-name level then only labels each person's group.
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_NPERSSONAL"));
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_FAMILY"));
                    // The day level goes through DateTimeConverter, which turns the date into the
                    // group key. Rows of one person on one date therefore fall into one group.
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                    personeclist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                    // Sorting by time within a day shows punches in the same order btnSave_Click
                    // uses when it pairs them.
                    personeclist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                    // ItemsSource is the list itself, and WPF's grid uses that list's default
                    // view. That is the same view that personeclist holds, so the grouping and
                    // sorting above apply to what the grid shows.
                    dtg.DataContext = personeclist;
                    // Source is a new list on every load, so GetDefaultView returns a fresh view
                    // here. That is why the descriptions are not cleared first, unlike the refresh
                    // handlers below.
                    dtg.ItemsSource = Source;

                }
                catch (Exception exd)
                {
                    // The error is reported and swallowed, so callers such as btnSave_Click and
                    // btnUnkwonEmp_Click carry on as if the reload had finished.
                    ClassExceptions.exeption(exd, "");
                }
            }

        }
        /// <summary>
        /// A parameterless void delegate that matches loadpersons, so it can be handed to
        /// Dispatcher.BeginInvoke.
        /// </summary>
        public delegate void NextPrimeDelegate();
        /// <summary>
        /// BeginInvoke returns at once, so this method ends before the reload runs. Each call
        /// queues another full reload, and the queued reloads run one after another.
        /// </summary>
        private void port_DataReceived()
        {


            // loadpersons touches the grid, so this queues it on the grid's dispatcher. That lets
            // the caller run off the UI thread.
            dtg.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                             new NextPrimeDelegate(loadpersons));

        }



        /// <summary>
        /// Supplies the translated captions. Each ChangLanguage call passes a resource key and a
        /// literal fallback text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();






        /// <summary>
        /// WPF raises Loaded each time the control enters a visual tree, so this handler can run
        /// more than once. Each run re-reads the setting and reloads from the database.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // This context is used only for the setting lookup. loadpersons opens and disposes its
            // own context.
            using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                // Nothing loads unless the host sets flagload to true before the control is
                // loaded.
                if (flagload)
                {
                    // Looks up one setting row by its English name. When no row exists, minrmov
                    // keeps its current value, which is 0 on the first load, so duplicate removal
                    // stays off.
                    PayRollSettingSystem itemsystem = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "deviceenterexitsameremove").FirstOrDefault();
                    if (itemsystem != null)
                    {
                        // Comparing with true means a false or null flag leaves minrmov unchanged.
                        // minrmov is not reset here, so a value set on an earlier load stays in
                        // force.
                        if (itemsystem.SETTINGSYSTEM_FLAG == true)
                        {
                            // SETTINGSYSTEM_SHARH is used only when it holds a number that
                            // double.TryParse can read in the current culture.
                            double sharh;
                            // TryParse failing leaves minrmov unchanged. A negative setting such
                            // as "-5" gives -4, and "-1" gives 0; both fail the minrmov > 0 test,
                            // so removal stays off.
                            if (double.TryParse(itemsystem.SETTINGSYSTEM_SHARH, out sharh))
                            {
                                // The stored setting is raised by one minute before use. A setting
                                // of "2" gives minrmov 3, so two punches up to 3 minutes apart
                                // count as duplicates.
                                minrmov = sharh + 1;
                            }
                        }
                    }

                    // Runs synchronously on the UI thread, after minrmov has been set, because the
                    // duplicate step reads minrmov.
                    loadpersons();
                }
            }

        }

        /// <summary>
        /// The TimePickerManual dialog writes this field. Only its TimeOfDay is read, so the date
        /// part does not matter. If the dialog never sets it, the default DateTime gives 00:00. The
        /// value is kept between inserts, so a later insert reuses the last time picked.
        /// </summary>
        public DateTime savetimer;


        /// <summary>
        /// WPF raises LoadingRow whenever a row container is prepared, including when rows are
        /// recycled while scrolling. The colour is therefore worked out again for each row as it
        /// comes into view.
        /// </summary>
        private void dtg_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                // Counting is done over all of Source, not only over the filtered list that is
                // shown.
                IEnumerable<PersonalTableNew> main = Source.Where(w => w.PERSONALID == ((PersonalTableNew)e.Row.Item).PERSONALID);
                // The count is taken per person and per calendar day, so all rows of one person on
                // one day get the same colour. For example, punches at 08:00, 12:00 and 13:00 give
                // 3, which shows yellow. A null BILL_DATESET throws and lands in the catch, and
                // the row keeps its default background.
                int count = main.Where(p => p.BILL_DATESET.Value.Date == ((PersonalTableNew)e.Row.Item).BILL_DATESET.Value.Date).ToList().Count;
                int countrow = count;

                // The row colour depends on how many punches the person has on that day. One punch
                // shows pink, any other odd count (3, 5, ...) shows yellow, and an even count
                // shows white. Only even days are saved by btnSave_Click.
                if (count == 1)//pink
                {
                    e.Row.Background = new SolidColorBrush(Colors.LightPink);
                }
                else if ((count % 2) != 0)//yellow
                {
                    e.Row.Background = new SolidColorBrush(Colors.LightGoldenrodYellow);
                }
                else
                {
                    e.Row.Background = new SolidColorBrush(Colors.White);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Builds the attendance, leave and mission records from the rows in Source, not from the
        /// database. This means rows inserted or deleted in the grid are taken into account. After
        /// all people are processed it shows a message and reloads, so the grid matches the
        /// database again.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // One context serves the whole save. Inserted records and DEVICE_ISSAVE changes are
            // queued on it and written in per-person batches by the SubmitChanges at the end of
            // each person's loop.
            using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                try
                {
                    List<Class.PersonalTableNew> save = new List<Class.PersonalTableNew>();
                    // IsChecked is a bool?, so comparing with true treats an indeterminate state
                    // the same as unchecked, which saves all days.
                    if (rdochosen.IsChecked == true)
                    {
                        // With "Chosen day", only punches on the picked date are saved. This
                        // assumes a date is selected; rdochosen_Checked_2 always sets one.
                        save = Source.Where(w => w.DEVICESAVE_STUTUS == true && w.BILL_DATESET.Value.Date == DatePickerTransfer.SelectedDateTime.Value.Date).ToList();
                    }
                    else
                    {
                        // Every row built by the loaders and every inserted row has
                        // DEVICESAVE_STUTUS true, so in "All" mode this takes the whole of Source.
                        save = Source.Where(w => w.DEVICESAVE_STUTUS == true).ToList();

                    }
                    // One entry per PERSONALID, holding that person's rows in Source order. The
                    // days and times are sorted later, inside the day loop.
                    var reclist = save.GroupBy(p => p.PERSONALID).Select(h => new { key = h.Key, list = h.ToList() }).ToList();



                    for (int i = 0; i < reclist.Count(); i++)
                    {

                        // Punches are grouped per person and then per day. Each day is handled on
                        // its own and produces its own records.
                        var savedate = reclist[i].list.GroupBy(o => o.BILL_DATESET.Value).Select(op => new { date = op.Key, listdate = op.ToList() }).ToList();


                        // The group key is BILL_DATESET.Value. That value is already date-only, so
                        // punches on one calendar day form one group.
                        for (int j = 0; j < savedate.Count; j++)
                        {
                            // Sorting by time of day sets the pairs. A null time sorts before
                            // every real time, and a null reached through .Value in the leave or
                            // mission branch throws into the catch.
                            var two = savedate[j].listdate.OrderBy(p => p.TIMINGPRIVATE_EXIT1).ToList();
                            // Days with an odd number of punches are skipped and left unsaved, so
                            // they appear again on the next load.
                            if (two.Count % 2 == 0)
                            {
                                // w walks the sorted punches of one day. A pair that matches no
                                // branch writes nothing, and the loop simply moves on to the next
                                // punch.
                                for (int w = 0; w < two.Count; w++)
                                {
                                    // Reaching this loop means the count is even and at least 2,
                                    // so this test always holds here.
                                    if (two.Count > 1)
                                    {
                                        // Keeps w + 1 in range. With an even count and pair-wise
                                        // steps, the last punch is reached only as the partner of
                                        // the one before it.
                                        if (w < two.Count - 1)
                                        {
                                            // The code of the first punch in each pair decides the
                                            // record type: "00", "80" and "84" mean attendance,
                                            // "01", "81" and "85" mean leave, and "02", "82" and
                                            // "86" mean mission. For attendance, the next punch
                                            // must also carry an attendance or leave code; any
                                            // other code writes nothing for that pair.
                                            if (two[w].TIMINGPRIVATE_DESCRIPTION == "00" || two[w].TIMINGPRIVATE_DESCRIPTION == "80" || two[w].TIMINGPRIVATE_DESCRIPTION == "84")
                                            {
                                                if (two[w + 1].TIMINGPRIVATE_DESCRIPTION == "00" || two[w + 1].TIMINGPRIVATE_DESCRIPTION == "80" || two[w + 1].TIMINGPRIVATE_DESCRIPTION == "84")
                                                {
                                                    // One PayRollTimeEntryAndExit row is built for this
                                                    // pair, or for the whole day when the two-period
                                                    // rule below applies.
                                                    AccountingDataContext.PayRollTimeEntryAndExit vps = new PayRollTimeEntryAndExit();
                                                    vps.PERSONALID = reclist[i].key;
                                                    // When the day's shift has a second period (IN2 set)
                                                    // and there are more than two punches, one record
                                                    // covers the whole day. It uses the earliest punch,
                                                    // the 2nd and 3rd punches, and the latest punch. For
                                                    // example, 08:00, 12:00, 13:00 and 17:00 give entry1
                                                    // 08:00, exit1 12:00, entry2 13:00 and exit2 17:00.
                                                    if (two.FirstOrDefault().SETSHIFT_IN2 != null)
                                                    {

                                                        // Because the count is even, more than two punches
                                                        // means at least four. With six punches at 08, 10,
                                                        // 12, 13, 15 and 17, entry1 is 08, exit1 is 10,
                                                        // entry2 is 12 and exit2 is 17. The 13 and 15
                                                        // punches go into no field.
                                                        if (two.Count > 2)
                                                        {
                                                            vps.TIMEENTRYANDEXIT_ENTRYTIME_1 = two.Min(p => p.TIMINGPRIVATE_EXIT1);
                                                            vps.TIMEENTRYANDEXIT_EXTIME_1 = two[1].TIMINGPRIVATE_EXIT1;
                                                            vps.TIMEENTRYANDEXIT_ENTRYTIME_2 = two[2].TIMINGPRIVATE_EXIT1;
                                                            vps.TIMEENTRYANDEXIT_EXTIME_2 = two.Max(p => p.TIMINGPRIVATE_EXIT1);
                                                            // Setting w to the count, together with the w++
                                                            // further down, ends the pair loop for this day. So
                                                            // this branch writes exactly one record per day.
                                                            w = two.Count;
                                                        }
                                                        else
                                                        {
                                                            // With a second period in the shift but only two
                                                            // punches, the record holds just period 1.
                                                            vps.TIMEENTRYANDEXIT_ENTRYTIME_1 = two[w].TIMINGPRIVATE_EXIT1;
                                                            vps.TIMEENTRYANDEXIT_EXTIME_1 = two[w + 1].TIMINGPRIVATE_EXIT1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without a second period, each attendance pair
                                                        // becomes its own record. Punches at 08:00, 12:00,
                                                        // 13:00 and 17:00 give two records, 08:00 to 12:00
                                                        // and 13:00 to 17:00, both with the same date.
                                                        vps.TIMEENTRYANDEXIT_ENTRYTIME_1 = two[w].TIMINGPRIVATE_EXIT1;
                                                        vps.TIMEENTRYANDEXIT_EXTIME_1 = two[w + 1].TIMINGPRIVATE_EXIT1;
                                                    }

                                                    // The date is the day group key. DATESET takes the
                                                    // local clock at save time.
                                                    vps.TIMEENTRYANDEXIT_DATE = savedate[j].date;
                                                    vps.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                                    // The current user id from ClassDataBaseAsan7 is
                                                    // stored as a string on every record this method
                                                    // writes.
                                                    vps.USID = ClassDataBaseAsan7.USID.ToString();

                                                    // InsertOnSubmit only queues the row. Nothing
                                                    // reaches the database until the SubmitChanges call
                                                    // after this person's days.
                                                    db.PayRollTimeEntryAndExits.InsertOnSubmit(vps);


                                                    // Every device row of this person on this day is
                                                    // marked as saved, including rows the user deleted
                                                    // from the grid. The query runs against the
                                                    // database, so rows dropped in memory are marked as
                                                    // well.
                                                    var list = db.PayRollDeviceEOCs.Where(eoc => eoc.DEVICE_PersonalId == reclist[i].key && eoc.DEVICE_DATETIME.Value.Date == savedate[j].date.Date);
                                                    // Enumerating runs the query against the database,
                                                    // and the context hands back its tracked entities.
                                                    // Later pairs on the same day run it again and set
                                                    // the same rows to true again.
                                                    foreach (AccountingDataContext.PayRollDeviceEOC row in list)
                                                    {
                                                        row.DEVICE_ISSAVE = true;
                                                    }
                                                    // This skips the partner punch so that pairs are
                                                    // (0,1), (2,3), and so on. The leave branch and the
                                                    // mission branch do not skip, so there the loop also
                                                    // tries the pair that starts at the partner punch.
                                                    w++;
                                                }
                                                else if (two[w + 1].TIMINGPRIVATE_DESCRIPTION == "01" || two[w + 1].TIMINGPRIVATE_DESCRIPTION == "81" || two[w + 1].TIMINGPRIVATE_DESCRIPTION == "85")
                                                {
                                                    // An attendance punch followed by a leave punch
                                                    // still writes an attendance record, and w is not
                                                    // advanced here. For example, with no second period,
                                                    // 08:00 (00), 10:00 (01), 11:00 (00) and 17:00 (00)
                                                    // give attendance 08-10, then leave 10-11 from the
                                                    // next pass, then attendance 11-17.
                                                    AccountingDataContext.PayRollTimeEntryAndExit vps = new PayRollTimeEntryAndExit();
                                                    vps.PERSONALID = reclist[i].key;
                                                    if (two.FirstOrDefault().SETSHIFT_IN2 != null)
                                                    {

                                                        // Unlike the attendance branch, w is not moved to
                                                        // the end here. With four or more punches, the loop
                                                        // goes on and later pairs can add further records
                                                        // for the same day.
                                                        if (two.Count > 2)
                                                        {
                                                            vps.TIMEENTRYANDEXIT_ENTRYTIME_1 = two.Min(p => p.TIMINGPRIVATE_EXIT1);
                                                            vps.TIMEENTRYANDEXIT_EXTIME_1 = two[1].TIMINGPRIVATE_EXIT1;
                                                            vps.TIMEENTRYANDEXIT_ENTRYTIME_2 = two[2].TIMINGPRIVATE_EXIT1;
                                                            vps.TIMEENTRYANDEXIT_EXTIME_2 = two.Max(p => p.TIMINGPRIVATE_EXIT1); ;
                                                        }
                                                        else
                                                        {
                                                            vps.TIMEENTRYANDEXIT_ENTRYTIME_1 = two[w].TIMINGPRIVATE_EXIT1;
                                                            vps.TIMEENTRYANDEXIT_EXTIME_1 = two[w + 1].TIMINGPRIVATE_EXIT1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        vps.TIMEENTRYANDEXIT_ENTRYTIME_1 = two[w].TIMINGPRIVATE_EXIT1;
                                                        vps.TIMEENTRYANDEXIT_EXTIME_1 = two[w + 1].TIMINGPRIVATE_EXIT1;
                                                    }

                                                    vps.TIMEENTRYANDEXIT_DATE = savedate[j].date;
                                                    vps.TIMEENTRYANDEXIT_DATESET = DateTime.Now;
                                                    vps.USID = ClassDataBaseAsan7.USID.ToString();
                                                    db.PayRollTimeEntryAndExits.InsertOnSubmit(vps);


                                                    // The day's device rows are flagged in the same way
                                                    // as in the attendance branch. All of them are
                                                    // marked, not only the two punches of this pair.
                                                    var list = db.PayRollDeviceEOCs.Where(eoc => eoc.DEVICE_PersonalId == reclist[i].key && eoc.DEVICE_DATETIME.Value.Date == savedate[j].date.Date);
                                                    foreach (AccountingDataContext.PayRollDeviceEOC row in list)
                                                    {
                                                        row.DEVICE_ISSAVE = true;
                                                    }





                                                }
                                            }




                                            else if (two[w].TIMINGPRIVATE_DESCRIPTION == "01" || two[w].TIMINGPRIVATE_DESCRIPTION == "81" || two[w].TIMINGPRIVATE_DESCRIPTION == "85")
                                            {
                                                // The leave starts and ends on the punch day.
                                                // LEAVE_TYPELEAVE is set to 1 and LEAVE_FULLTIME to
                                                // false.
                                                AccountingDataContext.PayRollLeave vps = new PayRollLeave();
                                                vps.LEAVE_DATESET = DateTime.Now;
                                                vps.LEAVE_DATESTART = savedate[j].date;
                                                vps.LEAVE_DATEEND = savedate[j].date;
                                                // A leave is an hourly leave within one day, running
                                                // from this punch to the next one.
                                                vps.LEAVE_STIME = two[w].TIMINGPRIVATE_EXIT1.Value;
                                                vps.LEAVE_FULLTIME = false;
                                                // The end time is the next punch's time, whatever
                                                // code that punch carries.
                                                vps.LEAVE_ETIME = two[w + 1].TIMINGPRIVATE_EXIT1.Value;
                                                vps.LEAVE_TYPELEAVE = 1;
                                                vps.PERSONALID = reclist[i].key;
                                                vps.USID = ClassDataBaseAsan7.USID.ToString();
                                                db.PayRollLeaves.InsertOnSubmit(vps);




                                                var list = db.PayRollDeviceEOCs.Where(eoc => eoc.DEVICE_PersonalId == reclist[i].key && eoc.DEVICE_DATETIME.Value.Date == savedate[j].date.Date);
                                                foreach (AccountingDataContext.PayRollDeviceEOC row in list)
                                                {
                                                    row.DEVICE_ISSAVE = true;
                                                }

                                            }
                                            else if (two[w].TIMINGPRIVATE_DESCRIPTION == "02" || two[w].TIMINGPRIVATE_DESCRIPTION == "82" || two[w].TIMINGPRIVATE_DESCRIPTION == "86")
                                            {
                                                // MISSION_TYPE is set to 0, and the mission covers
                                                // this pair only. Because w is not advanced, the
                                                // next pass starts at the partner punch.
                                                AccountingDataContext.PayRollMission vps = new PayRollMission();
                                                vps.MISSION_DATESET = DateTime.Now;
                                                vps.MISSION_TYPE = 0;
                                                // Mission dates come from the punch day, and the
                                                // times come from the punches.
                                                vps.MISSION_SDATE = savedate[j].date;
                                                vps.MISSION_EDATE = savedate[j].date;
                                                // .Value throws on a null time, which stops the save
                                                // in the catch. People already submitted stay saved.
                                                vps.MISSION_TENTRY = two[w].TIMINGPRIVATE_EXIT1.Value;
                                                vps.MISSION_TEXIT = two[w + 1].TIMINGPRIVATE_EXIT1.Value;
                                                vps.PERSONALID = reclist[i].key;
                                                vps.USID = ClassDataBaseAsan7.USID.ToString();
                                                db.PayRollMissions.InsertOnSubmit(vps);






                                                var list = db.PayRollDeviceEOCs.Where(eoc => eoc.DEVICE_PersonalId == reclist[i].key && eoc.DEVICE_DATETIME.Value.Date == savedate[j].date.Date);
                                                foreach (AccountingDataContext.PayRollDeviceEOC row in list)
                                                {
                                                    row.DEVICE_ISSAVE = true;
                                                }


                                            }



                                        }



                                    }
                                }

                            }
                        }

                        // Changes are committed once per person. A failure partway through leaves
                        // the people already processed saved, and the success message is not
                        // shown.
                        db.SubmitChanges();
                    }


                    // Shown once, after every person's changes have been submitted. An exception
                    // on any person skips it.
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);

                    // After saving, the view reloads from the database, so saved punches drop out
                    // of the grid.
                    if (rdochosen.IsChecked == true)
                    {
                        // In "Chosen day" mode the grid reloads only while a date is set. With no
                        // date, the saved rows stay on screen until the next load.
                        if (DatePickerTransfer.SelectedDateTime != null)
                        {
                            DayleFill();
                        }
                    }
                    else
                    {
                        // "All" mode reloads every unsaved punch, which also brings back rows
                        // deleted in the grid that were not on a saved day.
                        loadpersons();
                    }



                }
                catch (Exception exd)
                {
                    // Reported and swallowed. Changes already submitted for earlier people stay in
                    // the database.
                    ClassExceptions.exeption(exd, "");
                }

            }

        }





        /// <summary>
        /// This loads unsaved punches for the picked date only and rebuilds Source. Punches on
        /// other days are no longer held after this runs.
        /// </summary>
        private void DayleFill()
        {
            // Relies on DatePickerTransfer.SelectedDateTime having a value. btnSave_Click and
            // DatePickerTransfer_DropDownClosed both check it for null before calling.
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    List<PayRollSetShiftPublic> setsp = new List<PayRollSetShiftPublic>();
                    setsp = db.PayRollSetShiftPublics.ToList();


                    Source = new List<Class.PersonalTableNew>();
                    List<PayRollPersonal> Q2 = new List<PayRollPersonal>();
                    List<PayRollDeviceEOC> mainDeviceEoc = new List<PayRollDeviceEOC>();
                    List<PayRollDeviceEOC> listremove = new List<PayRollDeviceEOC>();


                    // The date test is part of the database query, so only that day's unsaved
                    // punches are read. Because Source is built from them, punches of other days
                    // are dropped from memory.
                    mainDeviceEoc = db.PayRollDeviceEOCs.Where(w => w.DEVICE_ISSAVE == false && w.DEVICE_DATETIME.Value.Date == DatePickerTransfer.SelectedDateTime.Value.Date).ToList();
                    // Same staff filter as loadpersons: only PERSONAL_STATE false rows join below.
                    Q2 = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();



                    // Duplicate removal here runs only when the general shift has no second Monday
                    // period. setsp.First() throws if there is no general shift row.
                    if (!setsp.First().SETSHIFTPUBLIC_INMON2.HasValue)
                    {


                        // minrmov is the same value set in UserControl_Loaded_1. It is 0 unless
                        // the setting is on and readable.
                        if (minrmov > 0)
                        {

                            for (int i = 0; i < Q2.Count; i++)
                            {

                                List<PayRollDeviceEOC> listd = mainDeviceEoc.Where(w => w.DEVICE_PersonalId == Q2[i].PERSONALID).ToList();
                                if (listd.Count > 0)
                                {
                                    // Only one day is loaded here, so every compared pair lies
                                    // within that day.
                                    listd = listd.OrderBy(p => p.DEVICE_DATETIME).ToList();

                                    for (int j = 0; j < listd.Count; j++)
                                    {
                                        if (j < listd.Count - 1)
                                        {
                                            // Unlike loadpersons, this uses the full
                                            // DEVICE_DATETIME difference, seconds included, rather
                                            // than DEVICE_Time rounded down to the minute.
                                            var result = (listd[j + 1].DEVICE_DATETIME.Value - listd[j].DEVICE_DATETIME.Value).TotalMinutes;
                                            // As in loadpersons, the earlier punch of a close pair
                                            // is dropped and the later one is kept. The j++ below
                                            // skips the kept punch.
                                            if (result <= minrmov)
                                            {
                                                listremove.Add(listd[j]);
                                                mainDeviceEoc.Remove(listd[j]);
                                                j++;
                                            }
                                        }
                                    }
                                }
                            }
                        }



                        foreach (PayRollDeviceEOC items in listremove)
                        {
                            items.DEVICE_ISSAVE = true;
                        }
                        // The save runs inside the Monday test. When that test fails, no punch is
                        // flagged and nothing is submitted here.
                        db.SubmitChanges();
                    }



                    // From here the steps match loadpersons: join with staff, build rows, copy
                    // shifts, drop Negahbani staff, pick the weekday shift, then group the view.
                    var join = from one in mainDeviceEoc
                               from two in Q2
                               where two.PERSONALID == one.DEVICE_PersonalId
                               select new
                               {
                                   DEVICE_DATETIME = one.DEVICE_DATETIME,
                                   PC = one.DEVICE_CARDID,
                                   DEVICE_stutus = one.DEVICE_stutus,
                                   DEVICE_Time = one.DEVICE_Time,
                                   PCStuts1 = one.DEVICE_TYPEREC1,
                                   PCStuts2 = one.DEVICE_TYPEREC2,
                                   DEVICE_ID = one.DEVICE_ID,
                                   PERSONALID = two.PERSONALID,
                                   PERSONAL_NAME = two.PERSONAL_NAME,
                                   PERSONAL_NPERSSONAL = two.PERSONAL_NPERSSONAL,
                                   PERSONAL_FAMILY = two.PERSONAL_FAMILY,
                               };



                    foreach (var items in join)
                    {
                        Source.Add(new PersonalTableNew()
                        {
                            PERSONALID = items.PERSONALID,
                            BILL_DATESET = items.DEVICE_DATETIME.Value.Date,
                            TIMINGPRIVATE_EXIT1 = items.DEVICE_Time,
                            TIMINGPRIVATE_DESCRIPTION = (items.PCStuts1),
                            TIMINGPUBLIC_DESCRIPTION = (items.PCStuts2),
                            DEVICE_STUTUS = items.DEVICE_stutus,
                            LOAN_ID = Convert.ToInt32(items.DEVICE_ID),
                            DEVICESAVE_STUTUS = true,
                            PERSONAL_NPERSSONAL = items.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = items.PERSONAL_NAME,
                            PERSONAL_FAMILY = items.PERSONAL_FAMILY


                        });
                    }



                    // Personal shift rows are searched in memory, as in loadpersons. A person
                    // without one falls back to setsp[0].
                    List<PayRollSetShiftPrivate> setsprivate = new List<PayRollSetShiftPrivate>();
                    setsprivate = db.PayRollSetShiftPrivates.ToList();

                    PayRollLegalStatusPublic legalp = db.PayRollLegalStatusPublics.FirstOrDefault();


                    List<PayRollLegalStatusPrivate> legalprivate = db.PayRollLegalStatusPrivates.ToList();


                    //برای بروز رسانی لیست شیفت اشخاص طبق شیفت کاری هر شخص
                    for (int i = 0; i < Source.Count(); i++)
                    {

                        // The first personal shift row for the person wins. Any other rows for the
                        // same PERSONALID are ignored.
                        PayRollSetShiftPrivate items = setsprivate.Where(w => w.PERSONALID == Source[i].PERSONALID).FirstOrDefault();
                        if (items != null)
                        {
                            Source[i].SETSHIFTPRIVATE_INSAT1 = items.SETSHIFTPRIVATE_INSAT1;
                            Source[i].SETSHIFTPRIVATE_INSAT2 = items.SETSHIFTPRIVATE_INSAT2;
                            Source[i].SETSHIFTPRIVATE_OUTSAT1 = items.SETSHIFTPRIVATE_OUTSAT1;
                            Source[i].SETSHIFTPRIVATE_OUTSAT2 = items.SETSHIFTPRIVATE_OUTSAT2;
                            Source[i].SETSHIFTPRIVATE_INSUN1 = items.SETSHIFTPRIVATE_INSUN1;
                            Source[i].SETSHIFTPRIVATE_INSUN2 = items.SETSHIFTPRIVATE_INSUN2;
                            Source[i].SETSHIFTPRIVATE_OUTSUN1 = items.SETSHIFTPRIVATE_OUTSUN1;
                            Source[i].SETSHIFTPRIVATE_OUTSUN2 = items.SETSHIFTPRIVATE_OUTSUN2;
                            Source[i].SETSHIFTPRIVATE_INMON1 = items.SETSHIFTPRIVATE_INMON1;
                            Source[i].SETSHIFTPRIVATE_INMON2 = items.SETSHIFTPRIVATE_INMON2;
                            Source[i].SETSHIFTPRIVATE_OUTMON1 = items.SETSHIFTPRIVATE_OUTMON1;
                            Source[i].SETSHIFTPRIVATE_OUTMON2 = items.SETSHIFTPRIVATE_OUTMON2;
                            Source[i].SETSHIFTPRIVATE_INTUE1 = items.SETSHIFTPRIVATE_INTUE1;
                            Source[i].SETSHIFTPRIVATE_INTUE2 = items.SETSHIFTPRIVATE_INTUE2;
                            Source[i].SETSHIFTPRIVATE_OUTTUE1 = items.SETSHIFTPRIVATE_OUTTUE1;
                            Source[i].SETSHIFTPRIVATE_OUTTUE2 = items.SETSHIFTPRIVATE_OUTTUE2;
                            Source[i].SETSHIFTPRIVATE_INTHUR1 = items.SETSHIFTPRIVATE_INTHUR1;
                            Source[i].SETSHIFTPRIVATE_INTHUR2 = items.SETSHIFTPRIVATE_INTHUR2;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR1 = items.SETSHIFTPRIVATE_OUTTHUR1;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR2 = items.SETSHIFTPRIVATE_OUTTHUR2;
                            Source[i].SETSHIFTPRIVATE_INWEN1 = items.SETSHIFTPRIVATE_INWEN1;
                            Source[i].SETSHIFTPRIVATE_INWEN2 = items.SETSHIFTPRIVATE_INWEN2;
                            Source[i].SETSHIFTPRIVATE_OUTWEN1 = items.SETSHIFTPRIVATE_OUTWEN1;
                            Source[i].SETSHIFTPRIVATE_OUTWEN2 = items.SETSHIFTPRIVATE_OUTWEN2;
                            Source[i].SETSHIFTPRIVATE_INFRI1 = items.SETSHIFTPRIVATE_INFRI1;
                            Source[i].SETSHIFTPRIVATE_INFRI2 = items.SETSHIFTPRIVATE_INFRI2;
                            Source[i].SETSHIFTPRIVATE_OUTFRI1 = items.SETSHIFTPRIVATE_OUTFRI1;
                            Source[i].SETSHIFTPRIVATE_OUTFRI2 = items.SETSHIFTPRIVATE_OUTFRI2;

                        }
                        else
                        {
                            Source[i].SETSHIFTPRIVATE_INSAT1 = setsp[0].SETSHIFTPUBLIC_INSAT1;
                            Source[i].SETSHIFTPRIVATE_INSAT2 = setsp[0].SETSHIFTPUBLIC_INSAT2;
                            Source[i].SETSHIFTPRIVATE_OUTSAT1 = setsp[0].SETSHIFTPUBLIC_OUTSAT1;
                            Source[i].SETSHIFTPRIVATE_OUTSAT2 = setsp[0].SETSHIFTPUBLIC_OUTSAT2;
                            Source[i].SETSHIFTPRIVATE_INSUN1 = setsp[0].SETSHIFTPUBLIC_INSUN1;
                            Source[i].SETSHIFTPRIVATE_INSUN2 = setsp[0].SETSHIFTPUBLIC_INSUN2;
                            Source[i].SETSHIFTPRIVATE_OUTSUN1 = setsp[0].SETSHIFTPUBLIC_OUTSUN1;
                            Source[i].SETSHIFTPRIVATE_OUTSUN2 = setsp[0].SETSHIFTPUBLIC_OUTSUN2;
                            Source[i].SETSHIFTPRIVATE_INMON1 = setsp[0].SETSHIFTPUBLIC_INMON1;
                            Source[i].SETSHIFTPRIVATE_INMON2 = setsp[0].SETSHIFTPUBLIC_INMON2;
                            Source[i].SETSHIFTPRIVATE_OUTMON1 = setsp[0].SETSHIFTPUBLIC_OUTMON1;
                            Source[i].SETSHIFTPRIVATE_OUTMON2 = setsp[0].SETSHIFTPUBLIC_OUTMON2;
                            Source[i].SETSHIFTPRIVATE_INTUE1 = setsp[0].SETSHIFTPUBLIC_INTUE1;
                            Source[i].SETSHIFTPRIVATE_INTUE2 = setsp[0].SETSHIFTPUBLIC_INTUE2;
                            Source[i].SETSHIFTPRIVATE_OUTTUE1 = setsp[0].SETSHIFTPUBLIC_OUTTUE1;
                            Source[i].SETSHIFTPRIVATE_OUTTUE2 = setsp[0].SETSHIFTPUBLIC_OUTTUE2;
                            Source[i].SETSHIFTPRIVATE_INTHUR1 = setsp[0].SETSHIFTPUBLIC_INTHUR1;
                            Source[i].SETSHIFTPRIVATE_INTHUR2 = setsp[0].SETSHIFTPUBLIC_INTHUR2;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR1 = setsp[0].SETSHIFTPUBLIC_OUTTHUR1;
                            Source[i].SETSHIFTPRIVATE_OUTTHUR2 = setsp[0].SETSHIFTPUBLIC_OUTTHUR2;
                            Source[i].SETSHIFTPRIVATE_INWEN1 = setsp[0].SETSHIFTPUBLIC_INWEN1;
                            Source[i].SETSHIFTPRIVATE_INWEN2 = setsp[0].SETSHIFTPUBLIC_INWEN2;
                            Source[i].SETSHIFTPRIVATE_OUTWEN1 = setsp[0].SETSHIFTPUBLIC_OUTWEN1;
                            Source[i].SETSHIFTPRIVATE_OUTWEN2 = setsp[0].SETSHIFTPUBLIC_OUTWEN2;
                            Source[i].SETSHIFTPRIVATE_INFRI1 = setsp[0].SETSHIFTPUBLIC_INFRI1;
                            Source[i].SETSHIFTPRIVATE_INFRI2 = setsp[0].SETSHIFTPUBLIC_INFRI2;
                            Source[i].SETSHIFTPRIVATE_OUTFRI1 = setsp[0].SETSHIFTPUBLIC_OUTFRI1;
                            Source[i].SETSHIFTPRIVATE_OUTFRI2 = setsp[0].SETSHIFTPUBLIC_OUTFRI2;
                        }

                    }

                    List<PayRollLegalStatusPrivate> legalprivate2 = legalprivate.Where(w => w.LEGALSTATUSPRIVATE_Negahbani.HasValue).ToList();

                    legalprivate2 = legalprivate2.Where(w => w.LEGALSTATUSPRIVATE_Negahbani == true).ToList();

                    foreach (PayRollLegalStatusPrivate itemneg in legalprivate2)
                    {
                        List<PersonalTableNew> find = Source.Where(w => w.PERSONALID == itemneg.PERSONALID).ToList();
                        // A new list is built for each Negahbani person, so Source ends up as a
                        // list different from the one filled above.
                        Source = Source.Except(find).ToList();


                    }



                    for (int i = 0; i < Source.Count; i++)
                    {
                        // BILL_DATESET is the picked date for every row here, so all rows take the
                        // same weekday's shift fields.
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



                    // Source is a new list here, so this is a fresh default view, and adding the
                    // descriptions without clearing does not duplicate them.
                    var personeclist = CollectionViewSource.GetDefaultView(Source);
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_NPERSSONAL"));
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_FAMILY"));
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                    personeclist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                    personeclist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                    dtg.DataContext = personeclist;
                    // The grid now shows only the picked day, and Source holds nothing else, so
                    // switching to "All" afterwards shows only this day too.
                    dtg.ItemsSource = Source;
                }
            }
            catch (Exception exd)
            {
                ClassExceptions.exeption(exd, "");
            }

        }

        /// <summary>
        /// The menu is attached only when a row is selected. Right-clicking with nothing selected
        /// leaves any earlier ContextMenu in place.
        /// </summary>
        private void dtg_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (dtg.SelectedIndex != -1)
                {
                    // A single ContextMenu instance is reused. Its items are rebuilt on each
                    // right-click so that click handlers are not attached twice.
                    m.Items.Clear();
                    MenuItem M_item_delete = new MenuItem();
                    M_item_delete.Header = Lang.ChangLanguage("Fixed.RemoveRow", "حذف ردیف");
                    M_item_delete.Click += new RoutedEventHandler(M_item_delete_Click);
                    m.Items.Add(M_item_delete);

                    MenuItem M_item_Insert = new MenuItem();
                    M_item_Insert.Header = Lang.ChangLanguage("Fixed.AddRow", "اضافه کردن ردیف");
                    M_item_Insert.Click += new RoutedEventHandler(M_item_Insert_Click);
                    m.Items.Add(M_item_Insert);



                    dtg.ContextMenu = m;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
        /// <summary>
        /// The one menu instance shared by all right-clicks. dtg_MouseRightButtonUp clears and
        /// refills it each time.
        /// </summary>
        ContextMenu m = new ContextMenu();

        /// <summary>
        /// Adds a punch for the selected person and day at a time picked in a dialog, then rebinds
        /// the grid. With no row selected, st is null and the first field access throws into the
        /// catch.
        /// </summary>
        private void M_item_Insert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Class.PersonalTableNew st = dtg.SelectedItem as Class.PersonalTableNew;

                int selectindex = dtg.SelectedIndex;
                // The dialog receives this control and reports the chosen time through savetimer.
                // The new punch uses whatever savetimer holds once the dialog closes.
                FolderClockDataGrids.TimePickerManual timered = new FolderClockDataGrids.TimePickerManual(this);
                // ShowDialog blocks until the dialog closes. savetimer is read only after that.
                timered.ShowDialog();

                Class.PersonalTableNew newd = new Class.PersonalTableNew();
                // Only the time of day is used. The day comes from the selected row below.
                newd.TIMINGPRIVATE_EXIT1 = savetimer.TimeOfDay;
                // The new punch copies the selected row's person, day, codes and device id, so
                // Save treats it as the same kind of punch.
                newd.BILL_DATESET = st.BILL_DATESET;
                newd.PERSONALID = st.PERSONALID;
                newd.TIMINGPRIVATE_DESCRIPTION = st.TIMINGPRIVATE_DESCRIPTION;
                newd.TIMINGPUBLIC_DESCRIPTION = st.TIMINGPUBLIC_DESCRIPTION;
                newd.DEVICE_STUTUS = st.DEVICE_STUTUS;
                // The device id is copied as data only. btnSave_Click marks device rows by person
                // and day, not by LOAN_ID.
                newd.LOAN_ID = st.LOAN_ID;
                newd.DEVICESAVE_STUTUS = true;
                newd.PERSONAL_NPERSSONAL = st.PERSONAL_NPERSSONAL;
                newd.PERSONAL_NAME = st.PERSONAL_NAME;
                newd.PERSONAL_FAMILY = st.PERSONAL_FAMILY;
                // The shift fields are always copied from the Saturday fields, whatever the
                // weekday of the punch is.
                newd.SETSHIFT_IN1 = st.SETSHIFTPRIVATE_INSAT1;
                newd.SETSHIFT_IN2 = st.SETSHIFTPRIVATE_INSAT2;
                newd.SETSHIFT_OUT1 = st.SETSHIFTPRIVATE_OUTSAT1;
                newd.SETSHIFT_OUT2 = st.SETSHIFTPRIVATE_OUTSAT2;


                // The punch exists only in memory until Save turns it into a record. Reloading
                // discards it.
                Source.Add(newd);

                // In "All" mode this is Source itself, so the view below is the one loadpersons or
                // DayleFill set up. Clearing its descriptions is what keeps them from being added
                // twice.
                List<PersonalTableNew> list = Source;
                if (rdochosen.IsChecked == true)
                {
                    // In "Chosen day" mode a new filtered list is built, so the grid gets a new
                    // view each time. The new punch is in Source as well as in this list.
                    list = Source.Where(w => w.BILL_DATESET.Value.Date == DatePickerTransfer.SelectedDateTime.Value.Date).ToList();
                }
                // ItemsSource is cleared before the view is changed. The same list can return the
                // same default view, and its descriptions are cleared so grouping is not added
                // twice.
                dtg.ItemsSource = null;
                var personeclist = CollectionViewSource.GetDefaultView(list);
                personeclist.GroupDescriptions.Clear();
                personeclist.SortDescriptions.Clear();
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_NPERSSONAL"));
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_FAMILY"));
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                personeclist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                personeclist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                dtg.DataContext = personeclist;
                dtg.ItemsSource = list;
                // Refresh makes the grid re-read the view so the new row shows in its sorted and
                // grouped place.
                dtg.Items.Refresh();
                dtg.Focus();
                // SelectedIndex counts rows in view order, so the row after the old selection is
                // selected. The sorted view may place the new punch elsewhere.
                dtg.SelectedIndex = selectindex + 1;




            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When the selection is not a PersonalTableNew, st is null. Remove then finds
                // nothing and returns false, and the grid is rebound unchanged.
                Class.PersonalTableNew st = dtg.SelectedItem as Class.PersonalTableNew;
                int selectindex = dtg.SelectedIndex;

                // Removing a row only affects the in-memory list. The device row stays unsaved in
                // the database and comes back on the next load unless its day is saved.
                Source.Remove(st);
                List<PersonalTableNew> list = Source;
                if (rdochosen.IsChecked == true)
                {
                     list = Source.Where(w => w.BILL_DATESET.Value.Date == DatePickerTransfer.SelectedDateTime.Value.Date).ToList();
                }
                dtg.ItemsSource = null;
                // Same rebinding as the insert handler: the view's descriptions are cleared and
                // re-added, then the grid is refreshed.
                var personeclist = CollectionViewSource.GetDefaultView(list);
                personeclist.GroupDescriptions.Clear();
                personeclist.SortDescriptions.Clear();
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_NPERSSONAL"));
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_FAMILY"));
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                personeclist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                personeclist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                dtg.DataContext = personeclist;
                dtg.ItemsSource = list;
                dtg.Items.Refresh();
                dtg.Focus();
                // Moving the selection back one row means that deleting the first row gives -1,
                // which leaves no row selected.
                dtg.SelectedIndex = selectindex - 1;




            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtg_AutoGeneratedColumns(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Every time the picker closes with a date, the day is reloaded from the database, even if
        /// the date did not change. Rows inserted or deleted in the grid for that day are lost,
        /// because the reload rebuilds them from the database.
        /// </summary>
        private void DatePickerTransfer_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                // A full reload for the chosen date is needed because Source may be a list that
                // has been filtered down.
                if (DatePickerTransfer.SelectedDateTime != null)
                {
                    DayleFill();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }



        /// <summary>
        /// This only filters the punches already in memory and does not query the database.
        /// </summary>
        private void daysearch()
        {
            // Reads SelectedDateTime.Value without a null check. Its only caller,
            // rdochosen_Checked_2, sets the date first.
            try
            {


                // Only rows already in Source are filtered. If Source holds no rows for the date,
                // the grid shows nothing until the picker is used.
                List<PersonalTableNew> list = Source.Where(w => w.BILL_DATESET.Value.Date == DatePickerTransfer.SelectedDateTime.Value.Date).ToList();
                dtg.ItemsSource = null;
                // The filtered list is new on each call, but the descriptions are still cleared,
                // in the same way as the other refresh handlers.
                var personeclist = CollectionViewSource.GetDefaultView(list);
                personeclist.GroupDescriptions.Clear();
                personeclist.SortDescriptions.Clear();
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_NPERSSONAL"));
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_FAMILY"));
                personeclist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                personeclist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                personeclist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                dtg.DataContext = personeclist;
                dtg.ItemsSource = list;
                dtg.Items.Refresh();
                dtg.Focus();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebinds the grid to the whole of Source without reading the database. If DayleFill built
        /// Source last, "All" shows only that day's punches until the next full load.
        /// </summary>
        private void rdoall_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // flagload blocks the rebuild until the host has enabled loading. Before that,
                // checking "All" does not touch the grid.
                if (flagload)
                {
                    // The picker is disabled so the date filter cannot be changed while all days
                    // are shown.
                    DatePickerTransfer.IsEnabled = false;
                    dtg.ItemsSource = null;
                    // This is Source's default view, which a load has already grouped, so it is
                    // cleared before the descriptions are added again.
                    var personeclist = CollectionViewSource.GetDefaultView(Source);
                    personeclist.GroupDescriptions.Clear();
                    personeclist.SortDescriptions.Clear();
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_NPERSSONAL"));
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("PERSONAL_FAMILY"));
                    personeclist.GroupDescriptions.Add(new PropertyGroupDescription("BILL_DATESET", new DateTimeConverter()));
                    personeclist.SortDescriptions.Add(new SortDescription("BILL_DATESET", ListSortDirection.Descending));
                    personeclist.SortDescriptions.Add(new SortDescription("TIMINGPRIVATE_EXIT1", ListSortDirection.Ascending));
                    dtg.DataContext = personeclist;
                    dtg.ItemsSource = Source;
                    dtg.Items.Refresh();
                    dtg.Focus();

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Switches the grid to today's punches taken from Source in memory. Setting
        /// SelectedDateTime in code is expected not to close the picker, so DayleFill does not run
        /// here.
        /// </summary>
        private void rdochosen_Checked_2(object sender, RoutedEventArgs e)
        {
            try
            {
                // Choosing "Chosen day" always starts at the current date and enables the picker.
                DatePickerTransfer.SelectedDateTime = DateTime.Now;
                // The picker stays enabled until "All" is checked again. Closing it then triggers
                // DayleFill.
                DatePickerTransfer.IsEnabled = true;

                daysearch();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the unknown-employees window as a modal dialog, then does a full reload of all
        /// unsaved punches, whatever mode the radio buttons are in.
        /// </summary>
        private void btnUnkwonEmp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Clock.FolderClockDataGrids.WinUnkoenEmployee winu = new FolderClockDataGrids.WinUnkoenEmployee();
                // The window takes this control's font family and size.
                winu.FontFamily = this.FontFamily;
                winu.FontSize = this.FontSize;
                // ShowDialog blocks until the window closes, so the reload below sees any changes
                // made there.
                winu.ShowDialog();

                // The grid is reloaded after the unknown-employees window closes, because changes
                // made there can alter which punches match active staff.
                loadpersons();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnNegahban_Click(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




    }
}
