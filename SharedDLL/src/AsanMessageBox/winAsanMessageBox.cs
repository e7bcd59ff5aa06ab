/*
 * Shows a modal message or a hosted user control, and passes the user's choice back through the
 * static csAsanMessageBox.rs instead of a return value. Each constructor resets rs to None, then
 * builds its content, and Setup gives every variant the same caption, placement, top-most state
 * and shared fonts. The message constructors add one button per possible result, and each button
 * writes its result and closes the window. Because rs is shared, the caller should read it right
 * after ShowDialog and before another window of this kind is created.
 */
using System.Windows;
using System.Windows.Controls;

namespace SharedDLL.AsanMessageBox
{
    /// <summary>
    /// The program's message window: shows a text with a caption and the buttons asked for, and
    /// leaves the button the user chose in csAsanMessageBox.rs (None when the window is closed
    /// without a choice). It can also host a user control as its whole content.
    /// </summary>
    public class winAsanMessageBox : Window
    {
        /// <summary>
        /// Button captions; csLanguageManage.SetMessageBoxResourcesLanguage sets them to the
        /// program's language.
        /// </summary>
        public static string TextOK = "OK", TextCancel = "Cancel", TextYes = "Yes", TextNo = "No";

        public winAsanMessageBox(string messageBoxText)
            : this(messageBoxText, "", MessageBoxButton.OK)
        {
        }

        public winAsanMessageBox(string messageBoxText, string caption, MessageBoxButton button)
            : this(messageBoxText, caption, button, MessageBoxImage.None)
        {
        }

        public winAsanMessageBox(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            Setup(caption);
            // The reset means that closing through the title bar leaves None, not a result left
            // over from an earlier window.
            csAsanMessageBox.rs = MessageBoxResult.None;

            StackPanel panel = new StackPanel { Margin = new Thickness(12), MaxWidth = 600 };
            panel.Children.Add(new TextBlock { Text = messageBoxText, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 12) });
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
            // Each layout has one default (Enter) button and one cancel (Esc) button. For example,
            // YesNo gives Yes on Enter and No on Esc. The default branch covers OK and any other
            // value: its single OK button is both default and cancel, so Enter and Esc both give
            // OK.
            switch (button)
            {
                case MessageBoxButton.OKCancel:
                    AddButton(buttons, TextOK, MessageBoxResult.OK, true, false);
                    AddButton(buttons, TextCancel, MessageBoxResult.Cancel, false, true);
                    break;
                case MessageBoxButton.YesNo:
                    AddButton(buttons, TextYes, MessageBoxResult.Yes, true, false);
                    AddButton(buttons, TextNo, MessageBoxResult.No, false, true);
                    break;
                case MessageBoxButton.YesNoCancel:
                    AddButton(buttons, TextYes, MessageBoxResult.Yes, true, false);
                    AddButton(buttons, TextNo, MessageBoxResult.No, false, false);
                    AddButton(buttons, TextCancel, MessageBoxResult.Cancel, false, true);
                    break;
                default:
                    AddButton(buttons, TextOK, MessageBoxResult.OK, true, true);
                    break;
            }
            panel.Children.Add(buttons);
            Content = panel;
        }

        /// <summary>
        /// Hosts Option as the window's content; UserAccess is kept for the hosted control to read.
        /// </summary>
        public winAsanMessageBox(UserControl Option, bool UserAccess)
        {
            Setup("");
            // No buttons are added here, so rs stays None unless something else sets it.
            csAsanMessageBox.rs = MessageBoxResult.None;
            this.UserAccess = UserAccess;
            Content = Option;
        }

        public bool UserAccess { get; private set; }

        private void Setup(string caption)
        {
            Title = caption;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;
            Topmost = true;
            // Zero or a negative size keeps the WPF default, and a null font name keeps the
            // default family.
            if (SharedClassStatic.FontSizeP > 0)
                FontSize = SharedClassStatic.FontSizeP;
            if (SharedClassStatic.FontNameP != null)
                FontFamily = new System.Windows.Media.FontFamily(SharedClassStatic.FontNameP);
        }

        private void AddButton(StackPanel buttons, string text, MessageBoxResult result, bool isDefault, bool isCancel)
        {
            Button b = new Button { Content = text, MinWidth = 80, Margin = new Thickness(4, 0, 4, 0), IsDefault = isDefault, IsCancel = isCancel };
            b.Click += (s, e) =>
            {
                // The result is stored before Close, so it is already set when the caller's
                // ShowDialog returns.
                csAsanMessageBox.rs = result;
                Close();
            };
            buttons.Children.Add(b);
        }
    }
}
