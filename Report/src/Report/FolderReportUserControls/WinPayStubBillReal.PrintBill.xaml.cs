/*
 * Builds and shows a pay slip report for one employee from a stored payroll bill. printBill copies
 * each nullable amount of the PayRollBill into a new ClassBill, reading null as zero, and turns
 * hour totals into an hours.minutes form. It adds the company logo and name, the employee photo,
 * leave times and advance balance text, and may fold overtime into the bonus field depending on a
 * system setting. It then loads one of three Stimulsoft templates chosen by the window's
 * printchose field, registers the prepared objects under fixed names and shows the report. Several
 * window fields and text boxes are read as they stand at the time of the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DataBase;
using AsanControls;
using System.Data.OleDb;
using SharedDLL.TranslateLanguage.Classes;
using Report.Class;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using DevExpress.Xpf.Grid;
using Stimulsoft.Report.Events;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;

namespace Report.FolderReportUserControls
{
    public partial class WinPayStubBillReal : System.Windows.Window
    {
        /// <summary>
        /// Besides building a new ClassBill, this changes the passed ps and pd in place: ps gets
        /// day count, Friday time and leave times, and pd may get a photo.
        /// </summary>
        public void printBill(ClassBillSub ps, List<ClassLoan> pl, PersonalDefinition pd, PayRollBill _bil)
        {

            // Only the first company row is used; with no row, the logo and company name stay
            // unset.
            var company = ClassDataBaseAsan7.asan_dbAsan7.PayRollCompanies.FirstOrDefault();
            ClassBill pb = new ClassBill();

            // Each nullable bill column becomes zero when null, so the report never gets an empty
            // amount.
            pb.BILL_DEDUCTIONS = _bil.BILL_DEDUCTIONS == null ? 0 : _bil.BILL_DEDUCTIONS.Value;
            pb.BILL_NOMOUNTH = _bil.BILL_NOMOUNTH == null ? 0 : _bil.BILL_NOMOUNTH.Value;
            pb.BILL_NPAYMENT = _bil.BILL_NPAYMENT == null ? 0 : _bil.BILL_NPAYMENT.Value;
            pb.BILL_EFFICIENCY = _bil.BILL_EFFICIENCY == null ? 0 : _bil.BILL_EFFICIENCY.Value;
            pb.BILL_FESTIVE = _bil.BILL_FESTIVE == null ? 0 : _bil.BILL_FESTIVE.Value;
            // The bill id comes from the window field Bill_IDToDocumentSave, not from _bil.
            pb.Bill_Id = Bill_IDToDocumentSave;
            pb.BILL_INSLOANS = _bil.BILL_INSLOANS == null ? 0 : _bil.BILL_INSLOANS.Value;
            pb.BILL_SPINSURNCE = _bil.BILL_SPINSURNCE == null ? 0 : _bil.BILL_SPINSURNCE.Value;
            pb.BILL_DESCENDANTS = _bil.BILL_DESCENDANTS == null ? 0 : _bil.BILL_DESCENDANTS.Value;
            pb.BILL_NOVERTIME = _bil.BILL_NOVERTIME == null ? 0 : _bil.BILL_NOVERTIME.Value;
            pb.BILL_RBPAYMENT = _bil.BILL_RBPAYMENT == null ? 0 : _bil.BILL_RBPAYMENT.Value;
            pb.BILL_LUNCH = _bil.BILL_LUNCH == null ? 0 : _bil.BILL_LUNCH.Value;
            pb.BILL_TRANSPORTATION = _bil.BILL_TRANSPORTATION == null ? 0 : _bil.BILL_TRANSPORTATION.Value;
            pb.BILL_BEN = _bil.BILL_BEN == null ? 0 : _bil.BILL_BEN.Value;
            pb.BILL_SLEAVE = _bil.BILL_SLEAVE == null ? 0 : _bil.BILL_SLEAVE.Value;
            pb.BILL_GROCERY = _bil.BILL_GROCERY == null ? 0 : _bil.BILL_GROCERY.Value;
            pb.BILL_YEARS = _bil.BILL_YEARS == null ? 0 : _bil.BILL_YEARS.Value;
            pb.BILL_OFRIDAY = _bil.BILL_OFRIDAY == null ? 0 : _bil.BILL_OFRIDAY.Value;
            pb.BILL_FEE = _bil.BILL_FEE == null ? 0 : _bil.BILL_FEE.Value;
            pb.BILL_REWARD = _bil.BILL_REWARD == null ? 0 : _bil.BILL_REWARD.Value;
            pb.BILL_ABSENCE = _bil.BILL_ABSENCE == null ? 0 : _bil.BILL_ABSENCE.Value;
            pb.BILL_NOPAYMENT = _bil.BILL_NOPAYMENT == null ? 0 : _bil.BILL_NOPAYMENT.Value;
            pb.BILL_SICK = _bil.BILL_SICK == null ? 0 : _bil.BILL_SICK.Value;
            pb.BILL_ENTITLEMENT = _bil.BILL_ENTITLEMENT == null ? 0 : _bil.BILL_ENTITLEMENT.Value;
            pb.BILL_NUMBERDAYWORK = _bil.BILL_NUMBERDAYWORK == null ? 0 : _bil.BILL_NUMBERDAYWORK.Value;
            pb.BILL_MISSION = _bil.BILL_MISSION == null ? 0 : _bil.BILL_MISSION.Value;
            pb.BILL_WANIGHT = _bil.BILL_WANIGHT == null ? 0 : _bil.BILL_WANIGHT.Value;
            pb.BILL_AAD = _bil.BILL_AAD == null ? 0 : _bil.BILL_AAD.Value;
            pb.BILL_DLAW = _bil.BILL_DLAW == null ? 0 : _bil.BILL_DLAW.Value;
            pb.BILL_SHIFTS = _bil.BILL_SHIFTS == null ? 0 : _bil.BILL_SHIFTS.Value;
            // Hours become rounded whole minutes, then hours.minutes, where the fraction holds
            // minutes rather than a decimal part. Example: 2.5 gives 150 minutes; 150 / 60 is 2 by
            // integer division and 150 % 60 is 30, so the result is 2 + 0.30 = 2.3. The next four
            // lines repeat this for mission, absence, overtime and leave hours.
            pb.BILL_NOVERTIMEHOURS = _bil.BILL_NOVERTIMEHOURS == null ? 0 : int.Parse(Math.Round(_bil.BILL_NOVERTIMEHOURS.Value * 100 * 60 / 100, 0).ToString()) / 60 + double.Parse((int.Parse(Math.Round(_bil.BILL_NOVERTIMEHOURS.Value * 100 * 60 / 100, 0).ToString()) % 60).ToString()) / 100;
            pb.BILL_MISSIONHOURS = _bil.BILL_MISSIONHOURS == null ? 0 : int.Parse(Math.Round(_bil.BILL_MISSIONHOURS.Value * 100 * 60 / 100, 0).ToString()) / 60 + double.Parse((int.Parse(Math.Round(_bil.BILL_MISSIONHOURS.Value * 100 * 60 / 100, 0).ToString()) % 60).ToString()) / 100;
            pb.BILL_ABSENCEHOURS = _bil.BILL_ABSENCEHOURS == null ? 0 : int.Parse(Math.Round(_bil.BILL_ABSENCEHOURS.Value * 100 * 60 / 100, 0).ToString()) / 60 + double.Parse((int.Parse(Math.Round(_bil.BILL_ABSENCEHOURS.Value * 100 * 60 / 100, 0).ToString()) % 60).ToString()) / 100;
            pb.BILL_OVERTIMEHOURS = _bil.BILL_OVERTIMEHOURS == null ? 0 : int.Parse(Math.Round(_bil.BILL_OVERTIMEHOURS.Value * 100 * 60 / 100, 0).ToString()) / 60 + double.Parse((int.Parse(Math.Round(_bil.BILL_OVERTIMEHOURS.Value * 100 * 60 / 100, 0).ToString()) % 60).ToString()) / 100;
            pb.BILL_LEAVEHOURS = _bil.BILL_LEAVEHOURS == null ? 0 : int.Parse(Math.Round(_bil.BILL_LEAVEHOURS.Value * 100 * 60 / 100, 0).ToString()) / 60 + double.Parse((int.Parse(Math.Round(_bil.BILL_LEAVEHOURS.Value * 100 * 60 / 100, 0).ToString()) % 60).ToString()) / 100;
            pb.BILL_HOURLYABSENTPRICE = _bil.BILL_HOURLYABCENTPRICE == null ? 0 : _bil.BILL_HOURLYABCENTPRICE.Value;
            pb.BILL_HOURLYMISSIONPRICE = _bil.BILL_HOURLYMISSIONPRICE == null ? 0 : _bil.BILL_HOURLYMISSIONPRICE.Value;
            pb.BILL_HOURLYOFRIDAYPRICE = _bil.BILL_HOURLYOFRIDAYPRICE == null ? 0 : _bil.BILL_HOURLYOFRIDAYPRICE.Value;
            pb.BILL_HOURLYOVERTIMEPRICE = _bil.BILL_HOURLYOVERTIMEPRICE == null ? 0 : _bil.BILL_HOURLYOVERTIMEPRICE.Value;
            pb.BILL_HOURLYPRICE = _bil.BILL_HOURLYPRICE == null ? 0 : _bil.BILL_HOURLYPRICE.Value;
            pb.BILL_HOURLYWANGHITPRICE = _bil.BILL_HOURLYWANIGHTPRICE == null ? 0 : _bil.BILL_HOURLYWANIGHTPRICE.Value;
            // Friday hours are copied as stored, without the hours.minutes conversion used above.
            pb.BILL_OFRIDAYHOURS = _bil.BILL_OFRIDAYHOURS == null ? 0 : _bil.BILL_OFRIDAYHOURS.Value;
            pb.BILL_BPAYMENT = _bil.BILL_BPAYMENT == null ? 0 : _bil.BILL_BPAYMENT.Value;
            pb.BILL_HOUSING = _bil.BILL_HOUSING == null ? 0 : _bil.BILL_HOUSING.Value;
            pb.BILL_FAMILYRIGHT = _bil.BILL_FAMILYRIGHT == null ? 0 : _bil.BILL_FAMILYRIGHT.Value;
            pb.BILL_PERSUADE = _bil.BILL_PERSUADE == null ? 0 : _bil.BILL_PERSUADE.Value;
            pb.BILL_REBUK = _bil.BILL_REBUK == null ? 0 : _bil.BILL_REBUK.Value;
            pb.BILL_TAX = _bil.BILL_TAX == null ? 0 : _bil.BILL_TAX.Value;
            pb.BILL_OTHERMAZAYA = _bil.BILL_OTHERMAZAYA == null ? 0 : _bil.BILL_OTHERMAZAYA.Value;
            pb.BILL_RefahAndAngize = _bil.BILL_RefahAndAngize == null ? 0 : _bil.BILL_RefahAndAngize.Value;
            ps.NumberOfDayWork = _bil.BILL_NUMBERDAYWORK == null ? 0 : _bil.BILL_NUMBERDAYWORK.Value;
            // Payam3 is static, so this value is shared by every ClassBillSub, not only ps.
            ClassBillSub.Payam3 = insurenumbrt;
            // Read from an on-screen text box, so the control must already show this employee's
            // value.
            ps.FridayTime = txbHolydayOvertime.Text;
            if (company != null)
            {
                pb.BrandCompany = LoadImage(company.COMPANY_BRAND);
                pb.string1 = company.COMPANY_CNAMEPERSIAN;
            }
            // The photo is found by the window's personalID field, not by anything in pd; with no
            // row, pd keeps its current image.
            PayRollPicture pr = ClassDataBaseAsan7.asan_dbAsan7.PayRollPictures.Where(w => w.PERSONALID == personalID).FirstOrDefault();
            if (pr != null)
            {
               pd.PersonImage=LoadImage(pr.PICTURE_PICTURE);
            }

            // This uses the converted value, so 2.5 stored leave hours prints as 2.3.
            ps.LeaveTime = pb.BILL_LEAVEHOURS.ToString();
            // Remaining leave is read from the on-screen text box as displayed.
            ps.RemindLeaveTime = txbremindMorkhasi.Text;


            // Balance lines are only filled when advancedSum is nonzero; otherwise both stay as
            // ClassBill sets them. Text comes from Lang.ChangLanguage by key, with the second
            // argument as fallback.
            if (advancedSum != 0)
            {
                // A positive balance after the bill prints with the owed wording; zero or a
                // negative balance takes the creditor branch below.
                if (advancedSumAfterBill > 0)
                {
                    pb.AmountMondep = "  " + Lang.ChangLanguage("PayRoll.LeftBeforeIssuingReceipt", "مانده قبل از صدور فیش") + " :  " + advancedSum.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + " ";
                    pb.AmountMondepAfterBill = " " + Lang.ChangLanguage("PayRoll.RemainingAfterIssuanceOfTheReceipt", "مانده بعداز صدور فیش") + " :  " + advancedSumAfterBill.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + "   " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + "  ";
                }
                else
                {

                    pb.AmountMondep = "  " + Lang.ChangLanguage("PayRoll.LeftBeforeIssuingReceipt", "مانده قبل از صدور فیش") + " :  " + advancedSum.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + " ";
                    pb.AmountMondepAfterBill = "  " + Lang.ChangLanguage("PayRoll.RemainingAfterIssuanceOfTheReceipt", "مانده بعد از صدور فیش") + " :  " + advancedSumAfterBill.ToString("n0") + "  ریال   " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد");
                }
            }
            // With the overInBon setting's flag true, overtime and Friday pay move into BILL_BEN
            // and are zeroed, so each amount appears once. Example: overtime 100, Friday 50 and
            // BEN 200 give BEN 350 with the other two 0. This runs after the copying above, so it
            // only adds values already turned from null to zero.
            var settingSystem = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "overInBon").FirstOrDefault();
            if (settingSystem != null)
            {
                if (settingSystem.SETTINGSYSTEM_FLAG == true)
                {
                    pb.BILL_BEN = pb.BILL_NOVERTIME + pb.BILL_OFRIDAY + pb.BILL_BEN;
                    pb.BILL_NOVERTIME = 0;
                    pb.BILL_OFRIDAY = 0;
                }
            }
            // The report object is built here but only used when the template folder exists.
            StiReport report = new StiReport();
            // When PrintPayRoll is missing under the process working directory, nothing is shown
            // and no error is raised.
            if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
            {
                // printchose 3 selects BillReportA52, 2 selects BillReport, and any other value
                // selects BillReportA5.
                if (printchose == 3)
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
                // These names must match the data sources in the .mrt templates, and all must be
                // registered before Compile so the compiled report can bind to them.
                report.RegBusinessObject("ClassLoanRep", pl);
                report.RegBusinessObject("PersonalDefinationRep", pd);
                report.RegBusinessObject("ClassBillSubRep", ps);
                report.RegBusinessObject("ClassBillRep", pb);
                // The persuade and rebuke list comes from a window field, not from the method's
                // arguments.
                report.RegBusinessObject("ClassBillpersuade", listrebukApersuadPrint);
                // Compile builds the loaded template with the registered objects; Show then
                // displays the finished report.
                report.Compile();
                report.Show();
            }
        }


    }
}
