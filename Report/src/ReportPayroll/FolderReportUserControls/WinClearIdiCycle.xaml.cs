/*
 * Works out a person's eidi (year-end bonus) for a chosen period, shows it in a window, and saves
 * it as a type-2 clear-cycle row. The constructor stores the person id and runs calcEydiForPerson.
 * That method loads the legal-status row, the personal record, earlier type-2 settlements and a
 * system setting, fills DatePickerStart, and, once an end date exists, writes the prorated amount
 * into txtEIDI. Closing the end picker reruns the calculation, and btnSave_Click stores whatever
 * txtEIDI shows. PrintIdiClear and btnSave_Click both read the same pickers and text boxes, so the
 * shown amount must be calculated before either is used.
 */
using System;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using Report.Class;
using SharedDLL.TranslateLanguage.Classes;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;

namespace ReportPayroll.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinClearIdiCycle.xaml
    /// </summary>
    public partial class WinClearIdiCycle : Window
    {
        /// <summary>
        /// Filled by calcEydiForPerson with the person's non-recycled legal-status row. Its gift
        /// amount, per-30-day amount and festive day count set the bonus.
        /// </summary>
        PayRollLegalStatusPrivate hok = new PayRollLegalStatusPrivate();
        /// <summary>
        /// Set to the start date used by the branch of calcEydiForPerson that last produced an
        /// amount.
        /// </summary>
        Nullable<DateTime> FestiveStartDate = default(DateTime);
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        int personalid = 0;
        PayRollPersonal person = new PayRollPersonal();
        csLanguageManage Lang = new csLanguageManage();
        PayRollPersonal personal = new PayRollPersonal(); int x = 0;
        /// <summary>
        /// The calculation runs once at open. The amount is only produced if DatePickerEnd already
        /// holds a date, so usually only the start date and the settlement list are filled here.
        /// </summary>
        public WinClearIdiCycle(int _personalid)
        {
            InitializeComponent();
            personalid = _personalid;
            calcEydiForPerson();
        }

        /// <summary>
        /// محاسبه عیدی هر ماه کاری به ازای یک شخص
        /// </summary>
        public void calcEydiForPerson()
        {
            try
            {
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only the count of these earlier settlements matters. Any such row selects
                    // the simpler proration with no absence deduction.
                    var ClearCycle = db.PayRollClearCycles.Where(w => w.PERSONALID == personalid && (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false) && w.CLEARCYCLE_TYPE == 2).ToList();


                    hok = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalid && (w.LEGALSTATUSPRIVATE_Recycle == null || w.LEGALSTATUSPRIVATE_Recycle == false)).FirstOrDefault();
                    person = db.PayRollPersonals.Where(w => w.PERSONALID == personalid).FirstOrDefault();

                    Nullable<DateTime> Idibgin;

                    // Start date returned by the stored procedure for this person. It is null when
                    // the procedure returns no row, because of the ?. operator.
                    Idibgin = (SharedDLL.SharedClassStatic.gartevel_dbGartevel7_Shared.usp_beginig_calc_date_of_leave_sanavat_eidi(null, 2, personalid)).ToList().FirstOrDefault()?.bigining_Date_for_calculate;


                    double AllAmount = 0;

                    DateTime ItemVacation;
                    //------------------سال مالی تغییر کند از فعال به غیر فعال--------------------------
                    ItemVacation = DateTime.Now;

                    // A setting flag of false means the procedure date is used as-is, or now if
                    // that date is null. A missing setting or a true flag clamps the date to the
                    // current year's start.
                    var Setting = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "flowYearLeavAndYears" && (w.SETTINGSYSTEM_Recycle == null || w.SETTINGSYSTEM_Recycle == false)).FirstOrDefault();
                    if (Setting != null && Setting.SETTINGSYSTEM_FLAG == false)
                    {
                        ItemVacation = Idibgin ?? ItemVacation;
                    }
                    else
                    {
                        // A null Idibgin makes this lifted comparison false, so the else branch
                        // falls back to the year start.
                        if (Idibgin < convertDT.Getyearstarts(DateTime.Now))
                            ItemVacation = convertDT.Getyearstarts(DateTime.Now);
                        else
                            ItemVacation = Idibgin ?? convertDT.Getyearstarts(DateTime.Now);
                    }
                    // The later branches read DatePickerStart, so it must be set before the amount
                    // is worked out.
                    DatePickerStart.SelectedDateTime = ItemVacation;
                    //-----------قانون میزان عیدی به ازای هر جزء ماه کاری  در سال

                    if (hok.LEGALSTATUSPRIVATE_AGIFT != null)
                    {
                        if (hok.LEGALSTATUSPRIVATE_AGIFT > 0)
                            AllAmount = hok.LEGALSTATUSPRIVATE_AGIFT.Value;
                        else
                            AllAmount = hok.LEGALSTATUSPRIVATE_BRWORKRS.Value;//مقدار عیدی برای هر 30 روز کاری    

                    }
                    else
                        AllAmount = hok.LEGALSTATUSPRIVATE_BRWORKRS.Value;//مقدار عیدی برای هر 30 روز کاری   

                    // With no end date nothing is computed and txtEIDI keeps its previous text.
                    if (DatePickerEnd.SelectedDateTime != null)
                    {
                        if (ClearCycle.Count > 0)
                        {
                            // The period starts at the later of the chosen start and the person's
                            // PERSONAL_WBDATE.
                            DateTime StartCycle = ItemVacation > person.PERSONAL_WBDATE.Value.Date ? ItemVacation : person.PERSONAL_WBDATE.Value.Date;
                            // An empty or inverted period shows 0 and returns before the
                            // settlement grid is reloaded at the end.
                            if (StartCycle.Date >= DatePickerEnd.SelectedDateTime.Value.Date)
                            {
                                txtEIDI.Text = "0";
                                return;
                            }
                            FestiveStartDate = StartCycle;
                            // The +1 counts both end days. For example, an end date 99 days after
                            // the start gives 100/365.
                            double Eydical = ((DatePickerEnd.SelectedDateTime.Value.Date - StartCycle.Date).TotalDays + 1) / 365;
                            // When FESTIVE_DAY is null, 2 is used in its place and is still
                            // scaled by the length of the period. With a full 365-day span, Eydical is 1.0, and
                            // FESTIVE_DAY 60 gives mm = 60, which is then multiplied by AllAmount.
                            double mm = (Eydical * (hok.LEGALSTATUSPRIVATE_FESTIVE_DAY ?? 2));
                            txtEIDI.Text = (mm * AllAmount).ToString("n0");
                        }
                        else
                        {
                            // Start of the year containing the picked start date, as returned by
                            // Getyearstarts. It falls back to today's year when the picker is
                            // empty.
                            DateTime dbgin = convertDT.Getyearstarts(DatePickerStart.SelectedDateTime ?? DateTime.Now);
                            DateTime personalInsert = new DateTime();
                            personalInsert = person.PERSONAL_WBDATE.Value.Date;



                            double SumMinute = 0;

                            // Only first shifts lying wholly inside the picker range count toward
                            // the average shift length.
                            var PersonShift = db.PayRollSetShiftCyclics.Where(w => w.PERSONALID == personalid && w.SETSHIFTCICLIC_NubmerOfShift == 1 && (w.RECYCLED == null || w.RECYCLED == false)
                                && w.SETSHIFTCICLIC_DATETIMEIN >= DatePickerStart.SelectedDateTime && w.SETSHIFTCICLIC_DATETIMEOUT <= DatePickerEnd.SelectedDateTime).ToList();
                            foreach (PayRollSetShiftCyclic Row in PersonShift)
                            {
                                SumMinute += (Row.SETSHIFTCICLIC_DATETIMEOUT.Value - Row.SETSHIFTCICLIC_DATETIMEIN.Value).TotalMinutes;
                            }
                            // Average shift length in hours. Shifts of 480 and 540 minutes give
                            // 1020 / 2 / 60 = 8.5.
                            double CalcMinut = PersonShift.Count == 0 ? 0 : SumMinute / PersonShift.Count / 60;


                            // Absence hours are summed over all of the person's non-recycled
                            // bills, not only those inside the period.
                            var AbsenceOfPersons = db.PayRollBills.Where(w => w.PERSONALID == personalid && (w.BILL_Recycle == null || w.BILL_Recycle == false)).Sum(w => w.BILL_ABSENCEHOURS);

                            // Converts absence hours into days of average shift length. 17 hours
                            // at 8.5 hours per shift gives 2 days. With no shifts the divisor is
                            // 1, so hours count as days.
                            double ResultCalc = (AbsenceOfPersons.HasValue ? AbsenceOfPersons.Value : 0) / (CalcMinut == 0 ? 1 : CalcMinut);
                            // Negative results become 0 and others are rounded to whole days.
                            double Result = ResultCalc < 0 ? 0 : Math.Round(ResultCalc);

                            // The later of the year start and the employment date begins the
                            // period. Absence days are then removed from the inclusive count: a
                            // 99-day difference with 2 absence days gives (99 + 1 - 2) / 365.
                            if (dbgin.Date >= personalInsert.Date)
                            {

                                FestiveStartDate = dbgin;
                                double Eydical = ((DatePickerEnd.SelectedDateTime.Value.Date - dbgin.Date).TotalDays + 1 - Result) / 365;

                                double mm = (Eydical * (hok.LEGALSTATUSPRIVATE_FESTIVE_DAY ?? 2));
                                txtEIDI.Text = (mm * AllAmount).ToString("n0");
                            }
                            else
                            {
                                // Same formula, starting from the employment date because the
                                // person joined after the year start.
                                FestiveStartDate = personalInsert;
                                double Eydical = ((DatePickerEnd.SelectedDateTime.Value.Date - personalInsert.Date).TotalDays + 1 - Result) / 365;

                                double mm = (Eydical * (hok.LEGALSTATUSPRIVATE_FESTIVE_DAY ?? 2));
                                txtEIDI.Text = (mm * AllAmount).ToString("n0");
                            }
                        }
                    }

                    // Reloads the grid with the same type-2, non-recycled filter used for
                    // ClearCycle.
                    var ClearCycleFalse = db.PayRollClearCycles.Where(w => w.PERSONALID == personalid && (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false) && w.CLEARCYCLE_TYPE == 2).ToList();
                    dtgClearcyclelist.ItemsSource = ClearCycleFalse;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Builds a person-profile object and a settlement object for the ReportClearingCycleIdi
        /// template. The person data comes from three tables and the company row; the amount, dates
        /// and description come from the controls. Nothing is shown when the PrintPayRoll folder is
        /// absent.
        /// </summary>
        void PrintIdiClear()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    AccountingDataContext.PayRollPerson Person = db.PayRollPersons.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    AccountingDataContext.PayRollPersonal pers = db.PayRollPersonals.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    AccountingDataContext.PayRollCompany C1 = db.PayRollCompanies.FirstOrDefault();
                    PersonProfileClassPrint Entity = new PersonProfileClassPrint();
                    Entity.PERSONALID = personal.PERSONALID;
                    Entity.PersonFamily = personal.PERSONAL_NAME + "  " + personal.PERSONAL_FAMILY;
                    Entity.PrintDate = DateTime.Now;
                    Entity.string1 = personal.PERSONAL_NPERSSONAL;
                    Entity.string2 = Person.PERSON_NCODE;
                    Entity.string3 = Person.PERSON_IDNUM;
                    Entity.WbDate = pers.PERSONAL_WBDATE;
                    if (C1 != null)
                    {
                        Entity.PersonName = C1.COMPANY_CNAMEPERSIAN;
                    }
                    var ItemPrint = new ClassPrintClearingCycle();
                    // Reads back the text that calcEydiForPerson formatted, so the printed amount
                    // matches the screen.
                    ItemPrint.AllAmount = double.Parse(txtEIDI.Text.Trim());
                    ItemPrint.dateEnter = DatePickerStart.SelectedDateTime.Value.Date;
                    ItemPrint.dateExit = DatePickerEnd.SelectedDateTime.Value.Date;

                    ItemPrint.dscript = txtDefination.Text;
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    if (System.IO.Directory.Exists(System.Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        report.Load(System.Environment.CurrentDirectory + "\\PrintPayRoll\\ReportClearingCycleIdi.mrt");
                        report.RegBusinessObject("PersonDefinat", Entity);
                        report.RegBusinessObject("IdiCyclePrint", ItemPrint);
                        report.Compile();
                        report.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Returns the highest AccountingDocument_IDCode plus one, or 1 when the table is empty. It
        /// also returns 1 when the query throws, because result is only reassigned after the
        /// maximum is found.
        /// </summary>
        private decimal GetIDCode()
        {
            decimal result = 1;
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    List<decimal?> items = db.AccountingDocuments.Select(s => s.AccountingDocument_IDCode).ToList();
                    if (items.Count > 0)
                    {
                        result = (items.OrderByDescending(o => o.Value).First().Value);
                        result++;//شماره داخلی سند
                    }
                    else
                        result = 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return result;
        }

        /// <summary>
        /// Stores the eidi (year-end bonus) settlement shown (type 2): the period from the two
        /// pickers, the amount calcEydiForPerson computed and the description. The list of
        /// earlier eidi settlements is reloaded and the window closes.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both dates are required and the end may equal but not precede the start.
                // Otherwise nothing is saved.
                if (DatePickerStart.SelectedDateTime == null || DatePickerEnd.SelectedDateTime == null || DatePickerEnd.SelectedDateTime.Value.Date < DatePickerStart.SelectedDateTime.Value.Date)
                {
                    MessageBox.Show("تاریخ پایان را درست انتخاب کنید");
                    return;
                }
                double amount;
                // Strips the group separators that the "n0" format added. TryParse leaves amount
                // at 0 on failure, so unparsable text is stored as 0.
                double.TryParse((txtEIDI.Text ?? "").Replace(",", ""), out amount);
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    PayRollClearCycle row = new PayRollClearCycle();
                    row.PERSONALID = personalid;
                    row.CLEARCYCLE_DATESTART = DatePickerStart.SelectedDateTime.Value.Date;
                    row.CLEARCYCLE_DATEEND = DatePickerEnd.SelectedDateTime.Value.Date;
                    row.CLEARCYCLE_ALLAMOUNT = amount;
                    row.CLEARCYCLE_DEFINATION = txtDefination.Text;
                    row.CLEARCYCLE_TYPE = 2;
                    row.CLEARCYCLE_Recycle = false;
                    row.DATESET = DateTime.Now;
                    // The current user id is taken from ClassDataBaseAsan7 and stored as a string.
                    row.USID = DataBase.ClassDataBaseAsan7.USID.ToString();
                    db.PayRollClearCycles.InsertOnSubmit(row);
                    db.SubmitChanges();
                    // Refreshes the settlement list from the same context right after the insert,
                    // before the window closes.
                    dtgClearcyclelist.ItemsSource = db.PayRollClearCycles.Where(w => w.PERSONALID == personalid && (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false) && w.CLEARCYCLE_TYPE == 2).ToList();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Recalculates when the end date is on or after the start. Otherwise it warns and resets
        /// the end date to the start date without recalculating. An empty start picker makes .Value
        /// throw, which the catch reports.
        /// </summary>
        private void DatePickerEnd_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date)
                {
                    calcEydiForPerson();
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.JustSelectTheEndDate", "تاریخ پایان را درست انتخاب کنید") + "");
                    DatePickerEnd.SelectedDateTime = DatePickerStart.SelectedDateTime.Value.Date;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
