/*
 * Shows one person's leave summary for a date range in text boxes. The three-argument constructor
 * stores the person ID and dates and loads at once, while the parameterless one keeps the defaults
 * and loads nothing. LoadLeave calls the shared leave-summary procedure, picks the row whose
 * PERSONALID matches, and converts the decimal-hour default leave total into hours:minutes text
 * using FractionPart and longPart.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using SharedDLL;
using System.Windows;
using System.Windows.Controls;

namespace ReportPayroll
{
    /// <summary>
    /// Interaction logic for ucLeaveDetail.xaml
    /// </summary>
    public partial class ucLeaveDetail : UserControl
    {
        int PersonalID = 0;
        DateTime StartDate = new DateTime();
        DateTime EndDate = new DateTime();
        public ucLeaveDetail()
        {
            InitializeComponent();
            
        }
        public ucLeaveDetail(int _personalID, DateTime _startDate, DateTime _endDate)
        {
            
            InitializeComponent();

            PersonalID = _personalID;
            StartDate = _startDate;
            EndDate = _endDate;

            // The fields must be assigned before this call, because LoadLeave reads them instead
            // of taking parameters.
            LoadLeave();
        }


        private void LoadLeave()
        {
            try
            {
                // Fetches summary rows for the range, with null as the third argument, and takes
                // the first row with a matching ID. When none matches, lstLeave is null and the
                // next access throws, which the catch reports, leaving the boxes unchanged.
                var lstLeave = SharedClassStatic.asan_dbAsan7_Shared.usp_PayRoll_GetLeave_summary(StartDate, EndDate, null, true)
                    .FirstOrDefault(y => y.PERSONALID == PersonalID);

                txtLeaveDay.Text = lstLeave.leave_in_day.HasValue
                    ? lstLeave.leave_in_day.Value.ToString("G").Substring(0, (lstLeave.leave_in_day.Value.ToString("G").Length))
                    : "";

                txtCountTasvie.Text = lstLeave.cnt_tasvie.HasValue
                    ? lstLeave.cnt_tasvie.Value.ToString("G").Substring(0, lstLeave.cnt_tasvie.Value.ToString("G").Length)
                    : "";

                txtLeaveTimes.Text = lstLeave.leave_in_time;

                if (lstLeave.Default_total_talab_morkhasi_in_hours != null)
                {
                    if (!string.IsNullOrEmpty(FractionPart(lstLeave.Default_total_talab_morkhasi_in_hours.Value)))
                    {
                        // Only the first two fraction digits count; they are padded on the right
                        // and scaled from hundredths of an hour to minutes. 7.5 gives "5", then
                        // "50", then 50*60/100 = 30, shown as 7:30. 7.05 gives 5*60/100 = 3,
                        // padded to 7:03. 7.333 gives 33*60/100 = 19. The largest result is
                        // 99*60/100 = 59, so it always fits two digits.
                        long toint =
                        (long.Parse(FractionPart(lstLeave.Default_total_talab_morkhasi_in_hours.Value).PadRight(2, '0').Substring(0, 2)) * 60) / 100;

                        string convertto = toint < 10 ? ("0" + toint.ToString("G")) : toint.ToString("G");

                        txtDefaultKolMorkhasi.Text = longPart(lstLeave.Default_total_talab_morkhasi_in_hours.Value) + ":" +
                                                     convertto.Substring(0, 2);
                    }
                    else
                    {
                        // A whole number of hours has no fraction, so it is shown as is, for
                        // example 8 rather than 8:00.
                        txtDefaultKolMorkhasi.Text = lstLeave.Default_total_talab_morkhasi_in_hours.Value.ToString();
                    }
                }
                else
                {
                    txtDefaultKolMorkhasi.Text = "";
                }



                txtRealTalabMorkhasi.Text = lstLeave.real_talabMorkhasi;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public string FractionPart(double instance)
        {
            string text = string.Empty;
            System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            // Invariant culture fixes the separator as a dot whatever the user's culture, so the
            // split finds it. A whole number yields one element, and the method returns empty.
            string[] strArray = instance.ToString(invariantCulture).Split(new string[1]
            {
                invariantCulture.NumberFormat.NumberDecimalSeparator
            }, System.StringSplitOptions.RemoveEmptyEntries);
            if (strArray.Count<string>() > 1)
            {
                text = strArray[1];
            }
            return text;
        }

        public string longPart(double instance)
        {
            string text = string.Empty;
            System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            string[] strArray = instance.ToString(invariantCulture).Split(new string[1]
            {
                invariantCulture.NumberFormat.NumberDecimalSeparator
            }, System.StringSplitOptions.RemoveEmptyEntries);
            // Returns the integer part only when a fraction exists; a whole number returns empty.
            // LoadLeave therefore calls this only after FractionPart is non-empty.
            if (strArray.Count<string>() > 1)
            {
                text = strArray[0];
            }
            return text;
        }
    }
}
