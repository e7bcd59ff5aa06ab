/*
 * Fills the hourly-pay slip window in two ways: Calcworking computes a new slip from the period's
 * clock punches and missions, and LoadBollSadershode shows an issued slip from its stored bill
 * row. Both set the same shared state (wotrking, tspMissionSum, HourlyPrice) and the same text
 * fields in the same h:m format, so later save and print steps read one layout either way.
 * Calcworking also writes the rate and times into ClassBillSub. The issued path keeps the bill in
 * billsave and billSadershodeh and builds the print person data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using DataBase;

namespace Report.FolderReportUserControls
{
    public partial class WinBillTime
    {
        /// <summary>
        /// Computes a new hourly slip for StartDate..EndDate: the worked time (wotrking) is the sum
        /// of the clock punch pairs of the period, the missions come from calcMission, the hourly
        /// base is the monthly base over the average hours per month of the legal status (private,
        /// else public), and the monthly items are taken for the days of the period.
        /// </summary>
        private void Calcworking()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    wotrking = new TimeSpan(0, 0, 0);
                    // Only the person's punches dated within StartDate..EndDate by calendar day,
                    // and not marked recycled (false or null), are summed.
                    List<PayRollTimeEntryAndExit> punches = db.PayRollTimeEntryAndExits.Where(w => w.PERSONALID == personalID && w.TIMEENTRYANDEXIT_DATE.Value.Date >= StartDate.Date && w.TIMEENTRYANDEXIT_DATE.Value.Date <= EndDate.Date && (w.TIMEENTRYANDEXIT_Recycle == false || w.TIMEENTRYANDEXIT_Recycle == null)).ToList();
                    foreach (PayRollTimeEntryAndExit punch in punches)
                    {
                        // A pair counts only when both times exist and exit is after entry. For
                        // example, in at 08:00 and out at 12:30 adds 4:30, while an open pair or
                        // an exit before entry adds nothing.
                        if (punch.TIMEENTRYANDEXIT_ENTRYTIME_1.HasValue && punch.TIMEENTRYANDEXIT_EXTIME_1.HasValue && punch.TIMEENTRYANDEXIT_EXTIME_1.Value > punch.TIMEENTRYANDEXIT_ENTRYTIME_1.Value)
                            wotrking += punch.TIMEENTRYANDEXIT_EXTIME_1.Value - punch.TIMEENTRYANDEXIT_ENTRYTIME_1.Value;
                        if (punch.TIMEENTRYANDEXIT_ENTRYTIME_2.HasValue && punch.TIMEENTRYANDEXIT_EXTIME_2.HasValue && punch.TIMEENTRYANDEXIT_EXTIME_2.Value > punch.TIMEENTRYANDEXIT_ENTRYTIME_2.Value)
                            wotrking += punch.TIMEENTRYANDEXIT_EXTIME_2.Value - punch.TIMEENTRYANDEXIT_ENTRYTIME_2.Value;
                    }
                    WorkingTimeInmonth = wotrking.TotalMinutes;

                    // Cleared before calcMission; the mission lines below read its total.
                    tspMissionSum = new TimeSpan(0, 0, 0);
                    calcMission();

                    LegalStatusRates rates = LegalStatusRates.Of(leagalprivate, leagalpublic);
                    double baseMonthly = rates.BaseMonthly, hoursPerMonth = rates.HoursPerMonth, missionFactor = rates.MissionFactor;

                    // A status with no monthly hours gives an hourly price of 0 instead of
                    // dividing by zero.
                    HourlyPrice = hoursPerMonth > 0 ? baseMonthly / hoursPerMonth : 0;
                    // Days count both ends: the 1st to the 30th gives 30.
                    double days = (EndDate.Date - StartDate.Date).TotalDays + 1;
                    // Children are dependents whose relation text equals the current language's
                    // word for son, so rows saved in another wording are not counted.
                    int children = db.PayRollDependences.Count(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == Lang.ChangLanguage("Fixed.Son", "فرزند"));

                    int minutes = (int)Math.Round(wotrking.TotalMinutes, 0);
                    // Rounded minutes shown as hours:minutes without zero padding: 485 minutes
                    // shows "8:5".
                    txtrozkarkard.Text = (minutes / 60) + ":" + (minutes % 60);
                    txtBasepayment.Text = HourlyPrice.ToString("N0");
                    SlipPeriodItems.Show(rates, children, days, txtMaskan, txtKharbar, txtBon, txtAyabZahab, txtNahar, txtChildrenRight);

                    int missionMinutes = (int)Math.Round(tspMissionSum.TotalMinutes, 0);
                    txbmission.Text = Lang.ChangLanguage("PayRoll.Mission", "ماموریت") + " : " + (missionMinutes / 60) + ":" + (missionMinutes % 60);
                    txtMissionPrice.Text = (tspMissionSum.TotalHours * HourlyPrice * missionFactor).ToString("N0");
                    // Insurance is 7% of hourly price times worked hours. For example, 100,000 an
                    // hour for 10 hours gives 70,000.
                    txtBime.Text = ((HourlyPrice * wotrking.TotalHours) / 100 * 7).ToString("N0");

                    // ClassBillSub carries these values for the later save and print.
                    ClassBillSub.PERSONALID = personalID;
                    ClassBillSub.MissionFee = HourlyPrice * missionFactor;
                    ClassBillSub.MissionTime = (missionMinutes / 60) + ":" + (missionMinutes % 60);
                    ClassBillSub.DirkardTime = txtrozkarkard.Text;
                }
            }
            catch (Exception ex)
            {
                // A failure is reported and the method returns with whatever fields were already
                // set.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows an issued hourly slip (billState 1): loads bill billIdDel, puts its stored
        /// amounts back in the fields the save reads them from (worked minutes and mission hours
        /// included), fills the loans paid on it and keeps it for printing.
        /// </summary>
        private void LoadBollSadershode()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollBill bill = db.PayRollBills.FirstOrDefault(w => w.ID == billIdDel);
                    // An unknown bill id leaves the window as it was.
                    if (bill == null)
                        return;
                    billSadershodeh = bill;
                    billsave = bill;
                    Bill_IDPr = bill.ID;

                    // Here BILL_NUMBERDAYWORK is read as minutes and BILL_MISSIONHOURS as hours,
                    // matching how the fields below display them.
                    wotrking = TimeSpan.FromMinutes(bill.BILL_NUMBERDAYWORK ?? 0);
                    tspMissionSum = TimeSpan.FromHours(bill.BILL_MISSIONHOURS ?? 0);
                    HourlyPrice = bill.BILL_HOURLYPRICE ?? 0;
                    int minutes = (int)Math.Round(wotrking.TotalMinutes, 0);
                    int missionMinutes = (int)Math.Round(tspMissionSum.TotalMinutes, 0);
                    txtrozkarkard.Text = (minutes / 60) + ":" + (minutes % 60);
                    txbmission.Text = Lang.ChangLanguage("PayRoll.Mission", "ماموریت") + " : " + (missionMinutes / 60) + ":" + (missionMinutes % 60);

                    IssuedBill.ShowAmounts(bill, txtSayer, txtChildrenRight, txtNahar, txtAyabZahab, txtBon, txtKharbar, txtMaskan, txtJazb, txtSanavat, txtReward, txtEIDI, txtMissionPrice, txtTAX, txtBime, txtVam, txtReperimand, txtPersuetive1, txtFamilyFavorites, txtBasepayment, tbKosorat, tbEzafat, tbNetPayment);
                    txtDorKari.Text = (bill.BILL_AAD ?? 0).ToString("N0");
                    txtBimeTakmili.Text = (bill.BILL_Insurance ?? 0).ToString("N0");

                    // Starts the loan list empty before LoanFill.
                    dtgsource = new List<ClassLoan>();
                    LoanFill(bill.ID);

                    // Print data for the person, dated today and converted to the Persian
                    // calendar.
                    pdper = IssuedBill.Person(txtPersonalName.Text, txtPersonalCode.Text, personalID, convertDT.ConvertDateTimeEnglishToStringPersian(DateTime.Now), jobnam);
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
