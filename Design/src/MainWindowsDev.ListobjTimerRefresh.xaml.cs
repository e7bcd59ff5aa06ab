/*
 * Defines a small holder class nested in MainWindowsDev and a TimerRefresh class that polls for
 * new pish factor IDs on a timer. Each tick compares the helper's current ID with the static
 * SharedClassStatic.MaxPishFactorID. When the ID is higher, each newly reported item gets a popup
 * and is passed to the window's PanelFill2. The stored maximum is then raised so later ticks react
 * only to IDs above it.
 */
using SharedDLL;
using System;
using System.Windows;

namespace Design
{
    public partial class MainWindowsDev : System.Windows.Window
    {
        /// <summary>
        /// Pairs an arbitrary object with an integer tag and a user id; the parameterless
        /// constructor leaves obj null and both integers 0.
        /// </summary>
        public class listobj
        {
            public object obj { get; set; }
            public int Tagobj { get; set; }
            public int userId { get; set; }

            public listobj() { }
            public listobj(object _obj, int _tagobj, int _userId)
            {
                obj = _obj;
                userId = _userId;
                Tagobj = _tagobj;
            }
        }
    }

    public class TimerRefresh
    {
        private Window mainWindow;
        /// <summary>
        /// The interval is whole minutes converted to milliseconds, e.g. 5 gives 300000. A value of
        /// 0 or less makes Interval throw ArgumentException before the timer starts.
        /// </summary>
        public void StartTimer(int Minutes, Window w)
        {
            mainWindow = w;
            System.Timers.Timer timer = new System.Timers.Timer();
            timer.Elapsed += DispatcherTimer_Tick;
            timer.Interval = new TimeSpan(0, Minutes, 0).TotalMilliseconds;

            timer.Start();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so every UI action below is
        /// marshalled through the window's Dispatcher.
        /// </summary>
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            int i = new SharedDLL.fld_ControlClass.fld_PishFactor.PishFactor_Helper().NewPishFactorID();
            if (i > SharedClassStatic.MaxPishFactorID)
            {
                // Example: with a stored maximum of 10 and i of 12, the helper is asked with 10.
                // Afterwards the maximum becomes 12.
                var NewPishFacIds = new SharedDLL.fld_ControlClass.fld_PishFactor.PishFactor_Helper().GetNewPishFactors(SharedClassStatic.MaxPishFactorID);
                foreach (var item in NewPishFacIds)
                {
                    // Relies on the Window given to StartTimer being a MainWindowsDev; otherwise
                    // the cast yields null and PanelFill2 cannot be called.
                    mainWindow.Dispatcher.Invoke(() =>
                            {
                                ExampleTaskbarNotifier popup = new ExampleTaskbarNotifier();
                                popup.NotifyContent.Add(new NotifyObject("پیش فاکتور", "پیش فاکتور جدید با شماره  " + item + " ثبت گردید"));
                                popup.Show(); popup.Notify();
                                (mainWindow as MainWindowsDev).PanelFill2(item.ToString());
                            });
                }

                // Updated only after every item has been shown, so the same IDs do not produce
                // popups again on the next tick.
                SharedClassStatic.MaxPishFactorID = i;
            }
        }
    }
}
