/*
 * Computes an employee's remaining leave balance in minutes and writes it into txbremindMorkhasi,
 * either as hours:minutes or as days, hours and minutes. CalcLeaveRemind reads the person's
 * opening leave document, balance-sheet cycles, leave records, public holidays and shift times
 * from the shared database context. It also reads window fields (personalID, StartDate, EndDate,
 * shift and legal-status objects, Personaltablep, settingsystemR, HoursPerDayMid), which must be
 * filled before it runs. The result is accrued allowance minus hourly leave, minus the shift
 * minutes of each non-holiday day of full-day leave, plus the opening hours.
 */
using System;
using System.Linq;
using System.Windows;
using DataBase;
using Report.Class;
using Stimulsoft.Report.Export;
using Microsoft.Win32;
using System.Windows.Controls;
using Stimulsoft.Report.Dictionary;
using SharedDLL.TranslateLanguage.Classes;
using MoreLinq;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinPayStubBillReal.xaml
    /// </summary>
    public partial class WinPayStubBillReal : Window
    {
        /// <summary>
        /// Any exception during the calculation, such as a null shift, legal status or date read
        /// through .Value, is caught below and shown in a message box, and the text block is then
        /// left as it was.
        /// </summary>
        void CalcLeaveRemind()
        {
            try
            {
                // Opening balance in hours, not minutes; it is multiplied by 60 only in the final
                // sum.
                double morkhasi = 0;
                // Only read when a cycle exists, and in that case it is overwritten first, so the
                // endWorkingdt default never reaches the calculation.
                DateTime DtEndCycle = endWorkingdt;
                // Read once here and used only at the end to choose the display format.
                var payRollSettingSystem = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "LeaveFormatInBill").FirstOrDefault();
                PayRollSetShiftPrivate setshift = new PayRollSetShiftPrivate();
                // The type is matched against the localized "General.Leave" label, so a stored
                // type that differs from that label yields no opening balance.
                var mans = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollFirstDocuments.Where(w => w.PERSONALID == personalID && w.FIRSTDOCUMENT_TYPE == Lang.ChangLanguage("General.Leave", "مرخصی")).FirstOrDefault();
                // Materialized once because it decides both the branch below and the later leave
                // filter.
                var qDataBase = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollClearCycles.Where(w => w.PERSONALID == personalID && w.CLEARCYCLE_TYPE == 3).ToList();


                if (qDataBase.Count > 0)
                {
                    // The earliest end date is chosen, not the latest: with cycles ending on two
                    // dates, the earlier one becomes the restart point.
                    var objBalanceSheet = qDataBase.OrderBy(p => p.CLEARCYCLE_DATEEND.Value.Date).FirstOrDefault();
                    DtEndCycle = objBalanceSheet.CLEARCYCLE_DATEEND.Value.Date;
                }
                else
                {
                    // The opening document counts only when no cycle exists; a cycle restarts the
                    // balance and ignores it.
                    if (mans != null)
                    {
                        // The negative flag turns the hours into a debt: 5 hours with the flag
                        // gives -5, and missing hours count as 0 either way.
                        if (mans.FIRSTDOCUMENT_NEGATIVE == true)
                            morkhasi = mans.FIRSTDOCUMENT_HOURS.HasValue ? -mans.FIRSTDOCUMENT_HOURS.Value : 0;
                        else
                            morkhasi = mans.FIRSTDOCUMENT_HOURS.HasValue ? mans.FIRSTDOCUMENT_HOURS.Value : 0;
                    }
                }

                // All public holidays are loaded and later narrowed to those on or after the
                // counting start.
                var payRollVacationsPublics = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollVacationsPublics.ToList();

                // Both shift kinds are copied into one PayRollSetShiftPrivate so the day loop
                // reads a single set of fields; a private shift takes precedence. Each weekday has
                // two in/out segments, numbered 1 and 2.
                if (shiftPrivate != null)
                {
                    setshift.SETSHIFTPRIVATE_INSAT1 = shiftPrivate.SETSHIFTPRIVATE_INSAT1;
                    setshift.SETSHIFTPRIVATE_INSAT2 = shiftPrivate.SETSHIFTPRIVATE_INSAT2;
                    setshift.SETSHIFTPRIVATE_OUTSAT1 = shiftPrivate.SETSHIFTPRIVATE_OUTSAT1;
                    setshift.SETSHIFTPRIVATE_OUTSAT2 = shiftPrivate.SETSHIFTPRIVATE_OUTSAT2;

                    setshift.SETSHIFTPRIVATE_INSUN1 = shiftPrivate.SETSHIFTPRIVATE_INSUN1;
                    setshift.SETSHIFTPRIVATE_INSUN2 = shiftPrivate.SETSHIFTPRIVATE_INSUN2;
                    setshift.SETSHIFTPRIVATE_OUTSUN1 = shiftPrivate.SETSHIFTPRIVATE_OUTSUN1;
                    setshift.SETSHIFTPRIVATE_OUTSUN2 = shiftPrivate.SETSHIFTPRIVATE_OUTSUN2;

                    setshift.SETSHIFTPRIVATE_INMON1 = shiftPrivate.SETSHIFTPRIVATE_INMON1;
                    setshift.SETSHIFTPRIVATE_INMON2 = shiftPrivate.SETSHIFTPRIVATE_INMON2;
                    setshift.SETSHIFTPRIVATE_OUTMON1 = shiftPrivate.SETSHIFTPRIVATE_OUTMON1;
                    setshift.SETSHIFTPRIVATE_OUTMON2 = shiftPrivate.SETSHIFTPRIVATE_OUTMON2;


                    setshift.SETSHIFTPRIVATE_INTUE1 = shiftPrivate.SETSHIFTPRIVATE_INTUE1;
                    setshift.SETSHIFTPRIVATE_INTUE2 = shiftPrivate.SETSHIFTPRIVATE_INTUE2;
                    setshift.SETSHIFTPRIVATE_OUTTUE1 = shiftPrivate.SETSHIFTPRIVATE_OUTTUE1;
                    setshift.SETSHIFTPRIVATE_OUTTUE2 = shiftPrivate.SETSHIFTPRIVATE_OUTTUE2;


                    setshift.SETSHIFTPRIVATE_INTHUR1 = shiftPrivate.SETSHIFTPRIVATE_INTHUR1;
                    setshift.SETSHIFTPRIVATE_INTHUR2 = shiftPrivate.SETSHIFTPRIVATE_INTHUR2;
                    setshift.SETSHIFTPRIVATE_OUTTHUR1 = shiftPrivate.SETSHIFTPRIVATE_OUTTHUR1;
                    setshift.SETSHIFTPRIVATE_OUTTHUR2 = shiftPrivate.SETSHIFTPRIVATE_OUTTHUR2;


                    setshift.SETSHIFTPRIVATE_INWEN1 = shiftPrivate.SETSHIFTPRIVATE_INWEN1;
                    setshift.SETSHIFTPRIVATE_INWEN2 = shiftPrivate.SETSHIFTPRIVATE_INWEN2;
                    setshift.SETSHIFTPRIVATE_OUTWEN1 = shiftPrivate.SETSHIFTPRIVATE_OUTWEN1;
                    setshift.SETSHIFTPRIVATE_OUTWEN2 = shiftPrivate.SETSHIFTPRIVATE_OUTWEN2;


                    setshift.SETSHIFTPRIVATE_INFRI1 = shiftPrivate.SETSHIFTPRIVATE_INFRI1;
                    setshift.SETSHIFTPRIVATE_INFRI2 = shiftPrivate.SETSHIFTPRIVATE_INFRI2;
                    setshift.SETSHIFTPRIVATE_OUTFRI1 = shiftPrivate.SETSHIFTPRIVATE_OUTFRI1;
                    setshift.SETSHIFTPRIVATE_OUTFRI2 = shiftPrivate.SETSHIFTPRIVATE_OUTFRI2;
                }
                else
                {
                    // Without a private shift the public shift is used, so shiftpublic must then
                    // be set.
                    setshift.SETSHIFTPRIVATE_INSAT1 = shiftpublic.SETSHIFTPUBLIC_INSAT1;
                    setshift.SETSHIFTPRIVATE_INSAT2 = shiftpublic.SETSHIFTPUBLIC_INSAT2;
                    setshift.SETSHIFTPRIVATE_OUTSAT1 = shiftpublic.SETSHIFTPUBLIC_OUTSAT1;
                    setshift.SETSHIFTPRIVATE_OUTSAT2 = shiftpublic.SETSHIFTPUBLIC_OUTSAT2;

                    setshift.SETSHIFTPRIVATE_INSUN1 = shiftpublic.SETSHIFTPUBLIC_INSUN1;
                    setshift.SETSHIFTPRIVATE_INSUN2 = shiftpublic.SETSHIFTPUBLIC_INSUN2;
                    setshift.SETSHIFTPRIVATE_OUTSUN1 = shiftpublic.SETSHIFTPUBLIC_OUTSUN1;
                    setshift.SETSHIFTPRIVATE_OUTSUN2 = shiftpublic.SETSHIFTPUBLIC_OUTSUN2;

                    setshift.SETSHIFTPRIVATE_INMON1 = shiftpublic.SETSHIFTPUBLIC_INMON1;
                    setshift.SETSHIFTPRIVATE_INMON2 = shiftpublic.SETSHIFTPUBLIC_INMON2;
                    setshift.SETSHIFTPRIVATE_OUTMON1 = shiftpublic.SETSHIFTPUBLIC_OUTMON1;
                    setshift.SETSHIFTPRIVATE_OUTMON2 = shiftpublic.SETSHIFTPUBLIC_OUTMON2;

                    setshift.SETSHIFTPRIVATE_INTUE1 = shiftpublic.SETSHIFTPUBLIC_INTUE1;
                    setshift.SETSHIFTPRIVATE_INTUE2 = shiftpublic.SETSHIFTPUBLIC_INTUE2;
                    setshift.SETSHIFTPRIVATE_OUTTUE1 = shiftpublic.SETSHIFTPUBLIC_OUTTUE1;
                    setshift.SETSHIFTPRIVATE_OUTTUE2 = shiftpublic.SETSHIFTPUBLIC_OUTTUE2;


                    setshift.SETSHIFTPRIVATE_INTHUR1 = shiftpublic.SETSHIFTPUBLIC_INTHUR1;
                    setshift.SETSHIFTPRIVATE_INTHUR2 = shiftpublic.SETSHIFTPUBLIC_INTHUR2;
                    setshift.SETSHIFTPRIVATE_OUTTHUR1 = shiftpublic.SETSHIFTPUBLIC_OUTTHUR1;
                    setshift.SETSHIFTPRIVATE_OUTTHUR2 = shiftpublic.SETSHIFTPUBLIC_OUTTHUR2;


                    setshift.SETSHIFTPRIVATE_INWEN1 = shiftpublic.SETSHIFTPUBLIC_INWEN1;
                    setshift.SETSHIFTPRIVATE_INWEN2 = shiftpublic.SETSHIFTPUBLIC_INWEN2;
                    setshift.SETSHIFTPRIVATE_OUTWEN1 = shiftpublic.SETSHIFTPUBLIC_OUTWEN1;
                    setshift.SETSHIFTPRIVATE_OUTWEN2 = shiftpublic.SETSHIFTPUBLIC_OUTWEN2;


                    setshift.SETSHIFTPRIVATE_INFRI1 = shiftpublic.SETSHIFTPUBLIC_INFRI1;
                    setshift.SETSHIFTPRIVATE_INFRI2 = shiftpublic.SETSHIFTPUBLIC_INFRI2;
                    setshift.SETSHIFTPRIVATE_OUTFRI1 = shiftpublic.SETSHIFTPUBLIC_OUTFRI1;
                    setshift.SETSHIFTPRIVATE_OUTFRI2 = shiftpublic.SETSHIFTPUBLIC_OUTFRI2;
                }


                //داده های مرخصی جدول زیر دریافت می شوند

                var payRollLeaves = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollLeaves.Where(w => w.PERSONALID == personalID).ToList();

                // Accrued entitlement in minutes.
                int totalkarkard = 0;

                // The counting start begins as the value Getyearstarts returns for StartDate and
                // may be replaced below.
                DateTime StartYear = convertDT.Getyearstarts(StartDate.Date);
                // When a balance-sheet cycle exists, counting restarts from the end of the
                // earliest one. Only leave starting on or after it is kept, and
                // StartYear moves to it.
                if (qDataBase.Count > 0)
                {
                    payRollLeaves =
                        payRollLeaves.Where(w => w.LEAVE_DATESTART.Value.Date >= DtEndCycle.Date).ToList();
                    StartYear = DtEndCycle;
                }

                // Monthly leave allowance in hours; a private legal status overrides the public
                // one.
                Double APAsLegalStatus = 0;
                if (leagalprivate == null)
                {
                    APAsLegalStatus = leagalpublic.LEGALSTATUSPUBLIC_APLEAVE.Value;
                }
                else
                {
                    APAsLegalStatus = leagalprivate.LEGALSTATUSPRIVATE_APLEAVE.Value;
                }
                // Counting starts at the later of StartYear and the PERSONAL_WBDATE date; when
                // they are equal the else branch runs, with the same result.
                if (Personaltablep.PERSONAL_WBDATE < StartYear)
                {
                    // Months are round(days / 30) and the monthly allowance becomes round(AP × 60)
                    // minutes, since ×100 and /100 cancel. Example: 95 days and AP 2.5 give 3 ×
                    // 150 = 450. Math.Round rounds halves to even, so 75 days (2.5 months) count
                    // as 2.
                    totalkarkard = int.Parse(Math.Round((EndDate.Date - StartYear.Date).TotalDays / 30).ToString()) * int.Parse(Math.Round(APAsLegalStatus * 100 * 60 / 100).ToString());
                    // Leave and holidays before the counting start are dropped so they neither
                    // deduct nor excuse days.
                    payRollLeaves = payRollLeaves.Where(w => w.LEAVE_DATESTART.Value.Date >= StartYear.Date).ToList();
                    payRollVacationsPublics = payRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= StartYear.Date).ToList();
                }
                else
                {
                    // Same accrual and filters, measured from the PERSONAL_WBDATE date instead.
                    totalkarkard = int.Parse(Math.Round((EndDate.Date - Personaltablep.PERSONAL_WBDATE.Value.Date).TotalDays / 30).ToString()) * int.Parse(Math.Round(APAsLegalStatus * 100 * 60 / 100).ToString());
                    payRollLeaves = payRollLeaves.Where(w => w.LEAVE_DATESTART.Value.Date >= Personaltablep.PERSONAL_WBDATE.Value.Date).ToList();
                    payRollVacationsPublics = payRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= Personaltablep.PERSONAL_WBDATE.Value.Date).ToList();
                }


                //جمع مرخصی تا تاریخ وضعیت مرخصی
                int REALH = totalkarkard / 60;
                int REALM = totalkarkard % 60;

                // Only type 1 leave is deducted; full-day records go to the per-day shift loop,
                // and leave of other types is ignored.
                var anstlahgri = payRollLeaves.Where(w => w.LEAVE_FULLTIME == true && w.LEAVE_TYPELEAVE.Value == 1).ToList();

                // Partial-day type 1 leave is deducted by its clock times instead of by shift
                // length.
                var baghimande = payRollLeaves.Where(w => w.LEAVE_FULLTIME == false && w.LEAVE_TYPELEAVE.Value == 1).ToList();

                // Holds minutes, summed as integers per record.
                int totalhour_baghimande = 0;
                // Shift minutes of full-day leave days, kept as double and rounded only once after
                // the loop.
                double ttmin = 0;
                for (int yu = 0; yu < baghimande.Count; yu++)
                {
                    // Hourly leave deducts its end minus start time, rounded to whole minutes; an
                    // end earlier than the start is on the next day (23:00 to 01:00 is 120).
                    totalhour_baghimande += int.Parse(Math.Round((baghimande[yu].LEAVE_ETIME.Value - baghimande[yu].LEAVE_STIME.Value + TimeSpan.FromDays(baghimande[yu].LEAVE_ETIME.Value < baghimande[yu].LEAVE_STIME.Value ? 1 : 0)).TotalMinutes).ToString());
                }

                if (anstlahgri.Count > 0)
                {
                    ttmin = 0;
                    for (int hgf = 0; hgf < anstlahgri.Count; hgf++)
                    {
                        DateTime counterday = anstlahgri[hgf].LEAVE_DATESTART.Value.Date;

                        DateTime dfh = anstlahgri[hgf].LEAVE_DATEEND.Value.Date;

                        // Inclusive day count: start on the 10th and end on the 12th gives 3. An
                        // end before the start gives zero or less, and no day is counted.
                        double eldand = (dfh - anstlahgri[hgf].LEAVE_DATESTART.Value.Date).TotalDays + 1;
                        for (int tghy = 0; tghy < eldand; tghy++)
                        {

                            // A public holiday inside a leave range deducts nothing for that day.
                            var isholiday =
                                payRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == counterday.Date).FirstOrDefault();
                            // A segment counts only when its out time is set. Example: Saturday
                            // 08:00–12:00 and 13:00–16:00 deduct 240 + 180 = 420 minutes.
                            if (isholiday == null)
                            {
                                // Each of the seven DayOfWeek values has its own branch reading
                                // that day's two segments.
                                if (counterday.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    if (setshift.SETSHIFTPRIVATE_OUTSAT1 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTSAT1.Value - setshift.SETSHIFTPRIVATE_INSAT1.Value).TotalMinutes;

                                    if (setshift.SETSHIFTPRIVATE_OUTSAT2 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTSAT2.Value - setshift.SETSHIFTPRIVATE_INSAT2.Value).TotalMinutes;
                                }
                                else if (counterday.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    if (setshift.SETSHIFTPRIVATE_OUTSUN1 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTSUN1.Value - setshift.SETSHIFTPRIVATE_INSUN1.Value).TotalMinutes;

                                    if (setshift.SETSHIFTPRIVATE_OUTSUN2 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTSUN2.Value - setshift.SETSHIFTPRIVATE_INSUN2.Value).TotalMinutes;
                                }
                                else if (counterday.DayOfWeek == DayOfWeek.Monday)
                                {
                                    if (setshift.SETSHIFTPRIVATE_OUTMON1 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTMON1.Value - setshift.SETSHIFTPRIVATE_INMON1.Value).TotalMinutes;

                                    if (setshift.SETSHIFTPRIVATE_OUTMON2 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTMON2.Value - setshift.SETSHIFTPRIVATE_INMON2.Value).TotalMinutes;
                                }
                                else if (counterday.DayOfWeek == DayOfWeek.Tuesday)
                                {
                                    if (setshift.SETSHIFTPRIVATE_OUTTUE1 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTTUE1.Value - setshift.SETSHIFTPRIVATE_INTUE1.Value).TotalMinutes;

                                    if (setshift.SETSHIFTPRIVATE_OUTTUE2 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTTUE2.Value - setshift.SETSHIFTPRIVATE_INTUE2.Value).TotalMinutes;
                                }
                                else if (counterday.DayOfWeek == DayOfWeek.Wednesday)
                                {
                                    if (setshift.SETSHIFTPRIVATE_OUTWEN1 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTWEN1.Value - setshift.SETSHIFTPRIVATE_INWEN1.Value).TotalMinutes;

                                    if (setshift.SETSHIFTPRIVATE_OUTWEN2 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTWEN2.Value - setshift.SETSHIFTPRIVATE_INWEN2.Value).TotalMinutes;
                                }
                                else if (counterday.DayOfWeek == DayOfWeek.Thursday)
                                {
                                    // The ThursdayWorkingMode setting is looked up again for every
                                    // Thursday in the range.
                                    var settingsystem = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode").FirstOrDefault();
                                    if (settingsystem != null)
                                    {
                                        // When the flag is set, Thursday deducts a fixed length
                                        // instead of the shift segments.
                                        if (settingsystem.SETTINGSYSTEM_FLAG == true)
                                        {
                                            if (settingsystem.SETTINGSYSTEM_SHARH != "")
                                            {
                                                // SHARH is read as HHMM: "0430" gives 4 h 30 min, or
                                                // 270 minutes. A value shorter than two characters
                                                // or not numeric throws, and the catch below reports
                                                // it.
                                                ttmin += new TimeSpan(int.Parse(settingsystem.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(settingsystem.SETTINGSYSTEM_SHARH.Substring(2)), 0).TotalMinutes;
                                            }
                                            else
                                            {
                                                // An empty SHARH falls back to the length of
                                                // HoursPerDayMid.
                                                ttmin += HoursPerDayMid.TotalMinutes;
                                            }
                                        }
                                        else
                                        {
                                            // Flag off: Thursday uses the shift segments like any
                                            // other day.
                                            if (setshift.SETSHIFTPRIVATE_OUTTHUR1 != null)
                                                ttmin += (setshift.SETSHIFTPRIVATE_OUTTHUR1.Value - setshift.SETSHIFTPRIVATE_INTHUR1.Value).TotalMinutes;

                                            if (setshift.SETSHIFTPRIVATE_OUTTHUR2 != null)
                                                ttmin += (setshift.SETSHIFTPRIVATE_OUTTHUR2.Value - setshift.SETSHIFTPRIVATE_INTHUR2.Value).TotalMinutes;
                                        }
                                    }
                                    else
                                    {
                                        // Setting absent: same shift-based deduction.
                                        if (setshift.SETSHIFTPRIVATE_OUTTHUR1 != null)
                                            ttmin += (setshift.SETSHIFTPRIVATE_OUTTHUR1.Value - setshift.SETSHIFTPRIVATE_INTHUR1.Value).TotalMinutes;

                                        if (setshift.SETSHIFTPRIVATE_OUTTHUR2 != null)
                                            ttmin += (setshift.SETSHIFTPRIVATE_OUTTHUR2.Value - setshift.SETSHIFTPRIVATE_INTHUR2.Value).TotalMinutes;
                                    }
                                }
                                else if (counterday.DayOfWeek == DayOfWeek.Friday)
                                {
                                    if (setshift.SETSHIFTPRIVATE_OUTFRI1 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTFRI1.Value - setshift.SETSHIFTPRIVATE_INFRI1.Value).TotalMinutes;

                                    if (setshift.SETSHIFTPRIVATE_OUTFRI2 != null)
                                        ttmin += (setshift.SETSHIFTPRIVATE_OUTFRI2.Value - setshift.SETSHIFTPRIVATE_INFRI2.Value).TotalMinutes;
                                }
                            }

                            // Moves to the next calendar day of the leave range.
                            counterday = counterday.AddDays(1);
                        }
                    }

                }


                // Full-day leave minutes are rounded to a whole number here.
                int intestrahati = int.Parse(Math.Round(ttmin).ToString());

                // Total used minutes are full-day leave plus hourly leave.
                intestrahati += totalhour_baghimande;

                // Balance = accrued − used + opening hours × 60. Example: 450 − 300 + 1.5 × 60 =
                // 240 minutes.
                int totalmorkhasi = totalkarkard - intestrahati + int.Parse(Math.Round(morkhasi * 60).ToString());

                // Integer division truncates toward zero: 240 gives 4 and 0, 245 gives 4 and 5
                // (shown as "4:5", unpadded), and −90 gives −1 and −30.
                int REALHH = totalmorkhasi / 60;
                int REALMM = totalmorkhasi % 60;

                // With the LeaveFormatInBill flag set the balance is shown in working days; with
                // the flag off or the setting absent it is shown as hours:minutes.
                if (payRollSettingSystem != null)
                {
                    if (payRollSettingSystem.SETTINGSYSTEM_FLAG == true)
                    {
                        // One working day in minutes, for example 7:20 gives 440. A zero length
                        // throws DivideByZeroException on the next line, which the catch reports.
                        int days6 = int.Parse(Math.Round(HoursPerDayMid.TotalMinutes, 0).ToString());
                        // Example: 1000 minutes with 440 per day gives 2 days and a remainder of
                        // 120, shown as 2 days 2 hours 0 minutes.
                        int days1 = totalmorkhasi / days6;
                        int remain1 = totalmorkhasi % days6;
                        int hours1 = remain1 / 60;
                        int minutes1 = remain1 % 60;
                        // The label is collapsed in every branch, so only the text block shows the
                        // balance.
                        lblLeaveDayTimeRem.Visibility = Visibility.Collapsed;
                        txbremindMorkhasi.Text = days1 + "  " +
                            Lang.ChangLanguage("General.Day", "روز") + " " +
                            hours1 + " " + Lang.ChangLanguage("General.Hour", "ساعت") + " " +
                            minutes1 + " " + Lang.ChangLanguage("General.Minute", "دقیقه");
                    }
                    else
                    {
                        lblLeaveDayTimeRem.Visibility = Visibility.Collapsed;
                        // Flag off: total hours and minutes, using the truncated values above.
                        txbremindMorkhasi.Text = REALHH + ":" + REALMM + " " + Lang.ChangLanguage("General.Hour", "ساعت") + " ";
                    }
                }
                else
                {
                    // Setting absent: same hours:minutes text as when the flag is off.
                    lblLeaveDayTimeRem.Visibility = Visibility.Collapsed;
                    txbremindMorkhasi.Text = REALHH + ":" + REALMM + " " + Lang.ChangLanguage("General.Hour", "ساعت") + " ";
                }
            }
            catch (Exception ex)
            {
                // Shows only the exception message; any earlier result in the text block stays
                // unchanged.
                MessageBox.Show(ex.Message, "خطا در محاسبه مانده مرخصی");
            }

        }

    }
}
