using System.Windows;
using System.Windows.Controls;

namespace SharedDLL
{
    /// <summary>
    /// A small window that asks for one text value: the caller sets Title to the question, shows it
    /// with ShowDialog and reads Form_value, which holds the typed text after OK and "" when the
    /// window was closed or cancelled.
    /// </summary>
    public class InputBox : Window
    {
        private readonly TextBox txtValue = new TextBox { MinWidth = 260, Margin = new Thickness(0, 0, 0, 12) };

        public string Form_value { get; private set; }

        public InputBox()
        {
            Form_value = "";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;
            if (SharedClassStatic.FontSizeP > 0)
                FontSize = SharedClassStatic.FontSizeP;
            if (SharedClassStatic.FontNameP != null)
                FontFamily = new System.Windows.Media.FontFamily(SharedClassStatic.FontNameP);

            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(txtValue);
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
            Button ok = new Button { Content = SharedDLL.AsanMessageBox.winAsanMessageBox.TextOK, MinWidth = 80, Margin = new Thickness(4, 0, 4, 0), IsDefault = true };
            ok.Click += (s, e) =>
            {
                Form_value = txtValue.Text;
                Close();
            };
            Button cancel = new Button { Content = SharedDLL.AsanMessageBox.winAsanMessageBox.TextCancel, MinWidth = 80, Margin = new Thickness(4, 0, 4, 0), IsCancel = true };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            panel.Children.Add(buttons);
            Content = panel;
            Loaded += (s, e) => txtValue.Focus();
        }
    }
}
