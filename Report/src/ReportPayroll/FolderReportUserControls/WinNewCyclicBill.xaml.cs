/*
 * Sets up a window that builds one person's cyclic pay bill for a date range. The constructor
 * narrows the range to the person's employment dates, loads non-recycled system settings and the
 * person's private legal status, and turns selected values into flags held in fields. If the
 * private status is missing, one is taken from the public status. When the bill state is 1 the
 * save/print menu is replaced by one delete entry and Sadershodeh runs. Otherwise dtgloanfill,
 * dtgRebukpersuadefill and CalculateBill run in that order, then worked days, CalcDaylyYears and
 * GetSumtxt_in_Form follow.
 */
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using MessageBox = System.Windows.MessageBox;
namespace ReportPayroll.FolderReportUserControls
{
    public partial class WinNewCyclicBill : Window
    {
        #region define
        AccountingDataContext.PayRollBIMEHPRIVATE qbimehPrivate = new AccountingDataContext.PayRollBIMEHPRIVATE();
        AccountingDataContext.PayRollBIMEHPUBLIC qbimehPublic = new AccountingDataContext.PayRollBIMEHPUBLIC();
        AccountingDataContext.PayRollPersonal person = new AccountingDataContext.PayRollPersonal();
        System.Globalization.PersianCalendar pCal = new System.Globalization.PersianCalendar();
        Report.Class.ConvertorDateAndTime convertDT = new Report.Class.ConvertorDateAndTime();
        AccountingDataContext.PayRollLegalStatusPrivate hok = new AccountingDataContext.PayRollLegalStatusPrivate();
        public List<Report.FolderReportUserControls.ClassLoan> dtgsource = new List<Report.FolderReportUserControls.ClassLoan>();
        public Report.FolderReportUserControls.PersonalDefinition pdper = new Report.FolderReportUserControls.PersonalDefinition();
        List<AccountingDataContext.PayRollSettingSystem> lstSettingSystem = new List<AccountingDataContext.PayRollSettingSystem>();
        csLanguageManage lang = new csLanguageManage();
        int Bill_IDToDocumentSave = 0;
        int ClearTasvieSanavatId = 0;
        /// <summary>
        /// The log entry at the end of the constructor is written only while this stays false.
        /// </summary>
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        bool flagFormatCalcLeav = false;
        /// <summary>
        /// Subtracted from the calendar days together with AbsendDayscount to give the worked days
        /// shown in txtrozkarkard.
        /// </summary>
        int countOfEstelajiDay = 0;
        bool flagDaylyBimeSetTxt = false;
        bool Flag_calcBime_with_RozKarkard = false;
        bool flagAddTaxToReword = false;
        bool flagAddInsuranceToReword = false;
        /// <summary>
        /// Left at zero unless the legal status holds a fixed monthly amount greater than zero.
        /// </summary>
        double MablaghFixBimeh = 0;
        decimal advancedSum = 0;
        double advancedSumAfterBill = 0;
        bool flagStaticWorking = false;
        public int idEdite = 0;
        bool ShowRemainInSaderShodeh = false;
        double TotalEzefekar = 0;
        double totalHaliday = 0;
        List<Report.Class.ClassRebukPersuadePrintcs> listrebukApersuadPrint = new List<Report.Class.ClassRebukPersuadePrintcs>();
        Report.Class.ClassBillDetailcycle billCycle = new Report.Class.ClassBillDetailcycle();
        string textOfLeaveprint = "";
        /// <summary>
        /// startDate and enddate start as the passed month bounds and are then narrowed to the
        /// employment period in the constructor.
        /// </summary>
        DateTime startDate;
        DateTime enddate;
        bool flagBimeh = true;
        bool checkTaxOrNot = true;
        bool Loaded_flag;
        int billState;
        int personalID;
        int billIdDel;
        string Namemonth;
        int Bill_IDPr;
        double tashvigh;
        double tobikh;
        int monthindex;
        int AbsendDayscount;
        double BimehBasePaeyment;
        double BimehBasePaeyment_For_30_Days;
        double BasePaeyment;
        string jobnam = "";
        bool flagOverAbsentDiffer;
        bool flagtarkkar;
        bool flagisExeptDateBill;
        /// <summary>
        /// Starts as default(DateTime), not null, even though the type allows null.
        /// </summary>
        DateTime? FestiveStartDate = new DateTime();
        double dtgloanInsAmont;
        int printchose;
        public AccountingDataContext.PayRollBill billsave;
        public Report.FolderReportUserControls.ClassBillSub ClassBillSubM = new Report.FolderReportUserControls.ClassBillSub();
        AccountingDataContext.PayRollBill billSadershodeh = new AccountingDataContext.PayRollBill();
        bool IsStelagi = true; int StelagiTest = 0;

