/*
 * Shows a custom modal message window in place of the standard message box and hands back a
 * MessageBoxResult through the shared static field rs. Each overload clears rs, builds a
 * winGartevelMessageBox from its arguments, blocks on ShowDialog until the window closes, then
 * returns whatever rs holds at that point.
 */
using System.Windows;

namespace TranslateLanguage
{
    public  static class csGartevelMessageBox
    {
        /// <summary>
        /// Result slot that is read after the dialog closes; it stays None unless something assigns
        /// it while the window is open.
        /// </summary>
        public static MessageBoxResult rs = MessageBoxResult.None;
        public static MessageBoxResult Show(string messageBoxText)
        {
            // Cleared first so that a result left by an earlier dialog is not returned from this
            // one.
            rs = MessageBoxResult.None;
            winGartevelMessageBox w = new winGartevelMessageBox(messageBoxText);
            w.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            rs = MessageBoxResult.None;
            winGartevelMessageBox w = new winGartevelMessageBox(messageBoxText, caption);
            w.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            rs = MessageBoxResult.None;
            winGartevelMessageBox w = new winGartevelMessageBox(messageBoxText, caption, button);
            w.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            rs = MessageBoxResult.None;
            winGartevelMessageBox w = new winGartevelMessageBox(messageBoxText, caption, button, icon);
            w.ShowDialog();
            return rs;
        }
    }
}
