/*
 * Drives the bonus, severance, tax, insurance and loan-installment parts of a cyclic payroll bill
 * window. Checkbox handlers write amounts into text boxes such as txtEIDI, txtTAX and txtBime, or
 * set the flags checkTaxOrNot and flagBimeh, and then call GetSumtxt_in_Form so the form totals
 * follow. calcEydiForPerson works out the bonus from a start date, enddate, the person's hire date
 * and the legal-status record hok. dtgloanfill loads the person's loans into dtgsource and sets
 * each installment and remaining balance from past payments, and the grid edit handlers keep those
 * values and txtVam in step. The print and save handlers set printchose from the drop-down index
 * before calling printBill or SaveBill.
 */
using SmarterDB.CodeProject.DataEntry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;
using System.Data.Linq;
using Report;
using Report.Class;
using DataBase.GetFromDatabase;
using System.Data.SqlClient;
using SharedDLL;
using System.Data;
using Report.FolderReportUserControls;
namespace ReportPayroll.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinNewCyclicBill.xaml
    /// </summary>
    public partial class WinNewCyclicBill : Window
    {
        /// <summary>
        /// Parses formatted numeric text with NumericConverter.ConvertBack in the current culture
        /// and returns 0 when the converter gives null.
        /// </summary>
        private double Value(string text)
        {
            NumericConverter NC = new NumericConverter();
            var temp = NC.ConvertBack(text, typeof(double), null, System.Globalization.CultureInfo.CurrentCulture);

            return temp == null ? 0 : (double)temp;
        }

        private void chkSanavat_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clearing dialog is modal, so ClearCycle_TasvieSanavatId is read only after
                // the user closes it.
                WinClearCycle WCC = new WinClearCycle(personalID, txtPersonalName.Text, false);
                WCC.ShowDialog();
                ClearTasvieSanavatId = WCC.ClearCycle_TasvieSanavatId;
                // Reset first so that a zero id, such as a dialog closed without choosing, leaves
                // the severance amount at zero.
                txtSanavat.Text = "0";


                if (ClearTasvieSanavatId != 0)
                {
                    using (AccountingDataContext.AccountingDataContextDataContext accountingdbAsanContext7 = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "försäljning") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        // Takes the amount of the first non-recycled clear cycle with that id, and
                        // a missing row or null amount becomes 0. Under the "#,##" format a zero
                        // value prints as an empty string, not "0".
                        txtSanavat.Text = (accountingdbAsanContext7.PayRollClearCycles.Where(a => a.ID == ClearTasvieSanavatId && (a.CLEARCYCLE_Recycle == false || a.CLEARCYCLE_Recycle == null)).Select(a => a.CLEARCYCLE_ALLAMOUNT).FirstOrDefault() ?? 0).ToString("#,##");
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// محاسبه عیدی کارکنان
        /// </summary>
        public void calcEydiForPerson()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Non-recycled clear cycles of type 2 for this person; whether any exist
                    // decides which branch below sets the bonus start date.
                    List<AccountingDataContext.PayRollClearCycle> PayRollClearCycle_s = db.PayRollClearCycles.Where(w => w.PERSONALID == personalID &&
                                    (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false)
                                    && w.CLEARCYCLE_TYPE == 2).ToList();
                    // The stored procedure's first row gives the date the calculation starts from;
                    // with no row the date is null.
                    DateTime? AgentClearCycle = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared
                        .usp_beginig_calc_date_of_leave_sanavat_eidi(null, 2, personalID).ToList().FirstOrDefault()?.bigining_Date_for_calculate;

                    double workSalary = 0;
                    DateTime temp = DateTime.Now;

                    // When the "flowYearLeavAndYears" setting exists with its flag false, the
                    // start is the procedure date or today. A missing setting, or a true or null
                    // flag, clamps the start to the beginning of the current year instead.
                    var Settings_system = db.PayRollSettingSystems.Where(w=>w.SETTINGSYSTEM_ENGLISHNAME == "flowYearLeavAndYears" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null) ).FirstOrDefault() ;
                    if (Settings_system !=null && Settings_system.SETTINGSYSTEM_FLAG == false)
                    {
                        temp = AgentClearCycle ?? temp;
                    }
                    else
                    {
                        DateTime norooz_year = convertDT.Getyearstarts(DateTime.Now);
                        // A procedure date before the year start is moved up to the year start, a
                        // later one is kept, and a null date also becomes the year start.
                        if (AgentClearCycle != null && AgentClearCycle < norooz_year)
                        {
                            temp = norooz_year;
                        }
                        else
                        {
                            temp = AgentClearCycle ?? norooz_year;
                        }
                    }



                    // The monthly base is LEGALSTATUSPRIVATE_AGIFT when it is set and positive,
                    // and LEGALSTATUSPRIVATE_BRWORKRS otherwise.
                    if (hok.LEGALSTATUSPRIVATE_AGIFT != null)
                    {
                        if (hok.LEGALSTATUSPRIVATE_AGIFT > 0)
                        {
                            workSalary = hok.LEGALSTATUSPRIVATE_AGIFT.Value;
                        }
                        else
                            workSalary = hok.LEGALSTATUSPRIVATE_BRWORKRS.Value;
                    }
                    else
                        workSalary = hok.LEGALSTATUSPRIVATE_BRWORKRS.Value;

                    // A month is counted as 30 days, so a base of 30,000,000 gives 1,000,000 a
                    // day.
                    double daySalary = workSalary / 30.0;
                  
                    if (PayRollClearCycle_s.Count > 0)
                    {
                        // The bonus period cannot start before the hire date PERSONAL_WBDATE, so
                        // the later of the two dates is used.
                        DateTime startsalaryTemp = temp > person.PERSONAL_WBDATE.Value.Date ? temp : person.PERSONAL_WBDATE.Value.Date;

                        DateTime lastSanavat = startsalaryTemp;

                        // A start on or after the bill end date means no bonus days. The method
                        // returns early, leaving FestiveStartDate unchanged.
                        if (lastSanavat.Date >= enddate.Date)
                        {
                            txtEIDI.Text = "0";
                            return;
                        }

                        FestiveStartDate = lastSanavat;

                        // The count includes both ends, so a start of the 1st and an end of the
                        // 31st of a month gives 31 days.
                        double FestiveDayNumber = (enddate.Date - lastSanavat.Date).TotalDays + 1;

                      
                        // A missing festive-day count is taken as 2 days, still scaled by time
                        // worked. Example:
                        // 180 days with 60 festive days gives 180/365*60 ≈ 29.59 bonus days.
                        double fstTotalDayIndex = (FestiveDayNumber / 365.0) * (hok.LEGALSTATUSPRIVATE_FESTIVE_DAY ?? 2);

                        // With 29.589 bonus days and a daily salary of 1,000,000 this shows
                        // "29,589,041", since "n0" rounds to whole units with group separators.
                        txtEIDI.Text = (fstTotalDayIndex * daySalary).ToString("n0");
                    }
                    else
                    {
                        // With no clear cycles the period starts at the beginning of the year that
                        // contains startDate, unless the hire date is later.
                        DateTime s = convertDT.Getyearstarts(startDate.Date);
                        DateTime s2;
                        s2 = person.PERSONAL_WBDATE.Value.Date;

                        // The year start wins when it falls on or after the hire date, and
                        // FestiveStartDate records whichever date was used so other code can read
                        // it.
                        if (s.Date >= s2.Date)
                        {
                            FestiveStartDate = s;
                            double x = (enddate.Date - s.Date).TotalDays + 1;

                            // Same pro-rating as above: inclusive days over 365 times the
                            // festive-day entitlement, or 2 when it is missing.
                            double rrr = (x / 365.0) * (hok.LEGALSTATUSPRIVATE_FESTIVE_DAY ?? 2);

                            txtEIDI.Text = (rrr * daySalary).ToString("n0");
                        }
                        else
                        {
                            FestiveStartDate = s2;
                            double x = (enddate.Date - s2.Date).TotalDays + 1;

                            double rrr = (x / 365.0) * (hok.LEGALSTATUSPRIVATE_FESTIVE_DAY ?? 2);

                            txtEIDI.Text = (rrr * daySalary).ToString("n0");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        private void chkEydi_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The bonus is computed first so that GetSumtxt_in_Form runs after txtEIDI holds
                // the new amount.
                calcEydiForPerson();
                GetSumtxt_in_Form();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkEydi_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking drops the bonus to zero before the totals are recomputed.
                txtEIDI.Text = "0";
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkLeavCal_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the leave clearing dialog for this person modally; nothing is read back
                // from it here.
                WinClearLeavCycle LeavClearcycle = new WinClearLeavCycle(personalID);
                LeavClearcycle.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkTax_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A checked tax box zeroes the tax and sets checkTaxOrNot to false before the
                // totals are recomputed.
                txtTAX.Text = "0";
                checkTaxOrNot = false;
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkTax_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking only sets checkTaxOrNot back to true and recomputes; this handler
                // does not write txtTAX itself.
                checkTaxOrNot = true;
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkBimehSet_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A checked insurance box clears flagBimeh and zeroes txtBime; the unchecked
                // handler below sets the flag again without writing txtBime.
                flagBimeh = false;
                txtBime.Text = "0";
                GetSumtxt_in_Form();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkBimehSet_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                flagBimeh = true;
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtgloan_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Stores the installment before the edit, because CellEditEnding needs the old value
            // to find how much the remaining balance moves.
            dtgloanInsAmont = (dtgloan.SelectedItem as ClassLoan).LOAN_INSAMOUNT;
        }

        private void dtgloan_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // Only the installment column, matched by its header text, changes loan figures;
                // every other edit just recomputes totals and rebinds.
                if (e.Column.Header.ToString() == "مبلغ قسط")
                {
                    double sum = 0;

                    // The matching entry in dtgsource is found by loan ID, so that copy gets the
                    // new installment and balance.
                    var payroll = dtgsource.Where(w => w.ID == (e.Row.Item as ClassLoan).ID).FirstOrDefault();


                    // Raising the installment takes the difference from the remaining balance,
                    // which must not go below zero. Remaining 500, old 100 and new 700 gives 500 -
                    // 600 = -100, so a message shows and the method returns before totals or
                    // rebinding.
                    if (((e.Row.Item as ClassLoan).LOAN_Remind) - (((e.Row.Item as ClassLoan).LOAN_INSAMOUNT) - dtgloanInsAmont) < 0)
                    {
                        MessageBox.Show("مبلغ وارد شده بیشتر از مانده می گردد بررسی کنید");
                        return;
                    }
                    payroll.LOAN_INSAMOUNT = (e.Row.Item as ClassLoan).LOAN_INSAMOUNT;

                    // Remaining 400 with the installment changed from 100 to 150 becomes 400 - 50
                    // = 350.
                    payroll.LOAN_Remind = ((e.Row.Item as ClassLoan).LOAN_Remind) - (((e.Row.Item as ClassLoan).LOAN_INSAMOUNT) - dtgloanInsAmont);
                    // txtVam is rebuilt as the sum of the installments of every row now in the
                    // grid.
                    for (int i = 0; i < dtgloan.Items.Count; i++)
                    {
                        sum += ((ClassLoan)dtgloan.Items[i]).LOAN_INSAMOUNT;
                    }
                    txtVam.Text = sum.ToString("n0");
                }
                GetSumtxt_in_Form();
                // Clearing ItemsSource and setting it again makes the grid read the recalculated
                // values from dtgsource.
                dtgloan.ItemsSource = null;
                dtgloan.ItemsSource = dtgsource;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        public void dtgloanfill()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // All codings are loaded once so that each loan's LOAN_CodingID can be mapped
                    // to its Coding_Coding text below.
                    List<AccountingDataContext.Coding> AllCodes = new GetPayRollCodingBillSave().GetlstCoding();

                    // Only loans whose first installment date falls on or before the bill end date
                    // are loaded.
                    List<AccountingDataContext.PayRollLoan> td = db.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= enddate.Date).ToList();
                    List<AccountingDataContext.PayRollLoanName> td2 = db.PayRollLoanNames.ToList();

                    // This is an inner join, so a loan whose LOAN_NAMEID has no matching loan name
                    // is left out.
                    IEnumerable<ClassLoan> join = from one in td
                                                  join n in td2
                                                      on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                                                  select new ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value, one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID.Value);

                    foreach (var item in join)
                    {
                        // Each joined loan is copied into dtgsource, which the grid binds to and
                        // the edit handlers change; this method does not clear dtgsource first.
                        dtgsource.Add(new ClassLoan
                        {
                            PERSONALID = item.PERSONALID,
                            LOAN_INSAMOUNT = item.LOAN_INSAMOUNT,
                            LOAN_INSANUMBER = item.LOAN_INSANUMBER,
                            LOAN_INSBDATE = item.LOAN_INSBDATE,
                            LOAN_LAMOUNT = item.LOAN_LAMOUNT,
                            LOAN_LRDATE = item.LOAN_LRDATE,
                            LOAN_NAMEID = item.LOAN_NAMEID,
                            ID = item.ID,
                            LOAN_NAME = item.LOAN_NAME,
                            LOAN_Remind = item.LOAN_Remind,
                            LOAN_Coding = (AllCodes.Where(w => w.Coding_ID == item.LOAN_Coding).FirstOrDefault()).Coding_Coding,



                        });
                    }

                    double sumpay = 0;
                    int numberpay = 0;

                    List<AccountingDataContext.PayRollPayLoan> td3 = new List<AccountingDataContext.PayRollPayLoan>();

                    // All recorded payments of the person, used below to find paid-off loans and
                    // the balance of each remaining loan.
                    td3 = db.PayRollPayLoans.Where(w => w.PERSONALID == personalID).ToList();
                    List<ClassLoan> LoandeleteList = new List<ClassLoan>();
                    foreach (var item in dtgsource)
                    {
                        double sumTedad=0;
                        var Pay = td3.Where(w => w.PAYLOAN_LOAN_ID == item.ID).ToList();
                        if(Pay.Count>0)
                        {
                              sumTedad = Pay.Sum(p => p.PAYLOAN_AMOUNT).Value ;
                        }
                        // A loan whose payments add up exactly to its loan amount is marked for
                        // removal. Removal happens after this loop, not while dtgsource is being
                        // enumerated.
                        if (Pay.Count > 0 && sumTedad == item.LOAN_LAMOUNT)
                        {
                            LoandeleteList.Add(item);
                            continue;
                        }

                        numberpay = 0;
                        sumpay = 0;
                        foreach (var item2 in td3)
                        {
                            if (item.ID == item2.PAYLOAN_LOAN_ID)
                            {

                                sumpay += item2.PAYLOAN_AMOUNT.Value;
                                numberpay++;
                            }
                        }
                        // When the unpaid balance is below the normal installment, the installment
                        // becomes the balance and the remainder is 0. Loan 1,000, paid 900 and
                        // installment 200 gives installment 100, while paid 600 keeps installment
                        // 200 with 200 remaining.
                        if (item.LOAN_LAMOUNT - sumpay < item.LOAN_INSAMOUNT)
                        {
                            item.LOAN_INSAMOUNT = item.LOAN_LAMOUNT - sumpay;
                            item.LOAN_Remind = item.LOAN_LAMOUNT - sumpay - item.LOAN_INSAMOUNT;
                        }
                        else
                        {
                            item.LOAN_Remind = item.LOAN_LAMOUNT - sumpay - item.LOAN_INSAMOUNT;
                        }
                    }
                    foreach (var item4 in LoandeleteList)
                    {
                        dtgsource.Remove(item4);
                    }

                    // The installments of the loans left in dtgsource are added up into txtVam
                    // after the grid is bound.
                    double sum = 0;
                    foreach (var item3 in dtgsource)
                    {
                        sum += item3.LOAN_INSAMOUNT;
                    }
                    dtgloan.ItemsSource = dtgsource;
                    txtVam.Text = sum.ToString("n0");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        private void btnSavePrint_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                printchose = 0;
                // printchose is the drop-down position plus one, so the first option gives 1 and
                // no selection (index -1) gives 0.
                printchose = btnSavePrint.SelectedIndex + 1;

                SaveBill(0, false);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSavePrint_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (billState == 1)
            {
            }

        }

        private void btnSavePrint_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void btnprint_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                printchose = 0;
                printchose = btnprint.SelectedIndex + 1;
                // Prints from the current bill fields and dtgsource, with printchose already set
                // from the drop-down.
                printBill(ClassBillSubM, dtgsource, pdper, billsave, false);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private Decimal GetIDCode()
        {
            // Starts at 1, so this value is returned when the lookup throws and the exception has
            // been reported.
            Decimal codeId = 1;
            try
            {
                codeId = new GetPayRollCodingBillSave().GetIDCode();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return codeId;
        }
       
        private void FillItemForPrint()
        {
            try
            {
              
            }
            catch (Exception)
            {
                
                throw;
            }
        }

    }
}
