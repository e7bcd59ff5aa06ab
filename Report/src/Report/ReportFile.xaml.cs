#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using DataBase;
using DataBase.Class;
using Stimulsoft.Report;
using MessageBox = System.Windows.Forms.MessageBox;

#endregion

namespace Report
{
    /// <summary>
    ///     Interaction logic for ReportFile.xaml
    /// </summary>
    public partial class ReportFile
    {
        #region Constructor

        /// <summary>
        /// Resets the shared auto-complete search text. _flag decides whether the list is ever
        /// filled. When it is false, showpersonal returns before loading anything.
        /// </summary>
        public ReportFile(bool _flag)
        {
            ClassDataBaseGartevel7.AutoFamily = "";
            ClassDataBaseGartevel7.AutoName = "";
            ClassDataBaseGartevel7.AutoPersonal = "";
            InitializeComponent();
            flag = _flag;
        }

        #endregion

        #region Declarations

        private bool flag = false;
        private readonly PersianCalendar pct = new PersianCalendar();
        private readonly Class.ConvertorDateAndTime DTconvert = new Class.ConvertorDateAndTime();
        private bool FirstTime = true;
        readonly SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private DateTime dtstart = new DateTime();
        private List<PayRollLegalStatusPrivate> leagalprivat = new List<PayRollLegalStatusPrivate>();
        private PayRollLegalStatusPublic leagalpublic = new PayRollLegalStatusPublic();
        private int year = 0;
        private int month = 0;
        private List<Class.PersonalTableNew> Source = new List<Class.PersonalTableNew>();
        private int x;
        private int countalerror = 0;
        private string tmonthv = "";
        #endregion

        /// <summary>
        /// Runs its body once per control lifetime. Later Loaded events are ignored, so the groups
        /// and legal-status data are not reloaded.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            #region First Loaded
            try
            {
                if (FirstTime)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Warning", "با توجه به تنظیمات متعدد و تاثیر آن برروی مقادیر موجود در لیست بیمه، قبل از تهیه دیسکت لطفا مقادیر را بررسی نمایید.\n                                      وجود هرگونه مغایرت احتمالی در لیست ، برعهده کاربر می باشد."), Lang.ChangLanguage("Header.Message", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                    using (var Creditentites = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {
                        #region Selected Group Employer
                        List<PayRollEmployerGroup> group =
                            Creditentites.PayRollEmployerGroups.ToList();
                        cmbGroupname.Items.Clear();
                        var ti = new ComboBoxItem();
                        // The first entry means all groups and has no tag. The group filter only
                        // applies to index 1 and above, whose tags hold the group IDs.
                        ti.Content = Lang.ChangLanguage(" General.Allin", "همه");
                        this.cmbGroupname.Items.Add(ti);
                        foreach (var v in group)
                        {
                            var ti1 = new ComboBoxItem();
                            ti1.Content = v.EmployerGroup_Name;
                            ti1.Tag = v.ID;
                            this.cmbGroupname.Items.Add(ti1);
                        }
                        cmbGroupname.SelectedIndex = 0;
                        #endregion

                        // The screen opens on the current Persian month and year.
                        txtmonth.Text = pct.GetMonth(DateTime.Now).ToString();
                        txtyears.Text = pct.GetYear(DateTime.Now).ToString();
                        leagalprivat =
                            Creditentites.PayRollLegalStatusPrivates.Where(
                                w => w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null).ToList();
                        // Only the first non-recycled public legal-status row is used for everyone
                        // without a personal insurance row.
                        leagalpublic =
                            Creditentites.PayRollLegalStatusPublics.Where(
                                w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).
                                FirstOrDefault();

                        // tmonthv records the month last shown. The lost-focus handlers reload
                        // when the month text differs from it, and the year box also when the year differs.
                        tmonthv = txtmonth.Text;
                        showpersonal();
                    }
                    FirstTime = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            #endregion
        }


