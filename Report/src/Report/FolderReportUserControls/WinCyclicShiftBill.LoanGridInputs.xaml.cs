/*
 * Fills the payroll bill window's loan grid, handles edits to loan instalments, and wires the
 * bill's numeric text boxes and print buttons. It also loads manual overtime minutes and the
 * encouragement/reprimand grid for the current person and period. dtgloanfill builds dtgsource and
 * the instalment total in txtVam. Before an instalment cell is edited, dtgloan_BeginningEdit must
 * record its old value in dtgloanInsAmont, because dtgloan_CellEditEnding needs that value to work
 * out the new remaining balance. The print handlers set printchose from the chosen drop-down entry
 * before they call clickprintsave or printBill.
 */
using DataBase;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinCyclicShiftBill.xaml
    /// </summary>
    public partial class WinCyclicShiftBill : Window
    {
        /// <summary>
        /// Loads this person's loans into dtgsource and works out, for each loan, this period's
        /// instalment and the balance left after it.
        /// </summary>
        public void dtgloanfill()
        {
            try
            {

                using (Asan_dbAsan7 AsanDB = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {

                    // Only loans whose instalments start on or before the period's end date are
                    // taken, compared by date alone.
                    List<PayRollLoan> loanFilter = AsanDB.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= enddate.Date).ToList();
                    List<PayRollLoanName> loanNameFilter = AsanDB.PayRollLoanNames.ToList();
                    // The join runs in memory over the loaded loans and keeps only loans whose
                    // name ID has a matching loan-name row.
                    var result = from one in loanFilter
                                 join n in AsanDB.PayRollLoanNames on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                                 select new ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value, one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID);


                    foreach (var item in result)
                    {
                        // The copy does not carry over LOAN_CodingID, so rows in dtgsource do not
                        // have it.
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
                        });
                    }
                    double sumMaande = 0;
                    int paiedCount = 0;;
                    List<PayRollPayLoan> loanpaied = new List<PayRollPayLoan>();
                    loanpaied =AsanDB.PayRollPayLoans.Where(w => w.PERSONALID == personalID).ToList();
                    // Fully paid loans are collected here and removed after the loop, because
                    // dtgsource cannot be changed while it is being enumerated.
                    List<ClassLoan> deleteLoans = new List<ClassLoan>();
                    foreach (var item in dtgsource)
                    {
                        double sumLoanFished = 0;
                        var loanfished = loanpaied.Where(w=>w.PAYLOAN_LOAN_ID==item.ID).ToList();
                        if (loanfished.Count >0)
                        {
                            sumLoanFished = loanfished.Sum(p => p.PAYLOAN_AMOUNT).Value;
                            // A loan counts as settled only when its payments add up to exactly
                            // LOAN_LAMOUNT.
                            if (sumLoanFished==item.LOAN_LAMOUNT)
                            {
                                deleteLoans.Add(item);
                                continue;
                            }

                            paiedCount = 0;
                            sumMaande = 0;
                            foreach (var item2 in loanpaied)
                            {
                                if (item.ID == item2.PAYLOAN_LOAN_ID)
                                {
                                    sumMaande += item2.PAYLOAN_AMOUNT.Value;
                                    paiedCount += 1;
                                }
                            }
                            // The instalment is capped at what is still owed. Example: a loan of
                            // 1000 with instalment 300 and 800 paid leaves 200 owed, so the
                            // instalment becomes 200 and the balance becomes 0. With 400 paid, 600
                            // is owed, so the instalment stays 300 and the balance is 300.
                            if (item.LOAN_LAMOUNT - sumMaande < item.LOAN_INSAMOUNT)
                            {
                                item.LOAN_INSAMOUNT = item.LOAN_LAMOUNT - sumMaande;
                                item.LOAN_Remind = item.LOAN_LAMOUNT - sumMaande - item.LOAN_INSAMOUNT;
                            }
 
                            else
                            {
                                item.LOAN_Remind = item.LOAN_LAMOUNT - sumMaande - item.LOAN_INSAMOUNT;
                            }

                           continue; 
                        }
                        // Loans with no payments go through the same cap with sumMaande at 0, so
                        // an instalment larger than the loan is reduced to the loan amount.
                        paiedCount = 0;
                        sumMaande = 0;
                        foreach (var item2 in loanpaied)
                        {
                            if (item.ID == item2.PAYLOAN_LOAN_ID)
                            {
                                sumMaande += item2.PAYLOAN_AMOUNT.Value;
                                paiedCount += 1;
                            }
                        }
                        if (item.LOAN_LAMOUNT - sumMaande < item.LOAN_INSAMOUNT)
                        {
                            item.LOAN_INSAMOUNT = item.LOAN_LAMOUNT - sumMaande;
                            item.LOAN_Remind = item.LOAN_LAMOUNT - sumMaande - item.LOAN_INSAMOUNT;
                        }

                        else
                        {
                            item.LOAN_Remind = item.LOAN_LAMOUNT - sumMaande - item.LOAN_INSAMOUNT;
                        }

                    }
                    foreach (var item in deleteLoans)
                    {
                        dtgsource.Remove(item);
                    }
                    double allLoan = 0;

                    foreach (var item in dtgsource)
                    {

                        // The txtVam total is the sum of this period's instalments after capping,
                        // not of the remaining balances.
                        allLoan = allLoan + item.LOAN_INSAMOUNT;
                    }
                    dtgloan.ItemsSource = dtgsource;
          
                        txtVam.Text = allLoan.ToString("n0");

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }


        /// <summary>
        /// Saves the row's instalment before editing starts, so that CellEditEnding can tell how
        /// much the user changed it.
        /// </summary>
        private void dtgloan_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            dtgloanInsAmont = (dtgloan.SelectedItem as ClassLoan).LOAN_INSAMOUNT;
        }
        /// <summary>
        /// Applies a committed change to the instalment column. It shifts the difference into the
        /// balance, refuses changes that would make the balance negative, then updates the totals
        /// and refreshes the grid.
        /// </summary>
        private void dtgloan_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // The column is found by its localized header text, so the header must match the
                // text Lang.ChangLanguage returns for that key.
                if (e.EditAction == DataGridEditAction.Commit && e.Column.Header.ToString() == Lang.ChangLanguage("General.InstalmentAmount", "مبلغ قسط"))
                {
                    double allLoan = 0;
                    // Finds the row's matching object in dtgsource by loan ID, so the new values
                    // are written to the collection the grid is bound to.
                    var p = dtgsource.Where(w => w.ID == (e.Row.Item as ClassLoan).ID).FirstOrDefault();
                    double newInsAmount = double.Parse((e.EditingElement as TextBox).Text, NumberStyles.Any);
                    // Example: balance 300, old instalment 300, new instalment 400 gives a balance
                    // of 300 - 100 = 200. A new instalment of 700 would give -100 and is rejected.
                    double newRemind = (e.Row.Item as ClassLoan).LOAN_Remind - (newInsAmount - dtgloanInsAmont);
                    if (newRemind < 0)
                    {

                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.MostTheRemainingAmountWillBeEnteredCheck", "مبلغ وارد شده بیشتر از مانده می گردد بررسی کنید"), "", MessageBoxButton.OK);
                        // Cancelling keeps the cell in edit mode and leaves the stored instalment
                        // and balance unchanged.
                        e.Cancel = true;
                        return;
                    }

                    p.LOAN_INSAMOUNT = newInsAmount;

                    p.LOAN_Remind = newRemind;

                    // The total is rebuilt from all grid items so that it includes the value just
                    // committed.
                    for (int i = 0; i < dtgloan.Items.Count; i++)
                    {
                        allLoan += ((ClassLoan)dtgloan.Items[i]).LOAN_INSAMOUNT;
                    }

                    txtVam.Text = allLoan.ToString("n0");

                }

                GetSumtxt_in_Form();
                // Rebinding is queued at background priority so that it runs after the current
                // edit has finished, not in the middle of it.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
                {
                    dtgloan.ItemsSource = null;
                    dtgloan.ItemsSource = dtgsource;
                }));
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }
        private void txtrozkarkard_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }
        
        /// <summary>
        /// Blocks any typed text that Convert.ToInt32 cannot parse, so only digit input reaches the
        /// box.
        /// </summary>
        private void txtrozkarkard_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;

            }
        }
        /// <summary>
        /// Does the same as the handler above but uses TryParse, so non-numeric input is blocked
        /// without relying on an exception.
        /// </summary>
        private void txtNumericIn_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int n;
                bool isParsed = Int32.TryParse(e.Text, out n);

                if (!isParsed) e.Handled = true;
            }
            catch
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Runs save-and-print from the drop-down only when billState is 0. The chosen entry's
        /// index plus one becomes printchose, so a closed drop-down with nothing selected gives 0.
        /// </summary>
        private void btnSavePrint_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                printchose = 0;
                if (billState == 0)
                {
                    printchose = btnSavePrint.SelectedIndex + 1;
                    clickprintsave();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// When billState is 1, a click saves and prints at once with whatever value printchose
        /// already holds.
        /// </summary>
        private void btnSavePrint_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (billState == 1)
            {
                clickprintsave();
            }
        }
        /// <summary>
        /// Prints the bill with the entry chosen in the drop-down, numbered from one, using the
        /// current loan rows in dtgsource.
        /// </summary>
        private void btnprint_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                printchose = 0;
                printchose = btnprint.SelectedIndex + 1;
                printBill(ClassBillSubM, dtgsource, pdper, billsave);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }


        /// <summary>
        /// On every key release, reformats the text with fa-IR digit grouping and moves the caret
        /// to the end so typing can go on.
        /// </summary>
        private void txtDouble_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if ((sender as TextBox).Text != "")
                {
                    CultureInfo provider = new CultureInfo("fa-IR");
                    // Only thousands separators are allowed, so text with a decimal point or a
                    // sign fails to parse and shows the error message.
                    double num = Double.Parse((sender as TextBox).Text, NumberStyles.AllowThousands, provider);

                    (sender as TextBox).Text = string.Format(provider, "{0:N0}", num);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }

        }


        /// <summary>
        /// Adds up the manual overtime recorded for this person between startDate and enddate, both
        /// dates included, and stores the total in minutes in OvertimeManal.
        /// </summary>
        private void OvertimeManualCalc()
        {
            try
            {
                using (Asan_dbAsan7 AsanDB = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var db = AsanDB.PayRollovertimeManuals.Where(w => w.PERSONALID == personalID && w.OVERTIME_DATE.Value.Date >= startDate.Date && w.OVERTIME_DATE.Value.Date<=enddate.Date).ToList();
                    // With no records, OvertimeManal keeps its previous value. Example: entries of
                    // 1:30 and 0:45 give 135 minutes.
                    if (db.Count >0)
                    {
                        OvertimeManal = db.Sum(p => p.OVERTIME_TIME.Value.TotalMinutes);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
       /// <summary>
       /// Builds the print list of encouragements and reprimands for the period and shows them in a
       /// grid, which is hidden when there are none or when the system setting turns it off.
       /// </summary>
       private void dtgRebukpersuadefill()
        {
            try
            {

                using (Asan_dbAsan7 AsanDB = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // The setting is found by its English name. Rows with Recycle set to true are
                    // ignored, while false and null both count as active.
                    PayRollSettingSystem settingsystem = AsanDB.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "RebukAndPersuadeDetailInbill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    var listrebukpe = AsanDB.PayRollEncourageAndRebukes.Where(w => w.PERSONALID == personalID && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= startDate.Date&&w.ENCOURAGEANDREBUKE_DATE.Value.Date<=enddate.Date).ToList();
                    if (listrebukpe.Count >0)
                    {
                        // The print list is created anew only when records exist. Otherwise
                        // listrebukApersuadPrint keeps whatever it held before.
                        listrebukApersuadPrint = new List<Class.ClassRebukPersuadePrintcs>();
                        foreach (var item in listrebukpe)
                        {
                            Class.ClassRebukPersuadePrintcs clrpp = new Class.ClassRebukPersuadePrintcs();
                            clrpp.PERSONALID = item.PERSONALID.Value;
                            clrpp.IDRebAndPers = item.ID;
                            clrpp.Sharh = item.ENCOURAGEANDREBUKE_DESCRIPTION;
                            clrpp.Datetrandp = item.ENCOURAGEANDREBUKE_DATE.Value.Date;
                            // A true type value is labelled as encouragement and false as
                            // reprimand, both in the current language.
                            if (item.ENCOURAGEANDREBUKE_TYPE.Value)
                            {
                                clrpp.TypeR = Lang.ChangLanguage("General.Encouragement", "تشویق");
                            }
                            else
                            {
                                clrpp.TypeR = Lang.ChangLanguage("General.Reprimand","توبیخ");

                            }
                            clrpp.Amount = item.ENCOURAGEANDREBUKE_AMOUNT.Value;
                            listrebukApersuadPrint.Add(clrpp);

                        }
                        // The grid is bound to the entity rows themselves, while the converted
                        // list is used only for printing.
                        dtgRebukAndPersuade.ItemsSource = listrebukpe;
                    }
                    else
                    {
                        dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                    }
                    // The grid stays visible only when there are records and the setting exists
                    // with its flag not false. A missing setting hides the grid.
                    if (settingsystem!=null)
                    {
                        if (settingsystem.SETTINGSYSTEM_FLAG==false)
                        {
                            dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                    }


                }


            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

    }
}
