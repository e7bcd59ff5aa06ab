// Stand-in for the outside Telegram messaging client library (telegram.TelegramValidation, the
// window where the Telegram account is set up). With no Telegram service behind the stand-in, the
// window only says so; no account is checked or stored.
using System.Windows;
using System.Windows.Controls;

namespace telegram
{
    public class TelegramValidation : Window
    {
        public TelegramValidation()
        {
            Title = "Telegram";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;

            var close = new Button { Content = "OK", MinWidth = 80, Margin = new Thickness(0, 12, 0, 0), HorizontalAlignment = HorizontalAlignment.Right, IsDefault = true, IsCancel = true };
            close.Click += (s, e) => Close();
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = "No Telegram service is available: no account can be set up and no message is sent." });
            panel.Children.Add(close);
            Content = panel;
        }
    }
}
