/*
 * Saves or deletes one employee's payroll slip in this window, then prints it through a Stimulsoft
 * report. clickprintsave branches on billState. With 0 it turns the form's text boxes into a new
 * PayRollBill and stores it, stores each row of the loan grid as a PayRollPayLoan tied to the new
 * bill's ID, sets billState to 1 and hands the saved bill to printBill. Otherwise it offers to
 * delete the bill named by billIdDel together with its loan payments. printBill copies the bill
 * into a ClassBill report object, reshapes hour fields and balance texts, picks a template by
 * printchose and shows it, using LoadImage to turn stored binary pictures into images.
 */
using DataBase;
using AsanMessageBox = SharedDLL.AsanMessageBox;
using Report.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using Stimulsoft.Report;
using System.Windows.Media;
using System.Drawing;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Core;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinCyclicShiftBill.xaml
    /// </summary>
    public partial class WinCyclicShiftBill : Window
    {
        /// <summary>
        /// Any exception from parsing, the database or printing ends in the catch below. A
        /// non-numeric text box stops the save before anything is written, but a failure inside
        /// printBill comes after the bill and its loans are already committed.
        /// </summary>
        private void clickprintsave()
        {
            try
            {
                // One data context serves the insert, the ID lookup and the loan inserts, and it
                // is disposed when the method leaves, including on the early return.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // A minus sign anywhere in the trimmed net payment text counts as negative, so
                    // the slip is refused and nothing is written.
                    if (tbNetPayment.Text.Trim().Contains("-"))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.DearUserRotRegistered", "کاربر گرامی ثبت انجام نشد") + "\n "
                            + Lang.ChangLanguage("PayRoll.TheNetAmountReceivedIsNegative", "مبلغ خالص دریافتی منفی می باشد") + " \n "
                            + Lang.ChangLanguage("PayRoll.PleaseCheck", "لطفا بررسی کنید"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    ClassBillReport ClassBillReportM = new ClassBillReport();
                    List<PayRollBill> PayRollBillM = new List<PayRollBill>();
                    int month = int.Parse(enddate.Date.Month.ToString());
                    // billState 0 means no slip has been saved from this window yet. After a
                    // successful save it is set to 1 below, so the next call takes the delete
                    // branch instead.
                    if (billState == 0)
                    {
                        billsave = new PayRollBill();
                        billsave.PERSONALID = personalID;
                        // Every money field follows the same rule: an empty box stores 0, and
                        // anything else goes through double.Parse in the current culture, which
                        // throws on text that is not a number and drops to the catch before any
                        // insert.
                        billsave.BILL_OTHERMAZAYA = txtSayer.Text == "" ? 0 : double.Parse(txtSayer.Text);
                        billsave.BILL_DESCENDANTS = txtChildrenRight.Text == "" ? 0 : double.Parse(txtChildrenRight.Text);
                        billsave.BILL_LUNCH = txtNahar.Text == "" ? 0 : double.Parse(txtNahar.Text);
                        billsave.BILL_TRANSPORTATION = txtAyabZahab.Text == "" ? 0 : double.Parse(txtAyabZahab.Text);
                        billsave.BILL_BEN = txtBon.Text == "" ? 0 : double.Parse(txtBon.Text);
                        billsave.BILL_GROCERY = txtKharbar.Text == "" ? 0 : double.Parse(txtKharbar.Text);
                        billsave.BILL_HOUSING = txtMaskan.Text == "" ? 0 : double.Parse(txtMaskan.Text);
                        billsave.BILL_EFFICIENCY = txtJazb.Text == "" ? 0 : double.Parse(txtJazb.Text);
                        billsave.BILL_YEARS = txtSanavat.Text == "" ? 0 : double.Parse(txtSanavat.Text);
                        billsave.BILL_NUMBERDAYWORK = txtrozkarkard.Text == "" ? 0 : double.Parse(txtrozkarkard.Text);
                        billsave.BILL_REWARD = txtReward.Text == "" ? 0 : double.Parse(txtReward.Text);
                        billsave.BILL_FESTIVE = txtEIDI.Text == "" ? 0 : double.Parse(txtEIDI.Text);
                        billsave.BILL_MISSION = txtMissionPrice.Text == "" ? 0 : double.Parse(txtMissionPrice.Text);
                        billsave.BILL_WANIGHT = txtNightWorkingPrice.Text == "" ? 0 : double.Parse(txtNightWorkingPrice.Text);
                        billsave.BILL_OFRIDAY = txtHolidayOverTimePrice.Text == "" ? 0 : double.Parse(txtHolidayOverTimePrice.Text);
                        billsave.BILL_NOVERTIME = txtRegularOverTimePrice.Text == "" ? 0 : double.Parse(txtRegularOverTimePrice.Text);
                        billsave.BILL_SICK = txtbMorakhasiEstelagi.Text == "" ? 0 : double.Parse(txtbMorakhasiEstelagi.Text);
                        billsave.BILL_TAX = txtTAX.Text == "" ? 0 : double.Parse(txtTAX.Text);
                        billsave.BILL_SPINSURNCE = txtBime.Text == "" ? 0 : double.Parse(txtBime.Text);
                        billsave.BILL_INSLOANS = txtVam.Text == "" ? 0 : double.Parse(txtVam.Text);
                        billsave.BILL_SHIFTS = txtShiftPay.Text == "" ? 0 : double.Parse(txtShiftPay.Text);
                        billsave.BILL_DLAW = txtManegment.Text == "" ? 0 : double.Parse(txtManegment.Text);
                        billsave.BILL_AAD = txtDorKari.Text == "" ? 0 : double.Parse(txtDorKari.Text);
                        billsave.BILL_RefahAndAngize = txtRefahAndAngize.Text == "" ? 0 : double.Parse(txtRefahAndAngize.Text);
                        billsave.BILL_ABSENCE = txtAbsentDaysPrice.Text == "" ? 0 : double.Parse(txtAbsentDaysPrice.Text);
                        billsave.BILL_REBUK = txtReperimand.Text == "" ? 0 : double.Parse(txtReperimand.Text);
                        billsave.BILL_PERSUADE = txtPersuetive1.Text == "" ? 0 : double.Parse(txtPersuetive1.Text);
                        billsave.BILL_NOPAYMENT = txtleavebedoonHoghoghPrice.Text == "" ? 0 : double.Parse(txtleavebedoonHoghoghPrice.Text);
                        billsave.BILL_DEDUCTIONS = tbKosorat.Text == "" ? 0 : double.Parse(tbKosorat.Text);
                        billsave.BILL_NOMOUNTH = tbEzafat.Text == "" ? 0 : double.Parse(tbEzafat.Text);
                        billsave.BILL_NPAYMENT = tbNetPayment.Text == "" ? 0 : double.Parse(tbNetPayment.Text);
                        billsave.BILL_MONTH = enddate;
                        billsave.BILL_FAMILYRIGHT = txtFamilyFavorites.Text == "" ? 0 : double.Parse(txtFamilyFavorites.Text);
                        billsave.BILL_FEE = txtPercent.Text == "" ? 0 : double.Parse(txtPercent.Text);
                        // The record date is today's date with the time cut off, while BILL_MONTH
                        // keeps enddate as given.
                        billsave.BILL_DATESET = DateTime.Now.Date;
                        billsave.BILL_BPAYMENT = txtBasepayment.Text == "" ? 0 : double.Parse(txtBasepayment.Text);
                        // New slips are saved with state 1 and BILL_DAYLIFEE fixed at 0.
                        billsave.BILL_STATE = 1;
                        // Hourly rates and the hour counts below come from window fields rather
                        // than text boxes, and nothing in this method sets them, so they must
                        // already hold the computed values when it runs.
                        billsave.BILL_HOURLYABCENTPRICE = HAbsentPrice;
                        billsave.BILL_HOURLYMISSIONPRICE = HMissionPrice;
                        billsave.BILL_HOURLYOFRIDAYPRICE = HOfraidayPrice;
                        billsave.BILL_HOURLYOVERTIMEPRICE = HOvertimePrice;
                        billsave.BILL_HOURLYPRICE = HourlyPrice;
                        billsave.BILL_HOURLYWANIGHTPRICE = HWanghtPrice;
                        // Friday hours are stored as a fraction of an hour: 90 minutes in tatil
                        // gives 1.5.
                        billsave.BILL_OFRIDAYHOURS = tatil.TotalMinutes / 60;
                        billsave.USID = ClassDataBaseAsan7.USID.ToString();
                        billsave.BILL_DAYLIFEE = 0;
                        billsave.BILL_MONTHNUM = monthindex;
                        billsave.BILL_MISSIONHOURS = txbmissiontime;
                        billsave.BILL_OVERTIMEHOURS = txbezafekaritime;
                        billsave.BILL_LEAVEHOURS = txbmorkhasitime;
                        billsave.BILL_ABSENCEHOURS = txbgaybattime;
                        billsave.BILL_NOVERTIMEHOURS = txbNightWorktime;
                        billsave.BILL_AbsentefficencyTakhir = AbsentEffecencyTime;
                        billsave.BILL_AbsentNahari = NahariAbsentTime;
                        billsave.BILL_AbsentPermitInMonth = TABSMonthly;
                        // This SubmitChanges commits the bill on its own, so the bill exists even
                        // if the loan inserts later fail.
                        db.PayRollBills.InsertOnSubmit(billsave);
                        db.SubmitChanges();

                        // The new bill's ID is read back as the highest ID among this person's
                        // bills, which is the row just inserted as long as IDs grow with each
                        // insert. It is kept in Bill_IDPr because printBill reads that field for
                        // ClassBill.Bill_Id.
                        List<PayRollBill> OrderedBill = db.PayRollBills.Where(w => w.PERSONALID == personalID).OrderByDescending(w => w.ID).ToList();
                        Bill_IDPr = OrderedBill.First().ID;

                        List<ClassLoan> pl = new List<ClassLoan>();
                        // Each loan grid row becomes one PayRollPayLoan linked to the new bill,
                        // and all of them are committed together by the single SubmitChanges after
                        // the loop. With an empty grid no loan rows are written and an empty list
                        // is printed.
                        if (dtgloan.Items.Count != 0)
                        {
                            for (int h = 0; h < dtgloan.Items.Count; h++)
                            {
                                PayRollPayLoan payrollpayLoan = new PayRollPayLoan();
                                payrollpayLoan.PAYLOAN_LOAN_ID = ((ClassLoan)dtgloan.Items[h]).ID;
                                // The installment amount is taken from the grid row as shown,
                                // dated today and tagged with enddate's date as its month.
                                payrollpayLoan.PAYLOAN_AMOUNT = ((ClassLoan)dtgloan.Items[h]).LOAN_INSAMOUNT;
                                payrollpayLoan.PAYLOAN_DATESET = DateTime.Now.Date;
                                payrollpayLoan.PERSONALID = personalID;
                                payrollpayLoan.USID = ClassDataBaseAsan7.USID.ToString();
                                payrollpayLoan.PAYLOAN_DATEMONTH = enddate.Date;
                                payrollpayLoan.PAYLOAN_BILL_ID = OrderedBill.First().ID;
                                db.PayRollPayLoans.InsertOnSubmit(payrollpayLoan);
                                // The same row objects are collected in pl, so the printed slip
                                // lists exactly the loans just recorded.
                                pl.Add(((ClassLoan)dtgloan.Items[h]));
                            }
                            db.SubmitChanges();
                        }
                        // Printing is enabled, save-and-print is disabled and billState moves to 1
                        // before the optional payment dialog and the print run. A failure in those
                        // later steps therefore still leaves the window marked as saved.
                        btnprint.IsEnabled = true;

                        // pdper carries the header data for the report: name, personnel code, ID,
                        // today's date converted to a Persian string and jobnam.
                        pdper = new PersonalDefinition();
                        pdper.Family = txtPersonalName.Text;
                        pdper.PERSONAL_NPERSSONAL = txtPersonalCode.Text;
                        pdper.PERSONALID = personalID;
                        pdper.DateString = convertDT.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
                        pdper.stringPerson1 = jobnam;
                        btnSavePrint.IsEnabled = false;
                        billState = 1;
                        // When the PayFromBill setting exists and its flag is true, a modal
                        // WinPayBillRemind window gets the txtMosaedeh, net payment and
                        // txtMosaedehrem texts plus a caption built from lblMonth, and printing
                        // waits until that window closes.
                        var Payfrombill = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayFromBill").FirstOrDefault();
                        if (Payfrombill != null)
                        {
                            if (Payfrombill.SETTINGSYSTEM_FLAG == true)
                            {
                                WinPayBillRemind rr = new WinPayBillRemind(txtMosaedeh.Text, tbNetPayment.Text, txtMosaedehrem.Text, Lang.ChangLanguage("PayRoll.PayStubsMonth", "پرداخت از فیش حقوقی") + "   " + lblMonth.Text, personalID);
                                rr.ShowDialog();
                            }
                        }
                        // The in-memory billsave is printed rather than a reloaded row, with
                        // ClassBillSubM passed as the sub-report object ps.
                        printBill(ClassBillSubM, pl, pdper, billsave);
                    }
                    else
                    {
                        // When billState is not 0 the call becomes a delete, and nothing happens
                        // unless the user answers Yes.
                        MessageBoxResult m = AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.AreYouSureYouWantRemovePersonJack", "آیا از حذف فیش این شخص اطمینان کامل دارید") + "  \n "
                            + Lang.ChangLanguage("PayRoll.IfRemovalIsIrrecoverable", "در صورت حذف غیر قابل بازیابی می باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Information);
                        if (m == MessageBoxResult.Yes)
                        {
                            // The bill is looked up by billIdDel. If no such row exists, nothing
                            // is deleted and the window stays open.
                            PayRollBill billdel = db.PayRollBills.Where(w => w.ID == billIdDel).FirstOrDefault();
                            if (billdel != null)
                            {
                                // Loan payments tied to the bill are queued for deletion first.
                                // Both deletes are committed by one SubmitChanges before the
                                // window closes.
                                var loandel = db.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == billdel.ID);
                                if (loandel != null)
                                    db.PayRollPayLoans.DeleteAllOnSubmit(loandel);

                                db.PayRollBills.DeleteOnSubmit(billdel);
                                db.SubmitChanges();
                                this.Close();
                            }
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                // Errors go to the shared exception handler with an empty extra text and are not
                // rethrown.
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Builds the printed slip from a bill record: empty nullable money fields become 0, hour
        /// fields are reshaped for display, and the result is combined with ps, pl and pd in the
        /// chosen template. It also reads window state, so Bill_IDPr, settingsystemR, advancedSum,
        /// advancedSumAfterBill, printchose and listrebukApersuadPrint must be ready before it is
        /// called.
        /// </summary>
        public void printBill(ClassBillSub ps, List<ClassLoan> pl, PersonalDefinition pd, PayRollBill _bil)
        {
            using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                // Only the first company row is used. With no company row, the brand image and
                // company name stay unset.
                PayRollCompany _COMPANY = db.PayRollCompanies.FirstOrDefault();
                ClassBill ClassBillM = new ClassBill();
                ClassBillM.BILL_DEDUCTIONS = _bil.BILL_DEDUCTIONS.HasValue ? _bil.BILL_DEDUCTIONS.Value : 0;
                ClassBillM.BILL_NOMOUNTH = _bil.BILL_NOMOUNTH.HasValue ? _bil.BILL_NOMOUNTH.Value : 0;
                ClassBillM.BILL_NPAYMENT = _bil.BILL_NPAYMENT.HasValue ? _bil.BILL_NPAYMENT.Value : 0;
                ClassBillM.BILL_EFFICIENCY = _bil.BILL_EFFICIENCY.HasValue ? _bil.BILL_EFFICIENCY.Value : 0;
                ClassBillM.BILL_FESTIVE = _bil.BILL_FESTIVE.HasValue ? _bil.BILL_FESTIVE.Value : 0;
                // The slip ID comes from the Bill_IDPr field, not from _bil.
                ClassBillM.Bill_Id = Bill_IDPr;
                ClassBillM.BILL_INSLOANS = _bil.BILL_INSLOANS.HasValue ? _bil.BILL_INSLOANS.Value : 0;
                ClassBillM.BILL_SPINSURNCE = _bil.BILL_SPINSURNCE.HasValue ? _bil.BILL_SPINSURNCE.Value : 0;
                ClassBillM.BILL_DESCENDANTS = _bil.BILL_DESCENDANTS.HasValue ? _bil.BILL_DESCENDANTS.Value : 0;
                ClassBillM.BILL_NOVERTIME = _bil.BILL_NOVERTIME.HasValue ? _bil.BILL_NOVERTIME.Value : 0;
                ClassBillM.BILL_RBPAYMENT = _bil.BILL_RBPAYMENT.HasValue ? _bil.BILL_RBPAYMENT.Value : 0;
                ClassBillM.BILL_LUNCH = _bil.BILL_LUNCH.HasValue ? _bil.BILL_LUNCH.Value : 0;
                ClassBillM.BILL_TRANSPORTATION = _bil.BILL_TRANSPORTATION.HasValue ? _bil.BILL_TRANSPORTATION.Value : 0;
                ClassBillM.BILL_BEN = _bil.BILL_BEN.HasValue ? _bil.BILL_BEN.Value : 0;
                ClassBillM.BILL_SLEAVE = _bil.BILL_SLEAVE.HasValue ? _bil.BILL_SLEAVE.Value : 0;
                ClassBillM.BILL_GROCERY = _bil.BILL_GROCERY.HasValue ? _bil.BILL_GROCERY.Value : 0;
                ClassBillM.BILL_YEARS = _bil.BILL_YEARS.HasValue ? _bil.BILL_YEARS.Value : 0;
                ClassBillM.BILL_OFRIDAY = _bil.BILL_OFRIDAY.HasValue ? _bil.BILL_OFRIDAY.Value : 0;
                ClassBillM.BILL_FEE = _bil.BILL_FEE.HasValue ? _bil.BILL_FEE.Value : 0;
                ClassBillM.BILL_REWARD = _bil.BILL_REWARD.HasValue ? _bil.BILL_REWARD.Value : 0;
                ClassBillM.BILL_ABSENCE = _bil.BILL_ABSENCE.HasValue ? _bil.BILL_ABSENCE.Value : 0;
                ClassBillM.BILL_NOPAYMENT = _bil.BILL_NOPAYMENT.HasValue ? _bil.BILL_NOPAYMENT.Value : 0;
                ClassBillM.BILL_SICK = _bil.BILL_SICK.HasValue ? _bil.BILL_SICK.Value : 0;
                ClassBillM.BILL_ENTITLEMENT = _bil.BILL_ENTITLEMENT.HasValue ? _bil.BILL_ENTITLEMENT.Value : 0;
                // Unlike the other fields, the day count is read with .Value and no check, so a
                // bill whose BILL_NUMBERDAYWORK is null throws InvalidOperationException here.
                // Bills saved by clickprintsave always have it set.
                ClassBillM.BILL_NUMBERDAYWORK = _bil.BILL_NUMBERDAYWORK.Value;
                ClassBillM.BILL_MISSION = _bil.BILL_MISSION.HasValue ? _bil.BILL_MISSION.Value : 0;
                ClassBillM.BILL_WANIGHT = _bil.BILL_WANIGHT.HasValue ? _bil.BILL_WANIGHT.Value : 0;
                ClassBillM.BILL_AAD = _bil.BILL_AAD.HasValue ? _bil.BILL_AAD.Value : 0;
                ClassBillM.BILL_DLAW = _bil.BILL_DLAW.HasValue ? _bil.BILL_DLAW.Value : 0;
                ClassBillM.BILL_SHIFTS = _bil.BILL_SHIFTS.HasValue ? _bil.BILL_SHIFTS.Value : 0;
                // Hour fields are stored as decimal hours and printed as hours.minutes.
                // (v*100)*60/100 is v*60 minutes, rounded to a whole number; whole hours are
                // minutes/60 by integer division, and the remainder is added as hundredths. For
                // 1.75 hours, 105 minutes gives 1 + 45/100 = 1.45, read as 1 hour 45 minutes. The
                // next four fields repeat this conversion.
                ClassBillM.BILL_NOVERTIMEHOURS = _bil.BILL_NOVERTIMEHOURS.HasValue ? double.Parse((int.Parse(Math.Round((_bil.BILL_NOVERTIMEHOURS.Value * 100) * 60 / 100, 0).ToString()) / 60).ToString()) + (double.Parse((int.Parse(Math.Round((_bil.BILL_NOVERTIMEHOURS.Value * 100) * 60 / 100, 0).ToString()) % 60).ToString()) / 100) : 0;
                ClassBillM.BILL_MISSIONHOURS = _bil.BILL_MISSIONHOURS.HasValue ? double.Parse((int.Parse(Math.Round((_bil.BILL_MISSIONHOURS.Value * 100) * 60 / 100, 0).ToString()) / 60).ToString()) + (double.Parse((int.Parse(Math.Round((_bil.BILL_MISSIONHOURS.Value * 100) * 60 / 100, 0).ToString()) % 60).ToString()) / 100) : 0;
                ClassBillM.BILL_ABSENCEHOURS = _bil.BILL_ABSENCEHOURS.HasValue ? double.Parse((int.Parse(Math.Round((_bil.BILL_ABSENCEHOURS.Value * 100) * 60 / 100, 0).ToString()) / 60).ToString()) + (double.Parse((int.Parse(Math.Round((_bil.BILL_ABSENCEHOURS.Value * 100) * 60 / 100, 0).ToString()) % 60).ToString()) / 100) : 0;
                ClassBillM.BILL_OVERTIMEHOURS = _bil.BILL_OVERTIMEHOURS.HasValue ? double.Parse((int.Parse(Math.Round((_bil.BILL_OVERTIMEHOURS.Value * 100) * 60 / 100, 0).ToString()) / 60).ToString()) + (double.Parse((int.Parse(Math.Round((_bil.BILL_OVERTIMEHOURS.Value * 100) * 60 / 100, 0).ToString()) % 60).ToString()) / 100) : 0;
                ClassBillM.BILL_LEAVEHOURS = _bil.BILL_LEAVEHOURS.HasValue ? double.Parse((int.Parse(Math.Round((_bil.BILL_LEAVEHOURS.Value * 100) * 60 / 100, 0).ToString()) / 60).ToString()) + (double.Parse((int.Parse(Math.Round((_bil.BILL_LEAVEHOURS.Value * 100) * 60 / 100, 0).ToString()) % 60).ToString()) / 100) : 0;
                ClassBillM.BILL_HOURLYABSENTPRICE = _bil.BILL_HOURLYABCENTPRICE.HasValue ? _bil.BILL_HOURLYABCENTPRICE.Value : 0;
                ClassBillM.BILL_HOURLYMISSIONPRICE = _bil.BILL_HOURLYMISSIONPRICE.HasValue ? _bil.BILL_HOURLYMISSIONPRICE.Value : 0;
                ClassBillM.BILL_HOURLYOFRIDAYPRICE = _bil.BILL_HOURLYOFRIDAYPRICE.HasValue ? _bil.BILL_HOURLYOFRIDAYPRICE.Value : 0;
                ClassBillM.BILL_HOURLYOVERTIMEPRICE = _bil.BILL_HOURLYOVERTIMEPRICE.HasValue ? _bil.BILL_HOURLYOVERTIMEPRICE.Value : 0;
                ClassBillM.BILL_HOURLYPRICE = _bil.BILL_HOURLYPRICE.HasValue ? _bil.BILL_HOURLYPRICE.Value : 0;
                ClassBillM.BILL_HOURLYWANGHITPRICE = _bil.BILL_HOURLYWANIGHTPRICE.HasValue ? _bil.BILL_HOURLYWANIGHTPRICE.Value : 0;
                ClassBillM.BILL_OFRIDAYHOURS = _bil.BILL_OFRIDAYHOURS.HasValue ? _bil.BILL_OFRIDAYHOURS.Value : 0;
                ClassBillM.BILL_BPAYMENT = _bil.BILL_BPAYMENT.HasValue ? _bil.BILL_BPAYMENT.Value : 0;
                ClassBillM.BILL_HOUSING = _bil.BILL_HOUSING.HasValue ? _bil.BILL_HOUSING.Value : 0;
                ClassBillM.BILL_FAMILYRIGHT = _bil.BILL_FAMILYRIGHT.HasValue ? _bil.BILL_FAMILYRIGHT.Value : 0;
                ClassBillM.BILL_PERSUADE = _bil.BILL_PERSUADE.HasValue ? _bil.BILL_PERSUADE.Value : 0;
                ClassBillM.BILL_REBUK = _bil.BILL_REBUK.HasValue ? _bil.BILL_REBUK.Value : 0;
                ClassBillM.BILL_TAX = _bil.BILL_TAX.HasValue ? _bil.BILL_TAX.Value : 0;
                ClassBillM.BILL_OTHERMAZAYA = _bil.BILL_OTHERMAZAYA.HasValue ? _bil.BILL_OTHERMAZAYA.Value : 0;
                ClassBillM.BILL_RefahAndAngize = _bil.BILL_RefahAndAngize.HasValue ? _bil.BILL_RefahAndAngize.Value : 0;
                // ps takes the day count directly, again without a null check.
                ps.NumberOfDayWork = _bil.BILL_NUMBERDAYWORK.Value;
                // Payam3 is set on the ClassBillSubM field rather than on ps. clickprintsave
                // passes ClassBillSubM as ps, so in that call both are the same object.
                ClassBillSubM.Payam3 = insurenumbrt;
                // Friday time is taken from the on-screen text, not from the stored
                // BILL_OFRIDAYHOURS.
                ps.FridayTime = txbHolydayOvertime.Text;
                if (_COMPANY != null)
                {
                    ClassBillM.BrandCompany = LoadImage(_COMPANY.COMPANY_BRAND);
                    ClassBillM.string1 = _COMPANY.COMPANY_CNAMEPERSIAN;
                }
                // The photo is the first PayRollPicture for personalID. LoadImage returns null for
                // a null picture column, which leaves the report image empty.
                PayRollPicture person_pic = db.PayRollPictures.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                if (person_pic != null)
                {
                    pd.PersonImage = LoadImage(person_pic.PICTURE_PICTURE);
                }
                // Leave time uses the converted hours.minutes value, so 1.75 stored hours prints
                // as 1.45.
                ps.LeaveTime = ClassBillM.BILL_LEAVEHOURS.ToString();
                ps.RemindLeaveTime = txbremindMorkhasi.Text;

                // Balance lines are built only when advancedSum is not 0; otherwise AmountMondep
                // and AmountMondepAfterBill keep ClassBill's defaults. A positive after-bill
                // balance gets the owed wording, and zero or negative gets the creditor wording.
                // Amounts use the n0 format, so 1234567.8 shows as 1,234,568 under comma grouping.
                if (advancedSum != 0)
                {
                    if (advancedSumAfterBill > 0)
                    {
                        ClassBillM.AmountMondep = "  " +
                                Lang.ChangLanguage("PayRoll.LeftBeforeIssuingReceipt", "مانده قبل از صدور فیش") + " :  " + advancedSum.ToString("n0") + "  ریال ";
                        ClassBillM.AmountMondepAfterBill = " " +
                                Lang.ChangLanguage("PayRoll.RemainingAfterIssuanceOfTheReceipt", "مانده بعداز صدور فیش") + " :  " + advancedSumAfterBill.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + "   "
                                + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + "  ";
                    }
                    else
                    {
                        ClassBillM.AmountMondep = "  " +
                            Lang.ChangLanguage("PayRoll.LeftBeforeIssuingReceipt", "مانده قبل از صدور فیش") + " :  " + advancedSum.ToString("n0") + "  ریال ";
                        ClassBillM.AmountMondepAfterBill = "  " +
                            Lang.ChangLanguage("PayRoll.RemainingAfterIssuanceOfTheReceipt", "مانده بعد از صدور فیش") + " :  " + advancedSumAfterBill.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + "   "
                            + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد");
                    }
                }
                // When the overInBon setting is on, overtime and Friday pay are folded into
                // BILL_BEN on the printed copy only, and the saved PayRollBill is unchanged. With
                // overtime 100, Friday 50 and BILL_BEN 200, the slip shows BILL_BEN 350 and 0 for
                // the other two.
                var overtimeinbon = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "overInBon").FirstOrDefault();
                if (overtimeinbon != null)
                {
                    if (overtimeinbon.SETTINGSYSTEM_FLAG == true)
                    {
                        ClassBillM.BILL_BEN = ClassBillM.BILL_NOVERTIME + ClassBillM.BILL_OFRIDAY + ClassBillM.BILL_BEN;
                        ClassBillM.BILL_NOVERTIME = 0;
                        ClassBillM.BILL_OFRIDAY = 0;
                    }
                }

                // printchose 3 and 2 pick their own templates, and every other value falls back to
                // BillReportA5.mrt. Templates are loaded from the process's current directory,
                // which can differ from the program folder if that directory has been changed.
                StiReport stireport = new StiReport();
                if (printchose == 3)
                {
                    stireport.Load(System.Environment.CurrentDirectory + @"\BillReportA52.mrt");
                }
                else if (printchose == 2)
                {
                    stireport.Load(System.Environment.CurrentDirectory + @"\BillReport.mrt");
                }
                else
                {
                    stireport.Load(System.Environment.CurrentDirectory + @"\BillReportA5.mrt");
                }
                // The names given to RegBusinessObject must match the business object names the
                // templates refer to, so renaming either side breaks the binding.
                stireport.RegBusinessObject("ClassLoanRep", pl);
                stireport.RegBusinessObject("PersonalDefinationRep", pd);
                stireport.RegBusinessObject("ClassBillSubRep", ps);
                stireport.RegBusinessObject("ClassBillRep", ClassBillM);
                stireport.RegBusinessObject("ClassBillpersuade", listrebukApersuadPrint);
                stireport.Compile();
                stireport.Show();
            }
        }

        /// <summary>
        /// Converts a LINQ to SQL Binary column into a System.Drawing.Image, returning null when
        /// the column is null. The MemoryStream is not disposed because Image.FromStream needs its
        /// stream to stay open while the image is in use. Bytes that are not a valid image make
        /// FromStream throw ArgumentException, which reaches clickprintsave's catch when printing
        /// from a save.
        /// </summary>
        private System.Drawing.Image LoadImage(System.Data.Linq.Binary image)
        {
            if (image != null)
            {
                byte[] data = image.ToArray();
                System.Drawing.Image img;
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                ms.Write(data, 0, data.Length);
                ms.Position = 0;
                img = System.Drawing.Image.FromStream(ms);
                return img;
            }
            else
            {
                return null;
            }
        }
    }
}
