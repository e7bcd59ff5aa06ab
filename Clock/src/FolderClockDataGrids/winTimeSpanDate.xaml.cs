/*
 * Asks the user for a time of day in a masked text box and joins its hour and minute to the date
 * held in datetimeSet, which the date picker can change. Built with a WinCycleShiftInOut, the
 * dialog writes the result to that window's savetimer. Built with the second constructor, it sets
 * DateTimeSave and FlagDateOk for the caller to read after closing. In that case an entry earlier
 * than datetimeInDay moves to the next day. The insert button and the Enter key produce the same
 * result; Escape closes with FlagDateOk false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Clock.FolderClockDataGrids
{
    public partial class winTimeSpanDate : Window
    {
        double pp = 0;
        double pp1 = 0;
        int checker = 0;
        bool srmc = false;
        bool treedevicefl = false;
        private WinCycleShiftInOut wincycle;
        private DateTime datetimeSet;
        /// <summary>
        /// Set only by the second constructor; it selects which of the two result paths the insert
        /// button and Enter key take.
        /// </summary>
        private bool flagFrmCardex = false;

        /// <summary>
        /// Reference time for the next-day rollover; when it is null the comparison is false, so no
        /// day is added.
        /// </summary>
        private DateTime? datetimeInDay;

        /// <summary>
        /// With 0 the second constructor disables the picker; only 1 allows the next-day rollover.
        /// </summary>
        int InOut = 0;
        public DateTime DateTimeSave =new DateTime();
        public bool FlagDateOk = false;
        private bool valid = false; //added to handle MaskedTextControl

        public winTimeSpanDate(WinCycleShiftInOut _wincycle, DateTime _datetimeSet)
        {
            wincycle = _wincycle;
            datetimeSet = _datetimeSet;

            InitializeComponent();
        }

        /// <summary>
        /// The picker is limited to datetimeSet through one day later and is hidden. The wincycle
        /// field stays unset, which is safe only because flagFrmCardex keeps every path away from
        /// it.
        /// </summary>
        public winTimeSpanDate(DateTime _datetimeSet,int _inOut,DateTime? _datetimeInDay)
        {
            InOut = _inOut;
            datetimeSet = _datetimeSet;
            InitializeComponent();
            // The picker limits are set after InitializeComponent, because dtp does not exist
            // before it.
            dtp.MinDate = _datetimeSet;
            datetimeInDay = _datetimeInDay;            
            dtp.MaxDate = _datetimeSet.AddDays(1);
            flagFrmCardex = true;
            dtp.Visibility = Visibility.Hidden;
            if (InOut == 0) dtp.IsEnabled = false;
        }


        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btninsert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (valid)
                {

                    // DateTime.Parse runs only after the mask reported valid text, but it can
                    // still throw on text the mask accepts; the catch below reports it, as on the
                    // Enter-key path.
                    DateTime? cycshiftinout_datetime = DateTime.Parse(txtmask.Text);
                    if (!flagFrmCardex)
                    {
                        // Only hour and minute come from the typed text; the date comes from
                        // datetimeSet and seconds are zeroed.
                        wincycle.savetimer = new DateTime(datetimeSet.Year, datetimeSet.Month, datetimeSet.Day, cycshiftinout_datetime.Value.Hour, cycshiftinout_datetime.Value.Minute, 0);
                    }
                    else
                    {
                        FlagDateOk = true;
                        DateTimeSave = new DateTime(datetimeSet.Year, datetimeSet.Month, datetimeSet.Day, cycshiftinout_datetime.Value.Hour, cycshiftinout_datetime.Value.Minute, 0);
                        // Example: with datetimeInDay at 22:00 and 06:00 typed on the same date
                        // with InOut 1, DateTimeSave becomes 06:00 on the following day.
                        if (DateTimeSave < datetimeInDay && this.InOut==1)
                        {
                            DateTimeSave = DateTimeSave.AddDays(1);
                        }
                    }

                    this.Close(); 
                }
                  }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }

        private void TpkEntertime_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                dtp.SelectedDateTime = datetimeSet;


                this.TpkEntertime.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                txtmask.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }



        private void MaskedTextBox_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            // Skipping changes made before loading leaves valid false until the user edits the
            // text.
            if (!this.IsLoaded)
                return;

            valid = txtmask.IsTextValid();
            txtmask.Foreground = valid ? Brushes.Green : Brushes.Red;
        }

        private void dtp_DropDownClosed(object sender, RoutedEventArgs e)
        {
            if (dtp.SelectedDateTime.HasValue)
            {
                // The date chosen here replaces the date part used by later inserts.
                datetimeSet = dtp.SelectedDateTime.Value;
            }
        }

        private void txtmask_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter && valid)
                {
                    DateTime? cycshiftinout_datetime = DateTime.Parse(txtmask.Text);
                    if (!flagFrmCardex)
                    {
                        wincycle.savetimer = new DateTime(datetimeSet.Year, datetimeSet.Month, datetimeSet.Day, cycshiftinout_datetime.Value.Hour, cycshiftinout_datetime.Value.Minute, 0);
                    }
                    else
                    {
                        FlagDateOk = true;
                        DateTimeSave = new DateTime(datetimeSet.Year, datetimeSet.Month, datetimeSet.Day, cycshiftinout_datetime.Value.Hour, cycshiftinout_datetime.Value.Minute, 0);
                        if (DateTimeSave < datetimeInDay && this.InOut == 1)
                        {
                            DateTimeSave = DateTimeSave.AddDays(1);
                            // Unlike the button path, Enter also moves the picker to the
                            // rolled-over date.
                            dtp.SelectedDateTime = DateTimeSave;
                        }
                    }

                    this.Close();
                }
                if (e.Key == Key.Escape)
                {
                    // Escape clears FlagDateOk, so a caller checking the flag treats the dialog
                    // as cancelled.
                    FlagDateOk = false;
                    this.Close();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }
      


    }
}
