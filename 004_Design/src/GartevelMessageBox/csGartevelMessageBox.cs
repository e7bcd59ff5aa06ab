namespace Design.GartevelMessageBox
{
    using System.Windows;

    /// <summary>
    /// Modal replacement for MessageBox with the same overloads.
    /// </summary>
    public static class csGartevelMessageBox
    {
        /// <summary>
        /// Every overload returns this value once the window closes. Nothing here resets it between
        /// calls, so a value from an earlier box stays unless the window sets a new one.
        /// </summary>
        public static MessageBoxResult rs = MessageBoxResult.None;
        public static MessageBoxResult Show(string messageBoxText)
        {
            winGartevelMessageBox win = new winGartevelMessageBox(messageBoxText);
            win.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            winGartevelMessageBox win = new winGartevelMessageBox(messageBoxText, caption);
            win.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            winGartevelMessageBox win = new winGartevelMessageBox(messageBoxText, caption, button);
            win.ShowDialog();
            return rs;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            winGartevelMessageBox win = new winGartevelMessageBox(messageBoxText, caption, button, icon);
            win.ShowDialog();
            return rs;
        }
    }
}
