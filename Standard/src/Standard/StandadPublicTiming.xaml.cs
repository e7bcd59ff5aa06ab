/*
 * Builds a calendar of the current Persian year by adding one month control at a time to twelve
 * month grids. Loading the control queues the first CheckNextNumber call on the dispatcher. Each
 * call reads the shared month counter, creates a UCvacation for that month's first day and day
 * count, adds it to that month's grid, and queues itself again at idle priority. The counter
 * advances after each call, and the call that finds it past twelve ends the chain. Months are
 * therefore added in order from 1 to 12, and rendering and input are handled between them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Globalization;
using Standard.Class;

namespace Standard
{
    /// <summary>
    /// Interaction logic for StandadPublicTiming.xaml
    /// </summary>
    public partial class StandadPublicTiming : UserControl
    {
        /// <summary>
        /// Converter whose output for the current moment is the date the Persian year is read from.
        /// </summary>
        ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();
        /// <summary>
        /// Set on the first Loaded event so that any later Loaded event does not start a second
        /// chain of month building alongside the first.
        /// </summary>
        bool continueCalculating = false;
        /// <summary>
        /// One-based number of the month the next CheckNextNumber call builds. Values 1 to 12
        /// select a month and 13 means every month is done. Only the dispatcher chain advances it,
        /// one call at a time on the UI thread.
        /// </summary>
        int countermt = 1;
        /// <summary>
        /// Parameterless delegate type used to hand CheckNextNumber to Dispatcher.BeginInvoke.
        /// </summary>
        public delegate void NextPrimeDelegate();

        public StandadPublicTiming()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Queues the first CheckNextNumber call at Normal priority and returns at once, before any
        /// month is built.
        /// </summary>
        private void port_DataReceived()
        {
            scrollViewer1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                new NextPrimeDelegate(CheckNextNumber));


        }

        /// <summary>
        /// Builds exactly one month per call and requeues itself instead of looping, so each month
        /// is its own dispatcher operation.
        /// </summary>
        public void CheckNextNumber()
        {
                // The call queued after month 12 lands here with the counter at 13. It neither
                // builds nor requeues, and it skips the increment, so the chain stops for good.
                if (countermt > 12)
                {

                    return;
                }
                // The Persian year is recomputed on every call from the current time, so each
                // month uses the year in effect when that month is built.
                DateTime dtnow = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                PersianCalendar pc = new PersianCalendar();
                int year = pc.GetYear(dtnow);
                if (countermt == 1)
                {
                    
                    DateTime frsDayOfMonth;
                    // Builds a string such as "1403/1/1" from the Persian year and the month
                    // number and parses it with the current culture's date rules.
                    frsDayOfMonth = DateTime.Parse(year + "/" + 1 + "/" + 1);

                    // The first six Persian months have 31 days, so months 1 to 6 pass 31.
                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 31, 1);
                    FarGrid.Children.Add(frmmonth);
                    // SystemIdle is the lowest dispatcher priority, so the next month is built
                    // only after pending layout, rendering and input work has run.
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 2)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 2 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 31, 1);
                    OrdGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 3)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 3 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 31, 1);
                    KhorGrid.Children.Add(frmmonth);

                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 4)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 4 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 31, 1);
                    TirGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 5)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 5 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 31, 1);
                    MordGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 6)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 6 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 31, 1);
                    ShahrivGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 7)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 7 + "/" + 1);

                    // Months 7 to 11 have 30 days and pass 30 here.
                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 30, 1);
                    MehrGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 8)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 8 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 30, 1);
                    AbanGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 9)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 9 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 30, 1);
                    AzarGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 10)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 10 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 30, 1);
                    DeyGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 11)
                {
                    DateTime frsDayOfMonth;

                    frsDayOfMonth = DateTime.Parse(year + "/" + 11 + "/" + 1);

                    UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 30, 1);
                    BahGrid.Children.Add(frmmonth);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
                else if (countermt == 12)
                {

                    DateTime yearEnd = DTconvert.GetyearEnd(dtnow);
                    DateTime frsDayOfMonth;

                    // Esfand, the last Persian month, has 30 days in a leap year and 29 otherwise.
                    // For example, a leap year takes this branch and passes 30, while a common
                    // year passes 29 below.
                    if (pc.IsLeapYear(year) == true)
                    {
                        frsDayOfMonth = DateTime.Parse(year + "/" + 12 + "/" + 1);

                        UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 30, 1);
                        EsfGrid.Children.Add(frmmonth);
                    }
                    else
                    {
                        frsDayOfMonth = DateTime.Parse(year + "/" + 12 + "/" + 1);

                        UCvacation frmmonth = new UCvacation(this, frsDayOfMonth, 29, 1);

                        EsfGrid.Children.Add(frmmonth);
                    }

                    // This requeue still happens after the last month, and that queued call is the
                    // one that finds the counter at 13 and ends the chain.
                    scrollViewer1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                          new NextPrimeDelegate(CheckNextNumber));
                }
             // The increment runs after the next call has been queued, but that call runs only
             // after this method returns, so it always sees the new value.
             countermt += 1 ;
            
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A repeated Loaded event returns here, leaving the running or finished chain alone.
            if (continueCalculating)
            {
                return;
            }
            continueCalculating = true;
            port_DataReceived();
            // BeginInvoke has only queued the first call, so this reset happens before any month
            // is built, and the chain still starts at month 1.
            countermt = 1;
            
        }


    }
}
