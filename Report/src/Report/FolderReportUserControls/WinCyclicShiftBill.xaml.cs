/*
 * Loads one person's records for a date range from the database into fields, which the calculation
 * methods then share, and drives those methods from the constructor. The constructor takes the
 * person id, the first and last dates of the range, a month name and index, a bill state and a
 * bill id. With state 1 it only turns the save/print selector into a single delete choice and
 * keeps the id. Otherwise it fills the fields, reads three settings, and calls OvertimeManualCalc,
 * dtgRebukpersuadefill, dtgloanfill, cal and GetSumtxt_in_Form in that order. AllTextFocusLost
 * reruns GetSumtxt_in_Form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Globalization;
using Microsoft.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using Report.Class;
using DataBase;
using Report;
using System.Windows.Interop;
using System.Windows.Threading;
using MoreLinq;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using DevExpress.Xpf.Grid;
using SharedDLL.Classes;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Editors;
namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinCyclicShiftBill.xaml
    /// </summary>
    public partial class WinCyclicShiftBill : Window
    {
        /// <summary>
        /// These fields keep their initial values when the bill state is 1, because only the other
        /// branch of the constructor loads them; hok, qbimehPrivate, qbimehPublic and person can
        /// become null there, since they come from FirstOrDefault.
        /// </summary>
        AccountingDataContext.PayRollLegalStatusPrivate hok = new PayRollLegalStatusPrivate();
        List<PayRollVacationsPublic> vac = new List<PayRollVacationsPublic>();
        List<PayRollSetShiftCyclic> shiftContent = new List<PayRollSetShiftCyclic>();
        List<PayRollLeave> lev = new List<PayRollLeave>();
        List<PayRollMission> mis = new List<PayRollMission>();
        List<PayRollOverTimepermission> permitOver = new List<PayRollOverTimepermission>();
        List<PayRollInOutCycle> inout = new List<PayRollInOutCycle>();
        PayRollBIMEHPRIVATE qbimehPrivate = new PayRollBIMEHPRIVATE();
        PayRollBIMEHPUBLIC qbimehPublic = new PayRollBIMEHPUBLIC();
        /// <summary>
        /// startDate and enddate bound every date filter in the constructor inclusively and are
        /// compared by date only, so the time of day is ignored.
        /// </summary>
        DateTime startDate;
        DateTime enddate;
        List<ClassLoan> dtgsource = new List<ClassLoan>();
        PayRollPersonal person = new PayRollPersonal();
        PersianCalendar pCal = new PersianCalendar();
        Report.Class.ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        int personalID = 0;
        /// <summary>
        /// Holds the bill id passed in, but only when the bill state is 1.
        /// </summary>
        int billIdDel = 0;
        int Bill_IDPr = 0;
        ClassBillSub ClassBillSubM = new ClassBillSub();
        List<Report.Class.ClassRebukPersuadePrintcs> listrebukApersuadPrint = new List<Report.Class.ClassRebukPersuadePrintcs>();
        string Namemonth;
        private int billState = 0;
        int monthindex = 0;
        int AbsendDayscount = 0;
        double BimehBasePaeyment = 0;
        string jobnam = "";
        bool flagOverAbsentDiffer = false;
        double HOvertimePrice = 0;
        double HWanghtPrice = 0;
        double HMissionPrice = 0;
        double HAbsentPrice = 0;
        double HOfraidayPrice = 0;
        double HourlyPrice = 0;
        bool flagtarkkar = false;
        bool flagisExeptDateBill = false;
        double SumCycleClear = 0;
        double advancedSumAfterBill = 0;
        double advancedSum = 0;
        double countNobat0 = 0;
        double countNobat1 = 0;
        double countNobat2 = 0;
        double countNobat3 = 0;
        double txbmissiontime = 0, txbezafekaritime = 0, txbmorkhasitime = 0, txbgaybattime = 0, txbdirkardtime = 0, txbNightWorktime = 0;
        TimeSpan Ezafe = new TimeSpan();
        TimeSpan geybat = new TimeSpan();
        TimeSpan tatil = new TimeSpan();
        TimeSpan moaserg = new TimeSpan();
        TimeSpan moaserb = new TimeSpan();
        TimeSpan leaveEstelaji = new TimeSpan();
        TimeSpan leaveEstehghagi = new TimeSpan();
        TimeSpan leaveBedoneHoghog = new TimeSpan();
        TimeSpan leaveTashvighi = new TimeSpan();
        TimeSpan AbsentThursday = new TimeSpan();
        PersonalDefinition pdper = new PersonalDefinition();
        bool FlagNightTime = false;
        bool FlagNobatKari = false;
        bool FlagNObatKari = false;
        /// <summary>
        /// At most one of TABS and TABSMonthly gets a value from the AbsentEfficency setting, and
        /// its code picks which one; both otherwise stay 0.
        /// </summary>
        double TABS = 0;
        double TABSMonthly = 0;
        TimeSpan holydayOvertime = new TimeSpan(0, 0, 0);
        TimeSpan mission = new TimeSpan(0, 0, 0);
        TimeSpan AvregeOneDayHours = new TimeSpan(7, 20, 0);
        TimeSpan karkard = new TimeSpan();
        TimeSpan shouldWork = new TimeSpan();
        TimeSpan EffIn = new TimeSpan();
        TimeSpan EffOut = new TimeSpan();
        int daylighrybatcount = 0;
        /// <summary>
        /// Set only when the night shift start and end hours differ, and built on today's date with
        /// zero seconds.
        /// </summary>
        DateTime NightStart, NightEnd;
        double NahariAbsentTime = 0;
        double NahariAbsentTimeDatabase = 0;
        double AbsentEffecencyTime = 0;
        double AllshiftWorkInmonth = 0;
        double AllShifthoursinmonth = 0;
        double OvertimeManal = 0;
        double NightTimeWorkingHour = 0;
        double NightTimeHourOnEzafe = 0;
        string insurenumbrt = "";

        int OverTimeEfficency = 0;
        csLanguageManage Lang = new csLanguageManage();
        List<PayRollSettingSystem> settingsystemR = new List<PayRollSettingSystem>();
        /// <summary>
        /// Stays false through all loading calls and becomes true just before the first
        /// GetSumtxt_in_Form call.
        /// </summary>
        bool Loaded_flag = false;
        double dtgloanInsAmont = 0;
        int printchose = 0;
        bool flagBimeh = true;
        bool checkTaxOrNot = true;
        AccountingDataContext.PayRollBill billsave = new AccountingDataContext.PayRollBill();
        AccountingDataContext.PayRollBill billSadershodeh = new PayRollBill();
        public WinCyclicShiftBill(int _PERSONALID, DateTime _firstDateOfmonth, DateTime _LastDateOfmonth, string _namemonth, int _billState, int _monthindex,int _billIddel)
        {
            InitializeComponent();
            // Every query result is materialized with ToList or FirstOrDefault inside this block,
            // so the values are already in fields when the context is disposed.
            using (Gartevel_dbGartevel7 _context = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                personalID = _PERSONALID;
                startDate = _firstDateOfmonth;
                enddate = _LastDateOfmonth;
                Namemonth = _namemonth;
                billState = _billState;
                monthindex = _monthindex;
                // In state 1 the only choice left in btnSavePrint is the delete item, and it is
                // preselected; no data is loaded and no calculation runs.
                if (_billState == 1)
                {

                    btnSavePrint.Items.Clear();
                    btnSavePrint.Items.Add(Lang.ChangLanguage("PayRoll.RemoveTheJack", "حذف فیش") + " ");
                    btnSavePrint.SelectedIndex = 0;
                    billIdDel = _billIddel;
                }
                else
                {
                    // In every other state printing starts disabled.
                    btnprint.IsEnabled = false;
                    // All of this person's PayRollClearCycles rows are summed without any date
                    // filter; for example, rows of 100 and 250 give 350, and no rows give 0.
                    var selectClearAmountbefore = _context.PayRollClearCycles.Where(w => w.PERSONALID == personalID).ToList();
                    if (selectClearAmountbefore.Count > 0)
                    {
                        SumCycleClear = selectClearAmountbefore.Sum(w => w.CLEARCYCLE_ALLAMOUNT.Value);
                    }
                    else
                    {
                        SumCycleClear = 0;
                    }

                    qbimehPrivate = _context.PayRollBIMEHPRIVATEs.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    // This record is the first row of its table and is not chosen per person.
                    qbimehPublic = _context.PayRollBIMEHPUBLICs.FirstOrDefault();
                    settingsystemR = _context.PayRollSettingSystems.ToList();
                    person = _context.PayRollPersonals.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    shiftContent = _context.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalID).ToList();
                    // Holidays in the range are loaded for everyone, not filtered by person.
                    vac = _context.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startDate.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= enddate.Date).ToList();
                    hok = _context.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    if (hok != null)
                    {
                        // EffIn and EffOut come from hok's Thursday start and end values and stay
                        // at zero when hok is null.
                        EffIn = hok.LEGALSTATUSPRIVATE_TBTHURSDAY.Value;
                        EffOut = hok.LEGALSTATUSPRIVATE_TETHURSDAY.Value;
                        // OverTimeEfficency keeps its earlier value when this column is null.
                        if (hok.HOLYDAYHOURLYAMOUNT_MoaserCalc != null)
                            OverTimeEfficency = hok.HOLYDAYHOURLYAMOUNT_MoaserCalc.Value;
                        // The night-shift check runs only when NobatKari is not true, so this
                        // constructor never sets both FlagNobatKari and FlagNightTime.
                        if (hok.LEGALSTATUSPRIVATE_NobatKari == true)
                        {
                            FlagNobatKari = true;
                        }
                        else
                        {
                            if (hok.LEGALSTATUSPRIVATE_STNSHIFT != null && hok.LEGALSTATUSPRIVATE_ETNSHIFT != null)
                            {
                                // Only the hours are compared: 22:00 to 06:00 sets the flag, but
                                // 22:00 to 22:30 does not.
                                if (hok.LEGALSTATUSPRIVATE_STNSHIFT.Value.Hours != hok.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Hours)
                                {
                                    FlagNightTime = true;
                                    // For 22:00 to 06:00, NightStart is today at 22:00 and
                                    // NightEnd is today at 06:00, which is earlier than NightStart
                                    // on the same date.
                                    NightStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hok.LEGALSTATUSPRIVATE_STNSHIFT.Value.Hours, hok.LEGALSTATUSPRIVATE_STNSHIFT.Value.Minutes, 0);
                                    NightEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hok.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Hours, hok.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Minutes, 0);
                                }
                            }
                        }
                    }
                    // Leaves and missions are kept when they overlap the range, so a leave from
                    // three days before startDate until two days after it is included; the person
                    // check appears twice and filters the same way both times.
                    lev = _context.PayRollLeaves.Where(w => w.PERSONALID == personalID && w.LEAVE_DATEEND.Value.Date >= startDate.Date && w.LEAVE_DATESTART.Value.Date <= enddate.Date && w.PERSONALID == personalID).ToList();
                    mis = _context.PayRollMissions.Where(w => w.PERSONALID == personalID && w.MISSION_EDATE.Value.Date >= startDate.Date && w.MISSION_SDATE.Value.Date <= enddate.Date && w.PERSONALID == personalID).ToList();
                    permitOver = _context.PayRollOverTimepermissions.Where(w => w.PERSONALID == personalID && w.OVERTIMEPERMISS_DATE.Value.Date >= startDate.Date && w.OVERTIMEPERMISS_DATE.Value.Date <= enddate.Date).ToList();
                    // Overtime permissions and in/out records are kept only when their single date
                    // falls inside the range.
                    inout = _context.PayRollInOutCycles.Where(w => w.PERSONALID == personalID && w.INOUTCTCLE_IN.Value.Date >= startDate.Date && w.INOUTCTCLE_IN.Value.Date <= enddate.Date).ToList();
                    // These two methods run before the settings below are read, so at that point
                    // NahariAbsentTimeDatabase, flagOverAbsentDiffer, TABS and TABSMonthly still
                    // hold their field defaults.
                    OvertimeManualCalc();
                    dtgRebukpersuadefill();
                    // double.Parse reads the description text in the current culture and throws
                    // FormatException when it is not a number; a setting that exists but has its
                    // flag off leaves the value at 0.
                    var chk1 = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "NahariAbsentDicrease").FirstOrDefault();
                    if (chk1 != null)
                    {
                        if (chk1.SETTINGSYSTEM_FLAG == true)
                        {
                            NahariAbsentTimeDatabase = double.Parse((chk1.SETTINGSYSTEM_SHARH));
                        }
                    }
                    else
                    {
                        NahariAbsentTimeDatabase = 0;
                    }
                    // flagOverAbsentDiffer is only ever raised here, never cleared.
                    var chk2 = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentOverTimeDiffrence").FirstOrDefault();
                    if (chk2 != null)
                    {
                        if (chk2.SETTINGSYSTEM_FLAG == true)
                        {
                            flagOverAbsentDiffer = true;
                        }
                    }
                    // Code 1111 routes the parsed value to TABSMonthly and any other code routes
                    // it to TABS, so a value of 2 with code 1111 gives TABSMonthly 2 and TABS 0.
                    var chk3 = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentEfficency").FirstOrDefault();
                    if (chk3 != null)
                    {
                        if (chk3.SETTINGSYSTEM_FLAG == true)
                        {
                            if (chk3.SETTINGSYSTEM_Code == 1111)
                            {
                                TABSMonthly = double.Parse(chk3.SETTINGSYSTEM_SHARH);
                            }
                            else
                            {
                                TABS = double.Parse(chk3.SETTINGSYSTEM_SHARH);
                            }
                        }
                    }
                    else
                    {
                        TABSMonthly = 0;
                        TABS = 0;
                    }
                    // These calls run after every field and setting above is loaded, so cal sees
                    // the final values.
                    dtgloanfill();
                    cal();
                    // GetSumtxt_in_Form is called right after the flag is set, so the form shows
                    // totals as soon as loading ends.
                    Loaded_flag = true;
                    GetSumtxt_in_Form();
                }
            }
        }
        /// <summary>
        /// Recomputes the totals whenever this handler fires, using the fields that are already
        /// loaded.
        /// </summary>
        private void AllTextFocusLost(object sender, RoutedEventArgs e)
        {
            GetSumtxt_in_Form();
        }

    }
}
