/*
 * Shows the clock device records that are not yet saved, for active personnel with a private legal
 * status whose LEGALSTATUSPRIVATE_Negahbani is set, lets the user insert and delete rows in a
 * grid, and saves them as PayRollInOutCycle rows with IN and OUT times. The constructor reads the
 * CyclicInOutDeviceSet setting into FlagcyclicCalc and fills the eligible person list Q2Full.
 * loadpersons then filters that list with the three text boxes, joins it with the unsaved device
 * records to build Source, and gives every row a "1" or "2" mark. SetOrder recomputes those marks
 * after hand edits, and btnSave_Click turns each 1 that is directly followed by a 2 into a cycle
 * row and flags the matching device records saved with a shared batch number. The grid, the row
 * colours, saving and printing all read Source, so the insert and delete handlers re-sort, re-mark
 * and rebind it after every change.
 */
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using System.Windows.Media;
using System.Windows.Threading;
using Clock.Class;
using DataBase;
using DataBase.Class;
using SharedDLL.GartevelMessageBox;

using SharedDLL.TranslateLanguage;
using System.IO;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for WinCycleShiftInOut.xaml
    /// </summary>
    public partial class WinCycleShiftInOut : Window
    {
        
      

        /// <summary>
        /// Persons whose device records are shown. It starts as every eligible person from the
        /// constructor, and loadpersons replaces it with the filtered subset, or with the same list
        /// object as Q2Full when all three filter boxes are empty. The gap-based marking in
        /// SetOrder visits only the persons in this list.
        /// </summary>
        List<PayRollPersonal> Q2 = new List<PayRollPersonal>();
        /// <summary>
        /// Unfiltered set of eligible persons, filled once in the constructor. loadpersons only
        /// filters it and never reloads it, so personnel changes in the database appear only in a
        /// newly opened window.
        /// </summary>
        List<PayRollPersonal> Q2Full = new List<PayRollPersonal>();
        /// <summary>
        /// Selects the pairing scheme used by loadpersons, SetOrder and btnSave_Click. True pairs
        /// records within each calendar day; false pairs them along a person's whole timeline, with
        /// a 23-hour break rule. It is read once, at construction.
        /// </summary>
        bool FlagcyclicCalc = false;

       
        public WinCycleShiftInOut()
        {
          
            
            InitializeComponent();
            // Runs after InitializeComponent because the controls must exist before their texts
            // can be converted.
            new csLanguageManage().ConvertLanguage(this, 2);
            

          
            // A short-lived context used only to read the setting and the eligible persons;
            // loadpersons and the other handlers open their own.
            using (Gartevel_dbGartevel7 dd=new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // FlagcyclicCalc stays false unless a non-recycled CyclicInOutDeviceSet row exists
                // and its flag is exactly true. A missing row and a null flag both keep the
                // gap-based scheme. The same query runs twice, once for the null check and once
                // for the value.
                if (dd.PayRollSettingSystems.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "CyclicInOutDeviceSet" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null))?.SETTINGSYSTEM_FLAG != null)
                    if (dd.PayRollSettingSystems.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "CyclicInOutDeviceSet" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null))?.SETTINGSYSTEM_FLAG == true)
                        FlagcyclicCalc = true;


                // Selects private legal-status rows with Negahbani set that are not recycled; a
                // null recycle flag counts as not recycled, the same as in the setting query
                // above.
                leagalpriv =
                    dd.PayRollLegalStatusPrivates.Where(
                        w => w.LEGALSTATUSPRIVATE_Negahbani == true && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).ToList();
                // Loaded into memory once, so the lookups inside the loop below do not query the
                // database. Only persons with PERSONAL_STATE false are used.
                var ActivPer = dd.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                // A person is added once for each matching legal-status row, so two such rows for
                // one person put that person into Q2 twice. A status row whose person is not in
                // ActivPer adds nothing.
                foreach (var item in leagalpriv)
                {
                    var op = ActivPer.Where(w=>w.PERSONALID == item.PERSONALID).FirstOrDefault();
                    if (op != null)
                    {
                        
                        Q2.Add(op);
                    }
                    
                }
                // AddRange gives Q2Full its own list of the same person objects, so when
                // loadpersons later replaces Q2, the full set is kept.
                Q2Full.AddRange(Q2);
            }

            // Must run after Q2Full is filled, because loadpersons filters that list to decide
            // whose device records appear.
            loadpersons();
        }

        private PayRollPersonal op=new PayRollPersonal() ;
       
        /// <summary>
        /// Rows bound to dtg, one per unsaved device record of a listed person. Because a plain
        /// List raises no change notifications, the grid shows changes only after ItemsSource is
        /// reassigned or Items.Refresh is called.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();


       public bool flagload = false;
        double minrmov = 0;

        /// <summary>
        /// Non-recycled cyclic shift settings whose entry date falls inside the date span of the
        /// unsaved device records. loadpersons refreshes it only when such records exist; otherwise
        /// the earlier contents remain.
        /// </summary>
        List<PayRollSetShiftCyclic> ShiftCycle=new List<PayRollSetShiftCyclic>();

        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// A single context menu reused for every right-click. Its items are cleared and rebuilt on
        /// each click, so the Click handlers do not pile up.
        /// </summary>
        ContextMenu m = new ContextMenu();
        /// <summary>
        /// Public. M_item_Insert_Click reads it right after the modal time dialog closes; this
        /// window is passed to that dialog. Whatever value the field holds at that moment becomes
        /// the new row's time, including a value left over from an earlier insert.
        /// </summary>
        public DateTime savetimer;




        /// <summary>
        /// Rebuilds Source from the database in four steps: filter the eligible persons with the
        /// three text boxes, join them with every device record not yet saved, mark each record "1"
        /// or "2", then sort and rebind the grid. It runs from the constructor, on every text
        /// change in a filter box, and after saving. Rows saved by btnSave_Click drop out because
        /// their device records are no longer unsaved. If an exception occurs, it goes to
        /// ClassExceptions and the grid stays bound to the previous list.
        /// </summary>
        private void loadpersons()
        {
            try
            {

                Source = new List<PersonalTableNew>();

                // Each filter box adds a string predicate only when it has text. The placeholders
                // @0, @1 and @2 bind by position to the three texts passed to the Where call
                // below.
                string A = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string C = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                // Joins the personnel-number and family clauses; it is present only when both
                // clauses exist.
                string B = A == string.Empty || C == string.Empty ? "" : " && ";
                string D = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                // Joins the name clause to what comes before it; it is present only when the name
                // clause and at least one earlier clause exist. With only family and name filled,
                // A and B are empty and EX is " && ", giving "PERSONAL_FAMILY.Contains(@1) &&
                // PERSONAL_NAME.Contains(@2)". With personnel number and name filled, the result
                // is "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                string EX = A + B + C == string.Empty || D == string.Empty ? "" : " && " ;
                string AllWhere = A + B + C + EX + D;
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (AllWhere != "")
                    {
                        // Filters the in-memory Q2Full, not the database, so Contains is an
                        // ordinal, case-sensitive substring match.
                        Q2 = Q2Full.AsQueryable().Where(AllWhere, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                    }
                    else
                    {
                        // With no filter text, Q2 becomes the very same list object as Q2Full, not
                        // a copy.
                        Q2 = Q2Full;
                    }


                    // Loads only records whose DEVICE_ISSAVE is exactly false; saved records and
                    // records with a null flag are left out.
                    var dQ1 = db.PayRollDeviceEOCs.Where(w => w.DEVICE_ISSAVE == false).ToList();

                    // Min and Max throw on an empty list, hence this guard. Both also read
                    // DEVICE_DATETIME.Value for every record.
                    if (dQ1.Any())
                    {
                        //اصلاح تاریخ برای محاسبات با رنج کامل روزهای کاری که باز و ثبت نشده
                        DateTime mindate = dQ1.Min(p => p.DEVICE_DATETIME.Value);
                        DateTime maxdate = dQ1.Max(p => p.DEVICE_DATETIME.Value);
                        // Compares dates only, so a shift that starts at any time on the first or
                        // last day of the span is included.
                        ShiftCycle = db.PayRollSetShiftCyclics.Where(w =>
                            (w.RECYCLED == false || w.RECYCLED == null) &&
                            w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= mindate.Date &&
                            w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= maxdate.Date).ToList();

                    }


                    //این مرج است
                    var lst3 = dQ1.Join(Q2, one => one.DEVICE_PersonalId, two => two.PERSONALID, (one, two) => new
                    { one.DEVICE_DATETIME, one.DEVICE_CARDID, one.DEVICE_stutus, one.DEVICE_Time, one.DEVICE_TYPEREC1, one.DEVICE_TYPEREC2, one.DEVICE_ID, two.PERSONALID, two.PERSONAL_NAME, two.PERSONAL_NPERSSONAL, two.PERSONAL_FAMILY });


                    // lst3 is an inner join, so device records whose DEVICE_PersonalId is not in
                    // the filtered Q2 are dropped; this is how the filter boxes narrow the grid. i
                    // numbers the rows in join order and is stored in Tools_BackUp_PerDay.
                    int i = 1;
                    // Each row's time is the record's date plus the hours and minutes of
                    // DEVICE_Time, with seconds dropped: a record on day D at 08:15:42 becomes D
                    // 08:15. TIMINGPRIVATE_DESCRIPTION carries DEVICE_TYPEREC1, the code that
                    // saving compares with 00, 04, 80 and 84. TIMINGPUBLIC_DESCRIPTION starts as
                    // DEVICE_TYPEREC2 and is overwritten below with the 1 or 2 mark, which saving
                    // turns into IN and OUT. LOAN_ID carries DEVICE_ID so that saving and deleting
                    // can find the device record again.
                    foreach (var one in lst3)
                    {
                        { Source.Add(new PersonalTableNew() { PERSONALID = one.PERSONALID, InCycle_DATETIME = new DateTime(one.DEVICE_DATETIME.Value.Date.Year, one.DEVICE_DATETIME.Value.Date.Month, one.DEVICE_DATETIME.Value.Date.Day, one.DEVICE_Time.Value.Hours, one.DEVICE_Time.Value.Minutes, 0), TIMINGPRIVATE_DESCRIPTION = one.DEVICE_TYPEREC1, TIMINGPUBLIC_DESCRIPTION = one.DEVICE_TYPEREC2, DEVICE_STUTUS = one.DEVICE_stutus, TIMINGPRIVATE_EXIT1 = one.DEVICE_Time, LOAN_ID = Convert.ToInt32(one.DEVICE_ID), DEVICESAVE_STUTUS = true, PERSONAL_NPERSSONAL = one.PERSONAL_NPERSSONAL, PERSONAL_NAME = one.PERSONAL_NAME, PERSONAL_FAMILY = one.PERSONAL_FAMILY,Tools_BackUp_PerDay = i, });
                            i += 1;
                        }
                    }


                    // Sorting by person and then by time makes each person's records contiguous
                    // and chronological. Both the marking below and the non-cyclic save rely on
                    // this order.
                    Source =
               Source.OrderBy(p => p.PERSONALID).ThenBy(p => p.InCycle_DATETIME).ToList();



                    for (int i1 = 0; i1 < Q2.Count(); i1++)
                    {

                        // dPerson holds the same row objects as Source, so marks set through it
                        // change the rows in Source and in the grid.
                        var dPerson = Source.Where(w => w.PERSONALID == Q2[i1].PERSONALID).OrderBy(p => p.InCycle_DATETIME.Value).ToList();
                        //داده های حاضره در دستگاه را باز میکنیم تا مشخص کنیم بصورت رفت و یا برگشت هستند مشخص شود
                        var HDaylyCyclic_DATETIME = Source.Where(w => w.PERSONALID == Q2[i1].PERSONALID).GroupBy(p => p.InCycle_DATETIME.Value.Date).ToList();



                        // Gap-based scheme: marks alternate 1, 2, 1, 2 along the person's whole
                        // timeline, but a record more than 23 hours after the previous one
                        // restarts at 1. For example, 08:00 gives 1, 17:00 (9 h later) gives 2,
                        // 08:00 the next day (15 h later) gives 1, and 17:30 gives 2. A lone 08:00
                        // followed by 09:00 the next day (25 h later) gives 1 and then 1 again.
                        if (!FlagcyclicCalc)
                        {
                            var rlag = false;
                            for (int u = 0; u < dPerson.Count; u++)
                            {
                                if (u == 0)
                                {
                                    dPerson[u].TIMINGPUBLIC_DESCRIPTION =
                                        "1";
                                    rlag = true;

                                }
                                else
                                {
                                    // The gap is measured from the previous record, not from the
                                    // last "1". A gap of exactly 23 hours still continues the
                                    // alternation.
                                    TimeSpan A1 = dPerson[u].InCycle_DATETIME.Value - dPerson[u - 1].InCycle_DATETIME.Value;
                                    Double Cal = A1.TotalHours;
                                    if (Cal > 23)
                                    {
                                        dPerson[u].TIMINGPUBLIC_DESCRIPTION =
                                            "1";
                                        rlag = true;

                                    }
                                    else
                                    {
                                        if (rlag == false)
                                        {
                                            dPerson[u].TIMINGPUBLIC_DESCRIPTION =
                                                "1";
                                            rlag = true;
                                        }
                                        else
                                        {
                                            dPerson[u].TIMINGPUBLIC_DESCRIPTION =
                                                "2";
                                            rlag = false;
                                        }

                                    }


                                }

                            }
                        }
                        else
                        {

                            // Per-day scheme: each calendar day restarts at 1 and alternates. A
                            // day with records at 08:00, 12:00, 13:00 and 17:00 gets 1, 2, 1, 2. A
                            // day with three records ends on an unpaired 1. A record after
                            // midnight starts the next day with 1.
                            foreach (var vkPersoncyclic in HDaylyCyclic_DATETIME)
                            {

                                var dPersoncyclic = vkPersoncyclic.OrderBy(p => p.InCycle_DATETIME.Value).ToList();
                                var rlag = false;
                                for (int u = 0; u < dPersoncyclic.Count; u++)
                                {
                                    if (u == 0)
                                    {
                                        dPersoncyclic[u].TIMINGPUBLIC_DESCRIPTION =
                                            "1";
                                        rlag = true;

                                    }
                                    else
                                    {
                                        if (rlag == false)
                                        {
                                            dPersoncyclic[u].TIMINGPUBLIC_DESCRIPTION =
                                                "1";
                                            rlag = true;
                                        }
                                        else
                                        {
                                            dPersoncyclic[u].TIMINGPUBLIC_DESCRIPTION =
                                                "2";
                                            rlag = false;
                                        }



                                    }

                                }

                            }
                        }

                    }


                    Source = Source.OrderBy(p => p.PERSONALID).ThenBy(p => p.InCycle_DATETIME).ToList();


                    // The grid gets the newly built list, then an explicit refresh, because a
                    // plain List raises no change notifications.
                    dtg.ItemsSource = Source;

                    dtg.Items.Refresh();

                }
            }
            catch (Exception ex)
            {
               // Exceptions are passed to ClassExceptions instead of propagating, so a failed load
               // neither closes the window nor interrupts the handler that called it.
               ClassExceptions.exeption(ex, "");



            }

        }
        /// <summary>
        /// Builds and attaches the context menu only while a row is selected. Once attached, it
        /// stays on the grid for later right-clicks.
        /// </summary>
        private void dtg_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {


            try
            {
                if (dtg.SelectedIndex != -1)
                {
                    m.Items.Clear();
                    MenuItem L_item_Delete = new MenuItem();
                    L_item_Delete.Header = Lang.ChangLanguage("Fixed.RemoveRow", "حذف ردیف");
                    L_item_Delete.Click += M_item_delete_Click;
                    m.Items.Add(L_item_Delete);

                    MenuItem L_item_Insert = new MenuItem();
                    L_item_Insert.Header = Lang.ChangLanguage("Fixed.AddRow", "اضافه کردن ردیف");
                    L_item_Insert.Click += M_item_Insert_Click;
                    m.Items.Add(L_item_Insert);

                    dtg.ContextMenu = m;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        /// <summary>
        /// Turns the marked rows in Source into PayRollInOutCycle rows and flags the device records
        /// they came from as saved, stamping all of them with one batch number, then reloads so
        /// those records disappear from the grid. A pair needs a "1" directly followed by a "2",
        /// both with code 00, 04, 80 or 84. Unpaired records stay unsaved unless the alone check
        /// box handles them. Only Source as currently filtered is saved.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // When checked, single unpaired records can also be saved as half-open rows;
                    // the two schemes handle this differently below.
                    bool AloneChk = chkAlonDate.IsChecked == true;
                    int Lastid = 0;

                    // Lastid is the batch number written into DEVICE_SaveIdLast for every record
                    // saved in this click. An empty table gives 0. If the first row has a null
                    // DEVICE_ISSAVE, the result is 1. Otherwise it is the highest stored
                    // DEVICE_SaveIdLast plus one, or 2 when none is stored. For example, a highest
                    // stored value of 7 makes this batch 8.
                    var daecprec = db.PayRollDeviceEOCs.FirstOrDefault();
                    if (daecprec != null)
                    {
                        if (daecprec.DEVICE_ISSAVE.HasValue)
                        {
                            Lastid = db.PayRollDeviceEOCs.Where(w => w.DEVICE_SaveIdLast != null).FirstOrDefault() == null ? 1 : db.PayRollDeviceEOCs.Max(p => p.DEVICE_SaveIdLast).Value;
                        }
                        Lastid++;
                    }

                    if (FlagcyclicCalc)
                    {
                        // Groups by person and then by calendar day, matching the per-day marks
                        // from loadpersons and SetOrder, and handles each day independently.
                        List<IGrouping<int, PersonalTableNew>> hh = Source.GroupBy(p=>p.PERSONALID).ToList();
                        foreach (IGrouping<int, PersonalTableNew> vk in hh)
                        {
                            var HDaylyCyclic_DATETIME = vk.GroupBy(p=>p.InCycle_DATETIME.Value.Date).Select(p=>p.OrderBy(o=>o.InCycle_DATETIME.Value)).ToList();
                            foreach (var HDaylyset in HDaylyCyclic_DATETIME)
                            {

                               
                                
                                // Without the check box, only days with an even number of records
                                // are processed. A day with an odd count is skipped entirely; all
                                // of its records stay unsaved and appear again after the reload.
                                if (AloneChk == false)
                                {
                                    #region chkbox == falsevonly save XXX00,XXX04,XXX80,XXX84 exit
                                    if ((Convert.ToInt32(HDaylyset.Count())) % 2 == 0)
                                    #region داده های دستگاه اگر تعدادش زوج باشد
                                    {
                                        for (int i3 = 0; i3 < HDaylyset.Count(); i3++)
                                        {

                                            // A pair starts at a "1" with an accepted code and
                                            // needs the very next record of the same day to be a
                                            // "2" with an accepted code. Otherwise the "1" stays
                                            // unsaved and the scan moves on to the next record.
                                            if ((HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "00" ||
                                                 HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "04" ||
                                                 HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "80" ||
                                                 HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "84") &&
                                                HDaylyset.ToList()[i3].TIMINGPUBLIC_DESCRIPTION == "1")
                                            {
                                                if (i3 < HDaylyset.Count() - 1)
                                                {
                                                    if ((HDaylyset.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "00" ||
                                                         HDaylyset.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "04" ||
                                                         HDaylyset.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "80" ||
                                                         HDaylyset.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "84") &&
                                                        HDaylyset.ToList()[i3 + 1].TIMINGPUBLIC_DESCRIPTION == "2")
                                                    {
                                                        // DATESET holds the moment of saving and USID holds
                                                        // ClassDataBaseGartevel7.USID as text; the same two
                                                        // fields are set on every cycle row this handler
                                                        // inserts.
                                                        PayRollInOutCycle PayRollInOutCyclenew = new PayRollInOutCycle();
                                                        PayRollInOutCyclenew.PERSONALID = HDaylyset.ToList()[i3].PERSONALID;
                                                        PayRollInOutCyclenew.INOUTCTCLE_IN = HDaylyset.ToList()[i3].InCycle_DATETIME;
                                                        PayRollInOutCyclenew.INOUTCTCLE_OUT = HDaylyset.ToList()[i3 + 1].InCycle_DATETIME;
                                                        PayRollInOutCyclenew.DATESET = System.DateTime.Now;
                                                        PayRollInOutCyclenew.USID = ClassDataBaseGartevel7.USID.ToString();
                                                        db.PayRollInOutCycles.InsertOnSubmit(PayRollInOutCyclenew);

                                                        // The device records are found again through the
                                                        // DEVICE_ID stored in LOAN_ID. A row added by hand
                                                        // has LOAN_ID 0, so its cycle row is still inserted,
                                                        // but no device record is flagged for it unless one
                                                        // has id 0.
                                                        PayRollDeviceEOC DEVECEEOC = db.PayRollDeviceEOCs.Where(w => w.DEVICE_ID == HDaylyset.ToList()[i3].LOAN_ID).FirstOrDefault();
                                                        PayRollDeviceEOC DEVECEEOC1 = db.PayRollDeviceEOCs.Where(w => w.DEVICE_ID == HDaylyset.ToList()[i3 + 1].LOAN_ID).FirstOrDefault();
                                                        if (DEVECEEOC != null)
                                                        {
                                                            DEVECEEOC.DEVICE_ISSAVE = true;
                                                            DEVECEEOC.DEVICE_SaveIdLast = Lastid;
                                                        }

                                                        if (DEVECEEOC1 != null)
                                                        {
                                                            DEVECEEOC1.DEVICE_ISSAVE = true;
                                                            DEVECEEOC1.DEVICE_SaveIdLast = Lastid;
                                                        }

                                                        // Together with the loop's own increment, this skips
                                                        // the exit record that was just paired.
                                                        i3++;
                                                    }

                                                }
                                            }

                                        }
                                    }
                                    #endregion
                                    #endregion

                                }
                                else
                                {

                                    #region chkbox == true when count one save XXX00,XXX04,XXX80,XXX84 set + exit as specific datetime DATSet(System.DateTime.Now) & session id (ClassDataBaseGartevel7.USID.ToString()); exit          
                                    // With the check box, days holding exactly one record are
                                    // processed in addition to days with an even count; days with
                                    // three, five or more records are still skipped.
                                    if (Convert.ToInt32(HDaylyset.Count()) %2 == 0 || Convert.ToInt32(HDaylyset.Count()) == 1)
                                        #region داده های دستگاه اگر تعدادش زوج باشد
                                    {
                                        for (int i3 = 0; i3 < HDaylyset.Count(); i3++)
                                        {
                                            if ((HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "00" ||
                                                 HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "04" ||
                                                 HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "80" ||
                                                 HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "84") &&
                                                HDaylyset.ToList()[i3].TIMINGPUBLIC_DESCRIPTION == "1")
                                            {
                                                // A lone record of a day always carries mark 1. It
                                                // is saved only when its code is 04, 84 or 00; code
                                                // 80 is not accepted for a lone record.
                                                if (HDaylyset.Count() == 1)
                                                {
                                                    if (HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "04" || HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "84" || HDaylyset.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "00")
                                                    {
                                                        // Looks for any cycle row of this person whose IN
                                                        // falls on the same day. The query reads the
                                                        // database, so it sees rows stored before this
                                                        // click, not rows inserted earlier in this click
                                                        // that are still pending.
                                                        PayRollInOutCycle PayRollInOutCycleold =
                                                            db.PayRollInOutCycles.Where(
                                                                w =>
                                                                    w.PERSONALID == HDaylyset.ToList()[i3].PERSONALID &&
                                                                    w.INOUTCTCLE_IN.Value.Date == HDaylyset.ToList()[i3].InCycle_DATETIME.Value.Date)
                                                                .FirstOrDefault();
                                                        PayRollInOutCycle PayRollInOutCyclenew = new PayRollInOutCycle();
                                                        PayRollInOutCyclenew.PERSONALID = HDaylyset.ToList()[i3].PERSONALID;
                                                        // With no such row, the record becomes a new row
                                                        // with IN set and OUT empty. With an existing row, a
                                                        // separate new row is inserted with IN empty and
                                                        // this time as OUT; the existing row itself is not
                                                        // changed.
                                                        PayRollInOutCyclenew.INOUTCTCLE_IN = PayRollInOutCycleold != null ? null : HDaylyset.ToList()[i3].InCycle_DATETIME;
                                                        PayRollInOutCyclenew.INOUTCTCLE_OUT = PayRollInOutCycleold == null ? null : HDaylyset.ToList()[i3].InCycle_DATETIME;
                                                        PayRollInOutCyclenew.DATESET = System.DateTime.Now;
                                                        PayRollInOutCyclenew.USID = ClassDataBaseGartevel7.USID.ToString();
                                                        db.PayRollInOutCycles.InsertOnSubmit(PayRollInOutCyclenew);

                                                        // Exactly one of DEVECEEOC and DEVECEEOC1 is looked
                                                        // up, and both point at the same device record, so
                                                        // the lone record is flagged saved in either case.
                                                        PayRollDeviceEOC DEVECEEOC =
                                                            PayRollInOutCycleold == null
                                                                ? db.PayRollDeviceEOCs.Where(
                                                                    w => w.DEVICE_ID == HDaylyset.ToList()[i3].LOAN_ID)
                                                                    .FirstOrDefault()
                                                                : null;
                                                        PayRollDeviceEOC DEVECEEOC1 =
                                                            PayRollInOutCycleold != null
                                                                ? db.PayRollDeviceEOCs.Where(
                                                                    w => w.DEVICE_ID == HDaylyset.ToList()[i3].LOAN_ID)
                                                                    .FirstOrDefault()
                                                                : null;
                                                        if (DEVECEEOC != null)
                                                        {
                                                            DEVECEEOC.DEVICE_ISSAVE = true;
                                                            DEVECEEOC.DEVICE_SaveIdLast = Lastid;
                                                        }

                                                        if (DEVECEEOC1 != null)
                                                        {
                                                            DEVECEEOC1.DEVICE_ISSAVE = true;
                                                            DEVECEEOC1.DEVICE_SaveIdLast = Lastid;
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    // Days with two or more records are paired exactly
                                                    // as in the unchecked branch.
                                                    if (i3 < HDaylyset.Count() - 1)
                                                    {
                                                        if ((HDaylyset.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION ==
                                                             "00" ||
                                                             HDaylyset.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "04" ||
                                                             HDaylyset.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION ==
                                                             "80" ||
                                                             HDaylyset.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "84") &&
                                                            HDaylyset.ToList()[i3 + 1].TIMINGPUBLIC_DESCRIPTION == "2")
                                                        {
                                                            PayRollInOutCycle PayRollInOutCyclenew =
                                                                new PayRollInOutCycle();
                                                            PayRollInOutCyclenew.PERSONALID =
                                                                HDaylyset.ToList()[i3].PERSONALID;
                                                            PayRollInOutCyclenew.INOUTCTCLE_IN =
                                                                HDaylyset.ToList()[i3].InCycle_DATETIME;
                                                            PayRollInOutCyclenew.INOUTCTCLE_OUT =
                                                                HDaylyset.ToList()[i3 + 1].InCycle_DATETIME;
                                                            PayRollInOutCyclenew.DATESET = System.DateTime.Now;
                                                            PayRollInOutCyclenew.USID = ClassDataBaseGartevel7.USID.ToString();
                                                            db.PayRollInOutCycles.InsertOnSubmit(PayRollInOutCyclenew);

                                                            PayRollDeviceEOC DEVECEEOC =
                                                                db.PayRollDeviceEOCs.Where(
                                                                    w => w.DEVICE_ID == HDaylyset.ToList()[i3].LOAN_ID)
                                                                    .FirstOrDefault();
                                                            PayRollDeviceEOC DEVECEEOC1 =
                                                                db.PayRollDeviceEOCs.Where(
                                                                    w =>
                                                                        w.DEVICE_ID ==
                                                                        HDaylyset.ToList()[i3 + 1].LOAN_ID)
                                                                    .FirstOrDefault();
                                                            if (DEVECEEOC != null)
                                                            {
                                                                DEVECEEOC.DEVICE_ISSAVE = true;
                                                                DEVECEEOC.DEVICE_SaveIdLast = Lastid;
                                                            }

                                                            if (DEVECEEOC1 != null)
                                                            {
                                                                DEVECEEOC1.DEVICE_ISSAVE = true;
                                                                DEVECEEOC1.DEVICE_SaveIdLast = Lastid;
                                                            }

                                                            i3++;
                                                        }
                                                    }
                                                   

                                                }
                                            }


                                        }
                                    }

                                    #endregion

                                    #endregion
                                }
                            }


                        }
                    }
                    else
                    {

                        // The gap-based scheme scans all of Source in person-then-time order.
                        // Because persons are not grouped here, the PERSONALID check below keeps
                        // one person's "1" from pairing with the next person's "2".
                        for (int i3 = 0; i3 < Source.Count; i3++)
                        {
                            if ((Source.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "00" ||
                                 Source.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "04" ||
                                 Source.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "80" ||
                                 Source.ToList()[i3].TIMINGPRIVATE_DESCRIPTION == "84") &&
                                Source.ToList()[i3].TIMINGPUBLIC_DESCRIPTION == "1")
                            {
                                // Guards the look-ahead, so a "1" in the last row of Source stays
                                // unpaired.
                                if (i3 + 1 < Source.Count)
                                {
                                    if ((Source.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "00" ||
                                         Source.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "04" ||
                                         Source.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "80" ||
                                         Source.ToList()[i3 + 1].TIMINGPRIVATE_DESCRIPTION == "84") &&
                                        Source.ToList()[i3 + 1].TIMINGPUBLIC_DESCRIPTION == "2" &&
                                        Source.ToList()[i3].PERSONALID == Source.ToList()[i3 + 1].PERSONALID)
                                    {
                                        PayRollInOutCycle PayRollInOutCyclenew = new PayRollInOutCycle();
                                        PayRollInOutCyclenew.PERSONALID = Source.ToList()[i3].PERSONALID;
                                        PayRollInOutCyclenew.INOUTCTCLE_IN = Source.ToList()[i3].InCycle_DATETIME;
                                        PayRollInOutCyclenew.INOUTCTCLE_OUT = Source.ToList()[i3 + 1].InCycle_DATETIME;
                                        PayRollInOutCyclenew.DATESET = System.DateTime.Now;
                                        PayRollInOutCyclenew.USID = ClassDataBaseGartevel7.USID.ToString();
                                        db.PayRollInOutCycles.InsertOnSubmit(PayRollInOutCyclenew);

                                        PayRollDeviceEOC DEVECEEOC =
                                            db.PayRollDeviceEOCs.Where(w => w.DEVICE_ID == Source.ToList()[i3].LOAN_ID)
                                                .FirstOrDefault();
                                        PayRollDeviceEOC DEVECEEOC1 =
                                            db.PayRollDeviceEOCs.Where(
                                                w => w.DEVICE_ID == Source.ToList()[i3 + 1].LOAN_ID)
                                                .FirstOrDefault();
                                        if (DEVECEEOC != null)
                                        {
                                            DEVECEEOC.DEVICE_ISSAVE = true;
                                            DEVECEEOC.DEVICE_SaveIdLast = Lastid;
                                        }

                                        if (DEVECEEOC1 != null)
                                        {
                                            DEVECEEOC1.DEVICE_ISSAVE = true;
                                            DEVECEEOC1.DEVICE_SaveIdLast = Lastid;
                                        }

                                        i3++;
                                    }
                                }
                                
                            }

                        }
                        // Commits the pairs now. The reload then leaves in Source only the records
                        // still unsaved, each with a freshly computed mark, so the check-box pass
                        // below sees only those leftovers.
                        db.SubmitChanges();
                        loadpersons();
                        if (AloneChk)
                        {
                            #region Chkbox True

                            // Each leftover record either closes an open row of its person or
                            // starts a new open row.
                            for (int i3 = 0; i3 < Source.Count; i3++)
                            {
                                {
                                    // Submitting before each query makes rows inserted in the
                                    // previous iteration visible, since the query reads the
                                    // database.
                                    db.SubmitChanges();
                                    // An open row has IN set and OUT empty. The match is not
                                    // limited to one day, so a leftover can close an open row from
                                    // any earlier date. First takes whichever matching row the
                                    // database returns first.
                                    var dQuWr = db.PayRollInOutCycles.Where(p => p.PERSONALID == Source[i3].PERSONALID && p.INOUTCTCLE_OUT == null && p.INOUTCTCLE_IN != null);   

                                    if (dQuWr.Any())
                                    {
                                        
                                            var PayRollInOutCyclenew = dQuWr.First();
                                            PayRollInOutCyclenew.INOUTCTCLE_OUT = Source[i3].InCycle_DATETIME;
                                           

                                            PayRollDeviceEOC DEVEF =
                                                db.PayRollDeviceEOCs.Where(
                                                    w => w.DEVICE_ID == Source[i3].LOAN_ID)
                                                    .FirstOrDefault();
                                            if (DEVEF != null)
                                            {
                                                DEVEF.DEVICE_ISSAVE = true;
                                                DEVEF.DEVICE_SaveIdLast = Lastid;
                                            }

                                        
                                    }
                                    else
                                    {

                                        // With no open row, this record becomes the IN of a new
                                        // open row, which a later leftover of the same person can
                                        // close.
                                        PayRollInOutCycle PayRollInOutCyclenew = new PayRollInOutCycle();
                                        PayRollInOutCyclenew.PERSONALID = Source[i3].PERSONALID;
                                        PayRollInOutCyclenew.INOUTCTCLE_IN = Source[i3].InCycle_DATETIME;
                                        PayRollInOutCyclenew.DATESET = System.DateTime.Now;
                                        PayRollInOutCyclenew.USID = ClassDataBaseGartevel7.USID.ToString();
                                        db.PayRollInOutCycles.InsertOnSubmit(PayRollInOutCyclenew);

                                        PayRollDeviceEOC DEVECEEOC =
                                            db.PayRollDeviceEOCs.Where(w => w.DEVICE_ID == Source[i3].LOAN_ID)
                                                .FirstOrDefault();
                                        if (DEVECEEOC != null  )
                                        {
                                            DEVECEEOC.DEVICE_ISSAVE = true;
                                            DEVECEEOC.DEVICE_SaveIdLast = Lastid;
                                        }



                                        i3++;
                                    }

                                }

                            }
                            #endregion
                        }

                    }
                    // Final commit for the cyclic branch's inserts and flags. Anything already
                    // committed by an earlier SubmitChanges in this handler stays stored if a
                    // later step throws.
                    db.SubmitChanges();


                    // The success message appears even when no record qualified and nothing was
                    // written.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);



                    // Reloading drops the records just flagged, because loadpersons reads only
                    // unsaved ones.
                    loadpersons();
                }
            }
            catch (Exception ex)
            {
                // Errors in saving are shown directly with the exception text instead of going to
                // ClassExceptions.
                MessageBox.Show(ex.Message, "خطا در هنگام ذخیره");
            }

        }


        private void DatePickerTransfer_DropDownClosed(object sender, RoutedEventArgs e)
        {

        }

        private void rdoall_Checked_1(object sender, RoutedEventArgs e)
        {


        }

        private void rdochosen_Checked_2(object sender, RoutedEventArgs e)
        {

        }



        /// <summary>
        /// Colours each row by how many records its person has on that day in Source: 1 gives light
        /// pink, odd counts from 3 to 11 give light yellow, and anything else (even counts, or odd
        /// counts of 13 or more) gives white. White is set explicitly because the grid can reuse
        /// row containers, and a reused row would otherwise keep its old colour.
        /// </summary>
        private void dtg_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                var count = Source.Where(
                            w =>
                                w.InCycle_DATETIME.Value.Date ==
                                (e.Row.Item as PersonalTableNew).InCycle_DATETIME.Value.Date &&
                                w.PERSONALID == (e.Row.Item as PersonalTableNew).PERSONALID).Count();
                if (count == 1)
                {
                    e.Row.Background = new SolidColorBrush(Colors.LightPink);
                }
                else
                {
                    if(count==3 || count==5 || count==7 || count==9 || count==11)
                    {
                        e.Row.Background = new SolidColorBrush(Colors.LightYellow);
                    }
                    else
                    {
                        e.Row.Background = new SolidColorBrush(Colors.White);
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtg_AutoGeneratedColumns(object sender, EventArgs e)
        {

        }

        private void SaveInDb()
        {
            try
            {


            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Adds a hand-entered record for the selected row's person, at the time left in savetimer,
        /// then re-marks and rebinds the grid through SetOrder. The new row copies the selected
        /// row's code, status and names. Its LOAN_ID of 0 links it to no device record, so it
        /// exists only in Source, and any reload, including one triggered by a filter box, discards
        /// it if it has not been saved.
        /// </summary>
        private void M_item_Insert_Click(object sender, RoutedEventArgs e)
        {


            try
            {
                PersonalTableNew ssp = dtg.SelectedItem as PersonalTableNew;
                int selectR = dtg.SelectedIndex;

                // ShowDialog blocks until the dialog closes; the dialog receives the selected
                // row's date.
                winTimeSpanDate wind = new winTimeSpanDate(this, ssp.InCycle_DATETIME.Value.Date);
                wind.FontFamily = FontFamily;
                wind.FontSize = FontSize;
                wind.ShowDialog();

                PersonalTableNew newp = new PersonalTableNew();
                newp.TIMINGPRIVATE_EXIT1 = savetimer.TimeOfDay;
                newp.InCycle_DATETIME = savetimer;
                newp.PERSONALID = ssp.PERSONALID;
                newp.TIMINGPRIVATE_DESCRIPTION = ssp.TIMINGPRIVATE_DESCRIPTION;

                // Provisional marks: the earlier of the two rows gets 1 and the later gets 2.
                // SetOrder below then recomputes the marks for the whole list.
                if (ssp.InCycle_DATETIME > newp.InCycle_DATETIME)
                {
                    newp.TIMINGPUBLIC_DESCRIPTION = "1";
                    ssp.TIMINGPUBLIC_DESCRIPTION = "2";
                    // Because the grid is bound to Source, ssp is normally this same element; the
                    // lookup by time and person writes the mark either way.
                    Source.Where(w => w.InCycle_DATETIME == ssp.InCycle_DATETIME && w.PERSONALID == ssp.PERSONALID).FirstOrDefault().TIMINGPUBLIC_DESCRIPTION = ssp.TIMINGPUBLIC_DESCRIPTION;
                }
                else
                {
                    newp.TIMINGPUBLIC_DESCRIPTION = "2";
                    ssp.TIMINGPUBLIC_DESCRIPTION = "1";
                    Source.Where(w => w.InCycle_DATETIME == ssp.InCycle_DATETIME && w.PERSONALID == ssp.PERSONALID).FirstOrDefault().TIMINGPUBLIC_DESCRIPTION = ssp.TIMINGPUBLIC_DESCRIPTION;
                }
                newp.DEVICE_STUTUS = ssp.DEVICE_STUTUS;
                newp.LOAN_ID = 0;
                newp.DEVICESAVE_STUTUS = true;
                newp.PERSONAL_NPERSSONAL = ssp.PERSONAL_NPERSSONAL;
                newp.PERSONAL_NAME = ssp.PERSONAL_NAME;
                newp.PERSONAL_FAMILY = ssp.PERSONAL_FAMILY;
                newp.DBId = 10;
                Source.Add(newp);

                // Sorting places the new row among its person's records by time; SetOrder then
                // rebinds the grid to the sorted list.
                Source = Source.OrderBy(p => p.PERSONALID).ThenBy(p => p.InCycle_DATETIME).ToList();
                SetOrder();
                dtg.Focus();
                // Selection moves to the index after the previously selected row. After
                // re-sorting, that is the new row only when it sorts directly after the selected
                // one.
                dtg.SelectedIndex = selectR + 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }
        /// <summary>
        /// حذف و اصلاح واژگونی بعد ازان
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {


            try
            {
                MessageBoxResult resDelete = csGartevelMessageBox.Show("آیا از حذف ردیفها اطمینان کامل دارید  \n  ", "توجه",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

                if (resDelete == MessageBoxResult.Yes)
                {
                    // Removes the selected rows from Source after confirmation. Their device
                    // records are flagged saved rather than deleted, and get no DEVICE_SaveIdLast,
                    // so they no longer load but never produce cycle rows.
                    List<PersonalTableNew> xdList = new List<PersonalTableNew>();
                    // The selected items are copied into a separate list first, because the loop
                    // below removes them from Source.
                    foreach (var rt10 in dtg.SelectedItems)
                    {
                        xdList.Add(rt10 as PersonalTableNew);
                    }
                    int selectR = dtg.SelectedIndex;
                    if (xdList.Any())
                    {
                        using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                        {

                            foreach (var xd in xdList)
                            {
                                // A hand-added row with LOAN_ID 0 normally finds no device record,
                                // so it is only removed from the grid.
                                var DevEoc =
                                    db.PayRollDeviceEOCs.Where(w => w.DEVICE_ID == xd.LOAN_ID).FirstOrDefault();
                                if (DevEoc != null)
                                {
                                    DevEoc.DEVICE_ISSAVE = true;
                                }
                                Source.Remove(xd);
                            }
                            // A single commit covers all records flagged in the loop.
                            db.SubmitChanges();
                        }

                    }


                    // The remaining rows are re-sorted and SetOrder recomputes their marks, so the
                    // partner of a deleted record can change from 2 to 1.
                    Source =
                        Source.OrderBy(p => p.PERSONALID).ThenBy(p => p.InCycle_DATETIME).ToList();
                    SetOrder();
                    dtg.Focus();
                    // When the first row was selected, this gives -1, which clears the selection.
                    dtg.SelectedIndex = selectR - 1;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Recomputes every 1 or 2 mark for the rows already in Source, using the same scheme as
        /// loadpersons but without reading the database, then sorts and rebinds the grid. This
        /// keeps the marks consistent after rows are inserted or deleted by hand. Exceptions are
        /// rethrown, so the calling handler reports them.
        /// </summary>
        private void SetOrder()
        {
            try
            {
                
                if (FlagcyclicCalc)
                {
                    // Per-day scheme, the same as in loadpersons: each person's day restarts at 1
                    // and then alternates.
                    List<IGrouping<int, PersonalTableNew>> hh = Source.GroupBy(p => p.PERSONALID).ToList();
                    foreach (IGrouping<int, PersonalTableNew> vkPerson in hh)
                    {
                        var HDaylyCyclicSet__DATETIME = vkPerson.GroupBy(p => p.InCycle_DATETIME.Value.Date).Select(p => p.OrderBy(o => o.InCycle_DATETIME.Value)).ToList();
                        foreach (var vkPersoncyclic in HDaylyCyclicSet__DATETIME)
                        {
                            var dPersoncyclic = vkPersoncyclic.OrderBy(p => p.InCycle_DATETIME.Value).ToList();
                            bool rlag = false;
                            for (int u = 0; u < dPersoncyclic.Count; u++)
                            {
                                if (u == 0)
                                {
                                    dPersoncyclic[u].TIMINGPUBLIC_DESCRIPTION =
                                        "1";
                                    rlag = true;

                                }
                                else
                                {

                                    if (rlag == false)
                                    {
                                        dPersoncyclic[u].TIMINGPUBLIC_DESCRIPTION =
                                            "1";
                                        rlag = true;
                                    }
                                    else
                                    {
                                        dPersoncyclic[u].TIMINGPUBLIC_DESCRIPTION =
                                            "2";
                                        rlag = false;
                                    }



                                }

                            }



                        }

                    }
                }
                else
                {
                    // The gap-based scheme visits only persons in Q2, the currently filtered list;
                    // rows of persons missing from Q2 keep their old marks.
                    for (int i1 = 0; i1 < Q2.Count(); i1++)
                    {

                        var dPerson = Source.Where(w => w.PERSONALID == Q2[i1].PERSONALID).OrderBy(p => p.InCycle_DATETIME.Value).ToList();
                        //داده های حاضره در دستگاه را باز میکنیم تا مشخص کنیم بصورت رفت و یا برگشت هستند مشخص شود


                        var rlag = false;
                        for (int u = 0; u < dPerson.Count; u++)
                        {
                            if (u == 0)
                            {
                                dPerson[u].TIMINGPUBLIC_DESCRIPTION =
                                    "1";
                                rlag = true;

                            }
                            else
                            {
                                TimeSpan A1 = dPerson[u].InCycle_DATETIME.Value - dPerson[u - 1].InCycle_DATETIME.Value;
                                Double Cal = A1.TotalHours;
                                if (Cal > 23)
                                {
                                    dPerson[u].TIMINGPUBLIC_DESCRIPTION =
                                        "1";
                                    rlag = true;

                                }
                                else
                                {
                                    if (rlag == false)
                                    {
                                        dPerson[u].TIMINGPUBLIC_DESCRIPTION =
                                            "1";
                                        rlag = true;
                                    }
                                    else
                                    {
                                        dPerson[u].TIMINGPUBLIC_DESCRIPTION =
                                            "2";
                                        rlag = false;
                                    }

                                }


                            }

                        }

                    }
                }

                Source = Source.OrderBy(p => p.PERSONALID).ThenBy(p => p.InCycle_DATETIME).ToList();
                // Source was replaced by a new sorted list that the grid does not yet reference,
                // so it is bound again before the refresh.
                dtg.ItemsSource = Source;
                dtg.Items.Refresh();




            }
            catch
            {

                throw;
            }


        }

        /// <summary>
        /// Asks for confirmation twice, then deletes every unsaved device record in the database,
        /// for all persons and not only those visible through the filters.
        /// </summary>
        private void btnDeleteAllRow_Click(object sender, RoutedEventArgs e)
        {



            try
            {
                MessageBoxResult resDelete = csGartevelMessageBox.Show("آیا از حذف کلیه ردیفها اطمینان کامل دارید  \n  ", "توجه",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                if (resDelete == MessageBoxResult.Yes)
                {
                    MessageBoxResult resDelete1 = csGartevelMessageBox.Show("آیا از حذف کلیه ردیفها اطمینان کامل دارید  \n  ", "توجه",
                    MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                    if (resDelete1 == MessageBoxResult.Yes)
                    {

                        using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                        {
                            // Deletes only records whose DEVICE_ISSAVE is exactly false; records
                            // with a null flag remain.
                            var xy = db.PayRollDeviceEOCs.Where(w => w.DEVICE_ISSAVE == false).ToList();
                            db.PayRollDeviceEOCs.DeleteAllOnSubmit(xy);
                            db.SubmitChanges();

                            MessageBox.Show("حذف انجام شد");
                        }
                        // The grid and Source are both cleared.
                        Source = new List<PersonalTableNew>();
                        // With ItemsSource null, printing finds no list and does nothing until the
                        // next load rebinds the grid.
                        dtg.ItemsSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Each keystroke in any of the three filter boxes reloads from the database, because
        /// loadpersons re-reads the unsaved device records every time.
        /// </summary>
        private void AutoCompleteBoxFamily_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadpersons();

        }

        private void AutoCompleteBoxName_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadpersons();

        }

        private void AutoCompleteBoxPersonal_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadpersons();

        }

       
        /// <summary>
        /// Prints the rows currently bound to the grid using the Stimulsoft template
        /// EnterExitDeviceReportCycle.mrt in the PrintPayRoll folder under the current directory.
        /// If the folder is missing or no list is bound, nothing happens and no message is shown.
        /// Exceptions are not caught in this handler.
        /// </summary>
        private void ButtonPrint_OnClick(object sender, RoutedEventArgs e)
        {
            Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
            if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
            {
                // Uses the bound list, so the report reflects the current filter, hand edits and
                // marks rather than the database.
                var lcl= ((dtg.ItemsSource) as List<PersonalTableNew>);
                if (lcl != null)
                {
                    SharedDLL.Payroll.HeaderReport headerRep = new SharedDLL.Payroll.HeaderReport("اطلاعت دستگاه گردشی", "");
                    report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\EnterExitDeviceReportCycle.mrt");
                    // The header object and the row list are registered under the names HeaderRep
                    // and Devicelist; the report is compiled before it is shown.
                    report.RegBusinessObject("HeaderRep", "HeaderRep", "HeaderRep", headerRep);
                    report.RegBusinessObject("Devicelist", lcl);

                    report.Compile();
                    report.Show();
                }
            }
        }

        /// <summary>
        /// Filled in the constructor with the eligible legal-status rows and read only there, to
        /// pick the persons placed in Q2.
        /// </summary>
        List<PayRollLegalStatusPrivate> leagalpriv=new List<PayRollLegalStatusPrivate>();
    }
}
