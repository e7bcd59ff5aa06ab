/*
 * Computes one person's payroll bill for the period from startDate to enddate and writes each
 * figure into the window's text boxes. It opens a database context and pulls the per-day working
 * state from getMonthlyState, along with manual overtime and absence rows, dependents and
 * shift-rate rows. It then prorates each allowance of the legal-status record hok by day counts
 * chosen through several flags. CalCulateBillDetail.classRetBill supplies time totals and hourly
 * fees, which are shown as hours:minutes and turned into amounts. Fields such as BasePaeyment,
 * BimehBasePaeyment, AbsendDayscount, TotalEzefekar and billCycle are set as side effects, and
 * GetSumtxt_in_Form runs last, after every text box has been filled. When flagStaticWorking is
 * set, CalcStaticWorking replaces this whole path, and any exception is logged and rethrown.
 */
using DataBase;
using Report.Class;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Controls = System.Windows.Controls;

namespace ReportPayroll.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinNewCyclicBill.xaml
    /// </summary>
    public partial class WinNewCyclicBill : Window
    {
        /// <summary>
        /// Fills the bill form for the current personalID and date range, using the fields hok,
        /// person, lstSettingSystem and the various flags, which must already be set before this is
        /// called.
        /// </summary>
        public void CalculateBill()
        {
            try
            {
                // Every query in the method runs inside this using block, so all of them are
                // executed before the context is disposed at the closing brace.
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // The static-working case skips all of the time-based calculation below and
                    // delegates to CalcStaticWorking.
                    if (!flagStaticWorking)
                    {
                        // Absence threshold. It stays zero unless the AbsentEfficency setting
                        // exists, is flagged, has code 1111 and a non-empty SHARH. While it is
                        // zero, the threshold modes further down are skipped entirely.
                        TimeSpan MinuteForSalaryAddForAbsenceTime = TimeSpan.Parse("00:00");
                        getMonthlyState monthlyState = new getMonthlyState();
                        var lstOutput = new List<ClassCalculatepersonimOut>();
                        // Per-day working rows for the period. This method reads their
                        // NobatKariCode, AbsentAll and katrKard fields, and the same list is
                        // handed to classRetBill.
                        lstOutput = monthlyState.GetListWorkingState(personalID, startDate, enddate, true, true, true, true, true, true, true, true, true, true, true);
                        CalCulateBillDetail calculateBillDetail = new CalCulateBillDetail();
                        // Both settings come from the in-memory lstSettingSystem rather than from
                        // the database. FirstOrDefault yields null when a name is missing, and
                        // each use below checks for that.
                        var val_MinuteForSalaryAdd = lstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentEfficency").FirstOrDefault();
                        var TedadTaatilTabeliyKamAzKarKard = lstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayTypeAbsentCalc").FirstOrDefault();
                        if ((val_MinuteForSalaryAdd != null && val_MinuteForSalaryAdd.SETTINGSYSTEM_FLAG == true))
                        {
                            if (val_MinuteForSalaryAdd.SETTINGSYSTEM_Code == 1111)
                            {
                                if (val_MinuteForSalaryAdd.SETTINGSYSTEM_SHARH != "")
                                {
                                    var f = int.Parse(val_MinuteForSalaryAdd.SETTINGSYSTEM_SHARH);
                                    // SHARH is read as whole minutes, so "90" gives a threshold of
                                    // 1:30. Text that is not numeric makes int.Parse throw, and
                                    // the exception is logged and rethrown by the catch at the
                                    // end.
                                    MinuteForSalaryAddForAbsenceTime = new TimeSpan(0, int.Parse(val_MinuteForSalaryAdd.SETTINGSYSTEM_SHARH), 0);
                                }
                            }
                        }
                        calcLeaveModel();
                        // Manual overtime rows for this person whose date falls inside the
                        // inclusive period, that are not recycled (null counts as not recycled),
                        // and that have type 0. The next query takes type 1, which is manual
                        // absence.
                        var overtimeM = db.PayRollovertimeManuals.Where(w => w.PERSONALID == personalID
                            && (w.OVERTIME_DATE.Value.Date >= startDate.Date && w.OVERTIME_DATE.Value.Date <= enddate.Date)
                             && (w.OVERTIME_recycled == null || w.OVERTIME_recycled == false) && w.TypeOverTimeOrAbsent == 0).ToList();
                        var absentM = db.PayRollovertimeManuals.Where(w => w.PERSONALID == personalID
                            && (w.OVERTIME_DATE.Value.Date >= startDate.Date && w.OVERTIME_DATE.Value.Date <= enddate.Date)
                             && (w.OVERTIME_recycled == null || w.OVERTIME_recycled == false) && w.TypeOverTimeOrAbsent == 1).ToList();

                        // Sums the manual rows in minutes; for example, rows of 1:30 and 0:45 give
                        // 135. An empty list leaves the total at 0, and a row with a null
                        // OVERTIME_TIME throws on .Value.
                        double overtimeManualTime = 0, absentManualTime = 0;
                        if (overtimeM.Count > 0)
                            foreach (var item in overtimeM)
                                overtimeManualTime += item.OVERTIME_TIME.Value.TotalMinutes;
                        if (absentM.Count > 0)
                            foreach (var item in absentM)
                                absentManualTime += item.OVERTIME_TIME.Value.TotalMinutes;
                        // Counts dependence rows matching the first literal and fetches the first
                        // row matching the second. The count scales the children amount, and the
                        // row's presence alone decides whether family favorites are paid.
                        int nChildrecnRight = db.PayRollDependences.Where(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == "فرزند").Count();
                        var hussbandright = db.PayRollDependences.Where(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == "همسر").FirstOrDefault();
                        var dr1 = hok;
                        // Shift-rate rows are those with PERSONALID 0 that are not recycled, so
                        // the same rates apply to every person.
                        var lstNobat = db.PayRollNobatKaris.Where(w => w.Recycled == false && w.PERSONALID == 0).ToList();

                        // One day's share of the monthly base pay: 30,000,000 / 30 = 1,000,000.
                        // The cast throws if BRWORKRS is null.
                        double onrooz = (double)dr1.LEGALSTATUSPRIVATE_BRWORKRS / 30;

                        txtPersonalName.Text = person.PERSONAL_NAME + " " + person.PERSONAL_FAMILY;
                        txtPersonalCode.Text = person.PERSONAL_NPERSSONAL;
                        double CostOfGaybatTakhir = 0;

                        // For each rate row with code 0 to 3, adds the day wage times the percent,
                        // multiplied by the number of days carrying that NobatKariCode. For
                        // example, 1,000,000 × 10 / 100 × 5 days = 500,000. Codes outside 0 to 3
                        // add nothing, and two rows with the same code both add.
                        foreach (var item in lstNobat)
                        {
                            if (item.NOBATKARI_Code == 0)
                            {
                                var count = lstOutput.Where(w => w.NobatKariCode == 0).Count();
                                CostOfGaybatTakhir += (onrooz * (double)item.NOBATKARI_Percent / 100) * count;
                            }

                            if (item.NOBATKARI_Code == 1)
                            {
                                var count = lstOutput.Where(w => w.NobatKariCode == 1).Count();
                                CostOfGaybatTakhir += (onrooz * (double)item.NOBATKARI_Percent / 100) * count;
                            }
                            if (item.NOBATKARI_Code == 2)
                            {
                                var count = lstOutput.Where(w => w.NobatKariCode == 2).Count();
                                CostOfGaybatTakhir += (onrooz * (double)item.NOBATKARI_Percent / 100) * count;
                            }

                            if (item.NOBATKARI_Code == 3)
                            {
                                var count = lstOutput.Where(w => w.NobatKariCode == 3).Count();
                                CostOfGaybatTakhir += (onrooz * (double)item.NOBATKARI_Percent / 100) * count;
                            }
                        }
                        // A non-empty SematJob is used as the job name; any other value, null
                        // included, is taken as the name here.
                        if (person.PERSONAL_SematJob != "")
                        {
                            jobnam = person.PERSONAL_SematJob;
                        }
                        else
                        {
                            jobnam = person.PERSONAL_JOB;
                        }
                        // GetValueOrDefault turns a null persuasive amount into 0 before tashvigh
                        // is added.
                        txtPersuetive1.Text = (dr1.LEGALSTATUSPRIVATE_PERSUASIVE.GetValueOrDefault() + tashvigh).ToString("n0");
                        txtReperimand.Text = tobikh.ToString("n0");

                        // Prorated path, taken only when the period is not exactly 30 days (1 to
                        // 31 inclusive counts as 31) and Flag_calcBime_with_RozKarkard is set.
                        // Every other case, including all 30-day periods, falls through to the
                        // else branch.
                        if ((enddate - startDate).TotalDays + 1 != 30 && Flag_calcBime_with_RozKarkard)
                        {
                            TimeSpan onesecond = TimeSpan.Parse("00:00:01");
                            // A day counts as absent only when AbsentAll is over one second and
                            // katrKard is exactly zero.
                            AbsendDayscount = lstOutput.Where(w => w.AbsentAll > onesecond && w.katrKard == TimeSpan.Parse("00:00")).Count();
                            // Days to pay are the calendar days minus absent days; 31 days with 3
                            // absent gives 28.
                            var tedadRoz = (enddate - startDate).TotalDays + 1;
                            if (Flag_calcBime_with_RozKarkard)
                            {
                                tedadRoz = tedadRoz - AbsendDayscount;
                            }

                            // Each allowance is its monthly value / 30 × paid days, so 3,000,000 /
                            // 30 × 28 = 2,800,000. A null monthly value leaves the box empty.
                            txtReward.Text = dr1.LEGALSTATUSPRIVATE_MREWARD.HasValue ? (dr1.LEGALSTATUSPRIVATE_MREWARD.Value / 30 * tedadRoz).ToString("N0") : "";
                            txtSanavat.Text = dr1.LEGALSTATUSPRIVATE_YEARS.HasValue ? (dr1.LEGALSTATUSPRIVATE_YEARS.Value / 30 * tedadRoz).ToString("N0") : "";
                            txtJazb.Text = dr1.LEGALSTATUSPRIVATE_EFFICIENCY.HasValue ? (dr1.LEGALSTATUSPRIVATE_EFFICIENCY.Value / 30 * tedadRoz).ToString("N0") : "";
                            DateTime? startcar = db.PayRollEmployments.Where(w => w.PERSONALID == personalID).Select(w => w.EMPLOYMENT_EMPLOYMENT_DATE).FirstOrDefault();
                            txtMaskan.Text = dr1.LEGALSTATUSPRIVATE_AHOUSING.HasValue ? (dr1.LEGALSTATUSPRIVATE_AHOUSING.Value / 30 * tedadRoz).ToString("N0") : "";
                            // Supplementary insurance is shown at its full monthly value and is
                            // not prorated.
                            txtBimeTakmili.Text = dr1.LEGALSTATUSPRIVATE_Insurance.HasValue ? (dr1.LEGALSTATUSPRIVATE_Insurance.Value).ToString("N0") : "";
                            txtKharbar.Text = dr1.LEGALSTATUSPRIVATE_AFOOD.HasValue ? (dr1.LEGALSTATUSPRIVATE_AFOOD.Value / 30 * tedadRoz).ToString("N0") : "";
                            txtBon.Text = dr1.LEGALSTATUSPRIVATE_BON.HasValue ? (dr1.LEGALSTATUSPRIVATE_BON.Value / 30 * tedadRoz).ToString("N0") : "";
                            txtAyabZahab.Text = dr1.LEGALSTATUSPRIVATE_TRANSPORTATION.HasValue ? (dr1.LEGALSTATUSPRIVATE_TRANSPORTATION.Value / 30 * tedadRoz).ToString("N0") : "";
                            txtNahar.Text = dr1.LEGALSTATUSPRIVATE_ALUNCH.HasValue ? (dr1.LEGALSTATUSPRIVATE_ALUNCH.Value / 30 * tedadRoz).ToString("N0") : "";
                            txtSayer.Text = dr1.LEGALSTATUSPRIVATE_OTHERS.HasValue ? (dr1.LEGALSTATUSPRIVATE_OTHERS.Value / 30 * tedadRoz).ToString("N0") : "";
                            // Shift pay is prorated like the others, and the shift-rate total
                            // CostOfGaybatTakhir is then added to it.
                            txtShiftPay.Text = dr1.LEGALSTATUSPRIVATE_ASHIFT.HasValue ? (dr1.LEGALSTATUSPRIVATE_ASHIFT.Value / 30 * tedadRoz + CostOfGaybatTakhir).ToString("N0") : "";
                            txtManegment.Text = dr1.LEGALSTATUSPRIVATE_DLAW.HasValue ? (dr1.LEGALSTATUSPRIVATE_DLAW.Value / 30 * tedadRoz).ToString("N0") : "";
                            txtDorKari.Text = dr1.LEGALSTATUSPRIVATE_AAD.HasValue ? (dr1.LEGALSTATUSPRIVATE_AAD.Value / 30 * tedadRoz).ToString("N0") : "";
                            txtRefahAndAngize.Text = dr1.LEGALSTATUSPRIVATE_RefahAndAngize.HasValue ? (dr1.LEGALSTATUSPRIVATE_RefahAndAngize.Value / 30 * tedadRoz).ToString("N0") : "";
                            // The month label pairs Namemonth with the pCal year of startDate.
                            lblMonth.Text = Namemonth + "  ماه     سال  " + pCal.GetYear(startDate);
                            tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");
                            if (!flagtarkkar)
                            {
                                // Base pay uses all calendar days and ignores absences. Without
                                // .Date, a time-of-day gap adds a fraction: an end at noon on day
                                // 31 of a period starting at midnight gives 31.5 days. The
                                // flagtarkkar branch strips times first.
                                BasePaeyment = dr1.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? dr1.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30 * ((enddate - startDate).TotalDays + 1) : 0;
                                txtBasepayment.Text = BasePaeyment.ToString("N0");
                                BimehBasePaeyment = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30 * ((enddate - startDate).TotalDays + 1) : 0;
                                // The unprorated monthly insurance base is kept alongside the
                                // prorated one.
                                BimehBasePaeyment_For_30_Days = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value : 0;
                            }
                            else
                            {
                                BasePaeyment = dr1.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? dr1.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30 * ((enddate.Date - startDate.Date).TotalDays + 1) : 0;
                                txtBasepayment.Text = BasePaeyment.ToString("N0");
                                BimehBasePaeyment = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30 * ((enddate.Date - startDate.Date).TotalDays + 1) : 0;
                                BimehBasePaeyment_For_30_Days = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value : 0;
                            }

                            txtBimeBasePayment.Text = BimehBasePaeyment.ToString("N0");
                            txtEIDI.Text = "0";

                            // Children amount is the per-child value × child count / 30 × paid
                            // days: 1,000,000 × 2 / 30 × 30 = 2,000,000. With no children it shows
                            // 0.
                            if (nChildrecnRight > 0)
                                txtChildrenRight.Text = dr1.LEGALSTATUSPRIVATE_CRAMOUNT.HasValue ? (dr1.LEGALSTATUSPRIVATE_CRAMOUNT.Value * nChildrecnRight / 30 * tedadRoz).ToString("N0") : "";
                            else
                                txtChildrenRight.Text = "0";

                            billCycle = new ClassBillDetailcycle();
                            // classRetBill receives the base pay parsed back from its N0 text, so
                            // it gets the rounded figure. For example, 1,234,567.6 is shown as
                            // "1,234,568" and passed on as 1234568.
                            billCycle = calculateBillDetail.classRetBill(lstOutput, personalID, startDate, enddate, double.Parse(txtBasepayment.Text));

                            tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");

                            // Family favorites are paid only when a matching dependence row
                            // exists, and are prorated by paid days.
                            if (hussbandright != null)
                                txtFamilyFavorites.Text = dr1.LEGALSTATUSPRIVATE_FAMILYFAVORATES.HasValue ? (dr1.LEGALSTATUSPRIVATE_FAMILYFAVORATES.Value / 30 * tedadRoz).ToString("N0") : "";
                            else
                                txtFamilyFavorites.Text = "0";
                        }
                        else
                        {
                            // Non-prorated path. tedadRoz here is the plain calendar day count,
                            // with no absences removed.
                            var tedadRoz = (enddate - startDate).TotalDays + 1;
                            if (!flagtarkkar)
                            {
                                // Base pay from this step is what classRetBill receives below.
                                // Lines further down may replace BasePaeyment and the text box
                                // afterwards, but billCycle keeps the figures computed from this
                                // value.
                                BasePaeyment = dr1.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? dr1.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30 * tedadRoz : 0;
                                txtBasepayment.Text = BasePaeyment.ToString("N0");
                                BimehBasePaeyment = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30 * tedadRoz : 0;
                                BimehBasePaeyment_For_30_Days = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value : 0;
                            }
                            else
                            {
                                BasePaeyment = dr1.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? dr1.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30 * ((enddate.Date - startDate.Date).TotalDays + 1) : 0;
                                txtBasepayment.Text = BasePaeyment.ToString("N0");
                                BimehBasePaeyment = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30 * ((enddate.Date - startDate.Date).TotalDays + 1) : 0;
                                BimehBasePaeyment_For_30_Days = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value : 0;
                            }
                            txtBimeBasePayment.Text = BimehBasePaeyment.ToString("N0");

                            billCycle = new ClassBillDetailcycle();
                            // billCycle is computed here, before the worked-day allowances, using
                            // the base pay text set just above.
                            billCycle = calculateBillDetail.classRetBill(lstOutput, personalID, startDate, enddate, double.Parse(txtBasepayment.Text));
                            // Three cases follow. If IsStelagi is clear and the flag is set,
                            // allowances are prorated by worked days. The second case covers
                            // IsStelagi with estelaji days, or IsStelagi with the flag set, and
                            // prorates the same way. Otherwise full monthly values are shown.
                            if (!IsStelagi && Flag_calcBime_with_RozKarkard)
                            {
                                TimeSpan onesecond = TimeSpan.Parse("00:00:01");
                                AbsendDayscount = lstOutput.Where(w => w.AbsentAll > onesecond && w.katrKard == TimeSpan.Parse("00:00")).Count();
                                // Worked days are the calendar days minus absent days minus
                                // countOfEstelajiDay; 30 − 2 − 3 = 25.
                                var tedadRoz1 = (enddate.Date - startDate.Date).TotalDays + 1 - AbsendDayscount - countOfEstelajiDay;

                                // The day count is shown in txtrozkarkard, and count1 is read back
                                // from that text for the proration below.
                                txtrozkarkard.Text = tedadRoz1.ToString();
                                var count1 = double.Parse(txtrozkarkard.Text);

                                txtReward.Text = dr1.LEGALSTATUSPRIVATE_MREWARD.HasValue ? (dr1.LEGALSTATUSPRIVATE_MREWARD.Value / 30 * count1).ToString("N0") : "";
                                txtSanavat.Text = dr1.LEGALSTATUSPRIVATE_YEARS.HasValue ? (dr1.LEGALSTATUSPRIVATE_YEARS.Value / 30 * count1).ToString("N0") : "";
                                txtJazb.Text = dr1.LEGALSTATUSPRIVATE_EFFICIENCY.HasValue ? (dr1.LEGALSTATUSPRIVATE_EFFICIENCY.Value / 30 * count1).ToString("N0") : "";
                                DateTime? startcar = db.PayRollEmployments.Where(w => w.PERSONALID == personalID).Select(w => w.EMPLOYMENT_EMPLOYMENT_DATE).FirstOrDefault();


                                txtMaskan.Text = dr1.LEGALSTATUSPRIVATE_AHOUSING.HasValue ? (dr1.LEGALSTATUSPRIVATE_AHOUSING.Value / 30 * count1).ToString("N0") : "";
                                txtKharbar.Text = dr1.LEGALSTATUSPRIVATE_AFOOD.HasValue ? (dr1.LEGALSTATUSPRIVATE_AFOOD.Value / 30 * count1).ToString("N0") : "";
                                txtBon.Text = dr1.LEGALSTATUSPRIVATE_BON.HasValue ? (dr1.LEGALSTATUSPRIVATE_BON.Value / 30 * count1).ToString("N0") : "";
                                txtAyabZahab.Text = dr1.LEGALSTATUSPRIVATE_TRANSPORTATION.HasValue ? (dr1.LEGALSTATUSPRIVATE_TRANSPORTATION.Value / 30 * count1).ToString("N0") : "";
                                txtNahar.Text = dr1.LEGALSTATUSPRIVATE_ALUNCH.HasValue ? (dr1.LEGALSTATUSPRIVATE_ALUNCH.Value / 30 * count1).ToString("N0") : "";
                                txtSayer.Text = dr1.LEGALSTATUSPRIVATE_OTHERS.HasValue ? (dr1.LEGALSTATUSPRIVATE_OTHERS.Value / 30 * count1).ToString("N0") : "";
                                // On this path shift pay is the full monthly value plus
                                // CostOfGaybatTakhir, and it is not prorated.
                                txtShiftPay.Text = dr1.LEGALSTATUSPRIVATE_ASHIFT.HasValue ? (dr1.LEGALSTATUSPRIVATE_ASHIFT.Value + CostOfGaybatTakhir).ToString("N0") : "";
                                txtManegment.Text = dr1.LEGALSTATUSPRIVATE_DLAW.HasValue ? (dr1.LEGALSTATUSPRIVATE_DLAW.Value / 30 * count1).ToString("N0") : "";
                                txtDorKari.Text = dr1.LEGALSTATUSPRIVATE_AAD.HasValue ? (dr1.LEGALSTATUSPRIVATE_AAD.Value / 30 * count1).ToString("N0") : "";
                                txtRefahAndAngize.Text = dr1.LEGALSTATUSPRIVATE_RefahAndAngize.HasValue ? (dr1.LEGALSTATUSPRIVATE_RefahAndAngize.Value / 30 * count1).ToString("N0") : "";
                            }
                            else if ((IsStelagi && countOfEstelajiDay > 0) || Flag_calcBime_with_RozKarkard)
                            {
                                TimeSpan onesecond = TimeSpan.Parse("00:00:01");
                                AbsendDayscount = lstOutput.Where(w => w.AbsentAll > onesecond && w.katrKard == TimeSpan.Parse("00:00")).Count();
                                // Same worked-day count as the first case; 31 − 1 − 4 gives 26.
                                var tedadRoz1 = (enddate.Date - startDate.Date).TotalDays + 1 - AbsendDayscount - countOfEstelajiDay;

                                txtrozkarkard.Text = tedadRoz1.ToString();
                                var count1 = double.Parse(txtrozkarkard.Text);
                                var v = BimehBasePaeyment;
                                var bimeh = (BimehBasePaeyment / 31 * count1).ToString("N0");
                                // The allowances below use the same monthly / 30 × worked-days
                                // rule as the first case.
                                txtReward.Text = dr1.LEGALSTATUSPRIVATE_MREWARD.HasValue ? (dr1.LEGALSTATUSPRIVATE_MREWARD.Value / 30 * count1).ToString("N0") : "";
                                txtSanavat.Text = dr1.LEGALSTATUSPRIVATE_YEARS.HasValue ? (dr1.LEGALSTATUSPRIVATE_YEARS.Value / 30 * count1).ToString("N0") : "";
                                txtJazb.Text = dr1.LEGALSTATUSPRIVATE_EFFICIENCY.HasValue ? (dr1.LEGALSTATUSPRIVATE_EFFICIENCY.Value / 30 * count1).ToString("N0") : "";
                                DateTime? startcar = db.PayRollEmployments.Where(w => w.PERSONALID == personalID).Select(w => w.EMPLOYMENT_EMPLOYMENT_DATE).FirstOrDefault();


                                txtMaskan.Text = dr1.LEGALSTATUSPRIVATE_AHOUSING.HasValue ? (dr1.LEGALSTATUSPRIVATE_AHOUSING.Value / 30 * count1).ToString("N0") : "";
                                txtKharbar.Text = dr1.LEGALSTATUSPRIVATE_AFOOD.HasValue ? (dr1.LEGALSTATUSPRIVATE_AFOOD.Value / 30 * count1).ToString("N0") : "";
                                txtBon.Text = dr1.LEGALSTATUSPRIVATE_BON.HasValue ? (dr1.LEGALSTATUSPRIVATE_BON.Value / 30 * count1).ToString("N0") : "";
                                txtAyabZahab.Text = dr1.LEGALSTATUSPRIVATE_TRANSPORTATION.HasValue ? (dr1.LEGALSTATUSPRIVATE_TRANSPORTATION.Value / 30 * count1).ToString("N0") : "";
                                txtNahar.Text = dr1.LEGALSTATUSPRIVATE_ALUNCH.HasValue ? (dr1.LEGALSTATUSPRIVATE_ALUNCH.Value / 30 * count1).ToString("N0") : "";
                                txtSayer.Text = dr1.LEGALSTATUSPRIVATE_OTHERS.HasValue ? (dr1.LEGALSTATUSPRIVATE_OTHERS.Value / 30 * count1).ToString("N0") : "";
                                txtShiftPay.Text = dr1.LEGALSTATUSPRIVATE_ASHIFT.HasValue ? (dr1.LEGALSTATUSPRIVATE_ASHIFT.Value + CostOfGaybatTakhir).ToString("N0") : "";
                                txtManegment.Text = dr1.LEGALSTATUSPRIVATE_DLAW.HasValue ? (dr1.LEGALSTATUSPRIVATE_DLAW.Value / 30 * count1).ToString("N0") : "";
                                txtDorKari.Text = dr1.LEGALSTATUSPRIVATE_AAD.HasValue ? (dr1.LEGALSTATUSPRIVATE_AAD.Value / 30 * count1).ToString("N0") : "";
                                txtRefahAndAngize.Text = dr1.LEGALSTATUSPRIVATE_RefahAndAngize.HasValue ? (dr1.LEGALSTATUSPRIVATE_RefahAndAngize.Value / 30 * count1).ToString("N0") : "";
                            }
                            else
                            {
                                // Third case: every allowance is shown at its full monthly value.
                                txtKharbar.Text = dr1.LEGALSTATUSPRIVATE_AFOOD.HasValue ? (dr1.LEGALSTATUSPRIVATE_AFOOD.Value).ToString("N0") : "";
                                txtReward.Text = dr1.LEGALSTATUSPRIVATE_MREWARD.HasValue ? (dr1.LEGALSTATUSPRIVATE_MREWARD.Value).ToString("N0") : "";
                                txtSanavat.Text = dr1.LEGALSTATUSPRIVATE_YEARS.HasValue ? (dr1.LEGALSTATUSPRIVATE_YEARS.Value).ToString("N0") : "";
                                txtJazb.Text = dr1.LEGALSTATUSPRIVATE_EFFICIENCY.HasValue ? (dr1.LEGALSTATUSPRIVATE_EFFICIENCY.Value).ToString("N0") : "";
                                DateTime? startcar = db.PayRollEmployments.Where(w => w.PERSONALID == personalID).Select(w => w.EMPLOYMENT_EMPLOYMENT_DATE).FirstOrDefault();


                                txtMaskan.Text = dr1.LEGALSTATUSPRIVATE_AHOUSING.HasValue ? (dr1.LEGALSTATUSPRIVATE_AHOUSING.Value).ToString("N0") : "";
                                txtBon.Text = dr1.LEGALSTATUSPRIVATE_BON.HasValue ? (dr1.LEGALSTATUSPRIVATE_BON.Value).ToString("N0") : "";
                                txtAyabZahab.Text = dr1.LEGALSTATUSPRIVATE_TRANSPORTATION.HasValue ? (dr1.LEGALSTATUSPRIVATE_TRANSPORTATION.Value).ToString("N0") : "";
                                txtNahar.Text = dr1.LEGALSTATUSPRIVATE_ALUNCH.HasValue ? (dr1.LEGALSTATUSPRIVATE_ALUNCH.Value).ToString("N0") : "";
                                txtSayer.Text = dr1.LEGALSTATUSPRIVATE_OTHERS.HasValue ? (dr1.LEGALSTATUSPRIVATE_OTHERS.Value).ToString("N0") : "";
                                txtShiftPay.Text = dr1.LEGALSTATUSPRIVATE_ASHIFT.HasValue ? (dr1.LEGALSTATUSPRIVATE_ASHIFT.Value + CostOfGaybatTakhir).ToString("N0") : "";
                                txtManegment.Text = dr1.LEGALSTATUSPRIVATE_DLAW.HasValue ? (dr1.LEGALSTATUSPRIVATE_DLAW.Value).ToString("N0") : "";
                                txtDorKari.Text = dr1.LEGALSTATUSPRIVATE_AAD.HasValue ? (dr1.LEGALSTATUSPRIVATE_AAD.Value).ToString("N0") : "";
                                txtRefahAndAngize.Text = dr1.LEGALSTATUSPRIVATE_RefahAndAngize.HasValue ? (dr1.LEGALSTATUSPRIVATE_RefahAndAngize.Value).ToString("N0") : "";
                            }

                            // Supplementary insurance is shown unprorated in every case on this
                            // path.
                            txtBimeTakmili.Text = dr1.LEGALSTATUSPRIVATE_Insurance.HasValue ? (dr1.LEGALSTATUSPRIVATE_Insurance.Value).ToString("N0") : "";

                            // The month label and date are set again here because this path did
                            // not set them earlier.
                            lblMonth.Text = Namemonth + "  ماه     سال  " + pCal.GetYear(startDate);
                            tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");

                            // Base and insurance pay are set again here, replacing the values from
                            // above. For a 31-day period the result is the monthly value plus one
                            // day, 30,000,000 + 1,000,000 = 31,000,000. For other lengths base pay
                            // is prorated while the insurance base stays at the full monthly
                            // value.
                            if (!flagtarkkar)
                            {
                                if ((enddate.Date - startDate.Date).TotalDays + 1 == 31)
                                {
                                    BasePaeyment = dr1.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? dr1.LEGALSTATUSPRIVATE_BRWORKRS.Value + dr1.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30 : 0;
                                    txtBasepayment.Text = BasePaeyment.ToString("N0");
                                    BimehBasePaeyment = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value + dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30 : 0;
                                }
                                else
                                {
                                    BasePaeyment = dr1.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? dr1.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30 * tedadRoz : 0;
                                    txtBasepayment.Text = BasePaeyment.ToString("N0");
                                    BimehBasePaeyment = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value : 0;
                                }
                                txtBimeBasePayment.Text = BimehBasePaeyment.ToString("N0");

                            }
                            else
                            {
                                // With flagtarkkar set, both base and insurance pay are prorated
                                // by calendar days with times removed, so 15 days of 30,000,000
                                // gives 15,000,000.
                                BasePaeyment = dr1.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? dr1.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30 * ((enddate.Date - startDate.Date).TotalDays + 1) : 0;
                                txtBasepayment.Text = BasePaeyment.ToString("N0");
                                BimehBasePaeyment = dr1.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? dr1.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30 * ((enddate.Date - startDate.Date).TotalDays + 1) : 0;
                                txtBimeBasePayment.Text = BimehBasePaeyment.ToString("N0");
                            }
                            txtEIDI.Text = "0";

                            // Here the children amount is the per-child value × count, not
                            // prorated.
                            if (nChildrecnRight > 0)
                                txtChildrenRight.Text = dr1.LEGALSTATUSPRIVATE_CRAMOUNT.HasValue ? (dr1.LEGALSTATUSPRIVATE_CRAMOUNT.Value * nChildrecnRight).ToString("N0") : "";
                            else
                                txtChildrenRight.Text = "0";
                            tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");

                            // Family favorites are shown at the full monthly value when a matching
                            // dependence row exists, and 0 otherwise.
                            if (hussbandright != null)
                                txtFamilyFavorites.Text = dr1.LEGALSTATUSPRIVATE_FAMILYFAVORATES.HasValue ? (dr1.LEGALSTATUSPRIVATE_FAMILYFAVORATES.Value).ToString("N0") : "";
                            else
                                txtFamilyFavorites.Text = "0";

                        }
                        // A positive total is shown as zero-padded HH:MM; otherwise the panel and
                        // its label are collapsed and no value is shown.
                        if (billCycle.SumAbsentEffdiffrentAll != null && billCycle.SumAbsentEffdiffrentAll.Value.TotalMinutes > 0)
                        {
                            // Math.Round to zero digits yields a whole number whose text int.Parse
                            // accepts. It rounds a midpoint to the even neighbour, so 2.5 minutes
                            // becomes 2; 125.4 becomes 125, shown as "02:05".
                            var absentEffMin = int.Parse((Math.Round(billCycle.SumAbsentEffdiffrentAll.Value.TotalMinutes, 0)).ToString());
                            string hourse = absentEffMin / 60 >= 10 ? (absentEffMin / 60).ToString() : "0" + (absentEffMin / 60).ToString();
                            string minutes = absentEffMin % 60 >= 10 ? (absentEffMin % 60).ToString() : "0" + (absentEffMin % 60).ToString();
                            txbAbsentEfficencyTakhir.Text = hourse + ":" + minutes;
                        }
                        else
                        {
                            stpAbsentEfficencyTakhir.Visibility = Visibility.Collapsed;
                            lblAbsentEfficencyTakhir.Visibility = Visibility.Collapsed;
                        }
                        double DK = 0;
                        // This setting is read from the database rather than from
                        // lstSettingSystem. It must be flagged and not recycled, where a null
                        // recycle value counts as not recycled.
                        var DirkardJarimeh = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "DirkardJarimeh" && w.SETTINGSYSTEM_FLAG == true && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (DirkardJarimeh != null)
                        {
                            if (DirkardJarimeh.SETTINGSYSTEM_SHARH != "")
                            {
                                var JarimeDirkard = double.Parse(DirkardJarimeh.SETTINGSYSTEM_SHARH);
                                // Late penalty is the rate × penalised minutes, with null minutes
                                // counted as 0: 5,000 × 12 = 60,000. It is added to the absence
                                // amount further down.
                                DK = JarimeDirkard * (billCycle.DirkardJarimehSumMin ?? 0);
                            }
                        }
                        txbhourlyprice.Text = billCycle.feeHourlyPrice.ToString("n0");

                        TimeSpan ezafekariAbsent = TimeSpan.Parse("00:00");
                        // The cast throws if classRetBill left SumAbsenteffIn null.
                        ezafekariAbsent = (TimeSpan)billCycle.SumAbsenteffIn;

                        // Regular overtime in minutes is the computed total plus the manual
                        // overtime rows.
                        double timeregularovertimeSum = billCycle.SumRegularOvertime.Value.TotalMinutes + overtimeManualTime;

                        // With flagOverAbsentDiffer set, absence and overtime cancel each other
                        // out. Absence 150 and overtime 90 leave absence 60 and overtime 0, while
                        // absence 30 and overtime 90 leave overtime 60 and absence 0. The else
                        // belongs to the inner if, so nothing changes when the flag is clear.
                        if (flagOverAbsentDiffer)
                            if (ezafekariAbsent.TotalMinutes > timeregularovertimeSum)
                            {
                                var a = ezafekariAbsent.TotalMinutes - timeregularovertimeSum;
                                var GhybatWaghtDakikeh = Math.Round(a, 0).ToString();
                                // The remaining absence is rounded to whole minutes when it is
                                // rebuilt as a TimeSpan.
                                ezafekariAbsent = new TimeSpan(0, int.Parse(GhybatWaghtDakikeh), 0);
                                timeregularovertimeSum = 0;
                            }
                            else
                            {
                                timeregularovertimeSum = timeregularovertimeSum - ezafekariAbsent.TotalMinutes;
                                ezafekariAbsent = TimeSpan.Parse("00:00");
                            }
                        // TotalEzefekar keeps the rounded overtime minutes for use outside this
                        // method.
                        TotalEzefekar = Math.Round(timeregularovertimeSum, 0);
                        int hourezafekari = int.Parse((Math.Round(timeregularovertimeSum, 0)).ToString()) / 60;
                        int minutezafekari = int.Parse((Math.Round(timeregularovertimeSum, 0)).ToString()) % 60;

                        // Hours and minutes are not zero-padded here, so 65 minutes shows as
                        // "1:5".
                        txbezafekari.Text = hourezafekari + ":" + minutezafekari;
                        txbEzafekarFee.Text = billCycle.feeRegularOvertime.ToString("n0");
                        // The amount uses the unrounded minutes: 90 / 60 × 100,000 = 150,000.
                        txtRegularOverTimePrice.Text = ((timeregularovertimeSum / 60) * billCycle.feeRegularOvertime).ToString("N0");

                        int houresabsent = 0, minutsabsent = 0;
                        // The threshold modes apply only when a positive threshold is configured.
                        // The PayTypeAbsentCalc SHARH picks mode 1 to 4, and any other value
                        // matches none of them, leaving the displayed absence at 0:0 while
                        // ezafekariAbsent still feeds the amount below.
                        if (MinuteForSalaryAddForAbsenceTime > TimeSpan.Parse("00:00"))
                        {
                            int TedadTaatilTabeliyKam = 0;
                            if (TedadTaatilTabeliyKamAzKarKard != null)
                                TedadTaatilTabeliyKam = int.Parse(TedadTaatilTabeliyKamAzKarKard.SETTINGSYSTEM_SHARH);

                            // Mode 1: absence above the threshold is counted in full, and anything
                            // at or below it is dropped. With a threshold of 60, absence 90 counts
                            // as 90 and absence 45 counts as 0, plus manual absence in both cases.
                            if (TedadTaatilTabeliyKam == 1)
                            {
                                if (ezafekariAbsent > MinuteForSalaryAddForAbsenceTime)
                                {
                                    var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                                    houresabsent = absentTimeAbsent / 60;
                                    minutsabsent = absentTimeAbsent % 60;
                                    txbAbsentInMonth.Text = "0";
                                }
                                else
                                {
                                    ezafekariAbsent = TimeSpan.Parse("00:00");
                                    var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                                    houresabsent = absentTimeAbsent / 60;
                                    minutsabsent = absentTimeAbsent % 60;
                                    txbAbsentInMonth.Text = ezafekariAbsent.Hours + ":" + ezafekariAbsent.Minutes;
                                }
                            }
                            else if (TedadTaatilTabeliyKam == 2)
                            {
                                // Mode 2: only the part above the threshold is counted, so with a
                                // threshold of 60, absence 90 becomes 30. The month box then shows
                                // the threshold.
                                if (ezafekariAbsent > MinuteForSalaryAddForAbsenceTime)
                                {
                                    ezafekariAbsent = ezafekariAbsent - MinuteForSalaryAddForAbsenceTime;
                                    var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                                    houresabsent = absentTimeAbsent / 60;
                                    minutsabsent = absentTimeAbsent % 60;
                                    txbAbsentInMonth.Text = MinuteForSalaryAddForAbsenceTime.Hours + ":" + MinuteForSalaryAddForAbsenceTime.Minutes;
                                }
                                else
                                {
                                    ezafekariAbsent = TimeSpan.Parse("00:00");
                                    var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                                    houresabsent = absentTimeAbsent / 60;
                                    minutsabsent = absentTimeAbsent % 60;
                                    txbAbsentInMonth.Text = ezafekariAbsent.Hours + ":" + ezafekariAbsent.Minutes;
                                }
                            }
                            else if (TedadTaatilTabeliyKam == 3)
                            {
                                // Mode 3 compares the late total SumDirkard, not the absence,
                                // against the threshold. Above it, the threshold is subtracted
                                // from the absence; otherwise SumDirkard itself is subtracted.
                                // With a threshold of 60, SumDirkard 40 and absence 100, the
                                // result is 60.
                                if ((TimeSpan)billCycle.SumDirkard > MinuteForSalaryAddForAbsenceTime)
                                {
                                    ezafekariAbsent = ezafekariAbsent - MinuteForSalaryAddForAbsenceTime;
                                    var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                                    houresabsent = absentTimeAbsent / 60;
                                    minutsabsent = absentTimeAbsent % 60;
                                    txbAbsentInMonth.Text = billCycle.SumDirkard.Value.Hours + ":" + billCycle.SumDirkard.Value.Minutes;
                                }
                                else
                                {
                                    ezafekariAbsent = ezafekariAbsent - (TimeSpan)billCycle.SumDirkard;
                                    var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                                    houresabsent = absentTimeAbsent / 60;
                                    minutsabsent = absentTimeAbsent % 60;
                                    txbAbsentInMonth.Text = billCycle.SumDirkard.Value.Hours + ":" + billCycle.SumDirkard.Value.Minutes;
                                }
                            }
                            else if (TedadTaatilTabeliyKam == 4)
                            {
                                // Mode 4: if SumDirkard exceeds the threshold, absence is counted
                                // in full; otherwise SumDirkard is subtracted from it. The casts
                                // throw if SumDirkard is null.
                                if ((TimeSpan)billCycle.SumDirkard > MinuteForSalaryAddForAbsenceTime)
                                {
                                    var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                                    houresabsent = absentTimeAbsent / 60;
                                    minutsabsent = absentTimeAbsent % 60;
                                    txbAbsentInMonth.Text = "0";
                                }
                                else
                                {
                                    ezafekariAbsent = ezafekariAbsent - (TimeSpan)billCycle.SumDirkard;
                                    var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                                    houresabsent = absentTimeAbsent / 60;
                                    minutsabsent = absentTimeAbsent % 60;
                                    txbAbsentInMonth.Text = billCycle.SumDirkard.Value.Hours + ":" + billCycle.SumDirkard.Value.Minutes;
                                }
                            }
                        }
                        else
                        {
                            // With no threshold, the absence left after any offset is counted in
                            // full together with the manual absence.
                            var absentTimeAbsent = int.Parse(Math.Round(ezafekariAbsent.TotalMinutes + absentManualTime, 0).ToString());
                            houresabsent = absentTimeAbsent / 60;
                            minutsabsent = absentTimeAbsent % 60;
                            txbAbsentInMonth.Text = "0";
                        }
                        txbgaybat.Text = houresabsent + ":" + minutsabsent;
                        txbGaybatFee.Text = billCycle.feeAbsentAll.ToString("n0");
                        // The absence amount is (adjusted absence minutes + manual absence
                        // minutes) / 60 × feeAbsentAll + DK. For example, 90 / 60 × 200,000 +
                        // 60,000 = 360,000, using unrounded minutes.
                        txtAbsentDaysPrice.Text = (double.Parse((((ezafekariAbsent.TotalMinutes + absentManualTime) / 60) * billCycle.feeAbsentAll).ToString()) + DK).ToString("n0");

                        // Mission time is rounded to whole minutes for display, while the amount
                        // below uses the unrounded total.
                        int houremission = int.Parse((Math.Round(billCycle.Summission.Value.TotalMinutes, 0)).ToString()) / 60;
                        int minutemission = int.Parse((Math.Round(billCycle.Summission.Value.TotalMinutes, 0)).ToString()) % 60;

                        txbmission.Text = houremission + ":" + minutemission;
                        txbMissionHourfee.Text = billCycle.feemission.ToString("n0");
                        txtMissionPrice.Text = ((billCycle.Summission.Value.TotalMinutes / 60) * billCycle.feemission).ToString("N0");

                        int houremorkhasi = int.Parse((Math.Round(billCycle.Sumleave.Value.TotalMinutes, 0)).ToString()) / 60;
                        int minutemorkhasi = int.Parse((Math.Round(billCycle.Sumleave.Value.TotalMinutes, 0)).ToString()) % 60;

                        txbmorkhasi.Text = houremorkhasi + ":" + minutemorkhasi;
                        // Remaining leave is the allowance in hours × 60 minus the leave used. For
                        // example, 20 hours is 1,200 minutes, and 1,200 − 450 = 750, shown as
                        // 12:30. .Value throws if APLEAVE is null.
                        int houremorkhasiRemind = int.Parse((Math.Round(((dr1.LEGALSTATUSPRIVATE_APLEAVE.Value * 60) - billCycle.Sumleave.Value.TotalMinutes), 0)).ToString()) / 60;
                        int minutemorkhasiRemind = int.Parse((Math.Round(((dr1.LEGALSTATUSPRIVATE_APLEAVE.Value * 60) - billCycle.Sumleave.Value.TotalMinutes), 0)).ToString()) % 60;

                        txbremindMorkhasi.Text = houremorkhasiRemind + ":" + minutemorkhasiRemind;



                        double dayInMonth = (enddate.Date - startDate.Date).TotalDays + 1;
                        // Estelaji leave pay is the final base pay text / calendar days ×
                        // countOfEstelajiDay: 31,000,000 / 31 × 3 = 3,000,000. A zero-length
                        // period cannot occur here because of the + 1.
                        txtbMorakhasiEstelagi.Text = (double.Parse(txtBasepayment.Text) / dayInMonth * countOfEstelajiDay).ToString("n0");

                        double houreestelagi = (billCycle.SumleaveleaveEstelaji.Value.TotalMinutes / 60) / 7;

                        // Unpaid leave amount is its hours × the hourly price from billCycle.
                        var leavebedoonHoghoghPrice = ((billCycle.SumleaveleaveBedoneHoghog.Value.TotalMinutes / 60) * billCycle.feeHourlyPrice);
                        txtleavebedoonHoghoghPrice.Text = (double.Parse(leavebedoonHoghoghPrice.ToString())).ToString("n0");
                        int allnighthourovertime = int.Parse((Math.Round(billCycle.SumNightTimeContentOvertime.Value.TotalMinutes, 0)).ToString());
                        int hournightovertime = allnighthourovertime / 60;
                        int minutenightovertime = allnighthourovertime % 60;

                        txbNightWork.Text = hournightovertime + ":" + minutenightovertime;
                        txbwanight.Text = billCycle.feeNightTimeContentOvertime.ToString("n0");
                        int hournightregularovertime = int.Parse((Math.Round(billCycle.SumNightTimeContentregular.Value.TotalMinutes, 0)).ToString()) / 60;
                        int minutenightregularovertime = int.Parse((Math.Round(billCycle.SumNightTimeContentregular.Value.TotalMinutes, 0)).ToString()) % 60;

                        txbNightWorkOverTime.Text = hournightregularovertime + ":" + minutenightregularovertime;
                        // Night regular and night overtime minutes are added together and priced
                        // at the night overtime fee.
                        txtNightWorkingPrice.Text = (((billCycle.SumNightTimeContentregular.Value.TotalMinutes + billCycle.SumNightTimeContentOvertime.Value.TotalMinutes) / 60) * billCycle.feeNightTimeContentOvertime).ToString("N0");


                        int totalholidayminovetime = int.Parse((Math.Round(billCycle.SumHolydayOverTime.Value.TotalMinutes, 0)).ToString());
                        int holydayOverhour = totalholidayminovetime / 60;
                        int holydayOverminute = totalholidayminovetime % 60;

                        txbHolydayOvertime.Text = holydayOverhour + ":" + holydayOverminute;
                        // Holiday overtime is priced on rounded minutes / 60.0, a floating
                        // division, so 135 minutes at 80,000 gives 180,000.
                        txtHolidayOverTimePrice.Text = ((int.Parse((Math.Round(billCycle.SumHolydayOverTime.Value.TotalMinutes, 0)).ToString()) / 60.0) * billCycle.feeHolydayOverTime).ToString("n0");
                        txbhourlyHolyday.Text = billCycle.feeHolydayOverTime.ToString("n0");


                        // Total working time is taken from classRetBill's katrKard sum and shown
                        // unpadded.
                        int sumworkingtime = int.Parse((Math.Round(billCycle.SumkatrKard.Value.TotalMinutes, 0)).ToString());
                        int sumworkingHour = sumworkingtime / 60;
                        int sumworkingMinute = sumworkingtime % 60;

                        txbWorkingHours.Text = sumworkingHour + ":" + sumworkingMinute;

                        // The proposed bill number is the highest existing ID + 1. When the table
                        // is empty, txtNumber keeps whatever text it already had.
                        if (db.PayRollBills.ToList().Count > 0)
                        {
                            txtNumber.Text = (db.PayRollBills.Max(p => p.ID) + 1).ToString();
                        }

                        TimeSpan onesecond1 = TimeSpan.Parse("00:00:01");
                        // Absent days are recounted with the same rule as above, so
                        // AbsendDayscount is set even on paths that did not count them earlier.
                        AbsendDayscount = lstOutput.Where(w => w.AbsentAll > onesecond1 && w.katrKard == TimeSpan.Parse("00:00")).Count();

                        // When JazbRozkarkard is flagged, this replaces any earlier txtJazb value
                        // with EFFICIENCY / 30 × (calendar days − absent days), ignoring estelaji
                        // days. For example, 3,000,000 / 30 × 28 = 2,800,000, and the cast throws
                        // if EFFICIENCY is null.
                        var valjazb = lstSettingSystem.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "JazbRozkarkard").FirstOrDefault();
                        if (valjazb != null)
                            if (valjazb.SETTINGSYSTEM_FLAG == true)
                                txtJazb.Text = (((double)hok.LEGALSTATUSPRIVATE_EFFICIENCY / 30) * (int.Parse((((enddate.Date - startDate.Date).TotalDays + 1)).ToString()) - AbsendDayscount)).ToString("n0");
                        // Runs only after every text box above has been set for this bill.
                        GetSumtxt_in_Form();

                    }
                    else
                    {
                        CalcStaticWorking();
                    }


                }
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty context string, and the bare throw then
                // passes it on to the caller with its original stack.
                ClassExceptions.exeption(ex, "");

                throw;
            }

        }
    }
}
