/*
 * Fills a yearly holiday calendar: each of the twelve Persian months gets a UCvacation control
 * added to its own grid. The months are built one per dispatcher callback rather than in a loop.
 * The Loaded handler queues CheckNextMonth, and each run adds the month numbered by countermt,
 * queues itself again at SystemIdle priority and increments the counter. The chain ends when a run
 * finds countermt above 12. The personalid given to the two-argument constructor is passed to
 * every month's control.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Standard.Class;
namespace Standard.FolderStandardUserControl
{
    /// <summary>
    /// Interaction logic for UCcontentHolidayPrivate.xaml
    /// </summary>
    public partial class UCcontentHolidayPrivate : UserControl
    {
        StandardPrivateTiming standardPrivateTiming;
        /// <summary>
        /// Replaced by the constructor argument when the two-argument constructor is used;
        /// otherwise it holds a fresh instance.
        /// </summary>
        StandardPrivateTiming standardprivatetiming = new StandardPrivateTiming();
        /// <summary>
        /// Stays 0 with the parameterless constructor, and that 0 is then passed to every
        /// UCvacation.
        /// </summary>
        int personalid = 0;
        ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();
        bool continueCalculating = false;
        public UCcontentHolidayPrivate()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Number of the next month CheckNextMonth will build, from 1 to 12; a value of 13 ends the
        /// chain.
        /// </summary>
        int countermt = 1;
        public UCcontentHolidayPrivate(StandardPrivateTiming _standardPrivateTiming, int _personalid)
        {
            standardprivatetiming = _standardPrivateTiming;
            this.InitializeComponent();
            personalid = _personalid;
        }
        /// <summary>
        /// Starts the chain at Normal priority. BeginInvoke returns at once, so the caller
        /// continues before the first month is built.
        /// </summary>
        private void port_DataReceived()
        {
              scrollViewer1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                                       new NextPrimeDelegate(CheckNextMonth));
        }
        public delegate void NextPrimeDelegate();
        /// <summary>
        /// Each call handles exactly one month and then returns to the dispatcher. Because the next
        /// call is queued at SystemIdle, rendering and input run between months, and the control
        /// stays responsive while twelve UCvacation controls are built. Incrementing after queuing
        /// is correct, because the queued call cannot run before this one returns.
        /// </summary>
        public void CheckNextMonth()
        {
            try
            {
                if (countermt > 12)
                {
                    return;
                }
                // The current date and year are recomputed on every call, once per month.
                DateTime today = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                PersianCalendar pc = new PersianCalendar();
                int year = pc.GetYear(today);
                if (countermt == 1)
                {
                    // The date string is built from the Persian year number and parsed by
                    // DateTime.Parse with the current culture. Its meaning therefore depends on
                    // that culture's calendar.
                    DateTime dFarvardin = DateTime.Parse(year + "/1/1");
                    UCvacation UCvfarvardin = new UCvacation(this, dFarvardin, 31, 2,personalid);
                    FarGrid.Children.Add(UCvfarvardin);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                       new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 2)
                {
                    UCvacation UCvordibehesht = new UCvacation(this, DateTime.Parse(year + "/" + 2 + "/1"), 31, 2, personalid);
                    OrdGrid.Children.Add(UCvordibehesht);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                      new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 3)
                {
                    UCvacation UCvkhordad = new UCvacation(this, DateTime.Parse(year + "/" + 3 + "/1"), 31, 2, personalid);
                    KhorGrid.Children.Add(UCvkhordad);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                        new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 4)
                {
                    UCvacation UCvtir = new UCvacation(this, DateTime.Parse(year + "/" + 4 + "/1"), 31, 2, personalid);
                    TirGrid.Children.Add(UCvtir);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                       new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 5)
                {
                    UCvacation UCvmordad = new UCvacation(this, DateTime.Parse(year + "/" + 5 + "/1"), 31, 2, personalid);
                    MordGrid.Children.Add(UCvmordad);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                      new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 6)
                {
                    UCvacation UCvshahriver = new UCvacation(this, DateTime.Parse(year + "/" + 6 + "/1"), 31, 2, personalid);
                    ShahrivGrid.Children.Add(UCvshahriver);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                       new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 7)
                {
                    // Months 7 to 11 get 30 days and months 1 to 6 get 31, matching the Persian
                    // calendar.
                    UCvacation UCvmehr = new UCvacation(this, DateTime.Parse(year + "/" + 7 + "/1"), 30, 2, personalid);
                    MehrGrid.Children.Add(UCvmehr);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                       new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 8)
                {
                    UCvacation UCvaban = new UCvacation(this, DateTime.Parse(year + "/" + 8 + "/1"), 30, 2, personalid);
                    AbanGrid.Children.Add(UCvaban);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                        new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 9)
                {
                    UCvacation UCvazar = new UCvacation(this, DateTime.Parse(year + "/" + 9 + "/1"), 30, 2, personalid);
                    AzarGrid.Children.Add(UCvazar);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                       new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 10)
                {
                    UCvacation UCvdey = new UCvacation(this, DateTime.Parse(year + "/" + 10 + "/1"), 30, 2, personalid);
                    DeyGrid.Children.Add(UCvdey);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                      new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 11)
                {
                    UCvacation UCvbahman = new UCvacation(this, DateTime.Parse(year + "/" + 11 + "/1"), 30, 2, personalid);
                    BahGrid.Children.Add(UCvbahman);
                    CalGrid.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                       new NextPrimeDelegate(CheckNextMonth));
                }
                else if (countermt == 12)
                {
                    DateTime end = DTconvert.GetyearEnd(today);
                    // Month 12 gets 30 days in a Persian leap year and 29 otherwise, as decided by
                    // PersianCalendar.IsLeapYear.
                    if (pc.IsLeapYear(year))
                    {
                        UCvacation UCvesfand = new UCvacation(this, DateTime.Parse(year + "/" + 12 + "/1"), 30, 2, personalid);
                        EsfGrid.Children.Add(UCvesfand);
                    }
                    else
                    {
                        UCvacation UCvesfand = new UCvacation(this, DateTime.Parse(year + "/" + 12 + "/1"), 29, 2, personalid);
                        EsfGrid.Children.Add(UCvesfand);
                    }
                    // One more call is still queued. It sees countermt at 13 and returns without
                    // adding anything.
                    scrollViewer1.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                      new NextPrimeDelegate(CheckNextMonth));
                }
                countermt++;
            }
            catch (Exception r)
            {
                // Any failure is shown in a message box. The next call is queued only after the
                // month's control is added, so an exception before that point ends the chain and
                // leaves the later months empty.
                MessageBox.Show(r.Message);
            }
        }
       
        /// <summary>
        /// countermt is reset after the first call is queued. The reset still takes effect first,
        /// because the queued CheckNextMonth runs only after this handler returns, so each load
        /// restarts at month 1.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                port_DataReceived();
                countermt = 1;
            }
            catch (Exception r)
            {
                MessageBox.Show(r.Message);
            }
        }
    }
}
