/*
 * Computes an end-of-year bonus amount for the current person when the bonus checkbox is ticked,
 * and resets it when unticked. The checked handler reads settled cycles of type 2 from the
 * database, prorates the bonus over the unsettled part of the year, shows the amount in txtEIDI
 * and records the period in the shared clearcyeydi object. The unchecked handler clears both of
 * these. A third handler opens the leave-settlement window modally for the same personalID.
 */
using DataBase;
using Report.Class;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinPayStubBillReal.xaml
    /// </summary>
    public partial class WinPayStubBillReal : Window
    {
        /// <summary>
        /// Runs only when nothing later has been settled. It then moves the period start past any
        /// earlier settlement and sets the amount, start, end and day count together.
        /// </summary>
        private void chkEydi_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A non-recycled type-2 cycle starting on or after EndDate means this person's
                // bonus is already settled to that point, so nothing is computed.
                var rr0 = ClassDataBaseAsan7.asan_dbAsan7.PayRollClearCycles.Where(w =>
                     w.PERSONALID == personalID && w.CLEARCYCLE_DATESTART.Value.Date >= EndDate.Date
                   && (w.CLEARCYCLE_Recycle == false || w.CLEARCYCLE_Recycle == null) && w.CLEARCYCLE_TYPE == 2).FirstOrDefault();
                if (rr0 != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.LastMonthBeenCalculatedTheFestiveParty", "در تاریخ فوق عیدی شخص تا اخر ماه محاسبه گردیده است"), "", MessageBoxButton.OK);
                    return;
                }
                // Earlier non-recycled type-2 cycles are gathered only so their latest end date
                // can shift the start of the new period.
                var rr = ClassDataBaseAsan7.asan_dbAsan7.PayRollClearCycles.Where(w =>
                         w.PERSONALID == personalID && w.CLEARCYCLE_DATESTART.Value.Date < EndDate.Date
                       && (w.CLEARCYCLE_Recycle == false || w.CLEARCYCLE_Recycle == null) && w.CLEARCYCLE_TYPE == 2).ToList();
                // The default DateTime stands for "no earlier cycle". The comparisons at 49 and 99
                // test for it.
                DateTime date = new DateTime();
                if (rr.Count > 0)
                {
                    // The latest end among the earlier settled cycles for this person.
                    var dd = rr.Max(w => w.CLEARCYCLE_DATEEND.Value.Date);
                    // With several earlier cycles, only the one ending last counts. For example,
                    // cycles ending 40 and 200 days into the year give the 200-day one.
                    date = dd.Date;
                }

                // The private legal status is preferred whenever it is loaded. Otherwise the
                // public one supplies both factors.
                if (leagalprivate != null)//مشتمل بر عیدی
                {
                    // kivit times mojarad is the bonus for one full year. Partial periods below
                    // scale that product by days / 365.
                    double kivit = leagalprivate.LEGALSTATUSPRIVATE_FESTIVE_DAY.Value;
                    double mojarad = leagalprivate.LEGALSTATUSPRIVATE_BRWORKRS.Value;
                    var personal = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    // Both year bounds come from StartDate, not EndDate, so EndDate can lie past
                    // yearend. The outer else branches handle that case.
                    var yearstart = convertDT.Getyearstarts(StartDate);
                    var yearend = convertDT.GetyearEnd(StartDate);

                    // The start moves forward only when the earlier settlement ended inside or
                    // after the current year, so an old cycle from a past year is ignored.
                    if (date != new DateTime())
                    {
                        if (yearstart.Date <= date.Date)
                            yearstart = date;
                    }

                    // The period starts at the later of the adjusted year start and
                    // PERSONAL_WBDATE. An unmatched personalID leaves personal null, and the
                    // exception goes to the catch.
                    if (yearstart.Date >= personal.PERSONAL_WBDATE.Value.Date)//شروع سال عیده توسط خود شخص
                    {
                        // When EndDate comes before the year end, the period ends at EndDate and
                        // the bonus is prorated.
                        if (EndDate.Date < yearend.Date)
                        {
                            // Example: 73 days with mojarad * kivit = 3,650,000 gives 73 / 365 *
                            // 3,650,000 = 730,000. "n0" shows it rounded with group separators.
                            txtEIDI.Text = (((EndDate.Date - yearstart.Date).TotalDays / 365) * (mojarad * kivit)).ToString("n0");
                            clearcyeydi.CLEARCYCLE_DATESTART = yearstart.Date;
                            clearcyeydi.CLEARCYCLE_DATEEND = EndDate.Date;
                            clearcyeydi.CLEARCYCLE_DAYMASHMOL = (EndDate.Date - yearstart.Date).TotalDays;
                        }
                        else
                        {
                            // Here the full yearly product is shown without proration, even if
                            // yearstart was moved forward. The stored day count still reflects the
                            // shortened span.
                            txtEIDI.Text = (mojarad * kivit).ToString("n0");
                            clearcyeydi.CLEARCYCLE_DATESTART = yearstart.Date;
                            clearcyeydi.CLEARCYCLE_DATEEND = yearend.Date;
                            clearcyeydi.CLEARCYCLE_DAYMASHMOL = (yearend.Date - yearstart.Date).TotalDays;
                        }
                    }
                    else
                    {
                        // This branch is taken when the person's PERSONAL_WBDATE falls after the
                        // year start. Days are counted from that date instead.
                        if (EndDate.Date < yearend.Date)
                        {
                            txtEIDI.Text = (((EndDate.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays / 365) * (mojarad * kivit)).ToString("n0");
                            clearcyeydi.CLEARCYCLE_DATESTART = personal.PERSONAL_WBDATE.Value.Date;
                            clearcyeydi.CLEARCYCLE_DATEEND = EndDate.Date;
                            clearcyeydi.CLEARCYCLE_DAYMASHMOL = (EndDate.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays;
                        }
                        else
                        {
                            // The period is capped at the year end. The amount is prorated from
                            // PERSONAL_WBDATE to yearend.
                            txtEIDI.Text = (((yearend.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays / 365) * (mojarad * kivit)).ToString("n0");
                            clearcyeydi.CLEARCYCLE_DATESTART = personal.PERSONAL_WBDATE.Value.Date;
                            clearcyeydi.CLEARCYCLE_DATEEND = yearend.Date;
                            clearcyeydi.CLEARCYCLE_DAYMASHMOL = (yearend.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays;
                        }
                    }

                }
                else//عیدی  عادی
                {
                    // This branch mirrors the private one step for step. Only the source of the
                    // two factors differs.
                    double kivit = leagalpublic.LEGALSTATUSPUBLIC_FESTIVE_DAY.Value;
                    double mojarad = leagalpublic.LEGALSTATUSPUBLIC_BRWORKRS.Value;
                    var personal = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    var yearstart = convertDT.Getyearstarts(StartDate);
                    var yearend = convertDT.GetyearEnd(StartDate);

                    // Same start adjustment as in the private branch.
                    if (date != new DateTime())
                    {
                        if (yearstart.Date <= date.Date)
                            yearstart = date;
                    }

                    if (yearstart.Date >= personal.PERSONAL_WBDATE.Value.Date)
                    {
                        if (EndDate.Date < yearend.Date)
                        {
                            txtEIDI.Text = (((EndDate.Date - yearstart.Date).TotalDays / 365) * (mojarad * kivit)).ToString("n0");
                            clearcyeydi.CLEARCYCLE_DATESTART = yearstart.Date;
                            clearcyeydi.CLEARCYCLE_DATEEND = EndDate.Date;
                            clearcyeydi.CLEARCYCLE_DAYMASHMOL = (EndDate.Date - yearstart.Date).TotalDays;
                        }
                        else
                        {
                            txtEIDI.Text = (mojarad * kivit).ToString("n0");
                            clearcyeydi.CLEARCYCLE_DATESTART = yearstart.Date;
                            clearcyeydi.CLEARCYCLE_DATEEND = yearend.Date;
                            clearcyeydi.CLEARCYCLE_DAYMASHMOL = (yearend.Date - yearstart.Date).TotalDays;
                        }
                    }
                    else
                    {
                        if (EndDate.Date < yearend.Date)
                        {
                            txtEIDI.Text = (((EndDate.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays / 365) * (mojarad * kivit)).ToString("n0");
                            clearcyeydi.CLEARCYCLE_DATESTART = personal.PERSONAL_WBDATE.Value.Date;
                            clearcyeydi.CLEARCYCLE_DATEEND = EndDate.Date;
                            clearcyeydi.CLEARCYCLE_DAYMASHMOL = (EndDate.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays;
                        }
                        else
                        {
                            txtEIDI.Text = (((yearend.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays / 365) * (mojarad * kivit)).ToString("n0");
                            clearcyeydi.CLEARCYCLE_DATESTART = personal.PERSONAL_WBDATE.Value.Date;
                            clearcyeydi.CLEARCYCLE_DATEEND = yearend.Date;
                            clearcyeydi.CLEARCYCLE_DAYMASHMOL = (yearend.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing nullable value read through .Value, is reported
                // here. txtEIDI and clearcyeydi may then hold partly updated values.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Undoes the checked handler so that no bonus amount or period survives unticking.
        /// </summary>
        private void chkEydi_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtEIDI.Text = "0";
                // A fresh object replaces the filled one, dropping the start, end and day count
                // set earlier.
                clearcyeydi = new PayRollClearCycle();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkLeavCal_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                WinClearLeavCycle win = new WinClearLeavCycle(personalID);
                // The dialog blocks until closed. Nothing is read back from it here, so any
                // settlement it makes is stored by that window itself.
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
    }

}
