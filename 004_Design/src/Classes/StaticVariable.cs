using System.Net.Sockets;
using System.Windows;


namespace Design.Classes
{
    /// <summary>
    /// Shared handle to the main window. It stays null until assigned, and readers dereference it
    /// without checking.
    /// </summary>
    public static class StaticVariable
    {
        public static MainWindowsDev mainWindows;
    }
}