        #endregion
        /// <summary>
        /// The order of steps matters: the range and flags must be set before the bill is
        /// calculated, and the worked-days text must be filled before CalcDaylyYears reads it.
        /// </summary>
        public WinNewCyclicBill(int _PERSONALID, DateTime _firstDateOfmonth, DateTime _LastDateOfmonth, string _namemonth, int _billState, int _monthindex, int _billIddel)
        {
            try
            {
                // The data context is disposed when the constructor ends, so every query needed
                // later is run here and kept in fields.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    startDate = _firstDateOfmonth;
                    enddate = _LastDateOfmonth;
                    personalID = _PERSONALID;
                    // InitializeComponent must run before any named control, such as
                    // stkMondeShakhs or btnSavePrint, is used below.
                    InitializeComponent();
                    new csLanguageManage().ConvertLanguage(this, 2);
                    billState = _billState;
                    monthindex = _monthindex;
                    Namemonth = _namemonth;
                    person = db.PayRollPersonals.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    // Needs a person row with a start date; if either is missing, the exception
                    // goes to the handler at the end and the constructor stops there.
                    if (startDate.Date < person.PERSONAL_WBDATE.Value.Date)
                        startDate = person.PERSONAL_WBDATE.Value.Date;
                    // Example: for a range from the 1st to the 30th, an end of employment on the
                    // 20th moves enddate to the 20th. An end date on or before startDate leaves
                    // the range unchanged.
                    if (person.PERSONAL_STATE == true)
                        if (person.PERSONAL_DATEENDEMPLOY.Value.Date > startDate.Date && person.PERSONAL_DATEENDEMPLOY.Value.Date <= enddate.Date)
                            enddate = person.PERSONAL_DATEENDEMPLOY.Value.Date;
                    // A recycle flag of false or null both count as not recycled, here and in the
                    // legal status query.
                    lstSettingSystem = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null).ToList();
                    hok = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalID && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                    if (hok != null)
                    {
                        // Each nullable field is copied only when it has a value, so a null keeps
                        // the default set in the field declarations.
                        if (hok.LEGALSTATUSPRIVATE_AddTaxToReword != null)
                            flagAddTaxToReword = hok.LEGALSTATUSPRIVATE_AddTaxToReword.Value;
                        if (hok.LEGALSTATUSPRIVATE_AddInsuranceToReword != null)
                            flagAddInsuranceToReword = hok.LEGALSTATUSPRIVATE_AddInsuranceToReword.Value;
                        if (hok.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount != null)
                            if (hok.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount.Value > 0) MablaghFixBimeh = hok.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount.Value;
                        if (hok.LEGALSTATUSPRIVATE_STATICWORKING != null)
                            flagStaticWorking = hok.LEGALSTATUSPRIVATE_STATICWORKING.Value;
                        if (hok.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER != null)
                            flagOverAbsentDiffer = hok.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER.Value;
                    }
                    else
                    {
                        // hok is filled through an out argument. If it is still null, an error is
                        // shown and the return skips the rest of the constructor, including the
                        // log entry.
                        SetPrivateFromPublic();
                        if (hok == null)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show("حکم عمومی تعریف نشده است", "", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                    if (lstSettingSystem.Count > 0)
                    {
                        // Settings are matched by English name or by code; a missing setting
                        // leaves its flag false.
                        var MashmolBimeh_with_RozKarkard = lstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayDeductInsurancePerDayWorking").FirstOrDefault();
                        if (MashmolBimeh_with_RozKarkard != null)
                            if (MashmolBimeh_with_RozKarkard.SETTINGSYSTEM_FLAG == true)
                                flagDaylyBimeSetTxt = true;
                        var MetbarUsrHdrCtrlFlagHogogh = lstSettingSystem.Where(w => w.SETTINGSYSTEM_Code == 1022 && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        // A null flag counts neither as true nor as false here, so the panel stays
                        // visible in that case.
                        if (MetbarUsrHdrCtrlFlagHogogh == null || MetbarUsrHdrCtrlFlagHogogh.SETTINGSYSTEM_FLAG == false)
                        {
                            stkMondeShakhs.Visibility = Visibility.Hidden;
                        }
                        var MashmolBimeh = lstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "CalcMashmolBime_with_RozKarkard").FirstOrDefault();
                        if (MashmolBimeh != null)
                            if (MashmolBimeh.SETTINGSYSTEM_FLAG == true)
                                Flag_calcBime_with_RozKarkard = true;
                    }
                    qbimehPrivate = db.PayRollBIMEHPRIVATEs.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    // The person is read again, and only the start-date clamp is repeated; the
                    // end-date clamp from above is not.
                    person = db.PayRollPersonals.Where(w => w.PERSONALID == personalID).FirstOrDefault();

                    if (startDate.Date < person.PERSONAL_WBDATE.Value.Date)
                        startDate = person.PERSONAL_WBDATE.Value.Date;
                    if (_billState == 1)
                    {
                        btnSavePrint.Items.Clear();
                        btnSavePrint.Items.Add(lang.ChangLanguage(" PayRoll.RemoveTheJack", "حذف فیش"));
                        btnSavePrint.SelectedIndex = 0;
                        var ShowRemainInSanddShodeh = lstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ShowRemainInSaderShodeh" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        // A missing setting or a null flag both give false.
                        ShowRemainInSaderShodeh = (ShowRemainInSanddShodeh == null ? false : ShowRemainInSanddShodeh.SETTINGSYSTEM_FLAG ?? false);
                        Sadershodeh();
                    }
                    else
                    {
                        dtgloanfill();
                        dtgRebukpersuadefill();
                        CalculateBill();
                        // Calendar days are counted inclusively. Example: the 1st to the 30th
                        // gives 29 + 1 = 30; with 2 absent days and 1 countOfEstelajiDay this
                        // gives 27. The counts are read as they stand after CalculateBill.
                        txtrozkarkard.Text = ((enddate.Date - startDate.Date).TotalDays + 1 - AbsendDayscount - (countOfEstelajiDay)).ToString();
                        // Must follow the line above, because CalcDaylyYears parses txtrozkarkard.
                        CalcDaylyYears();
                        // Set only after the first calculation and sums, so code that checks this
                        // flag can tell setup is finished.
                        Loaded_flag = true;
                        GetSumtxt_in_Form();
                    }

                    if (!flagisForlag)
                        new DataBase.ClassSettings().SaveLog(1671, 0, Convert.ToDecimal(personalID), null, startDate, enddate, null);
                }
            }


            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Fills txtDaylySanavat with worked days times the daily years amount from the legal
        /// status, or 0 when that amount is null. When the CalcYearsMore1year setting is on, only
        /// days after the first 365 days of employment count. An empty worked-days text is read as
        /// 0, and "n0" formats the result with no decimals and with group separators.
        /// </summary>
        private void CalcDaylyYears()
        {
            try
            {
                var SetSettingSavkeSanavat = lstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "CalcYearsMore1year").FirstOrDefault();
                if (SetSettingSavkeSanavat != null)
                {
                    if (SetSettingSavkeSanavat.SETTINGSYSTEM_FLAG == true)
                    {
                        // Exactly 365 days is not more than a year, so the result is 0.
                        if ((enddate.Date - person.PERSONAL_WBDATE.Value.Date).TotalDays > 365)
                        {
                            // The whole range already lies past the first year, so every worked
                            // day counts.
                            if ((startDate.Date - person.PERSONAL_WBDATE.Value.Date).TotalDays > 365)
                            {
                                txtDaylySanavat.Text = (double.Parse(txtrozkarkard.Text == "" ? "0" : txtrozkarkard.Text) * (hok.LEGALSTATUSPRIVATE_DaylyYearsAmount ?? 0)).ToString("n0");
                            }
                            else
                            {
                                // The range crosses the first-year mark; only days from that mark
                                // to enddate count, inclusive. Example: if enddate is 370 days
                                // after the start date, FreeDays = 370 - 365 + 1 = 6, so 30 worked
                                // days are capped at 6.
                                var FreeDays = (enddate.Date - person.PERSONAL_WBDATE.Value.Date).TotalDays - 365 + 1;
                                if (double.Parse(txtrozkarkard.Text == "" ? "0" : txtrozkarkard.Text) > FreeDays)
                                {
                                    txtDaylySanavat.Text = (double.Parse(FreeDays.ToString()) * (hok.LEGALSTATUSPRIVATE_DaylyYearsAmount ?? 0)).ToString("n0");
                                }
                                else
                                {
                                    txtDaylySanavat.Text = (double.Parse(txtrozkarkard.Text == "" ? "0" : txtrozkarkard.Text) * (hok.LEGALSTATUSPRIVATE_DaylyYearsAmount ?? 0)).ToString("n0");
                                }
                            }
                        }
                        else
                        {
                            txtDaylySanavat.Text = "0";
                        }
                    }
                    else
                    {
                        // A false or null flag means no first-year limit applies.
                        txtDaylySanavat.Text = (double.Parse(txtrozkarkard.Text == "" ? "0" : txtrozkarkard.Text) * (hok.LEGALSTATUSPRIVATE_DaylyYearsAmount ?? 0)).ToString("n0");
                    }
                }
                else
                {
                    // Only this branch checks hok; the branches above read its amount directly.
                    if (hok != null)
                        txtDaylySanavat.Text = (double.Parse(txtrozkarkard.Text == "" ? "0" : txtrozkarkard.Text) * (hok.LEGALSTATUSPRIVATE_DaylyYearsAmount ?? 0)).ToString("n0");

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Builds the private legal status from the public one into hok. The constructor checks hok
        /// for null afterwards, because an exception here is only passed to the shared handler.
        /// </summary>
        private void SetPrivateFromPublic()
        {
            try
            {
                new ReportPayroll.Class.ClassFillLegalPrivate().GetPrivateFromPublic(personalID, out hok);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
