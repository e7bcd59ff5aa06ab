/*
 * Lists personnel in a WPF control and, on double click, opens a per-person leave window for the
 * date range held in startdate and enddatet. That range comes either from the month combo box,
 * using the current Persian year and the item's Tag as the month, or from the two date pickers;
 * each handler rewrites both fields. The constructor calls FirstLoad, which caches leaves, cyclic
 * shifts, private legal statuses and public holidays, then fills Source with one row per person.
 * The search boxes filter Source through a dynamic query string. CalcLeaveRemind reads those
 * caches and leaves its results in the shared fields LeavRemind and LeavUse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;

namespace Report
{
    public partial class ReportLeaveTafkiki : UserControl
    {
        #region Constructor
        /// <summary>
        /// Supplies month bounds and the year start for the range fields and for CalcLeaveRemind.
        /// </summary>
        Class.ConvertorDateAndTime convertDT = new Class.ConvertorDateAndTime();
        bool orderType = true;
        bool FlagLoad = false;
        /// <summary>
        /// Unfiltered personnel rows; PersonalLoad filters this list and FirstLoad only appends to
        /// it.
        /// </summary>
        List<Class.PersonalTableNew> Source = new List<Class.PersonalTableNew>();
        List<AccountingDataContext.PayRollVacationsPublic> vac = new List<AccountingDataContext.PayRollVacationsPublic>();
        /// <summary>
        /// Used by CalcLeaveRemind as the legal status when a person has no private legal status
        /// row.
        /// </summary>
        AccountingDataContext.PayRollLegalStatusPublic LeagalPublic = new AccountingDataContext.PayRollLegalStatusPublic();
        List<AccountingDataContext.PayRollLeave> LeavAll = new List<AccountingDataContext.PayRollLeave>();
        List<AccountingDataContext.PayRollLegalStatusPrivate> legalStatusPrivateAll = new List<AccountingDataContext.PayRollLegalStatusPrivate>();
        List<AccountingDataContext.PayRollSetShiftCyclic> shiftPrivateAll = new List<AccountingDataContext.PayRollSetShiftCyclic>();
        AccountingDataContext.PayRollSetShiftPublic shiftpublic = new AccountingDataContext.PayRollSetShiftPublic();
        /// <summary>
        /// Shared output of CalcLeaveRemind as "hours:minutes" text; FirstLoad copies it into each
        /// row.
        /// </summary>
        string LeavRemind = "";
        string LeavUse = "";
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        public int idEdite = 0;
        /// <summary>
        /// Inclusive range used by the double click window and the leave query; every range handler
        /// rewrites both fields together.
        /// </summary>
        DateTime startdate = new DateTime();
        DateTime enddatet = new DateTime();
        System.Globalization.PersianCalendar ptcal = new System.Globalization.PersianCalendar();
        double sumWorkinginmonth = 0;
        TimeSpan HoursPerDayMid = new TimeSpan(0, 0, 0);

        /// <summary>
        /// The optional arguments are only stored; the personal id argument is not read here.
        /// </summary>
        public ReportLeaveTafkiki(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
        {
            using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {
                idEdite = _idEdite;
                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;
                // Must run before the combo box is read below, since the combo box is created by
                // InitializeComponent.
                InitializeComponent();

                vac = db.PayRollVacationsPublics.ToList();
                // Builds "year/month/1" and parses it with the current culture; e.g. Persian year
                // 1402 and Tag "7" give "1402/7/1".
                DateTime sss = DateTime.Parse((ptcal.GetYear(DateTime.Now).ToString()) + "/" + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Tag.ToString() + "/" + 1);
                enddatet = convertDT.GetLastDateOfmonth(sss);
                startdate = convertDT.GetfirstDateOfmonth(sss);
                FirstLoad();
            }
        }

        private void lstPersonalList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With no selection the double click is ignored.
                if (lstPersonalList.SelectedIndex != -1)
                {
                    Class.PersonalTableNew itemdd = lstPersonalList.SelectedItem as Class.PersonalTableNew;
                    FolderReportUserControls.WinLeaveTafkik addp = new FolderReportUserControls.WinLeaveTafkik(itemdd.PERSONALID, startdate, enddatet, itemdd.PERSONAL_NAME + " " + itemdd.PERSONAL_FAMILY);
                    addp.ShowDialog();
                }
            }
            catch (Exception w)
            {
                // Errors from opening the window are shown as a message box rather than passed to
                // ClassExceptions.
                MessageBox.Show(w.Message, "خطا");
            }
        }
        #region Load
        void PersonalLoad()
        {
            try
            {
                // Each filled box adds one Contains clause. The placeholders stay @0, @1 and @2
                // whatever is filled, because all three texts are always passed. E.g. family and
                // name alone give "PERSONAL_FAMILY.Contains(@1) && PERSONAL_NAME.Contains(@2)".
                string npersonal = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";

                string family = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";

                string and = ((npersonal != string.Empty && family != string.Empty) ? " && " : "");

                string name = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";

                // Adds the joiner only if some earlier clause exists and a name clause follows.
                string and2 = ((npersonal + and + family != string.Empty && name != string.Empty) ? " && " : "");

                string query = (npersonal + and + family + and2 + name);

                // An empty query means all boxes are empty, so the full Source is shown.
                if (query != string.Empty)
                {

                    List<Class.PersonalTableNew> filteritems = DataBase.Class.DynamicQueryable.Where(Source.AsQueryable(), query, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();
                    lstPersonalList.ItemsSource = filteritems;
                    lstPersonalList.Items.Refresh();
                }
                else
                {
                    List<Class.PersonalTableNew> filteritems = Source.ToList();
                    lstPersonalList.ItemsSource = Source;
                    lstPersonalList.Items.Refresh();
                }


            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        private void FirstLoad()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {

                    List<AccountingDataContext.PayRollPersonal> personal = db.PayRollPersonals.ToList();
                    // Only rows whose recycle flag is false or null are cached; the same rule
                    // applies to shifts and private legal statuses.
                    LeavAll = db.PayRollLeaves.Where(w => w.LEAVE_Recycle == false || w.LEAVE_Recycle == null).ToList();
                    shiftPrivateAll = db.PayRollSetShiftCyclics.Where(w => w.RECYCLED == false || w.RECYCLED == null).ToList();
                    legalStatusPrivateAll = db.PayRollLegalStatusPrivates.Where(w => w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null).ToList();
                    vac = db.PayRollVacationsPublics.ToList();
                    foreach (var item in personal)
                    {
                        // Reset per person, so PERSON_PLACEB and PERSON_PLACEBD are empty strings
                        // here because CalcLeaveRemind is not called in this loop.
                        LeavRemind = "";
                        LeavUse = "";


                        Source.Add(new Class.PersonalTableNew()
                        {
                            PERSONALID = item.PERSONALID,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                            PERSON_PLACEB = LeavRemind,
                            PERSON_PLACEBD = LeavUse,

                        });
                    }

                    lstPersonalList.ItemsSource = Source;
                    lstPersonalList.Items.Refresh();
                }
            }
            catch (Exception e)
            {

                ClassExceptions.exeption(e, "");
            }
        }

        private void ComboBoxTypePrintDay_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ComboBoxTypePrintDay.SelectedIndex != -1)
                {
                    // Same month range calculation as the constructor, redone whenever a month is
                    // picked.
                    DateTime sss = DateTime.Parse((ptcal.GetYear(DateTime.Now).ToString()) + "/" + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Tag.ToString() + "/" + 1);
                    enddatet = convertDT.GetLastDateOfmonth(sss);
                    startdate = convertDT.GetfirstDateOfmonth(sss);
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        void CalcLeaveRemindold(int _Personlid, DateTime _workingBegin)
        {

        }
        void CalcLeaveRemind(int _Personlid, DateTime _workingBegin)
        {
            try
            {

                // A person with no shift rows falls back to the rows stored under PERSONALID 0.
                List<AccountingDataContext.PayRollSetShiftCyclic> shift = shiftPrivateAll.Where(w => w.PERSONALID == _Personlid).ToList();
                if (shift.Count == 0)
                {
                    shift = shiftPrivateAll.Where(w => w.PERSONALID == 0).ToList();
                }

                // A leave is in range by its start date alone, compared by date with both ends
                // inclusive.
                List<AccountingDataContext.PayRollLeave> leav = LeavAll.Where(w => w.PERSONALID == _Personlid && (w.LEAVE_DATEIN.Value.Date <= enddatet.Date && w.LEAVE_DATEIN.Value.Date >= startdate.Date)).ToList();
                DateTime yearstarts = convertDT.Getyearstarts(DateTime.Now);
                double Remind = 0;
                AccountingDataContext.PayRollLegalStatusPrivate _legalStatusPrivate = legalStatusPrivateAll.Where(w => w.PERSONALID == _Personlid).FirstOrDefault();
                // The private legal status wins; the public one is used only when no private row
                // exists.
                if (_legalStatusPrivate == null)
                {
                    Remind = LeagalPublic.LEGALSTATUSPUBLIC_APLEAVE.Value;
                }
                else
                {

                    Remind = _legalStatusPrivate.LEGALSTATUSPRIVATE_APLEAVE.Value;

                }

                int totalMinutes = 0;

                int hour = totalMinutes / 60;
                int min = totalMinutes % 60;



                // Only leave type 1 is counted: full-day rows go to leav1, hourly rows to leav2.
                List<AccountingDataContext.PayRollLeave> leav1 = leav.Where(w => w.LEAVE_FULLTIME == true && w.LEAVE_TYPELEAVE.Value == 1).ToList();

                List<AccountingDataContext.PayRollLeave> leav2 = leav.Where(w => w.LEAVE_FULLTIME == false && w.LEAVE_TYPELEAVE.Value == 1).ToList();


                //saatii
                int TotalTimeHoursM = 0;

                double sub = 0;

                for (int q = 0; q < leav2.Count; q++)
                {
                    // Hourly leave counts end time minus start time, rounded to whole minutes;
                    // e.g. 08:00 to 10:30 adds 150; an end earlier than the start is on the next
                    // day, so 23:00 to 01:00 adds 120.
                    TotalTimeHoursM += int.Parse(Math.Round(((leav2[q].LEAVE_ETIME.Value - leav2[q].LEAVE_STIME.Value + TimeSpan.FromDays(leav2[q].LEAVE_ETIME.Value < leav2[q].LEAVE_STIME.Value ? 1 : 0)).TotalMinutes)).ToString());
                }
                foreach (var item in leav1)
                {
                    // A full-day leave starting on a public holiday adds nothing.
                    AccountingDataContext.PayRollVacationsPublic var = vac.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == item.LEAVE_DATEIN.Value.Date).FirstOrDefault();
                    if (var == null)
                    {
                        // Adds the whole span in minutes; e.g. in 08:00 and out 16:00 on one day
                        // adds 480.
                        sub += (item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value).TotalMinutes;
                    }
                }
                // Rounds the summed minutes before the hourly minutes are added; e.g. 480.4 plus
                // 150 hourly gives 630.
                int SubTotalMinutes = int.Parse(Math.Round(sub).ToString());
                SubTotalMinutes = SubTotalMinutes + TotalTimeHoursM;

                // Subtracts used minutes from totalMinutes, which stays 0 here; e.g. 630 used
                // gives -10 and -30, so LeavRemind becomes "-10:-30".
                int hour1 = (totalMinutes - SubTotalMinutes) / 60;
                int min1 = (totalMinutes - SubTotalMinutes) % 60;

                int remindHour1 = SubTotalMinutes / 60;
                int remindMin1 = SubTotalMinutes % 60;

                // Minutes are not zero padded; 65 minutes becomes "1:5".
                LeavRemind = hour1 + ":" + min1;
                LeavUse = remindHour1 + ":" + remindMin1;
            }
            catch (Exception k)
            {
                ClassExceptions.exeption(k, "");
            }

        }
        #endregion




        #endregion

        private void AutoCompleteBoxPersonal_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The list is refiltered on every key release in this box.
                PersonalLoad();
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The month combo box drives the range; the pickers are locked until the other
                // radio button is chosen.
                ComboBoxTypePrintDay.IsEnabled = true;
                DatePickerEnd.IsEnabled = false;
                DatePickerStart.IsEnabled = false;
                DateTime sss = DateTime.Parse((ptcal.GetYear(DateTime.Now).ToString()) + "/" + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Tag.ToString() + "/" + 1);
                enddatet = convertDT.GetLastDateOfmonth(sss);
                startdate = convertDT.GetfirstDateOfmonth(sss);
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ComboBoxTypePrintDay.IsEnabled = false;
                DatePickerEnd.IsEnabled = true;
                DatePickerStart.IsEnabled = true;
                // Both pickers reset to today, so the range starts as one day.
                DatePickerStart.SelectedDateTime = DateTime.Now;
                DatePickerEnd.SelectedDateTime = DateTime.Now;
                enddatet = DatePickerEnd.SelectedDateTime.Value.Date;
                startdate = DatePickerStart.SelectedDateTime.Value.Date;

            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        private void DatePickerStart_DropDownClosed(object sender, EventArgs e)
        {
            if (DatePickerStart.SelectedDateTime.HasValue)
            {
                // The end picker cannot go before the start; e.g. start on the 10th and end on the
                // 5th moves the end to the 10th.
                DatePickerEnd.MinDate = DatePickerStart.SelectedDateTime.Value.Date;
                if (!DatePickerEnd.SelectedDateTime.HasValue)
                {
                    DatePickerEnd.SelectedDateTime = DatePickerStart.SelectedDateTime;
                }
                else
                {
                    if (DatePickerEnd.SelectedDateTime.Value.Date < DatePickerStart.SelectedDateTime.Value.Date)
                    {
                        DatePickerEnd.SelectedDateTime = DatePickerStart.SelectedDateTime;
                    }
                }
                // Both ends are taken as dates only, dropping the time of day.
                enddatet = DatePickerEnd.SelectedDateTime.Value.Date;
                startdate = DatePickerStart.SelectedDateTime.Value.Date;
            }

        }

        private void DatePickerEnd_DropDownClosed(object sender, EventArgs e)
        {

            // Reads both pickers with .Value, so both must already hold a date when this handler
            // runs.
            enddatet = DatePickerEnd.SelectedDateTime.Value.Date;
            startdate = DatePickerStart.SelectedDateTime.Value.Date;
        }
    }
}
