using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using Report.FolderReportUserControls;

namespace ReportPayroll.FolderReportUserControls
{
    public partial class WinNewCyclicBill
    {
        /// <summary>
        /// Reads formatted on-screen amounts (thousands separators) back as numbers; an empty or
        /// unreadable text counts as 0.
        /// </summary>
        double Valu_e(string text)
        {
            // A new converter on each call; the current culture decides which separators are read.
            SmarterDB.CodeProject.DataEntry.NumericConverter NC = new SmarterDB.CodeProject.DataEntry.NumericConverter();
            object value = NC.ConvertBack(text, typeof(double), null, CultureInfo.CurrentCulture);
            // The cast works only when the converter hands back a boxed double.
            return value == null ? 0 : (double)(value);
        }

        /// <summary>
        /// The leave model of the slip: reads the "LeaveFormatInBill" setting (remaining leave in
        /// days rather than hours), counts the full sick-leave days (type 2) of the period into
        /// countOfEstelajiDay, and shows the remaining leave in the chosen format.
        /// </summary>
        private void calcLeaveModel()
        {
            try
            {
                // A missing setting, or one whose flag is not true, means the hours format is
                // used.
                var leaveFormat = lstSettingSystem.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "LeaveFormatInBill");
                flagFormatCalcLeav = leaveFormat != null && leaveFormat.SETTINGSYSTEM_FLAG == true;

                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // This loads the person's whole leave history; the clipping to
                    // startDate..enddate is done below for each leave.
                    List<PayRollLeave> leaves = db.PayRollLeaves.Where(w => w.PERSONALID == personalID && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();

                    countOfEstelajiDay = 0;
                    // Only full-day sick leaves with both dates count, clipped to the period and
                    // inclusive. Example: a leave from the 28th to the 3rd of the next month, in a
                    // period ending on the 30th, counts 3 days.
                    foreach (PayRollLeave item in leaves.Where(w => w.LEAVE_FULLTIME == true && w.LEAVE_TYPELEAVE == 2 && w.LEAVE_DATESTART.HasValue && w.LEAVE_DATEEND.HasValue))
                    {
                        DateTime from = item.LEAVE_DATESTART.Value.Date > startDate.Date ? item.LEAVE_DATESTART.Value.Date : startDate.Date;
                        DateTime to = item.LEAVE_DATEEND.Value.Date < enddate.Date ? item.LEAVE_DATEEND.Value.Date : enddate.Date;
                        if (to >= from)
                            countOfEstelajiDay += (int)(to - from).TotalDays + 1;
                    }

                    // Entitled leave (type 1) of the period: hourly leaves by their hours, full
                    // days by the average working day of the legal status.
                    double monthlyLeaveHours = hok != null && hok.LEGALSTATUSPRIVATE_APLEAVE.HasValue ? hok.LEGALSTATUSPRIVATE_APLEAVE.Value : 0;
                    // Without a legal status or an average day, dayMinutes is 0. Full-day leaves
                    // then cost nothing, and the days format is skipped.
                    double dayMinutes = hok != null && hok.LEGALSTATUSPRIVATE_AverageDaylyKarkard.HasValue ? hok.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value.TotalMinutes : 0;
                    double usedMinutes = 0;
                    foreach (PayRollLeave item in leaves.Where(w => w.LEAVE_TYPELEAVE == 1 && w.LEAVE_DATESTART.HasValue))
                    {
                        if (item.LEAVE_FULLTIME == true && item.LEAVE_DATEEND.HasValue)
                        {
                            DateTime from = item.LEAVE_DATESTART.Value.Date > startDate.Date ? item.LEAVE_DATESTART.Value.Date : startDate.Date;
                            DateTime to = item.LEAVE_DATEEND.Value.Date < enddate.Date ? item.LEAVE_DATEEND.Value.Date : enddate.Date;
                            if (to >= from)
                                usedMinutes += ((to - from).TotalDays + 1) * dayMinutes;
                        }
                        else if (item.LEAVE_FULLTIME == false && item.LEAVE_STIME.HasValue && item.LEAVE_ETIME.HasValue
                            && item.LEAVE_DATESTART.Value.Date >= startDate.Date && item.LEAVE_DATESTART.Value.Date <= enddate.Date)
                        {
                            // An hourly leave counts only when its start date lies in the period.
                            // One that crosses midnight gets a day added, e.g. 23:00–01:00 is 120
                            // minutes.
                            usedMinutes += (item.LEAVE_ETIME.Value - item.LEAVE_STIME.Value + TimeSpan.FromDays(item.LEAVE_ETIME.Value < item.LEAVE_STIME.Value ? 1 : 0)).TotalMinutes;
                        }
                    }
                    // This can go negative when more leave was used than the allowance. Example:
                    // 20h allowed and 7h30 used gives 1200 - 450 = 750 minutes.
                    int remainMinutes = (int)Math.Round(monthlyLeaveHours * 60 - usedMinutes, 0);

                    if (flagFormatCalcLeav && dayMinutes > 0)
                    {
                        // Example: 750 minutes with a 480-minute day gives 1 day and 270 minutes,
                        // shown as 4 hours 30 minutes. Integer division truncates toward zero, so
                        // a negative remainder shows negative parts.
                        int days = remainMinutes / (int)dayMinutes;
                        int rest = remainMinutes % (int)dayMinutes;
                        txbremindMorkhasiDayly.Text = days + "  " + lang.ChangLanguage("General.Day", "روز") + " "
                            + (rest / 60) + " " + lang.ChangLanguage("General.Hour", "ساعت") + " "
                            + (rest % 60) + " " + lang.ChangLanguage("General.Minute", "دقیقه");
                        txbremindMorkhasiDayly.Visibility = Visibility.Visible;
                        txbremindMorkhasi.Visibility = Visibility.Collapsed;
                        lblLeaveDayTimeRem.Content = lang.ChangLanguage("General.Day", "روز");
                        textOfLeaveprint = txbremindMorkhasiDayly.Text;
                    }
                    else
                    {
                        txbremindMorkhasiDayly.Visibility = Visibility.Collapsed;
                        txbremindMorkhasi.Visibility = Visibility.Visible;
                        lblLeaveDayTimeRem.Content = lang.ChangLanguage("General.Hour", "ساعت");
                        // Minutes are not padded, e.g. 750 gives "12:30".
                        textOfLeaveprint = (remainMinutes / 60) + ":" + (remainMinutes % 60);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so fields set before the failure keep
                // their new values.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows an issued slip (billState 1): loads bill billIdDel, puts its stored amounts back
        /// in the fields SaveBill saves them from, fills the loans paid on it, and keeps it as
        /// billsave for printing.
        /// </summary>
        private void Sadershodeh()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollBill bill = db.PayRollBills.FirstOrDefault(w => w.ID == billIdDel);
                    // For an unknown id the window stays as it was, and printing is not enabled
                    // here.
                    if (bill == null)
                        return;
                    billSadershodeh = bill;
                    billsave = bill;
                    Bill_IDPr = bill.ID;
                    // A slip without a person keeps the person already loaded in the window.
                    personalID = bill.PERSONALID ?? personalID;
                    // The person, month and slip number the print reads, as CalculateBill fills them.
                    txtPersonalName.Text = person.PERSONAL_NAME + " " + person.PERSONAL_FAMILY;
                    txtPersonalCode.Text = person.PERSONAL_NPERSSONAL;
                    // Only an empty job title falls back to PERSONAL_JOB.
                    jobnam = person.PERSONAL_SematJob != "" ? person.PERSONAL_SematJob : person.PERSONAL_JOB;
                    lblMonth.Text = Namemonth + "  ماه     سال  " + pCal.GetYear(startDate);
                    txtNumber.Text = bill.ID.ToString();

                    IssuedBill.ShowAmounts(bill, txtSayer, txtChildrenRight, txtNahar, txtAyabZahab, txtBon, txtKharbar, txtMaskan, txtJazb, txtSanavat, txtReward, txtEIDI, txtMissionPrice, txtTAX, txtBime, txtVam, txtReperimand, txtPersuetive1, txtFamilyFavorites, txtBasepayment, tbKosorat, tbEzafat, tbNetPayment);
                    IssuedBill.ShowTimeAmounts(bill, txtNightWorkingPrice, txtHolidayOverTimePrice, txtRegularOverTimePrice, txtbMorakhasiEstelagi, txtAbsentDaysPrice, txtleavebedoonHoghoghPrice);
                    IssuedBill.ShowShiftAmounts(bill, txtShiftPay, txtManegment, txtDorKari, txtRefahAndAngize, txtPercent);
                    txtDaylySanavat.Text = (bill.BILL_DaylyYearsAmount ?? 0).ToString("N0");
                    txtrozkarkard.Text = (bill.BILL_NUMBERDAYWORK ?? 0).ToString();
                    txtBimeTakmili.Text = (bill.BILL_Insurance ?? 0).ToString("N0");

                    // The loans paid on this slip, with the balance left after it.
                    dtgsource = new List<ClassLoan>();
                    List<PayRollPayLoan> paid = db.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == bill.ID).ToList();
                    foreach (PayRollPayLoan pay in paid)
                    {
                        PayRollLoan loan = db.PayRollLoans.FirstOrDefault(w => w.ID == pay.PAYLOAN_LOAN_ID);
                        // An instalment whose loan no longer exists is left out of the grid.
                        if (loan == null)
                            continue;
                        PayRollLoanName loanName = db.PayRollLoanNames.FirstOrDefault(w => w.LOAN_NAME_ID == loan.LOAN_NAMEID);
                        // Only instalments dated before the period count, so this slip's own
                        // instalment is not included. Summing no rows gives null, which becomes 0.
                        double paidBefore = db.PayRollPayLoans.Where(w => w.PAYLOAN_LOAN_ID == loan.ID && w.PAYLOAN_DATEMONTH.Value.Date < startDate.Date).Sum(s => s.PAYLOAN_AMOUNT) ?? 0;
                        ClassLoan row = new ClassLoan(loan.PERSONALID ?? personalID, pay.PAYLOAN_AMOUNT ?? 0, loan.LOAN_INSANUMBER ?? 0, loan.LOAN_INSBDATE ?? startDate, (double)(loan.LOAN_LAMOUNT ?? 0), loan.LOAN_LRDATE ?? startDate, loan.LOAN_NAMEID ?? 0, loan.ID, loanName == null ? "" : loanName.LOAN_NAME, loan.LOAN_CodingID);
                        // Example: a 10,000,000 loan with 4,000,000 paid before and 1,000,000 paid
                        // on this slip leaves 5,000,000.
                        row.LOAN_Remind = row.LOAN_LAMOUNT - paidBefore - row.LOAN_INSAMOUNT;
                        dtgsource.Add(row);
                    }
                    dtgloan.ItemsSource = dtgsource;

                    pdper = IssuedBill.Person(txtPersonalName.Text, txtPersonalCode.Text, personalID, convertDT.ConvertDateTimeEnglishToStringPersian(DateTime.Now), jobnam);
                    btnprint.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The save/print button. A new slip (billState 0) is stored from the fields with the loan
        /// instalments of the grid and then printed with the chosen layout (printchose); an issued
        /// slip is, after a Yes, moved to the recycle bin with its instalments removed.
        /// _billId names the issued slip to remove (0 = the one this window shows).
        /// </summary>
        private void SaveBill(int _billId, bool _DirectPrint)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    if (billState == 0)
                    {
                        // The check is on the displayed text, so any minus sign in the net amount
                        // blocks the save.
                        if (tbNetPayment.Text.Trim().Contains("-"))
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(lang.ChangLanguage("PayRoll.DearUserRotRegistered", "کاربر گرامی ثبت انجام نشد") + "\n "
                                + lang.ChangLanguage("PayRoll.TheNetAmountReceivedIsNegative", "مبلغ خالص دریافتی منفی می باشد") + " \n "
                                + lang.ChangLanguage("PayRoll.PleaseCheck", "لطفا بررسی کنید"), lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }

                        // Every press in state 0 inserts a new slip. BILL_STATE 1 marks it as
                        // issued.
                        billsave = new PayRollBill();
                        billsave.PERSONALID = personalID;
                        billsave.BILL_OTHERMAZAYA = Valu_e(txtSayer.Text);
                        billsave.BILL_DESCENDANTS = Valu_e(txtChildrenRight.Text);
                        billsave.BILL_LUNCH = Valu_e(txtNahar.Text);
                        billsave.BILL_TRANSPORTATION = Valu_e(txtAyabZahab.Text);
                        billsave.BILL_BEN = Valu_e(txtBon.Text);
                        billsave.BILL_GROCERY = Valu_e(txtKharbar.Text);
                        billsave.BILL_HOUSING = Valu_e(txtMaskan.Text);
                        billsave.BILL_EFFICIENCY = Valu_e(txtJazb.Text);
                        billsave.BILL_YEARS = Valu_e(txtSanavat.Text);
                        billsave.BILL_DaylyYearsAmount = Valu_e(txtDaylySanavat.Text);
                        billsave.BILL_NUMBERDAYWORK = Valu_e(txtrozkarkard.Text);
                        billsave.BILL_REWARD = Valu_e(txtReward.Text);
                        billsave.BILL_FESTIVE = Valu_e(txtEIDI.Text);
                        billsave.BILL_MISSION = Valu_e(txtMissionPrice.Text);
                        billsave.BILL_WANIGHT = Valu_e(txtNightWorkingPrice.Text);
                        billsave.BILL_OFRIDAY = Valu_e(txtHolidayOverTimePrice.Text);
                        billsave.BILL_NOVERTIME = Valu_e(txtRegularOverTimePrice.Text);
                        billsave.BILL_SICK = Valu_e(txtbMorakhasiEstelagi.Text);
                        billsave.BILL_TAX = Valu_e(txtTAX.Text);
                        billsave.BILL_SPINSURNCE = Valu_e(txtBime.Text);
                        billsave.BILL_Insurance = Valu_e(txtBimeTakmili.Text);
                        billsave.BILL_INSLOANS = Valu_e(txtVam.Text);
                        billsave.BILL_SHIFTS = Valu_e(txtShiftPay.Text);
                        billsave.BILL_DLAW = Valu_e(txtManegment.Text);
                        billsave.BILL_AAD = Valu_e(txtDorKari.Text);
                        billsave.BILL_RefahAndAngize = Valu_e(txtRefahAndAngize.Text);
                        billsave.BILL_ABSENCE = Valu_e(txtAbsentDaysPrice.Text);
                        billsave.BILL_REBUK = Valu_e(txtReperimand.Text);
                        billsave.BILL_PERSUADE = Valu_e(txtPersuetive1.Text);
                        billsave.BILL_NOPAYMENT = Valu_e(txtleavebedoonHoghoghPrice.Text);
                        billsave.BILL_DEDUCTIONS = Valu_e(tbKosorat.Text);
                        billsave.BILL_NOMOUNTH = Valu_e(tbEzafat.Text);
                        billsave.BILL_NPAYMENT = Valu_e(tbNetPayment.Text);
                        billsave.BILL_FAMILYRIGHT = Valu_e(txtFamilyFavorites.Text);
                        billsave.BILL_FEE = Valu_e(txtPercent.Text);
                        billsave.BILL_BPAYMENT = Valu_e(txtBasepayment.Text);
                        billsave.BILL_MONTH = enddate;
                        billsave.BILL_MONTHNUM = monthindex;
                        billsave.BILL_DATESET = DateTime.Now.Date;
                        billsave.BILL_STATE = 1;
                        billsave.BILL_DAYLIFEE = 0;
                        billsave.USID = DataBase.ClassDataBaseGartevel7.USID.ToString();
                        billsave.BILL_HOURLYPRICE = billCycle.feeHourlyPrice;
                        billsave.BILL_HOURLYABCENTPRICE = billCycle.feeAbsentAll;
                        billsave.BILL_HOURLYMISSIONPRICE = billCycle.feemission;
                        billsave.BILL_HOURLYOFRIDAYPRICE = billCycle.feeHolydayOverTime;
                        billsave.BILL_HOURLYOVERTIMEPRICE = billCycle.feeRegularOvertime;
                        billsave.BILL_HOURLYWANIGHTPRICE = billCycle.feeNightTimeContentOvertime;
                        // Hour fields store decimal hours, e.g. 90 minutes is stored as 1.5.
                        billsave.BILL_OFRIDAYHOURS = (billCycle.SumHolydayOverTime ?? TimeSpan.Zero).TotalMinutes / 60;
                        billsave.BILL_MISSIONHOURS = (billCycle.Summission ?? TimeSpan.Zero).TotalMinutes / 60;
                        billsave.BILL_OVERTIMEHOURS = TotalEzefekar / 60;
                        billsave.BILL_LEAVEHOURS = (billCycle.Sumleave ?? TimeSpan.Zero).TotalMinutes / 60;
                        billsave.BILL_ABSENCEHOURS = (billCycle.SumAbsentAll ?? TimeSpan.Zero).TotalMinutes / 60;
                        billsave.BILL_NOVERTIMEHOURS = (billCycle.SumNightTimeContentOvertime ?? TimeSpan.Zero).TotalMinutes / 60;
                        db.PayRollBills.InsertOnSubmit(billsave);
                        // The slip must be submitted first so that billsave.ID is assigned before
                        // the instalments refer to it.
                        db.SubmitChanges();
                        Bill_IDPr = billsave.ID;
                        Bill_IDToDocumentSave = billsave.ID;

                        List<ClassLoan> pl = new List<ClassLoan>();
                        // Every ClassLoan row in the grid gets an instalment dated enddate. Grid
                        // items of any other type are skipped.
                        for (int h = 0; h < dtgloan.Items.Count; h++)
                        {
                            ClassLoan loan = dtgloan.Items[h] as ClassLoan;
                            if (loan == null)
                                continue;
                            PayRollPayLoan payLoan = new PayRollPayLoan();
                            payLoan.PAYLOAN_LOAN_ID = loan.ID;
                            payLoan.PAYLOAN_AMOUNT = loan.LOAN_INSAMOUNT;
                            payLoan.PAYLOAN_DATESET = DateTime.Now.Date;
                            payLoan.PERSONALID = personalID;
                            payLoan.USID = DataBase.ClassDataBaseGartevel7.USID.ToString();
                            payLoan.PAYLOAN_DATEMONTH = enddate.Date;
                            payLoan.PAYLOAN_BILL_ID = billsave.ID;
                            db.PayRollPayLoans.InsertOnSubmit(payLoan);
                            pl.Add(loan);
                        }
                        if (pl.Count > 0)
                            db.SubmitChanges();
                        dtgsource = pl;

                        pdper = IssuedBill.Person(txtPersonalName.Text, txtPersonalCode.Text, personalID, convertDT.ConvertDateTimeEnglishToStringPersian(DateTime.Now), jobnam);

                        btnprint.IsEnabled = true;
                        btnSavePrint.IsEnabled = false;
                        // From here on, the window treats the slip as issued, so the next press of
                        // the button takes the removal branch for this same slip.
                        billIdDel = billsave.ID;
                        billState = 1;
                        printBill(ClassBillSubM, pl, pdper, billsave, _DirectPrint);
                    }
                    else
                    {
                        MessageBoxResult answer = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(lang.ChangLanguage("PayRoll.AreYouSureYouWantRemovePersonJack", "آیا از حذف فیش این شخص اطمینان کامل دارید") + "  \n "
                            + lang.ChangLanguage("PayRoll.IfRemovalIsIrrecoverable", "در صورت حذف غیر قابل بازیابی می باشد"), lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Information);
                        if (answer != MessageBoxResult.Yes)
                            return;
                        int id = _billId > 0 ? _billId : billIdDel;
                        // A slip that is already recycled is not found, and the window then stays
                        // open with nothing changed.
                        PayRollBill billdel = db.PayRollBills.FirstOrDefault(w => w.ID == id && (w.BILL_Recycle == false || w.BILL_Recycle == null));
                        if (billdel != null)
                        {
                            // The instalments are deleted outright while the slip is only flagged
                            // as recycled; both changes go out in the same SubmitChanges.
                            db.PayRollPayLoans.DeleteAllOnSubmit(db.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == billdel.ID));
                            billdel.BILL_Recycle = true;
                            billdel.BILL_RecycleDateSet = DateTime.Now;
                            billdel.BILL_RecycleID = 0;
                            billdel.BILL_RecycleUSID = DataBase.ClassDataBaseGartevel7.USID;
                            db.SubmitChanges();
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown. If the slip was inserted but the
                // instalments failed, the slip stays saved.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
