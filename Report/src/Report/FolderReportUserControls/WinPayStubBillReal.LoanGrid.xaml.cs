/*
 * Builds the loan instalment grid for one employee's pay stub and keeps its instalment total in
 * step with edits. dtgloanfill works out each loan's next instalment from all earlier repayments,
 * while LoanFill rebuilds the rows from the repayments recorded on an existing bill. Both append
 * rows to the shared dtgsource list that is bound to dtgloan. The cell edit handler checks a
 * changed instalment against the loan's remainder, then updates the row, txtVam and the form
 * totals. OvertimeManualCalc separately sums manual overtime minutes. Every method reads
 * personalID, StartDate or EndDate, so these must be set before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using SharedDLL.AsanMessageBox;
using System.Windows.Documents;
using System.Windows.Forms;
using DataBase;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinPayStubBillReal.xaml
    /// </summary>
    public partial class WinPayStubBillReal : Window
    {
        /// <summary>
        /// Builds rows only when personaldefg.PERSONAL_STATE is not true; otherwise nothing is
        /// loaded and the grid and txtVam are left unchanged. Rows are appended to dtgsource, which
        /// is not cleared here.
        /// </summary>
        public void dtgloanfill()
        {
            try
            {
                if (personaldefg.PERSONAL_STATE == true)
                {

                }
                else
                {
                    // Only loans whose first instalment date falls on or before EndDate are taken,
                    // so loans starting after the period are left out.
                    List<PayRollLoan> Loan = ClassDataBaseAsan7.asan_dbAsan7.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= EndDate.Date).ToList();
                    List<PayRollPersonal> lis = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONALID == personalID && w.PERSONAL_STATE == false).ToList();
                    List<PayRollLoanName> loannames = ClassDataBaseAsan7.asan_dbAsan7.PayRollLoanNames.ToList();


                    // An in-memory inner join, so a loan whose LOAN_NAMEID has no name row is
                    // dropped. Calling .Value on a null field throws, and the outer catch then
                    // stops the whole fill.
                    var q = from one in Loan
                            join n in ClassDataBaseAsan7.asan_dbAsan7.PayRollLoanNames on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                            select new ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value, one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID.Value);

                    List<Coding> lstcod = new List<Coding>();
                     // Whether an active coding 10415 exists decides which parent's child codings
                     // are searched below.
                     Coding isJM = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Coding == 10415 && w.Coding_Recycle == false).FirstOrDefault();
                     if (isJM == null)
                     {
                         lstcod = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Parent == 10502).ToList();
                     }
                     else
                     {
                         lstcod = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Parent == 10415).ToList();
                     }


                    foreach (ClassLoan item in q)
                    {
                        // The joined item's LOAN_Coding holds a coding ID. The copy gets that
                        // coding's Coding_Coding value, or 0 when the ID is not among the chosen
                        // children.
                        Coding cd = lstcod.Where(w => w.Coding_ID == item.LOAN_Coding).FirstOrDefault();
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
                            LOAN_NAME =item.LOAN_NAME,
                            LOAN_Remind=item.LOAN_Remind,
                            LOAN_Coding =cd!=null? cd.Coding_Coding:0,
                        });
                    }
                    double z = 0;
                    int zInt = 0;
                    List<PayRollPayLoan> Payloan = new List<PayRollPayLoan>();

                    // All of the employee's repayments, of any date, are fetched once and then
                    // filtered per loan in memory.
                    Payloan = ClassDataBaseAsan7.asan_dbAsan7.PayRollPayLoans.Where(w => w.PERSONALID == personalID).ToList();

                    List<ClassLoan> removedat = new List<ClassLoan>();

                    foreach (ClassLoan item in dtgsource)
                    {
                        double PayKolLoan = 0;
                        List<PayRollPayLoan> payl = Payloan.Where(w => w.PAYLOAN_LOAN_ID == item.ID).ToList();

                        if (payl.Count > 0)
                        {

                            PayKolLoan = payl.Sum(p => p.PAYLOAN_AMOUNT).Value;

                            // Exact equality marks the loan as fully repaid. It is queued rather
                            // than removed because removing from dtgsource while enumerating it
                            // would throw.
                            if (PayKolLoan == item.LOAN_LAMOUNT)
                            {
                                removedat.Add(item);
                            }
                            else
                            {
                                zInt = 0;
                                z = 0;
                                foreach (PayRollPayLoan item2 in Payloan)
                                {
                                    if (item.ID == item2.PAYLOAN_LOAN_ID)
                                    {
                                        z += (double)item2.PAYLOAN_AMOUNT.Value;
                                        zInt++;
                                    }
                                }

                                // Caps the instalment at what is left. Example: with a loan of
                                // 1,000,000, an instalment of 300,000 and 800,000 paid, 200,000 is
                                // left, so the instalment becomes 200,000 and the remainder 0.
                                // With only 300,000 paid, the remainder is 1,000,000 - 300,000 -
                                // 300,000 = 400,000.
                                if ((double)item.LOAN_LAMOUNT - z < (double)item.LOAN_INSAMOUNT)
                                {
                                    item.LOAN_INSAMOUNT = (double)item.LOAN_LAMOUNT - z;
                                    item.LOAN_Remind = (double)item.LOAN_LAMOUNT - z - (double)item.LOAN_INSAMOUNT;
                                }
                                else
                                {
                                    item.LOAN_Remind = (double)item.LOAN_LAMOUNT - z - (double)item.LOAN_INSAMOUNT;
                                }
                            }
                        }
                        else
                        {
                            // There are no repayments for this loan, so the loop leaves z at 0.
                            // The instalment is still capped at the full loan amount.
                            zInt = 0;
                            z = 0;
                            foreach (PayRollPayLoan item2 in Payloan)
                            {
                                if (item.ID == item2.PAYLOAN_LOAN_ID)
                                {
                                    z += (double)item2.PAYLOAN_AMOUNT.Value;
                                    zInt++;
                                }
                            }

                            if ((double)item.LOAN_LAMOUNT - z < (double)item.LOAN_INSAMOUNT)
                            {
                                item.LOAN_INSAMOUNT = (double)item.LOAN_LAMOUNT - z;
                                item.LOAN_Remind = (double)item.LOAN_LAMOUNT - z - (double)item.LOAN_INSAMOUNT;
                            }
                            else
                            {
                                item.LOAN_Remind = (double)item.LOAN_LAMOUNT - z - (double)item.LOAN_INSAMOUNT;
                            }
                        }
                    }

                    // Fully repaid loans are removed only after the loop over dtgsource has ended.
                    foreach (ClassLoan item in removedat)
                    {
                        dtgsource.Remove(item);
                    }
                    // The total of the remaining instalments is shown in txtVam with group
                    // separators and no decimals.
                    double a = 0;
                    foreach (ClassLoan item in dtgsource)
                    {
                        a = a + (double)item.LOAN_INSAMOUNT;
                    }
                        
                     

                    dtgloan.ItemsSource = dtgsource;
                    txtVam.Text = a.ToString("n0");
                }
            }
            catch (Exception ex)
            {
                // On an error, any rows already appended stay in dtgsource, but the grid is not
                // bound.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Adds up the minutes of manual overtime records dated within StartDate to EndDate, both
        /// ends inclusive by date.
        /// </summary>
        private void OvertimeManualCalc()
        {
            try
            {
                List<PayRollovertimeManual> ovMa = ClassDataBaseAsan7.asan_dbAsan7.PayRollovertimeManuals.Where(w => w.PERSONALID == personalID && (w.OVERTIME_DATE.Value.Date >= StartDate.Date) && (w.OVERTIME_DATE.Value.Date <= EndDate.Date)).ToList();
                if (ovMa.Count > 0)
                {
                    // Example: records of 1:30 and 0:45 give 135. With no records, OvertimeManal
                    // keeps its previous value.
                    OvertimeManal = ovMa.Sum(p => p.OVERTIME_TIME.Value.TotalMinutes);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Validates and applies a new instalment typed into the grid, then refreshes the totals
        /// and the grid.
        /// </summary>
        private void dtgloan_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            try
            {

               
                // The column is matched by its localized header text, so this branch runs only for
                // committed edits to the instalment column.
                if (e.EditAction == System.Windows.Controls.DataGridEditAction.Commit && e.Column.Header.ToString() == Lang.ChangLanguage("General.InstalmentAmount", "مبلغ قسط"))
                {
                    double count = 0;

                    // The row is found by ID in dtgsource, and that object is the one whose values
                    // are changed.
                    ClassLoan dd = dtgsource.Where(w => w.ID == (e.Row.Item as ClassLoan).ID).FirstOrDefault();
                    // The row item still holds the old instalment here, so the new one is read
                    // from the cell editor.
                    double newInsAmount = Valu_e((e.EditingElement as System.Windows.Controls.TextBox).Text);



                    // The remainder shifts by the difference between the new instalment and
                    // dtgloanInsAmont. Example: with a remainder of 400,000, dtgloanInsAmont
                    // 300,000 and a new value of 350,000, the new remainder is 350,000. A new
                    // value of 800,000 gives -100,000 and is rejected.
                    double newRemind = (e.Row.Item as ClassLoan).LOAN_Remind - (newInsAmount - dtgloanInsAmont);
                    if (newRemind < 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.MostTheRemainingAmountWillBeEnteredCheck", "مبلغ وارد شده بیشتر از مانده می گردد بررسی کنید"), "", System.Windows.MessageBoxButton.OK);
                        // On rejection the edit is cancelled, so the previous instalment stays,
                        // and the method returns before the re-bind and the total update.
                        e.Cancel = true;
                        return;
                    }

                  
                    dd.LOAN_INSAMOUNT = newInsAmount;
                    dd.LOAN_Remind = newRemind;


                    // The total is recomputed from every row the grid shows, which already
                    // includes dd's new instalment.
                    for (int i = 0; i < dtgloan.Items.Count; i++)
                    {
                        count = count + ((ClassLoan)dtgloan.Items[i]).LOAN_INSAMOUNT;
                    }
                    txtVam.Text = count.ToString("n0");
                }


                // Runs after every cell edit, including cancelled ones and edits to other columns.
                GetSumtxt_in_Form();

                // The rebind is queued at Background priority so it runs after the current edit
                // has finished rather than inside the edit event, and the grid then shows the
                // changed values.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
                {
                    dtgloan.ItemsSource = null;
                    dtgloan.ItemsSource = dtgsource;
                }));

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recomputes the form totals whenever a text field loses focus.
        /// </summary>
        private void AllTextFocusLost(object sender, RoutedEventArgs e)
        {

            GetSumtxt_in_Form();
        }

        /// <summary>
        /// Rebuilds the grid for an existing bill, showing the amounts actually recorded on that
        /// bill.
        /// </summary>
        private void LoanFill(int _billId)
        {
            try
            {
                // Uses the same loan filter and name join as dtgloanfill. The loan's coding ID is
                // passed without .Value, and the LOAN_Coding field is not copied into the rows
                // added below.
                List<PayRollLoan> Loan = ClassDataBaseAsan7.asan_dbAsan7.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= EndDate.Date).ToList();
                List<PayRollLoanName> loannames = ClassDataBaseAsan7.asan_dbAsan7.PayRollLoanNames.ToList();


                var q = from one in Loan
                        join n in ClassDataBaseAsan7.asan_dbAsan7.PayRollLoanNames on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                        select new ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value, one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID);




                // Only the repayments belonging to this bill are loaded.
                List<PayRollPayLoan> Payloan = ClassDataBaseAsan7.asan_dbAsan7.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == _billId).ToList();

                foreach (ClassLoan item in q)
                {
                    PayRollPayLoan loan_Record = Payloan.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault();

                    // Only loans that have a repayment on this bill get a row.
                    if (loan_Record != null)
                    {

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
                            LOAN_Remind = item.LOAN_Remind
                        });
                    }
                }
                double z = 0;
                int zInt = 0;
                List<PayRollPayLoan> Payloan2 = new List<PayRollPayLoan>();
                foreach (ClassLoan item in dtgsource)
                {

                    // Queried once per row: this employee's repayments of this loan dated before
                    // StartDate, meaning repayments from earlier periods.
                    List<PayRollPayLoan> PayrollList = ClassDataBaseAsan7.asan_dbAsan7.PayRollPayLoans.Where(w => w.PERSONALID == personalID && w.PAYLOAN_LOAN_ID == item.ID && (w.PAYLOAN_DATEMONTH.Value.Date < StartDate.Date)).ToList();

                    double sum = 0;
                    if (PayrollList.Count > 0)
                    {
                        sum = PayrollList.Sum(p => p.PAYLOAN_AMOUNT.Value);
                    }


                    zInt = 0;
                    z = 0;
                    // The instalment is the amount recorded on the bill, not the loan's scheduled
                    // amount. Example: with a loan of 1,000,000, 600,000 paid before StartDate and
                    // 200,000 on this bill, the remainder is 200,000.
                    item.LOAN_INSAMOUNT = Payloan.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault().PAYLOAN_AMOUNT.Value;
                    item.LOAN_Remind = (double)item.LOAN_LAMOUNT - sum - item.LOAN_INSAMOUNT;
                }
                double a2 = 0;
                foreach (ClassLoan item in dtgsource)
                {
                    a2 = a2 + (double)item.LOAN_INSAMOUNT;
                }
                    
                // Unlike dtgloanfill, this method does not update txtVam.
                dtgloan.ItemsSource = dtgsource;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
