/*
 * Builds the error dialog's layout in code: a bold heading if one is given, the message, a
 * collapsed expander holding the type, stack trace and log text, and an OK button.
 */
using System.Windows;
using System.Windows.Controls;

namespace SharedDLL
{
    /// <summary>
    /// Error dialog content that ClassExceptions hosts in its window: the heading, the exception
    /// message, and under it the exception type, stack trace and full log text that the user can
    /// open, with a button that closes the hosting window.
    /// </summary>
    public class ucMessageBox : UserControl
    {
        /// <summary>
        /// Each property is set only here in the constructor, so the values callers read match what
        /// the panel was built from.
        /// </summary>
        public string Heading { get; private set; }
        public string Message { get; private set; }
        public string ExceptionType { get; private set; }
        public string Level { get; private set; }
        public string ExceptionStackTrace { get; private set; }
        public string LogText { get; private set; }

        public ucMessageBox(string heading, string message, string exceptionType, string level, string stackTrace, string logText)
        {
            Heading = heading;
            Message = message;
            ExceptionType = exceptionType;
            Level = level;
            ExceptionStackTrace = stackTrace;
            LogText = logText;

            StackPanel panel = new StackPanel { Margin = new Thickness(10), MaxWidth = 700 };
            // An empty or null heading leaves out the heading block entirely.
            if (!string.IsNullOrEmpty(heading))
                panel.Children.Add(new TextBlock { Text = heading, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 6) });
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 6) });

            TextBox details = new TextBox
            {
                Text = exceptionType + stackTrace + System.Environment.NewLine + logText,
                IsReadOnly = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                MaxHeight = 300
            };
            panel.Children.Add(new Expander { Header = "...", Content = details, Margin = new Thickness(0, 0, 0, 6) });

            // Because IsDefault and IsCancel are both true, Enter and Escape each click this
            // button.
            Button close = new Button { Content = "OK", MinWidth = 80, HorizontalAlignment = HorizontalAlignment.Center, IsDefault = true, IsCancel = true };
            close.Click += (s, e) =>
            {
                // Window.GetWindow returns null when the control is not hosted in a window, and
                // then the click does nothing.
                Window owner = Window.GetWindow(this);
                if (owner != null)
                    owner.Close();
            };
            panel.Children.Add(close);
            Content = panel;
        }
    }
}
