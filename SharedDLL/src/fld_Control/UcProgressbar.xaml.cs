/*
 * Progress bar control that adds the increments callers pass in, starts over from zero once the
 * value reaches 100, and shows a status line and caller text beside the bar. SetProgress hands the
 * work to AddProgress, and ClearProgress sets the bar back to zero. Any exception is passed to
 * ClassExceptions.exeption instead of being rethrown.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SharedDLL.fld_Control
{
    /// <summary>
    /// Interaction logic for UcProgressbar.xaml
    /// </summary>
    public partial class UcProgressbar
    {
        public UcProgressbar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only TypeProgress 1 is handled; any other value does nothing.
        /// </summary>
        public void SetProgress(int count, string textFill, bool isFinished = false, int TypeProgress = 1)
        {
            try
            {
                switch (TypeProgress)
                {
                    case 1:
                        AddProgress(count, textFill, isFinished);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public void ClearProgress()
        {
            try
            {
                // Invoke runs the reset on the bar's dispatcher thread at Background priority and
                // waits for it.
                progress.Dispatcher.Invoke(() => progress.Value = 0, DispatcherPriority.Background);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void AddProgress(int count, string textFill, bool isFinished = false)
        {
            try
            {
                if (isFinished)
                {
                    // Sets the value to 100 plus count, so count 5 gives 105, and the next
                    // unfinished call restarts from zero.
                    progress.Dispatcher.Invoke(() => progress.Value = 100 + count, DispatcherPriority.Background);
                    txbprogress.Text = "100 %";
                    txbprogresswait.Text = "اتمام";
                }
                else
                {
                    txbprogresswait.Text = "لطفا کمی صبر کنید...";
                    double nowCount = progress.Value;
                    // At 100 or more the increment starts over, so value 100 with count 10 gives
                    // 10, not 110.
                    if (nowCount >= 100)
                    {
                        progress.Dispatcher.Invoke(() => progress.Value = 0 + count, DispatcherPriority.Background);
                        txbprogress.Text = textFill;
                    }
                    else
                    {
                        // Below 100 the increments add up, so 40 plus 15 gives 55.
                        progress.Dispatcher.Invoke(() => progress.Value = (nowCount + count), DispatcherPriority.Background);
                        txbprogress.Text = textFill;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
