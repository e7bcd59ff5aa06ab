/*
 * Shows winGartevelMessageBox modally and returns the button the user chose. The four overloads
 * differ only in the constructor arguments they pass. The answer comes through the shared static
 * rs, not from the window's own return value.
 */
namespace Design.GartevelMessageBox
{
    using System.Windows;

    public static class csGartevelMessageBox
    {
        /// <summary>
        /// Every overload resets this value to None and returns it once the window closes, so a box
        /// closed without a button gives None.
        /// </summary>
        public static MessageBoxResult rs = MessageBoxResult.None;
        public static MessageBoxResult Show(string messageBoxText)
        {
            // Reset before the window is built, so an answer left over from an earlier box is
            // never returned.
            rs = MessageBoxResult.None;
            winGartevelMessageBox win = new winGartevelMessageBox(messageBoxText);
            // ShowDialog blocks until the window closes, so rs holds its final value when it is
            // read on the next line.
            win.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            rs = MessageBoxResult.None;
            winGartevelMessageBox win = new winGartevelMessageBox(messageBoxText, caption);
            win.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            rs = MessageBoxResult.None;
            winGartevelMessageBox win = new winGartevelMessageBox(messageBoxText, caption, button);
            win.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            rs = MessageBoxResult.None;
            winGartevelMessageBox win = new winGartevelMessageBox(messageBoxText, caption, button, icon);
            win.ShowDialog();
            return rs;
        }
    }
}
