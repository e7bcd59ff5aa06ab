/*
 * Fills a WPF calendar grid with one day control per day, starting from a given date and stopping
 * after a given number of days. Each constructor stores the start date and day count, plus
 * whichever timing or holiday object it receives, and then calls loadUS, so the grid is built
 * during construction. loadUS puts the first day in the weekday column that matches the start
 * date, with Saturday as column 0, and fills rows 1 to 7 left to right. Depending on flagform,
 * each cell's tooltips come from public or per-person timing records for that date, all read
 * through one database context.
 */
using DataBase;
using Report.Class;
using SharedDLL.TranslateLanguage.Classes;
using Standard;
using Standard.FolderStandardUserControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for UcImportProductCalenderDetials.xaml
    /// </summary>
    public partial class UcImportProductCalenderDetials : UserControl
    {

        csLanguageManage Lang = new csLanguageManage();
        UCcontentHolidayPrivate uCcontentHolidayPrivate = new UCcontentHolidayPrivate();
        UcImportProductCalendar ImportProductCalendar = new UcImportProductCalendar();
        StandadPublicTiming standadPublicTiming = new StandadPublicTiming();
        ConvertorDateAndTime Dtconvert = new ConvertorDateAndTime();

        StandardHoliday standardholyday = new StandardHoliday();
        /// <summary>
        /// Chooses what loadUS reads for each day: 1 for public timing records, 2 for per-person
        /// timing records, and any other value, including the default 0 kept by the first two
        /// constructors, for public vacation records.
        /// </summary>
        int flagform = 0;
        /// <summary>
        /// Person id that the flagform 2 query compares with PERSONALID.
        /// </summary>
        int personalid = 0;
        string MonthNum = "";

        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;


        /// <summary>
        /// Only loads the XAML; loadUS is not called, so no day cells are added.
        /// </summary>
        public UcImportProductCalenderDetials()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Builds the grid at once from the start date and day count; flagform stays 0, so each
        /// cell goes through the vacation branch of loadUS.
        /// </summary>
        public UcImportProductCalenderDetials(UcImportProductCalendar _importProductCalendar , DateTime _Startmonth ,int _days)
        {
            InitializeComponent();
            ImportProductCalendar = _importProductCalendar;
            dtt = _Startmonth;
            numdaysinmonth = _days;
            loadUS();
        }



        /// <summary>
        /// Stores the holiday object and month number, then builds the grid; flagform stays 0 here
        /// too.
        /// </summary>
        public UcImportProductCalenderDetials(StandardHoliday _StandardHoliday , DateTime _Startmonth, int _days,string _MonthNum)
        {
            InitializeComponent();
            MonthNum = _MonthNum;
            standardholyday = _StandardHoliday;
            dtt = _Startmonth;
            numdaysinmonth = _days;
            loadUS();
        }




        /// <summary>
        /// The flag passed here picks the tooltip source in loadUS, for example 1 for public
        /// timings or 2 for per-person timings.
        /// </summary>
        public UcImportProductCalenderDetials(StandadPublicTiming _StandadPublicTiming, DateTime _Startmonth, int _days, int _flagform)
        {
            InitializeComponent();
            standadPublicTiming = _StandadPublicTiming;
            dtt = _Startmonth;
            numdaysinmonth = _days;
            flagform = _flagform;
            loadUS();
        }



        /// <summary>
        /// Start date of the drawn range; both the displayed dates and the lookup dates count
        /// forward from it.
        /// </summary>
        private DateTime dtt;
        /// <summary>
        /// Number of day cells to add; placement stops once the running day index passes this
        /// value.
        /// </summary>
        private int numdaysinmonth;


        /// <summary>
        /// Walks the grid cells in order, creating one day control per cell, filling its texts and
        /// tooltips, and adding it to the calander grid at the matching row and column.
        /// </summary>
        public void loadUS()
        {
            try
            {
                // One context serves every per-day query below and is disposed when the grid is
                // finished.
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {

                    // Weekday names in column order, Saturday first; the digit at index 1 is the
                    // grid column, and the text from index 2 on equals DayOfWeek.ToString() for
                    // that day.
                    string[]  van= { "a0Saturday" , "a1Sunday" , "a2Monday" , "a3Tuesday" , "a4Wednesday" , "a5Thursday" , "a6Friday" };
                    
                    DateTime DayBegining = dtt.Date;
                    string namerow = "";
           

                    int iout = 0;
                    string str;
                    string strmiladi;
                    // bb is the date shown in the current cell and moves forward one day per cell.
                    DateTime bb = DayBegining;
                    System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                    int year = pc.GetYear(DayBegining);
                    int month = pc.GetMonth(DayBegining);
                    int day = pc.GetDayOfMonth(DayBegining);
                    System.DayOfWeek dow = pc.GetDayOfWeek(DayBegining);


                    DateTime olddatimi = DayBegining;
                    // strday follows the same day as bb for the database lookups; it keeps dtt's
                    // time of day, which the queries ignore because they compare .Date.
                    DateTime strday = dtt;


                    foreach (string row in van)
                    {

                        // Only the entry that matches the start date's weekday runs the body, so
                        // the grid is built once; a Monday start matches a2Monday.
                        if ((row.Substring(2) == olddatimi.DayOfWeek.ToString()))
                        {


                            namerow = row;

                            // Column of the first cell; for a2Monday this is 2.
                            int a = int.Parse(row.Substring(1, 1));

                            // Cells go into grid rows 1 through 7, which gives room for at most 49
                            // cells.
                            for (int u = 1; u < 8; u++)
                            {

                                for (int o = a; o < 7; o++)
                                {

                                    // Setting a to 0 here does not change the inner loop that is
                                    // already running, but it makes every later row start at
                                    // column 0; a Monday start fills columns 2 to 6 of row 1, then
                                    // columns 0 to 6 from row 2 on.
                                    a = 0;
                                    UcProductCalendarCountent newucproductcalCountent = new UcProductCalendarCountent(bb);
                                    // The control is created before the limit check; iout becomes
                                    // the day number, counted from 1.
                                    iout = iout + 1;


                                    // break leaves only the inner loop, so each remaining row
                                    // creates one control, fails this check and ends without
                                    // adding it; with 30 days, no 31st cell is placed.
                                    if (iout > numdaysinmonth)
                                    {
                                        break;
                                    }

                                    // Gregorian day of the month for bb, with the English month
                                    // name as the default tooltip.
                                    newucproductcalCountent.txbmilady.Text = bb.Day.ToString();
                                    newucproductcalCountent.txbmilady.ToolTip = bb.ToString("MMMM", new System.Globalization.CultureInfo("en-US"));


                                    // The shamsi box shows the running index iout, counted from 1
                                    // at dtt, and not a value converted from bb.
                                    newucproductcalCountent.txbshamsi.Text = iout.ToString();
                                    newucproductcalCountent.txbMiladyMon.Text = bb.ToString("MMMM", new System.Globalization.CultureInfo("en-US"));
                                    // Month name in the current culture, unlike the fixed en-US
                                    // name on the line above.
                                    newucproductcalCountent.txbshamsiMon.Text = bb.ToString("MMMM");
                                    bb = bb.AddDays(1);


                                    // Converted from dtt rather than bb, so ye and Me are the same
                                    // for every cell.
                                    DateTime DattimeStart = Dtconvert.ConvertDateTimeEnglishToPersian(dtt);
                                    string ye = DattimeStart.Year.ToString();
                                    string Me = DattimeStart.Month.ToString();


                                    // str and strmiladi join that year and month with the cell's
                                    // day text, separated by '/'.
                                    str = ye + "/"+ Me + "/" + newucproductcalCountent.txbshamsi.Text;
                                    strmiladi = ye + "/" + Me + "/" + newucproductcalCountent.txbmilady.Text;


                                    if(flagform==1)
                                    {

                                        // Matches on calendar date only; when several records
                                        // match, only the first one shapes the tooltips.
                                        List<PayRollTimingPublic> q = db.PayRollTimingPublics.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == strday.Date).ToList();
                                        if (q.Count != 0)
                                        {
                                            TimeSpan newtimespan=new TimeSpan(0, 0, 0);
                                            string en = q.First().TIMINGPUBLIC_ENTER1.ToString();
                                            string ext = q.First().TIMINGPUBLIC_EXIT1.ToString();

                                            string en2 = q.First().TIMINGPUBLIC_ENTER2.ToString();
                                            string ext2 = q.First().TIMINGPUBLIC_EXIT2.ToString();
                                          

                                            // The tooltip text depends on which entry times are
                                            // present: both pairs, only pair 1, or only pair 2. If
                                            // neither ENTER value is set, txbmilady keeps its
                                            // month tooltip and txbshamsi gets none.
                                            if (q.First().TIMINGPUBLIC_ENTER2 != null && q.First().TIMINGPUBLIC_ENTER1 != null)
                                            {
                                                newucproductcalCountent.txbshamsi.ToolTip = q.First().TIMINGPUBLIC_DESCRIPTION + "\n " +
                                                Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + en + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ext + "\n "
                                                + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + en2 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ext2;

                                                newucproductcalCountent.txbmilady.ToolTip = q.First().TIMINGPUBLIC_DESCRIPTION + "\n " +
                                                Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + en + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ext + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + en2 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ext2;

                                            }
                                            else if(q.First().TIMINGPUBLIC_ENTER1 != null)
                                            {
                                                newucproductcalCountent.txbshamsi.ToolTip = q.First().TIMINGPUBLIC_DESCRIPTION + "\n " +
                                                Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + en + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ext;

                                                newucproductcalCountent.txbmilady.ToolTip = q.First().TIMINGPUBLIC_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + en + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ext;

                                            }
                                            else if (q.First().TIMINGPUBLIC_ENTER2 != null)
                                            {
                                                newucproductcalCountent.txbshamsi.ToolTip = q.First().TIMINGPUBLIC_DESCRIPTION + "\n " +
                                              Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + en2 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ext2;

                                                newucproductcalCountent.txbmilady.ToolTip = q.First().TIMINGPUBLIC_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + en2 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ext2;

                                            }

                                        }

                                    }

                                    else if(flagform==2)
                                    {

                                        // Same as the public case, but limited to records whose
                                        // PERSONALID equals personalid.
                                        List<PayRollTimingPrivate> q = db.PayRollTimingPrivates.Where(w =>w.PERSONALID==personalid && w.TIMINGPRIVATE_DATE.Value.Date == strday.Date).ToList();
                                        if (q.Count != 0)
                                        {
                                            TimeSpan newtimespan = new TimeSpan(0, 0, 0);
                                            string en = q.First().TIMINGPRIVATE_ENTER1.ToString();
                                            string ext = q.First().TIMINGPRIVATE_EXIT1.ToString();

                                            string en2 = q.First().TIMINGPRIVATE_ENTER2.ToString();
                                            string ext2 = q.First().TIMINGPRIVATE_EXIT2.ToString();


                                            // Same choice of pairs as in the public branch, based
                                            // on which ENTER values are non-null.
                                            if (q.First().TIMINGPRIVATE_ENTER2 != null && q.First().TIMINGPRIVATE_ENTER1 != null)
                                            {
                                                newucproductcalCountent.txbshamsi.ToolTip = q.First().TIMINGPRIVATE_DESCRIPTION + "\n " +
                                                Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + en + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ext + "\n "
                                                + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + en2 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ext2;

                                                newucproductcalCountent.txbmilady.ToolTip = q.First().TIMINGPRIVATE_DESCRIPTION + "\n " +
                                                Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + en + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ext + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + en2 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ext2;

                                            }
                                            else if (q.First().TIMINGPRIVATE_ENTER1 != null)
                                            {
                                                newucproductcalCountent.txbshamsi.ToolTip = q.First().TIMINGPRIVATE_DESCRIPTION + "\n " +
                                                Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + en + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ext;

                                                newucproductcalCountent.txbmilady.ToolTip = q.First().TIMINGPRIVATE_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 1   " + en + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 1   " + ext;

                                            }
                                            else if (q.First().TIMINGPRIVATE_ENTER2 != null)
                                            {
                                                newucproductcalCountent.txbshamsi.ToolTip = q.First().TIMINGPRIVATE_DESCRIPTION + "\n " +
                                              Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + en2 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ext2;

                                                newucproductcalCountent.txbmilady.ToolTip = q.First().TIMINGPRIVATE_DESCRIPTION + "\n " + Lang.ChangLanguage("Fixed.TimeOfArrival", "ساعت ورود") + " 2   " + en2 + "    " + Lang.ChangLanguage("Fixed.TimeOut", "ساعت خروج") + " 2   " + ext2;

                                            }

                                        }

                                    }

                                    else
                                    {
                                        // Any other flagform value reads the public vacation
                                        // records for the day.
                                        List<PayRollVacationsPublic> q = db.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == strday.Date).ToList();
                                        if (q.Count != 0)
                                        {
                                          

                                        }

                                    }

 
                                    // Places the cell at row u and column o; o starts at the
                                    // weekday column only in the first row.
                                    Grid.SetRow(newucproductcalCountent, u);
                                    Grid.SetColumn(newucproductcalCountent, o);
                                    calander.Children.Add(newucproductcalCountent);


                                    // Moves the lookup date forward with bb, so the next cell
                                    // queries the next day.
                                    strday = strday.AddDays(1);
                                }

                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, database errors included, stops the build, leaves the cells added
                // so far in the grid, and shows the exception text followed by a fixed message.
                MessageBox.Show(ex.Message+"خطا در ایجاد ماه های سال");
            }

        }

    }
}
