using System.Windows;
using SharedDLL.AsanMessageBox;

namespace SharedDLL
{
    /// <summary>
    /// Information and error messages, shown through the program's message window.
    /// </summary>
    public static class MyMessageBox
    {
        public static void ShowInformation(string messageBoxText)
        {
            csAsanMessageBox.Show(messageBoxText, "", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static void ShowError(string messageBoxText)
        {
            csAsanMessageBox.Show(messageBoxText, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
