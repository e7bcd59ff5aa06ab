/*
 * Builds payroll report data for leave, pay-bill totals and employee settlement. Three methods
 * call stored procedures on the shared static data context from SharedClassStatic and project each
 * result row into a report DTO. SumTasvie instead opens its own accounting context and queries
 * payroll tables directly to compute one employee's settlement figures. The methods share no
 * state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using ReportPayroll.Class.ClassParoll;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using Report.Class;

namespace ReportPayroll.Class.ClassFillMyFormSp
{
   public class ClassSp
    {
        /// <summary>
        /// Passes the four filters unchanged to the leave-summary procedure and maps each returned
        /// row to one LeaveSummary. PersonalState reads personal_state.Value, so a row whose
        /// personal_state is null throws InvalidOperationException and no list is returned.
        /// </summary>
        public List<LeaveSummary> Getleavesummary(DateTime? _FromDate, DateTime? _toDate, bool? _personal_state, bool? _TypeLeave)
        {
            int index = 1;
            var Result = new List<LeaveSummary>();
            // ToList runs the procedure and buffers its rows, so the select below runs in memory
            // over those rows.
            var leaderreport = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_PayRoll_GetLeave_summary(_FromDate,_toDate,_personal_state,_TypeLeave).ToList();
            Result = (from c in leaderreport
               select new LeaveSummary()
               {
                   Row = c.row,
                   PersonalID = c.PERSONALID,
                   FullName = c.fullname,
                   LeaveDay = (c.leave_in_day),
                   TotalLeaveMin = c.totalLeave,
                   LeaveTime = c.leave_in_time,
                   
                   count_tasvie=c.cnt_tasvie,
                   date_start_calc_morkhasi = c.date_tasvie_morkhasi,
                   default_Kol_morkhasi = c.Default_total_talab_morkhasi_in_hours,
                   PersonalState = c.personal_state.Value,
                   Real_Talab_Morkhasi = c.real_talabMorkhasi,
                   Real_Talab_Morkhasi_in_min = c.real_talab_morkhasi_in_min
               }).ToList();

            return Result;
        }

       /// <summary>
       /// Returns one SummaryPayroll per row of the bill-summary procedure, with each nullable sum
       /// turned into 0.
       /// </summary>
       public List<SummaryPayroll> SumBill(DateTime? _StartDate, DateTime? _EndDate)
        {
            var context = SharedClassStatic.gartevel_dbGartevel7_Shared;
            // The null-conditional .Date removes the time of day and passes null through, so 14:30
            // on a given day is sent as midnight of that day.
            var result = context.usp_summaryBillList(_StartDate?.Date, _EndDate?.Date).ToList();
            // Every column used in arithmetic is coalesced to 0 so one null sum cannot null a
            // whole total. P_SumEzafeShodeha adds 21 allowance sums, leaving out Eidi and Sanavat.
            // P_SumBaseIncomes subtracts those same 21 plus Eidi and Sanavat from sumIncomes. For
            // example, incomes 1000, allowances 300, Eidi 50 and Sanavat 0 give a base of 650.
            // P_SumKasrShodeha adds nine deduction sums, including sumDirkard, which has no column
            // of its own. Row uses radif.Value, which throws if radif is null.
            var category = result.Select(bill => new SummaryPayroll()
            {
                Row = (int)bill.radif.Value,
                P_PesonalID = bill.PersonalID,
                P_FullName = bill.FullName,
                P_PesonalNumber = bill.PersonalNumber,

                P_SumAbsence = bill.sumAbsence ?? 0,
                P_sumBon = bill.sumBon ?? 0,
                P_SumDaysOfWorking = bill.sumDaysOfWorking ?? 0,
                P_sumGravityRight = bill.sumEfficiency ?? 0,
                P_sumGrocery = bill.sumGrocery ?? 0,
                P_SumIncomes = bill.sumIncomes ?? 0,
                P_SumInsurance = bill.sumBime ?? 0,
                P_SumKasri = bill.sumKasri ?? 0,
                P_sumMaskan = bill.sumMaskan ?? 0,
                P_sumPadash = bill.sumPadash ?? 0,
                P_sumPorsant = bill.sumPorsant ?? 0,
                P_sumRefahi = bill.sumRefahAndAngize ?? 0,
                P_sumSanavat = bill.sumSanavat ?? 0,
                P_sumShift = bill.sumShift ?? 0,
                P_sumtranportation = bill.sumTransportation ?? 0,
                P_sumBossRight = bill.sumBossRight ?? 0,
                P_sumChildren = bill.sumChildren ?? 0,
                P_sumDayOffNopay = bill.sumNOPAYMENT ?? 0,
                P_sumDorkari = bill.sumDorKari ?? 0,
                P_sumHolidayOver = bill.sumOverHoliday ?? 0,
                P_sumEncourage = bill.sumPersuade ?? 0,
                P_sumFamilyRight = bill.sumFamilyRight ?? 0,
                P_sumLunch = bill.sumLunch ?? 0,
                P_sumKasrBimeTakmily = bill.sumBimeTakmily ?? 0,
                P_sumLoan = bill.sumKasrLoan ?? 0,
                P_sumMission = bill.sumMission ?? 0,
                P_sumNightOver = bill.sumOverShiftNight ?? 0,
                P_sumOtherMazaya = bill.sumMazaya ?? 0,
                P_sumSanavatDays = bill.sumSanavatRozane ?? 0,
                P_sumSick = bill.sumSick ?? 0,
                P_sumTax = bill.sumTax ?? 0,
                P_sumTimeOver = bill.sumOverTime ?? 0,
                P_sumTobikhi = bill.sumTobikhi ?? 0,

                
                P_SumBaseIncomes = ((bill.sumIncomes ?? 0) - ((bill.sumBon ?? 0) + (bill.sumBossRight ?? 0) + (bill.sumChildren ?? 0) + (bill.sumDorKari ?? 0) + (bill.sumEfficiency ?? 0) + (bill.sumEidi ?? 0) +
                               (bill.sumFamilyRight ?? 0) + (bill.sumGrocery ?? 0) + (bill.sumLunch ?? 0) + (bill.sumMaskan ?? 0) + (bill.sumMazaya ?? 0) + (bill.sumMission ?? 0) + (bill.sumOverHoliday ?? 0) + (bill.sumOverShiftNight ?? 0) +
                               (bill.sumOverTime ?? 0) + (bill.sumPadash ?? 0) + (bill.sumPersuade ?? 0) + (bill.sumSanavat ?? 0) + (bill.sumRefahAndAngize ?? 0) + (bill.sumPorsant ?? 0) + (bill.sumSanavatRozane ?? 0) + (bill.sumShift ?? 0) + (bill.sumTransportation ?? 0))),




                P_SumEzafeShodeha = (bill.sumBon ?? 0) + (bill.sumBossRight ?? 0) + (bill.sumChildren ?? 0) + (bill.sumDorKari ?? 0) + (bill.sumEfficiency ?? 0) +
                               (bill.sumFamilyRight ?? 0) + (bill.sumGrocery ?? 0) + (bill.sumLunch ?? 0) + (bill.sumMaskan ?? 0) + (bill.sumMazaya ?? 0) + (bill.sumMission ?? 0) + (bill.sumOverHoliday ?? 0) + (bill.sumOverShiftNight ?? 0) +
                               (bill.sumOverTime ?? 0) + (bill.sumPadash ?? 0) + (bill.sumPersuade ?? 0) + (bill.sumRefahAndAngize ?? 0) + (bill.sumPorsant ?? 0) + (bill.sumSanavatRozane ?? 0) + (bill.sumShift ?? 0) + (bill.sumTransportation ?? 0),


               P_SumKasrShodeha = (bill.sumNOPAYMENT ?? 0) + (bill.sumTobikhi ?? 0) + (bill.sumAbsence ?? 0) + (bill.sumKasrLoan ?? 0) + (bill.sumSick ?? 0) + (bill.sumBime ?? 0) + (bill.sumBimeTakmily ?? 0) + (bill.sumDirkard ?? 0) + (bill.sumTax ?? 0),

                P_SumEidi = bill.sumEidi,

                P_sumEidiTasvieShode = bill.sum_Eidi_daryafti,
            }).ToList();

            // The list keeps the procedure's row order.
            return category;
        }

        /// <summary>
        /// Computes one employee's settlement figures from the payroll tables. It returns null only
        /// when no active legal status exists. On any exception it returns the item filled so far,
        /// which is empty if the failure came before the assignments.
        /// </summary>
        public csTasvieHesabPayroll SumTasvie(int _PersonalID, DateTime _startDate, DateTime _endDate)
        {
            csLanguageManage _objLanguageManage = new csLanguageManage();
            List<csTasvieHesabPayroll> category = new List<csTasvieHesabPayroll>();
            var item = new csTasvieHesabPayroll();
            var row = 1;
            try
            {
                // The as-cast yields null if GetContaxta returns another type. The if block is
                // then skipped and an empty item is returned.
                var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext;
                if (db != null)
                {
                    // If no employee has this ID, personal is null. The next line then throws
                    // NullReferenceException, which the catch below handles.
                    var personal = db.PayRollPersonals.Where(p => p.PERSONALID == _PersonalID).FirstOrDefault();
                    var customer = db.Customers.Where(p => p.Customer_ID == personal.Customer_ID).FirstOrDefault();
                    // A record counts as active when its Recycle flag is false or null. Only the
                    // first active legal status row is used.
                    var incomes = db.PayRollLegalStatusPrivates.Where(p => p.PERSONALID == _PersonalID && (p.LEGALSTATUSPRIVATE_Recycle == false || p.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                    var cleares = db.PayRollClearCycles.Where(p => p.PERSONALID == _PersonalID && (p.CLEARCYCLE_Recycle == false || p.CLEARCYCLE_Recycle == null)).ToList();
                    // Only bills that lie fully inside the range count: they must start on or
                    // after _startDate and end on or before _endDate.
                    var bills = db.PayRollBills.Where(p => p.PERSONALID == _PersonalID && (p.BILL_StartDate >= _startDate && p.BILL_EndDate <= _endDate) && (p.BILL_Recycle == false || p.BILL_Recycle == null)).ToList();
                    // Loans and loan payments are bounded only by _startDate. Any later date,
                    // including one after _endDate, is included.
                    var loans = db.PayRollLoans.Where(a => a.PERSONALID == _PersonalID && a.LOAN_DATESET >= _startDate).ToList();
                    // Counts dependents whose relation equals the literal word for child. The
                    // count scales the per-child amount below.
                    var dependents =  db.PayRollDependences.Where(w => w.PERSONALID == _PersonalID && w.DEPENDENCE_DEPEND == "فرزند").Count();
                    var sum_Loan = loans.Sum(a => a.LOAN_LAMOUNT);
                    var paylaon =  db.PayRollPayLoans.Where(a =>  a.PERSONALID == _PersonalID && a.PAYLOAN_DATESET >= _startDate).ToList();
                    var sumPayLoan = paylaon.Sum( a=> a.PAYLOAN_AMOUNT); 

                    #region Checking condition
                    // This check comes before any incomes field is read. The user gets a
                    // translated message and the method returns null.
                    if (incomes == null)
                    {
                        csGartevelMessageBox.Show(_objLanguageManage.ChangLanguage("Message.LegalStatusPrivate was not defined", "حکم حقوقی خصوصی برای این پرسنل تعریف نشده است."),
                            _objLanguageManage.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return null;
                    }

                    var remainLaon = (from a in db.PayRollLoans
                                          join p in db.PayRollPayLoans
                                              on a.ID equals p.PAYLOAN_LOAN_ID
                                              where a.PERSONALID == _PersonalID && a.ID == p.PAYLOAN_LOAN_ID
                                      select new
                                      {
                                          LOAN_LAMOUNT = a.LOAN_LAMOUNT,
                                          PAYLOAN_AMOUNT = p.PAYLOAN_AMOUNT,
                                          ID = a.ID,
                                          PAYLOAN_LOAN_ID = p.PAYLOAN_LOAN_ID

                                      }).ToList();
                    var sumremainLaon = remainLaon.Sum(a=> a.PAYLOAN_AMOUNT);



                    #endregion


                    // The employee's name is the first name and family name joined by one space.
                    item.PersonalId = personal.PERSONALID;
                    item.PersonalNumber = personal.PERSONAL_NPERSSONAL;
                    item.PersonalName = personal.PERSONAL_NAME + " " + personal.PERSONAL_FAMILY;
                    item.InsuranceCode = personal.PERSONAL_INSNUMBER;
                    item.Semat = personal.PERSONAL_SematJob;
                    item.BaseIncome = incomes.LEGALSTATUSPRIVATE_BimehBroWork;
                    item.GravityRight = incomes.LEGALSTATUSPRIVATE_EFFICIENCY;
                    item.HouseRight = incomes.LEGALSTATUSPRIVATE_AHOUSING;
                    item.Padash = 0;
                    item.GroceryRight = incomes.LEGALSTATUSPRIVATE_AFOOD;
                    // The per-child amount times the child count, so 500 with 2 children gives
                    // 1000.
                    item.ChildrenRight = incomes.LEGALSTATUSPRIVATE_CRAMOUNT * dependents;


                    #region محاسبه سایر مزایا 
                    // Adds ten legal-status allowance fields into one figure.
                    item.OtherMazaya = incomes.LEGALSTATUSPRIVATE_MREWARD + incomes.LEGALSTATUSPRIVATE_BON + incomes.LEGALSTATUSPRIVATE_TRANSPORTATION + incomes.LEGALSTATUSPRIVATE_RefahAndAngize
                               + incomes.LEGALSTATUSPRIVATE_ALUNCH + incomes.LEGALSTATUSPRIVATE_FAMILYFAVORATES + incomes.LEGALSTATUSPRIVATE_PERSUASIVE + incomes.LEGALSTATUSPRIVATE_OTHERS + incomes.LEGALSTATUSPRIVATE_DLAW + incomes.LEGALSTATUSPRIVATE_AAD;
                    #endregion


                    #region محاسبه تسویه

                    // Clear-cycle rows are split by type code: type 1 sums into TasvieSanavat,
                    // type 2 into TasvieEidi and type 3 into TasvieDayOff. Rows with any other
                    // type are ignored.
                    item.TasvieSanavat = cleares.Where(p => p.CLEARCYCLE_TYPE == 1).Sum(p => p.CLEARCYCLE_ALLAMOUNT);
                    item.TasvieEidi = cleares.Where(p => p.CLEARCYCLE_TYPE == 2).Sum(p => p.CLEARCYCLE_ALLAMOUNT);
                    item.TasvieDayOff = cleares.Where(p => p.CLEARCYCLE_TYPE == 3).Sum(p => p.CLEARCYCLE_ALLAMOUNT);
                    #endregion

                    // Only the three settlement totals go into this sum. The allowance fields set
                    // above are not included.
                    item.SumEzafeShodeha = item.TasvieSanavat + item.TasvieEidi + item.TasvieDayOff;
                    item.DayOffNoPayment = bills.Sum(p => p.BILL_NOPAYMENT);
                    // Loans taken since _startDate minus payments made since _startDate, so 10000
                    // lent and 4000 paid gives 6000.
                    item.RemainLoans =sum_Loan- sumPayLoan;

                    // Deductions are the bills' unpaid-leave amounts plus the remaining loan
                    // balance.
                    item.SumKasrShodeha = item.DayOffNoPayment + item.RemainLoans;

                }
            }
            catch (Exception ex)
            {
                // The exception is passed to ClassExceptions.exeption and not rethrown, so the
                // caller still receives item.
                ClassExceptions.exeption(ex, "");
            }
            return item;
        }

		 /// <summary>
		 /// Maps each row of the settlement procedure to one PersonalTableNew. A null radif becomes
		 /// Row 0, and the name is first name and family name joined by a space. When
		 /// PERSONAL_STATE is true, the status string is the left-work text. When it is false or
		 /// null, the status is the present-staff text.
		 /// </summary>
		 public List<Report.Class.PersonalTableNew> TasvieHesab(DateTime? _startDate, DateTime? _enddate)
            {
                List<Report.Class.PersonalTableNew> LIST = new List<Report.Class.PersonalTableNew>();
                // The procedure result is enumerated once, by the Select and ToList below.
                var Result = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_PayrollTasviePersonel(_startDate, _enddate);
                LIST = Result.Select(a=> new Report.Class.PersonalTableNew()
                {
                      Row = a.radif ?? 0,
                      PERSONALID = a.PERSONALID,
                       PERSONAL_NAME = a.PERSONAL_NAME + " " + a.PERSONAL_Family,
                       _AccountingBankNumber = a.PERSONAL_A1NUMBER,
                       _TasvieEidi = a.eidi,
                       _TasvieMorkhasi = a.morkhasi,
                       _TasvieSanavat = a.sanavat,
                       _Remain = a.Customer_Remained,
                       _PersonalStatusString = a.PERSONAL_STATE == true ? "ترک کار" : "پرسنل حاضر",
                       _RemainAllGetLoans = a.remain,
                       _SumAllgetLoans = a.loanAmount,
                       _SumPardakhtiLoans = a.payAmount,
                }).ToList();
                // The list keeps the procedure's row order.
                return LIST;
            }
    }
}