        /// <summary>
        /// Builds the grid for the chosen month. It keeps insured, non-hourly employees who have a
        /// bill and have not left before the month, and works out days worked, wages, benefits and
        /// insurance share for each. Any exception is logged and the grid keeps its previous
        /// contents.
        /// </summary>
        public void showpersonal()
        {
            try
            {
                using (var Creditentites = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    #region Variable
                    if (flag == false)
                        return;

                    // Empty or non-numeric month or year text throws here and is caught below.
                    month = int.Parse(txtmonth.Text);
                    year = int.Parse(txtyears.Text);
                 
                    // The month length follows the Persian calendar. Months 1 to 6 have 31 days
                    // and months 7 to 11 have 30. Month 12 has 30 days in a leap year and 29
                    // otherwise. Every proration, the extra or missing day in the base wage, and
                    // the default days worked all read x. This check must therefore run before
                    // anything below.
                    if (month > 6 && month < 12)
                    {
                        x = 30;
                    }
                    else if (month <= 6)
                    {
                        x = 31;

                    }
                    else
                    {
                        if (pct.IsLeapYear(year))
                        {
                            x = 30;
                        }
                        else
                        {
                            x = 29;
                        }
                    }
                    // The string is parsed with the current culture's calendar. It lands on the
                    // first day of the chosen Persian month only when that calendar is Persian.
                    // Otherwise the same numbers are read as a Gregorian date. Every "before or
                    // after the month start" test below compares against this value.
                    dtstart = DateTime.Parse(year + "/" + month + "/" + 1);
                    Source = new List<Class.PersonalTableNew>();
                    List<PayRollPersonal> l = new List<PayRollPersonal>();
                    PayRollEmployment E = new PayRollEmployment();
                    #endregion
                    // Hourly staff and people without an insurance number are excluded. The
                    // empty-string check runs in memory on the next line.
                    List<PayRollPersonal> PersonnelAll =
                        Creditentites.PayRollPersonals.Where(
                            w =>
                            w.PERSONAL_INSNUMBER != null && !w.PERSONAL_TCOOPERATION.Contains(Lang.ChangLanguage("PayRoll.Hourly", "ساعتی")))
                            .ToList();
                    var perss = PersonnelAll.Where(w => w.PERSONAL_INSNUMBER != "").ToList();
                    var perss1 = perss.Where(w => w.PERSONAL_DATEENDEMPLOY.HasValue).ToList();
                    // Employees whose employment ended before the first day of the chosen month
                    // are collected here. They are removed from the list below. An end date inside
                    // or after the month keeps the employee.
                    var perss2 = perss1.Where(w => w.PERSONAL_DATEENDEMPLOY.Value.Date < dtstart.Date).ToList();
                    var Aperson = perss;
                    if (cmbGroupname.SelectedIndex > 0)
                    {
                        perss = perss.Where(w => w.PERSONAL_EmployeGroup == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).ToList();
                    }
                    // perss2 is built from the list before the group filter. Removing an item that
                    // the group filter already dropped leaves the list unchanged.
                    foreach (var w in perss2)
                    {
                        perss.Remove(w);
                    }
                    // Bills are matched on month number and on the Persian year of BILL_MONTH, so
                    // only bills of the chosen month in the chosen year join in. Recycled bills
                    // are excluded whether the flag is false or null.
                    List<PayRollBill> bills = Creditentites.PayRollBills.Where(w => w.BILL_MONTHNUM == int.Parse(txtmonth.Text) && (w.BILL_Recycle == false || w.BILL_Recycle == null)).ToList().Where(w => pct.GetYear(w.BILL_MONTH.Value) == year).ToList();
                    if (bills == null)
                    {
                        this.Grdfile.ItemsSource = null;
                        return;
                    }
                    List<PayRollBIMEHPRIVATE> payBimes = Creditentites.PayRollBIMEHPRIVATEs.ToList();
                    PayRollBIMEHPUBLIC paybimepublic = Creditentites.PayRollBIMEHPUBLICs.FirstOrDefault();
                    // Each filter part is either empty or a dynamic LINQ clause with a fixed
                    // placeholder. The joiners add " && " only when both sides are non-empty. For
                    // example, insurance number and name filled with family empty gives
                    // "PERSONAL_INSNUMBER.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                    var filter30 = AutoCompleteBoxPersonal.Text == string.Empty
                ? ""
                : "PERSONAL_INSNUMBER.Contains(@0)";
                    var filter32 = AutoCompleteBoxFamily.Text == string.Empty
                       ? ""
                       : "PERSONAL_FAMILY.Contains(@1)";
                    var filter33 = filter30 == string.Empty || filter32 == string.Empty
                   ? ""
                   : " && ";
                    var filter31 = AutoCompleteBoxName.Text == string.Empty
                               ? ""
                               : "PERSONAL_NAME.Contains(@2)";
                    // The left side is the concatenation of everything built so far. The second
                    // joiner therefore checks whether any of the first two filters is present, not
                    // only the family filter.
                    var filter34 = filter30 + filter33 + filter32 == string.Empty || filter31 == string.Empty
                                  ? ""
                                  : " && ";

                    var filter35 = filter30 + filter33 + filter32 + filter34 + filter31;
                    if (filter35 != string.Empty)
                    {
                        // This is an inner join with bills, so an employee with no bill this month
                        // is dropped. An employee with two matching bills appears twice and is
                        // numbered twice below. The three filter values are always passed in the
                        // order @0, @1, @2, whichever of them are used.
                        l =
                            perss.AsQueryable().Where(filter35, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList().Join(
                                bills,
                                p => p.PERSONALID, b => b.PERSONALID,
                                    (p, b) => p).ToList();
                    }
                    else
                    {
                        l =
                            perss.ToList().Join(
                                bills,
                                p => p.PERSONALID, b => b.PERSONALID,
                                    (p, b) => p).ToList();
                    }

                    // The row number is stored in PERSONAL_WORKHOUSE as a display sequence
                    // starting at 1.
                    int i = 0;
                    foreach (var w in l)
                    {
                        i++;
                        if (w.PERSONAL_INSNUMBER != null)
                        {
                            Source.Add(new Class.PersonalTableNew
                                           {
                                               PERSONALID = w.PERSONALID,
                                               PERSONAL_NPERSSONAL = w.PERSONAL_NPERSSONAL,
                                               PERSONAL_NAME = w.PERSONAL_NAME,
                                               PERSONAL_FAMILY = w.PERSONAL_FAMILY,
                                               PERSONAL_WBDATE = w.PERSONAL_WBDATE.Value,
                                               PERSONAL_DATEENDEMPLOY = w.PERSONAL_DATEENDEMPLOY,
                                               PERSONAL_JOB = w.PERSONAL_JOB,
                                               PERSONAL_JOBCODE = w.PERSONAL_JOBCODE,
                                               PERSONAL_INSNUMBER = w.PERSONAL_INSNUMBER,
                                               PERSONAL_WORKHOUSE = i.ToString(),
                                               EmployeGroupId = w.PERSONAL_EmployeGroup,
                                               PERSON_STATE = w.PERSONAL_STATE,
                                               LEAVE_FULLTIME = true
                                           });


                        }
                    }
                    var ArrayPersone = new List<PayRollPerson>();
                    ArrayPersone = Creditentites.PayRollPersons.ToList();
                    // Personal details are copied from every matching person row. If several
                    // match, the last one wins.
                    for (int t = 0; t < Source.Count; t++)
                    {
                        foreach (var item in ArrayPersone)
                        {
                            if (Source[t].PERSONALID == item.PERSONALID)
                            {
                                Source[t].PERSON_NCODE = item.PERSON_NCODE;
                                Source[t].PERSON_FNAME = item.PERSON_FNAME;
                                Source[t].PERSON_IDNUM = item.PERSON_IDNUM;
                                Source[t].PERSON_GENDER = item.PERSON_GENDER;
                                Source[t].PERSON_NATIONALITY = item.PERSON_NATIONALITY;
                                Source[t].PERSON_BDATE = item.PERSON_BDATE;
                                Source[t].PERSON_PLACEB = item.PERSON_PLACEB;
                            }
                        }
                    }

                    for (i = 0; i < Source.Count; i++)
                    {
                        //Update DailyFee, MonthlyFee and MonthlyMashmol from database
                        #region Lookups
                        DateTime FD = dtstart;
                        // FD is the last day of the month. For a 30-day month it is dtstart plus
                        // 29 days.
                        FD = FD.AddDays(x - 1);
                        if (Source[i].PERSONAL_DATEENDEMPLOY != null)
                        {
                            // An end date after this month's last day counts as still employed for
                            // this month. The end date is cleared and PERSON_STATE is set false,
                            // so the leaving-employee branches below skip this person. From here
                            // on, PERSON_STATE true means the person has an end date inside this
                            // month. Those branches read the end date with .Value.
                            if (Source[i].PERSONAL_DATEENDEMPLOY.Value.Date > FD)
                            {
                                Source[i].PERSONAL_DATEENDEMPLOY = null;
                                Source[i].PERSON_STATE = false;
                            }
                        }
                        // Only the first bill, private legal-status row and private insurance row
                        // for the person are used.
                        PayRollBill bill = bills.Where((w => w.PERSONALID == Source[i].PERSONALID)).FirstOrDefault();
                        PayRollLegalStatusPrivate societyPrivate =
                            leagalprivat.Where((w => w.PERSONALID == Source[i].PERSONALID)).FirstOrDefault();
                        PayRollBIMEHPRIVATE bimehprivitePerson =
                            payBimes.Where((w => w.PERSONALID == Source[i].PERSONALID)).FirstOrDefault();
                        // Setting 1031, when on, stops the items that are not insurable (overtime,
                        // Friday, night work, mission, reward, lunch and the rest) from being
                        // added to MonthlyMashAndOtherazaya. Housing, food, descendants and
                        // welfare items are added to that total regardless of this setting in the
                        // private branch. A missing or recycled setting row reads as false.
                        bool checkSetting = Creditentites.PayRollSettingSystems.Where((a => a.SETTINGSYSTEM_Code == 1031 && (a.SETTINGSYSTEM_Recycle == false || a.SETTINGSYSTEM_Recycle == null))).FirstOrDefault()?.SETTINGSYSTEM_FLAG ?? false;
                        #endregion
                        if (bill != null)
                        {
                            if (bimehprivitePerson != null)
                            {
                                Source[i].MonthlyMashmol = 0;
                                Source[i].MonthlyMashAndOtherazaya = 0;
                                Source[i].MonthlyMazaya = 0;

                                // Setting 1030 on means days worked and every benefit amount come
                                // from this month's bill. Off means the benefit amounts come from
                                // the employee's legal-status record. Days worked then default to
                                // the full month, and the bill is used only for the base pay.
                                bool refshowResult1 = Creditentites.PayRollSettingSystems.Where((a => a.SETTINGSYSTEM_Code == 1030 && (a.SETTINGSYSTEM_Recycle == false || a.SETTINGSYSTEM_Recycle == null))).FirstOrDefault()?.SETTINGSYSTEM_FLAG ?? false;
                                if (refshowResult1)
                                {
                                    Source[i].NumOfDayWork = bill.BILL_NUMBERDAYWORK;
                                }
                                // A person who started after the first of the month and is still
                                // employed gets the month length minus the start day. For example,
                                // in a 31-day month with a start on the 10th this gives 21. The
                                // base pay on the bill is overwritten with the monthly wage / 30 ×
                                // days. It uses the insurance base wage when set and the legal
                                // wage otherwise.
                                if (Source[i].PERSONAL_WBDATE.Value.Date > dtstart.Date && Source[i].PERSON_STATE == false)
                                {
                                    Source[i].NumOfDayWork = x;
                                    Source[i].NumOfDayWork -= pct.GetDayOfMonth(Source[i].PERSONAL_WBDATE.Value.Date);
                                    if (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.HasValue)
                                        bill.BILL_BPAYMENT = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30) *
                                                             Source[i].NumOfDayWork;
                                    else
                                        bill.BILL_BPAYMENT = (societyPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30) *
                                                             Source[i].NumOfDayWork;

                                }
                                if (Source[i].PERSON_STATE == true)
                                {
                                    if (Source[i].PERSONAL_WBDATE.Value.Date <= dtstart.Date)
                                    {
                                        // Someone who started before the month and leaves within
                                        // it works from the first of the month to the end date.
                                        // TotalDays does not count the end day itself, so an end
                                        // on the 15th gives 14. The bill's base pay is prorated
                                        // the same way.
                                        Source[i].NumOfDayWork = (Source[i].PERSONAL_DATEENDEMPLOY.Value.Date -
                                                                  dtstart.Date).TotalDays;
                                        if (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.HasValue)
                                            bill.BILL_BPAYMENT = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30) *
                                                                Source[i].NumOfDayWork;
                                        else
                                            bill.BILL_BPAYMENT = (societyPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30) *
                                                                 Source[i].NumOfDayWork;
                                    }
                                    else
                                    {
                                        // This case covers both starting and leaving within the
                                        // month. Days run from the start date to the end date,
                                        // again not counting the end day.
                                        Source[i].NumOfDayWork = (Source[i].PERSONAL_DATEENDEMPLOY.Value.Date -
                                                                 Source[i].PERSONAL_WBDATE.Value.Date).TotalDays;
                                        if (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.HasValue)
                                            bill.BILL_BPAYMENT = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30) *
                                                                 Source[i].NumOfDayWork;
                                        else
                                            bill.BILL_BPAYMENT = (societyPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30) * Source[i].NumOfDayWork;
                                    }
                                }
                                else
                                {
                                    // Without setting 1030 the days worked are unset at this
                                    // point, so the full month length is used. With it, the bill's
                                    // days are kept.
                                    if (!Source[i].NumOfDayWork.HasValue)
                                        Source[i].NumOfDayWork = x;
                                }

                                //محاسبه
                                #region محاسبه
                                if (bimehprivitePerson.BIMEHPRIVATE_BRWORKRS == true)
                                {
                                    // For someone still employed the base wage is always a 30-day
                                    // amount adjusted to the month length. In a 31-day month one
                                    // day's wage is added. For example, 30,000,000 / 30 =
                                    // 1,000,000 gives 31,000,000. A person leaving within the
                                    // month takes the prorated base pay unchanged.
                                    if (x == 31)
                                    {
                                        if (Source[i].PERSON_STATE == true)
                                        {
                                            Source[i].MonthlyFee = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null
                                                                ? bill.BILL_BPAYMENT.Value
                                                                : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value);
                                        }
                                        else
                                        {
                                            Source[i].MonthlyFee = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value) +
                                                (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null ? bill.BILL_BPAYMENT.Value / 30 : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30);
                                        }
                                    }
                                    else if (x == 29)
                                    {
                                        if (Source[i].PERSON_STATE == true)
                                        {
                                            Source[i].MonthlyFee = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null
                                                                ? bill.BILL_BPAYMENT.Value
                                                                : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value);
                                        }
                                        else
                                        {
                                            Source[i].MonthlyFee = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value) -
                                                (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null ? bill.BILL_BPAYMENT.Value / 30 : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30);
                                        }
                                    }
                                    else
                                    {
                                        // In a 30-day month a count of 28 days or fewer is
                                        // prorated at wage / 30 per day. Above that, the whole
                                        // monthly wage is used. This branch reads
                                        // LEGALSTATUSPRIVATE_BimehBroWork directly, with no
                                        // fallback to the bill.
                                        if (Source[i].NumOfDayWork <= 28)
                                        {
                                            Source[i].MonthlyFee = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30) * Source[i].NumOfDayWork;
                                        }
                                        else
                                        {
                                            if (Source[i].PERSON_STATE == true)
                                            {
                                                Source[i].MonthlyFee = societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value;
                                            }
                                            else
                                            {
                                                Source[i].MonthlyFee = societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value;
                                            }
                                        }
                                    }

