/*
 * Builds a WPF report of shift days on which active staff have no in/out record, labelling each
 * such day as leave, mission or absence. When the control loads, it reads the active personnel
 * list once into personallall. After that, closing either date picker or typing in the personnel
 * box reruns searchExitDay. That method filters the cached list by the three name boxes, loads
 * range-bound records from the database and rebuilds Source. The three checkboxes never requery;
 * they blank or restore the label fields that setcheck compares against, and printing sends
 * whatever rows the list currently shows to ClassMakeReport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using DataBase;
using DataBase.Class;
using System.Windows.Threading;
using SharedDLL.TranslateLanguage.Classes;
using Report.Class;

namespace Report
{
    public partial class ReportEmpStatus : System.Windows.Controls.UserControl
    {
        #region Public Variable

        /// <summary>
        /// Stays false until InitializeComponent has finished, so handlers that test it ignore
        /// events raised while the XAML is being built; it is public, so outside code can also
        /// switch those handlers off.
        /// </summary>
        public bool FlagLoad = false;
        private DateTime firstDatew;
        private DateTime lastDatew;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// These three labels double as the visibility filter: a row is shown only if its
        /// ADVANCED_DESCRIPTION equals one of them, and unchecking a box blanks the matching field
        /// to hide that kind of row.
        /// </summary>
        string stmis = new csLanguageManage().ChangLanguage("General.Mission", "ماموریت");
        string stleav = new csLanguageManage().ChangLanguage("General.Leave", "مرخصی");
        string stgeybay = new csLanguageManage().ChangLanguage("PayRoll.Absence", "غیبت");
        /// <summary>
        /// Holds every row from the last search before the checkbox filter, so setcheck can
        /// refilter without going back to the database.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        PayRollSetShiftPublic publicshift = new PayRollSetShiftPublic();
        List<PayRollSetShiftPrivate> privateshift = new List<PayRollSetShiftPrivate>();
        ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();
        /// <summary>
        /// Filled once in UserControl_Loaded_1 with staff whose PERSONAL_STATE is false; searches
        /// filter this list in memory, so personnel changes show only after the control loads
        /// again.
        /// </summary>
        List<PayRollPersonal> personallall = new List<PayRollPersonal>();
        List<PayRollLegalStatusPrivate> privateleagal = new List<PayRollLegalStatusPrivate>();

        #endregion

        #region Constructor

        public ReportEmpStatus()
        {
            // These are static members of ClassDataBaseGartevel7, so clearing them here also
            // affects any other code that reads them.
            ClassDataBaseGartevel7.AutoFamily = "";
            ClassDataBaseGartevel7.AutoName = "";
            ClassDataBaseGartevel7.AutoPersonal = "";
            InitializeComponent();
            FlagLoad = true;

        }

        /// <summary>
        /// Produces one row per shift start in the range for each matching employee, unless that
        /// date is a public holiday or has an in/out record; both bounds are compared by date only,
        /// so their times of day do not matter.
        /// </summary>
        private void searchExitDay(DateTime StartDay, DateTime EndDay)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (FlagLoad)
                    {
                        Source = new List<PersonalTableNew>();
                        List<PayRollPersonal> personall = new List<PayRollPersonal>();

                        // Builds a string predicate from whichever boxes hold text, joining parts
                        // with " && " only when both sides are non-empty; e.g. personal "12" and
                        // name "ab" with family empty give "PERSONAL_NPERSSONAL.Contains(@0) &&
                        // PERSONAL_NAME.Contains(@2)".
                        string personalSerch = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                        string familySerch = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                        string Pfserch = (personalSerch == string.Empty || familySerch == string.Empty) ? "" : " && ";
                        string nameSerch = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                        string PF_nserch = ((personalSerch + Pfserch + familySerch) == string.Empty || nameSerch == string.Empty) ? "" : " && ";
                        string serch = personalSerch + Pfserch + familySerch + PF_nserch + nameSerch;

                        if (serch != string.Empty)
                        {
                            // The placeholders are fixed as @0, @1 and @2, so all three box texts
                            // are always passed in that order, even those the predicate does not
                            // use.
                            personall = personallall.AsQueryable().Where(serch, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                        }
                        else
                        {
                            // With every box empty, all active staff are searched.
                            personall = personallall.ToList();
                        }

                        // A mission is loaded if it overlaps the range at all, meaning it starts
                        // on or before EndDay and ends on or after StartDay; every query except
                        // the holiday one drops rows whose recycle flag is true and treats null as
                        // false.
                        List<PayRollMission> p = db.PayRollMissions.Where(w => w.MISSION_SDATE.Value.Date <= EndDay.Date && w.MISSION_EDATE.Value.Date >= StartDay.Date && (w.MISSION_Recycle == false || w.MISSION_Recycle == null)).ToList();
                        // Leaves are selected by LEAVE_DATEIN alone, so a leave is found only
                        // through its start date.
                        List<PayRollLeave> lp = db.PayRollLeaves.Where(w => w.LEAVE_DATEIN.Value.Date <= EndDay.Date && w.LEAVE_DATEIN.Value.Date >= StartDay.Date && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                        List<PayRollVacationsPublic> pv = db.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= EndDay.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= StartDay.Date).ToList();
                        var s = db.PayRollSetShiftCyclics.Where(w => w.SETSHIFTCICLIC_DATETIMEIN != null && (w.RECYCLED == false || w.RECYCLED == null) && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= StartDay.Date && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= EndDay.Date).ToList();
                        List<PayRollInOutCycle> ps = db.PayRollInOutCycles.Where(w => (w.INOUTCTCLE_Recycle == false || w.INOUTCTCLE_Recycle == null) && w.INOUTCTCLE_IN.Value.Date >= StartDay.Date && w.INOUTCTCLE_IN.Value.Date <= EndDay.Date).ToList();

                        Int32 day = int.Parse((EndDay.Date - StartDay.Date).TotalDays + 1 + "");
                        DateTime dat = StartDay.Date;

                            //پیمایش بین کارکنان مقدار موردنظر

                            for (Int32 j = 0; j < personall.Count; j++)
                            {
                                List<PayRollInOutCycle> pscyg = ps.Where(w => w.PERSONALID == personall[j].PERSONALID).ToList();
                                List<PayRollLeave> pl = lp.Where(w => w.PERSONALID == personall[j].PERSONALID).ToList();
                                List<PayRollMission> pm = p.Where(w => w.PERSONALID == personall[j].PERSONALID).ToList();
                                List<PayRollSetShiftCyclic> shiftp = s.Where(w => w.PERSONALID == personall[j].PERSONALID).ToList();

                                // An employee with no cyclic shift rows of their own in the range
                                // is checked against the rows whose PERSONALID is 0.
                                if (shiftp.Count == 0) shiftp = s.Where(w => w.PERSONALID == 0).ToList();

                                for (Int32 i2 = 0; i2 < shiftp.Count; i2++)
                                {
                                    // Only whether a record exists matters; any in/out entry whose
                                    // IN date equals the shift date counts the employee as
                                    // present.
                                    PayRollInOutCycle pscycle = pscyg.Where(w => w.INOUTCTCLE_IN.Value.Date == shiftp[i2].SETSHIFTCICLIC_DATETIMEIN.Value.Date).FirstOrDefault();
                                    // A leave matches only when its start date equals the shift
                                    // date, so later days of a multi-day leave are not found here.
                                    PayRollLeave pleaves = pl.Where(w => w.LEAVE_DATEIN.Value.Date == shiftp[i2].SETSHIFTCICLIC_DATETIMEIN.Value.Date).FirstOrDefault();
                                    // Missions match a shift day that falls within the
                                    // SDATE/EDATE span used in the query.
                                    PayRollMission pmission = pm.Where(w => w.MISSION_SDATE.Value.Date <= shiftp[i2].SETSHIFTCICLIC_DATETIMEIN.Value.Date && w.MISSION_EDATE.Value.Date >= shiftp[i2].SETSHIFTCICLIC_DATETIMEIN.Value.Date).FirstOrDefault();
                                    PayRollVacationsPublic pv2 = pv.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == shiftp[i2].SETSHIFTCICLIC_DATETIMEIN.Value.Date).FirstOrDefault();

                                    // A public holiday on the shift date produces no row at all,
                                    // whatever other records exist.
                                    if (pv2 == null)
                                    {
                                        if (pscycle == null)
                                        {
                                            // The order decides the label: leave wins over
                                            // mission, and mission wins over absence.
                                            if (pleaves != null)
                                            {
                                                // ABSENT_DATE takes the shift's full start time, not
                                                // just the date.
                                                Source.Add(new PersonalTableNew { PERSONALID = personall[j].PERSONALID, PERSONAL_NPERSSONAL = personall[j].PERSONAL_NPERSSONAL, PERSONAL_NAME = personall[j].PERSONAL_NAME, PERSONAL_FAMILY = personall[j].PERSONAL_FAMILY, ABSENT_DATE = shiftp[i2].SETSHIFTCICLIC_DATETIMEIN, ABSENT_TYPE = true, ADVANCED_DESCRIPTION = Lang.ChangLanguage("General.Leave", "مرخصی") });
                                            }
                                            else if (pmission != null)
                                            {
                                                Source.Add(new PersonalTableNew { PERSONALID = personall[j].PERSONALID, PERSONAL_NPERSSONAL = personall[j].PERSONAL_NPERSSONAL, PERSONAL_NAME = personall[j].PERSONAL_NAME, PERSONAL_FAMILY = personall[j].PERSONAL_FAMILY, ABSENT_DATE = shiftp[i2].SETSHIFTCICLIC_DATETIMEIN, ABSENT_TYPE = true, ADVANCED_DESCRIPTION = Lang.ChangLanguage("General.Mission", "ماموریت") });
                                            }
                                            else
                                            {
                                                // Absence rows are added only when this shift
                                                // row starts before the
                                                // current time. Leave and mission rows skip this
                                                // check.
                                                if (shiftp[i2].SETSHIFTCICLIC_DATETIMEIN < DateTime.Now)
                                                {
                                                    Source.Add(new PersonalTableNew { PERSONALID = personall[j].PERSONALID, PERSONAL_NPERSSONAL = personall[j].PERSONAL_NPERSSONAL, PERSONAL_NAME = personall[j].PERSONAL_NAME, PERSONAL_FAMILY = personall[j].PERSONAL_FAMILY, ABSENT_DATE = shiftp[i2].SETSHIFTCICLIC_DATETIMEIN, ABSENT_TYPE = true, ADVANCED_DESCRIPTION = Lang.ChangLanguage("PayRoll.Absence", "غیبت") });
                                                }
                                            }


                                        }
                                    }
                                }
                            }


                            // Applies the same checkbox filter as setcheck, so a new search
                            // respects the boxes already unchecked.
                            List<PersonalTableNew> gridpresonal = Source.Where(w => w.ADVANCED_DESCRIPTION == stgeybay || w.ADVANCED_DESCRIPTION == stmis || w.ADVANCED_DESCRIPTION == stleav).ToList();

                            lstPersonalList.ItemsSource = gridpresonal;

                    }
                }

            }
            catch (Exception ex)
            {
                // On failure the list keeps its previous ItemsSource, and Source may hold a partly
                // rebuilt result.
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }


        #endregion

        #region Event

        /// <summary>
        /// The first report covers today; because shift rows are matched by date, this lists
        /// today's shifts, and absences appear only for shifts that have already started.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (FlagLoad)
                    {
                        // Cached here and reused by every later search until the control loads
                        // again.
                        personallall = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                        privateleagal = db.PayRollLegalStatusPrivates.ToList();

                        DatePickerEnd.SelectedDateTime = DateTime.Now;
                        DatePickerStart.SelectedDateTime = DateTime.Now;

                        searchExitDay(DateTime.Now, DateTime.Now);
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Both pickers must hold a value and the end date must not be earlier than the start date;
        /// otherwise nothing is searched and the list stays as it was.
        /// </summary>
        private void DatePickerStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime != null && DatePickerEnd.SelectedDateTime != null)
                {
                    if (DatePickerEnd.SelectedDateTime.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date)
                    {
                        searchExitDay(DatePickerStart.SelectedDateTime.Value.Date, DatePickerEnd.SelectedDateTime.Value.Date);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Uses the same rules as the start picker, so closing either picker with a reversed range
        /// leaves the list unchanged.
        /// </summary>
        private void DatePickerEnd_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime != null && DatePickerEnd.SelectedDateTime != null)
                {
                    if (DatePickerEnd.SelectedDateTime.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date)
                    {
                        searchExitDay(DatePickerStart.SelectedDateTime.Value.Date, DatePickerEnd.SelectedDateTime.Value.Date);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Refilters the cached Source against the three label fields; no database query runs.
        /// </summary>
        private void setcheck()
        {
            try
            {
                if (FlagLoad)
                {
                    List<PersonalTableNew> gridpresonal = Source.Where(w => w.ADVANCED_DESCRIPTION == stgeybay || w.ADVANCED_DESCRIPTION == stmis || w.ADVANCED_DESCRIPTION == stleav).ToList();
                    lstPersonalList.ItemsSource = gridpresonal;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void chkMission_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (FlagLoad)
                {
                    // Restores the label by translating it again rather than keeping the earlier
                    // value, so the label stays consistent with the rows searchExitDay labels
                    // through the same calls.
                    stmis = Lang.ChangLanguage("General.Mission", "ماموریت");
                    setcheck();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void chkLeav_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (FlagLoad)
                {
                    stleav = Lang.ChangLanguage("General.Leave", "مرخصی");
                    setcheck();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void chkGeybat_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (FlagLoad)
                {
                    stgeybay = Lang.ChangLanguage("PayRoll.Absence", "غیبت");
                    setcheck();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The unchecked handlers do not test FlagLoad, but setcheck still does nothing while
        /// FlagLoad is false.
        /// </summary>
        private void chkMission_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                stmis = "";
                setcheck();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void chkLeav_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                stleav = "";
                setcheck();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void chkGeybat_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                stgeybay = "";
                setcheck();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Each key release runs a full search, including all five database queries, using the
        /// dates currently in the pickers.
        /// </summary>
        private void AutoCompleteBoxPersonal_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime != null && DatePickerEnd.SelectedDateTime != null)
                {
                    searchExitDay(DatePickerStart.SelectedDateTime.Value.Date, DatePickerEnd.SelectedDateTime.Value.Date);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Rejects typed text that Convert.ToInt32 cannot parse, which keeps letters and other
        /// non-digit keystrokes out of the personnel box; the parsed value is discarded.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the rows now in the list under the grid's own column headers, the way the
                // other personnel reports hand their lists to ClassMakeReport.
                List<HeaderAndPathClass> path = new List<HeaderAndPathClass>();
                // Every grid column needs a DisplayMemberBinding that is a Binding; a column
                // without one throws here, the catch below handles it, and nothing is printed.
                foreach (GridViewColumn item in grdPersonalList.Columns)
                    path.Add(new HeaderAndPathClass { Header = item.Header.ToString(), Binding = (item.DisplayMemberBinding as System.Windows.Data.Binding).Path.Path });

                List<PersonalTableNew> PersonalTableNewReport = new List<PersonalTableNew>();
                // Items reflects the current checkbox filter, so hidden rows are left out of the
                // printout.
                foreach (var item in lstPersonalList.Items)
                    PersonalTableNewReport.Add(item as PersonalTableNew);

                ClassMakeReport classMakeReport = new ClassMakeReport();
                classMakeReport.PersonalTableNewReport = PersonalTableNewReport;
                classMakeReport.HeaderAndPath = path;
                // The report title is a fixed string; it does not go through the language manager
                // like the row labels.
                classMakeReport.TypeReportString = "وضعیت پرسنل";
                classMakeReport.Report_1();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        #endregion
    }
}
