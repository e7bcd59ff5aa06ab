/*
 * A WPF window that builds a payroll pay stub for one personnel record over a date range. One
 * constructor looks a saved bill up by id: if it finds one, it loads that bill's personnel row and
 * switches the save/print combo box to a single delete entry with billState 1; if not, it loads
 * the personnel row whose id was passed in. The other constructor takes the personnel id, month
 * bounds, month name, bill state, month index and bill id, and writes a log entry. Both
 * constructors set their fields before calling LodedFirst. The many private fields hold totals,
 * rates and settings that the calculation uses.
 */
using AccountingDataContext;
using DataBase;
using MoreLinq;
using Report.Class;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Report.FolderReportUserControls
{
    public partial class WinPayStubBillReal : Window
    {
        /// <summary>
        /// Calling .Value on a null DateTime? throws InvalidOperationException, so both dates must
        /// be supplied even though the parameters default to null.
        /// </summary>
        public WinPayStubBillReal(bool _flagisForlag= false, DateTime? datestartv = null, DateTime? dateEndtv= null,
            bool _flagTypeEdite = false , int _idEdite = 0, int _personalIdset = 0)
        {
            StartDate = datestartv.Value;
            EndDate = dateEndtv.Value;
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            flagTypeEdite = _flagTypeEdite;
            // InitializeComponent must run before btnSavePrint and the other named controls below
            // are touched, because it creates them.
            InitializeComponent();
            LeaveHours = 0;
            LeaveDays = 0;
            // FirstOrDefault yields null when no bill has ID equal to idEdite, which selects the
            // else branch.
            PayRollBill PayRollBillforlog = ClassDataBaseAsan7.asan_dbAsan7.PayRollBills.Where(w => w.ID == idEdite).FirstOrDefault();
            if (PayRollBillforlog != null)
            {
                personaldefg = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONALID == PayRollBillforlog.PERSONALID).FirstOrDefault();
                // Replaces whatever items the combo box had with one delete entry, so selecting
                // index 0 makes delete the only choice for an existing bill.
                btnSavePrint.Items.Clear();
                btnSavePrint.Items.Add( Lang.ChangLanguage("PayRoll.RemoveTheJack", "حذف فیش") + " ");
                btnSavePrint.SelectedIndex = 0;
                billIdDel = PayRollBillforlog.ID;
                // billState 1 marks the window as showing a bill that is already saved, the same
                // value the other constructor tests for.
                billState = 1;
            }
            else
            {
                // With no saved bill, the personnel row comes from _personalIdset instead;
                // personaldefg becomes null if no row matches that id either.
                personaldefg = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONALID == _personalIdset).FirstOrDefault();

            }
            // Runs last so that the dates, flags, bill state and personaldefg it may read are
            // already set.
            LodedFirst();
        }
        bool Loaded_flag;
        public int LeaveHours { get; set; }
        public int LeaveDays { get; set; }
        int personalID;
        DateTime StartDate;
        DateTime EndDate;
        string Namemonth;
        DateTime empdate;
        DateTime endWorkingdt;
        /// <summary>
        /// Turns a LINQ to SQL Binary column into a System.Drawing.Image, or returns null for a
        /// null Binary.
        /// </summary>
        System.Drawing.Image LoadImage(System.Data.Linq.Binary image)
        {
            if (image != null)
            {
                Byte[] imageByte = image.ToArray();
                System.Drawing.Image newImage = null;
                // The stream is not disposed, because System.Drawing needs the source stream to
                // stay open for the whole life of an image created from it.
                MemoryStream mStream = new MemoryStream();
                mStream.Write(imageByte, 0, imageByte.Length);
                // Rewinds the stream after writing; without this, FromStream would start reading
                // at the end and find no image data.
                mStream.Position = 0;
                newImage = System.Drawing.Image.FromStream(mStream);
                return newImage;
            }
            return null;
        }
        /// <summary>
        /// Persian calendar used to work with Persian year, month and day values.
        /// </summary>
        System.Globalization.PersianCalendar ptcalander = new System.Globalization.PersianCalendar();
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        public List<Report.Class.PersonalTableNew> PersonalTableNewReport = new List<Report.Class.PersonalTableNew>();
        /// <summary>
        /// Opens the stub for a month that was already chosen; _billState 1 means a saved bill with
        /// id _billIddel exists, and any other value means none does.
        /// </summary>
        public WinPayStubBillReal(int _PERSONALID, DateTime _firstDateOfmonth, DateTime _LastDateOfmonth
        , string _namemonth, int _billState, int _monthindex, int _billIddel)
        {
            try
            {
                // Loaded_flag starts false here; this constructor clears it.
                Loaded_flag = false;
                InitializeComponent();
                LeaveHours = 0;
                LeaveDays = 0;
                personalID = _PERSONALID;
                StartDate = _firstDateOfmonth;
                EndDate = _LastDateOfmonth;
                Namemonth = _namemonth;
                billState = _billState;
                monthindex = _monthindex;
                personaldefg = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                if (_billState == 1)
                {
                    btnSavePrint.Items.Clear();
                    btnSavePrint.Items.Add( Lang.ChangLanguage("PayRoll.RemoveTheJack", "حذف فیش") + " ");
                    btnSavePrint.SelectedIndex = 0;
                    billIdDel = _billIddel;
                    // Log code 1671 is written with the saved bill id.
                    if (!flagisForlag)
                        new DataBase.ClassSettings().SaveLog(1671, billIdDel, personalID, null, StartDate, EndDate, null);

                }
                else
                {
                    // Print is disabled when there is no saved bill, and the log entry uses bill
                    // id 0.
                    btnprint.IsEnabled = false;
                    if (!flagisForlag)
                        new DataBase.ClassSettings().SaveLog(1671, 0, personalID, null, StartDate, EndDate, null);
                }

                LodedFirst();
            }
            catch (Exception exp)
            {

                // Any exception during setup, including one thrown by LodedFirst, goes to the
                // shared handler with an empty message, and the window still finishes
                // constructing.
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        public void Dictionary(string Name)
        {
        }

        /// <summary>
        /// Set only by the first constructor; when true, the second constructor skips its SaveLog
        /// calls.
        /// </summary>
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        public int idEdite = 0;
        public DateTime dateTimeset= new DateTime();

        bool flaghavtiming = false;
        bool flaghavtimingPrivate = false;

        string jobnam = "";
        ClassBillSub ClassBillSub = new ClassBillSub();
        /// <summary>
        /// 0 until a constructor sets it; both constructors use 1 to mean that an existing saved
        /// bill is loaded.
        /// </summary>
        int billState = 0;
        int monthindex = 0;

        int AbsendDayscount = 0;
        double BimehBasePaeyment = 0;

        bool flagBimeh = true;
        bool checkTaxOrNot = true;

        PayRollSetShiftPrivate shiftPrivate = new PayRollSetShiftPrivate();
        PayRollSetShiftPublic shiftpublic = new PayRollSetShiftPublic();
        PayRollLegalStatusPrivate leagalprivate = new PayRollLegalStatusPrivate();
        PayRollLegalStatusPublic leagalpublic = new PayRollLegalStatusPublic();
        List<ClassConflictList> conflictlist = new List<ClassConflictList>();
        List<ClassRebukPersuadePrintcs> listrebukApersuadPrint = new List<ClassRebukPersuadePrintcs>();
        /// <summary>
        /// All TimeSpan fields below start at zero and are filled in as the month's attendance is
        /// worked through.
        /// </summary>
        System.TimeSpan absentInOutNahariDiscount = new System.TimeSpan(0, 0, 0);
        System.TimeSpan Overtime1 = new System.TimeSpan(0, 0, 0);
        System.TimeSpan Overtime2= new System.TimeSpan(0, 0, 0);
        bool Flag2ShiftOk = false;
        double TABS = 0;//مهم موجودی کسری غیبت در ماه
        double TABSMonthly = 0;
        double NahariAbsentTimeDatabase = 0;//مهم موجودی کسری غیبت قرارداد
        double NahariAbsentTime = 0;//مهم موجودی کسری غیبت قرارداد
        double OvertimeManal = 0;// اضافه کار دستی 
        bool flagOverAbsentDiffer = false;
        double HOvertimePrice = 0;
        double HWanghtPrice = 0;
        double HMissionPrice = 0;
        double HAbsentPrice = 0;
        double HOfraidayPrice = 0;
        double HourlyPrice = 0;
        double AbsentEffecencyTime = 0;
        /// <summary>
        /// Start and end of the night-time window, both zero until set.
        /// </summary>
        System.TimeSpan nightstart = new System.TimeSpan(0, 0, 0);
        System.TimeSpan nightend = new System.TimeSpan(0, 0, 0);
        double advancedSumAfterBill = 0;
        double advancedSum = 0;
        double WorkingTimeInmonth = 0;
        int Bill_IDToDocumentSave = 0;
        PayRollBill billSadershodeh = new PayRollBill();
        double AllshiftWorkInmonth = 0;
        double AllShifthoursinmonth = 0;

        List<ClassMIssLeavGheybat> ListLMGN = new List<ClassMIssLeavGheybat>();
        double SumCycleClear =0 ;
        private List<ClassLoan> dtgsource = new List<ClassLoan>();

        PersonalDefinition pdper = new PersonalDefinition();
        System.TimeSpan ToInOutBeetwentime = new System.TimeSpan(0, 0, 0);
        System.TimeSpan T10 = new System.TimeSpan(0, 0, 0);
        System.TimeSpan T11 = new System.TimeSpan(0, 0, 0);
        System.TimeSpan T20 = new System.TimeSpan(0, 0, 0);
        System.TimeSpan T21 = new System.TimeSpan(0, 0, 0);
        System.TimeSpan TES = new System.TimeSpan(0, 0, 0);
        System.TimeSpan TEE = new System.TimeSpan(0, 0, 0);
        System.TimeSpan TESReplace = new System.TimeSpan(0, 0, 0);
        System.TimeSpan TEEReplace = new System.TimeSpan(0, 0, 0);
        System.TimeSpan HoursPerDayMid = new System.TimeSpan(0, 0, 0);
        System.TimeSpan AbsentFromThursday = new System.TimeSpan(0, 0, 0);
        System.TimeSpan Zero = new System.TimeSpan(0, 0, 0);
        System.TimeSpan summissioncal = new System.TimeSpan(0, 0, 0);
        System.TimeSpan SumdayEstehghaghi = new System.TimeSpan(0, 0, 0);
        System.TimeSpan SumdayEstelagi = new System.TimeSpan(0, 0, 0);
        System.TimeSpan SumdayBedoonHoghogh = new System.TimeSpan(0, 0, 0);
        System.TimeSpan holydayOvertime = new System.TimeSpan(0, 0, 0);
        System.TimeSpan NightTime = new System.TimeSpan(0, 0, 0);
        /// <summary>
        /// Id of the saved bill loaded into the window; set only on the paths where billState
        /// becomes 1.
        /// </summary>
        int billIdDel = 0;
        /// <summary>
        /// Each constructor replaces this new instance with a database lookup, so it can become
        /// null when no personnel row matches.
        /// </summary>
        PayRollPersonal personaldefg = new PayRollPersonal();

        /// <summary>
        /// ChangLanguage takes a resource key and the Persian text to use as the fallback, as in
        /// the delete entry added to btnSavePrint.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        double txbmissiontime = 0;
        double txbezafekaritime = 0;
        double txbmorkhasitime = 0;
        double txbgaybattime = 0;
        double txbdirkardtime = 0;

        double txbNightWorktime = 0;
        PayRollBill billsave = new PayRollBill();
        PersonalDefinition pd = new PersonalDefinition();
        PayRollClearCycle clearcyeydi = new PayRollClearCycle();
        bool NightShiftHave = false;
        bool nightshift24 = false;
        PayRollBIMEHPRIVATE qbimehPrivate = new PayRollBIMEHPRIVATE();
        PayRollBIMEHPUBLIC qbimehPublic = new PayRollBIMEHPUBLIC();

        /// <summary>
        /// The private and public timing lists run side by side, like the paired private/public
        /// shift, legal status and insurance fields above.
        /// </summary>
        List<PayRollTimingPrivate> qTimingPrivate = new List<PayRollTimingPrivate>();
        List<PayRollTimingPublic> qTimingPublic = new List<PayRollTimingPublic>();
        List<PayRollSettingSystem> settingsystemR = new List<PayRollSettingSystem>();

        //اختصاصی
        bool   flagtarkkar=false;
        string insurenumbrt="";
        PayRollPersonal Personaltablep = new PayRollPersonal();
        //اختصاصی
        double dtgloanInsAmont = 0;
        bool flagisExeptDateBill = false;

        /// <summary>
        /// Overtime permission rows, empty until filled.
        /// </summary>
        List<PayRollOverTimepermission> overtimepermiss = new List<PayRollOverTimepermission>();

        double sumWorkinginmonth = 0;

        /// <summary>
        /// Zero until a print option is chosen.
        /// </summary>
        int printchose = 0;
    }
}
