/*
 * A waiting window with a progress bar, plus a worker class that blocks for miliSecond
 * milliseconds and then raises OnWorkerComplete. OnWorkerMethodComplete matches that event's
 * delegate, so subscribing it to the event closes the window when the wait ends.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;
using SharedDLL;
using DataBase;
using Design.Classes;

namespace Design.DefinitionsWindows
{
    /// <summary>
    /// Interaction logic for winWaiting.xaml
    /// </summary>
    public partial class winWaiting : Window
    {
        DispatcherTimer timer = new DispatcherTimer();
        Thread tr;
        
        public winWaiting()
        {
            InitializeComponent();
           
        }

        public Thread ShowProgress()
        {
            Thread _tr = new Thread(Progress);
            // The new thread is set to single-threaded apartment before Start, as WPF objects
            // require.
            _tr.SetApartmentState(ApartmentState.STA);
            _tr.Start();
            return _tr;
        }

        public void Progress()
        {
            try
            {
               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (prg.Value == 100)
                timer.Stop();
            prg.Value++;
        }
        #region Async
        public void OnWorkerMethodComplete(string message)
        {
            // The event fires on whichever thread ran WorkerMethod, so Close is marshalled onto
            // the window's own thread through its Dispatcher.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    this.Close();
                }
            ));
        }




        #endregion
    }

    internal class MyClass
    {
        public delegate void OnWorkerMethodCompleteDelegate(string message);
        public event OnWorkerMethodCompleteDelegate OnWorkerComplete;

        public int miliSecond { get; set; }
        public void WorkerMethod()
        {
            System.Threading.Thread.Sleep(miliSecond);
            OnWorkerComplete("The processing is complete");
        }
    }
}
