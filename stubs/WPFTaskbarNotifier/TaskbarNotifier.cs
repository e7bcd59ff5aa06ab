// Stand-in for WPFTaskbarNotifier (WPFTaskbarNotifier.TaskbarNotifier): a borderless window that pops up in the corner above the taskbar for a while.
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace WPFTaskbarNotifier
{
    /// <summary>
    /// A topmost, borderless window that Notify() fades in at the bottom-right corner of the work
    /// area, keeps for <see cref="StayOpenMilliseconds"/> and then fades out and hides. A click
    /// on it hides it at once.
    /// </summary>
    public class TaskbarNotifier : Window
    {
        private readonly DispatcherTimer _stayTimer = new DispatcherTimer();

        public TaskbarNotifier()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            Topmost = true;
            ShowActivated = false;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.Manual;
            Opacity = 0;
            StayOpenMilliseconds = 5000;
            _stayTimer.Tick += StayTimer_Tick;
            MouseLeftButtonUp += (s, e) => Hide();
        }

        /// <summary>How long the notice stays fully shown.</summary>
        public int StayOpenMilliseconds { get; set; }

        /// <summary>Pops the notice up in the corner; the window must have been shown first.</summary>
        public void Notify()
        {
            _stayTimer.Stop();
            UpdateLayout();
            Rect area = SystemParameters.WorkArea;
            Left = area.Right - ActualWidth - 8;
            Top = area.Bottom - ActualHeight - 8;
            if (!IsVisible)
                Show();
            var fadeIn = new DoubleAnimation(Opacity, 1, TimeSpan.FromMilliseconds(300));
            fadeIn.Completed += (s, e) =>
            {
                _stayTimer.Interval = TimeSpan.FromMilliseconds(StayOpenMilliseconds);
                _stayTimer.Start();
            };
            BeginAnimation(OpacityProperty, fadeIn);
        }

        private void StayTimer_Tick(object sender, EventArgs e)
        {
            _stayTimer.Stop();
            var fadeOut = new DoubleAnimation(1, 0, TimeSpan.FromMilliseconds(500));
            fadeOut.Completed += (s, args) => Hide();
            BeginAnimation(OpacityProperty, fadeOut);
        }
    }
}
