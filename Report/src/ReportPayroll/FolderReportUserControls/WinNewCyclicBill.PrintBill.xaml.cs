/*
 * Turns a saved payroll bill into a previewed or printed payslip, and keeps the window's loan grid
 * and totals in step with user edits. printBill copies the bill's nullable amounts into a
 * ClassBill, using zero where a value is missing. It then adds the loan rows that LoanFill left in
 * dtgsource, the company brand, the person's picture and the advance-balance lines. Finally it
 * passes these objects to a Stimulsoft template chosen by printchose. LoanFill has to run before
 * printBill for loan rows to appear, because printBill reads dtgsource and not its loan argument.
 * The check-box and lost-focus handlers rerun CalculateBill and GetSumtxt_in_Form.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Brushes = System.Windows.Media.Brushes;
using Point = System.Windows.Point;
using DataBase;
using DataBase.GetFromDatabase;
using ReportPayroll.FolderReportUserControls;
using Report.Class;
using Report.FolderReportUserControls;
using SharedDLL;
using Cursors = System.Windows.Input.Cursors;
using Stimulsoft.Report.Components;

namespace ReportPayroll.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for Winnewcyclicbill.xaml
    /// </summary>
    public partial class WinNewCyclicBill
    {
        //this function for show report and print
        public void printBill(ClassBillSub ps, List<ClassLoan> pl, PersonalDefinition pd, PayRollBill _bil,bool _DirectPrint = false)
        {
            // One data context serves both the company lookup and the picture lookup. It is
            // disposed once the report has been shown or printed.
            using (var dbms = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
            {
                // Only the first company row is read. When there is none, the brand image and
                // company name further down stay unset.
                PayRollCompany Company = dbms.PayRollCompanies.FirstOrDefault();
                ClassBill pb = new ClassBill();
                // Each nullable bill field below is copied with zero in place of a missing value,
                // so the template gets a number for every amount.
                pb.BILL_DEDUCTIONS = _bil.BILL_DEDUCTIONS.HasValue ? _bil.BILL_DEDUCTIONS.Value : 0;
                pb.BILL_NOMOUNTH = _bil.BILL_NOMOUNTH.HasValue ? _bil.BILL_NOMOUNTH.Value : 0;
                pb.BILL_NPAYMENT = _bil.BILL_NPAYMENT.HasValue ? _bil.BILL_NPAYMENT.Value : 0;
                decimal _MosAmount;
                // A blank or non-numeric assistance text leaves _MosAmount at zero, because
                // TryParse sets its out value to zero on failure.
                decimal.TryParse(txtMosaedeh.Text, out _MosAmount);
                // The net payment shown excludes the assistance amount. For example, a stored
                // payment of 5,000,000 with assistance text 1,000,000 gives 4,000,000. With no
                // stored payment the result is zero, whatever the assistance is.
                pb.BILL_NPAYMENTAmount = _bil.BILL_NPAYMENT.HasValue ? _bil.BILL_NPAYMENT.Value - (double)_MosAmount : 0;
                pb.BILL_EFFICIENCY = _bil.BILL_EFFICIENCY.HasValue ? _bil.BILL_EFFICIENCY.Value : 0;
                pb.BILL_FESTIVE = _bil.BILL_FESTIVE.HasValue ? _bil.BILL_FESTIVE.Value : 0;
                pb.BILL_DaylyYearsAmount = _bil.BILL_DaylyYearsAmount.HasValue ? _bil.BILL_DaylyYearsAmount.Value : 0;
                pb.Bill_Id = Bill_IDPr;
                pb.BILL_INSLOANS = _bil.BILL_INSLOANS.HasValue ? _bil.BILL_INSLOANS.Value : 0;

                // The report's loan rows come from dtgsource, which LoanFill fills for the current
                // bill, not from the pl argument. pl is registered separately as ClassLoanRep.
                List<csLoan> pl2 = new List<csLoan>();
                foreach (ClassLoan item in dtgsource)
                {

                    csLoan c = new csLoan();
                    c.BILL_LoanName = item.LOAN_NAME;
                    c.BILL_LoanAmountAll = item.LOAN_LAMOUNT;
                    c.BILL_LoanRemainAmount = item.LOAN_Remind;
                    c.BILL_LoanPerAmount = item.LOAN_INSAMOUNT;
                    c.BILL_LoanCount = item.LOAN_INSANUMBER;
                    pl2.Add(c);
                }
                // BILL_BIMEHTAKMILI takes its value from the bill's BILL_Insurance column.
                pb.BILL_BIMEHTAKMILI = _bil.BILL_Insurance.HasValue ? _bil.BILL_Insurance.Value : 0;
                pb.BILL_SPINSURNCE = _bil.BILL_SPINSURNCE.HasValue ? _bil.BILL_SPINSURNCE.Value : 0;
                pb.BILL_DESCENDANTS = _bil.BILL_DESCENDANTS.HasValue ? _bil.BILL_DESCENDANTS.Value : 0;
                pb.BILL_NOVERTIME = _bil.BILL_NOVERTIME.HasValue ? _bil.BILL_NOVERTIME.Value : 0;
                pb.BILL_RBPAYMENT = _bil.BILL_RBPAYMENT.HasValue ? _bil.BILL_RBPAYMENT.Value : 0;
                pb.BILL_LUNCH = _bil.BILL_LUNCH.HasValue ? _bil.BILL_LUNCH.Value : 0;
                pb.BILL_TRANSPORTATION = _bil.BILL_TRANSPORTATION.HasValue ? _bil.BILL_TRANSPORTATION.Value : 0;
                pb.BILL_BEN = _bil.BILL_BEN.HasValue ? _bil.BILL_BEN.Value : 0;
                pb.BILL_SLEAVE = _bil.BILL_SLEAVE.HasValue ? _bil.BILL_SLEAVE.Value : 0;
                pb.BILL_GROCERY = _bil.BILL_GROCERY.HasValue ? _bil.BILL_GROCERY.Value : 0;
                pb.BILL_YEARS = _bil.BILL_YEARS.HasValue ? _bil.BILL_YEARS.Value : 0;
                pb.BILL_OFRIDAY = _bil.BILL_OFRIDAY.HasValue ? _bil.BILL_OFRIDAY.Value : 0;
                pb.BILL_FEE = _bil.BILL_FEE.HasValue ? _bil.BILL_FEE.Value : 0;
                pb.BILL_REWARD = _bil.BILL_REWARD.HasValue ? _bil.BILL_REWARD.Value : 0;
                pb.BILL_ABSENCE = _bil.BILL_ABSENCE.HasValue ? _bil.BILL_ABSENCE.Value : 0;
                pb.BILL_NOPAYMENT = _bil.BILL_NOPAYMENT.HasValue ? _bil.BILL_NOPAYMENT.Value : 0;
                pb.BILL_SICK = _bil.BILL_SICK.HasValue ? _bil.BILL_SICK.Value : 0;
                pb.BILL_ENTITLEMENT = _bil.BILL_ENTITLEMENT.HasValue ? _bil.BILL_ENTITLEMENT.Value : 0;
                // BILL_NUMBERDAYWORK is read without a HasValue check, so the bill must carry a
                // day count. A null one throws InvalidOperationException here, and the same read
                // is repeated for ps below.
                pb.BILL_NUMBERDAYWORK = _bil.BILL_NUMBERDAYWORK.Value;
                pb.BILL_MISSION = _bil.BILL_MISSION.HasValue ? _bil.BILL_MISSION.Value : 0;
                pb.BILL_WANIGHT = _bil.BILL_WANIGHT.HasValue ? _bil.BILL_WANIGHT.Value : 0;
                // Assistance uses the same parsed _MosAmount, so non-empty text that is not
                // numeric still yields zero.
                pb.BILL_FinancialAssistance = txtMosaedeh.Text != "" ? (double)_MosAmount : 0;
                pb.BILL_AAD = _bil.BILL_AAD.HasValue ? _bil.BILL_AAD.Value : 0;
                pb.BILL_DLAW = _bil.BILL_DLAW.HasValue ? _bil.BILL_DLAW.Value : 0;
                pb.BILL_SHIFTS = _bil.BILL_SHIFTS.HasValue ? _bil.BILL_SHIFTS.Value : 0;
                // Each hour field becomes an hours.minutes display number. The value times 60 is
                // rounded to whole minutes, integer division by 60 gives whole hours, and the
                // leftover minutes become hundredths. For example, 1.5 hours gives 90 minutes, so
                // 1 + 30/100 = 1.30; 2.25 hours gives 135 minutes, so 2.15.
                pb.BILL_NOVERTIMEHOURS = _bil.BILL_NOVERTIMEHOURS.HasValue ?
                    int.Parse((Math.Round(_bil.BILL_NOVERTIMEHOURS.Value * 100 * 60 / 100, 0)).ToString()) / 60 + double.Parse((int.Parse((Math.Round(_bil.BILL_NOVERTIMEHOURS.Value * 100 * 60 / 100, 0)).ToString()) % 60).ToString()) / 100
                    : 0;
                // The mission, absence, overtime and leave hours below use the same
                // minutes-to-hours.minutes conversion.
                pb.BILL_MISSIONHOURS = _bil.BILL_MISSIONHOURS.HasValue ? int.Parse((Math.Round(_bil.BILL_MISSIONHOURS.Value * 100 * 60 / 100, 0)).ToString()) / 60 + double.Parse((int.Parse((Math.Round(_bil.BILL_MISSIONHOURS.Value * 100 * 60 / 100, 0)).ToString()) % 60).ToString()) / 100 : 0;
                pb.BILL_ABSENCEHOURS = _bil.BILL_ABSENCEHOURS.HasValue ? int.Parse((Math.Round(_bil.BILL_ABSENCEHOURS.Value * 100 * 60 / 100, 0)).ToString()) / 60 + double.Parse((int.Parse((Math.Round(_bil.BILL_ABSENCEHOURS.Value * 100 * 60 / 100, 0)).ToString()) % 60).ToString()) / 100 : 0;
                pb.BILL_OVERTIMEHOURS = _bil.BILL_OVERTIMEHOURS.HasValue ? int.Parse((Math.Round(_bil.BILL_OVERTIMEHOURS.Value * 100 * 60 / 100, 0)).ToString()) / 60 + double.Parse((int.Parse((Math.Round(_bil.BILL_OVERTIMEHOURS.Value * 100 * 60 / 100, 0)).ToString()) % 60).ToString()) / 100 : 0;
                pb.BILL_LEAVEHOURS = _bil.BILL_LEAVEHOURS.HasValue ? int.Parse((Math.Round(_bil.BILL_LEAVEHOURS.Value * 100 * 60 / 100, 0)).ToString()) / 60 + double.Parse((int.Parse((Math.Round(_bil.BILL_LEAVEHOURS.Value * 100 * 60 / 100, 0)).ToString()) % 60).ToString()) / 100 : 0;
                pb.BILL_HOURLYABSENTPRICE = _bil.BILL_HOURLYABCENTPRICE.HasValue ? _bil.BILL_HOURLYABCENTPRICE.Value : 0;
                pb.BILL_HOURLYMISSIONPRICE = _bil.BILL_HOURLYMISSIONPRICE.HasValue ? _bil.BILL_HOURLYMISSIONPRICE.Value : 0;
                pb.BILL_HOURLYOFRIDAYPRICE = _bil.BILL_HOURLYOFRIDAYPRICE.HasValue ? _bil.BILL_HOURLYOFRIDAYPRICE.Value : 0;
                pb.BILL_HOURLYOVERTIMEPRICE = _bil.BILL_HOURLYOVERTIMEPRICE.HasValue ? _bil.BILL_HOURLYOVERTIMEPRICE.Value : 0;
                pb.BILL_HOURLYPRICE = _bil.BILL_HOURLYPRICE.HasValue ? _bil.BILL_HOURLYPRICE.Value : 0;
                pb.BILL_HOURLYWANGHITPRICE = _bil.BILL_HOURLYWANIGHTPRICE.HasValue ? _bil.BILL_HOURLYWANIGHTPRICE.Value : 0;
                // Friday hours are copied unchanged, without that conversion.
                pb.BILL_OFRIDAYHOURS = _bil.BILL_OFRIDAYHOURS.HasValue ? _bil.BILL_OFRIDAYHOURS.Value : 0;
                pb.BILL_BPAYMENT = _bil.BILL_BPAYMENT.HasValue ? _bil.BILL_BPAYMENT.Value : 0;
                pb.BILL_HOUSING = _bil.BILL_HOUSING.HasValue ? _bil.BILL_HOUSING.Value : 0;
                pb.BILL_FAMILYRIGHT = _bil.BILL_FAMILYRIGHT.HasValue ? _bil.BILL_FAMILYRIGHT.Value : 0;
                pb.BILL_PERSUADE = _bil.BILL_PERSUADE.HasValue ? _bil.BILL_PERSUADE.Value : 0;
                pb.BILL_REBUK = _bil.BILL_REBUK.HasValue ? _bil.BILL_REBUK.Value : 0;
                pb.BILL_TAX = _bil.BILL_TAX.HasValue ? _bil.BILL_TAX.Value : 0;
                pb.BILL_OTHERMAZAYA = _bil.BILL_OTHERMAZAYA.HasValue ? _bil.BILL_OTHERMAZAYA.Value : 0;
                pb.BILL_RefahAndAngize = _bil.BILL_RefahAndAngize.HasValue ? _bil.BILL_RefahAndAngize.Value : 0;
                // ps holds the report's text values, taken from the bill's day count and from the
                // overtime and leave text blocks on the form.
                ps.NumberOfDayWork = _bil.BILL_NUMBERDAYWORK.Value;
                ps.FridayTime = txbHolydayOvertime.Text;
                ps.EzafeKatiTime = txbezafekari.Text;
                // Total overtime is counted in minutes. It is totalHaliday when that is nonzero,
                // otherwise the cycle's holiday overtime rounded to whole minutes (zero if
                // absent), plus TotalEzefekar. It is printed as hours:minutes, so 150 minutes give
                // "2:30".
                double SumEzafeTime = (totalHaliday != 0 ? totalHaliday : Math.Round(billCycle.SumHolydayOverTime.HasValue ? billCycle.SumHolydayOverTime.Value.TotalMinutes : 0, 0)) + TotalEzefekar;
                ps.SumEzafeKatiTime = ((int)(SumEzafeTime / 60)).ToString() + ":" + (SumEzafeTime % 60).ToString();
                if (Company != null)
                {
                    // LoadImage is called only when a brand image is stored.
                    if (Company.COMPANY_BRAND != null)
                        pb.BrandCompany = LoadImage(Company.COMPANY_BRAND);
                    pb.string1 = Company.COMPANY_CNAMEPERSIAN;
                }
                // The picture is looked up by the window's personalID rather than through pd. It
                // is placed on pd so that the PersonalDefinationRep object carries it.
                PayRollPicture pic = dbms.PayRollPictures.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                if (pic != null)
                {
                    pd.PersonImage = LoadImage(pic.PICTURE_PICTURE);
                }

                // Leave time uses the converted hours.minutes value, so it reads as hours and
                // minutes rather than as a fraction of an hour.
                ps.LeaveTime = pb.BILL_LEAVEHOURS.ToString();



                // Only one remaining-leave text reaches the report, and the hourly one wins when
                // it is visible. Collapsing the daily text block here also changes the form on
                // screen.
                if (txbremindMorkhasi.Visibility == Visibility.Visible)
                {
                    txbremindMorkhasiDayly.Visibility = Visibility.Collapsed;
                    ps.RemindLeaveTime = txbremindMorkhasi.Text;
                }
                else
                {
                    ps.RemindLeaveTime = txbremindMorkhasiDayly.Text;
                }

                // The full balance block runs only on the first print of a bill with a nonzero
                // advance balance. Setting billState to 1 at its end sends later calls to the
                // reprint branch below.
                if (advancedSum != 0 && billState == 0)
                {
                    // A positive after-bill balance gets the Fixed.IsOwed label. Zero or negative
                    // falls to the Fixed.CreditorIs branch, so an after-bill balance of exactly
                    // zero prints as creditor.
                    if (advancedSumAfterBill > 0)
                    {
                        pb.AmountMondepTitle = "  مانده قبل از صدور فیش :  ";
                        pb.AmountMondepAfterBillTitle = "  مانده بعد از صدور فیش :  ";
                        pb.AmountMondepBillType = lang.ChangLanguage(" Fixed.IsOwed", "  بدهکار می باشد ");
                        pb.AmountMondepBillAmount = Convert.ToDecimal(advancedSumAfterBill);
                        pb.AmountMondepUnit = lang.ChangLanguage("General.Rial", "ریال");
                        // The n0 format rounds amounts to whole units and adds culture group
                        // separators, so 1234567.8 prints as 1,234,568 under an English culture.
                        pb.AmountMondep = "  مانده قبل از صدور فیش :  " + (advancedSum).ToString("n0") + lang.ChangLanguage("General.Rial", "ریال");
                        pb.AmountMondepAfterBill = " مانده بعداز صدور فیش :  " + ((advancedSumAfterBill)).ToString("n0") + lang.ChangLanguage(" Fixed.IsOwed", "  بدهکار می باشد ") + lang.ChangLanguage("General.Rial", "ریال"); ;
                        pb.AdvancedSum = advancedSum;
                        // AdvancedSumAfterBill reaches decimal through a string round trip. Of the
                        // two branches, only this owed branch sets it.
                        pb.AdvancedSumAfterBill = decimal.Parse(advancedSumAfterBill.ToString());
                    }
                    else
                    {
                        pb.AmountMondepTitle = "  مانده قبل از صدور فیش :  ";
                        pb.AmountMondepAfterBillTitle = "  مانده بعد از صدور فیش :  ";
                        pb.AmountMondepBillType = lang.ChangLanguage(" Fixed.CreditorIs", "  بستانکار می باشد ");
                        pb.AmountMondepBillAmount = Convert.ToDecimal(advancedSumAfterBill);
                        pb.AdvancedSum = advancedSum;
                        pb.AmountMondepUnit = lang.ChangLanguage("General.Rial", "ریال");
                        pb.AmountMondep = "  مانده قبل از صدور فیش :  " + advancedSum.ToString("n0") + lang.ChangLanguage("General.Rial", "ریال");
                        pb.AmountMondepAfterBill = "  مانده بعد از صدور فیش :  " + ((advancedSumAfterBill)).ToString("n0") + lang.ChangLanguage(" Fixed.CreditorIs", "  بستانکار می باشد ") + lang.ChangLanguage("General.Rial", "ریال");
                    }
                    billState = 1;
                }
                // This runs on reprints only, not straight after the block above. It shows only
                // the after-bill line, using advancedSum itself,
                // and only when ShowRemainInSaderShodeh is set.
                else if (advancedSum != 0 && billState == 1 && ShowRemainInSaderShodeh)
                {
                    // Here the sign of advancedSum itself picks the label: positive is owed and
                    // negative is creditor. Zero cannot reach this point because of the condition
                    // above.
                    if (advancedSum > 0)
                    {
                        pb.AmountMondepAfterBillTitle = "  مانده بعد از صدور فیش :  ";
                        pb.AmountMondepBillType = lang.ChangLanguage(" Fixed.IsOwed", "  بدهکار می باشد ");
                        pb.AmountMondepBillAmount = (advancedSum);
                        pb.AmountMondepAfterBill = " مانده بعداز صدور فیش :  " + ((advancedSum)).ToString("n0") + lang.ChangLanguage(" Fixed.IsOwed", "  بدهکار می باشد ");
                    }
                    else
                    {
                        pb.AmountMondepAfterBillTitle = "  مانده بعد از صدور فیش :  ";
                        pb.AmountMondepBillType = lang.ChangLanguage(" Fixed.CreditorIs", "  بستانکار می باشد ");
                        pb.AmountMondepBillAmount = (advancedSum);
                        pb.AmountMondepAfterBill = "  مانده بعد از صدور فیش :  " + ((advancedSum)).ToString("n0") + lang.ChangLanguage(" Fixed.CreditorIs", "  بستانکار می باشد ");
                    }
                }
                var report = new Stimulsoft.Report.StiReport();
                // Nothing is shown, printed or logged unless a PrintPayRoll folder exists under
                // the current working directory. The templates are loaded from that folder.
                if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                {
                    // printchose selects the template: 4 gives BillReportA53, 3 gives
                    // BillReportA52, 2 gives BillReport, and any other value gives BillReportA5.
                    if (printchose == 4)
                    {
                        report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\BillReportA53.mrt");
                    }
                    else if (printchose == 3)
                    {
                        report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\BillReportA52.mrt");
                    }
                    else if (printchose == 2)
                    {
                        report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\BillReport.mrt");
                    }
                    else
                    {
                        report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\BillReportA5.mrt");
                    }

                    // These registration names must match the business object names used inside
                    // the .mrt templates, or the template's data bands find no data.
                    report.RegBusinessObject("ClassLoanRep", pl);
                    report.RegBusinessObject("PersonalDefinationRep", pd);
                    report.RegBusinessObject("ClassBillSubRep", ps);
                    report.RegBusinessObject("ClassBillRep", pb);
                    report.RegBusinessObject("ClassBillLoanRep", pl2);
                    report.RegBusinessObject("ClassBillpersuade", listrebukApersuadPrint);

                    report.Compile();
                    // _DirectPrint chooses between opening a preview window and sending the report
                    // straight to WPF printing.
                    if (!_DirectPrint)
                    {
                        report.Show();
                    }
                    else
                    {

                        report.PrintWithWpf(false);
                    }
                    // The log entry is written after either preview or print, unless flagisForlag
                    // is set. It records the bill ID, the person and the window's start and end
                    // dates.
                    if (!flagisForlag)
                        new ClassSettings().SaveLog(1672, _bil.ID, personalID,null, startDate, enddate);
                }
            }
        }

        private System.Drawing.Image LoadImage(System.Data.Linq.Binary image)
        {
            // A null binary yields a null image, so BrandCompany or PersonImage is left null.
            if (image == null) return null;
            byte[] data = image.ToArray();
            System.Drawing.Image img;
            // The stream is not disposed, because an image made by Image.FromStream keeps reading
            // from its stream while in use. Closing the stream early can break later drawing.
            MemoryStream ms = new MemoryStream();
            ms.Write(data, 0, data.Length);
            // Rewinding is needed because Write leaves the position at the end, where FromStream
            // would find no data.
            ms.Position = 0;
            img =  System.Drawing.Image.FromStream(ms);
            return img;
        }

        /// <summary>
        /// Adds to dtgsource the person's loans that have a payment row in bill _billId, works out
        /// each loan's installment and remaining balance, and binds the grid. It appends to
        /// dtgsource without clearing it first. Any exception, including a missing coding entry,
        /// goes to ClassExceptions.exeption, and the grid is then not rebound.
        /// </summary>
        private void LoanFill(int _billId)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbms4 = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    var list = new GetPayRollCodingBillSave().GetlstCoding();
                    // Only loans whose installments begin on or before the period's end date are
                    // taken.
                    var list1 = dbms4.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= enddate.Date).ToList();
                    var listname = dbms4.PayRollLoanNames.ToList();
                    // The join runs in memory against the loan-name table and pairs each loan with
                    // its name by LOAN_NAMEID. Loans with no matching name are dropped. The .Value
                    // reads mean each joined loan needs those columns filled.
                    var list2 = list1.Join(dbms4.PayRollLoanNames, one => one.LOAN_NAMEID, n => n.LOAN_NAME_ID, (one, n) => new ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value, one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID.Value));
                    // This bill's payment rows decide which loans appear and what installment each
                    // one shows.
                    var paylon = dbms4.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == _billId).ToList();
                    foreach (var item in list2)
                    {
                        PayRollPayLoan pl = paylon.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault();
                        if (pl != null)
                        {
                            // The coding text is looked up by LOAN_Coding. With no match,
                            // FirstOrDefault returns null, reading Coding_Coding throws, and
                            // control passes to the catch.
                            dtgsource.Add(new ClassLoan { PERSONALID = item.PERSONALID, LOAN_INSAMOUNT = item.LOAN_INSAMOUNT, LOAN_INSANUMBER = item.LOAN_INSANUMBER, LOAN_INSBDATE = item.LOAN_INSBDATE, LOAN_LAMOUNT = item.LOAN_LAMOUNT, LOAN_LRDATE = item.LOAN_LRDATE, LOAN_NAMEID = item.LOAN_NAMEID, ID = item.ID, LOAN_NAME = item.LOAN_NAME, LOAN_Remind = item.LOAN_Remind, LOAN_Coding = list.Where(w => w.Coding_ID == item.LOAN_Coding).FirstOrDefault().Coding_Coding  });
                        }

                    }

                    double loan_insAmount = 0;
                    int i = 0;
                    List<PayRollPayLoan> prl = new List<PayRollPayLoan>();
                    foreach (var item in dtgsource)
                    {
                        // Only payments dated before the period's start date count as already
                        // paid.
                        var loanLeft = dbms4.PayRollPayLoans.Where(w => w.PERSONALID == personalID && w.PAYLOAN_LOAN_ID == item.ID && w.PAYLOAN_DATEMONTH.Value.Date < startDate.Date).ToList();
                        double loanmin = 0;
                        if (loanLeft.Count > 0)
                        {
                            loanmin = loanLeft.Sum(p => p.PAYLOAN_AMOUNT.Value);
                        }
                        i = 0;
                        loan_insAmount = 0;
                        // The installment shown is this bill's actual payment, not the loan's
                        // planned installment.
                        item.LOAN_INSAMOUNT = paylon.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault().PAYLOAN_AMOUNT.Value;
                        // Remaining balance is the total loan minus earlier payments minus this
                        // installment. For example, 1,000,000 − 300,000 − 100,000 = 600,000.
                        item.LOAN_Remind = item.LOAN_LAMOUNT - loanmin - item.LOAN_INSAMOUNT;

                    }
                    double totalMontProft = 0;
                    foreach (var item in dtgsource)
                    {
                        totalMontProft += item.LOAN_INSAMOUNT;
                    }
                    // The grid is bound after the loop, so it shows the updated installments and
                    // balances.
                    dtgloan.ItemsSource = dtgsource;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void TxtBime_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving this text box recomputes the form totals.
            GetSumtxt_in_Form();
        }

        private void chkStelagi_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsStelagi is set before CalculateBill runs, so the calculation sees the new
                // state.
                IsStelagi = true;
                // CalculateBill is skipped while StelagiTest is not yet 1, which is the first time
                // the box is checked. From then on, every check recalculates the bill before the
                // totals.
                if (StelagiTest == 1)
                {
                    CalculateBill();
                }
                StelagiTest = 1;
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkStelagi_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking always recalculates, and IsStelagi is already false when
                // CalculateBill runs.
                IsStelagi = false;
                CalculateBill();
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }



}
