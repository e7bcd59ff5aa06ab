// Stand-in for the scanner window of the Devices library: it reaches no scanner, so it finds
// none, says so, and gives no image.
using System.Windows;
using System.Windows.Controls;

namespace Devices.DeviceScaner
{
    /// <summary>
    /// The scan window the callers show with ShowDialog. No scanner is reached: the window tells
    /// the user that none was found and closes with no image.
    /// </summary>
    public class WinsScanImage : Window
    {
        public WinsScanImage()
        {
            Title = "Scanner";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;

            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = "No scanner was found.", Margin = new Thickness(0, 0, 0, 12) });
            Button close = new Button { Content = "OK", MinWidth = 80, IsDefault = true, IsCancel = true, HorizontalAlignment = HorizontalAlignment.Center };
            close.Click += (s, e) => Close();
            panel.Children.Add(close);
            Content = panel;
        }
    }
}
