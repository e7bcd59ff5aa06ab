/*
 * Fills the payroll bill window for one person and one period without a per-day attendance
 * calculation. It reads the manually entered overtime and absence rows from the database and the
 * person's dependents. It reads the legal-status record held in hok and the window fields
 * personalID, startDate, enddate, person, tashvigh, tobikh, flagtarkkar and Namemonth, so these
 * must be set before CalcStaticWorking runs. The method resets the shared billCycle fees, fills
 * the allowance, base-pay, absence and regular-overtime boxes, and sets the mission, leave, night,
 * holiday and working-hour boxes to zero. It then calls calcLeaveModel.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Report;
using Report.Class;
using System.Drawing.Imaging;
using DataBase;
using SharedDLL;
namespace ReportPayroll.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinNewCyclicBill.xaml
    /// </summary>
    public partial class WinNewCyclicBill : Window
    {
        #region Method
       
        public void CalcStaticWorking()
        {
            try
            {
                // The data context is disposed when this block ends, so the rows loaded below are
                // materialized with ToList while it is still open.
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Running totals in minutes of the two kinds of manual rows queried below.
                    double sumTotalOvertimeRegulerEftal = 0;
                    double sumTotalOvertimeRegulerTaviz = 0;

                    var getMonthlyState = new getMonthlyState();

                    // billCycle is a window field; replacing it here means every fee and total
                    // starts at zero before this method fills some of them.
                    billCycle = new ClassBillDetailcycle();
                    billCycle.feeAbsentAll = 0;
                    billCycle.feemission = 0;
                    billCycle.feeRegularOvertime = 0;
                    billCycle.feeNightTimeContentregular = 0;
                    billCycle.feeAbsentAll = 0;
                    billCycle.feemission = 0;
                    billCycle.feeHolydayOverTime = 0;
                    billCycle.feeRegularOvertime = 0;
                    billCycle.feeHourlyPrice = 0;
                    billCycle.feeNightTimeContentregular = 0;
                    billCycle.SumHolydayOverTime = new TimeSpan(0, 0, 0);
                    billCycle.Summission = new TimeSpan(0, 0, 0);
                    billCycle.SumRegularOvertime = new TimeSpan(0, 0, 0);
                    billCycle.Sumleave = new TimeSpan(0, 0, 0);
                    billCycle.SumAbsentAll = new TimeSpan(0, 0, 0);
                    billCycle.SumNightTimeContentOvertime = new TimeSpan(0, 0, 0);
                    billCycle.SumNightTimeContentregular = new TimeSpan(0, 0, 0);
                    billCycle.SumAbsentEffdiffrentAll = new TimeSpan(0, 0, 0);



                    // Rows for this person whose date lies in the inclusive range startDate to
                    // enddate and which are not recycled (false or null); type 0 rows feed the
                    // Ezafekar region.
                    var overtimeeftal = db.PayRollovertimeManuals.Where(w => w.PERSONALID == personalID
                                                && w.OVERTIME_DATE.Value.Date >= startDate.Date
                                                 && w.OVERTIME_DATE.Value.Date <= enddate.Date
                                                 && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null)
                                                 && w.TypeOverTimeOrAbsent == 0).ToList();

                    // Same filter with type 1; these minutes feed the gaybat region below.
                    var overtimetaviz = db.PayRollovertimeManuals.Where(w => w.PERSONALID == personalID
                                            && w.OVERTIME_DATE.Value.Date >= startDate.Date
                                             && w.OVERTIME_DATE.Value.Date <= enddate.Date
                                              && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null)
                                             && w.TypeOverTimeOrAbsent == 1).ToList();

                    if (overtimeeftal.Count > 0)
                    {
                        foreach (var ee in overtimeeftal)
                        {
                            // A null OVERTIME_TIME throws here and ends the whole calculation in
                            // the catch block.
                            sumTotalOvertimeRegulerEftal = sumTotalOvertimeRegulerEftal + ee.OVERTIME_TIME.Value.TotalMinutes;
                        }
                    }
                    if (overtimetaviz.Count > 0)
                    {
                        foreach (var en in overtimetaviz)
                        {
                            sumTotalOvertimeRegulerTaviz = sumTotalOvertimeRegulerTaviz + en.OVERTIME_TIME.Value.TotalMinutes;
                        }
                    }


                    int childrendegree = 0;
                    // The count of matching dependents is later multiplied by the per-child
                    // amount, e.g. 3 dependents × 500,000 = 1,500,000.
                    childrendegree = db.PayRollDependences.Where(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == "فرزند").Count();

                    // Only whether such a row exists matters; it switches the family amount on or
                    // off.
                    var wife = db.PayRollDependences.Where(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == "همسر").FirstOrDefault();
                    var setlhok = hok;
                    var nobatlist = db.PayRollNobatKaris.Where(w => w.Recycled == false && w.PERSONALID == 0).ToList();




                    // Daily base pay assumes a 30-day month, e.g. 9,000,000 / 30 = 300,000; a null
                    // base pay counts as 0, as the code below also tolerates null.
                    double payrooz = (double)setlhok.LEGALSTATUSPRIVATE_BRWORKRS.GetValueOrDefault() / 30;

                    txtPersonalName.Text = person.PERSONAL_NAME + " " + person.PERSONAL_FAMILY;
                    txtPersonalCode.Text = person.PERSONAL_NPERSSONAL;

                    // Only an exactly empty SematJob falls back to PERSONAL_JOB; a null value is
                    // kept as is.
                    if (person.PERSONAL_SematJob != "")
                    {
                        jobnam = person.PERSONAL_SematJob;
                    }
                    else
                    {
                        jobnam = person.PERSONAL_JOB;
                    }
                    // The displayed amount is the record's value (null as 0) plus the window's own
                    // tashvigh addition.
                    txtPersuetive1.Text = (setlhok.LEGALSTATUSPRIVATE_PERSUASIVE.GetValueOrDefault() + tashvigh).ToString("n0");
                    txtReperimand.Text = tobikh.ToString("n0");
                    // These allowances show a blank box, not 0, when the record has no value.
                    txtReward.Text = setlhok.LEGALSTATUSPRIVATE_MREWARD.HasValue ? setlhok.LEGALSTATUSPRIVATE_MREWARD.Value.ToString("N0") : "";
                    txtSanavat.Text = setlhok.LEGALSTATUSPRIVATE_YEARS.HasValue ? setlhok.LEGALSTATUSPRIVATE_YEARS.Value.ToString("N0") : "";
                    txtJazb.Text = setlhok.LEGALSTATUSPRIVATE_EFFICIENCY.HasValue ? setlhok.LEGALSTATUSPRIVATE_EFFICIENCY.Value.ToString("N0") : "";
                    txtMaskan.Text = setlhok.LEGALSTATUSPRIVATE_AHOUSING.HasValue ? setlhok.LEGALSTATUSPRIVATE_AHOUSING.Value.ToString("N0") : "";
                    txtBimeTakmili.Text = setlhok.LEGALSTATUSPRIVATE_Insurance.HasValue ? setlhok.LEGALSTATUSPRIVATE_Insurance.Value.ToString("N0") : "";
                    txtKharbar.Text = setlhok.LEGALSTATUSPRIVATE_AFOOD.HasValue ? setlhok.LEGALSTATUSPRIVATE_AFOOD.Value.ToString("N0") : "";
                    txtBon.Text = setlhok.LEGALSTATUSPRIVATE_BON.HasValue ? setlhok.LEGALSTATUSPRIVATE_BON.Value.ToString("N0") : "";
                    txtAyabZahab.Text = setlhok.LEGALSTATUSPRIVATE_TRANSPORTATION.HasValue ? setlhok.LEGALSTATUSPRIVATE_TRANSPORTATION.Value.ToString("N0") : "";
                    txtNahar.Text = setlhok.LEGALSTATUSPRIVATE_ALUNCH.HasValue ? setlhok.LEGALSTATUSPRIVATE_ALUNCH.Value.ToString("N0") : "";
                    txtSayer.Text = setlhok.LEGALSTATUSPRIVATE_OTHERS.HasValue ? setlhok.LEGALSTATUSPRIVATE_OTHERS.Value.ToString("N0") : "";
                    txtShiftPay.Text = setlhok.LEGALSTATUSPRIVATE_ASHIFT.HasValue ? setlhok.LEGALSTATUSPRIVATE_ASHIFT.Value.ToString("N0") : "";
                    txtManegment.Text = setlhok.LEGALSTATUSPRIVATE_DLAW.HasValue ? setlhok.LEGALSTATUSPRIVATE_DLAW.Value.ToString("N0") : "";
                    txtDorKari.Text = setlhok.LEGALSTATUSPRIVATE_AAD.HasValue ? setlhok.LEGALSTATUSPRIVATE_AAD.Value.ToString("N0") : "";
                    txtRefahAndAngize.Text = setlhok.LEGALSTATUSPRIVATE_RefahAndAngize.HasValue ? setlhok.LEGALSTATUSPRIVATE_RefahAndAngize.Value.ToString("N0") : "";

                    lblMonth.Text = Namemonth + "  ماه     سال  " + pCal.GetYear(startDate);
                    tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");

                    // With flagtarkkar false the full monthly base is shown. Otherwise both bases
                    // are prorated over the inclusive day count on a 30-day month, e.g. 9,000,000
                    // / 30 × 15 days = 4,500,000.
                    if (!flagtarkkar)
                    {
                        BasePaeyment = setlhok.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? setlhok.LEGALSTATUSPRIVATE_BRWORKRS.Value : 0;
                        txtBasepayment.Text = BasePaeyment.ToString("N0");
                        BimehBasePaeyment = setlhok.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? setlhok.LEGALSTATUSPRIVATE_BimehBroWork.Value : 0;
                    }
                    else
                    {
                        BasePaeyment = setlhok.LEGALSTATUSPRIVATE_BRWORKRS.HasValue ? setlhok.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30 * ((enddate.Date - startDate.Date).TotalDays + 1) : 0;
                        txtBasepayment.Text = BasePaeyment.ToString("N0");
                        BimehBasePaeyment = setlhok.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? (setlhok.LEGALSTATUSPRIVATE_BimehBroWork.Value / 30) * ((enddate.Date - startDate.Date).TotalDays + 1) : 0;

                    }

                    txtBimeBasePayment.Text = BimehBasePaeyment.ToString("N0");
                    txtEIDI.Text = "0";
                    // With no matching dependents the box shows 0 even if a per-child amount
                    // exists.
                    if (childrendegree > 0)
                    {
                        txtChildrenRight.Text = setlhok.LEGALSTATUSPRIVATE_CRAMOUNT.HasValue ? (setlhok.LEGALSTATUSPRIVATE_CRAMOUNT.Value * childrendegree).ToString("N0") : "";
                    }
                    else
                    {
                        txtChildrenRight.Text = "0";
                    }

                    tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");
                    if (wife != null)
                    {
                        txtFamilyFavorites.Text = setlhok.LEGALSTATUSPRIVATE_FAMILYFAVORATES.HasValue ? setlhok.LEGALSTATUSPRIVATE_FAMILYFAVORATES.Value.ToString("N0") : "";
                    }
                    else
                    {
                        txtFamilyFavorites.Text = "0";
                    }
                    // Only a positive daily fee is used; null, zero or negative values all give 0,
                    // which then zeroes any fee derived from it below.
                    if (hok.LEGALSTATUSPRIVATE_DaylyFee != null)
                    {
                        if (hok.LEGALSTATUSPRIVATE_DaylyFee.Value > 0)
                        {
                            billCycle.feeHourlyPrice = hok.LEGALSTATUSPRIVATE_DaylyFee.Value;
                        }
                        else
                        {
                            billCycle.feeHourlyPrice = 0;
                        }
                    }
                    else
                    {
                        billCycle.feeHourlyPrice = 0;
                    }
                    txbhourlyprice.Text = billCycle.feeHourlyPrice.ToString("n0");
                    #region gaybat

                    TimeSpan sumabsent2 = new TimeSpan(0, 0, 0);
                    // Type 1 minutes are rounded and shown as hours:minutes without padding, e.g.
                    // 125 minutes gives 2 and 5, shown as "2:5".
                    double wantime2 = Math.Round(sumTotalOvertimeRegulerTaviz);

                    int day2 = int.Parse(wantime2.ToString()) / 60;
                    int houra2 = int.Parse(wantime2.ToString()) % 60;
                    txbgaybat.Text = day2 + ":" + houra2;

                    // A true or null flag derives the absence fee as the hourly price ×
                    // MEABSENTEEISM. A false flag takes the fixed ABSENTHOURLYAMOUNT. If the
                    // chosen value is null, .Value throws and control passes to the catch.
                    if (hok.LEGALSTATUSPRIVATE_FLAGABSENTMODEL != null)
                    {
                        if (hok.LEGALSTATUSPRIVATE_FLAGABSENTMODEL == true)
                        {
                            billCycle.feeAbsentAll = billCycle.feeHourlyPrice * hok.LEGALSTATUSPRIVATE_MEABSENTEEISM.Value;
                        }
                        else
                        {
                            billCycle.feeAbsentAll = hok.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT.Value;
                        }
                    }
                    else
                    {
                        billCycle.feeAbsentAll = billCycle.feeHourlyPrice * hok.LEGALSTATUSPRIVATE_MEABSENTEEISM.Value;
                    }

                   
                    txbGaybatFee.Text = billCycle.feeAbsentAll.ToString("n0");
                    // The absence amount is the hours × fee, e.g. 90 minutes at 200,000 gives 1.5
                    // × 200,000 = 300,000.
                    txtAbsentDaysPrice.Text = double.Parse((((sumTotalOvertimeRegulerTaviz / 60) * billCycle.feeAbsentAll)).ToString()).ToString("n0");


                    #endregion
                    #region Mission

                    // This calculation records no missions, so all mission boxes are fixed at 0.
                    txbmission.Text = "0";
                    txbMissionHourfee.Text = "0";
                    txtMissionPrice.Text = "0";

                    #endregion
                    #region Morakhasi
                    // Leave boxes are likewise fixed at 0 here.
                    txbmorkhasi.Text = "0";
                    txtbMorakhasiEstelagi.Text = "0";
                    txtleavebedoonHoghoghPrice.Text = "0";

                    #endregion
                    #region Ezafekar

                    // A nullable comparison with false is true only for false, so false takes the
                    // fixed REGULAROVERHOURLYAMOUNT. True or null give the hourly price ×
                    // NAOVERTIME.
                    if (hok.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL == false)
                    {
                        if (hok.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL == false)
                        {
                            billCycle.feeRegularOvertime = hok.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT.Value;
                        }
                        else
                        {
                            billCycle.feeRegularOvertime = billCycle.feeHourlyPrice * hok.LEGALSTATUSPRIVATE_NAOVERTIME.Value;
                        }
                    }
                    else
                    {
                        billCycle.feeRegularOvertime = billCycle.feeHourlyPrice * hok.LEGALSTATUSPRIVATE_NAOVERTIME.Value;
                    }

                    // Type 0 minutes are shown as hours:minutes the same way as the absence total.
                    double wantime7 = Math.Round(sumTotalOvertimeRegulerEftal);

                    int day7 = int.Parse(wantime7.ToString()) / 60;
                    int houra7 = int.Parse(wantime7.ToString()) % 60;
                    txbezafekari.Text = day7 + ":" + houra7;
                    txbEzafekarFee.Text = billCycle.feeRegularOvertime.ToString("n0");
                    // E.g. 150 minutes at a fee of 100,000 gives 2.5 × 100,000 = 250,000.
                    txtRegularOverTimePrice.Text = (sumTotalOvertimeRegulerEftal / 60 * billCycle.feeRegularOvertime).ToString("N0");

                    // Night work is not calculated here and is shown as 0.
                    txbNightWork.Text = "0";
                    txbwanight.Text = "0";
                    txbNightWorkOverTime.Text = "0";
                    txtNightWorkingPrice.Text = "0";
                    #endregion

                    #region HolydayOverTime

                    // Holiday overtime is not calculated here and is shown as 0.
                    txbHolydayOvertime.Text = "0";
                    txtHolidayOverTimePrice.Text = "0";

                    txbhourlyHolyday.Text = "0";



                    #endregion

                    #region WorkingHours

                    // Working hours are shown as 0 in this calculation.
                    txbWorkingHours.Text = "0";

                    // Runs last, after every box in this method has been filled and while the data
                    // context is still open.
                    calcLeaveModel();


                    #endregion

                }

            }
            catch (Exception st)
            {
                // Any failure, including a null .Value read on hok, is passed on with an empty
                // message. Boxes already filled keep their values.
                ClassExceptions.exeption(st, "");
            }
        }

        #endregion


    }
}