                                    // A person leaving within the month has a daily wage of the
                                    // prorated base pay divided by days worked. A person still
                                    // employed has the monthly wage divided by 30. This holds even
                                    // in 29- and 31-day months, so daily × days need not equal
                                    // MonthlyFee.
                                    if (Source[i].PERSON_STATE == true)
                                    {
                                        Source[i].DailyFee = bill.BILL_BPAYMENT == null
                                                                 ? 0
                                                                 : bill.BILL_BPAYMENT / Source[i].NumOfDayWork;
                                    }
                                    else
                                    {
                                        Source[i].DailyFee = (societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork == null
                                                                 ? bill.BILL_BPAYMENT
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_BimehBroWork.Value) / 30;

                                    }

                                    // Both totals were reset to zero above, so the base wage is
                                    // the first amount in each. MonthlyMashmol is the insurable
                                    // total. MonthlyMashAndOtherazaya is the insurable plus
                                    // non-insurable total.
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + Source[i].MonthlyFee;
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + Source[i].MonthlyFee;

                                }
                                // Each benefit follows the same pattern. If the person's insurance
                                // row marks the item as insurable, it goes into MonthlyMashmol and
                                // MonthlyMazaya. Separately, unless setting 1031 is on, it also
                                // goes into MonthlyMashAndOtherazaya. An item is therefore counted
                                // once in each total, never twice in one.
                                if (bimehprivitePerson.BIMEHPRIVATE_NAOVERTIME == true)
                                {
                                    // Overtime, Friday work, night work and mission are always
                                    // taken from the bill, whatever setting 1030 says.
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + bill.BILL_NOVERTIME.Value;

                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya + bill.BILL_NOVERTIME.Value;

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + bill.BILL_NOVERTIME.Value;
                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_FAOVERTIME == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + bill.BILL_OFRIDAY.Value;

                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya + bill.BILL_OFRIDAY.Value;

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + (bill.BILL_OFRIDAY ?? bill.BILL_OFRIDAY.Value);

                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_ANWORK == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + bill.BILL_WANIGHT.Value;

                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya + bill.BILL_WANIGHT.Value;

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + (bill.BILL_WANIGHT ?? bill.BILL_WANIGHT.Value);

                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_AMISSION == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + bill.BILL_MISSION.Value;

                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya + bill.BILL_MISSION.Value;

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + bill.BILL_MISSION.Value;

                                }

                                // From here on the amount comes from the bill when setting 1030 is
                                // on, and from the legal-status record when it is off.
                                if (bimehprivitePerson.BIMEHPRIVATE_MREWARD == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                                            (refshowResult1 == true
                                                                 ? bill.BILL_REWARD.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_MREWARD);

                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                     (refshowResult1 == true
                                          ? bill.BILL_REWARD.Value
                                          : societyPrivate.LEGALSTATUSPRIVATE_MREWARD);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_REWARD.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_MREWARD);
                                }


                                if (bimehprivitePerson.BIMEHPRIVATE_AHOUSING == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                                            (refshowResult1 == true
                                                                 ? bill.BILL_HOUSING.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_AHOUSING);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                        (refshowResult1 == true
                                             ? bill.BILL_HOUSING.Value
                                             : societyPrivate.LEGALSTATUSPRIVATE_AHOUSING);

                                }
                                // Housing is added to the combined total with no setting check. It
                                // counts even when setting 1031 is on.
                                Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                    (refshowResult1 == true
                                                                             ? bill.BILL_HOUSING.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_AHOUSING);

                                if (bimehprivitePerson.BIMEHPRIVATE_AFOOD == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                       (refshowResult1 == true
                                                                 ? bill.BILL_GROCERY.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_AFOOD);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                        (refshowResult1 == true
                                             ? bill.BILL_GROCERY.Value
                                             : societyPrivate.LEGALSTATUSPRIVATE_AFOOD);

                                }
                                // Food is added to the combined total with no setting check, as
                                // housing is.
                                Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                    (refshowResult1 == true
                                                                             ? bill.BILL_GROCERY.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_AFOOD);

                                if (bimehprivitePerson.BIMEHPRIVATE_ALUNCH == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                     (refshowResult1 == true
                                                                 ? bill.BILL_LUNCH.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_ALUNCH);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                         (refshowResult1 == true
                                              ? bill.BILL_LUNCH.Value
                                              : societyPrivate.LEGALSTATUSPRIVATE_ALUNCH);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_LUNCH.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_ALUNCH);
                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_CRAMOUNT == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                     (refshowResult1 == true
                                                                 ? bill.BILL_DESCENDANTS.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_CRAMOUNT);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                         (refshowResult1 == true
                                              ? bill.BILL_DESCENDANTS.Value
                                              : societyPrivate.LEGALSTATUSPRIVATE_CRAMOUNT);

                                }
                                // The descendants amount is added to the combined total with no
                                // setting check.
                                Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_DESCENDANTS.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_CRAMOUNT);

                                if (bimehprivitePerson.BIMEHPRIVATE_PERSUASIVE == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? bill.BILL_PERSUADE.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_PERSUASIVE);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? bill.BILL_PERSUADE.Value
                                                  : societyPrivate.LEGALSTATUSPRIVATE_PERSUASIVE);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_PERSUADE.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_PERSUASIVE);
                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_AAD == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? bill.BILL_AAD.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_AAD);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? bill.BILL_AAD.Value
                                                  : societyPrivate.LEGALSTATUSPRIVATE_AAD);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_AAD.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_AAD);
                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_ASHIFT == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? bill.BILL_SHIFTS.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_ASHIFT);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? bill.BILL_SHIFTS.Value
                                                  : societyPrivate.LEGALSTATUSPRIVATE_ASHIFT);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_SHIFTS.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_ASHIFT);
                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_DLAW == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? bill.BILL_DLAW.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_DLAW);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? bill.BILL_DLAW.Value
                                                  : societyPrivate.LEGALSTATUSPRIVATE_DLAW);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_DLAW.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_DLAW);
                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_BON == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? bill.BILL_BEN.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_BON);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? bill.BILL_BEN.Value
                                                  : societyPrivate.LEGALSTATUSPRIVATE_BON);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_BEN.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_BON);
                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_OTHERS == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? bill.BILL_OTHERMAZAYA.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_OTHERS);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? bill.BILL_OTHERMAZAYA.Value
                                                  : societyPrivate.LEGALSTATUSPRIVATE_OTHERS);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_OTHERMAZAYA.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_OTHERS);
                                }

                                // When setting 1030 is off, transportation takes its amount from
                                // the family-benefit field of the legal-status record.
                                if (bimehprivitePerson.BIMEHPRIVATE_TRANSPORTATION == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? bill.BILL_TRANSPORTATION.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_FAMILYFAVORATES);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? bill.BILL_TRANSPORTATION.Value
                                                  : societyPrivate.LEGALSTATUSPRIVATE_FAMILYFAVORATES);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_TRANSPORTATION.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_FAMILYFAVORATES);
                                }

                                if (bimehprivitePerson.BIMEHPRIVATE_FAMILYFAVORATES == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? bill.BILL_FAMILYRIGHT.Value
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_FAMILYFAVORATES);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? bill.BILL_FAMILYRIGHT.Value
                                                  : societyPrivate.LEGALSTATUSPRIVATE_FAMILYFAVORATES);

                                }
                                if (checkSetting == false)
                                {
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? bill.BILL_FAMILYRIGHT.Value
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_FAMILYFAVORATES);
                                }
                                // A missing welfare amount on the bill counts as zero, so this
                                // item never throws on a null.
                                if (bimehprivitePerson.BIMEHPRIVATE_RefahAndAngize == true)
                                {
                                    Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (refshowResult1 == true
                                                                 ? (bill.BILL_RefahAndAngize.HasValue ? bill.BILL_RefahAndAngize.Value : 0)
                                                                 : societyPrivate.LEGALSTATUSPRIVATE_RefahAndAngize);
                                    Source[i].MonthlyMazaya = Source[i].MonthlyMazaya +
                                             (refshowResult1 == true
                                                  ? (bill.BILL_RefahAndAngize.HasValue ? bill.BILL_RefahAndAngize.Value : 0)
                                                  : societyPrivate.LEGALSTATUSPRIVATE_RefahAndAngize);

                                }
                                // Welfare is added to the combined total with no setting check.
                                Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (refshowResult1 == true
                                                                             ? (bill.BILL_RefahAndAngize.HasValue ? bill.BILL_RefahAndAngize.Value : 0)
                                                                             : societyPrivate.LEGALSTATUSPRIVATE_RefahAndAngize);

                                // checkSetting is reloaded here with setting 1030. From this point
                                // on it means "take the employee share from the bill", not the
                                // 1031 meaning used above. It is set back from 1031 for the next
                                // person.
                                checkSetting = Creditentites.PayRollSettingSystems.Where((a => a.SETTINGSYSTEM_Code == 1030 && (a.SETTINGSYSTEM_Recycle == false || a.SETTINGSYSTEM_Recycle == null))).FirstOrDefault()?.SETTINGSYSTEM_FLAG ?? false;
                                if (checkSetting)
                                {
                                    // With setting 1030 on, the employee's insurance share is
                                    // copied from the bill, and a missing value counts as zero.
                                    Source[i].SahmehBime = bill.BILL_SPINSURNCE ?? 0;
                                }
                                else
                                {
                                    // Otherwise the share is 7% of the insurable total, rounded to
                                    // the nearest rial. For example, 12,345,678 × 0.07 =
                                    // 864,197.46 gives 864,197.
                                    Source[i].SahmehBime = Math.Round((Source[i].MonthlyMashmol ?? 0) * 0.07);
                                }
                                // Benefits here are measured as the combined total minus the base
                                // wage, so non-insurable items are included.
                                Source[i].MonthlyMazayaMashmolAndOther =
                                    Source[i].MonthlyMashAndOtherazaya - Source[i].MonthlyFee;
                                #endregion

                            }
                            else
                            {
                                // The public insurance settings apply to anyone without a personal
                                // insurance row. If no public row exists either, the person's
                                // amounts stay unset and the print paths that read .Value on them
                                // will throw.
                                if (paybimepublic != null)
                                {
                                    Source[i].MonthlyMashmol = 0;
                                    Source[i].MonthlyMashAndOtherazaya = 0;
                                    Source[i].MonthlyMazaya = 0;
                                    // The public branch starts from the full month length and
                                    // ignores the bill's days.
                                    Source[i].NumOfDayWork = x;

                                    if (Source[i].PERSONAL_WBDATE.Value.Date > dtstart.Date && Source[i].PERSON_STATE == false)
                                    {
                                        Source[i].NumOfDayWork = x;
                                        Source[i].NumOfDayWork = x;
                                        Source[i].NumOfDayWork -= pct.GetDayOfMonth(Source[i].PERSONAL_WBDATE.Value.Date);
                                        // Same proration as the private branch, but using the
                                        // public legal-status record. A person who starts within
                                        // the month gets month length minus start day, at monthly
                                        // wage / 30 per day.
                                        bill.BILL_BPAYMENT = ((leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? leagalpublic.LEGALSTATUSPUBLIC_BRWORKRS.Value : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value) / 30) *
                                                                     Source[i].NumOfDayWork;

                                    }
                                    if (Source[i].PERSON_STATE == true)
                                    {
                                        if (Source[i].PERSONAL_WBDATE.Value.Date <= dtstart.Date)
                                        {
                                            Source[i].NumOfDayWork = (Source[i].PERSONAL_DATEENDEMPLOY.Value.Date - dtstart.Date).TotalDays;

                                            bill.BILL_BPAYMENT = ((leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? leagalpublic.LEGALSTATUSPUBLIC_BRWORKRS.Value : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value) / 30) *
                                                                 Source[i].NumOfDayWork;
                                        }
                                        else
                                        {
                                            Source[i].NumOfDayWork = (Source[i].PERSONAL_DATEENDEMPLOY.Value.Date -
                                                                     Source[i].PERSONAL_WBDATE.Value.Date).TotalDays;

                                            bill.BILL_BPAYMENT = ((leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? leagalpublic.LEGALSTATUSPUBLIC_BRWORKRS.Value : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value) / 30) * Source[i].NumOfDayWork;
                                        }
                                    }

                                    //محاسبه
                                    #region محاسبه

                                    if (paybimepublic.BIMEHPUBLIC_BRWORKRS == true)
                                    {
                                            // The month-length adjustment matches the private
                                            // branch: one extra day's wage in a 31-day month and
                                            // one less in a 29-day month. Unlike the private
                                            // branch, the 30-day case has no 28-day proration.
                                            if (x == 31)
                                            {
                                                if (Source[i].PERSON_STATE == true)
                                                {
                                                    Source[i].MonthlyFee = (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null
                                                                                 ? bill.BILL_BPAYMENT.Value
                                                                                 : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value);
                                                }
                                                else
                                                {
                                                    Source[i].MonthlyFee = (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value) +
                                                        (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? bill.BILL_BPAYMENT.Value / 30 : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value / 30);
                                                }
                                            }
                                            else if (x == 29)
                                            {
                                                if (Source[i].PERSON_STATE == true)
                                                {
                                                    Source[i].MonthlyFee = (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value);
                                                }
                                                else
                                                {
                                                    Source[i].MonthlyFee = (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value) -
                                                        (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? bill.BILL_BPAYMENT.Value / 30 : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value / 30);
                                                }
                                            }
                                            else
                                            {
                                                if (Source[i].PERSON_STATE == true)
                                                {
                                                    Source[i].MonthlyFee = (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value);
                                                }
                                                else
                                                {
                                                    Source[i].MonthlyFee = leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null ? bill.BILL_BPAYMENT.Value : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value;
                                                }
                                            }
                                            // For a person leaving within the month the daily wage
                                            // here is divided by days worked. It uses the public
                                            // base wage when set, not the prorated pay.
                                            if (Source[i].PERSON_STATE == true)
                                            {
                                                Source[i].DailyFee = (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null
                                                                         ? bill.BILL_BPAYMENT
                                                                         : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value) / Source[i].NumOfDayWork;
                                            }
                                            else
                                            {
                                                Source[i].DailyFee = (leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork == null
                                                                         ? bill.BILL_BPAYMENT
                                                                         : leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.Value) / 30;

                                            }

                                            Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + Source[i].MonthlyFee;
                                            Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + Source[i].MonthlyFee;

                                    }
                                    // In the public branch insurable items only add to
                                    // MonthlyMashmol. MonthlyMazaya stays zero, so the
                                    // summary's benefits column sums to zero for these rows. The
                                    // benefit amounts always come from the bill.
                                    if (paybimepublic.BIMEHPUBLIC_NAOVERTIME == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + bill.BILL_NOVERTIME.Value;

                                    }

                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + bill.BILL_NOVERTIME.Value;
                                    }

                                    if (paybimepublic.BIMEHPUBLIC_FAOVERTIME == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + bill.BILL_OFRIDAY.Value;

                                    }

                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + (bill.BILL_OFRIDAY ?? bill.BILL_OFRIDAY.Value);

                                    }

                                    if (paybimepublic.BIMEHPUBLIC_ANWORK == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + bill.BILL_WANIGHT.Value;

                                    }

                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + (bill.BILL_WANIGHT ?? bill.BILL_WANIGHT.Value);

                                    }
                                    if (paybimepublic.BIMEHPUBLIC_AMISSION == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol + bill.BILL_MISSION.Value;

                                    }

                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya + bill.BILL_MISSION.Value;

                                    }

                                    if (paybimepublic.BIMEHPUBLIC_MREWARD == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                                                bill.BILL_REWARD.Value;

                                    }

                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                            bill.BILL_REWARD.Value;
                                    }

                                    if (paybimepublic.BIMEHPUBLIC_AHOUSING == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                       (bill.BILL_HOUSING.Value);

                                    }
                                    // Housing goes into the combined total with no setting check.
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                    (bill.BILL_HOUSING.Value);

                                    if (paybimepublic.BIMEHPUBLIC_AFOOD == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                          (bill.BILL_GROCERY.Value);

                                    }
                                    // Food goes into the combined total with no setting check.
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (bill.BILL_GROCERY.Value);

                                    if (paybimepublic.BIMEHPUBLIC_ALUNCH == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                        (bill.BILL_LUNCH.Value);

                                    }
                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (bill.BILL_LUNCH.Value);
                                    }

                                    if (paybimepublic.BIMEHPUBLIC_CRAMOUNT == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                        (bill.BILL_DESCENDANTS.Value);

                                    }
                                    // Descendants go into the combined total with no setting
                                    // check.
                                    Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                    (bill.BILL_DESCENDANTS.Value);

                                    if (paybimepublic.BIMEHPUBLIC_PERSUASIVE == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                        (bill.BILL_PERSUADE.Value);

                                    }
                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (bill.BILL_PERSUADE.Value);
                                    }

                                    if (paybimepublic.BIMEHPUBLIC_BON == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                        (bill.BILL_BEN.Value);

                                    }

                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (bill.BILL_BEN ?? bill.BILL_BEN.Value);
                                    }

                                    if (paybimepublic.BIMEHPUBLIC_OTHERS == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                        (bill.BILL_OTHERMAZAYA.Value);

                                    }

                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (bill.BILL_OTHERMAZAYA ?? bill.BILL_OTHERMAZAYA.Value);
                                    }

                                    if (paybimepublic.BIMEHPUBLIC_TRANSPORTATION == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                        (bill.BILL_TRANSPORTATION.Value);

                                    }

                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (bill.BILL_TRANSPORTATION ?? bill.BILL_TRANSPORTATION.Value);
                                    }

                                    if (paybimepublic.BIMEHPUBLIC_FAMILYFAVORATES == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                        (bill.BILL_FAMILYRIGHT.Value);

                                    }
                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (bill.BILL_FAMILYRIGHT ?? bill.BILL_FAMILYRIGHT.Value);
                                    }
                                    if (paybimepublic.BIMEHPUBLIC_RefahAndAngize == true)
                                    {
                                        Source[i].MonthlyMashmol = Source[i].MonthlyMashmol +
                                         (bill.BILL_RefahAndAngize.HasValue ? bill.BILL_RefahAndAngize.Value : 0);

                                    }
                                    if (checkSetting == false)
                                    {
                                        Source[i].MonthlyMashAndOtherazaya = Source[i].MonthlyMashAndOtherazaya +
                                                                        (bill.BILL_RefahAndAngize.HasValue ? bill.BILL_RefahAndAngize.Value : 0);
                                    }


                                    // Here benefits are the insurable total minus the base wage.
                                    // This differs from the private branch, which uses the
                                    // combined total.
                                    Source[i].MonthlyMazayaMashmolAndOther =
                                        Source[i].MonthlyMashmol - Source[i].MonthlyFee;
                                    // The 7% employee share is rounded to the nearest rial, and
                                    // the 1030 setting is not consulted. For example, 10,000,000
                                    // gives 700,000.
                                    Source[i].SahmehBime = Math.Round((Source[i].MonthlyMashmol ?? 0) * 7 / 100);
                                    #endregion
                                }
                            }
                            // The first employment record found for the person supplies the date
                            // printed in the list. If there is none, the date stays null.
                            Source[i].EMPLOYMENT_DATE = Creditentites.PayRollEmployments.Where((p => p.PERSONALID == Source[i].PERSONALID))
                                .FirstOrDefault()
                                ?.EMPLOYMENT_EMPLOYMENT_DATE;
                        }
                    }
                    bool t1 = false;
                    // The default comparer for a nullable date puts null first. So people still
                    // employed are listed first, then those leaving, in order of end date.
                    Source = Source.OrderBy(p => p.PERSONAL_DATEENDEMPLOY).ToList();
                    this.Grdfile.ItemsSource = Source;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            showpersonal();
        }

        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
            showpersonal();
        }

        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            showpersonal();
        }

        private void cmbSort1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {


        }

        private void ButtonObject_Click(object sender, RoutedEventArgs e)
        {

 
        }

        #region Save
        /// <summary>
        /// Writes DSKWOR00.txt, one line per employee, and DSKKAR00.txt, one summary line, into a
        /// chosen folder. It uses the figures already computed in the grid, so showpersonal must
        /// have run for the current month.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Warning", "با توجه به تنظیمات متعدد و تاثیر آن برروی مقادیر موجود در لیست بیمه، قبل از تهیه دیسکت لطفا مقادیر را بررسی نمایید.\n                                      وجود هرگونه مغایرت احتمالی در لیست ، برعهده کاربر می باشد."), Lang.ChangLanguage("Header.Message", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                using (var Creditentites = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // An employer entry is required for the summary line. Without it nothing is
                    // written.
                    PayRollPraesidium praesidium =
                        Creditentites.PayRollPraesidiums.Where(w => w.PRAESIDIUM_POST.Contains(Lang.ChangLanguage("PayRoll.Employer", "کارفرما"))).FirstOrDefault();
                    if (praesidium == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.NoEmployerIsNotDefined", "هیچ کارفرمایی تعریف نشده است"), "", System.Windows.MessageBoxButton.OK);
                        return;
                    }
                    FolderBrowserDialog fs = new FolderBrowserDialog();
                    if (fs.ShowDialog() != DialogResult.OK)
                        return;
                    PayRollCompany comp = Creditentites.PayRollCompanies.FirstOrDefault();
                    // The month is zero-padded to two digits for both files.
                    string str1 = month.ToString();
                    if (month.ToString().Length == 1)
                    {
                        str1 = "0" + str1;
                    }

                    // The disk file names and the comma-separated layout are fixed by the
                    // receiving system. Default encoding is the system ANSI code page. The Persian
                    // text is converted first so that it fits that code page.
                    StreamWriter writerBimery = new StreamWriter(fs.SelectedPath + @"\DSKWOR00.txt", false, Encoding.Default);


                    // Only rows with LEAVE_FULLTIME set are written. showpersonal sets it true on
                    // every row, so this includes the whole grid.
                    List<Class.PersonalTableNew> Allpersonal = Source.Where(w => w.LEAVE_FULLTIME == true).ToList();
                    // Unicode to Iran-System conversion is the program's own ssCvt.win_To_iran.
                    var Converter = new { Uni2IrSys = (Func<string, string>)Class.ssCvt.win_To_iran };
                    foreach (var item in Allpersonal)
                    {
                        Class.PersonalTableNew w6 = item;
                        #region calculate
                        // The running row count is kept in a field so the error handlers below can
                        // see how far writing got.
                        countalerror++;
                        string strfdate = "";
                        int kar = x;
                        if (w6.PERSONAL_DATEENDEMPLOY != null)
                        {
                            DateTime dts = (DateTime)w6.PERSONAL_DATEENDEMPLOY;
                            dts = dts.Date;
                            strfdate = dts.ToString("yy/MM/dd");
                            kar = int.Parse(w6.NumOfDayWork.ToString());
                        }
                        // Days worked are always taken from the row. The end-date branch above
                        // only adds the end-date text.
                        kar = int.Parse(w6.NumOfDayWork.ToString());
                        string str2 = "";
                        string str4 = "";
                        string str5 = "";
                        string str6 = "";
                        string str7 = "";
                        string str8 = "";
                        string str9 = "";
                        string str10 = "";
                        string str11 = "";
                        string str12 = "";
                        string str13 = "";
                        string str14 = "";
                        string str15 = "";
                        string str16 = "";
                        string str17 = "";
                        string str18 = "";
                        string str19 = "";
                        string str20 = "";
                        string str21 = "";
                        string str22 = "";
                        string str23 = "";
                        string str24 = "";
                        string str25 = "";
                        string str26 = "";
                        string str27 = "";
                        string str28 = "";
                        try
                        {
                            // An empty father name or birthplace is replaced before conversion, so
                            // the field is never empty. The birthplace gets the localized "other"
                            // text.
                            str10 = w6.PERSON_FNAME != "" ? w6.PERSON_FNAME : " ";
                            str12 = w6.PERSON_PLACEB != "" ? w6.PERSON_PLACEB : Lang.ChangLanguage("PayRoll.Other", "سایر");
                            str2 = comp.COMPANY_IDKARGHAH.ToString();
                            // The year and month go into the file as two digits each. For example,
                            // 1402 becomes 02 and month 7 becomes 07.
                            str4 = year.ToString().Substring(2);
                            str5 = str1;
                            str6 = txtListNum.Text;
                            str7 = w6.PERSONAL_INSNUMBER;
                            str8 = Converter.Uni2IrSys(w6.PERSONAL_NAME);
                            str9 = Converter.Uni2IrSys(w6.PERSONAL_FAMILY);
                            str10 = Converter.Uni2IrSys(str10);
                            str11 = w6.PERSON_IDNUM;
                            str12 = Converter.Uni2IrSys(str12);
                            str13 = Converter.Uni2IrSys(w6.PERSON_GENDER == true ? Lang.ChangLanguage("PayRoll.TheMan", "مرد") : Lang.ChangLanguage("Fixed.TheWoman", "زن"));
                            str14 = Converter.Uni2IrSys(w6.PERSON_NATIONALITY != "" ? w6.PERSON_NATIONALITY : "");
                            str15 = Converter.Uni2IrSys(w6.PERSONAL_JOB);
                            // A start date is written only when the person started on or after the
                            // first of the month. Otherwise the field is left empty.
                            if (dtstart.Date <= item.PERSONAL_WBDATE.Value.Date)
                            {
                                DateTime spdate = w6.PERSONAL_WBDATE.Value;
                                spdate = spdate.Date;
                                str16 = spdate.ToString("yy/MM/dd");
                            }
                            else
                            {
                                if (item.PERSONAL_DATEENDEMPLOY != null)
                                {
                                    if (dtstart.Date <= item.PERSONAL_WBDATE.Value.Date)
                                    {
                                        DateTime spdate = w6.PERSONAL_WBDATE.Value;
                                        spdate = spdate.Date;
                                        str16 = spdate.ToString("yy/MM/dd");
                                    }
                                    else
                                    {
                                        str16 = "";
                                    }

                                }
                                else
                                {
                                    str16 = "";

                                }
                            }
                            str17 = strfdate;
                            str18 = kar.ToString();
                            // Every amount is floored to whole rials before writing. The employee
                            // share is recomputed here as floor(insurable × 7 / 100) rather than
                            // read from SahmehBime.
                            str19 = Math.Floor(((double)w6.DailyFee)).ToString();
                            str20 = Math.Floor(((double)w6.MonthlyFee)).ToString();
                            str21 = Math.Floor(((double)w6.MonthlyMazaya)).ToString();
                            str22 = Math.Floor(((double)w6.MonthlyMashmol)).ToString();
                            str23 = Math.Floor(((double)w6.MonthlyMashAndOtherazaya)).ToString();
                            str24 = Math.Floor(((double)w6.MonthlyMashmol) * 7 / 100).ToString();
                            str25 = "0";
                            str26 = w6.PERSONAL_JOBCODE.ToString();
                            DateTime? ndates = w6.PERSON_BDATE == null ? (DateTime?)null : w6.PERSON_BDATE.Value.Date;
                            str27 = ndates == null ? "" : ndates.Value.ToString("yy/MM/dd");
                            str28 = w6.PERSON_NCODE;
                        }
                        catch (Exception ex)
                        {

                            // An error in one row is shown and the row is not written. Later
                            // rows continue.
                            System.Windows.MessageBox.Show(ex.Message);
                            continue;
                        }
                        // The field order is fixed. An empty field sits between birthplace and
                        // gender, and field 25 is always 0.
                        string string2 = str2 + "," + str4 + "," + str5 + "," + str6 + "," + str7 + "," + str8 + "," + str9 + "," + str10 + "," + str11 + "," + str12 + "," + ("") + "," + str13 + "," + str14 + "," + str15 + "," + str16 + "," + str17 + "," + str18 + "," + str19 + "," + str20 + "," + str21 + "," + str22 + "," + str23 + "," + str24 + "," + str25 + "," + str26 + "," + str27 + "," + str28;
                        writerBimery.WriteLine(string2);
                        #endregion
                    }
                    // The employee file is closed before the summary is built. Any exception from
                    // here on leaves it written.
                    writerBimery.Close();

                    Class.PersonalTableNew row = this.Grdfile.Items[0] as Class.PersonalTableNew;
                    try
                    {
                        string str1_1 = "";
                        str1_1 = praesidium.PRAESIDIUM_NAME + praesidium.PRAESIDIUM_FAMILY;
                        str1_1 = Converter.Uni2IrSys(str1_1);
                        string str2 = Converter.Uni2IrSys(comp.COMPANY_OADDRESS != "" ? comp.COMPANY_OADDRESS : " ");
                        string str3 = Converter.Uni2IrSys(comp.COMPANY_CNAMEPERSIAN != "" ? comp.COMPANY_CNAMEPERSIAN : " ");
                        // The summary line uses sums of per-row floored values. For example, an
                        // insurable total of 50,000,000 gives an employer share of 10,000,000 at
                        // 20% and an unemployment share of 1,500,000 at 3%. The constant 23 and
                        // the trailing zeros are fixed fields.
                        string s = comp.COMPANY_IDKARGHAH.ToString() + "," +
                                   str3 + "," +
                                   str1_1 + "," +
                                   str2 + "," +
                                   1 + "," + int.Parse(year.ToString().Substring(2)) +
                                   "," + str1 + "," + txtListNum.Text + ",0," + Allpersonal.Count +
                                   "," + Math.Floor(Allpersonal.Sum(p => p.NumOfDayWork).Value).ToString() + "," +
                                   Math.Floor((Allpersonal.Sum(p => Math.Floor(p.DailyFee.Value)))) + "," + Math.Floor((Allpersonal.Sum(p => Math.Floor(p.MonthlyFee.Value)))) + "," +
                                   Math.Floor(Allpersonal.Sum(p => p.MonthlyMazaya).Value) + "," + Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value))) +
                                   "," + Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashAndOtherazaya.Value)))
                                   + "," + Math.Floor(Allpersonal.Sum(p => Math.Floor(p.SahmehBime.Value))) + "," + Math.Floor((Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value))) * 20 / 100) +
                                   "," + Math.Floor((Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value))) * 3 / 100) +
                                   ",23," + 0 + "," + 0;
                        // The summary is written with Write, so the file holds one line without a
                        // trailing newline.
                        using (StreamWriter writerKar = new StreamWriter(fs.SelectedPath + @"\DSKKAR00.txt", false, Encoding.Default))
                        {
                            writerKar.Write(s); //KAR
                        }
                    }
                    catch (Exception ex)
                    {
                        int i = countalerror;
                        SharedDLL.ClassExceptions.exeption(ex, "");
                    }

                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.TheFileWasSavedInsurance", "فایل بیمه ذخیره گردید"), "", System.Windows.MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                int i = countalerror;
                SharedDLL.ClassExceptions.exeption(ex, "خطا در ذخیره فایل بیمه");
            }
        }
        #endregion

        /// <summary>
        /// Leaving the year box refreshes the list if the month or year text changed.
        /// </summary>
        private void txtyears_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtmonth.Text != tmonthv || txtyears.Text != year.ToString())
                {
                    tmonthv = txtmonth.Text;
                    showpersonal();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtmonth_TextInput(object sender, TextCompositionEventArgs e)
        {
            if (e.Text != "")
            {
                // Each typed digit is checked alone. A value above 12 is replaced with 12, but a
                // two-digit value such as 13 is not seen as one number.
                if (int.Parse(e.Text) > 12)
                {
                    txtmonth.Text = "12";
                }
            }
        }

        private void txtmonth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Only text that parses as an integer gets through. Letters and symbols are
                // blocked before they reach the box. This handler is shared by the year, month and
                // list number boxes.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void txtyears_TextInput(object sender, TextCompositionEventArgs e)
        {
        }

        private void txtmonth_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtmonth.Text != tmonthv)
                {
                    tmonthv = txtmonth.Text;
                    showpersonal();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the monthly insurance list template with one entry per employee plus company
        /// totals and opens a preview.
        /// </summary>
        private void ButtonPrintAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var Creditentites = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The printed list is ordered by family name, unlike the grid and the disk
                    // file.
                    List<Class.PersonalTableNew> Allpersonal = Source.Where(w => w.LEAVE_FULLTIME == true).OrderBy(p => p.PERSONAL_FAMILY).ToList();


                    PayRollPraesidium praesidium = Creditentites.PayRollPraesidiums.Where(w => w.PRAESIDIUM_POST.Contains(Lang.ChangLanguage("PayRoll.Employer", "کارفرما"))).FirstOrDefault();
                    PayRollCompany comp = Creditentites.PayRollCompanies.FirstOrDefault();
                    //=====
                    string fmanagername = "";
                    // A missing employer entry leaves the manager name empty rather than failing.
                    if (praesidium != null)
                        fmanagername = praesidium.PRAESIDIUM_NAME + " " + praesidium.PRAESIDIUM_FAMILY;
                    //=====
                    List<Class.PrintBimehPersonList> printDataPersonList = new List<Class.PrintBimehPersonList>();
                    Class.PrintClassAllBimeh printData = new Class.PrintClassAllBimeh();

                    foreach (var item in Allpersonal)
                    {
                        #region calculate
                        int kar = x;
                        Class.PersonalTableNew w6 = item;
                        if (item.PERSONAL_DATEENDEMPLOY != null)
                        {
                            kar = int.Parse(item.NumOfDayWork.ToString());
                        }
                        // TryParse overwrites kar in every case. A null days value gives 0.
                        int.TryParse(item.NumOfDayWork.ToString(), out kar);

                        {
                            // Add For list print
                            Class.PrintBimehPersonList pDataObject = new Class.PrintBimehPersonList();
                            pDataObject.NameFamily = w6.PERSONAL_FAMILY + " " + w6.PERSONAL_NAME;
                            pDataObject.BimehCode = w6.PERSONAL_INSNUMBER;
                            pDataObject.FatherName = w6.PERSON_FNAME;
                            pDataObject.IDNum = w6.PERSON_IDNUM;
                            // A start date is printed only when the person started on or after the
                            // first of the month. Otherwise it stays unset.
                            if (dtstart.Date <= item.PERSONAL_WBDATE.Value.Date)
                            {
                                pDataObject.WorkingBiginDate = w6.PERSONAL_WBDATE.Value.Date;

                            }
                            else
                            {
                                if (item.PERSONAL_DATEENDEMPLOY != null)
                                {
                                    if (dtstart.Date <= item.PERSONAL_WBDATE.Value.Date)
                                    {
                                        pDataObject.WorkingBiginDate = w6.PERSONAL_WBDATE.Value.Date;
                                    }

                                }

                            }
                            pDataObject.EndWorkingBiginDate = w6.PERSONAL_DATEENDEMPLOY;
                            pDataObject.Job = w6.PERSONAL_JOB;
                            pDataObject.dayWorkingCount = kar;
                            pDataObject.DaylyFee = Math.Floor(((double)w6.DailyFee));
                            pDataObject.MonthlyFee = Math.Floor(((double)w6.MonthlyFee));
                            pDataObject.MonthlyMazaya = Math.Floor(((double)w6.MonthlyMazaya));
                            pDataObject.MonthlyFeeMazaya = Math.Floor(((double)w6.MonthlyMashmol));
                            pDataObject.GHayreMashmol = Math.Floor(((double)w6.MonthlyMashAndOtherazaya));
                            // The printed employee share is recomputed as floored 7% of the
                            // insurable total, not read from SahmehBime.
                            pDataObject.HagheBime = Math.Floor(((double)w6.MonthlyMashmol) * 7 / 100);
                            pDataObject.NationalCode = w6.PERSON_NCODE;
                            pDataObject.EmpolymentDate = w6.EMPLOYMENT_DATE;
                            printDataPersonList.Add(pDataObject);
                        }
                        #endregion
                    }
                    printData.CompanyID = comp.COMPANY_IDKARGHAH.ToString();
                    printData.CompanyName = comp.COMPANY_CNAMEPERSIAN != "" ? comp.COMPANY_CNAMEPERSIAN : " ";
                    printData.ManegerName = fmanagername;
                    printData.CompanyAddress = comp.COMPANY_OADDRESS != "" ? comp.COMPANY_OADDRESS : " ";
                    // The full year is printed here, while the summary print uses two digits.
                    printData.Yearn = year.ToString();
                    if (month.ToString().Length == 1)
                    {
                        printData.monthn = "0" + month.ToString();
                    }
                    else
                    {
                        printData.monthn = month.ToString();
                    }
                    printData.ListID = txtListNum.Text;
                    if (month == 1)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.April", "فروردین");
                    }
                    else if (month == 2)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.May", "اردیبهشت");
                    }
                    else if (month == 3)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.June", "خرداد");
                    }
                    else if (month == 4)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.Bar", "تیر");
                    }
                    else if (month == 5)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.August", "مرداد");
                    }
                    else if (month == 6)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.September", "شهریور");
                    }
                    else if (month == 7)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.Seal", "مهر");
                    }
                    else if (month == 8)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.November", "آبان");
                    }
                    else if (month == 9)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.December", "آذر");
                    }
                    else if (month == 10)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.Di", "دی");
                    }
                    else if (month == 11)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.ToMe", "بهمن");
                    }
                    else
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.March", "اسفند");
                    }
                    // Unemployment (3%), employer (20%) and employee (7%) shares are each floored
                    // from the sum of floored insurable totals. Their floored sum is the total
                    // due.
                    printData.BikariBimeh = Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 3 / 100);
                    printData.ManegerBimehAmount = Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 20 / 100);
                    printData.SumBimeAmount =
                        Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 3 / 100) +
                        Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 20 / 100) +
                        Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 7 / 100);
                    printData.PeymanRadif = "000";
                    StiReport Repo = new Stimulsoft.Report.StiReport();
                    // The report prints only when the PrintPayRoll folder exists under the working
                    // directory. Otherwise nothing is shown and no message appears.
                    if (Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                    {
                        Repo.Load(Environment.CurrentDirectory + @"\PrintPayRoll\RepBimeh.mrt");
                        Repo.RegBusinessObject("BimePrintPersonal", printDataPersonList);
                        Repo.RegBusinessObject("BimehCompany", printData);
                        Repo.Compile();
                        Repo.Show();
                    }


                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills the summary template with company details, head count and the 3%, 20% and 7%
        /// totals, then opens a preview.
        /// </summary>
        private void ButtonPrintMadeh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var Creditentites = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<Class.PersonalTableNew> Allpersonal =
                        Source.Where(w => w.LEAVE_FULLTIME == true).OrderBy(p => p.PERSONAL_FAMILY).ToList();
                    PayRollPraesidium praesidium = Creditentites.PayRollPraesidiums.Where(
                        w => w.PRAESIDIUM_POST.Contains(Lang.ChangLanguage("PayRoll.Employer", "کارفرما"))).FirstOrDefault();
                    PayRollCompany comp = Creditentites.PayRollCompanies.FirstOrDefault();
                    string fmanagername = "";
                    // An employer entry must exist here. Unlike the full list print, a missing one
                    // throws and ends up in the handler.
                    fmanagername = praesidium.PRAESIDIUM_NAME + " " + praesidium.PRAESIDIUM_FAMILY;
                    Class.PrintClassAllBimeh printData = new Class.PrintClassAllBimeh();
                    printData.CompanyID = comp.COMPANY_IDKARGHAH.ToString();
                    printData.CompanyName = comp.COMPANY_CNAMEPERSIAN != "" ? comp.COMPANY_CNAMEPERSIAN : " ";
                    printData.ManegerName = fmanagername;
                    printData.CompanyAddress = comp.COMPANY_OADDRESS != "" ? comp.COMPANY_OADDRESS : " ";
                    // The summary prints a two-digit year.
                    printData.Yearn = year.ToString().Substring(2);
                    if (month.ToString().Length == 1)
                    {
                        printData.monthn = "0" + month.ToString();
                    }
                    else
                    {
                        printData.monthn = month.ToString();
                    }
                    printData.ListID = txtListNum.Text;
                    if (month == 1)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.April", "فروردین");
                    }
                    else if (month == 2)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.May", "اردیبهشت");
                    }
                    else if (month == 3)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.June", "خرداد");
                    }
                    else if (month == 4)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.Bar", "تیر");
                    }
                    else if (month == 5)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.August", "مرداد");
                    }
                    else if (month == 6)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.September", "شهریور");
                    }
                    else if (month == 7)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.Seal", "مهر");
                    }
                    else if (month == 8)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.November", "آبان");
                    }
                    else if (month == 9)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.December", "آذر");
                    }
                    else if (month == 10)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.Di", "دی");
                    }
                    else if (month == 11)
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.ToMe", "بهمن");
                    }
                    else
                    {
                        printData.MonthName = Lang.ChangLanguage("PayRoll.March", "اسفند");
                    }
                    printData.BikariBimeh = Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 3 / 100);
                    printData.ManegerBimehAmount = Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 20 / 100);
                    printData.SumBimeAmount =
                        Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 3 / 100) +
                        Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 20 / 100) +
                        Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 7 / 100);
                    printData.PeymanRadif = "000";
                    printData.PersonCount = Allpersonal.Count;
                    printData.SahmeBimeh = Math.Floor(Allpersonal.Sum(p => Math.Floor(p.MonthlyMashmol.Value)) * 7 / 100);
                    printData.BimehBranch = comp.COMPANY_SUBAVTIVITY;
                    StiReport Repo = new Stimulsoft.Report.StiReport();
                    if (Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                    {
                        Repo.Load(Environment.CurrentDirectory + @"\PrintPayRoll\Bimeh.mrt");
                        Repo.RegBusinessObject("PrintMadeh", printData);
                        Repo.Compile();
                        Repo.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The employer's (manager's) sheet: the summary the manager signs, with the manager's
        /// name and the employer's share, is the one ButtonPrintMadeh prints.
        /// </summary>
        private void ButtonPrintMneger_Click(object sender, RoutedEventArgs e)
        {
            ButtonPrintMadeh_Click(sender, e);
        }

        /// <summary>
        /// The insurance number search box accepts digits only.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Changing the group reloads the whole list for the current month.
        /// </summary>
        private void cmbGroup_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                this.showpersonal();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Grdfile_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // The column is recognised by its translated header text. Renaming the header or
                // its translation stops the recalculation.
                if (e.Column.Header.ToString() == Lang.ChangLanguage("PayRoll.Function","کارکرد"))
                {
                    Class.PersonalTableNew object1 = this.Grdfile.SelectedItem as Class.PersonalTableNew;
                    // Days above 31 are capped to 30 for months 7 to 12 and to 31 for months 1 to
                    // 6. Month 12's 29 days are not considered.
                    if (object1.NumOfDayWork > 31)
                    {
                        if (this.txtmonth.Text != "")
                        {
                            if (int.Parse(this.txtmonth.Text) > 6)
                            {
                                object1.NumOfDayWork = 30;
                            }
                            else
                            {
                                object1.NumOfDayWork = 31;
                            }
                        }
                    }

                    // After days are edited, base wage = days × daily wage and insurable =
                    // benefits + base wage. The combined total is set equal to the insurable
                    // total, so the non-insurable items added earlier are dropped.
                    object1.MonthlyFee = object1.NumOfDayWork * object1.DailyFee;
                    object1.MonthlyMashmol = object1.MonthlyMazaya + object1.MonthlyFee;
                    object1.MonthlyMashAndOtherazaya = object1.MonthlyMashmol;
                    // The 7% share here is not rounded, unlike the list calculation.
                    object1.SahmehBime = (object1.MonthlyMashmol * 7 / 100);
                    // The grid is reordered and reassigned so the edited row keeps the end-date
                    // order used by the disk file and prints.
                    this.Source = (from p in Source
                                   orderby p.PERSONAL_DATEENDEMPLOY
                                   select p).ToList();
                    this.Grdfile.ItemsSource = Source;

                    this.Grdfile.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
