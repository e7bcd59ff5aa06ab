/*
 * Builds a manual pay slip for one person in two ways. personBillCalculate derives a new slip from
 * the legal-status rates and from this person's leave, mission and dependant records in the
 * StartDate..EndDate window. Sadershodeh reloads a stored bill and writes its amounts back into
 * the same fields. Both methods use shared form fields (personalID, the period, monthlytimehoyrs,
 * the pay coefficients and the text boxes). Each opens its own database context and sends any
 * exception to ClassExceptions.exeption. A failure part way through leaves the fields filled only
 * up to that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using DataBase;

namespace Report.FolderReportUserControls
{
    public partial class WinBillManually
    {
        /// <summary>
        /// Prepares a new manual slip for StartDate..EndDate: takes the pay coefficients, the
        /// daily wage and the monthly items from the legal status (private, else public), totals
        /// the recorded leaves (entitled, sick, unpaid) and missions of the period, fills the
        /// fields, and prices them through textchangebill. Overtime, absence, night and holiday
        /// hours start at 0 and are typed in by the user (their KeyUp handlers price them).
        /// </summary>
        private void personBillCalculate()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // dailyFee and baseMonthly are taken from the rates first, so a zero daily
                    // wage can fall back to the monthly base just below.
                    LegalStatusRates rates = LegalStatusRates.Of(leagalprivate, leagalpublic);
                    double dailyFee = rates.DailyFee, baseMonthly = rates.BaseMonthly;
                    // The pay coefficients keep their values when there is no legal status at all.
                    if (leagalprivate != null || leagalpublic != null)
                    {
                        GeybatZarib = rates.AbsentFactor;
                        OverTimeZarib = rates.OvertimeFactor;
                        MissionZarib = rates.MissionFactor;
                        NightOverZarib = rates.NightFactor;
                        OfridayZarib = rates.HolidayFactor;
                    }
                    // With no daily wage set, a day is a thirtieth of the monthly base.
                    if (dailyFee == 0)
                        dailyFee = baseMonthly / 30;

                    // The period is counted inclusively: the 1st to the 30th gives 30 days. If
                    // EndDate is before StartDate, days is 0 or less and the average day length
                    // becomes zero.
                    double days = (EndDate.Date - StartDate.Date).TotalDays + 1;
                    // The scheduled working time of an average day of the period.
                    TimeSpan dayLength = days > 0 ? TimeSpan.FromTicks((long)(monthlytimehoyrs.Ticks / days)) : TimeSpan.Zero;

                    // Recorded leaves: full days count a scheduled day each, hourly leaves their hours.
                    SumdayEstehghaghi = TimeSpan.Zero;
                    SumdayEstelagi = TimeSpan.Zero;
                    SumdayBedoonHoghogh = TimeSpan.Zero;
                    // These totals are fields that outlive the call, so they are reset here or a
                    // second calculation would add to the first. The SumTime totals hold raw
                    // ticks, not hours.
                    SumTimeEstehghaghi = 0;
                    SumTimeEstelagi = 0;
                    SumTimeBedoonHoghogh = 0;
                    // Every non-recycled leave of the person is loaded whatever its dates, and a
                    // null recycle flag counts as active. The period filter is applied per leave
                    // inside the loop.
                    List<PayRollLeave> leaves = db.PayRollLeaves.Where(w => w.PERSONALID == personalID && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                    foreach (PayRollLeave leave in leaves)
                    {
                        // A full-day leave is clipped to the period before it is measured, so a
                        // leave that straddles the start or end counts only its days inside the
                        // window.
                        if (leave.LEAVE_FULLTIME == true && leave.LEAVE_DATESTART.HasValue && leave.LEAVE_DATEEND.HasValue)
                        {
                            DateTime from = leave.LEAVE_DATESTART.Value.Date > StartDate.Date ? leave.LEAVE_DATESTART.Value.Date : StartDate.Date;
                            DateTime to = leave.LEAVE_DATEEND.Value.Date < EndDate.Date ? leave.LEAVE_DATEEND.Value.Date : EndDate.Date;
                            // A leave wholly outside the period clips to an empty range and is
                            // skipped.
                            if (to < from)
                                continue;
                            // Example: a leave clipped to the 3rd through the 5th, with a 6-hour
                            // average day (180 scheduled hours over 30 days), counts 3 × 6 = 18
                            // hours.
                            TimeSpan length = TimeSpan.FromTicks(dayLength.Ticks * (long)((to - from).TotalDays + 1));
                            // A leave type other than 1, 2 or 3 adds nothing.
                            if (leave.LEAVE_TYPELEAVE == 1)
                                SumdayEstehghaghi += length;
                            else if (leave.LEAVE_TYPELEAVE == 2)
                                SumdayEstelagi += length;
                            else if (leave.LEAVE_TYPELEAVE == 3)
                                SumdayBedoonHoghogh += length;
                        }
                        else if (leave.LEAVE_FULLTIME == false && leave.LEAVE_DATESTART.HasValue && leave.LEAVE_DATESTART.Value.Date >= StartDate.Date && leave.LEAVE_DATESTART.Value.Date <= EndDate.Date && leave.LEAVE_STIME.HasValue && leave.LEAVE_ETIME.HasValue)
                        {
                            // An hourly leave counts only if its start date lies in the period.
                            // When the end time is earlier than the start, a day is added, so
                            // 22:00 to 02:00 gives 4 hours.
                            long ticks = (leave.LEAVE_ETIME.Value - leave.LEAVE_STIME.Value + TimeSpan.FromDays(leave.LEAVE_ETIME.Value < leave.LEAVE_STIME.Value ? 1 : 0)).Ticks;
                            if (leave.LEAVE_TYPELEAVE == 1)
                                SumTimeEstehghaghi += ticks;
                            else if (leave.LEAVE_TYPELEAVE == 2)
                                SumTimeEstelagi += ticks;
                            else if (leave.LEAVE_TYPELEAVE == 3)
                                SumTimeBedoonHoghogh += ticks;
                        }
                    }

                    // Recorded missions: whole-day missions count a scheduled day each, missions
                    // with a departure and return time their hours.
                    sumdaymission = TimeSpan.Zero;
                    SumMissionHour = TimeSpan.Zero;
                    // The query keeps missions that overlap the period: they start on or before
                    // EndDate and end on or after StartDate.
                    List<PayRollMission> missions = db.PayRollMissions.Where(w => w.PERSONALID == personalID && (w.MISSION_Recycle == false || w.MISSION_Recycle == null) && w.MISSION_SDATE.Value.Date <= EndDate.Date && w.MISSION_EDATE.Value.Date >= StartDate.Date).ToList();
                    foreach (PayRollMission mission in missions)
                    {
                        // A mission with both times that starts and ends on the same date counts
                        // exit minus entry. Every other mission counts its clipped days at the
                        // average day length.
                        if (mission.MISSION_TENTRY.HasValue && mission.MISSION_TEXIT.HasValue && mission.MISSION_SDATE.Value.Date == mission.MISSION_EDATE.Value.Date)
                        {
                            SumMissionHour += mission.MISSION_TEXIT.Value - mission.MISSION_TENTRY.Value;
                        }
                        else
                        {
                            DateTime from = mission.MISSION_SDATE.Value.Date > StartDate.Date ? mission.MISSION_SDATE.Value.Date : StartDate.Date;
                            DateTime to = mission.MISSION_EDATE.Value.Date < EndDate.Date ? mission.MISSION_EDATE.Value.Date : EndDate.Date;
                            // Example: a mission from the 28th to the 5th of the next month, in a
                            // period ending on the 30th, counts 3 days; at 6 hours a day that is
                            // 18 hours.
                            sumdaymission += TimeSpan.FromTicks(dayLength.Ticks * (long)((to - from).TotalDays + 1));
                        }
                    }

                    // A dependant counts as a child only when the stored DEPENDENCE_DEPEND text
                    // equals the string that Lang.ChangLanguage returns for "Fixed.Son".
                    int children = db.PayRollDependences.Count(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == Lang.ChangLanguage("Fixed.Son", "فرزند"));

                    txtrozkarkard.Text = days.ToString();
                    txtdastmozd.Text = dailyFee.ToString("N0");
                    // The base payment is the daily wage times the period days, for example
                    // 500,000 × 30 = 15,000,000, shown rounded with group separators.
                    txtBasepayment.Text = (dailyFee * days).ToString("N0");
                    SlipPeriodItems.Show(rates, children, days, txtMaskan, txtKharbar, txtBon, txtAyabZahab, txtNahar, txtChildrenRight);

                    // These hour fields are reset to 0 on each calculation, so earlier typed
                    // values are not carried into a new slip.
                    txbgaybat.Text = "0";
                    txbezafekari.Text = "0";
                    txbNightWork.Text = "0";
                    txtholidayhours.Text = "0";
                    // Example: 2 scheduled days of 6 hours plus 3.5 mission hours shows 15.5.
                    txbmission.Text = Math.Round((sumdaymission + SumMissionHour).TotalHours, 2).ToString();
                    // Only type 1 leave is shown here. The type 2 and type 3 totals stay in their
                    // fields.
                    txbmorkhasi.Text = Math.Round((SumdayEstehghaghi + new TimeSpan(SumTimeEstehghaghi)).TotalHours, 2).ToString();

                    ClassBillSub.PERSONALID = personalID;
                    ClassBillSub.DaylyFee = dailyFee;
                    ClassBillSub.NumberOfDayWork = days;
                    // MissionTime and LeaveTime receive the rounded display strings, not the
                    // unrounded TimeSpan totals.
                    ClassBillSub.MissionTime = txbmission.Text;
                    ClassBillSub.LeaveTime = txbmorkhasi.Text;

                    // Prices the hourly items from the base just set.
                    textchangebill();
                    // hoghogh_per_hour is read only after textchangebill has run. Each hourly
                    // price is that rate times a coefficient, for example 100,000 × 1.4 = 140,000.
                    HOvertimePrice = hoghogh_per_hour * OverTimeZarib;
                    HWanghtPrice = hoghogh_per_hour * NightOverZarib;
                    HMissionPrice = hoghogh_per_hour * MissionZarib;
                    HAbsentPrice = hoghogh_per_hour * GeybatZarib;
                    HOfraidayPrice = hoghogh_per_hour * OfridayZarib;
                    // Only the hourly, night and mission prices are shown here. The overtime,
                    // absence and holiday prices stay in their fields for the KeyUp handlers.
                    txbhourlyprice.Text = hoghogh_per_hour.ToString("N0");
                    txbwanight.Text = HWanghtPrice.ToString("N0");
                    txbMissionHoursFee.Text = HMissionPrice.ToString("N0");
                    ClassBillSub.NightFee = HWanghtPrice;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows an issued manual slip (billState 1): loads bill billIdDel, puts its stored
        /// amounts and hours back in the fields the save reads them from, fills the loans paid on
        /// it and keeps it as billSadershodeh for printing.
        /// </summary>
        private void Sadershodeh()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // If no bill has ID billIdDel, the method returns with the fields unchanged
                    // and printing stays as it was.
                    PayRollBill bill = db.PayRollBills.FirstOrDefault(w => w.ID == billIdDel);
                    if (bill == null)
                        return;
                    // Both fields refer to the same loaded object, so a later change through one
                    // is seen through the other.
                    billSadershodeh = bill;
                    billsave = bill;

                    IssuedBill.ShowAmounts(bill, txtSayer, txtChildrenRight, txtNahar, txtAyabZahab, txtBon, txtKharbar, txtMaskan, txtJazb, txtSanavat, txtReward, txtEIDI, txtMissionPrice, txtTAX, txtBime, txtVam, txtReperimand, txtPersuetive1, txtFamilyFavorites, txtBasepayment, tbKosorat, tbEzafat, tbNetPayment);
                    IssuedBill.ShowTimeAmounts(bill, txtNightWorkingPrice, txtHolidayOverTimePrice, txtRegularOverTimePrice, txtbMorakhasiEstelagi, txtAbsentDaysPrice, txtleavebedoonHoghoghPrice);
                    // A null stored value is shown as 0.
                    txtdastmozd.Text = (bill.BILL_DAYLIFEE ?? 0).ToString("N0");
                    txtrozkarkard.Text = (bill.BILL_NUMBERDAYWORK ?? 0).ToString();
                    txbmission.Text = (bill.BILL_MISSIONHOURS ?? 0).ToString();
                    txbezafekari.Text = (bill.BILL_OVERTIMEHOURS ?? 0).ToString();
                    txbmorkhasi.Text = (bill.BILL_LEAVEHOURS ?? 0).ToString();
                    txbgaybat.Text = (bill.BILL_ABSENCEHOURS ?? 0).ToString();
                    txbNightWork.Text = (bill.BILL_NOVERTIMEHOURS ?? 0).ToString();

                    // The loan list is replaced with an empty one before LoanFill runs for this
                    // bill's ID.
                    dtgsource = new List<ClassLoan>();
                    LoanFill(bill.ID);
                    // Printing is enabled only after the bill and its loans have loaded without an
                    // exception.
                    btnprint.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
