/*
 * Shows a looping loading message. A worker thread, started when the window loads, alternately
 * shows one of two texts with the show storyboard and hides it with the hide storyboard, pausing
 * 1.5 seconds before each step.
 */
using System.Threading;
using System.Windows;
using System.Windows.Media.Animation;

namespace Design.fld_loadingAnimation
{
    /// <summary>
    /// Interaction logic for WinLoadingAnimation.xaml
    /// </summary>
    public partial class WinLoadingAnimation : Window
    {
        private Storyboard Showboard;
        private Storyboard Hideboard;
        public Thread loadingThread;
        private ShowDelegate showDelegate = null;
        private HideDelegate hideDelegate = null;

        delegate void ShowDelegate(string txt);

        delegate void HideDelegate();

        public WinLoadingAnimation()
        {
            InitializeComponent();

            showDelegate = new ShowDelegate(showText);
            hideDelegate = new HideDelegate(hideText);
            // Both storyboards are looked up in the window's resources by key; a missing key
            // leaves the field null.
            Showboard = this.Resources["showStoryBoard"] as Storyboard;
            Hideboard = this.Resources["HideStoryBoard"] as Storyboard;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            loadingThread = new Thread(load);
            loadingThread.Start();
        }

        private void load()
        {
            // The sleeps run on the worker thread, while Dispatcher.Invoke runs each UI change on
            // the window's thread, the only thread that may touch txtLoading. One full cycle takes
            // about 6 seconds.
            Thread.Sleep(1500);
            this.Dispatcher.Invoke(showDelegate, "در حال بار گذاری");

            Thread.Sleep(1500);
            this.Dispatcher.Invoke(hideDelegate);

            Thread.Sleep(1500);
            this.Dispatcher.Invoke(showDelegate, "لطفا صبر نمایید");

            Thread.Sleep(1500);
            this.Dispatcher.Invoke(hideDelegate);
            // Calling itself restarts the cycle, so the thread never finishes on its own.
            load();
        }

        private void showText(string txt)
        {
            txtLoading.Text = txt;
            this.BeginStoryboard(Showboard);
        }

        private void hideText()
        {
            this.BeginStoryboard(Hideboard);
        }
    }
}
