using System.Windows;
using System.Windows.Controls;
using SharedDLL.AsanMessageBox;

namespace SharedDLL.GartevelMessageBox
{
    /// <summary>
    /// The earlier name of csAsanMessageBox, which callers still use by its full name: each
    /// method shows the message through csAsanMessageBox and returns its result.
    /// </summary>
    public static class csGartevelMessageBox
    {
        public static MessageBoxResult Show(UserControl Option, bool UserAccess)
        {
            return csAsanMessageBox.Show(Option, UserAccess);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption = "", MessageBoxButton button = MessageBoxButton.OK)
        {
            return csAsanMessageBox.Show(messageBoxText, caption, button);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return csAsanMessageBox.Show(messageBoxText, caption, button, icon);
        }

        public static MessageBoxResult ShowBaloon(string messageBoxText, string caption = "")
        {
            return csAsanMessageBox.ShowBaloon(messageBoxText, caption);
        }
    }
}
