/*
 * Works out worked minutes for pay-stub totals, either from per-date timing records or from weekly
 * shift schedules, and handles the form's text box input, check boxes and print buttons.
 * ShiftCalDay reads one day's two enter/exit pairs and leaves them in the fields T10, T11, T20 and
 * T21. It then adds the day's minutes to AllshiftWorkInmonth and, when asked, to
 * AllShifthoursinmonth. CalcWeeklyWork instead sums the whole weekly schedule into HoursPerDayMid,
 * and both methods use shiftPrivate over shiftpublic when it is set. The tax and bimeh check boxes
 * set a flag and, when checked, zero a text box before calling GetSumtxt_in_Form, so the recompute
 * sees the new state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using SharedDLL;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinPayStubBillReal.xaml
    /// </summary>
    public partial class WinPayStubBillReal
    {
        /// <summary>
        /// Picks one of three sources for the given date. _Timing 2 looks up qTimingPrivate and
        /// _Timing 1 looks up qTimingPublic, both by calendar date. Any other value uses the
        /// weekday columns of shiftPrivate, or of shiftpublic when shiftPrivate is null. The worked
        /// span is (exit1 - enter1) + (exit2 - enter2). For example, 08:00–12:00 plus 13:00–17:00
        /// gives 4h + 4h = 8h, so 480 minutes are added to the month totals.
        /// </summary>
        public void ShiftCalDay(DateTime _dateTime, bool _shifts, int _Timing)
        {

            // The shiftpublic field is copied to a local here; it is read only in the branch where
            // shiftPrivate is null.
            PayRollSetShiftPublic shiftPublic = shiftpublic;
            // ws holds the day's worked span and is added to the month totals only after whichever
            // branch below has filled it.
            var ws = new TimeSpan();
            // Zero is used for any missing time. A pair with both ends missing therefore adds
            // nothing, and a pair with one end missing subtracts against zero.
            var def = new TimeSpan(0, 0, 0);

            if (_Timing == 2)
            {
                // Only the date parts are compared, so a record stamped at any hour of that day
                // matches; when several match, the first in query order is taken.
                var drt1 = qTimingPrivate.Where(w => w.TIMINGPRIVATE_DATE.Value.Date == _dateTime.Date).FirstOrDefault();
                // T10–T21 are class fields, not locals, so after the call they still hold this
                // day's enter and exit times.
                T10 = (!drt1.TIMINGPRIVATE_ENTER1.HasValue) ? def : drt1.TIMINGPRIVATE_ENTER1.Value;
                T11 = (!drt1.TIMINGPRIVATE_EXIT1.HasValue) ? def : drt1.TIMINGPRIVATE_EXIT1.Value;
                T20 = (!drt1.TIMINGPRIVATE_ENTER2.HasValue) ? def : drt1.TIMINGPRIVATE_ENTER2.Value;
                T21 = (!drt1.TIMINGPRIVATE_EXIT2.HasValue) ? def : drt1.TIMINGPRIVATE_EXIT2.Value;

                // Two separate intervals are summed so the gap between exit1 and enter2 is not
                // counted. Example: 07:30–11:30 and 12:30–16:00 give 4h + 3h30 = 7h30.
                ws = (T11 - T10) + (T21 - T20);

            }

            else if (_Timing == 1)
            {
                // Same lookup as the _Timing 2 branch, but against the qTimingPublic records and
                // their own column names.
                var drt2 = qTimingPublic.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == _dateTime.Date).FirstOrDefault();
                T10 = (!drt2.TIMINGPUBLIC_ENTER1.HasValue) ? def : drt2.TIMINGPUBLIC_ENTER1.Value;
                T11 = (!drt2.TIMINGPUBLIC_EXIT1.HasValue) ? def : drt2.TIMINGPUBLIC_EXIT1.Value;
                T20 = (!drt2.TIMINGPUBLIC_ENTER2.HasValue) ? def : drt2.TIMINGPUBLIC_ENTER2.Value;
                T21 = (!drt2.TIMINGPUBLIC_EXIT2.HasValue) ? def : drt2.TIMINGPUBLIC_EXIT2.Value;


                ws = (T11 - T10) + (T21 - T20);
            }



            else
            {
                // Whether shiftPrivate is null decides which weekly schedule supplies the times
                // below.
                var shiftprivate = shiftPrivate;

                // A non-null shiftPrivate always takes precedence; shiftpublic is read only when
                // it is null.
                if (shiftprivate != null)
                {
                    // Each of the seven weekdays has its own branch, so on this path ws is always
                    // set from that day's two column pairs.
                    if (_dateTime.DayOfWeek == DayOfWeek.Saturday)
                    {
                        T10 = (!shiftprivate.SETSHIFTPRIVATE_INSAT1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INSAT1.Value;
                        T11 = (!shiftprivate.SETSHIFTPRIVATE_OUTSAT1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTSAT1.Value;
                        T20 = (!shiftprivate.SETSHIFTPRIVATE_INSAT2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INSAT2.Value;
                        T21 = (!shiftprivate.SETSHIFTPRIVATE_OUTSAT2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTSAT2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Sunday)
                    {
                        T10 = (!shiftprivate.SETSHIFTPRIVATE_INSUN1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INSUN1.Value;
                        T11 = (!shiftprivate.SETSHIFTPRIVATE_OUTSUN1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTSUN1.Value;
                        T20 = (!shiftprivate.SETSHIFTPRIVATE_INSUN2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INSUN2.Value;
                        T21 = (!shiftprivate.SETSHIFTPRIVATE_OUTSUN2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTSUN2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Monday)
                    {
                        T10 = (!shiftprivate.SETSHIFTPRIVATE_INMON1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INMON1.Value;
                        T11 = (!shiftprivate.SETSHIFTPRIVATE_OUTMON1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTMON1.Value;
                        T20 = (!shiftprivate.SETSHIFTPRIVATE_INMON2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INMON2.Value;
                        T21 = (!shiftprivate.SETSHIFTPRIVATE_OUTMON2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTMON2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }

                    else if (_dateTime.DayOfWeek == DayOfWeek.Tuesday)
                    {

                        T10 = (!shiftprivate.SETSHIFTPRIVATE_INTUE1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INTUE1.Value;
                        T11 = (!shiftprivate.SETSHIFTPRIVATE_OUTTUE1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTTUE1.Value;
                        T20 = (!shiftprivate.SETSHIFTPRIVATE_INTUE2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INTUE2.Value;
                        T21 = (!shiftprivate.SETSHIFTPRIVATE_OUTTUE2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTTUE2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }

                    else if (_dateTime.DayOfWeek == DayOfWeek.Wednesday)
                    {
                        T10 = (!shiftprivate.SETSHIFTPRIVATE_INWEN1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INWEN1.Value;
                        T11 = (!shiftprivate.SETSHIFTPRIVATE_OUTWEN1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTWEN1.Value;
                        T20 = (!shiftprivate.SETSHIFTPRIVATE_INWEN2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INWEN2.Value;
                        T21 = (!shiftprivate.SETSHIFTPRIVATE_OUTWEN2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTWEN2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }

                    else if (_dateTime.DayOfWeek == DayOfWeek.Thursday)
                    {
                        T10 = (!shiftprivate.SETSHIFTPRIVATE_INTHUR1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INTHUR1.Value;
                        T11 = (!shiftprivate.SETSHIFTPRIVATE_OUTTHUR1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTTHUR1.Value;
                        T20 = (!shiftprivate.SETSHIFTPRIVATE_INTHUR2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INTHUR2.Value;
                        T21 = (!shiftprivate.SETSHIFTPRIVATE_OUTTHUR2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTTHUR2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Friday)
                    {
                        T10 = (!shiftprivate.SETSHIFTPRIVATE_INFRI1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INFRI1.Value;
                        T11 = (!shiftprivate.SETSHIFTPRIVATE_OUTFRI1.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTFRI1.Value;
                        T20 = (!shiftprivate.SETSHIFTPRIVATE_INFRI2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_INFRI2.Value;
                        T21 = (!shiftprivate.SETSHIFTPRIVATE_OUTFRI2.HasValue) ? def : shiftprivate.SETSHIFTPRIVATE_OUTFRI2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }
                }

                else
                {

                    // Fallback weekly schedule with the same weekday layout, read from the local
                    // shiftPublic.
                    if (_dateTime.DayOfWeek == DayOfWeek.Saturday)
                    {
                        T10 = (!shiftPublic.SETSHIFTPUBLIC_INSAT1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INSAT1.Value;
                        T11 = (!shiftPublic.SETSHIFTPUBLIC_OUTSAT1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTSAT1.Value;
                        T20 = (!shiftPublic.SETSHIFTPUBLIC_INSAT2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INSAT2.Value;
                        T21 = (!shiftPublic.SETSHIFTPUBLIC_OUTSAT2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTSAT2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Sunday)
                    {
                        T10 = (!shiftPublic.SETSHIFTPUBLIC_INSUN1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INSUN1.Value;
                        T11 = (!shiftPublic.SETSHIFTPUBLIC_OUTSUN1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTSUN1.Value;
                        T20 = (!shiftPublic.SETSHIFTPUBLIC_INSUN2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INSUN2.Value;
                        T21 = (!shiftPublic.SETSHIFTPUBLIC_OUTSUN2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTSUN2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Monday)
                    {
                        T10 = (!shiftPublic.SETSHIFTPUBLIC_INMON1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INMON1.Value;
                        T11 = (!shiftPublic.SETSHIFTPUBLIC_OUTMON1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTMON1.Value;
                        T20 = (!shiftPublic.SETSHIFTPUBLIC_INMON2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INMON2.Value;
                        T21 = (!shiftPublic.SETSHIFTPUBLIC_OUTMON2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTMON2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }

                    else if (_dateTime.DayOfWeek == DayOfWeek.Tuesday)
                    {

                        T10 = (!shiftPublic.SETSHIFTPUBLIC_INTUE1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INTUE1.Value;
                        T11 = (!shiftPublic.SETSHIFTPUBLIC_OUTTUE1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTTUE1.Value;
                        T20 = (!shiftPublic.SETSHIFTPUBLIC_INTUE2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INTUE2.Value;
                        T21 = (!shiftPublic.SETSHIFTPUBLIC_OUTTUE2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTTUE2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }

                    else if (_dateTime.DayOfWeek == DayOfWeek.Wednesday)
                    {
                        T10 = (!shiftPublic.SETSHIFTPUBLIC_INWEN1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INWEN1.Value;
                        T11 = (!shiftPublic.SETSHIFTPUBLIC_OUTWEN1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTWEN1.Value;
                        T20 = (!shiftPublic.SETSHIFTPUBLIC_INWEN2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INWEN2.Value;
                        T21 = (!shiftPublic.SETSHIFTPUBLIC_OUTWEN2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTWEN2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }

                    else if (_dateTime.DayOfWeek == DayOfWeek.Thursday)
                    {
                        T10 = (!shiftPublic.SETSHIFTPUBLIC_INTHUR1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INTHUR1.Value;
                        T11 = (!shiftPublic.SETSHIFTPUBLIC_OUTTHUR1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTTHUR1.Value;
                        T20 = (!shiftPublic.SETSHIFTPUBLIC_INTHUR2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INTHUR2.Value;
                        T21 = (!shiftPublic.SETSHIFTPUBLIC_OUTTHUR2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTTHUR2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Friday)
                    {
                        T10 = (!shiftPublic.SETSHIFTPUBLIC_INFRI1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INFRI1.Value;
                        T11 = (!shiftPublic.SETSHIFTPUBLIC_OUTFRI1.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTFRI1.Value;
                        T20 = (!shiftPublic.SETSHIFTPUBLIC_INFRI2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_INFRI2.Value;
                        T21 = (!shiftPublic.SETSHIFTPUBLIC_OUTFRI2.HasValue) ? def : shiftPublic.SETSHIFTPUBLIC_OUTFRI2.Value;

                        ws = (T11 - T10) + (T21 - T20);
                    }

                }


            }
            // TotalMinutes is a double and keeps any seconds as a fraction. This field is only
            // added to here, so repeated calls over a date range build a running total.
            AllshiftWorkInmonth += ws.TotalMinutes;


            // When _shifts is true, the same minutes also go into the second accumulator;
            // otherwise only AllshiftWorkInmonth grows.
            if (_shifts)
            {
                AllShifthoursinmonth += ws.TotalMinutes;
            }
        }

        /// <summary>
        /// Caps the typed day count at the number of days in the StartDate–EndDate range, counting
        /// both ends. Example: from the 1st to the 30th, (30 - 1) + 1 = 30, so typing 35 is
        /// rewritten to "30". Setting Text raises this handler again, and that second pass finds
        /// the value within range and leaves it alone.
        /// </summary>
        private void txtrozkarkard_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Empty or blank text is allowed so the user can clear the box without a parse
                // error.
                if (txtrozkarkard.Text.Trim() != "")
                {
                    // Non-numeric text makes int.Parse throw, and the exception goes to the catch
                    // block below instead of changing the text.
                    if (int.Parse(txtrozkarkard.Text.Trim()) > (EndDate.Date - StartDate.Date).TotalDays + 1)
                        txtrozkarkard.Text = ((EndDate.Date - StartDate.Date).TotalDays + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Blocks any typed text that Convert.ToInt32 cannot read as a whole number. Setting
        /// Handled stops the character from reaching the text box, so letters and a lone minus sign
        /// never appear.
        /// </summary>
        private void txtrozkarkard_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // The parsed value is not used; the call only serves as a test, and its exception
                // is the signal to reject the input.
                var abc = Convert.ToInt32(e.Text);

            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the handler above, but TryParse reports failure without throwing; the catch
        /// block marks the input as handled as well.
        /// </summary>
        private void txtNumericIn_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int value;
                if (!int.TryParse(e.Text, out value))
                    e.Handled = true;
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reformats the box on every key release so the number shows group separators for the
        /// fa-IR culture. Example: text "1234567" is parsed as 1234567 and written back with N0,
        /// which means group separators and no decimals.
        /// </summary>
        private void txtDouble_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text != "")
                {
                    var culture = new CultureInfo("fa-IR");
                    // Only AllowThousands is given, so a sign, a decimal point or spaces make the
                    // parse throw, and the message box below is shown.
                    double amount = double.Parse((sender as TextBox).Text, NumberStyles.AllowThousands, culture);
                    (sender as TextBox).Text = string.Format(culture, "{0:N0}", amount);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown with a fixed suffix; the box keeps whatever the user
                // typed.
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }
        }

        /// <summary>
        /// The text box is zeroed and the flag cleared before GetSumtxt_in_Form runs, so the
        /// recompute sees the new state.
        /// </summary>
        private void chkTax_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtTAX.Text = "0";
                this.checkTaxOrNot = false;
                this.GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Unchecking sets the flag back but does not refill txtTAX; the value comes from
        /// GetSumtxt_in_Form working with the restored flag.
        /// </summary>
        private void chkTax_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.checkTaxOrNot = true;
                this.GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern as the tax box: flagBimeh is cleared and txtBime is zeroed before the sums
        /// are recomputed.
        /// </summary>
        private void chkBimehSet_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.flagBimeh = false;
                this.txtBime.Text = "0";
                this.GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only flagBimeh is restored before the recompute; txtBime is not touched here.
        /// </summary>
        private void chkBimehSet_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.flagBimeh = true;
                this.GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds up every filled in/out pair of the weekly schedule over all seven days, divides the
        /// total minutes by 6 and stores the result as HoursPerDayMid. A pair is counted only when
        /// its OUT time has a value, and its IN value is then read directly. Example: six days of
        /// 08:00–16:00 give 2880 minutes, 2880 / 6 = 480, which becomes 8h 0m.
        /// </summary>
        private void CalcWeeklyWork()
        {
            // The sum is reset first, so each call reflects only the current schedule and not
            // earlier calls.
            this.sumWorkinginmonth = 0;

            if (shiftPrivate != null)
            {
                if (shiftPrivate.SETSHIFTPRIVATE_OUTSAT1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTSAT1.Value - shiftPrivate.SETSHIFTPRIVATE_INSAT1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTSAT2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTSAT2.Value - shiftPrivate.SETSHIFTPRIVATE_INSAT2.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTSUN1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTSUN1.Value - shiftPrivate.SETSHIFTPRIVATE_INSUN1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTSUN2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTSUN2.Value - shiftPrivate.SETSHIFTPRIVATE_INSUN2.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTMON1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTMON1.Value - shiftPrivate.SETSHIFTPRIVATE_INMON1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTMON2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTMON2.Value - shiftPrivate.SETSHIFTPRIVATE_INMON2.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTTUE1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTTUE1.Value - shiftPrivate.SETSHIFTPRIVATE_INTUE1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTTUE2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTTUE2.Value - shiftPrivate.SETSHIFTPRIVATE_INTUE2.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTWEN1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTWEN1.Value - shiftPrivate.SETSHIFTPRIVATE_INWEN1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTWEN2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTWEN2.Value - shiftPrivate.SETSHIFTPRIVATE_INWEN2.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTTHUR1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTTHUR1.Value - shiftPrivate.SETSHIFTPRIVATE_INTHUR1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTTHUR2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTTHUR2.Value - shiftPrivate.SETSHIFTPRIVATE_INTHUR2.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTFRI1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTFRI1.Value - shiftPrivate.SETSHIFTPRIVATE_INFRI1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTFRI2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTFRI2.Value - shiftPrivate.SETSHIFTPRIVATE_INFRI2.Value).TotalMinutes;
            }

            else
            {
                if (shiftpublic.SETSHIFTPUBLIC_OUTSAT1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTSAT1.Value - shiftpublic.SETSHIFTPUBLIC_INSAT1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTSAT2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTSAT2.Value - shiftpublic.SETSHIFTPUBLIC_INSAT2.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTSUN1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTSUN1.Value - shiftpublic.SETSHIFTPUBLIC_INSUN1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTSUN2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTSUN2.Value - shiftpublic.SETSHIFTPUBLIC_INSUN2.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTMON1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTMON1.Value - shiftpublic.SETSHIFTPUBLIC_INMON1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTMON2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTMON2.Value - shiftpublic.SETSHIFTPUBLIC_INMON2.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTTUE1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTTUE1.Value - shiftpublic.SETSHIFTPUBLIC_INTUE1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTTUE2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTTUE2.Value - shiftpublic.SETSHIFTPUBLIC_INTUE2.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTWEN1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTWEN1.Value - shiftpublic.SETSHIFTPUBLIC_INWEN1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTWEN2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTWEN2.Value - shiftpublic.SETSHIFTPUBLIC_INWEN2.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTTHUR1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTTHUR1.Value - shiftpublic.SETSHIFTPUBLIC_INTHUR1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTTHUR2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTTHUR2.Value - shiftpublic.SETSHIFTPUBLIC_INTHUR2.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTFRI1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTFRI1.Value - shiftpublic.SETSHIFTPUBLIC_INFRI1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTFRI2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTFRI2.Value - shiftpublic.SETSHIFTPUBLIC_INFRI2.Value).TotalMinutes;
            }
            // Math.Round with no mode rounds halves to even, so 2703 / 6 = 450.5 becomes 450. The
            // rounded double is turned into an int through its string form.
            int c = int.Parse(Math.Round(sumWorkinginmonth / 6, 0).ToString());
            // The minute count is split into hours and leftover minutes. Example: 2730 / 6 = 455
            // gives a = 7 and b = 35, so HoursPerDayMid is 7:35.
            int a = c / 60;
            int b = c % 60;
            HoursPerDayMid = new TimeSpan(a, b, 0);
        }

        /// <summary>
        /// Sets read-only on every TextBox anywhere in grid's visual tree, including nested ones,
        /// not just grid's direct children.
        /// </summary>
        private void TextBoxIsreadOnly(bool _flagReadonly)
        {
            foreach (TextBox item in FindVisualChildren<TextBox>(grid))
            {
                item.IsReadOnly = _flagReadonly;
            }
        }

        /// <summary>
        /// Walks the visual tree depth-first and yields each matching element before its own
        /// descendants. A null root yields nothing. The walk is lazy, so the tree is read only as
        /// the caller enumerates, and elements not yet created in the visual tree are not found.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    // The type test already fails for null, so a null child is neither yielded nor
                    // useful; the recursive call on it returns nothing because of the root null
                    // check.
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// When billState is 0, choosing an entry in the save-and-print drop-down triggers the
        /// save. printchose becomes the 1-based position of the choice, so the first entry gives 1.
        /// It is reset to 0 first, so with any other billState it stays 0.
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
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Printing here does not depend on billState. printchose is set from the drop-down (first
        /// entry gives 1) before printBill is called with the current bill fields.
        /// </summary>
        private void btnprint_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                printchose = 0;
                printchose = btnprint.SelectedIndex + 1;
                printBill(ClassBillSub, dtgsource, pdper, billsave);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When billState is 1, the save-and-print button acts on a plain mouse click instead of on
        /// its drop-down; it uses whatever printchose already holds.
        /// </summary>
        private void btnSavePrint_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (billState == 1)
            {
                clickprintsave();
            }
        }

        /// <summary>
        /// Opens WinClearCycle modally for the current person and waits until it is closed.
        /// txtSanavat is then set to "0" whatever happened in the dialog.
        /// </summary>
        private void chkSanavat_Checked(object sender, RoutedEventArgs e)
        {
            try
            {

                WinClearCycle _winclear = new WinClearCycle(this.personalID, this.txtPersonalName.Text, false);
                _winclear.ShowDialog();
                txtSanavat.Text = "0";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
