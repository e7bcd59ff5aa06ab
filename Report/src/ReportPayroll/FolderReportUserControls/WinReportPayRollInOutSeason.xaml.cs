/*
 * Shows one person's working-state entries for a three-month season in three grids and prints them
 * with monthly totals. The constructor stores the dates, season number and person, loads the
 * person record and calls fillList, which fetches the entries through getMonthlyState and passes
 * them to getlList. getlList maps the season number to three month numbers and labels, summarizes
 * each month into ClsDetail1 to ClsDetail3 through CalCulateBillDetail, pads each month with empty
 * entries and binds the grids. PrintS, run from the print button, reads those summaries and the
 * grids' lists, so it has data only after getlList has run through.
 */
using Report.Class;
using ReportPayroll.Class;
using SharedDLL.DocumentEngine;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace ReportPayroll.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinReportPayRollInOutSeason.xaml
    /// </summary>
    public partial class WinReportPayRollInOutSeason : Window
    {
        /// <summary>
        /// Stays 0 with the parameterless constructor. fillList uses it as the person key, and
        /// PrintS uses it to order entries.
        /// </summary>
        private int personalid = 0;
        AccountingDataContext.PayRollPersonal pers = new AccountingDataContext.PayRollPersonal();
        List<ClassCalculatepersonimOut> lstp = new List<ClassCalculatepersonimOut>();
        List<ClassBillDetailcycle> BillCycle = new List<ClassBillDetailcycle>();
        List<profilecycle> Procycle = new List<profilecycle>();
        int leaveRowCount = 0;
        System.Globalization.PersianCalendar ptc = new System.Globalization.PersianCalendar();
        /// <summary>
        /// Season number handed to getlList. Values other than 1 to 4 leave the month fields and
        /// labels as they were.
        /// </summary>
        int seasonnum = 0;
        /// <summary>
        /// Hold DateTime.MinValue until the parameterized constructor sets them. fillList and the
        /// print header read them.
        /// </summary>
        DateTime Start = new DateTime();
        DateTime End = new DateTime();
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        int pert;
        DateTime st;
        DateTime en;
        int p;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Month numbers and their translated labels for the season. getlList sets them and filters
        /// entries by M1 to M3.
        /// </summary>
        int M1 = 0; string S1 = ""; int M2 = 0; string S2 = ""; int M3 = 0; string S3 = "";

        /// <summary>
        /// Per-month summaries for M1, M2 and M3, built by getlList. PrintS reads their sums, so it
        /// depends on getlList having replaced these initial objects.
        /// </summary>
        ClassBillDetailcycle ClsDetail1 = new ClassBillDetailcycle();
        ClassBillDetailcycle ClsDetail2 = new ClassBillDetailcycle();
        ClassBillDetailcycle ClsDetail3 = new ClassBillDetailcycle();
        /// <summary>
        /// Runs fillList with personalid 0, DateTime.MinValue dates and season 0, so no month
        /// branch in getlList matches.
        /// </summary>
        public WinReportPayRollInOutSeason()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            fillList();

        }
        /// <summary>
        /// An empty _leaveRowCount keeps 0 padding rows per month. Any other non-numeric text makes
        /// int.Parse throw here, outside any handler. InitializeComponent runs before fillList
        /// because getlList writes txt1 to txt3 and the grids.
        /// </summary>
        public WinReportPayRollInOutSeason(int _personalid, DateTime firstDate, DateTime lastDate, int _seasonnum, string _leaveRowCount)
        {
            // The context is used only to load pers and is disposed when the constructor ends.
            // pers is null if no person has this id.
            using (Asan_dbAsan7 _db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {
                if(_leaveRowCount!="")
                    leaveRowCount =int.Parse( _leaveRowCount);

                Start = firstDate;
                End = lastDate;
                seasonnum = _seasonnum;
                personalid = _personalid;
                pers = _db.PayRollPersonals.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                InitializeComponent();
                new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
                fillList();
            }
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            PrintS();
        }

        /// <summary>
        /// Errors in fetching or in getlList, such as a month with no entries, are reported through
        /// ClassExceptions, and the grids keep their previous contents.
        /// </summary>
        private void fillList()
        {
            try
            {
                Report.Class.getMonthlyState q = new Report.Class.getMonthlyState();
                // The eleven flags are all passed as true, and the entries come back for the whole
                // Start to End range, not split by month.
                lstp = q.GetListWorkingState(personalid, Start, End, true, true, true, true, true, true, true, true, true, true, true);

                getlList(lstp, seasonnum, leaveRowCount);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Precondition: lstallinout is ordered month by month, with all M1 entries first, then M2,
        /// then M3, because the date ranges are read by position. The passed list is modified:
        /// padding entries are appended to it, so lstp holds them afterwards.
        /// </summary>
        public void getlList(List<ClassCalculatepersonimOut> lstallinout, int Mes, int freeRow = 5)
        {
            // Season 1 covers months 1 to 3, season 2 months 4 to 6, season 3 months 7 to 9 and
            // season 4 months 10 to 12. Each label is looked up by key, with the given text as
            // fallback.
            if (Mes == 1)
            {
                M1 = 1;
                M2 = 2;
                M3 = 3;
                S1 = Lang.ChangLanguage(" PayRoll.April", "فروردین");
                S2 = Lang.ChangLanguage("  PayRoll.May", "اردیبهشت");
                S3 = Lang.ChangLanguage(" PayRoll.June", "خرداد");
                txt1.Text = S1;
                txt2.Text = S2;
                txt3.Text = S3;
            }
            else if (Mes == 2)
            {
                M1 = 4;
                M2 = 5;
                M3 = 6;
                S1 = Lang.ChangLanguage(" PayRoll.July", "تیر");
                S2 = Lang.ChangLanguage(" PayRoll.August", "مرداد");
                S3 = Lang.ChangLanguage(" PayRoll.September", "شهریور");
                txt1.Text = S1;
                txt2.Text = S2;
                txt3.Text = S3;
            }
            else if (Mes == 3)
            {
                M1 = 7;
                M2 = 8;
                M3 = 9;
                S1 = Lang.ChangLanguage(" PayRoll.October", "مهر");
                S2 = Lang.ChangLanguage(" PayRoll.November", "ابان");
                S3 = Lang.ChangLanguage(" PayRoll.December", "اذر");
                txt1.Text = S1;
                txt2.Text = S2;
                txt3.Text = S3;
            }
            else if (Mes == 4)
            {
                M1 = 10;
                M2 = 11;
                M3 = 12;
                S1 = Lang.ChangLanguage(" PayRoll.January", "دی");
                S2 = Lang.ChangLanguage(" PayRoll.February", "بهمن");
                S3 = Lang.ChangLanguage(" PayRoll.March", "اسفند");
                txt1.Text = S1;
                txt2.Text = S2;
                txt3.Text = S3;
            }
            List<ClassCalculatepersonimOut> lstpr = new List<ClassCalculatepersonimOut>();

            Report.Class.CalCulateBillDetail T = new CalCulateBillDetail();
            ClsDetail1 = new ClassBillDetailcycle();
            // Month 1 runs from the list's first entry to index bil1 - 1; with a bil1 of 31 that
            // is indices 0 to 30. If no entry belongs to M1, bil1 is 0 and index -1 throws.
            var bil1 = lstallinout.Where(w => w.Month_saber == M1).Count();
            ClsDetail1 = T.classRetBill(lstallinout.Where(w => w.Month_saber == M1).ToList(),
                                                                                  personalid, lstallinout.FirstOrDefault().datetimeDay,
                                                                                  lstallinout[bil1 - 1].datetimeDay, 0);
            var bil2 = lstallinout.Where(w => w.Month_saber == M2).Count();
            ClsDetail2 = new ClassBillDetailcycle();
            // The date range for month 2 runs from the first entry of month 2 to the last
            // entry of month 2. Example: bil1 = 31, bil2 = 31 → indices 31 to 61.
            ClsDetail2 = T.classRetBill(lstallinout.Where(w => w.Month_saber == M2).ToList(),
                                                                   personalid, lstallinout[bil1].datetimeDay,
                                                                   lstallinout[bil1 + bil2 - 1].datetimeDay, 0);
            var bil3 = lstallinout.Where(w => w.Month_saber == M3).Count();
            ClsDetail3 = new ClassBillDetailcycle();
            // The date range for month 3 runs from the first entry of month 3 to the last entry of
            // month 3. Example: 31, 31, 30 → indices 62 to 91.
            ClsDetail3 = T.classRetBill(lstallinout.Where(w => w.Month_saber == M3).ToList(),
                                                                  personalid, lstallinout[bil1 + bil2].datetimeDay,
                                                                  lstallinout[bil1 + bil2 + bil3 - 1].datetimeDay, 0);
            // freeRow empty entries are added per month after the summaries are built, so they
            // show in the grids and the print but not in the totals. For example, a freeRow of 3
            // adds 9 entries, 3 per month.
            for (int i = 0; i < freeRow; i++)
            {

                ClassCalculatepersonimOut item3 = new ClassCalculatepersonimOut();
                item3.Month_saber = M1;
                lstallinout.Add(item3);

                ClassCalculatepersonimOut item = new ClassCalculatepersonimOut();
                item.Month_saber = M2;
                lstallinout.Add(item);

                ClassCalculatepersonimOut item2 = new ClassCalculatepersonimOut();
                item2.Month_saber = M3;
                lstallinout.Add(item2);
            }
            // Each grid gets its own filtered list, and PrintS registers these same lists with the
            // report.
            datagrid1.ItemsSource = lstallinout.Where(w => w.Month_saber == M1).ToList();
            datagrid2.ItemsSource = lstallinout.Where(w => w.Month_saber == M2).ToList();
            datagrid3.ItemsSource = lstallinout.Where(w => w.Month_saber == M3).ToList();
        }

        /// <summary>
        /// Builds the print header and the per-month totals, then shows the season report. Any
        /// exception, including a null sum in a summary, is reported through ClassExceptions and no
        /// report is shown.
        /// </summary>
        public void PrintS()
        {
            try
            {
                // Sorting on a bool puts entries whose PERSONALID differs from personalid first
                // and matching entries last. OrderBy is stable, so each group keeps its existing
                // order.
                lstp = lstp.OrderBy(p => p.PERSONALID == personalid).ToList();
                List<ClassCalculatepersonimOut> lst = new List<ClassCalculatepersonimOut>();
                // Copies only the listed fields into new objects, including the padding entries
                // that getlList appended to lstp.
                foreach (ClassCalculatepersonimOut item in lstp)
                {

                    ClassCalculatepersonimOut ogj = new ClassCalculatepersonimOut();
                    ogj.PERSONALID = item.PERSONALID;
                    ogj.Indatetime = item.Indatetime;
                    ogj.Outdatetime = item.Outdatetime;
                    ogj.datetimeDay = item.datetimeDay;
                    ogj.DayNameofweek = item.DayNameofweek;
                    ogj.DescriptionDay = item.DescriptionDay;
                    ogj.Dirkard = item.Dirkard;
                    ogj.leave = item.leave;
                    ogj.AbsentAll = item.AbsentAll;
                    ogj.RegularOvertime = item.RegularOvertime;
                    lst.Add(ogj);
                }
                Report.Class.PersonProfileClassPrint print = new Report.Class.PersonProfileClassPrint();

                print.PrintDate = DateTime.Now;
                print.FromDate = Start ;
                print.Todate = End;
                print.PersonName = pers.PERSONAL_NAME + " " + pers.PERSONAL_FAMILY;
                // The month labels are passed in reverse order: string2 gets the third month's
                // label and string4 the first.
                print.string2 = txt3.Text;
                print.string3 = txt2.Text;
                print.string4 = txt1.Text;
                ReportPayroll.Class.profilecycle pro = new profilecycle();
                // Totals are truncated to whole minutes. A null sum throws and goes to the
                // handler.
                int b1 = (int)ClsDetail1.SumRegularOvertime.Value.TotalMinutes;
                int b2 = (int)ClsDetail2.SumRegularOvertime.Value.TotalMinutes;
                int b3 = (int)ClsDetail3.SumRegularOvertime.Value.TotalMinutes;
                // For example, a b1 of 125 minutes gives "2:5" followed by the translated hour
                // label; minutes are not zero-padded.
                pro.string10 = ((b1) / 60) + ":" + ((b1) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";
                pro.string11 = ((b2) / 60) + ":" + ((b2) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";
                pro.string12 = ((b3) / 60) + ":" + ((b3) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";


                // The same hours:minutes format is applied to SumAbsentAll in string7 to string9,
                // to SumDirkard in string1 to string3 and to Sumleave in string4 to string6, one
                // field per month.
                int t1 = (int)ClsDetail1.SumAbsentAll.Value.TotalMinutes;
                int t2 = (int)ClsDetail2.SumAbsentAll.Value.TotalMinutes;
                int t3 = (int)ClsDetail3.SumAbsentAll.Value.TotalMinutes;
                pro.string7 = ((t1) / 60) + ":" + ((t1) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";
                pro.string8 = ((t2) / 60) + ":" + ((t2) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";
                pro.string9 = ((t3) / 60) + ":" + ((t3) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";


                int d1 = (int)ClsDetail1.SumDirkard.Value.TotalMinutes;
                int d2 = (int)ClsDetail2.SumDirkard.Value.TotalMinutes;
                int d3 = (int)ClsDetail3.SumDirkard.Value.TotalMinutes;
                pro.string1 = ((d1) / 60) + ":" + ((d1) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";
                pro.string2 = ((d2) / 60) + ":" + ((d2) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";
                pro.string3 = ((d3) / 60) + ":" + ((d3) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";


                int l1 = (int)ClsDetail1.Sumleave.Value.TotalMinutes;
                int l2 = (int)ClsDetail2.Sumleave.Value.TotalMinutes;
                int l3 = (int)ClsDetail3.Sumleave.Value.TotalMinutes;
                pro.string4 = ((l1) / 60) + ":" + ((l1) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";
                pro.string5 = ((l2) / 60) + ":" + ((l2) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";
                pro.string6 = ((l3) / 60) + ":" + ((l3) % 60) + " " + Lang.ChangLanguage("ساعت") + " ";


              
                StiReport _c = new StiReport();
                List<ClassCalculatepersonimOut> lst1 = (lst.OrderBy(p => p.datetimeDay.HasValue ? p.datetimeDay.Value.Date : DateTime.Now.AddYears(100)).ToList());
                // The template path is built from the process's current directory, not the
                // program's folder.
                _c.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\PrintSeason.mrt");
                // These registered names must match the business object names used in the
                // template. All objects are registered before Compile and Show.
                _c.RegBusinessObject("FormProfile", print);
                _c.RegBusinessObject("Procycle", pro);
                _c.RegBusinessObject("Season1", datagrid1.ItemsSource as List<ClassCalculatepersonimOut>);
                _c.RegBusinessObject("Season2", datagrid2.ItemsSource as List<ClassCalculatepersonimOut>);
                _c.RegBusinessObject("Season3", datagrid3.ItemsSource as List<ClassCalculatepersonimOut>);
                _c.Compile();
                _c.Show();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        

        /// <summary>
        /// Each of the seven DayOfWeek values has a branch, so the empty start value is replaced
        /// for every date. The key is looked up first, with the given text as fallback.
        /// </summary>
        public string DayName(DateTime _datetimein)
        {
            SharedDLL.TranslateLanguage.Classes.csLanguageManage lan = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            string dayname = "";
            if (_datetimein.Date.DayOfWeek == DayOfWeek.Friday)
                dayname = lan.ChangLanguage(" General.Friday", "جمعه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Saturday)
                dayname = lan.ChangLanguage(" General.Saturday", "شنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Sunday)
                dayname = lan.ChangLanguage(" General.Sunday", "یکشنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Monday)
                dayname = lan.ChangLanguage(" General.Monday", "دوشنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Tuesday)
                dayname = lan.ChangLanguage(" General.Tuesday", "سه شنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Wednesday)
                dayname = lan.ChangLanguage(" General.Wednesday", "چهار شنبه");

            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Thursday)
                dayname = lan.ChangLanguage(" General.Thursday", "پنج شنبه");

            return dayname;

        }
    }
}
