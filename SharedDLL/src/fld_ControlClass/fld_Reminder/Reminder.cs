/*
 * Holds reminder rows and refreshes them on a WPF dispatcher timer. Each tick loads the current
 * reminders and passes them to a public instance method named loadReminder on whatever object is
 * in frmPass, found by reflection. StartTimer has to run on a thread with a dispatcher, and
 * frmPass should be set before the first tick.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Reflection;
using SharedDLL.DocumentEngine.OperationLoad;

namespace SharedDLL.fld_ControlClass.fld_Reminder
{
    public class csReminder
    {  public int row { set; get; }
        public int ReminderHeader_ID { set; get; }
        public string ReminderHeader_Customer { set; get; }

        public string ReminderHeader_Description { set; get; }
        public DateTime? ReminderHeader_FromDate { set; get; }
        public string ReminderHeader_GroupUser { set; get; }
        public string ReminderHeader_User { set; get; }
        
        public int ReminderHeader_LoopNumOfDay { set; get; }
        public string StatusReminde { set; get; }

        public int ReminderHeader_CustomerID { set; get; }
    
    }
    public class csThreadReminder
    {
        string date = "";
        List<csReminder> reminder1 = new List< csReminder>();
        public object frmPass;
       
        /// <summary>
        /// The timer fires every _minute minutes. The out list is whatever reminder1 holds when
        /// this runs, and each tick replaces reminder1 with a new list, so later results reach
        /// callers only through loadReminder.
        /// </summary>
        public void StartTimer(string _date, int _minute, out List<csReminder> reminder)
        {
            reminder = new List<csReminder>();
            try
            {
                date = _date;
                System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
                dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick_1);
                dispatcherTimer.Interval = new TimeSpan(0, _minute, 0);
                dispatcherTimer.Start();
                reminder = reminder1;
               
            }
            catch (Exception ex)
            {
                // Failures are passed to ClassExceptions.exeption and not rethrown, so the out
                // list stays empty.
                ClassExceptions.exeption(ex, "");
            }

        }

        private void dispatcherTimer_Tick_1(object sender, EventArgs e)
        {
           


            try
            {
                // A new list replaces the field on every tick.
                reminder1 = new GetReminder().GetReminderTimerSp();
                Window win = frmPass as Window;
               
                    // If frmPass is null, GetType throws, and the catch below handles it.
                    MethodInfo m1 = frmPass.GetType().GetMethod("loadReminder");

                    // Invoke the method if it exists.
                    if (m1 != null)
                    {
                        // The method receives the list as its only argument.
                        object[] o1 = { reminder1 };
                       object st = m1.Invoke(frmPass, o1);
                    }
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    
    }
}
